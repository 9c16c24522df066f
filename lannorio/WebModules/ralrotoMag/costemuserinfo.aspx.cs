/*
 * Shows one user's name and contact method to an admin, looked up by the id request value through
 * myreader.GetUserDetails. The lookup and the session check run only on the first load, not on
 * postbacks.
 */
namespace lannorio.WebModules.ralrotoMag
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Common;
	using System.Web.SessionState;
	using System.Web.Security;
	using myData;
	using System.Data.SqlClient;
	
	/// <summary>
	///		costemuserinfo 的摘要说明。
	/// </summary>
	public class costemuserinfo : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
	
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!Page.IsPostBack)
			{
				if (Session["admin"] == null )
				{
					Response.Redirect("hjslogin.aspx");
				}
				myreader m = new myreader();
				UserDetails user = new UserDetails();
				// A request without id fails here at ToString, since Request.Params returns null
				// for a missing key.
				user= m.GetUserDetails(Request.Params["id"].ToString());
				// The name is HTML-encoded before it goes into the label, because a Label renders
				// its Text as-is.
				Label1.Text=HttpUtility.HtmlEncode(user.name);
				TEXTAREA1.Value=user.contactmethod;
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		
	}
}
