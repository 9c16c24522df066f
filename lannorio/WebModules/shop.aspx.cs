/*
 * Shows one wanted-goods message chosen by the "msgid" parameter. The title and time go
 * HTML-encoded into two divs and the body into a text area. Everything is loaded on the first
 * request only.
 */
namespace lannorio.WebModules{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	/// <summary>
	///	显示求购信息的详细内容
	/// </summary>
	public class custemMsgDetail : System.Web.UI.Page
	{
		/// <summary>
		/// Public so the page's markup can reference it. It is set only on the first request, so it
		/// stays empty on postbacks.
		/// </summary>
		public   string     msgid="";
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				msgid=Request.Params["msgid"].ToString();
				myData.myreader hjsdata=new myData.myreader();
				myData.custemMsgdetails details=new myData.custemMsgdetails();
				details=hjsdata.getcustemMsgdetails(Request.Params["msgid"].ToString());
				// InnerHtml is written out as markup, so encoding makes the title and time appear
				// as literal text.
				DIV1.InnerHtml=Server.HtmlEncode(details.title);
				TEXTAREA1.Value=details.context;
				DIV2.InnerHtml=Server.HtmlEncode(details.time);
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
