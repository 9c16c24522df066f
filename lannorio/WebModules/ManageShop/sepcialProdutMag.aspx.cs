/*
 * Edits the special-offer slogan of the logged-in owner's shop. Page_Load checks the login and the
 * template choice and fills Text3 from getspecialprodutdetails on the first request only. The
 * button saves Text3's current value through updatespecialproduct2 and writes a success alert.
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
	/// sepcialProdutMag 的摘要说明。
	/// </summary>
	public class sepcialProdutMag : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.HtmlControls.HtmlInputText Text3;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//检查是否处于登录状态
			if(Session["shopownername"] == null)
			{
				Response.Redirect("ownerlogin.aspx" , true);
			}

			//检查是否选了模板
			myData.myreader dr = new myData.myreader();
			string shopmodle = dr.CheckifselectModule(Session["shopownername"].ToString());
			// An empty template value sends the owner to the page that asks for a template first.
			if(shopmodle == "")
			{
				Response.Redirect("selectmodleplease.htm" , true);
			}
			// Text3 is filled only on the first request because, on the save postback, Page_Load
			// runs before Button1_ServerClick. Refilling it there would overwrite the typed slogan
			// with the stored one before it is saved.
			if(!Page.IsPostBack)
			{
				myData.specialprodutdetails mydr = new myData.specialprodutdetails();
				// The object built on the line above is replaced by the one returned here.
				mydr = dr.getspecialprodutdetails (Session ["shopownername"].ToString());
				//读取数据后传递给text框

				Text3.Value=mydr.specialadtitle.ToString();
			}
		}

		#region Web Form Designer generated code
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			myData.myreader dr = new myData.myreader();

			string  shopownerName=Session["shopownername"].ToString ();
			string  specialadtitle = Text3.Value;
			// The slogan is saved exactly as typed, under the session's owner name.
			dr.updatespecialproduct2 (shopownerName, specialadtitle);

			Response.Write("<script>alert('特价广标语更新成功！')</script>");
		}
	}
}
