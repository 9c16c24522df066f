/*
 * Logs a shop owner into the management area. First load shows a random seven-digit code. The
 * login button requires a user name and password, then a typed code equal to the label, then a
 * password match from checkpass. Trial accounts, as reported by checkiftry, must pass
 * checktrydate; other accounts must pass checknotrydate. Only then is "shopownername" set in the
 * session and the browser sent to ownermanage.aspx. Each failure writes an alert and stays on the
 * page, and a wrong user name or password also writes a window-closing script.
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
	///		ownerlogin 的摘要说明。
	/// </summary>
	public class ownerlogin : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox Username;
		protected System.Web.UI.WebControls.TextBox Password;
		protected System.Web.UI.WebControls.TextBox VerifyCode;
		protected System.Web.UI.WebControls.Button myButton2;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.LinkButton LinkButton2;
		protected System.Web.UI.WebControls.Label Label2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack) //只有第一次加载页面时才执行下面的方法
			{
				
				Random  ramdom=new Random();//实例化一个随机类
				// Upper bound exclusive, so the code runs from 1000000 to 9999998. The label keeps
				// it in view state, so the postback compares against the code that was shown.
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
			this.LinkButton2.Click += new System.EventHandler(this.LinkButton2_Click);
			this.myButton2.Click += new System.EventHandler(this.myButton2_Click);
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
	
		#endregion

		private void myButton2_Click(object sender, System.EventArgs e)
		{
			if(Username.Text=="" || Password.Text=="")
			{
				Response.Write("<script>alert('不能有空')</script>");
				return;
			}
			string number=Label2.Text;//把验证标签的值赋值给变量number
			// An exact string comparison with the typed code.
			if(number!=VerifyCode.Text) //如果验证标签的值不等于验证文本框的值
			{
				Response.Write("<script>alert('对不起，您所填的认证码不正确！')</script>");
				return;
			}
			else //如果验证标签的值等于验证文本框的值
			{
				//密码结果验证正确返回一个bool变量为ture,否则为false
				//用结果变量为true时创建sassion 变量username 并定义值
				bool myresult=false;
				myresult=myData.myreader.checkpass(Username.Text,Password.Text);
				if(myresult) //如果存在指定条件的记录
				{
					//检验该用户的试用期
					if(myData.myreader.checkiftry(Username.Text))
					{
						// A trial login is accepted only while checktrydate returns true;
						// otherwise the trial-expired alert is shown and no session entry is set.
						if(myData.myreader.checktrydate(Username.Text))
						{
							// Set before the redirect, because Redirect ends the response and
							// nothing after it runs.
							Session["shopownername"]=Username.Text; //定义sassion 变量username 赋值为当前用户名
							Response.Redirect("ownermanage.aspx"); //返回控制台页面
						}
						else
						{
							Response.Write("<script>alert('对不起，您已经过了试用期,请您充值后再登陆使用,如一周内未充值我们将取消您的帐号及所有资料,请见谅！！')</script>");
							return;
						}
					}
					else
					{
						//检验该用户的充值期
						if(myData.myreader.checknotrydate(Username.Text))
						{
							// Reached only when checknotrydate returns true for a non-trial
							// account; false shows the low-balance alert instead.
							Session["shopownername"]=Username.Text; //定义sassion 变量username 赋值为当前用户名
							Response.Redirect("ownermanage.aspx"); //返回控制台页面
						}
						else
						{
							Response.Write("<script>alert('对不起，您的余额不足,请您充值后再登陆使用,如一周内未充值我们将取消您的帐号及所有资料,请见谅！！')</script>");
							return;
						}
					}

				}
				else //如果不存在指定的记录
				{
					Response.Write("<script>alert('对不起，您所填的用户名或密码不正确！如果您是逾期未充值请您重新注册.')</script>");
					// After the failed-login alert, this script also closes the window.
					Response.Write("<script>window.close()</script>");
					return;
				}
			}
		}

		/// <summary>
		/// Sends the user to the first password-recovery step.
		/// </summary>
		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			//忘记密码时返回找回密码的第一页
			Response.Redirect("findpass1.aspx");
		}

		private void LinkButton2_Click(object sender, System.EventArgs e)
		{
			//充值说明
			Response.Redirect("chongzhiinstrution.htm");
		}


		}
}
