/*
 * Holds the layout and colours of a plugin row with up to three labels, whose text wraps an
 * unreadSMS, unreadEmail or unreadMMS tag, and moves those settings between this object, a plugin
 * XML element and a binary stream. One of the two constructors fills defaults, either fixed ones
 * or ones taken from a plugdef and a homecolor. LoadXml then overwrites fields from a parsed
 * element, and SaveXml builds that element back. Write and Read copy the persisted fields in one
 * fixed order. The selected-state font, size, weight and colour form a single set, the sms*sel
 * fields, which all three labels share when reading and writing XML.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace dortefen
{
	/// <summary>
	/// Fields are public and no method checks their ranges, so values such as negative positions
	/// pass through unchanged; the one exception is Height, which LoadXml caps at 200.
	/// </summary>
	public class plugmessage
	{
		/// <summary>
		/// Row height. LoadXml truncates the parsed value to a whole number and caps it at 200,
		/// with no lower limit.
		/// </summary>
		public long Height;
		public Color bgcolor;
		/// <summary>
		/// When true, the base background is written to XML as transparent, and bgcolor is neither
		/// written to XML nor replaced on load.
		/// </summary>
		public bool Tbg;
		/// <summary>
		/// Written as gradient="title" only when true. LoadXml resets it to false for any other or
		/// missing gradient value.
		/// </summary>
		public bool Titlebg;
		public long b_borderWidth;
		public Color b_bordercolor;
		/// <summary>
		/// leftcolor and rightcolor are set only by the constructors; SaveXml, LoadXml, Write and
		/// Read never touch them.
		/// </summary>
		public Color leftcolor;
		public Color rightcolor;
		/// <summary>
		/// Background of the selected state, used only when SelTbg is false.
		/// </summary>
		public Color SelBgcolor;
		public bool  SelTbg;
		/// <summary>
		/// Image for the selected background. When it is non-null, SaveXml adds a bgimage path
		/// built from lp, and Write embeds the image as JPEG.
		/// </summary>
		public Bitmap SelBmp;
		public bool showsms;
		public long smsx;
		public long smsy;
		public bool smsbold;
		public long  smsfontsize;
		public string smsfontname;
		public bool smsleft;
		public Color smscolor;
		/// <summary>
		/// The four sms*sel fields are the only selected-state text style. SaveXml writes them into
		/// the format child of every label, and LoadXml stores a selected format from any label
		/// into them, so the last one read wins.
		/// </summary>
		public bool smsboldsel;
		public long  smsfontsizesel;
		public string smsfontnamesel;
		public Color smscolorsel;
		/// <summary>
		/// smstext and smstext1 are the pieces SaveXml writes before and after the unread tag in
		/// the SMS label's text.
		/// </summary>
		public string smstext;
		public string smstext1;
		public bool showemail;
		public long emailx;
		public long emaily;
		public bool emailbold;
		public long  emailfontsize;
		public string emailfontname;
		public bool emailleft;
		public Color emailcolor;
		public string emailtext;
		public string emailtext1;
		public bool showmms;
		public long mmsx;
		public long mmsy;
		public bool mmsbold;
		public long  mmsfontsize;
		public string mmsfontname;
		public bool mmsleft;
		public Color mmscolor;
		public string mmstext;
		public string mmstext1;
		/// <summary>
		/// Four-digit code from 0000 to 9998 that names the background image file. Read restores
		/// it; LoadXml leaves it as constructed.
		/// </summary>
		public string lp;
		/// <summary>
		/// Fixed defaults: three labels in one row at x 2, 50 and 100 and y 2, white 14-point text,
		/// transparent backgrounds and no image.
		/// </summary>
		public plugmessage()
		{
			Height=20;
			bgcolor=Color.FromArgb(255,0,0,255);
			SelBgcolor=Color.FromArgb(255,42,44,197);
			b_bordercolor=Color.FromArgb(255,0,59,143);
			b_borderWidth=1;
			Tbg=true;
			Titlebg=false;
			SelTbg=true;
			SelBmp=null;

			showsms=true;
			smstext="短信";
			smsx=2;
			smsy=2;
			smsbold=false;
			smsfontsize=14;
			smscolor=Color.FromArgb(255,255,255,255);
			smsleft=true;
			smsfontname="nina";
			smsboldsel=false;
			smsfontsizesel=14;
			smscolorsel=Color.FromArgb(255,255,255,255);
			smsfontnamesel="nina";
			smstext1="/";

			showemail=true;
			emailtext="邮件";
			emailx=50;
			emaily=2;
			emailbold=false;
			emailfontsize=14;
			emailcolor=Color.FromArgb(255,255,255,255);
			emailleft=true;
			emailfontname="nina";
			emailtext1="/";

			showmms=true;
			mmstext="彩信";
			mmsx=100;
			mmsy=2;
			mmsbold=false;
			mmsfontsize=14;
			mmscolor=Color.FromArgb(255,255,255,255);
			mmsleft=true;
			mmsfontname="nina";
			mmstext1="";
			leftcolor=Color.FromArgb(255,25,150,231);
			rightcolor=Color.FromArgb(255,0,65,148);
			Random rnd = new Random();
			// Next(0,9999) excludes the upper bound, so the value runs from 0 to 9998. D4 pads it,
			// e.g. 42 becomes "0042" and the image path ends in 0042mes.jpg.
			lp=rnd.Next(0,9999).ToString("D4");
		}
		/// <summary>
		/// Takes the style from a plugdef and the gradient colours from a homecolor; positions,
		/// texts and visibility match the default constructor. l.fgcolor becomes both the selected
		/// background and the normal text colour, and l.Selectbgcolor becomes the selected text
		/// colour.
		/// </summary>
		public plugmessage(plugdef l,homecolor lc)
		{
			Height=20;
			bgcolor=l.bgcolor;
			SelBgcolor=l.fgcolor;
			b_bordercolor=l.b_bordercolor;
			b_borderWidth=l.b_borderWidth;
			Tbg=l.Tbg;
			Titlebg=false;
			SelTbg=true;
			SelBmp=null;
	
			showsms=true;
			smstext="短信";
			smsx=2;
			smsy=2;
			smsbold=l.fontWeight;
			smsfontsize=l.fontSize;
			smscolor=l.fgcolor;
			smsleft=l.fontleft;
			smsfontname=l.fontname;
			smsboldsel=l.fontWeight;
			smsfontsizesel=l.fontSize;
			smscolorsel=l.Selectbgcolor;
			smsfontnamesel=l.fontname;
			smstext1="/";

			showemail=true;
			emailtext="邮件";
			emailx=50;
			emaily=2;
			emailbold=l.fontWeight;
			emailfontsize=l.fontSize;
			emailcolor=l.fgcolor;
			emailleft=l.fontleft;
			emailfontname=l.fontname;
			emailtext1="/";

			showmms=true;
			mmstext="彩信";
			mmsx=100;
			mmsy=2;
			mmsbold=l.fontWeight;
			mmsfontsize=l.fontSize;
			mmscolor=l.fgcolor;
			mmsleft=l.fontleft;
			mmsfontname=l.fontname;
			mmstext1="";
			leftcolor=lc.COLOR_TRAYGRADLEFT;
			rightcolor=lc.COLOR_TRAYGRADRIGHT;
			Random rnd = new Random();
			lp=rnd.Next(0,9999).ToString("D4");
		}
		/// <summary>
		/// Builds one plugin element and appends it to home as the last step, so home is untouched
		/// if any earlier call throws. xd must be the document that owns home, because AppendChild
		/// rejects nodes created by another document.
		/// </summary>
		public void SaveXml(XmlElement home,XmlDocument xd,homecolor lc)
		{
			XmlElement xe = xd.CreateElement("plugin");
			xe.SetAttribute("clsid","{2F930BF0-6FE9-4a53-9E17-88E9247BAB48}");
			xe.SetAttribute("name","message");
			xe.SetAttribute("height",Height.ToString());
	
			XmlElement xt=xd.CreateElement("background");
			// When Titlebg is false the gradient attribute is left out entirely rather than
			// written empty.
			if(Titlebg==true)
			{
				xt.SetAttribute("gradient","title");
			}
			if(Tbg==true)
			{
				xt.SetAttribute("bgcolor","transparent");
			}
			else
			{
				xt.SetAttribute("bgcolor",lc.ReturnColor(bgcolor));
			}
			xt.SetAttribute("b-border-color",lc.ReturnColor(b_bordercolor));
			xt.SetAttribute("b-border-width",b_borderWidth.ToString());
			
			// The selected-state format goes inside background, and LoadXml reads only the first
			// child of background, so it must stay the first child appended to xt.
			XmlElement xc=xd.CreateElement("format");
			xc.SetAttribute("state","selected");
			if(SelTbg==true)
			{
				xc.SetAttribute("bgcolor","transparent");
			}
			else
			{
				xc.SetAttribute("bgcolor",lc.ReturnColor(SelBgcolor));
			}
			// Only the path is written here; the image data itself goes into the binary stream in
			// Write. With lp "0042" the path is \ipsm\application data\home\0042mes.jpg.
			if(SelBmp!=null)
			{
				xc.SetAttribute("bgimage","\\ipsm\\application data\\home\\"+ lp + "mes.jpg");
			}
			xt.AppendChild(xc);
			xe.AppendChild(xt);
	
			// Each label is written only when its show flag is true. LoadXml turns a flag on only
			// when it finds the matching tag, so a hidden label stays hidden after a round trip.
			if(showsms==true)
			{
				xt=xd.CreateElement("label");
				xt.SetAttribute("font-face",smsfontname);
				xt.SetAttribute("font-size",smsfontsize.ToString());
				if(smsbold==true)
				{
					xt.SetAttribute("font-weight","bold");
				}
				else
				{
					xt.SetAttribute("font-weight","normal");
				}
				if(smsleft==true)
				{
					xt.SetAttribute("halign","left");
				}
				else
				{
					xt.SetAttribute("halign","right");
				}
				xt.SetAttribute("fgcolor",lc.ReturnColor(smscolor));
				xt.SetAttribute("x",smsx.ToString());
				xt.SetAttribute("y",smsy.ToString());
				
				// The selected format holds font and colour but no halign or position, matching
				// what LoadXml reads from a selected format.
				xc=xd.CreateElement("format");
				xc.SetAttribute("state","selected");
				xc.SetAttribute("font-face",smsfontnamesel);
				xc.SetAttribute("font-size",smsfontsizesel.ToString());
				if(smsboldsel==true)
				{
					xc.SetAttribute("font-weight","bold");
				}
				else
				{
					xc.SetAttribute("font-weight","normal");
				}
				xc.SetAttribute("fgcolor",lc.ReturnColor(smscolorsel));
				xt.AppendChild(xc);
	
				xc=xd.CreateElement("text");
				// The texts are escaped, so a "<" or "&" in them stays plain text around the
				// <unreadSMS/> element.
				xc.InnerXml=System.Security.SecurityElement.Escape(smstext) + "<unreadSMS/>" + System.Security.SecurityElement.Escape(smstext1);
				xt.AppendChild(xc);
				xe.AppendChild(xt);
	
			}
	
			if(showemail == true)
			{
				xt=xd.CreateElement("label");
				xt.SetAttribute("font-face",emailfontname);
				xt.SetAttribute("font-size",emailfontsize.ToString());
				if(emailbold==true)
				{
					xt.SetAttribute("font-weight","bold");
				}
				else
				{
					xt.SetAttribute("font-weight","normal");
				}
				if(emailleft==true)
				{
					xt.SetAttribute("halign","left");
				}
				else
				{
					xt.SetAttribute("halign","right");
				}
				xt.SetAttribute("fgcolor",lc.ReturnColor(emailcolor));
				xt.SetAttribute("x",emailx.ToString());
				xt.SetAttribute("y",emaily.ToString());
				
				// The email label's selected style comes from the shared sms*sel fields.
				xc=xd.CreateElement("format");
				xc.SetAttribute("state","selected");
				xc.SetAttribute("font-face",smsfontnamesel);
				xc.SetAttribute("font-size",smsfontsizesel.ToString());
				if(smsboldsel==true)
				{
					xc.SetAttribute("font-weight","bold");
				}
				else
				{
					xc.SetAttribute("font-weight","normal");
				}
				xc.SetAttribute("fgcolor",lc.ReturnColor(smscolorsel));
				xt.AppendChild(xc);
	
				xc=xd.CreateElement("text");
				// The tag is written in mixed case; LoadXml lowercases the markup before
				// searching, so it still finds it.
				xc.InnerXml=System.Security.SecurityElement.Escape(emailtext) + "<unreadEmail/>" + System.Security.SecurityElement.Escape(emailtext1);
				xt.AppendChild(xc);
				xe.AppendChild(xt);
	
			}
	
			if(showmms==true)
			{
				xt=xd.CreateElement("label");
				xt.SetAttribute("font-face",mmsfontname);
				xt.SetAttribute("font-size",mmsfontsize.ToString());
				if(mmsbold==true)
				{
					xt.SetAttribute("font-weight","bold");
				}
				else
				{
					xt.SetAttribute("font-weight","normal");
				}
				if(mmsleft==true)
				{
					xt.SetAttribute("halign","left");
				}
				else
				{
					xt.SetAttribute("halign","right");
				}
				xt.SetAttribute("fgcolor",lc.ReturnColor(mmscolor));
				xt.SetAttribute("x",mmsx.ToString());
				xt.SetAttribute("y",mmsy.ToString());
				
				xc=xd.CreateElement("format");
				xc.SetAttribute("state","selected");
				xc.SetAttribute("font-face",smsfontnamesel);
				xc.SetAttribute("font-size",smsfontsizesel.ToString());
				if(smsboldsel==true)
				{
					xc.SetAttribute("font-weight","bold");
				}
				else
				{
					xc.SetAttribute("font-weight","normal");
				}
				xc.SetAttribute("fgcolor",lc.ReturnColor(smscolorsel));
				xt.AppendChild(xc);	
	
				xc=xd.CreateElement("text");
				xc.InnerXml=System.Security.SecurityElement.Escape(mmstext) + "<unreadMMS/>" + System.Security.SecurityElement.Escape(mmstext1);
				xt.AppendChild(xc);
				xe.AppendChild(xt);
			}
			home.AppendChild(xe);
		}
		/// <summary>
		/// Fills this instance from one plugin element. It returns true on success. It returns
		/// false when the background image dialog is cancelled or ends with an empty name, or when any
		/// exception occurs; in that case the exception is shown in a message box. Fields set
		/// before a failure keep their new values.
		/// </summary>
		public bool LoadXml(string FileName,XmlNode xe,homecolor lc,OpenFileDialog lopen)
		{
			try
			{
				// All three show flags are cleared first, and only a label containing the matching
				// tag sets one back, so an element without labels hides every section.
				XmlElement xc;
				// 默认不显示
				showsms=false;
				showemail = false;
				showmms=false;

				// The cast assumes xe is an element; any other node throws and ends in the catch.
				// A missing attribute gives an empty string, so each field keeps its current value
				// unless its attribute is present.
				string st=((XmlElement)xe).GetAttribute("height");
				// The value is parsed as a float and then truncated, e.g. "20.7" gives 20 and
				// "250" is capped to 200. The parse follows the current culture, and text such as
				// "abc" throws FormatException, which fails the whole load.
				if(st!="") Height=(long)(float.Parse(st));
				if(Height>200) Height=200;
				if(xe.HasChildNodes)
				{
					// Children are matched by name ignoring case. Other nodes, including comments
					// and text, match neither name and are skipped.
					foreach(XmlNode xt in xe.ChildNodes)
					{
						if(xt.Name.ToLower()=="background")
						{
							st=((XmlElement)xt).GetAttribute("gradient");
							if(st!="")
							{
								if(st.ToLower()=="title") Titlebg=true;
								else Titlebg=false;
								// 是否渐变
							}
							else
							{
								Titlebg=false;
							}
							st=((XmlElement)xt).GetAttribute("bgcolor");
							if(st!="")
							{
								// Only the exact lowercase word transparent counts; any other
								// value goes to lc.ReColor.
								if(st=="transparent")
								{
									Tbg=true;
								}
								else
								{
									Tbg=false;
									bgcolor=lc.ReColor(st);
								}
							}
							st=((XmlElement)xt).GetAttribute("b-border-color");
							if(st!="") b_bordercolor=lc.ReColor(st);
							st=((XmlElement)xt).GetAttribute("b-border-width");
							if(st!="") b_borderWidth=(long)(float.Parse(st));
							if(xt.HasChildNodes==true)
							{
								// Only the first child is examined and cast. If it is a comment or
								// text node, the cast throws and the whole load fails.
								xc=((XmlElement)xt.FirstChild);
								if(xc.Name=="format")
								{
									st=xc.GetAttribute("state");
									if(st=="selected")
									{
										st=xc.GetAttribute("bgcolor");
										if(st!="")
										{
											if(st=="transparent")
											{
												SelTbg=true;
											}
											else
											{
												SelTbg=false;
												SelBgcolor=lc.ReColor(st);
											}
										}
										st=xc.GetAttribute("bgimage");
										if(st!="")
										{
											// The value from ct.chaifile() is joined to the folder
											// of FileName. lp is not taken from it, so a later
											// SaveXml writes the path built from this instance's
											// lp.
											ChaiText ct=new ChaiText(st);
											string fileN=Path.GetDirectoryName(FileName);
											FileInfo finfo=new FileInfo(fileN+"\\"+ct.chaifile());
											// When the image is not beside the file, the user
											// picks it, starting from the same name and limited to
											// jpg, gif and bmp. Cancelling returns false, with the
											// fields read so far already changed.
											if(! finfo.Exists)
											{
												lopen.FileName=ct.chaifile();
												lopen.Filter ="所有图片文件|*.jpg;*.gif;*.bmp";
												if(lopen.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
												if(lopen.FileName=="")
												{
													return(false);
												}
												else
												{
													// The Bitmap is copied so the one opened from disk
													// can be disposed, since GDI+ keeps a file locked
													// while a Bitmap loaded from it is alive.
													using (Bitmap picture=new Bitmap(lopen.FileName)) SelBmp=new Bitmap(picture);
												}
											}
											else
											{
												using (Bitmap picture=new Bitmap(System.IO.Path.Combine(fileN,ct.chaifile()))) SelBmp=new Bitmap(picture);
											}
										}
									}
								}
							}
						}
						// A label is classified by its markup, not by its attributes. Spaces are
						// removed and the text lowercased, so <unreadSMS /> matches <unreadsms/>.
						// One label holding two tags fills both sections from the same attributes.
						if(xt.Name.ToLower()=="label")
						{
							string cv;
							cv = xt.OuterXml;
							cv=cv.Replace(" ","");
							cv=cv.ToLower();
					
							if(cv.IndexOf("<unreadsms/>")!=-1)
							{
								showsms=true;
								st=((XmlElement)xt).GetAttribute("font-face");
								if(st!="") smsfontname=st;
								st=((XmlElement)xt).GetAttribute("font-size");
								if(st!="")	smsfontsize=(long)(float.Parse(st));
								st=((XmlElement)xt).GetAttribute("font-weight");
								// font-weight must be exactly "bold" to set bold. Any halign other
								// than "left", e.g. "center", makes the label right-aligned.
								if(st!="")	smsbold=(st=="bold");
								st=((XmlElement)xt).GetAttribute("halign");
								if(st!="")	smsleft=(st=="left");
								st=((XmlElement)xt).GetAttribute("fgcolor");
								if(st!="") smscolor=lc.ReColor(st);
								st=((XmlElement)xt).GetAttribute("x");
								if(st!="") smsx=(long)(float.Parse(st));
								st=((XmlElement)xt).GetAttribute("y");
								if(st!="") smsy=(long)(float.Parse(st));
								if(xt.HasChildNodes)
								{
									foreach(XmlNode xtt in xt.ChildNodes)
									{
										// Attributes on the text child are read after the label's
										// own attributes and override them.
										if(xtt.Name=="text")
										{
											st=((XmlElement)xtt).GetAttribute("font-face");
											if(st!="") smsfontname=st;
											st=((XmlElement)xtt).GetAttribute("font-size");
											if(st!="")	smsfontsize=(long)(float.Parse(st));
											st=((XmlElement)xtt).GetAttribute("font-weight");
											if(st!="")	smsbold=(st=="bold");
											st=((XmlElement)xtt).GetAttribute("halign");
											if(st!="")	smsleft=(st=="left");
											st=((XmlElement)xtt).GetAttribute("fgcolor");
											if(st!="") smscolor=lc.ReColor(st);
											st=((XmlElement)xtt).GetAttribute("x");
											if(st!="") smsx=(long)(float.Parse(st));
											st=((XmlElement)xtt).GetAttribute("y");
											if(st!="") smsy=(long)(float.Parse(st));
											// The raw inner markup is split at the tag by
											// ChaiText. Its text1 and text2 become the pieces
											// SaveXml writes before and after the tag.
											st=xtt.InnerXml;
											// 对<unreadSMS/>进行分类
											if(st!="")
											{
												ChaiText ct=new ChaiText(st);
												ct.chai("<unreadsms/>");
												smstext=ct.text1;
												smstext1=ct.text2;
											}
										}
										// A selected format under any label writes the shared
										// sms*sel fields.
										if(xtt.Name=="format")
										{
											st=((XmlElement)xtt).GetAttribute("state");
											if(st=="selected")
											{
												st=((XmlElement)xtt).GetAttribute("font-face");
												if(st!="") smsfontnamesel=st;
												st=((XmlElement)xtt).GetAttribute("font-size");
												if(st!="")	smsfontsizesel=(long)(float.Parse(st));
												st=((XmlElement)xtt).GetAttribute("font-weight");
												if(st!="")	smsboldsel=(st=="bold");
												st=((XmlElement)xtt).GetAttribute("fgcolor");
												if(st!="") smscolorsel=lc.ReColor(st);
											}
										}
									}
								}
							}
								
							// cv is rebuilt the same way, and the MMS check below reuses it.
							cv= xt.OuterXml;
							cv=cv.Replace(" ","");
							cv=cv.ToLower();
							if(cv.IndexOf("<unreademail/>")!=-1)
							{
								showemail=true;
								st=((XmlElement)xt).GetAttribute("font-face");
								if(st!="") emailfontname=st;
								st=((XmlElement)xt).GetAttribute("font-size");
								if(st!="")	emailfontsize=(long)(float.Parse(st));
								st=((XmlElement)xt).GetAttribute("font-weight");
								if(st!="")	emailbold=(st=="bold");
								st=((XmlElement)xt).GetAttribute("halign");
								if(st!="")	emailleft=(st=="left");
								st=((XmlElement)xt).GetAttribute("fgcolor");
								if(st!="") emailcolor=lc.ReColor(st);
								st=((XmlElement)xt).GetAttribute("x");
								if(st!="") emailx=(long)(float.Parse(st));
								st=((XmlElement)xt).GetAttribute("y");
								if(st!="") emaily=(long)(float.Parse(st));
								if(xt.HasChildNodes)
								{
									foreach(XmlNode xtt in xt.ChildNodes)
									{
										if(xtt.Name=="text")
										{
											st=((XmlElement)xtt).GetAttribute("font-face");
											if(st!="") emailfontname=st;
											st=((XmlElement)xtt).GetAttribute("font-size");
											if(st!="")	emailfontsize=(long)(float.Parse(st));
											st=((XmlElement)xtt).GetAttribute("font-weight");
											if(st!="")	emailbold=(st=="bold");
											st=((XmlElement)xtt).GetAttribute("halign");
											if(st!="")	emailleft=(st=="left");
											st=((XmlElement)xtt).GetAttribute("fgcolor");
											if(st!="") emailcolor=lc.ReColor(st);
											st=((XmlElement)xtt).GetAttribute("x");
											if(st!="") emailx=(long)(float.Parse(st));
											st=((XmlElement)xtt).GetAttribute("y");
											if(st!="") emaily=(long)(float.Parse(st));
											st=xtt.InnerXml;
											// 对<unreadEmail/>进行分类
											if(st!="")
											{
												ChaiText ct=new ChaiText(st);
												ct.chai("<unreademail/>");
												emailtext=ct.text1;
												emailtext1=ct.text2;
											}
										}
										if(xtt.Name=="format")
										{
											st=((XmlElement)xtt).GetAttribute("state");
											if(st=="selected")
											{
												st=((XmlElement)xtt).GetAttribute("font-face");
												if(st!="") smsfontnamesel=st;
												st=((XmlElement)xtt).GetAttribute("font-size");
												if(st!="")	smsfontsizesel=(long)(float.Parse(st));
												st=((XmlElement)xtt).GetAttribute("font-weight");
												if(st!="")	smsboldsel=(st=="bold");
												st=((XmlElement)xtt).GetAttribute("fgcolor");
												if(st!="") smscolorsel=lc.ReColor(st);
											}
										}
									}
								}
							}
							if(cv.IndexOf("<unreadmms/>")!=-1)
							{
								showmms=true;
								st=((XmlElement)xt).GetAttribute("font-face");
								if(st!="") mmsfontname=st;
								st=((XmlElement)xt).GetAttribute("font-size");
								if(st!="")	mmsfontsize=(long)(float.Parse(st));
								st=((XmlElement)xt).GetAttribute("font-weight");
								if(st!="")	mmsbold=(st=="bold");
								st=((XmlElement)xt).GetAttribute("halign");
								if(st!="")	mmsleft=(st=="left");
								st=((XmlElement)xt).GetAttribute("fgcolor");
								if(st!="") mmscolor=lc.ReColor(st);
								st=((XmlElement)xt).GetAttribute("x");
								if(st!="") mmsx=(long)(float.Parse(st));
								st=((XmlElement)xt).GetAttribute("y");
								if(st!="") mmsy=(long)(float.Parse(st));
								if(xt.HasChildNodes)
								{
									foreach(XmlNode xtt in xt.ChildNodes)
									{
										if(xtt.Name=="text")
										{
											st=((XmlElement)xtt).GetAttribute("font-face");
											if(st!="") mmsfontname=st;
											st=((XmlElement)xtt).GetAttribute("font-size");
											if(st!="")	mmsfontsize=(long)(float.Parse(st));
											st=((XmlElement)xtt).GetAttribute("font-weight");
											if(st!="")	mmsbold=(st=="bold");
											st=((XmlElement)xtt).GetAttribute("halign");
											if(st!="")	mmsleft=(st=="left");
											st=((XmlElement)xtt).GetAttribute("fgcolor");
											if(st!="") mmscolor=lc.ReColor(st);
											st=((XmlElement)xtt).GetAttribute("x");
											if(st!="") mmsx=(long)(float.Parse(st));
											st=((XmlElement)xtt).GetAttribute("y");
											if(st!="") mmsy=(long)(float.Parse(st));
											st=xtt.InnerXml;
											// 对<unreadMMS/>进行分类
											if(st!="")
											{
												ChaiText ct=new ChaiText(st);
												ct.chai("<unreadmms/>");
												mmstext=ct.text1;
												mmstext1=ct.text2;
											}
										}
										if(xtt.Name=="format")
										{
											st=((XmlElement)xtt).GetAttribute("state");
											if(st=="selected")
											{
												st=((XmlElement)xtt).GetAttribute("font-face");
												if(st!="") smsfontnamesel=st;
												st=((XmlElement)xtt).GetAttribute("font-size");
												if(st!="")	smsfontsizesel=(long)(float.Parse(st));
												st=((XmlElement)xtt).GetAttribute("font-weight");
												if(st!="")	smsboldsel=(st=="bold");
												st=((XmlElement)xtt).GetAttribute("fgcolor");
												if(st!="") smscolorsel=lc.ReColor(st);
											}
										}
									}
								}
							}
						}
					}
				}
				return(true);
			}
			catch(Exception E)
			{
				MessageBox.Show(E.ToString(),"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
			}
			return(false);
		}
		/// <summary>
		/// Writes each persisted field in a fixed binary order that Read must mirror exactly.
		/// Adding or moving a field means changing both methods, or every later field is misread.
		/// </summary>
		public void Write(BinaryWriter w)
		{
			// Height, positions, font sizes and border width are 8-byte longs; colours are 4-byte
			// ARGB ints; flags are single bytes.
			w.Write(Height);
			w.Write(bgcolor.ToArgb());
			w.Write(SelBgcolor.ToArgb());
			w.Write(b_bordercolor.ToArgb());
			w.Write(b_borderWidth);
			w.Write(Tbg);
			w.Write(Titlebg);
			w.Write(SelTbg);
			// This flag byte tells Read whether a length and image bytes follow.
			w.Write(SelBmp!=null);
			if(SelBmp!=null)
			{
				byte[] imagebyte;
				MemoryStream ms=new MemoryStream();
				Bitmap img=new Bitmap(SelBmp);
				// The image is re-encoded as JPEG on every Write. JPEG is lossy and has no alpha
				// channel, so any transparency is dropped.
				img.Save(ms,System.Drawing.Imaging.ImageFormat.Jpeg);
				img.Dispose();
				imagebyte=ms.ToArray();
				// Stored as a 4-byte length followed by the bytes, e.g. a 5000-byte JPEG takes
				// 5004 bytes.
				w.Write(imagebyte.Length);
				w.Write(imagebyte);
				ms.Close();
			}

			// The SMS block carries the shared selected-state fields mixed in with its own; the
			// email and MMS blocks have none.
			w.Write(showsms);
			w.Write(smsx);
			w.Write(smsy);
			w.Write(smsbold);
			w.Write(smsboldsel);
			w.Write(smsfontsize);
			w.Write(smsfontsizesel);
			w.Write(smscolor.ToArgb());
			w.Write(smsleft);
			// BinaryWriter prefixes each string with its length and throws on null, so every
			// string field must be set before Write.
			w.Write(smsfontname);
			w.Write(smsfontnamesel);
			w.Write(smscolorsel.ToArgb());
			w.Write(smstext);
			w.Write(smstext1);

			w.Write(showemail);
			w.Write(emailx);
			w.Write(emaily);
			w.Write(emailbold);
			w.Write(emailfontsize);
			w.Write(emailcolor.ToArgb());
			w.Write(emailleft);
			w.Write(emailfontname);
			w.Write(emailtext);
			w.Write(emailtext1);

			w.Write(showmms);
			w.Write(mmsx);
			w.Write(mmsy);
			w.Write(mmsbold);
			w.Write(mmsfontsize);
			w.Write(mmscolor.ToArgb());
			w.Write(mmsleft);
			w.Write(mmsfontname);
			w.Write(mmstext);
			w.Write(mmstext1);
			w.Write(lp);
		}
		/// <summary>
		/// Reads fields in the exact order Write put them. A stream with any other layout misreads
		/// every later field or runs past the end.
		/// </summary>
		public void Read(BinaryReader r)
		{
			Height=r.ReadInt64();
			int j=r.ReadInt32();
			bgcolor=Color.FromArgb(j);
			j=r.ReadInt32();
			SelBgcolor=Color.FromArgb(j);
			j=r.ReadInt32();
			b_bordercolor=Color.FromArgb(j);
			b_borderWidth=r.ReadInt64();
			Tbg=r.ReadBoolean();
			Titlebg=r.ReadBoolean();
			SelTbg=r.ReadBoolean();
			// When no image follows, SelBmp keeps whatever it held before Read.
			bool hasimage=r.ReadBoolean();
			if(hasimage==true)
			{
				j=r.ReadInt32();
				byte[] imagebyte;
				imagebyte=r.ReadBytes(j);
				MemoryStream ms=new MemoryStream(imagebyte);
				// GDI+ needs the source stream for as long as the Bitmap lives, so the image is
				// copied before the stream is closed.
				Bitmap img=new Bitmap(ms);
				SelBmp=new Bitmap(img);
				img.Dispose();
				ms.Close();
			}
			showsms=r.ReadBoolean();
			smsx=r.ReadInt64();
			smsy=r.ReadInt64();
			smsbold=r.ReadBoolean();
			smsboldsel=r.ReadBoolean();
			smsfontsize=r.ReadInt64();
			smsfontsizesel=r.ReadInt64();
			j=r.ReadInt32();
			smscolor=Color.FromArgb(j);
			smsleft=r.ReadBoolean();
			smsfontname=r.ReadString();
			smsfontnamesel=r.ReadString();
			j=r.ReadInt32();
			smscolorsel=Color.FromArgb(j);
			smstext=r.ReadString();
			smstext1=r.ReadString();

			showemail=r.ReadBoolean();
			emailx=r.ReadInt64();
			emaily=r.ReadInt64();
			emailbold=r.ReadBoolean();
			emailfontsize=r.ReadInt64();
			j=r.ReadInt32();
			emailcolor=Color.FromArgb(j);
			emailleft=r.ReadBoolean();
			emailfontname=r.ReadString();
			emailtext=r.ReadString();
			emailtext1=r.ReadString();

			showmms=r.ReadBoolean();
			mmsx=r.ReadInt64();
			mmsy=r.ReadInt64();
			mmsbold=r.ReadBoolean();
			mmsfontsize=r.ReadInt64();
			j=r.ReadInt32();
			mmscolor=Color.FromArgb(j);
			mmsleft=r.ReadBoolean();
			mmsfontname=r.ReadString();
			mmstext=r.ReadString();
			mmstext1=r.ReadString();
			// lp is read last, matching Write. Restoring it keeps the image path that SaveXml
			// writes the same across a save and load.
			lp=r.ReadString();
		}
	}
}
