/*
 * Left-hand part of a category page, with member login. On the first request it hides the login
 * inputs for an already authenticated user and greets them by the IStore_UserName cookie. It then
 * maps the shopkind code to a display name and background colour, and binds best-selling goods,
 * new shops and the left menu for that name. The Image1 login looks up a user id from the typed
 * credentials, hands the pre-login cart to that user, and writes the name cookie and the forms
 * authentication cookie. It also switches the panel to the welcome state in the same response.
 */
namespace lannorio.WebModules{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using System.Data.SqlClient;
	using  myData;
	using Common ;
	using System.Web.Security;
	/// <summary>
	///		商品种类页面的左边部分，含会员登录
	/// </summary>
	public class myWebleft : System.Web.UI.Page
	{
		
		/// <summary>
		/// Holds the display name; it stays empty for an unknown code and on postbacks.
		/// </summary>
		public string myshopkind="";		
		protected System.Web.UI.WebControls.Repeater MostPopularGoodsList;
		protected System.Web.UI.WebControls.Repeater shoplist;
		protected System.Web.UI.WebControls.Repeater newshoplist;
		protected System.Web.UI.HtmlControls.HtmlContainerControl body1;
		protected System.Web.UI.WebControls.Repeater goodkindlist;
		protected System.Web.UI.HtmlControls.HtmlInputText keyword;
		protected System.Web.UI.HtmlControls.HtmlSelect selectOrder;
		protected System.Web.UI.WebControls.ImageButton search;
		protected System.Web.UI.HtmlControls.HtmlInputText Text1;
		protected System.Web.UI.HtmlControls.HtmlInputText Password1;
		protected System.Web.UI.HtmlControls.HtmlInputImage Image1;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Message;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV2;
		protected System.Web.UI.HtmlControls.HtmlImage IMG1;
		protected System.Web.UI.WebControls.Label Label1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			 if (!Page.IsPostBack)  
			 {
				 HttpContext context = HttpContext.Current;
                // An empty name means the request is not authenticated, so the login form stays
                // visible.
                if( context.User.Identity.Name!="") 
				{
					Message.Visible=false;													 
					 Text1.Visible=false;
					 Password1.Visible=false;
					 Image1.Visible=false;
					 IMG1.Visible=false;
					 // Reads the cookie that Image1_ServerClick writes. An authenticated visitor
					 // must still carry it, because Request.Cookies returns null for a missing
					 // cookie and .Value would then throw.
					 DIV1.InnerHtml="欢迎您，"+Server.HtmlEncode(Request.Cookies["IStore_UserName"].Value)+"";
					 DIV2.InnerHtml="您已经登录成功！";
					 Label1.Visible=true;

				}
				 
                
                // There is no ToString here, so a missing parameter leaves null, no branch matches
                // and the queries get null.
                string Shopkind = Request.Params["shopkind"];
                //通过背景颜色区分商品种类
				if(Shopkind=="shuma")
				{
					Shopkind="数码家电";
					body1.Attributes.Add("bgcolor","#F7FFF7");
					myshopkind = "数码家电";
						
				}	
				if(Shopkind=="diannao")
				{
					Shopkind="电脑软件";
					body1.Attributes.Add("bgcolor","#F5F0FF");
					myshopkind = "电脑软件";
				}		

				if(Shopkind=="tushu")
				{
					Shopkind="图书音像";
					body1.Attributes.Add("bgcolor","#F4FFFF");
					myshopkind = "图书音像";
				}	
				if(Shopkind=="chengren")
				{
					Shopkind="成人用品";
					body1.Attributes.Add("bgcolor","#FFFBE8");
					myshopkind = "成人用品";
				}	
				if(Shopkind=="meirong")
				{
					Shopkind="美容美发";
					body1.Attributes.Add("bgcolor","#FFF4F4");
					myshopkind = "美容美发";
				}
				if(Shopkind=="fuzhuan")
				{
					Shopkind="服装内衣";
					body1.Attributes.Add("bgcolor","#FBF1EC");
					myshopkind = "服装内衣";
					
				}
				if(Shopkind=="xiemao")
				{
					Shopkind="鞋帽箱包";
					body1.Attributes.Add("bgcolor","#FFF7F0");
					myshopkind = "鞋帽箱包";
				}
				if(Shopkind=="liping")
				{
					Shopkind="礼品玩具";
					body1.Attributes.Add("bgcolor","#EEFFF7");
					myshopkind = "礼品玩具";
				}	
				if(Shopkind=="fuwu")
				{
					Shopkind="服务行业";
					body1.Attributes.Add("bgcolor","#FFF4FA");
					myshopkind = "服务行业";
				}
				if(Shopkind=="qita")
				{
					Shopkind="其它商品";
					body1.Attributes.Add("bgcolor","#FFF0F0");
					myshopkind = "其它商品";
				}
                

			    myData.myreader hjsdata=new myData.myreader();
                // All three queries get the display name, or the raw value when no code matched.
                MostPopularGoodsList.DataSource = hjsdata.GetMostSoldGoods(Shopkind);
                MostPopularGoodsList.DataBind();

                newshoplist.DataSource = hjsdata.getnewshoplist(Shopkind);
                newshoplist.DataBind();
    
				shoplist.DataSource =  hjsdata.Getleftmenus(Shopkind);
				shoplist.DataBind();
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
			this.Image1.ServerClick += new System.Web.UI.ImageClickEventHandler(this.Image1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		private void Image1_ServerClick(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			/*
				 * 
				 * //对购物车进行操作：获取购物车编号，购物车保持不变变为用户购物车，然后删除原先用户购物车，购物车编号互换
				 * 
				 * */	
			myBusiness hjsbusiness= new myBusiness();
			// Read before login, so this is still the anonymous visitor's cart id.
			string tempShoppingCartId = hjsbusiness.GetShoppingCartId();

			myData.myreader  hjsdata=new myData.myreader();
			// A null result means the credentials were rejected.
			string tempUserID = hjsdata.UserLogin(Text1.Value,Password1.Value);


			if(tempUserID!=null)
			{	
				 // Gets the pre-login cart id and the new user id, and runs before the
				 // authentication cookie is issued.
				 hjsdata.TransplantShoppingCart(tempShoppingCartId,tempUserID);
                         //Bind Update Cookie
						 myData.UserDetails temDetails = hjsdata.GetUserDetails(tempUserID);
						 //Bind User Details Cookies
						Response.Cookies["IStore_UserName"].Value=temDetails.UserName; 

                         // false makes the cookie non-persistent. The user counts as authenticated
                         // only from the next request, so the welcome state is set directly below.
                         FormsAuthentication.SetAuthCookie(tempUserID,false);
						 
					 Message.Visible=false;													 
					 Text1.Visible=false;
					 Password1.Visible=false;
					 Image1.Visible=false;
					 IMG1.Visible=false;
					 DIV1.InnerHtml="欢迎您，"+Server.HtmlEncode(temDetails.UserName)+"";
					 DIV2.InnerHtml="您已经登录成功！";
					 Label1.Visible=true;
			}
			else
			{
				// The login inputs stay visible so the visitor can try again.
				Message.Text="登录失败！";
				
			}
			
		}
	}
}
