/*
 * Draws one message-status strip of configurable height onto a caller's Graphics and returns the
 * offset where the next strip starts. DrawMessage takes its layout from the plugmessage in
 * message1 and its side paddings from the plugdef passed in. It paints a background, which may be
 * a selection image or an overlay, then up to three text lines and a bottom border band. The same
 * brush is reused, with its colour changed before each fill or text. The clip rectangle set for
 * the strip stays on the Graphics afterwards.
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


public class message : System.ComponentModel.Component 
{
   public plugmessage message1;

   private System.ComponentModel.Container components = null;

   /// <summary>
   /// Registering the component with the container makes that container responsible for disposing
   /// it.
   /// </summary>
   public message(System.ComponentModel.IContainer container) 
   {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
   }

   public message() 
   {
      InitializeComponent();
   }

   /// 
   /// Clean up any resources being used.
   /// 
   protected override void Dispose( bool disposing )
   {
      // Only the designer Container is disposed; message1 is not added to it.
      if( disposing ) {
         if (components != null) {
            components.Dispose();
         }
      }
      base.Dispose( disposing );
   }

   private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.message1 = new plugmessage();
   }

   /// <summary>
   /// def supplies paddLeft, paddRight and paddTop for text placement. The result is y +
   /// message1.Height when drawn, or y unchanged when skipped.
   /// </summary>
   public long DrawMessage(System.Drawing.Graphics l, long y, System.Boolean SelPlug, System.Drawing.Bitmap b, plugdef def)
   {
      System.Drawing.Drawing2D.LinearGradientBrush mybrush;
      System.Drawing.SolidBrush brush = new SolidBrush(Color.FromArgb(255, message1.bgcolor));
      Pen pen1;

      pen1 = new Pen(Color.FromArgb(255, message1.b_bordercolor), 1);
      mybrush = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, message1.leftcolor), Color.FromArgb(255, message1.rightcolor));

      // Unselected strips stop being drawn once y reaches 200, while the selected strip is always
      // drawn.
      if (SelPlug ||y<200)
      {
         // If the selected strip would overrun 200, for example y = 180 with Height 30 giving 210,
         // it is moved to the top and b is redrawn first.
         if ((y + message1.Height)>200 && SelPlug)
         {
            y = 0;
            if (b != null)
               l.DrawImage(b, 0, 0, b.Width, b.Height);
         }


         RectangleF r1 = new RectangleF(0, y, 176, message1.Height);
         l.SetClip(r1);


         // A selection bitmap, when present, replaces the normal background and is drawn at its
         // own size inside the clip.
         if (SelPlug && message1.SelBmp!=null)
         {
            r1.X=0; r1.Y=0; r1.Width=176; r1.Height=message1.Height;
            l.DrawImage(message1.SelBmp, 0, y, message1.SelBmp.Width, message1.SelBmp.Height);
         }
         else
         if (message1.Titlebg)
         {
            mybrush.LinearColors[0]=Color.FromArgb(255, message1.leftcolor);
            mybrush.LinearColors[1]=Color.FromArgb(255, message1.rightcolor);
            l.FillRectangle(mybrush, 0, y, 176, message1.Height);
         }
         else
         if (message1.Tbg)
         {
         }
         else
         {
            brush.Color=Color.FromArgb(255, message1.bgcolor);
            l.FillRectangle(brush, 0, y, 176, message1.Height);
         }

         // This overlay is drawn on top of whichever background was chosen, including the
         // selection bitmap, unless SelTbg is set.
         if (SelPlug && message1.SelTbg == false)
         {
            brush.Color=Color.FromArgb(255, message1.SelBgcolor);
            l.FillRectangle(brush, 0, y, 176, message1.Height);
         }

         if (message1.showsms)
         {
            System.Drawing.Font MyFont;
            System.Drawing.FontStyle MyStyle;
            StringFormat sf = new StringFormat();
            if (SelPlug)
            {
               if (message1.smsboldsel) MyStyle= FontStyle.Bold;
               else MyStyle= FontStyle.Regular;
               // Fonts are built in pixels at the configured size minus 2, so a size of 12 gives a
               // 10-pixel font. A configured size of 2 or less yields a non-positive size, which
               // the Font constructor rejects.
               MyFont = new Font(message1.smsfontnamesel, message1.smsfontsizesel-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
               brush.Color=Color.FromArgb(255, message1.smscolorsel);
            }
            else
            {
               if (message1.smsbold) MyStyle= FontStyle.Bold;
               else MyStyle= FontStyle.Regular;
               MyFont = new Font(message1.smsfontname, message1.smsfontsize-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
               brush.Color=Color.FromArgb(255, message1.smscolor);
            }
            if (!message1.smsleft)
            {
               sf.Alignment = StringAlignment.Far;
               // Far alignment puts the text's right end at the x given: with paddRight 10 and
               // smsx 0, that x is 176 - 10 + 3 = 169. The shown count is the fixed "0" joined
               // between smstext and smstext1.
               l.DrawString(message1.smstext+"0"+message1.smstext1, MyFont, brush, 176-def.paddRight+3+message1.smsx, y+def.paddTop+1+message1.smsy, sf);
            }
            else
            {
               // In left mode the text starts at paddLeft - 3 plus the offset, with default near
               // alignment.
               l.DrawString(message1.smstext+"0"+message1.smstext1, MyFont, brush, def.paddLeft-3+message1.smsx, y+def.paddTop+1+message1.smsy);
            }
            sf.Dispose();
            MyFont.Dispose();
         }
         if (message1.showemail)
         {
            System.Drawing.Font MyFont;
            System.Drawing.FontStyle MyStyle;
            StringFormat sf = new StringFormat();
            if (SelPlug)
            {
               // In the selected state, the email line takes its bold flag, font and colour from
               // the sms selection settings, not from email-specific ones.
               if (message1.smsboldsel) MyStyle= FontStyle.Bold;
               else MyStyle= FontStyle.Regular;
               MyFont = new Font(message1.smsfontnamesel, message1.smsfontsizesel-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
               brush.Color=Color.FromArgb(255, message1.smscolorsel);
            }
            else
            {
               if (message1.emailbold) MyStyle= FontStyle.Bold;
               else MyStyle= FontStyle.Regular;
               MyFont = new Font(message1.emailfontname, message1.emailfontsize-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
               brush.Color=Color.FromArgb(255, message1.emailcolor);
            }
            if (!message1.emailleft)
            {
               sf.Alignment = StringAlignment.Far;
               l.DrawString(message1.emailtext+"0"+message1.emailtext1, MyFont, brush, 176-def.paddRight+3+message1.emailx, y+def.paddTop+1+message1.emaily, sf);
            }
            else
            {
               l.DrawString(message1.emailtext+"0"+message1.emailtext1, MyFont, brush, def.paddLeft-3+message1.emailx, y+def.paddTop+1+message1.emaily);
            }
            sf.Dispose();
            MyFont.Dispose();
         }
         if (message1.showmms)
         {
            System.Drawing.Font MyFont;
            System.Drawing.FontStyle MyStyle;
            StringFormat sf = new StringFormat();
            if (SelPlug)
            {
               // As with email, the selected mms line reuses the sms selection font and colour.
               if (message1.smsboldsel) MyStyle= FontStyle.Bold;
               else MyStyle= FontStyle.Regular;
               MyFont = new Font(message1.smsfontnamesel, message1.smsfontsizesel-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
               brush.Color=Color.FromArgb(255, message1.smscolorsel);
            }
            else
            {
               if (message1.mmsbold) MyStyle= FontStyle.Bold;
               else MyStyle= FontStyle.Regular;
               MyFont = new Font(message1.mmsfontname, message1.mmsfontsize-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
               brush.Color=Color.FromArgb(255, message1.mmscolor);
            }
            if (!message1.mmsleft)
            {
               sf.Alignment = StringAlignment.Far;
               l.DrawString(message1.mmstext+"0"+message1.mmstext1, MyFont, brush, 176-def.paddRight+3+message1.mmsx, y+def.paddTop+1+message1.mmsy, sf);
            }
            else
            {
               l.DrawString(message1.mmstext+"0"+message1.mmstext1, MyFont, brush, def.paddLeft-3+message1.mmsx, y+def.paddTop+1+message1.mmsy);
            }
            sf.Dispose();
            MyFont.Dispose();
         }

         if(message1.b_borderWidth>0)
         {
            brush.Color=Color.FromArgb(255, message1.b_bordercolor);
            // The border band fills the last b_borderWidth rows of the strip.
            l.FillRectangle(brush, 0, y+message1.Height-message1.b_borderWidth, 176, message1.b_borderWidth);
         }

         y = y + message1.Height;
      }

      mybrush.Dispose();
      pen1.Dispose();
      brush.Dispose();
      return y;
   }

}
}
