/*
 * Shows the visitor's cart in a DataGrid, with a quantity box and a remove checkbox on each row
 * and a currency-formatted total below. Every handler gets the cart id from myBusiness and asks
 * myreader again, so nothing is kept between requests except the grid's view state. An update
 * writes the row edits back through UpdateShoppingCartDatabase and then rebuilds the grid.
 * Checkout does the same write, then redirects only when no row failed and the cart still holds
 * items.
 */
namespace lannorio.WebModules.Shopping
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
	/// 该类用来显示购物车
	/// </summary>
	public class ShoppingCart : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label MyError;
		protected System.Web.UI.WebControls.DataGrid MyList;
		protected System.Web.UI.WebControls.Label lblTotal;
		protected System.Web.UI.WebControls.ImageButton UpdateBtn;
		protected System.Web.UI.WebControls.ImageButton CheckoutBtn;
		protected System.Web.UI.WebControls.Panel DetailsPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		// Cart页面
		private void Page_Load(object sender, System.EventArgs e)
		{
			//当该页面第一次载入时，填入表格内容。
			if (!Page.IsPostBack)
			{
				// The grid is filled only on the first request. On a postback its rows and
				// DataKeys come back from view state, and UpdateShoppingCartDatabase compares the
				// edits against them.
				this.PopulateShoppingCartList();
			}					
		}

		#region [ Web Form Designer generated code ]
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
			this.UpdateBtn.Click += new System.Web.UI.ImageClickEventHandler(this.UpdateBtn_Click);
			this.CheckoutBtn.Click += new System.Web.UI.ImageClickEventHandler(this.CheckoutBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// 该方法首先得到购物车列表，绑定到MyList.DataSource，
		/// 然后进入购物车
		/// </summary>
		private void PopulateShoppingCartList()
		{
			// 获得ShoppingCartId
			myBusiness hjsbusiness = new myBusiness();
			string shoppingCartId = hjsbusiness.GetShoppingCartId();

			// 从数据库中获得ShoppingCartList
			myData.myreader hjsdata=new myData.myreader();

			// 如果该ShoppingCartId的Cart中没有商品，则显示为空
			if (hjsdata.CountShoppingCartItem(shoppingCartId) == 0)
			{
				// An empty cart hides the grid and the total, so MyList.Items stays empty and a
				// later update loop does nothing.
				this.DetailsPanel.Visible = false;
				this.MyError.Text = "暂时为空，请购物。";
			}
			else
			{
				//该ShoppingCartId的Cart为非空，则进入Cart目录
				this.MyList.DataSource = hjsdata.DisplayShoppingCart(shoppingCartId);
				this.MyList.DataBind();

				//Bind总cost
				this.lblTotal.Text = String.Format("{0:c}",hjsdata.ShoppingCartTotalCost(shoppingCartId));
			}
		}

		private void UpdateBtn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// 点击update后先修改数据库(修改购物车列表)
			this.UpdateShoppingCartDatabase();
			
			// 然后把数据库的数据重新显示在页面上(重新显示该购物车的列表)
			this.PopulateShoppingCartList();
		}
        
		private void CheckoutBtn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// 点击Checkout
			this.MyError.Text="";
			// MyError was just cleared, so any text in it afterwards can only come from a row that
			// failed in this update.
			this.UpdateShoppingCartDatabase();
			if(this.MyError.Text!="")
				return;

			// 获得ShoppingCartId
			myBusiness hjsbusiness = new myBusiness();
			string shoppingCartId = hjsbusiness.GetShoppingCartId();

			// 如果该ShoppingCartId的Cart中商品数不为0
			myData.myreader hjsdata=new myData.myreader();
			// The count is read again after the update, because rows set to 0 or ticked for
			// removal have just been deleted.
			if (hjsdata.CountShoppingCartItem(shoppingCartId) != 0)
			{
				// 则跳到Checkout页面
				Response.Redirect("Checkout.aspx");
			}
			else
				//否则显示出错
				MyError.Text = "您没有购买商品，不能进入结账页面。";
		}

		/// <summary>
		/// 该方法根据修改后情况修改数据库
		/// </summary>
		private void UpdateShoppingCartDatabase()
		{
			// 得到该ShoppingCartId
			myBusiness hjsbusiness = new myBusiness();
			string shoppingCartId = hjsbusiness.GetShoppingCartId();
			// check every items in cart, and update if nessary
			myData.myreader hjsdata=new myData.myreader();
			// Row i is paired with DataKeys[i]; the code treats that key as the quantity the row
			// had when it was last bound.
			for (int i=0;i<MyList.Items.Count;i++)
			{
				TextBox tb= (TextBox)MyList.Items[i].FindControl("GoodsQuantity");
				CheckBox cb= (CheckBox)MyList.Items[i].FindControl("Remove");
				try
				{
					int quantity = int.Parse(tb.Text);
					// Only rows whose typed quantity differs from the key, or that are ticked,
					// reach the database. For example, key 2 with 2 typed and no tick is skipped,
					// and key 2 with 0 typed is removed.
					if (quantity != (int)MyList.DataKeys[i] || cb.Checked)
					{
						Label temp = (Label)(MyList.Items[i].FindControl("GoodsID"));

						if (quantity == 0 || cb.Checked)
							hjsdata.ShoppingCartRemoveItem(shoppingCartId,int.Parse(temp.Text));
						else
							hjsdata.ShoppingCartUpdate(shoppingCartId,int.Parse(temp.Text),quantity);
					}
				}
				catch
				{
					// A failing row, such as one with non-numeric text for int.Parse, only sets
					// the message. The loop goes on, so the other rows are still written.
					this.MyError.Text ="您的输入有问题。";
				}
			}
		}
	}
}
