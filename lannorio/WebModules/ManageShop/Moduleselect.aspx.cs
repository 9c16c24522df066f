/*
 * Lets a logged-in shop owner pick one of eight shop templates. Every request first checks the
 * "shopownername" session entry and redirects to the login page when it is missing. Because this
 * check runs in Load, before the click handlers, the handlers can read that entry. Each button
 * handler stores a fixed template path, "ShopModules/ModuleN.aspx", for the current owner through
 * selectModule and then writes a confirmation alert. These stored strings are exactly what
 * companyimgMag compares against to choose its image dimensions.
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
	///		Moduleselect 的摘要说明。
	/// </summary>
	public class Moduleselect : System.Web.UI.Page
	{
		/// <summary>
		/// Seven of the buttons are HTML input buttons that raise ServerClick. Button3 is a web
		/// control button and raises Click instead, so its handler is wired to a different event.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputButton Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button4;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button5;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button6;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button7;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button8;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//当sassion为空返回登陆页面
			if(Session["shopownername"]==null)
			{
				// Redirect without an endResponse argument ends the response, so nothing after it
				// runs on this request.
				Response.Redirect("ownerlogin.aspx");
			}

			// 在此处放置用户代码以初始化页面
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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Button2.ServerClick += new System.EventHandler(this.Button2_ServerClick);
			this.Button4.ServerClick += new System.EventHandler(this.Button4_ServerClick);
			this.Button5.ServerClick += new System.EventHandler(this.Button5_ServerClick);
			this.Button6.ServerClick += new System.EventHandler(this.Button6_ServerClick);
			this.Button7.ServerClick += new System.EventHandler(this.Button7_ServerClick);
			this.Button8.ServerClick += new System.EventHandler(this.Button8_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Stores the first template path for the session owner. Button2 to Button8 repeat this
		/// with their own number, so each button's number must match the module number in the path
		/// it stores.
		/// </summary>
		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			//返回模板1的页面名称給变量modulename，由username变量查到该店铺的信息，并对其进行保存
			string modulename="ShopModules/Module1.aspx";
			// The Load check has already redirected when the entry is missing, so it is present by
			// the time a click is handled.
			string myowner=Session["shopownername"].ToString();
			myData.myreader ms=new myData.myreader();
			ms.selectModule(myowner,modulename);
			// The script is written straight into the response ahead of the page markup, so the
			// alert pops up when the page is shown again.
			Response.Write("<script>alert('模板选择成功！')</script>");
		}

		private void Button2_ServerClick(object sender, System.EventArgs e)
		{
			string modulename="ShopModules/Module2.aspx";
			string myowner=Session["shopownername"].ToString();
			myData.myreader ms=new myData.myreader();
			ms.selectModule(myowner,modulename);
			Response.Write("<script>alert('模板选择成功！')</script>");
		}

		/// <summary>
		/// Uses Click rather than ServerClick because Button3 is a web control button.
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			string modulename="ShopModules/Module3.aspx";
			string myowner=Session["shopownername"].ToString();
			myData.myreader ms=new myData.myreader();
			ms.selectModule(myowner,modulename);
			Response.Write("<script>alert('模板选择成功！')</script>");
		}

		private void Button4_ServerClick(object sender, System.EventArgs e)
		{
			string modulename="ShopModules/Module4.aspx";
			string myowner=Session["shopownername"].ToString();
			myData.myreader ms=new myData.myreader();
			ms.selectModule(myowner,modulename);
			Response.Write("<script>alert('模板选择成功！')</script>");
		}

		private void Button5_ServerClick(object sender, System.EventArgs e)
		{
			string modulename="ShopModules/Module5.aspx";
			string myowner=Session["shopownername"].ToString();
			myData.myreader ms=new myData.myreader();
			ms.selectModule(myowner,modulename);
			Response.Write("<script>alert('模板选择成功！')</script>");
		}

		private void Button6_ServerClick(object sender, System.EventArgs e)
		{
			string modulename="ShopModules/Module6.aspx";
			string myowner=Session["shopownername"].ToString();
			myData.myreader ms=new myData.myreader();
			ms.selectModule(myowner,modulename);
			Response.Write("<script>alert('模板选择成功！')</script>");
		}

		private void Button7_ServerClick(object sender, System.EventArgs e)
		{
			string modulename="ShopModules/Module7.aspx";
			string myowner=Session["shopownername"].ToString();
			myData.myreader ms=new myData.myreader();
			ms.selectModule(myowner,modulename);
			Response.Write("<script>alert('模板选择成功！')</script>");
		}

		private void Button8_ServerClick(object sender, System.EventArgs e)
		{
			string modulename="ShopModules/Module8.aspx";
			string myowner=Session["shopownername"].ToString();
			myData.myreader ms=new myData.myreader();
			ms.selectModule(myowner,modulename);
			Response.Write("<script>alert('模板选择成功！')</script>");
		}
	}
}
