using System;
using Microsoft.Win32;
using AxSHDocVw;


namespace dortefen
{
	public class ChaiText
	{
		string text;
		public string text1;
		public string text2;

		public ChaiText(string l)
		{
			text=l;
		}
		/// <summary>
		/// Finds biao whatever its case and spaces, then cuts the text around the first biao between
		/// the enclosing '&gt;' and '&lt;'; text1 is what precedes the last '&lt;', text2 what
		/// follows the last '&gt;', both as plain text with their entities decoded.
		/// </summary>
		public void chai(string biao)
		{
			// Only the marker is matched without regard to case and spaces; the texts around it stay
			// as written.
			text=System.Text.RegularExpressions.Regex.Replace (text,"<\\s*"+biao.Trim ('<','/','>')+"\\s*/\\s*>",biao,System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			int m,n;
			m=0;n=-1;
			int lb=text.IndexOf (biao);
			if (lb!=-1)
			{
				m=-1;
				for (int i=lb;i>=0;i--)
				{
					if (text[i]=='>')
					{
						m=i;
						break;
					}
				}
				text=text.Substring (m+1,text.Length -m-1);
			}
			lb=text.IndexOf (biao);
			if (lb!=-1)
			{
				m=text.Length ;
				for (int i=lb+biao.Length ;i<text.Length ;i++)
				{
					if (text[i]=='<')
					{
						m=i;
						break;
					}
				}
				text=text.Substring (0,m);
			}
			for (int i=0;i<text.Length ;i++)
			{
				if (text[i]=='<')
				{
					m=i;
				}
				if (text[i]=='>')
				{
					n=i;
				}
			}
			// If no '<' remains, m keeps an earlier value, which may exceed the length and throw.
			text1=System.Net.WebUtility.HtmlDecode (text.Substring (0,m));
			text2=System.Net.WebUtility.HtmlDecode (text.Substring (n+1,text.Length -n-1));
		}
		public string chaifile()
		{
			text=text.ToLower ();
			text=text.Replace ("/","\\");
			// Device home prefixes are removed so only the name relative to the home folder
			// remains.
			text=text.Replace ("\\ipsm\\application data\\home\\","");
			text=text.Replace ("\\storage\\application data\\home\\","");
			text=text.Replace ("\\application data\\home\\","");
			return text;
		}
	}
}
