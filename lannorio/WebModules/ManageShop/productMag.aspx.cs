/*
 * Manages the logged-in owner's product list. Page_Load checks the login and the template choice,
 * and BindGrid fills NewsGrid from a stored procedure keyed by the owner name. Each grid handler
 * changes the page, edit, selection or delete state and then calls BindGrid again, so the grid
 * renders in its new state. Adding and editing rename an uploaded picture to a timestamp plus its
 * original extension and save it under ../ShopModules, and the picture file that the data layer
 * reports as replaced or removed is deleted. ShowAddNewControls switches between the add button
 * row and the add form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient ;

///下面添加名称空间
using lannorio.Data;

namespace lannorio.WebModules.ManageShop
{
    /// <summary>
    /// productMag 的摘要说明。
    /// </summary>
    public class productMag : System.Web.UI.Page
    {
        #region 声明区
        /// <summary>
        /// ShowAddNewControls only ever toggles CreateNewRow, AddNewControlsRow and
        /// AddNewResultCell together. productName, EditBody, Textbox4, Textbox5 and File2 share the
        /// IDs that NewsGrid_Update looks up with FindControl inside the row being edited.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow CreateNewRow;
    	protected System.Web.UI.WebControls.TextBox Textbox1;
	    protected System.Web.UI.WebControls.TextBox Textbox2;
        protected System.Web.UI.WebControls.TextBox Textbox3;
	    protected System.Web.UI.WebControls.TextBox NewBody;
	    protected System.Web.UI.WebControls.Table TableAddNews;
    	protected System.Web.UI.WebControls.DataGrid NewsGrid;
        protected System.Web.UI.HtmlControls.HtmlInputFile File1;
        protected System.Web.UI.WebControls.TableRow AddNewControlsRow;
    	protected System.Web.UI.WebControls.TableCell AddNewResultCell;
    	protected System.Web.UI.WebControls.TextBox productName;
	    protected System.Web.UI.WebControls.TextBox EditBody;
	    protected System.Web.UI.WebControls.TextBox Textbox4;
	    protected System.Web.UI.WebControls.TextBox Textbox5;
	    protected System.Web.UI.WebControls.Label AddNewError;
    	protected System.Web.UI.WebControls.Label NewsPreview;
    	protected System.Web.UI.HtmlControls.HtmlInputFile File2;
        #endregion

        #region  页面载入
        protected void Page_Load(object sender , System.EventArgs e)
        {
			//检查是否处于登录状态
			if(Session["shopownername"] == null)
			{
				Response.Redirect("ownerlogin.aspx" , true);
			}	
			//检查是否选了模板
			myData.myreader dr = new myData.myreader();
			// An empty string from CheckifselectModule is taken to mean that no template has been
			// chosen yet.
			string shopmodle = dr.CheckifselectModule(Session["shopownername"].ToString());
			if(shopmodle == "")
			{
				Response.Redirect("selectmodleplease.htm" , true);
			}

            //如果是第一次访问该页面，则绑定商品列表
            if (! Page.IsPostBack)
            {
                // Postbacks skip this step because each handler below calls BindGrid itself after
                // setting CurrentPageIndex, EditItemIndex or SelectedIndex.
                BindGrid();
            }
        }
        #endregion
        #region 绑定DATAGRID，取消表项选择，翻页事件
        protected void BindGrid() //绑定数据
        {
			//构造查询参数
	    	SqlParameter[] commandParams = new SqlParameter[1];
			commandParams[0] = new SqlParameter("@userName",SqlDbType.VarChar,20);
			commandParams[0].Value = Session["shopownername"].ToString(); //用户名
			//查询数据库 获得结果集
			Data.Dataset myds = new Data.Dataset ();
			DataSet ds = myds.RunProcedure ("MagageShop_productMag"	,commandParams,"product");
			DataView objDataView = ds.Tables[0].DefaultView;   
			//绑定
			NewsGrid.DataSource = objDataView;
			NewsGrid.DataBind();
        }
        #endregion
        #region 选择列表项目
        protected void UnselectGridItem()  //导致回发的所有事件都调用此方法
        {
            // -1 means no row is selected, and the preview label is emptied and hidden along with
            // it.
            NewsGrid.SelectedIndex = -1;       //选择一个项，当前指数会自动更改为该项的索引。
            NewsPreview.Text = "";
            NewsPreview.Visible = false;
        }
        #endregion
        #region 翻页事件
        /// <summary>
        /// Clears the selection, the error and the add form, then moves to the requested page and
        /// rebinds so that page's rows are shown.
        /// </summary>
        protected void NewsGrid_PageChanged(object sender , System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            UnselectGridItem();
            AddNewError.Visible = false;
            ShowAddNewControls(false);
            NewsGrid.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }
        #endregion
        #region 编辑商品信息（列表1）
        protected void NewsGrid_Edit(object sender , System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            UnselectGridItem();
            AddNewError.Visible = false;
            ShowAddNewControls(false);
            // The index is the row's position on the current page, so clicking the third row of
            // any page puts index 2 into edit mode.
            NewsGrid.EditItemIndex = e.Item.ItemIndex;
            BindGrid();
        }
        #endregion
        #region 取消编辑商品信息（列表1）
        protected void NewsGrid_CancelEdit(object sender ,System.Web.UI.WebControls.DataGridCommandEventArgs e )
        {
            // Leaves edit mode without saving, and the rebind shows the stored values again.
            NewsGrid.EditItemIndex = -1;
            BindGrid();
        }
        #endregion
        #region 保存编辑商品信息（列表1）
        /// <summary>
        /// Saves the edited row and chooses the path by whether File2 in that row holds a file.
        /// With a file, the picture is replaced through updateproduct; without one, only the text
        /// fields are saved through updateproduct2. Nothing runs unless the page validators pass.
        /// </summary>
        protected void NewsGrid_Update(object sender , System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            //检查数据是否合法
            if (this.Page.IsValid == true)
            {
				//如果在编辑状态下选择图片上传，先判断图片的格式
	        	string allstr = ((HtmlInputFile)e.Item.FindControl("File2")).PostedFile.FileName;

				// Worked example: "C:\pics\cat.jpg" gives a backslash index of 7, filename
				// "cat.jpg", a dot index of 3 and sname "jpg". When there is no backslash or no
				// dot, LastIndexOf returns -1, the Substring starts at 0 and the whole string is
				// kept.
				if (allstr != "")
				{
					//取得图片类型
					int myindex = allstr.LastIndexOf("\\");
					string filename = allstr.Substring(myindex + 1);
					int myindex2 = filename.LastIndexOf(".");
					string sname = filename.Substring(myindex2 + 1); 
					//创建新名称
					string newimg = DateTime.Now.ToString("yyyyMMddHHmmssfffffff") + "." + sname;
					newimg = newimg.Replace(":" , "-"); 

					// The match is case-sensitive, so only all-lowercase or all-uppercase bmp,
					// gif, jpg, tif and eps pass. "Jpg", "jpeg" or "png" get the alert instead,
					// and the row stays in edit mode.
					if (sname=="BMP"||sname=="bmp"||sname=="gif"||sname=="jpg"||sname=="tif"||sname=="eps"||sname=="GIF"||sname=="JPG"||sname=="TIF"||sname=="EPS")
					{
						//取得相应数据
						int productID = (int)NewsGrid.DataKeys[e.Item.ItemIndex];
						string shopName = Session["shopownername"].ToString();
						string productName = ((TextBox)e.Item.FindControl("productName")).Text ;//这里用e.Item.FindControl来取得模板列的相应控制
						string productDescript = ((TextBox)e.Item.FindControl("EditBody")).Text;
						string productPrice = ((TextBox)e.Item.FindControl("Textbox4")).Text;
						string kuchunliang = ((TextBox)e.Item.FindControl("Textbox5")).Text;

						//先保存新文件
						string savepath=Server.MapPath("../ShopModules");//取得绝对路径
						((HtmlInputFile)e.Item.FindControl("File2")).PostedFile.SaveAs(savepath + "\\" + newimg);
						// The new picture is saved before updateproduct runs. updateproduct
						// returns the name of the picture it replaced, and that file is deleted
						// from the same folder only after the grid has been rebound.
						string oldimg;
						myData.myreader dr = new myData.myreader();
						oldimg = dr.updateproduct(shopName ,productName ,productDescript ,productPrice ,kuchunliang ,productID,newimg);
						NewsGrid.EditItemIndex = -1;
						BindGrid();
						//删除源文件
                        System.IO.File.Delete(savepath + "\\" + oldimg);
					}
					else
						Response.Write("<script>alert('此格式文件不能上传！')</script>");
				}


				// Runs when no file was chosen, so the stored picture name stays as it is.
				if (allstr == "")
				{
					
						//取得相应数据
						myData.myreader dr = new myData.myreader();

						int productID = (int)NewsGrid.DataKeys[e.Item.ItemIndex];
						string shopName = Session["shopownername"].ToString();
						string productName = ((TextBox)e.Item.FindControl("productName")).Text ;//这里用e.Item.FindControl来取得模板列的相应控制
						string productDescript = ((TextBox)e.Item.FindControl("EditBody")).Text;
						string productPrice = ((TextBox)e.Item.FindControl("Textbox4")).Text;
						string kuchunliang = ((TextBox)e.Item.FindControl("Textbox5")).Text;

						dr.updateproduct2(shopName ,productName ,productDescript ,productPrice ,kuchunliang ,productID);
						NewsGrid.EditItemIndex = -1;
						BindGrid();
				}
            }
        }
        #endregion
        #region 删除商品信息（列表1）
        /// <summary>
        /// Resets the add form, the selection and edit mode first. deleteproduct's result,
        /// converted to text, is taken as the picture file name, and that file is removed from
        /// ../ShopModules before the grid is rebound.
        /// </summary>
        protected void NewsGrid_Delete(object sender , System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            UnselectGridItem();
            AddNewError.Visible = false;
            ShowAddNewControls(false);
            NewsGrid.EditItemIndex = -1;
            myData.myreader dr = new myData.myreader();
			string oldimg = dr.deleteproduct((int)NewsGrid.DataKeys[e.Item.ItemIndex]).ToString();

			//删除源文件
			string savepath=Server.MapPath("../ShopModules");//取得绝对路径
            System.IO.File.Delete(savepath + "\\" + oldimg);

			BindGrid();
        }
        #endregion
        #region 选择商品-显示详细信息
        protected void NewsGrid_SelectionChanged(object sender , System.EventArgs e )
        {
            ShowAddNewControls(false);

            // The selected row's data key is parsed as the product ID, and that product's
            // description fills the preview label.
            int ID  = int.Parse(this.NewsGrid.DataKeys [this.NewsGrid.SelectedIndex ].ToString());
            myData.myreader dr = new myData.myreader();
            NewsPreview.Text = dr.productdescript (ID) ;

			NewsPreview.Visible = true;		
            NewsGrid.EditItemIndex = -1;
            // Rebinding keeps SelectedIndex, so the chosen row stays selected while any edit row
            // is closed.
            BindGrid();
        }
        #endregion
        #region 添加商品（列表二）
        /// <summary>
        /// Adds a product from the add form, and a picture is required. addproduct stores the
        /// product first, and the picture file is saved only when addproduct returns a value above
        /// 0; otherwise AddNewError is shown.
        /// </summary>
        protected void AddNew_Click(object sender , System.EventArgs e )
        {
            AddNewError.Visible = false;

            //检查数据的合法性
            if (this.Page.IsValid == true)
            {
                //从文本框取得商品信息
				string shopName = Session["shopownername"].ToString();
				string productName = Textbox1.Text;
				string productDescript = NewBody.Text;
				string productPrice = Textbox2.Text;
				string kuchunliang = Textbox3.Text;
				myData.myreader dr = new myData.myreader();
				//只有在上传文件存在的情况下，才能进行图片的上传。
				if (File1.PostedFile.FileName != "")
				{
					//取得文件名后添加当前时间
					string allstr = File1.PostedFile.FileName;
					int myindex = allstr.LastIndexOf("\\");
					string filename = allstr.Substring(myindex + 1);
					//从filename中再去文件类型。
					int myindex2 = filename.LastIndexOf(".");
					// Follows the same extension rule as NewsGrid_Update: "D:\a\b.GIF" gives sname
					// "GIF", which passes the check below.
					string sname = filename.Substring(myindex2 + 1); 
					string newimg;
					newimg = DateTime.Now.ToString("yyyyMMddHHmmssfffffff") + "." + sname;
					newimg = newimg.Replace(":" , "-"); 

					if (sname=="BMP"||sname=="bmp"||sname=="gif"||sname=="jpg"||sname=="tif"||sname=="eps"||sname=="GIF"||sname=="JPG"||sname=="TIF"||sname=="EPS")
					{
						//调用增加商品信息的函数
						int i;
						i=dr.addproduct (shopName,productName ,productDescript ,productPrice ,kuchunliang,newimg );
						if (i>0)
						{
							//服务器存储图片
							string savepath=Server.MapPath("../ShopModules");//取得绝对路径
							File1.PostedFile.SaveAs(savepath + "\\" + newimg);
						}
						else
						{
							AddNewError.Visible  = true;
						}

						// The form is hidden and the grid rebound whether or not the add
						// succeeded, and ShowAddNewControls also empties the four text boxes.
						ShowAddNewControls(false);
						BindGrid();
					}
						
					else
						Response.Write("<script>alert('此格式文件不能上传！')</script>");
				}
				else
				    Response.Write("<script>alert('请选择图片！')</script>");
			}
        }
	    #endregion
        #region 取消增加商品信息（列表二）
        /// <summary>
        /// Hides the add form and clears its text boxes without saving anything.
        /// </summary>
        protected void CancelAddNew_Click(object sender , System.EventArgs e)
        {
            ShowAddNewControls(false);
        }
        #endregion
        #region 单击增加按钮
        /// <summary>
        /// Opens the add form and clears any selected or edited row, so only one editing mode is
        /// active at a time.
        /// </summary>
        protected void Create_Click(object sender , System.EventArgs e)
        {
            UnselectGridItem();
            AddNewError.Visible = false;
            ShowAddNewControls(true);
            NewsGrid.EditItemIndex = -1;
            BindGrid();
        }
        #endregion
        #region 根据布尔参数值决定是否显示增加商品信息的数据项
        /// <summary>
        /// Every call empties Textbox1, NewBody, Textbox2 and Textbox3. Passing true hides
        /// CreateNewRow and AddNewResultCell and shows AddNewControlsRow, and passing false does
        /// the reverse.
        /// </summary>
        protected void ShowAddNewControls(bool ShowControls)
        {
            //初始化
            Textbox1.Text = "";
            NewBody.Text = "";
            Textbox2.Text = "";
            Textbox3.Text = "";
            File1.Visible = true;
            //检查后面的参数
            if(ShowControls == true)//如果参数为真
            {
                CreateNewRow.Visible = false;
                AddNewResultCell.Visible = false;
		        AddNewControlsRow.Visible  = true;
            }
            else//如果参数为假
            {
                CreateNewRow.Visible = true;
                AddNewResultCell.Visible = true;
		        AddNewControlsRow.Visible  = false;
	
            }            
        }
        #endregion

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent attaches Page_Load to Load before the base Init processing runs.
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
