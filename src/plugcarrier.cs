/*
 * Holds the settings of a plugin named "carrier" and moves them between memory, XML and a binary
 * stream. The plugin is a strip made of a background, a label that wraps a <carrier/> marker in
 * two pieces of text, and a clock with a time item and a date item. Both constructors fill every
 * field: one uses fixed defaults, the other uses shared plugin defaults plus tray gradient
 * colours. SaveXml builds a plugin element and appends it to a given parent, and LoadXml reads
 * such an element back, turning each item on only when its element is found. Write and Read store
 * the fields as binary in one fixed order, so the two must be kept in step.
 */
using System;

namespace dortefen
{
    /// <summary>
    /// All settings are public fields with no checks of their own. The only range rules are the
    /// ones LoadXml applies: Height at most 200, and negative font sizes replaced by 10.
    /// </summary>
    public class plugcarrier
    {
        /// <summary>
        /// Strip height, written as the plugin's height attribute. LoadXml drops any fraction and
        /// caps the value at 200.
        /// </summary>
        public long Height;
        /// <summary>
        /// Background colour. SaveXml writes it only when Tbg is false; with Tbg true the XML says
        /// transparent and this colour is left out.
        /// </summary>
        public System.Drawing.Color bgcolor;
        /// <summary>
        /// SaveXml writes bgcolor="transparent" when this is true. LoadXml sets it true only for
        /// that exact value, false for any other non-empty value, and leaves it unchanged when the
        /// attribute is missing.
        /// </summary>
        public Boolean Tbg;
        /// <summary>
        /// When true, the background element gets gradient="title". It is independent of Tbg, so
        /// both attributes can appear together.
        /// </summary>
        public Boolean Titlebg;
        /// <summary>
        /// Written as b-border-width and b-border-color on the background element, whatever Tbg
        /// holds.
        /// </summary>
        public long b_borderWidth;
        public System.Drawing.Color b_bordercolor;
        /// <summary>
        /// Gradient end colours. The second constructor takes them from lc's tray gradient left and
        /// right colours.
        /// </summary>
        public System.Drawing.Color leftcolor;
        public System.Drawing.Color rightcolor;

        /// <summary>
        /// The car fields describe the label element: whether it is shown, its font face and size,
        /// its position, weight, alignment and colour.
        /// </summary>
        public Boolean showcar;
        public string carfontname;
        /// <summary>
        /// Label position and font size are whole numbers. LoadXml truncates fractional values, so
        /// "2.7" becomes 2.
        /// </summary>
        public long carx, cary, carfontsize;
        public Boolean carbold;
        /// <summary>
        /// True writes halign left, false writes halign right.
        /// </summary>
        public Boolean carleft;
        public System.Drawing.Color carcolor;

        /// <summary>
        /// Texts placed before (cartext) and after (cartext1) the &lt;carrier/&gt; marker inside
        /// the label's text element. Both start empty.
        /// </summary>
        public string cartext;
        public string cartext1;

        /// <summary>
        /// Fields of the date item inside the clock element. dateleft false is written as halign
        /// right.
        /// </summary>
        public Boolean showdate;
        public string datefontname;
        public long datex, datey, datefontsize;
        public Boolean datebold;
        public System.Drawing.Color datecolor;
        public Boolean dateleft;

        /// <summary>
        /// Written as mode long when true and mode short when false.
        /// </summary>
        public Boolean datelong;

        /// <summary>
        /// Fields of the time item inside the clock element, laid out like the date fields.
        /// </summary>
        public Boolean showtime;
        public string timefontname;
        public long timex, timey, timefontsize;
        public Boolean timebold;
        public System.Drawing.Color timecolor;
        public Boolean timeleft;

        /// <summary>
        /// Written as mode 24 when true and mode 12 when false.
        /// </summary>
        public Boolean time24;

