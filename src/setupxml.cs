/*
 * Declares RewEventHandler with RewEventArgs, whose long Value carries an event code, and
 * setupxml, which unpacks an .hme package for editing. openhme runs cabarc.exe to extract the
 * package into the temp folder beside the executable, opensetupxml reads the extracted _setup.xml
 * to collect each file's packaged name and installed name, and openhme then copies each packaged
 * file to its installed name under that folder. It returns the path of the copy whose name ends in
 * .home.xml, or an empty string when extraction or parsing fails or no such file turns up. The
 * name lists live in fields as apostrophe-separated strings between the two calls, so opensetupxml
 * must run before the copy loops.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml;
using Microsoft.Win32;
using System.Text;

namespace dortefen
{
    /// <summary>
    /// Signature shared by the editor, colour and connection events that Form1 handles.
    /// </summary>
    public delegate void RewEventHandler(object sender, RewEventArgs e);

    public class RewEventArgs : EventArgs
    {
        /// <summary>
        /// Read-only code whose meaning depends on the event, such as which editor changed or the
        /// connection state.
        /// </summary>
        public readonly long Value;
        public RewEventArgs(long Value)
        {
            this.Value = Value;
        }
    }

    public class setupxml
    {
        /// <summary>
        /// Every folder and list field starts empty, so openhme's tests for an empty list hold
        /// before any parse.
        /// </summary>
        public setupxml()
        {
            lp1 = "";
            lp2 = "";
            ls1 = "";
            ls2 = "";
            ld1 = "";
            ld2 = "";
        }

        public string openhme(string file)
        {
            string hmef = "";

            DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\temp");
            if (!d.Exists)
            {
                d.Create();
            }
            Process p = new Process();
            p.StartInfo.FileName = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\cabarc.exe";
            // -o x extracts all files (*.*), overwriting existing ones, into the temp folder given
            // with a trailing separator; short paths keep spaces out of the argument string.
            p.StartInfo.Arguments = "-o x " + getpath(file) + " *.* " + getpath(d.FullName) + Path.DirectorySeparatorChar;
            p.Start();
            p.WaitForExit();
            int exitcode = p.ExitCode;
            p.Close();
            // A package cabarc can't open would leave an earlier package's files in the folder.
            if (exitcode != 0)
            {
                System.Windows.Forms.MessageBox.Show("无法打开安装文件：" + file, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return hmef;
            }
            // Parsing fills lp1, ls1 and ld1, and for a second folder lp2, ls2 and ld2.
            if (!opensetupxml(d.FullName + "\\_setup.xml"))
            {
                return hmef;
            }
            char[] sep;
            if (ls1 != "")
            {
                sep = new Char[] { '\'' };
                // Both lists are lowercased and split at apostrophes; each entry ends with one,
                // leaving an empty last element the loop skips. Example: an ld1 of
                // title.000'def.001' splits into title.000, def.001 and an empty string, so n runs
                // 0 to 1.
                string[] s1 = ld1.ToLower().Split(sep);
                string[] s2 = ls1.ToLower().Split(sep);

                // lp1 is the folder type with its %ce19%\home prefix removed: \sub gives temp\sub,
                // and an empty lp1 leaves the temp folder itself.
                DirectoryInfo d1 = new DirectoryInfo(d.FullName + lp1);
                if (!d1.Exists && inbase(d.FullName, d1.FullName))
                {
                    d1.Create();
                }

                // s1 holds packaged names and s2 installed names at the same index.
                for (int n = 0; n < s1.Length - 1; n++)
                {
                    string src = d.FullName + "\\" + s1[n];
                    string dest = d.FullName + lp1 + "\\" + s2[n];
                    // A name that resolves outside the temp folder, such as one containing ..\, is
                    // skipped.
                    if (!inbase(d.FullName, src) || !inbase(d.FullName, dest))
                    {
                        continue;
                    }

                    // A failed copy is skipped, so it is never taken as the home layout.
                    try
                    {
                        File.Copy(src, dest, true);
                    }
                    catch
                    {
                        continue;
                    }
                    // When several names end in .home.xml, the last one copied is returned.
                    if (s2[n].EndsWith(".home.xml"))
                    {
                        hmef = dest;
                    }
                }
            }
            // The second folder's list is handled the same way under lp2.
            if (ls2 != "")
            {
                sep = new Char[] { '\'' };
                string[] s1 = ld2.ToLower().Split(sep);
                string[] s2 = ls2.ToLower().Split(sep);

                DirectoryInfo d2 = new DirectoryInfo(d.FullName + lp2);
                if (!d2.Exists && inbase(d.FullName, d2.FullName))
                {
                    d2.Create();
                }
                for (int n = 0; n < s1.Length - 1; n++)
                {
                    string src = d.FullName + "\\" + s1[n];
                    string dest = d.FullName + lp2 + "\\" + s2[n];
                    if (!inbase(d.FullName, src) || !inbase(d.FullName, dest))
                    {
                        continue;
                    }
                    try
                    {
                        File.Copy(src, dest, true);
                    }
                    catch
                    {
                        continue;
                    }
                    if (s2[n].EndsWith(".home.xml"))
                    {
                        hmef = dest;
                    }
                }
            }
            return hmef;
        }	//读packcab文件

        /// <summary>
        /// Compares full paths case-insensitively; requiring the trailing separator keeps "temp2"
        /// from matching "temp". Any path error counts as outside.
        /// </summary>
        bool inbase(string basedir, string path)
        {
            try
            {
                string root = Path.GetFullPath(basedir).TrimEnd(Path.DirectorySeparatorChar);
                string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
                return full.Equals(root, StringComparison.OrdinalIgnoreCase)
                    || full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same short-path helper as Form1.getpath, for the cabarc argument string.
        /// </summary>
        string getpath(string path)
        {
            StringBuilder shortPath = new StringBuilder(255);
            Win32Support.GetShortPathName(path, shortPath, shortPath.Capacity);
            return shortPath.ToString();
        }

        /// <summary>
        /// Reads the shape SaveSetupXml writes: the first characteristic holds the parms, its next
        /// sibling the file operations, whose first child is the first target folder. Each entry
        /// there with translation install is a file: type gives the installed name and the value of
        /// its first grandchild parm the packaged name. A second folder, if present, is the first
        /// folder's next sibling. An absent node or a bad number throws, is shown in a message box
        /// and returns false.
        /// </summary>
        bool opensetupxml(string filename)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                XmlNode xe = doc.SelectSingleNode("wap-provisioningdoc");
                XmlNode xe2 = xe.SelectSingleNode("characteristic");
                XmlNodeList xe3 = xe2.SelectNodes("parm");
                foreach (XmlNode xe4 in xe3)
                {
                    this.ll = ((XmlElement)xe4).GetAttribute("name");
                    if (this.ll.ToLower() == "numdirs")
                    {
                        this.ll = ((XmlElement)xe4).GetAttribute("value");
                        // long.Parse throws on a non-numeric value, which lands in the catch.
                        this.dirnum = long.Parse(this.ll);
                    }
                }
                XmlNode xe5 = xe2.NextSibling;
                XmlNode xe6 = xe5.SelectSingleNode("characteristic");
                this.lp1 = ((XmlElement)xe6).GetAttribute("type").ToLower();
                // The type is lowercased before the Replace, so the prefix matches whatever its
                // case in the file.
                this.lp1 = this.lp1.Replace(@"%ce19%\home", "");
                XmlNodeList xe7 = xe5.FirstChild.SelectNodes("characteristic");
                foreach (XmlNode xe8 in xe7)
                {
                    this.ll = ((XmlElement)xe8).GetAttribute("translation");
                    if (this.ll == "install")
                    {
                        this.ls1 = this.ls1 + ((XmlElement)xe8).GetAttribute("type") + "'";
                        this.ld1 = this.ld1 + ((XmlElement)(xe8.FirstChild.FirstChild)).GetAttribute("value") + "'";
                    }
                }
                // A second target folder is read only when the first has a next sibling.
                if (xe6.NextSibling != null)
                {
                    xe6 = xe6.NextSibling;
                    this.lp2 = ((XmlElement)xe6).GetAttribute("type").ToLower();
                    this.lp2 = this.lp2.Replace(@"%ce19%\home", "");
                    xe7 = xe6.SelectNodes("characteristic");
                    foreach (XmlNode xe9 in xe7)
                    {
                        this.ll = ((XmlElement)xe9).GetAttribute("translation");
                        if (this.ll == "install")
                        {
                            this.ls2 = this.ls2 + ((XmlElement)xe9).GetAttribute("type") + "'";
                            this.ld2 = this.ld2 + ((XmlElement)(xe9.FirstChild.FirstChild)).GetAttribute("value") + "'";
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString(), "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }  //读setup.xml

        //域
        long dirnum;
        /// <summary>
        /// Scratch string reused while reading attributes.
        /// </summary>
        string ll;
        /// <summary>
        /// Target folder of the first list relative to the temp folder, lowercased; empty means the
        /// temp folder itself.
        /// </summary>
        string lp1;
        string lp2;
        /// <summary>
        /// Installed names of the first folder, each followed by an apostrophe.
        /// </summary>
        string ls1;
        string ls2;
        /// <summary>
        /// Packaged names of the first folder, in the same order as ls1.
        /// </summary>
        string ld1;
        string ld2;
    }
}
