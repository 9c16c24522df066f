/*
 * Renders a shop page in a sixth layout. On first load it reads the shop id from "id", fetches the
 * record and sets the body bgcolor, image, two text areas and shopname from it. mylistdatabind
 * binds the shop's goods. Unlike the other layouts, the send button here is Button2, which posts
 * TEXTAREA3 through comstemsendmsg when the visitor is authenticated.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace lannorio.WebModules.ShopModules
{
	public class Module6 : System.Web.UI.Page
	{
		public string shopname="";
		protected System.Web.UI.HtmlControls.HtmlContainerControl body1;
		protected System.Web.UI.WebControls.DataList MyList;
	
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA2;
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA3;
	
		
		protected System.Web.UI.HtmlControls.HtmlInputButton Button2;

		protected System.Web.UI.HtmlControls.HtmlImage IMG1;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			string bgcolor="#ffffff";
			
			// int.Parse runs before the postback check, so a request without a numeric "id" fails
			// here.
			int intShopId = int.Parse(Request.Params["id"]);

			if ( !Page.IsPostBack ) 
			{
				myData.myreader newmyreader=new myData.myreader();
				myData.shopdetails newshopdetails=new myData.shopdetails();
				newshopdetails=newmyreader.getshopdetail(intShopId);
				bgcolor=newshopdetails.bgcolor;
				this.body1.Attributes.Add("bgcolor",bgcolor);
				
				this.IMG1.Src=newshopdetails.shopimg;
				this.TEXTAREA1.Value=newshopdetails.shopdescript;
				this.TEXTAREA2.Value=newshopdetails.shopzhaoping;
				shopname=newshopdetails.shopname;
				// Runs only on first load; postbacks redisplay MyList from view state.
				mylistdatabind();
			}
		}
		public void mylistdatabind()
		{
			myData.myreader newmyreader=new myData.myreader();
			int intShopId = int.Parse(Request.Params["id"]);
			MyList.DataSource=newmyreader.GetGoodsMsg(intShopId);
			MyList.DataBind();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button2.ServerClick += new System.EventHandler(this.Button2_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button2_ServerClick(object sender, System.EventArgs e)
		{
			
			HttpContext current=HttpContext.Current;

			// An empty signed-in name leads to the login alert instead of a send.
			if ( current.User.Identity.Name!="") 
			{
				int intShopId = int.Parse(Request.Params["id"]);
				myData.myreader newmyreader=new myData.myreader();
				// The message goes to the shop from the query string, with the authenticated name
				// as the sender.
				newmyreader.comstemsendmsg(intShopId,TEXTAREA3.Value,current.User.Identity.Name);	
				Response.Write("<script>alert('信息发送成功!')</script>");
				
			}
			else
			{
				Response.Write("<script>alert('请您先登陆,再发送信息,如未注册,请您先注册成为会员!')</script>");
			}

			
			return;
		}
	}
}
