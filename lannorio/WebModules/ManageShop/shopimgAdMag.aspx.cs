/*
 * Manages the shop's image advertisement. Page_Load shows the stored picture and title on the
 * first request. The button either replaces both picture and title through updateshopAd or, when
 * no file is chosen, saves only the title through updateshopAd2, and then reloads the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
///下面添加名称空间
using lannorio.Data;
namespace lannorio.WebModules.ManageShop
{
	/// <summary>
	/// shopimgAdMag 的摘要说明。
	/// </summary>
	public class shopimgAdMag : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlImage IMG1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl DIV1;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.HtmlControls.HtmlInputText Text1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;




		private void Page_Load(object sender, System.EventArgs e)
		{
			//检查是否处于登录状态
			if(Session["shopownername"] == null)
			{
				Response.Redirect("ownerlogin.aspx" , true);
			}		
			if(!Page.IsPostBack)
			{
				myData.myreader dr = new myData.myreader();

				myData.shopAddetails mydr = new myData.shopAddetails();
				// getshopAddetails returns imgsrc, a file name under ../ShopModules that is shown
				// in IMG1, and Adtitle, which is shown as plain text in DIV1.
				mydr = dr.getshopAddetails (Session ["shopownername"].ToString());
				//读取数据后传递给text框以及顶部css的相应控制
				IMG1.Src = "../ShopModules/"+mydr.imgsrc;
				DIV1.InnerText = mydr.Adtitle;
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
			string allstr = File1.PostedFile.FileName;

			if (allstr != "")
			{
				//取得图片类型
				int myindex = allstr.LastIndexOf("\\");
				// For example, "C:\ad\top.jpg" gives filename "top.jpg" and sname "jpg". The check
				// below is case-sensitive, so "Jpg" is rejected.
				string filename = allstr.Substring(myindex + 1);
				int myindex2 = filename.LastIndexOf(".");
				string sname = filename.Substring(myindex2 + 1); 
				//创建新名称
				string newimg = DateTime.Now.ToString("yyyyMMddHHmmssfffffff") + "." + sname;
				newimg = newimg.Replace(":" , "-"); 

				if (sname=="BMP"||sname=="bmp"||sname=="gif"||sname=="jpg"||sname=="tif"||sname=="eps"||sname=="GIF"||sname=="JPG"||sname=="TIF"||sname=="EPS")
				{
					string shopName = Session["shopownername"].ToString();
					string Adtitle = Text1.Value;

					myData.myreader dr = new myData.myreader();
					string savepath=Server.MapPath("../ShopModules");
					//服务器先存储图片
					File1.PostedFile.SaveAs(savepath + "\\" + newimg);
					string oldimg;
					// The new file is saved before this update runs. updateshopAd returns the name
					// of the replaced picture, which is empty when there was none, and only a
					// non-empty name is deleted.
					oldimg = dr.updateshopAd (shopName ,Adtitle ,newimg);
					//若是更改就删除源图片
					if(oldimg !="")
					{
						System.IO.File.Delete(savepath + "\\" + oldimg);
					}
					// The redirect reloads the page as a fresh request, so Page_Load shows the new
					// picture and title.
					Response.Redirect("shopimgAdMag.aspx");

				}

				else
					Response.Write("<script>alert('此格式文件不能上传！')</script>");
			}

			// Runs only when no file was chosen; when a file type is rejected this block is
			// skipped as well, so the title is not saved in that case.
			if (allstr == "")
			{
					
				//取得相应数据
				string shopName = Session["shopownername"].ToString();
				string Adtitle = Text1.Value;

				myData.myreader dr = new myData.myreader();
				dr.updateshopAd2 (shopName ,Adtitle);
				Response.Redirect("shopimgAdMag.aspx");
			}

		}

	}
}
