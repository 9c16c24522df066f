/*
 * Admin page that lists every message from myreader.Admingetmsg in a DataGrid, guarded by an
 * "admin" session entry. Button2 deletes each row whose "Remove" checkbox is ticked, using the id
 * text in that row's "Msgid" label. It then queries and binds again, so the grid shows only what
 * is left.
 */
namespace lannorio.WebModules.ralrotoMag
{
	using Common;
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using System.Data.SqlClient;
	using  myData;
	using System.Web.Security;


	///<summary>
	///这是管理员的页面，管理员查看所有的信息！
	 ///</summary>
	public class AdminMsg : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
	

		private void Page_Load(object sender, System.EventArgs e)
		{
				// A visitor without an "admin" session entry is sent to the login page;
				// Response.Redirect(string) ends the response there.
				if(Session["admin"]==null)
				{
						Response.Redirect("hjslogin.aspx");
				}
				// The grid is bound only on the first request, because Button2_Click reads the
				// checkbox states from rows restored from view state.
				if (!Page.IsPostBack)  
				 {
					
					myData.myreader hjsdata=new myData.myreader();
					DataGrid1.DataSource=hjsdata.Admingetmsg();
					DataGrid1.DataBind();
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	

		private void Button2_Click(object sender, System.EventArgs e) 
		{
               myData.myreader hjsdata=new myData.myreader();
			// Walks the rows as they were posted back, before any rebinding.
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				CheckBox checkbox =(CheckBox)DataGrid1.Items[i].FindControl("Remove");
				if(checkbox.Checked)
				{
				
					//find the label of parameter id
					Label temLabel = (Label)(DataGrid1.Items[i].FindControl("Msgid"));
							if(checkbox.Checked)
								hjsdata.AdminMsgRemoveItem(temLabel.Text);
										 
				} 
			}  
			// Binding again after the deletions replaces every row, so all checkboxes start
			// unticked.
			DataGrid1.DataSource=hjsdata.Admingetmsg();
			DataGrid1.DataBind();
		}
	}
}
