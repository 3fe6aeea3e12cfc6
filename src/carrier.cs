/*
 * Paints a carrier strip from the plugcarrier settings in carrier1, showing an optional
 * carrier-name line plus the current date and time, read from DateTime.Now on each call. It shares
 * the offset, 200 wrap and border flow of the other Draw methods. Here selection only affects
 * wrapping: there is no selection bitmap, selected colour or selected font.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dortefen
{
	/// <summary>
	/// Summary description for carrier.
	/// </summary>
	public class carrier : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components = null;
		public plugcarrier carrier1;
		public carrier(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}
		public carrier()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.carrier1 = new plugcarrier();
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
		#endregion
		/// <summary>
		/// Returns the incoming y when the strip is skipped, and y+Height otherwise, after any wrap
		/// to 0.
		/// </summary>
		public long DrawCarrier(Graphics l,long y,bool SelPlug,Bitmap b,plugdef def)
		{
			LinearGradientBrush linGrBrush; 
			SolidBrush sb1;
			RectangleF bounds;
			StringFormat StrFormat=new StringFormat();
			Font f;
			FontStyle fs;
			sb1=new SolidBrush(Color.FromArgb(255,carrier1.bgcolor));
			Pen p1=new Pen(Color.FromArgb(255,carrier1.b_bordercolor),1);
			linGrBrush=new LinearGradientBrush(new Point(0,10),new Point(176,10),Color.FromArgb(255,carrier1.leftcolor),Color.FromArgb(255,carrier1.rightcolor));
			if(SelPlug|(y<200))
			{
				if((y+carrier1.Height)>200&&SelPlug==true)
				{
					y=0;
					if(b!=null)
					{
						l.DrawImage(b,0,0,b.Width,b.Height);
					}
				}
				bounds=new RectangleF(0,y,176,carrier1.Height);
				l.SetClip(bounds);
				// The background choice matches the other strips; with Titlebg false and Tbg true
				// nothing is filled, leaving whatever was already under the clip.
				if(carrier1.Titlebg)
				{
					linGrBrush.LinearColors[0]=Color.FromArgb(255,carrier1.leftcolor);
					linGrBrush.LinearColors[1]=Color.FromArgb(255,carrier1.rightcolor);
					l.FillRectangle(linGrBrush,0,y,176,carrier1.Height);

				}
				else
				{
					if(!carrier1.Tbg)
					{
						sb1.Color=Color.FromArgb(255,carrier1.bgcolor);
						l.FillRectangle(sb1,0,y,176,carrier1.Height);

					}	


				}


				if(carrier1.showcar)
				{
					if(carrier1.carbold==false)
					{
						fs=FontStyle.Regular;
					}
					else
					{
						fs=FontStyle.Bold;
					}
					// carfontsize 12 yields a 10-pixel font, because the size is given in pixels
					// rather than points.
					f=new Font(carrier1.carfontname,carrier1.carfontsize-2,fs,GraphicsUnit.Pixel);
					sb1.Color=Color.FromArgb(255,carrier1.carcolor);

					if(!carrier1.carleft)
					{
						StrFormat.Alignment=System.Drawing.StringAlignment.Far;
						// Rows here start at y+paddTop-2 plus the line offset, 3 pixels above the
						// y+paddTop+1 used by the all-day and calendar strips.
						l.DrawString(carrier1.cartext+"猪猪移动"+carrier1.cartext1,f,sb1,176-def.paddRight+3+carrier1.carx,def.paddTop-2+y+carrier1.cary,StrFormat);

					}
					else
					{
						l.DrawString(carrier1.cartext+"猪猪移动"+carrier1.cartext1,f,sb1,def.paddLeft-3+carrier1.carx,def.paddTop-2+y+carrier1.cary);

					}



					f.Dispose();
				}
		
				if(carrier1.showdate)
				{
					if(carrier1.datebold==false)
					{
						fs=FontStyle.Regular;
					}
					else
					{
						fs=FontStyle.Bold;
					}
					f=new Font(carrier1.datefontname,carrier1.datefontsize-2,fs,GraphicsUnit.Pixel);
					sb1.Color=Color.FromArgb(255,carrier1.datecolor);
					// Recreating the format resets Alignment to near, so a Far set by the carrier
					// line does not carry over; the right branch sets Far again.
					StrFormat.Dispose();
					StrFormat=new StringFormat();
					string s;
					// datelong picks a fixed year-month-day pattern with literal characters
					// between the parts; otherwise the short date follows the current culture.
					if(carrier1.datelong)
					{
						s=DateTime.Now.ToString("yyyy年MM月dd日");
					}
					else
					{
						s=DateTime.Now.ToShortDateString();
					}
					if(!carrier1.dateleft)
					{
						StrFormat.Alignment=System.Drawing.StringAlignment.Far;
						l.DrawString(s,f,sb1,176-def.paddRight+3+carrier1.datex,def.paddTop-2+y+carrier1.datey,StrFormat);

					}
					else
					{
						l.DrawString(s,f,sb1,def.paddLeft-3+carrier1.datex,def.paddTop-2+y+carrier1.datey);

					}


					f.Dispose();
				}
				if(carrier1.showtime)
				{

					if(carrier1.timebold==false)
					{
						fs=FontStyle.Regular;
					}
					else
					{
						fs=FontStyle.Bold;
					}
					f=new Font(carrier1.timefontname,carrier1.timefontsize-2,fs,GraphicsUnit.Pixel);
					sb1.Color=Color.FromArgb(255,carrier1.timecolor);
					StrFormat.Dispose();
					StrFormat=new StringFormat();
					string s;
					// HH gives 24-hour time and hh gives 12-hour time without an AM/PM marker, so
					// 14:05 shows as 14:05 or as 02:05.
					if(carrier1.time24)
					{
						s=DateTime.Now.ToString("HH:mm");
					}
					else
					{
						s=DateTime.Now.ToString("hh:mm");
					}
					if(!carrier1.timeleft)
					{
						StrFormat.Alignment=System.Drawing.StringAlignment.Far;
						l.DrawString(s,f,sb1,176-def.paddRight+3+carrier1.timex,def.paddTop-2+y+carrier1.timey,StrFormat);

					}
					else
					{
						l.DrawString(s,f,sb1,def.paddLeft-3+carrier1.timex,def.paddTop-2+y+carrier1.timey);

					}


					f.Dispose();
				}
				// The bottom border is drawn last, so it sits over any text; a width of 0 or less
				// skips it.
				if(carrier1.b_borderWidth>0)
				{
					sb1.Color=Color.FromArgb(255,carrier1.b_bordercolor);
					l.FillRectangle(sb1,0,y+carrier1.Height-carrier1.b_borderWidth,176,carrier1.b_borderWidth);

				}
				y+=carrier1.Height;


			}

			linGrBrush.Dispose();
			p1.Dispose();
			sb1.Dispose();
			StrFormat.Dispose();
			return y;


		}

	}
}
