/*
 * Checks that homecolor.LoadXml stops at a colour value it can't parse: it returns false and shows
 * one dialog, the colour read before it is kept, and the one after it is never applied.
 */
using System.Drawing;
using System.IO;
using dortefen;
using Xunit;

public class ColorSchemeTests
{
	[Fact]
	public void BadValueStopsTheLoadAndKeepsTheColoursBeforeIt()
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "<home><scheme><color name=\"COLOR_WINDOW\" value=\"#102030\"/><color name=\"COLOR_MENU\" value=\"#zz\"/><color name=\"COLOR_STATIC\" value=\"#405060\"/></scheme></home>");
		homecolor scheme = new homecolor(0);
		Color staticBefore = scheme.COLOR_STATIC;
		using (Dialogs dialogs = new Dialogs())
		{
			Assert.False(scheme.LoadXml(file));
			Assert.Single(dialogs.Shown);
		}
		Assert.Equal(Color.FromArgb(255, 0x10, 0x20, 0x30), scheme.ReColor("COLOR_WINDOW"));
		Assert.Equal(staticBefore, scheme.COLOR_STATIC);
	}
}
