/*
 * Holds the display settings of a profile plugin: background and border colours, a selected-state
 * background colour or image, and the font, colour, position and text of a label built around a
 * <profile/> marker. Two constructors fill the fields, one with fixed values and one from a
 * plugdef and a homecolor. SaveXml and LoadXml convert the fields to and from a <plugin> XML
 * element, using homecolor to turn colours into attribute strings and back. LoadXml can ask the
 * user for a missing background image. Write and Read store the same fields in one fixed binary
 * order, with the image as length-prefixed JPEG bytes, so the two must always change together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace dortefen
{
    /// <summary>
    /// Every setting is a public field with no validation of its own; the only range any method
    /// enforces is LoadXml's cap of 200 on Height.
    /// </summary>
    public class plugprofile
    {
        /// <summary>
        /// LoadXml truncates a fractional height and caps it, so "18.9" becomes 18 and "250.6"
        /// becomes 200; Read applies no cap.
        /// </summary>
        public long Height=20;
        public Color bgcolor;
        public Color SelBgcolor;
        public Color b_bordercolor;
        /// <summary>
        /// leftcolor and rightcolor are set only by the constructors; no XML or binary method reads
        /// or writes them, so after Read they keep their constructor values.
        /// </summary>
        public Color leftcolor;
        public Color rightcolor;
        /// <summary>
        /// Written as the b-border-width attribute; LoadXml parses it as a float and truncates it.
        /// </summary>
        public long b_borderWidth;
        /// <summary>
        /// When true, SaveXml writes the background bgcolor as "transparent" and leaves bgcolor out
        /// of the XML, although Write still stores it.
        /// </summary>
        public bool Tbg;
        /// <summary>
        /// When true, SaveXml adds gradient="title"; when false, no gradient attribute is written
        /// at all.
        /// </summary>
        public bool Titlebg;
        /// <summary>
        /// Plays the same role as Tbg, but for SelBgcolor in the selected-state format.
        /// </summary>
        public bool SelTbg;
        /// <summary>
        /// A non-null image makes SaveXml emit a bgimage path and makes Write include the image as
        /// JPEG bytes.
        /// </summary>
        public Bitmap SelBmp;

        /// <summary>
        /// Controls whether SaveXml emits the label; LoadXml clears it first and sets it only when
        /// it finds a label containing &lt;profile/&gt;.
        /// </summary>
        public bool showprofile;
        public long profilex;
        public long profiley;
        public bool profilebold;
        public bool profileboldsel;
        public long profilefontsize;
        public long profilefontsizesel;
        /// <summary>
        /// profiletext is the text placed before the &lt;profile/&gt; marker and profiletext1 the
        /// text placed after it.
        /// </summary>
        public string profiletext;
        public string profiletext1;
        public Color profilecolor;
        public Color profilecolorsel;
        public string profilefontname;
        public string profilefontnamesel;
        public bool profileleft;
        /// <summary>
        /// A four-digit random string that forms the image file name in the bgimage path, and is
        /// kept across Write and Read.
        /// </summary>
        public string lp;
        /// <summary>
        /// Fixed defaults that do not depend on any theme: both label states use font "nina" at
        /// size 14 with opaque white text, and both backgrounds start transparent.
        /// </summary>
        public plugprofile()
        {
            Height = 20;
            bgcolor = Color.FromArgb(255, 0, 0, 255);
            SelBgcolor = Color.FromArgb(255, (42), (44), (197));
            b_bordercolor = Color.FromArgb(255, 0, 59, 143);
            leftcolor = Color.FromArgb(255, 25, 150, 231);
            rightcolor = Color.FromArgb(255, 0, 65, 148);
            b_borderWidth = 1;
            Tbg = true;
            Titlebg = false;
            SelTbg = true;
            SelBmp = null;
            showprofile = true;
            profilex = 2;
            profiley = 2;
            profilebold = false;
            profilefontsize = 14;
            profiletext = "情景模式：";
            profilecolor = Color.FromArgb(255, 255, 255, 255);
            profileleft = true;
            profilefontname = "nina";
            profileboldsel = false;
            profilefontsizesel = 14;
            profilecolorsel = Color.FromArgb(255, 255, 255, 255);
            profilefontnamesel = "nina";
            profiletext1 = "";
            // Next(0, 9999) excludes its upper bound, so lp ranges from "0000" to "9998"; "D4"
            // pads with zeros, so for example 42 gives "0042".
            Random rnd = new Random();
            lp = rnd.Next(0, 9999).ToString("D4");
        }
        /// <summary>
        /// Builds the profile from shared plugin defaults l and the home colours lc.
        /// </summary>
        public plugprofile(plugdef l,homecolor lc)
        {
            Height = 20;
            
            // The background, border and fonts come from l, the gradient ends come from lc, and
            // Titlebg, SelTbg, position and text are fixed as in the other constructor.
            bgcolor = l.bgcolor;
            SelBgcolor = l.fgcolor;
            b_bordercolor = l.b_bordercolor;
            leftcolor = lc.COLOR_TRAYGRADLEFT;
            rightcolor = lc.COLOR_TRAYGRADRIGHT;
 
            b_borderWidth = l.b_borderWidth;
            Tbg = l.Tbg;
            Titlebg = false;
            SelTbg = true;
            SelBmp = null;
            showprofile = true;
            profilex = 2;
            profiley = 2;
            profilebold = l.fontWeight;
            profilefontsize = l.fontSize;
            profiletext = "情景模式：";
            profilecolor = l.fgcolor;
            profileleft = l.fontleft;
            profilefontname = l.fontname;
            profileboldsel = l.fontWeight;
            profilefontsizesel = l.fontSize;
            profilecolorsel = l.Selectbgcolor;
            profilefontnamesel = l.fontname;
            profiletext1 = "";
            Random rnd = new Random();
            this.lp = rnd.Next(0, 9999).ToString("D4");
        }
        /// <summary>
        /// Appends a single &lt;plugin&gt; element to home; doc only creates the nodes, and
        /// lcolor.ReturnColor turns each Color into its attribute string.
        /// </summary>
        public void SaveXml(XmlElement home,XmlDocument doc,homecolor lcolor)
        {
      
            XmlElement xe = doc.CreateElement("plugin");
            // The clsid and name are constant, so every saved profile plugin carries the same
            // identity.
            xe.SetAttribute("clsid", "{95976968-45D5-40c9-9779-2B859B1C2FEC}");
            xe.SetAttribute("name", "profile");
            xe.SetAttribute("height", Height.ToString());

            XmlElement xe1 = doc.CreateElement("background");
            // LoadXml treats a missing gradient as false, so writing the attribute only when
            // Titlebg is set still lets both states survive a round trip.
            if (Titlebg)
            {
                xe1.SetAttribute("gradient", "title");
            }
            // Transparency takes priority: the colour is written only when Tbg is false, so a
            // transparent background loses its bgcolor value in the XML.
            if (Tbg)
            {
                xe1.SetAttribute("bgcolor", "transparent");
            }
            else
            {
                xe1.SetAttribute("bgcolor", lcolor.ReturnColor(bgcolor));
            }
            xe1.SetAttribute("b-border-color", lcolor.ReturnColor(b_bordercolor));
            xe1.SetAttribute("b-border-width", b_borderWidth.ToString());
            // This format element sits inside background and describes only the selected state.
            XmlElement xe2 = doc.CreateElement("format");
            xe2.SetAttribute("state", "selected");
            if (SelTbg)
            {
                xe2.SetAttribute("bgcolor", "transparent");
            }
            else
            {
                xe2.SetAttribute("bgcolor", lcolor.ReturnColor(SelBgcolor));
            }
            // Only the path is written here, not the bitmap itself. With lp "0042", the path ends
            // in "0042pro.jpg" under a fixed folder.
            if (SelBmp!=null)
            {
                xe2.SetAttribute("bgimage", "\\ipsm\\application data\\home\\" + lp + "pro.jpg");
            }
            xe1.AppendChild(xe2);
            xe.AppendChild(xe1);
            // Without the label, LoadXml finds no <profile/> marker and sets showprofile back to
            // false on reload.
            if (showprofile)
            {
                // xe1 is reused for the label, because the background element has already been
                // appended to xe.
                xe1 = doc.CreateElement("label");
                xe1.SetAttribute("font-face", profilefontname);
                xe1.SetAttribute("font-size", profilefontsize.ToString());
                if (profilebold)
                {
                    xe1.SetAttribute("font-weight", "bold");
                }
                else
                {
                    xe1.SetAttribute("font-weight", "normal");
                }
                // Only "left" and "right" are produced here; LoadXml maps any halign value other
                // than "left" to right alignment.
                if (profileleft)
                {
                    xe1.SetAttribute("halign", "left");
                }
                else
                {
                    xe1.SetAttribute("halign", "right");
                }
                xe1.SetAttribute("fgcolor", lcolor.ReturnColor(profilecolor));
                xe1.SetAttribute("x", profilex.ToString());
                xe1.SetAttribute("y", profiley.ToString());
                // The selected-state format carries font and colour only; halign, x and y are
                // shared with the normal state.
                xe2 = doc.CreateElement("format");
                xe2.SetAttribute("state", "selected");
                xe2.SetAttribute("font-face", profilefontnamesel);
                xe2.SetAttribute("font-size", profilefontsizesel.ToString());
                if (profileboldsel)
                {
                    xe2.SetAttribute("font-weight", "bold");
                }
                else
                {
                    xe2.SetAttribute("font-weight", "normal");
                }
    
                xe2.SetAttribute("fgcolor", lcolor.ReturnColor(profilecolorsel));

                xe1.AppendChild(xe2);
                // LoadXml recognises the label by this marker, after it strips spaces from the
                // label's markup.
                xe2 = doc.CreateElement("text");
                // The texts are escaped, so a "<" or "&" in them stays plain text around the
                // <profile/> element.
                xe2.InnerXml = System.Security.SecurityElement.Escape(profiletext) + "<profile/>" + System.Security.SecurityElement.Escape(profiletext1);
                xe1.AppendChild(xe2);
                xe.AppendChild(xe1);
            }


            // The plugin element is attached only after all of its children are built.
            home.AppendChild(xe);
    
        }
        /// <summary>
        /// Reads the plugin element xe into the fields. FileName is used only to find a bgimage
        /// relative to its folder, and lopen is shown when that image is missing. Returns false if
        /// the dialog is cancelled or any exception occurs; fields set before that point keep their
        /// new values.
        /// </summary>
        public bool LoadXml(string FileName, XmlNode xe, homecolor lc, OpenFileDialog lopen)
        {
            try
            {
                // This is cleared first so that a plugin with no marked label comes back with the
                // label hidden.
                showprofile = false;
                string temp = ((XmlElement)xe).GetAttribute("height");
                if (temp != "")
                {
                    // Parsed as a float and then truncated, so "20.0" and "20.9" both give 20.
                    this.Height = (long)(float.Parse(temp));
                }
                // Only an upper bound is applied; a negative or zero height is kept as it is.
                if (Height>200)
                {
                    Height = 200;
                }
                if (xe.HasChildNodes)
                {
                    // "background" and "label" are matched without regard to case, but the inner
                    // "format" and "text" names must match exactly.
                    foreach (XmlNode x in xe.ChildNodes)
                    {
                        if (x.Name.ToLower() == "background")
                        {
                            // A missing gradient, or any value other than "title" in any case,
                            // clears Titlebg.
                            temp = ((XmlElement)x).GetAttribute("gradient");
                            if (temp != "")
                            {
                                if (temp.ToLower() == "title")
                                {
                                    this.Titlebg = true;
                                }
                                else
                                {

                                    this.Titlebg = false;
                                }
                            }
                            else
                            {

                                this.Titlebg = false;
                            }
                            temp = ((XmlElement)x).GetAttribute("bgcolor");
                            // A missing bgcolor leaves both Tbg and bgcolor unchanged; only the
                            // exact lowercase "transparent" sets Tbg.
                            if (temp != "")
                            {
                                if (temp == "transparent")
                                {
                                    this.Tbg = true;

                                }
                                else
                                {
                                    this.Tbg = false;
                                    this.bgcolor = lc.ReColor(temp);

                                }

                            }
                            temp = ((XmlElement)x).GetAttribute("b-border-color");
                            if (temp != "")
                            {
                                this.b_bordercolor = lc.ReColor(temp);
                            }
                            temp = ((XmlElement)x).GetAttribute("b-border-width");
                            if (temp != "")
                            {
                                this.b_borderWidth = (long)(float.Parse(temp));
                            }
                            if (x.HasChildNodes)
                            {
                                // Only the first child of background is examined, so a later
                                // format element is ignored.
                                XmlElement xx = (XmlElement)x.FirstChild;
                                if (xx.Name == "format")
                                {
                                    temp = xx.GetAttribute("state");
                                    if (temp == "selected")
                                    {
                                        temp = xx.GetAttribute("bgcolor");
                                        if (temp != "")
                                        {
                                            if (temp == "transparent")
                                            {
                                                this.SelTbg = true;

                                            }
                                            else
                                            {
                                                this.SelTbg = false;
                                                this.SelBgcolor = lc.ReColor(temp);

                                            }

                                        }
                                        // The image name comes from ct.chaifile() and is looked up
                                        // in the folder of FileName.
                                        temp = xx.GetAttribute("bgimage");
                                        if (temp != "")
                                        {
                                            ChaiText ct = new ChaiText(temp);
                                            string lstr = System.IO.Path.GetDirectoryName(FileName);
                                            FileInfo finfo = new FileInfo(lstr + "\\" + ct.chaifile());
                                            // If the image is missing, the dialog opens with that
                                            // name filled in and a filter limited to jpg, gif and
                                            // bmp files.
                                            if (finfo.Exists == false)
                                            {
                                                lopen.FileName = ct.chaifile();
                                                lopen.Filter = "所有图片文件|*.jpg;*.gif;*.bmp";
                                                if(lopen.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
                                                // A cancelled dialog or an empty file name makes the
                                                // whole load report failure.
                                                if (lopen.FileName == "")
                                                {
                                                    return false;
                                                }
                                                // A Bitmap loaded from a file keeps the file locked
                                                // while it is alive, so a copy is kept and the
                                                // original is disposed to release the file.
                                                using (Bitmap picture=new Bitmap(lopen.FileName)) SelBmp = new Bitmap(picture);
                                            }
                                            else
                                            {
                                                using (Bitmap picture=new Bitmap(System.IO.Path.Combine(lstr, ct.chaifile()))) SelBmp = new Bitmap(picture);
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        // This is a separate test rather than an else, so a node that is neither
                        // background nor label is simply skipped.
                        if (x.Name.ToLower() == "label")
                        {
                            // Spaces are removed from the whole markup so that "<profile />" also
                            // matches; the stripped string is used only for this search.
                            temp = x.OuterXml;
                            temp = temp.Replace(" ", "");
                            // A label without the marker is ignored completely, including its
                            // fonts and colours.
                            if (temp.IndexOf("<profile/>") != -1)
                            {
                                this.showprofile = true;
                                temp = ((XmlElement)x).GetAttribute("font-face");
                                if (temp != "")
                                {
                                    this.profilefontname = temp;

                                }
                                temp = ((XmlElement)x).GetAttribute("font-size");
                                if (temp != "")
                                {
                                    this.profilefontsize = (long)(float.Parse(temp));

                                }
                                temp = ((XmlElement)x).GetAttribute("font-weight");
                                if (temp != "")
                                {
                                    this.profilebold = (temp == "bold");

                                }
                                temp = ((XmlElement)x).GetAttribute("halign");
                                if (temp != "")
                                {
                                    this.profileleft = (temp == "left");

                                }
                                temp = ((XmlElement)x).GetAttribute("fgcolor");
                                if (temp != "")
                                {
                                    this.profilecolor = lc.ReColor(temp);

                                }
                                temp = ((XmlElement)x).GetAttribute("x");
                                if (temp != "")
                                {
                                    this.profilex = (long)(float.Parse(temp));

                                }
                                temp = ((XmlElement)x).GetAttribute("y");
                                if (temp != "")
                                {
                                    this.profiley = (long)(float.Parse(temp));

                                }
                                if (x.HasChildNodes)
                                {

                                    // Children are handled in document order, and text sets the
                                    // same fields as the label, so its values win. For example,
                                    // label font-size 12 with text font-size 16 gives 16.
                                    foreach (XmlNode xn in x.ChildNodes)
                                    {
                                        if (xn.Name == "text")
                                        {
                                            temp = ((XmlElement)xn).GetAttribute("font-face");
                                            if (temp != "")
                                            {
                                                this.profilefontname = temp;

                                            }
                                            temp = ((XmlElement)xn).GetAttribute("font-size");
                                            if (temp != "")
                                            {
                                                this.profilefontsize = (long)(float.Parse(temp));

                                            }
                                            temp = ((XmlElement)xn).GetAttribute("font-weight");
                                            if (temp != "")
                                            {
                                                this.profilebold = (temp == "bold");

                                            }
                                            temp = ((XmlElement)xn).GetAttribute("halign");
                                            if (temp != "")
                                            {
                                                this.profileleft = (temp == "left");

                                            }
                                            temp = ((XmlElement)xn).GetAttribute("fgcolor");
                                            if (temp != "")
                                            {
                                                this.profilecolor = lc.ReColor(temp);

                                            }
                                            temp = ((XmlElement)xn).GetAttribute("x");
                                            if (temp != "")
                                            {
                                                this.profilex = (long)(float.Parse(temp));

                                            }
                                            temp = ((XmlElement)xn).GetAttribute("y");
                                            if (temp != "")
                                            {
                                                this.profiley = (long)(float.Parse(temp));

                                            }


                                            // ct.chai is given the marker, and its text1 and text2
                                            // fill the fields that SaveXml writes before and after
                                            // <profile/>.
                                            temp = xn.InnerXml;
                                            if (temp != "")
                                            {
                                                ChaiText ct = new ChaiText(temp);
                                                ct.chai("<profile/>");
                                                this.profiletext = ct.text1;
                                                this.profiletext1 = ct.text2;

                                            }
                                        }
                                        // A selected format sets only the selected font and colour
                                        // fields; it has no halign or position.
                                        if (xn.Name == "format")
                                        {
                                            temp = ((XmlElement)xn).GetAttribute("state");
                                            if (temp == "selected")
                                            {
                                                temp = ((XmlElement)xn).GetAttribute("font-face");
                                                if (temp != "")
                                                {
                                                    this.profilefontnamesel = temp;

                                                }
                                                temp = ((XmlElement)xn).GetAttribute("font-size");
                                                if (temp != "")
                                                {
                                                    this.profilefontsizesel = (long)(float.Parse(temp));

                                                }
                                                temp = ((XmlElement)xn).GetAttribute("font-weight");
                                                if (temp != "")
                                                {
                                                    this.profileboldsel = (temp == "bold");

                                                }
 
                                                temp = ((XmlElement)xn).GetAttribute("fgcolor");
                                                if (temp != "")
                                                {
                                                    this.profilecolorsel = lc.ReColor(temp);

                                                }
 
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
            catch (Exception e)
            {


                // The full exception text, including its stack trace, is shown before the method
                // reports failure.
                MessageBox.Show(e.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
}

        /// <summary>
        /// Writes the fields in a fixed order that Read mirrors field for field; adding, removing
        /// or reordering a field in one method without the other makes every later value misread.
        /// </summary>
        public void Write(BinaryWriter w)
        {

            w.Write(Height);
            // Colours are stored as 32-bit ARGB integers; Read rebuilds them with Color.FromArgb.
            w.Write(bgcolor.ToArgb());
            w.Write(SelBgcolor.ToArgb());
            w.Write(b_bordercolor.ToArgb());
            w.Write(b_borderWidth);
            w.Write(Tbg);
            w.Write(Titlebg);

            w.Write(SelTbg);
            // This presence flag comes before the image so that Read knows whether a length and
            // bytes follow.
            w.Write(SelBmp != null);
            if (SelBmp != null)
            {
                byte[] imagebyte;
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // The image is re-encoded as lossy JPEG, so after Read the pixels can differ from
                // the original; the byte count is written as an Int32 before the bytes.
                Bitmap img = new Bitmap(SelBmp);
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                img.Dispose();
                imagebyte = ms.ToArray();
                w.Write(imagebyte.Length);
                w.Write(imagebyte);
                ms.Close();
            }

            // BinaryWriter writes each string with a length prefix and throws
            // ArgumentNullException if any of these string fields is null.
            w.Write(showprofile);
            w.Write(profilex);
            w.Write(profiley);
            w.Write(profilebold);
            w.Write(profileboldsel);
            w.Write(profilefontsize);
            w.Write(profilefontsizesel);
            w.Write(profilecolor.ToArgb());
            w.Write(profileleft);
            w.Write(profilefontname);
            w.Write(profilefontnamesel);
            w.Write(profilecolorsel.ToArgb());
            w.Write(profiletext);
            w.Write(profiletext1);
            // lp is stored so that the bgimage file name stays the same after Read.
            w.Write(lp);

        }
        /// <summary>
        /// Expects the stream to be positioned at a record produced by Write and reads the same
        /// types in the same order.
        /// </summary>
        public void Read(BinaryReader r)
        {
            // Unlike LoadXml, this applies no 200 cap, so any stored height is accepted.
            Height = r.ReadInt64();
            int lcc = r.ReadInt32();
            bgcolor = Color.FromArgb(lcc);
            lcc = r.ReadInt32();
            SelBgcolor = Color.FromArgb(lcc);
            lcc = r.ReadInt32();
            b_bordercolor = Color.FromArgb(lcc);
            b_borderWidth = r.ReadInt64();
            Tbg = r.ReadBoolean();
            Titlebg = r.ReadBoolean();
  
            SelTbg = r.ReadBoolean();
            // When no image was stored, SelBmp is left untouched and keeps whatever it held
            // before, for example null from a constructor.
            bool hasimage = r.ReadBoolean();
            if (hasimage)
            {
                lcc = r.ReadInt32();
                byte[] imagebyte = r.ReadBytes(lcc);
                System.IO.MemoryStream ms = new System.IO.MemoryStream(imagebyte);
                // A Bitmap read from a stream needs that stream to stay open, so it is copied into
                // SelBmp before the stream and the temporary image are closed.
                Bitmap img = new Bitmap(ms);
                SelBmp = new Bitmap(img);
                img.Dispose();
                ms.Close();
            }

            showprofile = r.ReadBoolean();
            profilex = r.ReadInt64();
            profiley = r.ReadInt64();
            profilebold = r.ReadBoolean();
            profileboldsel = r.ReadBoolean();
            profilefontsize = r.ReadInt64();
            profilefontsizesel = r.ReadInt64();
            lcc = r.ReadInt32();
            profilecolor = Color.FromArgb(lcc);
            profileleft = r.ReadBoolean();
            profilefontname = r.ReadString();
            profilefontnamesel = r.ReadString();
            lcc = r.ReadInt32();
            profilecolorsel = Color.FromArgb(lcc);
            profiletext = r.ReadString();
            profiletext1 = r.ReadString();
            lp = r.ReadString();
        }
    }
}
