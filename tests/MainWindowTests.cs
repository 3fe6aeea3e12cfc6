/*
 * Drives the main editor window through the Window helper, which shows a Form1, reaches its
 * private fields and handlers by reflection, and runs menu handlers with scripted file-dialog
 * answers. Every test builds its own Window, and a new window starts with ten plugins, so any
 * count above ten comes from an added or loaded plugin. Files come from Window.Data, which makes a
 * new temporary copy of the test data on each call, so a test that saves or rewrites a theme works
 * only on its own copy. The Dialogs returned by Menu has a Shown list, which tests check to see
 * what messages a handler raised.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dortefen;
using Xunit;

public class MainWindowTests
{
	[Fact]
	public void StartShowsTheVersionThenTheDefaultTheme()
	{
		Form3 splash = new Form3();
		// The [0] index needs the attribute to be present. The regex on the next line then allows
		// only dotted digits, such as 1.1.0, with no suffix.
		string version = ((System.Reflection.AssemblyInformationalVersionAttribute)typeof(Form1).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute), false)[0]).InformationalVersion;
		Assert.Matches(@"^\d+(\.\d+)+$", version);
		// The splash label is a fixed prefix followed by that version, so the splash text and the
		// assembly metadata must agree.
		Assert.Equal("－Ver " + version, splash.Controls["label2"].Text);
		Window window = new Window();
		// The list box and the screen's plugarray are kept parallel, index for index, and both
		// start with ten entries.
		Assert.Equal(10, window.Plugins.Items.Count);
		Assert.Equal(10, window.Screen.plugarray.Length);
		// Index 0 holds the default-settings entry, which other tests cast to plugdef.
		Assert.Equal("缺省设置", window.Plugins.Items[0]);
	}

	[Fact]
	public void NewThemeDropsAddedPluginsAndTheTitle()
	{
		Window window = new Window();
		// Add selects the tab and presses the add button, which makes eleven plugins. The title
		// edit is the other state that the new-theme handler, menuItem2, must wipe.
		window.Add("图标栏");
		window.Title.Text = "x";
		window.Menu("menuItem2");
		Assert.Equal(10, window.Plugins.Items.Count);
		Assert.Equal(10, window.Screen.plugarray.Length);
		Assert.Equal("", window.Title.Text);
	}

	[Fact]
	public void ThemeComesBackFromItsShsFile()
	{
		string file = Path.Combine(Window.Data(), "mine.shs");
		Window window = new Window();
		window.Add("情景模式");
		window.Title.Text = "我的主题";
		((plugdef)window.Screen.plugarray[0]).paddLeft = 9;
		// menuItem10 saves under the queued file name. File.Exists below proves the write
		// happened.
		window.Menu("menuItem10", file);
		Assert.True(File.Exists(file));

		// Clearing to a new theme first means the values checked afterwards cannot be leftovers
		// from before the load.
		window.Menu("menuItem2");
		window.Menu("menuItem8", file);
		// The added plugin returns at index 10, with its list text and its profile type, so the
		// file keeps plugin order and kind.
		Assert.Equal(11, window.Plugins.Items.Count);
		Assert.Equal("情景模式", window.Plugins.Items[10]);
		Assert.IsType<profile>(window.Screen.plugarray[10]);
		Assert.Equal(9, ((plugdef)window.Screen.plugarray[0]).paddLeft);
		Assert.Equal("我的主题", window.Title.Text);
	}

	[Fact]
	public void HomeXmlBringsItsTitleColoursPicturesAndEveryPlugin()
	{
		string data = Window.Data();
		Window window = new Window();
		// menuItem11 opens a home.xml file. An empty Shown list means the load raised no message.
		Dialogs dialogs = window.Menu("menuItem11", Path.Combine(data, "theme.home.xml"));
		Assert.Empty(dialogs.Shown);
		// Twenty plugins are loaded, and the last one, at index 19, is the custom plugin.
		Assert.Equal(20, window.Plugins.Items.Count);
		Assert.Equal("自定义插件", window.Plugins.Items[19]);
		Assert.Equal("Green", window.Title.Text);
		// 176 by 220 is also the size of the preview bitmap that other tests paint into.
		Assert.Equal(new Size(176, 220), ((plugdef)window.Screen.plugarray[0]).SelBmp.Size);
		plugmru mru = ((mru)window.Screen.plugarray[2]).mru1;
		Assert.Equal(new Size(20, 20), mru.ButtonBmp.Size);
		Assert.Equal(new Size(40, 30), mru.SelBmp.Size);

		// An edit in the default settings, its entry not chosen again, keeps the loaded defaults.
		plugdef loaded = (plugdef)window.Screen.plugarray[0];
		((updownbutton)window.Get<Control>("defsx1").Controls["updownbutton1"]).Value = 11;
		// The spinner writes into the same plugdef object that the load created, not into a
		// replacement.
		Assert.Same(loaded, window.Screen.plugarray[0]);
		Assert.Equal(11, loaded.paddLeft);
	}

	[Fact]
	public void BrokenHomeXmlShowsTheErrorAndKeepsTheTheme()
	{
		Window window = new Window();
		window.Add("图标栏");
		// The broken file gives exactly one message, starting with the error text.
		Dialogs dialogs = window.Menu("menuItem11", Path.Combine(Window.Data(), "broken.home.xml"));
		Assert.Single(dialogs.Shown);
		Assert.StartsWith("错误", dialogs.Shown[0]);
		// Counts stay at eleven, so a failed load leaves the earlier theme, with its added plugin,
		// in place.
		Assert.Equal(11, window.Plugins.Items.Count);
		Assert.Equal(11, window.Screen.plugarray.Length);
	}

	[Fact]
	public void ImportTakesOnlyTheColourScheme()
	{
		string file = Path.Combine(Window.Data(), "theme.home.xml");
		// Only the copy made by Data is rewritten. The COLOR_MENU value becomes #123456.
		File.WriteAllText(file, File.ReadAllText(file).Replace("name=\"COLOR_MENU\" value=\"#C7E8FF\"", "name=\"COLOR_MENU\" value=\"#123456\""));
		Window window = new Window();
		window.Menu("menuItem18", file);
		// ReColor gives back the imported colour at full alpha, so #123456 becomes (255, 0x12,
		// 0x34, 0x56).
		Assert.Equal(Color.FromArgb(255, 0x12, 0x34, 0x56), window.Screen.ColorData.ReColor("COLOR_MENU"));
		// Import changes the scheme only: the plugin count and the title stay as in a new window.
		Assert.Equal(10, window.Plugins.Items.Count);
		Assert.Equal("", window.Title.Text);
	}

	[Fact]
	public void PluginListAddsDeletesMovesAndSelects()
	{
		Window window = new Window();
		window.Add("短信、邮件、彩信");
		// The added plugin becomes selected, and the screen's DangSel follows the list index.
		Assert.Equal(10, window.Plugins.SelectedIndex);
		Assert.Equal(10, window.Screen.DangSel);
		object added = window.Screen.plugarray[10];
		// button5 moves the selection up one place, from 10 to 9. The same object moves in
		// plugarray, and the list text and the selection move with it.
		window.Get<Button>("button5").PerformClick();
		Assert.Same(added, window.Screen.plugarray[9]);
		Assert.Equal("短信、邮件、彩信", window.Plugins.Items[9]);
		Assert.Equal(9, window.Plugins.SelectedIndex);
		// button4 moves the plugin back down to 10. button2 then deletes the selected plugin,
		// which brings both counts back to ten.
		window.Get<Button>("button4").PerformClick();
		Assert.Same(added, window.Screen.plugarray[10]);
		window.Get<Button>("button2").PerformClick();
		Assert.Equal(10, window.Screen.plugarray.Length);
		Assert.Equal(10, window.Plugins.Items.Count);

		// An added carrier shows its date right-aligned, clear of the time.
		window.Add("运营商及时间");
		// A negative datex goes with a date that is not left-aligned, just as the mru panel stores
		// a right-aligned appx as a negative number.
		plugcarrier carrier = ((carrier)window.Screen.plugarray[10]).carrier1;
		Assert.False(carrier.dateleft);
		Assert.Equal(-2, carrier.datex);

		// Selecting a list entry switches to the tab of that plugin's kind.
		window.Plugins.SelectedIndex = 2;
		Assert.Equal("快捷启动栏", window.Get<TabControl>("tabControl1").SelectedTab.Text);
		// The panel is bound to the plugin's own mru1 object, not to a copy, so panel edits reach
		// the screen.
		Assert.Same(((mru)window.Screen.plugarray[2]).mru1, window.Get<mrusx>("mrusx1").Mru);
	}

	[Fact]
	public void PreviewDrawsWithEveryPluginDeleted()
	{
		// DelPlug on the last remaining plugin leaves plugarray null rather than empty, and the
		// loop depends on that to stop.
		homescreen screen = new homescreen();
		while (screen.plugarray != null)
			screen.DelPlug(screen.plugarray.Length - 1);
		Bitmap shot = new Bitmap(176, 220);
		using (Graphics g = Graphics.FromImage(shot))
			screen.PaintG(g);
		// FromArgb(255, colour) forces full alpha. With no plugins left, the middle of the preview
		// shows only the scheme's window colour.
		Assert.Equal(Color.FromArgb(255, screen.ColorData.COLOR_WINDOW), shot.GetPixel(88, 100));
	}

	[Fact]
	public void PanelEditsReachThePreview()
	{
		Window window = new Window();
		// Each SelectedIndex assignment shows that plugin's panel. Toggling a box then writes
		// straight into the plugin's object.
		window.Plugins.SelectedIndex = 1;
		icobarsx icobar = window.Get<icobarsx>("icobarsx1");
		CheckBox transparent = (CheckBox)icobar.Controls["checkBox1"];
		transparent.Checked = !transparent.Checked;
		Assert.Equal(transparent.Checked, ((icobar)window.Screen.plugarray[1]).icobar1.Tbg);

		window.Plugins.SelectedIndex = 8;
		misscallssx misscalls = window.Get<misscallssx>("misscallssx1");
		// Find with true searches nested containers as well as direct children.
		CheckBox show = (CheckBox)misscalls.Controls.Find("checkBox46", true)[0];
		show.Checked = !show.Checked;
		Assert.Equal(show.Checked, ((misscalls)window.Screen.plugarray[8]).misscalls1.showmiss);

		window.Plugins.SelectedIndex = 6;
		Toggle(window, "messagesx1", "checkBox33");
		Assert.Equal(Checked(window, "messagesx1", "checkBox33"), ((message)window.Screen.plugarray[6]).message1.Tbg);
		window.Plugins.SelectedIndex = 7;
		Toggle(window, "ownerinfosx1", "checkBox43");
		Assert.Equal(Checked(window, "ownerinfosx1", "checkBox43"), ((ownerinfo)window.Screen.plugarray[7]).ownerinfo1.Tbg);
		window.Plugins.SelectedIndex = 9;
		Toggle(window, "profilesx1", "checkBox53");
		Assert.Equal(Checked(window, "profilesx1", "checkBox53"), ((profile)window.Screen.plugarray[9]).profile1.Tbg);
		window.Add("自定义插件");
		// The custom plugin's name comes straight from its text box.
		window.Get<Control>("usersx1").Controls["textBox1"].Text = "weather";
		Assert.Equal("weather", ((user)window.Screen.plugarray[10]).user1.name);

		window.Plugins.SelectedIndex = 0;
		updownbutton padding = (updownbutton)window.Get<Control>("defsx1").Controls["updownbutton1"];
		padding.Value = 11;
		Assert.Equal(11, ((plugdef)window.Screen.plugarray[0]).paddLeft);
	}

	/// <summary>
	/// Reads the box after it has been toggled, so the assertions hold whatever the starting value
	/// was.
	/// </summary>
	static bool Checked(Window window, string panel, string box)
	{
		return ((CheckBox)window.Get<Control>(panel).Controls.Find(box, true)[0]).Checked;
	}

	/// <summary>
	/// Flips the box instead of setting it, so a change event fires whatever the box's initial
	/// state.
	/// </summary>
	static void Toggle(Window window, string panel, string box)
	{
		CheckBox check = (CheckBox)window.Get<Control>(panel).Controls.Find(box, true)[0];
		check.Checked = !check.Checked;
	}

	[Fact]
	public void ColourModeChoosesTheViewAndChangesTheScheme()
	{
		Window window = new Window();
		// Invokes the private toolbar handler directly. Button 10 swaps the tab control for the
		// colour editor.
		window.Call("toolBar1_ButtonClick", null, new ToolBarButtonClickEventArgs(window.Get<ToolBar>("toolBar1").Buttons[10]));
		color editor = window.Get<color>("color1");
		Assert.True(editor.Visible);
		Assert.False(window.Get<TabControl>("tabControl1").Visible);
		RadioButton alert = (RadioButton)editor.Controls.Find("radioButton3", true)[0];
		// radioButton3 sets the screen's display mode, DangShow, to 3.
		alert.Checked = true;
		Assert.Equal(3, window.Screen.DangShow);

		// Setting a swatch's BackColor writes the scheme field named in its tag. The change
		// reaches the icon bar's leftcolor as well as ColorData.
		Swatch(editor, "COLOR_TRAYGRADLEFT").BackColor = Color.FromArgb(255, 1, 2, 3);
		Assert.Equal(Color.FromArgb(255, 1, 2, 3), window.Screen.ColorData.COLOR_TRAYGRADLEFT);
		Assert.Equal(Color.FromArgb(255, 1, 2, 3), ((icobar)window.Screen.plugarray[1]).icobar1.leftcolor);

		// The start menu's stripes show through the overlay picture, in the scheme's gradient.
		((RadioButton)editor.Controls.Find("radioButton2", true)[0]).Checked = true;
		// With the right end of the gradient set to red, the rightmost column, at x 175, must come
		// out near pure red. The margins allow for blending.
		Swatch(editor, "COLOR_GRADRIGHT").BackColor = Color.Red;
		Bitmap shot = new Bitmap(176, 220);
		using (Graphics g = Graphics.FromImage(shot))
			window.Screen.PaintG(g);
		Color stripe = shot.GetPixel(175, 100);
		Assert.True(stripe.R > 230 && stripe.G < 30 && stripe.B < 30, stripe.ToString());

		// Button 9 hides the colour editor and sets DangShow back to 1.
		window.Call("toolBar1_ButtonClick", null, new ToolBarButtonClickEventArgs(window.Get<ToolBar>("toolBar1").Buttons[9]));
		Assert.False(editor.Visible);
		Assert.Equal(1, window.Screen.DangShow);
	}

	/// <summary>
	/// Finds the label in panel1 whose tag is the FieldInfo of the named scheme field. It returns
	/// null if no label matches.
	/// </summary>
	static Label Swatch(color editor, string field)
	{
		foreach (Control c in editor.Controls.Find("panel1", true)[0].Controls)
			if (c.Tag is System.Reflection.FieldInfo && ((System.Reflection.FieldInfo)c.Tag).Name == field)
				return (Label)c;
		return null;
	}

	[Fact]
	public void HelpPaneFollowsTheSelectionAndTheHelpMenu()
	{
		Window window = new Window();
		// The help pane's first child holds the help text, which changes with the selected plugin
		// and with menuItem17.
		Control help = window.Get<Control>("axWebBrowser1");
		Assert.StartsWith("主题编辑器帮助", help.Controls[0].Text);
		window.Plugins.SelectedIndex = 4;
		Assert.StartsWith("近期约会", help.Controls[0].Text);
		window.Menu("menuItem17");
		Assert.StartsWith("关于", help.Controls[0].Text);
	}

	[Fact]
	public void ExitClosesTheWindow()
	{
		Window window = new Window();
		// menuItem4 is the exit handler.
		window.Menu("menuItem4");
		// DoEvents processes pending messages so the close has taken effect before Visible is
		// read.
		Application.DoEvents();
		Assert.False(window.Form.Visible);
	}
}
