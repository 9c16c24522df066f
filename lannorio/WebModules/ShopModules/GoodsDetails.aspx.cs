/*
 * Shows one product. Page_Load parses GoodsID from the request and fetches that product with
 * myreader.getproductdetails. It then fills the name, image, formatted price, description and an
 * add-to-cart link that carries the same id.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace lannorio.WebModules.ShopModules
{
	public class GoodsDetails : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label ModelName;
		protected System.Web.UI.WebControls.Image GoodsImage;
		protected System.Web.UI.WebControls.Label UnitCost;
		protected System.Web.UI.WebControls.HyperLink addToCart;
		protected System.Web.UI.WebControls.Label desc;
		protected System.Web.UI.WebControls.HyperLink BackHyperLink;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Parsed on every request, before the IsPostBack check; a missing or non-numeric
			// GoodsID makes int.Parse throw.
			int intGoodsId = int.Parse(Request.Params["GoodsID"]);

			if ( !Page.IsPostBack ) 
			{
				myData.myreader newmyreader=new myData.myreader();
				myData.productdetails newproductdetails=new myData.productdetails();
				
				// Replaces the instance created above with the object returned for this id.
				newproductdetails=newmyreader.getproductdetails(intGoodsId);
				this.ModelName.Text=newproductdetails.productname;
				
				this.GoodsImage.ImageUrl=newproductdetails.productimg;
				// The "c" format uses the current culture's currency symbol and decimal places for
				// a numeric price.
				this.UnitCost.Text = String.Format("{0:c}",newproductdetails.productprice);
				this.desc.Text = newproductdetails.productdescript;
				this.addToCart.NavigateUrl = "../Shopping/AddToCart.aspx?GoodsID="+intGoodsId;

			 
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
