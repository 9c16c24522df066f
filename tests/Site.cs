using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace lannorio.WebModules.Tests
{
	// The site's own ways in, as a user takes them, shared by the tests of later jobs.
	public static class Site
	{
		public static readonly byte[] Gif = System.Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");

		// Form fields from name, value pairs.
		public static Dictionary<string, string> F(params string[] kv)
		{
			var d = new Dictionary<string, string>();
			for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
			return d;
		}

		public static string Span(string html, string id)
		{
			Match m = Regex.Match(html, "<span id=\"" + id + "\"[^>]*>(.*?)</span>", RegexOptions.Singleline);
			return m.Success ? m.Groups[1].Value : null;
		}

		// Registers a new customer through Shopping/Register.aspx (logged in afterwards); returns
		// the login name.
		public static string NewCustomer(Browser b, string password = "pw123")
		{
			string user = Browser.Unique("cu");
			b.Get("Shopping/Register.aspx");
			b.Post("RegisterBtn", new Dictionary<string, string> {
				{ "UserName", user }, { "Password", password }, { "ConfirmPassword", password },
				{ "Name", "张三" + user }, { "contactmethod", "tel 010-" + user } }, image: true);
			return user;
		}

		// Opens a trial shop of the given kind through OpenShop/shopregister1-3 and logs its owner
		// in through ManageShop/ownerlogin.aspx; returns the owner's name. Use a new Browser for each:
		// a second trial from one browser (cookie abc) puts its address on the blacklist.
		public static string NewTrialShop(Browser b, string shopkind = "数码家电", string password = "shop123", string owner = null)
		{
			owner = OpenShop(b, "免费试用", shopkind, password, owner ?? Browser.Unique("sh"));
			OwnerLogin(b, owner, password);
			return owner;
		}

		// Opens a paid shop (no money yet, so it cannot log in); returns the owner's name.
		public static string NewPaidShop(Browser b, string password = "shop123")
		{
			return OpenShop(b, "充值使用", "数码家电", password, Browser.Unique("pd"));
		}

		private static string OpenShop(Browser b, string use, string shopkind, string password, string owner)
		{
			b.Get("OpenShop/shopregister1.aspx");
			b.Post("Submit1", new Dictionary<string, string> {
				{ "name", owner }, { "textfield322", Span(b.Html, "Label1") }, { "Select2", use } });
			b.Post("Submit1", new Dictionary<string, string> {
				{ "Password1", password }, { "Password2", password }, { "Text1", "店" + owner },
				{ "Select1", shopkind }, { "Select2", "北京" }, { "Text2", "010-12345678" },
				{ "Text3", owner + "@example.com" }, { "Text4", "李四" } });
			return owner;
		}

		public static string OwnerLogin(Browser b, string owner, string password)
		{
			b.Get("ManageShop/ownerlogin.aspx");
			return b.Post("myButton2", new Dictionary<string, string> {
				{ "Username", owner }, { "Password", password }, { "VerifyCode", Span(b.Html, "Label2") } });
		}

		// Chooses template n (1 to 8) on ManageShop/Moduleselect.aspx.
		public static string ChooseTemplate(Browser b, int n)
		{
			b.Get("ManageShop/Moduleselect.aspx");
			return b.Post("Button" + n);
		}

		// Adds a product (description "描述"+name, stock 100, a 1x1 gif) through ManageShop/productMag.aspx
		// as the logged-in owner, choosing template 1 first if none is chosen; returns its product id.
		public static string AddProduct(Browser b, string name, string price = "12.50")
		{
			b.Get("ManageShop/productMag.aspx");
			if (b.Address.AbsolutePath.EndsWith("selectmodleplease.htm"))
			{
				ChooseTemplate(b, 1);
				b.Get("ManageShop/productMag.aspx");
			}
			b.Post("Create");
			b.PostFile("AddNew", new Dictionary<string, string> { { "Textbox1", name }, { "NewBody", "描述" + name },
				{ "Textbox2", price }, { "Textbox3", "100" } }, "File1", "p.gif",
				System.Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw=="));
			return Regex.Match(b.Html, "GoodsID=(\\d+)\">" + Regex.Escape(name) + "<").Groups[1].Value;
		}

		// Runs SQL on MariaDB directly: only to set up a past date, or to read what a page stored.
		public static object Sql(string text, params string[] values)
		{
			using (var c = new MySqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]))
			using (var cmd = new MySqlCommand(text, c))
			{
				c.Open();
				for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
				return cmd.ExecuteScalar();
			}
		}

		public static void Backdate(string owner, string column, int days)
		{
			Sql("update shop set " + column + " = now() - interval " + days + " day where username = @p0", owner);
		}
	}
}
