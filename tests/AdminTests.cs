/*
 * Drives the admin pages under ralrotoMag through Browser sessions logged in as the admin, and
 * also calls myData.myreader methods directly, checking their effects back through the pages. Each
 * test first creates the shops and customers it needs through Site helpers. It then finds their
 * rows in the paged admin lists with Row and takes the numeric id from a row's link with Id. Those
 * ids feed the detail and delete pages, and the test checks the redirect or the list afterwards.
 * Status reads HTTP codes without any session, to see whether product image files exist or were
 * removed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;
using static lannorio.WebModules.Tests.Site;

namespace lannorio.WebModules.Tests
{
	// Issue 7: the admin's pages (login, shops, customers, messages) and the data-layer calls no page makes.
	public class AdminTests
	{
		/// <summary>
		/// Fetches the login form before posting myButton2 and returns the HTML of the post's
		/// answer, so callers can look for the alert text.
		/// </summary>
		static string Login(Browser b, string name, string password)
		{
			b.Get("ralrotoMag/hjslogin.aspx");
			return b.Post("myButton2", F("Username", name, "Password", password));
		}

		/// <summary>
		/// No check is made here that the login worked; LoginGuardsEveryAdminPage checks that these
		/// credentials reach mymanage.aspx.
		/// </summary>
		static Browser Admin()
		{
			var b = new Browser();
			Login(b, "admin", "admin888");
			return b;
		}

		// The row of a paged admin list that shows text (looked for on its last two pages), or null.
		static string Row(Browser admin, string list, string text)
		{
			admin.Get("ralrotoMag/" + list);
			// LabelPage holds the number of the last page, and the loop reads backwards from it:
			// with last = 5 it reads pages 5 then 4, and with last = 1 it reads only page 1
			// because of Math.Max.
			int last = int.Parse(Site.Span(admin.Html, "LabelPage"));
			for (int p = last; p >= Math.Max(1, last - 1); p--)
				foreach (Match tr in Regex.Matches(admin.Get("ralrotoMag/" + list + "?CurrentPage=" + p), "<tr>(.*?)</tr>", RegexOptions.Singleline))
					if (tr.Value.Contains(">" + text + "<")) return tr.Value;
			// Null means the text is on neither page, which the delete tests assert.
			return null;
		}

		static string Id(string row)
		{
			// Gives "" when the row has no ?id= link; a null row makes Regex.Match throw.
			return Regex.Match(row, "\\?id=(\\d+)").Groups[1].Value;
		}

		// Opens a paid shop (OpenShop/shopregister1 with 充值使用) and tops it up with money; returns its owner.
		static string PaidShop(Browser b, string money)
		{
			string name = Site.NewPaidShop(b);
			// A new paid shop has no balance, so the first owner login is refused with 余额不足. After
			// money is added through the data layer, the second login must reach ownermanage.aspx.
			Assert.Contains("余额不足", Site.OwnerLogin(b, name, "shop123"));
			new myData.myreader().AddshoperMoney(money, name);
			Site.OwnerLogin(b, name, "shop123");
			Assert.EndsWith("/ManageShop/ownermanage.aspx", b.Address.AbsolutePath);
			return name;
		}

		static int Status(string path)
		{
			// A bare request with no cookies, so the status is what an anonymous visitor gets.
			var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(Browser.Root + path);
			// GetResponse throws WebException for 4xx and 5xx codes, so the code is read from
			// e.Response. Failures with no response, such as a refused connection, are not caught.
			try { using (var response = (System.Net.HttpWebResponse)request.GetResponse()) return (int)response.StatusCode; }
			catch (System.Net.WebException e) when (e.Response != null) { return (int)((System.Net.HttpWebResponse)e.Response).StatusCode; }
		}

		[Fact]
		public void LoginGuardsEveryAdminPage()
		{
			var b = new Browser();
			// The shop's id comes from a separate admin session, so the delete pages below are
			// given an id that exists.
			string owner = Site.NewTrialShop(new Browser()), shop = Id(Row(Admin(), "Adminallshoper.aspx", owner));
			foreach (string page in new[] { "mymanage.aspx", "AdminMsg.aspx", "AdminMsgDetail.aspx?msgid=1", "Adminnopayshop.aspx",
				"Adminallshoper.aspx", "shopdetail.aspx?id=" + shop, "deleteshop.aspx?id=" + shop, "deleteshop2.aspx?id=" + shop,
				"costemuserMag.aspx", "costemuserinfo.aspx?id=1", "deletecostemuser.aspx?id=1" })
			{
				b.Get("ralrotoMag/" + page);
				// Every page, the delete pages included, must send the anonymous browser to the
				// login page.
				Assert.EndsWith("/ralrotoMag/hjslogin.aspx", b.Address.AbsolutePath);
			}
			Assert.NotNull(Row(Admin(), "Adminallshoper.aspx", owner));   // the anonymous deletes did nothing
			// An empty name, a wrong password and an unknown name are rejected in turn, each with
			// its own alert.
			Assert.Contains("alert('不能有空')", Login(b, "", "admin888"));
			Assert.Contains("alert('对不起，您所填的用户名或密码不正确！')", Login(b, "admin", "admin889"));
			Assert.Contains("alert('对不起，您所填的用户名或密码不正确！')", Login(b, "admin2", "admin888"));
			b.Get("ralrotoMag/mymanage.aspx");
			// The failed logins must leave the browser still locked out.
			Assert.EndsWith("/hjslogin.aspx", b.Address.AbsolutePath);
			Login(b, "admin", "admin888");
			// After a successful login the browser ends on mymanage.aspx, whose menu must link to
			// all four lists.
			Assert.EndsWith("/ralrotoMag/mymanage.aspx", b.Address.AbsolutePath);
			foreach (string page in new[] { "Adminallshoper", "Adminnopayshop", "costemuserMag", "AdminMsg" })
				Assert.Contains("href=\"" + page + ".aspx\"", b.Html);
		}

		[Fact]
		public void MessagesFromShopsAreReadAndDeleted()
		{
			var owner = new Browser();
			string name = Site.NewTrialShop(owner), text1 = Browser.Unique("留言"), text2 = Browser.Unique("留言");
			owner.Get("ManageShop/SendMsgtoAdmin.aspx");
			Assert.Contains("alert('信息发送成功')", owner.Post("Button1", F("TextBox1", text1)));
			owner.Post("Button1", F("TextBox1", text2));
			var admin = Admin();
			var rows = new List<string>();
			// A row counts only if it shows both the owner name and the shop name 店 + name, so
			// other shops' messages are ignored.
			foreach (Match tr in Regex.Matches(admin.Get("ralrotoMag/AdminMsg.aspx"), "<tr>(.*?)</tr>", RegexOptions.Singleline))
				if (tr.Value.Contains(">" + name + "<") && tr.Value.Contains(">店" + name + "<")) rows.Add(tr.Value);
			Assert.Equal(2, rows.Count);   // newest first: rows[1] holds text1
			string[] ids = { Regex.Match(rows[0], "msgid=(\\d+)").Groups[1].Value, Regex.Match(rows[1], "msgid=(\\d+)").Groups[1].Value };
			// Opens the older message, ids[1], which must show text1 and the sending owner in
			// Label1.
			admin.Get("ralrotoMag/AdminMsgDetail.aspx?msgid=" + ids[1]);
			Assert.Contains(">" + text1 + "</textarea>", admin.Html);
			Assert.Equal(name, Site.Span(admin.Html, "Label1"));
			admin.Post("Button4");
			Assert.EndsWith("/ralrotoMag/AdminMsg.aspx", admin.Address.AbsolutePath);
			// Finds the name of the checkbox that sits in the same row as that message's link.
			// ((?!<tr>).)* keeps the match from running across into another row.
			string box = Regex.Match(admin.Html, "name=\"([^\"]+)\" />((?!<tr>).)*msgid=" + ids[1] + "'", RegexOptions.Singleline).Groups[1].Value;
			// Ticking only that box and posting Button2 must delete that one message and keep the
			// other.
			admin.Post("Button2", F(box, "on"));
			Assert.DoesNotContain("msgid=" + ids[1] + "'", admin.Html);
			Assert.Contains("msgid=" + ids[0] + "'", admin.Html);
		}

		[Fact]
		public void ShopsAreListedShownAndDeleted()
		{
			var owner = new Browser();
			string name = Site.NewTrialShop(owner);
			var b = Admin();
			string id = Id(Row(b, "Adminallshoper.aspx", name));
			b.Get("ralrotoMag/shopdetail.aspx?id=" + id);
			// The detail page must show each registration field of the shop in its own div.
			foreach (string v in new[] { "店" + name, "try", "李四", name + "@example.com", "010-12345678", "北京" })
				Assert.Contains(">" + v + "</div>", b.Html);
			// Posts back with __EVENTTARGET set, as ASP.NET does when LinkButton1 is clicked, and
			// must return to the list.
			b.Post(null, F("__EVENTTARGET", "LinkButton1"));
			Assert.EndsWith("/ralrotoMag/Adminallshoper.aspx", b.Address.AbsolutePath);
			b.Get("ralrotoMag/deleteshop.aspx?id=" + id);
			Assert.EndsWith("/ralrotoMag/Adminallshoper.aspx", b.Address.AbsolutePath);
			Assert.Null(Row(b, "Adminallshoper.aspx", name));
			// Deleting the shop also removes its owner's login.
			Assert.Contains("用户名或密码不正确", Site.OwnerLogin(owner, name, "shop123"));
		}

		[Fact]
		public void CustomersAreListedShownAndDeleted()
		{
			string user = Site.NewCustomer(new Browser());
			var b = Admin();
			string id = Id(Row(b, "costemuserMag.aspx", user));
			b.Get("ralrotoMag/costemuserinfo.aspx?id=" + id);
			// The detail page must show the name and contact that Site.NewCustomer registered,
			// both built from the user name.
			Assert.Equal("张三" + user, Site.Span(b.Html, "Label1"));
			Assert.Contains(">tel 010-" + user + "</textarea>", b.Html);
			b.Get("ralrotoMag/deletecostemuser.aspx?id=" + id);
			Assert.EndsWith("/ralrotoMag/costemuserMag.aspx", b.Address.AbsolutePath);
			Assert.Null(Row(b, "costemuserMag.aspx", user));
		}

		[Fact]
		public void NoPayShopsAreListedAndDeletedWithTheirGoods()
		{
			var o1 = new Browser();
			// Three shops are set up: a trial shop with one product, a fresh trial shop, and a
			// paid shop holding 3.
			string trial = Site.NewTrialShop(o1), fresh = Site.NewTrialShop(new Browser()), paid = PaidShop(new Browser(), "3");
			string goods = Site.AddProduct(o1, Browser.Unique("货"), "5");
			string img = new myData.myreader().getproductdetails(int.Parse(goods)).productimg;
			// The product's image file is served before the delete, so the 404 at the end shows
			// the delete removed it.
			Assert.Equal(200, Status("ShopModules/" + img));
			// With its trial date seven days back, the trial shop must appear among the unpaid
			// shops while the fresh one must not.
			Site.Backdate(trial, "thedate", 7);
			Site.Backdate(paid, "MoneyDate", 9);   // 3 - 0.3*9 left
			var b = Admin();
			string row = Row(b, "Adminnopayshop.aspx", trial);
			Assert.Contains("href=\"shopdetail.aspx?id=" + Id(row) + "\"", row);
			Assert.Null(Row(b, "Adminnopayshop.aspx", fresh));
			Assert.Null(Row(b, "Adminnopayshop.aspx", paid));
			// At ten days the balance reaches 3 - 0.3*10 = 0, and the paid shop must now be
			// listed.
			Site.Backdate(paid, "MoneyDate", 10);  // nothing left
			Assert.NotNull(Row(b, "Adminnopayshop.aspx", paid));
			// deleteshop2 removes the unpaid shop together with its goods; the product count then
			// reads "0".
			b.Get("ralrotoMag/deleteshop2.aspx?id=" + Id(row));
			Assert.EndsWith("/ralrotoMag/Adminnopayshop.aspx", b.Address.AbsolutePath);
			Assert.Null(Row(b, "Adminnopayshop.aspx", trial));
			Assert.Equal("0", new myData.myreader().getshopproductnum(Id(row)));
			Assert.Equal(404, Status("ShopModules/" + img));
		}

		[Fact]
		public void DataSetReleasesItsConnectionWhenTheProcedureFails()
		{
			// Counts the MySQL sessions of user lannorio in information_schema.PROCESSLIST.
			Func<long> connections = () => Convert.ToInt64(Site.Sql("select count(*) from information_schema.PROCESSLIST where USER = 'lannorio'"));
			long before = connections();
			for (int i = 0; i < 5; i++)
				Assert.ThrowsAny<Exception>(() => new lannorio.Data.Dataset().RunProcedure("no_such_procedure", new System.Data.IDataParameter[0], "t"));
			// If each failed call held its connection, the count would rise by five, which is more
			// than the margin of 2 allows.
			Assert.True(connections() - before <= 2);
		}

		[Fact]
		public void DataLayerCallsNoPageMakes()
		{
			var owner = new Browser();
			// The paid shop holds 30, which getshoperMoney must read back as shopMoney.
			string name = PaidShop(owner, "30");
			var m = new myData.myreader();
			using (var r = m.getshoperMoney(name))
			{
				Assert.True(r.Read());
				Assert.Equal(30m, Convert.ToDecimal(r["shopMoney"]));
			}
			// The template, background colour and special offer text are set through the owner's
			// pages so the data-layer getters below have values to read.
			Site.ChooseTemplate(owner, 1);
			owner.Get("ManageShop/setbackcolor.aspx");
			owner.Post("Button2", F("color", "#F7FFF7"));
			owner.Get("ManageShop/sepcialProdutMag.aspx");
			owner.Post("Button1", F("Text3", "特价" + name));
			Assert.Equal("特价" + name, Browser.FormFields(owner.Get("ManageShop/sepcialProdutMag.aspx"))["Text3"]);
			string goods = Site.AddProduct(owner, Browser.Unique("货"), "12.5");
			var admin = Admin();
			string id = Id(Row(admin, "Adminallshoper.aspx", name));
			Assert.Equal("店" + name, m.getshopname(id));
			Assert.Equal("#F7FFF7", m.setbackcolor(int.Parse(id)));
			// getshoperlist, looked up by a goods id, must give the owning shop's user name.
			using (var r = m.getshoperlist(goods))
			{
				Assert.True(r.Read());
				Assert.Equal(name, r["username"]);
			}
			// deletespecialAd must clear the offer text that the owner's page shows.
			m.deletespecialAd(id);
			Assert.Equal("", Browser.FormFields(owner.Get("ManageShop/sepcialProdutMag.aspx"))["Text3"]);

			var c = new Browser();
			string user = Site.NewCustomer(c), uid = Id(Row(admin, "costemuserMag.aspx", user));
			c.Get("Shopping/AddToCart.aspx?GoodsID=" + goods);
			c.Post("CheckoutBtn", null, image: true);
			c.Post("SubmitBtn", null, image: true);
			// The order number is the run of digits at the end of the Message span.
			string order = Regex.Match(Site.Span(c.Html, "Message"), "\\d+$").Value;
			using (var r = m.GetUserOrders(uid))
			{
				Assert.True(r.Read());
				Assert.Equal(order, r["OrderID"].ToString());
			}
			// Only one product at 12.5 is ordered, so the order total is 12.5.
			var details = m.GetOrderDetails(int.Parse(order), uid);
			Assert.Equal(12.5m, details.OrderTotalCost);
			Assert.Equal(goods, details.OrderItems.Tables["OrderItems"].Rows[0]["GoodsID"].ToString());

			// admindeletegoods must return some non-empty text and leave the shop with no
			// products.
			Assert.NotEqual("", m.admindeletegoods(goods));
			Assert.Equal("0", m.getshopproductnum(id));

			owner.Get("ManageShop/SendMsgtoAdmin.aspx");
			owner.Post("Button1", F("TextBox1", Browser.Unique("留言")));
			admin.Get("ralrotoMag/deleteshop.aspx?id=" + id);
			Assert.Contains(">" + name + "<", admin.Get("ralrotoMag/AdminMsg.aspx"));   // the deleted shop's message is left
			// deletedirtyMsg must remove messages whose shop no longer exists, so the deleted
			// shop's name leaves the message list.
			m.deletedirtyMsg();
			Assert.DoesNotContain(">" + name + "<", admin.Get("ralrotoMag/AdminMsg.aspx"));
		}
	}
}
