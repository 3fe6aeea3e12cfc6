/*
 * Edits four fields of a pluguser object: height through the up-down control, and clsid, name and
 * xml through text boxes. Each edit writes straight into the held object and raises ShuXingChange
 * with code 10, so a listener can refresh from User.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace dortefen.插件属性控件
{
	public class usersx : System.Windows.Forms.UserControl
	{
		protected virtual void OnShuXingChange(RewEventArgs e) 
		{
			if (this.ShuXingChange != null)
			{
				ShuXingChange(this, e);
			}
		}
		public event RewEventHandler ShuXingChange;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox textBox11;
		private updownbutton updownbutton26;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox2;
		/// <summary>
		/// Handlers are attached in InitializeComponent after the initial values are set, so none
		/// fire before user is assigned here.
		/// </summary>
		public usersx()
		{
			InitializeComponent();
			this.user=new pluguser();
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.updownbutton26 = new dortefen.updownbutton();
			this.label72 = new System.Windows.Forms.Label();
			this.label73 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(58, 22);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(164, 21);
			this.textBox11.TabIndex = 29;
			this.textBox11.Text = "";
			this.textBox11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
			// 
			// updownbutton26
			// 
			this.updownbutton26.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.updownbutton26.Changenum = 1;
			this.updownbutton26.Location = new System.Drawing.Point(152, 1);
			this.updownbutton26.Maxnum = 200;
			this.updownbutton26.Minnum = 0;
			this.updownbutton26.Name = "updownbutton26";
			this.updownbutton26.Size = new System.Drawing.Size(70, 21);
			this.updownbutton26.TabIndex = 30;
			this.updownbutton26.Value = 20;
			this.updownbutton26.ShuXingChange += new RewEventHandler(this.updownbutton26_ShuXingChange);
			// 
			// label72
			// 
			this.label72.Location = new System.Drawing.Point(3, 26);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(80, 13);
			this.label72.TabIndex = 27;
			this.label72.Text = "插件标识:";
			// 
			// label73
			// 
			this.label73.Location = new System.Drawing.Point(3, 4);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(67, 13);
			this.label73.TabIndex = 28;
			this.label73.Text = "插件高度:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(58, 44);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(164, 21);
			this.textBox1.TabIndex = 29;
			this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 13);
			this.label1.TabIndex = 27;
			this.label1.Text = "插件名称:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 68);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 27;
			this.label2.Text = "插件XML标识:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(2, 86);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(220, 310);
			this.textBox2.TabIndex = 29;
			this.textBox2.Text = "";
			this.textBox2.WordWrap = false;
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
			// 
			// usersx
			// 
			this.Controls.Add(this.textBox11);
			this.Controls.Add(this.updownbutton26);
			this.Controls.Add(this.label72);
			this.Controls.Add(this.label73);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox2);
			this.Name = "usersx";
			this.Size = new System.Drawing.Size(227, 402);
			this.SizeChanged += new System.EventHandler(this.user_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion
		private pluguser user;
		/// <summary>
		/// Forces the control back to 227 by 402 after any resize; the nested SizeChanged calls see
		/// unchanged values, so the resizing stops.
		/// </summary>
		private void user_SizeChanged(object sender, System.EventArgs e)
		{
			this.Height=402;
			this.Width=227;
		}
		
		public pluguser User
		{
			get
			{
				return this.user;
			}
			set
			{
				// The object is swapped first, so any TextChanged handlers triggered by the
				// assignments below write into the new object before raising ShuXingChange.
				this.user=value;
				this.updownbutton26.Value=(int)value.height;
				this.textBox11.Text=value.clsid;
				this.textBox1.Text=value.name;
				this.textBox2.Text=value.xml;
			}
		}
		private void updownbutton26_ShuXingChange(object sender, RewEventArgs e)
		{
			this.user.height=((updownbutton)sender).Value;
			OnShuXingChange(new RewEventArgs(10));
		}

		private void textBox11_TextChanged(object sender, System.EventArgs e)
		{
			this.user.clsid=((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(10));
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			this.user.name=((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(10));
		}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
			this.user.xml=((TextBox)sender).Text;
			OnShuXingChange(new RewEventArgs(10));
		}
	}
}
