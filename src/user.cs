/*
 * Draws the placeholder band for a custom plugin in the 176-pixel-wide preview, using the same
 * y-in, y-out stacking as the other band drawers. Only the band height comes from user1; colours,
 * font, border and background flags all come from the shared plugdef passed in.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace dortefen
{
	public class user : System.ComponentModel.Component
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		public pluguser user1;

		public user(System.ComponentModel.IContainer container)
		{
			///
			/// Windows.Forms 类撰写设计器支持所必需的
			///
			container.Add(this);
			InitializeComponent();
		}

		public user()
		{
			///
			/// Windows.Forms 类撰写设计器支持所必需的
			///
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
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
			user1=new pluguser();
		}
		#endregion

		public long DrawUser(Graphics l,long y,bool SelPlug,Bitmap b,plugdef def)
		{

			SolidBrush s =new SolidBrush(Color.FromArgb(255,def.bgcolor));
			Pen p=new Pen(Color.FromArgb(255,def.b_bordercolor),1);
			if((SelPlug==true)||(y<200))
			{
				if( ( (y + user1.height) > 200 )&(SelPlug==true))
				{
					y = 0;
					if(b != null)
					{
						l.DrawImage(b,0, 0,b.Width,b.Height);
					}
				}
				RectangleF r = new RectangleF(0,y,176,user1.height);
				l.SetClip(r);
				// The normal fill is skipped when def.Tbg is true, and the selected fill below
				// paints over whatever is there.
				if (def.Tbg==false)
				{
					s.Color=Color.FromArgb(255,def.bgcolor);
					l.FillRectangle(s,0,y,176,user1.height);
				}
				if(SelPlug==true)
				{
					s.Color=Color.FromArgb(255,def.Selectbgcolor);
					l.FillRectangle(s,0,y,176,user1.height);
				}
				///开始写title的文字
				Font f;
				if(def.fontWeight==true)
				{
					f=new Font(def.fontname,def.fontSize-2,FontStyle.Bold ,GraphicsUnit.Pixel);
				}
				else
				{
					f=new Font(def.fontname,def.fontSize-2,FontStyle.Regular ,GraphicsUnit.Pixel);
				}
				s.Color=Color.FromArgb(255,def.fgcolor);
				StringFormat sf=new StringFormat();
				// Text starts at x 50 and is centred vertically by font size: a height of 40 and a
				// fontSize of 16 give y+12.
				l.DrawString("自定义插件",f,s,50,y+(user1.height-def.fontSize)/2 ,sf);
				if(def.b_borderWidth>0)
				{
					s.Color=Color.FromArgb(255,def.b_bordercolor);
					l.FillRectangle(s,0,y+user1.height-def.b_borderWidth,176,def.b_borderWidth);
				}
				y+=user1.height;			
				// The font and format are created only inside the drawn branch, so they are
				// disposed here rather than with the brush.
				sf.Dispose();
				f.Dispose();
			}
			p.Dispose();
			s.Dispose();
			return y;
		}
	}
}
