/*
 * Shows every row of the shop table to a logged-in administrator, 25 rows per page. Page_Load
 * reads the page number from the query string and runs up_GetTopicList with an empty filter. It
 * binds the returned rows to the Repeater, then reads the total row count from an output
 * parameter. That count fills the labels and builds the first, previous, next and last links back
 * to this page. The session key "admin", set by hjslogin, is the only gate.
 */
namespace lannorio.WebModules.ralrotoMag
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	/// <summary>
	/// Adminallshoper 所有店铺，分页方式同 Adminnopayshop（不加过滤条件）。
	/// </summary>
	public class Adminallshoper : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label LabelRecord;
		protected System.Web.UI.WebControls.Label LabelPage;
		protected System.Web.UI.WebControls.Label LabelRow;
		protected System.Web.UI.WebControls.Repeater Repeater;
		protected System.Web.UI.WebControls.HyperLink HLFistPage;
		protected System.Web.UI.WebControls.HyperLink HLNextPage;
		protected System.Web.UI.WebControls.HyperLink HLPrevPage;
		protected System.Web.UI.WebControls.HyperLink HLEndPage;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect with a single argument ends the response, so a request without the
			// admin session never reaches the query below.
			if (Session["admin"] == null )
			{
				Response.Redirect("hjslogin.aspx");
			}
			
			int PageCur,i;
			int PageSize=25;//ralroto_Each page for 25 record

			if (Request["CurrentPage"]==null)
			{
				PageCur=1;
			}
			else
			{
				// int.Parse throws on text that is not a number or is out of Int32 range. No
				// bounds are applied, so a page of 0, or one past the last page, is passed to the
				// procedure as it is.
				PageCur=int.Parse(Request["CurrentPage"]);
			}

			Common.Connetction conn=new Common.Connetction();
			conn.datac();
			
			SqlCommand objCommand=new SqlCommand("up_GetTopicList",conn.conn);
			objCommand.CommandType=CommandType.StoredProcedure;
			
			objCommand.Parameters.Add("@a_TableList",SqlDbType.VarChar,200);
			objCommand.Parameters["@a_TableList"].Value="id,username,shopname,shopkind,MoneyDate";//ralroto_Filed
			objCommand.Parameters.Add("@a_TableName",SqlDbType.VarChar,30);
			objCommand.Parameters["@a_TableName"].Value="shop";//ralroto_tablename
			objCommand.Parameters.Add("@a_SelectWhere",SqlDbType.VarChar,500);
			objCommand.Parameters["@a_SelectWhere"].Value="";//ralroto_filter: every shop
			objCommand.Parameters.Add("@a_SelectOrderId",SqlDbType.VarChar,20);
			objCommand.Parameters["@a_SelectOrderId"].Value="id";//ralroto_selectByid
			objCommand.Parameters.Add("@a_SelectOrder",SqlDbType.VarChar,50);
			objCommand.Parameters["@a_SelectOrder"].Value="order by id asc";//ralroto_Sort
			objCommand.Parameters.Add("@a_intPageNo",SqlDbType.Int);
			objCommand.Parameters["@a_intPageNo"].Value=PageCur;//ralroto_Current page
			objCommand.Parameters.Add("@a_intPageSize",SqlDbType.Int);
			objCommand.Parameters["@a_intPageSize"].Value=PageSize;//ralroto_pagesize
			// Total record
			objCommand.Parameters.Add("@RecordCount",SqlDbType.Int);
			objCommand.Parameters["@RecordCount"].Direction=ParameterDirection.Output;
			
			//ralroto_execture
			Repeater.DataSource=objCommand.ExecuteReader();
			// DataBind pulls every row while the reader is still open, which is why the reader is
			// closed only after binding.
			Repeater.DataBind();
			((SqlDataReader)Repeater.DataSource).Close();//ralroto_output values are set once the reader is closed
			conn.conn.Close();
			int intRecordCount=(int)objCommand.Parameters["@RecordCount"].Value;
			//ralroto_show two parameters
			LabelRecord.Text=intRecordCount.ToString();
			LabelRow.Text=PageCur.ToString();
			//ralroto_caculate number of pages
			i=intRecordCount/PageSize;
			if (intRecordCount % PageSize>0)
			{
				i++;
			}
			LabelPage.Text=i.ToString();
			//ralroto_the first and the next,the last,the end
			if(PageCur>1)
			{
				HLFistPage.NavigateUrl="Adminallshoper.aspx?"+"CurrentPage=1";
				this.HLPrevPage.NavigateUrl="Adminallshoper.aspx?"+"CurrentPage="+"" +(PageCur-1);
			}
			else
			{
				HLFistPage.NavigateUrl="";
				HLPrevPage.NavigateUrl="";
			}
			// With 0 records i is 0, so page 1 gets no next or last link. On the last page both
			// links are cleared as well.
			if(PageCur<i)
			{
				this.HLNextPage.NavigateUrl="Adminallshoper.aspx?"+"CurrentPage="+"" +(PageCur+1);
				this.HLEndPage.NavigateUrl="Adminallshoper.aspx?"+"CurrentPage="+"" +i;
			}
			else
			{
				this.HLNextPage.NavigateUrl="";
				this.HLEndPage.NavigateUrl="";
			}
		}

		override protected void OnInit(EventArgs e)
		{
			this.Load += new System.EventHandler(this.Page_Load);
			base.OnInit(e);
		}
	}
}
