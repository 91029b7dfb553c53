// Stand-in for Internet Explorer's ActiveX browser control (AxSHDocVw.AxWebBrowser, the SHDocVw
// namespace and mshtml's document), which cannot run under Mono. It navigates for real: a local
// path is read from disk and an http(s) address is fetched with the framework's WebClient. The
// events come in Internet Explorer's order, and the control shows the page's text with its
// addresses as links.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SHDocVw { }

namespace mshtml
{
	public class HTMLBody
	{
		public string innerText;
	}

	public class HTMLDocumentClass
	{
		public HTMLBody body = new HTMLBody();
	}
}

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		public object uRL;
		public bool cancel;
		public DWebBrowserEvents2_BeforeNavigate2Event(object uRL) { this.uRL = uRL; }
	}

	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object uRL;
		public DWebBrowserEvents2_DocumentCompleteEvent(object uRL) { this.uRL = uRL; }
	}

	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object uRL;
		public DWebBrowserEvents2_NavigateComplete2Event(object uRL) { this.uRL = uRL; }
	}

	public class DWebBrowserEvents2_NavigateErrorEvent
	{
		public object uRL;
		public object statusCode;
		public DWebBrowserEvents2_NavigateErrorEvent(object uRL, object statusCode) { this.uRL = uRL; this.statusCode = statusCode; }
	}

	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
	public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);

	public class AxWebBrowser : Control
	{
		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
		public event EventHandler DownloadComplete;

		private RichTextBox view = new RichTextBox();
		private ArrayList history = new ArrayList();
		private int navigation;

		public object Document;

		public AxWebBrowser()
		{
			view.ReadOnly = true;
			view.DetectUrls = true;
			view.Dock = DockStyle.Fill;
			view.LinkClicked += delegate(object sender, LinkClickedEventArgs e) { Navigate(e.LinkText); };
			Controls.Add(view);
		}

		public string FullName
		{
			get { return System.Reflection.Assembly.GetExecutingAssembly().Location; }
		}

		public void Navigate(string url)
		{
			object missing = System.Reflection.Missing.Value;
			Navigate(url, ref missing, ref missing, ref missing, ref missing);
		}

		public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			// A worker thread's navigation runs on the window's own thread, as its events would.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate { Navigate(url); }));
				return;
			}
			DWebBrowserEvents2_BeforeNavigate2Event before = new DWebBrowserEvents2_BeforeNavigate2Event(url);
			if (BeforeNavigate2 != null)
				BeforeNavigate2(this, before);
			if (before.cancel)
				return;
			int thisNavigation = ++navigation;
			string text;
			try
			{
				text = Fetch(url);
			}
			catch (Exception e)
			{
				if (NavigateError != null)
					NavigateError(this, new DWebBrowserEvents2_NavigateErrorEvent(url, e.Message));
				// A handler that navigated elsewhere has replaced this page already.
				if (thisNavigation != navigation)
					return;
				Show("The page cannot be displayed: " + url + "\r\n" + e.Message);
				if (DocumentComplete != null)
					DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(url));
				return;
			}
			history.Add(url);
			Show(text);
			if (DocumentComplete != null)
				DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(url));
			if (thisNavigation == navigation && DownloadComplete != null)
				DownloadComplete(this, EventArgs.Empty);
			if (thisNavigation == navigation && NavigateComplete2 != null)
				NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(url));
		}

		public void GoBack()
		{
			if (history.Count < 2)
				return;
			string previous = (string) history[history.Count - 2];
			history.RemoveRange(history.Count - 2, 2);
			Navigate(previous);
		}

		private void Show(string text)
		{
			mshtml.HTMLDocumentClass document = new mshtml.HTMLDocumentClass();
			document.body.innerText = text;
			Document = document;
			view.Text = text;
		}

		// The page's text as a reader sees it: markup is dropped from HTML, a link keeps its
		// address, and a plain text file stays as it is.
		private static string Fetch(string url)
		{
			string content;
			bool html;
			if (url.StartsWith("http://") || url.StartsWith("https://"))
			{
				WebClient client = new WebClient();
				client.Encoding = System.Text.Encoding.UTF8;
				content = client.DownloadString(url);
				string type = client.ResponseHeaders[HttpResponseHeader.ContentType];
				html = type != null && type.IndexOf("html") >= 0;
			}
			else
			{
				string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
				content = File.ReadAllText(path);
				html = path.EndsWith(".htm") || path.EndsWith(".html");
			}
			if (!html)
				return content;
			content = Regex.Replace(content, "<(script|style|title)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			content = Regex.Replace(content, "<a [^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", "$2 ($1)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			content = Regex.Replace(content, "<(br|/p|/h\\d|/li|/div)[^>]*>", "\r\n", RegexOptions.IgnoreCase);
			content = Regex.Replace(content, "<[^>]*>", "");
			return WebUtility.HtmlDecode(content).Trim();
		}
	}
}
