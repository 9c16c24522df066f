/*
 * Shows one shop's shopname, iftry, thedate, contractpeople, email, telephone and sheng to an
 * admin. The values are read by id through myreader.admingetshopuserdetails into seven divs, and
 * LinkButton1 returns to the all-shops list.
 */
namespace lannorio.WebModules.ralrotoMag
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;
	using myData;
	
	/// <summary>
	///		shopdetail 的摘要说明。
	/// </summary>
	public class shopdetail : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV3;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV4;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV5;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV6;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV7;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Session["admin"] == null )
			{
				// Redirect ends the response before any lookup happens.
				Response.Redirect("hjslogin.aspx");
			}
			myreader m = new myreader();
			shopcontactdetail shop = new shopcontactdetail();
			// This runs on every request, including the postback from LinkButton1, because there
			// is no IsPostBack check.
			shop = m.admingetshopuserdetails(Request.Params["id"]);
			// InnerText HTML-encodes the values, so any markup stored in shop fields shows up as
			// plain text.
			DIV1.InnerText = shop.shopname;
			DIV2.InnerText = shop.iftry;
			DIV3.InnerText = shop.thedate;
			DIV4.InnerText = shop.contractpeople;
			DIV5.InnerText = shop.email; 
			DIV6.InnerText = shop.telephone;
			DIV7.InnerText = shop.sheng;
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
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Runs after Page_Load on the postback, so the lookup above has already been done when it
		/// redirects.
		/// </summary>
		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Adminallshoper.aspx");
		}


	}
}
