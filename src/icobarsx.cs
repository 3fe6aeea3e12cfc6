/*
 * Edits the visual settings of a plugico through a panel of fixed size that holds three colour
 * swatches, two check boxes and a width spinner. Assigning IcoBar loads the object's values into
 * the controls. Each control's change handler then writes its value back into that same object and
 * raises ShuXingChange with argument 1. Clicking a swatch opens colorDialog1, and the swatch's
 * BackColorChanged handler passes the result on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dortefen
{
	/// <summary>
	/// 图标栏的属性面板：编辑写回 IcoBar 中的 plugico 后引发 ShuXingChange。
	/// </summary>
	public class icobarsx : System.Windows.Forms.UserControl
	{
		public event RewEventHandler ShuXingChange;
		/// <summary>
		/// The constructor's instance only gives the handlers a target until IcoBar is assigned.
		/// The setter replaces this reference and does not copy into the old object.
		/// </summary>
		private plugico icobar;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// label2, label4 and label6 act as colour swatches: each one's BackColor is the value it
		/// edits.
		/// </summary>
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private dortefen.updownbutton updownbutton1;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public icobarsx()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			icobar = new plugico();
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.updownbutton1 = new dortefen.updownbutton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Size = new System.Drawing.Size(140, 17);
			this.label1.Text = "背景色:";
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Location = new System.Drawing.Point(202, 3);
			this.label2.Size = new System.Drawing.Size(20, 20);
			this.label2.Click += new System.EventHandler(this.colorLabel_Click);
			this.label2.BackColorChanged += new System.EventHandler(this.label2_BackColorChanged);
			this.label2.Name = "label2";
			// 
			// checkBox1
			// 
			this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox1.Location = new System.Drawing.Point(3, 26);
			this.checkBox1.Size = new System.Drawing.Size(200, 20);
			this.checkBox1.Text = "使用透明背景色";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.Name = "checkBox1";
			// 
			// checkBox2
			// 
			this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox2.Location = new System.Drawing.Point(3, 49);
			this.checkBox2.Size = new System.Drawing.Size(200, 20);
			this.checkBox2.Text = "使用渐变背景色";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			this.checkBox2.Name = "checkBox2";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(3, 75);
			this.label3.Size = new System.Drawing.Size(140, 17);
			this.label3.Text = "图标颜色:";
			this.label3.Name = "label3";
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(202, 72);
			this.label4.Size = new System.Drawing.Size(20, 20);
			this.label4.Click += new System.EventHandler(this.colorLabel_Click);
			this.label4.BackColorChanged += new System.EventHandler(this.label4_BackColorChanged);
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(3, 98);
			this.label5.Size = new System.Drawing.Size(140, 17);
			this.label5.Text = "分划线颜色:";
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
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(3, 121);
			this.label7.Size = new System.Drawing.Size(140, 17);
			this.label7.Text = "分划线宽度:";
			this.label7.Name = "label7";
			// 
			// updownbutton1
			// 
			this.updownbutton1.Changenum = 1;
			this.updownbutton1.Location = new System.Drawing.Point(152, 118);
			this.updownbutton1.Maxnum = 10;
			this.updownbutton1.Minnum = 0;
			this.updownbutton1.Size = new System.Drawing.Size(70, 21);
			this.updownbutton1.Value = 0;
			this.updownbutton1.ShuXingChange += new dortefen.RewEventHandler(this.updownbutton1_ShuXingChange);
			this.updownbutton1.Name = "updownbutton1";
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.FullOpen = true;
			// 
			// icobarsx
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1,
				this.label2,
				this.checkBox1,
				this.checkBox2,
				this.label3,
				this.label4,
				this.label5,
				this.label6,
				this.label7,
				this.updownbutton1});
			this.Name = "icobarsx";
			this.Size = new System.Drawing.Size(227, 402);
			this.Resize += new System.EventHandler(this.icobarsx_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		protected virtual void OnShuXingChange(RewEventArgs e)
		{
			// The event field is null when there are no subscribers, so it is checked before the
			// call.
			if( ShuXingChange != null )
				ShuXingChange(this, e);
		}

		/// <summary>
		/// Pins the panel at 227 by 402. The nested Resize raised by these assignments finds the
		/// size already set and stops there.
		/// </summary>
		private void icobarsx_Resize(object sender, System.EventArgs e)
		{
			Height = 402;
			Width = 227;
		}

		public plugico IcoBar
		{
			get
			{
				return icobar;
			}
			set
			{
				// The field is set before the controls so that the handlers fired by the
				// assignments below write into the new object, not the previous one. A control
				// whose value already matches raises no change event, so the setter may raise
				// ShuXingChange several times or not at all. A null value throws on the first read
				// below.
				icobar = value;

				label2.BackColor = value.bgcolor;
				checkBox1.Checked = value.Tbg;
				checkBox2.Checked = value.Titlebg;
				label4.BackColor = value.fgcolor;
				label6.BackColor = value.b_bordercolor;
				updownbutton1.Value = (int)value.b_borderWidth;
			}
		}

		private void colorLabel_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = ((Label)sender).BackColor;
			// The colour's handler writes it back when BackColor really changes.
			if(colorDialog1.ShowDialog() == DialogResult.OK)
				((Label)sender).BackColor = colorDialog1.Color;
		}

		private void label2_BackColorChanged(object sender, System.EventArgs e)
		{
			// Each handler here follows one pattern: copy the control's value into one field of
			// icobar, then notify the listeners.
			icobar.bgcolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(1));
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			icobar.Tbg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(1));
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			icobar.Titlebg = ((CheckBox)sender).Checked;
			OnShuXingChange(new RewEventArgs(1));
		}

		private void label4_BackColorChanged(object sender, System.EventArgs e)
		{
			icobar.fgcolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(1));
		}

		private void label6_BackColorChanged(object sender, System.EventArgs e)
		{
			icobar.b_bordercolor = ((Label)sender).BackColor;
			OnShuXingChange(new RewEventArgs(1));
		}

		private void updownbutton1_ShuXingChange(object sender, RewEventArgs e)
		{
			icobar.b_borderWidth = ((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(1));
		}
	}
}
