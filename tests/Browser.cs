/*
 * A test client that plays a browser against the running site. Get, Post and PostFile all end in
 * Send, which shares one cookie jar and records the response's final address and body in Address
 * and Html. Post and PostFile build their fields from the last fetched Html through Form and
 * FormFields, then send them to Address. A page must therefore be fetched before it is posted
 * back.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace lannorio.WebModules.Tests
{
	// Drives the started site as a browser does: cookies kept, a postback sends the form's fields
	// (hidden __VIEWSTATE and __EVENTVALIDATION among them) and the clicked control's name.
	public class Browser
	{
		public const string Root = "http://localhost/lannorio/WebModules/";
		public readonly CookieContainer Cookies = new CookieContainer();
		public string Html = "";
		public Uri Address;
		/// <summary>
		/// Get resolves relative paths against this. The address constructor points it at the IPv4
		/// loopback so the target matches the IPv4 source address that Send binds.
		/// </summary>
		private readonly Uri root = new Uri(Root);
		private readonly IPAddress machine;

		public Browser() { }

		// A browser on another machine: its requests come from the given loopback address.
		public Browser(string address)
		{
			machine = IPAddress.Parse(address);
			root = new Uri("http://127.0.0.1/lannorio/WebModules/");
		}

		public static string Unique(string prefix)
		{
			// The prefix plus the first 8 hex digits of a new GUID. For example, Unique("cu")
			// gives a 10-character name such as "cu" followed by 8 hex characters.
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		public string Get(string path)
		{
			return Send(new Uri(root, path), "GET", null, null);
		}

		// Posts the current page's form back with the given fields changed; clicked is the name of
		// the button (an image button sends clicked.x and clicked.y).
		public string Post(string clicked, IDictionary<string, string> fields = null, bool image = false)
		{
			var form = Form(clicked, fields, image);
			var body = new StringBuilder();
			// Joins the fields as key=value pairs separated by '&', with keys and values
			// percent-escaped. For example, a field "a" with value "x y" becomes "a=x%20y".
			foreach (var field in form)
				body.Append(body.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(field.Key)).Append('=').Append(Uri.EscapeDataString(field.Value));
			return Send(Address, "POST", "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(body.ToString()));
		}

		// As Post, with a file chosen in the file input fileField.
		public string PostFile(string clicked, IDictionary<string, string> fields, string fileField, string fileName, byte[] file, bool image = false)
		{
			string boundary = "----" + Guid.NewGuid().ToString("N");
			var body = new MemoryStream();
			Action<string> write = text => { byte[] b = Encoding.UTF8.GetBytes(text); body.Write(b, 0, b.Length); };
			// Each form field becomes its own part with its value written as is. The file part
			// comes last, and the closing boundary ends with "--".
			foreach (var field in Form(clicked, fields, image))
				write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
			write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
			body.Write(file, 0, file.Length);
			write("\r\n--" + boundary + "--\r\n");
			return Send(Address, "POST", "multipart/form-data; boundary=" + boundary, body.ToArray());
		}

		private Dictionary<string, string> Form(string clicked, IDictionary<string, string> fields, bool image)
		{
			// Given fields overwrite the values scraped from the page, and names the page lacks
			// are added.
			var form = FormFields(Html);
			if (fields != null)
				foreach (var field in fields)
					form[field.Key] = field.Value;
			if (image)
			{
				// A browser shows an image button without art as its alternate text; one whose
				// picture is set (a 1x1 placeholder here) cannot be seen or clicked.
				Match button = Regex.Match(Html, @"<input\b[^>]*\bname=""" + Regex.Escape(clicked) + @"""[^>]*>");
				if (!button.Success || string.IsNullOrEmpty(Attribute(button.Value, "alt")) || !string.IsNullOrEmpty(Attribute(button.Value, "src")))
					throw new Exception("No button " + clicked + " shown with its label at " + Address);
				form[clicked + ".x"] = "1"; form[clicked + ".y"] = "1";
			}
			else if (clicked != null) form[clicked] = "1";
			return form;
		}

		private string Send(Uri address, string method, string contentType, byte[] body)
		{
			var request = (HttpWebRequest)WebRequest.Create(address);
			request.Method = method;
			request.CookieContainer = Cookies;
			request.Timeout = 100000;
			if (machine != null)
			{
				// Pooled keep-alive connections are grouped per source address. A connection bound
				// for one machine is then not reused by a Browser standing for another. Port 0
				// lets the system choose the local port.
				request.ConnectionGroupName = machine.ToString();
				request.ServicePoint.BindIPEndPointDelegate = (point, remote, retries) => new IPEndPoint(machine, 0);
			}
			if (body != null)
			{
				request.ContentType = contentType;
				using (Stream stream = request.GetRequestStream())
					stream.Write(body, 0, body.Length);
			}
			HttpWebResponse response;
			try { response = (HttpWebResponse)request.GetResponse(); }
			catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
			using (response)
			using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				// This is the address after any redirects, so the next Post goes to the page
				// actually shown.
				Address = response.ResponseUri;
				Html = reader.ReadToEnd();
				// Only server errors stop the test, and the message carries the page body for
				// diagnosis.
				if ((int)response.StatusCode >= 500)
					throw new Exception("HTTP " + (int)response.StatusCode + " at " + Address + "\n" + Html);
				return Html;
			}
		}

		// The fields a browser sends: hidden, text and password inputs, checked boxes, selects' chosen
		// options and textareas.
		public static Dictionary<string, string> FormFields(string html)
		{
			var form = new Dictionary<string, string>();
			foreach (Match input in Regex.Matches(html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
			{
				// An input with no type attribute counts as text.
				string name = Attribute(input.Value, "name"), type = (Attribute(input.Value, "type") ?? "text").ToLowerInvariant();
				if (name == null) continue;
				bool send = type == "hidden" || type == "text" || type == "password"
					|| ((type == "checkbox" || type == "radio") && Regex.IsMatch(input.Value, @"\bchecked\b", RegexOptions.IgnoreCase));
				// A checked box without a value sends "on", and a checked radio without a value
				// sends an empty string. A later input with the same name replaces an earlier one.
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
				// With no option marked selected, the first option is sent, as a single-choice
				// select shows it.
				if (!option.Success) option = Regex.Match(select.Groups[2].Value, @"<option\b[^>]*>", RegexOptions.IgnoreCase);
				if (name != null && option.Success) form[name] = WebUtility.HtmlDecode(Attribute(option.Value, "value") ?? "");
			}
			return form;
		}

		public static string Attribute(string tag, string name)
		{
			// Only quoted values are found, and the first match in the tag wins. An unquoted or
			// missing attribute gives null.
			Match m = Regex.Match(tag, @"\b" + name + @"\s*=\s*(""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase);
			return m.Success ? (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
		}
	}
}
