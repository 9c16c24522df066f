/*
 * Sends the text in Content, as the logged-in user, to the poster of the message named by the
 * "msgid" request parameter. Page_Load does nothing, so all the work happens in the Send click
 * handler.
 */
namespace lannorio.WebModules{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		向求购信息的发布者发送信息
	/// </summary>
	public class sendMsgtoqiugou : System.Web.UI.Page
	{	
	
		protected System.Web.UI.HtmlControls.HtmlTextArea Content;
		protected System.Web.UI.HtmlControls.HtmlInputButton Send;

		private void Page_Load(object sender, System.EventArgs e)
		{
			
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
			this.Send.ServerClick += new System.EventHandler(this.Send_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	

		private void Send_ServerClick(object sender, System.EventArgs e) 
		{
           	// Only an authenticated user, whose name is not empty, sends anything; for anyone else
           	// the click writes no output.
           	if(User.Identity.Name!="")
			{
				 myData.myreader  hjsdata=new myData.myreader();
				 // The "msgid" parameter must be present, because calling ToString on a missing
				 // value throws NullReferenceException.
				 hjsdata.customsendtocustom(User.Identity.Name,Content.Value,Request.Params["msgid"].ToString());
				 // Writes two script blocks: an alert, then a call that closes the window.
				 Response.Write("<script>alert('信息发送成功！')</script>");
				 Response.Write("<script>window.close()</script>");
			}
		}
	}
}
