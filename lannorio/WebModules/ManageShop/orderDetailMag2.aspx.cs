/*
 * Shows a member's name and contact details, chosen by the "userid" request parameter, and lets
 * the shop owner send that member a message. On first load only, the contact details go into a
 * text area and the name into a div. Button3 and Button2 show and hide the reply controls. Button1
 * sends the typed text with the owner name and the same userid through sendMsgtoCustemer2.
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
	///		orderDetailMag2 的摘要说明。
	/// </summary>
	public class orderDetailMag2 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button3;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV1;
		protected System.Web.UI.WebControls.Button Button2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["shopownername"]==null)
			{
				Response.Redirect("ownerlogin.aspx",true);
			}
			if(!Page.IsPostBack)
			{
				//查找该用户的联系方式
				myData.myreader ms=new myData.myreader();
				// This instance is replaced at once by the one getcontactMethod returns.
				myData.UserDetails user=new myData.UserDetails();
				user=ms.getcontactMethod(Request.Params["userid"]);
				TEXTAREA1.Value=user.contactmethod;
				// InnerText encodes the name as text, so any markup in it is shown literally
				// rather than rendered.
				DIV1.InnerText =user.name;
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button3.ServerClick += new System.EventHandler(this.Button3_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			//给该会员发送信息.
			myData.myreader ms=new myData.myreader();
			// userid is read from the request again, so the postback must keep the same query
			// string.
			ms.sendMsgtoCustemer2(TextBox1.Text,Session["shopownername"].ToString(),Request.Params["userid"]);
			Response.Write("<script>alert('信息发送成功')</script>");
		}

		private void Button3_ServerClick(object sender, System.EventArgs e)
		{
			Label1.Visible=true;
			TextBox1.Visible=true;
			Button1.Visible=true;
			Button2.Visible=true;
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Label1.Visible=false;
			TextBox1.Visible=false;
			Button1.Visible=false;
			Button2.Visible=false;
		}
	}
}
