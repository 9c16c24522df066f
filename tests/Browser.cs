using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace lannorio.WebModules.Tests
{
	// Drives the started site as a browser does: cookies kept, a postback sends the form's fields
	// (hidden __VIEWSTATE and __EVENTVALIDATION among them) and the clicked control's name.
	public class Browser
	{
		public const string Root = "http://localhost/lannorio/WebModules/";
		private readonly HttpClient client;
		public readonly CookieContainer Cookies = new CookieContainer();
		public string Html = "";
		public Uri Address;

		public Browser()
		{
			client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true });
			client.Timeout = TimeSpan.FromSeconds(100);
		}

		public static string Unique(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		public string Get(string path)
		{
			return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(Root), path)));
		}

		// Posts the current page's form back with the given fields changed; clicked is the name of
		// the button (an image button sends clicked.x and clicked.y).
		public string Post(string clicked, IDictionary<string, string> fields = null, bool image = false)
		{
			var form = FormFields(Html);
			if (fields != null)
				foreach (var field in fields)
					form[field.Key] = field.Value;
			if (image) { form[clicked + ".x"] = "1"; form[clicked + ".y"] = "1"; }
			else if (clicked != null) form[clicked] = "1";
			var request = new HttpRequestMessage(HttpMethod.Post, Address) { Content = new FormUrlEncodedContent(form) };
			return Send(request);
		}

		public string PostContent(HttpContent content)
		{
			return Send(new HttpRequestMessage(HttpMethod.Post, Address) { Content = content });
		}

		private string Send(HttpRequestMessage request)
		{
			HttpResponseMessage response = client.SendAsync(request).Result;
			Address = response.RequestMessage.RequestUri;
			Html = response.Content.ReadAsStringAsync().Result;
			if ((int)response.StatusCode >= 500)
				throw new Exception("HTTP " + (int)response.StatusCode + " at " + Address + "\n" + Html);
			return Html;
		}

		// The fields a browser sends: hidden, text and password inputs, checked boxes, selects' chosen
		// options and textareas.
		public static Dictionary<string, string> FormFields(string html)
		{
			var form = new Dictionary<string, string>();
			foreach (Match input in Regex.Matches(html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
			{
				string name = Attribute(input.Value, "name"), type = (Attribute(input.Value, "type") ?? "text").ToLowerInvariant();
				if (name == null) continue;
				bool send = type == "hidden" || type == "text" || type == "password"
					|| ((type == "checkbox" || type == "radio") && Regex.IsMatch(input.Value, @"\bchecked\b", RegexOptions.IgnoreCase));
				if (send) form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : ""));
			}
			foreach (Match area in Regex.Matches(html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				string name = Attribute(area.Groups[1].Value, "name");
				if (name != null) form[name] = WebUtility.HtmlDecode(area.Groups[2].Value);
			}
			foreach (Match select in Regex.Matches(html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				string name = Attribute(select.Groups[1].Value, "name");
				Match option = Regex.Match(select.Groups[2].Value, @"<option\b[^>]*\bselected\b[^>]*>", RegexOptions.IgnoreCase);
				if (!option.Success) option = Regex.Match(select.Groups[2].Value, @"<option\b[^>]*>", RegexOptions.IgnoreCase);
				if (name != null && option.Success) form[name] = WebUtility.HtmlDecode(Attribute(option.Value, "value") ?? "");
			}
			return form;
		}

		public static string Attribute(string tag, string name)
		{
			Match m = Regex.Match(tag, @"\b" + name + @"\s*=\s*(""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase);
			return m.Success ? (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
		}
	}
}
