/*
 * Draws a missed-call strip of configurable height onto a caller's Graphics and returns the offset
 * for the next strip. DrawMissCalls takes its settings from the plugmisscalls in misscalls1 and
 * its paddings from a plugdef. It follows the same layering as the other strip drawers: an
 * optional wrap to the top, a background or selection image, a selection overlay, one text line
 * and a bottom border band.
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


public class misscalls : System.ComponentModel.Component 
{
   public plugmisscalls misscalls1;

   private System.ComponentModel.Container components = null;

   /// <summary>
   /// Registering the component with the container lets that container dispose it.
   /// </summary>
   public misscalls(System.ComponentModel.IContainer container) 
   {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
   }

   public misscalls() 
   {
      InitializeComponent();
   }

   /// 
   /// Clean up any resources being used.
   /// 
   protected override void Dispose( bool disposing )
   {
      if( disposing ) {
         if (components != null) {
            components.Dispose();
         }
      }
      base.Dispose( disposing );
   }

   private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.misscalls1 = new plugmisscalls();
   }

   /// <summary>
   /// The result is y + misscalls1.Height when drawn, or y unchanged when skipped. def provides the
   /// paddings used to place the text.
   /// </summary>
   public long DrawMissCalls(System.Drawing.Graphics l, long y, System.Boolean SelPlug, System.Drawing.Bitmap b, plugdef def)
   {
      System.Drawing.Drawing2D.LinearGradientBrush mybrush;
      System.Drawing.SolidBrush brush = new SolidBrush(Color.FromArgb(255, misscalls1.bgcolor));
      Pen pen1;

      pen1 = new Pen(Color.FromArgb(255, misscalls1.b_bordercolor), 1);
      mybrush = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, misscalls1.leftcolor), Color.FromArgb(255, misscalls1.rightcolor));

      // The selected strip is always drawn. Otherwise it is drawn only when nocallshow is set and
      // y is below 200; with nocallshow false and no selection, it is skipped and y is returned
      // unchanged.
      if ((misscalls1.nocallshow || SelPlug) && (SelPlug || y<200))
      {
         // A selected strip that would cross 200 wraps to y = 0 after b is repainted.
         if ((y + misscalls1.Height)>200 && SelPlug)
         {
            y = 0;
            if (b != null)
               l.DrawImage(b, 0, 0, b.Width, b.Height);
         }

         RectangleF r1 = new RectangleF(0, y, 176, misscalls1.Height);
         l.SetClip(r1);

         // The selection bitmap takes the place of the normal background when this strip is
         // selected.
         if (SelPlug && misscalls1.SelBmp!=null)
         {
            r1.X=0; r1.Y=0; r1.Width=176; r1.Height=misscalls1.Height;
            l.DrawImage(misscalls1.SelBmp, 0, y, misscalls1.SelBmp.Width, misscalls1.SelBmp.Height);
         }
         else
         if (misscalls1.Titlebg)
         {
            mybrush.LinearColors[0]=Color.FromArgb(255, misscalls1.leftcolor);
            mybrush.LinearColors[1]=Color.FromArgb(255, misscalls1.rightcolor);
            l.FillRectangle(mybrush, 0, y, 176, misscalls1.Height);
         }
         else
         if (misscalls1.Tbg)
         {
         }
         else
         {
            brush.Color=Color.FromArgb(255, misscalls1.bgcolor);
            l.FillRectangle(brush, 0, y, 176, misscalls1.Height);
         }

         // Unless SelTbg is set, the selected strip gets a solid SelBgcolor fill on top of its
         // background.
         if (SelPlug && misscalls1.SelTbg == false)
         {
            brush.Color=Color.FromArgb(255, misscalls1.SelBgcolor);
            l.FillRectangle(brush, 0, y, 176, misscalls1.Height);
         }

         if (misscalls1.showmiss)
         {
            System.Drawing.Font MyFont;
            System.Drawing.FontStyle MyStyle;
            StringFormat sf = new StringFormat();
            if (SelPlug)
            {
               if (misscalls1.missboldsel) MyStyle= FontStyle.Bold; else MyStyle= FontStyle.Regular;
               // The pixel font size is the configured size minus 2, with separate settings for
               // the selected and normal states.
               MyFont = new Font(misscalls1.missfontnamesel, misscalls1.missfontsizesel-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
               brush.Color=Color.FromArgb(255, misscalls1.misscolorsel);
            }
            else
            {
               if (misscalls1.missbold) MyStyle= FontStyle.Bold; else MyStyle= FontStyle.Regular;
               MyFont = new Font(misscalls1.missfontname, misscalls1.missfontsize-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
               brush.Color=Color.FromArgb(255, misscalls1.misscolor);
            }
            if (!misscalls1.missleft)
            {
               sf.Alignment = StringAlignment.Far;
               // The fixed "1" sits between misstext and misstext1. Far alignment anchors the
               // right end at 176 - paddRight + 3 + missx.
               l.DrawString(misscalls1.misstext+"1"+misscalls1.misstext1, MyFont, brush, 176-def.paddRight+3+misscalls1.missx, y+def.paddTop+1+misscalls1.missy, sf);
            }
            else
            {
               l.DrawString(misscalls1.misstext+"1"+misscalls1.misstext1, MyFont, brush, def.paddLeft-3+misscalls1.missx, y+def.paddTop+1+misscalls1.missy);
            }
            sf.Dispose();
            MyFont.Dispose();
         }

         if(misscalls1.b_borderWidth>0)
         {
            brush.Color=Color.FromArgb(255, misscalls1.b_bordercolor);
            // This draws a band of b_borderWidth rows along the strip's bottom edge.
            l.FillRectangle(brush, 0, y+misscalls1.Height-misscalls1.b_borderWidth, 176, misscalls1.b_borderWidth);
         }

         y = y + misscalls1.Height;
      }

      mybrush.Dispose();
      pen1.Dispose();
      brush.Dispose();
      return y;
   }

}
}
