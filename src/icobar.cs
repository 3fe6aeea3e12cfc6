/*
 * Draws a 176-pixel-wide, 20-pixel-high title strip onto a caller's Graphics at a given vertical
 * offset and reports where the next strip begins. DrawIcon reads every colour and flag from the
 * plugico held in icobar1. It picks a background, draws a fixed figure of short lines near the
 * right edge and adds an optional bottom border band. It then returns y advanced past the strip,
 * or unchanged if the strip was skipped.
 */
namespace dortefen
{
////////////////////////////////////////////////////////////////////////////////
// Imports
////////////////////////////////////////////////////////////////////////////////
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;


public class icobar : System.ComponentModel.Component 
{
   public plugico icobar1;

   private System.ComponentModel.Container components = null;

   /// <summary>
   /// Adding the component to the container lets that container dispose it along with its siblings.
   /// </summary>
   public icobar(System.ComponentModel.IContainer container) 
   {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
   }

   public icobar() 
   {
      InitializeComponent();
   }

   /// 
   /// Clean up any resources being used.
   /// 
   protected override void Dispose( bool disposing )
   {
      // Only the Container built in InitializeComponent is released here; icobar1 is created
      // outside it and is not disposed by this call.
      if( disposing ) {
         if (components != null) {
            components.Dispose();
         }
      }
      base.Dispose( disposing );
   }

   private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.icobar1 = new plugico();
   }

   /// <summary>
   /// A caller can stack strips by passing the returned y into the next draw call. The result is y
   /// + 20 when drawn, or y unchanged when skipped.
   /// </summary>
   public long DrawIcon(System.Drawing.Graphics l, long y, System.Boolean SelPlug, System.Drawing.Bitmap b)
   {
      System.Drawing.Drawing2D.LinearGradientBrush mybrush;
      System.Drawing.SolidBrush brush = new SolidBrush(Color.FromArgb(255, icobar1.bgcolor));
      Pen pen1;

      pen1 = new Pen(Color.FromArgb(255, icobar1.b_bordercolor), 1);
      mybrush = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, icobar1.leftcolor), Color.FromArgb(255, icobar1.rightcolor));
      // An unselected strip is skipped once y reaches 200; a selected strip is always drawn.
      if (SelPlug ||y<200)
      {
         // A selected strip that would cross 200 restarts at the top: y = 190 gives 210, so y
         // becomes 0 and b is repainted over the whole area first.
         if ((y + 20)>200 && SelPlug)
         {
            y = 0;
            if (b != null)
               l.DrawImage(b, 0, 0, b.Width, b.Height);
         }

         RectangleF r1 = new RectangleF(0, y, 176, 20);
         // The clip limits all following drawing to this strip and is still in effect on the
         // Graphics after the method returns.
         l.SetClip(r1);

         // When Tbg is set, nothing is painted, so whatever is already beneath shows through.
         if (icobar1.Titlebg)
            l.FillRectangle(mybrush, 0, y, 176, 20);
         else 
            if (icobar1.Tbg)
         {
         }
         else
            l.FillRectangle(brush, 0, y, 176, 20);

         pen1.Color = Color.FromArgb(255, icobar1.fgcolor);
         l.DrawLine(pen1, 128, y + 7, 131, y + 7);
         l.DrawLine(pen1, 128, y + 14, 133, y + 14);
         // The first two strokes use width 1; every stroke from here on uses width 2.
         pen1.Width = 2;
         l.DrawLine(pen1, 131, y + 6, 131, y + 14);
         l.DrawLine(pen1, 142, y + 6, 148, y + 6);
         l.DrawLine(pen1, 143, y + 7, 143, y + 9);
         l.DrawLine(pen1, 141, y + 8, 141, y + 13);
         l.DrawLine(pen1, 143, y + 12, 143, y + 16);
         l.DrawLine(pen1, 142, y + 15, 156, y + 15);
         l.DrawLine(pen1, 149, y + 3, 156, y + 10);
         l.DrawLine(pen1, 156, y + 3, 149, y + 10);
         l.DrawLine(pen1, 158, y + 4, 168, y + 4);
         l.DrawLine(pen1, 158, y + 4, 163, y + 9);
         l.DrawLine(pen1, 167, y + 4, 163, y + 8);
         l.DrawLine(pen1, 163, y + 9, 163, y + 14);
         l.DrawLine(pen1, 163, y + 16, 163, y + 18);
         l.DrawLine(pen1, 166, y + 13, 166, y + 18);
         l.DrawLine(pen1, 169, y + 9, 169, y + 18);
         l.DrawLine(pen1, 172, y + 5, 172, y + 18);

         if(icobar1.b_borderWidth>0)
         {
            brush.Color=Color.FromArgb(255, icobar1.b_bordercolor);
            // The band hugs the strip's bottom edge: with a width of 3 it covers rows y+17 through
            // y+19.
            l.FillRectangle(brush, 0, y+20-icobar1.b_borderWidth, 176, icobar1.b_borderWidth);
         }


         y = y + 20;
      }

      mybrush.Dispose();
      pen1.Dispose();
      brush.Dispose();
      return y;
   }

}
}
