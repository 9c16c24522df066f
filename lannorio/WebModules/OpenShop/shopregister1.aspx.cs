/*
 * Runs the first step of shop registration. On first load it puts a random seven-digit check
 * number in Label1. On submit it requires a name and a matching check number, then branches on
 * Select2. The "充值使用" option only needs an unused user name and sets Session["notry"]. The other
 * option is refused when myreader.heimingdan reports the client address or when the "abc" cookie
 * exists; in the cookie case the address is also passed to addtoheimindang. Each successful path
 * stores the name in Session["getname"] and redirects to shopregister2.aspx.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace lannorio.WebModules.OpenShop
{
	public class shopregister1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Submit1;
		protected System.Web.UI.HtmlControls.HtmlInputText textfield322;
		protected System.Web.UI.HtmlControls.HtmlSelect Select1;

		protected System.Web.UI.HtmlControls.HtmlSelect Select2;
		protected System.Web.UI.HtmlControls.HtmlInputText name;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{

				// Set only on first load; the label keeps its text across postbacks, so
				// Submit1_ServerClick compares against the same value. Next(1000000, 9999999)
				// excludes the upper bound, so the result runs from 1000000 to 9999998 and always
				// has seven digits.
				Random rnd=new Random();
				Label1.Text=(rnd.Next(1000000,9999999)).ToString();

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Submit1.ServerClick += new System.EventHandler(this.Submit1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Submit1_ServerClick(object sender, System.EventArgs e)
		{
			if(this.name.Value=="")
			{
				Response.Write("<script>alert('请您再确认哪项未填或选择!')</script>");
				return;
			}			
			string checknumber=this.Label1.Text;
			myData.myreader newmyreader=new myData.myreader();
			if(checknumber!=this.textfield322.Value)
			{
				Response.Write("<script>alert('对不起，您所填的认证码不正确！')</script>");
				return;
			}
		
			// An exact string match; any other value, including empty, falls to the trial branch.
			if(this.Select2.Value=="充值使用")
			{
				if(newmyreader.checkusername(name.Value))
				{
					Response.Write("<script>alert('对不起，该用户名已被注册请您修改用户名！')</script>");
					return;
				}
				Session["getname"]=this.name.Value;
				// shopregister2 reads "notry" to choose openshop_addshop2 over openshop_addshop.
				Session["notry"]="1";
				Response.Redirect("shopregister2.aspx");
			}
			else
			{
				if(newmyreader.heimingdan(Request.UserHostAddress.ToString()))
				{
					Response.Write("<script>alert('对不起，你已经试用过了,请你选择充值使用！如果你是恶意用户,由于你的网卡ID已被记录,我们保留追究的权利！！')</script>");
					
				}
				else
				{
					if(Request.Cookies["abc"]!=null)
					{
						newmyreader.addtoheimindang(Request.UserHostAddress.ToString());
						Response.Write("<script>alert('对不起，你已经试用过了,请你选择付款使用！')</script>");
						
					}
					else
					{
						if(newmyreader.checkusername(this.name.Value))
						{	
							Response.Write("<script>alert('对不起，该用户名已被注册请您修改用户名！')</script>");
							
						}
						else
						{
							// Expires 20 days after today's midnight. While it exists, a later
							// trial request from this browser takes the cookie branch above.
							HttpCookie cookie=new HttpCookie("abc");
							cookie.Value="ABC";
							cookie.Expires=System.DateTime.Today.AddDays(20);
							System.Web.HttpContext.Current.Response.Cookies.Add(cookie);
							Session["getname"]=this.name.Value;
							Response.Redirect("shopregister2.aspx");
						}
					
					}
				  }

				

				
			}
			
			
		}
	}
}
