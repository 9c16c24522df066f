/*
 * Adds the goods named by the "GoodsID" request parameter to the visitor's cart, then always
 * redirects to ShoppingCart.aspx, so this page renders nothing of its own. Common.myBusiness
 * supplies the cart id, and myData.myreader.AddItemtoShoppingCart stores the item with a fixed 1
 * as its last argument.
 */
namespace lannorio.WebModules.Shopping
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

    /// <summary>
    /// AddToCart
    /// </summary>
	public class AddToCart_aspx : System.Web.UI.Page
    {
        /// <summary>
        /// 代码类，用来向购物车里添加商品
        /// </summary>
        /// <param name="sender">发送此方法请求的客户端</param>
        /// <param name="e">参数</param>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if(Request.Params["GoodsID"]!=null)
			{
                Common.myBusiness mybusiness = new Common.myBusiness();
                string shoppingCartId = mybusiness.GetShoppingCartId();                
				myData.myreader reader = new myData.myreader();
				// int.Parse throws on a GoodsID that is not a whole number, so in that case the
				// redirect below is never reached.
				reader.AddItemtoShoppingCart(shoppingCartId,int.Parse(Request.Params["GoodsID"]),1);
            }

            // The redirect runs whether or not GoodsID was given, so a bare request simply lands
            // on the cart.
            Response.Redirect("ShoppingCart.aspx");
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
