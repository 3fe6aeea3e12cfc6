/*
 * Holds one plugin entry's settings (an identifier, a display name, a height and a raw XML
 * fragment) and moves them in two forms. One form is a plugin element with attributes and inner
 * XML. The other is four fields in a fixed binary order, which Read must consume exactly as Write
 * produces it.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using AxSHDocVw;
using OpenNETCF.Desktop.Communication;

namespace dortefen
{
    public class pluguser
    {
        public pluguser()
        {
            clsid = "";
            name = "use";
            height = 1;//默认x轴显示一项
            xml = "";
        }

        //分别用Xml和二进制方式读写个性化设置

        public void SaveXml(XmlElement home, XmlDocument l, homecolor lc) //保存个性化设置
        {
            // Created through l because a node can only be appended into the document that owns
            // it, so home must belong to l.
            XmlElement xe = l.CreateElement("plugin");
                xe.SetAttribute("clsid", clsid);
            xe.SetAttribute("name", name);
            xe.SetAttribute("height", height.ToString());
            xe.InnerXml = xml;
			
            home.AppendChild(xe);
        }

        public bool LoadXml(XmlNode xe) //读入个性化设置
        {
            try
            {
                string s = ((XmlElement)xe).GetAttribute("height");
                if (s!="") 
                {
                    // Parsed as float, then truncated, so "2.7" gives 2; a missing attribute keeps
                    // the previous height.
                    height = (long)float.Parse(s);
                }
                // Only an upper bound is applied; zero or negative heights pass through.
                if (height > 200) height = 200;
                s = (xe as XmlElement).GetAttribute("clsid");
                if (s != "")
                {
                    clsid = s;
                }
                s = (xe as XmlElement).GetAttribute("name");
                if (s != "")
                {
                    name = s;
                }
                xml = xe.InnerXml;

                return true;
            }
            catch (Exception exc)
            {
                // A non-numeric height or a non-element node lands here and is reported as false.
                System.Windows.Forms.MessageBox.Show(exc.ToString(), "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        //以下是用wap设置方式保存的信息，用二进制读写


        public void Write(BinaryWriter w)  //保存应用设置
        {
            // Strings are length-prefixed and height takes eight bytes; the order must match Read.
            w.Write(clsid);
            w.Write(name);
            w.Write(height);
            w.Write(xml);
        }

        public void Read(BinaryReader r)//读入应用设置
        {
            clsid = r.ReadString();
            name = r.ReadString();
            height = r.ReadInt64();
            xml = r.ReadString();
        }

        //域
        public string xml;
        public string clsid;
        public string name;
        public long height;
        
    }
}
