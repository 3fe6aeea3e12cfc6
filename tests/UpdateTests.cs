/*
 * Checks the update probe. Serve answers one HTTP request on loopback port 80 with a given body.
 * Check sets a new Form1 as main.mainform, calls the private static main.up, and returns the
 * upgrade menu item.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using dortefen;
using Xunit;

public class UpdateTests
{
	/// <summary>Serves one answer on 127.0.0.1:80, where /etc/hosts maps updates.example.</summary>
	static Thread Serve(string body)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 80);
		listener.Start();
		Thread server = new Thread(() =>
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				NetworkStream stream = client.GetStream();
				// Reads the request once, up to 4096 bytes, and discards it.
				stream.Read(new byte[4096], 0, 4096);
				byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\n\r\n" + body);
				stream.Write(answer, 0, answer.Length);
			}
			// The listener stops after one answer, so a later Check finds no server.
			listener.Stop();
		});
		server.Start();
		return server;
	}

	static MenuItem Check()
	{
		main.mainform = new Form1();
		typeof(main).GetMethod("up", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
		return main.mainform.menuItem21;
	}

	static string UpTxt
	{
		get { return File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(UpdateTests).Assembly.Location), "data", "up.txt")); }
	}

	[Fact]
	public void NewerVersionShowsTheUpgradeItem()
	{
		Thread server = Serve(UpTxt);
		MenuItem item = Check();
		server.Join();
		Assert.True(item.Visible);
		// The item text and the form's up field are built from the version and link in up.txt.
		Assert.Equal("最新版本:1.1.0点这里升级", item.Text);
		Assert.Equal("http://updates.example/up/dortefen-1.1.0.zip", main.mainform.up);
	}

	[Fact]
	public void SameVersionOrNoServerLeavesItHidden()
	{
		string version = ((AssemblyInformationalVersionAttribute)typeof(Form1).Assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false)[0]).InformationalVersion;
		// up.txt is served with its version replaced by the running version, so there is no newer
		// version to offer.
		Thread server = Serve(UpTxt.Replace("1.1.0\r\n", version + "\r\n"));
		Assert.False(Check().Visible);
		server.Join();
		// The server has already stopped here, so this Check covers the no-server case.
		Assert.False(Check().Visible);
	}
}
