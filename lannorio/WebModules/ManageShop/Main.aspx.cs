/*
 * Shows the logged-in shop owner's details. On first load it sends visitors without a
 * "shopownername" session entry to the login page. Otherwise it looks up the owner's shop and
 * fills three public strings with the owner name, the shop id and a full URL to the shop page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace lannorio.WebModules.ManageShop
{
	/// <summary>
	///		Main 的摘要说明。
	/// </summary>
	public class Main : System.Web.UI.Page
	{
		/// <summary>
		/// All three stay empty on postbacks, because they are filled only inside the first-load
		/// branch.
		/// </summary>
		public string username="";
		public string shopurl="";
		public string shopid="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			//如果sassion为空则返会登陆页面
			//如果不为空则查找该登陆名的shopid和shopurl以在页面上显示该用户信息。
			

			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack)
			{
				if(Session["shopownername"]==null)
				{
					Response.Redirect("ownerlogin.aspx");
					return;
				}
				myData.myreader ms=new myData.myreader();         
				myData.shopuserdetails shopdetail=new myData.shopuserdetails();
				shopdetail=ms.getshopuserdetails(Session["shopownername"].ToString());//查找该店铺的信息，并返回相应的变量值
				// Joins the scheme and host, the application path, a slash and the shop's stored
				// src into one absolute URL.
				shopurl=Request.Url.GetLeftPart(UriPartial.Authority)+Request.ApplicationPath+"/"+shopdetail.src;
				shopid=shopdetail.id;
				username=Session["shopownername"].ToString();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
