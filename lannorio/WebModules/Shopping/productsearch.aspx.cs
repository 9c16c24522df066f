/*
 * Searches products by keyword and shop kind and shows the matches four per page, with first,
 * previous, next and last links. The query string carries all the state: "ss" is the keyword,
 * "Select1" the shop kind and "CurrentPage" the page number. databind counts the matches, then
 * fetches one page by skipping earlier rows in productid order. It binds those rows to the
 * Repeater and builds paging links that repeat the same search. Imagebutton12 starts a new search
 * by redirecting to page 1 with the text box and drop-down values.
 */
namespace lannorio.WebModules.Shopping
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;

	/// <summary>
	///		productsearch 的摘要说明。
	/// </summary>
	public class productsearch : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label LabelRow;
		protected System.Web.UI.WebControls.Label LabelPage;
		protected System.Web.UI.WebControls.Label LabelRecord;
		protected System.Web.UI.WebControls.HyperLink HLFistPage;
		protected System.Web.UI.WebControls.HyperLink HLPrevPage;
		protected System.Web.UI.WebControls.HyperLink HLNextPage;
		protected System.Web.UI.HtmlControls.HtmlInputImage Imagebutton12;
		protected System.Web.UI.WebControls.HyperLink HLEndPage;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Repeater Repeater;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Page.IsPostBack==false)
			{
				databind();
			}
		}
		private void databind()
		{
			// ToString on a missing "ss" or "Select1" throws, so every request to this page needs
			// both parameters.
			string s_ss=Request.Params["ss"].ToString();
			string Select1=Request.Params["Select1"].ToString();
			int CurrentPage;
			int PageSize=4;
			// Request[...] looks the name up across the query string, form, cookies and server
			// variables.
			if(Request["CurrentPage"]==null) 
			{
				CurrentPage=1;
			}
			else 
			{
				CurrentPage=int.Parse(Request["CurrentPage"]);
			}
			int PageCount;
			Common.Connetction con=new Common.Connetction();
			con.datac();
			// The count and the page query share this filter, so every command that uses it must
			// get addsearchparams.
			string where=" where (productid LIKE @keyword or productName LIKE @keyword"
				+" or productDescript LIKE @keyword) and shopkind=@shopkind";
			// For example, page 3 at 4 per page skips 8 rows and shows rows 9 to 12. A page of 0
			// or below is clamped to skip 0.
			int skip=(CurrentPage-1)*PageSize;
			if(skip<0)
			{
				skip=0;
			}
			//-------------------
			SqlCommand countcommand=new SqlCommand("select count(*) from product"+where,con.conn);
			addsearchparams(countcommand,s_ss,Select1);
			int RecordCount=(int)countcommand.ExecuteScalar();
			// The inner select takes the first skip productids in order, and the outer select
			// takes the next PageSize rows not among them. With skip 0, "top 0" excludes nothing.
			SqlCommand mycommand=new SqlCommand("select top "+PageSize+" productid,productName,imgUrl,productPrice from product"+where
				+" and productid not in (select top "+skip+" productid from product"+where+" order by productid asc)"
				+" order by productid asc",con.conn);
			addsearchparams(mycommand,s_ss,Select1);
			// The open reader is consumed by DataBind, so the connection is closed only after
			// binding.
			Repeater.DataSource=mycommand.ExecuteReader();
			Repeater.DataBind();
			con.conn.Close();

			// With no matches, an alert is written and the count labels and paging links are left
			// unset.
			if(RecordCount.ToString()=="0")
			{
				Response.Write("<script>alert('对不起没有找到您要的商品!')</script>");
				return;
			}
			LabelRecord.Text=RecordCount.ToString();
			LabelRow.Text=CurrentPage.ToString();
			// The page count rounds up. For example, 10 records give 10/4 = 2, plus 1 for the
			// remainder of 2, so 3 pages.
			PageCount=RecordCount/PageSize;
			if (RecordCount%PageSize>0)
				PageCount=PageCount+1; 
			LabelPage.Text=PageCount.ToString();
			if (CurrentPage>1)
			{
				// The keyword is URL-encoded, so spaces and symbols survive the round trip into
				// the next request.
				HLFistPage.NavigateUrl="productsearch.aspx?CurrentPage=1"+"&ss="+""+Server.UrlEncode(s_ss)+"&Select1="+""+Select1+"";
				HLPrevPage.NavigateUrl="productsearch.aspx?CurrentPage="+""+(CurrentPage-1)+"&ss="+""+Server.UrlEncode(s_ss)+"&Select1="+""+Select1+"";
			}
			else 
			{
				// On page 1 the backward links get an empty NavigateUrl, so they render without a
				// target.
				HLFistPage.NavigateUrl="";
				HLPrevPage.NavigateUrl="";
			}
			// On the last page, or when CurrentPage is past PageCount, the forward links are
			// cleared.
			if (CurrentPage<PageCount)
			{
				HLNextPage.NavigateUrl="productsearch.aspx?CurrentPage="+""+(CurrentPage+1)+"&ss="+""+Server.UrlEncode(s_ss)+"&Select1="+""+Select1+"";
				HLEndPage.NavigateUrl="productsearch.aspx?CurrentPage="+""+PageCount+"&ss="+""+Server.UrlEncode(s_ss)+"&Select1="+""+Select1+"";
			}
			else 
			{
				HLNextPage.NavigateUrl="";
				HLEndPage.NavigateUrl="";
			}
		}
		private static void addsearchparams(SqlCommand command,string keyword,string shopkind)
		{
			// The % wildcards on both sides make LIKE match the keyword anywhere in the id, name
			// or description.
			command.Parameters.Add("@keyword", SqlDbType.VarChar).Value="%"+keyword+"%";
			command.Parameters.Add("@shopkind", SqlDbType.VarChar).Value=shopkind;
		}
		#region Web 窗体设计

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
            this.Imagebutton12.ServerClick += new System.Web.UI.ImageClickEventHandler(this.Imagebutton12_ServerClick);
            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void Imagebutton12_ServerClick(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Surrounding spaces are trimmed before the keyword is encoded, and every new search
            // starts again at page 1.
            Response.Redirect("productsearch.aspx?CurrentPage=1" + "&ss=" + "" + Server.UrlEncode(TextBox1.Text.Trim()) + "&Select1=" + "" + DropDownList1.SelectedItem.Value.ToString() + "");
        }
	}
}
