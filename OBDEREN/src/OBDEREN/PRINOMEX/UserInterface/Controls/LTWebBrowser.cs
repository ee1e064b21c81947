using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// HTML view of the help and analysis panes. The Internet Explorer control can't be had here, so
	/// the page is shown as its text with the tags stripped. Local files are loaded into the view;
	/// web addresses open in the external browser.
	/// </summary>
	public class LTWebBrowser : UserControl
	{
		private readonly RichTextBox _view;
		private string _documentText = string.Empty;
		private string _niceDocumentText = string.Empty;
		private Uri _url;

		public LTWebBrowser()
		{
			_view = new RichTextBox();
			_view.ReadOnly = true;
			_view.BorderStyle = BorderStyle.None;
			_view.BackColor = SystemColors.Window;
			_view.DetectUrls = true;
			_view.Dock = DockStyle.Fill;
			_view.LinkClicked += view_LinkClicked;
			Controls.Add(_view);
		}

		/// <summary>
		/// Style sheet put into the head of each page shown through NiceDocumentText or SetUrl;
		/// null or empty adds none.
		/// </summary>
		public string CSSText { get; set; }

		/// <summary>
		/// The page as given; DocumentText holds it with CSSText added.
		/// </summary>
		public string NiceDocumentText
		{
			get { return _niceDocumentText; }
			set
			{
				_niceDocumentText = value ?? string.Empty;
				_url = null;
				DocumentText = addStyleSheet(_niceDocumentText);
			}
		}

		public string DocumentText
		{
			get { return _documentText; }
			set
			{
				_documentText = value ?? string.Empty;
				_view.Text = ToPlainText(_documentText);
				_view.Select(0, 0);
			}
		}

		/// <summary>
		/// A file is read and shown; any other address is handed to the external browser and the
		/// view keeps its page.
		/// </summary>
		public void SetUrl(Uri url)
		{
			if (url == null)
				return;
			if (!url.IsAbsoluteUri || !url.IsFile)
			{
				Utils.LaunchExternalUrl(url.OriginalString);
				return;
			}
			string path = url.LocalPath;
			string page = File.Exists(path)
				? File.ReadAllText(path)
				: string.Format("<html><body>Cannot find {0}</body></html>", WebUtility.HtmlEncode(path));
			_url = url;
			_niceDocumentText = page;
			DocumentText = addStyleSheet(page);
		}

		private void view_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			Uri url;
			if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out url) && url.IsFile)
				SetUrl(url);
			else
				Utils.LaunchExternalUrl(e.LinkText);
		}

		private string addStyleSheet(string page)
		{
			if (string.IsNullOrEmpty(CSSText))
				return page;
			string style = "<style type=\"text/css\">" + CSSText + "</style>";
			int head = page.IndexOf("</head>", StringComparison.OrdinalIgnoreCase);
			return head >= 0 ? page.Insert(head, style) : style + page;
		}

		/// <summary>
		/// The text a reader sees: head, scripts, styles and comments dropped, blocks, table rows,
		/// list items and line breaks on their own lines, table cells split by tabs, entities decoded.
		/// </summary>
		private static string ToPlainText(string html)
		{
			const RegexOptions opts = RegexOptions.IgnoreCase | RegexOptions.Singleline;
			string s = Regex.Replace(html, @"<!--.*?-->", "", opts);
			s = Regex.Replace(s, @"<(head|script|style|title)\b[^>]*>.*?</\1\s*>", "", opts);
			s = Regex.Replace(s, @"\s+", " ");
			s = Regex.Replace(s, @"<br\b[^>]*>", "\n", opts);
			s = Regex.Replace(s, @"</?(p|div|table|h[1-6]|ul|ol|dl|pre|blockquote|hr)\b[^>]*>", "\n", opts);
			s = Regex.Replace(s, @"<(tr|li|dt|dd)\b[^>]*>", "\n", opts);
			s = Regex.Replace(s, @"<t[dh]\b[^>]*>", "\t", opts);
			s = Regex.Replace(s, @"<[^>]*>", "", opts);
			s = WebUtility.HtmlDecode(s);
			s = Regex.Replace(s, @" *\n[ \t]*", "\n");
			s = Regex.Replace(s, @"\n{3,}", "\n\n");
			return s.Trim().Replace("\n", Environment.NewLine);
		}
	}
}
