/*
 * Shared helpers for web pages: opening a SQL Server connection, hashing a password, and choosing
 * the shopping cart id for the current request. Connetction keeps its open connection in a public
 * field, so callers call datac first and close conn themselves.
 */
using System;
using System.Data.SqlClient;
using System.Web;
namespace Common
{
	// Come to DB connection part of any form.
	public class Connetction
	{
		public SqlConnection conn;
        public string con;
		
        //部分业务级组件需要该方法建立数据库连接
		public void datac()
		{
           // The connection is opened at once, so conn is ready for commands when datac returns;
           // nothing here closes it.
           con   =  System.Configuration.ConfigurationSettings.AppSettings["ConnectionString"];
          conn = new SqlConnection(con);
          conn.Open();		
		}

        
        /// <summary>
        /// 调用哈希算法
        /// </summary>
        public static string Encrypt(string Password, int Format)
        {
            string encpassword = "";
            // Format 0 gives SHA1 and 1 gives MD5; any other value returns an empty string.
            switch (Format)
            {
                case 0:
                    encpassword = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(Password, "SHA1");
                    break;
                case 1:
                    encpassword = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(Password, "MD5");
                    break;
            }
            return encpassword;
        } 
        

	}


    public class myBusiness
    {
        public myBusiness()
        {}

        public String GetShoppingCartId()
        {
            HttpContext context = HttpContext.Current ; 
            // A signed-in user's name takes priority, so the cart follows the account; an empty
            // name means anonymous.
            if (context.User.Identity.Name != "")
            {
                return context.User.Identity.Name ;
            }
            else if (context.Request.Cookies ["IStore_CartID"] != null)
            {
                return context.Request.Cookies["IStore_CartID"].Value;
            }            
            else
            {
                 // On an anonymous first visit, a new GUID is sent back in the IStore_CartID
                 // cookie so later requests return it.
                 Guid tempCartId = Guid.NewGuid();

                // Send tempCartId back to client as a cookie-----without authenticate
                context.Response.Cookies["IStore_CartID"].Value = tempCartId.ToString();
                return   tempCartId.ToString(); 
            }
        }
    
    }
}
