/*
 * User control that lists the best-selling goods for the category in the "shopkind" request
 * parameter in a Repeater, and hides the Repeater when the query gives no rows. It binds on every
 * load, postbacks included.
 */
namespace lannorio.WebModules.UserControl
{
	using Common;
	using myData;
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	/// <summary>
	/// 该类显示最受欢迎的Goods
	/// </summary>
	public class PopularGoods : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Repeater MostPopularGoodsList;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//得到商品种类
            string Shopkind = Request.Params["shopkind"];
			
			//得到最受欢迎的商品
			myData.myreader hjsdata=new myData.myreader();
            // The parameter is passed on as it was received. Request.Params looks it up in the
            // query string, form, cookies and server variables.
            MostPopularGoodsList.DataSource = hjsdata.GetMostSoldGoods(Shopkind);
            MostPopularGoodsList.DataBind();
            
			//如果没有Goods，则不显示这一列
            if (MostPopularGoodsList.Items.Count == 0)
            {
                // Items.Count is read after DataBind, so it counts the rows the data source
                // produced.
                MostPopularGoodsList.Visible = false;
            }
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
