/*
 * Runs the main editing window around the preview control homescreen1, whose plugarray holds an
 * ordered set of plugin slots with the default-settings plugdef in slot 0, while listBox1 mirrors
 * that array item for item. Selecting a list item loads that slot into the matching property
 * editor on a tab page, and each editor's ShuXingChange event writes its value back into the
 * selected slot before the preview repaints. A theme can be saved and loaded as a binary .shs
 * file, rebuilt from a home.xml file or an extracted .hme package, packed into an .hme package
 * with cabarc.exe, or copied straight to a phone through the link object AS. DangFile holds the
 * current file path, and listBox1.Tag switches selection handling off while the list is changed in
 * code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Text ;
using dortefen.插件组件;
using dortefen.窗体控件;

namespace dortefen
{
	/// <summary>
	/// Keeps listBox1.Items[i] naming the kind stored in homescreen1.plugarray[i]; every add,
	/// delete, move and load changes both together, and the casts in the handlers below rely on
	/// that pairing.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private homescreen homescreen1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its Tag holds a bool: false tells listBox1_SelectedIndexChanged to ignore selection
		/// changes made while items are added, removed or swapped, so no editor is loaded from a
		/// list that is out of step with plugarray.
		/// </summary>
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.GroupBox groupBox1;
		private dortefen.color color1;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.TabPage tabPage10;
		private icobarsx icobarsx1;
		private dortefen.calendarsx calendarsx1;
		private dortefen.carriersx carriersx1;
		private dortefen.mrusx mrusx1;
		private dortefen.alldaysx alldaysx1;
		private dortefen.messagesx messagesx1;
		private dortefen.misscallssx misscallssx1;
		private dortefen.profilesx profilesx1;
		private dortefen.ownerinfosx ownerinfosx1;
		private dortefen.插件组件.defsx defsx1;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private dortefen.窗体控件.title title1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel4;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		/// <summary>
		/// Path of the .shs file the theme was last opened from or saved to; an empty string means
		/// the theme has no file yet, which makes Save and the phone push ask for a name first.
		/// </summary>
		String DangFile;
		private System.Windows.Forms.MenuItem menuItem14;
		/// <summary>
		/// Phone link object; menuItem14_Click replaces it with a fresh instance after a failed
		/// copy, so each place that creates one also subscribes StateChang when setupactive is
		/// true.
		/// </summary>
		private dortefen.activeSync AS;
		/// <summary>
		/// Local paths of the image files written by SaveXml1 and read by menuItem14_Click; every
		/// entry is added with a trailing ';', so the split leaves one empty element at the end.
		/// </summary>
		string[] ls;
		/// <summary>
		/// Phone-side file names matching ls by index, built in the same branches and ending with
		/// the same empty element.
		/// </summary>
		string[] ld;
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.ToolBarButton toolBarButton9;
		private System.Windows.Forms.ToolBarButton toolBarButton10;
		private System.Windows.Forms.ToolBarButton toolBarButton11;
		private System.Windows.Forms.ToolBarButton toolBarButton12;
		private System.Windows.Forms.ToolBarButton toolBarButton13;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarButton14;
		private System.Windows.Forms.ToolBarButton toolBarButton15;
		private System.Windows.Forms.ToolBarButton toolBarButton16;
		private System.Windows.Forms.TabPage tabPage11;
		private dortefen.插件属性控件.usersx usersx1;
		private AxSHDocVw.AxWebBrowser axWebBrowser2;
		public System.Windows.Forms.MenuItem menuItem21;
		/// <summary>
		/// Progress window for the phone push; its labels are set and Refresh is called before each
		/// slow step so the new text is painted while the handler keeps the UI thread busy.
		/// </summary>
		private dortefen.Form2 stateform;
		/// <summary>
		/// Path or address started by menuItem21_Click; it is public and nothing in this class
		/// assigns it.
		/// </summary>
		public string up;

		/// <summary>
		/// Creates AS before InitializeComponent, and needs homescreen1 to hold slot 0 right after
		/// construction, because defsx1 is bound to that object before any file is loaded.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			AS=new activeSync();
			// StateChang is only wired when the sync component is installed; otherwise the
			// connection panel keeps its designer text.
			if (AS.setupactive)
			{
				AS.StateChang+=new RewEventHandler(AS_StateChang);
			}
			InitializeComponent();
			// Tag starts as null and the selection handler unboxes it to bool, which would throw
			// on null, so this must run before any selection change is handled.
			listBox1.Tag=true;
			DangFile="";
			defsx1.Def=(plugdef)homescreen1.plugarray[0];		
			stateform=new Form2();
			// Navigate2 takes every argument by ref as object, so the help path beside the
			// executable and the Missing.Value placeholder are held in object variables.
			Object u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\index.htm";
			Object obj1=System.Reflection.Missing.Value;
			axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
			// This sets the connected text only once at startup; later changes arrive through
			// AS_StateChang.
			if (AS.setupactive && AS.ConnectState)
			{
				statusBarPanel4.Text="己连接手机";
			}
			// The second browser, in the title area, loads a fixed remote page.
			u="http://themes.example/title/title1.htm";
			obj1=System.Reflection.Missing.Value;
			axWebBrowser2.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.homescreen1 = new dortefen.homescreen();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton16 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton15 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton14 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton12 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton13 = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.color1 = new dortefen.color();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.icobarsx1 = new dortefen.icobarsx();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.mrusx1 = new dortefen.mrusx();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.profilesx1 = new dortefen.profilesx();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.carriersx1 = new dortefen.carriersx();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.misscallssx1 = new dortefen.misscallssx();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.ownerinfosx1 = new dortefen.ownerinfosx();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.calendarsx1 = new dortefen.calendarsx();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.messagesx1 = new dortefen.messagesx();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.defsx1 = new dortefen.插件组件.defsx();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.alldaysx1 = new dortefen.alldaysx();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.usersx1 = new dortefen.插件属性控件.usersx();
			this.title1 = new dortefen.窗体控件.title();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
			this.axWebBrowser2 = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.tabPage11.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser2)).BeginInit();
			this.SuspendLayout();
			// 
			// homescreen1
			// 
			this.homescreen1.Location = new System.Drawing.Point(260, 95);
			this.homescreen1.Name = "homescreen1";
			this.homescreen1.Size = new System.Drawing.Size(176, 220);
			this.homescreen1.TabIndex = 0;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem5,
																					  this.menuItem20,
																					  this.menuItem15,
																					  this.menuItem21});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem2,
																					  this.menuItem8,
																					  this.menuItem11,
																					  this.menuItem19,
																					  this.menuItem9,
																					  this.menuItem10,
																					  this.menuItem3,
																					  this.menuItem18,
																					  this.menuItem12,
																					  this.menuItem4});
			this.menuItem1.Text = "文件(&F)";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "新建主题文件(&N)";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 1;
			this.menuItem8.Text = "打开主题文件(&O)";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 2;
			this.menuItem11.Text = "打开home.xml文件(&M)";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 3;
			this.menuItem19.Text = "打开hme文件(&H)";
			this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 4;
			this.menuItem9.Text = "保存主题文件(&S)";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 5;
			this.menuItem10.Text = "另存为...(&A)";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 6;
			this.menuItem3.Text = "-";
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 7;
			this.menuItem18.Text = "导入home.xml文件（配色方案）(&I)";
			this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 8;
			this.menuItem12.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 9;
			this.menuItem4.Text = "退出(&X)";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 1;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem6,
																					  this.menuItem7});
			this.menuItem5.Text = "编辑(&E)";
			// 
			// menuItem6
			// 
			this.menuItem6.Checked = true;
			this.menuItem6.Index = 0;
			this.menuItem6.Text = "编辑主题插件(&P)";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "编辑主题颜色(&C)";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 2;
			this.menuItem20.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem14,
																					   this.menuItem13});
			this.menuItem20.Text = "生成(&B)";
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 0;
			this.menuItem14.Text = "生成当前主题到手机(&T)";
			this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 1;
			this.menuItem13.Text = "生成主题安装文件(&E)";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 3;
			this.menuItem15.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem16,
																					   this.menuItem17});
			this.menuItem15.Text = "帮助(&H)";
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 0;
			this.menuItem16.Text = "动态帮助(&H)";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 1;
			this.menuItem17.Text = "关于(&A)";
			this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 4;
			this.menuItem21.Text = "最新版本：点此升级";
			this.menuItem21.Visible = false;
			this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton2,
																						this.toolBarButton1,
																						this.toolBarButton6,
																						this.toolBarButton10,
																						this.toolBarButton16,
																						this.toolBarButton7,
																						this.toolBarButton15,
																						this.toolBarButton14,
																						this.toolBarButton3,
																						this.toolBarButton4,
																						this.toolBarButton5,
																						this.toolBarButton8,
																						this.toolBarButton9,
																						this.toolBarButton11,
																						this.toolBarButton12,
																						this.toolBarButton13});
			this.toolBar1.ButtonSize = new System.Drawing.Size(38, 38);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(794, 50);
			this.toolBar1.TabIndex = 1;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 0;
			this.toolBarButton1.ToolTipText = "新主题文件";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.ImageIndex = 3;
			this.toolBarButton6.ToolTipText = "打开主题文件";
			// 
			// toolBarButton10
			// 
			this.toolBarButton10.ImageIndex = 6;
			this.toolBarButton10.ToolTipText = "打开home.xml文件";
			// 
			// toolBarButton16
			// 
			this.toolBarButton16.ImageIndex = 10;
			this.toolBarButton16.ToolTipText = "打开主题安装文件";
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.ImageIndex = 4;
			this.toolBarButton7.ToolTipText = "保存主题文件";
			// 
			// toolBarButton15
			// 
			this.toolBarButton15.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton14
			// 
			this.toolBarButton14.ImageIndex = 9;
			this.toolBarButton14.ToolTipText = "导入配色方案";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.ImageIndex = 1;
			this.toolBarButton4.Pushed = true;
			this.toolBarButton4.ToolTipText = "设置插件";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.ImageIndex = 2;
			this.toolBarButton5.ToolTipText = "设置颜色";
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton9
			// 
			this.toolBarButton9.ImageIndex = 5;
			this.toolBarButton9.ToolTipText = "生成主题安装文件";
			// 
			// toolBarButton11
			// 
			this.toolBarButton11.ImageIndex = 7;
			this.toolBarButton11.ToolTipText = "生成当前主题到手机";
			// 
			// toolBarButton12
			// 
			this.toolBarButton12.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton13
			// 
			this.toolBarButton13.ImageIndex = 8;
			this.toolBarButton13.ToolTipText = "退出程序";
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(38, 38);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 525);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel2,
																						  this.statusBarPanel4});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(794, 22);
			this.statusBar1.TabIndex = 4;
			this.statusBar1.Text = "statusBar1";
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel2.Text = "新主题文件";
			this.statusBarPanel2.Width = 389;
			// 
			// statusBarPanel4
			// 
			this.statusBarPanel4.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel4.Text = "未连接手机";
			this.statusBarPanel4.Width = 389;
			// 
			// listBox1
			// 
			this.listBox1.ItemHeight = 12;
			this.listBox1.Items.AddRange(new object[] {
														  "缺省设置",
														  "图标栏",
														  "快捷启动栏",
														  "运营商及时间",
														  "近期约会",
														  "全天事件",
														  "短信、邮件、彩信",
														  "主人信息",
														  "未接电话",
														  "情景模式"});
			this.listBox1.Location = new System.Drawing.Point(4, 18);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(167, 124);
			this.listBox1.TabIndex = 5;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(43, 167);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(89, 23);
			this.button2.TabIndex = 6;
			this.button2.Text = "删除插件";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button4
			// 
			this.button4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button4.Location = new System.Drawing.Point(134, 144);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(37, 46);
			this.button4.TabIndex = 6;
			this.button4.Text = "下移";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button5
			// 
			this.button5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button5.Location = new System.Drawing.Point(5, 144);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(37, 46);
			this.button5.TabIndex = 6;
			this.button5.Text = "上移";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button6
			// 
			this.button6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button6.Location = new System.Drawing.Point(43, 144);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(89, 23);
			this.button6.TabIndex = 6;
			this.button6.Text = "添加当前插件";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(0, 46);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(794, 3);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			// 
			// color1
			// 
			this.color1.DangShow = 0;
			this.color1.Location = new System.Drawing.Point(0, 48);
			this.color1.Name = "color1";
			this.color1.Size = new System.Drawing.Size(235, 478);
			this.color1.TabIndex = 8;
			this.color1.Visible = false;
			this.color1.DangShowChange += new RewEventHandler(this.color1_DangShowChange);
			this.color1.ColorChange += new RewEventHandler(this.color1_ColorChange);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.button5,
																					this.button6,
																					this.listBox1,
																					this.button2,
																					this.button4});
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(261, 331);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(176, 194);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "已增加的插件";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(225, -13);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(251, 576);
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tabPage1,
																					  this.tabPage9,
																					  this.tabPage4,
																					  this.tabPage2,
																					  this.tabPage8,
																					  this.tabPage5,
																					  this.tabPage3,
																					  this.tabPage7,
																					  this.tabPage6,
																					  this.tabPage10,
																					  this.tabPage11});
			this.tabControl1.Location = new System.Drawing.Point(0, 48);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(235, 478);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControl1.TabIndex = 11;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.icobarsx1});
			this.tabPage1.Location = new System.Drawing.Point(4, 72);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(227, 402);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "图标栏";
			// 
			// icobarsx1
			// 
			this.icobarsx1.Location = new System.Drawing.Point(0, 0);
			this.icobarsx1.Name = "icobarsx1";
			this.icobarsx1.Size = new System.Drawing.Size(227, 402);
			this.icobarsx1.TabIndex = 0;
			this.icobarsx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.mrusx1});
			this.tabPage9.Location = new System.Drawing.Point(4, 72);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(227, 402);
			this.tabPage9.TabIndex = 8;
			this.tabPage9.Text = "快捷启动栏";
			// 
			// mrusx1
			// 
			this.mrusx1.Location = new System.Drawing.Point(0, 0);
			this.mrusx1.Name = "mrusx1";
			this.mrusx1.Size = new System.Drawing.Size(227, 402);
			this.mrusx1.TabIndex = 0;
			this.mrusx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.profilesx1});
			this.tabPage4.Location = new System.Drawing.Point(4, 72);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(227, 402);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "情景模式";
			// 
			// profilesx1
			// 
			this.profilesx1.Location = new System.Drawing.Point(0, 0);
			this.profilesx1.Name = "profilesx1";
			this.profilesx1.Size = new System.Drawing.Size(227, 402);
			this.profilesx1.TabIndex = 0;
			this.profilesx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.carriersx1});
			this.tabPage2.Location = new System.Drawing.Point(4, 72);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(227, 402);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "运营商及时间";
			// 
			// carriersx1
			// 
			this.carriersx1.Location = new System.Drawing.Point(0, 0);
			this.carriersx1.Name = "carriersx1";
			this.carriersx1.Size = new System.Drawing.Size(227, 402);
			this.carriersx1.TabIndex = 0;
			this.carriersx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.misscallssx1});
			this.tabPage8.Location = new System.Drawing.Point(4, 72);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(227, 402);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Text = "未接电话";
			// 
			// misscallssx1
			// 
			this.misscallssx1.Location = new System.Drawing.Point(0, 0);
			this.misscallssx1.Name = "misscallssx1";
			this.misscallssx1.Size = new System.Drawing.Size(227, 402);
			this.misscallssx1.TabIndex = 0;
			this.misscallssx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.ownerinfosx1});
			this.tabPage5.Location = new System.Drawing.Point(4, 72);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(227, 402);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "主人信息";
			// 
			// ownerinfosx1
			// 
			this.ownerinfosx1.Location = new System.Drawing.Point(0, 0);
			this.ownerinfosx1.Name = "ownerinfosx1";
			this.ownerinfosx1.Size = new System.Drawing.Size(227, 402);
			this.ownerinfosx1.TabIndex = 0;
			this.ownerinfosx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.calendarsx1});
			this.tabPage3.Location = new System.Drawing.Point(4, 72);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(227, 402);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "近期约会";
			// 
			// calendarsx1
			// 
			this.calendarsx1.Location = new System.Drawing.Point(0, 0);
			this.calendarsx1.Name = "calendarsx1";
			this.calendarsx1.Size = new System.Drawing.Size(227, 402);
			this.calendarsx1.TabIndex = 0;
			this.calendarsx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.messagesx1});
			this.tabPage7.Location = new System.Drawing.Point(4, 72);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(227, 402);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "短信、邮件、彩信";
			// 
			// messagesx1
			// 
			this.messagesx1.Location = new System.Drawing.Point(0, 0);
			this.messagesx1.Name = "messagesx1";
			this.messagesx1.Size = new System.Drawing.Size(227, 402);
			this.messagesx1.TabIndex = 0;
			this.messagesx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.defsx1});
			this.tabPage6.Location = new System.Drawing.Point(4, 72);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(227, 402);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "缺省设置";
			// 
			// defsx1
			// 
			this.defsx1.Location = new System.Drawing.Point(0, 0);
			this.defsx1.Name = "defsx1";
			this.defsx1.Size = new System.Drawing.Size(227, 402);
			this.defsx1.TabIndex = 0;
			this.defsx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.alldaysx1});
			this.tabPage10.Location = new System.Drawing.Point(4, 72);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(227, 402);
			this.tabPage10.TabIndex = 9;
			this.tabPage10.Text = "全天事件";
			// 
			// alldaysx1
			// 
			this.alldaysx1.Location = new System.Drawing.Point(0, 0);
			this.alldaysx1.Name = "alldaysx1";
			this.alldaysx1.Size = new System.Drawing.Size(227, 402);
			this.alldaysx1.TabIndex = 0;
			this.alldaysx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// tabPage11
			// 
			this.tabPage11.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.usersx1});
			this.tabPage11.Location = new System.Drawing.Point(4, 72);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Size = new System.Drawing.Size(227, 402);
			this.tabPage11.TabIndex = 10;
			this.tabPage11.Text = "自定义插件";
			// 
			// usersx1
			// 
			this.usersx1.Location = new System.Drawing.Point(0, 0);
			this.usersx1.Name = "usersx1";
			this.usersx1.Size = new System.Drawing.Size(227, 402);
			this.usersx1.TabIndex = 1;
			this.usersx1.ShuXingChange += new RewEventHandler(this.plugsx1_ShuXingChange);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(15, 17);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(300, 172);
			this.title1.TabIndex = 12;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.title1});
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(466, 50);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(328, 191);
			this.groupBox3.TabIndex = 14;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "主题名称";
			// 
			// axWebBrowser1
			// 
			this.axWebBrowser1.Enabled = true;
			this.axWebBrowser1.Location = new System.Drawing.Point(466, 242);
			this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
			this.axWebBrowser1.Size = new System.Drawing.Size(327, 283);
			this.axWebBrowser1.TabIndex = 15;
			// 
			// axWebBrowser2
			// 
			this.axWebBrowser2.Enabled = true;
			this.axWebBrowser2.Location = new System.Drawing.Point(536, -4);
			this.axWebBrowser2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser2.OcxState")));
			this.axWebBrowser2.Size = new System.Drawing.Size(300, 52);
			this.axWebBrowser2.TabIndex = 16;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(794, 547);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.axWebBrowser2,
																		  this.axWebBrowser1,
																		  this.tabControl1,
																		  this.groupBox2,
																		  this.statusBar1,
																		  this.groupBox1,
																		  this.toolBar1,
																		  this.color1,
																		  this.groupBox3,
																		  this.homescreen1,
																		  this.pictureBox1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "手机主题工作室";
			this.Closed += new System.EventHandler(this.Form1_Closed);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage10.ResumeLayout(false);
			this.tabPage11.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared handler for every property editor; e.Value picks which editor's value is copied:
		/// 0 reads defsx1, 1 icobarsx1, 2 mrusx1, 3 carriersx1, 4 calendarsx1, 5 alldaysx1, 6
		/// messagesx1, 7 ownerinfosx1, 8 misscallssx1, 9 profilesx1, 10 usersx1.
		/// </summary>
		private void plugsx1_ShuXingChange(object sender, dortefen.RewEventArgs e)
		{
			// Default settings go to slot 0 whatever is selected, so they apply even when the list
			// has no selection.
			if (e.Value==0) 
			{
				homescreen1.plugarray[0]=defsx1.Def;
				homescreen1.Invalidate();
			}
			// Every other editor writes into the selected slot, so with no selection nothing
			// changes.
			if (listBox1.SelectedIndex<0)
			{
				return;
			}
			switch (e.Value)
			{
				case 1:
					// Each case first checks the selected slot's type name, and an event from an
					// editor of another kind returns without writing or repainting. Example: with
					// an mru slot selected, value 1 finds dortefen.mru instead of dortefen.icobar
					// and returns.
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.icobar") {return;}
					((icobar)homescreen1.plugarray[listBox1.SelectedIndex]).icobar1=icobarsx1.IcoBar;
					break;
				case 2:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.mru") {return;}
					((mru)homescreen1.plugarray[listBox1.SelectedIndex]).mru1=mrusx1.Mru;
					break;
				case 3:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.carrier") {return;}
					((carrier)homescreen1.plugarray[listBox1.SelectedIndex]).carrier1=carriersx1.Carrier;
					break;
				case 4:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.calendar") {return;}
					((calendar)homescreen1.plugarray[listBox1.SelectedIndex]).calendar1=calendarsx1.Calendar;
					break;
				case 5:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.allday") {return;}
					((allday)homescreen1.plugarray[listBox1.SelectedIndex]).allday1=alldaysx1.Allday;
					break;					
				case 6:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.message") {return;}
					((message)homescreen1.plugarray[listBox1.SelectedIndex]).message1=messagesx1.Message;
					break;
				case 7:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.ownerinfo") {return;}
					((ownerinfo)homescreen1.plugarray[listBox1.SelectedIndex]).ownerinfo1=ownerinfosx1.Ownerinfo;
					break;
				case 8:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.misscalls") {return;}
					((misscalls)homescreen1.plugarray[listBox1.SelectedIndex]).misscalls1=misscallssx1.Misscalls;
					break;
				case 9:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.profile") {return;}
					((profile)homescreen1.plugarray[listBox1.SelectedIndex]).profile1=profilesx1.Profile;
					break;
				case 10:
					if (homescreen1.plugarray[listBox1.SelectedIndex].ToString()!="dortefen.user") {return;}
					((user)homescreen1.plugarray[listBox1.SelectedIndex]).user1=usersx1.User;
					break;
			}
			// Value 0 has no case and also reaches this repaint.
			homescreen1.Invalidate();
		}

		/// <summary>
		/// Shows the selected slot: tells the preview which slot is current, switches to the tab of
		/// that kind, opens its help page and loads the slot's settings into the editor.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tag false means the list is being changed in code; the editors are left alone until
			// it is set back to true.
			if (!(bool)listBox1.Tag)
			{
				return;
			}
			// An index of -1 means no item is selected, so there is no slot to show.
			if (listBox1.SelectedIndex<0) 
			{
				return;
			}
			homescreen1.DangSel=listBox1.SelectedIndex;
			foreach(TabPage tabpage in tabControl1.TabPages)
			{
				// Tab texts must equal the list item texts exactly; an item with no matching tab
				// leaves the current tab shown.
				if (tabpage.Text==listBox1.SelectedItem.ToString())
				{
					tabControl1.SelectedTab=	tabpage;
					break;
				}
			}
			object u,obj1;
			// Each block casts the selected slot to the kind its text names; that cast holds while
			// list and plugarray are changed together, and throws if they drift apart.
			if (listBox1.SelectedItem.ToString()=="图标栏")
			{
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\ico.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				icobarsx1.IcoBar=((icobar)homescreen1.plugarray[listBox1.SelectedIndex]).icobar1;
			}
			if (listBox1.SelectedItem.ToString()=="快捷启动栏") 
			{
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\mru.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				mrusx1.Mru=((mru)homescreen1.plugarray[listBox1.SelectedIndex]).mru1;
			}
			if (listBox1.SelectedItem.ToString()=="运营商及时间")
			{		
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\car.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				carriersx1.Carrier=((carrier)homescreen1.plugarray[listBox1.SelectedIndex]).carrier1;		
			}
			if (listBox1.SelectedItem.ToString()=="近期约会")
			{
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\cal.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				calendarsx1.Calendar=((calendar)homescreen1.plugarray[listBox1.SelectedIndex]).calendar1;			
			}
			if (listBox1.SelectedItem.ToString()=="全天事件")
			{
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\all.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				alldaysx1.Allday=((allday)homescreen1.plugarray[listBox1.SelectedIndex]).allday1;			
			}
			if (listBox1.SelectedItem.ToString()=="短信、邮件、彩信")
			{
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\message.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				messagesx1.Message=((message)homescreen1.plugarray[listBox1.SelectedIndex]).message1;		
			}
			if (listBox1.SelectedItem.ToString()=="主人信息")
			{
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\owner.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				ownerinfosx1.Ownerinfo=((ownerinfo)homescreen1.plugarray[listBox1.SelectedIndex]).ownerinfo1;			
			}
			if (listBox1.SelectedItem.ToString()=="未接电话")
			{
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\miss.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				misscallssx1.Misscalls=((misscalls)homescreen1.plugarray[listBox1.SelectedIndex]).misscalls1;
			}
			if (listBox1.SelectedItem.ToString()=="情景模式")
			{		
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\profile.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				profilesx1.Profile=((profile)homescreen1.plugarray[listBox1.SelectedIndex]).profile1;
			}
			if (listBox1.SelectedItem.ToString()=="缺省设置")
			{			
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\def.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				// Slot 0 holds the plugdef itself rather than a wrapper, so the editor gets the
				// object directly.
				defsx1.Def=(plugdef)homescreen1.plugarray[listBox1.SelectedIndex];	
			}
			if (listBox1.SelectedItem.ToString()=="自定义插件")
			{			
				// The custom plugin reuses the default-settings help page.
				u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\def.htm";
				obj1=System.Reflection.Missing.Value;
				axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
				usersx1.User=((user)homescreen1.plugarray[listBox1.SelectedIndex]).user1;	
			}
			homescreen1.Invalidate();
		}

		/// <summary>
		/// Adds a plugin of the kind shown on the current tab to the end of both the list and
		/// plugarray, then selects it.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			object pa=null ;
			// Selection handling stays off until both the list and plugarray hold the new entry.
			listBox1.Tag=false;
			// The default-settings tab has no case, so nothing is added from it, yet the last
			// existing item still gets selected below.
			switch(tabControl1.SelectedTab.Text)
			{
				case "图标栏":
					// Each new plugin starts from the slot 0 defaults and the current colours; the
					// custom kind starts from an empty pluguser.
					pa=new icobar();
					((icobar)pa).icobar1=new plugico((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("图标栏");
					homescreen1.AddPlug(pa);
					break;
				case "快捷启动栏":
					pa=new mru();
					((mru)pa).mru1=new plugmru((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("快捷启动栏");
					homescreen1.AddPlug(pa);
					break;					
				case "运营商及时间":
					pa=new carrier();
					((carrier)pa).carrier1=new plugcarrier((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("运营商及时间");
					homescreen1.AddPlug(pa);
					break;
				case "近期约会":
					pa=new calendar();
					((calendar)pa).calendar1=new plugcalendar((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("近期约会");
					homescreen1.AddPlug(pa);
					break;
				case "全天事件":
					pa=new allday();
					((allday)pa).allday1=new plugallday((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("全天事件");
					homescreen1.AddPlug(pa);
					break;
				case "短信、邮件、彩信":
					pa=new message();
					((message)pa).message1=new plugmessage((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("短信、邮件、彩信");
					homescreen1.AddPlug(pa);
					break;
				case "主人信息":
					pa=new ownerinfo();
					((ownerinfo)pa).ownerinfo1=new plugownerinfo((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("主人信息");
					homescreen1.AddPlug(pa);
					break;
				case "未接电话":
					pa=new misscalls();
					((misscalls)pa).misscalls1=new plugmisscalls((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("未接电话");
					homescreen1.AddPlug(pa);
					break;
				case "情景模式":
					pa=new profile();
					((profile)pa).profile1=new plugprofile((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
					listBox1.Items.Add("情景模式");
					homescreen1.AddPlug(pa);
					break;
				case "自定义插件":
					pa=new user();
					((user)pa).user1=new pluguser();
					listBox1.Items.Add("自定义插件");
					homescreen1.AddPlug(pa);
					break;
			}

			listBox1.Tag=true;
			// Selecting the last item with Tag true runs listBox1_SelectedIndexChanged, which
			// loads the new slot into its editor and repaints.
			listBox1.SelectedIndex=listBox1.Items.Count -1;
		}

		/// <summary>
		/// Deletes the selected plugin from plugarray and from the list, then reselects near the
		/// same position.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			// Index 0, the default settings, can't be deleted, and -1 (no selection) stops here as
			// well.
			if (listBox1.SelectedIndex >0)
			{
				int p=listBox1.SelectedIndex;
				// Removing the selected item changes the selection; with Tag false the handler
				// ignores that until both sides have lost the entry.
				listBox1.Tag=false;
				homescreen1.DelPlug(listBox1.SelectedIndex);
				listBox1.Items.RemoveAt(listBox1.SelectedIndex);
				listBox1.Tag=true;
				// Keeps the same position, now holding the next item, or falls back to the new
				// last item. Example: with 5 items, deleting index 4 leaves 4 items, so p=4
				// exceeds 3 and index 3 is selected.
				if (p <= listBox1.Items.Count-1) 
				{
					listBox1.SelectedIndex=p;
				}
				else
				{
					listBox1.SelectedIndex=listBox1.Items.Count -1;
				}				
			}
		}

		/// <summary>
		/// Moves the selected plugin one place up in plugarray and in the list.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			// Index 1 can't move up because it would pass slot 0; 0 and -1 also stop here.
			if (listBox1.SelectedIndex <=1)
			{
				return;
			}
			// plugarray is swapped first, then the two list items, so both keep the same order.
			homescreen1.UpPlug(listBox1.SelectedIndex);
			if (listBox1.SelectedIndex >0)
			{
				listBox1.Tag=false;
				object tmp=listBox1.Items[listBox1.SelectedIndex];
				listBox1.Items[listBox1.SelectedIndex]=listBox1.Items[listBox1.SelectedIndex -1];
				listBox1.Items[listBox1.SelectedIndex -1]=tmp;
				listBox1.Tag=true;
				// Setting the index with Tag true reloads the editor for the moved item at its new
				// position.
				listBox1.SelectedIndex=listBox1.SelectedIndex -1;
			}
		}

		/// <summary>
		/// Moves the selected plugin one place down in plugarray and in the list.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			// Slot 0 never moves; -1 also stops here.
			if (listBox1.SelectedIndex <=0)
			{
				return;
			}
			// DownPlug is called even for the last item; the list items are only swapped when a
			// next item exists.
			homescreen1.DownPlug(listBox1.SelectedIndex);
			if (listBox1.SelectedIndex <listBox1.Items.Count -1)
			{
				listBox1.Tag=false;
				object tmp=listBox1.Items[listBox1.SelectedIndex];
				listBox1.Items[listBox1.SelectedIndex]=listBox1.Items[listBox1.SelectedIndex +1];
				listBox1.Items[listBox1.SelectedIndex +1]=tmp;
				listBox1.Tag=true;
				listBox1.SelectedIndex=listBox1.SelectedIndex +1;
			}		
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			object uri,obj;
			// Buttons are matched by position in toolBar1.Buttons, separators included: 1 new, 2
			// open .shs, 3 open home.xml, 4 open .hme, 5 save, 7 import colours, 9 plugin mode, 10
			// colour mode, 12 build .hme, 13 push to phone, 15 exit; 0, 6, 8, 11 and 14 are
			// separators. Inserting or reordering buttons shifts all of these numbers.
			switch(toolBar1.Buttons.IndexOf(e.Button))
			{
				// Does what menuItem6_Click does and also opens def.htm in the help pane.
				case 9:
					toolBarButton4.Pushed=true;
					toolBarButton5.Pushed=false;				
					menuItem6.Checked=true;
					menuItem7.Checked=false;
					tabControl1.Visible=true;
					color1.Visible=false;	
					homescreen1.DangShow=1;
					groupBox2.Visible=true;
					uri=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\def.htm";
					obj=System.Reflection.Missing.Value;
					axWebBrowser1.Navigate2(ref uri, ref obj, ref obj, ref obj, ref obj);
					break;
				// Does what menuItem7_Click does and also opens color.htm in the help pane.
				case 10:
					toolBarButton4.Pushed=false;
					toolBarButton5.Pushed=true;				
					menuItem6.Checked=false;
					menuItem7.Checked=true;
					tabControl1.Visible=false;
					color1.Visible=true;
					color1.DangShow=0;
					homescreen1.DangShow=1;
					groupBox2.Visible=false;
					uri=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\color.htm";
					obj=System.Reflection.Missing.Value;
					axWebBrowser1.Navigate2(ref uri, ref obj, ref obj, ref obj, ref obj);
					break;
				case 1:
					menuItem2_Click(menuItem2,null);
					break;
				case 2:
					menuItem8_Click(menuItem8,null);
					break;
				case 3:
					menuItem11_Click(menuItem11,null);
					break;
				case 4:
					menuItem19_Click(menuItem19,null);
					break;	
				case 5:
					menuItem9_Click(menuItem9,null);
					break;	
				case 7:
					menuItem18_Click(menuItem18,null);
					break;	
				case 12:
					menuItem13_Click(menuItem13,null);
					break;					
				case 13:
					menuItem14_Click(menuItem14,null);
					break;	
				case 15:
					menuItem4_Click(menuItem4,null);
					break;	
			}
			// Repaints after every button, including those that only open a dialog.
			homescreen1.Invalidate();
		}

		/// <summary>
		/// Passes the colour editor's DangShow value straight to the preview.
		/// </summary>
		private void color1_DangShowChange(object sender, dortefen.RewEventArgs e)
		{
			homescreen1.DangShow=e.Value;
			homescreen1.Invalidate();
		}

		/// <summary>
		/// Copies the edited colour set into the preview, then pushes the tray gradient colours
		/// into every plugin's settings, and for mru also the highlight colour; plugdef and custom
		/// plugins keep theirs. e is never read, so gethomexml can call this with null.
		/// </summary>
		private void color1_ColorChange(object sender, dortefen.RewEventArgs e)
		{
			homescreen1.ColorData=color1.Color;
			// plugarray is set to null while LoadFile and gethomexml rebuild it.
			if (homescreen1.plugarray==null) {return;}
			for (int p=0;p<homescreen1.plugarray.Length;p++)
			{
				switch (homescreen1.plugarray[p].ToString())
				{
					case "dortefen.plugdef":
						break;
					case "dortefen.icobar":
						((icobar)homescreen1.plugarray[p]).icobar1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((icobar)homescreen1.plugarray[p]).icobar1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						break;
					case "dortefen.mru":
						((mru)homescreen1.plugarray[p]).mru1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((mru)homescreen1.plugarray[p]).mru1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						((mru)homescreen1.plugarray[p]).mru1.highligh=color1.Color.COLOR_HIGHLIGHT;
						break;
					case "dortefen.carrier":
						((carrier)homescreen1.plugarray[p]).carrier1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((carrier)homescreen1.plugarray[p]).carrier1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						break;
					case "dortefen.calendar":
						((calendar)homescreen1.plugarray[p]).calendar1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((calendar)homescreen1.plugarray[p]).calendar1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						break;
					case "dortefen.allday":
						((allday)homescreen1.plugarray[p]).allday1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((allday)homescreen1.plugarray[p]).allday1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						break;
					case "dortefen.message":
						((message)homescreen1.plugarray[p]).message1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((message)homescreen1.plugarray[p]).message1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						break;
					case "dortefen.ownerinfo":
						((ownerinfo)homescreen1.plugarray[p]).ownerinfo1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((ownerinfo)homescreen1.plugarray[p]).ownerinfo1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						break;
					case "dortefen.misscalls":
						((misscalls)homescreen1.plugarray[p]).misscalls1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((misscalls)homescreen1.plugarray[p]).misscalls1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						break;
					case "dortefen.profile":
						((profile)homescreen1.plugarray[p]).profile1.leftcolor=color1.Color.COLOR_TRAYGRADLEFT;
						((profile)homescreen1.plugarray[p]).profile1.rightcolor=color1.Color.COLOR_TRAYGRADRIGHT;
						break;
				}
			}
			homescreen1.Invalidate();
		}

		/// <summary>
		/// Switches to plugin editing: shows the tab editors and the plugin list, hides the colour
		/// editor, and keeps the toolbar buttons and menu checks in step.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			toolBarButton4.Pushed=true;
			toolBarButton5.Pushed=false;
			menuItem6.Checked=true;
			menuItem7.Checked=false;
			tabControl1.Visible=true;
			color1.Visible=false;
			homescreen1.DangShow=1;
			homescreen1.Invalidate();
			groupBox2.Visible=true;
		}

		/// <summary>
		/// Switches to colour editing, the mirror of menuItem6_Click; color1.DangShow is reset to 0
		/// each time.
		/// </summary>
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			toolBarButton4.Pushed=false;
			toolBarButton5.Pushed=true;
			menuItem6.Checked=false;
			menuItem7.Checked=true;
			tabControl1.Visible=false;
			color1.Visible=true;
			color1.DangShow=0;
			homescreen1.DangShow=1;
			homescreen1.Invalidate();
			groupBox2.Visible=false;
		}

		/// <summary>
		/// Writes the .shs layout: title1 data, the colour set, an Int32 slot count, then for each
		/// slot its type-name string followed by that plugin's own data. LoadFile reads the same
		/// sequence, so a change here needs the same change there. FileMode.Create truncates an
		/// existing file; the method returns true or throws.
		/// </summary>
		private bool SaveFile(string FileName) 
		{
			FileStream MyFileStream = new FileStream(FileName,FileMode.Create, FileAccess.Write);
			BinaryWriter MyBinaryWriter= new BinaryWriter(MyFileStream);
			title1.Write(MyBinaryWriter);
			homescreen1.ColorData.Write(MyBinaryWriter);
			// The count tells LoadFile how many tag and data pairs follow. Example: the defaults
			// plus two plugins write 3.
			MyBinaryWriter.Write(homescreen1.plugarray.Length);
			for (int p=0;p <homescreen1.plugarray.Length ;p++)
			{
				// The tag is the default ToString() of the object, its full type name such as
				// "dortefen.mru". Slot 0 writes "dortefen.plugdef".
				MyBinaryWriter.Write(homescreen1.plugarray[p].ToString());
				switch (homescreen1.plugarray[p].ToString())
				{
					case "dortefen.plugdef":
						((plugdef)homescreen1.plugarray[p]).Write(MyBinaryWriter);
						break;
					case "dortefen.icobar":
						((icobar)homescreen1.plugarray[p]).icobar1.Write(MyBinaryWriter);
						break;
					case "dortefen.mru":
						((mru)homescreen1.plugarray[p]).mru1.Write(MyBinaryWriter);
						break;
					case "dortefen.carrier":
						((carrier)homescreen1.plugarray[p]).carrier1.Write(MyBinaryWriter);
						break;
					case "dortefen.calendar":
						((calendar)homescreen1.plugarray[p]).calendar1.Write(MyBinaryWriter);
						break;
					case "dortefen.allday":
						((allday)homescreen1.plugarray[p]).allday1.Write(MyBinaryWriter);
						break;
					case "dortefen.message":
						((message)homescreen1.plugarray[p]).message1.Write(MyBinaryWriter);
						break;
					case "dortefen.ownerinfo":
						((ownerinfo)homescreen1.plugarray[p]).ownerinfo1.Write(MyBinaryWriter);
						break;
					case "dortefen.misscalls":
						((misscalls)homescreen1.plugarray[p]).misscalls1.Write(MyBinaryWriter);
						break;
					case "dortefen.profile":
						((profile)homescreen1.plugarray[p]).profile1.Write(MyBinaryWriter);
						break;
					case "dortefen.user":
						((user)homescreen1.plugarray[p]).user1.Write(MyBinaryWriter);
						break;
				}
			}
			// Closing the writer flushes what it buffered before the stream is closed.
			MyBinaryWriter.Close();
			MyFileStream.Close();
			return true;
		}

		/// <summary>
		/// Reads a file written by SaveFile and rebuilds plugarray and the list side by side. The
		/// finally closes the file even when a read throws; the exception still reaches the caller,
		/// and the rebinding after the finally is then skipped.
		/// </summary>
		private bool LoadFile(string FileName) 
		{
			FileStream MyFileStream = new FileStream(FileName,FileMode.Open, FileAccess.Read);
			BinaryReader MyBinaryReader= new BinaryReader(MyFileStream);
			try
			{
				title1.Read(MyBinaryReader);
				homescreen1.ColorData.Read(MyBinaryReader);
				int num=MyBinaryReader.ReadInt32();
				string tm;
				// Clearing both before the loop lets each AddPlug append at index p, which the
				// casts on plugarray[p] rely on.
				homescreen1.plugarray=null;
				listBox1.Items.Clear();
				for (int p=0;p <num ;p++)
				{
					object tmo=null;
					tm=MyBinaryReader.ReadString();
					switch (tm)
					{
						case "dortefen.plugdef":
							// The plugdef is built with null and filled entirely from the stream.
							tmo=new plugdef(null);
							homescreen1.AddPlug(tmo);
							((plugdef)homescreen1.plugarray[p]).Read(MyBinaryReader);
							listBox1.Items.Add("缺省设置");	
							break;
						case "dortefen.icobar":
							// Each wrapper goes in first and its settings object is then read in
							// place through plugarray[p]; the other cases follow the same steps.
							tmo=new icobar();
							homescreen1.AddPlug(tmo);
							((icobar)homescreen1.plugarray[p]).icobar1.Read(MyBinaryReader);
							listBox1.Items.Add("图标栏");								
							break;
						case "dortefen.mru":
							tmo=new mru();
							homescreen1.AddPlug(tmo);
							((mru)homescreen1.plugarray[p]).mru1.Read(MyBinaryReader);
							listBox1.Items.Add("快捷启动栏");				
							break;
						case "dortefen.carrier":
							tmo=new carrier();
							homescreen1.AddPlug(tmo);
							((carrier)homescreen1.plugarray[p]).carrier1.Read(MyBinaryReader);
							listBox1.Items.Add("运营商及时间");				
							break;
						case "dortefen.calendar":
							tmo=new calendar();
							homescreen1.AddPlug(tmo);
							((calendar)homescreen1.plugarray[p]).calendar1.Read(MyBinaryReader);
							listBox1.Items.Add("近期约会");					
							break;
						case "dortefen.allday":
							tmo=new allday();
							homescreen1.AddPlug(tmo);
							((allday)homescreen1.plugarray[p]).allday1.Read(MyBinaryReader);
							listBox1.Items.Add("全天事件");				
							break;
						case "dortefen.message":
							tmo=new message();
							homescreen1.AddPlug(tmo);
							((message)homescreen1.plugarray[p]).message1.Read(MyBinaryReader);
							listBox1.Items.Add("短信、邮件、彩信");									
							break;
						case "dortefen.ownerinfo":
							tmo=new ownerinfo();
							homescreen1.AddPlug(tmo);
							((ownerinfo)homescreen1.plugarray[p]).ownerinfo1.Read(MyBinaryReader);
							listBox1.Items.Add("主人信息");									
							break;
						case "dortefen.misscalls":
							tmo=new misscalls();
							homescreen1.AddPlug(tmo);
							((misscalls)homescreen1.plugarray[p]).misscalls1.Read(MyBinaryReader);
							listBox1.Items.Add("未接电话");									
							break;
						case "dortefen.profile":
							tmo=new profile();
							homescreen1.AddPlug(tmo);
							((profile)homescreen1.plugarray[p]).profile1.Read(MyBinaryReader);
							listBox1.Items.Add("情景模式");									
							break;
						case "dortefen.user":
							tmo=new user();
							homescreen1.AddPlug(tmo);
							((user)homescreen1.plugarray[p]).user1.Read(MyBinaryReader);
							listBox1.Items.Add("自定义插件");									
							break;						
					}
				}
			}
			finally
			{
				MyBinaryReader.Close();
				MyFileStream.Close();
			}
			// Rebinds the default editor and the colour editor to the loaded objects; the plugin
			// editors are refreshed only when a list item is next selected.
			defsx1.Def=(plugdef)homescreen1.plugarray[0];
			color1.Color=homescreen1.ColorData;
			homescreen1.Invalidate();
			return true;
		}
		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			// Clearing FileName first lets an empty name after ShowDialog mean the dialog was
			// cancelled; the other file menus use the same test.
			openFileDialog1.FileName="";
			openFileDialog1.Filter="所有主题文件|*.shs";
			openFileDialog1.ShowDialog();
			if (openFileDialog1.FileName=="") 
			{
				return;
			}
			DangFile=openFileDialog1.FileName;
			LoadFile(DangFile);
			statusBarPanel2.Text=DangFile;
		}

		/// <summary>
		/// Saves to DangFile, or asks for a name through Save As when there is none.
		/// </summary>
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			if (DangFile=="")
			{
				menuItem10_Click(menuItem10,new System.EventArgs());
				return;
			}
			SaveFile(DangFile);
		}

		/// <summary>
		/// Asks for a .shs name, makes it the current file, saves, and shows the path in the status
		/// bar.
		/// </summary>
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName="";
			saveFileDialog1.Filter="所有主题文件|*.shs";
			saveFileDialog1.ShowDialog();
			if (saveFileDialog1.FileName=="") 
			{
				return;
			}
			DangFile=saveFileDialog1.FileName;
			SaveFile(DangFile);
			statusBarPanel2.Text=DangFile;
		}

		/// <summary>
		/// homescreen1.Reset() resets to the default layout. The casts below assume slots 0 to 9 hold
		/// these ten kinds in this order, and the list items are added in the same order.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			DangFile="";
			homescreen1.Reset();
			title1.Reset();
			listBox1.Items.Clear();
			defsx1.Def=(plugdef)homescreen1.plugarray[0];
			listBox1.Items.Add("缺省设置");
			icobarsx1.IcoBar=((icobar)homescreen1.plugarray[1]).icobar1; 	
			listBox1.Items.Add("图标栏");		
			mrusx1.Mru=((mru)homescreen1.plugarray[2]).mru1;
			listBox1.Items.Add("快捷启动栏");	
			carriersx1.Carrier=((carrier)homescreen1.plugarray[3]).carrier1;
			listBox1.Items.Add("运营商及时间");	
			calendarsx1.Calendar=((calendar)homescreen1.plugarray[4]).calendar1;
			listBox1.Items.Add("近期约会");	
			alldaysx1.Allday=((allday)homescreen1.plugarray[5]).allday1;
			listBox1.Items.Add("全天事件");	
			messagesx1.Message=((message)homescreen1.plugarray[6]).message1;
			listBox1.Items.Add("短信、邮件、彩信");	
			ownerinfosx1.Ownerinfo=((ownerinfo)homescreen1.plugarray[7]).ownerinfo1;
			listBox1.Items.Add("主人信息");	
			misscallssx1.Misscalls=((misscalls)homescreen1.plugarray[8]).misscalls1;
			listBox1.Items.Add("未接电话");	
			profilesx1.Profile=((profile)homescreen1.plugarray[9]).profile1;
			listBox1.Items.Add("情景模式");	
			homescreen1.Invalidate();
			statusBarPanel2.Text="新主题文件";
		}

		/// <summary>
		/// Disposes the link object before the application exits.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			AS.Dispose();
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Rebuilds the theme from a chosen home.xml through gethomexml, which rewrites that file
		/// on disk first.
		/// </summary>
		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.FileName="";
			openFileDialog1.Filter="主题配置文件|*.home.xml";
			openFileDialog1.ShowDialog();
			if (openFileDialog1.FileName=="") 
			{
				return;
			}
			gethomexml(openFileDialog1.FileName);
		}
		
		/// <summary>
		/// Builds an .hme package: SaveSetupXml writes _setup.xml, the layout as title.000 and the
		/// images into the temp folder beside the executable, cabarc.exe packs them into temp.hme,
		/// and that file is copied over the chosen one.
		/// </summary>
		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName="";
			saveFileDialog1.Filter="主题安装文件|*.hme";
			saveFileDialog1.ShowDialog();
			if (saveFileDialog1.FileName=="") 
			{
				return;
			}
			string sh;
			FileInfo d=new FileInfo(saveFileDialog1.FileName);
			string st=Path.GetFileName(saveFileDialog1.FileName);
			// The theme name is the chosen file name without its extension: Blue.hme gives Blue,
			// used as AppName and as Blue.home.xml in the package.
			st=st.Replace(d.Extension,"");
			DirectoryInfo d2 =new DirectoryInfo(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\temp");
			if (!d2.Exists)
			{
				d2.Create();
			}
			// cabarc's n command starts a new cabinet: the output temp.hme first, then each file
			// to pack, all separated by spaces. getpath turns the existing folder into its short
			// form, which has no spaces, and file names are appended after it because
			// GetShortPathName only resolves paths that exist.
			sh="n "+getpath(d2.FullName)+Path.DirectorySeparatorChar+"temp.hme "+getpath(d2.FullName)+Path.DirectorySeparatorChar+"_setup.xml "+getpath(d2.FullName)+Path.DirectorySeparatorChar+"title.000 ";
			// SaveSetupXml also writes the image files and returns their paths, each followed by a
			// space, so they are packed too.
			sh=sh+SaveSetupXml(getpath(d2.FullName)+Path.DirectorySeparatorChar,st);
			Process GsCmdExec=new Process();
			GsCmdExec.StartInfo.FileName =System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\cabarc.exe";
			GsCmdExec.StartInfo.Arguments =sh;
			GsCmdExec.Start();
			// Waiting for cabarc makes the exit code and temp.hme available; a nonzero code stops
			// before anything is copied.
			GsCmdExec.WaitForExit();
			int exitcode=GsCmdExec.ExitCode;
			GsCmdExec.Close();
			if (exitcode!=0)
			{
				MessageBox.Show("生成失败！","生成hme文件",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			// true overwrites an existing file at the chosen path.
			File.Copy(d2.FullName+"\\temp.hme",saveFileDialog1.FileName,true);
			MessageBox.Show("生成完毕！","生成hme文件",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		/// <summary>
		/// Writes lf + _setup.xml, where lf is a folder path ending in a separator and l the theme
		/// name. Under wap-provisioningdoc come four characteristic blocks: Install with counts,
		/// FileOperation listing each file to extract and its installed name, an empty Registry
		/// block, and Home setting the Scheme value to the installed layout. setupxml.opensetupxml
		/// reads this shape back, so the block order and the first-child nesting must stay. Returns
		/// the image paths written, each followed by a space.
		/// </summary>
		public string SaveSetupXml(string lf,string l)
		{
			string pa="";
			//-----------------------save xml
			System.Xml.XmlDocument xmlDoc1=new System.Xml.XmlDocument();
			xmlDoc1.LoadXml("<wap-provisioningdoc></wap-provisioningdoc>");
			XmlElement rootNode= (XmlElement)xmlDoc1.SelectSingleNode("wap-provisioningdoc");

			XmlNode node =xmlDoc1.CreateElement("characteristic");
			((XmlElement)node).SetAttribute("type","Install");
			XmlNode node1=xmlDoc1.CreateElement("parm");
			((XmlElement)node1).SetAttribute("name","InstallPhase");
			((XmlElement)node1).SetAttribute("value","install");
			node.AppendChild(node1);

			node1=xmlDoc1.CreateElement("parm");
			((XmlElement)node1).SetAttribute("name","AppName");
			((XmlElement)node1).SetAttribute("value",l);
			node.AppendChild(node1);

			node1=xmlDoc1.CreateElement("parm");
			((XmlElement)node1).SetAttribute("name","NumDirs");
			((XmlElement)node1).SetAttribute("value","1");
			node.AppendChild(node1);

			node1=xmlDoc1.CreateElement("parm");
			((XmlElement)node1).SetAttribute("name","NumFiles");
			((XmlElement)node1).SetAttribute("value",ReBmpNum().ToString());//bmp
			node.AppendChild(node1);

			node1=xmlDoc1.CreateElement("parm");
			((XmlElement)node1).SetAttribute("name","NumRegKeys");
			((XmlElement)node1).SetAttribute("value","0");
			node.AppendChild(node1);

			node1=xmlDoc1.CreateElement("parm");
			((XmlElement)node1).SetAttribute("name","NumRegVals");
			((XmlElement)node1).SetAttribute("value","0");
			node.AppendChild(node1);

			node1=xmlDoc1.CreateElement("parm");
			((XmlElement)node1).SetAttribute("name","NumShortcuts");
			((XmlElement)node1).SetAttribute("value","0");
			node.AppendChild(node1);
			rootNode.AppendChild(node);
			
			node =xmlDoc1.CreateElement("characteristic");
			((XmlElement)node).SetAttribute("type","FileOperation");
			XmlElement node2=xmlDoc1.CreateElement("characteristic");
			// node2 is the single target folder, matching NumDirs 1; every file entry is appended
			// to it, including those SaveXml adds later.
			node2.SetAttribute("type","%CE19%\\Home");
			node2.SetAttribute("translation","install");
			// MakeDir has no translation attribute, so opensetupxml skips it when collecting file
			// entries.
			XmlNode node3=xmlDoc1.CreateElement("characteristic");
			((XmlElement)node3).SetAttribute("type","MakeDir");
			node2.AppendChild(node3);
			// The layout is packed as title.000 and installed as the theme name plus .home.xml.
			node3=xmlDoc1.CreateElement("characteristic");
			((XmlElement)node3).SetAttribute("type",l+".home.xml");
			((XmlElement)node3).SetAttribute("translation","install");
			XmlNode node4=xmlDoc1.CreateElement("characteristic");
			((XmlElement)node4).SetAttribute("type","Extract");
			XmlNode node5=xmlDoc1.CreateElement("parm");
			((XmlElement)node5).SetAttribute("name","Source");
			((XmlElement)node5).SetAttribute("value","title.000");
			node4.AppendChild(node5);
			node3.AppendChild(node4);
			node2.AppendChild(node3);
			// When a default background image is set, it is saved as JPEG to def.001 and listed
			// under its installed name lp + def.jpg.
			if (((plugdef)homescreen1.plugarray[0]).SelBmp!=null)
			{
				node3=xmlDoc1.CreateElement("characteristic");
				((XmlElement)node3).SetAttribute("type",((plugdef)homescreen1.plugarray[0]).lp+"def.jpg");
				((XmlElement)node3).SetAttribute("translation","install");
				node4=xmlDoc1.CreateElement("characteristic");
				((XmlElement)node4).SetAttribute("type","Extract");
				node5=xmlDoc1.CreateElement("parm");
				((XmlElement)node5).SetAttribute("name","Source");
				((XmlElement)node5).SetAttribute("value","def.001");
				node4.AppendChild(node5);
				node3.AppendChild(node4);
				node2.AppendChild(node3);
				((plugdef)homescreen1.plugarray[0]).SelBmp.Save(lf+"def.001",System.Drawing.Imaging.ImageFormat.Jpeg);
				pa=pa+lf+"def.001 ";		
			}

			// SaveXml writes the layout to title.000, appends its own image entries to node2 in
			// this document, and returns their paths.
			pa=pa+SaveXml(lf+"title.000", lf,node2,xmlDoc1);
			node.AppendChild(node2);
			rootNode.AppendChild(node);
			node =xmlDoc1.CreateElement("characteristic");
			((XmlElement)node).SetAttribute("type","Registry");
			node.InnerText="";
			rootNode.AppendChild(node);
			node=xmlDoc1.CreateElement("characteristic");
			((XmlElement)node).SetAttribute("type","Home");
			node2=xmlDoc1.CreateElement("characteristic");
			// The Scheme value points at the installed layout file named from l.
			node2.SetAttribute("type","HKCU\\ControlPanel\\Home");
			node3=xmlDoc1.CreateElement("parm");
			((XmlElement)node3).SetAttribute("name","Scheme");
			((XmlElement)node3).SetAttribute("value","%CE19%\\Home\\"+l+".home.xml");
			((XmlElement)node3).SetAttribute("translation","install");
			node2.AppendChild(node3);
			node.AppendChild(node2);
			rootNode.AppendChild(node);
			xmlDoc1.Save(lf+"_setup.xml");			
			return pa;
		}
		/// <summary>
		/// Writes the home layout XML to lf: title, default settings, colours, then each plugin
		/// from slot 1 in plugarray order, so the saved order matches the list. For kinds with
		/// images it saves each image under folder ph and appends an Extract entry to l2 in the
		/// setup document xmlDoc1, with the installed name as type and the packaged name as Source.
		/// Returns the image paths, each followed by a space, for the cabarc arguments.
		/// </summary>
		public string SaveXml(string lf,string ph,XmlElement l2,XmlDocument xmlDoc1)
		{
			string pa="";
			//-----------------------save xml
			System.Xml.XmlDocument xmlDoc=new System.Xml.XmlDocument();
			xmlDoc.LoadXml("<?xml version=\"1.0\"?><home></home>");
			XmlElement rootNode= (XmlElement)xmlDoc.SelectSingleNode("home");
			title1.SaveXml(rootNode,xmlDoc);
			((plugdef)homescreen1.plugarray[0]).SaveXml(rootNode,xmlDoc,color1.Color);
			color1.Color.SaveXml(rootNode,xmlDoc);
			// Slot 0 is written above, so the loop starts at 1.
			for (int p=1;p <homescreen1.plugarray.Length ;p++)
			{
				string tm=homescreen1.plugarray[p].ToString();
				switch (tm)
				{
					case "dortefen.icobar":
						((icobar)homescreen1.plugarray[p]).icobar1.SaveXml(rootNode,xmlDoc,color1.Color);
						break;
					case "dortefen.mru":
						((mru)homescreen1.plugarray[p]).mru1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((mru)homescreen1.plugarray[p]).mru1.SelBmp!=null)
						{
							XmlNode node =xmlDoc1.CreateElement("characteristic");
							((XmlElement)node).SetAttribute("type",((mru)homescreen1.plugarray[p]).mru1.lp+"mru.jpg");
							((XmlElement)node).SetAttribute("translation","install");
							XmlNode node1=xmlDoc1.CreateElement("characteristic");
							((XmlElement)node1).SetAttribute("type","Extract");
							XmlNode node2=xmlDoc1.CreateElement("parm");
							((XmlElement)node2).SetAttribute("name","Source");
							((XmlElement)node2).SetAttribute("value",((mru)homescreen1.plugarray[p]).mru1.lp+"mru.002");
							node1.AppendChild(node2);
							node.AppendChild(node1);
							l2.AppendChild(node);
							pa=pa+ph+((mru)homescreen1.plugarray[p]).mru1.lp+"mru.002 ";	
							((mru)homescreen1.plugarray[p]).mru1.SelBmp.Save(ph+((mru)homescreen1.plugarray[p]).mru1.lp+"mru.002",System.Drawing.Imaging.ImageFormat.Jpeg);
						}
						// The button image is saved as BMP under the lbp prefix, while SelBmp is
						// JPEG under lp.
						if (((mru)homescreen1.plugarray[p]).mru1.ButtonBmp!=null)
						{
							XmlNode node =xmlDoc1.CreateElement("characteristic");
							((XmlElement)node).SetAttribute("type",((mru)homescreen1.plugarray[p]).mru1.lbp+"mrubut.bmp");
							((XmlElement)node).SetAttribute("translation","install");
							XmlNode node1=xmlDoc1.CreateElement("characteristic");
							((XmlElement)node1).SetAttribute("type","Extract");
							XmlNode node2=xmlDoc1.CreateElement("parm");
							((XmlElement)node2).SetAttribute("name","Source");
							((XmlElement)node2).SetAttribute("value",((mru)homescreen1.plugarray[p]).mru1.lbp+"mrubut.003");
							node1.AppendChild(node2);
							node.AppendChild(node1);
							l2.AppendChild(node);
							pa=pa+ph+((mru)homescreen1.plugarray[p]).mru1.lbp+"mrubut.003 ";	
							((mru)homescreen1.plugarray[p]).mru1.ButtonBmp.Save(ph+((mru)homescreen1.plugarray[p]).mru1.lbp+"mrubut.003",System.Drawing.Imaging.ImageFormat.Bmp);
						}
						break;
					case "dortefen.carrier":
						((carrier)homescreen1.plugarray[p]).carrier1.SaveXml(rootNode,xmlDoc,color1.Color);
						break;
					case "dortefen.calendar":
						((calendar)homescreen1.plugarray[p]).calendar1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((calendar)homescreen1.plugarray[p]).calendar1.SelBmp!=null)
						{
							XmlNode node =xmlDoc1.CreateElement("characteristic");
							((XmlElement)node).SetAttribute("type",((calendar)homescreen1.plugarray[p]).calendar1.lp+"cal.jpg");
							((XmlElement)node).SetAttribute("translation","install");
							XmlNode node1=xmlDoc1.CreateElement("characteristic");
							((XmlElement)node1).SetAttribute("type","Extract");
							XmlNode node2=xmlDoc1.CreateElement("parm");
							((XmlElement)node2).SetAttribute("name","Source");
							((XmlElement)node2).SetAttribute("value",((calendar)homescreen1.plugarray[p]).calendar1.lp+"cal.004");
							node1.AppendChild(node2);
							node.AppendChild(node1);
							l2.AppendChild(node);
							pa=pa+ph+((calendar)homescreen1.plugarray[p]).calendar1.lp+"cal.004 ";	
							((calendar)homescreen1.plugarray[p]).calendar1.SelBmp.Save(ph+((calendar)homescreen1.plugarray[p]).calendar1.lp+"cal.004",System.Drawing.Imaging.ImageFormat.Jpeg);
						}
						break;
					case "dortefen.allday":
						((allday)homescreen1.plugarray[p]).allday1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((allday)homescreen1.plugarray[p]).allday1.SelBmp!=null)
						{
							XmlNode node =xmlDoc1.CreateElement("characteristic");
							((XmlElement)node).SetAttribute("type",((allday)homescreen1.plugarray[p]).allday1.lp+"all.jpg");
							((XmlElement)node).SetAttribute("translation","install");
							XmlNode node1=xmlDoc1.CreateElement("characteristic");
							((XmlElement)node1).SetAttribute("type","Extract");
							XmlNode node2=xmlDoc1.CreateElement("parm");
							((XmlElement)node2).SetAttribute("name","Source");
							((XmlElement)node2).SetAttribute("value",((allday)homescreen1.plugarray[p]).allday1.lp+"all.005");
							node1.AppendChild(node2);
							node.AppendChild(node1);
							l2.AppendChild(node);
							pa=pa+ph+((allday)homescreen1.plugarray[p]).allday1.lp+"all.005 ";	
							((allday)homescreen1.plugarray[p]).allday1.SelBmp.Save(ph+((allday)homescreen1.plugarray[p]).allday1.lp+"all.005",System.Drawing.Imaging.ImageFormat.Jpeg);
						}
						break;
					case "dortefen.message":
						((message)homescreen1.plugarray[p]).message1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((message)homescreen1.plugarray[p]).message1.SelBmp!=null)
						{
							XmlNode node =xmlDoc1.CreateElement("characteristic");
							((XmlElement)node).SetAttribute("type",((message)homescreen1.plugarray[p]).message1.lp+"mes.jpg");
							((XmlElement)node).SetAttribute("translation","install");
							XmlNode node1=xmlDoc1.CreateElement("characteristic");
							((XmlElement)node1).SetAttribute("type","Extract");
							XmlNode node2=xmlDoc1.CreateElement("parm");
							((XmlElement)node2).SetAttribute("name","Source");
							((XmlElement)node2).SetAttribute("value",((message)homescreen1.plugarray[p]).message1.lp+"mes.006");
							node1.AppendChild(node2);
							node.AppendChild(node1);
							l2.AppendChild(node);
							pa=pa+ph+((message)homescreen1.plugarray[p]).message1.lp+"mes.006 ";	
							((message)homescreen1.plugarray[p]).message1.SelBmp.Save(ph+((message)homescreen1.plugarray[p]).message1.lp+"mes.006",System.Drawing.Imaging.ImageFormat.Jpeg);
						}
						break;
					case "dortefen.ownerinfo":
						((ownerinfo)homescreen1.plugarray[p]).ownerinfo1.SaveXml(rootNode,xmlDoc,color1.Color);
						break;
					case "dortefen.misscalls":
						((misscalls)homescreen1.plugarray[p]).misscalls1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((misscalls)homescreen1.plugarray[p]).misscalls1.SelBmp!=null)
						{
							XmlNode node =xmlDoc1.CreateElement("characteristic");
							((XmlElement)node).SetAttribute("type",((misscalls)homescreen1.plugarray[p]).misscalls1.lp+"mis.jpg");
							((XmlElement)node).SetAttribute("translation","install");
							XmlNode node1=xmlDoc1.CreateElement("characteristic");
							((XmlElement)node1).SetAttribute("type","Extract");
							XmlNode node2=xmlDoc1.CreateElement("parm");
							((XmlElement)node2).SetAttribute("name","Source");
							((XmlElement)node2).SetAttribute("value",((misscalls)homescreen1.plugarray[p]).misscalls1.lp+"mis.007");
							node1.AppendChild(node2);
							node.AppendChild(node1);
							l2.AppendChild(node);
							pa=pa+ph+((misscalls)homescreen1.plugarray[p]).misscalls1.lp+"mis.007 ";	
							((misscalls)homescreen1.plugarray[p]).misscalls1.SelBmp.Save(ph+((misscalls)homescreen1.plugarray[p]).misscalls1.lp+"mis.007",System.Drawing.Imaging.ImageFormat.Jpeg);
						}
						break;
					case "dortefen.profile":
						((profile)homescreen1.plugarray[p]).profile1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((profile)homescreen1.plugarray[p]).profile1.SelBmp!=null)
						{
							XmlNode node =xmlDoc1.CreateElement("characteristic");
							((XmlElement)node).SetAttribute("type",((profile)homescreen1.plugarray[p]).profile1.lp+"pro.jpg");
							((XmlElement)node).SetAttribute("translation","install");
							XmlNode node1=xmlDoc1.CreateElement("characteristic");
							((XmlElement)node1).SetAttribute("type","Extract");
							XmlNode node2=xmlDoc1.CreateElement("parm");
							((XmlElement)node2).SetAttribute("name","Source");
							((XmlElement)node2).SetAttribute("value",((profile)homescreen1.plugarray[p]).profile1.lp+"pro.008");
							node1.AppendChild(node2);
							node.AppendChild(node1);
							l2.AppendChild(node);
							pa=pa+ph+((profile)homescreen1.plugarray[p]).profile1.lp+"pro.008 ";	
							((profile)homescreen1.plugarray[p]).profile1.SelBmp.Save(ph+((profile)homescreen1.plugarray[p]).profile1.lp+"pro.008",System.Drawing.Imaging.ImageFormat.Jpeg);
						}
						break;
					case "dortefen.user":
						((user)homescreen1.plugarray[p]).user1.SaveXml(rootNode,xmlDoc,color1.Color);
						break;
				}
			}
			xmlDoc.AppendChild(rootNode);
			xmlDoc.Save(lf);
			return pa;
		}
		/// <summary>
		/// This builds the same theme XML as SaveXml for a direct push, without a cabinet. It
		/// records the local image paths in ls and their names on the phone in ld, kept in the same
		/// order. It returns false when the XML can't be saved.
		/// </summary>
		public bool SaveXml1(string lf,string ph)
		{
			// pa gathers local paths and pb the matching phone names, each entry ending with ';'.
			string pa="";
			string pb="";
			//-----------------------save xml
			System.Xml.XmlDocument xmlDoc=new System.Xml.XmlDocument();
			xmlDoc.LoadXml("<?xml version=\"1.0\"?><home></home>");
			XmlElement rootNode= (XmlElement)xmlDoc.SelectSingleNode("home");
			title1.SaveXml(rootNode,xmlDoc);
			((plugdef)homescreen1.plugarray[0]).SaveXml(rootNode,xmlDoc,color1.Color);
			if (((plugdef)homescreen1.plugarray[0]).SelBmp!=null) 
			{
				((plugdef)homescreen1.plugarray[0]).SelBmp.Save(ph+"def.001",System.Drawing.Imaging.ImageFormat.Jpeg);
				pb=pb+((plugdef)homescreen1.plugarray[0]).lp+"def.jpg;";
				// The default image is saved here in the same pass as the layout, under the same
				// packaged name SaveSetupXml uses.
				pa=pa+ph+"def.001;";
			}
			color1.Color.SaveXml(rootNode,xmlDoc);
			for (int p=1;p <homescreen1.plugarray.Length ;p++)
			{
				string tm=homescreen1.plugarray[p].ToString();
				switch (tm)
				{
					case "dortefen.icobar":
						((icobar)homescreen1.plugarray[p]).icobar1.SaveXml(rootNode,xmlDoc,color1.Color);
						break;
					case "dortefen.mru":
						((mru)homescreen1.plugarray[p]).mru1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((mru)homescreen1.plugarray[p]).mru1.SelBmp!=null)
						{
							((mru)homescreen1.plugarray[p]).mru1.SelBmp.Save(ph+((mru)homescreen1.plugarray[p]).mru1.lp+"mru.002",System.Drawing.Imaging.ImageFormat.Jpeg);
							pb=pb+((mru)homescreen1.plugarray[p]).mru1.lp+"mru.jpg;";
							pa=pa+ph+((mru)homescreen1.plugarray[p]).mru1.lp+"mru.002;";
						}
						if (((mru)homescreen1.plugarray[p]).mru1.ButtonBmp!=null)
						{
							((mru)homescreen1.plugarray[p]).mru1.ButtonBmp.Save(ph+((mru)homescreen1.plugarray[p]).mru1.lbp+"mrubut.003",System.Drawing.Imaging.ImageFormat.Bmp);
							pb=pb+((mru)homescreen1.plugarray[p]).mru1.lbp+"mrubut.bmp;";
							pa=pa+ph+((mru)homescreen1.plugarray[p]).mru1.lbp+"mrubut.003;";
						}
						break;
					case "dortefen.carrier":
						((carrier)homescreen1.plugarray[p]).carrier1.SaveXml(rootNode,xmlDoc,color1.Color);
						break;
					case "dortefen.calendar":
						((calendar)homescreen1.plugarray[p]).calendar1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((calendar)homescreen1.plugarray[p]).calendar1.SelBmp!=null)
						{
							((calendar)homescreen1.plugarray[p]).calendar1.SelBmp.Save(ph+((calendar)homescreen1.plugarray[p]).calendar1.lp+"cal.004",System.Drawing.Imaging.ImageFormat.Jpeg);
							pb=pb+((calendar)homescreen1.plugarray[p]).calendar1.lp+"cal.jpg;";
							pa=pa+ph+((calendar)homescreen1.plugarray[p]).calendar1.lp+"cal.004;";
						}
						break;
					case "dortefen.allday":
						((allday)homescreen1.plugarray[p]).allday1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((allday)homescreen1.plugarray[p]).allday1.SelBmp!=null)
						{
							((allday)homescreen1.plugarray[p]).allday1.SelBmp.Save(ph+((allday)homescreen1.plugarray[p]).allday1.lp+"all.005",System.Drawing.Imaging.ImageFormat.Jpeg);
							pb=pb+((allday)homescreen1.plugarray[p]).allday1.lp+"all.jpg;";
							pa=pa+ph+((allday)homescreen1.plugarray[p]).allday1.lp+"all.005;";
						}
						break;
					case "dortefen.message":
						((message)homescreen1.plugarray[p]).message1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((message)homescreen1.plugarray[p]).message1.SelBmp!=null)
						{
							((message)homescreen1.plugarray[p]).message1.SelBmp.Save(ph+((message)homescreen1.plugarray[p]).message1.lp+"mes.006",System.Drawing.Imaging.ImageFormat.Jpeg);
							pb=pb+((message)homescreen1.plugarray[p]).message1.lp+"mes.jpg;";
							pa=pa+ph+((message)homescreen1.plugarray[p]).message1.lp+"mes.006;";
						}
						break;
					case "dortefen.ownerinfo":
						((ownerinfo)homescreen1.plugarray[p]).ownerinfo1.SaveXml(rootNode,xmlDoc,color1.Color);
						break;
					case "dortefen.misscalls":
						((misscalls)homescreen1.plugarray[p]).misscalls1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((misscalls)homescreen1.plugarray[p]).misscalls1.SelBmp!=null)
						{
							((misscalls)homescreen1.plugarray[p]).misscalls1.SelBmp.Save(ph+((misscalls)homescreen1.plugarray[p]).misscalls1.lp+"mis.007",System.Drawing.Imaging.ImageFormat.Jpeg);
							pb=pb+((misscalls)homescreen1.plugarray[p]).misscalls1.lp+"mis.jpg;";
							pa=pa+ph+((misscalls)homescreen1.plugarray[p]).misscalls1.lp+"mis.007;";
						}
						break;
					case "dortefen.profile":
						((profile)homescreen1.plugarray[p]).profile1.SaveXml(rootNode,xmlDoc,color1.Color);
						if (((profile)homescreen1.plugarray[p]).profile1.SelBmp!=null)
						{
							((profile)homescreen1.plugarray[p]).profile1.SelBmp.Save(ph+((profile)homescreen1.plugarray[p]).profile1.lp+"pro.008",System.Drawing.Imaging.ImageFormat.Jpeg);
							pb=pb+((profile)homescreen1.plugarray[p]).profile1.lp+"pro.jpg;";
							pa=pa+ph+((profile)homescreen1.plugarray[p]).profile1.lp+"pro.008;";
						}
						break;
					case "dortefen.user":
						((user)homescreen1.plugarray[p]).user1.SaveXml(rootNode,xmlDoc,color1.Color);
						break;
				}
			}
			xmlDoc.AppendChild(rootNode);
			char[] ca={';'};
			// Split on ';' leaves a trailing empty string: a;b; gives a, b and an empty element,
			// and with no images pa is empty and the array holds one empty string.
			ls=pa.Split(ca);
			ld=pb.Split(ca);
			// Only the final Save is guarded; an exception from an image save or a plugin's
			// SaveXml reaches the caller instead of returning false.
			try
			{
				xmlDoc.Save(lf);
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Counts the files a package holds: each image SaveXml and SaveSetupXml would write, plus
		/// one for the layout. Example: a default image and an mru with both images give 1 + 2 = 3,
		/// returned as 4.
		/// </summary>
		public long ReBmpNum()
		{
			long ii;
			if (((plugdef)homescreen1.plugarray[0]).SelBmp==null)
			{
				ii=0;
			}
			else
			{
				ii=1;
			}
			for (int p=1;p <homescreen1.plugarray.Length ;p++)
			{
				switch (homescreen1.plugarray[p].ToString())
				{
					case "dortefen.mru":
						if (((mru)homescreen1.plugarray[p]).mru1.SelBmp!=null)
						{
							ii=ii+1;
						}
						if (((mru)homescreen1.plugarray[p]).mru1.ButtonBmp!=null)
						{
							ii=ii+1;
						}
						break;
					case "dortefen.calendar":
						if (((calendar)homescreen1.plugarray[p]).calendar1.SelBmp!=null)
						{
							ii=ii+1;
						}
						break;
					case "dortefen.allday":
						if (((allday)homescreen1.plugarray[p]).allday1.SelBmp!=null)
						{
							ii=ii+1;
						}
						break;
					case "dortefen.message":
						if (((message)homescreen1.plugarray[p]).message1.SelBmp!=null)
						{
							ii=ii+1;
						}
						break;
					case "dortefen.misscalls":
						if (((misscalls)homescreen1.plugarray[p]).misscalls1.SelBmp!=null)
						{
							ii=ii+1;
						}
						break;
					case "dortefen.profile":
						if (((profile)homescreen1.plugarray[p]).profile1.SelBmp!=null)
						{
							ii=ii+1;
						}
						break;
				}
			}
			// The added 1 is the layout file title.000.
			return ii+1;
		}

		/// <summary>
		/// Maps connection codes 1 to 4 to status text, and any other value leaves the text as it
		/// is. menuItem14_Click compares this panel text with the code-1 text, so the two strings
		/// must stay identical.
		/// </summary>
		private void AS_StateChang(object sender, RewEventArgs e)
		{
			switch (e.Value)
			{
				case 1:
					statusBarPanel4.Text="己连接手机";
					break;
				case 2:
					statusBarPanel4.Text="断开连接";
					break;
				case 3:
					statusBarPanel4.Text="未连接手机";
					break;
				case 4:
					statusBarPanel4.Text="正在连接手机...";
					break;
			}
		}

		/// <summary>
		/// Pushes the theme to a phone: SaveXml1 writes the layout and images to the temp folder,
		/// each is copied into the phone's Home folder, the Scheme registry value is pointed at the
		/// copied layout, and the settings program is started. Each failure shows a message, closes
		/// the link and hides stateform.
		/// </summary>
		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			if (!AS.setupactive) 
			{
				MessageBox.Show("未安装Microsoft ActiveSync，必须安装后才能使用本功能。","连接手机",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			// The status panel text doubles as connection state; Link is only called when it shows
			// the connected text.
			if (statusBarPanel4.Text=="己连接手机")
			{
				AS.Link();
			}			
			if (!AS.ConnectState)
			{
				MessageBox.Show("无法连接手机","连接手机",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return ;
			}
			// An unsaved theme goes through Save As first, because the file name supplies the
			// theme name.
			if (DangFile=="") 
			{
				menuItem10_Click(menuItem10,new System.EventArgs());
			}
			// Still empty here means the Save As dialog was cancelled.
			if (DangFile=="")
			{
				MessageBox.Show("请先保存主题！","保存主题",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			stateform.Show();
			FileInfo d=new FileInfo(DangFile);
			string st=Path.GetFileName(DangFile);
			// The theme name comes from the saved file: Blue.shs gives Blue, copied to the phone
			// as Blue.home.xml.
			st=st.Replace(d.Extension,"");
			DirectoryInfo d2 =new DirectoryInfo(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\temp");
			if (!d2.Exists)
			{
				d2.Create();
			}
			stateform.label1.Text="生成配置文件：";
			stateform.label2.Text=d2+"\\"+st+".home.xml";
			stateform.Refresh();
			// SaveXml1 also fills ls and ld, which the copy loop below reads.
			if (!SaveXml1(d2+"\\"+st+".home.xml",d2.FullName+Path.DirectorySeparatorChar))
			{
				MessageBox.Show("生成配置文件失败！","生成配置文件",MessageBoxButtons.OK,MessageBoxIcon.Error);
				AS.CloseLink();
				stateform.Hide();
				return ;
			}
			stateform.label1.Text="连接手机...";
			stateform.label2.Text="";
			stateform.Refresh();
			stateform.label1.Text="复制文件到手机：";
			stateform.label2.Text=d2+"\\"+st+".home.xml";
			stateform.Refresh();
			if(!AS.copyTo(d2+"\\"+st+".home.xml","\\Storage\\Application Data\\Home\\"+st+".home.xml"))
			{
				MessageBox.Show("复制文件失败！","复制文件",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a failed copy the link object is disposed and rebuilt, re-subscribing
				// StateChang the way the constructor does.
				AS.CloseLink();
				AS.Dispose();
				AS=new activeSync();
				if (AS.setupactive)
				{
					AS.StateChang+=new RewEventHandler(AS_StateChang);
				}
				if (AS.ConnectState)
				{
					statusBarPanel4.Text="己连接手机";
				}
				stateform.Hide();
				return ;
			}
			
			// Stops before the last element because ls ends with an empty string from the split;
			// ld is indexed alike since both were built together.
			for (int p=0;p <ls.Length -1;p++)
			{
				stateform.label2.Text=ls[p];
				stateform.Refresh();
				if (!AS.copyTo(ls[p],"\\Storage\\Application Data\\Home\\"+ld[p]))
				{
					MessageBox.Show("复制文件失败！","复制文件",MessageBoxButtons.OK,MessageBoxIcon.Error);
					AS.CloseLink();
					AS.Dispose();
					AS=new activeSync();
					if (AS.setupactive)
					{
						AS.StateChang+=new RewEventHandler(AS_StateChang);
					}
					if (AS.ConnectState)
					{
						statusBarPanel4.Text="己连接手机";
					}
					stateform.Hide();
					return ;
				}
			}
			stateform.label1.Text="设为当前主题...";
			stateform.label2.Text="";
			stateform.Refresh();
			// The registry value uses the same phone path the layout was copied to above.
			if (!AS.Setregistry("ControlPanel\\Home","Scheme","\\Storage\\Application Data\\Home\\"+st+".home.xml"))
			{
				MessageBox.Show("写注册表失败！","注册",MessageBoxButtons.OK,MessageBoxIcon.Error);
				AS.CloseLink();
				stateform.Hide();
				return ;
			}
			// Settings is started with home.cpl.xml as its argument; the closing message asks the
			// user to finish on the phone.
			if (!AS.Run("\\windows\\settings.exe","home.cpl.xml"))
			{
				MessageBox.Show("启动设置程序失败！","设置",MessageBoxButtons.OK,MessageBoxIcon.Error);
				AS.CloseLink();
				stateform.Hide();
				return ;
			}
			AS.CloseLink();
			stateform.Hide();
			MessageBox.Show("安装完成！请按手机上的\"完成\"，完成主题设置。","完成",MessageBoxButtons.OK,MessageBoxIcon.Information);			
		}

		/// <summary>
		/// Closing the window disposes AS and exits the application, the same steps as the Exit
		/// menu item.
		/// </summary>
		private void Form1_Closed(object sender, System.EventArgs e)
		{
			AS.Dispose();
			System.Windows.Forms.Application.Exit ();
		}

		/// <summary>
		/// Shows help\index.htm in the help pane.
		/// </summary>
		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			Object u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\index.htm";
			Object obj1=System.Reflection.Missing.Value;
			axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
		}

		/// <summary>
		/// Shows help\about.htm in the help pane.
		/// </summary>
		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			Object u=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+"\\help\\about.htm";
			Object obj1=System.Reflection.Missing.Value;
			axWebBrowser1.Navigate2(ref u, ref obj1, ref obj1, ref obj1, ref obj1);
		}

		/// <summary>
		/// Returns the short (8.3) form of an existing path through a 255-character buffer; used
		/// for cabarc arguments, which are split at spaces.
		/// </summary>
		private string getpath(string path)
		{        
			StringBuilder shortpath   =   new StringBuilder(255);
			Win32Support.GetShortPathName(path,   shortpath,   shortpath.Capacity);   
			return shortpath.ToString();
		}

		/// <summary>
		/// Rebuilds the whole theme from a home.xml file: slot 0 from its default section, then one
		/// slot per plugin element under home in document order, the kind chosen by the clsid
		/// attribute.
		/// </summary>
		private void gethomexml(string lf)
		{
			string str;
			object obj;
			StreamReader sr=new StreamReader(lf);
			str=sr.ReadToEnd();
			// Each pass removes one space before every '<', so ten passes strip up to ten.
			// Example: x followed by three spaces and <a> becomes x<a> after three passes.
			for (int p=0;p <10;p++) 
			{
				str=str.Replace(" <","<");
			}
			sr.Close();
			// The cleaned text overwrites the chosen file, and every LoadXml below reads that file
			// by path.
			StreamWriter sw=new StreamWriter(lf);
			sw.Write(str);
			sw.Close();
			// A file whose colour scheme can't be read leaves the current theme. After that the
			// theme is reset, and any failed step returns at once and leaves the partly rebuilt
			// list and plugarray as they are.
			if (!homescreen1.ColorData.LoadXml(lf)) {return;}
			listBox1.Items.Clear();
			homescreen1.plugarray=null;
			title1.LoadXml(lf);
			color1.Color=homescreen1.ColorData;
			obj=new plugdef(null);
			homescreen1.AddPlug(obj);
			listBox1.Items.Add("缺省设置");	
			if (!((plugdef)homescreen1.plugarray[0]).LoadXml(lf,color1.Color,openFileDialog1)) {return;}
			defsx1.Def=(plugdef)homescreen1.plugarray[0];
			System.Xml.XmlDocument xmlDoc1=new System.Xml.XmlDocument();
			// With XmlResolver null, Load fetches no external DTD or entity.
			xmlDoc1.XmlResolver=null;
			xmlDoc1.Load(lf);
			XmlNode xn =xmlDoc1.SelectSingleNode("home");
			XmlNodeList xnl =xn.SelectNodes("plugin");
			// A clsid matching no case falls to default and loads as a custom plugin.
			foreach (XmlNode mynode in xnl)
			{
				str=((XmlElement)mynode).GetAttribute("clsid");
				switch (str)
				{
					case "{837FC251-FE69-43ad-84E0-EBCEDEBA0884}":
						obj=new icobar();
						((icobar)obj).icobar1=new plugico((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						if (!((icobar)obj).icobar1.LoadXml(mynode,homescreen1.ColorData)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("图标栏");	
						break;
					case "{79EFB752-CB70-446d-B317-499723482B3D}":
						obj=new mru();
						((mru)obj).mru1=new plugmru((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						// The kinds SaveXml writes images for are the ones given the file path lf
						// here.
						if (!((mru)obj).mru1.LoadXml(lf,mynode,homescreen1.ColorData,openFileDialog1)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("快捷启动栏");									
						break;
					case "{E09043DF-510E-4841-B652-388316977A7A}":
						obj=new carrier();
						((carrier)obj).carrier1=new plugcarrier((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						if (!((carrier)obj).carrier1.LoadXml(mynode,homescreen1.ColorData,openFileDialog1)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("运营商及时间");				
						break;
					case "{865A354A-4A96-4687-B001-C155DC0DBE76}":
						obj=new calendar();
						((calendar)obj).calendar1=new plugcalendar((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						if (!((calendar)obj).calendar1.LoadXml(lf,mynode,homescreen1.ColorData,openFileDialog1)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("近期约会");					
						break;
					case "{2FFD93B3-0FF0-4228-A6D6-D2DF177D7D92}":
						obj=new allday();
						((allday)obj).allday1=new plugallday((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						if (!((allday)obj).allday1.LoadXml(lf,mynode,homescreen1.ColorData,openFileDialog1)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("全天事件");				
						break;
					case "{2F930BF0-6FE9-4a53-9E17-88E9247BAB48}":
						obj=new message();
						((message)obj).message1=new plugmessage((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						if (!((message)obj).message1.LoadXml(lf,mynode,homescreen1.ColorData,openFileDialog1)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("短信、邮件、彩信");									
						break;
					case "{4824B576-EFFE-45cf-BAE9-649B930CD244}":
						obj=new ownerinfo();
						((ownerinfo)obj).ownerinfo1=new plugownerinfo((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						if (!((ownerinfo)obj).ownerinfo1.LoadXml(mynode,homescreen1.ColorData,openFileDialog1)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("主人信息");									
						break;
					case "{0BA8ABB8-1F1D-417f-88C6-DA8530E2E7A6}":
						obj=new misscalls();
						((misscalls)obj).misscalls1=new plugmisscalls((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						if (!((misscalls)obj).misscalls1.LoadXml(lf,mynode,homescreen1.ColorData,openFileDialog1)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("未接电话");									
						break;
					case "{95976968-45D5-40c9-9779-2B859B1C2FEC}":
						obj=new profile();
						((profile)obj).profile1=new plugprofile((plugdef)homescreen1.plugarray[0],homescreen1.ColorData);
						if (!((profile)obj).profile1.LoadXml(lf,mynode,homescreen1.ColorData,openFileDialog1)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("情景模式");									
						break;
					default:
						obj=new user();
						((user)obj).user1=new pluguser();
						if (!((user)obj).user1.LoadXml(mynode)) {return;}
						homescreen1.AddPlug(obj);
						listBox1.Items.Add("自定义插件");									
						break;						
				}
			}
			// Applies the loaded colours to every plugin; e is unused, so null is passed.
			color1_ColorChange(color1,null);
		}

		/// <summary>
		/// Imports only the colour set from a home.xml file; the plugins and layout are left as
		/// they are, and color1 is updated only when loading succeeds.
		/// </summary>
		private void menuItem18_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.FileName="";
			openFileDialog1.Filter="主题配置文件|*.home.xml";
			openFileDialog1.ShowDialog();
			if (openFileDialog1.FileName=="") 
			{
				return;
			}
			if (homescreen1.ColorData.LoadXml(openFileDialog1.FileName))
			{
				color1.Color=homescreen1.ColorData;
			}
		}

		/// <summary>
		/// Opens an .hme package: resets to a new theme, extracts the package with setupxml.openhme
		/// and, when that returns the extracted layout path, loads it through gethomexml. After a
		/// failed extraction the theme stays reset.
		/// </summary>
		private void menuItem19_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.FileName="";
			openFileDialog1.Filter="主题安装文件|*.hme";
			openFileDialog1.ShowDialog();
			if (openFileDialog1.FileName=="") 
			{
				return;
			}
			// The reset clears DangFile, so a later save asks for a new name.
			menuItem2_Click(menuItem2,null);
			setupxml rm=new setupxml();
			string f1=rm.openhme(openFileDialog1.FileName);
			if (f1!="") 
			{
				gethomexml(f1);
			}
		}

		/// <summary>
		/// Starts the process named in up; this menu item is created hidden.
		/// </summary>
		private void menuItem21_Click(object sender, System.EventArgs e)
		{
		Process GsCmdExec=new Process();
		GsCmdExec.StartInfo.FileName =up;
		GsCmdExec.Start();
		}
	}
}
