/*
 * Lets the signed-in customer view and change the name and contact details stored for their
 * account. The first request fills TextBox3 and TextBox4 from getcontactMethod, looked up by the
 * current user name. Button1 writes both boxes back through updatecustomdetail and confirms with
 * an alert.
 */
namespace lannorio.WebModules.Shopping
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		changecustomdetail 的摘要说明。
	/// </summary>
	public class changecustomdetail : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.TextBox TextBox4;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Page.IsPostBack==false)
			{
				HttpContext context=HttpContext.Current;
				myData.UserDetails user=new myData.UserDetails();
				myData.myreader reader=new myData.myreader();
				// The UserDetails created just above is replaced by the object returned here, so
				// only the lookup's result is used.
				user=reader.getcontactMethod(context.User.Identity.Name);
                TextBox3.Text = user.name;
				// The boxes are filled only on the first request, so text the user typed survives
				// the postback and reaches Button1_ServerClick.
				TextBox4.Text=user.contactmethod;
			}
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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			HttpContext context=HttpContext.Current;
			myData.myreader reader=new myData.myreader();
            // The current identity name picks the record to update, and the success alert follows
            // unconditionally.
            reader.updatecustomdetail(context.User.Identity.Name, TextBox3.Text, TextBox4.Text);
			Response.Write("<script>alert('联系方式更新成功！')</script>");
		}
	}
}
