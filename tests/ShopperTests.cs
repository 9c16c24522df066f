/*
 * Covers the shopper-facing pages: the category page shopmain.aspx, the eight shop templates,
 * product detail, purchase requests and their replies, and product search paging. Each test first
 * builds an owner's shop or a poster through Site helpers, then reads the pages with a separate
 * Browser. Href finds a link by the start of its text, and Alert returns the first alert's text or
 * an empty string, which the tests use to show that nothing was sent.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static lannorio.WebModules.Tests.Site;

namespace lannorio.WebModules.Tests
{
	// Issue 5: category pages, purchase requests, shop pages, product detail, search.
	public class ShopperTests
	{
		// The href (decoded) of the link whose text starts with text.
		static string Href(string html, string text)
		{
			// Tags or whitespace may sit between the tag's end and the text, so text wrapped in
			// inner tags still matches; the first match wins, and a missing link fails the test.
			Match m = Regex.Match(html, "href=\"([^\"]*)\"[^>]*>(<[^>]*>|\\s)*" + Regex.Escape(text));
			Assert.True(m.Success, "no link to " + text);
			return WebUtility.HtmlDecode(m.Groups[1].Value);
		}

		static string Alert(string html)
		{
			return Regex.Match(html, "alert\\('([^']*)'\\)").Groups[1].Value;
		}

		[Fact]
		public void CategoryPageLeadsToShopPagesAndProductDetail()
		{
			var owner = new Browser();
			// The test relies on this kind being listed under shopkind=liping.
			string shop = "店" + Site.NewTrialShop(owner, "礼品玩具");
			Site.ChooseTemplate(owner, 6);
			string goods = Browser.Unique("礼"), id = Site.AddProduct(owner, goods, "23.40");
			string ad = Browser.Unique("广告"), special = Browser.Unique("特价");
			owner.Get("ManageShop/shopimgAdMag.aspx");
			owner.PostFile("Button1", F("Text1", ad), "File1", "ad.gif", Gif);
			owner.Get("ManageShop/sepcialProdutMag.aspx");
			owner.Post("Button1", F("Text3", special));
			string about = Browser.Unique("介绍"), jobs = Browser.Unique("招聘");
			owner.Get("ManageShop/companydescript.aspx");
			owner.Post("Button1", F("TEXTAREA1", about));
			owner.Get("ManageShop/companyzhaopin.aspx");
			owner.Post("Button1", F("TEXTAREA1", jobs));
			owner.Get("ManageShop/setbackcolor.aspx");
			// The category page keeps its own colour, #EEFFF7, while the shop's pages show
			// #E6E6FA.
			owner.Post("Button2", F("color", "#E6E6FA"));
			owner.Get("ManageShop/companyimgMag.aspx");
			owner.PostFile("Button1", null, "File1", "shop.gif", Gif);

			var c = new Browser();
			string html = c.Get("shopmain.aspx?shopkind=liping");
			Assert.Contains("<body id=\"body1\" bgcolor=\"#EEFFF7\">", html);
			string shopUrl = Href(html, ad);
			Assert.Matches("^ShopModules/Module6\\.aspx\\?id=\\d+$", shopUrl);
			Assert.Equal(shopUrl, Href(html, special));
			Assert.Equal("ShopModules/GoodsDetails.aspx?GoodsID=" + id, Href(html, goods));
			Assert.Equal("sendnewMsg.aspx?shopkind=liping", Href(html, "发布求购信息"));
			Assert.Equal("shopright.aspx?shopkind=liping", Href(html, "本类店铺"));

			// Every template shows the shop and its goods; a message needs a logged-in shopper.
			for (int n = 1; n <= 8; n++)
			{
				// Templates 6 and 7 name their message button Button2; the others use Button1.
				string button = n == 6 || n == 7 ? "Button2" : "Button1";
				// Only the module number changes, so every template shows the same shop id.
				html = c.Get(shopUrl.Replace("Module6", "Module" + n));
				Assert.Contains(shop, html);
				Assert.Contains("<body id=\"body1\" bgcolor=\"#E6E6FA\">", html);
				Assert.Matches("<img src=\"[^\"]+\\.gif\" id=\"IMG1\"", html);
				Assert.Matches(">" + about + "</textarea>[\\s\\S]*>" + jobs + "</textarea>", html);
				Assert.Equal("GoodsDetails.aspx?GoodsID=" + id, Href(html, goods));
				c.Post(button, F("TEXTAREA3", "你好"));
				Assert.Equal("请您先登陆,再发送信息,如未注册,请您先注册成为会员!", Alert(c.Html));
			}
			Site.NewCustomer(c);
			string msg = Browser.Unique("留言");
			c.Get(shopUrl);
			// shopUrl points to Module6, so its button is Button2.
			c.Post("Button2", F("TEXTAREA3", msg));
			Assert.Equal("信息发送成功!", Alert(c.Html));
			Assert.Contains(msg, owner.Get("ManageShop/companymsgMag.aspx"));

			html = c.Get("ShopModules/GoodsDetails.aspx?GoodsID=" + id);
			Assert.Equal(goods, Site.Span(html, "ModelName"));
			Assert.Equal("￥23.40", Site.Span(html, "UnitCost"));
			Assert.Equal("描述" + goods, Site.Span(html, "desc"));
			Assert.Equal("../Shopping/AddToCart.aspx?GoodsID=" + id, Href(html, "放入购物车"));
			c.Get("Shopping/AddToCart.aspx?GoodsID=" + id);
			Assert.Contains(goods, c.Html);
		}

		[Fact]
		public void PurchaseRequestIsPostedShownAndAnswered()
		{
			string title = Browser.Unique("求购"), text = "求购" + title + "的详细内容", stranger = Browser.Unique("匿名");
			var anonymous = new Browser();
			anonymous.Get("sendnewMsg.aspx?shopkind=fuwu");
			anonymous.Post("Button1", F("Text1", stranger, "TEXTAREA1", "x"));
			// An anonymous post gets no alert, and its title never appears on the category page.
			Assert.Equal("", Alert(anonymous.Html));

			var poster = new Browser();
			Site.NewCustomer(poster);
			poster.Get("sendnewMsg.aspx?shopkind=fuwu");
			poster.Post("Button1", F("Text1", "", "TEXTAREA1", text));
			Assert.Equal("信息标题不能为空", Alert(poster.Html));
			poster.Post("Button1", F("Text1", title, "TEXTAREA1", text));
			Assert.Equal("信息发送成功！", Alert(poster.Html));

			var c = new Browser();
			string html = c.Get("shopmain.aspx?shopkind=fuwu");
			Assert.DoesNotContain(stranger, html);
			string detail = Href(html, title);
			Assert.Matches("^shop\\.aspx\\?msgid=\\d+$", detail);
			html = c.Get(detail);
			Assert.Contains(">" + title + "</div>", html);
			Assert.Contains(">" + text + "</textarea>", html);
			// The date shows as year/month/day followed by a space.
			Assert.Matches("<div id=\"DIV2\">\\d{4}/\\d+/\\d+ ", html);
			string answerPage = Href(html, "给发布者发信息");
			// The reply page takes the same msgid as the detail page.
			Assert.Equal(detail.Replace("shop.aspx", "sendMsgto.aspx"), answerPage);

			string answer = Browser.Unique("答复"), lost = Browser.Unique("未登录");
			c.Get(answerPage);
			c.Post("Send", F("Content", lost));
			// A reply without login gets no alert and never reaches the poster's list.
			Assert.Equal("", Alert(c.Html));
			Site.NewCustomer(c);
			c.Get(answerPage);
			c.Post("Send", F("Content", answer));
			Assert.Equal("信息发送成功！", Alert(c.Html));
			html = poster.Get("Shopping/customMsgList.aspx");
			Assert.Contains(answer, html);
			Assert.DoesNotContain(lost, html);
		}

		[Fact]
		public void SearchPagesFourAtATimeAndAlertsWhenNothingFound()
		{
			var owner = new Browser();
			Site.NewTrialShop(owner, "鞋帽箱包");
			string word = Browser.Unique("w");
			var ids = new List<string>();
			for (int i = 0; i < 5; i++)
				ids.Add(Site.AddProduct(owner, word + "鞋" + i));

			var c = new Browser();
			string html = c.Get("Shopping/productsearch.aspx?CurrentPage=1&ss=" + word + "&Select1=鞋帽箱包");
			// Five records at four per page give two pages; LabelRow is the current page.
			Assert.Equal("5", Site.Span(html, "LabelRecord"));
			Assert.Equal("1", Site.Span(html, "LabelRow"));
			Assert.Equal("2", Site.Span(html, "LabelPage"));
			for (int i = 0; i < 5; i++)
				Assert.Equal(i < 4, html.Contains("GoodsDetails.aspx?GoodsID=" + ids[i] + "\""));
			Assert.DoesNotMatch("id=\"HLPrevPage\" href", html);
			string next = Href(html, "下一页");
			Assert.Equal("productsearch.aspx?CurrentPage=2&ss=" + word + "&Select1=鞋帽箱包", next);
			// With two pages, the next and last links are the same.
			Assert.Equal(next, Href(html, "尾页"));

			html = c.Get("Shopping/" + next);
			Assert.Equal("2", Site.Span(html, "LabelRow"));
			Assert.Contains("GoodsDetails.aspx?GoodsID=" + ids[4] + "\"", html);
			Assert.DoesNotContain("GoodsDetails.aspx?GoodsID=" + ids[0] + "\"", html);
			Assert.DoesNotMatch("id=\"HLNextPage\" href", html);
			Assert.Equal(next.Replace("CurrentPage=2", "CurrentPage=1"), Href(html, "上一页"));

			// The description holds the word too; another kind has none of these goods.
			html = c.Get("Shopping/productsearch.aspx?CurrentPage=1&ss=描述" + word + "鞋3&Select1=鞋帽箱包");
			Assert.Equal("1", Site.Span(html, "LabelRecord"));
			html = c.Get("Shopping/productsearch.aspx?CurrentPage=1&ss=" + word + "&Select1=图书音像");
			Assert.Equal("对不起没有找到您要的商品!", Alert(html));
			Assert.DoesNotContain("GoodsDetails.aspx", html);

			// The page's own search box starts a new search on page 1 (the kind, not ASCII, is left
			// out: the host sends it raw in Location, and the test's HttpWebRequest reads that as Latin-1).
			c.Post("Imagebutton12", F("TextBox1", " " + word + " ", "DropDownList1", "鞋帽箱包"), image: true);
			// The spaces around the word are gone from ss, and the search restarts at page 1.
			Assert.StartsWith("?CurrentPage=1&ss=" + word + "&Select1=", c.Address.Query);
		}
	}
}
