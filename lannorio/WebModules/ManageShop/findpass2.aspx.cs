/*
 * Second step of password recovery. It requires the "username" session entry left by findpass1 and
 * asks for the new password twice. It stores the password with findpassupdatepass, then abandons
 * the session, so the step cannot be repeated without passing findpass1 again. Finally it writes a
 * script that closes the window.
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
	///		findpass2 的摘要说明。
	/// </summary>
	public class findpass2 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["username"]==null)
			{
				Response.Redirect("findpass1.aspx",true);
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The two entries must match exactly; two empty entries count as matching and pass
			// this check.
			if(TextBox1.Text!=TextBox2.Text)
			{
				Response.Write("<script>alert('两次输入不相同')</script>");
				return;
			}
			else
			{
				myData.myreader ms=new myData.myreader();
				ms.findpassupdatepass(Session["username"].ToString(),TextBox1.Text);
				// Clearing the session removes "username", so opening this page again redirects to
				// findpass1.
				Session.Abandon();
				Response.Write("<script>alert('密码更新完成，请你用新密码登陆！')</script>");
				Response.Write("<script>window.close()</script>");//关闭窗口
			}
			
		}
	}
}
