using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;

namespace qm.Tests.Http
{
	/// <summary>
	/// A small browser for the site: keeps cookies, follows redirects (remembering them) and
	/// posts a page's form back the way a browser does (hidden fields such as __VIEWSTATE and
	/// __EVENTVALIDATION, the current values of the other fields, the clicked button).
	/// </summary>
	public sealed class SiteClient : IDisposable
	{
		public readonly CookieContainer Cookies = new CookieContainer();
		private readonly Uri baseUri;
		private readonly HttpClient http;

		public SiteClient(string baseUrl)
		{
			baseUri = new Uri(baseUrl);
			HttpClientHandler handler = new HttpClientHandler();
			handler.CookieContainer = Cookies;
			handler.UseCookies = true;
			handler.AllowAutoRedirect = false;
			http = new HttpClient(handler);
			http.Timeout = TimeSpan.FromMinutes(5);
		}

		public WebPage Get(string path)
		{
			return Send(new Uri(baseUri, path), null, new List<Uri>());
		}

		/// <summary>
		/// Submits the page's form with the named button. <paramref name="fields"/> holds
		/// name/value pairs; a name given twice sets several values (list boxes) and a null value
		/// leaves the field out (an unchecked box). Names are the form's names (txtUserName) or
		/// their last part after '$'.
		/// </summary>
		public WebPage Post(WebPage page, string button, params string[] fields)
		{
			return Submit(page, button, null, fields);
		}

		/// <summary>A postback raised by a control (AutoPostBack), through __EVENTTARGET.</summary>
		public WebPage PostBack(WebPage page, string eventTarget, params string[] fields)
		{
			return Submit(page, null, eventTarget, fields);
		}

		/// <summary>Clicks a table row's image button: S(elect), E(dit) or D(elete) of the row keyed "type-id".</summary>
		public WebPage ClickRow(WebPage page, string action, int type, int id)
		{
			Match m = Regex.Match(page.Html, "name=\"([^\"]*\\." + action + "\\." + type + "-" + id + ")\"");
			if (!m.Success)
			{
				throw new InvalidOperationException("no " + action + " button for " + type + "-" + id + " on " + page);
			}
			return Post(page, null, m.Groups[1].Value + ".x", "1", m.Groups[1].Value + ".y", "1");
		}

		public string Cookie(string name)
		{
			Cookie c = Cookies.GetCookies(baseUri)[name];
			return c == null ? null : c.Value;
		}

		public void Dispose()
		{
			http.Dispose();
		}

		private WebPage Submit(WebPage page, string button, string eventTarget, string[] fields)
		{
			HtmlForm form = HtmlForm.Parse(page);
			Dictionary<string, List<string>> set = new Dictionary<string, List<string>>();
			for (int i = 0; i + 1 < fields.Length; i += 2)
			{
				string name = form.Resolve(fields[i]);
				if (!set.ContainsKey(name))
				{
					set[name] = new List<string>();
				}
				if (fields[i + 1] != null)
				{
					set[name].Add(fields[i + 1]);
				}
			}
			List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
			foreach (KeyValuePair<string, string> v in form.Values)
			{
				if (!set.ContainsKey(v.Key))
				{
					values.Add(v);
				}
			}
			foreach (KeyValuePair<string, List<string>> s in set)
			{
				foreach (string v in s.Value)
				{
					values.Add(new KeyValuePair<string, string>(s.Key, v));
				}
			}
			if (eventTarget != null)
			{
				values.RemoveAll(delegate(KeyValuePair<string, string> v) { return v.Key == "__EVENTTARGET"; });
				values.Add(new KeyValuePair<string, string>("__EVENTTARGET", form.Resolve(eventTarget)));
			}
			if (button != null)
			{
				string name = form.Resolve(button);
				string text;
				if (!form.Buttons.TryGetValue(name, out text))
				{
					throw new ArgumentException("no button " + button + " on " + page.Url);
				}
				values.Add(new KeyValuePair<string, string>(name, text));
			}
			StringBuilder body = new StringBuilder();
			foreach (KeyValuePair<string, string> v in values)
			{
				if (body.Length > 0)
				{
					body.Append('&');
				}
				body.Append(WebUtility.UrlEncode(v.Key)).Append('=').Append(WebUtility.UrlEncode(v.Value));
			}
			return Send(form.Action, body.ToString(), new List<Uri>());
		}

