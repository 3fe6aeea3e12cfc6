/*
 * Holds the settings of an owner-info panel plugin: a background band plus up to three labels
 * (name, phone, email), each with its own font, color, alignment, position and fixed text around a
 * placeholder element. The settings start from built-in defaults or from a plugdef style and
 * homecolor palette. They are saved two ways: SaveXml/LoadXml map them to a "plugin" element with
 * a "background" child and one "label" per shown field, and Write/Read stream them in a fixed
 * binary order. Colors pass through homecolor's ReturnColor when written to XML and through
 * ReColor when read back. The three label groups are handled by three parallel copies of the same
 * code, so a change to one normally needs the same change in the other two.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;


namespace dortefen
{
    /// <summary>
    /// Plain mutable settings holder; every field is public and is read or written directly by the
    /// serialization methods below, with no checks on assignment.
    /// </summary>
    public class plugownerinfo
    {
        /// <summary>
        /// Panel height; LoadXml truncates the parsed value and caps it at 200, with no lower
        /// limit.
        /// </summary>
        public long Height;
        /// <summary>
        /// Background fill, emitted to XML only when Tbg is false; the binary form always stores
        /// it.
        /// </summary>
        public Color bgcolor;
        /// <summary>
        /// When true the background is written as bgcolor="transparent" and bgcolor is left out of
        /// the XML.
        /// </summary>
        public bool Tbg;
        /// <summary>
        /// Maps to gradient="title" on the background element; when false the attribute is simply
        /// omitted.
        /// </summary>
        public bool Titlebg;
        public long b_borderWidth;
        public Color b_bordercolor;
        public Color leftcolor;
        public Color rightcolor;
        /// <summary>
        /// Controls whether SaveXml writes a name label; LoadXml resets it to false and sets it
        /// again only if it finds a label holding a name placeholder.
        /// </summary>
        public bool showname;
        /// <summary>
        /// Plain text placed before the name placeholder; nametext1 is the text after it, and both
        /// are escaped on save.
        /// </summary>
        public string nametext;
        public string nametext1;
        /// <summary>
        /// Label position, written as the x and y attributes.
        /// </summary>
        public long namex;
        public long namey;
        public bool namebold;
        public long namefontsize;
        public Color namecolor;
        public string namefontname;
        /// <summary>
        /// True writes halign="left" and false writes halign="right"; there is no third alignment.
        /// </summary>
        public bool nameleft;
        /// <summary>
        /// The phone and email groups below mirror the name group field for field.
        /// </summary>
        public bool showphone;
        public string phonetext;
        public string phonetext1;
        public long phonex;
        public long phoney;
        public bool phonebold;
        public long phonefontsize;
        public Color phonecolor;
        public string phonefontname;
        public bool phoneleft;
        public bool showemail;
        public string emailtext;
        public string emailtext1;
        public long emailx;
        public long emaily;
        public bool emailbold;
        public long emailfontsize;
        public Color emailcolor;
        public string emailfontname;
        public bool emailleft;


        /// <summary>
        /// Default layout: three rows at x=2 with y stepping by 15 (2, 17, 32), so the rows fit
        /// inside the default height of 50. All three use white, size 14, normal weight,
        /// left-aligned text, with an opaque background and border.
        /// </summary>
        public plugownerinfo()
        {
            Height = 50;
            bgcolor = Color.FromArgb(255, 0, 0, 255);
            b_bordercolor = Color.FromArgb(255, 0, 59, 143);
            leftcolor = Color.FromArgb(255, 25, 150, 231);
            rightcolor = Color.FromArgb(255, 0, 65, 148);
            b_borderWidth = 1;
            Tbg = true;
            Titlebg = false;
            showname = true;
            // Fixed prefix shown before the placeholder; the suffix starts empty.
            nametext = "姓名：";
            namex = 2;
            namey = 2;
            namebold = false;
            namefontsize = 14;
            namecolor = Color.FromArgb(255, 255, 255, 255);
            nameleft = true;
            namefontname = "nina";

            nametext1 = "";
            showphone = true;
            phonetext = "电话：";
            phonex = 2;
            phoney = 17;
            phonebold = false;
            phonefontsize = 14;
            phonecolor = Color.FromArgb(255, 255, 255, 255);
            phoneleft = true;
            phonefontname = "nina";

            phonetext1 = "";
            showemail = true;
            emailtext = "邮箱：";
            emailx = 2;
            emaily = 32;
            emailbold = false;
            emailfontsize = 14;
            emailcolor = Color.FromArgb(255, 255, 255, 255);
            emailleft = true;
            emailfontname = "nina";

            emailtext1 = "";
        }

        /// <summary>
        /// Builds the same three-row layout as the default constructor. Background, border and each
        /// label's font, weight, size, color and alignment come from l, and the gradient colors
        /// come from lc, so the three labels start out styled alike.
        /// </summary>
        public plugownerinfo(plugdef l, homecolor lc)
        {
            Height = 50;
            bgcolor = l.bgcolor;
            b_bordercolor = l.b_bordercolor;
            leftcolor = lc.COLOR_TRAYGRADLEFT;
            rightcolor = lc.COLOR_TRAYGRADRIGHT;

            b_borderWidth = l.b_borderWidth;
            Tbg = l.Tbg;
            // The title gradient is never taken from l; it starts off, and only LoadXml or a
            // caller turns it on.
            Titlebg = false;
            showname = true;
            nametext = "姓名：";
            namex = 2;
            namey = 2;
            namebold = l.fontWeight;
            namefontsize = l.fontSize;
            namecolor = l.fgcolor;
            nameleft = l.fontleft;
            namefontname = l.fontname;

            nametext1 = "";
            showphone = true;
            phonetext = "电话：";
            phonex = 2;
            phoney = 17;
            phonebold = l.fontWeight;
            phonefontsize = l.fontSize;
            phonecolor = l.fgcolor;
            phoneleft = l.fontleft;
            phonefontname = l.fontname;

            phonetext1 = "";
            showemail = true;
            emailtext = "邮箱：";
            emailx = 2;
            emaily = 32;
            emailbold = l.fontWeight;
            emailfontsize = l.fontSize;
            emailcolor = l.fgcolor;
            emailleft = l.fontleft;
            emailfontname = l.fontname;
            emailtext1 = "";

        }
        /// <summary>
        /// Appends one "plugin" element to home, built with l so the new nodes belong to the same
        /// document as home. The background element always comes first, followed by a label for
        /// each field whose show flag is set, in name, phone, email order. A hidden field produces
        /// no element at all, which is how LoadXml later recognises it as hidden.
        /// </summary>
        public void SaveXml(XmlElement home, XmlDocument l, homecolor lc)
        {
            XmlElement xe = l.CreateElement("plugin");
            // The clsid and name attributes are fixed constants that identify the plugin kind and
            // do not depend on any field.
            xe.SetAttribute("clsid", "{4824B576-EFFE-45cf-BAE9-649B930CD244}");
            xe.SetAttribute("name", "ownerinfo");
            xe.SetAttribute("height", Height.ToString());
            // xe1 is reused for the background and then for each label; each element is appended
            // to xe before the variable is reassigned.
            XmlElement xe1 = l.CreateElement("background");
            if (Titlebg)
            {
                xe1.SetAttribute("gradient", "title");

            }
            // Transparency takes precedence over the stored color, so a non-transparent bgcolor
            // stays in memory but is not written while Tbg is true.
            if (Tbg)
            {
                xe1.SetAttribute("bgcolor", "transparent");

            }
            else
            {
                xe1.SetAttribute("bgcolor", lc.ReturnColor(bgcolor));

            }
            // Border color and width are written whether or not the background is transparent.
            xe1.SetAttribute("b-border-color", lc.ReturnColor(b_bordercolor));
            xe1.SetAttribute("b-border-width", b_borderWidth.ToString());
            xe.AppendChild(xe1);
            if (showname)
            {
                // With default settings this produces a label with font-size="14",
                // font-weight="normal", halign="left", x="2", y="2" and a text child holding the
                // prefix followed by <name/>.
                xe1 = l.CreateElement("label");
                xe1.SetAttribute("font-face", namefontname);
                xe1.SetAttribute("font-size", namefontsize.ToString());
                if (namebold)
                {
                    xe1.SetAttribute("font-weight", "bold");

                }
                else
                {
                    xe1.SetAttribute("font-weight", "normal");
                }
                if (nameleft)
                {
                    xe1.SetAttribute("halign", "left");

                }
                else
                {
                    xe1.SetAttribute("halign", "right");
                }
                xe1.SetAttribute("fgcolor", lc.ReturnColor(namecolor));
                xe1.SetAttribute("x", namex.ToString());
                xe1.SetAttribute("y", namey.ToString());
                XmlElement xe2 = l.CreateElement("text");
                // The texts are escaped, so a "<" or "&" in them stays plain text around the
                // <name/> element.
                xe2.InnerXml = System.Security.SecurityElement.Escape(nametext) + "<name/>" + System.Security.SecurityElement.Escape(nametext1);
                xe1.AppendChild(xe2);
                xe.AppendChild(xe1);
            }
            if (showphone)
            {
                xe1 = l.CreateElement("label");
                xe1.SetAttribute("font-face", phonefontname);
                xe1.SetAttribute("font-size", phonefontsize.ToString());
                if (phonebold)
                {
                    xe1.SetAttribute("font-weight", "bold");
                }
                else
                {
                    xe1.SetAttribute("font-weight", "normal");
                }
                if (phoneleft)
                {
                    xe1.SetAttribute("halign", "left");
                }
                else
                {
                    xe1.SetAttribute("halign", "right");
                }
                xe1.SetAttribute("fgcolor", lc.ReturnColor(phonecolor));
                xe1.SetAttribute("x", phonex.ToString());
                xe1.SetAttribute("y", phoney.ToString());
                XmlElement xe2 = l.CreateElement("text");
                // Same layout as the name label, with the <phone/> placeholder between the escaped
                // prefix and suffix.
                xe2.InnerXml = System.Security.SecurityElement.Escape(phonetext) + "<phone/>" + System.Security.SecurityElement.Escape(phonetext1);
                xe1.AppendChild(xe2);
                xe.AppendChild(xe1);
            }
            if (showemail)
            {
                xe1 = l.CreateElement("label");
                xe1.SetAttribute("font-face", emailfontname);
                xe1.SetAttribute("font-size", emailfontsize.ToString());
                if (emailbold)
                {
                    xe1.SetAttribute("font-weight", "bold");

                }
                else
                {
                    xe1.SetAttribute("font-weight", "normal");
                }
                if (emailleft)
                {
                    xe1.SetAttribute("halign", "left");

                }
                else
                {
                    xe1.SetAttribute("halign", "right");
                }
                xe1.SetAttribute("fgcolor", lc.ReturnColor(emailcolor));
                xe1.SetAttribute("x", emailx.ToString());
                xe1.SetAttribute("y", emaily.ToString());
                XmlElement xe2 = l.CreateElement("text");
                // The email label uses the <email/> placeholder; LoadXml finds each label by the
                // placeholder it contains, not by its position.
                xe2.InnerXml = System.Security.SecurityElement.Escape(emailtext) + "<email/>" + System.Security.SecurityElement.Escape(emailtext1);
                xe1.AppendChild(xe2);
                xe.AppendChild(xe1);
            }
            // The plugin element is attached only after all its children are built, so home gains
            // exactly one new child per call.
            home.AppendChild(xe);


        }
        /// <summary>
        /// Rebuilds the settings from a "plugin" element and returns true, or shows the exception
        /// in a message box and returns false. Fields are updated in place as parsing goes, so
        /// after a failure the fields parsed before the error keep their new values and the show
        /// flags may already be cleared. Missing or empty attributes leave the current value as it
        /// is, so the result also depends on what the constructor or an earlier load set.
        /// </summary>
        public bool LoadXml(XmlNode xe, homecolor lc, OpenFileDialog lopen)
        {
            try
            {
                string st;
                // All labels start hidden; only a label that contains a placeholder turns its
                // field back on, so a missing label means that field is not shown.
                showname = false;
                showphone = false;
                showemail = false;
                // Casting the node to XmlElement throws for a non-element node, which ends in the
                // catch block.
                st = ((XmlElement)xe).GetAttribute("height");
                if (st != "")
                {
                    // Numbers are parsed as float and truncated toward zero, so "48.7" becomes 48
                    // and "-0.5" becomes 0; float.Parse follows the current culture's number
                    // format.
                    Height = ((long)float.Parse(st));

                }
                // A height of "350" is stored as 200, while "120" is kept as it is.
                if (Height > 200)
                {
                    Height = 200;
                }
                if (xe.HasChildNodes)
                {
                    foreach (XmlNode xe1 in xe.ChildNodes)
                    {
                        // Element names are compared case-insensitively here and for "background",
                        // but the "text" child name below must match exactly.
                        if (xe1.Name.ToLower() == "label")
                        {
                            // The label is identified by its markup: spaces are removed and the
                            // text is lowercased before searching, so "<Name />" and "<name/>"
                            // both match. The normalised string is used only for this search;
                            // attribute values are read from the element itself.
                            st = xe1.OuterXml;
                            st = st.Replace(" ", "");
                            st = st.ToLower();
                            // The three placeholder checks are separate if blocks, not else-if, so
                            // one label containing two placeholders sets up both fields from the
                            // same attributes.
                            if (st.IndexOf("<name/>") != -1)
                            {
                                showname = true;
                                st = ((XmlElement)xe1).GetAttribute("font-face");
                                if (st != "")
                                {
                                    namefontname = st;
                                }
                                st = ((XmlElement)xe1).GetAttribute("font-size");
                                if (st != "")
                                {
                                    namefontsize = ((long)float.Parse(st));

                                }
                                // Only the exact lowercase "bold" sets bold; any other non-empty
                                // value, such as "Bold" or "700", sets normal weight.
                                st = ((XmlElement)xe1).GetAttribute("font-weight");
                                if (st != "")
                                {
                                    namebold = (st == "bold");
                                }
                                // Only the exact "left" gives left alignment; "center" and "right"
                                // both become right.
                                st = ((XmlElement)xe1).GetAttribute("halign");
                                if (st != "")
                                {
                                    nameleft = (st == "left");

                                }
                                // Color strings are converted by homecolor.ReColor, the
                                // counterpart of the ReturnColor call used in SaveXml.
                                st = ((XmlElement)xe1).GetAttribute("fgcolor");
                                if (st != "")
                                {
                                    namecolor = lc.ReColor(st);

                                }
                                st = ((XmlElement)xe1).GetAttribute("x");
                                if (st != "")
                                {
                                    namex = ((long)float.Parse(st));

                                }
                                st = ((XmlElement)xe1).GetAttribute("y");
                                if (st != "")
                                {
                                    namey = ((long)float.Parse(st));

                                }
                                // Attributes on a text child are read after the label's own
                                // attributes, so when both carry the same attribute the text
                                // child's value wins.
                                if (xe1.HasChildNodes)
                                {

                                    foreach (XmlNode xe2 in xe1.ChildNodes)
                                    {
                                        if (xe2.Name == "text")
                                        {
                                            st = ((XmlElement)xe2).GetAttribute("font-face");
                                            if (st != "")
                                            {
                                                namefontname = st;
                                            }
                                            st = ((XmlElement)xe2).GetAttribute("font-size");
                                            if (st != "")
                                            {
                                                namefontsize = ((long)float.Parse(st));

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("font-weight");
                                            if (st != "")
                                            {
                                                namebold = (st == "bold");
                                            }
                                            st = ((XmlElement)xe2).GetAttribute("halign");
                                            if (st != "")
                                            {
                                                nameleft = (st == "left");

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("fgcolor");
                                            if (st != "")
                                            {
                                                namecolor = lc.ReColor(st);

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("x");
                                            if (st != "")
                                            {
                                                namex = ((long)float.Parse(st));

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("y");
                                            if (st != "")
                                            {
                                                namey = ((long)float.Parse(st));

                                            }
                                            // This is raw inner markup; ChaiText gives the prefix
                                            // and suffix as plain text, and SaveXml escapes them
                                            // again.
                                            st = xe2.InnerXml;
                                            // The split uses the exact "<name/>" string on the raw
                                            // inner markup, while the detection above ignored
                                            // spaces and case. An empty text child leaves the
                                            // current prefix and suffix unchanged.
                                            if (st != "")
                                            {
                                                ChaiText ct = new ChaiText(st);
                                                ct.chai("<name/>");
                                                nametext = ct.text1;
                                                nametext1 = ct.text2;
                                            }
                                        }

                                    }

                                }
                            }
                            // The markup is normalised again because st was overwritten while the
                            // name label was parsed.
                            st = xe1.OuterXml;
                            st = st.Replace(" ", "");
                            st = st.ToLower();
                            if (st.IndexOf("<phone/>") != -1)
                            {
                                showphone = true;
                                st = ((XmlElement)xe1).GetAttribute("font-face");
                                if (st != "")
                                {
                                    phonefontname = st;
                                }
                                st = ((XmlElement)xe1).GetAttribute("font-size");
                                if (st != "")
                                {
                                    phonefontsize = ((long)float.Parse(st));

                                }
                                st = ((XmlElement)xe1).GetAttribute("font-weight");
                                if (st != "")
                                {
                                    phonebold = (st == "bold");
                                }
                                st = ((XmlElement)xe1).GetAttribute("halign");
                                if (st != "")
                                {
                                    phoneleft = (st == "left");

                                }
                                st = ((XmlElement)xe1).GetAttribute("fgcolor");
                                if (st != "")
                                {
                                    phonecolor = lc.ReColor(st);

                                }
                                st = ((XmlElement)xe1).GetAttribute("x");
                                if (st != "")
                                {
                                    phonex = ((long)float.Parse(st));

                                }
                                st = ((XmlElement)xe1).GetAttribute("y");
                                if (st != "")
                                {
                                    phoney = ((long)float.Parse(st));

                                }
                                if (xe1.HasChildNodes)
                                {

                                    foreach (XmlNode xe2 in xe1.ChildNodes)
                                    {
                                        if (xe2.Name == "text")
                                        {
                                            st = ((XmlElement)xe2).GetAttribute("font-face");
                                            if (st != "")
                                            {
                                                phonefontname = st;
                                            }
                                            st = ((XmlElement)xe2).GetAttribute("font-size");
                                            if (st != "")
                                            {
                                                phonefontsize = ((long)float.Parse(st));

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("font-weight");
                                            if (st != "")
                                            {
                                                phonebold = (st == "bold");
                                            }
                                            st = ((XmlElement)xe2).GetAttribute("halign");
                                            if (st != "")
                                            {
                                                phoneleft = (st == "left");

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("fgcolor");
                                            if (st != "")
                                            {
                                                phonecolor = lc.ReColor(st);

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("x");
                                            if (st != "")
                                            {
                                                phonex = ((long)float.Parse(st));

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("y");
                                            if (st != "")
                                            {
                                                phoney = ((long)float.Parse(st));

                                            }
                                            // Same handling as for the name text, split on the
                                            // exact "<phone/>" string.
                                            st = xe2.InnerXml;
                                            if (st != "")
                                            {
                                                ChaiText ct = new ChaiText(st);
                                                ct.chai("<phone/>");
                                                phonetext = ct.text1;
                                                phonetext1 = ct.text2;
                                            }
                                        }

                                    }

                                }
                            }
                            // Normalised again for the same reason as before the phone check.
                            st = xe1.OuterXml;
                            st = st.Replace(" ", "");
                            st = st.ToLower();
                            if (st.IndexOf("<email/>") != -1)
                            {
                                showemail = true;
                                st = ((XmlElement)xe1).GetAttribute("font-face");
                                if (st != "")
                                {
                                    emailfontname = st;
                                }
                                st = ((XmlElement)xe1).GetAttribute("font-size");
                                if (st != "")
                                {
                                    emailfontsize = ((long)float.Parse(st));

                                }
                                st = ((XmlElement)xe1).GetAttribute("font-weight");
                                if (st != "")
                                {
                                    emailbold = (st == "bold");
                                }
                                st = ((XmlElement)xe1).GetAttribute("halign");
                                if (st != "")
                                {
                                    emailleft = (st == "left");

                                }
                                st = ((XmlElement)xe1).GetAttribute("fgcolor");
                                if (st != "")
                                {
                                    emailcolor = lc.ReColor(st);

                                }
                                st = ((XmlElement)xe1).GetAttribute("x");
                                if (st != "")
                                {
                                    emailx = ((long)float.Parse(st));

                                }
                                st = ((XmlElement)xe1).GetAttribute("y");
                                if (st != "")
                                {
                                    emaily = ((long)float.Parse(st));

                                }
                                if (xe1.HasChildNodes)
                                {

                                    foreach (XmlNode xe2 in xe1.ChildNodes)
                                    {
                                        if (xe2.Name == "text")
                                        {
                                            st = ((XmlElement)xe2).GetAttribute("font-face");
                                            if (st != "")
                                            {
                                                emailfontname = st;
                                            }
                                            st = ((XmlElement)xe2).GetAttribute("font-size");
                                            if (st != "")
                                            {
                                                emailfontsize = ((long)float.Parse(st));

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("font-weight");
                                            if (st != "")
                                            {
                                                emailbold = (st == "bold");
                                            }
                                            st = ((XmlElement)xe2).GetAttribute("halign");
                                            if (st != "")
                                            {
                                                emailleft = (st == "left");

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("fgcolor");
                                            if (st != "")
                                            {
                                                emailcolor = lc.ReColor(st);

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("x");
                                            if (st != "")
                                            {
                                                emailx = ((long)float.Parse(st));

                                            }
                                            st = ((XmlElement)xe2).GetAttribute("y");
                                            if (st != "")
                                            {
                                                emaily = ((long)float.Parse(st));

                                            }
                                            // Split on the exact "<email/>" string; an empty text
                                            // child keeps the current email prefix and suffix.
                                            st = xe2.InnerXml;
                                            if (st != "")
                                            {
                                                ChaiText ct = new ChaiText(st);
                                                ct.chai("<email/>");
                                                emailtext = ct.text1;
                                                emailtext1 = ct.text2;
                                            }
                                        }


                                    }

                                }
                            }

                        }
                        // The background element is matched apart from the label check, so its
                        // position among the children does not matter; if there are several, the
                        // last one read sets the values.
                        if (xe1.Name.ToLower() == "background")
                        {
                            // A missing or empty gradient attribute clears Titlebg, unlike most
                            // attributes, which keep the old value when missing. Any gradient
                            // other than "title" (compared case-insensitively) also clears it.
                            st = ((XmlElement)xe1).GetAttribute("gradient");
                            if (st != "")
                            {
                                if (st.ToLower() == "title")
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
                            // Only the exact lowercase "transparent" sets Tbg; a missing bgcolor
                            // leaves both Tbg and bgcolor as they were.
                            st = ((XmlElement)xe1).GetAttribute("bgcolor");
                            if (st != "")
                            {
                                if (st == "transparent")
                                {
                                    Tbg = true;

                                }
                                else
                                {
                                    Tbg = false;
                                    bgcolor = lc.ReColor(st);

                                }
                            }
                            st = ((XmlElement)xe1).GetAttribute("b-border-color");
                            if (st != "")
                            {
                                b_bordercolor = lc.ReColor(st);
                            }
                            // Border width is truncated like the other numbers, so "1.9" becomes
                            // 1.
                            st = ((XmlElement)xe1).GetAttribute("b-border-width");
                            if (st != "")
                            {
                                b_borderWidth = ((long)float.Parse(st));
                            }
                        }
                    }
                }
                // Reaching this line means every attribute parsed; the catch below covers parse
                // failures and invalid casts alike.
                return true;
            }

            catch (Exception e)
            {
                // The full exception text is shown to the user in a modal box, and the caller only
                // sees false.
                MessageBox.Show(e.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Writes all persisted fields in a fixed order that Read must follow exactly. Longs take 8
        /// bytes, colors are 32-bit ARGB integers, bools take one byte, and BinaryWriter writes
        /// strings with a length prefix. Adding, removing or reordering a field changes the format,
        /// so streams written in the old order would then be misread.
        /// </summary>
        public void Write(System.IO.BinaryWriter w)
        {
            w.Write(Height);
            // ToArgb keeps the alpha channel, so a color's transparency survives the round trip
            // through Color.FromArgb in Read.
            w.Write(bgcolor.ToArgb());
            w.Write(b_bordercolor.ToArgb());
            w.Write(b_borderWidth);
            w.Write(Tbg);
            w.Write(Titlebg);
            w.Write(showname);
            w.Write(namex);
            w.Write(namey);
            w.Write(namebold);
            w.Write(namefontsize);
            w.Write(namecolor.ToArgb());
            w.Write(nameleft);
            // For each group the strings are written as font, then prefix, then suffix, and Read
            // takes them back in that order.
            w.Write(namefontname);
            w.Write(nametext);
            w.Write(nametext1);
            w.Write(showphone);
            w.Write(phonex);
            w.Write(phoney);
            w.Write(phonebold);
            w.Write(phonefontsize);
            w.Write(phonecolor.ToArgb());
            w.Write(phoneleft);
            w.Write(phonefontname);
            w.Write(phonetext);
            w.Write(phonetext1);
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
        }
        /// <summary>
        /// Reads the fields in exactly the order Write produced them, so the stream must be
        /// positioned at the start of this block. A stream that ends too early makes the
        /// BinaryReader throw EndOfStreamException. Fields that Write does not store keep whatever
        /// values the constructor gave them.
        /// </summary>
        public void Read(System.IO.BinaryReader r)
        {
            Height = r.ReadInt64();
            // v is reused for each color, and every color is one 32-bit ARGB value.
            int v = r.ReadInt32();
            bgcolor = Color.FromArgb(v);
            v = r.ReadInt32();
            b_bordercolor = Color.FromArgb(v);
            b_borderWidth = r.ReadInt64();
            Tbg = r.ReadBoolean();
            Titlebg = r.ReadBoolean();
            showname = r.ReadBoolean();
            namex = r.ReadInt64();
            namey = r.ReadInt64();
            namebold = r.ReadBoolean();
            namefontsize = r.ReadInt64();
            v = r.ReadInt32();
            namecolor = Color.FromArgb(v);
            nameleft = r.ReadBoolean();
            namefontname = r.ReadString();
            nametext = r.ReadString();
            nametext1 = r.ReadString();
            showphone = r.ReadBoolean();
            phonex = r.ReadInt64();
            phoney = r.ReadInt64();
            phonebold = r.ReadBoolean();
            phonefontsize = r.ReadInt64();
            v = r.ReadInt32();
            phonecolor = Color.FromArgb(v);
            phoneleft = r.ReadBoolean();
            phonefontname = r.ReadString();
            phonetext = r.ReadString();
            phonetext1 = r.ReadString();
            showemail = r.ReadBoolean();
            emailx = r.ReadInt64();
            emaily = r.ReadInt64();
            emailbold = r.ReadBoolean();
            emailfontsize = r.ReadInt64();
            v = r.ReadInt32();
            emailcolor = Color.FromArgb(v);
            emailleft = r.ReadBoolean();
            emailfontname = r.ReadString();
            emailtext = r.ReadString();
            emailtext1 = r.ReadString();
        }
        
    }
}
