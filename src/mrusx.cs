/*
 * Edits the settings of a plugmru through a scrollable panel of colour swatches, check boxes,
 * spinners and a pop-up font group. Assigning Mru loads the object into the controls. Every change
 * handler then writes one value back into that object and raises ShuXingChange with argument 2.
 * Two check boxes load bitmaps from files and use their Tag as a switch, so the setter can tick
 * them without opening a dialog. The font group, groupBox4, is shared: button1 points it at the
 * program-name font fields through its Tag, and its handlers write nothing while Tag is 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dortefen
{
	/// <summary>
	/// 快捷启动栏的属性面板：编辑写回 Mru 中的 plugmru 后引发 ShuXingChange。
	/// </summary>
	public class mrusx : System.Windows.Forms.UserControl
	{
		public event RewEventHandler ShuXingChange;
		/// <summary>
		/// The Mru setter replaces this reference and does not copy into it. The instance made in
		/// the constructor only gives the handlers a target before that.
		/// </summary>
		private plugmru mru;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label label1;
		private dortefen.updownbutton updownbutton1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private dortefen.updownbutton updownbutton2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private dortefen.updownbutton updownbutton3;
		private System.Windows.Forms.Label label12;
		private dortefen.updownbutton updownbutton4;
		private System.Windows.Forms.Label label13;
		private dortefen.updownbutton updownbutton5;
		private System.Windows.Forms.Label label14;
		private dortefen.updownbutton updownbutton6;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.Label label15;
		private dortefen.updownbutton updownbutton7;
		private System.Windows.Forms.Label label16;
		private dortefen.updownbutton updownbutton8;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label19;
		private dortefen.updownbutton updownbutton9;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public mrusx()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Fills the font list with the neutral-language name of each installed family that
			// offers a regular style. Families without a regular style are left out.
			mru = new plugmru();
			System.Drawing.Text.InstalledFontCollection insfont = new System.Drawing.Text.InstalledFontCollection();
			foreach(FontFamily ff in insfont.Families)
			{
				if(ff.IsStyleAvailable(FontStyle.Regular))
					comboBox1.Items.Add(ff.GetName(0));
			}
			insfont.Dispose();
			// The picture box's handler reads Tag as bool: true opens the file dialog.
			checkBox4.Tag = true;
			// The picture box's handler reads Tag as bool: true opens the file dialog.
			checkBox5.Tag = true;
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
			this.updownbutton1 = new dortefen.updownbutton();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.updownbutton2 = new dortefen.updownbutton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.updownbutton3 = new dortefen.updownbutton();
			this.label12 = new System.Windows.Forms.Label();
			this.updownbutton4 = new dortefen.updownbutton();
			this.label13 = new System.Windows.Forms.Label();
			this.updownbutton5 = new dortefen.updownbutton();
			this.label14 = new System.Windows.Forms.Label();
			this.updownbutton6 = new dortefen.updownbutton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.updownbutton7 = new dortefen.updownbutton();
			this.label16 = new System.Windows.Forms.Label();
			this.updownbutton8 = new dortefen.updownbutton();
			this.label17 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.updownbutton9 = new dortefen.updownbutton();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Size = new System.Drawing.Size(128, 17);
			this.label1.Text = "插件高度:";
			this.label1.Name = "label1";
			// 
			// updownbutton1
			// 
			this.updownbutton1.Changenum = 1;
			this.updownbutton1.Location = new System.Drawing.Point(133, 3);
			this.updownbutton1.Maxnum = 200;
			this.updownbutton1.Minnum = 0;
			this.updownbutton1.Size = new System.Drawing.Size(70, 21);
			this.updownbutton1.Value = 0;
			this.updownbutton1.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton1_ShuXingChange);
			this.updownbutton1.Name = "updownbutton1";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 29);
			this.label2.Size = new System.Drawing.Size(140, 17);
			this.label2.Text = "背景色:";
			this.label2.Name = "label2";
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(183, 26);
			this.label3.Size = new System.Drawing.Size(20, 20);
			this.label3.Click += new System.EventHandler(this.colorLabel_Click);
			this.label3.BackColorChanged += new System.EventHandler(this.label3_BackColorChanged);
			this.label3.Name = "label3";
			// 
			// checkBox1
			// 
			this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox1.Location = new System.Drawing.Point(3, 49);
			this.checkBox1.Size = new System.Drawing.Size(200, 20);
			this.checkBox1.Text = "使用透明背景色";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.Name = "checkBox1";
			// 
			// checkBox2
			// 
			this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox2.Location = new System.Drawing.Point(3, 72);
			this.checkBox2.Size = new System.Drawing.Size(200, 20);
			this.checkBox2.Text = "使用渐变背景色";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			this.checkBox2.Name = "checkBox2";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(3, 98);
			this.label4.Size = new System.Drawing.Size(140, 17);
			this.label4.Text = "分划线颜色:";
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Location = new System.Drawing.Point(183, 95);
			this.label5.Size = new System.Drawing.Size(20, 20);
			this.label5.Click += new System.EventHandler(this.colorLabel_Click);
			this.label5.BackColorChanged += new System.EventHandler(this.label5_BackColorChanged);
			this.label5.Name = "label5";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(3, 121);
			this.label6.Size = new System.Drawing.Size(128, 17);
			this.label6.Text = "分划线宽度:";
			this.label6.Name = "label6";
			// 
			// updownbutton2
			// 
			this.updownbutton2.Changenum = 1;
			this.updownbutton2.Location = new System.Drawing.Point(133, 118);
			this.updownbutton2.Maxnum = 10;
			this.updownbutton2.Minnum = 0;
			this.updownbutton2.Size = new System.Drawing.Size(70, 21);
			this.updownbutton2.Value = 0;
			this.updownbutton2.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton2_ShuXingChange);
			this.updownbutton2.Name = "updownbutton2";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(3, 19);
			this.label7.Size = new System.Drawing.Size(140, 17);
			this.label7.Text = "背景色:";
			this.label7.Name = "label7";
			// 
			// label8
			// 
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Location = new System.Drawing.Point(183, 16);
			this.label8.Size = new System.Drawing.Size(20, 20);
			this.label8.Click += new System.EventHandler(this.colorLabel_Click);
			this.label8.BackColorChanged += new System.EventHandler(this.label8_BackColorChanged);
			this.label8.Name = "label8";
			// 
			// checkBox3
			// 
			this.checkBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox3.Location = new System.Drawing.Point(3, 39);
			this.checkBox3.Size = new System.Drawing.Size(200, 20);
			this.checkBox3.Text = "使用透明背景色";
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			this.checkBox3.Name = "checkBox3";
			// 
			// checkBox4
			// 
			this.checkBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox4.Location = new System.Drawing.Point(3, 62);
			this.checkBox4.Size = new System.Drawing.Size(200, 20);
			this.checkBox4.Text = "使用背景图片";
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			this.checkBox4.Name = "checkBox4";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label7,
				this.label8,
				this.checkBox3,
				this.checkBox4});
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(0, 141);
			this.groupBox1.Size = new System.Drawing.Size(208, 87);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "选中时...";
			this.groupBox1.Name = "groupBox1";
			// 
			// checkBox5
			// 
			this.checkBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox5.Location = new System.Drawing.Point(3, 16);
			this.checkBox5.Size = new System.Drawing.Size(200, 20);
			this.checkBox5.Text = "使用按钮图片";
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			this.checkBox5.Name = "checkBox5";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(3, 42);
			this.label9.Size = new System.Drawing.Size(140, 17);
			this.label9.Text = "按钮透明色:";
			this.label9.Name = "label9";
			// 
			// label10
			// 
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label10.Location = new System.Drawing.Point(183, 39);
			this.label10.Size = new System.Drawing.Size(20, 20);
			this.label10.Click += new System.EventHandler(this.colorLabel_Click);
			this.label10.BackColorChanged += new System.EventHandler(this.label10_BackColorChanged);
			this.label10.Name = "label10";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(3, 65);
			this.label11.Size = new System.Drawing.Size(128, 17);
			this.label11.Text = "图标大小:";
			this.label11.Name = "label11";
			// 
			// updownbutton3
			// 
			this.updownbutton3.Changenum = 1;
			this.updownbutton3.Location = new System.Drawing.Point(133, 62);
			this.updownbutton3.Maxnum = 64;
			this.updownbutton3.Minnum = 0;
			this.updownbutton3.Size = new System.Drawing.Size(70, 21);
			this.updownbutton3.Value = 0;
			this.updownbutton3.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton3_ShuXingChange);
			this.updownbutton3.Name = "updownbutton3";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(3, 88);
			this.label12.Size = new System.Drawing.Size(128, 17);
			this.label12.Text = "图标数量:";
			this.label12.Name = "label12";
			// 
			// updownbutton4
			// 
			this.updownbutton4.Changenum = 1;
			this.updownbutton4.Location = new System.Drawing.Point(133, 85);
			this.updownbutton4.Maxnum = 20;
			this.updownbutton4.Minnum = 0;
			this.updownbutton4.Size = new System.Drawing.Size(70, 21);
			this.updownbutton4.Value = 0;
			this.updownbutton4.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton4_ShuXingChange);
			this.updownbutton4.Name = "updownbutton4";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(3, 111);
			this.label13.Size = new System.Drawing.Size(40, 17);
			this.label13.Text = "X坐标:";
			this.label13.Name = "label13";
			// 
			// updownbutton5
			// 
			this.updownbutton5.Changenum = 1;
			this.updownbutton5.Location = new System.Drawing.Point(42, 108);
			this.updownbutton5.Maxnum = 176;
			this.updownbutton5.Minnum = 0;
			this.updownbutton5.Size = new System.Drawing.Size(60, 21);
			this.updownbutton5.Value = 0;
			this.updownbutton5.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton5_ShuXingChange);
			this.updownbutton5.Name = "updownbutton5";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(103, 111);
			this.label14.Size = new System.Drawing.Size(40, 17);
			this.label14.Text = "Y坐标:";
			this.label14.Name = "label14";
			// 
			// updownbutton6
			// 
			this.updownbutton6.Changenum = 1;
			this.updownbutton6.Location = new System.Drawing.Point(143, 108);
			this.updownbutton6.Maxnum = 220;
			this.updownbutton6.Minnum = 0;
			this.updownbutton6.Size = new System.Drawing.Size(60, 21);
			this.updownbutton6.Value = 0;
			this.updownbutton6.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton6_ShuXingChange);
			this.updownbutton6.Name = "updownbutton6";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkBox5,
				this.label9,
				this.label10,
				this.label11,
				this.updownbutton3,
				this.label12,
				this.updownbutton4,
				this.label13,
				this.updownbutton5,
				this.label14,
				this.updownbutton6});
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox2.Location = new System.Drawing.Point(0, 230);
			this.groupBox2.Size = new System.Drawing.Size(208, 133);
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "图标...";
			this.groupBox2.Name = "groupBox2";
			// 
			// checkBox6
			// 
			this.checkBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox6.Location = new System.Drawing.Point(3, 16);
			this.checkBox6.Size = new System.Drawing.Size(200, 20);
			this.checkBox6.Text = "显示程序名称";
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			this.checkBox6.Name = "checkBox6";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(3, 42);
			this.label15.Size = new System.Drawing.Size(40, 17);
			this.label15.Text = "X坐标:";
			this.label15.Name = "label15";
			// 
			// updownbutton7
			// 
			this.updownbutton7.Changenum = 1;
			this.updownbutton7.Location = new System.Drawing.Point(42, 39);
			this.updownbutton7.Maxnum = 176;
			this.updownbutton7.Minnum = 0;
			this.updownbutton7.Size = new System.Drawing.Size(60, 21);
			this.updownbutton7.Value = 0;
			this.updownbutton7.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton7_ShuXingChange);
			this.updownbutton7.Name = "updownbutton7";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(103, 42);
			this.label16.Size = new System.Drawing.Size(40, 17);
			this.label16.Text = "Y坐标:";
			this.label16.Name = "label16";
			// 
			// updownbutton8
			// 
			this.updownbutton8.Changenum = 1;
			this.updownbutton8.Location = new System.Drawing.Point(143, 39);
			this.updownbutton8.Maxnum = 220;
			this.updownbutton8.Minnum = 0;
			this.updownbutton8.Size = new System.Drawing.Size(60, 21);
			this.updownbutton8.Value = 0;
			this.updownbutton8.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton8_ShuXingChange);
			this.updownbutton8.Name = "updownbutton8";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(3, 65);
			this.label17.Size = new System.Drawing.Size(141, 17);
			this.label17.Text = "字体及对齐方式:";
			this.label17.Name = "label17";
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("宋体", 6F);
			this.button1.Location = new System.Drawing.Point(180, 61);
			this.button1.Size = new System.Drawing.Size(24, 23);
			this.button1.Text = "...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.Name = "button1";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkBox6,
				this.label15,
				this.updownbutton7,
				this.label16,
				this.updownbutton8,
				this.label17,
				this.button1});
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox3.Location = new System.Drawing.Point(0, 365);
			this.groupBox3.Size = new System.Drawing.Size(208, 87);
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "程序名称...";
			this.groupBox3.Name = "groupBox3";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(4, 19);
			this.label18.Size = new System.Drawing.Size(61, 17);
			this.label18.Text = "字体名称:";
			this.label18.Name = "label18";
			// 
			// comboBox1
			// 
			this.comboBox1.Location = new System.Drawing.Point(64, 16);
			this.comboBox1.Size = new System.Drawing.Size(92, 20);
			this.comboBox1.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.comboBox1.Name = "comboBox1";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(4, 43);
			this.label19.Size = new System.Drawing.Size(83, 17);
			this.label19.Text = "字体大小:";
			this.label19.Name = "label19";
			// 
			// updownbutton9
			// 
			this.updownbutton9.Changenum = 1;
			this.updownbutton9.Location = new System.Drawing.Point(86, 39);
			this.updownbutton9.Maxnum = 72;
			this.updownbutton9.Minnum = 1;
			this.updownbutton9.Size = new System.Drawing.Size(70, 21);
			this.updownbutton9.Value = 14;
			this.updownbutton9.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton9_ShuXingChange);
			this.updownbutton9.Name = "updownbutton9";
			// 
			// checkBox7
			// 
			this.checkBox7.Location = new System.Drawing.Point(4, 62);
			this.checkBox7.Size = new System.Drawing.Size(128, 20);
			this.checkBox7.Text = "粗体";
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
			this.checkBox7.Name = "checkBox7";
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
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(4, 106);
			this.label20.Size = new System.Drawing.Size(67, 17);
			this.label20.Text = "字体颜色:";
			this.label20.Name = "label20";
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.White;
			this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label21.Location = new System.Drawing.Point(136, 101);
			this.label21.Size = new System.Drawing.Size(20, 20);
			this.label21.Click += new System.EventHandler(this.colorLabel_Click);
			this.label21.BackColorChanged += new System.EventHandler(this.label21_BackColorChanged);
			this.label21.Name = "label21";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.comboBox1,
				this.label18,
				this.label19,
				this.updownbutton9,
				this.checkBox7,
				this.radioButton1,
				this.radioButton2,
				this.label20,
				this.label21});
			this.groupBox4.Location = new System.Drawing.Point(49, 0);
			this.groupBox4.Size = new System.Drawing.Size(158, 124);
			this.groupBox4.TabStop = false;
			this.groupBox4.Tag = 0;
			this.groupBox4.Text = "字体及对齐方式";
			this.groupBox4.Visible = false;
			this.groupBox4.Name = "groupBox4";
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.FullOpen = true;
			// 
			// mrusx
			// 
			this.AutoScroll = true;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBox4,
				this.label1,
				this.updownbutton1,
				this.label2,
				this.label3,
				this.checkBox1,
				this.checkBox2,
				this.label4,
				this.label5,
				this.label6,
				this.updownbutton2,
				this.groupBox1,
				this.groupBox2,
				this.groupBox3});
			this.Name = "mrusx";
			this.Size = new System.Drawing.Size(227, 402);
			this.Resize += new System.EventHandler(this.mrusx_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The event field is null when there are no subscribers, so it is checked before the call.
		/// </summary>
		protected virtual void OnShuXingChange(RewEventArgs e)
		{
			if( ShuXingChange != null )
				ShuXingChange(this, e);
		}

		/// <summary>
		/// Pins the panel at 227 by 402; AutoScroll lets the taller contents scroll inside it. The
		/// nested Resize raised by these assignments finds the size already set.
		/// </summary>
		private void mrusx_Resize(object sender, System.EventArgs e)
		{
			Height = 402;
			Width = 227;
		}

		public plugmru Mru
		{
			get
			{
				return mru;
			}
			set
			{
				// The field is set first so that the handlers fired by the assignments below write
				// into the new object. A null value throws on the first read below.
				mru = value;

				// Hiding the font group and zeroing its Tag stops it from showing or editing the
				// previous object's font values until button1 is clicked again.
				groupBox4.Visible = false;
				groupBox4.Tag = 0;
				updownbutton1.Value = (int)value.Height;
				label3.BackColor = value.bgcolor;
				checkBox1.Checked = value.Tbg;
				checkBox2.Checked = value.Titlebg;
				label5.BackColor = value.b_bordercolor;
				updownbutton2.Value = (int)value.b_borderWidth;
				label8.BackColor = value.SelBgcolor;
				checkBox3.Checked = value.SelTbg;
				// Tag false keeps the file dialog shut while the box follows the object.
				checkBox4.Tag = false;
				checkBox4.Checked = (value.SelBmp != null);
				checkBox4.Tag = true;
				// Tag false keeps the file dialog shut while the box follows the object.
				checkBox5.Tag = false;
				checkBox5.Checked = (value.ButtonBmp != null);
				checkBox5.Tag = true;
				label10.BackColor = value.TranButtonColor;
				updownbutton3.Value = (int)value.IconSize;
				updownbutton4.Value = (int)value.IconNum;
				updownbutton5.Value = (int)value.IconX;
				updownbutton6.Value = (int)value.IconY;
				checkBox6.Checked = value.showapp;
				// The spinner holds only the size of appx, so an appx of -30 shows as 30. The sign
				// is rebuilt from appleft whenever the spinner changes.
				updownbutton7.Value = (int)Math.Abs(value.appx);
				updownbutton8.Value = (int)value.appy;
			}
		}

		private void colorLabel_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = ((Label)sender).BackColor;
			// The colour's handler writes it back when BackColor really changes.
			if(colorDialog1.ShowDialog() == DialogResult.OK)
				((Label)sender).BackColor = colorDialog1.Color;
		}

		/// <summary>
		/// Each handler below copies one control value into one field of mru and raises the event;
		/// handlers with extra steps are noted where they occur.
		/// </summary>
		private void updownbutton1_ShuXingChange(object sender, RewEventArgs e)
		{
			mru.Height = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void label3_BackColorChanged(object sender, System.EventArgs e)
		{
			mru.bgcolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			mru.Tbg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			mru.Titlebg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void label5_BackColorChanged(object sender, System.EventArgs e)
		{
			mru.b_bordercolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void updownbutton2_ShuXingChange(object sender, RewEventArgs e)
		{
			mru.b_borderWidth = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void label8_BackColorChanged(object sender, System.EventArgs e)
		{
			mru.SelBgcolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			mru.SelTbg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(2));
		}

		/// <summary>
		/// Ticking the box picks and loads a picture into SelBmp, and unticking clears it. Either
		/// way the event is raised once.
		/// </summary>
		private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
		{
			// When Tag is false the change only follows the object from the setter.
			if((bool)((CheckBox)sender).Tag)
			{
				if(((CheckBox)sender).Checked)
				{
					// The field is cleared first because the result of ShowDialog is not read, so
					// an empty name afterwards is the only sign of a cancel.
					openFileDialog1.FileName="";
					openFileDialog1.Filter="所有图片文件|*.jpg;*.gif;*.bmp";
					openFileDialog1.ShowDialog();
					// An empty name means the dialog was cancelled; unchecking clears the picture.
					if(openFileDialog1.FileName == "")
					{
						((CheckBox)sender).Checked = false;
						// Unchecking re-enters this handler, which clears SelBmp and raises the
						// event. Returning here avoids a second notice.
						return;
					}
					try
					{
						// A file that cannot be read as an image throws here. The catch shows the
						// full exception text and unticks the box, which again clears SelBmp
						// through the nested call.
						mru.SelBmp = new Bitmap(openFileDialog1.FileName);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						((CheckBox)sender).Checked = false;
						return;
					}
				}
				else
				{
					// This branch runs when the user unticks the box, and also when the cancel or
					// load-failure path above unticks it.
					mru.SelBmp = null;
				}
				OnShuXingChange(new RewEventArgs(2));
			}
		}

		/// <summary>
		/// Same flow as checkBox4_CheckedChanged, including the re-entrant untick on cancel or
		/// failure, but it fills ButtonBmp instead.
		/// </summary>
		private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			// When Tag is false the change only follows the object from the setter.
			if((bool)((CheckBox)sender).Tag)
			{
				if(((CheckBox)sender).Checked)
				{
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
						mru.ButtonBmp = new Bitmap(openFileDialog1.FileName);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						((CheckBox)sender).Checked = false;
						return;
					}
				}
				else
				{
					mru.ButtonBmp = null;
				}
				OnShuXingChange(new RewEventArgs(2));
			}
		}

		private void label10_BackColorChanged(object sender, System.EventArgs e)
		{
			mru.TranButtonColor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void updownbutton3_ShuXingChange(object sender, RewEventArgs e)
		{
			// The designer limits this spinner to the range 0 to 64; the count, X and Y spinners
			// below use 0 to 20, 0 to 176 and 0 to 220.
			mru.IconSize = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void updownbutton4_ShuXingChange(object sender, RewEventArgs e)
		{
			mru.IconNum = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void updownbutton5_ShuXingChange(object sender, RewEventArgs e)
		{
			mru.IconX = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void updownbutton6_ShuXingChange(object sender, RewEventArgs e)
		{
			mru.IconY = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the flag is stored here; the position and font of the name are edited by the
			// spinners below and through button1.
			mru.showapp = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void updownbutton7_ShuXingChange(object sender, RewEventArgs e)
		{
			// The spinner shows the magnitude; the sign follows appleft, negative for right.
			if(mru.appleft)
				mru.appx = ((updownbutton)sender).Value;
			else
				mru.appx = -((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(2));
		}

		private void updownbutton8_ShuXingChange(object sender, RewEventArgs e)
		{
			mru.appy = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(2));
		}

		/// <summary>
		/// Lets a typed name pick its list item: the first item equal to the text, ignoring case,
		/// is selected, which raises SelectedIndexChanged. For example, typing arial selects an
		/// item named Arial. Text that matches no item selects nothing, so the stored font name
		/// stays as it was.
		/// </summary>
		private void comboBox1_TextChanged(object sender, System.EventArgs e)
		{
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
			switch((int)groupBox4.Tag)
			{
				// Only the value 1, set by button1, is handled. Any other Tag returns without
				// writing anything or raising the event.
				case 1:
					// Only a selection reaches this line, so the stored name is always the text of
					// a list entry.
					mru.appfontname = ((ComboBox)sender).Text;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(2));
		}

		private void updownbutton9_ShuXingChange(object sender, RewEventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox4.Tag)
			{
				case 1:
					// The designer limits this spinner to the range 1 to 72.
					mru.appfontsize = ((updownbutton)sender).Value;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(2));
		}

		private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox4.Tag)
			{
				case 1:
					mru.appbold = ((CheckBox)sender).Checked;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(2));
		}

		private void label21_BackColorChanged(object sender, System.EventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox4.Tag)
			{
				case 1:
					mru.appcolor = ((Label)sender).BackColor;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(2));
		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Right alignment keeps x negative; radioButton2 has no handler, as unchecking radioButton1 covers it.
			switch((int)groupBox4.Tag)
			{
				case 1:
					// button1 also sets radioButton1.Checked. When that changes the box, this
					// handler runs and writes the same appleft back.
					mru.appleft = ((RadioButton)sender).Checked;
					// For example, with appx at 12, choosing right gives appleft false and appx
					// -12. Choosing left again gives 12.
					mru.appx = ((RadioButton)sender).Checked ? Math.Abs(mru.appx) : -Math.Abs(mru.appx);
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(2));
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// A second click on the same button closes the group; another item's button moves it here.
			if((int)groupBox4.Tag != 1)
				groupBox4.Visible = false;
			// Tag is set before the controls are filled, so their handlers write into this item.
			groupBox4.Tag = 1;
			// Places the group just under the button in panel coordinates: the parent's top plus
			// the button's bottom inside that parent. With the designer layout this is 365 + 84 =
			// 449.
			groupBox4.Top = ((Control)sender).Parent.Top + ((Control)sender).Bottom;
			radioButton1.Enabled = true;
			radioButton2.Enabled = true;
			radioButton1.Checked = mru.appleft;
			radioButton2.Checked = !mru.appleft;
			// Because Tag is already 1, the assignments below fire the group's handlers, which
			// write the values straight back into mru and may raise ShuXingChange. The text also
			// goes through TextChanged, so a stored name that matches an entry becomes the
			// selection.
			comboBox1.Text = mru.appfontname;
			updownbutton9.Value = (int)mru.appfontsize;
			checkBox7.Checked = mru.appbold;
			label21.BackColor = mru.appcolor;
			groupBox4.Visible = !groupBox4.Visible;
			// Keeps the group drawn above groupBox3, which it overlaps when shown.
			groupBox4.BringToFront();
		}
	}
}
