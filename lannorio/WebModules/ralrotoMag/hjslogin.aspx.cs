/*
 * Checks an administrator login against two web.config app settings. On success it stores the user
 * name in Session["admin"], the key Adminallshoper checks, and sends the browser to mymanage.aspx.
 */
namespace lannorio.WebModules.ralrotoMag
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// hjslogin 管理员登录：名称与密码哈希（Encrypt(…,1)）在 web.config 的 AdminName、AdminPassword。
	/// </summary>
	public class hjslogin : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox Username;
		protected System.Web.UI.WebControls.TextBox Password;
		protected System.Web.UI.WebControls.Button myButton2;

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.myButton2.Click += new System.EventHandler(this.myButton2_Click);
		}
		#endregion

		private void myButton2_Click(object sender, System.EventArgs e)
		{
			// Empty fields stop here with a script alert, so Encrypt is never called with an empty
			// password.
			if(Username.Text=="" || Password.Text=="")
			{
				Response.Write("<script>alert('不能有空')</script>");
				return;
			}
			// Only the password goes through Encrypt(…,1). The name is compared exactly as typed,
			// with ordinal case-sensitive string equality.
			if(Username.Text==System.Configuration.ConfigurationSettings.AppSettings["AdminName"]
				&& Common.Connetction.Encrypt(Password.Text,1)==System.Configuration.ConfigurationSettings.AppSettings["AdminPassword"])
			{
				Session["admin"]=Username.Text;
				Response.Redirect("mymanage.aspx");
			}
			else
			{
				Response.Write("<script>alert('对不起，您所填的用户名或密码不正确！')</script>");
			}
		}
	}
}
