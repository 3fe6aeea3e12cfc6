using System.Collections.Generic;
using System.Windows.Forms;
using dortefen;

/// <summary>
/// A property panel under test: its parts by name, the codes of the ShuXingChange events it
/// raised, and its shared font group.
/// </summary>
public class Panel<T> where T : UserControl, new()
{
	public readonly T Control = new T();
	public readonly List<long> Codes = new List<long>();

	public Panel()
	{
		Control.GetType().GetEvent("ShuXingChange").AddEventHandler(Control, new RewEventHandler((s, e) => Codes.Add(e.Value)));
	}

	public P Part<P>(string name) where P : Control
	{
		return (P)Find(Control, name);
	}

	/// <summary>Looks by name through the panel, not into its spinners' own parts.</summary>
	static Control Find(Control owner, string name)
	{
		foreach (Control c in owner.Controls)
		{
			if (c.Name == name)
				return c;
			Control found = c is updownbutton ? null : Find(c, name);
			if (found != null)
				return found;
		}
		return null;
	}

	/// <summary>Opens the font group from the named button and gives its parts.</summary>
	public FontGroup Font(string button)
	{
		Part<Button>(button).PerformClick();
		foreach (Control c in Control.Controls)
		{
			if (c is GroupBox && c.Text == "字体及对齐方式")
				return new FontGroup((GroupBox)c);
		}
		return null;
	}
}

public class FontGroup
{
	public readonly GroupBox Box;
	public ComboBox Name;
	public updownbutton Size;
	public CheckBox Bold;
	public RadioButton Left, Right;
	public Label Color;

	public FontGroup(GroupBox box)
	{
		Box = box;
		foreach (Control c in box.Controls)
		{
			if (c is ComboBox) Name = (ComboBox)c;
			if (c is updownbutton) Size = (updownbutton)c;
			if (c is CheckBox) Bold = (CheckBox)c;
			if (c is RadioButton && c.Text == "左对齐") Left = (RadioButton)c;
			if (c is RadioButton && c.Text == "右对齐") Right = (RadioButton)c;
			if (c is Label && ((Label)c).BorderStyle == BorderStyle.FixedSingle) Color = (Label)c;
		}
	}

	public string AnyInstalledFont
	{
		get { return (string)Name.Items[Name.Items.Count - 1]; }
	}
}
