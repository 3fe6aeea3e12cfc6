/*
 * Settings for an icon bar plugin element in the same home XML: colors, border, transparency and
 * whether the background uses the title gradient. It is built either from fixed defaults or from a
 * plugdef plus the tray gradient colors of a homecolor, and the second way turns Titlebg off.
 * Neither the XML nor the binary methods save or load leftcolor and rightcolor, so they keep their
 * constructor values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace dortefen
{
	public class plugico
	{
		public Color bgcolor;
		public Color fgcolor;
		public Color b_bordercolor;
		public Color leftcolor;
		public Color rightcolor;
		public long b_borderWidth;
		public bool Tbg;
		public bool Titlebg;
		public plugico()
		{
			this.bgcolor=Color.FromArgb(255,0,0,255);
			this.fgcolor=Color.FromArgb(255,255,255,255);
			this.leftcolor=Color.FromArgb(255,25,150,231);
			this.rightcolor=Color.FromArgb(255,0,65,148);
			this.b_bordercolor=Color.FromArgb(255,0,0,0);
			this.b_borderWidth=1;
			this.Tbg=false;
			this.Titlebg=true;

		}
		public plugico(plugdef def,homecolor lc)
		{
			this.bgcolor=def.bgcolor;
			this.fgcolor=def.fgcolor;
			this.leftcolor=lc.COLOR_TRAYGRADLEFT;
			this.rightcolor=lc.COLOR_TRAYGRADRIGHT;
			this.b_bordercolor=def.b_bordercolor;
			this.b_borderWidth=def.b_borderWidth;
			this.Tbg=def.Tbg;
			this.Titlebg=false;
		}
		/// <summary>
		/// Builds a plugin element with a fixed clsid, the name icobar and a height of 20. It holds
		/// a background child and an iconbar child that carries fgcolor.
		/// </summary>
		public void SaveXml(XmlElement home,XmlDocument xmlDoc,homecolor lc)
		{
			XmlElement icoelem= xmlDoc.CreateElement("plugin"); 
			icoelem.SetAttribute("clsid","{837FC251-FE69-43ad-84E0-EBCEDEBA0884}"); 
			icoelem.SetAttribute("name","icobar"); 
			icoelem.SetAttribute("height","20"); 
			XmlElement childelem= xmlDoc.CreateElement("background"); 
			if (this.Titlebg)
			{
				childelem.SetAttribute("gradient","title");
			}
			if (this.Tbg)
			{
				childelem.SetAttribute("bgcolor","transparent");
			}
			else
			{
				childelem.SetAttribute("bgcolor",lc.ReturnColor(this.bgcolor)); 
			}
			childelem.SetAttribute("b-border-color",lc.ReturnColor(this.b_bordercolor)); 
			childelem.SetAttribute("b-border-width",this.b_borderWidth.ToString()); 
			icoelem.AppendChild(childelem); 
			childelem= xmlDoc.CreateElement("iconbar"); 
			childelem.SetAttribute("fgcolor",lc.ReturnColor(this.fgcolor)); 
			icoelem.AppendChild(childelem); 
			home.AppendChild(icoelem); 
		}
		/// <summary>
		/// Walks every child of xe; if an element name repeats, the later one wins. Unlike the
		/// other attributes, a missing gradient resets Titlebg to false instead of keeping it.
		/// Errors show a message box and return false, and fields already set stay changed.
		/// </summary>
		public bool LoadXml(XmlNode xe,homecolor lc)
		{
			try
			{
				if (xe.HasChildNodes)
				{
					foreach(XmlNode xns in xe.ChildNodes)
					{
						if (xns.Name.ToLower()=="background")
						{
							string r=((XmlElement)xns).GetAttribute("gradient");
							if (r!="")
							{
								if (r.ToLower()=="title")
								{
									this.Titlebg=true;
								}
								else
								{
									this.Titlebg=false;
								}
							}
							else
							{
								this.Titlebg=false;
							}
							r=((XmlElement)xns).GetAttribute("bgcolor");
							if (r!="")
							{
								if (r=="transparent")
								{
									this.Tbg=true;
								}
								else
								{
									this.Tbg=false;
									this.bgcolor=lc.ReColor(r);
								}
							}
							r=((XmlElement)xns).GetAttribute("b-border-color");
							if (r!="")
							{
								this.b_bordercolor=lc.ReColor(r);
							}
							r=((XmlElement)xns).GetAttribute("b-border-width");
							if (r!="")
							{
								// As in plugdef, the value is parsed as a float and truncated, so
								// "1.9" gives 1.
								this.b_borderWidth=(long)float.Parse(r);
							}
						}
						if (xns.Name.ToLower()=="iconbar")
						{
							string r=((XmlElement)xns).GetAttribute("fgcolor");
							if (r!="")
							{
								this.fgcolor=lc.ReColor(r);
							}
						}

					}
				}
				return true;
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.ToString(),"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		/// <summary>
		/// The field order must match Read exactly, because the binary stream has no names or
		/// markers.
		/// </summary>
		public void Write(BinaryWriter w)
		{
			w.Write(bgcolor.ToArgb());
			w.Write(fgcolor.ToArgb());
			w.Write(b_bordercolor.ToArgb());
			w.Write(b_borderWidth);
			w.Write(Tbg);
			w.Write(Titlebg);
		}
		public void Read(BinaryReader r)
		{
			int at=r.ReadInt32();
			this.bgcolor=Color.FromArgb(at);
			at=r.ReadInt32();
			this.fgcolor=Color.FromArgb(at);
			at=r.ReadInt32();
			this.b_bordercolor=Color.FromArgb(at);
			this.b_borderWidth=r.ReadInt64();
			this.Tbg=r.ReadBoolean();
			this.Titlebg=r.ReadBoolean();
		}
	}
}
