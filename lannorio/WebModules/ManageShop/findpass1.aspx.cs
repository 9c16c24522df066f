/*
 * First step of password recovery. First load puts a random seven-digit code in a label. The
 * button checks that all three inputs are filled, that the typed code equals the label, and then
 * that checkfindpass accepts the three values. On success the user name goes into the "username"
 * session entry, which findpass2 requires, and the browser is sent there.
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
	///		findpass1 的摘要说明。
	/// </summary>
	public class findpass1 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputText Text1;
		protected System.Web.UI.HtmlControls.HtmlInputText Text2;
		protected System.Web.UI.HtmlControls.HtmlInputText Text3;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack) //只有第一次加载页面时才执行下面的方法
			{
				Random  ramdom=new Random();//实例化一个随机类
				// Next's upper bound is exclusive, so the code lies between 1000000 and 9999998
				// and always has seven digits. The label keeps it across postbacks in view state.
				Label2.Text=ramdom.Next(1000000,9999999).ToString();//返回一个7位的随机数，并把该随机数赋值到标签中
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
			
			if(Text1.Value=="" || Text2.Value=="" || Text3.Value=="")
			{
				Response.Write("<script>alert('不能有空！')</script>");
				return;
			}
			string number=Label2.Text;//把验证标签的值赋值给变量number
			// An exact string comparison, so extra spaces or any other difference make the code
			// fail.
			if(number!=TextBox1.Text)
			{
				Response.Write("<script>alert('对不起，您所填的认证码不正确！')</script>");
				return;
			}
			// Static call that takes the three inputs in the order of the page fields.
			if( myData.myreader.checkfindpass(Text1.Value,Text2.Value,Text3.Value))
			{
				Session["username"]=Text1.Value;
				Response.Redirect("findpass2.aspx");
			}
			else
			{
				Response.Write("<script>alert('对不起，您所填的用户名,密码提示问题或您的回答有误！')</script>");
				return;
			}

		}
	}
}
