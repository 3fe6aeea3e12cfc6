/*
 * Sends themes to a phone stood in for by a folder: DORTEFEN_PHONE names the folder. Dispose
 * clears the variable after each test, so a later Window finds no phone unless a test sets it
 * again. Results are read back as files: pictures and the home.xml under Storage/Application
 * Data/Home, a registry.txt line and a processes.txt command.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class PhoneTests : IDisposable
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets its own data copy.
	/// </summary>
	readonly string phone = Path.Combine(Window.Data(), "phone");

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("DORTEFEN_PHONE", null);
	}

	[Fact]
	public void ThemeGoesToThePhoneAndBecomesItsScheme()
	{
		Directory.CreateDirectory(phone);
		// The variable is set before the Window is built, and the status text is checked right
		// after construction.
		Environment.SetEnvironmentVariable("DORTEFEN_PHONE", phone);
		string data = Window.Data();
		Window window = new Window();
		StatusBar status = window.Get<StatusBar>("statusBar1");
		Assert.Equal("己连接手机", status.Panels[1].Text);
		window.Menu("menuItem11", Path.Combine(data, "theme.home.xml"));

		// menuItem14 sends the theme, and the queued name answers its save dialog.
		Dialogs dialogs = window.Menu("menuItem14", Path.Combine(data, "Green.shs"));
		Assert.Single(dialogs.Shown);
		Assert.StartsWith("完成", dialogs.Shown[0]);
		Assert.True(File.Exists(Path.Combine(data, "Green.shs")));
		string home = Path.Combine(phone, "Storage", "Application Data", "Home");
		Assert.True(File.Exists(Path.Combine(home, "Green.home.xml")));
		// Five pictures must arrive, counting jpg and bmp files together.
		Assert.Equal(5, Directory.GetFiles(home, "*.jpg").Length + Directory.GetFiles(home, "*.bmp").Length);
		Assert.Contains(@"HKEY_CURRENT_USER\ControlPanel\Home\Scheme=\Storage\Application Data\Home\Green.home.xml", File.ReadAllText(Path.Combine(phone, "registry.txt")));
		Assert.Equal(@"\windows\settings.exe home.cpl.xml", File.ReadAllText(Path.Combine(phone, "processes.txt")).Trim());
		Assert.Equal("断开连接", status.Panels[1].Text);
	}

	[Fact]
	public void WithoutAPhoneNothingIsSent()
	{
		Window window = new Window();
		Assert.Equal("未连接手机", window.Get<StatusBar>("statusBar1").Panels[1].Text);
		Dialogs dialogs = window.Menu("menuItem14");
		// Without a phone there is just one message, and nothing is sent.
		Assert.Equal(new[] { "连接手机: OK" }, dialogs.Shown.ToArray());
	}

	[Fact]
	public void UnsavedThemeWhoseSaveIsCancelledIsNotSent()
	{
		Directory.CreateDirectory(phone);
		Environment.SetEnvironmentVariable("DORTEFEN_PHONE", phone);
		Window window = new Window();
		Dialogs dialogs = window.Menu("menuItem14");
		Assert.Equal(2, dialogs.Shown.Count);
		Assert.StartsWith("保存主题", dialogs.Shown[1]);
		// The save dialog has no queued name, so it is cancelled, and the phone folder stays
		// empty.
		Assert.Empty(Directory.GetFileSystemEntries(phone));
	}
}
