/*
 * Holds the settings of a missed-calls plugin panel and moves them between an XML plugin element,
 * a binary stream and its own public fields. SaveXml builds a plugin element with background,
 * nocall-format and label children and appends it to a given home node. LoadXml reads such an
 * element back: it starts from the current field values and overwrites only what the XML supplies.
 * Write and Read serialize the fields in one fixed order that both must keep. Colors pass through
 * the homecolor helper on the XML path and travel as ARGB integers on the binary path.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.IO;
/// <summary>
/// 插件：未接电话
/// </summary>
namespace dortefen
{
    /// <summary>
    /// All settings are public fields that callers read and set directly. The constructors only
    /// fill in starting values, and the load methods overwrite them.
    /// </summary>
    public class plugmisscalls
    {
        /// <summary>
        /// Written as the plugin element's height attribute. LoadXml truncates the parsed value to
        /// a whole number and caps it at 200.
        /// </summary>
        public long Height;
        public Color bgcolor;//背景色
        public Color SelBgcolor;//激活背景色
        public Color b_bordercolor;//边框颜色
        public Color leftcolor;//渐变颜色左
        public Color rightcolor;//渐变颜色右
        public long b_borderWidth;//边框宽度
        public bool Tbg;//背景色透明
        public bool Titlebg;//背景为标题背景
        public bool SelTbg;//激活背景色透明
        public Bitmap SelBmp;//激活背景图
        public bool nocallshow;//无未接电话时是否隐藏
        public bool showmiss;//是否显示未接电话
        public long missx;//坐标
        public long missy;
        public bool missbold;//粗体
        public long missfontsize;//字体大小
        public string misstext;//显示文本
        /// <summary>
        /// Text shown after the &lt;calls/&gt; placeholder, while misstext is the text before it.
        /// Both are stored unescaped and are escaped only when SaveXml writes them.
        /// </summary>
        public string misstext1;
        public Color misscolor;//字体颜色
        public string missfontname;//字体
        public bool missleft;//靠左
        public Color misscolorsel;//激活字体颜色
        public bool missboldsel;//激活粗体
        public long missfontsizesel;//激活字体大小
        public string missfontnamesel;//激活字体
        /// <summary>
        /// A four-digit random tag. SaveXml builds the selected-state background image file name
        /// from it, and Write and Read carry it along, so a reloaded panel keeps the same image
        /// name.
        /// </summary>
        public string lp;
        /// <summary>
        /// 无参
        /// </summary>
        public plugmisscalls()
        {
            // Tbg and SelTbg start true, so both background colors set here stay out of the XML
            // until those flags are cleared.
            Height = 20;
            bgcolor = Color.FromArgb(255, 0, 0, 255);
            SelBgcolor = Color.FromArgb(255, 42, 44, 197);
            b_bordercolor = Color.FromArgb(255, 0, 59, 143);
            leftcolor = Color.FromArgb(255, 25, 150, 231);
            rightcolor = Color.FromArgb(255, 0, 65, 148);
            b_borderWidth = 1;
            Tbg = true;
            Titlebg = false;
            SelTbg = true;
            SelBmp = null;
            nocallshow = false;
            showmiss = true;
            missx = 2;
            missy = 2;
            missbold = false;
            missfontsize = 14;
            misstext = "未接电话：";
            misscolor = Color.FromArgb(255, 255, 255, 255);
            missleft = true;
            missfontname = "nina";
            missboldsel = false;
            missfontsizesel = 14;
            misscolorsel = Color.FromArgb(255, 255, 255, 255);
            missfontnamesel = "nina";
            misstext1 = "";
            // Next(0, 9999) returns 0 to 9998, and "D4" pads it to four digits, so 42 becomes
            // "0042" and the tag is always four characters.
            Random rnd = new Random();
            lp = rnd.Next(0, 9999).ToString("D4");
        }
        /// <summary>
        /// 有参
        /// </summary>
        /// <param name="l">插件基本属性</param>
        /// <param name="lc">主题色</param>
        public plugmisscalls(plugdef l, homecolor lc)
        {
            // Border, background and font settings come from the shared plugin defaults and the
            // theme's tray gradient colors. Position, text and visibility flags take the same
            // fixed values as the parameterless constructor.
            Height = 20;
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
            nocallshow = false;
            showmiss = true;
            missx = 2;
            missy = 2;
            // The label's normal and selected states start with the same font face, size and
            // weight. Only their colors come from different plugdef members.
            missbold = l.fontWeight;
            missfontsize = l.fontSize;
            misstext = "未接电话：";
            misscolor = l.fgcolor;
            missleft = l.fontleft;
            missfontname = l.fontname;
            missboldsel = l.fontWeight;
            missfontsizesel = l.fontSize;
            misscolorsel = l.Selectbgcolor;
            missfontnamesel = l.fontname;
            misstext1 = "";
            Random rnd = new Random();
            lp = rnd.Next(0, 9999).ToString("D4");
        }
        /// <summary>
        /// 保存xml
        /// </summary>
        /// <param name="home">Home节点</param>
        /// <param name="l">Xml文件</param>
        public void SaveXml(XmlElement home, XmlDocument l, homecolor lc)
        {
            // The clsid and name attributes are fixed constants written for every panel. Height is
            // written as a plain integer string.
            XmlElement xe = l.CreateElement("plugin");
            xe.SetAttribute("clsid", "{0BA8ABB8-1F1D-417f-88C6-DA8530E2E7A6}");
            xe.SetAttribute("name", "misscalls");
            xe.SetAttribute("height", Height.ToString());
            XmlElement xfe = l.CreateElement("background");
            // The gradient attribute is written only when Titlebg is set. LoadXml treats a missing
            // gradient attribute as false, so the flag survives a save and reload in both states.
            if (Titlebg)
            {
                xfe.SetAttribute("gradient", "title");
            }
            // Transparency takes precedence over the stored color. While Tbg is true, bgcolor is
            // not written and keeps whatever value it has in memory.
            if (Tbg)
            {
                xfe.SetAttribute("bgcolor", "transparent");
            }
            else
            {
                xfe.SetAttribute("bgcolor", lc.ReturnColor(bgcolor));
            }
            xfe.SetAttribute("b-border-color", lc.ReturnColor(b_bordercolor));
            xfe.SetAttribute("b-border-width", b_borderWidth.ToString());
            XmlElement xfef1 = l.CreateElement("format");
            xfef1.SetAttribute("state", "selected");
            // The selected-state format is nested inside the background element. LoadXml looks for
            // it only as the background's first child, so it must stay the first child appended
            // here.
            if (SelTbg)
            {
                xfef1.SetAttribute("bgcolor", "transparent");
            }
            else
            {
                xfef1.SetAttribute("bgcolor", lc.ReturnColor(SelBgcolor));
            }
            // Only the path is written here. With lp "0042" it becomes \ipsm\application
            // data\home\0042mis.jpg. The image bytes themselves go out through Write.
            if (SelBmp != null)
            {
                xfef1.SetAttribute("bgimage", @"\ipsm\application data\home\" + lp + @"mis.jpg");
            }
            xfe.AppendChild(xfef1);
            xe.AppendChild(xfe);
            // The xfe variable is reused for a new element once the background has been attached.
            // The nocall format is written on every save with an explicit true or false.
            xfe = l.CreateElement("format");
            xfe.SetAttribute("state", "nocall");
            if (nocallshow)
            {
                xfe.SetAttribute("visible", "true");
            }
            else
            {
                xfe.SetAttribute("visible", "false");
            }
            xe.AppendChild(xfe);
            // The label is written only when showmiss is set. LoadXml sets showmiss only when it
            // finds a label containing <calls/>, so a hidden label stays hidden after a reload.
            if (showmiss)
            {
                xfe = l.CreateElement("label");
                xfe.SetAttribute("font-face", missfontname);
                xfe.SetAttribute("font-size", missfontsize.ToString());
                if (missbold)
                {
                    xfe.SetAttribute("font-weight", "bold");
                }
                else
                {
                    xfe.SetAttribute("font-weight", "normal");
                }
                if (missleft)
                {
                    xfe.SetAttribute("halign", "left");
                }
                else
                {
                    xfe.SetAttribute("halign", "right");
                }
                xfe.SetAttribute("fgcolor", lc.ReturnColor(misscolor));
                xfe.SetAttribute("x", missx.ToString());
                xfe.SetAttribute("y", missy.ToString());
                // The selected format under the label carries only font and color. Alignment and x
                // and y position are shared with the normal state.
                xfef1 = l.CreateElement("format");
                xfef1.SetAttribute("state", "selected");
                xfef1.SetAttribute("font-face", missfontnamesel);
                xfef1.SetAttribute("font-size", missfontsizesel.ToString());
                if (missboldsel)
                {
                    xfef1.SetAttribute("font-weight", "bold");
                }
                else
                {
                    xfef1.SetAttribute("font-weight", "normal");
                }
                xfef1.SetAttribute("fgcolor", lc.ReturnColor(misscolorsel));
                xfe.AppendChild(xfef1);
                xfef1 = l.CreateElement("text");
                // The texts are escaped, so a "<" or "&" in them stays plain text around the
                // <calls/> element.
                xfef1.InnerXml = System.Security.SecurityElement.Escape(misstext) + "<calls/>" + System.Security.SecurityElement.Escape(misstext1);
                xfe.AppendChild(xfef1);
                xe.AppendChild(xfe);
            }
            // The finished element is appended after any existing children of home. The caller
            // owns the document and decides when to save it.
            home.AppendChild(xe);
        }
        /// <summary>
        /// 读取xml
        /// </summary>
        /// <param name="FileName">Plugin.xml文件名</param>
        /// <param name="xe">插件节点</param>
        /// <returns>读取状态</returns>
        public bool LoadXml(string FileName, XmlNode xe, homecolor lc,OpenFileDialog lopen)
        {
            // Children are handled in document order. Their element names pick the branch:
            // "format" is matched exactly, while "background" and "label" are matched
            // case-insensitively.
            try
            {
                // showmiss is cleared first, so it ends true only if some label holding the
                // <calls/> placeholder is found below.
                showmiss = false;
                string l = ((XmlElement)xe).GetAttribute("height");
                if (l != "")
                {
                    // The parsed value is truncated toward zero, so "20.7" gives 20. A missing
                    // attribute leaves Height as it was.
                    Height = (long)float.Parse(l);
                }
                // The cap also applies to a value kept from before the load. There is no lower
                // bound, so a negative height passes through unchanged.
                if (Height > 200)
                {
                    Height = 200;
                }
                if (xe.HasChildNodes)
                {
                    foreach (XmlNode xef in xe.ChildNodes)
                    {
                        if (xef.Name == "format")
                        {
                            l = ((XmlElement)xef).GetAttribute("state");
                            // At the top level only the nocall state is read. Any visible value
                            // other than "true", such as "True", gives false.
                            if (l == "nocall")
                            {
                                l = ((XmlElement)xef).GetAttribute("visible");
                                if (l != "")
                                {
                                    if (l == "true")
                                    {
                                        nocallshow = true;
                                    }
                                    else
                                    {
                                        nocallshow = false;
                                    }
                                }
                            }
                        }
                        if (xef.Name.ToLower() == "background")
                        {
                            // Any gradient other than "title", compared case-insensitively, or a
                            // missing one turns Titlebg off.
                            l = ((XmlElement)xef).GetAttribute("gradient");
                            if (l != "")
                            {
                                if (l.ToLower() == "title")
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
                            l = ((XmlElement)xef).GetAttribute("bgcolor");
                            // An empty bgcolor attribute leaves both Tbg and bgcolor unchanged.
                            // Any value other than "transparent" is handed to ReColor.
                            if (l != "")
                            {
                                if (l == "transparent")
                                {
                                    Tbg = true;
                                }
                                else
                                {
                                    Tbg = false;
                                    bgcolor = lc.ReColor(l);
                                }
                            }
                           
                            l = ((XmlElement)xef).GetAttribute("b-border-color");
                            if (l != "")
                            {
                                b_bordercolor = lc.ReColor(l);
                            }
                            l = ((XmlElement)xef).GetAttribute("b-border-width");
                            if (l != "")
                            {
                                b_borderWidth = (long)float.Parse(l);
                            }
                            // Only the background's first child is examined, and it is cast to
                            // XmlElement. A non-element first child makes the cast throw, which
                            // ends in the catch block.
                            if (xef.HasChildNodes)
                            {
                                XmlElement xeff = (XmlElement)(xef.FirstChild);
                                if (xeff.Name == "format")
                                {
                                    l = xeff.GetAttribute("state");
                                    if (l == "selected")
                                    {
                                        l = xeff.GetAttribute("bgcolor");
                                        if (l != "")
                                        {
                                            if (l == "transparent")
                                            {
                                                SelTbg = true;
                                            }
                                            else
                                            {
                                                SelTbg = false;
                                                SelBgcolor = lc.ReColor(l);
                                            }
                                        }
                                        l = xeff.GetAttribute("bgimage");
                                        if (l != "")
                                        {
                                            // The stored image path is reduced through
                                            // ChaiText.chaifile, and the result is looked for in
                                            // the folder of the XML file being loaded.
                                            ChaiText ct = new ChaiText(l);
                                            string folder = Path.GetDirectoryName(FileName);
                                            FileInfo finfo = new FileInfo(folder + @"\" + ct.chaifile());
                                            if (!finfo.Exists)
                                            {
                                                // The dialog opens on the expected file name and
                                                // lists only jpg, gif and bmp files.
                                                lopen.FileName = ct.chaifile();
                                                lopen.Filter = "所有图片文件|*.jpg;*.gif;*.bmp";
                                                if(lopen.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
                                                // A cancelled dialog or an empty file name ends the
                                                // load.
                                                if (lopen.FileName == "")
                                                {
                                                    return false;
                                                }
                                                // The bitmap opened from disk is disposed at the end
                                                // of the using statement. SelBmp keeps a separate
                                                // in-memory copy made from it.
                                                using (Bitmap picture=new Bitmap(lopen.FileName)) SelBmp = new Bitmap(picture);
                                            }
                                            else
                                            {
                                                using (Bitmap picture=new Bitmap(System.IO.Path.Combine(folder, ct.chaifile()))) SelBmp = new Bitmap(picture);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        if (xef.Name.ToLower() == "label")
                        {
                            // Spaces are removed before the search, so both "<calls/>" and "<calls
                            // />" count as the placeholder. A label without it is skipped entirely
                            // and does not set showmiss.
                            l = xef.OuterXml;//文本
                            l = l.Replace(" ", "");
                            if (l.IndexOf("<calls/>") != -1)
                            {
                                showmiss = true;
                                // Attributes on the label itself are read first. A text child
                                // below may override the same settings, and when several labels
                                // contain the placeholder, the last one read wins.
                                l = ((XmlElement)xef).GetAttribute("font-face");
                                if (l != "")
                                {
                                    missfontname = l;
                                }
                                l = ((XmlElement)xef).GetAttribute("font-size");
                                if (l != "")
                                {
                                    missfontsize = (long)float.Parse(l);
                                }
                                l = ((XmlElement)xef).GetAttribute("font-weight");
                                if (l != "")
                                {
                                    if (l == "bold")
                                    {
                                        missbold = true;
                                    }
                                    else
                                    {
                                        missbold = false;
                                    }
                                }
                                l = ((XmlElement)xef).GetAttribute("halign");
                                if (l != "")
                                {
                                    if (l == "left")
                                    {
                                        missleft = true;
                                    }
                                    else
                                    {
                                        missleft = false;
                                    }
                                }
                                l = ((XmlElement)xef).GetAttribute("fgcolor");
                                if (l != "")
                                {
                                    misscolor = lc.ReColor(l);
                                }
                                l = ((XmlElement)xef).GetAttribute("x");
                                if (l != "")
                                {
                                    missx = (long)float.Parse(l);
                                }
                                l = ((XmlElement)xef).GetAttribute("y");
                                if (l != "")
                                {
                                    missy = (long)float.Parse(l);
                                }
                                if (xef.HasChildNodes)
                                {
                                    foreach (XmlNode xeff in xef.ChildNodes)
                                    {
                                        // The text child accepts the same style attributes as the
                                        // label. Because it is read after the label, its values
                                        // take precedence.
                                        if (xeff.Name == "text")
                                        {
                                            l = ((XmlElement)xeff).GetAttribute("font-face");
                                            if (l != "")
                                            {
                                                missfontname = l;
                                            }
                                            l = ((XmlElement)xeff).GetAttribute("font-size");
                                            if (l != "")
                                            {
                                                missfontsize = (long)float.Parse(l);
                                            }
                                            l = ((XmlElement)xeff).GetAttribute("font-weight");
                                            if (l != "")
                                            {
                                                if (l == "bold")
                                                {
                                                    missbold = true;
                                                }
                                                else
                                                {
                                                    missbold = false;
                                                }
                                            }
                                            l = ((XmlElement)xeff).GetAttribute("halign");
                                            if (l != "")
                                            {
                                                if (l == "left")
                                                {
                                                    missleft = true;
                                                }
                                                else
                                                {
                                                    missleft = false;
                                                }
                                            }
                                            l = ((XmlElement)xeff).GetAttribute("fgcolor");
                                            if (l != "")
                                            {
                                                misscolor = lc.ReColor(l);
                                            }
                                            l = ((XmlElement)xeff).GetAttribute("x");
                                            if (l != "")
                                            {
                                                missx = (long)float.Parse(l);
                                            }
                                            l = ((XmlElement)xeff).GetAttribute("y");
                                            if (l != "")
                                            {
                                                missy = (long)float.Parse(l);
                                            }
                                            // The raw inner XML is split at the <calls/> marker,
                                            // and ChaiText's text1 and text2 become the text
                                            // before and after it. Entities in the inner XML are
                                            // not unescaped here.
                                            l = xeff.InnerXml;
                                            if (l != "")
                                            {
                                                ChaiText ct = new ChaiText(l);
                                                ct.chai("<calls/>");
                                                misstext = ct.text1;
                                                misstext1 = ct.text2;
                                            }
                                        }
                                        // The selected state under the label sets only the
                                        // selected font and color fields. Other format states are
                                        // ignored.
                                        if (xeff.Name == "format")
                                        {
                                            l = ((XmlElement)xeff).GetAttribute("state");
                                            if (l == "selected")
                                            {
                                                l = ((XmlElement)xeff).GetAttribute("font-face");
                                                if (l != "")
                                                {
                                                    missfontnamesel = l;
                                                }
                                                l = ((XmlElement)xeff).GetAttribute("font-size");
                                                if (l != "")
                                                {
                                                    missfontsizesel = (long)float.Parse(l);
                                                }
                                                l = ((XmlElement)xeff).GetAttribute("font-weight");
                                                if (l != "")
                                                {
                                                    if (l == "bold")
                                                    {
                                                        missboldsel = true;
                                                    }
                                                    else
                                                    {
                                                        missboldsel = false;
                                                    }
                                                }
                                                l = ((XmlElement)xeff).GetAttribute("fgcolor");
                                                if (l != "")
                                                {
                                                    misscolorsel = lc.ReColor(l);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
               
                // Fields that the XML did not mention keep their earlier values, so the result
                // depends on the object's state before the call.
                return true;
            }
            catch(Exception err)
            {
                // Any exception, including a failed parse, a bad cast or an unreadable image, is
                // shown in a message box and reported as false. Fields already assigned before the
                // failure keep their new values.
                MessageBox.Show(err.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 二进制方式保存
        /// </summary>
        /// <param name="w"></param>
        public void Write(BinaryWriter w)
        {
            // Read must consume every field in exactly this order and with exactly these types.
            // Height and the other long values take eight bytes, colors are written as 32-bit ARGB
            // integers and booleans take one byte.
            w.Write(Height);
            w.Write(bgcolor.ToArgb());
            w.Write(SelBgcolor.ToArgb());
            w.Write(b_bordercolor.ToArgb());
            w.Write(b_borderWidth);
            w.Write(Tbg);
            w.Write(Titlebg);
            w.Write(SelTbg);
            // This flag tells Read whether a length-prefixed image block follows. Without it the
            // reader could not tell image bytes from the next boolean.
            w.Write(SelBmp != null);
            if (SelBmp!=null)
            {
                byte[] imagebyte;
                MemoryStream ms = new MemoryStream();
                // The image is re-encoded as JPEG through a temporary copy, so the bytes written
                // here are a JPEG encoding rather than the original file's contents.
                Bitmap img = new Bitmap(SelBmp);
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                img.Dispose();
                imagebyte = ms.ToArray();
                // The byte count is written as a 32-bit integer before the bytes, which lets Read
                // take exactly that many bytes back.
                w.Write(imagebyte.Length);
                w.Write(imagebyte);
                ms.Close();
            }
            w.Write(nocallshow);
            w.Write(showmiss);
            w.Write(missx);
            w.Write(missy);
            w.Write(missbold);
            w.Write(missboldsel);
            w.Write(missfontsize);
            w.Write(missfontsizesel);
            w.Write(misscolor.ToArgb());
            w.Write(missleft);
            // BinaryWriter writes each string with a length prefix, and ReadString in Read undoes
            // this.
            w.Write(missfontname);
            w.Write(missfontnamesel);
            w.Write(misscolorsel.ToArgb());
            w.Write(misstext);
            w.Write(misstext1);
            w.Write(lp);
        }
        /// <summary>
        /// 二进制方式读取
        /// </summary>
        /// <param name="r"></param>
        public void Read(BinaryReader r)
        {
            // Mirrors Write step for step. Reading a field as the wrong type or out of order
            // shifts every later value.
            Height = r.ReadInt64();
            int l = r.ReadInt32();
            bgcolor = Color.FromArgb(l);
            l = r.ReadInt32();
            SelBgcolor = Color.FromArgb(l);
            l = r.ReadInt32();
            b_bordercolor = Color.FromArgb(l);
            b_borderWidth = r.ReadInt64();
            Tbg = r.ReadBoolean();
            Titlebg = r.ReadBoolean();
            SelTbg = r.ReadBoolean();
            // When the flag is false, SelBmp is left as it was before the call rather than reset.
            bool hasimage = r.ReadBoolean();
            if (hasimage)
            {
                l = r.ReadInt32();
                byte[] imagebyte = r.ReadBytes(l);
                MemoryStream ms = new MemoryStream(imagebyte);
                // The bitmap is copied before the stream-backed one is disposed, so SelBmp does
                // not depend on the memory stream closed just after.
                Bitmap img = new Bitmap(ms);
                SelBmp = new Bitmap(img);
                img.Dispose();
                ms.Close();
            }
            nocallshow = r.ReadBoolean();
            showmiss = r.ReadBoolean();
            missx = r.ReadInt64();
            missy = r.ReadInt64();
            missbold = r.ReadBoolean();
            missboldsel = r.ReadBoolean();
            missfontsize = r.ReadInt64();
            missfontsizesel = r.ReadInt64();
            l = r.ReadInt32();
            misscolor = Color.FromArgb(l);
            missleft = r.ReadBoolean();
            missfontname = r.ReadString();
            missfontnamesel = r.ReadString();
            l = r.ReadInt32();
            misscolorsel = Color.FromArgb(l);
            misstext = r.ReadString();
            misstext1 = r.ReadString();
            lp = r.ReadString();
        }
    }
}
