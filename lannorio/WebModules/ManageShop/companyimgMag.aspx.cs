/*
 * Shows and replaces the company image of the logged-in shop owner. After the session and template
 * checks, first load maps the owner's template path to a width and height string. It also builds
 * the image URL, falling back to a default picture when no image is stored. Upload saves the new
 * file under a time-stamped name in the ShopModules folder and records it with updatecompimg. It
 * then deletes the file that call returns as the old one and redirects back, so the first-load
 * branch runs again with the new image.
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
	///		companyimgMag 的摘要说明。
	/// </summary>
	public class companyimgMag : System.Web.UI.Page
	{
		/// <summary>
		/// Relative to this page's folder; set only on first load.
		/// </summary>
		public string myimgurl="";
		/// <summary>
		/// Both stay empty when the template path matches none of the eight known paths.
		/// </summary>
		public string mywidth="";
		public string myheight="";
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;


		private void Page_Load(object sender, System.EventArgs e)
		{
			//首先查找该店铺的模板，用以确定上传图片的大小！
			//之后显示公司图片纪录
			myData.myreader ms=new myData.myreader();
			if(Session["shopownername"]==null)
			{
				Response.Redirect("ownerlogin.aspx",true);
			}
			if(ms.CheckifselectModule(Session["shopownername"].ToString())=="")
			{
				Response.Redirect("selectmodleplease.htm",true);
				return;
			}
			if(!Page.IsPostBack)
			{
				string modulepath=ms.getshopmodule(Session["shopownername"].ToString());
				// Each check compares against the exact path Moduleselect stores. For
				// "ShopModules/Module3.aspx" the result is width "480" and height "118".
				if(modulepath=="ShopModules/Module1.aspx")
				{
					mywidth="420";
					myheight="174";
				}
				if(modulepath=="ShopModules/Module2.aspx")
				{
					mywidth="360";
					myheight="138";
				}
				if(modulepath=="ShopModules/Module3.aspx")
				{
					mywidth="480";
					myheight="118";
				}
				if(modulepath=="ShopModules/Module4.aspx")
				{
					mywidth="266";
					myheight="162";
				}
				if(modulepath=="ShopModules/Module5.aspx")
				{
					mywidth="178";
					myheight="114";
				}
				if(modulepath=="ShopModules/Module6.aspx")
				{
					mywidth="416";
					myheight="85";
				}
				if(modulepath=="ShopModules/Module7.aspx")
				{
					mywidth="256";
					myheight="106";
				}
				if(modulepath=="ShopModules/Module8.aspx")
				{
					mywidth="272";
					myheight="71";
				}
				string compimg=ms.getcompimg(Session["shopownername"].ToString());
				// An empty value means no image name is stored, so the default picture is used and
				// the method ends early.
				if(compimg=="")
				{
					myimgurl="../ShopModules/companyimg.gif";
					return;
				}
				myimgurl="../ShopModules/"+compimg;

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
			//图片上传
			string filepath = File1.PostedFile.FileName; 
			// An empty FileName means no file was chosen in the form.
			if(filepath!="")
			{
				// Only the extension of the client's file name is kept. For "C:\pics\logo.jpg" the
				// name becomes "logo.jpg" and the extension "jpg". A name with no dot makes
				// LastIndexOf return -1, so the whole name becomes the extension, which the list
				// below rejects.
				string filename; 
				string fileExtension; 
				//上传文件的名字
				filename = filepath.Substring(filepath.LastIndexOf("\\")+1); 
				//上传文件的类型
				fileExtension = filename.Substring(filename.LastIndexOf(".")+1); 
				// The new name is 21 digits of local time, from year down to the seventh
				// fractional-second digit, followed by a dot and the kept extension.
				filename=(System.DateTime.Now).ToString("yyyyMMddHHmmssfffffff")+"."+fileExtension;
				filename=filename.Replace(":","-");
				// The comparison is case-sensitive, so only the all-lower and all-upper spellings
				// listed pass; "Jpg" is rejected.
				if(fileExtension == "BMP" || fileExtension == "bmp" || fileExtension == "gif" || fileExtension == "jpg" || fileExtension == "tif" || fileExtension == "eps"
					||fileExtension=="GIF" || fileExtension == "JPG" || fileExtension == "TIF" || fileExtension == "EPS")
				{
					string myowner=Session["shopownername"].ToString();
					myData.myreader ms=new myData.myreader();
					// MapPath resolves relative to this page, so files land in the same folder the
					// "../ShopModules/" image URLs point at.
					string filepath2=Server.MapPath("../ShopModules");
					//先保存新的图片
					File1.PostedFile.SaveAs(filepath2+"\\"+filename);
					//返回该店铺原有的图片。
					string oldimg=ms.updatecompimg(myowner,filename);
					//删掉该店铺原有的图片；
					if(oldimg!="")
					{
						// Deletion comes last, after the new file is saved and its name recorded,
						// and is skipped when no earlier image name was returned.
						System.IO.File.Delete(filepath2+"\\"+oldimg);
					}
					// A redirect to a plain reload reruns the first-load branch, which rebuilds
					// the dimensions and the image URL for the new file.
					Response.Redirect("companyimgMag.aspx");
				}
				else
				{
					Response.Write("<script>alert('此格式文件不能上传！')</script>");
					return;
				}
			}
			else
			{
				Response.Write("<script>alert('请选择图片！')</script>");
				return;
			}

		}
	}
}
