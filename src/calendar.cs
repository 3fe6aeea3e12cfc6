/*
 * Paints one calendar-style strip from the plugcalendar settings in calendar1. It follows the same
 * background, selection, border and offset flow as DrawAllDay, but has up to three text lines
 * (subject, time and location), each switched on separately. The caller passes the running offset
 * y and gets it back advanced by Height when the strip is drawn. Unlike the all-day strip there is
 * no noeventshow gate, so an unselected strip draws whenever y is under 200.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace dortefen
{
	public class calendar : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components = null;
		public plugcalendar calendar1;
		public calendar(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}
		public calendar()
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
			this.calendar1 = new plugcalendar();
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
		/// Returns the input y when the strip is skipped. A selected strip that would pass 200
		/// restarts at 0 over b, so y=190 with Height 30 returns 30.
		/// </summary>
		public long DrawCalendar(Graphics l,long y,bool SelPlug,Bitmap b,plugdef def)
		{
			LinearGradientBrush linGrBrush; 
			SolidBrush sb1;
			RectangleF bounds;
			StringFormat StrFormat=new StringFormat();
			Font f;
			FontStyle fs;
			sb1=new SolidBrush(Color.FromArgb(255,calendar1.bgcolor));
			Pen p1=new Pen(Color.FromArgb(255,calendar1.b_bordercolor),1);
			linGrBrush=new LinearGradientBrush(new Point(0,10),new Point(176,10),Color.FromArgb(255,calendar1.leftcolor),Color.FromArgb(255,calendar1.rightcolor));
			if(SelPlug|(y<200))
			{
				if((y+calendar1.Height)>200&&SelPlug==true)
				{
					y=0;
					if(b!=null)
					{
						l.DrawImage(b,0,0,b.Width,b.Height);
					}
				}
				bounds=new RectangleF(0,y,176,calendar1.Height);
				l.SetClip(bounds);
				// A selection bitmap replaces the gradient or solid fill entirely; with Titlebg
				// false and Tbg true the area is left unpainted.
				if((SelPlug==true)&&(calendar1.SelBmp!=null))
				{
					bounds.X=0;
					bounds.Y=0;
					bounds.Width=176;
					bounds.Height=calendar1.Height;
					l.DrawImage(calendar1.SelBmp,0,y,calendar1.SelBmp.Width,calendar1.SelBmp.Height);
				}
				else 
				{
					if(calendar1.Titlebg)
					{
						linGrBrush.LinearColors[0]=Color.FromArgb(255,calendar1.leftcolor);
						linGrBrush.LinearColors[1]=Color.FromArgb(255,calendar1.rightcolor);
						l.FillRectangle(linGrBrush,0,y,176,calendar1.Height);

					}
					else
					{
						if(!calendar1.Tbg)
						{
							sb1.Color=Color.FromArgb(255,calendar1.bgcolor);
							l.FillRectangle(sb1,0,y,176,calendar1.Height);

						}	


					}


				}

				// This is drawn after the background, so the selected colour sits over it unless
				// SelTbg is set.
				if(SelPlug==true&&!calendar1.SelTbg)
				{
					sb1.Color=Color.FromArgb(255,calendar1.SelBgcolor);
					l.FillRectangle(sb1,0,y,176,calendar1.Height);

				}
				if(calendar1.showsubject)
				{
					if(SelPlug==true)
					{
						if(calendar1.subjectboldsel==false)
						{
							fs=FontStyle.Regular;
						}
						else
						{
							fs=FontStyle.Bold;
						}
						f=new Font(calendar1.subjectfontnamesel,calendar1.subjectfontsizesel-2,fs,GraphicsUnit.Pixel);
						sb1.Color=Color.FromArgb(255,calendar1.subjectcolorsel);
					}
					else
					{
						if(calendar1.subjectbold==false)
						{
							fs=FontStyle.Regular;
						}
						else
						{
							fs=FontStyle.Bold;
						}
						f=new Font(calendar1.subjectfontname,calendar1.subjectfontsize-2,fs,GraphicsUnit.Pixel);
						sb1.Color=Color.FromArgb(255,calendar1.subjectcolor);
					}


					if(!calendar1.subjectleft)
					{
						StrFormat.Alignment=System.Drawing.StringAlignment.Far;
						// Far alignment anchors the right edge of the text at
						// 176-paddRight+3+subjectx; the left branch uses the default near
						// alignment starting from paddLeft-3+subjectx.
						l.DrawString(calendar1.subjecttext+"给猪猪写信！"+calendar1.subjecttext1,f,sb1,176-def.paddRight+3+calendar1.subjectx,y+def.paddTop+calendar1.subjecty+1,StrFormat);

					}
					else
					{
						l.DrawString(calendar1.subjecttext+"给猪猪写信！"+calendar1.subjecttext1,f,sb1,def.paddLeft-3+calendar1.subjectx,y+def.paddTop+calendar1.subjecty+1);

					}

					
					f.Dispose();
				}
				// When selected, the time line takes the subject's selected bold flag, font name,
				// size and colour, so only the unselected branch uses the time settings.
				if(calendar1.showtime)
				{
					if(SelPlug==true)
					{
						if(calendar1.subjectboldsel==false)
						{
							fs=FontStyle.Regular;
						}
						else
						{
							fs=FontStyle.Bold;
						}
						f=new Font(calendar1.subjectfontnamesel,calendar1.subjectfontsizesel-2,fs,GraphicsUnit.Pixel);
						sb1.Color=Color.FromArgb(255,calendar1.subjectcolorsel);
					}
					else
					{
						if(calendar1.timebold==false)
						{
							fs=FontStyle.Regular;
						}
						else
						{
							fs=FontStyle.Bold;
						}
						f=new Font(calendar1.timefontname,calendar1.timefontsize-2,fs,GraphicsUnit.Pixel);
						sb1.Color=Color.FromArgb(255,calendar1.timecolor);
					}


					// StrFormat is shared across the three lines, but an earlier Far setting does
					// not reach left-aligned lines because those calls pass no format.
					if(!calendar1.timeleft)
					{
						StrFormat.Alignment=System.Drawing.StringAlignment.Far;
						l.DrawString(calendar1.timetext+"12:00"+calendar1.timetext1,f,sb1,176-def.paddRight+3+calendar1.timex,y+def.paddTop+calendar1.timey+1,StrFormat);

					}
					else
					{
						l.DrawString(calendar1.timetext+"12:00"+calendar1.timetext1,f,sb1,def.paddLeft-3+calendar1.timex,y+def.paddTop+calendar1.timey+1);

					}


					f.Dispose();
				}
				// Location follows the same rule as time: selected drawing reuses the subject's
				// selected style.
				if(calendar1.showlocation)
				{
					if(SelPlug==true)
					{
						if(calendar1.subjectboldsel==false)
						{
							fs=FontStyle.Regular;
						}
						else
						{
							fs=FontStyle.Bold;
						}
						f=new Font(calendar1.subjectfontnamesel,calendar1.subjectfontsizesel-2,fs,GraphicsUnit.Pixel);
						sb1.Color=Color.FromArgb(255,calendar1.subjectcolorsel);
					}
					else
					{
						if(calendar1.locationbold==false)
						{
							fs=FontStyle.Regular;
						}
						else
						{
							fs=FontStyle.Bold;
						}
						f=new Font(calendar1.locationfontname,calendar1.locationfontsize-2,fs,GraphicsUnit.Pixel);
						sb1.Color=Color.FromArgb(255,calendar1.locationcolor);
					}


					if(!calendar1.locationleft)
					{
						StrFormat.Alignment=System.Drawing.StringAlignment.Far;
						// The vertical position is y+paddTop+locationy+1; for example, y 40,
						// paddTop 4 and locationy 20 put the text at 65.
						l.DrawString(calendar1.locationtext+"家"+calendar1.locationtext1,f,sb1,176-def.paddRight+3+calendar1.locationx,y+def.paddTop+calendar1.locationy+1,StrFormat);

					}
					else
					{
						l.DrawString(calendar1.locationtext+"家"+calendar1.locationtext1,f,sb1,def.paddLeft-3+calendar1.locationx,y+def.paddTop+calendar1.locationy+1);

					}


					f.Dispose();
				}
				// The border bar lies inside the strip, so width 2 with Height 30 fills rows y+28
				// to y+30.
				if(calendar1.b_borderWidth>0)
				{
					sb1.Color=Color.FromArgb(255,calendar1.b_bordercolor);
					l.FillRectangle(sb1,0,y+calendar1.Height-calendar1.b_borderWidth,176,calendar1.b_borderWidth);

				}
				// This advances past the full strip even if its text overflows, since all drawing
				// was clipped to the strip's bounds.
				y+=calendar1.Height;
				

			}
			linGrBrush.Dispose();
			p1.Dispose();
			sb1.Dispose();
			StrFormat.Dispose();
			return y;


		}

	}
}
