/*
 * Drives two controls directly, without a form. The first test picks each view radio button of the
 * colour editor and checks the values DangShowChange reports. It then attaches a homecolor and
 * checks that recolouring a swatch label writes the colour into the scheme's field and raises
 * ColorChange once. The second test round-trips the title through SaveXml and LoadXml and through
 * Write and Read, then loads a file without <author>.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using dortefen;
using dortefen.窗体控件;
using Xunit;

public class ColorAndTitleTests
{
	[Fact]
	public void ColourEditorChoosesViewsAndWritesColoursIntoTheScheme()
	{
		color editor = new color();
		List<long> views = new List<long>();
		int changes = 0;
		editor.DangShowChange += (s, e) => views.Add(e.Value);
		editor.ColorChange += (s, e) => changes++;
		foreach (string view in new[] { "开始菜单", "警告", "新邮件", "首页" })
			((RadioButton)Find(editor, c => c.Text == view)).Checked = true;
		Assert.Equal(new long[] { 2, 3, 4, 1 }, views.ToArray());
		Assert.Equal(0, editor.DangShow);

		homecolor scheme = new homecolor(0);
		editor.Color = scheme;
		Assert.Equal(0, changes);
		// The swatch is found by its Tag, a FieldInfo naming the scheme field it edits, not by its
		// text.
		Label swatch = (Label)Find(editor, c => c.Tag is FieldInfo && ((FieldInfo)c.Tag).Name == "COLOR_ALERTTITLE");
		Assert.Equal(Color.FromArgb(255, scheme.COLOR_ALERTTITLE), swatch.BackColor);
		// The alpha of 0 set here comes back as 255 in the scheme, so only red, green and blue are
		// carried over.
		swatch.BackColor = Color.FromArgb(0, 1, 2, 3);
		Assert.Equal(Color.FromArgb(255, 1, 2, 3), scheme.COLOR_ALERTTITLE);
		Assert.Equal(1, changes);
	}

	/// <summary>
	/// Searches nested child controls depth first and returns the first match in Controls order, or
	/// null.
	/// </summary>
	static Control Find(Control owner, System.Predicate<Control> match)
	{
		foreach (Control c in owner.Controls)
		{
			if (match(c))
				return c;
			Control found = Find(c, match);
			if (found != null)
				return found;
		}
		return null;
	}

	[Fact]
	public void TitleComesBackThroughTheXmlAndTheShsRecord()
	{
		title box = new title();
		TextBox name = (TextBox)box.Controls["textBox1"];
		TextBox author = (TextBox)box.Controls["textBox2"];
		name.Text = "蓝色";
		author.Text = "me";
		XmlDocument doc = new XmlDocument();
		XmlElement home = doc.CreateElement("home");
		doc.AppendChild(home);
		box.SaveXml(home, doc);
		string file = Path.GetTempFileName();
		doc.Save(file);
		MemoryStream stream = new MemoryStream();
		box.Write(new BinaryWriter(stream));

		box.Reset();
		Assert.Equal("", name.Text + author.Text);
		box.LoadXml(file);
		Assert.Equal("蓝色/me", name.Text + "/" + author.Text);
		box.Reset();
		// Write left the stream at its end, so it is rewound before reading.
		stream.Position = 0;
		box.Read(new BinaryReader(stream));
		Assert.Equal("蓝色/me", name.Text + "/" + author.Text);

		File.WriteAllText(file, "<home><title>x</title></home>");
		box.LoadXml(file);
		Assert.Equal("x/", name.Text + "/" + author.Text);
	}
}
