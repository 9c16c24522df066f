/*
 * Changes the logged-in shop owner's password. The handler requires the old password and the first
 * new password to be filled, and the two new entries to match. The old password must also pass
 * checkpass for the session owner. Only then does updatepass store the new one, and every outcome
 * is reported with an alert.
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
	///		passwordMag 的摘要说明。
	/// </summary>
	public class passwordMag : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["shopownername"]==null)
			{
				Response.Redirect("ownerlogin.aspx",true);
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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			// TextBox3 is not tested for emptiness here, but an empty confirmation then fails the
			// match test below because TextBox2 is already non-empty.
			if(TextBox1.Text=="" || TextBox2.Text=="")
			{
				Response.Write("<script>alert('不能有空')</script>");
				return;
			}
			if(TextBox2.Text!=TextBox3.Text)
			{
				Response.Write("<script>alert('两次新密码输入不同！')</script>");
				return;
			}
			myData.myreader ms=new myData.myreader();
			// The same static checkpass the login page uses, applied to the session owner name and
			// the typed old password.
			if(myData.myreader.checkpass(Session["shopownername"].ToString(),TextBox1.Text))
			{
				ms.updatepass(Session["shopownername"].ToString(),TextBox2.Text);
				Response.Write("<script>alert('密码修改成功！')</script>");
				return;
			}
			else
			{
				Response.Write("<script>alert('您的旧密码输入不正确！')</script>");
				return;
			}

		}
	}
}
