/*
 * Holds a fixed set of named interface colours and moves them between three forms: public Color
 * fields, XML color elements carrying "#RRGGBB" text, and a binary stream of 32-bit ARGB integers.
 * The constructor seeds every field with a hard-coded default. LoadXml or Read then overwrite some
 * or all of the fields, and SaveXml or Write emit them again. ReColor resolves either a "#" hex
 * string or one of the field names to an opaque Color, so callers can refer to a scheme slot by
 * name. Write and Read depend on sharing one field order, while the XML form is matched by name,
 * so element order does not matter on load.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace dortefen
{
	/// <summary>
	/// Each public Color field is one slot of the scheme. Its exact field name is also the string
	/// used as the XML name attribute and as a ReColor key, so renaming a field means renaming the
	/// matching string literals in SaveXml, LoadXml and ReColor as well.
	/// </summary>
	public class homecolor
	{
		/// <summary>
		/// Callers may assign these fields directly, besides the load methods. The declaration
		/// order here is not the order Write and Read use: those place the two HIGHGRAD slots right
		/// after COLOR_HIGHLIGHTTEXT.
		/// </summary>
		public Color COLOR_WINDOW;
		public Color COLOR_STATIC;
		public Color COLOR_WINDOWTEXT;
		public Color COLOR_STATICTEXT;
		public Color COLOR_HIGHLIGHT;
		public Color COLOR_HIGHLIGHTTEXT;
		public Color COLOR_MENU;
		public Color COLOR_MENUTEXT;
		public Color COLOR_GRAYTEXT;
		public Color COLOR_GRADLEFT;
		public Color COLOR_GRADRIGHT;
		public Color COLOR_INTGRADLEFT;
		public Color COLOR_INTGRADRIGHT;
		public Color COLOR_TRAYGRADLEFT;
		public Color COLOR_TRAYGRADRIGHT;
		public Color COLOR_HIGHGRADLEFT;
		public Color COLOR_HIGHGRADRIGHT;
		public Color COLOR_TRAYTEXT;
		public Color COLOR_WINDOWFRAME;
		public Color COLOR_BTNFACE;
		public Color COLOR_BTNTEXT;
		public Color COLOR_SCROLLBAR;
		public Color COLOR_ALERTWINDOW;
		public Color COLOR_ALERTTITLE;
		public Color COLOR_ALERTRULE;
		public Color COLOR_HOMERULE;
		public Color COLOR_HOMETEXT;
		public Color COLOR_HOMEHIGHLIGHT;
		public Color COLOR_HOMEHIGHLIGHTTEXT;
		/// <summary>
		/// Seeds every slot with a built-in default, so the scheme is usable before any load and
		/// keeps these values for slots a load does not touch.
		/// </summary>
		public homecolor(long l)
		{
			// FromArgb(int) takes the top byte as alpha, and these literals have a zero top byte,
			// so every default has alpha 0: 0xFFFFFF becomes ARGB 0x00FFFFFF. R, G and B are
			// unaffected, and those are all that ReturnColor writes. ReColor forces alpha to 255
			// when a colour is looked up.
			COLOR_WINDOW = System.Drawing.Color.FromArgb((int)(0xFFFFFF));
			COLOR_STATIC = System.Drawing.Color.FromArgb((int)(0xFFFFFF));
			COLOR_WINDOWTEXT = System.Drawing.Color.FromArgb((int)(0x000000));
			COLOR_STATICTEXT = System.Drawing.Color.FromArgb((int)(0x000000));
			COLOR_HIGHLIGHT = System.Drawing.Color.FromArgb((int)(0x2A2CC5));
			COLOR_HIGHLIGHTTEXT = System.Drawing.Color.FromArgb((int)(0xFFFFFF));
			COLOR_HIGHGRADLEFT =System.Drawing.Color.FromArgb((int)(0x2A2CC5));
			COLOR_HIGHGRADRIGHT = System.Drawing.Color.FromArgb((int)(0x2A2CC5));
			COLOR_MENU = System.Drawing.Color.FromArgb((int)(0xC7E8FF));
			COLOR_MENUTEXT = System.Drawing.Color.FromArgb((int)(0x000000));
			COLOR_GRAYTEXT = System.Drawing.Color.FromArgb((int)(0x808080));
			COLOR_GRADLEFT = System.Drawing.Color.FromArgb((int)(0xFFFFFF));
			COLOR_GRADRIGHT = System.Drawing.Color.FromArgb((int)(0xC5E3F5));
			COLOR_INTGRADLEFT = System.Drawing.Color.FromArgb((int)(0xFFFFFF));
			COLOR_INTGRADRIGHT = System.Drawing.Color.FromArgb((int)(0xA1D6F5));
			COLOR_TRAYGRADLEFT = System.Drawing.Color.FromArgb((int)(0x1996E7));
			COLOR_TRAYGRADRIGHT = System.Drawing.Color.FromArgb((int)(0x004194));
			COLOR_TRAYTEXT = System.Drawing.Color.FromArgb((int)(0xFFFFFF));
			COLOR_WINDOWFRAME = System.Drawing.Color.FromArgb((int)(0x000000));
			COLOR_BTNFACE = System.Drawing.Color.FromArgb((int)(0x9EDFF7));
			COLOR_BTNTEXT = System.Drawing.Color.FromArgb((int)(0x000000));
			COLOR_SCROLLBAR = System.Drawing.Color.FromArgb((int)(0x91A9E9));
			COLOR_ALERTWINDOW = System.Drawing.Color.FromArgb((int)(0xE3E9F9));
			COLOR_ALERTTITLE = System.Drawing.Color.FromArgb((int)(0x2D5DC7));
			COLOR_ALERTRULE = System.Drawing.Color.FromArgb((int)(0x819AE4));
			COLOR_HOMEHIGHLIGHTTEXT = System.Drawing.Color.FromArgb((int)(0x003484));
			COLOR_HOMETEXT = System.Drawing.Color.FromArgb((int)(0xFFFFFF));
			COLOR_HOMERULE = System.Drawing.Color.FromArgb((int)(0x003B8F));
			COLOR_HOMEHIGHLIGHT = System.Drawing.Color.FromArgb((int)(0x2A2CC5));
		}
		/// <summary>
		///将各项属性保存到xml
		/// </summary>
		public void SaveXml(System.Xml.XmlElement home,System.Xml.XmlDocument l) 
		{
			// The document serves only to create nodes. The scheme element is built in memory and
			// attached to home only at the end, so home is unchanged if an earlier step throws.
			// Calling SaveXml twice on the same home adds a second scheme element, and LoadXml
			// reads only the first, because SelectSingleNode returns the first match.
			XmlElement xec =l.CreateElement("scheme");

			// Each slot becomes a color element with name set to the field name and value set to
			// "#RRGGBB". The name must equal a LoadXml case label exactly, since that switch is
			// case-sensitive. The variable e is reused for every new element.
			XmlElement e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_WINDOW");
			e.SetAttribute("value",ReturnColor(this.COLOR_WINDOW));
			xec.AppendChild(e);


			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_STATIC");
			e.SetAttribute("value",ReturnColor(COLOR_STATIC));
			xec.AppendChild(e);

			e= l.CreateElement("color");
			e.SetAttribute("name","COLOR_WINDOWTEXT");
			e.SetAttribute("value",ReturnColor(COLOR_WINDOWTEXT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_STATICTEXT");
			e.SetAttribute("value",ReturnColor(COLOR_STATICTEXT));
			xec.AppendChild(e);

			e= l.CreateElement("color");
			e.SetAttribute("name","COLOR_HIGHLIGHT");
			e.SetAttribute("value",ReturnColor(COLOR_HIGHLIGHT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_HIGHLIGHTTEXT");
			e.SetAttribute("value",ReturnColor(COLOR_HIGHLIGHTTEXT));
			xec.AppendChild(e);

			// The two HIGHGRAD elements sit here rather than in field declaration order; LoadXml
			// matches by name, so this order has no effect on loading.
			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_HIGHGRADLEFT");
			e.SetAttribute("value",ReturnColor(COLOR_HIGHGRADLEFT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_HIGHGRADRIGHT");
			e.SetAttribute("value",ReturnColor(COLOR_HIGHGRADRIGHT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_MENU");
			e.SetAttribute("value",ReturnColor(COLOR_MENU));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_MENUTEXT");
			e.SetAttribute("value",ReturnColor(COLOR_MENUTEXT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_GRAYTEXT");
			e.SetAttribute("value",ReturnColor(COLOR_GRAYTEXT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_GRADLEFT");
			e.SetAttribute("value",ReturnColor(COLOR_GRADLEFT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_GRADRIGHT");
			e.SetAttribute("value",ReturnColor(COLOR_GRADRIGHT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_INTGRADLEFT");
			e.SetAttribute("value",ReturnColor(COLOR_INTGRADLEFT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_INTGRADRIGHT");
			e.SetAttribute("value",ReturnColor(COLOR_INTGRADRIGHT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_TRAYGRADLEFT");
			e.SetAttribute("value",ReturnColor(COLOR_TRAYGRADLEFT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_TRAYGRADRIGHT");
			e.SetAttribute("value",ReturnColor(COLOR_TRAYGRADRIGHT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_TRAYTEXT");
			e.SetAttribute("value",ReturnColor(COLOR_TRAYTEXT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_WINDOWFRAME");
			e.SetAttribute("value",ReturnColor(COLOR_WINDOWFRAME));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_BTNFACE");
			e.SetAttribute("value",ReturnColor(COLOR_BTNFACE));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_BTNTEXT");
			e.SetAttribute("value",ReturnColor(COLOR_BTNTEXT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_SCROLLBAR");
			e.SetAttribute("value",ReturnColor(COLOR_SCROLLBAR));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_ALERTWINDOW");
			e.SetAttribute("value",ReturnColor(COLOR_ALERTWINDOW));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_ALERTTITLE");
			e.SetAttribute("value",ReturnColor(COLOR_ALERTTITLE));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_ALERTRULE");
			e.SetAttribute("value",ReturnColor(COLOR_ALERTRULE));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_HOMEHIGHLIGHTTEXT");
			e.SetAttribute("value",ReturnColor(COLOR_HOMEHIGHLIGHTTEXT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_HOMETEXT");
			e.SetAttribute("value",ReturnColor(COLOR_HOMETEXT));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_HOMERULE");
			e.SetAttribute("value",ReturnColor(COLOR_HOMERULE));
			xec.AppendChild(e);

			e = l.CreateElement("color");
			e.SetAttribute("name","COLOR_HOMEHIGHLIGHT");
			e.SetAttribute("value",ReturnColor(COLOR_HOMEHIGHLIGHT));
			xec.AppendChild(e);

			// LoadXml looks for the path home, then scheme, then color. It can read this output
			// back only if home is the root element of a document whose root is named home.
			home.AppendChild(xec);
		}

		/// <summary>
		///加载颜色信息从xml
		/// </summary>
		public bool LoadXml(string FileName)
		{
			try
			{
				// Reads the whole file into memory before any slot changes, so a missing or
				// malformed file fails before the fields are touched.
				XmlDocument xd = new XmlDocument();
				xd.Load(FileName);
				// If the root element is not named home, or it has no scheme child,
				// SelectSingleNode returns null. The next call on that null node then throws, and
				// the catch below handles it.
				XmlNode xr = xd.SelectSingleNode("home");
				XmlNode xnde = xr.SelectSingleNode("scheme");
				XmlNodeList xnlist = xnde.SelectNodes("color");
				// Color elements are applied one by one in document order. Unknown names fall
				// through the switch and are ignored, and a slot with no element keeps its current
				// value. If a name appears twice, the later element wins.
				foreach (XmlNode xn in xnlist)
				{
					// GetAttribute returns an empty string for a missing attribute. A missing name
					// matches no case and is skipped, while a missing or non-hex value makes
					// Int32.Parse throw.
					string name  = ((XmlElement)xn).GetAttribute("name");
					string value = ((XmlElement)xn).GetAttribute("value");
					// Matching is exact and case-sensitive: "color_menu" is ignored here, though
					// ReColor would accept it.
					switch(name)
					{
						case "COLOR_WINDOW":
							// TrimStart removes leading '#' characters, and HexNumber parses the
							// rest without a prefix. For example, "#C7E8FF" becomes "C7E8FF" and
							// parses as 0x00C7E8FF, so the slot gets alpha 0 like the constructor
							// defaults. Eight digits such as "FF2A2CC5" parse as a negative int
							// and keep their own alpha byte, and more than eight digits overflow
							// and throw.
							COLOR_WINDOW = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_STATIC":
							COLOR_STATIC = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_WINDOWTEXT":
							COLOR_WINDOWTEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_STATICTEXT":
							COLOR_STATICTEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_HIGHLIGHT":
							COLOR_HIGHLIGHT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_HIGHLIGHTTEXT":
							COLOR_HIGHLIGHTTEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_HIGHGRADLEFT":
							COLOR_HIGHGRADLEFT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_HIGHGRADRIGHT":
							COLOR_HIGHGRADRIGHT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_MENU":
							COLOR_MENU = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_MENUTEXT":
							COLOR_MENUTEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_GRAYTEXT":
							COLOR_GRAYTEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_GRADLEFT":
							COLOR_GRADLEFT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_GRADRIGHT":
							COLOR_GRADRIGHT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_INTGRADLEFT":
							COLOR_INTGRADLEFT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_INTGRADRIGHT":
							COLOR_INTGRADRIGHT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_TRAYGRADLEFT":
							COLOR_TRAYGRADLEFT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_TRAYGRADRIGHT":
							COLOR_TRAYGRADRIGHT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_TRAYTEXT":
							COLOR_TRAYTEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_WINDOWFRAME":
							COLOR_WINDOWFRAME = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_BTNFACE":
							// Same parse as the cases above; only the spacing differs.
							COLOR_BTNFACE = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_BTNTEXT":
							COLOR_BTNTEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_SCROLLBAR":
							COLOR_SCROLLBAR = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_ALERTWINDOW":
							COLOR_ALERTWINDOW = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_ALERTTITLE":
							COLOR_ALERTTITLE = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_ALERTRULE":
							COLOR_ALERTRULE = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_HOMEHIGHLIGHTTEXT":
							COLOR_HOMEHIGHLIGHTTEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_HOMETEXT":
							COLOR_HOMETEXT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_HOMERULE":
							COLOR_HOMERULE = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;
						case "COLOR_HOMEHIGHLIGHT":
							COLOR_HOMEHIGHLIGHT = System.Drawing.Color.FromArgb(Int32.Parse(value.TrimStart( new char[]{'#'}), System.Globalization.NumberStyles.HexNumber));
							break;

					}
				}
				// True means the file parsed and every recognised color element was applied. It
				// does not mean every slot appeared in the file.
				return true;
			}
			catch(Exception e)
			{
				// Any failure, from a missing file to a bad hex value, is shown to the user and
				// reported as false. Slots assigned before the failing element keep their new
				// values, so the scheme can be left partly loaded.
				MessageBox.Show(e.ToString(),"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		///根据字符串转换到颜色
		/// </summary>
		public Color ReColor(string ls)
		{
			// new Color() is Color.Empty, whose ARGB value is 0. A name matching no case leaves it
			// unchanged, and the final step turns it into opaque black, 0xFF000000.
			Color cl = new Color();
			// Indexing the first character throws for an empty string, and a null argument throws
			// as well. A leading '#' selects hex parsing; anything else is treated as a slot name.
			if(ls[0]=='#')
			{
				// For example, "#2A2CC5" parses to 0x002A2CC5, and the final FromArgb(255, cl)
				// turns it into 0xFF2A2CC5. A non-hex tail makes Int32.Parse throw, and nothing in
				// this method catches it.
				cl=System.Drawing.Color.FromArgb(Int32.Parse(ls.TrimStart(new char[]{'#'}),System.Globalization.NumberStyles.HexNumber));
			}
			else
			{
				// Upper-casing first makes the name lookup case-insensitive, unlike LoadXml. For
				// example, "color_menu" resolves to COLOR_MENU and, with the defaults, gives
				// 0xFFC7E8FF.
				switch(ls.ToUpper())
				{
					case "COLOR_WINDOW":
						cl = COLOR_WINDOW;
						break;
					case "COLOR_STATIC":
						cl = COLOR_STATIC;
						break;
					case "COLOR_WINDOWTEXT":
						cl = COLOR_WINDOWTEXT;
						break;
					case "COLOR_STATICTEXT":
						cl = COLOR_STATICTEXT;
						break;
					case "COLOR_HIGHLIGHT":
						cl = COLOR_HIGHLIGHT;
						break;
					case "COLOR_HIGHLIGHTTEXT":
						cl = COLOR_HIGHLIGHTTEXT;
						break;
					case "COLOR_HIGHGRADLEFT":
						cl = COLOR_HIGHGRADLEFT;
						break;
					case "COLOR_HIGHGRADRIGHT":
						cl = COLOR_HIGHGRADRIGHT;
						break;
					case "COLOR_MENU":
						cl = COLOR_MENU;
						break;
					case "COLOR_MENUTEXT":
						cl = COLOR_MENUTEXT;
						break;
					case "COLOR_GRAYTEXT":
						cl = COLOR_GRAYTEXT;
						break;
					case "COLOR_GRADLEFT":
						cl = COLOR_GRADLEFT;
						break;
					case "COLOR_GRADRIGHT":
						cl = COLOR_GRADRIGHT;
						break;
					case "COLOR_INTGRADLEFT":
						cl = COLOR_INTGRADLEFT;
						break;
					case "COLOR_INTGRADRIGHT":
						cl = COLOR_INTGRADRIGHT;
						break;
					case "COLOR_TRAYGRADLEFT":
						cl = COLOR_TRAYGRADLEFT;
						break;
					case "COLOR_TRAYGRADRIGHT":
						cl = COLOR_TRAYGRADRIGHT;
						break;
					case "COLOR_TRAYTEXT":
						cl = COLOR_TRAYTEXT;
						break;
					case "COLOR_WINDOWFRAME":
						cl = COLOR_WINDOWFRAME;
						break;
					case "COLOR_BTNFACE":
						cl = COLOR_BTNFACE;
						break;
					case "COLOR_BTNTEXT":
						cl = COLOR_BTNTEXT;
						break;
					case "COLOR_SCROLLBAR":
						cl = COLOR_SCROLLBAR;
						break;
					case "COLOR_ALERTWINDOW":
						cl = COLOR_ALERTWINDOW;
						break;
					case "COLOR_ALERTTITLE":
						cl = COLOR_ALERTTITLE;
						break;
					case "COLOR_ALERTRULE":
						cl = COLOR_ALERTRULE;
						break;
					case "COLOR_HOMEHIGHLIGHTTEXT":
						cl = COLOR_HOMEHIGHLIGHTTEXT;
						break;
					case "COLOR_HOMETEXT":
						cl = COLOR_HOMETEXT;
						break;
					case "COLOR_HOMERULE":
						cl = COLOR_HOMERULE;
						break;
					case "COLOR_HOMEHIGHLIGHT":
						cl = COLOR_HOMEHIGHLIGHT;
						break;	
				}
			}
			// Whatever the source, the result has alpha 255. The alpha-0 values kept by the
			// constructor and LoadXml come out opaque here, with R, G and B unchanged. Color is a
			// struct, so the caller holds its own value, and later changes to the slot do not
			// affect it.
			return System.Drawing.Color.FromArgb(255,cl);
		}

		/// <summary>
		///将各项属性保存到二进制
		/// </summary>
		public void Write(BinaryWriter w)
		{
			// Writes each slot as a 4-byte Int32 from ToArgb, alpha included, in a fixed order: 29
			// values, 116 bytes in all. Read consumes the same order, and nothing in the stream
			// records a count or which slot a value belongs to. Any slot added, removed or moved
			// must change in both methods together, or every later value lands in the wrong slot.
			w.Write(COLOR_WINDOW.ToArgb());
			w.Write(COLOR_STATIC.ToArgb());
			w.Write(COLOR_WINDOWTEXT.ToArgb());
			w.Write(COLOR_STATICTEXT.ToArgb());
			w.Write(COLOR_HIGHLIGHT.ToArgb());
			w.Write(COLOR_HIGHLIGHTTEXT.ToArgb());
			w.Write(COLOR_HIGHGRADLEFT.ToArgb());
			w.Write(COLOR_HIGHGRADRIGHT.ToArgb());
			w.Write(COLOR_MENU.ToArgb());
			w.Write(COLOR_MENUTEXT.ToArgb());
			w.Write(COLOR_GRAYTEXT.ToArgb());
			w.Write(COLOR_GRADLEFT.ToArgb());
			w.Write(COLOR_GRADRIGHT.ToArgb());
			w.Write(COLOR_INTGRADLEFT.ToArgb());
			w.Write(COLOR_INTGRADRIGHT.ToArgb());
			w.Write(COLOR_TRAYGRADLEFT.ToArgb());
			w.Write(COLOR_TRAYGRADRIGHT.ToArgb());
			w.Write(COLOR_TRAYTEXT.ToArgb());
			w.Write(COLOR_WINDOWFRAME.ToArgb());
			w.Write(COLOR_BTNFACE.ToArgb());
			w.Write(COLOR_BTNTEXT.ToArgb());
			w.Write(COLOR_SCROLLBAR.ToArgb());
			w.Write(COLOR_ALERTWINDOW.ToArgb());
			w.Write(COLOR_ALERTTITLE.ToArgb());
			w.Write(COLOR_ALERTRULE.ToArgb());
			w.Write(COLOR_HOMEHIGHLIGHTTEXT.ToArgb());
			w.Write(COLOR_HOMETEXT.ToArgb());
			w.Write(COLOR_HOMERULE.ToArgb());
			w.Write(COLOR_HOMEHIGHLIGHT.ToArgb());

		}

		/// <summary>
		///颜色转换成字符串
		/// </summary>
		public string ReturnColor(Color l)
		{
			// Builds "#" followed by two upper-case hex digits each for R, G and B; alpha is
			// dropped. X2 pads, so R = 10 writes "0A" and the result is always seven characters.
			// For example, the COLOR_MENU default with R=0xC7, G=0xE8, B=0xFF gives "#C7E8FF",
			// which LoadXml parses back to the same RGB with alpha 0.
			return "#"+l.R.ToString("X2")+l.G.ToString("X2")+l.B.ToString("X2");
		}

		/// <summary>
		///从二进制读取各项属性
		/// </summary>
		public void Read(BinaryReader r)
		{
			// The single int is reused for each value. Reads must follow Write's order exactly,
			// because position alone decides which slot a value fills.
			int l;
			// ReadInt32 throws EndOfStreamException when fewer than four bytes remain, and nothing
			// here catches it. Slots read before that keep their new values, and the rest keep
			// their old ones.
			l = r.ReadInt32();
			// FromArgb(int) restores the full ARGB value, so alpha survives a Write and Read round
			// trip. The XML form keeps only RGB.
			COLOR_WINDOW = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_STATIC = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_WINDOWTEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_STATICTEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_HIGHLIGHT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_HIGHLIGHTTEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_HIGHGRADLEFT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_HIGHGRADRIGHT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_MENU = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_MENUTEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_GRAYTEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_GRADLEFT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_GRADRIGHT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_INTGRADLEFT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_INTGRADRIGHT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_TRAYGRADLEFT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_TRAYGRADRIGHT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_TRAYTEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_WINDOWFRAME = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_BTNFACE = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_BTNTEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_SCROLLBAR = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_ALERTWINDOW = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_ALERTTITLE = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_ALERTRULE = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_HOMEHIGHLIGHTTEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_HOMETEXT = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			COLOR_HOMERULE = System.Drawing.Color.FromArgb(l);
			l = r.ReadInt32();
			// COLOR_HOMEHIGHLIGHT is also last in Write. After this read the reader sits 116 bytes
			// past where it started, ready for whatever data the caller stored after the scheme.
			COLOR_HOMEHIGHLIGHT = System.Drawing.Color.FromArgb(l);	}

	}
}
