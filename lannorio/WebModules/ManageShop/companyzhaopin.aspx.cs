/*
 * Edits the company's recruitment text for the logged-in shop owner, using the same checks as the
 * description page: the session entry, then a chosen template, else a redirect to the notice page.
 * The text area is loaded from getcompzhaopin only on first load, so on the save postback it keeps
 * the owner's edit. The button handler stores that text with updatecompzhaopin.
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
	///		companyzhaopin 的摘要说明。
	/// </summary>
	public class companyzhaopin : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			myData.myreader ms=new myData.myreader();
			if(Session["shopownername"]==null)
			{
				Response.Redirect("ownerlogin.aspx",true);
			}
			// An empty result sends the owner to the notice page. This runs on postbacks too,
			// before the save handler.
			if(ms.CheckifselectModule(Session["shopownername"].ToString())=="")
			{
				Response.Redirect("selectmodleplease.htm",true);
				return;
			}
			if(!Page.IsPostBack)
			{
				//加载，显示公司招聘信息
				TEXTAREA1.Value=ms.getcompzhaopin(Session["shopownername"].ToString());
			}
		}

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			myData.myreader ms=new myData.myreader();
			ms.updatecompzhaopin(Session["shopownername"].ToString(),TEXTAREA1.Value);
			Response.Write("<script>alert('招聘信息更新成功！')</script>");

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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion


	}
}
