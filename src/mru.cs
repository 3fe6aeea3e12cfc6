/*
 * Draws a strip with a row of up to five icons and an optional fixed label, then returns the
 * offset for the next strip. The icons come from this type's resources in a large set and a small
 * set, and IconSize chooses between them. When a ButtonBmp is set, its width divided by four gives
 * a cell width, and each icon is centred in its own cell. Without one, icons sit at fixed 34- or
 * 18-pixel steps. When selected, a highlight square is drawn behind the first icon position before
 * the icons themselves.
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


public class mru : System.ComponentModel.Component 
{
   public plugmru mru1;

   /// <summary>
   /// LIcon1 to LIcon5 are drawn when IconSize is 32; SIcon1 to SIcon5 are drawn for any other
   /// size.
   /// </summary>
   private System.Drawing.Icon LIcon1;
   private System.Drawing.Icon LIcon2;
   private System.Drawing.Icon LIcon3;
   private System.Drawing.Icon LIcon4;
   private System.Drawing.Icon LIcon5;
   private System.Drawing.Icon SIcon1;
   private System.Drawing.Icon SIcon2;
   private System.Drawing.Icon SIcon3;
   private System.Drawing.Icon SIcon4;
   private System.Drawing.Icon SIcon5;

   private System.ComponentModel.Container components = null;

   public mru(System.ComponentModel.IContainer container) 
   {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
   }

   public mru() 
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

   /// <summary>
   /// The icons are loaded by name from the resources tied to the mru type. A missing entry leaves
   /// the matching field null.
   /// </summary>
   private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mru));
      this.LIcon1 = ((System.Drawing.Icon)(resources.GetObject("LIcon1")));
      this.LIcon2 = ((System.Drawing.Icon)(resources.GetObject("LIcon2")));
      this.LIcon3 = ((System.Drawing.Icon)(resources.GetObject("LIcon3")));
      this.LIcon4 = ((System.Drawing.Icon)(resources.GetObject("LIcon4")));
      this.LIcon5 = ((System.Drawing.Icon)(resources.GetObject("LIcon5")));
      this.SIcon1 = ((System.Drawing.Icon)(resources.GetObject("SIcon1")));
      this.SIcon2 = ((System.Drawing.Icon)(resources.GetObject("SIcon2")));
      this.SIcon3 = ((System.Drawing.Icon)(resources.GetObject("SIcon3")));
      this.SIcon4 = ((System.Drawing.Icon)(resources.GetObject("SIcon4")));
      this.SIcon5 = ((System.Drawing.Icon)(resources.GetObject("SIcon5")));
      this.mru1 = new plugmru();
   }


   /// <summary>
   /// The result is y + mru1.Height when drawn, or y unchanged when skipped. def supplies the label
   /// paddings.
   /// </summary>
   public long DrawMru(System.Drawing.Graphics l, long y, System.Boolean SelPlug, System.Drawing.Bitmap b, plugdef def)
   {
      System.Drawing.Drawing2D.LinearGradientBrush mybrush;
      System.Drawing.SolidBrush brush = new SolidBrush(Color.FromArgb(255, mru1.bgcolor));
      Pen pen1;

      pen1 = new Pen(Color.FromArgb(255, mru1.b_bordercolor), 1);
      mybrush = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, mru1.leftcolor), Color.FromArgb(255, mru1.rightcolor));

      // Unselected strips are skipped from y = 200 onward; a selected strip that would overrun 200
      // wraps to 0 over a repainted b.
      if (SelPlug ||y<200)
      {
         if ((y + mru1.Height)>200 && SelPlug)
         {
            y = 0;
            if (b != null)
               l.DrawImage(b, 0, 0, b.Width, b.Height);
         }


         RectangleF r1 = new RectangleF(0, y, 176, mru1.Height);
         l.SetClip(r1);


         if (SelPlug && mru1.SelBmp!=null)
         {
            r1.X=0; r1.Y=0; r1.Width=176; r1.Height=mru1.Height;
            l.DrawImage(mru1.SelBmp, 0, y, mru1.SelBmp.Width, mru1.SelBmp.Height);
         }
         else
         if (mru1.Titlebg)
         {
            mybrush.LinearColors[0]=Color.FromArgb(255, mru1.leftcolor);
            mybrush.LinearColors[1]=Color.FromArgb(255, mru1.rightcolor);
            l.FillRectangle(mybrush, 0, y, 176, mru1.Height);
         }
         else
         if (mru1.Tbg)
         {
         }
         else
         {
            brush.Color=Color.FromArgb(255, mru1.bgcolor);
            l.FillRectangle(brush, 0, y, 176, mru1.Height);
         }

         // The selection fill, highlight and button image are painted before the icons so that the
         // icons end up on top.
         if (SelPlug)
         {
            if (mru1.SelTbg == false)
            {
               brush.Color=Color.FromArgb(255, mru1.SelBgcolor);
               l.FillRectangle(brush, 0, y, 176, mru1.Height);
            }
            if (mru1.ButtonBmp!=null)
            {
               long tmp1 = mru1.ButtonBmp.Width;
               long tmp2 = mru1.ButtonBmp.Height;
               // The cell width is a quarter of the button image width: a 160 by 40 image gives
               // cells of 40 by 40.
               tmp1 = tmp1 / 4;
               if (mru1.IconSize == 32)
               {
                  brush.Color=Color.FromArgb(255, mru1.highligh);
                  // The highlight is centred in the first cell: with 40-pixel cells, (40 - 34) / 2
                  // = 3 in each direction, using integer division.
                  l.FillRectangle(brush, mru1.IconX+(tmp1-34)/2, mru1.IconY+(tmp2-34)/2+y, 34, 34);
               }
               else
               {
                  brush.Color=Color.FromArgb(255, mru1.highligh);
                  l.FillRectangle(brush, mru1.IconX+(tmp1-18)/2, mru1.IconY+(tmp2-18)/2+y, 18, 18);
               }

               // The copy keeps ButtonBmp itself unchanged while TranButtonColor is made
               // transparent. This lets the highlight show through the button image.
               System.Drawing.Bitmap MaskImage = new Bitmap(mru1.ButtonBmp);
               MaskImage.MakeTransparent(mru1.TranButtonColor); // Make the background color transparent
               l.DrawImage(MaskImage, mru1.IconX, mru1.IconY+y);
               MaskImage.Dispose();
            }
            else
            {
               if (mru1.IconSize == 32)
               {
                  brush.Color=Color.FromArgb(255, mru1.highligh);
                  l.FillRectangle(brush, mru1.IconX, mru1.IconY+y, 34, 34);
               }
               else
               {
                  brush.Color=Color.FromArgb(255, mru1.highligh);
                  l.FillRectangle(brush, mru1.IconX, mru1.IconY+y, 18, 18);
               }
            }
         }


         if (mru1.ButtonBmp!=null)
         {
            long tmp1 = mru1.ButtonBmp.Width;
            long tmp2 = mru1.ButtonBmp.Height;
            tmp1 = tmp1 / 4;
            if (mru1.IconSize == 32)
            {
               // Icon i, counting from 0, goes to IconX + tmp1 * i + (tmp1 - 32) / 2. With
               // 40-pixel cells, the first three sit at IconX + 4, + 44 and + 84.
               l.DrawIcon(LIcon1, (int)(mru1.IconX+(tmp1-32)/2), (int)(mru1.IconY+(tmp2-32)/2+y));
               // The first icon is always drawn. IconNum above 1 through above 4 adds the rest, so
               // at most five are ever drawn.
               if (mru1.IconNum>1)
                  l.DrawIcon(LIcon2, (int)(mru1.IconX+(tmp1)+(tmp1-32)/2), (int)(mru1.IconY+(tmp2-32)/2+y));
               if (mru1.IconNum>2)
                  l.DrawIcon(LIcon3, (int)(mru1.IconX+(tmp1)*2+(tmp1-32)/2), (int)(mru1.IconY+(tmp2-32)/2+y));
               if (mru1.IconNum>3)
                  l.DrawIcon(LIcon4, (int)(mru1.IconX+(tmp1)*3+(tmp1-32)/2), (int)(mru1.IconY+(tmp2-32)/2+y));
               if (mru1.IconNum>4)
                  l.DrawIcon(LIcon5, (int)(mru1.IconX+(tmp1)*4+(tmp1-32)/2), (int)(mru1.IconY+(tmp2-32)/2+y));
            }
            else
            {
               l.DrawIcon(SIcon1, (int)(mru1.IconX+(tmp1-16)/2), (int)(mru1.IconY+(tmp2-16)/2+y));
               if (mru1.IconNum>1)
                  l.DrawIcon(SIcon2, (int)(mru1.IconX+(tmp1)+(tmp1-16)/2), (int)(mru1.IconY+(tmp2-16)/2+y));
               if (mru1.IconNum>2)
                  l.DrawIcon(SIcon3, (int)(mru1.IconX+(tmp1)*2+(tmp1-16)/2), (int)(mru1.IconY+(tmp2-16)/2+y));
               if (mru1.IconNum>3)
                  l.DrawIcon(SIcon4, (int)(mru1.IconX+(tmp1)*3+(tmp1-16)/2), (int)(mru1.IconY+(tmp2-16)/2+y));
               if (mru1.IconNum>4)
                  l.DrawIcon(SIcon5, (int)(mru1.IconX+(tmp1)*4+(tmp1-16)/2), (int)(mru1.IconY+(tmp2-16)/2+y));
            }
         }
         else
         {
            if (mru1.IconSize == 32)
            {
               // Without a button image, icons step by 34 pixels and sit 1 pixel inside each
               // 34-pixel highlight square.
               l.DrawIcon(LIcon1, (int)(mru1.IconX+1), (int)(mru1.IconY+1+y));
               if (mru1.IconNum>1)
                  l.DrawIcon(LIcon2, (int)(mru1.IconX+34+1), (int)(mru1.IconY+1+y));
               if (mru1.IconNum>2)
                  l.DrawIcon(LIcon3, (int)(mru1.IconX+34*2+1), (int)(mru1.IconY+1+y));
               if (mru1.IconNum>3)
                  l.DrawIcon(LIcon4, (int)(mru1.IconX+34*3+1), (int)(mru1.IconY+1+y));
               if (mru1.IconNum>4)
                  l.DrawIcon(LIcon5, (int)(mru1.IconX+34*4+1), (int)(mru1.IconY+1+y));
            }
            else
            {
               // Small icons step by 18 pixels, with the same 1-pixel inset inside the 18-pixel
               // highlight.
               l.DrawIcon(SIcon1, (int)(mru1.IconX+1), (int)(mru1.IconY+1+y));
               if (mru1.IconNum>1)
                  l.DrawIcon(SIcon2, (int)(mru1.IconX+18+1), (int)(mru1.IconY+1+y));
               if (mru1.IconNum>2)
                  l.DrawIcon(SIcon3, (int)(mru1.IconX+18*2+1), (int)(mru1.IconY+1+y));
               if (mru1.IconNum>3)
                  l.DrawIcon(SIcon4, (int)(mru1.IconX+18*3+1), (int)(mru1.IconY+1+y));
               if (mru1.IconNum>4)
                  l.DrawIcon(SIcon5, (int)(mru1.IconX+18*4+1), (int)(mru1.IconY+1+y));
            }
         }




         // The label uses the app font settings in both the selected and normal states.
         if (mru1.showapp)
         {
            System.Drawing.Font MyFont;
            System.Drawing.FontStyle MyStyle;
            StringFormat sf = new StringFormat();
            if (mru1.appbold) MyStyle= FontStyle.Bold; else MyStyle= FontStyle.Regular;
            MyFont = new Font(mru1.appfontname, mru1.appfontsize-2, MyStyle, System.Drawing.GraphicsUnit.Pixel);
            brush.Color=Color.FromArgb(255, mru1.appcolor);
            if (!mru1.appleft)
            {
               sf.Alignment = StringAlignment.Far;
               // The label is a fixed string rather than a configured value. Far alignment places
               // its right end at 176 - paddRight + 3 + appx.
               l.DrawString("收件箱/短信息服务", MyFont, brush, 176-def.paddRight+3+mru1.appx, y+def.paddTop+1+mru1.appy, sf);
            }
            else
            {
               l.DrawString("收件箱/短信息服务", MyFont, brush, def.paddLeft-3+mru1.appx, y+def.paddTop+1+mru1.appy);
            }
            sf.Dispose();
            MyFont.Dispose();
         }

         if(mru1.b_borderWidth>0)
         {
            brush.Color=Color.FromArgb(255, mru1.b_bordercolor);
            // The bottom border band occupies the last b_borderWidth rows of the strip.
            l.FillRectangle(brush, 0, y+mru1.Height-mru1.b_borderWidth, 176, mru1.b_borderWidth);
         }


         y = y + mru1.Height;
      }

      mybrush.Dispose();
      pen1.Dispose();
      brush.Dispose();
      return y;
   }

}
}
