/*
 * Provides a settings panel that edits one plugmessage object. Most change handlers write a
 * control's value into a field of the held message and then raise ShuXingChange with
 * RewEventArgs(6), so subscribers can react to each edit. The Message setter works the other way:
 * it stores a new object and pushes its values into the controls, whose handlers then echo them
 * back into that same object. One floating panel, groupBox4, holds the font name, size, bold,
 * colour and alignment controls for four targets. Its Tag (14, 15, 16 or 18, set by the matching
 * "..." button) chooses which message fields those controls write, and horizontal positions keep
 * the alignment in their sign: positive means left, negative means right.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security;

namespace dortefen
{
	public class messagesx : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The accessors only forward to the private delegate, so OnShuXingChange can test it for
		/// null before invoking it.
		/// </summary>
		public event RewEventHandler ShuXingChange
		{
			add
			{
				shuXingChange+=value;
			}
			remove
			{
				shuXingChange-=value;
			}
		}
		/// <summary>
		/// Holds the ShuXingChange subscribers and stays null until the first one is added.
		/// </summary>
		private RewEventHandler shuXingChange=null;
		/// <summary>
		/// The object being edited. The constructor creates an empty one and the Message setter
		/// replaces it; every handler writes into whatever object this holds at that moment.
		/// </summary>
		private plugmessage message;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		/// <summary>
		/// Font size for the current groupBox4 target, limited by the designer to 1 through 72.
		/// </summary>
		private dortefen.updownbutton updownbutton9;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		/// <summary>
		/// A ComboBox listing installed font names; it edits the font name of the target chosen by
		/// groupBox4.Tag.
		/// </summary>
		private System.Windows.Forms.ComboBox textBox3;
		private dortefen.updownbutton updownbutton30;
		private System.Windows.Forms.Label label86;
		private System.Windows.Forms.CheckBox checkBox32;
		private dortefen.updownbutton updownbutton31;
		private System.Windows.Forms.CheckBox checkBox33;
		private System.Windows.Forms.Label label87;
		private System.Windows.Forms.Label label88;
		private System.Windows.Forms.Label label89;
		private System.Windows.Forms.Label label90;
		private System.Windows.Forms.Label label91;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.CheckBox checkBox34;
		private System.Windows.Forms.CheckBox checkBox35;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.Label label93;
		private System.Windows.Forms.GroupBox groupBox15;
		private dortefen.updownbutton updownbutton32;
		private dortefen.updownbutton updownbutton33;
		private System.Windows.Forms.Label label94;
		private System.Windows.Forms.Button button14;
		private System.Windows.Forms.Button button15;
		private System.Windows.Forms.TextBox textBox12;
		private System.Windows.Forms.TextBox textBox13;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.CheckBox checkBox36;
		private System.Windows.Forms.Label label96;
		private System.Windows.Forms.Label label97;
		private System.Windows.Forms.Label label98;
		private System.Windows.Forms.Label label99;
		private System.Windows.Forms.GroupBox groupBox16;
		private dortefen.updownbutton updownbutton34;
		private dortefen.updownbutton updownbutton35;
		private System.Windows.Forms.Label label100;
		private System.Windows.Forms.Button button16;
		private System.Windows.Forms.TextBox textBox14;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.Label label101;
		private System.Windows.Forms.CheckBox checkBox37;
		private System.Windows.Forms.Label label102;
		private System.Windows.Forms.Label label103;
		private System.Windows.Forms.Label label104;
		private System.Windows.Forms.GroupBox groupBox17;
		private dortefen.updownbutton updownbutton36;
		private dortefen.updownbutton updownbutton37;
		private System.Windows.Forms.Label label106;
		private System.Windows.Forms.Button button18;
		private System.Windows.Forms.TextBox textBox16;
		private System.Windows.Forms.TextBox textBox17;
		private System.Windows.Forms.Label label107;
		private System.Windows.Forms.CheckBox checkBox38;
		private System.Windows.Forms.Label label108;
		private System.Windows.Forms.Label label109;
		private System.Windows.Forms.Label label110;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because the loop below adds items to textBox3 and
		/// that control is created there.
		/// </summary>
		public messagesx()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			message=new plugmessage();
			// Only families with a Regular style are listed. The collection is disposed once their
			// names have been copied.
			System.Drawing.Text.InstalledFontCollection infc=new System.Drawing.Text.InstalledFontCollection();
			foreach(System.Drawing.FontFamily ff in infc.Families)
			{
				if(ff.IsStyleAvailable(System.Drawing.FontStyle.Regular))
				{
					this.textBox3.Items.Add(ff.GetName(0));
				}
			}
			infc.Dispose();
			// checkBox34_CheckedChanged unboxes this Tag to bool, so it must hold a bool before
			// the box is first toggled; true lets that handler act on user clicks.
			this.checkBox34.Tag=true;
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.updownbutton30 = new dortefen.updownbutton();
            this.updownbutton31 = new dortefen.updownbutton();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.updownbutton37 = new dortefen.updownbutton();
            this.updownbutton36 = new dortefen.updownbutton();
            this.label106 = new System.Windows.Forms.Label();
            this.button18 = new System.Windows.Forms.Button();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.checkBox38 = new System.Windows.Forms.CheckBox();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.updownbutton35 = new dortefen.updownbutton();
            this.updownbutton34 = new dortefen.updownbutton();
            this.label100 = new System.Windows.Forms.Label();
            this.button16 = new System.Windows.Forms.Button();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.checkBox37 = new System.Windows.Forms.CheckBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.updownbutton33 = new dortefen.updownbutton();
            this.updownbutton32 = new dortefen.updownbutton();
            this.label94 = new System.Windows.Forms.Label();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.checkBox35 = new System.Windows.Forms.CheckBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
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
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // updownbutton30
            // 
            this.updownbutton30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updownbutton30.Changenum = 1;
            this.updownbutton30.Location = new System.Drawing.Point(152, 1);
            this.updownbutton30.Maxnum = 200;
            this.updownbutton30.Minnum = 0;
            this.updownbutton30.Name = "updownbutton30";
            this.updownbutton30.Size = new System.Drawing.Size(70, 21);
            this.updownbutton30.TabIndex = 39;
            this.updownbutton30.Value = 20;
            this.updownbutton30.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton30_ShuXingChange);
            // 
            // updownbutton31
            // 
            this.updownbutton31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updownbutton31.Changenum = 1;
            this.updownbutton31.Location = new System.Drawing.Point(158, 62);
            this.updownbutton31.Maxnum = 10;
            this.updownbutton31.Minnum = 0;
            this.updownbutton31.Name = "updownbutton31";
            this.updownbutton31.Size = new System.Drawing.Size(64, 21);
            this.updownbutton31.TabIndex = 38;
            this.updownbutton31.Value = 1;
            this.updownbutton31.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton31_ShuXingChange);
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox17.Controls.Add(this.updownbutton37);
            this.groupBox17.Controls.Add(this.updownbutton36);
            this.groupBox17.Controls.Add(this.label106);
            this.groupBox17.Controls.Add(this.button18);
            this.groupBox17.Controls.Add(this.textBox16);
            this.groupBox17.Controls.Add(this.textBox17);
            this.groupBox17.Controls.Add(this.label107);
            this.groupBox17.Controls.Add(this.checkBox38);
            this.groupBox17.Controls.Add(this.label108);
            this.groupBox17.Controls.Add(this.label109);
            this.groupBox17.Controls.Add(this.label110);
            this.groupBox17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox17.Location = new System.Drawing.Point(0, 312);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(227, 86);
            this.groupBox17.TabIndex = 43;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "彩信...";
            // 
            // updownbutton37
            // 
            this.updownbutton37.Changenum = 1;
            this.updownbutton37.Location = new System.Drawing.Point(43, 18);
            this.updownbutton37.Maxnum = 176;
            this.updownbutton37.Minnum = 0;
            this.updownbutton37.Name = "updownbutton37";
            this.updownbutton37.Size = new System.Drawing.Size(70, 21);
            this.updownbutton37.TabIndex = 13;
            this.updownbutton37.Value = 107;
            this.updownbutton37.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton37_ShuXingChange);
            // 
            // updownbutton36
            // 
            this.updownbutton36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updownbutton36.Changenum = 1;
            this.updownbutton36.Location = new System.Drawing.Point(152, 18);
            this.updownbutton36.Maxnum = 200;
            this.updownbutton36.Minnum = 0;
            this.updownbutton36.Name = "updownbutton36";
            this.updownbutton36.Size = new System.Drawing.Size(70, 21);
            this.updownbutton36.TabIndex = 13;
            this.updownbutton36.Value = 2;
            this.updownbutton36.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton36_ShuXingChange);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(4, 45);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(123, 13);
            this.label106.TabIndex = 22;
            this.label106.Text = "字体及对齐方式:";
            // 
            // button18
            // 
            this.button18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button18.Font = new System.Drawing.Font("宋体", 6F);
            this.button18.Location = new System.Drawing.Point(198, 39);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(24, 23);
            this.button18.TabIndex = 24;
            this.button18.Text = "...";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(173, 62);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(50, 21);
            this.textBox16.TabIndex = 20;
            this.textBox16.Text = "";
            this.textBox16.TextChanged += new System.EventHandler(this.textBox16_TextChanged);
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(63, 62);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(50, 21);
            this.textBox17.TabIndex = 20;
            this.textBox17.Text = "";
            this.textBox17.TextChanged += new System.EventHandler(this.textBox17_TextChanged);
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(4, 66);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(61, 13);
            this.label107.TabIndex = 19;
            this.label107.Text = "前端文本:";
            // 
            // checkBox38
            // 
            this.checkBox38.Checked = true;
            this.checkBox38.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox38.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox38.Location = new System.Drawing.Point(78, -2);
            this.checkBox38.Name = "checkBox38";
            this.checkBox38.Size = new System.Drawing.Size(97, 20);
            this.checkBox38.TabIndex = 16;
            this.checkBox38.Text = "显示彩信";
            this.checkBox38.CheckedChanged += new System.EventHandler(this.checkBox38_CheckedChanged);
            // 
            // label108
            // 
            this.label108.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label108.Location = new System.Drawing.Point(113, 22);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(43, 13);
            this.label108.TabIndex = 7;
            this.label108.Text = "Y坐标:";
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(4, 22);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(43, 13);
            this.label109.TabIndex = 7;
            this.label109.Text = "X坐标:";
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(114, 66);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(61, 13);
            this.label110.TabIndex = 19;
            this.label110.Text = "后端文本:";
            // 
            // groupBox16
            // 
            this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox16.Controls.Add(this.updownbutton35);
            this.groupBox16.Controls.Add(this.updownbutton34);
            this.groupBox16.Controls.Add(this.label100);
            this.groupBox16.Controls.Add(this.button16);
            this.groupBox16.Controls.Add(this.textBox14);
            this.groupBox16.Controls.Add(this.textBox15);
            this.groupBox16.Controls.Add(this.label101);
            this.groupBox16.Controls.Add(this.checkBox37);
            this.groupBox16.Controls.Add(this.label102);
            this.groupBox16.Controls.Add(this.label103);
            this.groupBox16.Controls.Add(this.label104);
            this.groupBox16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox16.Location = new System.Drawing.Point(0, 226);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(227, 86);
            this.groupBox16.TabIndex = 42;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "邮件...";
            // 
            // updownbutton35
            // 
            this.updownbutton35.Changenum = 1;
            this.updownbutton35.Location = new System.Drawing.Point(43, 18);
            this.updownbutton35.Maxnum = 176;
            this.updownbutton35.Minnum = 0;
            this.updownbutton35.Name = "updownbutton35";
            this.updownbutton35.Size = new System.Drawing.Size(70, 21);
            this.updownbutton35.TabIndex = 13;
            this.updownbutton35.Value = 50;
            this.updownbutton35.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton35_ShuXingChange);
            // 
            // updownbutton34
            // 
            this.updownbutton34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updownbutton34.Changenum = 1;
            this.updownbutton34.Location = new System.Drawing.Point(152, 18);
            this.updownbutton34.Maxnum = 200;
            this.updownbutton34.Minnum = 0;
            this.updownbutton34.Name = "updownbutton34";
            this.updownbutton34.Size = new System.Drawing.Size(70, 21);
            this.updownbutton34.TabIndex = 13;
            this.updownbutton34.Value = 2;
            this.updownbutton34.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton34_ShuXingChange);
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(4, 45);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(123, 13);
            this.label100.TabIndex = 22;
            this.label100.Text = "字体及对齐方式:";
            // 
            // button16
            // 
            this.button16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button16.Font = new System.Drawing.Font("宋体", 6F);
            this.button16.Location = new System.Drawing.Point(198, 39);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(24, 23);
            this.button16.TabIndex = 24;
            this.button16.Text = "...";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(173, 62);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(50, 21);
            this.textBox14.TabIndex = 20;
            this.textBox14.Text = "";
            this.textBox14.TextChanged += new System.EventHandler(this.textBox14_TextChanged);
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(63, 62);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(50, 21);
            this.textBox15.TabIndex = 20;
            this.textBox15.Text = "";
            this.textBox15.TextChanged += new System.EventHandler(this.textBox15_TextChanged);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(4, 66);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(61, 13);
            this.label101.TabIndex = 19;
            this.label101.Text = "前端文本:";
            // 
            // checkBox37
            // 
            this.checkBox37.Checked = true;
            this.checkBox37.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox37.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox37.Location = new System.Drawing.Point(78, -2);
            this.checkBox37.Name = "checkBox37";
            this.checkBox37.Size = new System.Drawing.Size(97, 20);
            this.checkBox37.TabIndex = 16;
            this.checkBox37.Text = "显示邮件";
            this.checkBox37.CheckedChanged += new System.EventHandler(this.checkBox37_CheckedChanged);
            // 
            // label102
            // 
            this.label102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label102.Location = new System.Drawing.Point(113, 22);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(43, 13);
            this.label102.TabIndex = 7;
            this.label102.Text = "Y坐标:";
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(4, 22);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(43, 13);
            this.label103.TabIndex = 7;
            this.label103.Text = "X坐标:";
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(114, 66);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(61, 13);
            this.label104.TabIndex = 19;
            this.label104.Text = "后端文本:";
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox15.Controls.Add(this.updownbutton33);
            this.groupBox15.Controls.Add(this.updownbutton32);
            this.groupBox15.Controls.Add(this.label94);
            this.groupBox15.Controls.Add(this.button14);
            this.groupBox15.Controls.Add(this.textBox12);
            this.groupBox15.Controls.Add(this.textBox13);
            this.groupBox15.Controls.Add(this.label95);
            this.groupBox15.Controls.Add(this.checkBox36);
            this.groupBox15.Controls.Add(this.label96);
            this.groupBox15.Controls.Add(this.label97);
            this.groupBox15.Controls.Add(this.label98);
            this.groupBox15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox15.Location = new System.Drawing.Point(0, 140);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(227, 86);
            this.groupBox15.TabIndex = 41;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "短信...";
            // 
            // updownbutton33
            // 
            this.updownbutton33.Changenum = 1;
            this.updownbutton33.Location = new System.Drawing.Point(43, 18);
            this.updownbutton33.Maxnum = 176;
            this.updownbutton33.Minnum = 0;
            this.updownbutton33.Name = "updownbutton33";
            this.updownbutton33.Size = new System.Drawing.Size(70, 21);
            this.updownbutton33.TabIndex = 13;
            this.updownbutton33.Value = 2;
            this.updownbutton33.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton33_ShuXingChange);
            // 
            // updownbutton32
            // 
            this.updownbutton32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updownbutton32.Changenum = 1;
            this.updownbutton32.Location = new System.Drawing.Point(152, 18);
            this.updownbutton32.Maxnum = 200;
            this.updownbutton32.Minnum = 0;
            this.updownbutton32.Name = "updownbutton32";
            this.updownbutton32.Size = new System.Drawing.Size(70, 21);
            this.updownbutton32.TabIndex = 13;
            this.updownbutton32.Value = 2;
            this.updownbutton32.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton32_ShuXingChange);
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(4, 45);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(123, 13);
            this.label94.TabIndex = 22;
            this.label94.Text = "字体及对齐方式:";
            // 
            // button14
            // 
            this.button14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button14.Font = new System.Drawing.Font("宋体", 6F);
            this.button14.Location = new System.Drawing.Point(198, 39);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(24, 23);
            this.button14.TabIndex = 24;
            this.button14.Text = "...";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button15
            // 
            this.button15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button15.Font = new System.Drawing.Font("宋体", 6F);
            this.button15.Location = new System.Drawing.Point(198, 14);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(24, 23);
            this.button15.TabIndex = 23;
            this.button15.Text = "...";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(173, 62);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(50, 21);
            this.textBox12.TabIndex = 20;
            this.textBox12.Text = "";
            this.textBox12.TextChanged += new System.EventHandler(this.textBox12_TextChanged);
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(63, 62);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(50, 21);
            this.textBox13.TabIndex = 20;
            this.textBox13.Text = "";
            this.textBox13.TextChanged += new System.EventHandler(this.textBox13_TextChanged);
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(4, 66);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(61, 13);
            this.label95.TabIndex = 19;
            this.label95.Text = "前端文本:";
            // 
            // checkBox36
            // 
            this.checkBox36.Checked = true;
            this.checkBox36.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox36.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox36.Location = new System.Drawing.Point(78, -2);
            this.checkBox36.Name = "checkBox36";
            this.checkBox36.Size = new System.Drawing.Size(97, 20);
            this.checkBox36.TabIndex = 16;
            this.checkBox36.Text = "显示短信";
            this.checkBox36.CheckedChanged += new System.EventHandler(this.checkBox36_CheckedChanged);
            // 
            // label96
            // 
            this.label96.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label96.Location = new System.Drawing.Point(113, 22);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(43, 13);
            this.label96.TabIndex = 7;
            this.label96.Text = "Y坐标:";
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(4, 22);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(43, 13);
            this.label97.TabIndex = 7;
            this.label97.Text = "X坐标:";
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(114, 66);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(61, 13);
            this.label98.TabIndex = 19;
            this.label98.Text = "后端文本:";
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(120, 18);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(84, 13);
            this.label99.TabIndex = 21;
            this.label99.Text = "选中时字体:";
            // 
            // label86
            // 
            this.label86.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label86.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(59)), ((System.Byte)(143)));
            this.label86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label86.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label86.Location = new System.Drawing.Point(70, 63);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(20, 20);
            this.label86.TabIndex = 34;
            this.label86.Click += new System.EventHandler(this.label86_Click);
            // 
            // checkBox32
            // 
            this.checkBox32.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox32.Location = new System.Drawing.Point(115, 42);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Size = new System.Drawing.Size(128, 20);
            this.checkBox32.TabIndex = 37;
            this.checkBox32.Text = "使用渐变背景色";
            this.checkBox32.CheckedChanged += new System.EventHandler(this.checkBox32_CheckedChanged);
            // 
            // checkBox33
            // 
            this.checkBox33.Checked = true;
            this.checkBox33.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox33.Location = new System.Drawing.Point(3, 42);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.Size = new System.Drawing.Size(128, 20);
            this.checkBox33.TabIndex = 36;
            this.checkBox33.Text = "使用透明背景色";
            this.checkBox33.CheckedChanged += new System.EventHandler(this.checkBox33_CheckedChanged);
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(3, 25);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(80, 13);
            this.label87.TabIndex = 30;
            this.label87.Text = "背景色:";
            // 
            // label88
            // 
            this.label88.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label88.BackColor = System.Drawing.Color.Blue;
            this.label88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label88.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label88.Location = new System.Drawing.Point(202, 22);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(20, 20);
            this.label88.TabIndex = 35;
            this.label88.Click += new System.EventHandler(this.label88_Click);
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(3, 4);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(67, 13);
            this.label89.TabIndex = 31;
            this.label89.Text = "插件高度:";
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(3, 66);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(78, 13);
            this.label90.TabIndex = 32;
            this.label90.Text = "分划线颜色:";
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(90, 66);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(83, 13);
            this.label91.TabIndex = 33;
            this.label91.Text = "分划线宽度:";
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.Controls.Add(this.label92);
            this.groupBox14.Controls.Add(this.label93);
            this.groupBox14.Controls.Add(this.button15);
            this.groupBox14.Controls.Add(this.label99);
            this.groupBox14.Controls.Add(this.checkBox34);
            this.groupBox14.Controls.Add(this.checkBox35);
            this.groupBox14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox14.Location = new System.Drawing.Point(0, 84);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(227, 56);
            this.groupBox14.TabIndex = 40;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "选中时...";
            // 
            // checkBox34
            // 
            this.checkBox34.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox34.Location = new System.Drawing.Point(107, 34);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.Size = new System.Drawing.Size(128, 20);
            this.checkBox34.TabIndex = 16;
            this.checkBox34.Text = "使用背景图片";
            this.checkBox34.CheckedChanged += new System.EventHandler(this.checkBox34_CheckedChanged);
            // 
            // checkBox35
            // 
            this.checkBox35.Checked = true;
            this.checkBox35.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox35.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox35.Location = new System.Drawing.Point(4, 34);
            this.checkBox35.Name = "checkBox35";
            this.checkBox35.Size = new System.Drawing.Size(128, 20);
            this.checkBox35.TabIndex = 16;
            this.checkBox35.Text = "使用透明背景色";
            this.checkBox35.CheckedChanged += new System.EventHandler(this.checkBox35_CheckedChanged);
            // 
            // label92
            // 
            this.label92.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label92.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(59)), ((System.Byte)(143)));
            this.label92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label92.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label92.Location = new System.Drawing.Point(79, 14);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(20, 20);
            this.label92.TabIndex = 15;
            this.label92.Click += new System.EventHandler(this.label92_Click);
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(4, 18);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(67, 13);
            this.label93.TabIndex = 14;
            this.label93.Text = "背景色:";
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
            this.groupBox4.Location = new System.Drawing.Point(0, 386);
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
            // messagesx
            // 
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.updownbutton30);
            this.Controls.Add(this.updownbutton31);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.groupBox16);
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.label86);
            this.Controls.Add(this.checkBox32);
            this.Controls.Add(this.checkBox33);
            this.Controls.Add(this.label87);
            this.Controls.Add(this.label88);
            this.Controls.Add(this.label89);
            this.Controls.Add(this.label90);
            this.Controls.Add(this.label91);
            this.Controls.Add(this.groupBox14);
            this.Name = "messagesx";
            this.Size = new System.Drawing.Size(227, 402);
            this.Resize += new System.EventHandler(this.messagesx_Resize);
            this.groupBox17.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Pins the control at the 227 by 402 size set in InitializeComponent, whatever size the
		/// host tries to give it.
		/// </summary>
		private void messagesx_Resize(object sender, System.EventArgs e)
		{
			this.Height=402;
			this.Width=227;
		}
		/// <summary>
		/// Raises ShuXingChange to the subscribers held in shuXingChange; with no subscriber nothing
		/// happens.
		/// </summary>
		protected virtual void OnShuXingChange(RewEventArgs e)
		{ 
			if ( shuXingChange != null)
				shuXingChange(this, e); 		
		}

		/// <summary>
		/// Matches the typed text case-insensitively against the font names and selects the first
		/// hit. For example, typing "arial" selects an "Arial" item, which raises
		/// SelectedIndexChanged and stores the name. This handler never writes to the message
		/// itself.
		/// </summary>
		private void textBox3_TextChanged(object sender, System.EventArgs e)
		{
			for(int a=0;a<((ComboBox)sender).Items.Count;a++)
			{
				if(((ComboBox)sender).Text.ToLower()==((string)(((ComboBox)sender).Items[a])).ToLower())
				{
					((ComboBox)sender).SelectedIndex=a;
					// Stops at the first match, so names that differ only in case resolve to the
					// earliest one.
					break;
				}
			}
		}

		/// <summary>
		/// Routes the chosen name by groupBox4.Tag: 14 sets the sms fields, 15 the sms ...sel
		/// fields, 16 email and 18 mms. Any other Tag, including the designer's initial 0, matches
		/// no case, so nothing is stored or raised.
		/// </summary>
		private void textBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch((int)this.groupBox4.Tag)
			{
				case 14:
					this.message.smsfontname=((ComboBox)sender).Text;			
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 15:
					this.message.smsfontnamesel=((ComboBox)sender).Text;			
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 16:
					this.message.emailfontname=((ComboBox)sender).Text;			
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 18:
					this.message.mmsfontname=((ComboBox)sender).Text;			
					this.OnShuXingChange(new RewEventArgs(6));
					break;
			}
		}
		/// <summary>
		/// Uses the same Tag routing as the font name, here for the bold flag.
		/// </summary>
		private void checkBox9_CheckedChanged(object sender, System.EventArgs e)
		{
			switch((int)this.groupBox4.Tag)
			{
				case 14:
					this.message.smsbold=((CheckBox)sender).Checked;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 15:
					this.message.smsboldsel=((CheckBox)sender).Checked;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 16:
					this.message.emailbold=((CheckBox)sender).Checked;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 18:
					this.message.mmsbold=((CheckBox)sender).Checked;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
			}
		}
		/// <summary>
		/// Only targets 14, 16 and 18 have an alignment; target 15 has no case, and button15
		/// disables both radio buttons. radioButton2 has no handler of its own: checking it
		/// unchecks radioButton1, which then arrives here with Checked false.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			switch((int)this.groupBox4.Tag)
			{
				case 14:
					this.message.smsleft=((RadioButton)sender).Checked;
					if(((RadioButton)sender).Checked)
					{
						// Keeps the x magnitude and flips only its sign. For example, smsx of 30
						// stays 30 for left alignment and becomes -30 for right, and switching
						// back restores 30.
						this.message.smsx=Math.Abs(this.message.smsx);
					}
					else
					{
						this.message.smsx=-Math.Abs(this.message.smsx);
					}
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 16:
					this.message.emailleft=((RadioButton)sender).Checked;
					if(((RadioButton)sender).Checked)
					{
						this.message.emailx=Math.Abs(this.message.emailx);
					}
					else
					{
						this.message.emailx=-Math.Abs(this.message.emailx);
					}
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 18:
					this.message.mmsleft=((RadioButton)sender).Checked;
					if(((RadioButton)sender).Checked)
					{
						this.message.mmsx=Math.Abs(this.message.mmsx);
					}
					else
					{
						this.message.mmsx=-Math.Abs(this.message.mmsx);
					}
					this.OnShuXingChange(new RewEventArgs(6));
					break;

			}
		}

		/// <summary>
		/// Opens the colour picker preset to the swatch colour and copies the result back to the
		/// swatch. The stored colour is updated by label28_BackColorChanged, not here.
		/// </summary>
		private void label28_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color=((Label)sender).BackColor;
			this.colorDialog1.ShowDialog();
			((Label)sender).BackColor=this.colorDialog1.Color;
		}

		/// <summary>
		/// Runs when the swatch colour is set, either by the picker or by a "..." button loading a
		/// target's colour, and routes it by Tag like the other panel handlers.
		/// </summary>
		private void label28_BackColorChanged(object sender, System.EventArgs e)
		{
			switch((int)this.groupBox4.Tag)
			{
				case 14:
					this.message.smscolor=((Label)sender).BackColor;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 15:
					this.message.smscolorsel=((Label)sender).BackColor;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 16:
					this.message.emailcolor=((Label)sender).BackColor;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 18:
					this.message.mmscolor=((Label)sender).BackColor;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
			}
		}

		private void updownbutton9_ShuXingChange(object sender, RewEventArgs e)
		{
			switch((int)this.groupBox4.Tag)
			{
				case 14:
					this.message.smsfontsize=((updownbutton)sender).Value;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 15:
					this.message.smsfontsizesel=((updownbutton)sender).Value;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 16:
					this.message.emailfontsize=((updownbutton)sender).Value;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
				case 18:
					this.message.mmsfontsize=((updownbutton)sender).Value;					
					this.OnShuXingChange(new RewEventArgs(6));
					break;
			}		
		}

		/// <summary>
		/// The getter hands back the held object itself, so edits made later in this control show
		/// up in it.
		/// </summary>
		public plugmessage Message
		{
			get
			{
				return this.message;
			}
			set
			{
				// The object is stored first so the control handlers fired by the assignments
				// below write into the new object and not the old one; each of those assignments
				// may also raise ShuXingChange.
				this.message=value;
				this.updownbutton30.Value=(int)value.Height;
				this.label88.BackColor=value.bgcolor;
				this.checkBox33.Checked=value.Tbg;
				this.checkBox32.Checked=value.Titlebg;
				this.label86.BackColor=value.b_bordercolor;
				this.updownbutton31.Value=(int)value.b_borderWidth;
				this.label92.BackColor=value.SelBgcolor;
				this.checkBox35.Checked=value.SelTbg;
				// With Tag false, checkBox34_CheckedChanged skips its file dialog while the box is
				// synced to whether SelBmp is set. Tag goes back to true right after, so user
				// clicks work again.
				this.checkBox34.Tag=false;
				this.checkBox34.Checked=value.SelBmp==null?false:true;
				this.checkBox34.Tag=true;
				this.checkBox36.Checked=value.showsms;
				// The up-down shows the x magnitude, so a right-aligned smsx of -30 appears as 30.
				// Its handler reapplies the sign from smsleft.
				if(value.smsleft)
				{
					this.updownbutton33.Value=(int)value.smsx;
				}
				else
				{
					this.updownbutton33.Value=-(int)value.smsx;
				}
				this.updownbutton32.Value=(int)value.smsy;
				this.textBox13.Text=value.smstext;
				this.textBox12.Text=value.smstext1;
				this.checkBox37.Checked=value.showemail;
				if(value.emailleft)
				{
					this.updownbutton35.Value=(int)value.emailx;
				}
				else
				{
					this.updownbutton35.Value=-(int)value.emailx;
				}
				this.updownbutton34.Value=(int)value.emaily;
				this.textBox15.Text=value.emailtext;
				this.textBox14.Text=value.emailtext1;
				this.checkBox38.Checked=value.showmms;
				if(value.mmsleft)
				{
					this.updownbutton37.Value=(int)value.mmsx;
				}
				else
				{
					this.updownbutton37.Value=-(int)value.mmsx;
				}
				this.updownbutton36.Value=(int)value.mmsy;
				this.textBox17.Text=value.mmstext;
				this.textBox16.Text=value.mmstext1;
			}
		}

		/// <summary>
		/// Points the shared panel at the sms fields. If the panel was showing another target it is
		/// hidden first, so the final toggle shows it. Tag is set before the controls are loaded,
		/// so their echoing handlers write to the sms fields and not to the previous target's.
		/// </summary>
		private void button14_Click(object sender, System.EventArgs e)
		{
			if((int)this.groupBox4.Tag!=14)
			{
				this.groupBox4.Visible=false;
			}
			this.groupBox4.Tag=14;
			this.groupBox4.Top=53;
			this.groupBox4.Left=68;
			this.radioButton1.Enabled=true;
			this.radioButton2.Enabled=true;
			this.radioButton1.Checked=this.message.smsleft;
			this.radioButton2.Checked=!this.message.smsleft;
			this.textBox3.Text=this.message.smsfontname;
			updownbutton9.Value=(int)this.message.smsfontsize;
			this.checkBox9.Checked=this.message.smsbold;
			this.label28.BackColor=this.message.smscolor;
			// Example: with the panel showing target 16, clicking here sets Visible false above
			// and true on this line. If Tag was already 14 and the panel visible, it ends up
			// hidden.
			this.groupBox4.Visible=!this.groupBox4.Visible;
		}

		/// <summary>
		/// Points the panel at the sms ...sel fields. Those have no alignment, so both radio
		/// buttons are disabled and keep whatever state they had.
		/// </summary>
		private void button15_Click(object sender, System.EventArgs e)
		{
			if((int)this.groupBox4.Tag!=15)
			{
				this.groupBox4.Visible=false;
			}
			this.groupBox4.Tag=15;
			this.groupBox4.Top=0;
			this.groupBox4.Left=36;
			this.radioButton1.Enabled=false;
			this.radioButton2.Enabled=false;
			this.textBox3.Text=this.message.smsfontnamesel;
			this.updownbutton9.Value=(int)this.message.smsfontsizesel;
			this.checkBox9.Checked=this.message.smsboldsel;
			this.label28.BackColor=this.message.smscolorsel;
			this.groupBox4.Visible=!this.groupBox4.Visible;
		}

		/// <summary>
		/// Follows the same sequence as button14_Click for the mms fields.
		/// </summary>
		private void button18_Click(object sender, System.EventArgs e)
		{
			if((int)this.groupBox4.Tag!=18)
			{
				this.groupBox4.Visible=false;
			}
			this.groupBox4.Tag=18;
			this.groupBox4.Top=226;
			this.groupBox4.Left=68;
			this.radioButton1.Enabled=true;
			this.radioButton2.Enabled=true;
			this.radioButton1.Checked=this.message.mmsleft;
			this.radioButton2.Checked=!this.message.mmsleft;
			this.textBox3.Text=this.message.mmsfontname;
			updownbutton9.Value=(int)this.message.mmsfontsize;
			this.checkBox9.Checked=this.message.mmsbold;
			this.label28.BackColor=this.message.mmscolor;
			this.groupBox4.Visible=!this.groupBox4.Visible;
		}

		/// <summary>
		/// Follows the same sequence as button14_Click for the email fields.
		/// </summary>
		private void button16_Click(object sender, System.EventArgs e)
		{
			if((int)this.groupBox4.Tag!=16)
			{
				this.groupBox4.Visible=false;
			}
			this.groupBox4.Tag=16;
			this.groupBox4.Top=140;
			this.groupBox4.Left=68;
			this.radioButton1.Enabled=true;
			this.radioButton2.Enabled=true;
			this.radioButton1.Checked=this.message.emailleft;
			this.radioButton2.Checked=!this.message.emailleft;
			this.textBox3.Text=this.message.emailfontname;
			updownbutton9.Value=(int)this.message.emailfontsize;
			this.checkBox9.Checked=this.message.emailbold;
			this.label28.BackColor=this.message.emailcolor;
			this.groupBox4.Visible=!this.groupBox4.Visible;
		}

		/// <summary>
		/// Sets the plug height, which its up-down limits to 0 through 200.
		/// </summary>
		private void updownbutton30_ShuXingChange(object sender, RewEventArgs e)
		{
			this.message.Height=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(6));

		}

		/// <summary>
		/// Only a colour that differs from the current swatch is stored and announced; picking the
		/// same colour does nothing.
		/// </summary>
		private void label88_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color=((Label)sender).BackColor;
			this.colorDialog1.ShowDialog();
			if(this.colorDialog1.Color!=((Label)sender).BackColor)
			{
				((Label)sender).BackColor=this.colorDialog1.Color;
				this.message.bgcolor=((Label)sender).BackColor;
				this.OnShuXingChange(new RewEventArgs(6));
			}
		}

		private void checkBox33_CheckedChanged(object sender, System.EventArgs e)
		{
			this.message.Tbg=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(6));

		}

		private void checkBox32_CheckedChanged(object sender, System.EventArgs e)//用渐变背景色
		{
			this.message.Titlebg=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(6));

		}

		/// <summary>
		/// Follows the same pattern as label88_Click, for b_bordercolor.
		/// </summary>
		private void label86_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color=((Label)sender).BackColor;
			this.colorDialog1.ShowDialog();
			if(this.colorDialog1.Color!=((Label)sender).BackColor)
			{
				((Label)sender).BackColor=this.colorDialog1.Color;
				this.message.b_bordercolor=((Label)sender).BackColor;
				this.OnShuXingChange(new RewEventArgs(6));
			}
		}

		/// <summary>
		/// Sets the border width, which its up-down limits to 0 through 10.
		/// </summary>
		private void updownbutton31_ShuXingChange(object sender, RewEventArgs e)
		{
			this.message.b_borderWidth=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		/// <summary>
		/// Follows the same pattern as label88_Click, for SelBgcolor.
		/// </summary>
		private void label92_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color=((Label)sender).BackColor;
			this.colorDialog1.ShowDialog();
			if(this.colorDialog1.Color!=((Label)sender).BackColor)
			{
				((Label)sender).BackColor=this.colorDialog1.Color;
				this.message.SelBgcolor=((Label)sender).BackColor;
				this.OnShuXingChange(new RewEventArgs(6));
			}
		}

		private void checkBox35_CheckedChanged(object sender, System.EventArgs e)
		{
			this.message.SelTbg=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		/// <summary>
		/// Acts only while Tag is true, so the Message setter can sync the box without opening a
		/// dialog. Checking the box asks for an image file; FileName is cleared first, so an empty
		/// name afterwards means no file was chosen.
		/// </summary>
		private void checkBox34_CheckedChanged(object sender, System.EventArgs e)
		{
			if((bool)((CheckBox)sender).Tag)
			{
				if(((CheckBox)sender).Checked)
				{
					this.openFileDialog1.FileName="";
					this.openFileDialog1.Filter="所有图片文件|*.jpg;*.gif;*.bmp";
					this.openFileDialog1.ShowDialog();
					// Unchecking here re-enters this handler with Checked false, which clears
					// SelBmp and raises the event before this call returns.
					if(this.openFileDialog1.FileName=="")
					{
						((CheckBox)sender).Checked=false;
						return;
					}
					try
					{
						// If the file does not load as a Bitmap, the exception text is shown and
						// the box is unchecked, which again clears SelBmp through the re-entered
						// handler.
						this.message.SelBmp=new Bitmap(this.openFileDialog1.FileName);
					}
					catch(Exception j)
					{
						System.Windows.Forms.MessageBox.Show(j.ToString(),"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						((CheckBox)sender).Checked=false;
						return;
					}

				}
				else
				{
					// Unchecking the box removes the selected-state image from the message.
					this.message.SelBmp=null;
				}
					
				this.OnShuXingChange(new RewEventArgs(6));
			}
		}

		private void checkBox36_CheckedChanged(object sender, System.EventArgs e)
		{
			this.message.showsms=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		/// <summary>
		/// The up-down holds a magnitude and the sign comes from smsleft, so 40 becomes smsx 40
		/// when left-aligned and -40 when right-aligned.
		/// </summary>
		private void updownbutton33_ShuXingChange(object sender, RewEventArgs e)
		{
			if(this.message.smsleft)
			{
				this.message.smsx=((updownbutton)sender).Value;
			}
			else
			{
				this.message.smsx=-((updownbutton)sender).Value;
			}
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void updownbutton32_ShuXingChange(object sender, RewEventArgs e)
		{
			
			// The vertical position is stored as given, with no sign rule.
			this.message.smsy=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void textBox13_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit stores the whole text and raises the event.
			this.message.smstext=((TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void textBox12_TextChanged(object sender, System.EventArgs e)
		{
			this.message.smstext1=((TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void checkBox37_CheckedChanged(object sender, System.EventArgs e)
		{
			this.message.showemail=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void updownbutton35_ShuXingChange(object sender, RewEventArgs e)
		{
			// Uses the same sign rule as the sms x position, taking the sign from emailleft.
			if(this.message.emailleft)
			{
				this.message.emailx=((updownbutton)sender).Value;
			}
			else
			{
				this.message.emailx=-((updownbutton)sender).Value;
			}
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void updownbutton34_ShuXingChange(object sender, RewEventArgs e)
		{
			
			// Stored as given, like the sms y position.
			this.message.emaily=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void textBox15_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit stores the whole text and raises the event.
			this.message.emailtext=((TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void textBox14_TextChanged(object sender, System.EventArgs e)
		{
			this.message.emailtext1=((TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void checkBox38_CheckedChanged(object sender, System.EventArgs e)
		{
			this.message.showmms=((CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(6));
			
		}

		private void updownbutton37_ShuXingChange(object sender, RewEventArgs e)
		{
			// Uses the same sign rule as the sms x position, taking the sign from mmsleft.
			if(this.message.mmsleft)
			{
				this.message.mmsx=((updownbutton)sender).Value;
			}
			else
			{
				this.message.mmsx=-((updownbutton)sender).Value;
			}
			this.OnShuXingChange(new RewEventArgs(6));
		}

		private void updownbutton36_ShuXingChange(object sender, RewEventArgs e)
		{
			
			// Stored as given, like the other y positions.
			this.message.mmsy=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(6));

		}

		private void textBox17_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit stores the whole text and raises the event.
			this.message.mmstext=((TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(6));

		}

		private void textBox16_TextChanged(object sender, System.EventArgs e)
		{
			this.message.mmstext1=((TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(6));
		}

	}
}
