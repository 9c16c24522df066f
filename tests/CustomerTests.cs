/*
 * Registers customers through Register.aspx and logs them in on a category page, checking the
 * alert texts, the login cookies and the order in which the register form's checks fail.
 */
using System.Collections.Generic;
using Xunit;

namespace lannorio.WebModules.Tests
{
	public class CustomerTests
	{
		[Fact]
		public void RegisterChecksItsFieldsAndRefusesATakenName()
		{
			var b = new Browser();
			string user = Site.NewCustomer(b);
			Assert.Contains("alert('注册成功！')", b.Html);
			var cookies = b.Cookies.GetCookies(new System.Uri(Browser.Root));
			Assert.NotNull(cookies[".LANNORIOAUTH"]);
			// Registering also logs the customer in, so both the auth cookie and the user-name
			// cookie are set.
			Assert.NotNull(cookies["IStore_UserName"]);

			var other = new Browser();
			other.Get("Shopping/Register.aspx");
			var fields = new Dictionary<string, string> {
				{ "UserName", user }, { "Password", "a1" }, { "ConfirmPassword", "a2" }, { "Name", "王五" }, { "contactmethod", "" } };
			// The form's checks fail in this order: a blank field first, then the password
			// mismatch, then the taken name. Each post fixes only the field that the previous
			// check rejected.
			Assert.Contains("alert('请您再确认哪项未填或选择!')", other.Post("RegisterBtn", fields, image: true));
			fields["contactmethod"] = "qq 123";
			Assert.Contains("alert('两次密码输入不同!')", other.Post("RegisterBtn", fields, image: true));
			fields["ConfirmPassword"] = "a1";
			Assert.Contains("注册失败!这个用户名已经被注册过了!", other.Post("RegisterBtn", fields, image: true));
		}

		[Fact]
		public void CustomerLogsInOnTheCategoryPage()
		{
			string user = Site.NewCustomer(new Browser(), "pw777");
			var b = new Browser();
			b.Get("shopright.aspx?shopkind=shuma");
			Assert.Contains("登录失败！", b.Post("Image1", new Dictionary<string, string> { { "Text1", user }, { "Password1", "wrong" } }, image: true));
			b.Post("Image1", new Dictionary<string, string> { { "Text1", user }, { "Password1", "pw777" } }, image: true);
			Assert.Contains("欢迎您，" + user, b.Html);
			Assert.Contains("您已经登录成功！", b.Html);
			// The login carries over, so another category page still greets the customer.
			Assert.Contains("欢迎您，" + user, b.Get("shopright.aspx?shopkind=tushu"));
		}
	}
}
