/*
 * A fixed-size settings panel that edits one plugprofile object. It covers height, background and
 * border colours, the selected-state background and bitmap, and a caption with position, two texts
 * and fonts. Every change handler writes its control's value straight into that profile and then
 * raises ShuXingChange with RewEventArgs(9). groupBox4 is a single font editor shared by two
 * targets, and its Tag picks which set of font fields its handlers write. The Profile setter loads
 * every control from a profile, and because loading a checkbox fires its change handler,
 * checkBox55.Tag is used to stop that load from opening a file dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;

namespace dortefen
{
	/// <summary>
	/// profilesx 的摘要说明。
	/// </summary>
	public class profilesx : System.Windows.Forms.UserControl
	{
		//声明当属性改变时，发生的自定义事件
        public event RewEventHandler ShuXingChange;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// The profile being edited, shared by every handler; it holds whatever reference was last
		/// assigned through Profile, so edits change the caller's object directly.
		/// </summary>
		private plugprofile profile;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.CheckBox checkBox10;
		/// <summary>
		/// Shared font editor: Tag is 0 until one of the "..." buttons sets it to 28
		/// (selected-state fonts) or 29 (caption fonts), and its handlers ignore input while it is
		/// 0.
		/// </summary>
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
		private updownbutton updownbutton50;
		private System.Windows.Forms.Label label152;
		private System.Windows.Forms.Label label153;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.TextBox textBox26;
		private System.Windows.Forms.TextBox textBox27;
		private System.Windows.Forms.Label label154;
		private System.Windows.Forms.Label label155;
		private System.Windows.Forms.CheckBox checkBox52;
		/// <summary>
		/// Holds only the caption X distance (0 to 176); whether the profile stores it as positive
		/// or negative depends on profileleft.
		/// </summary>
		private updownbutton updownbutton51;
		private updownbutton updownbutton52;
		private System.Windows.Forms.Label label156;
		private System.Windows.Forms.Label label157;
		private System.Windows.Forms.Button button28;
		private System.Windows.Forms.Label label158;
		private updownbutton updownbutton53;
		private System.Windows.Forms.CheckBox checkBox53;
		private System.Windows.Forms.Label label159;
		private System.Windows.Forms.Label label160;
		private System.Windows.Forms.CheckBox checkBox54;
		private System.Windows.Forms.Label label161;
		private System.Windows.Forms.Label label162;
		private System.Windows.Forms.GroupBox groupBox25;
		/// <summary>
		/// Its Tag must hold a bool before its CheckedChanged handler runs, because that handler
		/// casts Tag to bool; false means "loading, do not prompt".
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox55;
		private System.Windows.Forms.CheckBox checkBox56;
		private System.Windows.Forms.Label label163;
		private System.Windows.Forms.Label label164;
		private System.Windows.Forms.Label label165;
		private System.Windows.Forms.Button button29;

		public profilesx()
		{
			//该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
            // Created after InitializeComponent; this works because the designer code assigns
            // initial values before it attaches handlers, so no handler touches profile during
            // setup.
            this.profile = new plugprofile();
            //初始化字体组合框
            System.Drawing.Text.InstalledFontCollection MyFonts = new System.Drawing.Text.InstalledFontCollection();
            foreach (FontFamily MyFontFamily in MyFonts.Families)
            {
                // Only families that support the regular style are listed, and GetName(0) takes
                // each family's name with language id 0.
                if (MyFontFamily.IsStyleAvailable(FontStyle.Regular))
                    textBox3.Items.Add(MyFontFamily.GetName(0));
            }
            MyFonts.Dispose();
            // Enables the bitmap prompt in checkBox55_CheckedChanged.
            checkBox55.Tag = true;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        /// <summary>
        /// Designer layout; groupBox4 starts hidden with Tag 0, so its controls edit nothing until
        /// a "..." button assigns a target.
        /// </summary>
        private void InitializeComponent()
        {
            this.updownbutton50 = new dortefen.updownbutton();
            this.label152 = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.checkBox52 = new System.Windows.Forms.CheckBox();
            this.updownbutton51 = new dortefen.updownbutton();
            this.updownbutton52 = new dortefen.updownbutton();
            this.label156 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.button28 = new System.Windows.Forms.Button();
            this.label158 = new System.Windows.Forms.Label();
            this.updownbutton53 = new dortefen.updownbutton();
            this.checkBox53 = new System.Windows.Forms.CheckBox();
            this.label159 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.checkBox54 = new System.Windows.Forms.CheckBox();
            this.label161 = new System.Windows.Forms.Label();
            this.label162 = new System.Windows.Forms.Label();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.checkBox55 = new System.Windows.Forms.CheckBox();
            this.checkBox56 = new System.Windows.Forms.CheckBox();
            this.label163 = new System.Windows.Forms.Label();
            this.label164 = new System.Windows.Forms.Label();
            this.label165 = new System.Windows.Forms.Label();
            this.button29 = new System.Windows.Forms.Button();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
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
            this.groupBox24.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // updownbutton50
            // 
            this.updownbutton50.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updownbutton50.Changenum = 1;
            this.updownbutton50.Location = new System.Drawing.Point(152, 1);
            this.updownbutton50.Maxnum = 200;
            this.updownbutton50.Minnum = 0;
            this.updownbutton50.Name = "updownbutton50";
            this.updownbutton50.Size = new System.Drawing.Size(70, 21);
            this.updownbutton50.TabIndex = 52;
            this.updownbutton50.Value = 20;
            this.updownbutton50.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton50_ShuXingChange);
            // 
            // label152
            // 
            this.label152.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label152.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(59)), ((System.Byte)(143)));
            this.label152.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label152.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label152.Location = new System.Drawing.Point(202, 82);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(20, 20);
            this.label152.TabIndex = 56;
            this.label152.Click += new System.EventHandler(this.label152_Click);
            // 
            // label153
            // 
            this.label153.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label153.BackColor = System.Drawing.Color.Blue;
            this.label153.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label153.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label153.Location = new System.Drawing.Point(202, 23);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(20, 20);
            this.label153.TabIndex = 55;
            this.label153.Click += new System.EventHandler(this.label153_Click);
            // 
            // groupBox24
            // 
            this.groupBox24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox24.Controls.Add(this.textBox26);
            this.groupBox24.Controls.Add(this.textBox27);
            this.groupBox24.Controls.Add(this.label154);
            this.groupBox24.Controls.Add(this.label155);
            this.groupBox24.Controls.Add(this.checkBox52);
            this.groupBox24.Controls.Add(this.updownbutton51);
            this.groupBox24.Controls.Add(this.updownbutton52);
            this.groupBox24.Controls.Add(this.label156);
            this.groupBox24.Controls.Add(this.label157);
            this.groupBox24.Controls.Add(this.button28);
            this.groupBox24.Controls.Add(this.label158);
            this.groupBox24.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox24.Location = new System.Drawing.Point(0, 216);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(227, 90);
            this.groupBox24.TabIndex = 54;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "情景模式...";
            // 
            // textBox26
            // 
            this.textBox26.Location = new System.Drawing.Point(173, 65);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(50, 21);
            this.textBox26.TabIndex = 23;
            this.textBox26.Text = "";
            this.textBox26.TextChanged += new System.EventHandler(this.textBox26_TextChanged);
            // 
            // textBox27
            // 
            this.textBox27.Location = new System.Drawing.Point(63, 65);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(50, 21);
            this.textBox27.TabIndex = 24;
            this.textBox27.Text = "";
            this.textBox27.TextChanged += new System.EventHandler(this.textBox27_TextChanged);
            // 
            // label154
            // 
            this.label154.Location = new System.Drawing.Point(4, 69);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(61, 13);
            this.label154.TabIndex = 21;
            this.label154.Text = "前端文本:";
            // 
            // label155
            // 
            this.label155.Location = new System.Drawing.Point(114, 69);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(61, 13);
            this.label155.TabIndex = 22;
            this.label155.Text = "后端文本:";
            // 
            // checkBox52
            // 
            this.checkBox52.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox52.Location = new System.Drawing.Point(78, -2);
            this.checkBox52.Name = "checkBox52";
            this.checkBox52.Size = new System.Drawing.Size(97, 20);
            this.checkBox52.TabIndex = 16;
            this.checkBox52.Text = "显示情景";
            this.checkBox52.CheckedChanged += new System.EventHandler(this.checkBox52_CheckedChanged);
            // 
            // updownbutton51
            // 
            this.updownbutton51.Changenum = 1;
            this.updownbutton51.Location = new System.Drawing.Point(43, 19);
            this.updownbutton51.Maxnum = 176;
            this.updownbutton51.Minnum = 0;
            this.updownbutton51.Name = "updownbutton51";
            this.updownbutton51.Size = new System.Drawing.Size(70, 21);
            this.updownbutton51.TabIndex = 13;
            this.updownbutton51.Value = 2;
            this.updownbutton51.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton51_ShuXingChange);
            // 
            // updownbutton52
            // 
            this.updownbutton52.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updownbutton52.Changenum = 1;
            this.updownbutton52.Location = new System.Drawing.Point(152, 19);
            this.updownbutton52.Maxnum = 200;
            this.updownbutton52.Minnum = 0;
            this.updownbutton52.Name = "updownbutton52";
            this.updownbutton52.Size = new System.Drawing.Size(70, 21);
            this.updownbutton52.TabIndex = 13;
            this.updownbutton52.Value = 2;
            this.updownbutton52.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton52_ShuXingChange);
            // 
            // label156
            // 
            this.label156.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label156.Location = new System.Drawing.Point(113, 23);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(43, 13);
            this.label156.TabIndex = 7;
            this.label156.Text = "Y坐标:";
            // 
            // label157
            // 
            this.label157.Location = new System.Drawing.Point(4, 47);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(141, 13);
            this.label157.TabIndex = 7;
            this.label157.Text = "字体及对齐方式:";
            // 
            // button28
            // 
            this.button28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button28.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button28.Font = new System.Drawing.Font("宋体", 6F);
            this.button28.Location = new System.Drawing.Point(199, 41);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(24, 23);
            this.button28.TabIndex = 18;
            this.button28.Text = "...";
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // label158
            // 
            this.label158.Location = new System.Drawing.Point(4, 23);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(43, 13);
            this.label158.TabIndex = 7;
            this.label158.Text = "X坐标:";
            // 
            // updownbutton53
            // 
            this.updownbutton53.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updownbutton53.Changenum = 1;
            this.updownbutton53.Location = new System.Drawing.Point(152, 103);
            this.updownbutton53.Maxnum = 10;
            this.updownbutton53.Minnum = 0;
            this.updownbutton53.Name = "updownbutton53";
            this.updownbutton53.Size = new System.Drawing.Size(70, 21);
            this.updownbutton53.TabIndex = 51;
            this.updownbutton53.Value = 1;
            this.updownbutton53.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton53_ShuXingChange);
            // 
            // checkBox53
            // 
            this.checkBox53.Checked = true;
            this.checkBox53.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox53.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox53.Location = new System.Drawing.Point(3, 44);
            this.checkBox53.Name = "checkBox53";
            this.checkBox53.Size = new System.Drawing.Size(128, 20);
            this.checkBox53.TabIndex = 48;
            this.checkBox53.Text = "使用透明背景色";
            this.checkBox53.CheckedChanged += new System.EventHandler(this.checkBox53_CheckedChanged);
            // 
            // label159
            // 
            this.label159.Location = new System.Drawing.Point(3, 26);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(80, 13);
            this.label159.TabIndex = 44;
            this.label159.Text = "背景色:";
            // 
            // label160
            // 
            this.label160.Location = new System.Drawing.Point(3, 4);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(67, 13);
            this.label160.TabIndex = 45;
            this.label160.Text = "插件高度:";
            // 
            // checkBox54
            // 
            this.checkBox54.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox54.Location = new System.Drawing.Point(3, 65);
            this.checkBox54.Name = "checkBox54";
            this.checkBox54.Size = new System.Drawing.Size(128, 20);
            this.checkBox54.TabIndex = 49;
            this.checkBox54.Text = "使用渐变背景色";
            this.checkBox54.CheckedChanged += new System.EventHandler(this.checkBox54_CheckedChanged);
            // 
            // label161
            // 
            this.label161.Location = new System.Drawing.Point(3, 86);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(78, 13);
            this.label161.TabIndex = 46;
            this.label161.Text = "分划线颜色:";
            // 
            // label162
            // 
            this.label162.Location = new System.Drawing.Point(3, 107);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(83, 13);
            this.label162.TabIndex = 47;
            this.label162.Text = "分划线宽度:";
            // 
            // groupBox25
            // 
            this.groupBox25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox25.Controls.Add(this.checkBox55);
            this.groupBox25.Controls.Add(this.checkBox56);
            this.groupBox25.Controls.Add(this.label163);
            this.groupBox25.Controls.Add(this.label164);
            this.groupBox25.Controls.Add(this.label165);
            this.groupBox25.Controls.Add(this.button29);
            this.groupBox25.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox25.Location = new System.Drawing.Point(0, 125);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(227, 91);
            this.groupBox25.TabIndex = 53;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "选中时...";
            // 
            // checkBox55
            // 
            this.checkBox55.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox55.Location = new System.Drawing.Point(4, 52);
            this.checkBox55.Name = "checkBox55";
            this.checkBox55.Size = new System.Drawing.Size(128, 20);
            this.checkBox55.TabIndex = 16;
            this.checkBox55.Text = "背景图片:";
            this.checkBox55.CheckedChanged += new System.EventHandler(this.checkBox55_CheckedChanged);
            // 
            // checkBox56
            // 
            this.checkBox56.Checked = true;
            this.checkBox56.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox56.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox56.Location = new System.Drawing.Point(4, 32);
            this.checkBox56.Name = "checkBox56";
            this.checkBox56.Size = new System.Drawing.Size(128, 20);
            this.checkBox56.TabIndex = 16;
            this.checkBox56.Text = "使用透明背景色";
            this.checkBox56.CheckedChanged += new System.EventHandler(this.checkBox56_CheckedChanged);
            // 
            // label163
            // 
            this.label163.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label163.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(59)), ((System.Byte)(143)));
            this.label163.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label163.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label163.Location = new System.Drawing.Point(202, 14);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(20, 20);
            this.label163.TabIndex = 15;
            this.label163.Click += new System.EventHandler(this.label163_Click);
            // 
            // label164
            // 
            this.label164.Location = new System.Drawing.Point(4, 18);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(67, 13);
            this.label164.TabIndex = 14;
            this.label164.Text = "背景色:";
            // 
            // label165
            // 
            this.label165.Location = new System.Drawing.Point(4, 72);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(141, 13);
            this.label165.TabIndex = 7;
            this.label165.Text = "字体及对齐方式:";
            // 
            // button29
            // 
            this.button29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button29.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button29.Font = new System.Drawing.Font("宋体", 6F);
            this.button29.Location = new System.Drawing.Point(199, 66);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(24, 23);
            this.button29.TabIndex = 18;
            this.button29.Text = "...";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // checkBox10
            // 
            this.checkBox10.Location = new System.Drawing.Point(0, 0);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.TabIndex = 0;
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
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
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Location = new System.Drawing.Point(66, 309);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(158, 124);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = ((System.Object)(0));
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
            this.radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
            this.checkBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox9.Location = new System.Drawing.Point(4, 62);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(128, 20);
            this.checkBox9.TabIndex = 16;
            this.checkBox9.Text = "粗体";
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
            this.label28.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
            // profilesx
            // 
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.updownbutton50);
            this.Controls.Add(this.label152);
            this.Controls.Add(this.label153);
            this.Controls.Add(this.groupBox24);
            this.Controls.Add(this.updownbutton53);
            this.Controls.Add(this.checkBox53);
            this.Controls.Add(this.label159);
            this.Controls.Add(this.label160);
            this.Controls.Add(this.checkBox54);
            this.Controls.Add(this.label161);
            this.Controls.Add(this.label162);
            this.Controls.Add(this.groupBox25);
            this.Name = "profilesx";
            this.Size = new System.Drawing.Size(227, 402);
            this.Resize += new System.EventHandler(this.profilesx_Resize);
            this.groupBox24.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Raises ShuXingChange only when someone has subscribed; every caller in this class passes
        /// 9.
        /// </summary>
        protected virtual void OnShuXingChange(RewEventArgs e)
        {
            if (ShuXingChange != null)
            {
                ShuXingChange(this, e);
            }
        }

		/// <summary>
		/// Pins the control at 227 by 402 whatever size the container asks for.
		/// </summary>
		private void profilesx_Resize(object sender, System.EventArgs e)
		{
			this.Height=402;
			this.Width=227;
		}


		private void textBox3_TextChanged(object sender, System.EventArgs e)
		{
			// Matches the typed text against the font list without regard to case and selects the
			// first match, which fires SelectedIndexChanged and stores the name. Text that matches
			// no item leaves the selection and profile untouched.
			for(int i=0;i<((ComboBox)sender).Items.Count;i++)
				if(((ComboBox)sender).Text.ToLower()==((string)((ComboBox)sender).Items[i]).ToLower())
				{
					((ComboBox)sender).SelectedIndex=i;
					return;
				}
		}

		private void textBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Case 28 writes the selected-state font name and case 29 the caption font name; any
			// other Tag writes nothing.
			switch ((int)groupBox4.Tag)
			{
				case 28:
					profile.profilefontnamesel=((ComboBox)sender).Text;
					this.OnShuXingChange(new RewEventArgs(9));
					break;
				case 29:
					profile.profilefontname=((ComboBox)sender).Text;
					this.OnShuXingChange(new RewEventArgs(9));
					break;
			}
		}

		private void checkBox9_CheckedChanged(object sender, System.EventArgs e)
		{
			switch ((int)groupBox4.Tag)
			{
				case 28:
					profile.profileboldsel=((CheckBox)sender).Checked;
					this.OnShuXingChange(new RewEventArgs(9));
					break;
				case 29:
					profile.profilebold=((CheckBox)sender).Checked;
					this.OnShuXingChange(new RewEventArgs(9));
					break;
				default:
					break;
			}
		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			switch ((int)groupBox4.Tag)
			{
				// Only the caption target has alignment, stored as the sign of profilex: left
				// keeps it positive, right makes it negative. For example, profilex 12 becomes -12
				// when right is chosen. radioButton2 has no handler; checking it unchecks
				// radioButton1, so this handler still runs.
				case 29:
					profile.profileleft=((RadioButton)sender).Checked;
					if(((RadioButton)sender).Checked)
						profile.profilex=Math.Abs(profile.profilex);
					else
						profile.profilex=-Math.Abs(profile.profilex);
					this.OnShuXingChange(new RewEventArgs(9));
					break;
				default:
					break;
			}
		}

		private void label28_Click(object sender, System.EventArgs e)
		{
			// The label's colour is reassigned even when the dialog is cancelled;
			// BackColorChanged, and with it the profile write, fires only if the colour actually
			// differs.
			colorDialog1.Color =((Label)sender).BackColor;
			colorDialog1.ShowDialog();
			((Label)sender).BackColor=colorDialog1.Color;
		}

		private void label28_BackColorChanged(object sender, System.EventArgs e)
		{
			switch ((int)groupBox4.Tag)
			{
				case 28:
					profile.profilecolorsel=((Label)sender).BackColor;
					this.OnShuXingChange(new RewEventArgs(9));
					break;
				case 29:
					profile.profilecolor=((Label)sender).BackColor;
					this.OnShuXingChange(new RewEventArgs(9));
					break;
				default:
					break;
			}
		}

		private void updownbutton9_ShuXingChange(object sender, RewEventArgs e)
		{

			switch ((int)groupBox4.Tag)
			{
				case 28:
					profile.profilefontsizesel=((updownbutton)sender).Value;
					this.OnShuXingChange(new RewEventArgs(9));
					break;
				case 29:
					profile.profilefontsize=((updownbutton)sender).Value;
					this.OnShuXingChange(new RewEventArgs(9));
					break;
			}
		}
		public plugprofile Profile
		{
			get
			{
				return profile;
			}
			set
			{
				// Only the reference is stored, and the controls are then filled from it; any
				// checkbox whose state changes fires its handler, which writes the same value back
				// and raises ShuXingChange.
				profile=value;
				updownbutton50.Value=(int)value.Height;
				label153.BackColor=value.bgcolor;
				checkBox53.Checked=value.Tbg;
				checkBox54.Checked=value.Titlebg;
				label152.BackColor=value.b_bordercolor;
				updownbutton53.Value=(int)value.b_borderWidth;
				label163.BackColor=value.SelBgcolor;
				checkBox56.Checked=value.SelTbg;
				// Tag false stops checkBox55_CheckedChanged from opening the file dialog while the
				// checkbox mirrors whether SelBmp exists; Tag true turns the prompt back on.
				checkBox55.Tag=false;
				checkBox55.Checked=(value.SelBmp!=null);
				checkBox55.Tag=true;
				checkBox52.Checked=value.showprofile;
				// Shows the X distance without its sign: profilex -12 with profileleft false
				// displays 12.
				if (value.profileleft)
					updownbutton51.Value=(int)value.profilex;
				else
					updownbutton51.Value=-(int)value.profilex;
				updownbutton52.Value=(int)value.profiley;
				textBox27.Text=value.profiletext;
				textBox26.Text=value.profiletext1;
			}
		}

		private void button29_Click(object sender, System.EventArgs e)
		{
			// Switching from the other target first hides the editor, so the toggle at the end
			// always shows it. Clicking the same button again just hides it. Tag is set before the
			// controls are loaded so the change handlers they fire write into this target's
			// fields.
			if((int)groupBox4.Tag!=28)
				groupBox4.Visible = false;
			groupBox4.Tag=28;
			groupBox4.Top=66;
			groupBox4.Left=65;
			// Alignment is disabled here because the 28 case in radioButton1_CheckedChanged writes
			// nothing.
			radioButton1.Enabled=false;
			radioButton2.Enabled=false;
			textBox3.Text=profile.profilefontnamesel;
			updownbutton9.Value=(int)profile.profilefontsizesel;
			checkBox9.Checked=profile.profileboldsel;
			label28.BackColor=profile.profilecolorsel;
			groupBox4.Visible = !groupBox4.Visible;
		}

		private void button28_Click(object sender, System.EventArgs e)
		{
			if((int)groupBox4.Tag!=29)
				groupBox4.Visible = false;
			groupBox4.Tag=29;
			groupBox4.Top=133;
			groupBox4.Left=65;
			radioButton1.Enabled=true;
			radioButton2.Enabled=true;
			radioButton1.Checked=profile.profileleft;
			radioButton2.Checked=!profile.profileleft;
			textBox3.Text=profile.profilefontname;
			updownbutton9.Value=(int)profile.profilefontsize;
			checkBox9.Checked=profile.profilebold;
			label28.BackColor=profile.profilecolor;
			groupBox4.Visible = !groupBox4.Visible;
		}

		private void textBox27_TextChanged(object sender, System.EventArgs e)
		{
			profile.profiletext=((TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void updownbutton50_ShuXingChange(object sender, RewEventArgs e)
		{
			profile.Height=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void label153_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = ((Label)sender).BackColor;
			colorDialog1.ShowDialog();
			// A dialog that returns the preset colour leaves the label and profile unchanged and
			// raises no event.
			if(colorDialog1.Color !=((Label)sender).BackColor)
			{
				((Label)sender).BackColor=colorDialog1.Color;
				profile.bgcolor=((Label)sender).BackColor;
				this.OnShuXingChange(new RewEventArgs(9));
			}
		}

		private void checkBox53_CheckedChanged(object sender, System.EventArgs e)
		{
			profile.Tbg=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void checkBox54_CheckedChanged(object sender, System.EventArgs e)
		{
			profile.Titlebg=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void label152_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color =((Label)sender).BackColor;
			colorDialog1.ShowDialog();
			if(colorDialog1.Color !=((Label)sender).BackColor)
			{
				((Label)sender).BackColor=colorDialog1.Color;
				profile.b_bordercolor=((Label)sender).BackColor;
				this.OnShuXingChange(new RewEventArgs(9));
			}
		}

		private void updownbutton53_ShuXingChange(object sender, RewEventArgs e)
		{
			profile.b_borderWidth=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void label163_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color =((Label)sender).BackColor;
			colorDialog1.ShowDialog();
			if(colorDialog1.Color !=((Label)sender).BackColor)
			{
				((Label)sender).BackColor=colorDialog1.Color;
				profile.SelBgcolor=((Label)sender).BackColor;
				this.OnShuXingChange(new RewEventArgs(9));
			}
		}

		private void checkBox56_CheckedChanged(object sender, System.EventArgs e)
		{
			profile.SelTbg=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void checkBox55_CheckedChanged(object sender, System.EventArgs e)
		{
			// False only while Profile is loading the checkbox state.
			if ((bool)((CheckBox)sender).Tag==false)
				return;
			if (((CheckBox)sender).Checked)
			{
				// FileName is cleared first so that an empty name afterwards means no file was
				// chosen.
				openFileDialog1.FileName="";
				openFileDialog1.Filter="所有图片文件|*.jpg;*.gif;*.bmp";
				openFileDialog1.ShowDialog();
				// Unchecking re-enters this handler with Checked false, which sets SelBmp to null
				// and raises the event before this call returns.
				if (openFileDialog1.FileName=="")
				{
					((CheckBox)sender).Checked=false;
					return ;
				}
				try
				{
					profile.SelBmp=new Bitmap(openFileDialog1.FileName);
				}
				catch(Exception ex)
				{
					// Any failure to build the Bitmap is shown, then the checkbox is unchecked,
					// which again clears SelBmp through the re-entrant call.
					MessageBox.Show(ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					((CheckBox)sender).Checked=false;
					return ;
				}
			}
			else 
				profile.SelBmp=null;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void checkBox52_CheckedChanged(object sender, System.EventArgs e)
		{
			profile.showprofile=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void updownbutton51_ShuXingChange(object sender, RewEventArgs e)
		{
			// Keeps the stored sign consistent with the current alignment: a value of 30 becomes
			// -30 when profileleft is false.
			if (profile.profileleft)
				profile.profilex=((updownbutton)sender).Value;
			else
				profile.profilex=-((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void updownbutton52_ShuXingChange(object sender, RewEventArgs e)
		{
			profile.profiley=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(9));
		}

		private void textBox26_TextChanged(object sender, System.EventArgs e)
		{
			profile.profiletext1=((TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(9));
		}

    }
}