        /// <summary>
        /// Fixed defaults give a 40-high strip. The label sits at (2, 2). Time and date share row y
        /// 17, with the time aligned left at x 2 and the date aligned right at x -2. All text is
        /// white, 14-point and normal weight.
        /// </summary>
        public plugcarrier()
        {
            Height = 40;
            // Alpha 255 makes this colour opaque. Because Tbg is set true below, SaveXml does not
            // write it until Tbg is cleared.
            bgcolor = System.Drawing.Color.FromArgb(255, 0, 0, 255);
            b_bordercolor = System.Drawing.Color.FromArgb(255, 0, 59, 143);
            b_borderWidth = 1;
            Tbg = true;
            Titlebg = false;

            showcar = true;
            carfontname = "nina";
            carx = 2;
            cary = 2;
            carfontsize = 14;
            carbold = false;
            carcolor = System.Drawing.Color.FromArgb(255, 255, 255, 255);


            showdate = true;
            datefontname = "nina";
            datex = -2;
            datey = 17;
            datefontsize = 14;
            datebold = false;
            datecolor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            dateleft = false;

            datelong = false;

            showtime = true;
            timefontname = "nina";
            timex = 2;
            timey = 17;
            timefontsize = 14;
            timebold = false;
            timecolor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            timeleft = true;

            time24 = true;

            leftcolor = System.Drawing.Color.FromArgb(255, 25, 150, 231);
            rightcolor = System.Drawing.Color.FromArgb(255, 0, 65, 148);

            carleft = true;

            cartext = "";
            cartext1 = "";
        }
        /// <summary>
        /// Builds the settings from shared plugin defaults l and tray gradient colours from lc.
        /// Font, colour, weight and alignment come from l, while positions and Height are fixed; the
        /// date stays right-aligned, as in the parameterless constructor, so it is clear of the time.
        /// </summary>
        public plugcarrier(plugdef l, homecolor lc)
        {
            // Positions and Height are fixed here, so the label, time and date sit where the
            // parameterless constructor puts them whatever l holds.
            Height = 40;
            bgcolor = l.bgcolor;
            b_bordercolor = l.b_bordercolor;
            b_borderWidth = l.b_borderWidth;
            Tbg = l.Tbg;
            // The title gradient is off regardless of l, and every item starts shown.
            Titlebg = false;
            showcar = true;
            carfontname = l.fontname;
            carx = 2;
            cary = 2;
            carfontsize = l.fontSize;
            carbold = l.fontWeight;
            carcolor = l.fgcolor;

            showdate = true;
            datefontname = l.fontname;
            datex = -2;
            datey = 17;
            datefontsize = l.fontSize;
            datebold = l.fontWeight;
            datecolor = l.fgcolor;
            dateleft = false;

            datelong = false;

            showtime = true;
            timefontname = l.fontname;
            timex = 2;
            timey = 17;
            timefontsize = l.fontSize;
            timebold = l.fontWeight;
            timecolor = l.fgcolor;
            // The single fontleft value from l sets the alignment of both the time and the label
            // (carleft below).
            timeleft = l.fontleft;

            time24 = true;

            leftcolor = lc.COLOR_TRAYGRADLEFT;
            rightcolor = lc.COLOR_TRAYGRADRIGHT;

            carleft = l.fontleft;

            cartext = "";
            cartext1 = "";
        }

