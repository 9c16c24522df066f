/*
 * Admin page that shows one message. It loads the record named by the "msgid" request parameter
 * through AdmingetMsg, puts the body in a text area and the sender name in a label. It uses the
 * same "admin" session check as the list page, and Button4 goes back to AdminMsg.aspx.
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
	///这是管理员的页面，管理员查看信息的详细内容！
	 ///</summary>
	public class AdminMsgDetail : System.Web.UI.Page
	{
	
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button4;

		private void Page_Load(object sender, System.EventArgs e)
		{
					if(Session["admin"]==null)
					{
						Response.Redirect("hjslogin.aspx");
					}
					if (!Page.IsPostBack)  
					 {
						myData.myreader hjsdata=new myData.myreader();
						// This instance is replaced on the next line by the record that
						// AdmingetMsg returns.
						myData.adminMsgDetail mymsgDetail=new myData.adminMsgDetail();
						mymsgDetail=hjsdata.AdmingetMsg(Request.Params["msgid"]);
					 
						// These values are set only on the first request; on postbacks the
						// controls keep them from view state.
						TEXTAREA1.Value=mymsgDetail.msgdetail;
						Label1.Text=mymsgDetail.shopername;
				
               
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
			this.Button4.ServerClick += new System.EventHandler(this.Button4_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	

		private void Button4_ServerClick(object sender, System.EventArgs e) 
		{
          // Goes back to the list page, which queries the messages again on its first load.
          Response.Redirect("AdminMsg.aspx");
		}
		
	}
}
