/*
 * Holds a theme's title and author in two text boxes and moves them to and from XML and a binary
 * record. SaveXml adds <title> and <author> under a home element, LoadXml reads them back from a
 * file, and Write and Read carry them as two strings in the same order.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace dortefen.窗体控件
{
	/// <summary>
	/// 主题名称：主题的标题与作者，存入 home.xml 的 &lt;title&gt;、&lt;author&gt; 和 .shs 文件的第一条记录。
	/// </summary>
	public class title : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public title()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 17);
			this.label1.Text = "标题:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(66, 4);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(230, 21);
			this.textBox1.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 17);
			this.label2.Text = "作者:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(66, 32);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(230, 21);
			this.textBox2.Text = "";
			// 
			// title
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.textBox2,
				this.label2,
				this.textBox1,
				this.label1});
			this.Name = "title";
			this.Size = new System.Drawing.Size(300, 172);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 新建主题：标题与作者回到空白。
		/// </summary>
		public void Reset()
		{
			textBox1.Text = "";
			textBox2.Text = "";
		}

		public void SaveXml(XmlElement home, XmlDocument doc)
		{
			XmlElement e = doc.CreateElement("title");
			e.InnerText = textBox1.Text;
			home.AppendChild(e);
			e = doc.CreateElement("author");
			e.InnerText = textBox2.Text;
			home.AppendChild(e);
		}

		/// <summary>
		/// A file that can't be read leaves both boxes empty; the colour scheme, read next,
		/// reports the error.
		/// </summary>
		public void LoadXml(string fileName)
		{
			// Clearing first means a missing tag or a failed load leaves that box empty, not the
			// text of the theme shown before.
			Reset();
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(fileName);
				XmlNode home = doc.SelectSingleNode("home");
				// A root not named home makes home null, so this call throws and the empty catch
				// leaves both boxes empty.
				XmlNode e = home.SelectSingleNode("title");
				if (e != null)
					textBox1.Text = e.InnerText;
				e = home.SelectSingleNode("author");
				if (e != null)
					textBox2.Text = e.InnerText;
			}
			catch (Exception)
			{
			}
		}

		public void Write(BinaryWriter w)
		{
			// BinaryWriter prefixes each string with its length, so Read must take them back title
			// first.
			w.Write(textBox1.Text);
			w.Write(textBox2.Text);
		}

		public void Read(BinaryReader r)
		{
			textBox1.Text = r.ReadString();
			textBox2.Text = r.ReadString();
		}
	}
}
