/*
 * Exercises the shop owner's content pages: texts, pictures, background colour, special-price
 * slogan and the product grid. Every test starts from a fresh logged-in trial shop made by Owner,
 * and its Browser keeps the session from one request to the next. The helpers read the returned
 * HTML with regexes: Src finds an uploaded picture's file name, GridButton and FieldName find the
 * generated control names, and Served fetches a file with no session so a test can compare its
 * bytes or prove it is gone. When an upload replaces a picture, the tests expect the old file to
 * stop being served.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static lannorio.WebModules.Tests.Site;

namespace lannorio.WebModules.Tests
{
	// Issue 4: the shop owner's texts, pictures, colour, special-price slogan and products.
	public class ShopContentTests
	{
		// A logged-in owner of a new trial shop, with template n chosen (0: none).
		static Browser Owner(int template = 1)
		{
			var b = new Browser();
			Site.NewTrialShop(b);
			// With template 0 no template is chosen, which
			// PagesWithoutTemplateSendToSelectModlePlease relies on to reach the redirect.
			if (template > 0) Site.ChooseTemplate(b, template);
			return b;
		}

		/// <summary>
		/// The whole script tag, including the closing quote and parenthesis, must match, so an
		/// alert with any extra text fails here.
		/// </summary>
		static void Alerted(Browser b, string text) { Assert.Contains("<script>alert('" + text + "')</script>", b.Html); }

		// The file under ShopModules/ as the site serves it (null when missing).
		static byte[] Served(string file)
		{
			// The WebClient carries none of the Browser's cookies, so this checks what any visitor
			// can fetch; any WebException, such as a missing file, becomes null, which the tests
			// use to prove a deletion.
			try { return new WebClient().DownloadData(Browser.Root + "ShopModules/" + Uri.EscapeDataString(file)); }
			catch (WebException) { return null; }
		}

		static string Src(string html, string prefix)
		{
			// The prefix is regex text placed before the rest of the name; uploaded names start
			// with "2", unlike the template's companyimg.gif. The first match wins, and an empty
			// string comes back when nothing matches.
			return WebUtility.HtmlDecode(Regex.Match(html, "src=\"\\.\\./ShopModules/(" + prefix + "[^\"]*)\"").Groups[1].Value);
		}

		// The name of the submit input in the grid row of the product (or in the edit row) with the given text.
		static string GridButton(string html, string value, string productId = null)
		{
			// Rows are matched lazily and with Singleline so that a row can span lines; with a
			// productId, only the row holding GoodsID=id" is searched.
			foreach (Match row in Regex.Matches(html, "<tr\\b.*?</tr>", RegexOptions.Singleline))
				if (productId == null || row.Value.Contains("GoodsID=" + productId + "\""))
				{
					// The name attribute must come before the value attribute, and value is placed
					// into the regex unescaped.
					Match m = Regex.Match(row.Value, "<input[^>]*name=\"([^\"]+)\"[^>]*value=\"" + value + "\"");
					if (m.Success) return m.Groups[1].Value;
				}
			return null;
		}

		static string FieldName(string html, string id)
		{
			// Grid controls carry container prefixes, so the name is matched as anything ending in
			// $ or : followed by the id. For example, "File2" matches "x$File2". An empty string
			// comes back when nothing matches.
			return Regex.Match(html, "name=\"([^\"]*[$:]" + id + ")\"").Groups[1].Value;
		}

		[Fact]
		public void PagesWithoutTemplateSendToSelectModlePlease()
		{
			var b = Owner(0);
			foreach (string page in new[] { "companydescript", "companyzhaopin", "companyimgMag", "sepcialProdutMag", "setbackcolor", "productMag" })
			{
				b.Get("ManageShop/" + page + ".aspx");
				// All six content pages need a template, so each one redirects instead of
				// rendering; the fresh Browser below has no login and goes to the login page
				// instead.
				Assert.EndsWith("/ManageShop/selectmodleplease.htm", b.Address.AbsolutePath);
			}
			b = new Browser();
			b.Get("ManageShop/productMag.aspx");
			Assert.EndsWith("/ManageShop/ownerlogin.aspx", b.Address.AbsolutePath);
		}

		[Fact]
		public void CompanyTextsShowAndSave()
		{
			var b = Owner();
			foreach (string[] page in new[] { new[] { "companydescript", "公司简介更新成功！" }, new[] { "companyzhaopin", "招聘信息更新成功！" } })
			{
				// The text includes a newline; the textarea returns it as CRLF, which is why the
				// read-back normalises line endings.
				string text = "文字" + Browser.Unique("t") + "\n第二行";
				b.Get("ManageShop/" + page[0] + ".aspx");
				b.Post("Button1", F("TEXTAREA1", text));
				Alerted(b, page[1]);
				b.Get("ManageShop/" + page[0] + ".aspx");
				Assert.Equal(text, Browser.FormFields(b.Html)["TEXTAREA1"].Replace("\r\n", "\n"));
			}
		}

		[Fact]
		public void CompanyPictureAtTemplateSizeReplacesTheOld()
		{
			var b = Owner(3);
			b.Get("ManageShop/companyimgMag.aspx");
			// Template 3 starts with the default company picture at 480×118, and that file is
			// already served.
			Assert.Contains("src=\"../ShopModules/companyimg.gif\" width=\"480\" height=\"118\"", b.Html);
			Assert.NotNull(Served("companyimg.gif"));
			// A full Windows path as the client file name is still accepted as a .gif.
			b.PostFile("Button1", null, "File1", "C:\\pic\\a.gif", Gif);
			string first = Src(b.Html, "2");
			Assert.Equal(Gif, Served(first));
			// A pause of just over a second separates the two uploads before the second one's file
			// is compared with the first.
			System.Threading.Thread.Sleep(1100);
			b.PostFile("Button1", null, "File1", "b.jpg", Gif);
			string second = Src(b.Html, "2");
			Assert.EndsWith(".jpg", second);
			Assert.Equal(Gif, Served(second));
			// The replaced picture is no longer served.
			Assert.Null(Served(first));
		}

		[Fact]
		public void ShopAdPictureAndTitle()
		{
			var b = Owner();
			b.Get("ManageShop/shopimgAdMag.aspx");
			b.PostFile("Button1", F("Text1", "开业大酬宾"), "File1", "ad.gif", Gif);
			Assert.Contains(">开业大酬宾</div>", b.Html);
			string img = Src(b.Html, "2");
			Assert.Equal(Gif, Served(img));
			// Posting with no file changes only the title; the picture name stays the same.
			b.PostFile("Button1", F("Text1", "全场八折"), "File1", "", new byte[0]);
			Assert.Contains(">全场八折</div>", b.Html);
			Assert.Equal(img, Src(b.Html, "2"));
		}

		[Fact]
		public void SpecialPriceSlogan()
		{
			var b = Owner();
			string slogan = "特价" + Browser.Unique("s");
			b.Get("ManageShop/sepcialProdutMag.aspx");
			b.Post("Button1", F("Text3", slogan));
			Alerted(b, "特价广标语更新成功！");
			b.Get("ManageShop/sepcialProdutMag.aspx");
			Assert.Equal(slogan, Browser.FormFields(b.Html)["Text3"]);
		}

		[Fact]
		public void BackColourPresetOrCustom()
		{
			var b = Owner();
			b.Get("ManageShop/setbackcolor.aspx");
			b.Post("Button2");
			Alerted(b, "请选择颜色，或输入自定义颜色数值！");
			b.Get("ManageShop/setbackcolor.aspx");
			string radio = Regex.Match(b.Html, "<input[^>]*id=\"Radio5\"[^>]*>").Value;
			// The preset's value attribute is posted under the radio's own name, and the page's
			// body takes that value as bgcolor.
			b.Post("Button2", F(Browser.Attribute(radio, "name"), Browser.Attribute(radio, "value")));
			Assert.Contains("bgcolor=\"" + Browser.Attribute(radio, "value") + "\"", b.Html);
			// Button1 switches the page to custom colour input; the text it then shows is the
			// check.
			b.Post("Button1");
			Assert.Contains("取消", b.Html);
			b.Post("Button2", F("TextBox1", "#123456"));
			Assert.Contains("<body id=\"body1\" bgcolor=\"#123456\"", b.Html);
			b.Get("ManageShop/Main.aspx");
			// The public shop page, linked from Main, uses the same colour.
			b.Get(Regex.Match(b.Html, "ShopModules/Module1\\.aspx\\?id=\\d+").Value);
			Assert.Contains("bgcolor=\"#123456\"", b.Html);
			b.Get("ManageShop/setbackcolor.aspx");
			// The first Button1 enters custom mode; the second, even though it carries a typed
			// value, leaves it, so the later Radio7 preset wins, as the assertion shows.
			b.Post("Button1");
			b.Post("Button1", F("TextBox1", "#654321"));
			radio = Regex.Match(b.Html, "<input[^>]*id=\"Radio7\"[^>]*>").Value;
			b.Post("Button2", F(Browser.Attribute(radio, "name"), Browser.Attribute(radio, "value")));
			Assert.Contains("<body id=\"body1\" bgcolor=\"" + Browser.Attribute(radio, "value") + "\"", b.Html);
		}

		[Fact]
		public void ProductsAddEditSelectDeleteAndPage()
		{
			var b = Owner();
			string name = Browser.Unique("p"), id = Site.AddProduct(b, name, "12.50");
			Assert.Contains(">" + name + "</a>", b.Html);
			Assert.Contains("12.50", b.Html);
			// The search starts at this product's row so that Src finds this product's picture and
			// not another one.
			string img = Src(b.Html.Substring(b.Html.IndexOf("GoodsID=" + id + "\"")), "2");
			Assert.Equal(Gif, Served(img));

			b.Post(GridButton(b.Html, "编辑", id));
			// Posting an empty file keeps the old picture while the name and price change.
			b.PostFile(GridButton(b.Html, "更新"), F(FieldName(b.Html, "productName"), name + "x", FieldName(b.Html, "Textbox4"), "8.80"),
				FieldName(b.Html, "File2"), "", new byte[0]);
			Assert.Contains(">" + name + "x</a>", b.Html);
			Assert.Contains("8.80", b.Html);
			Assert.Equal(img, Src(b.Html, "2"));

			System.Threading.Thread.Sleep(1100);
			b.Post(GridButton(b.Html, "编辑", id));
			// A new file replaces the picture, and the old file must then be gone.
			b.PostFile(GridButton(b.Html, "更新"), null, FieldName(b.Html, "File2"), "n.jpg", Gif);
			string img2 = Src(b.Html, "2");
			Assert.NotEqual(img, img2);
			Assert.Equal(Gif, Served(img2));
			Assert.Null(Served(img));
			b.Post(GridButton(b.Html, "描述", id));
			// The description holds the prefix plus the name, as AddProduct stores it.
			Assert.Equal("描述" + name, Site.Span(b.Html, "NewsPreview"));

			// With six products, the first no longer appears on page one.
			for (int i = 0; i < 5; i++) Site.AddProduct(b, Browser.Unique("q"));
			Assert.DoesNotContain("GoodsID=" + id + "\"", b.Html);
			// This relies on the first __doPostBack call in the page, with &#39; quotes, being the
			// pager link.
			b.Post(null, F("__EVENTTARGET", Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]+)&#39;").Groups[1].Value, "__EVENTARGUMENT", ""));
			Assert.Contains("GoodsID=" + id + "\"", b.Html);

			b.Post(GridButton(b.Html, "删除", id));
			b.Get("ManageShop/productMag.aspx");
			Assert.DoesNotContain(name, b.Html);
			// Deleting a product also removes its picture file.
			Assert.Null(Served(img2));
		}

		[Fact]
		public void UploadsAlertOnWrongTypeOrNoFile()
		{
			var b = Owner();
			b.Get("ManageShop/companyimgMag.aspx");
			// A .txt name is refused even with GIF bytes, so the check goes by the file name's
			// extension.
			b.PostFile("Button1", null, "File1", "a.txt", Gif);
			Alerted(b, "此格式文件不能上传！");
			b.Get("ManageShop/companyimgMag.aspx");
			b.PostFile("Button1", null, "File1", "", new byte[0]);
			Alerted(b, "请选择图片！");
			b.Get("ManageShop/shopimgAdMag.aspx");
			b.PostFile("Button1", F("Text1", "t"), "File1", "a.png", Gif);
			Alerted(b, "此格式文件不能上传！");
			b.PostFile("Button1", F("Text1", "t"), "File1", "a.swf", Gif);
			Alerted(b, "此格式文件不能上传！");
			b.Get("ManageShop/companyimgMag.aspx");
			b.PostFile("Button1", null, "File1", "a.swf", Gif);
			Alerted(b, "此格式文件不能上传！");
			b.Get("ManageShop/productMag.aspx");
			// Create opens the add form; the product is then refused both with no file and with a
			// .doc file, and no product row is made.
			b.Post("Create");
			var product = F("Textbox1", "x", "NewBody", "d", "Textbox2", "1", "Textbox3", "1");
			b.PostFile("AddNew", product, "File1", "", new byte[0]);
			Alerted(b, "请选择图片！");
			b.PostFile("AddNew", product, "File1", "a.doc", Gif);
			Alerted(b, "此格式文件不能上传！");
			Assert.DoesNotContain("GoodsID=", b.Html);
		}
	}
}
