/*
 * Lists the messages received by the logged-in shop owner and deletes the ones ticked in the grid.
 * The grid is bound from cmpgetmsg only on first load. On the delete postback its rows are rebuilt
 * from view state, and each row's "Remove" checkbox and "Msgid" label are read. Ticked ids go to
 * MsgRemoveItem, and the grid is rebound so the removed messages disappear in the same response.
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
	///		companymsgMag 的摘要说明。
	/// </summary>
	public class companymsgMag : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			//如果session为空则返回登陆页面
			if(Session["shopownername"]==null)
			{
				Response.Redirect("ownerlogin.aspx",true);
			}
			if(!Page.IsPostBack)
			{
				string myshop=Session["shopownername"].ToString();
				myData.myreader ms=new myData.myreader();
				DataGrid1.DataSource=ms.cmpgetmsg(myshop);
				DataGrid1.DataBind();//以列表形式返回短信记录信息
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			//遍历grid中的checkbox和mgsid的label，如果查到checkBox被选中，
			//使用msgid标签，删除这个记录
			myData.myreader ms=new myData.myreader();
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				// Every grid row must hold controls with the ids "Remove" and "Msgid"; otherwise
				// FindControl returns null and the property access throws.
				CheckBox check=(CheckBox)DataGrid1.Items[i].FindControl("Remove");
				if(check.Checked)
				{
					Label labelid=(Label)DataGrid1.Items[i].FindControl("Msgid");
					if(check.Checked)
					{
						ms.MsgRemoveItem(labelid.Text);
					}
				}
 
			}
			//删除后重新显示信息记录
			string myshop=Session["shopownername"].ToString();
			DataGrid1.DataSource=ms.cmpgetmsg(myshop);
			DataGrid1.DataBind();
		}
	}
}
