/*
 * Creates a customer account from the registration form and signs the new user in.
 * RegisterBtn_Click first checks that the required fields are filled and that both passwords
 * match. It then asks myData.myreader.AddUser for a new user id, where an empty id means the user
 * name is already taken. On success it sets a session-only forms authentication cookie, moves the
 * current cart to the new user id, and stores the display name in a cookie.
 */
namespace lannorio.WebModules.Shopping
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Register 的摘要说明。
	/// </summary>
	public class Register : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label MyError;
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.TextBox Password;
		protected System.Web.UI.WebControls.TextBox ConfirmPassword;
		protected System.Web.UI.WebControls.ImageButton RegisterBtn;
		protected System.Web.UI.WebControls.TextBox Name;
		protected System.Web.UI.WebControls.TextBox contactmethod;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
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
			this.RegisterBtn.Click += new System.Web.UI.ImageClickEventHandler(this.RegisterBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void RegisterBtn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// ConfirmPassword is left out of this check. An empty confirmation next to a filled
			// password still fails at the mismatch test below.
			if(UserName.Text=="" || Password.Text=="" || Name.Text=="" || contactmethod.Text=="")
			{
				Response.Write("<script>alert('请您再确认哪项未填或选择!')</script>");
				return;
			}

			if(Password.Text!=ConfirmPassword.Text)
			{
				Response.Write("<script>alert('两次密码输入不同!')</script>");
				return;
			}

            Common.myBusiness myBusiness = new Common.myBusiness();
            // The cart id is read before SetAuthCookie runs, and it is passed to
            // TransplantShoppingCart as the source cart.
            string shoppingCartId = myBusiness.GetShoppingCartId();
			myData.myreader reader=new myData.myreader();
			string userID=reader.AddUser(UserName.Text,Password.Text,Name.Text,contactmethod.Text);			
			if(userID!="")
			{
				// Passing false gives a cookie that lasts only for the browser session.
				System.Web.Security.FormsAuthentication.SetAuthCookie(userID,false);
				reader.TransplantShoppingCart(shoppingCartId,userID);
				//用于显示客户的姓名
                Response.Cookies["IStore_UserName"].Value = Server.HtmlEncode(Name.Text);

                // The display name is HTML-encoded before it goes into the cookie, so it can be
                // written back into a page as text.
                Response.Write("<script>alert('注册成功！')</script>");
            }
			else
			{
				// Every empty id returned by AddUser is reported as a user name that is already
				// taken.
				MyError.Text="注册失败!这个用户名已经被注册过了!<br>";
			}
		}
	}
}
