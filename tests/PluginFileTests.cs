/*
 * Round-trips plugin objects through two storage forms: SaveXml and LoadXml against a home element
 * with a homecolor scheme, and Write and Read against a binary stream for the .shs record. Each
 * test sets some non-default values, saves, loads into a new object and compares. ChaiText, which
 * splits a text around a tag and cuts a file name out of a path, is checked on its own.
 */
using System.Drawing;
using System.IO;
using System.Xml;
using dortefen;
using Xunit;

public class PluginFileTests
{
	[Fact]
	public void IconBarComesBackFromItsHomeXml()
	{
		homecolor scheme = new homecolor(0);
		plugico ico = new plugico();
		ico.bgcolor = Color.FromArgb(255, 10, 20, 30);
		ico.Titlebg = false;
		ico.b_borderWidth = 3;
		XmlDocument doc = new XmlDocument();
		XmlElement home = doc.CreateElement("home");
		ico.SaveXml(home, doc, scheme);

		plugico back = new plugico();
		Assert.True(back.LoadXml(home.FirstChild, scheme));
		Assert.Equal(ico.bgcolor, back.bgcolor);
		Assert.False(back.Titlebg);
		Assert.Equal(3, back.b_borderWidth);
	}

	[Fact]
	public void TransparentBackgroundKeepsTheColourOutOfTheXml()
	{
		homecolor scheme = new homecolor(0);
		plugico ico = new plugico();
		ico.Tbg = true;
		XmlDocument doc = new XmlDocument();
		XmlElement home = doc.CreateElement("home");
		ico.SaveXml(home, doc, scheme);
		// A transparent background is saved as the bgcolor word transparent instead of a colour,
		// and loading it sets Tbg back.
		Assert.Equal("transparent", ((XmlElement)home.SelectSingleNode("plugin/background")).GetAttribute("bgcolor"));

		plugico back = new plugico();
		Assert.True(back.LoadXml(home.FirstChild, scheme));
		Assert.True(back.Tbg);
	}

	[Fact]
	public void TextsAndPicturePathsAreCutWhole()
	{
		ChaiText label = new ChaiText("Hello");
		// The text has no carrier tag, so all of it lands in text2 and text1 is empty.
		label.chai("<carrier/>");
		Assert.Equal("", label.text1);
		Assert.Equal("Hello", label.text2);
		ChaiText calls = new ChaiText("Missed Calls: <CALLS /> now");
		// The search tag matches the text's tag despite different case and spacing, and the tag
		// itself is dropped from both parts.
		calls.chai("<calls/>");
		Assert.Equal("Missed Calls: ", calls.text1);
		Assert.Equal(" now", calls.text2);
		// chaifile keeps only what follows the last backslash.
		Assert.Equal("mis.jpg", new ChaiText(@"\Storage\Application Data\Home\mis.jpg").chaifile());
	}

	[Fact]
	public void LabelTextsWithAmpersandsAndBracketsComeBackFromTheHomeXml()
	{
		homecolor scheme = new homecolor(0);
		XmlDocument doc = new XmlDocument();
		XmlElement home = doc.CreateElement("home");
		plugmisscalls calls = new plugmisscalls();
		// Ampersands and angle brackets must survive XML escaping in both directions.
		calls.misstext = "a&b<";
		calls.SaveXml(home, doc, scheme);
		plugprofile profile = new plugprofile();
		profile.profiletext1 = "<&>";
		profile.SaveXml(home, doc, scheme);

		plugmisscalls callsBack = new plugmisscalls();
		// ChildNodes follow save order: the missed calls plugin first, then the profile.
		Assert.True(callsBack.LoadXml("x.home.xml", home.ChildNodes[0], scheme, null));
		Assert.Equal("a&b<", callsBack.misstext);
		plugprofile profileBack = new plugprofile();
		Assert.True(profileBack.LoadXml("x.home.xml", home.ChildNodes[1], scheme, null));
		Assert.Equal("<&>", profileBack.profiletext1);
	}

	[Fact]
	public void MruBarComesBackFromTheShsRecord()
	{
		plugmru mru = new plugmru();
		mru.IconNum = 4;
		mru.appx = -12;
		mru.appfontname = "Tahoma";
		mru.ButtonBmp = new Bitmap(8, 6);
		MemoryStream stream = new MemoryStream();
		mru.Write(new BinaryWriter(stream));
		stream.Position = 0;

		plugmru back = new plugmru();
		back.Read(new BinaryReader(stream));
		Assert.Equal(4, back.IconNum);
		Assert.Equal(-12, back.appx);
		Assert.Equal("Tahoma", back.appfontname);
		Assert.Equal(new Size(8, 6), back.ButtonBmp.Size);
		// A picture that was never set reads back as null.
		Assert.Null(back.SelBmp);
		// Position equal to Length shows that Read consumed exactly what Write wrote.
		Assert.Equal(stream.Length, stream.Position);
	}
}
