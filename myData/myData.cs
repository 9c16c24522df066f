/*
 * Plain data-carrier classes holding only public fields and no behaviour; callers set and read the
 * fields directly, and nothing here validates them or ties one class to another.
 */
using System;
using System.Data;

namespace myData
{
    public class shopcontactdetail
    {
        /// <summary>
        /// Every field is a string, thedate included, so any date parsing falls to whoever reads
        /// it.
        /// </summary>
        public string shopname,sheng,telephone,email,contractpeople,iftry,thedate;
    }

    public class deleteshopuserdetails
    {
        public string adimg;
        public string shopimg;
    }
   
    public class shopuserdetails
    {
        public string src;
        public string id;
    }

    public class shopAddetails
    {
        public string imgsrc;
        public string Adtitle;
    }

    public class adminMsgDetail
    {
        public string msgdetail;
        public string shopername;
    }

    public class specialprodutdetails
    {
        public string specialadtitle;
    }

    public class custemMsgdetails
    {
        public string title, time, context;
    }

    public class UserDetails
    {
        public string UserName, Password;
        public string name,contactmethod;
    }

    public class shopdetails
    {
        public string bgcolor;
        public string shopimg;
        public string shopdescript;
        public string shopzhaoping;
        public string shopname;
    }

    public class OrderDetails
    {
        /// <summary>
        /// An unset OrderDate stays DateTime.MinValue rather than null.
        /// </summary>
        public DateTime OrderDate;
        public decimal OrderTotalCost;
        /// <summary>
        /// OrderItems is a reference that stays null until a DataSet is assigned.
        /// </summary>
        public DataSet OrderItems;
    }

    public class productdetails
    {
        public string productname,productdescript,productimg;
        /// <summary>
        /// productprice defaults to 0, while the string fields start as null.
        /// </summary>
        public decimal productprice;
    }
}
