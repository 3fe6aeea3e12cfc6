/*
 * Builds a theme installer, a cabinet with the .hme extension, through the main window's menus and
 * opens it again. Listing runs gcab -t and returns its output, one entry name per line. The first
 * test loads theme.home.xml, makes Green.hme and checks its entries and the NumFiles value in
 * _setup.xml. The second reopens the made file in a new window and checks the title, the plugin
 * count and picture sizes, then opens a file that is not a cabinet. The third opens bad.hme after
 * adding a plugin.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Xml;
using dortefen;
using Xunit;

public class InstallerTests
{
	static string Listing(string cab)
	{
		Process gcab = Process.Start(new ProcessStartInfo("gcab", "-t \"" + cab + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
		string listing = gcab.StandardOutput.ReadToEnd();
		gcab.WaitForExit();
		return listing;
	}

	[Fact]
	public void InstallerHoldsTheSetupTheThemeAndItsPictures()
	{
		string data = Window.Data();
		string hme = Path.Combine(data, "Green.hme");
		Window window = new Window();
		window.Menu("menuItem11", Path.Combine(data, "theme.home.xml"));
		Dialogs dialogs = window.Menu("menuItem13", hme);
		Assert.Equal(new[] { "生成hme文件: OK" }, dialogs.Shown.ToArray());

		string[] names = Listing(hme).Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(7, names.Length);
		Assert.Equal(new[] { "_setup.xml", "title.000", "def.001" }, new[] { names[0], names[1], names[2] });
		// Each plugin's two pictures are matched by suffix, whatever comes before mru.002 in their
		// names.
		Assert.Equal(2, System.Array.FindAll(names, n => n.EndsWith("mru.002")).Length);
		Assert.Equal(2, System.Array.FindAll(names, n => n.EndsWith("mrubut.003")).Length);

		XmlDocument setup = new XmlDocument();
		setup.Load(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "temp", "_setup.xml"));
		// NumFiles counts every entry except _setup.xml itself: 7 entries give 6.
		Assert.Equal((names.Length - 1).ToString(), ((XmlElement)setup.SelectSingleNode("//parm[@name='NumFiles']")).GetAttribute("value"));
	}

	[Fact]
	public void InstallerOpensToTheSameTheme()
	{
		string data = Window.Data();
		string hme = Path.Combine(data, "Green.hme");
		Window maker = new Window();
		maker.Menu("menuItem11", Path.Combine(data, "theme.home.xml"));
		maker.Menu("menuItem13", hme);

		Window window = new Window();
		// A separate Window, so the theme shown comes only from the cabinet and not from the
		// maker's state.
		Dialogs dialogs = window.Menu("menuItem19", hme);
		Assert.Empty(dialogs.Shown);
		Assert.Equal(20, window.Plugins.Items.Count);
		Assert.Equal("Green", window.Title.Text);
		Assert.Equal(new Size(176, 220), ((plugdef)window.Screen.plugarray[0]).SelBmp.Size);
		Assert.Equal(new Size(20, 20), ((mru)window.Screen.plugarray[2]).mru1.ButtonBmp.Size);

		// A file that is no cabinet shows an error and leaves a new theme, not the last one.
		string broken = Path.Combine(data, "broken.hme");
		File.WriteAllText(broken, "no cabinet");
		dialogs = window.Menu("menuItem19", broken);
		Assert.Single(dialogs.Shown);
		Assert.Equal(10, window.Plugins.Items.Count);
		Assert.Equal("", window.Title.Text);
	}

	[Fact]
	public void InstallerWithoutAProvisioningSetupLeavesTheNewTheme()
	{
		Window window = new Window();
		window.Add("图标栏");
		Dialogs dialogs = window.Menu("menuItem19", Path.Combine(Window.Data(), "bad.hme"));
		Assert.Single(dialogs.Shown);
		Assert.Equal(10, window.Plugins.Items.Count);
	}
}
