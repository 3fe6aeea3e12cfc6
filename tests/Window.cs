using System.IO;
using System.Reflection;
using System.Windows.Forms;
using dortefen;

/// <summary>
/// The main window as Main creates it, with its private parts and handlers reached by name.
/// </summary>
public class Window
{
	const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	public readonly Form1 Form = new Form1();

	public Window()
	{
		// As the splash's 开始 button does.
		Form.Show();
	}

	public T Get<T>(string field)
	{
		return (T)typeof(Form1).GetField(field, All).GetValue(Form);
	}

	public object Call(string method, params object[] args)
	{
		return typeof(Form1).GetMethod(method, All).Invoke(Form, args);
	}

	/// <summary>Runs a menu handler, answering its file dialog with the given name.</summary>
	public Dialogs Menu(string item, params string[] files)
	{
		using (Dialogs dialogs = new Dialogs())
		{
			foreach (string file in files)
				dialogs.Files.Enqueue(file);
			Call(item + "_Click", null, System.EventArgs.Empty);
			return dialogs;
		}
	}

	public homescreen Screen { get { return Get<homescreen>("homescreen1"); } }
	public ListBox Plugins { get { return Get<ListBox>("listBox1"); } }
	public TextBox Title { get { return (TextBox)Get<Control>("title1").Controls["textBox1"]; } }

	/// <summary>Chooses the tab of a plugin kind and presses 添加当前插件.</summary>
	public void Add(string tab)
	{
		TabControl tabs = Get<TabControl>("tabControl1");
		foreach (TabPage page in tabs.TabPages)
			if (page.Text == tab)
				tabs.SelectedTab = page;
		Get<Button>("button6").PerformClick();
	}

	/// <summary>A copy of tests/data in a new folder: opening a .home.xml rewrites it.</summary>
	public static string Data()
	{
		string from = Path.Combine(Path.GetDirectoryName(typeof(Window).Assembly.Location), "data");
		string to = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(to);
		foreach (string file in Directory.GetFiles(from))
			File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
		return to;
	}
}
