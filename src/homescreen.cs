namespace dortefen {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Drawing.Drawing2D;

  /// <summary>
  /// Fixed 176x220 mock phone screen that paints one of four views selected by DangShow. PlugArray
  /// holds the home-screen panels in drawing order, and PlugNum is kept equal to its length.
  /// </summary>
  public class homescreen : System.Windows.Forms.UserControl {
    private object[] PlugArray;
    private long PlugNum;
    public long DangSel;
    public long DangShow;
    private homecolor colordata;
    private Bitmap Bu2Picture;
    private Bitmap Bu3Picture;
    private Bitmap Bu1Picture;
    private System.ComponentModel.Container components = null;

    public homescreen() {
      InitializeComponent();
      // The default panels are added in a fixed order, and the plugdef must come first because
      // painting reads it from slot 0.
      this.colordata = new homecolor(1);
      this.PlugNum = 0;
      this.DangSel = 0;
      this.DangShow = 1;
      AddPlug(new plugdef(this.Bu1Picture));
      AddPlug(new icobar());
      AddPlug(new mru());
      AddPlug(new carrier());
      AddPlug(new calendar());
      AddPlug(new allday());
      AddPlug(new message());
      AddPlug(new ownerinfo());
      AddPlug(new misscalls());
      AddPlug(new profile());
    }

    /// <summary>
    /// Resets the control to its default panel set, the same as the constructor does. plugarray is
    /// cleared first so that AddPlug starts a new array instead of appending to the old one.
    /// </summary>
    public void homescreen1() {
      this.colordata = new homecolor(1);
      this.PlugNum = 0;
      this.DangSel = 0;
      this.DangShow = 1;
      this.plugarray = null;
      AddPlug(new plugdef(Bu1Picture));
      AddPlug(new icobar());
      AddPlug(new mru());
      AddPlug(new carrier());
      AddPlug(new calendar());
      AddPlug(new allday());
      AddPlug(new message());
      AddPlug(new ownerinfo());
      AddPlug(new misscalls());
      AddPlug(new profile());
    }
         
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
	
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(homescreen));
      this.Bu2Picture = ((Bitmap)(resources.GetObject("bu2picture")));
      this.Bu3Picture = ((Bitmap)(resources.GetObject("bu3picture")));
      this.Bu1Picture = ((Bitmap)(resources.GetObject("bu1picture")));
      this.Name = "homescreen";
      this.Size = new System.Drawing.Size(176, 220);
      this.SizeChanged += new System.EventHandler(this.homescreen_SizeChanged);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.homescreen_Paint);
    }
    
    public object[] plugarray {
      get { return PlugArray; }
      set { PlugArray = value; PlugNum = value == null ? 0 : value.Length; }
    }
    
    public homecolor ColorData {
      get {return colordata;}
      set {colordata = value;}
    }

    private void homescreen_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
      PaintG(e.Graphics);
    }

    /// <summary>
    /// Any attempt to resize the control snaps it back to 176x220, since all drawing uses absolute
    /// pixel coordinates for that size.
    /// </summary>
    private void homescreen_SizeChanged(object sender, System.EventArgs e) {
      Width = 176;
      Height = 220;
    }

    /// <summary>
    /// Appends by copying into an array one slot longer, so each add costs O(n). The first add also
    /// sets PlugNum to 1.
    /// </summary>
    public void AddPlug(object plug) {
      if (PlugArray == null) {
        PlugArray = new object[1];
        PlugArray[0] = plug;
        PlugNum = 1;
        return;
      }
      object[] newz = new object[PlugNum + 1];
      PlugArray.CopyTo(newz, 0);
      PlugArray = newz;
      PlugArray[PlugNum] = plug;
      PlugNum = PlugNum + 1;
    }
    /// <summary>
    /// With a single panel left, the array is dropped to null rather than kept as an empty array.
    /// Code that reads PlugArray must allow for null.
    /// </summary>
    public void DelPlug(long index) {
      if (PlugNum == 1) {
        PlugArray = null;
        PlugNum = 0;
        return;
      }
      // The first newz.Length slots are copied, and then everything after index is shifted down
      // one place. Example: removing index 1 from [a,b,c] gives [a,c]. An index outside
      // 0..PlugNum-1 is not checked.
      object[] newz = new object[PlugArray.Length - 1];
      Array.Copy(PlugArray, 0, newz, 0, newz.Length);
      for (long i = index+1; i < PlugNum; i++) {
        newz[i-1] = PlugArray[i];
      }
      PlugArray = newz;
      PlugNum = PlugNum - 1;
    }
    /// <summary>
    /// Swaps a panel with the one before it. Index 0 is left in place.
    /// </summary>
    public void UpPlug(long index) {
      if (index == 0) {
        return;
      }
      object z = PlugArray[index-1];
      PlugArray[index-1] = PlugArray[index];
      PlugArray[index] = z;
    }
    /// <summary>
    /// Swaps a panel with the one after it. The last index is left in place.
    /// </summary>
    public void DownPlug(long index) {
      if (index == PlugNum-1) {
        return;
      }
      object z = PlugArray[index+1];
      PlugArray[index+1] = PlugArray[index];
      PlugArray[index] = z;
    }

    public void PaintG(Graphics e) {
      // These brushes and pens are reused across the views by recolouring them before each fill.
      SolidBrush ny = new SolidBrush(Color.FromArgb(255, colordata.COLOR_BTNFACE));
      Pen wg = new Pen(Color.FromArgb(255, colordata.COLOR_WINDOWFRAME), 1);
      // The horizontal gradient runs across the full 176-pixel width along y = 10, which matches
      // the 20-pixel-high title tray.
      LinearGradientBrush gb = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, colordata.COLOR_TRAYGRADLEFT), Color.FromArgb(255, colordata.COLOR_TRAYGRADRIGHT));
      RectangleF thort = new RectangleF(0, 0, 150, 150);
      switch  (DangShow) {
        case 1: { 
          {
            // Home view assumes slot 0 always holds the plugdef. Its SelBmp is passed to every
            // panel as the shared background, so moving or deleting slot 0 breaks this cast.
            if (plugarray != null && ((plugdef)(plugarray[0])).SelBmp != null) {
              e.DrawImage(((plugdef)(plugarray[0])).SelBmp, 0, 0, ((plugdef)(plugarray[0])).SelBmp.Width, ((plugdef)(plugarray[0])).SelBmp.Height);
            }
            else {
              BackgroundImage = null;
              ny.Color = Color.FromArgb(255, colordata.COLOR_WINDOW);
              e.FillRectangle(ny, 0, 0, 176, 200);
            }
            long Num = 0;
            // Num is threaded through the panels: each Raw call receives the running value
            // returned by the previous panel and returns the next one. Panel order in PlugArray
            // therefore decides where each panel lands.
            for (long i = 0; i < PlugNum; i++) {
              thort.X = 0;
              thort.Y = 0;
              thort.Width = 176;
              thort.Height = 220;
              // Clip is reset before each panel so that a clip left by the previous panel does not
              // restrict the next one.
              e.SetClip(thort);
              // Dispatch is on the runtime type name, so a panel class renamed or moved out of
              // namespace dortefen no longer matches any case and is silently skipped. Objects of
              // other types are skipped the same way.
              switch (PlugArray[i].ToString()) {
                case "dortefen.icobar": {
                    // DangSel == i marks only the selected panel for highlighted drawing.
                    Num = ((icobar)(PlugArray[i])).RawIcon(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp);
                    break;
                  }
                case "dortefen.mru": {
                    Num = ((mru)(PlugArray[i])).RawMru(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.carrier": {
                    Num = ((carrier)(PlugArray[i])).RawCarrier(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.calendar": {
                    Num = ((calendar)(PlugArray[i])).RawCalendar(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.allday": {
                    Num = ((allday)(PlugArray[i])).RawAllDay(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.message": {
                    Num = ((message)(PlugArray[i])).RawMessage(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.ownerinfo": {
                    Num = ((ownerinfo)(PlugArray[i])).RawOwnerInfo(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.misscalls": {
                    Num = ((misscalls)(PlugArray[i])).RawMissCalls(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.profile": {
                    Num = ((profile)(PlugArray[i])).RawProFile(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.user": {
                    Num = ((user)(PlugArray[i])).Rawuser(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
              }
            }
            // The clip is reset again after the last panel so that the soft-key bar at y 200-220
            // is always drawn in full.
            thort.X = 0;
            thort.Y = 0;
            thort.Width = 176;
            thort.Height = 220;
            e.SetClip(thort);
            ny.Color = Color.FromArgb(255, colordata.COLOR_BTNFACE);
            e.FillRectangle(ny, 0, 200, 176, 20);
            wg.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            wg.Width = 1;
            // The two outlined soft keys split the 176-pixel width at x = 88. The left key starts
            // at -1 so that its left border falls outside the control.
            e.DrawRectangle(wg, -1, 200, 89, 21);
            e.DrawRectangle(wg, 88, 200, 90, 21);
            Font berth = new Font("nina", 9);
            ny.Color = Color.FromArgb(255, colordata.COLOR_BTNTEXT);
            e.DrawString("开始", berth, ny, 30, 202);
            e.DrawString("联系人", berth, ny, 112, 202);
            berth.Dispose();
          }
            break; 
          }
        case 2: { 
          {
            thort.X = 0;
            thort.Y = 0;
            thort.Width = 176;
            thort.Height = 220;
            e.SetClip(thort);
            BackgroundImage = null;
            gb.LinearColors[0] = Color.FromArgb(255, colordata.COLOR_TRAYGRADLEFT);
            gb.LinearColors[1] = Color.FromArgb(255, colordata.COLOR_TRAYGRADRIGHT);
            e.FillRectangle(gb, 0, 0, 176, 20);
            ny.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            e.FillRectangle(ny, 0, 19, 176, 1);
            LinearGradientBrush lfrom = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, colordata.COLOR_GRADLEFT), Color.FromArgb(255, colordata.COLOR_GRADRIGHT));
            LinearGradientBrush zx = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, colordata.COLOR_INTGRADLEFT), Color.FromArgb(255, colordata.COLOR_INTGRADRIGHT));
            // Alternating 2-pixel stripes of the two gradients fill the menu body: 45 passes at 4
            // pixels each starting from y 20.
            for (long i = 0; i <= 44; i++) {
              e.FillRectangle(lfrom, 0, 20+(i*4), 176, 2);
              e.FillRectangle(zx, 0, 22+(i*4), 176, 2);
            }
            ny.Color = Color.FromArgb(255, colordata.COLOR_HIGHGRADLEFT);
            // Highlight bar for the second menu row (y 40-60). Its text is drawn below in
            // highlight text colour.
            e.FillRectangle(ny, 0, 40, 176, 20);
            // Magenta is treated as the transparent key colour in the bitmap.
            Bu2Picture.MakeTransparent(Color.FromArgb(255, 255, 0, 255));
            e.DrawImage(Bu2Picture, 0, 20);
            Font berth = new Font("nina", 9);
            ny.Color = Color.FromArgb(255, colordata.COLOR_WINDOWTEXT);
            // Row numbers are placed at y = 20*i. Number 2 is skipped here and redrawn later in
            // highlight text colour over the highlight bar.
            for (long i = 1; i <= 9; i++) {
              if (i != 2) {
                e.DrawString(i.ToString(), berth, ny, 4, 20*i);
              }
            }
            e.DrawString("收件箱/短信息服务", berth, ny, 38, 24);
            e.DrawString("日程表", berth, ny, 38, 64);
            e.DrawString("Internet Explorer", berth, ny, 38, 84);
            e.DrawString("彩信", berth, ny, 38, 104);
            e.DrawString("QQ", berth, ny, 38, 124);
            e.DrawString("MSN Messenger", berth, ny, 38, 144);
            e.DrawString("其", berth, ny, 20, 182);
            ny.Color = Color.FromArgb(255, colordata.COLOR_HIGHLIGHTTEXT);
            e.DrawString("联系人", berth, ny, 38, 44);
            e.DrawString("2", berth, ny, 4, 40);
            ny.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            e.DrawString("开始", berth, ny, 1, 4);
            wg.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            wg.Width = 2;
            // These line segments draw the status icons at the right end of the tray in tray text
            // colour.
            e.DrawLine(wg, 142, 6, 148, 6);
            e.DrawLine(wg, 143, 7, 143, 9);
            e.DrawLine(wg, 141, 8, 141, 13);
            e.DrawLine(wg, 143, 12, 143, 16);
            e.DrawLine(wg, 142, 15, 156, 15);
            e.DrawLine(wg, 149, 3, 156, 10);
            e.DrawLine(wg, 156, 3, 149, 10);
            e.DrawLine(wg, 158, 4, 168, 4);
            e.DrawLine(wg, 158, 4, 163, 9);
            e.DrawLine(wg, 167, 4, 163, 8);
            e.DrawLine(wg, 163, 9, 163, 14);
            e.DrawLine(wg, 163, 16, 163, 18);
            e.DrawLine(wg, 166, 13, 166, 18);
            e.DrawLine(wg, 169, 9, 169, 18);
            e.DrawLine(wg, 172, 5, 172, 18);
            ny.Color = Color.FromArgb(255, colordata.COLOR_MENU);
            e.FillRectangle(ny, 30, 161, 116, 39);
            ny.Color = Color.FromArgb(255, colordata.COLOR_HIGHLIGHT);
            e.FillRectangle(ny, 30, 181, 116, 20);
            wg.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            wg.Width = 1;
            e.DrawRectangle(wg, 30, 161, 116, 39);
            ny.Color = Color.FromArgb(255, colordata.COLOR_MENUTEXT);
            e.DrawString("1 增加快速拨号", berth, ny, 45, 165);
            ny.Color = Color.FromArgb(255, colordata.COLOR_GRAYTEXT);
            e.DrawString("2 全部同步", berth, ny, 45, 185);
            ny.Color = Color.FromArgb(255, colordata.COLOR_BTNFACE);
            e.FillRectangle(ny, 0, 200, 176, 20);
            ny.Color = Color.FromArgb(255, colordata.COLOR_HIGHLIGHT);
            e.FillRectangle(ny, 88, 200, 90, 21);
            wg.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            wg.Width = 1;
            e.DrawRectangle(wg, -1, 200, 89, 21);
            e.DrawRectangle(wg, 88, 200, 90, 21);
            ny.Color = Color.FromArgb(255, colordata.COLOR_BTNTEXT);
            e.DrawString("首页", berth, ny, 30, 202);
            ny.Color = Color.FromArgb(255, colordata.COLOR_HIGHLIGHTTEXT);
            e.DrawString("菜单", berth, ny, 112, 202);
            lfrom.Dispose();
            zx.Dispose();
            berth.Dispose();
          }
            break;
          }
        case 3: { 
          {
            thort.X = 0;
            thort.Y = 0;
            thort.Width = 176;
            thort.Height = 220;
            e.SetClip(thort);
            BackgroundImage = null;
            gb.LinearColors[0] = Color.FromArgb(255, colordata.COLOR_TRAYGRADLEFT);
            gb.LinearColors[1] = Color.FromArgb(255, colordata.COLOR_TRAYGRADRIGHT);
            e.FillRectangle(gb, 0, 0, 176, 20);
            ny.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            e.FillRectangle(ny, 0, 19, 176, 1);
            Font berth = new Font("nina", 9);
            ny.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            e.DrawString("撰写消息", berth, ny, 1, 4);
            wg.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            wg.Width = 2;
            e.DrawLine(wg, 142, 6, 148, 6);
            e.DrawLine(wg, 143, 7, 143, 9);
            e.DrawLine(wg, 141, 8, 141, 13);
            e.DrawLine(wg, 143, 12, 143, 16);
            e.DrawLine(wg, 142, 15, 156, 15);
            e.DrawLine(wg, 149, 3, 156, 10);
            e.DrawLine(wg, 156, 3, 149, 10);
            e.DrawLine(wg, 158, 4, 168, 4);
            e.DrawLine(wg, 158, 4, 163, 9);
            e.DrawLine(wg, 167, 4, 163, 8);
            e.DrawLine(wg, 163, 9, 163, 14);
            e.DrawLine(wg, 163, 16, 163, 18);
            e.DrawLine(wg, 166, 13, 166, 18);
            e.DrawLine(wg, 169, 9, 169, 18);
            e.DrawLine(wg, 172, 5, 172, 18);
            // The alert view covers everything below the 20-pixel tray with the alert background,
            // and a 1-pixel rule separates the title area.
            ny.Color = Color.FromArgb(255, colordata.COLOR_ALERTWINDOW);
            e.FillRectangle(ny, 0, 20, 176, 200);
            ny.Color = Color.FromArgb(255, colordata.COLOR_ALERTRULE);
            e.FillRectangle(ny, 0, 42, 176, 1);
            Bu3Picture.MakeTransparent(Color.FromArgb(255, 255, 0, 255));
            e.DrawImage(Bu3Picture, 64, 95);
            ny.Color = Color.Black;
            e.DrawString("怎么还不给小明写信？", berth, ny, 4, 60);
            ny.Color = Color.FromArgb(255, colordata.COLOR_ALERTTITLE);
            e.DrawString("警告", berth, ny, 2, 25);
            ny.Color = Color.FromArgb(255, colordata.COLOR_BTNFACE);
            e.FillRectangle(ny, 0, 200, 176, 20);
            wg.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            wg.Width = 1;
            e.DrawRectangle(wg, -1, 200, 89, 21);
            e.DrawRectangle(wg, 88, 200, 90, 21);
            ny.Color = Color.FromArgb(255, colordata.COLOR_BTNTEXT);
            e.DrawString("是", berth, ny, 38, 202);
            e.DrawString("否", berth, ny, 125, 202);
            berth.Dispose();
          }
            break;
          }
        case 4: { 
          {
            thort.X = 0;
            thort.Y = 0;
            thort.Width = 176;
            thort.Height = 220;
            e.SetClip(thort);
            BackgroundImage = null;
            gb.LinearColors[0] = Color.FromArgb(255, colordata.COLOR_TRAYGRADLEFT);
            gb.LinearColors[1] = Color.FromArgb(255, colordata.COLOR_TRAYGRADRIGHT);
            e.FillRectangle(gb, 0, 0, 176, 20);
            Font berth = new Font("nina", 9);
            ny.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            e.DrawString("新邮件", berth, ny, 1, 4);
            wg.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            wg.Width = 2;
            // The new-mail view draws only the right-hand group of tray icons.
            e.DrawLine(wg, 158, 4, 168, 4);
            e.DrawLine(wg, 158, 4, 163, 9);
            e.DrawLine(wg, 167, 4, 163, 8);
            e.DrawLine(wg, 163, 9, 163, 14);
            e.DrawLine(wg, 163, 16, 163, 18);
            e.DrawLine(wg, 166, 13, 166, 18);
            e.DrawLine(wg, 169, 9, 169, 18);
            e.DrawLine(wg, 172, 5, 172, 18);
            ny.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            e.FillRectangle(ny, 0, 19, 176, 1);
            ny.Color = Color.FromArgb(255, colordata.COLOR_WINDOW);
            e.FillRectangle(ny, 0, 20, 176, 200);
            ny.Color = Color.FromArgb(255, colordata.COLOR_SCROLLBAR);
            // A dotted scroll-bar track made of 28 one-pixel lines spaced 2 pixels apart covers y
            // 145-199 below the thumb at y 20-144.
            for (long i = 0; i < 28; i++) {
              e.FillRectangle(ny, 170, 145+(i*2), 6, 1);
            }
            ny.Color = Color.FromArgb(255, colordata.COLOR_STATIC);
            e.FillRectangle(ny, 3, 23, 47, 15);
            e.FillRectangle(ny, 3, 43, 35, 15);
            e.FillRectangle(ny, 3, 63, 35, 15);
            ny.Color = Color.FromArgb(255, colordata.COLOR_STATICTEXT);
            e.DrawString("收件人:", berth, ny, 3, 23);
            e.DrawString("抄送:", berth, ny, 3, 43);
            e.DrawString("主题:", berth, ny, 3, 63);
            ny.Color = Color.FromArgb(255, colordata.COLOR_WINDOWTEXT);
            e.DrawString("user@mail.example", berth, ny, 54, 23);
            e.DrawString("小明接旨！", berth, ny, 44, 63);
            ny.Color = Color.Black;
            e.FillRectangle(ny, 0, 84, 176, 1);
            e.FillRectangle(ny, 132, 23, 1, 14);
            wg.Color = Color.Black;
            wg.Width = 1;
            e.DrawRectangle(wg, 54, 21, 118, 18);
            ny.Color = Color.FromArgb(255, colordata.COLOR_BTNFACE);
            e.FillRectangle(ny, 0, 200, 176, 20);
            e.FillRectangle(ny, 170, 20, 6, 124);
            wg.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            wg.Width = 1;
            e.DrawRectangle(wg, 170, 20, 7, 124);
            e.DrawRectangle(wg, -1, 200, 89, 21);
            e.DrawRectangle(wg, 88, 200, 90, 21);
            ny.Color = Color.FromArgb(255, colordata.COLOR_BTNTEXT);
            e.DrawString("发送", berth, ny, 30, 202);
            e.DrawString("菜单", berth, ny, 115, 202);
            berth.Dispose();
          }
            break;
          }
      }
      ny.Dispose();
      wg.Dispose();
      gb.Dispose();
    }
  }
}
