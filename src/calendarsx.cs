/*
 * Edits one plugcalendar object in a fixed-size, scrolling WinForms panel. The Calendar setter
 * copies the object's fields into the controls. Each control's change handler writes its value
 * back into that same object and raises ShuXingChange, always with RewEventArgs(4). Three display
 * items (subject, time, location) each have a show flag, an x/y position, two text boxes and a
 * "..." button. These three buttons, plus one for the subject's selected-state font, share the
 * hidden font group groupBox5. The Tag that a button sets (1 to 4) decides which item's font
 * fields the font handlers write, and a Tag of 0 makes those handlers do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dortefen
{
	/// <summary>
	/// 近期约会的属性面板：编辑写回 Calendar 中的 plugcalendar 后引发 ShuXingChange。
	/// </summary>
	public class calendarsx : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised after each edit written into calendar, always with RewEventArgs(4). The sender is
		/// this panel, and listeners read the result through Calendar.
		/// </summary>
		public event RewEventHandler ShuXingChange;
		/// <summary>
		/// The object every handler writes into. The Calendar setter replaces it wholesale.
		/// </summary>
		private plugcalendar calendar;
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
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.Label label10;
		private dortefen.updownbutton updownbutton3;
		private System.Windows.Forms.Label label11;
		private dortefen.updownbutton updownbutton4;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Holds the time item's controls; the shared font group is groupBox5, not this one.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.Label label15;
		private dortefen.updownbutton updownbutton5;
		private System.Windows.Forms.Label label16;
		private dortefen.updownbutton updownbutton6;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.Label label20;
		private dortefen.updownbutton updownbutton7;
		private System.Windows.Forms.Label label21;
		private dortefen.updownbutton updownbutton8;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Button button4;
		/// <summary>
		/// The shared font group. Its Tag picks the target: 1 subject when selected, 2 subject, 3
		/// time, 4 location, and 0 none.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label26;
		private dortefen.updownbutton updownbutton9;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public calendarsx()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// A default object gives the handlers a target if a control fires before Calendar is
			// assigned.
			calendar = new plugcalendar();
			// Lists installed families that support the Regular style, each by GetName(0), its
			// name for the neutral language.
			System.Drawing.Text.InstalledFontCollection insfont = new System.Drawing.Text.InstalledFontCollection();
			foreach(FontFamily ff in insfont.Families)
			{
				if(ff.IsStyleAvailable(FontStyle.Regular))
					comboBox1.Items.Add(ff.GetName(0));
			}
			// Disposed as soon as the list is filled; only the name strings are kept.
			insfont.Dispose();
			// The picture box's handler reads Tag as bool: true opens the file dialog.
			checkBox4.Tag = true;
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
			this.label9 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.updownbutton3 = new dortefen.updownbutton();
			this.label11 = new System.Windows.Forms.Label();
			this.updownbutton4 = new dortefen.updownbutton();
			this.label12 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.updownbutton5 = new dortefen.updownbutton();
			this.label16 = new System.Windows.Forms.Label();
			this.updownbutton6 = new dortefen.updownbutton();
			this.label17 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.updownbutton7 = new dortefen.updownbutton();
			this.label21 = new System.Windows.Forms.Label();
			this.updownbutton8 = new dortefen.updownbutton();
			this.label22 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label25 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.updownbutton9 = new dortefen.updownbutton();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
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
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(3, 88);
			this.label9.Size = new System.Drawing.Size(141, 17);
			this.label9.Text = "主题字体:";
			this.label9.Name = "label9";
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("宋体", 6F);
			this.button1.Location = new System.Drawing.Point(180, 84);
			this.button1.Size = new System.Drawing.Size(24, 23);
			this.button1.Text = "...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.Name = "button1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label7,
				this.label8,
				this.checkBox3,
				this.checkBox4,
				this.label9,
				this.button1});
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(0, 141);
			this.groupBox1.Size = new System.Drawing.Size(208, 110);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "选中时...";
			this.groupBox1.Name = "groupBox1";
			// 
			// checkBox5
			// 
			this.checkBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox5.Location = new System.Drawing.Point(3, 16);
			this.checkBox5.Size = new System.Drawing.Size(200, 20);
			this.checkBox5.Text = "显示主题";
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			this.checkBox5.Name = "checkBox5";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(3, 42);
			this.label10.Size = new System.Drawing.Size(40, 17);
			this.label10.Text = "X坐标:";
			this.label10.Name = "label10";
			// 
			// updownbutton3
			// 
			this.updownbutton3.Changenum = 1;
			this.updownbutton3.Location = new System.Drawing.Point(42, 39);
			this.updownbutton3.Maxnum = 176;
			this.updownbutton3.Minnum = 0;
			this.updownbutton3.Size = new System.Drawing.Size(60, 21);
			this.updownbutton3.Value = 0;
			this.updownbutton3.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton3_ShuXingChange);
			this.updownbutton3.Name = "updownbutton3";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(103, 42);
			this.label11.Size = new System.Drawing.Size(40, 17);
			this.label11.Text = "Y坐标:";
			this.label11.Name = "label11";
			// 
			// updownbutton4
			// 
			this.updownbutton4.Changenum = 1;
			this.updownbutton4.Location = new System.Drawing.Point(143, 39);
			this.updownbutton4.Maxnum = 220;
			this.updownbutton4.Minnum = 0;
			this.updownbutton4.Size = new System.Drawing.Size(60, 21);
			this.updownbutton4.Value = 0;
			this.updownbutton4.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton4_ShuXingChange);
			this.updownbutton4.Name = "updownbutton4";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(3, 65);
			this.label12.Size = new System.Drawing.Size(56, 17);
			this.label12.Text = "前端文本:";
			this.label12.Name = "label12";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(59, 62);
			this.textBox1.Size = new System.Drawing.Size(44, 21);
			this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.textBox1.Name = "textBox1";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(104, 65);
			this.label13.Size = new System.Drawing.Size(56, 17);
			this.label13.Text = "后端文本:";
			this.label13.Name = "label13";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(160, 62);
			this.textBox2.Size = new System.Drawing.Size(44, 21);
			this.textBox2.Text = "";
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
			this.textBox2.Name = "textBox2";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(3, 88);
			this.label14.Size = new System.Drawing.Size(141, 17);
			this.label14.Text = "字体及对齐方式:";
			this.label14.Name = "label14";
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Font = new System.Drawing.Font("宋体", 6F);
			this.button2.Location = new System.Drawing.Point(180, 84);
			this.button2.Size = new System.Drawing.Size(24, 23);
			this.button2.Text = "...";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.Name = "button2";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkBox5,
				this.label10,
				this.updownbutton3,
				this.label11,
				this.updownbutton4,
				this.label12,
				this.textBox1,
				this.label13,
				this.textBox2,
				this.label14,
				this.button2});
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox2.Location = new System.Drawing.Point(0, 253);
			this.groupBox2.Size = new System.Drawing.Size(208, 110);
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "主题...";
			this.groupBox2.Name = "groupBox2";
			// 
			// checkBox6
			// 
			this.checkBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox6.Location = new System.Drawing.Point(3, 16);
			this.checkBox6.Size = new System.Drawing.Size(200, 20);
			this.checkBox6.Text = "显示时间";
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
			// updownbutton5
			// 
			this.updownbutton5.Changenum = 1;
			this.updownbutton5.Location = new System.Drawing.Point(42, 39);
			this.updownbutton5.Maxnum = 176;
			this.updownbutton5.Minnum = 0;
			this.updownbutton5.Size = new System.Drawing.Size(60, 21);
			this.updownbutton5.Value = 0;
			this.updownbutton5.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton5_ShuXingChange);
			this.updownbutton5.Name = "updownbutton5";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(103, 42);
			this.label16.Size = new System.Drawing.Size(40, 17);
			this.label16.Text = "Y坐标:";
			this.label16.Name = "label16";
			// 
			// updownbutton6
			// 
			this.updownbutton6.Changenum = 1;
			this.updownbutton6.Location = new System.Drawing.Point(143, 39);
			this.updownbutton6.Maxnum = 220;
			this.updownbutton6.Minnum = 0;
			this.updownbutton6.Size = new System.Drawing.Size(60, 21);
			this.updownbutton6.Value = 0;
			this.updownbutton6.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton6_ShuXingChange);
			this.updownbutton6.Name = "updownbutton6";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(3, 65);
			this.label17.Size = new System.Drawing.Size(56, 17);
			this.label17.Text = "前端文本:";
			this.label17.Name = "label17";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(59, 62);
			this.textBox3.Size = new System.Drawing.Size(44, 21);
			this.textBox3.Text = "";
			this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
			this.textBox3.Name = "textBox3";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(104, 65);
			this.label18.Size = new System.Drawing.Size(56, 17);
			this.label18.Text = "后端文本:";
			this.label18.Name = "label18";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(160, 62);
			this.textBox4.Size = new System.Drawing.Size(44, 21);
			this.textBox4.Text = "";
			this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
			this.textBox4.Name = "textBox4";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(3, 88);
			this.label19.Size = new System.Drawing.Size(141, 17);
			this.label19.Text = "字体及对齐方式:";
			this.label19.Name = "label19";
			// 
			// button3
			// 
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.Font = new System.Drawing.Font("宋体", 6F);
			this.button3.Location = new System.Drawing.Point(180, 84);
			this.button3.Size = new System.Drawing.Size(24, 23);
			this.button3.Text = "...";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.Name = "button3";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkBox6,
				this.label15,
				this.updownbutton5,
				this.label16,
				this.updownbutton6,
				this.label17,
				this.textBox3,
				this.label18,
				this.textBox4,
				this.label19,
				this.button3});
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox3.Location = new System.Drawing.Point(0, 365);
			this.groupBox3.Size = new System.Drawing.Size(208, 110);
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "时间...";
			this.groupBox3.Name = "groupBox3";
			// 
			// checkBox7
			// 
			this.checkBox7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox7.Location = new System.Drawing.Point(3, 16);
			this.checkBox7.Size = new System.Drawing.Size(200, 20);
			this.checkBox7.Text = "显示地点";
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
			this.checkBox7.Name = "checkBox7";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(3, 42);
			this.label20.Size = new System.Drawing.Size(40, 17);
			this.label20.Text = "X坐标:";
			this.label20.Name = "label20";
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
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(103, 42);
			this.label21.Size = new System.Drawing.Size(40, 17);
			this.label21.Text = "Y坐标:";
			this.label21.Name = "label21";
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
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(3, 65);
			this.label22.Size = new System.Drawing.Size(56, 17);
			this.label22.Text = "前端文本:";
			this.label22.Name = "label22";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(59, 62);
			this.textBox5.Size = new System.Drawing.Size(44, 21);
			this.textBox5.Text = "";
			this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
			this.textBox5.Name = "textBox5";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(104, 65);
			this.label23.Size = new System.Drawing.Size(56, 17);
			this.label23.Text = "后端文本:";
			this.label23.Name = "label23";
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(160, 62);
			this.textBox6.Size = new System.Drawing.Size(44, 21);
			this.textBox6.Text = "";
			this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
			this.textBox6.Name = "textBox6";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(3, 88);
			this.label24.Size = new System.Drawing.Size(141, 17);
			this.label24.Text = "字体及对齐方式:";
			this.label24.Name = "label24";
			// 
			// button4
			// 
			this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button4.Font = new System.Drawing.Font("宋体", 6F);
			this.button4.Location = new System.Drawing.Point(180, 84);
			this.button4.Size = new System.Drawing.Size(24, 23);
			this.button4.Text = "...";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.Name = "button4";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkBox7,
				this.label20,
				this.updownbutton7,
				this.label21,
				this.updownbutton8,
				this.label22,
				this.textBox5,
				this.label23,
				this.textBox6,
				this.label24,
				this.button4});
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox4.Location = new System.Drawing.Point(0, 477);
			this.groupBox4.Size = new System.Drawing.Size(208, 110);
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "地点...";
			this.groupBox4.Name = "groupBox4";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(4, 19);
			this.label25.Size = new System.Drawing.Size(61, 17);
			this.label25.Text = "字体名称:";
			this.label25.Name = "label25";
			// 
			// comboBox1
			// 
			this.comboBox1.Location = new System.Drawing.Point(64, 16);
			this.comboBox1.Size = new System.Drawing.Size(92, 20);
			this.comboBox1.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.comboBox1.Name = "comboBox1";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(4, 43);
			this.label26.Size = new System.Drawing.Size(83, 17);
			this.label26.Text = "字体大小:";
			this.label26.Name = "label26";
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
			// checkBox8
			// 
			this.checkBox8.Location = new System.Drawing.Point(4, 62);
			this.checkBox8.Size = new System.Drawing.Size(128, 20);
			this.checkBox8.Text = "粗体";
			this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
			this.checkBox8.Name = "checkBox8";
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
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(4, 106);
			this.label27.Size = new System.Drawing.Size(67, 17);
			this.label27.Text = "字体颜色:";
			this.label27.Name = "label27";
			// 
			// label28
			// 
			this.label28.BackColor = System.Drawing.Color.White;
			this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label28.Location = new System.Drawing.Point(136, 101);
			this.label28.Size = new System.Drawing.Size(20, 20);
			this.label28.Click += new System.EventHandler(this.colorLabel_Click);
			this.label28.BackColorChanged += new System.EventHandler(this.label28_BackColorChanged);
			this.label28.Name = "label28";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.comboBox1,
				this.label25,
				this.label26,
				this.updownbutton9,
				this.checkBox8,
				this.radioButton1,
				this.radioButton2,
				this.label27,
				this.label28});
			this.groupBox5.Location = new System.Drawing.Point(49, 0);
			this.groupBox5.Size = new System.Drawing.Size(158, 124);
			this.groupBox5.TabStop = false;
			this.groupBox5.Tag = 0;
			this.groupBox5.Text = "字体及对齐方式";
			this.groupBox5.Visible = false;
			this.groupBox5.Name = "groupBox5";
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.FullOpen = true;
			// 
			// calendarsx
			// 
			this.AutoScroll = true;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBox5,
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
				this.groupBox3,
				this.groupBox4});
			this.Name = "calendarsx";
			this.Size = new System.Drawing.Size(227, 402);
			this.Resize += new System.EventHandler(this.calendarsx_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Guarded raise: with no subscribers nothing happens.
		/// </summary>
		protected virtual void OnShuXingChange(RewEventArgs e)
		{
			if( ShuXingChange != null )
				ShuXingChange(this, e);
		}

		/// <summary>
		/// Pins the panel at 227 by 402. The group boxes reach down to 587 (477 + 110), so
		/// AutoScroll supplies the vertical scroll bar instead of the panel growing.
		/// </summary>
		private void calendarsx_Resize(object sender, System.EventArgs e)
		{
			Height = 402;
			Width = 227;
		}

		/// <summary>
		/// The getter returns the live object, so the caller sees every edit the panel has made.
		/// </summary>
		public plugcalendar Calendar
		{
			get
			{
				return calendar;
			}
			set
			{
				// Assigned first, because filling the controls below can fire their change
				// handlers. Those handlers write the same values back into calendar and raise
				// ShuXingChange, so they must already target the new object.
				calendar = value;

				// Closes the font group and zeroes its Tag so the four font handlers ignore any
				// change until a button picks an item. No font field is copied here; each button
				// reads its item's fields when clicked.
				groupBox5.Visible = false;
				groupBox5.Tag = 0;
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
				// Checked only reports whether a picture exists. With Tag false, any
				// CheckedChanged skips both the dialog and the write to SelBmp.
				checkBox4.Checked = (value.SelBmp != null);
				checkBox4.Tag = true;
				checkBox5.Checked = value.showsubject;
				// The three x spinners get magnitudes only, because each x sign carries its item's
				// alignment: a timex of -12 shows as 12.
				updownbutton3.Value = (int)Math.Abs(value.subjectx);
				updownbutton4.Value = (int)value.subjecty;
				textBox1.Text = value.subjecttext;
				textBox2.Text = value.subjecttext1;
				checkBox6.Checked = value.showtime;
				updownbutton5.Value = (int)Math.Abs(value.timex);
				updownbutton6.Value = (int)value.timey;
				textBox3.Text = value.timetext;
				textBox4.Text = value.timetext1;
				checkBox7.Checked = value.showlocation;
				updownbutton7.Value = (int)Math.Abs(value.locationx);
				updownbutton8.Value = (int)value.locationy;
				textBox5.Text = value.locationtext;
				textBox6.Text = value.locationtext1;
			}
		}

		/// <summary>
		/// Shared by the four swatches label3, label5, label8 and label28. The dialog starts from
		/// the swatch's colour, and a cancel changes nothing.
		/// </summary>
		private void colorLabel_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = ((Label)sender).BackColor;
			// The colour's handler writes it back when BackColor really changes.
			if(colorDialog1.ShowDialog() == DialogResult.OK)
				((Label)sender).BackColor = colorDialog1.Color;
		}

		private void updownbutton1_ShuXingChange(object sender, RewEventArgs e)
		{
			// Each simple handler from here on copies one control value into one calendar field,
			// then raises ShuXingChange.
			calendar.Height = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void label3_BackColorChanged(object sender, System.EventArgs e)
		{
			calendar.bgcolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			calendar.Tbg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			calendar.Titlebg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void label5_BackColorChanged(object sender, System.EventArgs e)
		{
			calendar.b_bordercolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void updownbutton2_ShuXingChange(object sender, RewEventArgs e)
		{
			calendar.b_borderWidth = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void label8_BackColorChanged(object sender, System.EventArgs e)
		{
			calendar.SelBgcolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			calendar.SelTbg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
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
						// On a load failure the error is shown and the box is unchecked. That
						// re-enters this handler with Tag true and Checked false, which nulls
						// SelBmp and raises ShuXingChange once; this call then returns without
						// raising again.
						calendar.SelBmp = new Bitmap(openFileDialog1.FileName);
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
					// A user uncheck drops the picture before the raise below.
					calendar.SelBmp = null;
				}
				OnShuXingChange(new RewEventArgs(4));
			}
		}

		private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			calendar.showsubject = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void updownbutton3_ShuXingChange(object sender, RewEventArgs e)
		{
			// The spinner shows the magnitude; the sign follows subjectleft, negative for right.
			if(calendar.subjectleft)
				calendar.subjectx = ((updownbutton)sender).Value;
			else
				calendar.subjectx = -((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void updownbutton4_ShuXingChange(object sender, RewEventArgs e)
		{
			calendar.subjecty = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			calendar.subjecttext = ((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
			calendar.subjecttext1 = ((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
		{
			// The time and location handlers repeat the subject pattern on their own fields, with
			// time and location sharing the font group through Tags 3 and 4.
			calendar.showtime = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void updownbutton5_ShuXingChange(object sender, RewEventArgs e)
		{
			// The spinner shows the magnitude; the sign follows timeleft, negative for right.
			if(calendar.timeleft)
				calendar.timex = ((updownbutton)sender).Value;
			else
				calendar.timex = -((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void updownbutton6_ShuXingChange(object sender, RewEventArgs e)
		{
			calendar.timey = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void textBox3_TextChanged(object sender, System.EventArgs e)
		{
			calendar.timetext = ((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void textBox4_TextChanged(object sender, System.EventArgs e)
		{
			calendar.timetext1 = ((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
		{
			calendar.showlocation = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void updownbutton7_ShuXingChange(object sender, RewEventArgs e)
		{
			// The spinner shows the magnitude; the sign follows locationleft, negative for right.
			if(calendar.locationleft)
				calendar.locationx = ((updownbutton)sender).Value;
			else
				calendar.locationx = -((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void updownbutton8_ShuXingChange(object sender, RewEventArgs e)
		{
			calendar.locationy = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void textBox5_TextChanged(object sender, System.EventArgs e)
		{
			calendar.locationtext = ((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void textBox6_TextChanged(object sender, System.EventArgs e)
		{
			calendar.locationtext1 = ((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(4));
		}

		private void comboBox1_TextChanged(object sender, System.EventArgs e)
		{
			// Compares the typed text with each listed name, ignoring case. A match selects that
			// item and so reaches comboBox1_SelectedIndexChanged, while text with no match leaves
			// the object's font name unchanged.
			for(int i=0; i<((ComboBox)sender).Items.Count; i++)
			{
				if( ((ComboBox)sender).Text.ToLower() == ((string)((ComboBox)sender).Items[i]).ToLower() )
				{
					((ComboBox)sender).SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary>
		/// Reached both from the list and from comboBox1_TextChanged, so only names found in the
		/// installed-font list are stored.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox5.Tag)
			{
				case 1:
					calendar.subjectfontnamesel = ((ComboBox)sender).Text;
					break;
				case 2:
					calendar.subjectfontname = ((ComboBox)sender).Text;
					break;
				case 3:
					calendar.timefontname = ((ComboBox)sender).Text;
					break;
				case 4:
					calendar.locationfontname = ((ComboBox)sender).Text;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(4));
		}

		private void updownbutton9_ShuXingChange(object sender, RewEventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox5.Tag)
			{
				// Each of the four Tag values maps to its own size field, so one spinner serves
				// all four items in turn.
				case 1:
					calendar.subjectfontsizesel = ((updownbutton)sender).Value;
					break;
				case 2:
					calendar.subjectfontsize = ((updownbutton)sender).Value;
					break;
				case 3:
					calendar.timefontsize = ((updownbutton)sender).Value;
					break;
				case 4:
					calendar.locationfontsize = ((updownbutton)sender).Value;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(4));
		}

		private void checkBox8_CheckedChanged(object sender, System.EventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox5.Tag)
			{
				case 1:
					calendar.subjectboldsel = ((CheckBox)sender).Checked;
					break;
				case 2:
					calendar.subjectbold = ((CheckBox)sender).Checked;
					break;
				case 3:
					calendar.timebold = ((CheckBox)sender).Checked;
					break;
				case 4:
					calendar.locationbold = ((CheckBox)sender).Checked;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(4));
		}

		private void label28_BackColorChanged(object sender, System.EventArgs e)
		{
			// Tag names the item the font group edits: 0 none.
			switch((int)groupBox5.Tag)
			{
				case 1:
					calendar.subjectcolorsel = ((Label)sender).BackColor;
					break;
				case 2:
					calendar.subjectcolor = ((Label)sender).BackColor;
					break;
				case 3:
					calendar.timecolor = ((Label)sender).BackColor;
					break;
				case 4:
					calendar.locationcolor = ((Label)sender).BackColor;
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(4));
		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Right alignment keeps x negative; radioButton2 has no handler, as unchecking radioButton1 covers it.
			switch((int)groupBox5.Tag)
			{
				// Tag 1, the selected-state subject font, has no case and returns, because button1
				// disables alignment. For the other items, unchecking radioButton1 makes x
				// negative: a locationx of 25 becomes -25, and checking again restores 25.
				case 2:
					calendar.subjectleft = ((RadioButton)sender).Checked;
					calendar.subjectx = ((RadioButton)sender).Checked ? Math.Abs(calendar.subjectx) : -Math.Abs(calendar.subjectx);
					break;
				case 3:
					calendar.timeleft = ((RadioButton)sender).Checked;
					calendar.timex = ((RadioButton)sender).Checked ? Math.Abs(calendar.timex) : -Math.Abs(calendar.timex);
					break;
				case 4:
					calendar.locationleft = ((RadioButton)sender).Checked;
					calendar.locationx = ((RadioButton)sender).Checked ? Math.Abs(calendar.locationx) : -Math.Abs(calendar.locationx);
					break;
				default:
					return;
			}
			OnShuXingChange(new RewEventArgs(4));
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// A second click on the same button closes the group; another item's button moves it here.
			if((int)groupBox5.Tag != 1)
				groupBox5.Visible = false;
			// Tag is set before the controls are filled, so their handlers write into this item.
			groupBox5.Tag = 1;
			// Positions the group under the clicked button: groupBox1 Top 141 plus the button's
			// Bottom 107 gives 248. The other buttons give 253 + 107 = 360, 365 + 107 = 472 and
			// 477 + 107 = 584, all inside the scrolled area.
			groupBox5.Top = ((Control)sender).Parent.Top + ((Control)sender).Bottom;
			// The selected-state font has no alignment field, so both radio buttons are disabled.
			radioButton1.Enabled = false;
			radioButton2.Enabled = false;
			// With Tag already 1, any control whose value changes here fires its handler into the
			// selected-state fields. That writes back the value just read and raises
			// ShuXingChange.
			comboBox1.Text = calendar.subjectfontnamesel;
			updownbutton9.Value = (int)calendar.subjectfontsizesel;
			checkBox8.Checked = calendar.subjectboldsel;
			label28.BackColor = calendar.subjectcolorsel;
			groupBox5.Visible = !groupBox5.Visible;
			// Brings the group to the front so it draws over the item groups it overlaps.
			groupBox5.BringToFront();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// A second click on the same button closes the group; another item's button moves it here.
			if((int)groupBox5.Tag != 2)
				groupBox5.Visible = false;
			// Tag is set before the controls are filled, so their handlers write into this item.
			groupBox5.Tag = 2;
			groupBox5.Top = ((Control)sender).Parent.Top + ((Control)sender).Bottom;
			radioButton1.Enabled = true;
			radioButton2.Enabled = true;
			// With Tag already 2, a change here fires radioButton1_CheckedChanged, which re-stores
			// subjectleft and forces the sign of subjectx to match it.
			radioButton1.Checked = calendar.subjectleft;
			radioButton2.Checked = !calendar.subjectleft;
			comboBox1.Text = calendar.subjectfontname;
			updownbutton9.Value = (int)calendar.subjectfontsize;
			checkBox8.Checked = calendar.subjectbold;
			label28.BackColor = calendar.subjectcolor;
			groupBox5.Visible = !groupBox5.Visible;
			groupBox5.BringToFront();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			// A second click on the same button closes the group; another item's button moves it here.
			if((int)groupBox5.Tag != 3)
				groupBox5.Visible = false;
			// Tag is set before the controls are filled, so their handlers write into this item.
			groupBox5.Tag = 3;
			groupBox5.Top = ((Control)sender).Parent.Top + ((Control)sender).Bottom;
			radioButton1.Enabled = true;
			radioButton2.Enabled = true;
			// Same sync for the time item: a change re-stores timeleft and fixes the sign of timex
			// through the Tag 3 case.
			radioButton1.Checked = calendar.timeleft;
			radioButton2.Checked = !calendar.timeleft;
			comboBox1.Text = calendar.timefontname;
			updownbutton9.Value = (int)calendar.timefontsize;
			checkBox8.Checked = calendar.timebold;
			label28.BackColor = calendar.timecolor;
			groupBox5.Visible = !groupBox5.Visible;
			groupBox5.BringToFront();
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			// A second click on the same button closes the group; another item's button moves it here.
			if((int)groupBox5.Tag != 4)
				groupBox5.Visible = false;
			// Tag is set before the controls are filled, so their handlers write into this item.
			groupBox5.Tag = 4;
			groupBox5.Top = ((Control)sender).Parent.Top + ((Control)sender).Bottom;
			radioButton1.Enabled = true;
			radioButton2.Enabled = true;
			// Same sync for the location item through the Tag 4 case, fixing the sign of
			// locationx.
			radioButton1.Checked = calendar.locationleft;
			radioButton2.Checked = !calendar.locationleft;
			comboBox1.Text = calendar.locationfontname;
			// The cast to int drops any fraction of the stored size before it goes to the spinner.
			updownbutton9.Value = (int)calendar.locationfontsize;
			checkBox8.Checked = calendar.locationbold;
			label28.BackColor = calendar.locationcolor;
			groupBox5.Visible = !groupBox5.Visible;
			groupBox5.BringToFront();
		}
	}
}
