/*
 * Records password-protection answers for the logged-in shop owner. Page_Load redirects visitors
 * without a shop owner name in session to the login page. The button handler sends that name with
 * the values of Text1 and Text2 to myreader.passwordprotect and then writes a success alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

///下面添加名称空间
using System.Resources;

using lannorio.Data ;
namespace lannorio.WebModules.ManageShop
{
	/// <summary>
	/// passwordprotect 的摘要说明。
	/// </summary>
	public class passwordprotect : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputText Text1;
		protected System.Web.UI.HtmlControls.HtmlInputText Text2;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//检查是否处于登录状态
			if(Session["shopownername"] == null)
			{
				// Passing true ends the response at once, so the postback's click handler never
				// runs without a logged-in owner in session.
				Response.Redirect("ownerlogin.aspx" , true);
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			//申请密码保护
			myData.myreader dr = new myData.myreader();
			dr.passwordprotect (Session["shopownername"].ToString() ,Text1.Value ,Text2.Value );

			// The alert is written only when the call above returns without throwing.
			Response.Write("<script>alert('恭喜您，成功申请密码保护！')</script>");
		}
	}
}
