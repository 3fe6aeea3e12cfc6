/*
 * Draws the owner-information band of a 176-pixel-wide preview: a background, up to three text
 * lines for name, phone and email, each built from a prefix, a fixed sample value and a suffix,
 * and a bottom border. All styling comes from the plugownerinfo held in ownerinfo1, while padding
 * comes from the plugdef passed in. DrawOwnerInfo takes the current vertical position and returns
 * the position below the band, so callers can stack bands by passing each return value into the
 * next call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace dortefen
{
	public class ownerinfo : System.ComponentModel.Component
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds every colour, font, offset and visibility setting that DrawOwnerInfo reads; it is
		/// created in InitializeComponent.
		/// </summary>
		public plugownerinfo ownerinfo1;

		public ownerinfo(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public ownerinfo()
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
			ownerinfo1=new plugownerinfo();
		}
		#endregion

		public long DrawOwnerInfo(Graphics l,long y,bool SelPlug,Bitmap b,plugdef def)
		{

			SolidBrush s =new SolidBrush(Color.FromArgb(255,ownerinfo1.bgcolor));
			Pen p=new Pen(Color.FromArgb(255,ownerinfo1.b_bordercolor),1);

			LinearGradientBrush ln=new LinearGradientBrush(new Point(0,10),new Point(176,10),Color.FromArgb(255,ownerinfo1.leftcolor),Color.FromArgb(255,ownerinfo1.rightcolor));
			// Unselected bands are drawn only while y is above 200, so nothing more is added once
			// the list passes that height; a selected band is always drawn. When nothing is drawn,
			// y comes back unchanged.
			if((SelPlug==true)||(y<200))
			{
				// A selected band that would cross 200 restarts at the top over the background
				// bitmap. For example, y=180 and Height=40 give 220>200, so y becomes 0, b is
				// drawn, and the method returns 40.
				if( ( (y + ownerinfo1.Height) > 200 )&(SelPlug==true))
				{
					y = 0;
					if(b != null)
					{
						l.DrawImage(b,0, 0,b.Width,b.Height);
					}
				}
				RectangleF r = new RectangleF(0,y,176,ownerinfo1.Height);
				// Later drawing on l stays clipped to this band until the caller changes the clip.
				l.SetClip(r);
				// The gradient wins over the solid fill. When Titlebg is false and Tbg is true,
				// nothing is filled and whatever is already on l shows through.
				if(ownerinfo1.Titlebg==true)
				{
					ln.LinearColors[0]=Color.FromArgb(255,ownerinfo1.leftcolor);
					ln.LinearColors[1]=Color.FromArgb(255,ownerinfo1.rightcolor);
					l.FillRectangle(ln,0,y,176,ownerinfo1.Height);
				}
				else if (ownerinfo1.Tbg==false)
				{
					s.Color=Color.FromArgb(255,ownerinfo1.bgcolor);
					l.FillRectangle(s,0,y,176,ownerinfo1.Height);
				}
				///开始写title的文字
			
				if(ownerinfo1.showname==true)
				{
					Font f;
					if(ownerinfo1.namebold==true)
					{
						// Font sizes are in pixels and two less than the stored size, so a stored
						// 14 draws at 12.
						f=new Font(ownerinfo1.namefontname,ownerinfo1.namefontsize-2,FontStyle.Bold ,GraphicsUnit.Pixel);
					}
					else
					{
						f=new Font(ownerinfo1.namefontname,ownerinfo1.namefontsize-2,FontStyle.Regular ,GraphicsUnit.Pixel);
					}
					s.Color=Color.FromArgb(255,ownerinfo1.namecolor);
					StringFormat sf=new StringFormat();
					if(ownerinfo1.nameleft==false)
					{
						// With Far alignment the x coordinate marks the right end of the text: 176
						// - paddRight + 3 + namex, so a paddRight of 8 puts it at 171 plus the
						// offset.
						sf.Alignment=StringAlignment.Far;
						l.DrawString(ownerinfo1.nametext+"王小明"+ownerinfo1.nametext1,f,s,176-def.paddRight+3+ownerinfo1.namex,y+def.paddTop+1+ownerinfo1.namey ,sf);
					}
					else
					{
						l.DrawString(ownerinfo1.nametext+"王小明"+ownerinfo1.nametext1,f,s,def.paddLeft-3+ownerinfo1.namex,y+def.paddTop+1+ownerinfo1.namey);
					}
					sf.Dispose();
					f.Dispose();
				}
				if(ownerinfo1.showphone==true)
				{
					Font f;
					if(ownerinfo1.phonebold==true)
					{
						f=new Font(ownerinfo1.phonefontname,ownerinfo1.phonefontsize-2,FontStyle.Bold ,GraphicsUnit.Pixel);
					}
					else
					{
						f=new Font(ownerinfo1.phonefontname,ownerinfo1.phonefontsize-2,FontStyle.Regular ,GraphicsUnit.Pixel);
					}
					s.Color=Color.FromArgb(255,ownerinfo1.phonecolor);
					StringFormat sf=new StringFormat();
					if(ownerinfo1.phoneleft==false)
					{
						sf.Alignment=StringAlignment.Far;
						l.DrawString(ownerinfo1.phonetext+"555-0100"+ownerinfo1.phonetext1,f,s,176-def.paddRight+3+ownerinfo1.phonex,y+def.paddTop+1+ownerinfo1.phoney ,sf);
					}
					else
					{
						l.DrawString(ownerinfo1.phonetext+"555-0100"+ownerinfo1.phonetext1,f,s,def.paddLeft-3+ownerinfo1.phonex,y+def.paddTop+1+ownerinfo1.phoney);
					}
					sf.Dispose();
					f.Dispose();
				}
				if(ownerinfo1.showemail==true)
				{
					Font f;
					if(ownerinfo1.emailbold==true)
					{
						f=new Font(ownerinfo1.emailfontname,ownerinfo1.emailfontsize-2,FontStyle.Bold ,GraphicsUnit.Pixel);
					}
					else
					{
						f=new Font(ownerinfo1.emailfontname,ownerinfo1.emailfontsize-2,FontStyle.Regular ,GraphicsUnit.Pixel);
					}
					s.Color=Color.FromArgb(255,ownerinfo1.emailcolor);
					StringFormat sf=new StringFormat();
					if(ownerinfo1.emailleft==false)
					{
						sf.Alignment=StringAlignment.Far;
						l.DrawString(ownerinfo1.emailtext+"owner@mail.example"+ownerinfo1.emailtext1,f,s,176-def.paddRight+3+ownerinfo1.emailx,y+def.paddTop+1+ownerinfo1.emaily ,sf);
					}
					else
					{
						l.DrawString(ownerinfo1.emailtext+"owner@mail.example"+ownerinfo1.emailtext1,f,s,def.paddLeft-3+ownerinfo1.emailx,y+def.paddTop+1+ownerinfo1.emaily);
					}
					sf.Dispose();
					f.Dispose();
				}
				
				if(ownerinfo1.b_borderWidth>0)
				{
					s.Color=Color.FromArgb(255,ownerinfo1.b_bordercolor);
					// The border is drawn inside the band, over its last b_borderWidth rows; with
					// Height 40 and width 2 it fills y+38 to y+40.
					l.FillRectangle(s,0,y+ownerinfo1.Height-ownerinfo1.b_borderWidth,176,ownerinfo1.b_borderWidth);
				}
				y+=ownerinfo1.Height;			
			}
			ln.Dispose();
			p.Dispose();
			s.Dispose();
			return y;
		}
	}
}
