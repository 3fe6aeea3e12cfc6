/*
 * Tests each property panel on its own through Panel<T>, which creates the control, records the
 * code of every ShuXingChange event it raises, and finds parts by name without looking inside
 * spinners. Most tests give a plugin object to the panel, check that the controls show its values,
 * clear Codes, edit controls, and then check that the same plugin object changed. They also check
 * that every recorded code is the panel's own number: icon bar 1, mru 2, carrier 3, calendar 4,
 * allday 5, default settings 0. Picture files reach a panel through the names queued in Dialogs.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dortefen;
using dortefen.插件组件;
using Xunit;

public class PanelTests
{
	/// <summary>
	/// The same opaque colour is used for every colour edit in this class.
	/// </summary>
	static readonly Color Red = Color.FromArgb(255, 200, 10, 10);

	[Fact]
	public void IconBarPanelShowsAndEditsItsPlugin()
	{
		Panel<icobarsx> panel = new Panel<icobarsx>();
		plugico ico = new plugico();
		ico.b_borderWidth = 4;
		ico.Tbg = true;
		panel.Control.IcoBar = ico;
		Assert.Equal(4, panel.Part<updownbutton>("updownbutton1").Value);
		Assert.True(panel.Part<CheckBox>("checkBox1").Checked);
		Assert.Equal(ico.fgcolor, panel.Part<Label>("label4").BackColor);

		// Clearing here drops the events raised while the plugin was being bound, so only the
		// edits below are counted.
		panel.Codes.Clear();
		panel.Part<updownbutton>("updownbutton1").Value = 7;
		panel.Part<Label>("label4").BackColor = Red;
		panel.Part<CheckBox>("checkBox2").Checked = !ico.Titlebg;
		Assert.Same(ico, panel.Control.IcoBar);
		Assert.Equal(7, ico.b_borderWidth);
		Assert.Equal(Red, ico.fgcolor);
		Assert.False(ico.Titlebg);
		// Comparing whole arrays also checks the count: three edits give exactly three events, all
		// with code 1.
		Assert.Equal(new long[] { 1, 1, 1 }, panel.Codes.ToArray());
	}

	[Fact]
	public void MruPanelEditsNumbersColoursFlagsAndTheFont()
	{
		Panel<mrusx> panel = new Panel<mrusx>();
		plugmru mru = new plugmru();
		mru.IconNum = 3;
		mru.appx = 9;
		mru.appleft = true;
		panel.Control.Mru = mru;
		Assert.Equal(3, panel.Part<updownbutton>("updownbutton4").Value);

		panel.Codes.Clear();
		panel.Part<updownbutton>("updownbutton4").Value = 5;
		panel.Part<Label>("label8").BackColor = Red;
		panel.Part<CheckBox>("checkBox6").Checked = !mru.showapp;
		// Font clicks the button and returns the group box whose text is the font-and-alignment
		// title.
		FontGroup font = panel.Font("button1");
		Assert.True(font.Box.Visible);
		// AnyInstalledFont is the combo's last item, so the test works whichever fonts the machine
		// has.
		font.Name.Text = font.AnyInstalledFont;
		font.Size.Value = 20;
		font.Right.Checked = true;
		Assert.Equal(5, mru.IconNum);
		Assert.Equal(Red, mru.SelBgcolor);
		Assert.Equal(font.AnyInstalledFont, mru.appfontname);
		Assert.Equal(20, mru.appfontsize);
		Assert.False(mru.appleft);
		// Right alignment stores x negated, so 9 becomes -9.
		Assert.Equal(-9, mru.appx);
		Assert.All(panel.Codes, code => Assert.Equal(2, code));

		// With right alignment the x spinner still shows the magnitude and keeps the sign.
		panel.Part<updownbutton>("updownbutton7").Value = 12;
		// The spinner value 12 is stored as -12 while alignment stays right.
		Assert.Equal(-12, mru.appx);
	}

	[Fact]
	public void CarrierPanelEditsEachItemsFontApart()
	{
		Panel<carriersx> panel = new Panel<carriersx>();
		plugcarrier carrier = new plugcarrier();
		carrier.datex = 4;
		panel.Control.Carrier = carrier;
		Assert.Equal(4, panel.Part<updownbutton>("updownbutton5").Value);

		panel.Codes.Clear();
		// button2 opens the date's font group. The time's bold setting and the carrier text colour
		// must not change.
		panel.Part<updownbutton>("updownbutton6").Value = 30;
		panel.Part<CheckBox>("checkBox7").Checked = !carrier.time24;
		panel.Part<TextBox>("textBox1").Text = "[";
		bool timebold = carrier.timebold;
		FontGroup font = panel.Font("button2");
		font.Bold.Checked = !carrier.datebold;
		font.Color.BackColor = Red;
		Assert.Equal(30, carrier.datey);
		Assert.Equal("[", carrier.cartext);
		Assert.Equal(Red, carrier.datecolor);
		Assert.Equal(timebold, carrier.timebold);
		// This check assumes carcolor does not start out as Red.
		Assert.NotEqual(Red, carrier.carcolor);

		// The group moves to another item without writing its controls into that item.
		font = panel.Font("button3");
		Assert.True(font.Box.Visible);
		Assert.Equal(carrier.timecolor, font.Color.BackColor);
		Assert.Equal(Red, carrier.datecolor);
		Assert.All(panel.Codes, code => Assert.Equal(3, code));
	}

	[Fact]
	public void CalendarPanelEditsEveryGroupAndTheSelectedSubjectFont()
	{
		Panel<calendarsx> panel = new Panel<calendarsx>();
		plugcalendar calendar = new plugcalendar();
		calendar.locationtext1 = ")";
		panel.Control.Calendar = calendar;
		Assert.Equal(")", panel.Part<TextBox>("textBox6").Text);

		panel.Codes.Clear();
		panel.Part<CheckBox>("checkBox3").Checked = !calendar.SelTbg;
		panel.Part<updownbutton>("updownbutton5").Value = 11;
		panel.Part<TextBox>("textBox5").Text = "@";
		FontGroup font = panel.Font("button1");
		// The calendar's subject font group has its left alignment radio disabled.
		Assert.False(font.Left.Enabled);
		font.Size.Value = 9;
		// The size goes to the selected-subject field only, not to the plain subject size.
		Assert.Equal(9, calendar.subjectfontsizesel);
		Assert.NotEqual(9, calendar.subjectfontsize);
		Assert.Equal(11, calendar.timex);
		Assert.Equal("@", calendar.locationtext);
		Assert.All(panel.Codes, code => Assert.Equal(4, code));
	}

	[Fact]
	public void AlldayPanelEditsItsPlugin()
	{
		Panel<alldaysx> panel = new Panel<alldaysx>();
		plugallday allday = new plugallday();
		allday.noeventshow = true;
		panel.Control.Allday = allday;
		Assert.True(panel.Part<CheckBox>("checkBox3").Checked);

		panel.Codes.Clear();
		panel.Part<CheckBox>("checkBox3").Checked = false;
		panel.Part<updownbutton>("updownbutton4").Value = 6;
		panel.Font("button2").Right.Checked = true;
		Assert.False(allday.noeventshow);
		Assert.Equal(6, allday.subjecty);
		Assert.False(allday.subjectleft);
		Assert.All(panel.Codes, code => Assert.Equal(5, code));
	}

	[Fact]
	public void DefaultSettingsPanelSetsAndClearsTheBackgroundPicture()
	{
		Panel<defsx> panel = new Panel<defsx>();
		// Built with null, so the panel starts with no background picture.
		plugdef def = new plugdef(null);
		panel.Control.Def = def;
		string picture = Path.Combine(Path.GetTempPath(), "defsx-background.bmp");
		new Bitmap(20, 30).Save(picture);

		panel.Codes.Clear();
		panel.Part<updownbutton>("updownbutton1").Value = 8;
		panel.Part<Label>("label11").BackColor = Red;
		// Checking checkBox2 opens a file dialog, which is answered with the queued bitmap path.
		// The 20 by 30 size shows that file was loaded.
		using (Dialogs dialogs = new Dialogs())
		{
			dialogs.Files.Enqueue(picture);
			panel.Part<CheckBox>("checkBox2").Checked = true;
		}
		Assert.Equal(new Size(20, 30), def.SelBmp.Size);
		// Unchecking clears the picture.
		panel.Part<CheckBox>("checkBox2").Checked = false;
		Assert.Null(def.SelBmp);
		Assert.Equal(8, def.paddLeft);
		Assert.Equal(Red, def.Selectbgcolor);
		// Four events are expected: the spinner, the colour, the check and the uncheck, all with
		// code 0.
		Assert.Equal(new long[] { 0, 0, 0, 0 }, panel.Codes.ToArray());
	}

	[Fact]
	public void SpinnerTellsItsSubscribersTheValueItShows()
	{
		// The range 0 to 200 takes in 50. The event must carry the same value the spinner shows.
		updownbutton spinner = new updownbutton();
		spinner.Minnum = 0;
		spinner.Maxnum = 200;
		long told = -1;
		spinner.ShuXingChange += (s, e) => told = e.Value;
		spinner.Value = 50;
		Assert.Equal(50, spinner.Value);
		Assert.Equal(50, told);
	}

	[Fact]
	public void NoLabelCoversTheNumberOfASpinner()
	{
		// Every panel is checked, including spinners in nested containers.
		foreach (Control panel in new Control[] { new icobarsx(), new mrusx(), new carriersx(), new calendarsx(), new alldaysx(), new defsx() })
			NoLabelCoversASpinner(panel);
	}

	/// <summary>
	/// Recurses into every control that is not a spinner. Each spinner is checked only against
	/// labels that share its owner.
	/// </summary>
	static void NoLabelCoversASpinner(Control owner)
	{
		foreach (Control spinner in owner.Controls)
		{
			if (!(spinner is updownbutton))
			{
				NoLabelCoversASpinner(spinner);
				continue;
			}
			// The first digit, inside the text box's 2-pixel border.
			Rectangle digit = new Rectangle(spinner.Left + 2, spinner.Top, 8, spinner.Height);
			foreach (Control c in owner.Controls)
				Assert.False(c is Label && c.Bounds.IntersectsWith(digit), owner.Name + "." + c.Name + " covers " + spinner.Name);
		}
	}

	[Fact]
	public void CancelledPictureDialogLeavesNoPicture()
	{
		// A panel bound to a plugdef built with a bitmap starts with checkBox2 checked.
		Panel<defsx> panel = new Panel<defsx>();
		plugdef def = new plugdef(new Bitmap(4, 4));
		panel.Control.Def = def;
		Assert.True(panel.Part<CheckBox>("checkBox2").Checked);
		panel.Part<CheckBox>("checkBox2").Checked = false;
		// With no file queued, the dialog returns no name. The box must fall back to unchecked and
		// no picture may be set.
		using (new Dialogs())
			panel.Part<CheckBox>("checkBox2").Checked = true;
		Assert.False(panel.Part<CheckBox>("checkBox2").Checked);
		Assert.Null(def.SelBmp);
	}
}
