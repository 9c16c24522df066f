/*
 * Shows the line items of one order, named by the "OrderId" request parameter, for the logged-in
 * shop owner and deletes ticked items. gridbind loads and binds the items on first load and again
 * after deletion. The delete handler reads each row's "Remove" checkbox and "GoodsID" label and
 * passes that goods id with the order id to MsgRemoveOrderdetailItem.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace lannorio.WebModules.ManageShop
{
	/// <summary>
	///		orderDetailMag 的摘要说明。
	/// </summary>
	public class orderDetailMag : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["shopownername"]==null)
			{
				Response.Redirect("ownerlogin.aspx");
			}
			if(!Page.IsPostBack)
			{
				gridbind();
			}
		}
		
		/// <summary>
		/// Shared by first load and the delete handler so both show the same query; OrderId must
		/// still be in the request on postbacks.
		/// </summary>
		protected void gridbind()
		{
			//以列表形式返回该订单的明细记录
			myData.myreader ms=new myData.myreader();
			DataGrid1.DataSource=ms.compgetorderdetail(Session["shopownername"].ToString(),Request.Params["OrderId"]);
			DataGrid1.DataBind();	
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			//查找checkbox的值
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				CheckBox check=(CheckBox)DataGrid1.Items[i].FindControl("Remove");
				if(check.Checked)
				{
					Label labelid=(Label)DataGrid1.Items[i].FindControl("GoodsID");
					if(check.Checked)
					{
						//删除选中的记录。
						myData.myreader ms=new myData.myreader();
						ms.MsgRemoveOrderdetailItem(labelid.Text,Request.Params["OrderId"]);
					}
				}
 
			}
			
			// Rebinding drops the deleted items from the grid in the same response.
			gridbind();
		}
	}
}