		private WebPage Send(Uri url, string body, List<Uri> redirects)
		{
			while (true)
			{
				HttpRequestMessage req = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (body != null)
				{
					req.Content = new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded");
				}
				using (HttpResponseMessage resp = http.SendAsync(req).Result)
				{
					int code = (int) resp.StatusCode;
					if (code >= 300 && code < 400 && resp.Headers.Location != null && redirects.Count < 10)
					{
						url = new Uri(url, resp.Headers.Location);
						redirects.Add(url);
						body = null;
						continue;
					}
					return new WebPage(url, resp.StatusCode, resp.Content.ReadAsStringAsync().Result, redirects);
				}
			}
		}
	}

	/// <summary>A page as the browser ended on it.</summary>
	public sealed class WebPage
	{
		public readonly Uri Url;
		public readonly HttpStatusCode Status;
		public readonly string Html;
		/// <summary>The redirects followed to get here, in order.</summary>
		public readonly List<Uri> Redirects;

		public WebPage(Uri url, HttpStatusCode status, string html, List<Uri> redirects)
		{
			Url = url;
			Status = status;
			Html = html;
			Redirects = redirects;
		}

		/// <summary>The page's file name, e.g. "Login.aspx".</summary>
		public string Name
		{
			get { return Url.Segments[Url.Segments.Length - 1]; }
		}

		/// <summary>The file names of the redirects followed, e.g. "Login.aspx".</summary>
		public List<string> RedirectNames
		{
			get
			{
				List<string> names = new List<string>();
				foreach (Uri u in Redirects)
				{
					names.Add(u.Segments[u.Segments.Length - 1]);
				}
				return names;
			}
		}

		/// <summary>True when an element with this name or id is on the page.</summary>
		public bool Has(string nameOrId)
		{
			string n = Regex.Escape(nameOrId);
			return Regex.IsMatch(Html, "\\s(name|id)=\"([^\"]*\\$)?" + n + "\"");
		}

		/// <summary>
		/// True when the page shows the message: as text, HTML-encoded, or inside a script
		/// string (a message box).
		/// </summary>
		public bool Shows(string message)
		{
			return Html.Contains(message)
				|| Html.Contains(WebUtility.HtmlEncode(message))
				|| Html.Contains(System.Web.HttpUtility.JavaScriptStringEncode(message))
				|| WebUtility.HtmlDecode(Html).Contains(message);
		}

		/// <summary>The id in the item table's row named <paramref name="text"/>, or -1.</summary>
		public int IdOf(string text)
		{
			Match m = Regex.Match(Html, "<td>(\\d+)</td>(<td>[^<]*</td>)?<td>" + Regex.Escape(text) + "</td>");
			return m.Success ? int.Parse(m.Groups[1].Value) : -1;
		}

		public override string ToString()
		{
			return (int) Status + " " + Url + "\n" + Html;
		}
	}

	/// <summary>The first form of a page, read the way a browser reads it.</summary>
	internal sealed class HtmlForm
	{
		public Uri Action;
		public readonly List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();
		public readonly Dictionary<string, string> Buttons = new Dictionary<string, string>();
		private readonly List<string> names = new List<string>();

