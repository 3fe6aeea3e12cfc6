/*
 * A fixed-size settings panel that edits a plugmisscalls object. The Misscalls setter loads its
 * values into the controls. Each control's change handler writes one value back into that object,
 * then raises ShuXingChange through OnShuXingChange. One font panel, groupBox4, is shared by two
 * field sets, and the int in its Tag picks which set its handlers write: 26 for the fields ending
 * in sel, 27 for the plain miss fields, anything else for none. The sign of missx carries left or
 * right alignment, while the X box shows only its magnitude.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Imaging;

namespace dortefen
{
	/// <summary>
	/// misscallssx 的摘要说明。
	/// </summary>
	public class misscallssx : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised after an edit has been written into misscalls; every call in this class passes
		/// RewEventArgs(8).
		/// </summary>
		public event RewEventHandler ShuXingChange;
		/// <summary>
		/// The object being edited; created in the constructor and replaced by the Misscalls
		/// setter, so handlers always have a target.
		/// </summary>
		private plugmisscalls misscalls;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private updownbutton updownbutton9;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.ComboBox textBox3;
		private updownbutton updownbutton46;
		private System.Windows.Forms.Label label138;
		private System.Windows.Forms.Label label139;
		private System.Windows.Forms.GroupBox groupBox22;
		private System.Windows.Forms.TextBox textBox24;
		private System.Windows.Forms.TextBox textBox25;
		private System.Windows.Forms.Label label140;
		private System.Windows.Forms.Label label141;
		private System.Windows.Forms.CheckBox checkBox46;
		private updownbutton updownbutton47;
		private updownbutton updownbutton48;
		private System.Windows.Forms.Label label142;
		private System.Windows.Forms.Label label143;
		private System.Windows.Forms.Button button26;
		private System.Windows.Forms.Label label144;
		private updownbutton updownbutton49;
		private System.Windows.Forms.CheckBox checkBox47;
		private System.Windows.Forms.Label label145;
		private System.Windows.Forms.Label label146;
		private System.Windows.Forms.CheckBox checkBox48;
		private System.Windows.Forms.Label label147;
		private System.Windows.Forms.Label label148;
		private System.Windows.Forms.GroupBox groupBox23;
		private System.Windows.Forms.CheckBox checkBox49;
		private System.Windows.Forms.CheckBox checkBox50;
		private System.Windows.Forms.Label label149;
		private System.Windows.Forms.Label label150;
		private System.Windows.Forms.Label label151;
		private System.Windows.Forms.Button button27;
		private System.Windows.Forms.CheckBox checkBox51;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public misscallssx()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            misscalls = new plugmisscalls();
			System.Drawing.Text.InstalledFontCollection insfont = new System.Drawing.Text.InstalledFontCollection();
			// Fills the font name list with installed families that support the regular style,
			// using the names from GetName(0).
			foreach(FontFamily ff in insfont.Families)
			{
				if(ff.IsStyleAvailable(FontStyle.Regular))
					textBox3.Items.Add(ff.GetName(0));
			}
			insfont.Dispose();
			// Must be set before any toggle: checkBox49_CheckedChanged unboxes this Tag to bool,
			// and the default null Tag would throw there.
			checkBox49.Tag = true;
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
			this.updownbutton46 = new dortefen.updownbutton();
			this.label138 = new System.Windows.Forms.Label();
			this.label139 = new System.Windows.Forms.Label();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.textBox24 = new System.Windows.Forms.TextBox();
			this.textBox25 = new System.Windows.Forms.TextBox();
			this.label140 = new System.Windows.Forms.Label();
			this.label141 = new System.Windows.Forms.Label();
			this.checkBox46 = new System.Windows.Forms.CheckBox();
			this.updownbutton47 = new dortefen.updownbutton();
			this.updownbutton48 = new dortefen.updownbutton();
			this.label142 = new System.Windows.Forms.Label();
			this.label143 = new System.Windows.Forms.Label();
			this.button26 = new System.Windows.Forms.Button();
			this.label144 = new System.Windows.Forms.Label();
			this.updownbutton49 = new dortefen.updownbutton();
			this.checkBox47 = new System.Windows.Forms.CheckBox();
			this.label145 = new System.Windows.Forms.Label();
			this.label146 = new System.Windows.Forms.Label();
			this.checkBox48 = new System.Windows.Forms.CheckBox();
			this.label147 = new System.Windows.Forms.Label();
			this.label148 = new System.Windows.Forms.Label();
			this.groupBox23 = new System.Windows.Forms.GroupBox();
			this.checkBox49 = new System.Windows.Forms.CheckBox();
			this.checkBox50 = new System.Windows.Forms.CheckBox();
			this.label149 = new System.Windows.Forms.Label();
			this.label150 = new System.Windows.Forms.Label();
			this.label151 = new System.Windows.Forms.Label();
			this.button27 = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.checkBox51 = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.textBox3 = new System.Windows.Forms.ComboBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label26 = new System.Windows.Forms.Label();
			this.updownbutton9 = new dortefen.updownbutton();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.groupBox22.SuspendLayout();
			this.groupBox23.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// updownbutton46
			// 
			this.updownbutton46.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.updownbutton46.Changenum = 1;
			this.updownbutton46.Location = new System.Drawing.Point(152, 1);
			this.updownbutton46.Maxnum = 200;
			this.updownbutton46.Minnum = 0;
			this.updownbutton46.Name = "updownbutton46";
			this.updownbutton46.Size = new System.Drawing.Size(70, 21);
			this.updownbutton46.TabIndex = 39;
			this.updownbutton46.Value = 21;
			this.updownbutton46.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton46_ShuXingChange);
			// 
			// label138
			// 
			this.label138.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.label138.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(59)), ((System.Byte)(143)));
			this.label138.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label138.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.label138.Location = new System.Drawing.Point(202, 82);
			this.label138.Name = "label138";
			this.label138.Size = new System.Drawing.Size(20, 20);
			this.label138.TabIndex = 43;
			this.label138.Click += new System.EventHandler(this.label138_Click);
			// 
			// label139
			// 
			this.label139.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.label139.BackColor = System.Drawing.Color.Blue;
			this.label139.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label139.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.label139.Location = new System.Drawing.Point(202, 23);
			this.label139.Name = "label139";
			this.label139.Size = new System.Drawing.Size(20, 20);
			this.label139.TabIndex = 42;
			this.label139.Click += new System.EventHandler(this.label139_Click);
			// 
			// groupBox22
			// 
			this.groupBox22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox22.Controls.Add(this.textBox24);
			this.groupBox22.Controls.Add(this.textBox25);
			this.groupBox22.Controls.Add(this.label140);
			this.groupBox22.Controls.Add(this.label141);
			this.groupBox22.Controls.Add(this.checkBox46);
			this.groupBox22.Controls.Add(this.updownbutton47);
			this.groupBox22.Controls.Add(this.updownbutton48);
			this.groupBox22.Controls.Add(this.label142);
			this.groupBox22.Controls.Add(this.label143);
			this.groupBox22.Controls.Add(this.button26);
			this.groupBox22.Controls.Add(this.label144);
			this.groupBox22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox22.Location = new System.Drawing.Point(0, 238);
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.Size = new System.Drawing.Size(227, 90);
			this.groupBox22.TabIndex = 41;
			this.groupBox22.TabStop = false;
			this.groupBox22.Text = "未接电话...";
			// 
			// textBox24
			// 
			this.textBox24.Location = new System.Drawing.Point(173, 65);
			this.textBox24.Name = "textBox24";
			this.textBox24.Size = new System.Drawing.Size(50, 21);
			this.textBox24.TabIndex = 23;
			this.textBox24.Text = "";
			this.textBox24.TextChanged += new System.EventHandler(this.textBox24_TextChanged);
			// 
			// textBox25
			// 
			this.textBox25.Location = new System.Drawing.Point(63, 65);
			this.textBox25.Name = "textBox25";
			this.textBox25.Size = new System.Drawing.Size(50, 21);
			this.textBox25.TabIndex = 24;
			this.textBox25.Text = "";
			this.textBox25.TextChanged += new System.EventHandler(this.textBox25_TextChanged);
			// 
			// label140
			// 
			this.label140.Location = new System.Drawing.Point(4, 69);
			this.label140.Name = "label140";
			this.label140.Size = new System.Drawing.Size(61, 13);
			this.label140.TabIndex = 21;
			this.label140.Text = "前端文本:";
			// 
			// label141
			// 
			this.label141.Location = new System.Drawing.Point(114, 69);
			this.label141.Name = "label141";
			this.label141.Size = new System.Drawing.Size(61, 13);
			this.label141.TabIndex = 22;
			this.label141.Text = "后端文本:";
			// 
			// checkBox46
			// 
			this.checkBox46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox46.Location = new System.Drawing.Point(78, -2);
			this.checkBox46.Name = "checkBox46";
			this.checkBox46.Size = new System.Drawing.Size(97, 20);
			this.checkBox46.TabIndex = 16;
			this.checkBox46.Text = "显示未接电话";
			this.checkBox46.CheckedChanged += new System.EventHandler(this.checkBox46_CheckedChanged);
			// 
			// updownbutton47
			// 
			this.updownbutton47.Changenum = 1;
			this.updownbutton47.Location = new System.Drawing.Point(43, 19);
			this.updownbutton47.Maxnum = 176;
			this.updownbutton47.Minnum = 0;
			this.updownbutton47.Name = "updownbutton47";
			this.updownbutton47.Size = new System.Drawing.Size(70, 21);
			this.updownbutton47.TabIndex = 13;
			this.updownbutton47.Value = 2;
			this.updownbutton47.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton47_ShuXingChange);
			// 
			// updownbutton48
			// 
			this.updownbutton48.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.updownbutton48.Changenum = 1;
			this.updownbutton48.Location = new System.Drawing.Point(152, 19);
			this.updownbutton48.Maxnum = 200;
			this.updownbutton48.Minnum = 0;
			this.updownbutton48.Name = "updownbutton48";
			this.updownbutton48.Size = new System.Drawing.Size(70, 21);
			this.updownbutton48.TabIndex = 13;
			this.updownbutton48.Value = 2;
			this.updownbutton48.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton48_ShuXingChange);
			// 
			// label142
			// 
			this.label142.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label142.Location = new System.Drawing.Point(113, 23);
			this.label142.Name = "label142";
			this.label142.Size = new System.Drawing.Size(43, 13);
			this.label142.TabIndex = 7;
			this.label142.Text = "Y坐标:";
			// 
			// label143
			// 
			this.label143.Location = new System.Drawing.Point(4, 47);
			this.label143.Name = "label143";
			this.label143.Size = new System.Drawing.Size(141, 13);
			this.label143.TabIndex = 7;
			this.label143.Text = "字体及对齐方式:";
			// 
			// button26
			// 
			this.button26.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button26.Font = new System.Drawing.Font("宋体", 6F);
			this.button26.Location = new System.Drawing.Point(199, 41);
			this.button26.Name = "button26";
			this.button26.Size = new System.Drawing.Size(24, 23);
			this.button26.TabIndex = 18;
			this.button26.Text = "...";
			this.button26.Click += new System.EventHandler(this.button26_Click);
			// 
			// label144
			// 
			this.label144.Location = new System.Drawing.Point(4, 23);
			this.label144.Name = "label144";
			this.label144.Size = new System.Drawing.Size(43, 13);
			this.label144.TabIndex = 7;
			this.label144.Text = "X坐标:";
			// 
			// updownbutton49
			// 
			this.updownbutton49.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.updownbutton49.Changenum = 1;
			this.updownbutton49.Location = new System.Drawing.Point(152, 103);
			this.updownbutton49.Maxnum = 10;
			this.updownbutton49.Minnum = 0;
			this.updownbutton49.Name = "updownbutton49";
			this.updownbutton49.Size = new System.Drawing.Size(70, 21);
			this.updownbutton49.TabIndex = 38;
			this.updownbutton49.Value = 1;
			this.updownbutton49.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton49_ShuXingChange);
			// 
			// checkBox47
			// 
			this.checkBox47.Checked = true;
			this.checkBox47.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox47.Location = new System.Drawing.Point(3, 44);
			this.checkBox47.Name = "checkBox47";
			this.checkBox47.Size = new System.Drawing.Size(128, 20);
			this.checkBox47.TabIndex = 35;
			this.checkBox47.Text = "使用透明背景色";
			this.checkBox47.CheckedChanged += new System.EventHandler(this.checkBox47_CheckedChanged);
			// 
			// label145
			// 
			this.label145.Location = new System.Drawing.Point(3, 26);
			this.label145.Name = "label145";
			this.label145.Size = new System.Drawing.Size(80, 13);
			this.label145.TabIndex = 31;
			this.label145.Text = "背景色:";
			// 
			// label146
			// 
			this.label146.Location = new System.Drawing.Point(3, 4);
			this.label146.Name = "label146";
			this.label146.Size = new System.Drawing.Size(67, 13);
			this.label146.TabIndex = 32;
			this.label146.Text = "插件高度:";
			// 
			// checkBox48
			// 
			this.checkBox48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox48.Location = new System.Drawing.Point(3, 65);
			this.checkBox48.Name = "checkBox48";
			this.checkBox48.Size = new System.Drawing.Size(128, 20);
			this.checkBox48.TabIndex = 36;
			this.checkBox48.Text = "使用渐变背景色";
			this.checkBox48.CheckedChanged += new System.EventHandler(this.checkBox48_CheckedChanged);
			// 
			// label147
			// 
			this.label147.Location = new System.Drawing.Point(3, 86);
			this.label147.Name = "label147";
			this.label147.Size = new System.Drawing.Size(78, 13);
			this.label147.TabIndex = 33;
			this.label147.Text = "分划线颜色:";
			// 
			// label148
			// 
			this.label148.Location = new System.Drawing.Point(3, 107);
			this.label148.Name = "label148";
			this.label148.Size = new System.Drawing.Size(83, 13);
			this.label148.TabIndex = 34;
			this.label148.Text = "分划线宽度:";
			// 
			// groupBox23
			// 
			this.groupBox23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox23.Controls.Add(this.checkBox49);
			this.groupBox23.Controls.Add(this.checkBox50);
			this.groupBox23.Controls.Add(this.label149);
			this.groupBox23.Controls.Add(this.label150);
			this.groupBox23.Controls.Add(this.label151);
			this.groupBox23.Controls.Add(this.button27);
			this.groupBox23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox23.Location = new System.Drawing.Point(0, 147);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(227, 91);
			this.groupBox23.TabIndex = 40;
			this.groupBox23.TabStop = false;
			this.groupBox23.Text = "选中时...";
			// 
			// checkBox49
			// 
			this.checkBox49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox49.Location = new System.Drawing.Point(4, 52);
			this.checkBox49.Name = "checkBox49";
			this.checkBox49.Size = new System.Drawing.Size(128, 20);
			this.checkBox49.TabIndex = 16;
			this.checkBox49.Text = "背景图片:";
			this.checkBox49.CheckedChanged += new System.EventHandler(this.checkBox49_CheckedChanged);
			// 
			// checkBox50
			// 
			this.checkBox50.Checked = true;
			this.checkBox50.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox50.Location = new System.Drawing.Point(4, 32);
			this.checkBox50.Name = "checkBox50";
			this.checkBox50.Size = new System.Drawing.Size(128, 20);
			this.checkBox50.TabIndex = 16;
			this.checkBox50.Text = "使用透明背景色";
			this.checkBox50.CheckedChanged += new System.EventHandler(this.checkBox50_CheckedChanged);
			// 
			// label149
			// 
			this.label149.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.label149.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(59)), ((System.Byte)(143)));
			this.label149.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label149.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.label149.Location = new System.Drawing.Point(202, 14);
			this.label149.Name = "label149";
			this.label149.Size = new System.Drawing.Size(20, 20);
			this.label149.TabIndex = 15;
			this.label149.Click += new System.EventHandler(this.label149_Click);
			// 
			// label150
			// 
			this.label150.Location = new System.Drawing.Point(4, 18);
			this.label150.Name = "label150";
			this.label150.Size = new System.Drawing.Size(67, 13);
			this.label150.TabIndex = 14;
			this.label150.Text = "背景色:";
			// 
			// label151
			// 
			this.label151.Location = new System.Drawing.Point(4, 72);
			this.label151.Name = "label151";
			this.label151.Size = new System.Drawing.Size(141, 13);
			this.label151.TabIndex = 7;
			this.label151.Text = "字体及对齐方式:";
			// 
			// button27
			// 
			this.button27.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button27.Font = new System.Drawing.Font("宋体", 6F);
			this.button27.Location = new System.Drawing.Point(199, 66);
			this.button27.Name = "button27";
			this.button27.Size = new System.Drawing.Size(24, 23);
			this.button27.TabIndex = 18;
			this.button27.Text = "...";
			this.button27.Click += new System.EventHandler(this.button27_Click);
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.FullOpen = true;
			// 
			// checkBox51
			// 
			this.checkBox51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox51.Location = new System.Drawing.Point(3, 126);
			this.checkBox51.Name = "checkBox51";
			this.checkBox51.Size = new System.Drawing.Size(181, 20);
			this.checkBox51.TabIndex = 37;
			this.checkBox51.Text = "无未接电话是否显示";
			this.checkBox51.CheckedChanged += new System.EventHandler(this.checkBox51_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.textBox3);
			this.groupBox4.Controls.Add(this.radioButton1);
			this.groupBox4.Controls.Add(this.label26);
			this.groupBox4.Controls.Add(this.updownbutton9);
			this.groupBox4.Controls.Add(this.checkBox9);
			this.groupBox4.Controls.Add(this.radioButton2);
			this.groupBox4.Controls.Add(this.label28);
			this.groupBox4.Controls.Add(this.label29);
			this.groupBox4.Controls.Add(this.label27);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox4.Location = new System.Drawing.Point(0, 218);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(158, 124);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Tag = 0;
			this.groupBox4.Text = "字体及对齐方式";
			this.groupBox4.Visible = false;
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(64, 16);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(92, 20);
			this.textBox3.TabIndex = 18;
			this.textBox3.Text = "nina";
			this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
			this.textBox3.SelectedIndexChanged += new System.EventHandler(this.textBox3_SelectedIndexChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioButton1.Location = new System.Drawing.Point(4, 83);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(56, 17);
			this.radioButton1.TabIndex = 17;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "左对齐";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(4, 19);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(61, 17);
			this.label26.TabIndex = 0;
			this.label26.Text = "字体名称:";
			// 
			// updownbutton9
			// 
			this.updownbutton9.Changenum = 1;
			this.updownbutton9.Location = new System.Drawing.Point(86, 39);
			this.updownbutton9.Maxnum = 72;
			this.updownbutton9.Minnum = 1;
			this.updownbutton9.Name = "updownbutton9";
			this.updownbutton9.Size = new System.Drawing.Size(70, 21);
			this.updownbutton9.TabIndex = 13;
			this.updownbutton9.Value = 14;
			this.updownbutton9.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton9_ShuXingChange);
			// 
			// checkBox9
			// 
			this.checkBox9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox9.Location = new System.Drawing.Point(4, 62);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new System.Drawing.Size(128, 20);
			this.checkBox9.TabIndex = 16;
			this.checkBox9.Text = "粗体";
			this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioButton2.Location = new System.Drawing.Point(99, 83);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(56, 17);
			this.radioButton2.TabIndex = 17;
			this.radioButton2.Text = "右对齐";
			// 
			// label28
			// 
			this.label28.BackColor = System.Drawing.Color.White;
			this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label28.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.label28.Location = new System.Drawing.Point(136, 101);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(20, 20);
			this.label28.TabIndex = 15;
			this.label28.Click += new System.EventHandler(this.label28_Click);
			this.label28.BackColorChanged += new System.EventHandler(this.label28_BackColorChanged);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(4, 106);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(67, 13);
			this.label29.TabIndex = 14;
			this.label29.Text = "字体颜色:";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(4, 43);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(83, 13);
			this.label27.TabIndex = 7;
			this.label27.Text = "字体大小:";
			// 
			// checkBox10
			// 
			this.checkBox10.Location = new System.Drawing.Point(0, 0);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.TabIndex = 0;
			// 
			// misscallssx
			// 
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.updownbutton46);
			this.Controls.Add(this.label138);
			this.Controls.Add(this.label139);
			this.Controls.Add(this.groupBox22);
			this.Controls.Add(this.updownbutton49);
			this.Controls.Add(this.checkBox47);
			this.Controls.Add(this.label145);
			this.Controls.Add(this.label146);
			this.Controls.Add(this.checkBox48);
			this.Controls.Add(this.label147);
			this.Controls.Add(this.label148);
			this.Controls.Add(this.groupBox23);
			this.Controls.Add(this.checkBox51);
			this.Name = "misscallssx";
			this.Size = new System.Drawing.Size(227, 402);
			this.Resize += new System.EventHandler(this.misscallssx_Resize);
			this.groupBox22.ResumeLayout(false);
			this.groupBox23.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected virtual void OnShuXingChange(RewEventArgs e)
		{
			// The null check keeps edits working when nobody has subscribed.
			if( ShuXingChange != null )
				ShuXingChange(this, e);
		}

		private void misscallssx_Resize(object sender, System.EventArgs e)
		{
			// Pins the control at the designer size of 227 by 402, so the fixed positions
			// groupBox4 is moved to stay in place.
			Height = 402;
			Width = 227;
		}

		private void textBox3_TextChanged(object sender, System.EventArgs e)
		{
			// Lets a typed font name select the matching entry case-insensitively, e.g. typing
			// "arial" selects "Arial", and that selection runs textBox3_SelectedIndexChanged; text
			// matching no entry changes nothing.
			for(int i=0; i<((ComboBox)sender).Items.Count; i++)
			{
				if( ((ComboBox)sender).Text.ToLower() == ((string)((ComboBox)sender).Items[i]).ToLower() )
				{
					((ComboBox)sender).SelectedIndex = i;
					return;
				}
			}
		}

		private void textBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tag 26 or 27 is set by button27_Click or button26_Click before the panel is filled;
			// the designer's 0 means no panel has been opened, and the change is dropped.
			switch((int)this.groupBox4.Tag)
			{
				case 26:
					misscalls.missfontnamesel = ((ComboBox)sender).Text;
					OnShuXingChange(new RewEventArgs(8));
					break;
				case 27:
					misscalls.missfontname = ((ComboBox)sender).Text;
					OnShuXingChange(new RewEventArgs(8));
					break;
				default:
					break;
			}
		}

		private void checkBox9_CheckedChanged(object sender, System.EventArgs e)
		{
			switch((int)this.groupBox4.Tag)
			{
				case 26:
					misscalls.missboldsel = ((CheckBox)sender).Checked;
					OnShuXingChange(new RewEventArgs(8));
					break;
				case 27:
					misscalls.missbold = ((CheckBox)sender).Checked;
					OnShuXingChange(new RewEventArgs(8));
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Handles only the plain set, since button27_Click disables the radios for 26.
		/// radioButton2 has no handler; choosing it unchecks radioButton1, which lands here with
		/// Checked false.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			switch((int)this.groupBox4.Tag)
			{
				case 27:
					misscalls.missleft = ((RadioButton)sender).Checked;
					// Keeps the sign of missx in step with alignment: with missx 30, choosing
					// right gives missleft false and missx -30, and choosing left again gives 30.
					if(((RadioButton)sender).Checked)
						misscalls.missx = Math.Abs(misscalls.missx);
					else
						misscalls.missx = -Math.Abs(misscalls.missx);
					OnShuXingChange(new RewEventArgs(8));
					break;
				default:
					break;
			}
		}

		private void label28_Click(object sender, System.EventArgs e)
		{
			// The dialog result is ignored; on cancel the dialog still holds the label's own
			// color, so the label keeps it. The write into misscalls happens in
			// label28_BackColorChanged.
			colorDialog1.Color = ((Label)sender).BackColor;
			colorDialog1.ShowDialog();
			((Label)sender).BackColor = colorDialog1.Color;
		}

		private void label28_BackColorChanged(object sender, System.EventArgs e)
		{
			// Sends the picked font color to misscolorsel or misscolor by the panel Tag.
			switch((int)this.groupBox4.Tag)
			{
				case 26:
					misscalls.misscolorsel = ((Label)sender).BackColor;
					OnShuXingChange(new RewEventArgs(8));
					break;
				case 27:
					misscalls.misscolor = ((Label)sender).BackColor;
					OnShuXingChange(new RewEventArgs(8));
					break;
				default:
					break;
			}
		}

		private void updownbutton9_ShuXingChange(object sender, RewEventArgs e)
		{
			switch((int)this.groupBox4.Tag)
			{
				case 26:
					misscalls.missfontsizesel = ((updownbutton)sender).Value;
					OnShuXingChange(new RewEventArgs(8));
					break;
				case 27:
					misscalls.missfontsize = ((updownbutton)sender).Value;
					OnShuXingChange(new RewEventArgs(8));
					break;
				default:
					break;
			}
		}

		public plugmisscalls Misscalls
		{
			get
			{
				return misscalls;
			}
			set
			{
				// Setting a checkbox or text box below to a different value fires its change
				// handler, which writes the same value back and raises ShuXingChange.
				misscalls = value;

				updownbutton46.Value = (int)value.Height;
				label139.BackColor = value.bgcolor;
				checkBox47.Checked = value.Tbg;
				checkBox48.Checked = value.Titlebg;
				label138.BackColor = value.b_bordercolor;
				updownbutton49.Value = (int)value.b_borderWidth;
				checkBox51.Checked = value.nocallshow;
				label149.BackColor = value.SelBgcolor;
				checkBox50.Checked = value.SelTbg;
				// With Tag false, checkBox49_CheckedChanged skips the file dialog and leaves
				// SelBmp alone while the box only mirrors whether a picture exists; Tag is
				// restored so later user clicks work.
				checkBox49.Tag = false;
				checkBox49.Checked = (value.SelBmp!=null);
				checkBox49.Tag = true;

				checkBox46.Checked = value.showmiss;
				// Shows the magnitude of missx: a right-aligned missx of -40 displays as 40.
				if(value.missleft)
					updownbutton47.Value = (int)(value.missx);
				else
					updownbutton47.Value = -(int)(value.missx);
				updownbutton48.Value = (int)(value.missy);
				textBox25.Text = value.misstext;
				textBox24.Text = value.misstext1;
			}
		}

		private void button27_Click(object sender, System.EventArgs e)
		{
			// Hiding first when switching sets means the toggle at the end always shows the panel;
			// a second click on the same button hides it.
			if((int)groupBox4.Tag != 26)
				groupBox4.Visible = false;
			// Tag is set before the controls are filled so the handlers they fire write into the
			// sel fields, not into the set the panel showed before.
			groupBox4.Tag = 26;
			groupBox4.Top = 87;
			groupBox4.Left = 68;
			// Alignment applies only to the plain set, so the radios are disabled here.
			radioButton1.Enabled = false;
			radioButton2.Enabled = false;
			textBox3.Text = misscalls.missfontnamesel;
			updownbutton9.Value = (int)misscalls.missfontsizesel;
			checkBox9.Checked = misscalls.missboldsel;
			label28.BackColor = misscalls.misscolorsel;
			groupBox4.Visible = !groupBox4.Visible;
		}

		private void button26_Click(object sender, System.EventArgs e)
		{
			// Same steps as button27_Click for the plain fields, placed lower, with the alignment
			// radios enabled and loaded from missleft.
			if((int)groupBox4.Tag != 27)
				groupBox4.Visible = false;
			groupBox4.Tag = 27;
			groupBox4.Top = 154;
			groupBox4.Left = 68;
			radioButton1.Enabled = true;
			radioButton2.Enabled = true;
			radioButton1.Checked = misscalls.missleft;
			radioButton2.Checked = !misscalls.missleft;
			textBox3.Text = misscalls.missfontname;
			updownbutton9.Value = (int)misscalls.missfontsize;
			checkBox9.Checked =misscalls.missbold;
			label28.BackColor = misscalls.misscolor;
			groupBox4.Visible = !groupBox4.Visible;
		}

		private void updownbutton46_ShuXingChange(object sender, RewEventArgs e)
		{
			misscalls.Height = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void label139_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = ((Label)sender).BackColor;
			colorDialog1.ShowDialog();
			// The comparison skips the write and the event when the dialog is cancelled or the
			// same color is picked.
			if(colorDialog1.Color != ((Label)sender).BackColor)
			{
				((Label)sender).BackColor = colorDialog1.Color;
				misscalls.bgcolor = ((Label)sender).BackColor;
				OnShuXingChange(new RewEventArgs(8));
			}
		}

		private void checkBox47_CheckedChanged(object sender, System.EventArgs e)
		{
			misscalls.Tbg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void checkBox48_CheckedChanged(object sender, System.EventArgs e)
		{
			misscalls.Titlebg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void label138_Click(object sender, System.EventArgs e)
		{
			// Border color, with the same compare-then-write steps as label139_Click.
			colorDialog1.Color = ((Label)sender).BackColor;
			colorDialog1.ShowDialog();
			if(colorDialog1.Color != ((Label)sender).BackColor)
			{
				((Label)sender).BackColor = colorDialog1.Color;
				misscalls.b_bordercolor = ((Label)sender).BackColor;
				OnShuXingChange(new RewEventArgs(8));
			}
		}

		private void updownbutton49_ShuXingChange(object sender, RewEventArgs e)
		{
			misscalls.b_borderWidth = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void checkBox51_CheckedChanged(object sender, System.EventArgs e)
		{
			misscalls.nocallshow = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void label149_Click(object sender, System.EventArgs e)
		{
			// Selected-state background color, with the same compare-then-write steps.
			colorDialog1.Color = ((Label)sender).BackColor;
			colorDialog1.ShowDialog();
			if(colorDialog1.Color != ((Label)sender).BackColor)
			{
				((Label)sender).BackColor = colorDialog1.Color;
				misscalls.SelBgcolor = ((Label)sender).BackColor;
				OnShuXingChange(new RewEventArgs(8));
			}
		}

		private void checkBox50_CheckedChanged(object sender, System.EventArgs e)
		{
			misscalls.SelTbg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void checkBox49_CheckedChanged(object sender, System.EventArgs e)
		{
			// Acts only on user changes; the Misscalls setter sets Tag false while it syncs the
			// box.
			if((bool)((CheckBox)sender).Tag)
			{
				if(((CheckBox)sender).Checked)
				{
					openFileDialog1.FileName="";
					openFileDialog1.Filter="所有图片文件|*.jpg;*.gif;*.bmp";
					openFileDialog1.ShowDialog();
					// FileName was cleared above, so empty means the dialog was cancelled.
					// Unchecking re-enters this handler, which sets SelBmp to null and raises the
					// event.
					if(openFileDialog1.FileName == "")
					{
						((CheckBox)sender).Checked = false;
						return;
					}
					try
					{
						misscalls.SelBmp = new Bitmap(openFileDialog1.FileName);
					}
					catch(Exception exp)
					{
						// A load failure is shown with its full exception text, and the box is
						// unchecked, which again clears SelBmp through re-entry.
						MessageBox.Show(exp.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						((CheckBox)sender).Checked = false;
						return;
					}
				}
				else
				{
					misscalls.SelBmp = null;
				}

				OnShuXingChange(new RewEventArgs(8));
			}
		}

		private void checkBox46_CheckedChanged(object sender, System.EventArgs e)
		{
			misscalls.showmiss = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void updownbutton47_ShuXingChange(object sender, RewEventArgs e)
		{
			// Stores the shown magnitude with the sign of the current alignment: a value of 25
			// becomes missx -25 when missleft is false.
			if(misscalls.missleft)
				misscalls.missx = ((updownbutton)sender).Value;
			else
				misscalls.missx= -((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void updownbutton48_ShuXingChange(object sender, RewEventArgs e)
		{
			misscalls.missy = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void textBox25_TextChanged(object sender, System.EventArgs e)
		{
			// Each keystroke updates misstext and raises the event.
			misscalls.misstext = ((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(8));
		}

		private void textBox24_TextChanged(object sender, System.EventArgs e)
		{
			misscalls.misstext1 = ((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(8));
		}

	}
}
