/*
 * Draws the profile band of the 176-pixel-wide preview, with one text line whose prefix and suffix
 * surround a fixed sample value. It uses the same stacking rule as the other band drawers: take y,
 * draw at most one band, and return the y below it. Styling comes from profile1 and padding from
 * the plugdef argument. Unlike the owner band, it has a separate selected look, with its own
 * background bitmap or colour and its own font and colour for the text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace dortefen
{
	public class profile : System.ComponentModel.Component
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public plugprofile profile1;

		public profile(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public profile()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			profile1=new plugprofile();
		}
		#endregion

		public long DrawProfile(Graphics l,long y,bool SelPlug,Bitmap b,plugdef def)
		{

			SolidBrush s =new SolidBrush(Color.FromArgb(255,profile1.bgcolor));
			Pen p=new Pen(Color.FromArgb(255,profile1.b_bordercolor),1);

			LinearGradientBrush ln=new LinearGradientBrush(new Point(0,10),new Point(176,10),Color.FromArgb(255,profile1.leftcolor),Color.FromArgb(255,profile1.rightcolor));
			if((SelPlug==true)||(y<200))
			{
				if( ( (y + profile1.Height) > 200 )&(SelPlug==true))
				{
					y = 0;
					if(b != null)
					{
						l.DrawImage(b,0, 0,b.Width,b.Height);
					}
				}
				RectangleF r = new RectangleF(0,y,176,profile1.Height);
				l.SetClip(r);
				// The selected look comes first: SelBmp is drawn at its own size from the top of
				// the band, clipped to the band, and replaces the gradient or solid fill.
				if(SelPlug==true && profile1.SelBmp!=null)
				{
					r.X=0;
					r.Y=0;
					r.Width=176;
					r.Height=profile1.Height;
					l.DrawImage(profile1.SelBmp,0,y,profile1.SelBmp.Width,profile1.SelBmp.Height);
				}
				else if(profile1.Titlebg==true)
				{
					ln.LinearColors[0]=Color.FromArgb(255,profile1.leftcolor);
					ln.LinearColors[1]=Color.FromArgb(255,profile1.rightcolor);
					l.FillRectangle(ln,0,y,176,profile1.Height);
				}
				else if (profile1.Tbg==false)
				{
					s.Color=Color.FromArgb(255,profile1.bgcolor);
					l.FillRectangle(s,0,y,176,profile1.Height);
				}
				// This runs after the fills above, so when the band is selected and SelTbg is
				// false, this colour fully covers SelBmp or the gradient.
				if(SelPlug==true && profile1.SelTbg==false)
				{
					//背景
					s.Color=Color.FromArgb(255,profile1.SelBgcolor);
					l.FillRectangle(s,0,y,176,profile1.Height);
				}
				///开始写title的文字
				if(profile1.showprofile==true)
				{
					Font f;
					// Selection switches both font and colour to the sel settings; the pixel size
					// is still two less than the stored size.
					if(SelPlug==true)
					{
						if(profile1.profileboldsel)
						{
							f=new Font(profile1.profilefontnamesel,profile1.profilefontsizesel-2,FontStyle.Bold ,GraphicsUnit.Pixel);
						}
						else
						{
							f=new Font(profile1.profilefontnamesel,profile1.profilefontsizesel-2,FontStyle.Regular ,GraphicsUnit.Pixel);
						}
						s.Color=Color.FromArgb(255,profile1.profilecolorsel);
					}
					else
					{
						if(profile1.profilebold)
						{
							f=new Font(profile1.profilefontname,profile1.profilefontsize-2,FontStyle.Bold ,GraphicsUnit.Pixel);
						}
						else
						{
							f=new Font(profile1.profilefontname,profile1.profilefontsize-2,FontStyle.Regular ,GraphicsUnit.Pixel);
						}
						s.Color=Color.FromArgb(255,profile1.profilecolor);
					}
					StringFormat sf=new StringFormat();
					// Right-aligned text ends at x = 176 - paddRight + 3 + profilex, and
					// left-aligned text starts at paddLeft - 3 + profilex; both sit paddTop + 1 +
					// profiley below the top of the band.
					if(profile1.profileleft==false)
					{
						sf.Alignment=StringAlignment.Far;
						l.DrawString(profile1.profiletext+"普通"+profile1.profiletext1,f,s,176-def.paddRight+3+profile1.profilex,y+def.paddTop+1+profile1.profiley ,sf);
					}
					else
					{
						l.DrawString(profile1.profiletext+"普通"+profile1.profiletext1,f,s,def.paddLeft-3+profile1.profilex,y+def.paddTop+1+profile1.profiley);
					}
					sf.Dispose();
					f.Dispose();
				}
				
				if(profile1.b_borderWidth>0)
				{
					s.Color=Color.FromArgb(255,profile1.b_bordercolor);
					l.FillRectangle(s,0,y+profile1.Height-profile1.b_borderWidth,176,profile1.b_borderWidth);
				}
				// Advances by the full band height whatever the size of the selected bitmap; the
				// clip hides any part that overflows.
				y+=profile1.Height;			
			}
			ln.Dispose();
			p.Dispose();
			s.Dispose();
			return y;
		}
	}
}
