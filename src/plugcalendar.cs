/*
 * Holds the settings of a calendar plugin entry and moves them between three forms: a background
 * and border, a selected-state look, and three optional text labels for subject, time and
 * location. SaveXml appends a plugin element built from the fields. LoadXml reads such an element
 * back and turns on only the labels whose markup contains their placeholder tag. Write and Read
 * store the same fields in a fixed binary order, so the two must change together. Colors pass
 * through homecolor's ReturnColor and ReColor for XML and through ToArgb integers for binary. The
 * subject label's selected-state font and color fields are shared by all three labels.
 */
using System;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Windows.Forms;
namespace dortefen
{
	/// <summary>
	/// All state lives in plain public fields with no validation; the only clamp anywhere is
	/// LoadXml capping Height at 200.
	/// </summary>
	public class plugcalendar
	{
		#region 数据

		/// <summary>
		/// Row height, written as the plugin's height attribute. Both constructors start it at 32,
		/// and LoadXml truncates a parsed value and caps it at 200.
		/// </summary>
		public long Height; //当前高度

		public Color bgcolor; //背景颜色
		/// <summary>
		/// Gradient end colors. Only the constructors set them; SaveXml, LoadXml, Write and Read
		/// never touch them, so they are not persisted.
		/// </summary>
		public Color leftcolor; //渐变颜色
		public Color rightcolor; //渐变颜色
		/// <summary>
		/// When true, SaveXml writes the transparent keyword instead of bgcolor. The default
		/// constructor overrides this initializer's false with true.
		/// </summary>
		public bool Tbg = false; //透明背景
		/// <summary>
		/// Written as gradient="title" on the background element. LoadXml sets it only when that
		/// attribute equals title, ignoring case.
		/// </summary>
		public bool Titlebg = false; //是否标题渐变底色
		public long b_borderWidth = 1L; //边框
		public Color b_bordercolor = Color.FromArgb(255, 0, 59, 143); //边框颜色

		public Color SelBgcolor = Color.FromArgb(255, 42, 44, 197); //聚焦背景
		public bool SelTbg = true; //透明聚焦背景
		/// <summary>
		/// When not null, SaveXml emits a bgimage path named from lp, and Write embeds the bitmap
		/// as JPEG bytes.
		/// </summary>
		public Bitmap SelBmp = null; //聚焦背景图片
		//主题
		public bool showsubject = true; //是否显示主题
		public long subjectx = 2; //显示位置
		public long subjecty = 2; //显示位置
		public bool subjectbold = false;
		public long subjectfontsize = 14; //大小
		public string subjectfontname = "nina"; //字体 
		public bool subjectleft = true; //是否左对齐(默认)
		public Color subjectcolor = Color.FromArgb(255, 255, 255, 255); //颜色
		/// <summary>
		/// The four *sel fields describe the selected-state format. Time and location have none of
		/// their own and reuse these subject fields.
		/// </summary>
		public bool subjectboldsel = false;
		public long subjectfontsizesel = 14; //大小
		public string subjectfontnamesel = "nina"; //字体 
		public Color subjectcolorsel = Color.FromArgb(255, 255, 255, 255); //颜色
		/// <summary>
		/// Literal text placed before the &lt;subject/&gt; placeholder inside the label's text
		/// element; subjecttext1 goes after it.
		/// </summary>
		public string subjecttext = ""; //附加文本
		public string subjecttext1 = ""; //附加文本
		//时间
		public bool showtime = true; //是否显示时间
		public long timex = 2; //显示位置
		public long timey = 17; //显示位置
		public bool timebold = false;
		public long timefontsize = 14; //大小
		public Color timecolor = Color.FromArgb(255, 255, 255, 255); //颜色
		public bool timeleft = true; //是否左对齐(默认)
		public string timefontname = "nina"; //字体 
		public string timetext = ""; //附加文本
		public string timetext1 = ""; //附加文本
		//地点
		public bool showlocation = true; //是否显示地点
		public long locationx = 2; //显示位置
		public long locationy = 32; //显示位置
		public bool locationbold = false;
		public long locationfontsize = 14; //大小
		public Color locationcolor = Color.FromArgb(255, 255, 255, 255); //颜色
		public bool locationleft = true; //是否左对齐(默认)
		public string locationfontname = "nina"; //字体 
		public string locationtext = ""; //附加文本
		public string locationtext1 = ""; //附加文本
		/// <summary>
		/// Four-digit tag set by the constructors. It prefixes the selected background image name
		/// and survives Write and Read, but LoadXml never changes it.
		/// </summary>
		public string lp = "";
		#endregion

