/*
 * Drives shop owner accounts: two-step registration as a trial or paid shop, login, password
 * protection and recovery, password change, console links, template choice, paid balance and
 * messages to the admin. Step1 and Step2 must run in that order on the same Browser, because step
 * 2 continues the registration started in step 1. Some tests age or inspect records directly
 * through Site.Backdate, Site.Sql and myData.myreader instead of through pages. Alerted here
 * matches only the start of an alert.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static lannorio.WebModules.Tests.Site;

namespace lannorio.WebModules.Tests
{
	// Issue 3: a shop owner opens a shop, logs in, keeps the password, uses the console.
	public class ShopOwnerTests
	{
		/// <summary>
		/// These are the two Select2 options on step 1.
		/// </summary>
		const string Trial = "免费试用", Paid = "充值使用";

		static void Alerted(Browser b, string text)
		{
			// Only the start of the alert is compared, so messages with trailing text still pass.
			Assert.Contains("<script>alert('" + text, b.Html);
		}

		static void At(Browser b, string page)
		{
			// The path is checked after any redirects.
			Assert.EndsWith("/" + page, b.Address.AbsolutePath);
		}

		// OpenShop/shopregister1.aspx: name, the shown code (or the given one), trial or paid.
		static void Step1(Browser b, string name, string use, string code = null)
		{
			b.Get("OpenShop/shopregister1.aspx");
			// By default the code is the one the page shows in Label1; passing a code lets a test
			// send a wrong one.
			b.Post("Submit1", F("name", name, "textfield322", code ?? Site.Span(b.Html, "Label1"), "Select2", use));
		}

		static void Step2(Browser b, string password, string shopname)
		{
			// Only the password and the shop name vary; the password is posted in both fields so
			// that the two match.
			b.Post("Submit1", F("Password1", password, "Password2", password, "Text1", shopname, "Select1", "图书音像",
				"Select2", "上海", "Text2", "021-1234567", "Text3", "a@example.com", "Text4", "王五"));
		}

		[Fact]
		public void OpenTrialShop_Step3ShowsDetails()
		{
			var b = new Browser();
			string owner = Browser.Unique("sh");
			Step1(b, owner, Trial);
			At(b, "shopregister2.aspx");
			Step2(b, "pw-3", "店" + owner);
			At(b, "shopregister3.aspx");
			Assert.Equal(owner, Site.Span(b.Html, "getname"));
			// Step 3 shows the chosen password back as plain text.
			Assert.Equal("pw-3", Site.Span(b.Html, "getpasw"));
			Assert.Equal("店" + owner, Site.Span(b.Html, "getcname"));
			Site.OwnerLogin(b, owner, "pw-3");
			At(b, "ownermanage.aspx");
		}

		[Fact]
		public void OpenShop_BadInputAlerts()
		{
			string taken = Site.NewTrialShop(new Browser());
			var b = new Browser();
			Step1(b, "", Trial);
			Alerted(b, "请您再确认哪项未填或选择!");
			Step1(b, Browser.Unique("sh"), Trial, "123");
			Alerted(b, "对不起，您所填的认证码不正确！");
			Step1(b, taken, Trial);
			Alerted(b, "对不起，该用户名已被注册");
			// The paid option also refuses a taken name and stays on step 1.
			Step1(b, taken, Paid);
			Alerted(b, "对不起，该用户名已被注册");
			At(b, "shopregister1.aspx");
			Step1(b, Browser.Unique("pd"), Paid);
			At(b, "shopregister2.aspx");
			// An empty shop name keeps the owner on step 2.
			Step2(b, "pw", "");
			Alerted(b, "请您再确认哪项未填或选择");
			At(b, "shopregister2.aspx");
		}

		[Fact]
		public void SecondTrialFromOneMachine_BlacklistsItsAddress()
		{
			var r = new Random();
			// The random loopback address keeps this test's trial record apart from the default
			// Browser and from other runs.
			string ip = "127." + r.Next(1, 255) + "." + r.Next(0, 256) + "." + r.Next(1, 255);
			var first = new Browser(ip);
			Step1(first, Browser.Unique("sh"), Trial);
			At(first, "shopregister2.aspx");
			// A second trial from the same address is refused. The wording differs between the
			// same session and the new one below, but both are refusals, while paid use and the
			// default address still proceed.
			Step1(first, Browser.Unique("sh"), Trial);
			Alerted(first, "对不起，你已经试用过了,请你选择付款使用！");
			var other = new Browser(ip);
			Step1(other, Browser.Unique("sh"), Trial);
			Alerted(other, "对不起，你已经试用过了,请你选择充值使用！");
			Step1(other, Browser.Unique("pd"), Paid);
			At(other, "shopregister2.aspx");
			var local = new Browser();
			Step1(local, Browser.Unique("sh"), Trial);
			At(local, "shopregister2.aspx");
		}

		[Fact]
		public void OwnerLogin_RefusesBadInputAndExpiredTrial()
		{
			string owner = Site.NewTrialShop(new Browser(), password: "pw-l");
			var b = new Browser();
			Site.OwnerLogin(b, owner, "");
			Alerted(b, "不能有空");
			b.Get("ManageShop/ownerlogin.aspx");
			// "1" serves as a wrong verification code.
			b.Post("myButton2", F("Username", owner, "Password", "pw-l", "VerifyCode", "1"));
			Alerted(b, "对不起，您所填的认证码不正确！");
			Site.OwnerLogin(b, owner, "nope");
			Alerted(b, "对不起，您所填的用户名或密码不正确！");
			// Moving thedate back 6 days still allows login, while 7 days gives the expired-trial
			// alert, which pins the trial's boundary.
			Site.Backdate(owner, "thedate", 6);
			Site.OwnerLogin(b, owner, "pw-l");
			At(b, "ownermanage.aspx");
			Site.Backdate(owner, "thedate", 7);
			Site.OwnerLogin(b, owner, "pw-l");
			Alerted(b, "对不起，您已经过了试用期");
			b.Get("ManageShop/ownerlogin.aspx");
			// This postback names only __EVENTTARGET, so no submit button is needed.
			b.Post(null, F("__EVENTTARGET", "LinkButton2"));
			At(b, "chongzhiinstrution.htm");
			Assert.Contains("管理员", b.Html);
			b.Get("ManageShop/ownerlogin.aspx");
			b.Post(null, F("__EVENTTARGET", "LinkButton1"));
			At(b, "findpass1.aspx");
		}

		[Fact]
		public void PasswordProtect_ThenRecoverPassword()
		{
			var b = new Browser();
			string owner = Site.NewTrialShop(b);
			b.Get("ManageShop/passwordprotect.aspx");
			b.Post("Button1", F("Text1", "宠物名字", "Text2", "旺财"));
			Alerted(b, "恭喜您，成功申请密码保护！");

			var c = new Browser();
			c.Get("ManageShop/findpass1.aspx");
			// A null code takes the one shown in Label2.
			Func<string, string, string, string, string> find = (name, q, a, code) =>
				c.Post("Button1", F("Text1", name, "Text2", q, "Text3", a, "TextBox1", code ?? Site.Span(c.Html, "Label2")));
			find(owner, "宠物名字", "", null);
			Alerted(c, "不能有空！");
			find(owner, "宠物名字", "旺财", "1");
			Alerted(c, "对不起，您所填的认证码不正确！");
			// A wrong name, a wrong question or a wrong answer each give the same alert.
			foreach (var wrong in new[] { new[] { owner + "x", "宠物名字", "旺财" }, new[] { owner, "宠物", "旺财" }, new[] { owner, "宠物名字", "来福" } })
			{
				find(wrong[0], wrong[1], wrong[2], null);
				Alerted(c, "对不起，您所填的用户名,密码提示问题或您的回答有误！");
			}
			find(owner, "宠物名字", "旺财", null);
			At(c, "findpass2.aspx");
			c.Post("Button1", F("TextBox1", "new-1", "TextBox2", "new-2"));
			Alerted(c, "两次输入不相同");
			c.Post("Button1", F("TextBox1", "new-1", "TextBox2", "new-1"));
			Alerted(c, "密码更新完成，请你用新密码登陆！");

			// shop123 is the password NewTrialShop sets, and it must no longer work after
			// recovery.
			Site.OwnerLogin(c, owner, "shop123");
			Alerted(c, "对不起，您所填的用户名或密码不正确！");
			Site.OwnerLogin(c, owner, "new-1");
			At(c, "ownermanage.aspx");

			var d = new Browser();
			// Opening step 2 directly, without passing step 1, redirects back to step 1.
			d.Get("ManageShop/findpass2.aspx");
			At(d, "findpass1.aspx");
		}

		[Fact]
		public void ChangePassword()
		{
			var b = new Browser();
			string owner = Site.NewTrialShop(b);
			b.Get("ManageShop/passwordMag.aspx");
			Action<string, string, string> change = (old, n1, n2) => b.Post("Button1", F("TextBox1", old, "TextBox2", n1, "TextBox3", n2));
			change("", "p2", "p2");
			Alerted(b, "不能有空");
			change("shop123", "p2", "p3");
			Alerted(b, "两次新密码输入不同！");
			change("wrong", "p2", "p2");
			Alerted(b, "您的旧密码输入不正确！");
			change("shop123", "p2", "p2");
			Alerted(b, "密码修改成功！");
			var c = new Browser();
			Site.OwnerLogin(c, owner, "shop123");
			Alerted(c, "对不起，您所填的用户名或密码不正确！");
			Site.OwnerLogin(c, owner, "p2");
			At(c, "ownermanage.aspx");
		}

		[Fact]
		public void Console_LinksEveryPage_MainGivesShopLink_LogoutEndsSession()
		{
			var b = new Browser();
			string owner = Site.NewTrialShop(b);
			// Right after NewTrialShop the Browser is on the console, which must link to every
			// page.
			foreach (string page in new[] { "Main", "Moduleselect", "companydescript", "companyzhaopin", "companyimgMag", "shopimgAdMag",
				"sepcialProdutMag", "setbackcolor", "productMag", "OrderMag", "companymsgMag", "passwordMag", "passwordprotect",
				"searchshopmoney", "SendMsgtoAdmin", "loginout" })
				Assert.Contains("href=\"" + page + ".aspx\"", b.Html);
			Site.ChooseTemplate(b, 1);
			b.Get("ManageShop/Main.aspx");
			string id = Site.Span(b.Html, "shopid");
			string link = "http://localhost/lannorio/WebModules/ShopModules/Module1.aspx?id=" + id;
			Assert.Contains("href=\"" + link + "\"", b.Html);
			var shopper = new Browser();
			// Cutting off Root gives the relative path Get expects, which assumes the link starts
			// with a prefix as long as Root.
			shopper.Get(link.Substring(Browser.Root.Length));
			Assert.Contains("店" + owner, shopper.Html);
			var r = new Random();
			var away = new Browser("127." + r.Next(1, 255) + "." + r.Next(0, 256) + "." + r.Next(1, 255));
			Site.NewTrialShop(away);
			Site.ChooseTemplate(away, 1);
			away.Get("ManageShop/Main.aspx");
			Assert.Contains("href=\"http://127.0.0.1/lannorio/WebModules/ShopModules/Module1.aspx?id=" + Site.Span(away.Html, "shopid") + "\"", away.Html);

			b.Get("ManageShop/loginout.aspx");
			// After logout, every console page redirects to login.
			foreach (string page in new[] { "Main.aspx", "passwordMag.aspx", "Moduleselect.aspx" })
			{
				b.Get("ManageShop/" + page);
				At(b, "ownerlogin.aspx");
			}
		}

		[Fact]
		public void Moduleselect_EachButtonStoresItsTemplate()
		{
			var b = new Browser();
			Site.NewTrialShop(b);
			b.Get("ManageShop/companydescript.aspx");
			At(b, "selectmodleplease.htm");
			Assert.Contains("href=\"Moduleselect.aspx\"", b.Html);
			// Each of the eight buttons stores its number, and Main then links to ModuleN.aspx.
			for (int n = 1; n <= 8; n++)
			{
				Site.ChooseTemplate(b, n);
				Alerted(b, "模板选择成功！");
				b.Get("ManageShop/Main.aspx");
				Assert.Contains("/ShopModules/Module" + n + ".aspx?id=", b.Html);
			}
			b.Get("ManageShop/companydescript.aspx");
			At(b, "companydescript.aspx");
		}

		[Fact]
		public void PaidShop_LogsInWhileBalanceLasts_BalanceShown()
		{
			string owner = Site.NewPaidShop(new Browser(), "pw-p");
			var b = new Browser();
			Site.OwnerLogin(b, owner, "pw-p");
			Alerted(b, "对不起，您的余额不足");
			new myData.myreader().AddshoperMoney("3", owner);   // the admin's top-up: no page calls it
			Site.OwnerLogin(b, owner, "pw-p");
			At(b, "ownermanage.aspx");
			b.Get("ManageShop/searchshopmoney.aspx");
			// A balance of 3.00 lasts 10 days, so the cost is 0.30 a day. After moving MoneyDate
			// back 9 days, 3.00 − 2.70 = 0.30 remains, that is 1 day, and Label3's warning
			// appears.
			Assert.Equal("3.00元", Site.Span(b.Html, "Label1"));
			Assert.Equal("10天", Site.Span(b.Html, "Label2"));
			Assert.Null(Site.Span(b.Html, "Label3"));
			Site.Backdate(owner, "MoneyDate", 9);
			b.Get("ManageShop/searchshopmoney.aspx");
			Assert.Equal("0.30元", Site.Span(b.Html, "Label1"));
			Assert.Equal("1天", Site.Span(b.Html, "Label2"));
			Assert.NotNull(Site.Span(b.Html, "Label3"));
			var c = new Browser();
			Site.OwnerLogin(c, owner, "pw-p");
			At(c, "ownermanage.aspx");
			// At 10 days the balance is used up and login is refused again.
			Site.Backdate(owner, "MoneyDate", 10);
			Site.OwnerLogin(b, owner, "pw-p");
			Alerted(b, "对不起，您的余额不足");
		}

		[Fact]
		public void SendMsgtoAdmin_StoresMessage()
		{
			var b = new Browser();
			string owner = Site.NewTrialShop(b);
			string msg = "请问如何充值 " + Browser.Unique("m");
			b.Get("ManageShop/SendMsgtoAdmin.aspx");
			b.Post("Button1", F("TextBox1", msg));
			Alerted(b, "信息发送成功");
			// The message must be stored exactly once for this owner.
			Assert.Equal(1L, Convert.ToInt64(Site.Sql("select count(*) from adminMsg where shopername = @p0 and msgdetail = @p1", owner, msg)));
		}
	}
}
