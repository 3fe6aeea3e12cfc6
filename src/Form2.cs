/*
 * A borderless, centered window kept off the taskbar, holding two public labels so that other code
 * can set the two lines of text it shows.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OpenNETCF.Desktop.Communication;
namespace dortefen
{
	public class Form2 : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.Label label2;
		public Form2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer code here never assigns components, so it stays null and only the base
			// disposal runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(7, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(274, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "正在传送：";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(274, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "正在传送：";
			// 
			// Form2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(289, 59);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "传送文件";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
