/*
 * Lets the logged-in owner pick the shop background colour from 24 radio buttons or type a custom
 * value. Page_Load checks the login and the template choice and paints body1 with the stored
 * colour on the first request. Button1 switches between radio mode and custom mode based on its
 * own caption. Button2 saves the chosen colour with updatecolor and redirects back to this page,
 * so the new colour is read and shown.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace lannorio.WebModules.ManageShop
{
	/// <summary>
	/// setbackcolor 的摘要说明。
	/// </summary>
	public class setbackcolor : System.Web.UI.Page
	{
		/// <summary>
		/// Each radio's Value is the colour text that gets saved when it is checked, and both
		/// button handlers treat Radio1 to Radio24 one by one.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio1;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio2;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio3;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio4;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio5;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio6;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio7;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio8;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio9;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio10;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio11;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio12;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio13;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio14;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio15;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio16;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio17;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio18;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio19;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio20;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio21;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio22;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio23;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton Radio24;
		/// <summary>
		/// Holds the custom colour entry, and whenever it has text it takes precedence over any
		/// radio in Button2_ServerClick.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button2;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		/// <summary>
		/// The body element as a server control, so that Page_Load can set its bgcolor attribute.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlContainerControl body1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			string color="";

			myData.myreader dr = new myData.myreader();

			//检查是否处于登录状态
			if(Session["shopownername"] == null)
			{
				// Ends the response for visitors who have no shop owner in session.
				Response.Redirect("ownerlogin.aspx" , true);
			}	

			//检查是否选了模板
			string shopmodle = dr.CheckifselectModule(Session["shopownername"].ToString());
			// An empty template value redirects to the page that asks the owner to choose a
			// template first.
			if(shopmodle == "")
			{
				Response.Redirect("selectmodleplease.htm" , true);
			}


			// The stored colour is read only on a fresh request. After a save, Button2's redirect
			// makes such a request, so the new colour appears.
			if(!Page.IsPostBack)
			{
				//查询数据库获取背景颜色
				color = dr.getshopbackcolor (Session["shopownername"].ToString()).ToString();

				// The stored value goes into the bgcolor attribute as it is.
				body1.Attributes.Add("bgcolor" , color);
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent wires both button handlers and Page_Load.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Button2.ServerClick += new System.EventHandler(this.Button2_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Switches mode based on Button1's caption: "自定义.." switches to custom mode, and any other
		/// caption switches back to radios. For example, a first click sets the caption to "取消",
		/// shows an empty TextBox1 and hides the radios; a second click restores the caption and
		/// the radios.
		/// </summary>
		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			if (Button1.Value == "自定义..")
			{
				Button1.Value = "取消";	
				TextBox1.Text="";
				TextBox1.Visible = true;
				this.Radio1.Visible = false;
				this.Radio2.Visible = false;
				this.Radio3.Visible = false;
				this.Radio4.Visible = false;
				this.Radio5.Visible = false;
				this.Radio6.Visible = false;
				this.Radio7.Visible = false;
				this.Radio8.Visible = false;
				this.Radio9.Visible = false;
				this.Radio10.Visible = false;
				this.Radio11.Visible = false;
				this.Radio12.Visible = false;
				this.Radio13.Visible = false;
				this.Radio14.Visible = false;
				this.Radio15.Visible = false;
				this.Radio16.Visible = false;
				this.Radio17.Visible = false;
				this.Radio18.Visible = false;
				this.Radio19.Visible = false;
				this.Radio20.Visible = false;
				this.Radio21.Visible = false;
				this.Radio22.Visible = false;
				this.Radio23.Visible = false;
				this.Radio24.Visible = false;
				// Unchecking every radio leaves TextBox1 as the only source of a colour, so
				// Button2 cannot save a radio that was picked before switching modes.
				Radio1.Checked=false;
				Radio2.Checked=false;
				Radio3.Checked=false;
				Radio4.Checked=false;
				Radio5.Checked=false;
				Radio6.Checked=false;
				Radio7.Checked=false;
				Radio8.Checked=false;
				Radio9.Checked=false;
				Radio10.Checked=false;
				Radio11.Checked=false;
				Radio12.Checked=false;
				Radio13.Checked=false;
				Radio14.Checked=false;
				Radio15.Checked=false;
				Radio16.Checked=false;
				Radio17.Checked=false;
				Radio18.Checked=false;
				Radio19.Checked=false;
				Radio20.Checked=false;
				Radio21.Checked=false;
				Radio22.Checked=false;
				Radio23.Checked=false;
				Radio24.Checked=false;
			}
			else
			{
				Button1.Value = "自定义..";	
				// Emptying the text box on the way back to radio mode matters because Button2 uses
				// TextBox1 whenever it is non-empty. The radios stay unchecked, so a fresh pick is
				// needed.
				TextBox1.Text="";
				TextBox1.Visible = false;
				this.Radio1.Visible = true;
				this.Radio2.Visible = true;
				this.Radio3.Visible = true;
				this.Radio4.Visible = true;
				this.Radio5.Visible = true;
				this.Radio6.Visible = true;
				this.Radio7.Visible = true;
				this.Radio8.Visible = true;
				this.Radio9.Visible = true;
				this.Radio10.Visible = true;
				this.Radio11.Visible = true;
				this.Radio12.Visible = true;
				this.Radio13.Visible = true;
				this.Radio14.Visible = true;
				this.Radio15.Visible = true;
				this.Radio16.Visible = true;
				this.Radio17.Visible = true;
				this.Radio18.Visible = true;
				this.Radio19.Visible = true;
				this.Radio20.Visible = true;
				this.Radio21.Visible = true;
				this.Radio22.Visible = true;
				this.Radio23.Visible = true;
				this.Radio24.Visible = true;			

			}
		}

		/// <summary>
		/// Saves a colour only when at least one radio is checked or TextBox1 has text; otherwise
		/// it writes an alert and stores nothing.
		/// </summary>
		private void Button2_ServerClick(object sender, System.EventArgs e)
		{
			if(Radio1.Checked==false && Radio2.Checked==false && Radio3.Checked==false && Radio4.Checked==false && Radio5.Checked==false && Radio6.Checked==false && Radio7.Checked==false && Radio8.Checked==false && Radio9.Checked==false && Radio10.Checked==false && Radio11.Checked==false && Radio12.Checked==false && Radio13.Checked==false && Radio14.Checked==false && Radio15.Checked==false && Radio16.Checked==false && Radio17.Checked==false && Radio18.Checked==false && Radio19.Checked==false && Radio20.Checked==false && Radio21.Checked==false && Radio22.Checked==false && Radio23.Checked==false && Radio24.Checked==false && TextBox1.Text=="")
			{
				Response.Write("<script>alert('请选择颜色，或输入自定义颜色数值！')</script>");
			}
			else
			{
				string color="";
				// Text in TextBox1 wins: with TextBox1 holding "#336699" and Radio5 checked,
				// "#336699" is the value saved.
				if(TextBox1.Text!="")
				{
					color= TextBox1.Text;
				}
				else
				{
					// These are separate ifs rather than else-ifs, so if several radios are
					// checked the highest-numbered one sets color last. With Radio3 and Radio7
					// both checked, Radio7.Value is saved.
					if(Radio1.Checked==true)
					{
						color= Radio1.Value;
					}
					if(Radio2.Checked==true)
					{
						color= Radio2.Value ;
					}
					if(Radio3.Checked==true)
					{
						color=  Radio3.Value;
					}
					if(Radio4.Checked==true)
					{
						color=  Radio4.Value ;
					}
					if(Radio5.Checked==true)
					{
						color= Radio5.Value ;
					}
					if(Radio6.Checked==true)
					{
						color=  Radio6.Value ;
					}
					if(Radio7.Checked==true)
					{
						color=  Radio7.Value ;
					}
					if(Radio8.Checked==true)
					{
						color= Radio8.Value ;
					}
					if(Radio9.Checked==true)
					{
						color=  Radio9.Value ;
					}
					if(Radio10.Checked==true)
					{
						color= Radio10.Value ;
					}
					if(Radio11.Checked==true)
					{
						color=  Radio11.Value ;
					}
					if(Radio12.Checked==true)
					{
						color= Radio12.Value;
					}
					if(Radio13.Checked==true)
					{
						color=  Radio13.Value;
					}
					if(Radio14.Checked==true)
					{
						color= Radio14.Value;
					}
					if(Radio15.Checked==true)
					{
						color=  Radio15.Value;
					}
					if(Radio16.Checked==true)
					{
						color=  Radio16.Value;
					}
					if(Radio17.Checked==true)
					{
						color= Radio17.Value;
					}
					if(Radio18.Checked==true)
					{
						color= Radio18.Value;
					}
					if(Radio19.Checked==true)
					{
						color=   Radio19.Value;
					}
					if(Radio20.Checked==true)
					{
						color=  Radio20.Value;
					}
					if(Radio21.Checked==true)
					{
						color=  Radio21.Value;
					}
					if(Radio22.Checked==true)
					{
						color=  Radio22.Value;
					}
					if(Radio23.Checked==true)
					{
						color= Radio23.Value;
					}
					if(Radio24.Checked==true)
					{
						color=  Radio24.Value;
					}
				}
				myData.myreader dr = new myData.myreader();
				// Stored under the session's owner name, with the text box value saved exactly as
				// typed.
				dr.updatecolor (Session["shopownername"].ToString() ,color);
				// Redirect without a second argument also ends the response, and the follow-up GET
				// lets Page_Load read and apply the new colour.
				Response.Redirect ("setbackcolor.aspx");
			}

		}
	}
}
