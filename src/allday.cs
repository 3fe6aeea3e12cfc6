/*
 * Paints one 176-wide strip onto a caller's Graphics using only the settings held in allday1, then
 * hands back the vertical offset for whatever is drawn next. DrawAllDay, DrawCalendar and
 * DrawCarrier share this signature and flow, so a caller can stack their strips by passing each
 * returned y into the next call. The selection flag picks the selected fonts, colours and
 * background, and controls how a strip behaves near the 200 offset.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace dortefen
{
	/// <summary>
	/// Summary description for allday日程事件.
	/// </summary>
	public class allday : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components = null;
		public plugallday allday1;
		public allday(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}
		public allday()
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
			this.allday1 = new plugallday();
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
		/// Returns y unchanged when the strip is skipped, otherwise the offset just below it; b is
		/// redrawn at the origin only when a selected strip wraps to the top.
		/// </summary>
		public long DrawAllDay(Graphics l,long y,bool SelPlug,Bitmap b,plugdef def)
		{
			LinearGradientBrush linGrBrush; 
			SolidBrush sb1;
			RectangleF bounds;
			StringFormat StrFormat=new StringFormat();
			Font f;
			FontStyle fs;
			sb1=new SolidBrush(Color.FromArgb(255,allday1.bgcolor));
			Pen p1=new Pen(Color.FromArgb(255,allday1.b_bordercolor),1);
			linGrBrush=new LinearGradientBrush(new Point(0,10),new Point(176,10),Color.FromArgb(255,allday1.leftcolor),Color.FromArgb(255,allday1.rightcolor));
			// An unselected strip draws only when noeventshow is set and y is under 200; a
			// selected one always draws. For example, an unselected strip at y=210 returns 210.
			if((allday1.noeventshow|(SelPlug==true))&&(SelPlug|(y<200)))
			{
				// Wrap example: a selected strip at y=180 with Height 40 reaches 220, so y becomes
				// 0, b is painted and the call returns 40.
				if((y+allday1.Height)>200&&SelPlug==true)
				{
					y=0;
					if(b!=null)
					{
						l.DrawImage(b,0,0,b.Width,b.Height);
					}
				}
				bounds=new RectangleF(0,y,176,allday1.Height);
				l.SetClip(bounds);
				if((SelPlug==true)&&(allday1.SelBmp!=null))
				{
					bounds.X=0;
					bounds.Y=0;
					bounds.Width=176;
					bounds.Height=allday1.Height;
					l.DrawImage(allday1.SelBmp,0,y,allday1.SelBmp.Width,allday1.SelBmp.Height);
				}
				else 
				{
					if(allday1.Titlebg)
					{
						linGrBrush.LinearColors[0]=Color.FromArgb(255,allday1.leftcolor);
						linGrBrush.LinearColors[1]=Color.FromArgb(255,allday1.rightcolor);
						l.FillRectangle(linGrBrush,0,y,176,allday1.Height);

					}
					else
					{
						if(!allday1.Tbg)
						{
							sb1.Color=Color.FromArgb(255,allday1.bgcolor);
							l.FillRectangle(sb1,0,y,176,allday1.Height);

						}	


					}


				}
				// This runs after the background, so with SelTbg false this fill covers any SelBmp
				// or gradient just drawn.
				if(SelPlug==true&&!allday1.SelTbg)
				{
					sb1.Color=Color.FromArgb(255,allday1.SelBgcolor);
					l.FillRectangle(sb1,0,y,176,allday1.Height);

				}
				if(allday1.showsubject)
				{
					if(SelPlug==true)
					{
						if(allday1.subjectboldsel==false)
						{
							fs=FontStyle.Regular;
						}
						else
						{
							fs=FontStyle.Bold;
						}
						// Size is the stored value minus 2, in pixels, so 14 gives a 12-pixel
						// font.
						f=new Font(allday1.subjectfontnamesel,allday1.subjectfontsizesel-2,fs,GraphicsUnit.Pixel);
						sb1.Color=Color.FromArgb(255,allday1.subjectcolorsel);
					}
					else
					{
						if(allday1.subjectbold==false)
						{
							fs=FontStyle.Regular;
						}
						else
						{
							fs=FontStyle.Bold;
						}
						f=new Font(allday1.subjectfontname,allday1.subjectfontsize-2,fs,GraphicsUnit.Pixel);
						sb1.Color=Color.FromArgb(255,allday1.subjectcolor);
					}
					// With Far alignment x marks the text's right edge, so paddRight 8 and
					// subjectx 0 end the text at 171.
					if(!allday1.subjectleft)
					{
						StrFormat.Alignment=System.Drawing.StringAlignment.Far;
						l.DrawString(allday1.subjecttext+"我爱猪猪！"+allday1.subjecttext1,f,sb1,176-def.paddRight+3+allday1.subjectx,y+def.paddTop+allday1.subjecty+1,StrFormat);

					}
					else
					{
						l.DrawString(allday1.subjecttext+"我爱猪猪！"+allday1.subjecttext1,f,sb1,def.paddLeft-3+allday1.subjectx,y+def.paddTop+allday1.subjecty+1);

					}
					
					f.Dispose();
				}
				if(allday1.b_borderWidth>0)
				{
					sb1.Color=Color.FromArgb(255,allday1.b_bordercolor);
					l.FillRectangle(sb1,0,y+allday1.Height-allday1.b_borderWidth,176,allday1.b_borderWidth);

				}
				y+=allday1.Height;
				

			}
			linGrBrush.Dispose();
			p1.Dispose();
			sb1.Dispose();
			StrFormat.Dispose();
			return y;


		}

	}
}
