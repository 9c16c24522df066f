/*
 * Right-hand part of a category page. It reads the "shopkind" code and binds the wanted-goods
 * messages for the raw code. It then maps the code to a category display name and a page
 * background colour, and binds shop ads and two product lists using that display name. All binding
 * happens on the first request only.
 */
namespace lannorio.WebModules{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;
	using  myData;
	/// <summary>
	///	首页 主页　右边部分
	/// </summary>
	public class myWebmain : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater custemMsgDetail;
		protected System.Web.UI.WebControls.DataList MyList;
		protected System.Web.UI.WebControls.Repeater newproductlist2;
		protected System.Web.UI.WebControls.Repeater newproductlist;
	
		protected System.Web.UI.HtmlControls.HtmlContainerControl body1;

		/// <summary>
		/// Holds the raw category code from the request; it is public so the markup can read it.
		/// </summary>
		public string myshopkind="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			 if (!Page.IsPostBack)  
			 {
				 // "shopkind" must be present, because ToString on a missing value throws.
				 myshopkind=Request.Params["shopkind"].ToString();
				 string Shopkind = Request.Params["shopkind"].ToString();
          myData.myreader hjsdata=new myData.myreader();
          // This query gets the raw code, before it is translated; the three queries further down
          // get the display name.
          custemMsgDetail.DataSource = hjsdata.getquigouMsg(Request.Params["shopkind"].ToString());
          custemMsgDetail.DataBind();
         //通过背景颜色区分商品种类
				if(Shopkind=="shuma")
				{
					Shopkind="数码家电";
					body1.Attributes.Add("bgcolor","#F7FFF7");
				}	
				if(Shopkind=="diannao")
				{
					Shopkind="电脑软件";
					body1.Attributes.Add("bgcolor","#F5F0FF");
				}		

				if(Shopkind=="tushu")
				{
					Shopkind="图书音像";
					body1.Attributes.Add("bgcolor","#F4FFFF");
				}	
				if(Shopkind=="chengren")
				{
					Shopkind="成人用品";
					body1.Attributes.Add("bgcolor","#FFFBE8");
				}	
				if(Shopkind=="meirong")
				{
					Shopkind="美容美发";
					body1.Attributes.Add("bgcolor","#FFF4F4");
				}
				if(Shopkind=="fuzhuan")
				{
					Shopkind="服装内衣";
					body1.Attributes.Add("bgcolor","#FBF1EC");
				}
				if(Shopkind=="xiemao")
				{
					Shopkind="鞋帽箱包";
					body1.Attributes.Add("bgcolor","#FFF7F0");
				}
				if(Shopkind=="liping")
				{
					Shopkind="礼品玩具";
					body1.Attributes.Add("bgcolor","#EEFFF7");
				}	
				if(Shopkind=="fuwu")
				{
					Shopkind="服务行业";
					body1.Attributes.Add("bgcolor","#FFF4FA");
				}
				if(Shopkind=="qita")
				{
					Shopkind="其它商品";
					body1.Attributes.Add("bgcolor","#FFF0F0");
				}
		

					// These three lists are queried with the display name; for example, "tushu"
					// arrives here as "图书音像".
					MyList.DataSource = hjsdata.getshopAd(Shopkind) ;
					MyList.DataBind();
			
					newproductlist.DataSource=hjsdata.getallshopnewPriceProduct(Shopkind);
					newproductlist.DataBind();

					newproductlist2.DataSource=hjsdata.getallshopnewProduct(Shopkind);
					newproductlist2.DataBind();
			 
			 } // end of if
		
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
