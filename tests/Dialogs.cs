using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Answers the modal windows a test's code shows: a file dialog gets the next name of Files and
/// is accepted; any other window (a message box, a cancelled dialog) is closed and its texts kept
/// in Shown.
/// </summary>
public class Dialogs : System.IDisposable
{
	public readonly List<string> Shown = new List<string>();
	public readonly Queue<string> Files = new Queue<string>();
	readonly Timer timer = new Timer();

	public Dialogs()
	{
		timer.Interval = 50;
		timer.Tick += delegate
		{
			List<Form> forms = new List<Form>();
			foreach (Form form in Application.OpenForms)
				forms.Add(form);
			foreach (Form form in forms)
			{
				if (!form.Modal || form.Tag == (object)this)
					continue;
				List<Control> parts = new List<Control>(All(form));
				Button accept = (Button)parts.Find(c => c is Button && (c.Text == "Open" || c.Text == "Save"));
				if (accept != null && Files.Count > 0)
				{
					parts.Find(c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = Files.Dequeue();
					form.Tag = this;
					accept.PerformClick();
				}
				else
				{
					Shown.Add(form.Text + ": " + string.Join(" ", parts.ConvertAll(c => c.Text).ToArray()));
					form.Close();
				}
			}
		};
		timer.Start();
	}

	static IEnumerable<Control> All(Control control)
	{
		foreach (Control child in control.Controls)
		{
			yield return child;
			foreach (Control grandchild in All(child))
				yield return grandchild;
		}
	}

	public void Dispose()
	{
		timer.Dispose();
	}
}
