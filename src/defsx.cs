/*
 * Property panel for a plugdef object: each control edits one field, and its handler writes the
 * new value straight into def and raises ShuXingChange with 0. The Def setter swaps in a new
 * object and fills the controls from it, replacing def first so that any handler write-back lands
 * in the new object. A hidden group box edits font name, size, weight and colour; its Tag says
 * which item it edits, and its handlers write only when Tag is 1, which button1 sets. checkBox2's
 * Tag separates user clicks, which open a picture file, from fills done by the setter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dortefen.插件组件
{
	/// <summary>
	/// 缺省设置的属性面板：编辑写回 Def 中的 plugdef 后引发 ShuXingChange。
	/// </summary>
	public class defsx : System.Windows.Forms.UserControl
	{
		public event RewEventHandler ShuXingChange;
		private plugdef def;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label2;
		private dortefen.updownbutton updownbutton1;
		private System.Windows.Forms.Label label3;
		private dortefen.updownbutton updownbutton2;
		private System.Windows.Forms.Label label4;
		private dortefen.updownbutton updownbutton3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private dortefen.updownbutton updownbutton4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label13;
		private dortefen.updownbutton updownbutton5;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public defsx()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			def = new plugdef(null);
			// Only families with a regular style are listed, by their name for language 0; the
			// list feeds the case-insensitive lookup in comboBox1_TextChanged.
			System.Drawing.Text.InstalledFontCollection insfont = new System.Drawing.Text.InstalledFontCollection();
			foreach(FontFamily ff in insfont.Families)
			{
				if(ff.IsStyleAvailable(FontStyle.Regular))
					comboBox1.Items.Add(ff.GetName(0));
			}
			insfont.Dispose();
			// The picture box's handler reads Tag as bool: true opens the file dialog.
			checkBox2.Tag = true;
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
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.updownbutton1 = new dortefen.updownbutton();
			this.label3 = new System.Windows.Forms.Label();
			this.updownbutton2 = new dortefen.updownbutton();
			this.label4 = new System.Windows.Forms.Label();
			this.updownbutton3 = new dortefen.updownbutton();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.updownbutton4 = new dortefen.updownbutton();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.updownbutton5 = new dortefen.updownbutton();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Size = new System.Drawing.Size(141, 17);
			this.label1.Text = "字体:";
			this.label1.Name = "label1";
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("宋体", 6F);
			this.button1.Location = new System.Drawing.Point(199, 2);
			this.button1.Size = new System.Drawing.Size(24, 23);
			this.button1.Text = "...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.Name = "button1";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 29);
			this.label2.Size = new System.Drawing.Size(140, 17);
			this.label2.Text = "左边距:";
			this.label2.Name = "label2";
			// 
			// updownbutton1
			// 
			this.updownbutton1.Changenum = 1;
			this.updownbutton1.Location = new System.Drawing.Point(152, 26);
			this.updownbutton1.Maxnum = 176;
			this.updownbutton1.Minnum = 0;
			this.updownbutton1.Size = new System.Drawing.Size(70, 21);
			this.updownbutton1.Value = 0;
			this.updownbutton1.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton1_ShuXingChange);
			this.updownbutton1.Name = "updownbutton1";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(3, 52);
			this.label3.Size = new System.Drawing.Size(140, 17);
			this.label3.Text = "右边距:";
			this.label3.Name = "label3";
			// 
			// updownbutton2
			// 
			this.updownbutton2.Changenum = 1;
			this.updownbutton2.Location = new System.Drawing.Point(152, 49);
			this.updownbutton2.Maxnum = 176;
			this.updownbutton2.Minnum = 0;
			this.updownbutton2.Size = new System.Drawing.Size(70, 21);
			this.updownbutton2.Value = 0;
			this.updownbutton2.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton2_ShuXingChange);
			this.updownbutton2.Name = "updownbutton2";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(3, 75);
			this.label4.Size = new System.Drawing.Size(140, 17);
			this.label4.Text = "上边距:";
			this.label4.Name = "label4";
			// 
			// updownbutton3
			// 
			this.updownbutton3.Changenum = 1;
			this.updownbutton3.Location = new System.Drawing.Point(152, 72);
			this.updownbutton3.Maxnum = 220;
			this.updownbutton3.Minnum = 0;
			this.updownbutton3.Size = new System.Drawing.Size(70, 21);
			this.updownbutton3.Value = 0;
			this.updownbutton3.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton3_ShuXingChange);
			this.updownbutton3.Name = "updownbutton3";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(3, 98);
			this.label5.Size = new System.Drawing.Size(140, 17);
			this.label5.Text = "背景色:";
			this.label5.Name = "label5";
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label6.Location = new System.Drawing.Point(202, 95);
			this.label6.Size = new System.Drawing.Size(20, 20);
			this.label6.Click += new System.EventHandler(this.colorLabel_Click);
			this.label6.BackColorChanged += new System.EventHandler(this.label6_BackColorChanged);
			this.label6.Name = "label6";
			// 
			// checkBox1
			// 
			this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox1.Location = new System.Drawing.Point(3, 118);
			this.checkBox1.Size = new System.Drawing.Size(200, 20);
			this.checkBox1.Text = "使用透明背景色";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.Name = "checkBox1";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(3, 144);
			this.label7.Size = new System.Drawing.Size(140, 17);
			this.label7.Text = "分划线颜色:";
			this.label7.Name = "label7";
			// 
			// label8
			// 
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Location = new System.Drawing.Point(202, 141);
			this.label8.Size = new System.Drawing.Size(20, 20);
			this.label8.Click += new System.EventHandler(this.colorLabel_Click);
			this.label8.BackColorChanged += new System.EventHandler(this.label8_BackColorChanged);
			this.label8.Name = "label8";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(3, 167);
			this.label9.Size = new System.Drawing.Size(140, 17);
			this.label9.Text = "分划线宽度:";
			this.label9.Name = "label9";
			// 
			// updownbutton4
			// 
			this.updownbutton4.Changenum = 1;
			this.updownbutton4.Location = new System.Drawing.Point(152, 164);
			this.updownbutton4.Maxnum = 10;
			this.updownbutton4.Minnum = 0;
			this.updownbutton4.Size = new System.Drawing.Size(70, 21);
			this.updownbutton4.Value = 0;
			this.updownbutton4.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton4_ShuXingChange);
			this.updownbutton4.Name = "updownbutton4";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(3, 190);
			this.label10.Size = new System.Drawing.Size(140, 17);
			this.label10.Text = "选中时背景色:";
			this.label10.Name = "label10";
			// 
			// label11
			// 
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label11.Location = new System.Drawing.Point(202, 187);
			this.label11.Size = new System.Drawing.Size(20, 20);
			this.label11.Click += new System.EventHandler(this.colorLabel_Click);
			this.label11.BackColorChanged += new System.EventHandler(this.label11_BackColorChanged);
			this.label11.Name = "label11";
			// 
			// checkBox2
			// 
			this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox2.Location = new System.Drawing.Point(3, 210);
			this.checkBox2.Size = new System.Drawing.Size(200, 20);
			this.checkBox2.Text = "使用背景图片";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			this.checkBox2.Name = "checkBox2";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(4, 19);
			this.label12.Size = new System.Drawing.Size(61, 17);
			this.label12.Text = "字体名称:";
			this.label12.Name = "label12";
			// 
			// comboBox1
			// 
			this.comboBox1.Location = new System.Drawing.Point(64, 16);
			this.comboBox1.Size = new System.Drawing.Size(92, 20);
			this.comboBox1.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.comboBox1.Name = "comboBox1";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(4, 43);
			this.label13.Size = new System.Drawing.Size(83, 17);
			this.label13.Text = "字体大小:";
			this.label13.Name = "label13";
			// 
			// updownbutton5
			// 
			this.updownbutton5.Changenum = 1;
			this.updownbutton5.Location = new System.Drawing.Point(86, 39);
			this.updownbutton5.Maxnum = 72;
			this.updownbutton5.Minnum = 1;
			this.updownbutton5.Size = new System.Drawing.Size(70, 21);
			this.updownbutton5.Value = 14;
			this.updownbutton5.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton5_ShuXingChange);
			this.updownbutton5.Name = "updownbutton5";
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(4, 62);
			this.checkBox3.Size = new System.Drawing.Size(128, 20);
			this.checkBox3.Text = "粗体";
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			this.checkBox3.Name = "checkBox3";
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(4, 83);
			this.radioButton1.Size = new System.Drawing.Size(56, 17);
			this.radioButton1.Text = "左对齐";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			this.radioButton1.Name = "radioButton1";
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(99, 83);
			this.radioButton2.Size = new System.Drawing.Size(56, 17);
			this.radioButton2.Text = "右对齐";
			this.radioButton2.Name = "radioButton2";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(4, 106);
			this.label14.Size = new System.Drawing.Size(67, 17);
			this.label14.Text = "字体颜色:";
			this.label14.Name = "label14";
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.White;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label15.Location = new System.Drawing.Point(136, 101);
			this.label15.Size = new System.Drawing.Size(20, 20);
			this.label15.Click += new System.EventHandler(this.colorLabel_Click);
			this.label15.BackColorChanged += new System.EventHandler(this.label15_BackColorChanged);
			this.label15.Name = "label15";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.comboBox1,
				this.label12,
				this.label13,
				this.updownbutton5,
				this.checkBox3,
				this.radioButton1,
				this.radioButton2,
				this.label14,
				this.label15});
			this.groupBox1.Location = new System.Drawing.Point(68, 0);
			this.groupBox1.Size = new System.Drawing.Size(158, 124);
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = 0;
			this.groupBox1.Text = "字体及对齐方式";
			this.groupBox1.Visible = false;
			this.groupBox1.Name = "groupBox1";
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.FullOpen = true;
			// 
			// defsx
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBox1,
				this.label1,
				this.button1,
				this.label2,
				this.updownbutton1,
				this.label3,
				this.updownbutton2,
				this.label4,
				this.updownbutton3,
				this.label5,
				this.label6,
				this.checkBox1,
				this.label7,
				this.label8,
				this.label9,
				this.updownbutton4,
				this.label10,
				this.label11,
				this.checkBox2});
			this.Name = "defsx";
			this.Size = new System.Drawing.Size(227, 402);
			this.Resize += new System.EventHandler(this.defsx_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		protected virtual void OnShuXingChange(RewEventArgs e)
		{
			if( ShuXingChange != null )
				ShuXingChange(this, e);
		}

		private void defsx_Resize(object sender, System.EventArgs e)
		{
			// The panel keeps a fixed 227 by 402 size: any resize snaps back.
			Height = 402;
			Width = 227;
		}

		public plugdef Def
		{
			get
			{
				return def;
			}
			set
			{
				def = value;

				// Tag 0 makes the font group's handlers return, so the group writes nothing into
				// the new object until button1 opens it again. value must not be null, because the
				// next line reads from it.
				groupBox1.Visible = false;
				groupBox1.Tag = 0;
				updownbutton1.Value = (int)value.paddLeft;
				updownbutton2.Value = (int)value.paddRight;
				updownbutton3.Value = (int)value.paddTop;
				// Colour labels and check boxes fire their handlers only when the value really
				// differs, writing it back into def and raising ShuXingChange, so one assignment
				// of Def can raise the event several times.
				label6.BackColor = value.bgcolor;
				checkBox1.Checked = value.Tbg;
				label8.BackColor = value.b_bordercolor;
				updownbutton4.Value = (int)value.b_borderWidth;
				label11.BackColor = value.Selectbgcolor;
				// Tag false keeps the file dialog shut while the box follows the object.
				checkBox2.Tag = false;
				checkBox2.Checked = (value.SelBmp != null);
				checkBox2.Tag = true;
			}
		}

		private void colorLabel_Click(object sender, System.EventArgs e)
		{
			// This handler is shared by all four colour swatches; the dialog opens on the swatch's
			// current colour.
			colorDialog1.Color = ((Label)sender).BackColor;
			// The colour's handler writes it back when BackColor really changes.
			if(colorDialog1.ShowDialog() == DialogResult.OK)
				((Label)sender).BackColor = colorDialog1.Color;
		}

		private void updownbutton1_ShuXingChange(object sender, RewEventArgs e)
		{
			// Each numeric handler copies the control's Value into its field and raises
			// ShuXingChange with 0; the limits come from the designer, such as 0 to 176 for the
			// left margin.
			def.paddLeft = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(0));
		}

		private void updownbutton2_ShuXingChange(object sender, RewEventArgs e)
		{
			def.paddRight = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(0));
		}

		private void updownbutton3_ShuXingChange(object sender, RewEventArgs e)
		{
			def.paddTop = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(0));
		}

		private void label6_BackColorChanged(object sender, System.EventArgs e)
		{
			def.bgcolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(0));
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			def.Tbg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(0));
		}

		private void label8_BackColorChanged(object sender, System.EventArgs e)
		{
			def.b_bordercolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(0));
		}

		private void updownbutton4_ShuXingChange(object sender, RewEventArgs e)
		{
			def.b_borderWidth = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(0));
		}

		private void label11_BackColorChanged(object sender, System.EventArgs e)
		{
			def.Selectbgcolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(0));
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			// When Tag is false the change only follows the object from the setter.
			if((bool)((CheckBox)sender).Tag)
			{
				if(((CheckBox)sender).Checked)
				{
					// Clearing FileName first lets an empty name after ShowDialog stand for a
					// cancel, since the dialog's result is not read.
					openFileDialog1.FileName="";
					openFileDialog1.Filter="所有图片文件|*.jpg;*.gif;*.bmp";
					openFileDialog1.ShowDialog();
					// An empty name means the dialog was cancelled; unchecking clears the picture.
					if(openFileDialog1.FileName == "")
					{
						((CheckBox)sender).Checked = false;
						return;
					}
					try
					{
						def.SelBmp = new Bitmap(openFileDialog1.FileName);
					}
					catch(Exception exp)
					{
						// A file that fails to load is reported and the box unchecked; that
						// re-entry sets SelBmp to null and raises ShuXingChange.
						MessageBox.Show(exp.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						((CheckBox)sender).Checked = false;
						return;
					}
				}
				else
				{
					def.SelBmp = null;
				}
				OnShuXingChange(new RewEventArgs(0));
			}
		}

		private void comboBox1_TextChanged(object sender, System.EventArgs e)
		{
			// Matches the typed text to a listed font while ignoring case, for example arial to
			// Arial, and selects that item so SelectedIndexChanged can store it; text that matches
			// nothing changes no field.
			for(int i=0; i<((ComboBox)sender).Items.Count; i++)
			{
				if( ((ComboBox)sender).Text.ToLower() == ((string)((ComboBox)sender).Items[i]).ToLower() )
				{
					((ComboBox)sender).SelectedIndex = i;
					return;
				}
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox1.Tag)
			{
				case 1:
					def.fontname = ((ComboBox)sender).Text;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(0));
		}

		private void updownbutton5_ShuXingChange(object sender, RewEventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox1.Tag)
			{
				case 1:
					def.fontSize = ((updownbutton)sender).Value;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(0));
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox1.Tag)
			{
				case 1:
					def.fontWeight = ((CheckBox)sender).Checked;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(0));
		}

		private void label15_BackColorChanged(object sender, System.EventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox1.Tag)
			{
				case 1:
					def.fgcolor = ((Label)sender).BackColor;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(0));
		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Right alignment keeps x negative; radioButton2 has no handler, as unchecking radioButton1 covers it.
			switch((int)groupBox1.Tag)
			{

				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(0));
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// A second click on the same button closes the group; another item's button moves it here.
			if((int)groupBox1.Tag != 1)
				groupBox1.Visible = false;
			// Tag is set before the controls are filled, so their handlers write into this item.
			groupBox1.Tag = 1;
			// The group opens under the clicked button: button1's bottom is 25, so the group's top
			// becomes 25.
			groupBox1.Top = ((Control)sender).Bottom;
			// This item has no alignment, so both alignment buttons are disabled.
			radioButton1.Enabled = false;
			radioButton2.Enabled = false;
			comboBox1.Text = def.fontname;
			updownbutton5.Value = (int)def.fontSize;
			checkBox3.Checked = def.fontWeight;
			label15.BackColor = def.fgcolor;
			// With Tag already 1 the visibility just flips, so the first click shows the group,
			// the second hides it and the third shows it again; coming from Tag 0 the group was
			// hidden above, so it shows.
			groupBox1.Visible = !groupBox1.Visible;
			// The group overlaps the right-hand controls from x 68, so it is brought to the front.
			groupBox1.BringToFront();
		}
	}
}
