/*
 * Lists the signed-in customer's messages in two grids and deletes the ones that are ticked.
 * datalistbind fills DataGrid1 from customgetshopermsg and Datagrid2 from customgetcustommsg, both
 * keyed by the current user name. It runs on the first request and again after each delete, so the
 * grids show only what remains. Button1 removes ticked rows of Datagrid2 with
 * customMsgRemoveItem2, and Button2 removes ticked rows of DataGrid1 with customMsgRemoveItem.
 * Each id is read from a label in the row.
 */
namespace lannorio.WebModules.Shopping
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		customMsgList 的摘要说明。
	/// </summary>
	public class customMsgList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.DataGrid Datagrid2;
        protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack)
			{
				// Binding only on the first request lets the click handlers read the posted
				// checkbox states from the existing grid items.
				datalistbind();				
			}
		}

		private void datalistbind()
		{
			myData.myreader reader=new myData.myreader();

			HttpContext context=HttpContext.Current;

            // Both grids are keyed by the same identity name, so an anonymous request queries with
            // an empty name.
            DataGrid1.DataSource = reader.customgetshopermsg(context.User.Identity.Name);

			DataGrid1.DataBind();	
            
            Datagrid2.DataSource = reader.customgetcustommsg(context.User.Identity.Name);

			Datagrid2.DataBind();										
		}

		#region Web 窗体设计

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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			myData.myreader reader=new myData.myreader();
            // remove customer messages
            for (int i = 0; i < Datagrid2.Items.Count; i++)
            {
                // "Remove2" and "Msgid2" must exist in Datagrid2's item template. FindControl
                // returns null otherwise, and reading Checked then throws.
                CheckBox check = (CheckBox)this.Datagrid2.Items[i].FindControl("Remove2");
                if (check.Checked)
                {
                    Label labelid = (Label)this.Datagrid2.Items[i].FindControl("Msgid2");
                    if (check.Checked == true)
                    {
                        // The message id is passed as the label's text, not as a number.
                        reader.customMsgRemoveItem2(labelid.Text);
                    }
                }
            }
            // Rebinding runs once after the loop, so Items does not change while it is being
            // walked.
            datalistbind();
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			myData.myreader reader=new myData.myreader();
            //remove shopper messages
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				// DataGrid1's rows use the ids "Remove1" and "Msgid1", which differ from
				// Datagrid2's.
				CheckBox check=(CheckBox)this.DataGrid1.Items[i].FindControl("Remove1");
				if(check.Checked)
				{
					Label labelid=(Label)this.DataGrid1.Items[i].FindControl("Msgid1");
					if(check.Checked==true)
					{						
						reader.customMsgRemoveItem(labelid.Text);
					}
				}
			}
			// The rebind refreshes both grids, so any ticks left in Datagrid2 are cleared as well.
			datalistbind();
		}
    }
}
