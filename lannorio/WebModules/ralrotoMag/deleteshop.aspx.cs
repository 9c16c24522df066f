/*
 * Removes a shop's goods and images for an admin. Each loop pass removes one product through
 * myreader and deletes the image file name it returns under ../ShopModules. The shop's ad and shop
 * images are deleted next, and the admin then returns to the all-shops list.
 */
namespace lannorio.WebModules.ralrotoMag
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using myData;
	
	/// <summary>
	/// deleteshop 的摘要说明。
	/// </summary>
	public class deleteshop : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Session["admin"] == null )
			{
				Response.Redirect("hjslogin.aspx");
			}
			myreader m = new myreader();
			string userid = Request.Params["id"];
			// ralroto_删除物品数据
			while(m.getshopproductnum(userid) != "0")
			{
				string productimg = m.admindeletegoods2(userid);
				string path = Server.MapPath("../ShopModules");
				System.IO.File.Delete(path + "\\" + productimg);
			}
			// ralroto_删除店铺设置数据
			deleteshopuserdetails shopuser = new deleteshopuserdetails();
			shopuser = m.Admingetshopuserdetails(userid);
			string image = shopuser.adimg;
			string shopimg = shopuser.shopimg;
			
			// Empty names are skipped, so no file path is built from the folder name alone.
			if (image != "")
			{
				string path = Server.MapPath("../ShopModules"); 
   
				System.IO.File.Delete(path +"\\" + image );
			}
			if (shopimg != "")
			{
				string path = Server.MapPath("../ShopModules"); 
   
				System.IO.File.Delete(path +"\\" + shopimg );
			}
			Response.Redirect("Adminallshoper.aspx");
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
