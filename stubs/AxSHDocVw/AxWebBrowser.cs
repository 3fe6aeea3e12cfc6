// Stand-in for Internet Explorer's ActiveX web browser control (AxSHDocVw.AxWebBrowser):
// a plain control that shows the text of the local page it is given, tags left out, or the
// address when it can't read one.
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class AxWebBrowser : Control, ISupportInitialize
	{
		readonly TextBox page = new TextBox();

		public AxWebBrowser()
		{
			page.Multiline = true;
			page.ReadOnly = true;
			page.ScrollBars = ScrollBars.Vertical;
			page.Dock = DockStyle.Fill;
			Controls.Add(page);
		}

		public AxHost.State OcxState { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string address = Convert.ToString(URL);
			try
			{
				string html = File.ReadAllText(address);
				page.Text = Regex.Replace(Regex.Replace(html, "<[^>]*>", ""), @"\s*\n\s*", Environment.NewLine).Trim();
			}
			catch
			{
				page.Text = address;
			}
		}
	}
}
