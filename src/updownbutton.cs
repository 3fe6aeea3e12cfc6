/*
 * A numeric spin control that keeps one integer in step across a text box, a vertical scrollbar
 * that runs inverted, a second scrollbar and a trackbar that stays hidden until needed. The
 * logical value lives in vScrollBar2 and trackBar1, while vScrollBar1 holds it mirrored as Maximum
 * - value + Minimum, so that its up arrow raises the number. The scroll handlers and the Value
 * setter write textBox1.Text, and its TextChanged handler parses the text, caps it at Maximum,
 * resyncs all bars and raises ShuXingChange. The control stays one text row tall except while the
 * trackbar is open.
 */
namespace dortefen
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class updownbutton : System.Windows.Forms.UserControl
  {
		
    private System.ComponentModel.Container components = null;

    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.VScrollBar vScrollBar1;
    private System.Windows.Forms.TrackBar trackBar1;
    private System.Windows.Forms.VScrollBar vScrollBar2;
    /// <summary>
    /// When true, it stops updownbutton_SizeChanged from snapping the height back to 21, so the
    /// height can change deliberately.
    /// </summary>
    private bool linbiao;
    private System.Windows.Forms.TextBox textBox2;

    public event RewEventHandler ShuXingChange;
    public updownbutton()
    {
      InitializeComponent();
      this.linbiao = false;
    }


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


    private void InitializeComponent()
    {
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
      this.trackBar1 = new System.Windows.Forms.TrackBar();
      this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
      this.textBox2 = new System.Windows.Forms.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
      base.SuspendLayout();
      // 
      // textBox1
      // 
      this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.textBox1.Location = new System.Drawing.Point(0, 0);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(151, 21);
      this.textBox1.TabIndex = 0;
      this.textBox1.Text = "0";
      this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
      // 
      // vScrollBar1
      // 
      this.vScrollBar1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.vScrollBar1.Location = new System.Drawing.Point(116, 1);
      this.vScrollBar1.Name = "vScrollBar1";
      this.vScrollBar1.Size = new System.Drawing.Size(15, 18);
      this.vScrollBar1.TabIndex = 1;
      this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
      // 
      // trackBar1
      // 
      this.trackBar1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.trackBar1.Location = new System.Drawing.Point(-7, 20);
      this.trackBar1.Maximum = 200;
      this.trackBar1.Name = "trackBar1";
      this.trackBar1.Size = new System.Drawing.Size(162, 45);
      this.trackBar1.TabIndex = 3;
      this.trackBar1.TickFrequency = 10;
      this.trackBar1.Visible = false;
      this.trackBar1.Leave += new System.EventHandler(this.trackBar1_Leave);
      this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
      this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
      // 
      // vScrollBar2
      // 
      this.vScrollBar2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.vScrollBar2.Location = new System.Drawing.Point(131, -48);
      this.vScrollBar2.Name = "vScrollBar2";
      this.vScrollBar2.Size = new System.Drawing.Size(17, 66);
      this.vScrollBar2.TabIndex = 4;
      this.vScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar2_Scroll);
      // 
      // textBox2
      // 
      this.textBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.textBox2.Location = new System.Drawing.Point(93, -20);
      this.textBox2.Name = "textBox2";
      this.textBox2.Size = new System.Drawing.Size(59, 21);
      this.textBox2.TabIndex = 5;
      this.textBox2.Text = "textBox2";
      // 
      // updownbutton
      // 
      this.Controls.Add(this.textBox2);
      this.Controls.Add(this.vScrollBar2);
      this.Controls.Add(this.vScrollBar1);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.trackBar1);
      this.Name = "updownbutton";
      this.Size = new System.Drawing.Size(151, 86);
      this.SizeChanged += new System.EventHandler(this.updownbutton_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
      this.ResumeLayout(false);
    }
		
    public int Value
    {
      get
      {
        return this.vScrollBar2.Value;
      }
      set
      {
        if(value > this.vScrollBar1.Maximum)
        {
          value = this.vScrollBar1.Maximum;
        }

        if(value < this.vScrollBar1.Minimum)
        {
          value = this.vScrollBar1.Minimum;
        }

        // Mirror example: with Minimum 0, Maximum 200 and value 50, vScrollBar1 gets 200 - 50 + 0
        // = 150.
        this.vScrollBar1.Value = this.vScrollBar1.Maximum - value + this.vScrollBar1.Minimum;
        this.vScrollBar2.Value = value;
        this.trackBar1.Value = value;
        this.textBox1.Text = value.ToString();
      }
    }

    public int Maxnum
    {
      get
      {
        return this.vScrollBar1.Maximum;
      }
      set
      {
        this.vScrollBar1.Maximum = value;
        // This puts vScrollBar1 at its maximum, which in mirrored terms is the lowest value.
        this.vScrollBar1.Value = value;
        this.vScrollBar2.Maximum = value;
        this.trackBar1.Maximum = value;
        // This gives ten tick intervals, so a maximum of 200 gives ticks every 20.
        this.trackBar1.TickFrequency = value / 10;
      }
    }

    public int Minnum
    {
      get
      {
        return this.vScrollBar1.Minimum;
      }
      set
      {
        this.vScrollBar1.Minimum = value;
        // Like Maxnum, this resets vScrollBar1 to its maximum, which is the mirrored lowest value.
        this.vScrollBar1.Value = this.vScrollBar1.Maximum;
        this.vScrollBar2.Minimum = value;
        this.trackBar1.Minimum = value;
      }
    }

    /// <summary>
    /// SmallChange and LargeChange get one step size, so arrows and page clicks move by the same
    /// amount.
    /// </summary>
    public int Changenum
    {
      get
      {
        return this.vScrollBar1.SmallChange;
      }
      set
      {
        this.vScrollBar1.SmallChange = value;
        this.vScrollBar2.SmallChange = value;
        this.trackBar1.SmallChange = value;
        this.vScrollBar1.LargeChange = value;
        this.vScrollBar2.LargeChange = value;
        this.trackBar1.LargeChange = value;
      }
    }

    private void updownbutton_SizeChanged(object sender, System.EventArgs e)
    {
      if(!this.linbiao)
      {
        this.Height = 21;
      }
    }

    /// <summary>
    /// The flag is raised around the resize so the SizeChanged handler lets the height through.
    /// </summary>
    private void trackBar1_Leave(object sender, System.EventArgs e)
    {
      this.linbiao = true;
      this.trackBar1.Visible = false;
      this.Height = 21;
      this.linbiao = false;
    }

    /// <summary>
    /// The control grows to 56 so the hidden trackbar fits below the text box, and the trackbar
    /// takes focus so that leaving it collapses the control again.
    /// </summary>
    private void vScrollBar2_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
    {
      this.linbiao = true;
      this.Height = 56;
      this.trackBar1.Visible = true;
      this.trackBar1.Focus();
      this.linbiao = false;
    }

    private void textBox1_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
				// Parsing and reformatting normalises the text, so "007" becomes "7".
				this.textBox1.Text = long.Parse(this.textBox1.Text).ToString();
        if(long.Parse(this.textBox1.Text) > this.vScrollBar1.Maximum)
        {
          this.textBox1.Text = this.vScrollBar1.Maximum.ToString();
        }
        // The same mirroring as the Value setter is used here, so the bars agree with the typed
        // number.
        this.vScrollBar1.Value = this.vScrollBar1.Maximum - int.Parse(this.textBox1.Text) + this.vScrollBar1.Minimum;
        this.vScrollBar2.Value = int.Parse(this.textBox1.Text);
        this.trackBar1.Value = int.Parse(this.textBox1.Text);
        this.OnShuXingChange(new RewEventArgs(this.vScrollBar2.Value));
      }
      catch(Exception ea)
      {
        // Any failure, such as non-numeric text or a value the bars reject, resets the text to
        // Minimum, and that change runs this handler again.
        this.textBox1.Text = this.vScrollBar1.Minimum.ToString();
				ea.ToString();
      }
    }

    /// <summary>
    /// The scrollbar's position is converted back from the mirrored form before it is copied to the
    /// other controls.
    /// </summary>
    private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
    {
      this.vScrollBar2.Value = this.vScrollBar1.Maximum - this.vScrollBar1.Value + this.vScrollBar1.Minimum;
      this.trackBar1.Value = this.vScrollBar1.Maximum - this.vScrollBar1.Value + this.vScrollBar1.Minimum;
      this.textBox1.Text = this.trackBar1.Value.ToString();
    }
    protected virtual void OnShuXingChange(RewEventArgs e)
    {
      if(ShuXingChange!=null)
      {
        ShuXingChange(this, e);
      }
    }

    private void trackBar1_Scroll(object sender, System.EventArgs e)
    {
      this.vScrollBar1.Value = this.vScrollBar1.Maximum - this.trackBar1.Value + this.vScrollBar1.Minimum;
      this.vScrollBar2.Value = this.trackBar1.Value;
      this.textBox1.Text = this.trackBar1.Value.ToString();
    }

    private void trackBar1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      this.trackBar1.Visible = false;
    }
  }
}