		private static readonly Regex FormTag = new Regex("<form\\b([^>]*)>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		private static readonly Regex Input = new Regex("<input\\b([^>]*)>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		private static readonly Regex TextArea = new Regex("<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		private static readonly Regex Select = new Regex("<select\\b([^>]*)>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		private static readonly Regex Option = new Regex("<option\\b([^>]*)>(.*?)(?=<option\\b|$)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		private static readonly Regex Attr = new Regex("([\\w:-]+)(?:\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+)))?", RegexOptions.Singleline);

		public static HtmlForm Parse(WebPage page)
		{
			Match m = FormTag.Match(page.Html);
			if (!m.Success)
			{
				throw new ArgumentException("no form on " + page.Url);
			}
			HtmlForm f = new HtmlForm();
			Dictionary<string, string> fa = Attributes(m.Groups[1].Value);
			string action;
			f.Action = fa.TryGetValue("action", out action) && action.Length > 0 ? new Uri(page.Url, action) : page.Url;
			string body = m.Groups[2].Value;
			foreach (Match i in Input.Matches(body))
			{
				Dictionary<string, string> a = Attributes(i.Groups[1].Value);
				string name = Get(a, "name");
				if (name == null || a.ContainsKey("disabled"))
				{
					continue;
				}
				f.names.Add(name);
				string type = (Get(a, "type") ?? "text").ToLowerInvariant();
				string value = Get(a, "value");
				if (type == "submit" || type == "button" || type == "image")
				{
					f.Buttons[name] = value ?? "";
				}
				else if (type == "checkbox" || type == "radio")
				{
					if (a.ContainsKey("checked"))
					{
						f.Values.Add(new KeyValuePair<string, string>(name, value ?? "on"));
					}
				}
				else if (type != "file" && type != "reset")
				{
					f.Values.Add(new KeyValuePair<string, string>(name, value ?? ""));
				}
			}
			foreach (Match t in TextArea.Matches(body))
			{
				string name = Get(Attributes(t.Groups[1].Value), "name");
				if (name != null)
				{
					f.names.Add(name);
					string text = WebUtility.HtmlDecode(t.Groups[2].Value);
					if (text.StartsWith("\r\n")) text = text.Substring(2);
					else if (text.StartsWith("\n")) text = text.Substring(1);
					f.Values.Add(new KeyValuePair<string, string>(name, text));
				}
			}
			foreach (Match s in Select.Matches(body))
			{
				Dictionary<string, string> a = Attributes(s.Groups[1].Value);
				string name = Get(a, "name");
				if (name == null || a.ContainsKey("disabled"))
				{
					continue;
				}
				f.names.Add(name);
				string first = null;
				bool any = false;
				foreach (Match o in Option.Matches(s.Groups[2].Value))
				{
					Dictionary<string, string> oa = Attributes(o.Groups[1].Value);
					string value = Get(oa, "value") ?? WebUtility.HtmlDecode(Regex.Replace(o.Groups[2].Value, "<[^>]*>", "")).Trim();
					if (first == null) first = value;
					if (oa.ContainsKey("selected"))
					{
						f.Values.Add(new KeyValuePair<string, string>(name, value));
						any = true;
					}
				}
				if (!any && first != null && !a.ContainsKey("multiple") && !a.ContainsKey("size"))
				{
					f.Values.Add(new KeyValuePair<string, string>(name, first));
				}
			}
			return f;
		}

		/// <summary>The form's name for a control: the name itself, or the one ending in "$name".</summary>
		public string Resolve(string name)
		{
			if (names.Contains(name) || name.StartsWith("__"))
			{
				return name;
			}
			foreach (string n in names)
			{
				if (n.EndsWith("$" + name))
				{
					return n;
				}
			}
			return name;
		}

		private static string Get(Dictionary<string, string> a, string key)
		{
			string v;
			return a.TryGetValue(key, out v) ? v : null;
		}

		private static Dictionary<string, string> Attributes(string text)
		{
			Dictionary<string, string> a = new Dictionary<string, string>();
			foreach (Match m in Attr.Matches(text))
			{
				string key = m.Groups[1].Value.ToLowerInvariant();
				string value = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
				if (!a.ContainsKey(key))
				{
					a[key] = WebUtility.HtmlDecode(value);
				}
			}
			return a;
		}
	}
}
