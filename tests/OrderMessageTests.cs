using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace lannorio.WebModules.Tests
{
	// Issue 6: the cart, checkout, the owner's orders, contact details and messages.
	public class OrderMessageTests
	{
		static Dictionary<string, string> F(params string[] kv)
		{
			var d = new Dictionary<string, string>();
			for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
			return d;
		}

		// The name prefix (grid$ctlNN) of the grid row whose label shows key, or null.
		static string Row(string html, string key)
		{
			foreach (Match tr in Regex.Matches(html, "<tr>(.*?)</tr>", RegexOptions.Singleline))
				if (tr.Value.Contains(">" + key + "</span>"))
					return Regex.Match(tr.Value, "name=\"(\\w+\\$ctl\\d+)\\$").Groups[1].Value;
			return null;
		}

		static string Quantity(string html, string goods)
		{
			return Regex.Match(html, "value=\"(\\d*)\"[^>]*name=\"" + Regex.Escape(Row(html, goods)) + "\\$GoodsQuantity\"").Groups[1].Value;
		}

		static string Link(string html, string page, string text)
		{
			return Regex.Match(html, "href='(" + page + "\\?\\w+=\\d+)'>" + Regex.Escape(text) + "<").Groups[1].Value;
		}

		// A trial shop (its owner logged in on the returned browser) and its products at the given prices.
		static Browser Shop(out string[] goods, params string[] prices)
		{
			var owner = new Browser();
			Site.NewTrialShop(owner);
			goods = new string[prices.Length];
			for (int i = 0; i < prices.Length; i++)
				goods[i] = Site.AddProduct(owner, Browser.Unique("货"), prices[i]);
			return owner;
		}

		static void Add(Browser b, params string[] goods)
		{
			foreach (string g in goods) b.Get("Shopping/AddToCart.aspx?GoodsID=" + g);
		}

		// Cart -> checkout -> submit; returns the order number shown.
		static string Order(Browser customer, params string[] goods)
		{
			Add(customer, goods);
			customer.Post("CheckoutBtn", null, image: true);
			Assert.EndsWith("/Shopping/Checkout.aspx", customer.Address.AbsolutePath);
			customer.Post("SubmitBtn", null, image: true);
			return Regex.Match(Site.Span(customer.Html, "Message"), "\\d+$").Value;
		}

		// Opens the message detail page at the link showing text, answers it with reply.
		static void Reply(Browser b, string list, string detail, string text, string reply)
		{
			b.Get(list);
			b.Get(detail.Substring(0, detail.LastIndexOf('/') + 1) + Link(b.Html, detail.Substring(detail.LastIndexOf('/') + 1), text));
			Assert.Contains(">" + text + "</textarea>", b.Html);
			b.Post("Button3");
			b.Post("Button1", F("TextBox1", reply));
			Assert.Contains("alert('信息发送成功')", b.Html);
		}

		[Fact]
		public void Cart_AddsUpdatesRejectsBadInputRemovesAndMovesToNewCustomer()
		{
			string[] g;
			Shop(out g, "10.5", "3");
			var c = new Browser();
			c.Get("Shopping/ShoppingCart.aspx");
			Assert.Equal("暂时为空，请购物。", Site.Span(c.Html, "MyError"));
			Add(c, g[0], g[0], g[1]);
			Assert.Equal("2", Quantity(c.Html, g[0]));
			Assert.Equal("￥24.00", Site.Span(c.Html, "lblTotal"));
			c.Post("UpdateBtn", F(Row(c.Html, g[0]) + "$GoodsQuantity", "3"), image: true);
			Assert.Equal("￥34.50", Site.Span(c.Html, "lblTotal"));
			c.Post("UpdateBtn", F(Row(c.Html, g[0]) + "$GoodsQuantity", "x", Row(c.Html, g[1]) + "$GoodsQuantity", "-1"), image: true);
			Assert.Equal("您的输入有问题。", Site.Span(c.Html, "MyError"));
			Assert.Equal("￥34.50", Site.Span(c.Html, "lblTotal"));
			c.Post("UpdateBtn", F(Row(c.Html, g[1]) + "$Remove", "on"), image: true);
			Assert.Null(Row(c.Html, g[1]));
			Assert.Equal("￥31.50", Site.Span(c.Html, "lblTotal"));
			c.Post("UpdateBtn", F(Row(c.Html, g[0]) + "$GoodsQuantity", "0"), image: true);
			Assert.Equal("暂时为空，请购物。", Site.Span(c.Html, "MyError"));

			Add(c, g[1]);
			Site.NewCustomer(c);
			c.Get("Shopping/ShoppingCart.aspx");
			Assert.Equal("1", Quantity(c.Html, g[1]));
		}

		[Fact]
		public void Checkout_ListsCartPlacesOrderAndEmptiesCart()
		{
			string[] g;
			Shop(out g, "7");
			var c = new Browser();
			Site.NewCustomer(c);
			Add(c, g[0], g[0]);
			c.Post("CheckoutBtn", null, image: true);
			Assert.Contains(">" + g[0] + "<", c.Html);
			Assert.Equal("￥14.00", Site.Span(c.Html, "TotalLbl"));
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
			var owner = Shop(out a, "5", "6");
			var other = Shop(out b, "8");
			var c = new Browser();
			string user = Site.NewCustomer(c);
			string order = Order(c, a[0], a[1], b[0]);

			owner.Get("ManageShop/OrderMag.aspx");
			Assert.NotNull(Row(owner.Html, order));
			owner.Get("ManageShop/orderDetailMag.aspx?OrderId=" + order);
			Assert.NotNull(Row(owner.Html, a[0]));
			Assert.Null(Row(owner.Html, b[0]));
			owner.Post("Button1", F(Row(owner.Html, a[1]) + "$Remove", "on"));
			Assert.NotNull(Row(owner.Html, a[0]));
			Assert.Null(Row(owner.Html, a[1]));

			owner.Get("ManageShop/OrderMag.aspx");
			owner.Get("ManageShop/" + Link(owner.Html, "orderDetailMag2.aspx", "张三" + user));
			Assert.Contains(">张三" + user + "</div>", owner.Html);
			Assert.Contains(">tel 010-" + user + "</textarea>", owner.Html);
			string text = Browser.Unique("到货了");
			owner.Post("Button3");
			owner.Post("Button1", F("TextBox1", text));
			Assert.Contains("alert('信息发送成功')", owner.Html);
			c.Get("Shopping/customMsgList.aspx");
			Assert.Contains(text, c.Html);

			owner.Get("ManageShop/OrderMag.aspx");
			owner.Post("Button1", F(Row(owner.Html, order) + "$delete", "on"));
			Assert.Null(Row(owner.Html, order));
			other.Get("ManageShop/OrderMag.aspx");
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
			c.Post("Button1", F("TextBox3", "李四" + user, "TextBox4", "手机 139" + user));
			Assert.Contains("联系方式更新成功", c.Html);
			c.Get("Shopping/changecustomdetail.aspx");
			Assert.Equal("李四" + user, Browser.FormFields(c.Html)["TextBox3"]);
			Assert.Equal("手机 139" + user, Browser.FormFields(c.Html)["TextBox4"]);
		}
	}
}
