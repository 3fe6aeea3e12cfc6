namespace dortefen {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Drawing.Drawing2D;

  public class homescreen : System.Windows.Forms.UserControl {
    /// <summary>
    /// Holds the panel objects in drawing order. Index 0 must be a plugdef, because PaintG casts
    /// PlugArray[0] to plugdef to get the shared background bitmap and settings that it hands to
    /// every other panel.
    /// </summary>
    private object[] PlugArray;
    /// <summary>
    /// Count of entries in PlugArray. AddPlug, DelPlug and the plugarray setter keep it equal to
    /// PlugArray.Length, or 0 when the array is null, and PaintG's loop trusts it as the bound.
    /// </summary>
    private long PlugNum;
    /// <summary>
    /// Position in PlugArray of the selected panel. PaintG compares it to each loop index, so only
    /// the panel at that slot receives true as its selected flag. UpPlug and DownPlug do not update
    /// it, so after a move it points at whatever now sits in that slot.
    /// </summary>
    public long DangSel;
    /// <summary>
    /// Chooses which screen PaintG draws: 1 home with panels, 2 start menu, 3 alert, 4 new-mail
    /// form. Any other value draws nothing.
    /// </summary>
    public long DangShow;
    /// <summary>
    /// Palette read on every paint; each COLOR_ value is combined with alpha 255 through
    /// Color.FromArgb.
    /// </summary>
    private homecolor colordata;
    /// <summary>
    /// The three bitmaps are loaded in InitializeComponent from resources named bu1picture,
    /// bu2picture and bu3picture.
    /// </summary>
    private Bitmap Bu2Picture;
    private Bitmap Bu3Picture;
    private Bitmap Bu1Picture;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// InitializeComponent must run first so Bu1Picture is already loaded when it is handed to the
    /// plugdef below.
    /// </summary>
    public homescreen() {
      InitializeComponent();
      this.colordata = new homecolor(1);
      this.PlugNum = 0;
      this.DangSel = 0;
      this.DangShow = 1;
      // The plugdef goes in first so it lands at index 0, which PaintG requires. The nine panels
      // that follow give PlugNum 10 and set the top-to-bottom order of the home screen.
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
    /// Restores the same state as the constructor: same palette, selection 0, home screen, and the
    /// same ten panels in the same order. It does not repaint; the caller must invalidate the
    /// control to see the result.
    /// </summary>
    public void Reset() {
      this.colordata = new homecolor(1);
      this.PlugNum = 0;
      this.DangSel = 0;
      this.DangShow = 1;
      // Clearing through the property instead of the field also zeroes PlugNum, so the AddPlug
      // calls below start a new array rather than appending to the old one.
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
	
    /// <summary>
    /// Resource names are looked up by the exact lowercase keys. The Size set here is the same
    /// 176x220 that homescreen_SizeChanged enforces.
    /// </summary>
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
    
    /// <summary>
    /// Setting the array replaces the panel list wholesale and derives PlugNum from its length, for
    /// example 3 for a three-element array or 0 for null. The array is stored as given, not copied.
    /// </summary>
    public object[] plugarray {
      get { return PlugArray; }
      set { PlugArray = value; PlugNum = value == null ? 0 : value.Length; }
    }
    
    /// <summary>
    /// Replacing the palette takes effect on the next paint; the setter does not invalidate the
    /// control.
    /// </summary>
    public homecolor ColorData {
      get {return colordata;}
      set {colordata = value;}
    }

    /// <summary>
    /// PaintG is separated from the event so the same drawing can be done onto any Graphics, not
    /// only the control's own.
    /// </summary>
    private void homescreen_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
      PaintG(e.Graphics);
    }

    /// <summary>
    /// Pins the control to 176x220 whenever anything resizes it. Setting the same values again
    /// causes no further change, so the handler settles after one pass.
    /// </summary>
    private void homescreen_SizeChanged(object sender, System.EventArgs e) {
      Width = 176;
      Height = 220;
    }

    /// <summary>
    /// Appends one panel by allocating an array one slot larger and copying, so n additions cost n
    /// allocations. A null plug is stored as is.
    /// </summary>
    public void AddPlug(object plug) {
      if (PlugArray == null) {
        PlugArray = new object[1];
        PlugArray[0] = plug;
        PlugNum = 1;
        return;
      }
      // Example: with PlugNum 10, a new array of 11 is made, the old 10 are copied to slots 0..9,
      // and the plug goes into slot 10.
      object[] newArray = new object[PlugNum + 1];
      PlugArray.CopyTo(newArray, 0);
      PlugArray = newArray;
      PlugArray[PlugNum] = plug;
      PlugNum = PlugNum + 1;
    }
    /// <summary>
    /// Requires at least one panel. With PlugNum 0, PlugArray is null and the copy below would
    /// throw.
    /// </summary>
    public void DelPlug(long index) {
      // With one panel left, the list is cleared whatever index was passed.
      if (PlugNum == 1) {
        PlugArray = null;
        PlugNum = 0;
        return;
      }
      // The first newArray.Length slots are copied, and then everything after index is shifted down
      // one place. Example: removing index 1 from [a,b,c] gives [a,c]. An index outside
      // 0..PlugNum-1 is not checked.
      object[] newArray = new object[PlugArray.Length - 1];
      Array.Copy(PlugArray, 0, newArray, 0, newArray.Length);
      for (long i = index+1; i < PlugNum; i++) {
        newArray[i-1] = PlugArray[i];
      }
      PlugArray = newArray;
      PlugNum = PlugNum - 1;
    }
    /// <summary>
    /// Swaps the panel with the one before it, moving it one step earlier in the drawing order.
    /// Index 0 is left alone; a negative or too-large index throws an IndexOutOfRangeException.
    /// </summary>
    public void UpPlug(long index) {
      if (index == 0) {
        return;
      }
      object tmp = PlugArray[index-1];
      PlugArray[index-1] = PlugArray[index];
      PlugArray[index] = tmp;
    }
    /// <summary>
    /// Mirror of UpPlug: swaps with the next panel, so it draws one step later. The last slot,
    /// PlugNum-1, is a no-op.
    /// </summary>
    public void DownPlug(long index) {
      if (index == PlugNum-1) {
        return;
      }
      object tmp = PlugArray[index+1];
      PlugArray[index+1] = PlugArray[index];
      PlugArray[index] = tmp;
    }

    /// <summary>
    /// Builds a brush, a pen and a tray gradient on each call and disposes all three at the end.
    /// Every colour is re-read from colordata, so a palette change shows on the next call.
    /// </summary>
    public void PaintG(Graphics e) {
      SolidBrush brush = new SolidBrush(Color.FromArgb(255, colordata.COLOR_BTNFACE));
      Pen pen = new Pen(Color.FromArgb(255, colordata.COLOR_WINDOWFRAME), 1);
      LinearGradientBrush trayBrush = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, colordata.COLOR_TRAYGRADLEFT), Color.FromArgb(255, colordata.COLOR_TRAYGRADRIGHT));
      // One RectangleF is reused as the clip region. Each screen resets it to the full 176x220
      // before calling SetClip.
      RectangleF screen = new RectangleF(0, 0, 150, 150);
      // Each case paints the whole 176x220 area by itself. Nothing from a previous paint is
      // assumed to remain.
      switch  (DangShow) {
        case 1: { 
          {
            // When plugdef has a bitmap, it is drawn at its own pixel size from the top-left
            // corner. Otherwise the 176x200 area above the soft-key bar is filled with the window
            // colour.
            if (plugarray != null && ((plugdef)(plugarray[0])).SelBmp != null) {
              e.DrawImage(((plugdef)(plugarray[0])).SelBmp, 0, 0, ((plugdef)(plugarray[0])).SelBmp.Width, ((plugdef)(plugarray[0])).SelBmp.Height);
            }
            else {
              // Clearing BackgroundImage keeps the control's own background from being shown.
              BackgroundImage = null;
              brush.Color = Color.FromArgb(255, colordata.COLOR_WINDOW);
              e.FillRectangle(brush, 0, 0, 176, 200);
            }
            long Num = 0;
            // Num is threaded through the panels: each Draw call receives the running value
            // returned by the previous panel and returns the next one. Panel order in PlugArray
            // therefore decides where each panel lands.
            for (long i = 0; i < PlugNum; i++) {
              // The clip is restored to the full control before each panel. Every panel starts
              // from the same clip, whatever the previous Draw call left set.
              screen.X = 0;
              screen.Y = 0;
              screen.Width = 176;
              screen.Height = 220;
              e.SetClip(screen);
              // Dispatch is on the runtime type name, so a panel class renamed or moved out of
              // namespace dortefen no longer matches any case and is silently skipped. Objects of
              // other types are skipped the same way.
              switch (PlugArray[i].ToString()) {
                case "dortefen.icobar": {
                    // Each panel gets true only when its own slot equals DangSel, so at most one
                    // panel draws as selected.
                    Num = ((icobar)(PlugArray[i])).DrawIcon(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp);
                    break;
                  }
                case "dortefen.mru": {
                    Num = ((mru)(PlugArray[i])).DrawMru(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.carrier": {
                    Num = ((carrier)(PlugArray[i])).DrawCarrier(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.calendar": {
                    Num = ((calendar)(PlugArray[i])).DrawCalendar(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.allday": {
                    Num = ((allday)(PlugArray[i])).DrawAllDay(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.message": {
                    Num = ((message)(PlugArray[i])).DrawMessage(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.ownerinfo": {
                    Num = ((ownerinfo)(PlugArray[i])).DrawOwnerInfo(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.misscalls": {
                    Num = ((misscalls)(PlugArray[i])).DrawMissCalls(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.profile": {
                    Num = ((profile)(PlugArray[i])).DrawProfile(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
                case "dortefen.user": {
                    Num = ((user)(PlugArray[i])).DrawUser(e, Num, (DangSel == i), ((plugdef)(plugarray[0])).SelBmp, ((plugdef)(plugarray[0])));
                    break;
                  }
              }
            }
            // Clip is restored after the last panel, so the soft-key bar at y 200..220 is not cut
            // off by a panel's clip.
            screen.X = 0;
            screen.Y = 0;
            screen.Width = 176;
            screen.Height = 220;
            e.SetClip(screen);
            // The soft-key bar is painted after the panels, so it always covers anything they drew
            // in the bottom 20 pixels.
            brush.Color = Color.FromArgb(255, colordata.COLOR_BTNFACE);
            e.FillRectangle(brush, 0, 200, 176, 20);
            pen.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            pen.Width = 1;
            // The two rectangles reach past the control edges: -1..88 and 88..178 wide, 200..221
            // tall. Their outer sides fall outside 176x220, so only the top line at y 200 and the
            // divider at x 88 are visible.
            e.DrawRectangle(pen, -1, 200, 89, 21);
            e.DrawRectangle(pen, 88, 200, 90, 21);
            // The font is created per paint and disposed at the end of the case.
            Font font = new Font("nina", 9);
            brush.Color = Color.FromArgb(255, colordata.COLOR_BTNTEXT);
            e.DrawString("开始", font, brush, 30, 202);
            e.DrawString("联系人", font, brush, 112, 202);
            font.Dispose();
          }
            break; 
          }
        // Start-menu screen: tray at the top, striped list, a popup menu and a soft-key bar with
        // the right key highlighted.
        case 2: { 
          {
            screen.X = 0;
            screen.Y = 0;
            screen.Width = 176;
            screen.Height = 220;
            e.SetClip(screen);
            BackgroundImage = null;
            trayBrush.LinearColors[0] = Color.FromArgb(255, colordata.COLOR_TRAYGRADLEFT);
            trayBrush.LinearColors[1] = Color.FromArgb(255, colordata.COLOR_TRAYGRADRIGHT);
            e.FillRectangle(trayBrush, 0, 0, 176, 20);
            brush.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            e.FillRectangle(brush, 0, 19, 176, 1);
            LinearGradientBrush gradBrush = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, colordata.COLOR_GRADLEFT), Color.FromArgb(255, colordata.COLOR_GRADRIGHT));
            LinearGradientBrush intGradBrush = new LinearGradientBrush(new Point(0, 10), new Point(176, 10), Color.FromArgb(255, colordata.COLOR_INTGRADLEFT), Color.FromArgb(255, colordata.COLOR_INTGRADRIGHT));
            // i runs from 0 to 44, giving 45 pairs of 2-pixel bands. At i=44 the bands sit at y
            // 196 and 198, so the stripes fill y 20..200 exactly.
            for (long i = 0; i <= 44; i++) {
              e.FillRectangle(gradBrush, 0, 20+(i*4), 176, 2);
              e.FillRectangle(intGradBrush, 0, 22+(i*4), 176, 2);
            }
            // Row two (y 40..60) is highlighted. This matches the "2" and its label drawn later in
            // highlight text colour.
            brush.Color = Color.FromArgb(255, colordata.COLOR_HIGHGRADLEFT);
            e.FillRectangle(brush, 0, 40, 176, 20);
            // MakeTransparent alters the stored bitmap itself, turning pure magenta (255,0,255)
            // into transparent, and it runs again on every paint.
            Bu2Picture.MakeTransparent(Color.FromArgb(255, 255, 0, 255));
            e.DrawImage(Bu2Picture, 0, 20);
            Font font = new Font("nina", 9);
            brush.Color = Color.FromArgb(255, colordata.COLOR_WINDOWTEXT);
            // Digits sit at y = 20*i, so 1 is at 20 and 9 at 180. Number 2 is skipped here because
            // it is drawn later in highlight text colour over the highlighted row.
            for (long i = 1; i <= 9; i++) {
              if (i != 2) {
                e.DrawString(i.ToString(), font, brush, 4, 20*i);
              }
            }
            e.DrawString("收件箱/短信息服务", font, brush, 38, 24);
            e.DrawString("日程表", font, brush, 38, 64);
            e.DrawString("Internet Explorer", font, brush, 38, 84);
            e.DrawString("彩信", font, brush, 38, 104);
            e.DrawString("QQ", font, brush, 38, 124);
            e.DrawString("MSN Messenger", font, brush, 38, 144);
            e.DrawString("其", font, brush, 20, 182);
            brush.Color = Color.FromArgb(255, colordata.COLOR_HIGHLIGHTTEXT);
            e.DrawString("联系人", font, brush, 38, 44);
            // Drawn after the switch to highlight text colour, so it contrasts with the
            // highlighted row behind it.
            e.DrawString("2", font, brush, 4, 40);
            brush.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            e.DrawString("开始", font, brush, 1, 4);
            pen.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            pen.Width = 2;
            // The tray glyphs at the right of the bar are built from 2-pixel line segments in the
            // tray text colour. The same segment list is repeated in case 3.
            e.DrawLine(pen, 142, 6, 148, 6);
            e.DrawLine(pen, 143, 7, 143, 9);
            e.DrawLine(pen, 141, 8, 141, 13);
            e.DrawLine(pen, 143, 12, 143, 16);
            e.DrawLine(pen, 142, 15, 156, 15);
            e.DrawLine(pen, 149, 3, 156, 10);
            e.DrawLine(pen, 156, 3, 149, 10);
            e.DrawLine(pen, 158, 4, 168, 4);
            e.DrawLine(pen, 158, 4, 163, 9);
            e.DrawLine(pen, 167, 4, 163, 8);
            e.DrawLine(pen, 163, 9, 163, 14);
            e.DrawLine(pen, 163, 16, 163, 18);
            e.DrawLine(pen, 166, 13, 166, 18);
            e.DrawLine(pen, 169, 9, 169, 18);
            e.DrawLine(pen, 172, 5, 172, 18);
            brush.Color = Color.FromArgb(255, colordata.COLOR_MENU);
            // Popup menu box at x 30..146, y 161..200. Its lower row (181..201) is filled with the
            // highlight colour before the frame is drawn over it.
            e.FillRectangle(brush, 30, 161, 116, 39);
            brush.Color = Color.FromArgb(255, colordata.COLOR_HIGHLIGHT);
            e.FillRectangle(brush, 30, 181, 116, 20);
            pen.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            pen.Width = 1;
            e.DrawRectangle(pen, 30, 161, 116, 39);
            brush.Color = Color.FromArgb(255, colordata.COLOR_MENUTEXT);
            e.DrawString("1 增加快速拨号", font, brush, 45, 165);
            brush.Color = Color.FromArgb(255, colordata.COLOR_GRAYTEXT);
            e.DrawString("2 全部同步", font, brush, 45, 185);
            brush.Color = Color.FromArgb(255, colordata.COLOR_BTNFACE);
            e.FillRectangle(brush, 0, 200, 176, 20);
            brush.Color = Color.FromArgb(255, colordata.COLOR_HIGHLIGHT);
            // Only the right soft key gets the highlight fill. Its label is drawn in highlight
            // text colour to match.
            e.FillRectangle(brush, 88, 200, 90, 21);
            pen.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            pen.Width = 1;
            e.DrawRectangle(pen, -1, 200, 89, 21);
            e.DrawRectangle(pen, 88, 200, 90, 21);
            brush.Color = Color.FromArgb(255, colordata.COLOR_BTNTEXT);
            e.DrawString("首页", font, brush, 30, 202);
            brush.Color = Color.FromArgb(255, colordata.COLOR_HIGHLIGHTTEXT);
            e.DrawString("菜单", font, brush, 112, 202);
            gradBrush.Dispose();
            intGradBrush.Dispose();
            font.Dispose();
          }
            break;
          }
        // Alert screen: tray with title, an alert body, an image and a yes/no soft-key bar.
        case 3: { 
          {
            screen.X = 0;
            screen.Y = 0;
            screen.Width = 176;
            screen.Height = 220;
            e.SetClip(screen);
            BackgroundImage = null;
            trayBrush.LinearColors[0] = Color.FromArgb(255, colordata.COLOR_TRAYGRADLEFT);
            trayBrush.LinearColors[1] = Color.FromArgb(255, colordata.COLOR_TRAYGRADRIGHT);
            e.FillRectangle(trayBrush, 0, 0, 176, 20);
            brush.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            e.FillRectangle(brush, 0, 19, 176, 1);
            Font font = new Font("nina", 9);
            brush.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            e.DrawString("撰写消息", font, brush, 1, 4);
            pen.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            pen.Width = 2;
            e.DrawLine(pen, 142, 6, 148, 6);
            e.DrawLine(pen, 143, 7, 143, 9);
            e.DrawLine(pen, 141, 8, 141, 13);
            e.DrawLine(pen, 143, 12, 143, 16);
            e.DrawLine(pen, 142, 15, 156, 15);
            e.DrawLine(pen, 149, 3, 156, 10);
            e.DrawLine(pen, 156, 3, 149, 10);
            e.DrawLine(pen, 158, 4, 168, 4);
            e.DrawLine(pen, 158, 4, 163, 9);
            e.DrawLine(pen, 167, 4, 163, 8);
            e.DrawLine(pen, 163, 9, 163, 14);
            e.DrawLine(pen, 163, 16, 163, 18);
            e.DrawLine(pen, 166, 13, 166, 18);
            e.DrawLine(pen, 169, 9, 169, 18);
            e.DrawLine(pen, 172, 5, 172, 18);
            brush.Color = Color.FromArgb(255, colordata.COLOR_ALERTWINDOW);
            // The alert body runs from y 20 to 220. The soft-key bar painted later covers the last
            // 20 pixels.
            e.FillRectangle(brush, 0, 20, 176, 200);
            brush.Color = Color.FromArgb(255, colordata.COLOR_ALERTRULE);
            e.FillRectangle(brush, 0, 42, 176, 1);
            // Same in-place magenta-to-transparent step as Bu2Picture, applied before each draw.
            Bu3Picture.MakeTransparent(Color.FromArgb(255, 255, 0, 255));
            e.DrawImage(Bu3Picture, 64, 95);
            brush.Color = Color.Black;
            e.DrawString("怎么还不给小明写信？", font, brush, 4, 60);
            brush.Color = Color.FromArgb(255, colordata.COLOR_ALERTTITLE);
            e.DrawString("警告", font, brush, 2, 25);
            brush.Color = Color.FromArgb(255, colordata.COLOR_BTNFACE);
            e.FillRectangle(brush, 0, 200, 176, 20);
            pen.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            pen.Width = 1;
            e.DrawRectangle(pen, -1, 200, 89, 21);
            e.DrawRectangle(pen, 88, 200, 90, 21);
            brush.Color = Color.FromArgb(255, colordata.COLOR_BTNTEXT);
            e.DrawString("是", font, brush, 38, 202);
            e.DrawString("否", font, brush, 125, 202);
            font.Dispose();
          }
            break;
          }
        // New-mail form: tray, three labelled header rows, a dotted scrollbar and send/menu soft
        // keys.
        case 4: { 
          {
            screen.X = 0;
            screen.Y = 0;
            screen.Width = 176;
            screen.Height = 220;
            e.SetClip(screen);
            BackgroundImage = null;
            trayBrush.LinearColors[0] = Color.FromArgb(255, colordata.COLOR_TRAYGRADLEFT);
            trayBrush.LinearColors[1] = Color.FromArgb(255, colordata.COLOR_TRAYGRADRIGHT);
            e.FillRectangle(trayBrush, 0, 0, 176, 20);
            Font font = new Font("nina", 9);
            brush.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            e.DrawString("新邮件", font, brush, 1, 4);
            pen.Color = Color.FromArgb(255, colordata.COLOR_TRAYTEXT);
            pen.Width = 2;
            // Only the right-hand group of tray glyph segments from the other screens is drawn
            // here.
            e.DrawLine(pen, 158, 4, 168, 4);
            e.DrawLine(pen, 158, 4, 163, 9);
            e.DrawLine(pen, 167, 4, 163, 8);
            e.DrawLine(pen, 163, 9, 163, 14);
            e.DrawLine(pen, 163, 16, 163, 18);
            e.DrawLine(pen, 166, 13, 166, 18);
            e.DrawLine(pen, 169, 9, 169, 18);
            e.DrawLine(pen, 172, 5, 172, 18);
            brush.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            e.FillRectangle(brush, 0, 19, 176, 1);
            brush.Color = Color.FromArgb(255, colordata.COLOR_WINDOW);
            e.FillRectangle(brush, 0, 20, 176, 200);
            brush.Color = Color.FromArgb(255, colordata.COLOR_SCROLLBAR);
            // There are 28 one-pixel lines every 2 pixels from y 145, so the last is at 145+54 =
            // 199, just above the soft-key bar.
            for (long i = 0; i < 28; i++) {
              e.FillRectangle(brush, 170, 145+(i*2), 6, 1);
            }
            brush.Color = Color.FromArgb(255, colordata.COLOR_STATIC);
            // Label backgrounds are sized to each label, 47 wide for the first and 35 for the
            // other two, and drawn before the text that sits on them.
            e.FillRectangle(brush, 3, 23, 47, 15);
            e.FillRectangle(brush, 3, 43, 35, 15);
            e.FillRectangle(brush, 3, 63, 35, 15);
            brush.Color = Color.FromArgb(255, colordata.COLOR_STATICTEXT);
            e.DrawString("收件人:", font, brush, 3, 23);
            e.DrawString("抄送:", font, brush, 3, 43);
            e.DrawString("主题:", font, brush, 3, 63);
            brush.Color = Color.FromArgb(255, colordata.COLOR_WINDOWTEXT);
            e.DrawString("user@mail.example", font, brush, 54, 23);
            e.DrawString("小明接旨！", font, brush, 44, 63);
            brush.Color = Color.Black;
            e.FillRectangle(brush, 0, 84, 176, 1);
            e.FillRectangle(brush, 132, 23, 1, 14);
            pen.Color = Color.Black;
            pen.Width = 1;
            e.DrawRectangle(pen, 54, 21, 118, 18);
            brush.Color = Color.FromArgb(255, colordata.COLOR_BTNFACE);
            e.FillRectangle(brush, 0, 200, 176, 20);
            // Scrollbar track at x 170..176, y 20..144, above the dotted part that starts at 145.
            e.FillRectangle(brush, 170, 20, 6, 124);
            pen.Color = Color.FromArgb(255, colordata.COLOR_WINDOWFRAME);
            pen.Width = 1;
            e.DrawRectangle(pen, 170, 20, 7, 124);
            e.DrawRectangle(pen, -1, 200, 89, 21);
            e.DrawRectangle(pen, 88, 200, 90, 21);
            brush.Color = Color.FromArgb(255, colordata.COLOR_BTNTEXT);
            e.DrawString("发送", font, brush, 30, 202);
            e.DrawString("菜单", font, brush, 115, 202);
            font.Dispose();
          }
            break;
          }
      }
      // Released here for every DangShow value, including ones that match no case.
      brush.Dispose();
      pen.Dispose();
      trayBrush.Dispose();
    }
  }
}
