/*
 * Shows the logged-in owner's balance from shopergetshoperMoney in yuan with two decimals. Label2
 * shows how many days that balance lasts at 0.3 per day. Label3 is shown when the balance is zero
 * or below 2.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

///下面添加名称空间
using lannorio.Data;


namespace lannorio.WebModules.ManageShop
{
	/// <summary>
	/// searchshopMoney 的摘要说明。
	/// </summary>
	public class searchshopMoney : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//检查是否处于登录状态
			if(Session["shopownername"] == null)
			{
				Response.Redirect("ownerlogin.aspx" , true);
			}	

			myData.myreader dr = new myData.myreader ();
			
			string myshopMoney ;
			myshopMoney = dr.shopergetshoperMoney (Session["shopownername"].ToString()) .ToString ();
			// Only the exact text "0" takes this branch, which also hides Label2 and Label4.
			if (myshopMoney == "0")
			{
				Label1.Text = "0元";
				Label4.Visible = false;
				Label2.Visible = false;
				Label3.Visible = true;
			}
			else
			{
				decimal MyownerMoney = Decimal.Parse (myshopMoney);
				
				if(MyownerMoney < 2m)
				{
					Label3.Visible = true;
				}
				
				Label1.Text = MyownerMoney.ToString("f2") + "元";
				
				// Worked example: a balance of 1.5 shows "1.50元" and makes Label3 visible because
				// it is below 2, and 1.5 / 0.3 = 5 is shown as "5天". A balance of 10 gives 33.33,
				// which "f0" rounds to "33天".
				Label2.Text = (MyownerMoney / 0.3m).ToString("f0")+ "天";
				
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
