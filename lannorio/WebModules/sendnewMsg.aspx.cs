/*
 * Lets a logged-in buyer post a wanted-goods message with a title from Text1 and a body from
 * TEXTAREA1, under the category in the "shopkind" parameter. The title is checked first, and only
 * after that is the user checked.
 */
namespace lannorio.WebModules{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	///<summary>
	///这是买家的页面，买家可以发布需购物信息！
	 ///</summary>
	public class sendnewMsg : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputText Text1;
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;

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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	

		private void Button1_ServerClick(object sender, System.EventArgs e) 
		{
			// An empty title gives an alert and stops, so nothing is saved.
			if(Text1.Value=="")
			{
				 Response.Write("<script>alert('信息标题不能为空')</script>");
				return;
			}
			// Anonymous users pass the title check, but then nothing is saved or written.
			if(User.Identity.Name!="")
			{
			   myData.myreader  hjsdata=new myData.myreader();

				 // "shopkind" must be present in the request, because ToString on a missing value
				 // throws.
				 hjsdata.custemsendqiugouMsg(User.Identity.Name,Text1.Value,TEXTAREA1.Value,Request.Params["shopkind"].ToString());
				 Response.Write("<script>alert('信息发送成功！')</script>");
				 Response.Write("<script>window.close()</script>");
			}
		}
	}
}