		/// <summary>
		/// Repeats the field initializers, except that Tbg becomes true, and then seeds lp.
		/// </summary>
		public plugcalendar()
		{
			Height = 32L;

			bgcolor = Color.FromArgb(255, 0, 0, 255); //背景颜色
			SelBgcolor = Color.FromArgb(255, 42, 44, 197); //聚焦背景
			b_bordercolor = Color.FromArgb(255, 0, 59, 143); //边框颜色
			b_borderWidth = 1L; //边框
			Tbg = true; //透明背景
			Titlebg = false; //是否标题渐变底色
			SelTbg = true; //透明聚焦背景
			SelBmp = null; //聚焦背景图片
			//主题
			showsubject = true; //是否显示主题
			subjectx = 2; //显示位置
			subjecty = 2; //显示位置
			subjectbold = false;
			subjectfontsize = 14; //大小
			subjectcolor = Color.FromArgb(255, 255, 255, 255); //颜色
			subjectleft = true; //是否左对齐(默认)
			subjectfontname = "nina"; //字体
			subjectboldsel = false;
			subjectfontsizesel = 14; //大小
			subjectfontnamesel = "nina"; //字体 
			subjectcolorsel = Color.FromArgb(255, 255, 255, 255); //颜色
			subjecttext = ""; //附加文本
			subjecttext1 = ""; //附加文本
			//时间
			showtime = true; //是否显示时间
			timex = 2; //显示位置
			timey = 17; //显示位置
			timebold = false;
			timefontsize = 14; //大小
			timecolor = Color.FromArgb(255, 255, 255, 255); //颜色
			timeleft = true; //是否左对齐(默认)
			timefontname = "nina"; //字体
			timetext = ""; //附加文本
			timetext1 = ""; //附加文本
			//地点
			showlocation = true; //是否显示地点
			locationx = 2; //显示位置
			locationy = 32; //显示位置
			locationbold = false;
			locationfontsize = 14L; //大小
			locationcolor = Color.FromArgb(255, 255, 255, 255); //颜色
			locationleft = true; //是否左对齐(默认)
			locationfontname = "nina"; //字体 
			locationtext = ""; //附加文本
			locationtext1 = ""; //附加文本
			leftcolor = Color.FromArgb(255, 25, 150, 231); //渐变颜色
			rightcolor = Color.FromArgb(255, 0, 65, 148); //渐变颜色
			Random rnd = new Random();
			// Next's upper bound is exclusive, so the tag runs from 0000 to 9998. D4 pads with
			// zeros, so 42 gives "0042".
			lp = rnd.Next(0, 9999).ToString("D4");
		}

		/// <summary>
		/// Seeds the look from a plugdef style l and a homecolor palette lc. All three labels take
		/// fonts and weight from l, text colors use l.fgcolor, the selected text color uses
		/// l.Selectbgcolor, and the gradient uses the palette's tray colors. Subject and location
		/// follow l.fontleft for alignment, while time is fixed left. Positions and texts match the
		/// parameterless constructor.
		/// </summary>
		public plugcalendar(plugdef l, homecolor lc)
		{
			Height = 32L;

			bgcolor = l.bgcolor; //背景颜色
			// The selected background takes the style's foreground color. Because SelTbg is forced
			// true below, that color is not written out until SelTbg is cleared.
			SelBgcolor = l.fgcolor; //聚焦背景
			b_bordercolor = l.b_bordercolor; //边框颜色
			b_borderWidth = l.b_borderWidth; //边框
			Tbg = l.Tbg; //透明背景
			Titlebg = false; //是否标题渐变底色
			SelTbg = true; //透明聚焦背景
			SelBmp = null; //聚焦背景图片
			//主题
			showsubject = true; //是否显示主题
			subjectx = 2; //显示位置
			subjecty = 2; //显示位置
			subjectbold = l.fontWeight;
			subjectfontsize = l.fontSize; //大小
			subjectcolor = l.fgcolor; //颜色
			subjectleft = l.fontleft; //是否左对齐(默认)
			subjectfontname = l.fontname; //字体
			subjectboldsel = l.fontWeight;
			subjectfontsizesel = l.fontSize; //大小
			subjectcolorsel = l.Selectbgcolor; //颜色
			subjectfontnamesel = l.fontname; //字体 
			subjecttext = ""; //附加文本
			subjecttext1 = ""; //附加文本
			//时间
			showtime = true; //是否显示时间
			timex = 2; //显示位置
			timey = 17; //显示位置
			timebold = l.fontWeight;
			timefontsize = l.fontSize; //大小
			timecolor = l.fgcolor; //颜色
			timeleft = true; //是否左对齐(默认)
			timefontname = l.fontname; //字体
			timetext = ""; //附加文本
			timetext1 = ""; //附加文本
			//地点
			showlocation = true; //是否显示地点
			locationx = 2; //显示位置
			locationy = 32; //显示位置
			locationbold = l.fontWeight;
			locationfontsize = l.fontSize; //大小
			locationcolor = l.fgcolor; //颜色
			locationleft = l.fontleft; //是否左对齐(默认)
			locationfontname = l.fontname; //字体 
			locationtext = ""; //附加文本
			locationtext1 = ""; //附加文本
			leftcolor = lc.COLOR_TRAYGRADLEFT; //渐变颜色
			rightcolor = lc.COLOR_TRAYGRADRIGHT; //渐变颜色
			Random rnd = new Random();
			lp = rnd.Next(0, 9999).ToString("D4");
		}