        /// <summary>
        /// Builds a plugin element in document l and appends it to home. home must belong to l,
        /// because XmlNode.AppendChild throws for a node created by another document. Children come
        /// in this order: background, then label when showcar is set, then clock when showtime or
        /// showdate is set. Numbers are written with ToString, colours through lc.ReturnColor, and
        /// booleans as fixed keywords that LoadXml maps back.
        /// </summary>
        public void SaveXml(System.Xml.XmlElement home, System.Xml.XmlDocument l, homecolor lc)
        {
            System.Xml.XmlElement xd;
            System.Xml.XmlElement xe;
            System.Xml.XmlElement xdeText;
            xe = l.CreateElement("plugin");
            // Fixed class id and name that mark this element as the carrier plugin.
            xe.SetAttribute("clsid", "{E09043DF-510E-4841-B652-388316977A7A}");
            xe.SetAttribute("name", "carrier");
            xe.SetAttribute("height", Height.ToString());
            xd = l.CreateElement("background");
            if (Titlebg)
            {
                xd.SetAttribute("gradient", "title");
            }

            if (Tbg)
            {
                xd.SetAttribute("bgcolor", "transparent");
            }
            else
            {
                // lc.ReturnColor gives the string form that LoadXml later hands to lc.ReColor.
                xd.SetAttribute("bgcolor", lc.ReturnColor(bgcolor));
            }
            xd.SetAttribute("b-border-color", lc.ReturnColor(b_bordercolor));
            xd.SetAttribute("b-border-width", b_borderWidth.ToString());
            xe.AppendChild(xd);
            // When showcar is false no label element is written, and LoadXml then leaves showcar
            // false because it finds none.
            if (showcar)
            {
                xd = l.CreateElement("label");
                xd.SetAttribute("font-face", carfontname);
                xd.SetAttribute("font-size", carfontsize.ToString());
                // Each boolean becomes a keyword pair (bold/normal, left/right) that LoadXml reads
                // back by matching bold and left exactly.
                if (carbold)
                {
                    xd.SetAttribute("font-weight", "bold");
                }
                else
                {
                    xd.SetAttribute("font-weight", "normal");
                }
                if (carleft)
                {
                    xd.SetAttribute("halign", "left");
                }
                else
                {
                    xd.SetAttribute("halign", "right");
                }
                xd.SetAttribute("fgcolor", lc.ReturnColor(carcolor));
                xd.SetAttribute("x", carx.ToString());
                xd.SetAttribute("y", cary.ToString());
                // Layout attributes go on the label itself, while the text child carries only the
                // content. For example, cartext "A-" and cartext1 "-B" give inner XML
                // A-<carrier/>-B.
                xdeText = l.CreateElement("text");
                // The texts are escaped, so a "<" or "&" in them stays plain text around the
                // <carrier/> element.
                xdeText.InnerXml = System.Security.SecurityElement.Escape(cartext) + "<carrier/>" + System.Security.SecurityElement.Escape(cartext1);
                xd.AppendChild(xdeText);
                xe.AppendChild(xd);
            }
            // A single clock element holds both time and date. AppendChild is called from both
            // branches, but appending a node that is already in xe moves it to the end rather
            // than adding a copy, so one clock element results. When both items are hidden, no
            // clock element is added.
            xd = l.CreateElement("clock");
            // Time is appended to the clock before date, so a clock holding both lists time first.
            if (showtime)
            {
                xdeText = l.CreateElement("time");
                xdeText.SetAttribute("font-face", timefontname);
                xdeText.SetAttribute("font-size", timefontsize.ToString());
                if (timebold)
                {
                    xdeText.SetAttribute("font-weight", "bold");
                }
                else
                {
                    xdeText.SetAttribute("font-weight", "normal");
                }
                if (timeleft)
                {
                    xdeText.SetAttribute("halign", "left");
                }
                else
                {
                    xdeText.SetAttribute("halign", "right");
                }
                xdeText.SetAttribute("fgcolor", lc.ReturnColor(timecolor));
                xdeText.SetAttribute("x", timex.ToString());
                xdeText.SetAttribute("y", timey.ToString());
                // time24 only picks the mode keyword, and the time is written in the same way
                // either way.
                if (time24)
                {
                    xdeText.SetAttribute("mode", "24");
                }
                else
                {
                    xdeText.SetAttribute("mode", "12");
                }


                xd.AppendChild(xdeText);
                xe.AppendChild(xd);
            }
            // The date uses the same attribute names as the time, so both can be read by one
            // pattern in LoadXml.
            if (showdate)
            {
                xdeText = l.CreateElement("date");

                xdeText.SetAttribute("font-face", datefontname);
                xdeText.SetAttribute("font-size", datefontsize.ToString());
                if (datebold)
                {
                    xdeText.SetAttribute("font-weight", "bold");
                }
                else
                {
                    xdeText.SetAttribute("font-weight", "normal");
                }
                if (dateleft)
                {
                    xdeText.SetAttribute("halign", "left");
                }
                else
                {
                    xdeText.SetAttribute("halign", "right");
                }
                xdeText.SetAttribute("fgcolor", lc.ReturnColor(datecolor));
                xdeText.SetAttribute("x", datex.ToString());
                xdeText.SetAttribute("y", datey.ToString());
                if (datelong)
                {
                    xdeText.SetAttribute("mode", "long");
                }
                else
                {
                    xdeText.SetAttribute("mode", "short");
                }

                xd.AppendChild(xdeText);
                xe.AppendChild(xd);
            }
            // The plugin element is attached to home only after all its children are built.
            home.AppendChild(xe);


        }
        /// <summary>
        /// Reads a plugin element in the form SaveXml writes and returns true. On failure it shows
        /// the exception text in a message box and returns false. A field whose attribute is
        /// missing or empty keeps its current value, so the result mixes the XML with whatever the
        /// object held before. Only the three show flags are reset first.
        /// </summary>
        public Boolean LoadXml(System.Xml.XmlNode xe, homecolor lc, System.Windows.Forms.OpenFileDialog lopen)
        {
            Boolean result;
            try
            {
                // Items start hidden and become visible only when a time, date or label element is
                // met. An item missing from the XML is therefore switched off.
                this.showcar = false;
                this.showdate = false;
                this.showtime = false;
                string text1;

                // The cast needs xe to be an element. Any other node type throws
                // InvalidCastException, which the catch turns into a false result.
                text1 = ((System.Xml.XmlElement)xe).GetAttribute("height");
                if (text1 != "")
                {
#pragma warning disable RECS0022
                    // float.Parse and then a cast to long drops the fraction, so "40.9" gives 40
                    // and "-2.5" gives -2. A non-numeric value throws FormatException and ends the
                    // load.
                    Height=(long)float.Parse(text1);
#pragma warning restore RECS0022
                }
                // The cap runs even when no height attribute is present, so a stored 250 becomes
                // 200. There is no lower bound.
                if (Height > 200)
                {
                    Height = 200;
                }

                if (xe.HasChildNodes)
                {
#pragma warning disable RECS0022
                    // Top-level names are compared after ToLower, so Clock or LABEL also match,
                    // while the nested time, date and text names must match case exactly. Other
                    // nodes, such as comments or whitespace, are skipped. When one kind of element
                    // appears more than once, later ones overwrite the fields set by earlier ones.
                    foreach (System.Xml.XmlNode item in xe.ChildNodes)
                    {
                        if (item.Name.ToLower() == "clock")
                        {
                            if (item.HasChildNodes)
                            {
                                foreach (System.Xml.XmlNode item1 in item.ChildNodes)
                                {
                                    // time and date are tested with separate ifs, and any other
                                    // child of clock is ignored.
                                    if (item1.Name == "time")
                                    {
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-face");
                                        if (text1 != "")
                                        {
                                            timefontname=text1;
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-size");
                                        if (text1 != "")
                                        {
                                            timefontsize=(long)float.Parse(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-weight");
                                        if (text1 != "")
                                        {
                                            // Only the exact value bold sets the flag. Any other
                                            // non-empty value, such as Bold, clears it.
                                            if (text1 == "bold")
                                            {
                                                timebold = true;
                                            }
                                            else
                                            {
                                                timebold = false;
                                            }
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("halign");
                                        if (text1 != "")
                                        {
                                            // halign follows the same rule: exactly left means
                                            // left, and any other non-empty value means right.
                                            if (text1 == "left")
                                            {
                                                timeleft = true;
                                            }
                                            else
                                            {
                                                timeleft = false;
                                            }
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("fgcolor");
                                        if (text1 != "")
                                        {
                                            // lc.ReColor turns the attribute string back into a
                                            // Color. What happens with a string it cannot read is
                                            // up to that method.
                                            timecolor = lc.ReColor(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("x");
                                        if (text1 != "")
                                        {
                                            timex=(long)float.Parse(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("y");
                                        if (text1 != "")
                                        {
                                            timey=(long)float.Parse(text1);
                                        }

                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("mode");
                                        if (text1 != "")
                                        {
                                            // Any non-empty mode other than 24, such as 12,
                                            // selects the 12-hour form.
                                            if (text1 == "24")
                                            {
                                                time24 = true;
                                            }
                                            else
                                            {
                                                time24 = false;
                                            }
                                        }
                                        // showtime is set only after every time attribute has
                                        // parsed, so a parse failure leaves it false. The date, by
                                        // contrast, sets showdate before parsing.
                                        this.showtime = true;
                                    }
                                    if (item1.Name == "date")
                                    {
                                        showdate = true;

                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-face");
                                        if (text1 != "")
                                        {
                                            datefontname=text1;
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-size");
                                        if (text1 != "")
                                        {
                                            datefontsize=(long)float.Parse(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-weight");
                                        if (text1 != "")
                                        {
                                            if (text1 == "bold")
                                            {
                                                datebold = true;
                                            }
                                            else
                                            {
                                                datebold = false;
                                            }
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("halign");
                                        if (text1 != "")
                                        {
                                            if (text1 == "left")
                                            {
                                                dateleft = true;
                                            }
                                            else
                                            {
                                                dateleft = false;
                                            }
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("fgcolor");
                                        if (text1 != "")
                                        {
                                            datecolor = lc.ReColor(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("x");
                                        if (text1 != "")
                                        {
                                            datex=(long)float.Parse(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("y");
                                        if (text1 != "")
                                        {
                                           datey=(long)float.Parse(text1);
                                        }

                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("mode");
                                        if (text1 != "")
                                        {
                                            // Any non-empty mode other than long gives the short
                                            // date.
                                            if (text1 == "long")
                                            {
                                                datelong = true;
                                            }
                                            else
                                            {
                                                datelong = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The label's own attributes are read first. A text child may carry the
                        // same attributes and, being read later, overrides them.
                        if (item.Name.ToLower() == "label")
                        {
                            showcar = true;
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("font-face");
                            if (text1 != "")
                            {
                                carfontname=text1;
                            }
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("font-size");
                            if (text1 != "")
                            {
                                carfontsize=(long)float.Parse(text1);
                            }
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("font-weight");
                            if (text1 != "")
                            {
                                if (text1 == "bold")
                                {
                                    carbold = true;
                                }
                                else
                                {
                                    carbold = false;
                                }
                            }
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("halign");
                            if (text1 != "")
                            {
                                if (text1 == "left")
                                {
                                    carleft = true;
                                }
                                else
                                {
                                    carleft = false;
                                }
                            }
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("fgcolor");
                            if (text1 != "")
                            {
                                carcolor = lc.ReColor(text1);
                            }
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("x");
                            if (text1 != "")
                            {
                                carx=(long)float.Parse(text1);
                            }
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("y");
                            if (text1 != "")
                            {
                                cary=(long)float.Parse(text1);
                            }
                            if (item.HasChildNodes)
                            {
                                foreach (System.Xml.XmlNode item1 in item.ChildNodes)
                                {
                                    if (item1.Name == "text")
                                    {
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-face");
                                        if (text1 != "")
                                        {
                                            carfontname=text1;
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-size");
                                        if (text1 != "")
                                        {
                                            carfontsize=(long)float.Parse(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("font-weight");
                                        if (text1 != "")
                                        {
                                            if (text1 == "bold")
                                            {
                                                carbold = true;
                                            }
                                            else
                                            {
                                                carbold = false;
                                            }
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("halign");
                                        if (text1 != "")
                                        {
                                            if (text1 == "left")
                                            {
                                                carleft = true;
                                            }
                                            else
                                            {
                                                carleft = false;
                                            }
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("fgcolor");
                                        if (text1 != "")
                                        {
                                            carcolor = lc.ReColor(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("x");
                                        if (text1 != "")
                                        {
                                            carx=(long)float.Parse(text1);
                                        }
                                        text1 = ((System.Xml.XmlElement)item1).GetAttribute("y");
                                        if (text1 != "")
                                        {
                                            cary=(long)float.Parse(text1);
                                        }
                                        // The raw inner XML, markup included, is given to ChaiText
                                        // with the <carrier/> marker, and its text1 and text2 are
                                        // taken as cartext and cartext1. An empty text element
                                        // leaves both texts unchanged.
                                        text1 = item1.InnerXml;
                                        if (text1 != "")
                                        {
                                            ChaiText ct = new ChaiText(text1);
                                            ct.chai("<carrier/>");
                                            cartext = ct.text1;
                                            cartext1 = ct.text2;
                                        }

                                    }
                                }
                            }
                        }
                        if (item.Name.ToLower() == "background")
                        {
                            // A background element always decides Titlebg. Only a gradient equal
                            // to title, ignoring case, turns it on, and a missing gradient turns
                            // it off.
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("gradient");
                            if (text1 != "")
                            {
                                if (text1.ToLower() == "title")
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

                            text1 = ((System.Xml.XmlElement)item).GetAttribute("bgcolor");
                            if (text1 != "")
                            {
                                // An exact transparent sets Tbg and keeps the old bgcolor. Any
                                // other value is parsed as a colour and clears Tbg.
                                if (text1 == "transparent")
                                {
                                    Tbg = true;
                                }
                                else
                                {
                                    Tbg = false;
                                    bgcolor = lc.ReColor(text1);
                                }
                            }
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("b-border-color");
                            if (text1 != "")
                            {
                                b_bordercolor = lc.ReColor(text1);
                            }
                            text1 = ((System.Xml.XmlElement)item).GetAttribute("b-border-width");
                            if (text1 != "")
                            {
                                b_borderWidth=(long)float.Parse(text1);
                            }

                        }
                    }
#pragma warning restore RECS0022
                }
                // Negative font sizes become 10, so -3 gives 10, while 0 stays 0. This runs after
                // all elements are read, so it also covers sizes the object held before the load.
                if (timefontsize < 0)
                {
                    timefontsize = 10;
                }
                if (datefontsize < 0)
                {
                    datefontsize = 10;
                }
                if (carfontsize < 0)
                {
                    carfontsize = 10;
                }
            }
            catch (Exception erp)
            {
                // Any failure, from a bad number to a wrong node type, shows the full exception
                // text in a modal box with an OK button and a hand icon, then returns false.
                // Fields already changed stay changed.
                System.Windows.Forms.MessageBox.Show(erp.ToString(), "错误", 0, System.Windows.Forms.MessageBoxIcon.Hand);
                result = false;
                return result;
            }
            result = true;
            return result;
        }

        /// <summary>
        /// Writes the fields as raw binary in a fixed order that Read mirrors. Longs take 8 bytes,
        /// colours 4 through ToArgb, booleans 1, and strings are length-prefixed. No version or
        /// count is written, so adding, removing or reordering a field must be done in both
        /// methods, and a stream with a different layout will be misread. The string fields must be
        /// non-null, because BinaryWriter.Write(string) throws ArgumentNullException on null.
        /// </summary>
        public void Write(System.IO.BinaryWriter w)
        {
            w.Write(Height);
            w.Write(bgcolor.ToArgb());
            w.Write(b_bordercolor.ToArgb());
            w.Write(b_borderWidth);
            w.Write(Tbg);
            w.Write(Titlebg);

            w.Write(showcar);
            w.Write(carx);
            w.Write(cary);
            w.Write(carbold);
            w.Write(carfontsize);
            w.Write(carcolor.ToArgb());
            w.Write(carleft);
            w.Write(carfontname);
            w.Write(cartext);
            w.Write(cartext1);

            w.Write(showdate);
            w.Write(datex);
            w.Write(datey);
            w.Write(datebold);
            w.Write(datefontsize);
            w.Write(datecolor.ToArgb());
            w.Write(dateleft);
            w.Write(datefontname);

            w.Write(showtime);
            w.Write(timex);
            w.Write(timey);
            w.Write(timebold);
            w.Write(timefontsize);
            w.Write(timecolor.ToArgb());
            w.Write(timeleft);
            w.Write(timefontname);
            // datelong and time24 come last, after the time block rather than beside the other
            // date and clock fields, and Read expects them there.
            w.Write(datelong);
            w.Write(time24);
        }
        /// <summary>
        /// Reads exactly what Write produced, in the same order. Nothing is checked, so a Height
        /// above 200 or a negative font size passes through, unlike in LoadXml. A stream that ends
        /// early throws EndOfStreamException out of this method.
        /// </summary>
        public void Read(System.IO.BinaryReader r)
        {
            // l holds each 32-bit ARGB value until Color.FromArgb rebuilds the colour, alpha
            // included.
            int l;
            Height = r.ReadInt64();
            l = r.ReadInt32();
            bgcolor = System.Drawing.Color.FromArgb(l);
            l = r.ReadInt32();
            b_bordercolor = System.Drawing.Color.FromArgb(l);
            b_borderWidth = r.ReadInt64();
            Tbg = r.ReadBoolean();
            Titlebg = r.ReadBoolean();

            showcar = r.ReadBoolean();
            carx = r.ReadInt64();
            cary = r.ReadInt64();
            carbold = r.ReadBoolean();
            carfontsize = r.ReadInt64();
            l = r.ReadInt32();
            carcolor = System.Drawing.Color.FromArgb(l);
            carleft = r.ReadBoolean();
            carfontname = r.ReadString();
            cartext = r.ReadString();
            cartext1 = r.ReadString();

            showdate = r.ReadBoolean();
            datex = r.ReadInt64();
            datey = r.ReadInt64();
            datebold = r.ReadBoolean();
            datefontsize = r.ReadInt64();
            l = r.ReadInt32();
            datecolor = System.Drawing.Color.FromArgb(l);
            dateleft = r.ReadBoolean();
            datefontname = r.ReadString();

            showtime = r.ReadBoolean();
            timex = r.ReadInt64();
            timey = r.ReadInt64();
            timebold = r.ReadBoolean();
            timefontsize = r.ReadInt64();
            l = r.ReadInt32();
            timecolor = System.Drawing.Color.FromArgb(l);
            timeleft = r.ReadBoolean();
            timefontname = r.ReadString();
            datelong = r.ReadBoolean();
            time24 = r.ReadBoolean();
        }
    }
}
