/*
 * Shows the visitor's shopping cart with its total and lets a signed-in user turn that cart into
 * an order. On the first request Page_Load gets the cart id from Common.myBusiness, binds the cart
 * rows from myData.myreader and shows the formatted total. On later postbacks the grid keeps its
 * contents from view state. SubmitBtn_Click looks up the cart id again, places the order under the
 * user name, and then replaces the heading with a confirmation and the returned order number.
 */
namespace lannorio.WebModules
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		CheckOut 的摘要说明。
	/// </summary>
	public class CheckOut : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Header;
		protected System.Web.UI.WebControls.Label TotalLbl;
		protected System.Web.UI.WebControls.ImageButton SubmitBtn;
		protected System.Web.UI.WebControls.HyperLink BackHyperLink;
		protected System.Web.UI.WebControls.DataGrid MyDataGrid;
		protected System.Web.UI.WebControls.Label Message;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Page.IsPostBack==false)
			{
				//获得用户的购物车Id
                Common.myBusiness myBusiness = new Common.myBusiness();
                // SubmitBtn_Click repeats this lookup, so the order is placed against whatever
                // cart id is current when the button is pressed.
                string shoppingCartId = myBusiness.GetShoppingCartId();

				//显示用户购物车
				myData.myreader reader=new myData.myreader();
				MyDataGrid.DataSource=reader.DisplayShoppingCart(shoppingCartId);
				MyDataGrid.DataBind();

				//显示购物车中商品的总价
				TotalLbl.Text = String.Format("{0:c}",reader.ShoppingCartTotalCost(shoppingCartId));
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
            SubmitBtn.Click += new System.Web.UI.ImageClickEventHandler(this.SubmitBtn_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void SubmitBtn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			//获得用户的购物车Id
            Common.myBusiness myBusiness = new Common.myBusiness();
			string shoppingCartId = myBusiness.GetShoppingCartId();
			myData.myreader reader=new myData.myreader();
			string username=User.Identity.Name;
			// An anonymous request has an empty Identity.Name, so no order is placed and the page
			// shows no message.
			if (shoppingCartId!="" && username!="")
			{
				//下单				
				int orderId=reader.PlaceOrder(username,shoppingCartId);
				Header.Text="订单提交成功，商家会及时与您联系";
				Message.Text="<b>您的订单编号是： </b>"+orderId;

				// Hiding the button stops a second click on this page from placing another order.
				SubmitBtn.Visible=false;
			}
		}
	}
}