		/// <summary>
		/// Builds one plugin element in document l and appends it to home. Children come out in a
		/// fixed order: background with its selected format nested inside, then the subject, time
		/// and location labels whose show flag is set. Each label holds its selected format before
		/// its text element.
		/// </summary>
		public void SaveXml(XmlElement home, XmlDocument l, homecolor lc)
		{
			XmlElement xe = l.CreateElement("plugin");
			xe.SetAttribute("clsid", "{865A354A-4A96-4687-B001-C155DC0DBE76}");
			xe.SetAttribute("name", "calendar");
			xe.SetAttribute("height", Height.ToString());
			XmlElement bm = l.CreateElement("background");
			if (Titlebg)
			{
				bm.SetAttribute("gradient", "title");
			}
			// The transparent keyword replaces the color, so bgcolor is not written at all when
			// Tbg is set. LoadXml restores Tbg from this keyword.
			if (Tbg)
			{
				bm.SetAttribute("bgcolor", "transparent");
			}
			else
			{
				bm.SetAttribute("bgcolor", lc.ReturnColor(bgcolor));
			}
			bm.SetAttribute("b-border-color", lc.ReturnColor(b_bordercolor));
			bm.SetAttribute("b-border-width", b_borderWidth.ToString());
			XmlElement cha = l.CreateElement("format");
			cha.SetAttribute("state", "selected");
			if (SelTbg)
			{
				cha.SetAttribute("bgcolor", "transparent");
			}
			else
			{
				cha.SetAttribute("bgcolor", lc.ReturnColor(SelBgcolor));
			}
			if (SelBmp != null)
			{
				// Only a path is written, made of the folder, lp and cal.jpg; for example, lp
				// "0042" yields a name ending in 0042cal.jpg. This method does not save the bitmap
				// itself.
				cha.SetAttribute("bgimage", "\\ipsm\\application data\\home\\" + lp + "cal.jpg");
			}
			// The selected format is nested inside background, which is where LoadXml looks for
			// it, as background's first child.
			bm.AppendChild(cha);

			xe.AppendChild(bm);
			if (showsubject) //主题
			{
				bm = l.CreateElement("label");
				bm.SetAttribute("font-face", subjectfontname);
				bm.SetAttribute("font-size", subjectfontsize.ToString());
				if (!subjectbold)
				{
					bm.SetAttribute("font-weight", "normal");
				}
				else
				{
					bm.SetAttribute("font-weight", "bold");
				}
				if (subjectleft)
				{
					bm.SetAttribute("halign", "left");
				}
				else
				{
					bm.SetAttribute("halign", "right");
				}
				bm.SetAttribute("fgcolor", lc.ReturnColor(subjectcolor));
				bm.SetAttribute("x", subjectx.ToString());
				bm.SetAttribute("y", subjecty.ToString());
				// The selected format carries only font and color; it has no position or
				// alignment.
				cha = l.CreateElement("format");
				cha.SetAttribute("state", "selected");
				cha.SetAttribute("font-face", subjectfontnamesel);
				cha.SetAttribute("font-size", subjectfontsizesel.ToString());
				if (!subjectboldsel)
				{
					cha.SetAttribute("font-weight", "normal");
				}
				else
				{
					cha.SetAttribute("font-weight", "bold");
				}
				cha.SetAttribute("fgcolor", lc.ReturnColor(subjectcolorsel));
				
				bm.AppendChild(cha);
				cha = l.CreateElement("text");
				// The texts are escaped, so a "<" or "&" in them stays plain text around the
				// <subject/> element.
				cha.InnerXml = System.Security.SecurityElement.Escape(subjecttext) + "<subject/>" + System.Security.SecurityElement.Escape(subjecttext1);
				bm.AppendChild(cha);

				xe.AppendChild(bm);
			}
			if (showtime) //时间
			{
				bm = l.CreateElement("label");
				bm.SetAttribute("font-face", timefontname);
				bm.SetAttribute("font-size", timefontsize.ToString());
				if (!timebold)
				{
					bm.SetAttribute("font-weight", "normal");
				}
				else
				{
					bm.SetAttribute("font-weight", "bold");
				}

				if (timeleft)
				{
					bm.SetAttribute("halign", "left");
				}
				else
				{
					bm.SetAttribute("halign", "right");
				}
				bm.SetAttribute("fgcolor", lc.ReturnColor(timecolor));
				bm.SetAttribute("x", timex.ToString());
				bm.SetAttribute("y", timey.ToString());
				cha = l.CreateElement("format");
				cha.SetAttribute("state", "selected");
				// The time label's selected format is taken from the subject's selected-state
				// fields, since no time-specific ones exist.
				cha.SetAttribute("font-face", subjectfontnamesel);
				cha.SetAttribute("font-size", subjectfontsizesel.ToString());
				if (!subjectboldsel)
				{
					cha.SetAttribute("font-weight", "normal");
				}
				else
				{
					cha.SetAttribute("font-weight", "bold");
				}
				cha.SetAttribute("fgcolor", lc.ReturnColor(subjectcolorsel));
				
				bm.AppendChild(cha);
				cha = l.CreateElement("text");
				// The bare <time/> placeholder is what LoadXml searches the label markup for to
				// turn showtime back on.
				cha.InnerXml = System.Security.SecurityElement.Escape(timetext) + "<time/>" + System.Security.SecurityElement.Escape(timetext1);
				bm.AppendChild(cha);

				xe.AppendChild(bm);
			}
			if (showlocation) //地点
			{
				bm = l.CreateElement("label");
				bm.SetAttribute("font-face", locationfontname);
				bm.SetAttribute("font-size", locationfontsize.ToString());
				if (!locationbold)
				{
					bm.SetAttribute("font-weight", "normal");
				}
				else
				{
					bm.SetAttribute("font-weight", "bold");
				}
				if (locationleft)
				{
					bm.SetAttribute("halign", "left");
				}
				else
				{
					bm.SetAttribute("halign", "right");
				}
				bm.SetAttribute("fgcolor", lc.ReturnColor(locationcolor));
				bm.SetAttribute("x", locationx.ToString());
				bm.SetAttribute("y", locationy.ToString());
				
				cha = l.CreateElement("format");
				cha.SetAttribute("state", "selected");
				// Same shared subject selected-state values as the time label.
				cha.SetAttribute("font-face", subjectfontnamesel);
				cha.SetAttribute("font-size", subjectfontsizesel.ToString());
				if (!subjectboldsel)
				{
					cha.SetAttribute("font-weight", "normal");
				}
				else
				{
					cha.SetAttribute("font-weight", "bold");
				}
				cha.SetAttribute("fgcolor", lc.ReturnColor(subjectcolorsel));
				
				bm.AppendChild(cha);
				cha = l.CreateElement("text");
				cha.InnerXml = System.Security.SecurityElement.Escape(locationtext) + "<location/>" + System.Security.SecurityElement.Escape(locationtext1);
				bm.AppendChild(cha);

				xe.AppendChild(bm);
			}
			// The plugin element is appended last, so home gains nothing if an earlier call
			// throws.
			home.AppendChild(xe);
		}

