/*
 * Runs the second registration step. It collects a password and shop details and stores them
 * through a stored procedure chosen from the session state that shopregister1 left.
 * Submit1_ServerClick first checks the required inputs for empty strings. It then calls addshop
 * with openshop_addshop when Session["notry"] is absent, or with openshop_addshop2 when it is
 * present. Either way it passes the password and shop name on in session to shopregister3.aspx.
 * Without Session["getname"] neither branch runs and the page simply redisplays.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace lannorio.WebModules.OpenShop
{
	public class shopregister2 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputText Password1;
		protected System.Web.UI.HtmlControls.HtmlInputText Password2;
		protected System.Web.UI.HtmlControls.HtmlInputText Text1;
		protected System.Web.UI.HtmlControls.HtmlInputText Text2;
		
		protected System.Web.UI.HtmlControls.HtmlInputText Text3;
		protected System.Web.UI.HtmlControls.HtmlInputText Text4;
		protected System.Web.UI.HtmlControls.HtmlInputButton Submit1;
		protected System.Web.UI.HtmlControls.HtmlSelect Select2;
		protected System.Web.UI.HtmlControls.HtmlSelect Select1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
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

		/// <summary>
		/// Opens a connection through Common.Connetction.datac and builds a stored-procedure
		/// command on it. It binds the session user name and the form values as typed, sized
		/// parameters, then runs the command with ExecuteNonQuery. Close is reached only if
		/// execution does not throw.
		/// </summary>
		private void addshop(string procname)
		{
			Common.Connetction myconn=new Common.Connetction();
			myconn.datac();
			SqlCommand mycommand=new SqlCommand(procname,myconn.conn);
			mycommand.CommandType=CommandType.StoredProcedure;

			SqlParameter parameterusername=new SqlParameter("@username",SqlDbType.VarChar,20);
			// Set by shopregister1; null here when the session has expired or that step was
			// skipped.
			parameterusername.Value=this.Session["getname"];
			mycommand.Parameters.Add(parameterusername);

			SqlParameter parameterpassword=new SqlParameter("@password",SqlDbType.VarChar,32);
			// Only the result of Encrypt with argument 1 reaches the database, bound to a
			// 32-character parameter.
			parameterpassword.Value=Common.Connetction.Encrypt(this.Password1.Value,1);
			mycommand.Parameters.Add(parameterpassword);

			SqlParameter parametershopname=new SqlParameter("@shopname",SqlDbType.NVarChar,30);
			parametershopname.Value=this.Text1.Value;
			mycommand.Parameters.Add(parametershopname);

			SqlParameter parametershopkind=new SqlParameter("@shopkind",SqlDbType.NVarChar,10);
			parametershopkind.Value=this.Select1.Value;
			mycommand.Parameters.Add(parametershopkind);

			SqlParameter parametersheng=new SqlParameter("@sheng",SqlDbType.NVarChar,10);
			parametersheng.Value=this.Select2.Value;
			mycommand.Parameters.Add(parametersheng);

			SqlParameter parametertelephone=new SqlParameter("@telephone",SqlDbType.Char,20);
			parametertelephone.Value=this.Text2.Value;
			mycommand.Parameters.Add(parametertelephone);

			SqlParameter parameteremail=new SqlParameter("@email",SqlDbType.VarChar,30);
			parameteremail.Value=this.Text3.Value;
			mycommand.Parameters.Add(parameteremail);

			SqlParameter parametercontractpeople=new SqlParameter("@contractpeople",SqlDbType.NVarChar,10);
			parametercontractpeople.Value=this.Text4.Value;
			mycommand.Parameters.Add(parametercontractpeople);

			mycommand.ExecuteNonQuery();
			myconn.conn.Close();
		}

		private void Submit1_ServerClick(object sender, System.EventArgs e)
		{
			if(this.Password1.Value==""||this.Text1.Value==""||this.Select1.Value==""||this.Select2.Value==""||this.Text2.Value==""||this.Text3.Value==""||this.Text4.Value=="")
			{
				Response.Write("<script>alert('请您再确认哪项未填或选择')</script>");
				
			}
			else
			{
				if(Session["getname"]!=null&&Session["notry"]==null)
				{
					// Response.Redirect(url) ends the request by default, so after this branch the
					// second if is never evaluated.
					addshop("openshop_addshop");

					// shopregister3 reads back the value as typed, not the encrypted form.
					Session["getpasw"]=this.Password1.Value;
					Session["getcname"]=this.Text1.Value;
					Response.Redirect("shopregister3.aspx");

				}
				if(Session["getname"]!=null&&Session["notry"]!=null)
				{
					
					addshop("openshop_addshop2");

					Session["getpasw"]=this.Password1.Value;
					Session["getcname"]=this.Text1.Value;
					Response.Redirect("shopregister3.aspx");
				
				}
				
			}
			
			

		}
	}
}
