/*
 * Holds the display settings for an "mru" plugin and moves them between two forms: a plugin
 * element in an XML document (SaveXml and LoadXml) and a binary stream for the custom editor
 * (Write and Read). A new instance starts with defaults, either fixed or taken from a plugdef and
 * a homecolor. LoadXml then overwrites only the attributes it finds, so anything absent keeps its
 * earlier value. SaveXml writes only file paths for the two images, built from the random prefixes
 * lp and lbp, while Write embeds the encoded image bytes. Write and Read must use the same field
 * order.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace dortefen
{
	public class plugmru
	{
		/// <summary>
		/// Fixed defaults: Height 38 and five 32-pixel icons at (3,2), with the app-name label
		/// hidden.
		/// </summary>
		public plugmru()
		{
			Height=38;
			bgcolor=Color.FromArgb(255,0x00,0x00,0xff);
			SelBgcolor=Color.FromArgb(255,42,44,197);
			b_bordercolor=Color.FromArgb(255,0,59,143);
			b_borderWidth=1;
			Tbg=true;Titlebg=false;SelTbg=true;
			IconSize=32;
			IconNum=5;
			IconX=3;
			IconY=2;
			showapp=false;
			appx=0;
			appy=0;
			appbold=false;
			appfontsize=14;
			appcolor=Color.FromArgb(255,0xff,0xff,0xff);
			TranButtonColor=Color.FromArgb(255,0xff,0,0xff);
			leftcolor=Color.FromArgb(255,25,150,231);
			rightcolor=Color.FromArgb(255,0,65,148);
			highligh=Color.FromArgb(255,42,44,197);
			SelBmp=null;
			ButtonBmp=null;
			appleft=true;
			appfontname="nina";
			// lp and lbp become zero-padded four-digit strings, e.g. 42 gives "0042", and SaveXml
			// puts them in front of the image file names.
			Random rnd=new Random();
			lp=rnd.Next(0,9999).ToString("D4");
			lbp=rnd.Next(0,9999).ToString("D4");
		}

		/// <summary>
		/// Takes the colors and font settings from the plugdef and the gradient and highlight
		/// colors from the homecolor. Height and the icon layout use the same fixed values as the
		/// parameterless constructor. Both arguments are read directly, so neither may be null.
		/// </summary>
		public plugmru(plugdef p,homecolor hc)
		{
			Height=38;
			bgcolor=p.bgcolor;
			SelBgcolor=p.Selectbgcolor;
			b_bordercolor=p.b_bordercolor;
			b_borderWidth=p.b_borderWidth;
			Tbg=p.Tbg;Titlebg=false;SelTbg=true;
			IconSize=32;
			IconNum=5;
			IconX=3;
			IconY=2;
			showapp=false;
			appx=0;
			appy=0;
			appbold=p.fontWeight;
			appfontsize=p.fontSize;
			appcolor=p.fgcolor;
			TranButtonColor=Color.FromArgb(255,0xff,0,0xff);
			leftcolor=hc.COLOR_TRAYGRADLEFT;
			rightcolor=hc.COLOR_TRAYGRADRIGHT;
			highligh=hc.COLOR_HIGHLIGHT;
			SelBmp=null;
			ButtonBmp=null;
			appleft=p.fontleft;
			appfontname=p.fontname;
			Random rnd=new Random();
			lp=rnd.Next(0,9999).ToString("D4");
			lbp=rnd.Next(0,9999).ToString("D4");
		}

		/// <summary>
		/// Builds one plugin element and appends it to home, turning colors into attribute text
		/// through hc.ReturnColor. The background element holds a nested format element for the
		/// selected state. An mru element follows, and an appname element comes last only when
		/// showapp is set.
		/// </summary>
		public void SaveXml(XmlElement home, XmlDocument xd,homecolor hc)
		{
			XmlElement xe=xd.CreateElement("plugin");
			xe.SetAttribute("clsid","{79EFB752-CB70-446d-B317-499723482B3D}");
			xe.SetAttribute("name","mru");
			xe.SetAttribute("height",Height.ToString());
			XmlElement xb;
			xb=xd.CreateElement("background");
			// Titlebg only adds the gradient attribute; bgcolor is still written below, as
			// "transparent" when Tbg is set and otherwise as the color.
			if(Titlebg)
			{
				xb.SetAttribute("gradient","title");
			}
			if(Tbg)
			{
				xb.SetAttribute("bgcolor","transparent");
			}
			else
			{
				xb.SetAttribute("bgcolor",hc.ReturnColor(bgcolor));
			}
			xb.SetAttribute("b-border-color",hc.ReturnColor(b_bordercolor));
			xb.SetAttribute("b-border-width",b_borderWidth.ToString());
			XmlElement xf=xd.CreateElement("format");
			xf.SetAttribute("state","selected");
			if(SelTbg)
            {
				xf.SetAttribute("bgcolor","transparent");
            }
            else
            {
				xf.SetAttribute("bgcolor",hc.ReturnColor(SelBgcolor));
            }
			// Only a path is written here, and no image data, e.g. lp "0042" gives a name ending
			// in 0042mru.jpg.
			if(SelBmp!=null)
            {
				xf.SetAttribute("bgimage","\\ipsm\\application data\\home\\"+lp+"mru.jpg");
            }
			// format is nested inside background, which matches LoadXml reading it as background's
			// first child.
			xb.AppendChild(xf);
			xe.AppendChild(xb);
			xb=xd.CreateElement("mru");
			xb.SetAttribute("icon-size",IconSize.ToString());
			xb.SetAttribute("x",IconX.ToString());
			xb.SetAttribute("y",IconY.ToString());
			xb.SetAttribute("max-buttons",IconNum.ToString());
			xb.SetAttribute("button-transparent-color",hc.ReturnColor(TranButtonColor));
			if(ButtonBmp!=null)
			{
				xb.SetAttribute("button-image","\\ipsm\\application data\\home\\"+lbp+"mrubut.bmp");
			}
			xe.AppendChild(xb);
			// Without showapp no appname element is written; LoadXml only ever sets showapp to
			// true when it finds that element.
			if(showapp)
			{
				xb=xd.CreateElement("appname");
				xb.SetAttribute("font-face",appfontname);
				xb.SetAttribute("font-size",appfontsize.ToString());
				if(appbold)
					xb.SetAttribute("font-weight","bold");
				else
					xb.SetAttribute("font-weight","normal");
				if(appleft)
					xb.SetAttribute("halign","left");
				else
					xb.SetAttribute("halign","right");
				xb.SetAttribute("fgcolor",hc.ReturnColor(appcolor));
				xb.SetAttribute("x",appx.ToString());
				xb.SetAttribute("y",appy.ToString());
				xe.AppendChild(xb);
			}				
			home.AppendChild(xe);

		}

		/// <summary>
		/// Reads a plugin element back into the fields, overwriting only attributes that are
		/// present and non-empty. Image references are looked up in the directory of FileName, and
		/// a missing file opens the given dialog so the user can pick one. Returns false if the
		/// user cancels or any step throws, after showing the exception text. Fields assigned
		/// before the failure stay changed.
		/// </summary>
		public bool LoadXml(string FileName,XmlNode xndFile,homecolor hc,OpenFileDialog open)
		{
			string t;
			try
			{
				t=((XmlElement)xndFile).GetAttribute("height");
				if(t!="")
				{
					// Numbers are parsed as float and truncated toward zero, so "37.9" gives 37.
					Height=(long)float.Parse(t);
				}
				// Height is capped at 200 when loading; no lower bound is applied.
				if(Height>200)
					Height=200;
				if(xndFile.HasChildNodes)
				{
					foreach(XmlNode xnd in xndFile.ChildNodes)
					{
						// The names "mru" and "appname" must match exactly, while "background"
						// below is compared in lower case.
						if(xnd.Name=="mru")
						{
							t=((XmlElement)xnd).GetAttribute("icon-size");
							if(t!="")
							{
								IconSize=(long)float.Parse(t);
							}
							t=((XmlElement)xnd).GetAttribute("x");
							if(t!="")
							{
								IconX=(long)float.Parse(t);
							}
							t=((XmlElement)xnd).GetAttribute("y");
							if(t!="")
							{
								IconY=(long)float.Parse(t);
							}
							t=((XmlElement)xnd).GetAttribute("max-buttons");
							if(t!="")
							{
								IconNum=(long)float.Parse(t);
							}
							t=((XmlElement)xnd).GetAttribute("button-transparent-color");
							if(t!="")
							{
								TranButtonColor=hc.ReColor(t);
							}
							t=((XmlElement)xnd).GetAttribute("button-image");
							if(t!="")
							{
								ChaiText ct=new ChaiText(t);
								string diskname=Path.GetDirectoryName(FileName);
								// The name returned by chaifile is joined to FileName's directory
								// and checked for existence before any dialog is shown.
								FileInfo finfo=new FileInfo(diskname+"\\"+ct.chaifile());
								if(!finfo.Exists)
								{
									open.FileName=ct.chaifile();
									open.Filter="所有图片文件|*.jpg;*.gif;*.bmp";
									if(open.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
									// The prefilled name may survive a cancel, so the dialog's
									// answer tells a cancel.
									if(open.FileName!="")
									{
										ButtonBmp=new Bitmap(open.FileName);
									}
									else
									{
										return false;
									}
								}
								else
								{
									ButtonBmp=new Bitmap(System.IO.Path.Combine(diskname,ct.chaifile()));
								}
							}
						}
						if(xnd.Name=="appname")
						{
							// An appname element alone turns the label on, even when it has no
							// attributes.
							showapp=true;
							t=((XmlElement)xnd).GetAttribute("font-face");
							if(t!="")
							{
								appfontname=t;
							}
							t=((XmlElement)xnd).GetAttribute("font-size");
							if(t!="")
							{
								appfontsize=(long)float.Parse(t);
							}
							t=((XmlElement)xnd).GetAttribute("font-weight");
							if(t!="")
							{
								// Any font-weight other than "bold" clears appbold, and likewise
								// any halign other than "left" means right alignment.
								if(t=="bold")
								{
									appbold=true;
								}
								else
								{
									appbold=false;
								}
							}
							t=((XmlElement)xnd).GetAttribute("halign");
							if(t!="")
							{
								if(t=="left")
								{
									appleft=true;
								}
								else
								{
									appleft=false;
								}
							}
							t=((XmlElement)xnd).GetAttribute("fgcolor");
							if(t!="")
							{
								
								appcolor=hc.ReColor(t);
							}
							t=((XmlElement)xnd).GetAttribute("x");
							if(t!="")
							{
								appx=(long)float.Parse(t);
							}
							t=((XmlElement)xnd).GetAttribute("y");
							if(t!="")
							{
								appy=(long)float.Parse(t);
							}
						}
						if(xnd.Name.ToLower()=="background")
						{
							t=((XmlElement)xnd).GetAttribute("gradient");
							if(t!="")
							{
								if(t.ToLower()=="title")
								{
									Titlebg=true;
								}
								else
								{
									Titlebg=false;
								}
							}
							else
							{Titlebg=false;}
							t=((XmlElement)xnd).GetAttribute("bgcolor");
							if(t!="")
							{
								// A color value both clears Tbg and stores the parsed color, while
								// "transparent" leaves bgcolor unchanged.
								if(t=="transparent")
								{
									Tbg=true;
								}
								else
								{
									Tbg=false;
									bgcolor=hc.ReColor(t);
								}
							}
							t=((XmlElement)xnd).GetAttribute("b-border-color");
							if(t!="")
							{
								b_bordercolor=hc.ReColor(t);
							}
							t=((XmlElement)xnd).GetAttribute("b-border-width");
							if(t!="")
							{
								b_borderWidth=(long)float.Parse(t);
							}

							if(xnd.HasChildNodes)
							{
								// Only the first child is checked, so a format element placed
								// after another child node is ignored. The cast assumes that child
								// is an element.
								XmlElement xef=((XmlElement)xnd.FirstChild);
								if(xef.Name=="format")
								{
									t=xef.GetAttribute("state");
									if(t=="selected")
									{
										t=xef.GetAttribute("bgcolor");
										if(t!="")
										{
											if(t=="transparent")
											{
												SelTbg=true;
											}
											else
											{
												SelTbg=false;
												SelBgcolor=hc.ReColor(t);
											}
										}
										t=xef.GetAttribute("bgimage");
										if(t!="")
										{
											ChaiText ct=new ChaiText(t);
											string diskname=Path.GetDirectoryName(FileName);
											FileInfo finfo=new FileInfo(diskname+"\\"+ct.chaifile());
											if(!finfo.Exists)
											{
												open.FileName=ct.chaifile();
												open.Filter="所有图片文件|*.jpg;*.gif;*.bmp";
												if(open.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
												if(open.FileName!="")
												{
													// Copying into a new Bitmap and disposing the one
													// read from disk lets GDI+ release the file, which
													// it otherwise keeps open for the Bitmap's lifetime.
													using (Bitmap picture=new Bitmap(open.FileName)) SelBmp=new Bitmap(picture);
												}
												else
												{
													return false;
												}
											}
											else
											{
												using (Bitmap picture=new Bitmap(System.IO.Path.Combine(diskname,ct.chaifile()))) SelBmp=new Bitmap(picture);
											}
										}
									}
								}
							}
						}
					}
				}
				return true;
			}
			catch(System.Exception e)
			{
				// Any exception, such as a parse failure or an unreadable image, ends the load
				// here, with its text shown in an error box.
				MessageBox.Show(e.ToString(),"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		#region 写入到自定义编辑器；
		/// <summary>
		/// Writes the persisted fields in a fixed order that Read consumes in the same order, so
		/// adding or moving a field needs the same change in both. leftcolor, rightcolor and
		/// highligh are not included.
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

			w.Write(IconSize);
			w.Write(IconNum);
			w.Write(IconX);
			w.Write(IconY);

			w.Write(showapp);
			w.Write(appx);
			w.Write(appy);
			w.Write(appbold);
			w.Write(appfontsize);
			w.Write(appcolor.ToArgb());
			w.Write(TranButtonColor.ToArgb());
			// Each image is preceded by a presence flag and, when present, an Int32 byte count, so
			// Read knows how many bytes to take.
			w.Write(SelBmp!=null);
			if(SelBmp!=null)
			{
				MemoryStream ms=new MemoryStream();
				// A copy of the image is encoded as JPEG, which is lossy; the button image below
				// is encoded as PNG.
				Bitmap img=new Bitmap(SelBmp);
				img.Save(ms,System.Drawing.Imaging.ImageFormat.Jpeg);
				img.Dispose();
				byte[] imagebyte=ms.ToArray();
				w.Write(imagebyte.Length);
				w.Write(imagebyte);
				ms.Close();
			}
			w.Write(ButtonBmp!=null);
			if(ButtonBmp!=null)
			{
				MemoryStream ms=new MemoryStream();
				Bitmap img=new Bitmap(ButtonBmp);
				img.Save(ms,System.Drawing.Imaging.ImageFormat.Png);
				img.Dispose();
				byte[] imagebyte=ms.ToArray();
				w.Write(imagebyte.Length);
				w.Write(imagebyte);
				ms.Close();
			}
			w.Write(appleft);
			w.Write(appfontname);
			w.Write(lp);
			w.Write(lbp);

		}

		/// <summary>
		/// Reads fields in exactly the order Write stores them: longs as Int64 and colors as Int32
		/// ARGB values. A stream with another layout throws or yields wrong values. Fields that
		/// Write omits keep what the constructor set.
		/// </summary>
		public void Read(System.IO.BinaryReader r)
		{
			Height=r.ReadInt64();
			int tt;
			tt=r.ReadInt32();
			bgcolor=Color.FromArgb(tt);
			tt=r.ReadInt32();
			SelBgcolor=Color.FromArgb(tt);
			tt=r.ReadInt32();
			b_bordercolor=Color.FromArgb(tt);
			b_borderWidth=r.ReadInt64();
			Tbg=r.ReadBoolean();
			Titlebg=r.ReadBoolean();
			SelTbg=r.ReadBoolean();
	
			IconSize=r.ReadInt64();
			IconNum=r.ReadInt64();
			IconX=r.ReadInt64();
			IconY=r.ReadInt64();

			showapp=r.ReadBoolean();
			appx=r.ReadInt64();
			appy=r.ReadInt64();
			appbold=r.ReadBoolean();
			appfontsize=r.ReadInt64();
			tt=r.ReadInt32();
			appcolor=Color.FromArgb(tt);
			tt=r.ReadInt32();
			TranButtonColor=Color.FromArgb(tt);
			bool hasimage=r.ReadBoolean();
			if(hasimage)
			{
				tt=r.ReadInt32();
				byte[] imagebyte=r.ReadBytes(tt);
				MemoryStream ms=new MemoryStream(imagebyte);
				// The decoded image is copied and the Bitmap tied to the stream is disposed, so
				// SelBmp does not depend on the MemoryStream that is closed next.
				Bitmap img=new Bitmap(ms);
				SelBmp=new Bitmap(img);
				img.Dispose();
				ms.Close();
			}
			hasimage=r.ReadBoolean();
			if(hasimage)
			{
				tt=r.ReadInt32();
				byte[] imagebyte=r.ReadBytes(tt);
				MemoryStream ms=new MemoryStream(imagebyte);
				Bitmap img=new Bitmap(ms);
				ButtonBmp=new Bitmap(img);
				img.Dispose();
				ms.Close();
			}
			appleft=r.ReadBoolean();
			appfontname=r.ReadString();
			lp=r.ReadString();
			lbp=r.ReadString();

		}

		#endregion


		#region 成员变量
		public long Height;
		public Color bgcolor; //背景色
		public bool Tbg;      //背景是否透明
		public bool Titlebg;  //背景是否渐变
		public long b_borderWidth;//边线宽度
		public Color b_bordercolor;//边线颜色
		public Color leftcolor;//渐变的左颜色
		public Color rightcolor;//渐变的右颜色
		public Color SelBgcolor;//选中时背景色
		public bool  SelTbg;      //背景是否透明
		public long  IconSize;    //图标大小
		public long  IconNum;     //活动图标数量
		public long  IconX;       //图标的X坐标
		public long  IconY;       //图标的Y坐标
		public bool  showapp;     //是否显示应用名
		public long  appx;        //应用名坐标
		public long  appy;        //应用名坐标
		public bool  appbold;     //应用名字体
		public long  appfontsize; //应用名字体大小
		public Color appcolor;    //应用名字体颜色
		public Color highligh;    //设置的高亮颜色；
		public bool  appleft;     //是否左对齐
		public Color TranButtonColor;//透明色
		public string appfontname;//字体名称；

		public Bitmap SelBmp;     //选中的时候背景图片
		public Bitmap ButtonBmp;  //活动图标的图片
		/// <summary>
		/// Random four-digit prefixes for the selected-background and button image file names
		/// written by SaveXml. Write and Read persist them, so a reloaded instance keeps the same
		/// names.
		/// </summary>
		public string  lp,lbp;
		#endregion

	}
}