		/// <summary>
		/// Fills the fields from a plugin element xe. A selected background image is resolved
		/// relative to FileName's folder, and the user is asked through lopen when that file is
		/// absent. Returns true on success. Any exception is shown in a message box and gives
		/// false, and a cancelled image prompt also gives false. Attributes missing from the XML
		/// leave the current values in place.
		/// </summary>
		public bool LoadXml(string FileName, XmlNode xe, homecolor lc, OpenFileDialog lopen)
		{
			string lpstr;
			try
			{
				// All three labels start hidden, so only labels whose markup carries a placeholder
				// are shown afterwards.
				showsubject = false;
				showtime = false;
				showlocation = false;
				lpstr = ((XmlElement) xe).GetAttribute("height");
				if (lpstr != "")
				{
					// Parsing through float and then casting truncates, so "32.9" becomes 32. A
					// non-numeric value throws into the catch below.
					Height = (long) float.Parse(lpstr);
				}
				// The cap applies even when the attribute is absent, to whatever Height already
				// held.
				if (Height > 200L)
				{
					Height = 200L;
				}
				if (xe.HasChildNodes)
				{
					foreach (XmlNode xn in xe.ChildNodes)
					{
						// Names are compared ignoring case here and for label, but the nested
						// format and text checks below are case-sensitive.
						if (xn.Name.ToLower() == "background")
						{
							// Unlike most attributes, a missing gradient resets Titlebg to false
							// instead of leaving it unchanged.
							lpstr = ((XmlElement) xn).GetAttribute("gradient");
							if (lpstr != "")
							{
								if (lpstr.ToLower() == "title")
								{
									Titlebg = true;
								}
								else
								{
									Titlebg = false;
								}
							}
							else
							{
								Titlebg = false;
							}
							lpstr = ((XmlElement) xn).GetAttribute("bgcolor");
							// A missing bgcolor leaves both Tbg and bgcolor as they were.
							if (lpstr != "")
							{
								if (lpstr == "transparent")
								{
									Tbg = true;
								}
								else
								{
									Tbg = false;
									bgcolor = lc.ReColor(lpstr);
								}
							}
							lpstr = ((XmlElement) xn).GetAttribute("b-border-color");
							if (lpstr != "")
							{
								b_bordercolor = lc.ReColor(lpstr);
							}
							lpstr = ((XmlElement) xn).GetAttribute("b-border-width");
							if (lpstr != "")
							{
								b_borderWidth = (long) float.Parse(lpstr);
							}
							if (xn.HasChildNodes)
							{
								// Only background's first child is examined. It is cast to
								// XmlElement, so a comment or text node there throws and the
								// method returns false through the catch.
								XmlElement xe1 = (XmlElement) xn.FirstChild;
								if (xe1.Name == "format")
								{
									lpstr = xe1.GetAttribute("state");
									if (lpstr == "selected")
									{
										lpstr = xe1.GetAttribute("bgcolor");
										if (lpstr != "")
										{
											if (lpstr == "transparent")
											{
												SelTbg = true;
											}
											else
											{
												SelTbg = false;
												SelBgcolor = lc.ReColor(lpstr);
											}
										}
										lpstr = xe1.GetAttribute("bgimage"); //背景图片
										if (lpstr != "")
										{
											// chaifile's result is used as a bare file name and
											// looked up next to the loaded XML file.
											ChaiText ct = new ChaiText(lpstr);
											string li = Path.GetDirectoryName(FileName);
											FileInfo finfo = new FileInfo(li + "\\" + ct.chaifile());
											// When the image is not beside the XML file, the user
											// picks one. Cancelling or an empty name returns
											// false, with the fields read so far already changed.
											if (!finfo.Exists)
											{
												lopen.FileName = ct.chaifile();
												lopen.Filter = "所有图片文件|*.jpg;*.gif;*.bmp";
												if(lopen.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
												if (lopen.FileName == "")
												{
													return false;
												}
												// Copying into a new Bitmap and disposing the
												// file-backed one releases the image file, which
												// GDI+ would otherwise keep open for the bitmap's
												// lifetime.
												using (Bitmap picture=new Bitmap(lopen.FileName)) SelBmp = new Bitmap(picture);
											}
											else
											{
												using (Bitmap picture=new Bitmap(System.IO.Path.Combine(li, ct.chaifile()))) SelBmp = new Bitmap(picture);
											}
										}
									}
								}
							}
						}
						// A label is matched to a role by searching its markup for that role's
						// placeholder. One label carrying several placeholders feeds several roles
						// from the same attributes.
						if (xn.Name.ToLower() == "label")
						{
							lpstr = xn.OuterXml;
							// Removing spaces lets "<subject />" match "<subject/>". This copy is
							// only searched, so the stripped spaces never reach the fields.
							lpstr = lpstr.Replace(" ", "");
							if (lpstr.IndexOf("<subject/>") != -1) //有标题功能
							{
								showsubject = true;
								lpstr = ((XmlElement) xn).GetAttribute("font-face");
								if (lpstr != "")
								{
									subjectfontname = lpstr;
								}
								lpstr = ((XmlElement) xn).GetAttribute("font-size");
								if (lpstr != "")
								{
									subjectfontsize = (long) float.Parse(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("font-weight");
								if (lpstr != "")
								{
									if (lpstr == "bold")
									{
										subjectbold = true;
									}
									else
									{
										subjectbold = false;
									}
								}
								lpstr = ((XmlElement) xn).GetAttribute("halign");
								if (lpstr != "")
								{
									if (lpstr == "left")
									{
										subjectleft = true;
									}
									else
									{
										subjectleft = false;
									}
								}
								lpstr = ((XmlElement) xn).GetAttribute("fgcolor");
								if (lpstr != "")
								{
									subjectcolor = lc.ReColor(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("x");
								if (lpstr != "")
								{
									subjectx = (long) float.Parse(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("y");
								if (lpstr != "")
								{
									subjecty = (long) float.Parse(lpstr);
								}
								// Attributes on a text child override those on the label itself,
								// because they are read afterwards. SaveXml writes none there.
								if (xn.HasChildNodes)
								{
									foreach (XmlNode xe1 in xn.ChildNodes)
									{
										if (xe1.Name == "text")
										{
											lpstr = ((XmlElement) xe1).GetAttribute("font-face");
											if (lpstr != "")
											{
												subjectfontname = lpstr;
											}
											lpstr = ((XmlElement) xe1).GetAttribute("font-size");
											if (lpstr != "")
											{
												subjectfontsize = (long) float.Parse(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("font-weight");
											if (lpstr != "")
											{
												if (lpstr == "bold")
												{
													subjectbold = true;
												}
												else
												{
													subjectbold = false;
												}
											}
											lpstr = ((XmlElement) xe1).GetAttribute("halign");
											if (lpstr != "")
											{
												if (lpstr == "left")
												{
													subjectleft = true;
												}
												else
												{
													subjectleft = false;
												}
											}
											lpstr = ((XmlElement) xe1).GetAttribute("fgcolor");
											if (lpstr != "")
											{
												subjectcolor = lc.ReColor(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("x");
											if (lpstr != "")
											{
												subjectx = (long) float.Parse(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("y");
											if (lpstr != "")
											{
												subjecty = (long) float.Parse(lpstr);
											}

											// After chai("<subject/>"), ChaiText's text1 and text2
											// are stored as the prefix and suffix that SaveXml
											// writes around the placeholder. An empty text element
											// leaves both unchanged.
											lpstr = xe1.InnerXml;
											if (lpstr != "")
											{
												ChaiText ct = new ChaiText(lpstr);
												ct.chai("<subject/>");
												subjecttext = ct.text1;
												subjecttext1 = ct.text2;
											}
										}
										// Only a format whose state is selected is applied, and
										// its values land in the shared subject selected-state
										// fields.
										if (xe1.Name == "format")
										{
											lpstr = ((XmlElement) xe1).GetAttribute("state");
											if (lpstr == "selected")
											{
												lpstr = ((XmlElement) xe1).GetAttribute("font-face");
												if (lpstr != "")
												{
													subjectfontnamesel = lpstr;
												}
												lpstr = ((XmlElement) xe1).GetAttribute("font-size");
												if (lpstr != "")
												{
													subjectfontsizesel = (long) float.Parse(lpstr);
												}
												lpstr = ((XmlElement) xe1).GetAttribute("font-weight");
												if (lpstr != "")
												{
													if (lpstr == "bold")
													{
														subjectboldsel = true;
													}
													else
													{
														subjectboldsel = false;
													}
												}
												lpstr = ((XmlElement) xe1).GetAttribute("fgcolor");
												if (lpstr != "")
												{
													subjectcolorsel = lc.ReColor(lpstr);
												}
											}
										}
									}
								}
							}

							// The markup is fetched again because the attribute reads above
							// overwrote lpstr.
							lpstr = xn.OuterXml;
							lpstr = lpstr.Replace(" ", "");
							if (lpstr.IndexOf("<time/>") != -1) //时间功能位
							{
								showtime = true;
								lpstr = ((XmlElement) xn).GetAttribute("font-face");
								if (lpstr != "")
								{
									timefontname = lpstr;
								}
								lpstr = ((XmlElement) xn).GetAttribute("font-size");
								if (lpstr != "")
								{
									timefontsize = (long) float.Parse(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("font-weight");
								if (lpstr != "")
								{
									if (lpstr == "bold")
									{
										timebold = true;
									}
									else
									{
										timebold = false;
									}
								}
								lpstr = ((XmlElement) xn).GetAttribute("halign");
								if (lpstr != "")
								{
									if (lpstr == "left")
									{
										timeleft = true;
									}
									else
									{
										timeleft = false;
									}
								}
								lpstr = ((XmlElement) xn).GetAttribute("fgcolor");
								if (lpstr != "")
								{
									timecolor = lc.ReColor(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("x");
								if (lpstr != "")
								{
									timex = (long) float.Parse(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("y");
								if (lpstr != "")
								{
									timey = (long) float.Parse(lpstr);
								}
								if (xn.HasChildNodes)
								{
									foreach (XmlNode xe1 in xn.ChildNodes)
									{
										if (xe1.Name == "text")
										{
											lpstr = ((XmlElement) xe1).GetAttribute("font-face");
											if (lpstr != "")
											{
												timefontname = lpstr;
											}
											lpstr = ((XmlElement) xe1).GetAttribute("font-size");
											if (lpstr != "")
											{
												timefontsize = (long) float.Parse(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("font-weight");
											if (lpstr != "")
											{
												if (lpstr == "bold")
												{
													timebold = true;
												}
												else
												{
													timebold = false;
												}
											}
											lpstr = ((XmlElement) xe1).GetAttribute("halign");
											if (lpstr != "")
											{
												if (lpstr == "left")
												{
													timeleft = true;
												}
												else
												{
													timeleft = false;
												}
											}
											lpstr = ((XmlElement) xe1).GetAttribute("fgcolor");
											if (lpstr != "")
											{
												timecolor = lc.ReColor(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("x");
											if (lpstr != "")
											{
												timex = (long) float.Parse(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("y");
											if (lpstr != "")
											{
												timey = (long) float.Parse(lpstr);
											}

											lpstr = xe1.InnerXml;
											if (lpstr != "")
											{
												ChaiText ct = new ChaiText(lpstr);
												ct.chai("<time/>");
												timetext = ct.text1;
												timetext1 = ct.text2;
											}
										}
										// Time and location selected formats also write into the
										// subject selected-state fields, so the last matching
										// format in the element wins.
										if (xe1.Name == "format")
										{
											lpstr = ((XmlElement) xe1).GetAttribute("state");
											if (lpstr == "selected")
											{
												lpstr = ((XmlElement) xe1).GetAttribute("font-face");
												if (lpstr != "")
												{
													subjectfontnamesel = lpstr;
												}
												lpstr = ((XmlElement) xe1).GetAttribute("font-size");
												if (lpstr != "")
												{
													subjectfontsizesel = (long) float.Parse(lpstr);
												}
												lpstr = ((XmlElement) xe1).GetAttribute("font-weight");
												if (lpstr != "")
												{
													if (lpstr == "bold")
													{
														subjectboldsel = true;
													}
													else
													{
														subjectboldsel = false;
													}
												}
												lpstr = ((XmlElement) xe1).GetAttribute("fgcolor");
												if (lpstr != "")
												{
													subjectcolorsel = lc.ReColor(lpstr);
												}
											}
										}
									}
								}
							}

							lpstr = xn.OuterXml;
							lpstr = lpstr.Replace(" ", "");
							if (lpstr.IndexOf("<location/>") != -1) //地点功能位
							{
								showlocation = true;
								lpstr = ((XmlElement) xn).GetAttribute("font-face");
								if (lpstr != "")
								{
									locationfontname = lpstr;
								}
								lpstr = ((XmlElement) xn).GetAttribute("font-size");
								if (lpstr != "")
								{
									locationfontsize = (long) float.Parse(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("font-weight");
								if (lpstr != "")
								{
									if (lpstr == "bold")
									{
										locationbold = true;
									}
									else
									{
										locationbold = false;
									}
								}
								lpstr = ((XmlElement) xn).GetAttribute("halign");
								if (lpstr != "")
								{
									if (lpstr == "left")
									{
										locationleft = true;
									}
									else
									{
										locationleft = false;
									}
								}
								lpstr = ((XmlElement) xn).GetAttribute("fgcolor");
								if (lpstr != "")
								{
									locationcolor = lc.ReColor(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("x");
								if (lpstr != "")
								{
									locationx = (long) float.Parse(lpstr);
								}
								lpstr = ((XmlElement) xn).GetAttribute("y");
								if (lpstr != "")
								{
									locationy = (long) float.Parse(lpstr);
								}
								if (xn.HasChildNodes)
								{
									foreach (XmlNode xe1 in xn.ChildNodes)
									{
										if (xe1.Name == "text")
										{
											lpstr = ((XmlElement) xe1).GetAttribute("font-face");
											if (lpstr != "")
											{
												locationfontname = lpstr;
											}
											lpstr = ((XmlElement) xe1).GetAttribute("font-size");
											if (lpstr != "")
											{
												locationfontsize = (long) float.Parse(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("font-weight");
											if (lpstr != "")
											{
												if (lpstr == "bold")
												{
													locationbold = true;
												}
												else
												{
													locationbold = false;
												}
											}
											lpstr = ((XmlElement) xe1).GetAttribute("halign");
											if (lpstr != "")
											{
												if (lpstr == "left")
												{
													locationleft = true;
												}
												else
												{
													locationleft = false;
												}
											}
											lpstr = ((XmlElement) xe1).GetAttribute("fgcolor");
											if (lpstr != "")
											{
												locationcolor = lc.ReColor(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("x");
											if (lpstr != "")
											{
												locationx = (long) float.Parse(lpstr);
											}
											lpstr = ((XmlElement) xe1).GetAttribute("y");
											if (lpstr != "")
											{
												locationy = (long) float.Parse(lpstr);
											}

											// Same split as the subject text, keyed on the
											// <location/> placeholder.
											lpstr = xe1.InnerXml;
											if (lpstr != "")
											{
												ChaiText ct = new ChaiText(lpstr);
												ct.chai("<location/>");
												locationtext = ct.text1;
												locationtext1 = ct.text2;
											}
										}
										if (xe1.Name == "format")
										{
											lpstr = ((XmlElement) xe1).GetAttribute("state");
											if (lpstr == "selected")
											{
												lpstr = ((XmlElement) xe1).GetAttribute("font-face");
												if (lpstr != "")
												{
													subjectfontnamesel = lpstr;
												}
												lpstr = ((XmlElement) xe1).GetAttribute("font-size");
												if (lpstr != "")
												{
													subjectfontsizesel = (long) float.Parse(lpstr);
												}
												lpstr = ((XmlElement) xe1).GetAttribute("font-weight");
												if (lpstr != "")
												{
													if (lpstr == "bold")
													{
														subjectboldsel = true;
													}
													else
													{
														subjectboldsel = false;
													}
												}
												lpstr = ((XmlElement) xe1).GetAttribute("fgcolor");
												if (lpstr != "")
												{
													subjectcolorsel = lc.ReColor(lpstr);
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Also reached when xe has no children, leaving all three labels hidden.
				return true;
			}
			catch (System.Exception f)
			{
				// Any parse, cast or image error ends here after the message box, with fields
				// possibly partly updated.
				MessageBox.Show(f.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Stores the fields in a fixed order that Read must mirror field for field. Longs take 8
		/// bytes, colors are 32-bit ARGB ints, bools take one byte and strings are length-prefixed.
		/// leftcolor and rightcolor are not included.
		/// </summary>
		public void Write(System.IO.BinaryWriter w)
		{
			w.Write(Height);
			w.Write(bgcolor.ToArgb());
			w.Write(SelBgcolor.ToArgb());
			w.Write(b_bordercolor.ToArgb());
			w.Write(b_borderWidth);
			w.Write(Tbg);
			w.Write(Titlebg);
			w.Write(SelTbg);
			// This flag tells Read whether image bytes follow, so the writes below must stay under
			// the same condition.
			w.Write(SelBmp != null);
			if (SelBmp != null)
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				Bitmap img = new Bitmap(SelBmp);
				// The image is re-encoded as JPEG, so a loaded GIF or BMP comes back as a JPEG and
				// may lose detail.
				img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
				img.Dispose();
				byte[] imagebyte = ms.ToArray();
				// An int length precedes the bytes so Read knows how many to take.
				w.Write(imagebyte.Length);
				w.Write(imagebyte);
				ms.Close();
			}
			w.Write(showsubject);
			w.Write(subjectx);
			w.Write(subjecty);
			w.Write(subjectbold);
			// The two selected-state subject values sit between subjectbold and subjectfontsize,
			// and Read expects exactly this interleaving.
			w.Write(subjectboldsel);
			w.Write(subjectfontsize);
			w.Write(subjectfontsizesel);
			w.Write(subjectcolor.ToArgb());
			w.Write(subjectleft);
			w.Write(subjectfontname);
			w.Write(subjectfontnamesel);
			w.Write(subjectcolorsel.ToArgb());
			w.Write(subjecttext);
			w.Write(subjecttext1);
			w.Write(showtime);
			w.Write(timex);
			w.Write(timey);
			w.Write(timebold);
			w.Write(timefontsize);
			w.Write(timecolor.ToArgb());
			w.Write(timeleft);
			w.Write(timefontname);
			w.Write(timetext);
			w.Write(timetext1);
			w.Write(showlocation);
			w.Write(locationx);
			w.Write(locationy);
			w.Write(locationbold);
			w.Write(locationfontsize);
			w.Write(locationcolor.ToArgb());
			w.Write(locationleft);
			w.Write(locationfontname);
			w.Write(locationtext);
			w.Write(locationtext1);
			w.Write(lp);
		}

		/// <summary>
		/// Reads the fields in the exact order Write produced them. A stream with another layout
		/// misreads every later field or runs past its end. When the image flag is false, SelBmp is
		/// left as it was rather than cleared.
		/// </summary>
		public void Read(System.IO.BinaryReader r)
		{
			Height = r.ReadInt64();
			int la = r.ReadInt32();
			// FromArgb(int) restores alpha and RGB from the packed value, but the result carries
			// no known-color name, so it does not compare equal to a named color with the same
			// components.
			bgcolor = Color.FromArgb(la);
			la = r.ReadInt32();
			SelBgcolor = Color.FromArgb(la);
			la = r.ReadInt32();
			b_bordercolor = Color.FromArgb(la);
			b_borderWidth = r.ReadInt64();
			Tbg = r.ReadBoolean();
			Titlebg = r.ReadBoolean();
			SelTbg = r.ReadBoolean();
			bool hasimage = r.ReadBoolean();
			if (hasimage)
			{
				la = r.ReadInt32();
				byte[] imagebyte = r.ReadBytes(la);
				System.IO.MemoryStream ms = new System.IO.MemoryStream(imagebyte);
				// Copying through a second Bitmap lets the MemoryStream be closed, since a
				// stream-backed GDI+ bitmap needs its stream kept open.
				Bitmap img = new Bitmap(ms);
				SelBmp = new Bitmap(img);
				img.Dispose();
				ms.Close();
			}
			showsubject = r.ReadBoolean();
			subjectx = r.ReadInt64();
			subjecty = r.ReadInt64();
			subjectbold = r.ReadBoolean();
			subjectboldsel = r.ReadBoolean();
			subjectfontsize = r.ReadInt64();
			subjectfontsizesel = r.ReadInt64();
			la = r.ReadInt32();
			subjectcolor = Color.FromArgb(la);
			subjectleft = r.ReadBoolean();
			subjectfontname = r.ReadString();
			subjectfontnamesel = r.ReadString();
			la = r.ReadInt32();
			subjectcolorsel = Color.FromArgb(la);
			subjecttext = r.ReadString();
			subjecttext1 = r.ReadString();
			showtime = r.ReadBoolean();
			timex = r.ReadInt64();
			timey = r.ReadInt64();
			timebold = r.ReadBoolean();
			timefontsize = r.ReadInt64();
			la = r.ReadInt32();
			timecolor = Color.FromArgb(la);
			timeleft = r.ReadBoolean();
			timefontname = r.ReadString();
			timetext = r.ReadString();
			timetext1 = r.ReadString();
			showlocation = r.ReadBoolean();
			locationx = r.ReadInt64();
			locationy = r.ReadInt64();
			locationbold = r.ReadBoolean();
			locationfontsize = r.ReadInt64();
			la = r.ReadInt32();
			locationcolor = Color.FromArgb(la);
			locationleft = r.ReadBoolean();
			locationfontname = r.ReadString();
			locationtext = r.ReadString();
			locationtext1 = r.ReadString();
			// Restoring lp lets a later SaveXml point at the same image name as before.
			lp = r.ReadString();
		}
	}
}
