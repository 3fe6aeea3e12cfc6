using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Closes the message boxes a test's code shows, keeping their texts, so a modal box does not
/// stop the run.
/// </summary>
public class Dialogs : System.IDisposable
{
	public readonly List<string> Shown = new List<string>();
	readonly Timer timer = new Timer();

	public Dialogs()
	{
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
			{
				if (form.Modal)
				{
					Shown.Add(form.Text + ": " + string.Join(" ", Texts(form)));
					form.Close();
				}
			}
		};
		timer.Start();
	}

	static IEnumerable<string> Texts(Control control)
	{
		foreach (Control child in control.Controls)
		{
			yield return child.Text;
			foreach (string text in Texts(child))
				yield return text;
		}
	}

	public void Dispose()
	{
		timer.Dispose();
	}
}

static class FormCollectionExtensions
{
	public static IEnumerable<Form> Cast(this FormCollection forms)
	{
		foreach (Form form in forms)
			yield return form;
	}
}
