/*
 * Provides a fixed-size settings panel that edits a dortefen.plugownerinfo object: plugin height,
 * background colour and its transparent and gradient flags, divider colour and width, and, for
 * each of the name, phone and email items, a show flag, an X/Y position and front and back text.
 * Each control handler writes straight into the shared ownerinfo object and then raises
 * ShuXingChange with RewEventArgs(7), so listeners re-read Ownerinfo after an edit. Font name,
 * size, bold, colour and alignment for the three items share one hidden panel, groupBox4, whose
 * Tag (20 name, 22 phone, 24 email, 0 none) tells the shared handlers which item's fields to
 * write. Assigning Ownerinfo loads the controls, and any handlers this triggers write the values
 * back into the new object. Horizontal alignment is kept in the sign of each X: positive for left,
 * negative otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
namespace dortefen
{
	public class ownerinfosx : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Backing delegate for ShuXingChange; it is null while nobody is subscribed, which
		/// OnShuXingChange checks before invoking.
		/// </summary>
		private dortefen.RewEventHandler shuXingChange;
		/// <summary>
		/// The accessors lock on this so that concurrent subscribe and unsubscribe calls cannot
		/// lose a handler while Delegate.Combine or Delegate.Remove builds the new invocation list.
		/// </summary>
		public event dortefen.RewEventHandler ShuXingChange {
			add {
				lock (this) {
					shuXingChange = (dortefen.RewEventHandler)Delegate.Combine (shuXingChange, value);
				}
			}
			remove {
				lock (this) {
					shuXingChange = (dortefen.RewEventHandler)Delegate.Remove (shuXingChange, value);
				}
			}
		}
		/// <summary>
		/// The object that every handler edits in place. The constructor starts it as a fresh
		/// plugownerinfo, and the Ownerinfo setter replaces it wholesale.
		/// </summary>
		private dortefen.plugownerinfo ownerinfo;
		
		/// <summary>
		/// One dialog shared by the three colour swatches; each click seeds it with that swatch's
		/// current colour.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.CheckBox checkBox10;
		private dortefen.updownbutton updownbutton38;
		private dortefen.updownbutton updownbutton39;
		private System.Windows.Forms.GroupBox groupBox18;
		private dortefen.updownbutton updownbutton40;
		private dortefen.updownbutton updownbutton41;
		private System.Windows.Forms.Label label112;
		private System.Windows.Forms.Button button20;
		private System.Windows.Forms.TextBox textBox18;
		private System.Windows.Forms.TextBox textBox19;
		private System.Windows.Forms.Label label113;
		private System.Windows.Forms.CheckBox checkBox39;
		private System.Windows.Forms.Label label114;
		private System.Windows.Forms.Label label115;
		private System.Windows.Forms.Label label116;
		private System.Windows.Forms.GroupBox groupBox19;
		private dortefen.updownbutton updownbutton42;
		private dortefen.updownbutton updownbutton43;
		private System.Windows.Forms.Label label118;
		private System.Windows.Forms.Button button22;
		private System.Windows.Forms.TextBox textBox20;
		private System.Windows.Forms.TextBox textBox21;
		private System.Windows.Forms.Label label119;
		private System.Windows.Forms.CheckBox checkBox40;
		private System.Windows.Forms.Label label120;
		private System.Windows.Forms.Label label121;
		private System.Windows.Forms.Label label122;
		private System.Windows.Forms.GroupBox groupBox20;
		private dortefen.updownbutton updownbutton44;
		private dortefen.updownbutton updownbutton45;
		private System.Windows.Forms.Label label124;
		private System.Windows.Forms.Button button24;
		private System.Windows.Forms.TextBox textBox22;
		private System.Windows.Forms.TextBox textBox23;
		private System.Windows.Forms.Label label125;
		private System.Windows.Forms.CheckBox checkBox41;
		private System.Windows.Forms.Label label126;
		private System.Windows.Forms.Label label127;
		private System.Windows.Forms.Label label128;
		private System.Windows.Forms.Label label130;
		private System.Windows.Forms.CheckBox checkBox42;
		private System.Windows.Forms.CheckBox checkBox43;
		private System.Windows.Forms.Label label131;
		private System.Windows.Forms.Label label132;
		private System.Windows.Forms.Label label133;
		private System.Windows.Forms.Label label134;
		private System.Windows.Forms.Label label135;
		private System.Windows.Forms.ComboBox textBox3;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Label label26;
		private dortefen.updownbutton updownbutton9;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label27;
		/// <summary>
		/// Shared font and alignment panel. Its Tag selects which item the panel's controls edit,
		/// and it starts hidden with Tag 0.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox4;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent runs first so that textBox3 exists before the font list is filled.
		/// Only families with a Regular style are listed, using their name in the neutral language
		/// (GetName(0)). The collection is disposed once the names are copied.
		/// </summary>
		public ownerinfosx() {
			InitializeComponent();
			ownerinfo = new dortefen.plugownerinfo();

			InstalledFontCollection installedFontCollection1 = new InstalledFontCollection();
			foreach(FontFamily myfont in installedFontCollection1.Families)
			{
				if(myfont.IsStyleAvailable(System.Drawing.FontStyle.Regular))
				{
					this.textBox3.Items.Add(myfont.GetName(0));
				}
			}
			installedFontCollection1.Dispose();

}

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
		private void InitializeComponent()
		{
			this.updownbutton38 = new dortefen.updownbutton();
			this.updownbutton39 = new dortefen.updownbutton();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.updownbutton40 = new dortefen.updownbutton();
			this.updownbutton41 = new dortefen.updownbutton();
			this.label112 = new System.Windows.Forms.Label();
			this.button20 = new System.Windows.Forms.Button();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.textBox19 = new System.Windows.Forms.TextBox();
			this.label113 = new System.Windows.Forms.Label();
			this.checkBox39 = new System.Windows.Forms.CheckBox();
			this.label114 = new System.Windows.Forms.Label();
			this.label115 = new System.Windows.Forms.Label();
			this.label116 = new System.Windows.Forms.Label();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.updownbutton42 = new dortefen.updownbutton();
			this.updownbutton43 = new dortefen.updownbutton();
			this.label118 = new System.Windows.Forms.Label();
			this.button22 = new System.Windows.Forms.Button();
			this.textBox20 = new System.Windows.Forms.TextBox();
			this.textBox21 = new System.Windows.Forms.TextBox();
			this.label119 = new System.Windows.Forms.Label();
			this.checkBox40 = new System.Windows.Forms.CheckBox();
			this.label120 = new System.Windows.Forms.Label();
			this.label121 = new System.Windows.Forms.Label();
			this.label122 = new System.Windows.Forms.Label();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.updownbutton44 = new dortefen.updownbutton();
			this.updownbutton45 = new dortefen.updownbutton();
			this.label124 = new System.Windows.Forms.Label();
			this.button24 = new System.Windows.Forms.Button();
			this.textBox22 = new System.Windows.Forms.TextBox();
			this.textBox23 = new System.Windows.Forms.TextBox();
			this.label125 = new System.Windows.Forms.Label();
			this.checkBox41 = new System.Windows.Forms.CheckBox();
			this.label126 = new System.Windows.Forms.Label();
			this.label127 = new System.Windows.Forms.Label();
			this.label128 = new System.Windows.Forms.Label();
			this.label130 = new System.Windows.Forms.Label();
			this.checkBox42 = new System.Windows.Forms.CheckBox();
			this.checkBox43 = new System.Windows.Forms.CheckBox();
			this.label131 = new System.Windows.Forms.Label();
			this.label132 = new System.Windows.Forms.Label();
			this.label133 = new System.Windows.Forms.Label();
			this.label134 = new System.Windows.Forms.Label();
			this.label135 = new System.Windows.Forms.Label();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.textBox3 = new System.Windows.Forms.ComboBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label26 = new System.Windows.Forms.Label();
			this.updownbutton9 = new dortefen.updownbutton();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox18.SuspendLayout();
			this.groupBox19.SuspendLayout();
			this.groupBox20.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// updownbutton38
			// 
			this.updownbutton38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updownbutton38.Changenum = 1;
			this.updownbutton38.Location = new System.Drawing.Point(152, 1);
			this.updownbutton38.Maxnum = 200;
			this.updownbutton38.Minnum = 0;
			this.updownbutton38.Name = "updownbutton38";
			this.updownbutton38.Size = new System.Drawing.Size(70, 21);
			this.updownbutton38.TabIndex = 53;
			this.updownbutton38.Value = 50;
			this.updownbutton38.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton38_ShuXingChange);
			// 
			// updownbutton39
			// 
			this.updownbutton39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updownbutton39.Changenum = 1;
			this.updownbutton39.Location = new System.Drawing.Point(158, 62);
			this.updownbutton39.Maxnum = 10;
			this.updownbutton39.Minnum = 0;
			this.updownbutton39.Name = "updownbutton39";
			this.updownbutton39.Size = new System.Drawing.Size(64, 21);
			this.updownbutton39.TabIndex = 52;
			this.updownbutton39.Value = 1;
			this.updownbutton39.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton39_ShuXingChange);
			// 
			// groupBox18
			// 
			this.groupBox18.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox18.Controls.Add(this.updownbutton40);
			this.groupBox18.Controls.Add(this.updownbutton41);
			this.groupBox18.Controls.Add(this.label112);
			this.groupBox18.Controls.Add(this.button20);
			this.groupBox18.Controls.Add(this.textBox18);
			this.groupBox18.Controls.Add(this.textBox19);
			this.groupBox18.Controls.Add(this.label113);
			this.groupBox18.Controls.Add(this.checkBox39);
			this.groupBox18.Controls.Add(this.label114);
			this.groupBox18.Controls.Add(this.label115);
			this.groupBox18.Controls.Add(this.label116);
			this.groupBox18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox18.Location = new System.Drawing.Point(0, 257);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(227, 86);
			this.groupBox18.TabIndex = 57;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "邮箱...";
			// 
			// updownbutton40
			// 
			this.updownbutton40.Changenum = 1;
			this.updownbutton40.Location = new System.Drawing.Point(43, 18);
			this.updownbutton40.Maxnum = 176;
			this.updownbutton40.Minnum = 0;
			this.updownbutton40.Name = "updownbutton40";
			this.updownbutton40.Size = new System.Drawing.Size(70, 21);
			this.updownbutton40.TabIndex = 13;
			this.updownbutton40.Value = 107;
			this.updownbutton40.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton40_ShuXingChange);
			// 
			// updownbutton41
			// 
			this.updownbutton41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updownbutton41.Changenum = 1;
			this.updownbutton41.Location = new System.Drawing.Point(152, 18);
			this.updownbutton41.Maxnum = 200;
			this.updownbutton41.Minnum = 0;
			this.updownbutton41.Name = "updownbutton41";
			this.updownbutton41.Size = new System.Drawing.Size(70, 21);
			this.updownbutton41.TabIndex = 13;
			this.updownbutton41.Value = 2;
			this.updownbutton41.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton41_ShuXingChange);
			// 
			// label112
			// 
			this.label112.Location = new System.Drawing.Point(4, 45);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(174, 13);
			this.label112.TabIndex = 22;
			this.label112.Text = "字体及对齐方式:";
			// 
			// button20
			// 
			this.button20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button20.Font = new System.Drawing.Font("宋体", 6F);
			this.button20.Location = new System.Drawing.Point(199, 39);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(24, 23);
			this.button20.TabIndex = 24;
			this.button20.Text = "...";
			this.button20.Click += new System.EventHandler(this.button20_Click);
			// 
			// textBox18
			// 
			this.textBox18.Location = new System.Drawing.Point(173, 62);
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(50, 21);
			this.textBox18.TabIndex = 20;
			this.textBox18.Text = "";
			this.textBox18.TextChanged += new System.EventHandler(this.textBox18_TextChanged);
			// 
			// textBox19
			// 
			this.textBox19.Location = new System.Drawing.Point(63, 62);
			this.textBox19.Name = "textBox19";
			this.textBox19.Size = new System.Drawing.Size(50, 21);
			this.textBox19.TabIndex = 20;
			this.textBox19.Text = "";
			this.textBox19.TextChanged += new System.EventHandler(this.textBox19_TextChanged);
			// 
			// label113
			// 
			this.label113.Location = new System.Drawing.Point(4, 66);
			this.label113.Name = "label113";
			this.label113.Size = new System.Drawing.Size(61, 13);
			this.label113.TabIndex = 19;
			this.label113.Text = "前端文本:";
			// 
			// checkBox39
			// 
			this.checkBox39.Checked = true;
			this.checkBox39.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox39.Location = new System.Drawing.Point(78, -2);
			this.checkBox39.Name = "checkBox39";
			this.checkBox39.Size = new System.Drawing.Size(97, 20);
			this.checkBox39.TabIndex = 16;
			this.checkBox39.Text = "显示邮箱";
			this.checkBox39.CheckedChanged += new System.EventHandler(this.checkBox39_CheckedChanged);
			// 
			// label114
			// 
			this.label114.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label114.Location = new System.Drawing.Point(113, 22);
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size(43, 13);
			this.label114.TabIndex = 7;
			this.label114.Text = "Y坐标:";
			// 
			// label115
			// 
			this.label115.Location = new System.Drawing.Point(4, 22);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(43, 13);
			this.label115.TabIndex = 7;
			this.label115.Text = "X坐标:";
			// 
			// label116
			// 
			this.label116.Location = new System.Drawing.Point(114, 66);
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size(61, 13);
			this.label116.TabIndex = 19;
			this.label116.Text = "后端文本:";
			// 
			// groupBox19
			// 
			this.groupBox19.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox19.Controls.Add(this.updownbutton42);
			this.groupBox19.Controls.Add(this.updownbutton43);
			this.groupBox19.Controls.Add(this.label118);
			this.groupBox19.Controls.Add(this.button22);
			this.groupBox19.Controls.Add(this.textBox20);
			this.groupBox19.Controls.Add(this.textBox21);
			this.groupBox19.Controls.Add(this.label119);
			this.groupBox19.Controls.Add(this.checkBox40);
			this.groupBox19.Controls.Add(this.label120);
			this.groupBox19.Controls.Add(this.label121);
			this.groupBox19.Controls.Add(this.label122);
			this.groupBox19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox19.Location = new System.Drawing.Point(0, 171);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(227, 86);
			this.groupBox19.TabIndex = 56;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "电话...";
			// 
			// updownbutton42
			// 
			this.updownbutton42.Changenum = 1;
			this.updownbutton42.Location = new System.Drawing.Point(43, 18);
			this.updownbutton42.Maxnum = 176;
			this.updownbutton42.Minnum = 0;
			this.updownbutton42.Name = "updownbutton42";
			this.updownbutton42.Size = new System.Drawing.Size(70, 21);
			this.updownbutton42.TabIndex = 13;
			this.updownbutton42.Value = 50;
			this.updownbutton42.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton42_ShuXingChange);
			// 
			// updownbutton43
			// 
			this.updownbutton43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updownbutton43.Changenum = 1;
			this.updownbutton43.Location = new System.Drawing.Point(152, 18);
			this.updownbutton43.Maxnum = 200;
			this.updownbutton43.Minnum = 0;
			this.updownbutton43.Name = "updownbutton43";
			this.updownbutton43.Size = new System.Drawing.Size(70, 21);
			this.updownbutton43.TabIndex = 13;
			this.updownbutton43.Value = 2;
			this.updownbutton43.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton43_ShuXingChange);
			// 
			// label118
			// 
			this.label118.Location = new System.Drawing.Point(4, 45);
			this.label118.Name = "label118";
			this.label118.Size = new System.Drawing.Size(181, 13);
			this.label118.TabIndex = 22;
			this.label118.Text = "字体及对齐方式:";
			// 
			// button22
			// 
			this.button22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button22.Font = new System.Drawing.Font("宋体", 6F);
			this.button22.Location = new System.Drawing.Point(199, 39);
			this.button22.Name = "button22";
			this.button22.Size = new System.Drawing.Size(24, 23);
			this.button22.TabIndex = 24;
			this.button22.Text = "...";
			this.button22.Click += new System.EventHandler(this.button22_Click);
			// 
			// textBox20
			// 
			this.textBox20.Location = new System.Drawing.Point(173, 62);
			this.textBox20.Name = "textBox20";
			this.textBox20.Size = new System.Drawing.Size(50, 21);
			this.textBox20.TabIndex = 20;
			this.textBox20.Text = "";
			this.textBox20.TextChanged += new System.EventHandler(this.textBox20_TextChanged);
			// 
			// textBox21
			// 
			this.textBox21.Location = new System.Drawing.Point(63, 62);
			this.textBox21.Name = "textBox21";
			this.textBox21.Size = new System.Drawing.Size(50, 21);
			this.textBox21.TabIndex = 20;
			this.textBox21.Text = "";
			this.textBox21.TextChanged += new System.EventHandler(this.textBox21_TextChanged);
			// 
			// label119
			// 
			this.label119.Location = new System.Drawing.Point(4, 66);
			this.label119.Name = "label119";
			this.label119.Size = new System.Drawing.Size(61, 13);
			this.label119.TabIndex = 19;
			this.label119.Text = "前端文本:";
			// 
			// checkBox40
			// 
			this.checkBox40.Checked = true;
			this.checkBox40.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox40.Location = new System.Drawing.Point(78, -2);
			this.checkBox40.Name = "checkBox40";
			this.checkBox40.Size = new System.Drawing.Size(97, 20);
			this.checkBox40.TabIndex = 16;
			this.checkBox40.Text = "显示电话";
			this.checkBox40.CheckedChanged += new System.EventHandler(this.checkBox40_CheckedChanged);
			// 
			// label120
			// 
			this.label120.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label120.Location = new System.Drawing.Point(113, 22);
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size(43, 13);
			this.label120.TabIndex = 7;
			this.label120.Text = "Y坐标:";
			// 
			// label121
			// 
			this.label121.Location = new System.Drawing.Point(4, 22);
			this.label121.Name = "label121";
			this.label121.Size = new System.Drawing.Size(43, 13);
			this.label121.TabIndex = 7;
			this.label121.Text = "X坐标:";
			// 
			// label122
			// 
			this.label122.Location = new System.Drawing.Point(114, 66);
			this.label122.Name = "label122";
			this.label122.Size = new System.Drawing.Size(61, 13);
			this.label122.TabIndex = 19;
			this.label122.Text = "后端文本:";
			// 
			// groupBox20
			// 
			this.groupBox20.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox20.Controls.Add(this.updownbutton44);
			this.groupBox20.Controls.Add(this.updownbutton45);
			this.groupBox20.Controls.Add(this.label124);
			this.groupBox20.Controls.Add(this.button24);
			this.groupBox20.Controls.Add(this.textBox22);
			this.groupBox20.Controls.Add(this.textBox23);
			this.groupBox20.Controls.Add(this.label125);
			this.groupBox20.Controls.Add(this.checkBox41);
			this.groupBox20.Controls.Add(this.label126);
			this.groupBox20.Controls.Add(this.label127);
			this.groupBox20.Controls.Add(this.label128);
			this.groupBox20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox20.Location = new System.Drawing.Point(0, 85);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(227, 86);
			this.groupBox20.TabIndex = 55;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "姓名...";
			// 
			// updownbutton44
			// 
			this.updownbutton44.Changenum = 1;
			this.updownbutton44.Location = new System.Drawing.Point(43, 18);
			this.updownbutton44.Maxnum = 176;
			this.updownbutton44.Minnum = 0;
			this.updownbutton44.Name = "updownbutton44";
			this.updownbutton44.Size = new System.Drawing.Size(70, 21);
			this.updownbutton44.TabIndex = 13;
			this.updownbutton44.Value = 2;
			this.updownbutton44.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton44_ShuXingChange);
			// 
			// updownbutton45
			// 
			this.updownbutton45.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updownbutton45.Changenum = 1;
			this.updownbutton45.Location = new System.Drawing.Point(152, 18);
			this.updownbutton45.Maxnum = 200;
			this.updownbutton45.Minnum = 0;
			this.updownbutton45.Name = "updownbutton45";
			this.updownbutton45.Size = new System.Drawing.Size(70, 21);
			this.updownbutton45.TabIndex = 13;
			this.updownbutton45.Value = 4;
			this.updownbutton45.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton45_ShuXingChange);
			// 
			// label124
			// 
			this.label124.Location = new System.Drawing.Point(4, 45);
			this.label124.Name = "label124";
			this.label124.Size = new System.Drawing.Size(180, 13);
			this.label124.TabIndex = 22;
			this.label124.Text = "字体及对齐方式:";
			// 
			// button24
			// 
			this.button24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button24.Font = new System.Drawing.Font("宋体", 6F);
			this.button24.Location = new System.Drawing.Point(199, 39);
			this.button24.Name = "button24";
			this.button24.Size = new System.Drawing.Size(24, 23);
			this.button24.TabIndex = 24;
			this.button24.Text = "...";
			this.button24.Click += new System.EventHandler(this.button24_Click);
			// 
			// textBox22
			// 
			this.textBox22.Location = new System.Drawing.Point(173, 62);
			this.textBox22.Name = "textBox22";
			this.textBox22.Size = new System.Drawing.Size(50, 21);
			this.textBox22.TabIndex = 20;
			this.textBox22.Text = "";
			this.textBox22.TextChanged += new System.EventHandler(this.textBox22_TextChanged);
			// 
			// textBox23
			// 
			this.textBox23.Location = new System.Drawing.Point(63, 62);
			this.textBox23.Name = "textBox23";
			this.textBox23.Size = new System.Drawing.Size(50, 21);
			this.textBox23.TabIndex = 20;
			this.textBox23.Text = "";
			this.textBox23.TextChanged += new System.EventHandler(this.textBox23_TextChanged);
			// 
			// label125
			// 
			this.label125.Location = new System.Drawing.Point(4, 66);
			this.label125.Name = "label125";
			this.label125.Size = new System.Drawing.Size(61, 13);
			this.label125.TabIndex = 19;
			this.label125.Text = "前端文本:";
			// 
			// checkBox41
			// 
			this.checkBox41.Checked = true;
			this.checkBox41.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox41.Location = new System.Drawing.Point(78, -2);
			this.checkBox41.Name = "checkBox41";
			this.checkBox41.Size = new System.Drawing.Size(97, 20);
			this.checkBox41.TabIndex = 16;
			this.checkBox41.Text = "显示姓名";
			this.checkBox41.CheckedChanged += new System.EventHandler(this.checkBox41_CheckedChanged);
			// 
			// label126
			// 
			this.label126.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label126.Location = new System.Drawing.Point(113, 22);
			this.label126.Name = "label126";
			this.label126.Size = new System.Drawing.Size(43, 13);
			this.label126.TabIndex = 7;
			this.label126.Text = "Y坐标:";
			// 
			// label127
			// 
			this.label127.Location = new System.Drawing.Point(4, 22);
			this.label127.Name = "label127";
			this.label127.Size = new System.Drawing.Size(43, 13);
			this.label127.TabIndex = 7;
			this.label127.Text = "X坐标:";
			// 
			// label128
			// 
			this.label128.Location = new System.Drawing.Point(114, 66);
			this.label128.Name = "label128";
			this.label128.Size = new System.Drawing.Size(61, 13);
			this.label128.TabIndex = 19;
			this.label128.Text = "后端文本:";
			// 
			// label130
			// 
			this.label130.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label130.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(59)), ((System.Byte)(143)));
			this.label130.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label130.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label130.Location = new System.Drawing.Point(70, 63);
			this.label130.Name = "label130";
			this.label130.Size = new System.Drawing.Size(20, 20);
			this.label130.TabIndex = 48;
			this.label130.Click += new System.EventHandler(this.label130_Click);
			// 
			// checkBox42
			// 
			this.checkBox42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox42.Location = new System.Drawing.Point(115, 42);
			this.checkBox42.Name = "checkBox42";
			this.checkBox42.Size = new System.Drawing.Size(128, 20);
			this.checkBox42.TabIndex = 51;
			this.checkBox42.Text = "使用渐变背景色";
			this.checkBox42.CheckedChanged += new System.EventHandler(this.checkBox42_CheckedChanged);
			// 
			// checkBox43
			// 
			this.checkBox43.Checked = true;
			this.checkBox43.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox43.Location = new System.Drawing.Point(3, 42);
			this.checkBox43.Name = "checkBox43";
			this.checkBox43.Size = new System.Drawing.Size(128, 20);
			this.checkBox43.TabIndex = 50;
			this.checkBox43.Text = "使用透明背景色";
			this.checkBox43.CheckedChanged += new System.EventHandler(this.checkBox43_CheckedChanged);
			// 
			// label131
			// 
			this.label131.Location = new System.Drawing.Point(3, 25);
			this.label131.Name = "label131";
			this.label131.Size = new System.Drawing.Size(80, 13);
			this.label131.TabIndex = 44;
			this.label131.Text = "背景色:";
			// 
			// label132
			// 
			this.label132.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label132.BackColor = System.Drawing.Color.Blue;
			this.label132.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label132.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label132.Location = new System.Drawing.Point(202, 22);
			this.label132.Name = "label132";
			this.label132.Size = new System.Drawing.Size(20, 20);
			this.label132.TabIndex = 49;
			this.label132.Click += new System.EventHandler(this.label132_Click);
			// 
			// label133
			// 
			this.label133.Location = new System.Drawing.Point(3, 4);
			this.label133.Name = "label133";
			this.label133.Size = new System.Drawing.Size(67, 13);
			this.label133.TabIndex = 45;
			this.label133.Text = "插件高度:";
			// 
			// label134
			// 
			this.label134.Location = new System.Drawing.Point(3, 66);
			this.label134.Name = "label134";
			this.label134.Size = new System.Drawing.Size(78, 13);
			this.label134.TabIndex = 46;
			this.label134.Text = "分划线颜色:";
			// 
			// label135
			// 
			this.label135.Location = new System.Drawing.Point(90, 66);
			this.label135.Name = "label135";
			this.label135.Size = new System.Drawing.Size(83, 13);
			this.label135.TabIndex = 47;
			this.label135.Text = "分划线宽度:";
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
			// textBox3
			// 
			this.textBox3.ItemHeight = 12;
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
			this.label28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
			this.groupBox4.Location = new System.Drawing.Point(64, 1);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(158, 124);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Tag = 0;
			this.groupBox4.Text = "字体及对齐方式";
			this.groupBox4.Visible = false;
			// 
			// ownerinfosx
			// 
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.updownbutton38);
			this.Controls.Add(this.updownbutton39);
			this.Controls.Add(this.groupBox18);
			this.Controls.Add(this.groupBox19);
			this.Controls.Add(this.groupBox20);
			this.Controls.Add(this.label130);
			this.Controls.Add(this.checkBox42);
			this.Controls.Add(this.checkBox43);
			this.Controls.Add(this.label131);
			this.Controls.Add(this.label132);
			this.Controls.Add(this.label133);
			this.Controls.Add(this.label134);
			this.Controls.Add(this.label135);
			this.Name = "ownerinfosx";
			this.Size = new System.Drawing.Size(227, 402);
			this.SizeChanged += new System.EventHandler(this.ownerinfosx_SizeChanged);
			this.groupBox18.ResumeLayout(false);
			this.groupBox19.ResumeLayout(false);
			this.groupBox20.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Raises ShuXingChange to all subscribers. Every caller here passes the same code 7, so
		/// subscribers learn only that something in Ownerinfo changed, not what.
		/// </summary>
		protected virtual void OnShuXingChange(RewEventArgs e){
			if(shuXingChange!=null) this.shuXingChange(this, e);
		}
		/// <summary>
		/// Pins the control at 227 by 402, the size set in InitializeComponent, whatever size the
		/// parent assigns; the nested SizeChanged this causes finds the size already correct and
		/// changes nothing.
		/// </summary>
		private void ownerinfosx_SizeChanged(object sender, System.EventArgs e) {
			this.Height=402;
			this.Width=227;
			
		}
		/// <summary>
		/// Lets the user type a font name. The first list entry equal to the text, ignoring case,
		/// becomes the selection, which raises SelectedIndexChanged and stores the name; the box
		/// then shows the list's spelling. Text matching no entry leaves both the selection and the
		/// stored font name unchanged.
		/// </summary>
		private void textBox3_TextChanged(object sender, System.EventArgs e) {
			for(int i=0;i<((System.Windows.Forms.ComboBox)sender).Items.Count;i++)
			{
				if(((System.Windows.Forms.ComboBox)sender).Text.ToLower()==((string)((System.Windows.Forms.ComboBox)sender).Items[i]).ToLower())
				{
					((System.Windows.Forms.ComboBox)sender).SelectedIndex=i;
					break;
				}
			}
		}

		/// <summary>
		/// Stores the chosen font name in the item named by groupBox4.Tag. With Tag 0, meaning no
		/// item has been picked yet, nothing is stored or raised.
		/// </summary>
		private void textBox3_SelectedIndexChanged(object sender, System.EventArgs e) {
			switch((int)this.groupBox4.Tag)
			{
				case 20:
					this.ownerinfo.namefontname=((System.Windows.Forms.ComboBox)sender).Text;
					this.OnShuXingChange(new RewEventArgs(7));
					break;
				case 22:
					this.ownerinfo.phonefontname=((System.Windows.Forms.ComboBox)sender).Text;
					this.OnShuXingChange(new RewEventArgs(7));
					break;
				case 24:
					this.ownerinfo.emailfontname=((System.Windows.Forms.ComboBox)sender).Text;
					this.OnShuXingChange(new RewEventArgs(7));
					break;
			}
		}

		/// <summary>
		/// Bold flag for the item selected by groupBox4.Tag, dispatched the same way as the font
		/// name.
		/// </summary>
		private void checkBox9_CheckedChanged(object sender, System.EventArgs e) {

			switch((int)this.groupBox4.Tag)
				{
					case 20:
						this.ownerinfo.namebold=((System.Windows.Forms.CheckBox)sender).Checked;
						this.OnShuXingChange(new RewEventArgs(7));
						break;
					case 22:
						this.ownerinfo.phonebold=((System.Windows.Forms.CheckBox)sender).Checked;
						this.OnShuXingChange(new RewEventArgs(7));
						break;
					case 24:
						this.ownerinfo.emailbold=((System.Windows.Forms.CheckBox)sender).Checked;
						this.OnShuXingChange(new RewEventArgs(7));
						break;
				}


			
		
		}

		/// <summary>
		/// Only radioButton1 is wired to a handler. Both radio buttons share groupBox4, so checking
		/// radioButton2 unchecks radioButton1 and this handler runs with Checked false. Besides
		/// setting the left flag, it flips the sign of the item's X so the stored position carries
		/// the alignment: an X of 30 becomes -30 when right alignment is picked and returns to 30
		/// when left is picked again, with the magnitude unchanged.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e) {
					switch((int)this.groupBox4.Tag)
					{
						case 20:
							this.ownerinfo.nameleft=((System.Windows.Forms.RadioButton)sender).Checked;
							if(((System.Windows.Forms.RadioButton)sender).Checked)
							{
								this.ownerinfo.namex=Math.Abs(this.ownerinfo.namex);
							}
							else
							{
								this.ownerinfo.namex=-Math.Abs(this.ownerinfo.namex);
							}
							this.OnShuXingChange(new RewEventArgs(7));
							break;
						case 22:
							this.ownerinfo.phoneleft=((System.Windows.Forms.RadioButton)sender).Checked;
							if(((System.Windows.Forms.RadioButton)sender).Checked)
							{
								this.ownerinfo.phonex=Math.Abs(this.ownerinfo.phonex);
							}
							else
							{
								this.ownerinfo.phonex=-Math.Abs(this.ownerinfo.phonex);
							}
							this.OnShuXingChange(new RewEventArgs(7));
							break;
						case 24:
							this.ownerinfo.emailleft=((System.Windows.Forms.RadioButton)sender).Checked;
							if(((System.Windows.Forms.RadioButton)sender).Checked)
							{
								this.ownerinfo.emailx=Math.Abs(this.ownerinfo.emailx);
							}
							else
							{
								this.ownerinfo.emailx=-Math.Abs(this.ownerinfo.emailx);
							}
							this.OnShuXingChange(new RewEventArgs(7));
							break;
					}

			
		
		}

		/// <summary>
		/// Font colour swatch. The dialog is seeded with the current colour, so cancelling writes
		/// the same colour back and raises no BackColorChanged. A new colour triggers
		/// label28_BackColorChanged, which does the storing.
		/// </summary>
		private void label28_Click(object sender, System.EventArgs e) {
			this.colorDialog1.Color = ((System.Windows.Forms.Label)sender).BackColor; 
			this.colorDialog1.ShowDialog(); 
			((System.Windows.Forms.Label)sender).BackColor = this.colorDialog1.Color; 
		}

		/// <summary>
		/// Stores the swatch colour for the item named by groupBox4.Tag. It also runs when a
		/// section button loads a different colour into the swatch, writing that item's own colour
		/// back.
		/// </summary>
		private void label28_BackColorChanged(object sender, System.EventArgs e) {

					switch((int)this.groupBox4.Tag)
					{
						case 20:
							this.ownerinfo.namecolor=((System.Windows.Forms.Label)sender).BackColor;
							this.OnShuXingChange(new RewEventArgs(7));
							break;
						case 22:
							this.ownerinfo.phonecolor=((System.Windows.Forms.Label)sender).BackColor;
							this.OnShuXingChange(new RewEventArgs(7));
							break;
						case 24:
							this.ownerinfo.emailcolor=((System.Windows.Forms.Label)sender).BackColor;
							this.OnShuXingChange(new RewEventArgs(7));
							break;
					}

			
		}

		/// <summary>
		/// Font size for the selected item, limited to 1 to 72 by updownbutton9.
		/// </summary>
		private void updownbutton9_ShuXingChange(object sender, RewEventArgs e) {

				switch((int)this.groupBox4.Tag)
				{
					case 20:
						this.ownerinfo.namefontsize=((updownbutton)sender).Value;
						this.OnShuXingChange(new RewEventArgs(7));
						break;
					case 22:
						this.ownerinfo.phonefontsize=((updownbutton)sender).Value;
						this.OnShuXingChange(new RewEventArgs(7));
						break;
					case 24:
						this.ownerinfo.emailfontsize=((updownbutton)sender).Value;
						this.OnShuXingChange(new RewEventArgs(7));
						break;
				}


			
		}

		/// <summary>
		/// The getter returns the live object that the handlers mutate, not a copy.
		/// </summary>
		public dortefen.plugownerinfo Ownerinfo {
			get {
				return ownerinfo;
			}
			// The new object is stored first, so any change handler that the control assignments
			// below trigger writes into it rather than into the old one. The X controls show only
			// the magnitude: a stored namex of -30 with nameleft false displays 30, and if
			// updownbutton44 reports the change, its handler writes -30 back. Font settings are
			// not loaded here; they reach groupBox4 only when a section button is clicked.
			set {
				this.ownerinfo=value;
				this.updownbutton38.Value=(int)value.Height;
				this.label132.BackColor=value.bgcolor;
				this.checkBox43.Checked=value.Tbg;
				this.checkBox42.Checked=value.Titlebg;
				this.label130.BackColor=value.b_bordercolor;
				this.updownbutton39.Value=(int)value.b_borderWidth;
				this.checkBox41.Checked=value.showname;
				if(value.nameleft)
				{
					this.updownbutton44.Value=(int)value.namex;
				}
				else
				{
					this.updownbutton44.Value=-(int)value.namex;
				}
				this.updownbutton45.Value=(int)value.namey;
				this.textBox23.Text=value.nametext;
				this.textBox22.Text=value.nametext1;

				this.checkBox40.Checked=value.showphone;
				if(value.phoneleft)
				{
					this.updownbutton42.Value=(int)value.phonex;
				}
				else
				{
					this.updownbutton42.Value=-(int)value.phonex;
				}
				this.updownbutton43.Value=(int)value.phoney;
				this.textBox21.Text=value.phonetext;
				this.textBox20.Text=value.phonetext1;

				this.checkBox39.Checked=value.showemail;
				if(value.emailleft)
				{
					this.updownbutton40.Value=(int)value.emailx;
				}
				else
				{
					this.updownbutton40.Value=-(int)value.emailx;
				}
				this.updownbutton41.Value=(int)value.emaily;
				this.textBox19.Text=value.emailtext;
				this.textBox18.Text=value.emailtext1;

			}
		}

		/// <summary>
		/// Opens the font panel for the name item. If the panel was showing another item, it is
		/// hidden first, so the toggle at the end shows it again; clicking the same button twice
		/// hides it. Tag is set before the controls are loaded so that the handlers those loads
		/// trigger write into the name fields, not into the previously selected item's fields.
		/// </summary>
		private void button24_Click(object sender, System.EventArgs e) {
			if((int)this.groupBox4.Tag!=20)
			{
				this.groupBox4.Visible=false;
			}
			this.groupBox4.Tag=20;
			// Top values of 1, 87 and 172 for name, phone and email step by 86, the height of each
			// item's group box.
			this.groupBox4.Top=1;
			this.groupBox4.Left=65;
			this.radioButton1.Enabled=true;
			this.radioButton2.Enabled=true;
			this.radioButton1.Checked=this.ownerinfo.nameleft;
			this.radioButton2.Checked=!this.ownerinfo.nameleft;
			this.textBox3.Text=this.ownerinfo.namefontname;
			this.updownbutton9.Value=(int)this.ownerinfo.namefontsize;
			this.checkBox9.Checked=this.ownerinfo.namebold;
			this.label28.BackColor=this.ownerinfo.namecolor;
			this.groupBox4.Visible=!this.groupBox4.Visible;
		}

		/// <summary>
		/// Same sequence as button24_Click, for the phone item with the panel at Top 87.
		/// </summary>
		private void button22_Click(object sender, System.EventArgs e) {
			if((int)this.groupBox4.Tag!=22)
			{
				this.groupBox4.Visible=false;
			}
			this.groupBox4.Tag=22;
			this.groupBox4.Top=87;
			this.groupBox4.Left=65;
			this.radioButton1.Enabled=true;
			this.radioButton2.Enabled=true;
			this.radioButton1.Checked=this.ownerinfo.phoneleft;
			this.radioButton2.Checked=!this.ownerinfo.phoneleft;
			this.textBox3.Text=this.ownerinfo.phonefontname;
			this.updownbutton9.Value=(int)this.ownerinfo.phonefontsize;
			this.checkBox9.Checked=this.ownerinfo.phonebold;
			this.label28.BackColor=this.ownerinfo.phonecolor;
			this.groupBox4.Visible=!this.groupBox4.Visible;
		}

		/// <summary>
		/// Same sequence for the email item, with the panel at Top 172.
		/// </summary>
		private void button20_Click(object sender, System.EventArgs e) {
			if((int)this.groupBox4.Tag!=24)
			{
				this.groupBox4.Visible=false;
			}
			this.groupBox4.Tag=24;
			this.groupBox4.Top=172;
			this.groupBox4.Left=65;
			this.radioButton1.Enabled=true;
			this.radioButton2.Enabled=true;
			this.radioButton1.Checked=this.ownerinfo.emailleft;
			this.radioButton2.Checked=!this.ownerinfo.emailleft;
			this.textBox3.Text=this.ownerinfo.emailfontname;
			this.updownbutton9.Value=(int)this.ownerinfo.emailfontsize;
			this.checkBox9.Checked=this.ownerinfo.emailbold;
			this.label28.BackColor=this.ownerinfo.emailcolor;
			this.groupBox4.Visible=!this.groupBox4.Visible;
		}

		/// <summary>
		/// Plugin height, limited to 0 to 200 by updownbutton38.
		/// </summary>
		private void updownbutton38_ShuXingChange(object sender, RewEventArgs e) {
			this.ownerinfo.Height=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(7));
}
		/// <summary>
		/// Background swatch. The object and listeners are updated only when the chosen colour
		/// differs, so cancelling or re-picking the same colour raises nothing.
		/// </summary>
		private void label132_Click(object sender, System.EventArgs e) {
			this.colorDialog1.Color = ((System.Windows.Forms.Label)sender).BackColor; 
			this.colorDialog1.ShowDialog(); 
			if(this.colorDialog1.Color != ((System.Windows.Forms.Label)sender).BackColor)
			{
				((System.Windows.Forms.Label)sender).BackColor = this.colorDialog1.Color; 
				this.ownerinfo.bgcolor=((System.Windows.Forms.Label)sender).BackColor;
				this.OnShuXingChange(new RewEventArgs(7));
			}
		}

		/// <summary>
		/// Transparent-background flag, which the designer checks by default.
		/// </summary>
		private void checkBox43_CheckedChanged(object sender, System.EventArgs e) {
			this.ownerinfo.Tbg=((System.Windows.Forms.CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(7));
}

		/// <summary>
		/// Gradient-background flag, stored as Titlebg.
		/// </summary>
		private void checkBox42_CheckedChanged(object sender, System.EventArgs e) {
			this.ownerinfo.Titlebg=((System.Windows.Forms.CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		/// <summary>
		/// Divider colour swatch, using the same change check as the background swatch.
		/// </summary>
		private void label130_Click(object sender, System.EventArgs e) {
			this.colorDialog1.Color = ((System.Windows.Forms.Label)sender).BackColor; 
			this.colorDialog1.ShowDialog(); 
			if(this.colorDialog1.Color != ((System.Windows.Forms.Label)sender).BackColor)
			{
				((System.Windows.Forms.Label)sender).BackColor = this.colorDialog1.Color; 
				this.ownerinfo.b_bordercolor=((System.Windows.Forms.Label)sender).BackColor;
				this.OnShuXingChange(new RewEventArgs(7));
			}
		}

		/// <summary>
		/// Divider width, limited to 0 to 10 by updownbutton39.
		/// </summary>
		private void updownbutton39_ShuXingChange(object sender, RewEventArgs e) {
			this.ownerinfo.b_borderWidth=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		private void checkBox41_CheckedChanged(object sender, System.EventArgs e) {
			this.ownerinfo.showname=((System.Windows.Forms.CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		/// <summary>
		/// Picks the sign from the alignment already stored in nameleft, not from the radio
		/// buttons: a value of 40 stores 40 when the item is left aligned and -40 otherwise.
		/// </summary>
		private void updownbutton44_ShuXingChange(object sender, RewEventArgs e) {
			if(this.ownerinfo.nameleft)
			{
				this.ownerinfo.namex=((updownbutton)sender).Value;
			}
			else
			{
				this.ownerinfo.namex=-((updownbutton)sender).Value;
			}
			this.OnShuXingChange(new RewEventArgs(7));
		}

		/// <summary>
		/// Name Y position, 0 to 200, stored without any sign rule.
		/// </summary>
		private void updownbutton45_ShuXingChange(object sender, RewEventArgs e) {
			this.ownerinfo.namey=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		/// <summary>
		/// Front text of the name item. Every keystroke updates the object and raises the event.
		/// </summary>
		private void textBox23_TextChanged(object sender, System.EventArgs e) {
			this.ownerinfo.nametext=((System.Windows.Forms.TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		private void textBox22_TextChanged(object sender, System.EventArgs e) {
			this.ownerinfo.nametext1=((System.Windows.Forms.TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		private void checkBox40_CheckedChanged(object sender, System.EventArgs e) {
			this.ownerinfo.showphone=((System.Windows.Forms.CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		/// <summary>
		/// Phone X, using the same sign rule as the name X, driven by phoneleft.
		/// </summary>
		private void updownbutton42_ShuXingChange(object sender, RewEventArgs e) {
			if(this.ownerinfo.phoneleft)
			{
				this.ownerinfo.phonex=((updownbutton)sender).Value;
			}
			else
			{
				this.ownerinfo.phonex=-((updownbutton)sender).Value;
			}
			this.OnShuXingChange(new RewEventArgs(7));
		}

		private void updownbutton43_ShuXingChange(object sender, RewEventArgs e) {
			this.ownerinfo.phoney=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		private void textBox21_TextChanged(object sender, System.EventArgs e) {
			this.ownerinfo.phonetext=((System.Windows.Forms.TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		private void textBox20_TextChanged(object sender, System.EventArgs e) {
			this.ownerinfo.phonetext1=((System.Windows.Forms.TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		private void checkBox39_CheckedChanged(object sender, System.EventArgs e) {
			this.ownerinfo.showemail=((System.Windows.Forms.CheckBox)sender).Checked;
			this.OnShuXingChange(new RewEventArgs(7));
}

		/// <summary>
		/// Email X, using the same sign rule, driven by emailleft.
		/// </summary>
		private void updownbutton40_ShuXingChange(object sender, RewEventArgs e) {
			if(this.ownerinfo.emailleft)
			{
				this.ownerinfo.emailx=((updownbutton)sender).Value;
			}
			else
			{
				this.ownerinfo.emailx=-((updownbutton)sender).Value;
			}
			this.OnShuXingChange(new RewEventArgs(7));

		}

		private void updownbutton41_ShuXingChange(object sender, RewEventArgs e) {
			this.ownerinfo.emaily=((updownbutton)sender).Value;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		private void textBox19_TextChanged(object sender, System.EventArgs e) {
			this.ownerinfo.emailtext=((System.Windows.Forms.TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(7));
		}

		/// <summary>
		/// Back text of the email item, updated on every keystroke like the other text boxes.
		/// </summary>
		private void textBox18_TextChanged(object sender, System.EventArgs e) {
			this.ownerinfo.emailtext1=((System.Windows.Forms.TextBox)sender).Text;
			this.OnShuXingChange(new RewEventArgs(7));
		}
	}
}
