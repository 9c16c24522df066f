/*
 * Tests the cart, checkout, the shop owner's order pages, customer contact details, and messages
 * between customers and shops, all through Browser sessions. Helpers work on raw HTML. Row finds a
 * grid row's control-name prefix, which lets a test post that row's textbox or checkbox. Link and
 * Id pull detail-page links from lists. Shop, Order, Reply and MessageToCustomer chain these into
 * the multi-page flows that the tests combine.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;
using static lannorio.WebModules.Tests.Site;

namespace lannorio.WebModules.Tests
{
	// Issue 6: the cart, checkout, the owner's orders, contact details and messages.
	public class OrderMessageTests
	{
		// The name prefix (grid$ctlNN) of the row of grid whose label shows key, or null.
		static string Row(string html, string key, string grid = "")
		{
			foreach (Match tr in Regex.Matches(html, "<tr>(.*?)</tr>", RegexOptions.Singleline))
			{
				// Takes the input name up to the control's own id: name="DataGrid1$ctl02$Remove1"
				// with grid "DataGrid1" gives "DataGrid1$ctl02". The default "" lets \w* match any
				// grid, and rows without such an input, like headers, give "" and are skipped.
				string name = Regex.Match(tr.Value, "name=\"(" + grid + "\\w*\\$ctl\\d+)\\$").Groups[1].Value;
				if (name != "" && tr.Value.Contains(">" + key + "</span>")) return name;
			}
			return null;
		}

		static string Quantity(string html, string goods)
		{
			// Regex.Escape is needed because the prefix contains $. If goods is not in the cart,
			// Row gives null and Escape throws. The pattern expects value to come before name in
			// the input tag.
			return Regex.Match(html, "value=\"(\\d*)\"[^>]*name=\"" + Regex.Escape(Row(html, goods)) + "\\$GoodsQuantity\"").Groups[1].Value;
		}

		static string Link(string html, string page, string text)
		{
			// Matches only single-quoted links of the form page?x=digits whose text is exactly
			// text, and gives "" when none is found.
			return Regex.Match(html, "href='(" + page + "\\?\\w+=\\d+)'>" + Regex.Escape(text) + "<").Groups[1].Value;
		}

		// A trial shop of owner (null: a new name; logged in on the returned browser) and its
		// products at the given prices.
		static Browser Shop(string name, out string[] goods, params string[] prices)
		{
			var owner = new Browser();
			Site.NewTrialShop(owner, owner: name);
			goods = new string[prices.Length];
			for (int i = 0; i < prices.Length; i++)
				goods[i] = Site.AddProduct(owner, Browser.Unique("货"), prices[i]);
			return owner;
		}

		static void Add(Browser b, params string[] goods)
		{
			// Each GET adds one unit, so a repeated id raises that line's quantity.
			foreach (string g in goods) b.Get("Shopping/AddToCart.aspx?GoodsID=" + g);
		}

		// Cart -> checkout -> submit; returns the order number shown.
		static string Order(Browser customer, params string[] goods)
		{
			Add(customer, goods);
			customer.Post("CheckoutBtn", null, image: true);
			// Checkout must be reached before SubmitBtn is posted; the caller must already be a
			// registered customer, or no order is placed.
			Assert.EndsWith("/Shopping/Checkout.aspx", customer.Address.AbsolutePath);
			customer.Post("SubmitBtn", null, image: true);
			return Regex.Match(Site.Span(customer.Html, "Message"), "\\d+$").Value;
		}

		// The id in the link to page on the row showing text.
		static string Id(string html, string page, string text)
		{
			return Regex.Match(Link(html, page, text), "\\d+$").Value;
		}

		// From list in dir, opens the detail page linked from text and answers with reply.
		static void Reply(Browser b, string dir, string list, string detail, string text, string reply)
		{
			b.Get(dir + list);
			b.Get(dir + Link(b.Html, detail, text));
			// The detail page must show the message. Button3 is posted before Button1, as in every
			// reply in these tests.
			Assert.Contains(">" + text + "</textarea>", b.Html);
			b.Post("Button3");
			b.Post("Button1", F("TextBox1", reply));
			Assert.Contains("alert('信息发送成功')", b.Html);
		}

		// The owner writes to the buyer named 张三+user from the order list (orderDetailMag2).
		static string MessageToCustomer(Browser owner, string user)
		{
			owner.Get("ManageShop/OrderMag.aspx");
			owner.Get("ManageShop/" + Link(owner.Html, "orderDetailMag2.aspx", "张三" + user));
			Assert.Contains(">张三" + user + "</div>", owner.Html);
			Assert.Contains(">tel 010-" + user + "</textarea>", owner.Html);
			string text = Browser.Unique("到货了");
			owner.Post("Button3");
			owner.Post("Button1", F("TextBox1", text));
			Assert.Contains("alert('信息发送成功')", owner.Html);
			return text;
		}

		[Fact]
		public void Cart_AddsUpdatesRejectsBadInputRemovesAndMovesToNewCustomer()
		{
			string[] g;
			Shop(null, out g, "10.5", "3");
			var c = new Browser();
			c.Get("Shopping/ShoppingCart.aspx");
			Assert.Equal("暂时为空，请购物。", Site.Span(c.Html, "MyError"));
			Add(c, g[0], g[0], g[1]);
			Assert.Equal("2", Quantity(c.Html, g[0]));
			// 2 × 10.5 + 3 = 24.00; after setting the quantity to 3 below, 3 × 10.5 + 3 = 34.50.
			Assert.Equal("￥24.00", Site.Span(c.Html, "lblTotal"));
			c.Post("UpdateBtn", F(Row(c.Html, g[0]) + "$GoodsQuantity", "3"), image: true);
			Assert.Equal("￥34.50", Site.Span(c.Html, "lblTotal"));
			// A non-number and a negative quantity are both refused, and the total stays 34.50.
			c.Post("UpdateBtn", F(Row(c.Html, g[0]) + "$GoodsQuantity", "x", Row(c.Html, g[1]) + "$GoodsQuantity", "-1"), image: true);
			Assert.Equal("您的输入有问题。", Site.Span(c.Html, "MyError"));
			Assert.Equal("￥34.50", Site.Span(c.Html, "lblTotal"));
			c.Post("UpdateBtn", F(Row(c.Html, g[1]) + "$Remove", "on"), image: true);
			Assert.Null(Row(c.Html, g[1]));
			// Removing the 3.00 line leaves 3 × 10.5 = 31.50.
			Assert.Equal("￥31.50", Site.Span(c.Html, "lblTotal"));
			// A quantity of 0 blocks checkout and removes the line, so the cart then reads as
			// empty.
			c.Post("CheckoutBtn", F(Row(c.Html, g[0]) + "$GoodsQuantity", "0"), image: true);
			Assert.Equal("您没有购买商品，不能进入结账页面。", Site.Span(c.Html, "MyError"));
			c.Get("Shopping/ShoppingCart.aspx");
			Assert.Equal("暂时为空，请购物。", Site.Span(c.Html, "MyError"));

			Add(c, g[1]);
			// Registering a new account while the cart holds goods carries the anonymous cart over
			// to the new customer.
			Site.NewCustomer(c);
			c.Get("Shopping/ShoppingCart.aspx");
			Assert.Equal("1", Quantity(c.Html, g[1]));
		}

		[Fact]
		public void Checkout_OnlyForCustomer_PlacesOrderAndEmptiesCart()
		{
			string[] g;
			Shop(null, out g, "7");
			var c = new Browser();
			Add(c, g[0], g[0]);
			c.Post("CheckoutBtn", null, image: true);
			Assert.Contains(">" + g[0] + "<", c.Html);
			Assert.Equal("￥14.00", Site.Span(c.Html, "TotalLbl"));
			c.Post("SubmitBtn", null, image: true);
			// An anonymous submit places no order; the page still shows the review header.
			Assert.Equal("请核对您的订单", Site.Span(c.Html, "Header"));
			Site.NewCustomer(c);
			c.Get("Shopping/Checkout.aspx");
			c.Post("SubmitBtn", null, image: true);
			Assert.Equal("订单提交成功，商家会及时与您联系", Site.Span(c.Html, "Header"));
			Assert.Matches("您的订单编号是： </b>\\d+$", Site.Span(c.Html, "Message"));
			c.Get("Shopping/ShoppingCart.aspx");
			Assert.Equal("暂时为空，请购物。", Site.Span(c.Html, "MyError"));
		}

		[Fact]
		public void OwnerOrders_OwnLinesOnlyRemoveLineContactMessageDelete()
		{
			string[] a, b;
			var owner = Shop(Browser.Unique("ownerlong"), out a, "5", "6"); // longer than 10 characters
			var other = Shop(null, out b, "8");
			var c = new Browser();
			string user = Site.NewCustomer(c);
			// One order holds lines from two shops, so each owner's view can be checked for only
			// its own lines.
			string order = Order(c, a[0], a[1], b[0]);

			owner.Get("ManageShop/OrderMag.aspx");
			Assert.NotNull(Row(owner.Html, order));
			owner.Get("ManageShop/orderDetailMag.aspx?OrderId=" + order);
			Assert.NotNull(Row(owner.Html, a[0]));
			Assert.Null(Row(owner.Html, b[0]));
			// Removing a1 from this order must leave a0.
			owner.Post("Button1", F(Row(owner.Html, a[1]) + "$Remove", "on"));
			Assert.NotNull(Row(owner.Html, a[0]));
			Assert.Null(Row(owner.Html, a[1]));

			string text = MessageToCustomer(owner, user);
			c.Get("Shopping/customMsgList.aspx");
			Assert.Contains(text, c.Html);
			c.Get("Shopping/changecustomdetail.aspx");
			// The name is saved with & and <, and the owner's page must show it HTML-encoded, both
			// in the link text and in the detail.
			c.Post("Button1", F("TextBox3", "Tom & Jerry <2>"));
			owner.Get("ManageShop/OrderMag.aspx");
			Assert.Contains(">Tom &amp; Jerry &lt;2&gt;</div>", owner.Get("ManageShop/" + Link(owner.Html, "orderDetailMag2.aspx", "Tom &amp; Jerry &lt;2&gt;")));

			owner.Get("ManageShop/OrderMag.aspx");
			owner.Post("Button1", F(Row(owner.Html, order) + "$delete", "on"));
			Assert.Null(Row(owner.Html, order));
			other.Get("ManageShop/OrderMag.aspx");
			// Deleting the order from one owner's list must keep it in the other shop's list.
			Assert.NotNull(Row(other.Html, order));
		}

		[Fact]
		public void ContactDetails_ShownAndSaved()
		{
			var c = new Browser();
			string user = Site.NewCustomer(c);
			c.Get("Shopping/changecustomdetail.aspx");
			Assert.Equal("张三" + user, Browser.FormFields(c.Html)["TextBox3"]);
			Assert.Equal("tel 010-" + user, Browser.FormFields(c.Html)["TextBox4"]);
			// Both fields are changed, and a fresh load must show the saved values.
			c.Post("Button1", F("TextBox3", "李四" + user, "TextBox4", "手机 139" + user));
			Assert.Contains("联系方式更新成功", c.Html);
			c.Get("Shopping/changecustomdetail.aspx");
			Assert.Equal("李四" + user, Browser.FormFields(c.Html)["TextBox3"]);
			Assert.Equal("手机 139" + user, Browser.FormFields(c.Html)["TextBox4"]);
		}

		[Fact]
		public void ShopMessages_ShopperWritesFromShopPageOwnerRepliesShopperReads()
		{
			var owner = new Browser();
			Site.NewTrialShop(owner);
			Site.ChooseTemplate(owner, 1);
			// After a template is chosen, Main.aspx links to the shop's public page, where a
			// customer can write to the shop.
			string shopPage = Regex.Match(owner.Get("ManageShop/Main.aspx"), "ShopModules/Module1\\.aspx\\?id=\\d+").Value;
			var c = new Browser();
			Site.NewCustomer(c);
			string text = Browser.Unique("有货吗"), reply = Browser.Unique("有货"), answer = Browser.Unique("请发货");
			c.Get(shopPage);
			c.Post("Button1", F("TEXTAREA3", text));
			Reply(owner, "ManageShop/", "companymsgMag.aspx", "companymsgDetail.aspx", text, reply);
			Reply(c, "Shopping/", "customMsgList.aspx", "customMsgDetail.aspx", reply, answer);
			var other = new Browser();
			Site.NewTrialShop(other);
			// Another owner who opens this message by id must not see its text, and a reply sent
			// from there must not reach the customer.
			other.Get("ManageShop/companymsgDetail.aspx?msgid=" + Id(owner.Get("ManageShop/companymsgMag.aspx"), "companymsgDetail.aspx", text));
			Assert.DoesNotContain(text, other.Html);
			other.Post("Button3");
			string stray = Browser.Unique("别家");
			other.Post("Button1", F("TextBox1", stray));
			Assert.DoesNotContain(stray, c.Get("Shopping/customMsgList.aspx"));

			owner.Get("ManageShop/companymsgMag.aspx");
			Assert.Contains(answer, owner.Html);
			// Deleting the customer's first message must keep the customer's later answer in the
			// list.
			owner.Post("Button2", F(Row(owner.Html, Id(owner.Html, "companymsgDetail.aspx", text)) + "$Remove", "on"));
			Assert.DoesNotContain(text, owner.Html);
			Assert.Contains(answer, owner.Html);
			c.Get("Shopping/customMsgList.aspx");
			// The customer's messages from shops are in DataGrid1, where the checkbox is Remove1.
			c.Post("Button2", F(Row(c.Html, Id(c.Html, "customMsgDetail.aspx", reply), "DataGrid1") + "$Remove1", "on"));
			Assert.DoesNotContain(reply, c.Html);
		}

		[Fact]
		public void CustomerMessages_ListReadReplyDelete()
		{
			var a = new Browser();
			var b = new Browser();
			Site.NewCustomer(a);
			Site.NewCustomer(b);
			string title = Browser.Unique("求购"), text = Browser.Unique("有货"), reply = Browser.Unique("多少钱");
			a.Get("sendnewMsg.aspx?shopkind=shuma");
			a.Post("Button1", F("Text1", title, "TEXTAREA1", "求购相机"));
			b.Get("shopmain.aspx?shopkind=shuma");
			// B finds the notice's msgid in the category list and opens sendMsgto.aspx with it, to
			// answer the notice.
			b.Get(Regex.Match(b.Html, "href=\"shop.aspx\\?msgid=(\\d+)\">" + title).Groups[1].Value.Insert(0, "sendMsgto.aspx?msgid="));
			b.Post("Send", F("Content", text));
			Reply(a, "Shopping/", "customMsgList.aspx", "customMsgDetail2.aspx", text, reply);
			b.Get("Shopping/customMsgList.aspx");
			Assert.Contains(reply, b.Html);

			a.Get("Shopping/customMsgList.aspx");
			// Replies to a customer's own notices are listed in Datagrid2, where the checkbox is
			// Remove2.
			a.Post("Button1", F(Row(a.Html, Id(a.Html, "customMsgDetail2.aspx", text), "Datagrid2") + "$Remove2", "on"));
			Assert.DoesNotContain(text, a.Html);
		}
	}
}
