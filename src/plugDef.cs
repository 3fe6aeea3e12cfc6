/*
 * Holds the style of a home screen's "default" section plus an optional background bitmap, and
 * moves it between XML and a binary form. LoadXml and SaveXml turn colors to and from text through
 * homecolor. Write and Read use one fixed field order, so a change to either must be matched in
 * the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace dortefen
{
	public class plugdef
	{
		public long fontSize;
		public bool fontWeight;
		public long paddLeft;
		public long paddRight;
		public long paddTop;
		public Color bgcolor;
		public Color fgcolor;
		public Color b_bordercolor;
		public Color Selectbgcolor;
		/// <summary>
		/// When true the background is transparent, and bgcolor is not written to XML.
		/// </summary>
		public bool Tbg;
		public long b_borderWidth;
		public Bitmap SelBmp;
		/// <summary>
		/// Only the binary form stores this; the XML methods never touch it.
		/// </summary>
		public bool fontleft;
		public string fontname;
		/// <summary>
		/// A zero-padded random tag that names the saved background image; for example, Next
		/// returning 42 gives "0042". The upper bound 9999 is exclusive, so the range is 0000 to
		/// 9998.
		/// </summary>
		public string lp;
		public plugdef(Bitmap homebmp)
		{
			this.fontSize=14;
			this.fontWeight=false;
			this.paddLeft=4;
			this.paddRight=4;
			this.paddTop=2;
			this.bgcolor=Color.FromArgb(255,0,0,255);
			this.fgcolor=Color.FromArgb(255,255,255,255);
			this.b_bordercolor=Color.FromArgb(255,0,59,143);
			this.Selectbgcolor=Color.FromArgb(255,42,44,197);
			this.b_borderWidth=1;
			this.Tbg=true;
			this.SelBmp=homebmp;
			this.fontleft=true;
			this.fontname="nina";
			Random rnd=new Random();
			lp=rnd.Next(0,9999).ToString("D4");
		}
		/// <summary>
		/// GetAttribute returns "" for a missing attribute, so each empty value keeps the current
		/// setting. Numbers go through float.Parse and are cast to long, which truncates: "14.7"
		/// gives 14. If the method fails partway, the fields set before the failure stay changed.
		/// Any exception, such as a missing "home" or "default" node, shows a message box and
		/// returns false.
		/// </summary>
		public bool LoadXml(string FileName,homecolor lcolor,OpenFileDialog lopen)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();//导入.xml文件！
				xmlDoc.Load(FileName);
				XmlNode root=xmlDoc.SelectSingleNode("home");//取得根节点


				XmlNode xn=root.SelectSingleNode("default");
				string r=((XmlElement)xn).GetAttribute("font-face");
				if (r!="")
				{
					fontname=r;
				}
				r=((XmlElement)xn).GetAttribute("font-size");
				if (r!="")
				{
					this.fontSize=(long)float.Parse(r);
				}
				r=((XmlElement)xn).GetAttribute("font-weight");
				if (r!="")
				{
					// Any font-weight other than "normal", in any case, counts as bold.
					if (r.ToLower()=="normal")
					{
						this.fontWeight=false;
					}
					else
					{
						this.fontWeight=true;
					}
				}
				r=((XmlElement)xn).GetAttribute("padding-left");
				if (r!="")
				{
					this.paddLeft=(long)float.Parse(r);
				}
				r=((XmlElement)xn).GetAttribute("padding-right");
				if (r!="")
				{
					this.paddRight=(long)float.Parse(r);
				}
				r=((XmlElement)xn).GetAttribute("bgcolor");
				if (r!="")
				{
					// The match is case-sensitive, so "Transparent" is passed to ReColor instead.
					if (r=="transparent")
					{
						this.Tbg=true;
					}
					else
					{
						this.Tbg=false;
						this.bgcolor=lcolor.ReColor(r);
					}
				}
				r=((XmlElement)xn).GetAttribute("fgcolor");
				if (r!="")
				{
					this.fgcolor=lcolor.ReColor(r);
				}
				r=((XmlElement)xn).GetAttribute("padding-top");
				if (r!="")
				{
					this.paddTop=(long)float.Parse(r);
				}

				r=((XmlElement)xn).GetAttribute("b-border-color");
				if (r!="")
				{
					this.b_bordercolor=lcolor.ReColor(r);
				}
				r=((XmlElement)xn).GetAttribute("b-border-width");
				if (r!="")
				{
					this.b_borderWidth=(long)float.Parse(r);
				}
				if (xn.HasChildNodes)
				{
					// Only the first child is checked. When it is a format element with state
					// "selected", its fgcolor sets Selectbgcolor, which is the attribute SaveXml
					// writes this field to.
					XmlElement xt=(XmlElement)xn.FirstChild;
					if (xt.Name=="format")
					{
						r=xt.GetAttribute("state");
						if (r.ToLower()=="selected")
						{
							r=xt.GetAttribute("fgcolor");
							if (r!="")
							{
								Selectbgcolor=lcolor.ReColor(r);
							}
						}
					}
				}
				xn=root.SelectSingleNode("background");
				r=((XmlElement)xn).GetAttribute("bgimage");
				if (r!="")
				{
					ChaiText ct=new ChaiText(r);
					// The image name is looked up next to the XML file first. If it is not there,
					// the user picks a file in a dialog filled in with that name, and a cancel or
					// an empty choice returns false.
					string path=Path.GetDirectoryName(FileName);
					FileInfo finfo=new FileInfo(path+"\\"+ct.chaifile()); 
					if (!(finfo.Exists))
					{
						lopen.FileName=ct.chaifile();
						lopen.Filter="所有图片文件|*.jpg;*.gif;*.bmp";
						if(lopen.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
						string ff=lopen.FileName;
						if (ff=="")
						{
							return false;
						}
						// Copying into a new Bitmap inside using means the image file is not held
						// open after loading.
						using (Bitmap picture=new Bitmap(lopen.FileName)) this.SelBmp=new Bitmap(picture);
					}
					else
					{
						using (Bitmap picture=new Bitmap(System.IO.Path.Combine(path,ct.chaifile()))) this.SelBmp=new Bitmap(picture);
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
		/// Appends a "default" element and a "background" element to home. The format child is
		/// always written with state selected, which matches what LoadXml reads back. Only the
		/// image's path under a fixed device folder is written here, built from lp; the image data
		/// itself is not.
		/// </summary>
		public void SaveXml(XmlElement home,XmlDocument xmlDoc,homecolor lc)
		{
			XmlElement termElem= xmlDoc.CreateElement("default"); 
			termElem.SetAttribute("font-face",fontname); 
			termElem.SetAttribute("font-size",fontSize.ToString()); 
			if (fontWeight)
			{
				termElem.SetAttribute("font-weight","bold"); 
			}
			else
			{
				termElem.SetAttribute("font-weight","normal");
			}
			termElem.SetAttribute("padding-left",paddLeft.ToString()); 
			termElem.SetAttribute("padding-right",paddRight.ToString()); 
			termElem.SetAttribute("padding-top",paddTop.ToString()); 
			if (Tbg)
			{
				termElem.SetAttribute("bgcolor","transparent");
			}
			else
			{
				termElem.SetAttribute("bgcolor",lc.ReturnColor(bgcolor)); 
			}
			termElem.SetAttribute("fgcolor",lc.ReturnColor(fgcolor)); 
			termElem.SetAttribute("b-border-color",lc.ReturnColor(b_bordercolor)); 
			termElem.SetAttribute("b-border-width",b_borderWidth.ToString()); 
			XmlElement root2= xmlDoc.CreateElement("format"); 
			root2.SetAttribute("state","selected");
			root2.SetAttribute("fgcolor",lc.ReturnColor(Selectbgcolor)); 
			termElem.AppendChild(root2); 
			home.AppendChild(termElem); 
			termElem= xmlDoc.CreateElement("background"); 
			if (SelBmp!=null)
			{
				termElem.SetAttribute("bgimage","\\ipsm\\application data\\home\\"+lp+"def.jpg");
			}
			home.AppendChild(termElem);

		}
		/// <summary>
		/// Colors are stored as 32-bit ARGB integers. The image is written as a presence flag, then
		/// its byte length, then JPEG bytes, so Read knows how many bytes to take.
		/// </summary>
		public void Write(BinaryWriter w)
		{
			w.Write(fontSize);
			w.Write(fontWeight);
			w.Write(paddLeft);
			w.Write(paddRight);
			w.Write(paddTop);
			w.Write(bgcolor.ToArgb());
			w.Write(fgcolor.ToArgb());
			w.Write(b_bordercolor.ToArgb());
			w.Write(Selectbgcolor.ToArgb());
			w.Write(b_borderWidth);
			w.Write(Tbg);
			w.Write(SelBmp!=null);
			if(SelBmp!=null)
			{
				// 准备将Image对象写入文件中
				MemoryStream ms = new MemoryStream();
				Bitmap img=new Bitmap(SelBmp);
				//使用指定格式将此Image对象保存到指定的流
				img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg );
				img.Dispose();
				//  获取图像数据缓冲区  
				byte [] imagebyte=ms.ToArray();
				w.Write(imagebyte.Length);
				w.Write(imagebyte);
				ms.Close();
			}
			w.Write(fontleft);
			w.Write(fontname);
			w.Write(lp);

		}
		public void Read(BinaryReader r)
		{
			this.fontSize=r.ReadInt64();
			this.fontWeight=r.ReadBoolean();
			this.paddLeft=r.ReadInt64();
			this.paddRight=r.ReadInt64();
			this.paddTop=r.ReadInt64();
			int at=r.ReadInt32();
			this.bgcolor=Color.FromArgb(at);
			at=r.ReadInt32();
			this.fgcolor=Color.FromArgb(at);
			at=r.ReadInt32();
			this.b_bordercolor=Color.FromArgb(at);
			at=r.ReadInt32();
			this.Selectbgcolor=Color.FromArgb(at);
			this.b_borderWidth=r.ReadInt64();
			this.Tbg=r.ReadBoolean();
			bool hasimage=r.ReadBoolean();
			if(hasimage)
			{				
				at=r.ReadInt32();//读取图像数据长度
				byte[] imagebyte=r.ReadBytes(at);//从文件流中读取指定长度的数据-图像数据 
				MemoryStream ms=new MemoryStream(imagebyte);

				// The bitmap is copied so the stream can be closed; a Bitmap built on a stream
				// needs that stream for its whole life.
				Bitmap img=new Bitmap(ms);
				this.SelBmp=new Bitmap(img);
				img.Dispose();
				ms.Close();
			}
			this.fontleft=r.ReadBoolean();
			this.fontname=r.ReadString();
			lp=r.ReadString();
		}
	}
}
