/*
 * Renders one shop's page, picked by the integer "id" request parameter, and lets signed-in
 * visitors leave that shop a message. On the first request Page_Load fetches the shop's details
 * and applies its background colour, image, description and shopzhaoping text. It stores the shop
 * name in shopname, and mylistdatabind then binds the shop's goods to MyList. Button2 sends
 * TEXTAREA3's text to the shop under the visitor's user name, or tells an anonymous visitor to log
 * in first.
 */
namespace lannorio.WebModules.ShopModules
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Module7 的摘要说明。
	/// </summary>
	public class Module7 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlContainerControl body1;
		protected System.Web.UI.WebControls.DataList MyList;
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA2;
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA3;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button2;
		protected System.Web.UI.HtmlControls.HtmlImage IMG1;
		/// <summary>
		/// The field is public, so the page markup can reach it. It is assigned only on the first
		/// request and holds "" again on postbacks.
		/// </summary>
		public string shopname="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			string sbgcolor="#ffffff";
			// This runs on every request, postbacks included, and int.Parse throws when "id" is
			// missing or is not a whole number.
			int id=int.Parse(Request.Params["id"]);
			if(Page.IsPostBack==false)
			{
				myData.myreader myreader=new myData.myreader();
				myData.shopdetails shopinf=new myData.shopdetails();
				shopinf=myreader.getshopdetail(id);
				sbgcolor=shopinf.bgcolor;
				body1.Attributes.Add("bgcolor",sbgcolor);
				IMG1.Src=shopinf.shopimg;
				TEXTAREA1.Value=shopinf.shopdescript;
				TEXTAREA2.Value=shopinf.shopzhaoping;
				shopname=shopinf.shopname;                
				mylistdatabind();
			}
		}
		public void mylistdatabind()
		{
			myData.myreader reader=new myData.myreader();
			// mylistdatabind parses the id again rather than taking a parameter, so it depends
			// only on the request.
			int id=int.Parse(Request.Params["id"]);
			MyList.DataSource=reader.GetGoodsMsg(id);
			MyList.DataBind();
		}

		#region Web 窗体设计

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
			this.Button2.ServerClick += new System.EventHandler(this.Button2_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		/// <summary>
		/// 给商家留言
		/// </summary>
		private void Button2_ServerClick(object sender, System.EventArgs e)
		{
			HttpContext context = HttpContext.Current;
			// An anonymous request has an empty Identity.Name, which selects the login prompt
			// branch below.
			if(context.User.Identity.Name!="")
			{
				int id=int.Parse(Request.Params["id"]);
				myData.myreader reader=new myData.myreader();
				reader.comstemsendmsg(id,TEXTAREA3.Value,context.User.Identity.Name);
				// The alert script is written straight into the response, ahead of the rendered
				// page.
				Response.Write("<script>alert('信息发送成功!')</script>");
			}
			else
			{
				Response.Write("<script>alert('请您先登陆,再发送信息,如未注册,请您先注册成为会员!')</script>");
			}
		}
	}
}
