/*
 * Edits a colour scheme object and picks which preview view is shown. The constructor reflects
 * over homecolor's public Color fields and adds a name label and a clickable swatch for each one
 * to the scrolling panel, tagging the swatch with its FieldInfo. The Color setter paints the
 * swatches from the object with filling raised, so their BackColorChanged handler skips
 * write-back. A colour the user picks is written into the field through reflection and raises
 * ColorChange. The four radio buttons map to DangShow by their index in views and raise
 * DangShowChange.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace dortefen
{
	/// <summary>
	/// 主题颜色编辑：选择预览的画面（DangShow），并编辑 homecolor 的全部颜色。
	/// </summary>
	public class color : System.Windows.Forms.UserControl
	{
		public event RewEventHandler DangShowChange;
		public event RewEventHandler ColorChange;
		private homecolor colordata;
		private long dangshow;
		private bool filling;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton[] views;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public color()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// views is still null while InitializeComponent checks radioButton1, so
			// view_CheckedChanged and the DangShow setter test for null; the order of this array
			// fixes the index each button stands for.
			views = new RadioButton[] { radioButton1, radioButton2, radioButton3, radioButton4 };
			colordata = new homecolor(0);
			// One row a colour of the scheme: its name and a swatch whose Tag is the field.
			int y = 3;
			foreach (FieldInfo fi in typeof(homecolor).GetFields())
			{
				if (fi.FieldType != typeof(System.Drawing.Color))
					continue;
				Label name = new Label();
				name.Location = new Point(3, y + 3);
				name.Size = new Size(180, 17);
				name.Text = fi.Name + ":";
				Label swatch = new Label();
				swatch.BorderStyle = BorderStyle.FixedSingle;
				swatch.Location = new Point(190, y);
				swatch.Size = new Size(20, 20);
				swatch.Tag = fi;
				swatch.Click += new EventHandler(this.swatch_Click);
				swatch.BackColorChanged += new EventHandler(this.swatch_BackColorChanged);
				panel1.Controls.Add(name);
				panel1.Controls.Add(swatch);
				// Rows are 23 pixels apart: the third Color field's swatch sits at y = 49 and its
				// name at 52.
				y += 23;
			}
			Color = colordata;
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
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.FullOpen = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.radioButton1,
				this.radioButton2,
				this.radioButton3,
				this.radioButton4});
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(235, 64);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "预览画面";
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(8, 16);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(100, 20);
			this.radioButton1.Text = "首页";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.view_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(120, 16);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(100, 20);
			this.radioButton2.Text = "开始菜单";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.view_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(8, 38);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(100, 20);
			this.radioButton3.Text = "警告";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.view_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(120, 38);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(100, 20);
			this.radioButton4.Text = "新邮件";
			this.radioButton4.CheckedChanged += new System.EventHandler(this.view_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.AutoScroll = true;
			this.panel1.Location = new System.Drawing.Point(0, 68);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(235, 410);
			// 
			// color
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panel1,
				this.groupBox1});
			this.Name = "color";
			this.Size = new System.Drawing.Size(235, 478);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The chosen view, 0 home, 1 start menu, 2 alert, 3 new mail; DangShowChange gives it plus one.
		/// </summary>
		public long DangShow
		{
			get
			{
				return dangshow;
			}
			set
			{
				dangshow = value;
				// Checking a button fires view_CheckedChanged, which stores the same index and
				// raises DangShowChange. A value outside 0 to 3 throws from the array, and a value
				// whose button is already checked raises nothing.
				if (views != null)
					views[value].Checked = true;
			}
		}

		public homecolor Color
		{
			get
			{
				return colordata;
			}
			set
			{
				colordata = value;
				// The swatches only follow the object here; no colour is written back.
				filling = true;
				foreach (Control c in panel1.Controls)
				{
					// Only swatches carry a FieldInfo Tag, so the name labels are skipped. Alpha
					// is forced to 255, so a field holding a semi-transparent colour shows as
					// opaque.
					if (c.Tag is FieldInfo)
						c.BackColor = System.Drawing.Color.FromArgb(255, (System.Drawing.Color)((FieldInfo)c.Tag).GetValue(value));
				}
				filling = false;
			}
		}

		protected virtual void OnDangShowChange(RewEventArgs e)
		{
			if (DangShowChange != null)
				DangShowChange(this, e);
		}

		protected virtual void OnColorChange(RewEventArgs e)
		{
			if (ColorChange != null)
				ColorChange(this, e);
		}

		private void view_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching buttons also fires CheckedChanged on the button being unchecked; returning
			// for it keeps DangShowChange to one raise per switch.
			if (!((RadioButton)sender).Checked || views == null)
				return;
			dangshow = Array.IndexOf(views, sender);
			OnDangShowChange(new RewEventArgs(dangshow + 1));
		}

		private void swatch_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = ((Label)sender).BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				((Label)sender).BackColor = colorDialog1.Color;
		}

		private void swatch_BackColorChanged(object sender, System.EventArgs e)
		{
			// The colour is stored with alpha 255, matching what the swatch shows, and ColorChange
			// carries 0.
			if (filling)
				return;
			((FieldInfo)((Label)sender).Tag).SetValue(colordata, System.Drawing.Color.FromArgb(255, ((Label)sender).BackColor));
			OnColorChange(new RewEventArgs(0));
		}
	}
}
