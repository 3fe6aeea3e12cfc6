using System;
using System.IO;
using System.Xml;
using System.Diagnostics;

namespace dortefen
{
	public class setupxml
	{
		public setupxml()
		{
		}
		private string t;
		/// <summary>
		/// This works in a temp folder under the current directory, while Form1 uses the folder
		/// beside the executable. The two coincide only when those directories are the same. cabarc
		/// "x" first extracts _setup.xml alone.
		/// </summary>
		public string openhme(string fn)
		{
			t="";
			Process GsCmdExec=new Process();
			GsCmdExec.StartInfo.FileName =Directory.GetCurrentDirectory()+"\\cabarc.exe";
			GsCmdExec.StartInfo.Arguments ="x \""+fn+"\" "+Directory.GetCurrentDirectory()+"\\temp\\ _setup.xml";
			GsCmdExec.Start();
			GsCmdExec.WaitForExit();
			StreamReader sr=new StreamReader(Directory.GetCurrentDirectory()+"\\temp\\_setup.xml");
			string hs,st;
			hs=sr.ReadToEnd();
			sr.Close();
			int hh1,hh2;
			// Only a CDATA section after position 0 is found. The returned value is the setup
			// path, a '?', and the CDATA content.
			hh1=hs.IndexOf("<![CDATA[");
			if (hh1>0)
			{
				hh2=hs.IndexOf("]]>");
				t=Directory.GetCurrentDirectory()+"\\temp\\_setup.xml";
				return t+"?"+hs.Substring(hh1+9,hh2-hh1-9);
			}
			XmlDocument xmlDoc1=new XmlDocument();
			xmlDoc1.XmlResolver=null;
			xmlDoc1.LoadXml(hs);
			XmlElement rootNode= (XmlElement)xmlDoc1.SelectSingleNode("wap-provisioningdoc");
			XmlNodeList xnl =rootNode.SelectNodes("characteristic");
			foreach (XmlNode mynode in xnl)
			{
				st=((XmlElement)mynode).GetAttribute("type");
				if (st=="FileOperation") 
				{
					xnl = mynode.SelectNodes("characteristic");
					foreach (XmlNode mynode1 in xnl)
					{
						// Only the first child's type is kept, and it names the file extracted
						// next.
						st=((XmlElement)mynode1).GetAttribute("type");
						break;
					}

					GsCmdExec.StartInfo.FileName =Directory.GetCurrentDirectory()+"\\cabarc.exe";
					GsCmdExec.StartInfo.Arguments ="x \""+fn+"\" "+Directory.GetCurrentDirectory()+"\\temp\\ \""+st.Replace("\"","")+"\"";
					GsCmdExec.Start();
					GsCmdExec.WaitForExit();
					UpCharacteristic(mynode);
				}
			}
			xmlDoc1.Save(Directory.GetCurrentDirectory()+"\\temp\\_setup.xml");
			GsCmdExec.StartInfo.FileName =Directory.GetCurrentDirectory()+"\\cabarc.exe";
			// cabarc "n" recreates the cabinet at fn from the temp folder, replacing the opened
			// file. t is still empty on this path, so the caller receives an empty string.
			GsCmdExec.StartInfo.Arguments ="n \""+fn+"\" "+Directory.GetCurrentDirectory()+"\\temp ";
			GsCmdExec.Start();
			GsCmdExec.WaitForExit();
			return t;
		}
		/// <summary>
		/// This walks every nested characteristic. Install and Unchanged entries whose type fails
		/// isHomeLp get the full temp folder path prefixed. The translation attribute is removed
		/// and added again, so it ends up after type.
		/// </summary>
		private void UpCharacteristic(XmlNode rootNode)
		{
			string st;
			XmlNodeList xnl =rootNode.SelectNodes("characteristic");
			foreach (XmlNode mynode in xnl)
			{
				st=((XmlElement)mynode).GetAttribute("translation");
				if (st=="install") 
				{
					((XmlElement)mynode).RemoveAttribute("translation");
					st=((XmlElement)mynode).GetAttribute("type");
					if (!isHomeLp(st))
					{
						((XmlElement)mynode).SetAttribute("type",GetDirectoryName(Directory.GetCurrentDirectory()+"\\temp")+"\\"+st);
					}
					((XmlElement)mynode).SetAttribute("translation","install");
				}
				else if (st=="Unchanged")
				{
					((XmlElement)mynode).RemoveAttribute("translation");
					st=((XmlElement)mynode).GetAttribute("type");
					if (!isHomeLp(st))
					{
						((XmlElement)mynode).SetAttribute("type",GetDirectoryName(Directory.GetCurrentDirectory()+"\\temp")+"\\"+st);
					}
					((XmlElement)mynode).SetAttribute("translation","Unchanged");
				}
				UpCharacteristic(mynode);
			}
		}
		private string GetDirectoryName(string fn)
		{
			// FullName turns the folder path into an absolute, normalised one.
			DirectoryInfo d =new DirectoryInfo(fn);
			return d.FullName;
		}
		private bool isHomeLp(string strpath)
		{
			return true;
		}
	}
}
