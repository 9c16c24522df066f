/*
 * Wraps the site's stored procedures in one method each, covering shop administration, shop
 * owners' settings, messages, products, carts and orders. Every method builds its own
 * Common.Connetction, calls datac() before conn is used, binds typed parameters by name, runs the
 * procedure and closes conn. The class keeps no fields, so calls share no state and need no order.
 * Scalar results come back through output parameters read after execution, mostly via
 * Value.ToString(), which turns DBNull into an empty string. Methods that return a SqlDataReader
 * open it with CommandBehavior.CloseConnection, so the caller owns the reader and closing it
 * releases the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace myData
{
	/// <summary>

	/// 此类用于从数据库里面读取信息

	/// </summary>


	public class myreader
	{
		public shopcontactdetail admingetshopuserdetails(string userid)
		{
			Common.Connetction myComm=new Common.Connetction ();
			myComm.datac();
			SqlCommand mycmd=new SqlCommand("Admin_admingetshopuserdetails2",myComm.conn);
			mycmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myuserid=mycmd.Parameters.Add("@userid",SqlDbType.Int,4);
			myuserid.Value=int.Parse(userid);

			SqlParameter mycontractpeople=mycmd.Parameters.Add("@contractpeople",SqlDbType.NVarChar,10);
			mycontractpeople.Direction=ParameterDirection.Output;
			SqlParameter myemail=mycmd.Parameters.Add("@email",SqlDbType.VarChar,30);
			myemail.Direction=ParameterDirection.Output;
			SqlParameter myiftry=mycmd.Parameters.Add("@iftry",SqlDbType.VarChar,15);
			myiftry.Direction=ParameterDirection.Output;
			SqlParameter mysheng=mycmd.Parameters.Add("@sheng",SqlDbType.NVarChar,10);
			mysheng.Direction=ParameterDirection.Output;
			SqlParameter myshopname=mycmd.Parameters.Add("@shopname",SqlDbType.NVarChar,30);
			myshopname.Direction=ParameterDirection.Output;
			SqlParameter mytelephone=mycmd.Parameters.Add("@telephone",SqlDbType.Char,20);
			mytelephone.Direction=ParameterDirection.Output;
			SqlParameter mythedate=mycmd.Parameters.Add("@thedate",SqlDbType.DateTime,8);
			mythedate.Direction=ParameterDirection.Output;
			mycmd.ExecuteNonQuery();
			myComm.conn.Close();

			shopcontactdetail contactdetail=new shopcontactdetail();
			contactdetail.contractpeople=mycontractpeople.Value.ToString();
			contactdetail.email=myemail.Value.ToString();
			contactdetail.iftry=myiftry.Value.ToString();
			contactdetail.sheng=mysheng.Value.ToString();
			contactdetail.shopname=myshopname.Value.ToString();
			contactdetail.telephone=mytelephone.Value.ToString();
			contactdetail.thedate=mythedate.Value.ToString();
			return contactdetail;
		}
		public deleteshopuserdetails Admingetshopuserdetails(string userid)
		{
			Common.Connetction myComm=new Common.Connetction ();
			myComm.datac();
			SqlCommand myCmd=new SqlCommand("Admin_Admingetshopuserdetails",myComm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myidParms=myCmd.Parameters.Add("@userid",SqlDbType.Int,4);
			myidParms.Value=int.Parse(userid);
			SqlParameter myadParams=myCmd.Parameters.Add("@shopAdimg",SqlDbType.VarChar,25);
			myadParams.Direction=ParameterDirection.Output;
			SqlParameter myshopimgParams=myCmd.Parameters.Add("@shopimg",SqlDbType.VarChar,50);
			myshopimgParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			myComm.conn.Close();
			deleteshopuserdetails shopuserdetails=new deleteshopuserdetails();
			shopuserdetails.adimg=myadParams.Value.ToString();
			shopuserdetails.shopimg=myshopimgParams.Value.ToString();
			return shopuserdetails;
		}
		public string admindeletegoods2(string shopid)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_admindeletegoods2",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myshopidParams=myCmd.Parameters.Add("@shopid",SqlDbType.Int,4);
			myshopidParams.Value=int.Parse(shopid);
			SqlParameter myimgParam=myCmd.Parameters.Add("@producturl",SqlDbType.VarChar,30);
			myimgParam.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myimgParam.Value.ToString();			
		}
		public string getshopproductnum(string shopid)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_getshopproductnum",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myshopidParams=myCmd.Parameters.Add("@shopid",SqlDbType.Int,4);
			myshopidParams.Value=int.Parse(shopid);
			SqlParameter mynumParam=myCmd.Parameters.Add("@num",SqlDbType.Int,4);
			mynumParam.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return mynumParam.Value.ToString();					
		}
		/// <summary>
		/// Returns an open reader over the rows the procedure selects for one product id. The
		/// caller must close it, and because of CloseConnection that also closes the connection
		/// created here.
		/// </summary>
		public SqlDataReader getshoperlist(string productid)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_getshoperlist",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myprodouctParam=myCmd.Parameters.Add("@productid",SqlDbType.Int,4);
			myprodouctParam.Value=int.Parse(productid);
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		
		public string admindeletegoods(string goodid)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_admindeletegoods",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter mygoodidParams=myCmd.Parameters.Add("@goodid",SqlDbType.Int,4);
			mygoodidParams.Value=int.Parse(goodid);
			SqlParameter myimgParam=myCmd.Parameters.Add("@imgurl",SqlDbType.VarChar,30);
			myimgParam.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myimgParam.Value.ToString();			
		}

		/// <summary>
		/// Sends one parsed shop id and returns nothing. Any failure reaches the caller only as an
		/// exception from int.Parse or from ExecuteNonQuery.
		/// </summary>
		public void deletespecialAd(string shopid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_deletespecialAd",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@shopid",SqlDbType.Int,4);
			myParams.Value=int.Parse(shopid);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public myData.shopuserdetails getshopuserdetails(string username)
		{
			Common.Connetction Comm=new Common.Connetction ();
			
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_getshopuserdetails",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myparam.Value=username;
			SqlParameter myurlparam=myCmd.Parameters.Add("@url",SqlDbType.VarChar,30);
			myurlparam.Direction=ParameterDirection.Output;
			SqlParameter myidparam=myCmd.Parameters.Add("@id",SqlDbType.Int,4);
			myidparam.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			myData.shopuserdetails newshop=new myData.shopuserdetails();
			newshop.id=myidparam.Value.ToString();
			newshop.src=myurlparam.Value.ToString();
			return newshop;
		}
		public decimal shopergetshoperMoney(string username)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_shopergetshoperMoney",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myparam.Value=username;
			SqlParameter myMoneyParam=myCmd.Parameters.Add("@money",SqlDbType.Money,8);
			myMoneyParam.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return (decimal)myMoneyParam.Value;
		}
		public void AddshoperMoney(string money,string username)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_AddshoperMoney",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myMoneyParams=myCmd.Parameters.Add("@money",SqlDbType.Money,8);
			myMoneyParams.Value=decimal.Parse(money);
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=username;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Unlike shopergetshoperMoney, which reads one output value, this returns the whole row
		/// set as an open reader. The caller closes it.
		/// </summary>
		public SqlDataReader getshoperMoney(string username)
		{
			
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_getshoperMoney",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myParams.Value=username;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
       /// <summary>
       /// The id string is assigned to an Int parameter without parsing. SqlClient converts it only
       /// when ExecuteNonQuery runs, so bad text fails at execution rather than here.
       /// </summary>
       public void deletecostemuser(string id)
	   {
		Common.Connetction Comm=new Common.Connetction();

		   Comm.datac();
		   SqlCommand myCmd=new SqlCommand("admin_deletecostemuser",Comm.conn);
		   myCmd.CommandType=CommandType.StoredProcedure;
		   SqlParameter myParams=myCmd.Parameters.Add("@id",SqlDbType.Int,4);
		   myParams.Value=id;
		   myCmd.ExecuteNonQuery();
		   Comm.conn.Close();
	   }
		public adminMsgDetail AdmingetMsg(string msgID)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_AdmingetMsg2",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@msgID",SqlDbType.Int,4);
			myParams.Value=msgID;
			SqlParameter myMsgParams=myCmd.Parameters.Add("@msgdetail",SqlDbType.NVarChar,500);
			myMsgParams.Direction=ParameterDirection.Output;
			SqlParameter myshopParams=myCmd.Parameters.Add("@shopername",SqlDbType.VarChar,20);
			myshopParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			adminMsgDetail mymsgDetail=new adminMsgDetail();
			mymsgDetail.msgdetail=myMsgParams.Value.ToString();
			mymsgDetail.shopername=myshopParams.Value.ToString();
			return mymsgDetail;
		}
    /// <summary>
    /// Sends the msgid string to an Int parameter; the conversion happens at execution. There is no
    /// result, so the caller cannot tell whether a row matched.
    /// </summary>
    public void AdminMsgRemoveItem(string msgid)
	{
		Common.Connetction Comm=new Common.Connetction ();
		 Comm.datac();
		SqlCommand myCmd=new SqlCommand("admin_AdminMsgRemoveItem",Comm.conn);
		myCmd.CommandType=CommandType.StoredProcedure;
		SqlParameter myParams=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
		myParams.Value=msgid;
		myCmd.ExecuteNonQuery();
		Comm.conn.Close();
	}
		/// <summary>
		/// Takes no arguments and returns every row admin_Admingetmsg selects as an open reader,
		/// which the caller must close.
		/// </summary>
		public SqlDataReader Admingetmsg()
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_Admingetmsg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		/// <summary>
		/// Stores a question and answer pair for a user. Both go through NVarChar(50) parameters,
		/// and SqlClient truncates longer input values to that size.
		/// </summary>
		public void passwordprotect(string myusername,string wenti,string huida)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_passwordprotect",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myUserParams=myCmd.Parameters.Add("@myusername",SqlDbType.VarChar,20);
			myUserParams.Value=myusername;
			SqlParameter myWentiParams=myCmd.Parameters.Add("@wenti",SqlDbType.NVarChar,50);
			myWentiParams.Value=wenti;
			SqlParameter myhudaiParams=myCmd.Parameters.Add("@huida",SqlDbType.NVarChar,50);
			myhudaiParams.Value=huida;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Passes the new password through Common.Connetction.Encrypt(…,1) before sending it into a
		/// VarChar(32) parameter. checkpass applies the same transformation, so a password set here
		/// matches the later check.
		/// </summary>
		public void findpassupdatepass(string myusername,string mypass)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_findpassupdatepass",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myUserParams=myCmd.Parameters.Add("@myusername",SqlDbType.VarChar,20);
			myUserParams.Value=myusername;
			SqlParameter myPass=myCmd.Parameters.Add("@mypass",SqlDbType.VarChar,32);
			myPass.Value=Common.Connetction.Encrypt(mypass,1);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		
		/// <summary>
		/// Static. It returns true when the procedure yields at least one row for the user,
		/// question and answer triple, and false for none. The reader is closed on both paths,
		/// which also closes the connection.
		/// </summary>
		public static bool checkfindpass(string myusername,string wenti,string huidai)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_checkfindpass",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myUserParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myUserParams.Value=myusername;
			SqlParameter myWentiParams=myCmd.Parameters.Add("@findpasswenti",SqlDbType.NVarChar,50);
			myWentiParams.Value=wenti;
			SqlParameter myhuidaiParams=myCmd.Parameters.Add("@findpasshuidai",SqlDbType.NVarChar,50);
			myhuidaiParams.Value=huidai;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			if(myDataReader.Read())
			{
				myDataReader.Close();
				return true;
			}
			else
			{
				myDataReader.Close();
				return false;
			}
		}
		/// <summary>
		/// Takes no arguments; the procedure alone decides which rows it touches.
		/// </summary>
		public void deletedirtyMsg()
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("admin_deletedirtyMsg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();

		}
		
		public string getshopmodule(string username)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_getshopmodule",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myparam.Value=username;
			SqlParameter myshopmodule=myCmd.Parameters.Add("@shopmodule",SqlDbType.VarChar,30);
			myshopmodule.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myshopmodule.Value.ToString();
		}
		/// <summary>
		/// Updates by a parsed customer id, sending a 50-character name and a 250-character contact
		/// string. Longer input is truncated to those sizes.
		/// </summary>
		public void updatecustomdetail(string costemid,string myusername,string mycontact)
		{
			Common.Connetction Comm=new Common.Connetction();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopping_updatecustomdetail",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter mycostemIdParams=myCmd.Parameters.Add("@costemid",SqlDbType.Int,4);
			mycostemIdParams.Value=int.Parse(costemid);
			SqlParameter myusernameParams=myCmd.Parameters.Add("@myusername",SqlDbType.NVarChar,50);
			myusernameParams.Value=myusername;
			SqlParameter mycontactParams=myCmd.Parameters.Add("@mycontact",SqlDbType.NVarChar,250);
			mycontactParams.Value=mycontact;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Returns an open reader for one parsed customer id. customgetcustommsg has the same shape
		/// but calls a different procedure.
		/// </summary>
		public SqlDataReader customgetshopermsg(string customid)
		{	
            Common.Connetction Comm=new Common.Connetction();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopping_customgetshopermsg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@customid",SqlDbType.Int,4);
			myParams.Value=int.Parse(customid);
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		/// <summary>
		/// Same as customgetshopermsg except for the procedure name. int.Parse runs after datac(),
		/// so an invalid id throws after the connection object exists.
		/// </summary>
		public SqlDataReader customgetcustommsg(string customid)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopping_customgetcustommsg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@customid",SqlDbType.Int,4);
			myParams.Value=int.Parse(customid);
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		public void selectModule(string myusername,string modle)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_selectModule",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=new SqlParameter("@shopModle",SqlDbType.VarChar,30);
			myParams.Value=modle;
			myCmd.Parameters.Add(myParams);
			SqlParameter myParams2=new SqlParameter("@username",SqlDbType.VarChar,20);
			myParams2.Value=myusername;
			myCmd.Parameters.Add(myParams2);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// This and the next three methods all take a shop kind of up to 10 characters and return
		/// an open reader that the caller must close. They differ only in the procedure they run.
		/// </summary>
		public SqlDataReader getnewshoplist(string shopkind)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("Lannorio_getnewshoplist",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@shopkind",SqlDbType.NVarChar,10);
			myParams.Value=shopkind;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		/// <summary>
		/// Same pattern as getnewshoplist with a different procedure; the reader must be closed by
		/// the caller.
		/// </summary>
		public SqlDataReader getallshopnewPriceProduct(string shopkind)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("Lannorio_getallshopnewPriceProduct",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@shopkind",SqlDbType.NVarChar,10);
			myParams.Value=shopkind;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		/// <summary>
		/// Same pattern again; the procedure's rows stream through the returned reader until it is
		/// closed.
		/// </summary>
		public SqlDataReader getallshopnewProduct(string shopkind)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("Lannorio_getallshopnewProduct",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@shopkind",SqlDbType.NVarChar,10);
			myParams.Value=shopkind;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		/// <summary>
		/// Same shop-kind reader pattern, for the shop advert procedure.
		/// </summary>
		public SqlDataReader getshopAd(string shopkind)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("Lannorio_getshopAd",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@shopkind",SqlDbType.NVarChar,10);
			myParams.Value=shopkind;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		public string updateshopAd(string myusername,string mytitle ,string imgurl)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_updateshopAd",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			
			SqlParameter myusernameParams=myCmd.Parameters.Add("@myusername",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter mytitleParams=myCmd.Parameters.Add("@mytitle",SqlDbType.NVarChar,15);
			mytitleParams.Value=mytitle;
			SqlParameter myimgurlParams=myCmd.Parameters.Add("@imgurl",SqlDbType.VarChar,25);
			myimgurlParams.Value=imgurl;
			SqlParameter mylastimgurlParams=myCmd.Parameters.Add("@lastimgurl",SqlDbType.VarChar,25);
			mylastimgurlParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return mylastimgurlParams.Value.ToString();
		}
		/// <summary>
		/// Title-only variant of updateshopAd. It takes no image path and returns nothing.
		/// </summary>
		public void updateshopAd2(string myusername,string mytitle)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_updateshopAd2",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			
			SqlParameter myusernameParams=myCmd.Parameters.Add("@myusername",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter mytitleParams=myCmd.Parameters.Add("@mytitle",SqlDbType.NVarChar,15);
			mytitleParams.Value=mytitle;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public shopAddetails getshopAddetails(string username)
		{
			Common.Connetction Comm=new Common.Connetction();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_getshopAddetails",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=username;
			SqlParameter myimgsrcParams=myCmd.Parameters.Add("@imgsrc",SqlDbType.VarChar,25);
			myimgsrcParams.Direction=ParameterDirection.Output;
			SqlParameter myAdtitleParams=myCmd.Parameters.Add("@Adtitle",SqlDbType.NVarChar,15);
			myAdtitleParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			shopAddetails newshopAd=new shopAddetails();
			newshopAd.imgsrc=myimgsrcParams.Value.ToString();
			newshopAd.Adtitle=myAdtitleParams.Value.ToString();
			return newshopAd;
		}
		public void updatespecialproduct2(string myusername,string adspecialtitle)
		{
			Common.Connetction Comm=new Common.Connetction ();
			
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_updatespecialproduct2",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@myusername",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myadspecialtitleParams=myCmd.Parameters.Add("@adspecialtitle",SqlDbType.NVarChar,20);
			myadspecialtitleParams.Value=adspecialtitle;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public specialprodutdetails getspecialprodutdetails(string username)
		{
			Common.Connetction Comm=new Common.Connetction ();
			
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_getspecialprodutdetails",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=username;
			SqlParameter myspecialadtitleParams=myCmd.Parameters.Add("@specialadtitle",SqlDbType.NVarChar,20);
			myspecialadtitleParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			specialprodutdetails specialpro=new specialprodutdetails();
			specialpro.specialadtitle=myspecialadtitleParams.Value.ToString();
			return specialpro;
		}
		
		/// <summary>
		/// Parses both userid and msgid with int.Parse before executing, so either bad value throws
		/// FormatException and the procedure never runs.
		/// </summary>
		public void customsendtocustom(string userid,string context,string msgid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("Lannorio_customsendtocustom",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myuserParams=myCmd.Parameters.Add("@userid",SqlDbType.Int,4);
			myuserParams.Value=int.Parse(userid);
			SqlParameter mycontextParams=myCmd.Parameters.Add("@context",SqlDbType.NVarChar,500);
			mycontextParams.Value=context;
			SqlParameter mymsgidParams=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
			mymsgidParams.Value=int.Parse(msgid);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public custemMsgdetails getcustemMsgdetails(string msgid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("lannorio_getcustemMsgdetails",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myuserid=myCmd.Parameters.Add("@userid",SqlDbType.Int,4);
			myuserid.Value=int.Parse(msgid);
			SqlParameter mytitle=myCmd.Parameters.Add("@title",SqlDbType.NVarChar,50);
			mytitle.Direction=ParameterDirection.Output;
			SqlParameter mycontext=myCmd.Parameters.Add("@context",SqlDbType.NVarChar,500);
			mycontext.Direction=ParameterDirection.Output;
			SqlParameter mytime=myCmd.Parameters.Add("@time",SqlDbType.DateTime,500);
			mytime.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			custemMsgdetails mymsgdetails=new custemMsgdetails();
			mymsgdetails.context=mycontext.Value.ToString();
			mymsgdetails.title=mytitle.Value.ToString();
			mymsgdetails.time=mytime.Value.ToString();
			return mymsgdetails;
		}
		public SqlDataReader getquigouMsg(string inkind)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("Lannorio_getquigouMsg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@inkind",SqlDbType.VarChar,15);
			myParams.Value=inkind;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		public void custemsendqiugouMsg(string userid,string title,string context,string shopkind)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("Lannorio_custemsendqiugouMsg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@userid",SqlDbType.Int,4);
			myParams.Value=int.Parse(userid);
			SqlParameter myParams1=myCmd.Parameters.Add("@title",SqlDbType.NVarChar,25);
			myParams1.Value=title;
			SqlParameter myParams2=myCmd.Parameters.Add("@context",SqlDbType.NVarChar,500);
			myParams2.Value=context;
			SqlParameter myParams3=myCmd.Parameters.Add("@inkind",SqlDbType.VarChar,15);
			myParams3.Value=shopkind;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Like findpassupdatepass, this passes the password through Encrypt(…,1) before storing
		/// it, so checkpass can compare it later.
		/// </summary>
		public void updatepass(string shopuser,string password)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_updatepass",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@shopuser",SqlDbType.VarChar,20);
			myparam.Value=shopuser;
			SqlParameter myparam2=myCmd.Parameters.Add("@password",SqlDbType.VarChar,32);
			myparam2.Value=Common.Connetction.Encrypt(password,1);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// An empty message or an empty shop user makes the method return without opening a
		/// connection. Otherwise both go through NVarChar parameters of 30 and 500 characters.
		/// </summary>
		public void sendMsgtoAdmin(string msg,string shopuser)
		{
			if(msg!=""&&shopuser!="")
			{
				Common.Connetction Comm=new Common.Connetction ();
				Comm.datac();
				SqlCommand myCmd=new SqlCommand("ManageShop_sendMsgtoAdmin",Comm.conn);
				myCmd.CommandType=CommandType.StoredProcedure;
				SqlParameter myparam=myCmd.Parameters.Add("@shopuser",SqlDbType.NVarChar,30);
				myparam.Value=shopuser;
				SqlParameter myparam2=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
				myparam2.Value=msg;
				myCmd.ExecuteNonQuery();
				Comm.conn.Close();
			}
		}
		/// <summary>
		/// userid is parsed only inside the guard. With an empty msg or shopuser, an invalid userid
		/// is never examined and the call does nothing.
		/// </summary>
		public void sendMsgtoCustemer2(string msg,string shopuser,string userid)
		{
			if(msg!=""&&shopuser!="")
			{
				Common.Connetction Comm=new Common.Connetction ();
				Comm.datac();
				SqlCommand myCmd=new SqlCommand("ManageShop_sendMsgtoCustemer2",Comm.conn);
				myCmd.CommandType=CommandType.StoredProcedure;
				SqlParameter myparam=myCmd.Parameters.Add("@shopuser",SqlDbType.NVarChar,30);
				myparam.Value=shopuser;
				SqlParameter myparam2=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
				myparam2.Value=msg;
				SqlParameter myparam3=myCmd.Parameters.Add("@userid",SqlDbType.Int,4);
				myparam3.Value=int.Parse(userid);
				myCmd.ExecuteNonQuery();
				Comm.conn.Close();
			}
		}
		public UserDetails getcontactMethod(string userid)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_getcontactMethod",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myuseridParams=myCmd.Parameters.Add("@userid",SqlDbType.Int,4);
			myuseridParams.Value=int.Parse(userid);
			SqlParameter myNameParams=myCmd.Parameters.Add("@name",SqlDbType.NVarChar,50);
			myNameParams.Direction=ParameterDirection.Output;
			SqlParameter myParams=myCmd.Parameters.Add("@contactmethod",SqlDbType.NVarChar,250);
			myParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			UserDetails userdetails=new UserDetails();
			userdetails.name=myNameParams.Value.ToString();
			userdetails.contactmethod=myParams.Value.ToString();
			userdetails.Password="";
			userdetails.UserName="";
			return userdetails;
		}
		/// <summary>
		/// Parses both ids before execution; the procedure receives the goods id and the order id
		/// as separate Int parameters.
		/// </summary>
		public void MsgRemoveOrderdetailItem(string goodid,string orderid)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_MsgRemoveOrderdetailItem",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter mygoodParams=myCmd.Parameters.Add("@goodid",SqlDbType.Int,4);
			mygoodParams.Value=int.Parse(goodid);
			SqlParameter myorderParams=myCmd.Parameters.Add("@orderid",SqlDbType.Int,4);
			myorderParams.Value=int.Parse(orderid);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// orderid is assigned as a string to an Int parameter and is converted only at execution.
		/// The returned reader is the caller's to close.
		/// </summary>
		public SqlDataReader compgetorderdetail(string username,string orderid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_cmpgetorderDetail",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myParams.Value=username;
			SqlParameter myParams2=myCmd.Parameters.Add("@orderid",SqlDbType.Int,4);
			myParams2.Value=orderid;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		/// <summary>
		/// Parses orderid and pairs it with the 20-character user name, so the procedure receives
		/// both the order and its owner's name.
		/// </summary>
		public void MsgRemoveOrderItem(string orderid,string username)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_MsgRemoveOrderItem",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@orderid",SqlDbType.Int,4);
			myParams.Value=int.Parse(orderid);
			SqlParameter myParams2=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myParams2.Value=username;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Returns an open reader over the procedure's rows for one user name; closing it also
		/// closes the connection.
		/// </summary>
		public SqlDataReader cmpgetorderlist(string username)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_cmpgetorderlist",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myParams.Value=username;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		public string compgetMsg(string msgid,string shopuser)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_cmpgetmsgDetail",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
			myParams.Value=int.Parse(msgid);
			SqlParameter myParams3=myCmd.Parameters.Add("@shopuser",SqlDbType.NVarChar,30);
			myParams3.Value=shopuser;

			SqlParameter myParams2=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
			myParams2.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myParams2.Value.ToString();
		}
		public string customgetMsg1(string msgid)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopping_customgetMsg1",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
			myParams.Value=int.Parse(msgid);
			SqlParameter myParams2=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
			myParams2.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myParams2.Value.ToString();
		}
		/// <summary>
		/// Same as customgetMsg1 but runs shopping_customgetMsg2.
		/// </summary>
		public string customgetMsg2(string msgid)
		{
            Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopping_customgetMsg2",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
			myParams.Value=int.Parse(msgid);
			SqlParameter myParams2=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
			myParams2.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myParams2.Value.ToString();
		}
		/// <summary>
		/// Same guard as sendMsgtoAdmin, plus a parsed msgid that is only examined when both text
		/// arguments are non-empty.
		/// </summary>
		public void sendMsgtoCustemer(string msg,string shopuser,string msgid)
		{
			if(msg!=""&&shopuser!="")
			{
				Common.Connetction Comm=new Common.Connetction();
				Comm.datac();
				SqlCommand myCmd=new SqlCommand("ManageShop_sendMsgtoCustemer",Comm.conn);
				myCmd.CommandType=CommandType.StoredProcedure;
				SqlParameter myparam=myCmd.Parameters.Add("@shopuser",SqlDbType.NVarChar,30);
				myparam.Value=shopuser;
				SqlParameter myparam2=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
				myparam2.Value=msg;
				SqlParameter myparam3=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
				myparam3.Value=int.Parse(msgid);
				myCmd.ExecuteNonQuery();
				Comm.conn.Close();
			}
		
		}
		/// <summary>
		/// Skips the call when msg or customerid is empty. customerid and msgid must both parse as
		/// integers, or int.Parse throws before execution.
		/// </summary>
		public void customersendtocustomer(string msg,string customerid,string msgid)
		{
			if(msg!=""&&customerid!="")
			{
				Common.Connetction Comm=new Common.Connetction();
				Comm.datac();
				SqlCommand myCmd=new SqlCommand("shopping_customersendtocustomer",Comm.conn);
				myCmd.CommandType=CommandType.StoredProcedure;
				SqlParameter myparam=myCmd.Parameters.Add("@customerid",SqlDbType.Int,4);
				myparam.Value=int.Parse(customerid);
				SqlParameter myparam2=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
				myparam2.Value=msg;
				SqlParameter myparam3=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
				myparam3.Value=int.Parse(msgid);
				myCmd.ExecuteNonQuery();
				Comm.conn.Close();
			}
		}
		/// <summary>
		/// Same shape and guard as customersendtocustomer, but the call goes to
		/// shopping_coustemsendMsgtoshoper.
		/// </summary>
		public void coustemsendMsgtoshoper(string msg,string customerid,string msgid)
		{
			if(msg!=""&&customerid!="")
			{
				Common.Connetction Comm=new Common.Connetction();
				Comm.datac();
				SqlCommand myCmd=new SqlCommand("shopping_coustemsendMsgtoshoper",Comm.conn);
				myCmd.CommandType=CommandType.StoredProcedure;
				SqlParameter myparam=myCmd.Parameters.Add("@customerid",SqlDbType.Int,4);
				myparam.Value=int.Parse(customerid);
				SqlParameter myparam2=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
				myparam2.Value=msg;
				SqlParameter myparam3=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
				myparam3.Value=int.Parse(msgid);
				myCmd.ExecuteNonQuery();
				Comm.conn.Close();
			}
		}
		/// <summary>
		/// Parses msgid and runs ManageShop_MsgRemoveItem; the two customMsgRemoveItem methods
		/// differ only in the procedure name.
		/// </summary>
		public void MsgRemoveItem(string msgid)
		{
		    Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_MsgRemoveItem",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
			myParams.Value=int.Parse(msgid);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Same as MsgRemoveItem with the shopping_customMsgRemoveItem procedure.
		/// </summary>
		public void customMsgRemoveItem(string msgid)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopping_customMsgRemoveItem",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
			myParams.Value=int.Parse(msgid);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Same again with shopping_customMsgRemoveItem2.
		/// </summary>
		public void customMsgRemoveItem2(string msgid)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopping_customMsgRemoveItem2",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@msgid",SqlDbType.Int,4);
			myParams.Value=int.Parse(msgid);
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Returns an open reader over the procedure's rows for one user name; the caller must
		/// close it.
		/// </summary>
		public SqlDataReader cmpgetmsg(string username)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_getcmpgetmsg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myParams.Value=username;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		/// <summary>
		/// shopid is already an int, so only userid is parsed. Only msg is checked for emptiness,
		/// and an empty message skips the call before any connection is made.
		/// </summary>
		public void comstemsendmsg(int shopid,string msg,string userid)
		{
			if(msg!="")
			{			Common.Connetction Comm=new Common.Connetction ();

				Comm.datac();
				SqlCommand myCmd=new SqlCommand("shopping_comstemsendmsg",Comm.conn);
				myCmd.CommandType=CommandType.StoredProcedure;
				SqlParameter myshopidParams=myCmd.Parameters.Add("@shopid",SqlDbType.Int,4);
				myshopidParams.Value=shopid;
				SqlParameter mymsgParams=myCmd.Parameters.Add("@msg",SqlDbType.NVarChar,500);
				mymsgParams.Value=msg;
				SqlParameter myuserParams=myCmd.Parameters.Add("@userid",SqlDbType.Int,4);
				myuserParams.Value=int.Parse(userid);
				myCmd.ExecuteNonQuery();
				Comm.conn.Close();
			}
		}
		public SqlDataReader Getleftmenus(string shopkind)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopping_getshopmenu",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myshopkind=myCmd.Parameters.Add("@shopkind",SqlDbType.NVarChar,10);
			myshopkind.Value=shopkind;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			return myDataReader;
		}
		public OrderDetails GetOrderDetails(Int32 orderID,string userID)
		{
			//
			// Create Instance of Connection and Command Object
			//		
			Common.Connetction Comm=new Common.Connetction();
			// SqlDataAdapter.Fill leaves the connection as it found it. The output parameters are
			// read only after Fill, because they are available once all result rows have been
			// consumed.
			Comm.datac();
			SqlDataAdapter myCommand=new SqlDataAdapter("shopmodules_OrdersDetail",Comm.conn);
			myCommand.SelectCommand.CommandType=CommandType.StoredProcedure;
			//
			// Add Parameters to SPROC
			//
			SqlParameter parameterOrderID=myCommand.SelectCommand.Parameters.Add("@OrderID",SqlDbType.Int,4);
			parameterOrderID.Value=orderID;
			SqlParameter parameterUserID=myCommand.SelectCommand.Parameters.Add("@UserID",SqlDbType.Int,4);
			parameterUserID.Value=int.Parse(userID);
			SqlParameter parameterOrderDate=myCommand.SelectCommand.Parameters.Add("@OrderDate",SqlDbType.DateTime,8);
			parameterOrderDate.Direction = ParameterDirection.Output;
			SqlParameter parameterOrderTotalCost=myCommand.SelectCommand.Parameters.Add("@OrderTotalCost",SqlDbType.Money,8);
			parameterOrderTotalCost.Direction = ParameterDirection.Output;
			//
			// Execute the command
			//
			DataSet myOrders=new DataSet();
			// All rows go into a DataTable named OrderItems inside the DataSet, which is handed
			// back whole through OrderDetails.OrderItems.
			myCommand.Fill(myOrders,"OrderItems");
			//
			// Create Instance of OrderDetails Class
			//
			OrderDetails myOrderDetails=new OrderDetails();
			// Both casts require the procedure to set @OrderDate and @OrderTotalCost. A DBNull
			// value throws InvalidCastException here.
			myOrderDetails.OrderDate=(DateTime)parameterOrderDate.Value;
			myOrderDetails.OrderTotalCost=(decimal)parameterOrderTotalCost.Value;
			myOrderDetails.OrderItems=myOrders;
			return myOrderDetails;
		}
		//
		// Retrieve all orders that have been placed by the specified user
		//
		public SqlDataReader GetUserOrders(String UserID)
		{
			//
			// Create Instance of Connection and Command Object
			//			
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_ListOrders",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;

			//
			// Add Parameters to SPROC
			//
			SqlParameter parameterUserID=myCommand.Parameters.Add("@UserID",SqlDbType.Int,4);
			// The UserID string is converted to Int only when ExecuteReader runs. The returned
			// reader closes the connection when the caller closes it.
			parameterUserID.Value=UserID;

			//
			// Execute the command
			//
			SqlDataReader result=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			return result;
		}
		//
		// Add user with specified login name and pass to the database
		//
		public string AddUser(string UserName,string password,string fullName,string contactmethod)
		{
			//
			// Create Instance of Connection and Command Object
			//

			Common.Connetction Comm =new Common.Connetction();
			// Sends the password unchanged, as UserLogin also does, so the two must stay
			// consistent with each other.
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_AddUser",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			//
			// Add Parameters to SPROC
			//
			SqlParameter parameterUserName=myCommand.Parameters.Add("@UserName",SqlDbType.NVarChar,50);
			parameterUserName.Value=UserName;
			SqlParameter parameterPassword=myCommand.Parameters.Add("@Password",SqlDbType.NVarChar,50);
			parameterPassword.Value=password;
			SqlParameter parameterfullname=myCommand.Parameters.Add("@Name",SqlDbType.NVarChar,50);
			parameterfullname.Value=fullName;

			SqlParameter contactmethodParams=myCommand.Parameters.Add("@contactmetod",SqlDbType.NVarChar,250);
			contactmethodParams.Value=contactmethod;

			SqlParameter UserID=myCommand.Parameters.Add("@UserID",SqlDbType.Int,4);
			UserID.Direction=ParameterDirection.Output;
			//
			// Execute the command
			//
			try
			{
				// The new id is read from the @UserID output only after execution succeeds.
				myCommand.ExecuteNonQuery();
				Comm.conn.Close();
				//
				// Return UserID
				//
				int tmpUserID=(int)UserID.Value;
				return tmpUserID.ToString();
			}
			catch
			{
				// Any exception, whether from the procedure or from casting a null @UserID, ends
				// here and yields "". Callers test for an empty string to detect failure.
				Comm.conn.Close();
				return (string.Empty);
			}
		}
		public UserDetails GetUserDetails(string userID)
		{
			//
			// Create Instance of Connection and Command Object
			//	

			Common.Connetction Comm=new Common.Connetction();

			// Reads four outputs for one user id, converted from the string at execution, and
			// copies each through ToString, so nulls become "".
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("UserInfo",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			//
			// Add Parameters to SPROC
			//
			SqlParameter parameterUserID=myCommand.Parameters.Add("@UserID ",SqlDbType.Int,4);
			parameterUserID.Value=userID;
			SqlParameter parameterUserName=myCommand.Parameters.Add("@UserName",SqlDbType.NVarChar,50);
			parameterUserName.Direction=ParameterDirection.Output;
			SqlParameter parameterPassword=myCommand.Parameters.Add("@Password",SqlDbType.NVarChar,50);
			parameterPassword.Direction=ParameterDirection.Output;
			SqlParameter parameterName=myCommand.Parameters.Add("@Name",SqlDbType.NVarChar,50);
			parameterName.Direction=ParameterDirection.Output;
			SqlParameter contactparams=myCommand.Parameters.Add("@contactmetod",SqlDbType.NVarChar,250);
			contactparams.Direction=ParameterDirection.Output;
			//
			// Execute the command
			// 
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
			UserDetails u = new UserDetails();
			u.UserName=parameterUserName.Value.ToString();
			u.Password=parameterPassword.Value.ToString();
			u.name=parameterName.Value.ToString();
			u.contactmethod=contactparams.Value.ToString();
			return u;
		}
		public void TransplantShoppingCart(string oldCartId,string newCartId)
		{
			//
			// Create Instance of Connection and Command Object
			//	
			Common.Connetction Comm=new Common.Connetction();
			// Sends the old and new cart ids as NVarChar(50); nothing is returned, so the caller
			// cannot see how many rows moved.
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_TransplantShoppingCart",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			//
			// Add Parameters to SPROC
			//
			SqlParameter parameterOldCartId=myCommand.Parameters.Add("@OldShoppingCartId ",SqlDbType.NVarChar,50);
			parameterOldCartId.Value=oldCartId;
			SqlParameter parameterNewCartID=myCommand.Parameters.Add("@NewShoppingCartId ",SqlDbType.NVarChar,50);
			parameterNewCartID.Value=newCartId;
			//
			// Excute the command
			//	
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public string UserLogin(string username,string password)
		{
			
			// Like AddUser, this sends the password unchanged. The procedure reports the match
			// through the @UserID output.
			Common.Connetction Comm=new Common.Connetction();

			//
			// Create instance of connection and command object
			//			
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_UserLogin",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			//
			// Add Parameters to the SPROC
			//
			SqlParameter parameterUserName=myCommand.Parameters.Add("@UserName",SqlDbType.NVarChar,50);
			parameterUserName.Value=username;
			SqlParameter parameterPassword=myCommand.Parameters.Add("@Password",SqlDbType.NVarChar,50);
			parameterPassword.Value=password;
			SqlParameter parameterUserID=myCommand.Parameters.Add("@UserID",SqlDbType.Int,4);
			parameterUserID.Direction=ParameterDirection.Output;
			//
			//Execute the command
			//
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
			// An id of 0 means no matching user and is turned into null, so callers compare the
			// result with null. Any other value is returned as text, such as "42".
			int tmpUserID=(int) parameterUserID.Value;
			//
			//Check the result
			//
			if(tmpUserID==0)
				return null;
			return tmpUserID.ToString();
		}

		public SqlDataReader GetMostSoldGoods(string shopkind)
		{
			///
			///Create Instance of Connection and Command Object
			///
			Common.Connetction Comm=new Common.Connetction();
			
			// Returns an open reader over the best-selling goods rows for one shop kind; the
			// caller closes it.
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_MostSoldGoods",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			SqlParameter myShopKind=myCommand.Parameters.Add("@shopkind",SqlDbType.NVarChar,10);
			myShopKind.Value=shopkind;
			SqlDataReader myResult=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			return myResult;
		}
		public int PlaceOrder(string UserID,string cartID)
		{
			//
			// Crate Instance of Connection and Command Object
			//	
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_AddOrder",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			//
			// Add Parameters to SPROC
			//
			SqlParameter parameterUserID=myCommand.Parameters.Add("@UserID",SqlDbType.Int,4);
			parameterUserID.Value=int.Parse(UserID);
			SqlParameter parameterCartId=myCommand.Parameters.Add("@ShoppingCartID",SqlDbType.NVarChar,50);
			parameterCartId.Value=cartID;
			SqlParameter parameterOrderDate=myCommand.Parameters.Add("@OrderDate",SqlDbType.DateTime,8);
			parameterOrderDate.Value=DateTime.Now;
			SqlParameter parameterOrderID=myCommand.Parameters.Add("@OrderID",SqlDbType.Int,4);
			parameterOrderID.Direction=ParameterDirection.Output;
			//
			// Execute the command
			//
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
			return (int) parameterOrderID.Value;
		}
		/// <summary>
		/// Sends the cart id and goods id; removing an item that is not in the cart produces no
		/// error on this side.
		/// </summary>
		public void ShoppingCartRemoveItem(string cartID,int GoodsID)
		{
 			Common.Connetction Comm=new Common.Connetction ();
			
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_RemoveShoppingCartItem",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			SqlParameter parameterCartId=myCommand.Parameters.Add("@ShoppingCartID",SqlDbType.NVarChar,50);
			parameterCartId.Value=cartID;
			SqlParameter parameterGoodsID=myCommand.Parameters.Add("@GoodsID",SqlDbType.Int,4);
			parameterGoodsID.Value=GoodsID;
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public void ShoppingCartUpdate(string cartID,int GoodsID,int quantity)
		{
			// The check runs before any connection is made. Zero passes and is sent as it is; only
			// a negative value throws.
			if(quantity <0)
				throw new Exception("商品的购买数量不能为负数");
 			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCommand=new SqlCommand("ManageShop_UpdateShoppingCart",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			SqlParameter parameterCartID=myCommand.Parameters.Add("@ShoppingCartID",SqlDbType.NVarChar,50);
			parameterCartID.Value=cartID;
			SqlParameter parameterGoodsID=myCommand.Parameters.Add("@GoodsID",SqlDbType.Int,4);
			parameterGoodsID.Value=GoodsID;
			SqlParameter parameterQuantity=myCommand.Parameters.Add("@GoodsQuantity",SqlDbType.Int,4);
			parameterQuantity.Value=quantity;
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public decimal ShoppingCartTotalCost(string cartID)
		{
			Common.Connetction Comm=new Common.Connetction();

			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_ShoppingCartTotalCost",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			SqlParameter parameterCartID=myCommand.Parameters.Add("@ShoppingCartID",SqlDbType.NVarChar,50);
			parameterCartID.Value=cartID;
			SqlParameter parameterTotalCost=myCommand.Parameters.Add("@TotalCost",SqlDbType.Money,8);
			parameterTotalCost.Direction=ParameterDirection.Output;
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
			// DBNull.ToString() is "", so an unset total takes the else branch and returns 0
			// instead of failing the cast. For example, an empty cart gives 0.
			if(parameterTotalCost.Value.ToString()!="")
			{
				return (decimal) parameterTotalCost.Value;
			}
		    else
			{
				return 0;
			}
		}
		/// <summary>
		/// Binds the goods id, cart id and quantity by name. Unlike ShoppingCartUpdate, no check on
		/// quantity is made here.
		/// </summary>
		public void AddItemtoShoppingCart(string cartID,int GoodsID,int quantity)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_AddItemtoShoppingCart",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			SqlParameter parameterGoodsID=myCommand.Parameters.Add("@GoodsID",SqlDbType.Int,4);
			parameterGoodsID.Value=GoodsID;
			SqlParameter parameterCartID=myCommand.Parameters.Add("@ShoppingCartID",SqlDbType.NVarChar,50);
			parameterCartID.Value=cartID;
			SqlParameter parameterQuantity=myCommand.Parameters.Add("@GoodsQuantity",SqlDbType.Int,4);
			parameterQuantity.Value=quantity;
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public int CountShoppingCartItem(string cartID)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopping_CountShoppingCartItem",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			SqlParameter parameterCartId=myCommand.Parameters.Add("@ShoppingCartID",SqlDbType.NVarChar,50);
			parameterCartId.Value=cartID;
			SqlParameter parameterItemCount=myCommand.Parameters.Add("@ItemCount",SqlDbType.Int,4);
			parameterItemCount.Direction=ParameterDirection.Output;
			myCommand.ExecuteNonQuery();
			Comm.conn.Close();
			return (int) parameterItemCount.Value;
		}
		public SqlDataReader DisplayShoppingCart(string cartID)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCommand=new SqlCommand("shopmodules_DisplayShoppingCart",Comm.conn);
			myCommand.CommandType=CommandType.StoredProcedure;
			SqlParameter parameterCartID=myCommand.Parameters.Add("@CartID",SqlDbType.NVarChar,50);
			parameterCartID.Value=cartID;
			SqlDataReader myResult=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return myResult;
		}
		public string getshopname(string id)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
		   SqlCommand myCmd=new SqlCommand("shopmodules_getshopname",Comm.conn);
		   myCmd.CommandType=CommandType.StoredProcedure;
		   SqlParameter myidParams=myCmd.Parameters.Add("@shopid",SqlDbType.Int,4);
		   myidParams.Value=id;
		   SqlParameter myparam=myCmd.Parameters.Add("@shopname",SqlDbType.NVarChar,30);
		   myparam.Direction=ParameterDirection.Output;
		   myCmd.ExecuteNonQuery();
		   Comm.conn.Close();
		   return myparam.Value.ToString();
		}
		/// <summary>
		/// Returns an open reader over the product rows for one shop id, which the caller must
		/// close.
		/// </summary>
		public SqlDataReader GetGoodsMsg(int shopid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand mycommand=new SqlCommand("shopmodules_getshopproduct",Comm.conn);
			mycommand.CommandType=CommandType.StoredProcedure;
			SqlParameter myidparams=mycommand.Parameters.Add("@shopid",SqlDbType.Int,4);
			myidparams.Value=shopid;
			SqlDataReader mydatareader=mycommand.ExecuteReader(CommandBehavior.CloseConnection);
			return mydatareader;
		}
		/// <summary>
		/// The four direct casts require every output to be set. A DBNull value in any of them
		/// throws InvalidCastException, since none of them is routed through ToString.
		/// </summary>
		public productdetails getproductdetails(int productid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopmodules_getproductdetails",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@productid",SqlDbType.Int,4);
			myParams.Value=productid;
			SqlParameter productname=myCmd.Parameters.Add("@productName",SqlDbType.NVarChar,20);
			productname.Direction=ParameterDirection.Output;
			SqlParameter productdescript=myCmd.Parameters.Add("@productDescript",SqlDbType.NVarChar,300);
			productdescript.Direction=ParameterDirection.Output;
			SqlParameter productprice=myCmd.Parameters.Add("@productPrice",SqlDbType.Money,8);
			productprice.Direction=ParameterDirection.Output;
			SqlParameter productimg=myCmd.Parameters.Add("@imgUrl",SqlDbType.VarChar,30);
			productimg.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			productdetails ProductDetail=new productdetails();
			ProductDetail.productdescript=(string)productdescript.Value;
			ProductDetail.productimg=(string)productimg.Value;
			ProductDetail.productname=(string)productname.Value;
			ProductDetail.productprice=(decimal)productprice.Value;
			return ProductDetail;
		}
		/// <summary>
		/// Reads five shop outputs. Each is checked through ToString first, so a DBNull output
		/// becomes "" instead of failing the (string) cast.
		/// </summary>
		public shopdetails getshopdetail(int shopid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("shopmodules_getshopdetail",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myidParam=myCmd.Parameters.Add("@shopid",SqlDbType.Int,4);
			myidParam.Value=shopid;
			SqlParameter mybgcolor=myCmd.Parameters.Add("@bgcolor",SqlDbType.VarChar,10);
			mybgcolor.Direction=ParameterDirection.Output;
			SqlParameter myshopimg=myCmd.Parameters.Add("@shopimg",SqlDbType.VarChar,50);
			myshopimg.Direction=ParameterDirection.Output;
			SqlParameter myshopdescript=myCmd.Parameters.Add("@shopdescript",SqlDbType.NVarChar,500);
			myshopdescript.Direction=ParameterDirection.Output;
			SqlParameter myshopzhaoping=myCmd.Parameters.Add("@shopzhaoping",SqlDbType.NVarChar,500);
			myshopzhaoping.Direction=ParameterDirection.Output;
			SqlParameter myshopname=myCmd.Parameters.Add("@shopname",SqlDbType.NVarChar,30);
			myshopname.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			shopdetails ShopDetail=new shopdetails();
			// This check, repeated for each field below, maps both DBNull and an empty value to
			// "". Only non-empty values reach the cast.
			if(mybgcolor.Value.ToString()=="")
			{
				 ShopDetail.bgcolor="";
			}
			else
			{
				 ShopDetail.bgcolor=(string)mybgcolor.Value;
			}
			if(myshopimg.Value.ToString()=="")
			{
				ShopDetail.shopimg="";
			}
			else
			{
				ShopDetail.shopimg=(string)myshopimg.Value;
			}
			if(myshopdescript.Value.ToString()=="")
			{
				 ShopDetail.shopdescript="";
			}
			else
			{
				ShopDetail.shopdescript=(string)myshopdescript.Value;
			}
			if(myshopzhaoping.Value.ToString()=="")
			{
				ShopDetail.shopzhaoping="";
			}
			else
			{
				ShopDetail.shopzhaoping=(string)myshopzhaoping.Value;
			}
			if(myshopname.Value.ToString()=="")
			{
				ShopDetail.shopname="";
			}
			else
			{
				ShopDetail.shopname=(string)myshopname.Value;
			}
			return ShopDetail;
		}
		
		/// <summary>
		/// Returns true when the procedure yields at least one row for the given address text
		/// (VarChar 15), and false otherwise. The reader is closed on both paths.
		/// </summary>
		public bool heimingdan(string myuserip)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("openshop_getheimingdang",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam= myCmd.Parameters.Add("@userip",SqlDbType.VarChar,15);
			myparam.Value=myuserip;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			if(myDataReader.Read())
			{
				myDataReader.Close();
				return true;
			}
			else
			{
				myDataReader.Close();
				return false;
			}
		}
		public void addtoheimindang(string myuserip)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("lannorio_insertheimidang",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myheimingdang=myCmd.Parameters.Add("@hemingdan",SqlDbType.VarChar,15);
			myheimingdang.Value=myuserip;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// The name goes into a fixed-length Char(15) parameter, so shorter names are padded with
		/// spaces and longer ones truncated before the lookup. The result is true if any row comes
		/// back.
		/// </summary>
		public bool checkusername(string username)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("openshop_checkifhavename",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@name",SqlDbType.Char,15);
			myparam.Value=username;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			if(myDataReader.Read())
			{
				myDataReader.Close();
				return true;
			}
			else
			{
				myDataReader.Close();
				return false;
			}
		}

		/// <summary>
		/// Static. It passes the password through Encrypt(…,1), the same call updatepass and
		/// findpassupdatepass use, and reports true only when the procedure returns a row for that
		/// name and value.
		/// </summary>
		public static bool checkpass(string myusername,string password)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("lannorio_checkshopowner",Comm.conn);
			myCmd.CommandType = CommandType.StoredProcedure;
			SqlParameter mychInfoParams=new SqlParameter("@username",SqlDbType.VarChar,20);
			mychInfoParams.Value=myusername;
			myCmd.Parameters.Add(mychInfoParams);

			SqlParameter mychInfoParams2=new SqlParameter("@password",SqlDbType.VarChar,32);
			mychInfoParams2.Value=Common.Connetction.Encrypt(password,1);
			myCmd.Parameters.Add(mychInfoParams2);

			SqlDataReader myReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			if(myReader.Read())
			{
				myReader.Close();
				return true;
			}
			else
			{
				myReader.Close();
				return false;
			}
		}
		
		public string CheckifselectModule(string myusername)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_checkifselectmodule",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myParams.Value=myusername;
			SqlParameter myparam=myCmd.Parameters.Add("@ret",SqlDbType.VarChar,30);
			myparam.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myparam.Value.ToString();
		}
		/// <summary>
		/// Static. It returns true if lannorio_checkshopowneriftry yields any row for the user
		/// name, and false if it yields none.
		/// </summary>
		public static bool checkiftry(string myusername)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("lannorio_checkshopowneriftry",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter MyParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			MyParams.Value=myusername;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			if(myDataReader.Read())
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Static and the same shape as checkiftry: the result depends only on whether the
		/// procedure returns a row.
		/// </summary>
		public static bool checktrydate(string myusername)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("lannorio_checktrydate",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter MyParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			MyParams.Value=myusername;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			if(myDataReader.Read())
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public string deleteproduct(int produtid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_deleteproduct",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@productid",SqlDbType.Int,4);
			myparam.Value=produtid;
			SqlParameter myparam2=myCmd.Parameters.Add("@img",SqlDbType.VarChar,30);
			myparam2.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myparam2.Value.ToString();
		
		}
		public string updateproduct(string myusername,string myproductName,string myproductDescript,string myproductPrice,string mykuchunliang,int myproductid,string imgurl)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_updateproduct",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myproductNameParams=myCmd.Parameters.Add("@productName",SqlDbType.NVarChar,20);
			myproductNameParams.Value=myproductName;
			SqlParameter myproductDescriptParams=myCmd.Parameters.Add("@productDescript",SqlDbType.NVarChar,300);
			myproductDescriptParams.Value=myproductDescript;
			SqlParameter myproductPriceParams=myCmd.Parameters.Add("@productPrice",SqlDbType.Money,8);
			myproductPriceParams.Value=decimal.Parse(myproductPrice);
			SqlParameter mykuchunliangParams=myCmd.Parameters.Add("@kuchunliang",SqlDbType.Char,10);
			mykuchunliangParams.Value=mykuchunliang;
			SqlParameter myproductidParams=myCmd.Parameters.Add("@productid",SqlDbType.Int,4);
			myproductidParams.Value=myproductid;
			SqlParameter myimgurlParams=myCmd.Parameters.Add("@imgurl",SqlDbType.VarChar,30);
			myimgurlParams.Value=imgurl;
			SqlParameter myimgParams=myCmd.Parameters.Add("@img",SqlDbType.VarChar,30);
			myimgParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myimgParams.Value.ToString();
		}
		
		/// <summary>
		/// Same inputs as updateproduct without the image path, and it returns nothing.
		/// </summary>
		public void updateproduct2(string myusername,string myproductName,string myproductDescript,string myproductPrice,string mykuchunliang,int myproductid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_updateproduct2",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myproductNameParams=myCmd.Parameters.Add("@productName",SqlDbType.NVarChar,20);
			myproductNameParams.Value=myproductName;
			SqlParameter myproductDescriptParams=myCmd.Parameters.Add("@productDescript",SqlDbType.NVarChar,300);
			myproductDescriptParams.Value=myproductDescript;
			SqlParameter myproductPriceParams=myCmd.Parameters.Add("@productPrice",SqlDbType.Money,8);
			myproductPriceParams.Value=decimal.Parse(myproductPrice);
			SqlParameter mykuchunliangParams=myCmd.Parameters.Add("@kuchunliang",SqlDbType.Char,10);
			mykuchunliangParams.Value=mykuchunliang;
			SqlParameter myproductidParams=myCmd.Parameters.Add("@productid",SqlDbType.Int,4);
			myproductidParams.Value=myproductid;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		/// <summary>
		/// Sends the user name and a color string of up to 10 characters; getshopbackcolor reads
		/// back a value of the same size.
		/// </summary>
		public void updatecolor(string myusername,string color)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_updatecolor",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myparam.Value=myusername;
			SqlParameter myparam2=myCmd.Parameters.Add("@color",SqlDbType.VarChar,10);
			myparam2.Value=color;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public string getshopbackcolor(string username)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_getshopbackcolor",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myparam.Value=username;
			SqlParameter myparam2=myCmd.Parameters.Add("@shopbackcolor",SqlDbType.VarChar,10);
			myparam2.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myparam2.Value.ToString();
		}
		public string setbackcolor(int id)
		{
			Common.Connetction Comm=new Common.Connetction();
			  Comm.datac();
			  SqlCommand myCmd=new SqlCommand("shopmodules_getshopbackcolor",Comm.conn);
			  myCmd.CommandType=CommandType.StoredProcedure;
			  SqlParameter myParams=myCmd.Parameters.Add("@shopid",SqlDbType.Int,4);
			  myParams.Value=id;
			  SqlParameter myParams2=myCmd.Parameters.Add("@shopbackcolor",SqlDbType.VarChar,10);
			  myParams2.Direction=ParameterDirection.Output;
			  myCmd.ExecuteNonQuery();
			  Comm.conn.Close();
			  return myParams2.Value.ToString();
		}
		public int addproduct(string myusername,string myproductName,string myproductDescript,string myproductPrice,string mykuchunliang,string myimgurl)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_addproduct",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myproductNameParams=myCmd.Parameters.Add("@productName",SqlDbType.NVarChar,20);
			myproductNameParams.Value=myproductName;
			SqlParameter myproductDescriptParams=myCmd.Parameters.Add("@productDescript",SqlDbType.NVarChar,300);
			myproductDescriptParams.Value=myproductDescript;
			SqlParameter myproductPriceParams=myCmd.Parameters.Add("@productPrice",SqlDbType.Money,8);
			myproductPriceParams.Value=decimal.Parse(myproductPrice);
			SqlParameter mykuchunliangParams=myCmd.Parameters.Add("@kuchunliang",SqlDbType.Char,10);
			mykuchunliangParams.Value=mykuchunliang;
			SqlParameter myimgurlParams=myCmd.Parameters.Add("@imgurl",SqlDbType.VarChar,30);
			myimgurlParams.Value=myimgurl;
			SqlParameter myretParams=myCmd.Parameters.Add("@ret",SqlDbType.Int,4);
			myretParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return (int)myretParams.Value;
		}
		public string productdescript(int myproductid)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_showproductdescript",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myproductidParams=myCmd.Parameters.Add("@productid",SqlDbType.Int,4);
			myproductidParams.Value=myproductid;
			SqlParameter myparam=myCmd.Parameters.Add("@productDescript",SqlDbType.NVarChar,300);
			myparam.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myparam.Value.ToString();
		}
		public string updatecompimg(string myusername, string imgurl)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_updatecompimg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myimgurlParams=myCmd.Parameters.Add("@imgurl",SqlDbType.VarChar,50);
			myimgurlParams.Value=imgurl;
			SqlParameter myimgParams=myCmd.Parameters.Add("@img",SqlDbType.VarChar,50);
			myimgParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myimgParams.Value.ToString();
		}
		public string getcompimg(string myusername)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_getcompimg",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myimgParams=myCmd.Parameters.Add("@img",SqlDbType.VarChar,50);
			myimgParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myimgParams.Value.ToString();
		}
		public string getcompzhaopin(string myusername)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_getcompzhaopin",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myzhaopinParams=myCmd.Parameters.Add("@zhaopin",SqlDbType.NVarChar,500);
			myzhaopinParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myzhaopinParams.Value.ToString();
		}
		/// <summary>
		/// Sends up to 500 characters; longer text is truncated by the parameter size.
		/// </summary>
		public void updatecompzhaopin(string myusername, string zhaopin)
		{
			Common.Connetction Comm=new Common.Connetction ();

			Comm.datac();
			SqlCommand myCmd=new SqlCommand("ManageShop_updatecompzhaopin",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myzhaopinParams=myCmd.Parameters.Add("@zhaopin",SqlDbType.NVarChar,500);
			myzhaopinParams.Value=zhaopin;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
		public string getcompDescript(string myusername)
		{
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_getcompDescript",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter myParams=myCmd.Parameters.Add("@compdescript",SqlDbType.NVarChar,500);
			myParams.Direction=ParameterDirection.Output;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
			return myParams.Value.ToString();
		}
		public void updatecompdescript(string myusername, string compdescript)
		{
			Common.Connetction Comm=new Common.Connetction();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("manageproduct_updatecompdescript",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myusernameParams=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myusernameParams.Value=myusername;
			SqlParameter mycompdescriptParams=myCmd.Parameters.Add("@compdescript",SqlDbType.NVarChar,500);
			mycompdescriptParams.Value=compdescript;
			myCmd.ExecuteNonQuery();
			Comm.conn.Close();
		}
				/// <summary>
				/// Static. It returns true when lannorio_checknotrydate yields any row for the user
				/// name, in the same way as checktrydate.
				/// </summary>
				public static bool checknotrydate(string myusername)
        {
			Common.Connetction Comm=new Common.Connetction ();
			Comm.datac();
			SqlCommand myCmd=new SqlCommand("lannorio_checknotrydate",Comm.conn);
			myCmd.CommandType=CommandType.StoredProcedure;
			SqlParameter myparam=myCmd.Parameters.Add("@username",SqlDbType.VarChar,20);
			myparam.Value=myusername;
			SqlDataReader myDataReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			if(myDataReader.Read())
			{
				return true;
			}
			else
			{
				return false;
			}            
        }
	}
}
