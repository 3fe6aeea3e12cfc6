/*
 * Holds the look of one display block (height, background, bottom border, selected-state
 * background, "no event" visibility and a subject label) and moves it between XML and a binary
 * stream. Both constructors fill every field. SaveXml writes one plugin element and LoadXml reads
 * that shape back, asking the user for the selected-state image when the named file is missing.
 * Write and Read handle the fields in one fixed order, and each must match the other. lp is a
 * four-digit tag that SaveXml puts into the selected-state image path.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace dortefen
{
	public class plugallday
	{
		/// <summary>
		/// Written as the height attribute. LoadXml truncates a loaded value to a whole number and
		/// caps it at 200.
		/// </summary>
		public long Height;
		public Color bgcolor;

		/// <summary>
		/// When true, SaveXml writes bgcolor="transparent" in place of the bgcolor value.
		/// </summary>
		public bool Tbg;//背景 颜色 透明
		/// <summary>
		/// When true, SaveXml adds gradient="title" to the background element.
		/// </summary>
		public bool Titlebg;	//背景 主题

		
		public long b_borderWidth;
		public Color b_bordercolor;

		
		public Color leftcolor;
		public Color rightcolor;

		public Color SelBgcolor;
		public bool SelTbg;//背景 颜色 透明
		/// <summary>
		/// Null means no selected-state image. Otherwise SaveXml writes a bgimage path and Write
		/// stores the image bytes.
		/// </summary>
		public Bitmap SelBmp;
		
		/// <summary>
		/// Becomes the visible attribute of the format element whose state is noevent.
		/// </summary>
		public bool noeventshow;//无日程时显示控件

		/// <summary>
		/// When false, SaveXml writes no label element. LoadXml sets it true only for a label that
		/// contains a &lt;subject/&gt; marker.
		/// </summary>
		public bool showsubject;//显示 内容
		public long subjectx;
		public long subjecty;
		public bool subjectbold;
		public long subjectfontsize;
		public string subjectfontname;
		public bool subjectleft;
		public Color subjectcolor;

		/// <summary>
		/// The "sel" fields style the label in the selected state. They are written to a nested
		/// format element with state="selected".
		/// </summary>
		public bool subjectboldsel;
		public long subjectfontsizesel;
		public string subjectfontnamesel;
		public Color subjectcolorsel;


		/// <summary>
		/// Text placed before (subjecttext) and after (subjecttext1) the &lt;subject/&gt; element
		/// inside the label's text element.
		/// </summary>
		public string subjecttext;
		public string subjecttext1;

		public string lp;//保存图片用的 标识符

		/// <summary>
		/// Sets fixed values for every field. LoadXml and Read then overwrite only what their input
		/// supplies.
		/// </summary>
		public plugallday() //默认值
		{
			Height = 20;
			bgcolor = Color.FromArgb(255,0,0,255);
			SelBgcolor = Color.FromArgb(255,42,44,197);
			
			b_bordercolor = Color.FromArgb(255,0,59,143);
			b_borderWidth = 1;

			Tbg = true;
			Titlebg = false;

			SelTbg = true;
			SelBmp = null;
			
			noeventshow = false;

			showsubject = true;
			subjectx = 2;
			subjecty = 2;
			subjectbold = false;
			subjectfontsize = 14;
			subjectcolor =  Color.FromArgb(255,255,255,255);
			subjectleft = true;
			subjectfontname = "nina";
			
			subjectboldsel = false;
			subjectfontsizesel = 14;
			subjectcolorsel =  Color.FromArgb(255,255,255,255);
			subjectfontnamesel = "nina";

			subjecttext = "";
			subjecttext1 = "";

			leftcolor = Color.FromArgb(255,25,150,231);
			rightcolor = Color.FromArgb(255,0,65,148);

			Random rnd = new Random();			
			// The upper bound of Next is exclusive, so values run from 0 to 9998. "D4" pads with
			// zeros, so 37 becomes "0037".
			lp = rnd.Next(0,9999).ToString("D4");//四位数
		}

		/// <summary>
		/// Fonts, most colours and the border come from l, and the two gradient colours come from
		/// lc. The other fields get the same fixed values as the default constructor.
		/// </summary>
		public plugallday(plugdef l,homecolor lc) //默认值 
		{
			Height = 20;
			bgcolor = l.bgcolor;
			SelBgcolor = l.fgcolor;
			
			b_bordercolor = l.b_bordercolor;
			b_borderWidth = l.b_borderWidth;

			Tbg = l.Tbg;
			Titlebg = false;

			SelTbg = true;
			SelBmp = null;
			
			noeventshow = false;

			showsubject = true;
			subjectx = 2;
			subjecty = 2;
			subjectbold = l.fontWeight;
			subjectfontsize = l.fontSize;
			subjectcolor =  l.fgcolor;
			subjectleft = l.fontleft;
			subjectfontname = l.fontname;
			
			subjectboldsel = l.fontWeight;
			subjectfontsizesel = l.fontSize;
			subjectcolorsel =  l.Selectbgcolor;
			subjectfontnamesel = l.fontname;

			subjecttext = "";
			subjecttext1 = "";

			leftcolor = lc.COLOR_TRAYGRADLEFT;
			rightcolor = lc.COLOR_TRAYGRADRIGHT;

			Random rnd = new Random();			
			lp = rnd.Next(0,9999).ToString("D4");//四位数
		}

		/// <summary>
		/// Builds one plugin element with its background, noevent format and optional label
		/// children, then appends it to home. Every colour goes through lc.ReturnColor.
		/// </summary>
		public void SaveXml(XmlElement home,XmlDocument doc,homecolor lc)
		{
			
			XmlElement jc,jc1,jc2;

			//保存日程列表
			jc = doc.CreateElement("plugin");
				// LoadXml reads neither of these two fixed attributes back.
				jc.SetAttribute("clsid","{2FFD93B3-0FF0-4228-A6D6-D2DF177D7D92}");
				jc.SetAttribute("name","allday");
				
				jc.SetAttribute("height",Height.ToString());

				jc1 = doc.CreateElement("background");
					if(Titlebg) {jc1.SetAttribute("gradient","title");} //主题
	
					// Only one bgcolor attribute is written: transparent wins over the stored
					// colour.
					if(Tbg)	{jc1.SetAttribute("bgcolor","transparent");} //背景 透明
					else {jc1.SetAttribute("bgcolor",lc.ReturnColor(bgcolor));}//背景 颜色	
					
					jc1.SetAttribute("b-border-color",lc.ReturnColor(b_bordercolor));
					jc1.SetAttribute("b-border-width",b_borderWidth.ToString());
					
					jc2 = doc.CreateElement("format");
						jc2.SetAttribute("state","selected");
						if(SelTbg)	{jc2.SetAttribute("bgcolor","transparent");} //背景 透明
						else {jc2.SetAttribute("bgcolor",lc.ReturnColor(SelBgcolor));}//背景 颜色	
						
						if(SelBmp != null) 
						{
							// Only the path is written here. The file name is lp followed by
							// "all.jpg", so lp "0037" gives "0037all.jpg".
							jc2.SetAttribute("bgimage",@"\ipsm\application data\home\" +lp + "all.jpg");
						}
						
						
					jc1.AppendChild(jc2);
				jc.AppendChild(jc1);
				
				jc1 = doc.CreateElement("format");
					jc1.SetAttribute("state","noevent");
					// Visible is always written, as "true" or "false".
					if(noeventshow) {jc1.SetAttribute("visible","true");}
					else {jc1.SetAttribute("visible","false");}
				jc.AppendChild(jc1);	
				
				if(showsubject)
				{
					jc1 = doc.CreateElement("label");
						jc1.SetAttribute("font-face",subjectfontname);
						jc1.SetAttribute("font-size",subjectfontsize.ToString());
						if(subjectbold) {jc1.SetAttribute("font-weight","bold");}
						else {jc1.SetAttribute("font-weight","normal");}
						if(subjectleft) {jc1.SetAttribute("halign","left");}
						else {jc1.SetAttribute("halign","right");}
						jc1.SetAttribute("fgcolor",lc.ReturnColor(subjectcolor));
						jc1.SetAttribute("x",subjectx.ToString());
						jc1.SetAttribute("y",subjecty.ToString());
							jc2 = doc.CreateElement("format");
								jc2.SetAttribute("state","selected");
								jc2.SetAttribute("font-face",subjectfontnamesel);
								jc2.SetAttribute("font-size",subjectfontsizesel.ToString());
								if(subjectboldsel) {jc2.SetAttribute("font-weight","bold");}
								else {jc2.SetAttribute("font-weight","normal");}
								jc2.SetAttribute("fgcolor",lc.ReturnColor(subjectcolorsel));
							jc1.AppendChild(jc2);
							jc2 = doc.CreateElement("text");
								// The texts are escaped, so a "<" or "&" in them stays plain text around the
								// <subject/> element.
								jc2.InnerXml = System.Security.SecurityElement.Escape(subjecttext) + "<subject/>" + System.Security.SecurityElement.Escape(subjecttext1);
							jc1.AppendChild(jc2);
					jc.AppendChild(jc1);			
				}
			home.AppendChild(jc);
		}
		
		
		/// <summary>
		/// Applies the attributes of xe to the current fields. A missing or empty attribute leaves
		/// its field unchanged, so earlier values survive. Returns true on success and false on a
		/// cancelled image prompt or any exception.
		/// </summary>
		public bool LoadXml(string FileName,System.Xml.XmlNode xe,homecolor lc,OpenFileDialog lopen)
		{
			string str;
			// Any exception shows a message box and returns false. Fields assigned before the
			// failure keep their new values.
			try
			{
			// Cleared first, so a block without a label holding <subject/> loads with its label
			// hidden.
			showsubject = false;
			str = ((XmlElement)xe).GetAttribute("height");
			// Parsed as float, then cast, which truncates toward zero: "20.9" gives 20. An
			// unparsable value ends in the catch block.
			if(str !="") {Height = (long)float.Parse(str);}
			if(Height > 200) {Height = 200;}

			if (xe.HasChildNodes)
				foreach (XmlNode xj in xe.ChildNodes) 
				{

					if(xj.Name == "format")
					{
						str = ((XmlElement)xj).GetAttribute("state");
					
						if(str == "noevent")	//显示 无日程时显示控件
						{
							str = ((XmlElement)xj).GetAttribute("visible");
							if(str != "")
							{
								if(str == "true") {noeventshow = true;}
								else {noeventshow = false;}
							}
						}
	
					}




					// background and label names are compared case-insensitively, while format is
					// matched exactly.
					if(xj.Name.ToLower() == "background")
					{
						str = ((XmlElement)xj).GetAttribute("gradient");
						if(str != "")
						{
							// Any gradient value other than "title", and an absent gradient
							// attribute, both clear Titlebg.
							if(str.ToLower() == "title")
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
						
						str = ((XmlElement)xj).GetAttribute("bgcolor");//背景颜色
						if(str != "")
						{
							if(str == "transparent")
							{
								Tbg = true;
							}
							else
							{
								Tbg = false;
								bgcolor = lc.ReColor(str);
							}
						}

						str = ((XmlElement)xj).GetAttribute("b-border-color");
						if(str != "") {b_bordercolor = lc.ReColor(str);}

						str = ((XmlElement)xj).GetAttribute("b-border-width");
						if(str != "") {b_borderWidth = (long)float.Parse(str);}

						// Only the first child of background is inspected for the selected-state
						// format.
						if (xj.HasChildNodes)
						{							
							XmlElement xj1 =(XmlElement)xj.FirstChild;

							if(((XmlNode)xj1).Name == "format")
							{
								str = xj1.GetAttribute("state");
								if(str == "selected")
								{
									str = xj1.GetAttribute("bgcolor");//背景颜色
									if(str != "")
									{
										if(str == "transparent")
										{
											SelTbg = true;
										}
										else
										{
											SelTbg = false;
											SelBgcolor = lc.ReColor(str);
										}
									}

									str = xj1.GetAttribute("bgimage");
									if(str!="")
									{
										ChaiText ct = new ChaiText(str);
										
										// The image name from bgimage is looked up in the folder
										// of FileName.
										string DirName = System.IO.Path.GetDirectoryName(FileName);
										System.IO.FileInfo finfo = new System.IO.FileInfo(DirName + "\\" + ct.chaifile());
										
										if(!finfo.Exists)
										{
											// The file is missing there, so the user picks one.
											// Cancelling or an empty name returns false, leaving
											// the fields partly loaded.
											lopen.FileName = ct.chaifile();
											lopen.Filter = "所有图片文件|*.jpg;*.gif;*.bmp";
											if(lopen.ShowDialog() != DialogResult.OK) return false;
											if(lopen.FileName == "") return false;
											// Copying into a new Bitmap lets the using block
											// dispose the file-backed one, so the file is not kept
											// open.
											using (Bitmap picture=new Bitmap(lopen.FileName)) SelBmp = new Bitmap(picture);
											
										}
										else
										{
											using (Bitmap picture=new Bitmap(System.IO.Path.Combine(DirName, ct.chaifile()))) SelBmp = new Bitmap(picture);
										}
									}
								}
							}

						}
					}

					if(xj.Name.ToLower() == "label")//日程 显示内容
					{
						str = xj.OuterXml;
						// Spaces are removed before the search, so both "<subject/>" and "<subject
						// />" count. A label without the marker is skipped entirely.
						str = str.Replace(" ","");

						if(str.IndexOf(Convert.ToChar("<").ToString() +  "subject" +Convert.ToChar("/").ToString()   + Convert.ToChar(">" ))!=-1)//"<subject/>"
						{
						showsubject = true;
						
						str = ((XmlElement)xj).GetAttribute("font-face");
						if(str != "") {subjectfontname = str;}

						str = ((XmlElement)xj).GetAttribute("font-size");
						if(str != "") {subjectfontsize = (long)float.Parse(str);}

						str = ((XmlElement)xj).GetAttribute("font-weight");
						if(str != "") {subjectbold = (str == "bold");}

						str = ((XmlElement)xj).GetAttribute("halign");
						if(str != "") {subjectleft = (str == "left");}

						str = ((XmlElement)xj).GetAttribute("fgcolor");
						if(str != "") {subjectcolor = lc.ReColor(str);}

						str = ((XmlElement)xj).GetAttribute("x");
						if(str != "") {subjectx = (long)float.Parse(str);}

						str = ((XmlElement)xj).GetAttribute("y");
						if(str != "") {subjecty = (long)float.Parse(str);}

						if (xj.HasChildNodes)
							foreach (XmlNode xj1 in xj.ChildNodes) 
							{
								// Attributes on the text child are read after the label's own, so
								// they override them.
								if(xj1.Name == "text")
								{
									str = ((XmlElement)xj1).GetAttribute("font-face");
									if(str != "") {subjectfontname = str;}

									str = ((XmlElement)xj1).GetAttribute("font-size");
									if(str != "") {subjectfontsize = (long)float.Parse(str);}

									str = ((XmlElement)xj1).GetAttribute("font-weight");
									if(str != "") {subjectbold = (str == "bold");}

									str = ((XmlElement)xj1).GetAttribute("halign");
									if(str != "") {subjectleft = (str == "left");}

									str = ((XmlElement)xj1).GetAttribute("fgcolor");
									if(str != "") {subjectcolor = lc.ReColor(str);}

									str = ((XmlElement)xj1).GetAttribute("x");
									if(str != "") {subjectx = (long)float.Parse(str);}

									str = ((XmlElement)xj1).GetAttribute("y");
									if(str != "") {subjecty = (long)float.Parse(str);}

									// The inner XML is used, so a <subject/> inside it stays
									// visible as markup for the split below.
									str = xj1.InnerXml;
									if(str != "")
									{
										ChaiText ct = new ChaiText(str);
										// After chai on the marker, text1 and text2 from ChaiText
										// become the two texts that SaveXml writes around
										// <subject/>.
										ct.chai(Convert.ToChar("<").ToString() +  "subject" +Convert.ToChar("/").ToString()   + Convert.ToChar(">"));//"<subject/>"
										subjecttext = ct.text1;
										subjecttext1 = ct.text2;
									}

								}
								// Only state="selected" formats fill the "sel" fields. halign, x
								// and y here are not read.
								if(xj1.Name == "format")
								{
									str = ((XmlElement)xj1).GetAttribute("state");
									if(str == "selected")
									{

							
										str = ((XmlElement)xj1).GetAttribute("font-face");
										if(str != "") {subjectfontnamesel = str;}

										str = ((XmlElement)xj1).GetAttribute("font-size");
										if(str != "") {subjectfontsizesel = (long)float.Parse(str);}

										str = ((XmlElement)xj1).GetAttribute("font-weight");
										if(str != "") {subjectboldsel = (str == "bold");}

										str = ((XmlElement)xj1).GetAttribute("fgcolor");
										if(str != "") {subjectcolorsel = lc.ReColor(str);}	
									}								
								}
							}
						}
					}	

				}//for each
				return true;
			}
			catch(Exception e){MessageBox.Show(e.ToString(),"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);return false;}
				
		}

		#region ctrwrit

		/// <summary>
		/// Writes long fields as Int64, colours as Int32 ARGB, flags as one byte, and strings
		/// length-prefixed. Read relies on this exact order.
		/// </summary>
		public void Write(BinaryWriter w)
		{

			w.Write(Height);
			w.Write(bgcolor.ToArgb());
			w.Write(SelBgcolor.ToArgb());

			w.Write(b_bordercolor.ToArgb());
			w.Write(b_borderWidth);

			w.Write(Tbg);
			w.Write(Titlebg);
			w.Write(SelTbg);

			// The flag is always written. When it is true, an Int32 byte count and then the JPEG
			// bytes follow.
			w.Write(SelBmp!= null);
			if(SelBmp != null)
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				Bitmap img = new Bitmap(SelBmp);
				// Saving as JPEG re-encodes the image, so it is stored with JPEG compression
				// whatever its source format.
				img.Save(ms,System.Drawing.Imaging.ImageFormat.Jpeg);
				img.Dispose();
				byte[] imagebyte = ms.ToArray();
				w.Write(imagebyte.Length);
				w.Write(imagebyte);
				ms.Close();	
			}
			w.Write(noeventshow);

			w.Write(showsubject);

			
			w.Write(subjectx);
			w.Write(subjecty);
			w.Write(subjectbold);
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

			// Written last, so Read ends by restoring the same image tag.
			w.Write(lp);

		}
		#endregion
		#region ctrread

		/// <summary>
		/// Reads the fields in exactly the order Write wrote them. A stream from any other layout
		/// shifts every later value.
		/// </summary>
		public void Read(BinaryReader r)
		{
			int nlen;
			Height = r.ReadInt64();
			nlen = r.ReadInt32();
			
			bgcolor = Color.FromArgb(nlen);
			
			nlen = r.ReadInt32();
			
			SelBgcolor = Color.FromArgb(nlen);
			
			nlen = r.ReadInt32();
			b_bordercolor = Color.FromArgb(nlen);
			
			b_borderWidth = r.ReadInt64();

			Tbg = r.ReadBoolean();
			Titlebg = r.ReadBoolean();
			SelTbg = r.ReadBoolean();

			
			// The image block is present only when this flag is true, matching the flag written by
			// Write.
			bool hasimage = r.ReadBoolean();
			if(hasimage)
			{
				nlen = r.ReadInt32();
				byte[] imagebyte = r.ReadBytes(nlen);
				
				System.IO.MemoryStream ms = new System.IO.MemoryStream(imagebyte);
				// The Bitmap is copied out of the stream-backed one because a GDI+ image built
				// from a stream needs that stream for its lifetime; the copy lets ms be closed.
				Bitmap img = new Bitmap(ms); 
				SelBmp = new Bitmap(img);
				img.Dispose();
				ms.Close();
			}
			
			noeventshow = r.ReadBoolean();

			showsubject = r.ReadBoolean();
			subjectx = r.ReadInt64();
			subjecty = r.ReadInt64();
			subjectbold = r.ReadBoolean();
			
			subjectboldsel = r.ReadBoolean();
			subjectfontsize = r.ReadInt64();
			subjectfontsizesel = r.ReadInt64();
			nlen = r.ReadInt32();
			subjectcolor = Color.FromArgb(nlen);
			subjectleft = r.ReadBoolean();
			subjectfontname = r.ReadString();
			subjectfontnamesel = r.ReadString();

			nlen = r.ReadInt32();
			subjectcolorsel = Color.FromArgb(nlen);
		
			subjecttext = r.ReadString();
			subjecttext1= r.ReadString();
	
			lp = r.ReadString();
		}

		#endregion




	}
}
