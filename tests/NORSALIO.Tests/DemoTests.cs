/*
 * xUnit tests that drive the demo's Form1 end to end: tab layout, tab clicks, the narrow-window
 * tab selector, the position radios, the style check boxes and every colour picker's popup. xUnit
 * builds a fresh test class for each test, so each test gets its own shown form, which Dispose
 * releases afterwards. Popup tests reach into the popup's fields by name and rely on its fixed
 * layout: swatches 13 by 9 with a 2-pixel gap, eight per row, and the colour chart opened by
 * clicking the drop-down triangle after a paint.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TabControl.Demo;
using Xunit;
using static NORSALIO.Tests.Ui;

namespace NORSALIO.Tests
{
	/// <summary>The jobs of shared/JOBS.md, through the demo's Form1 as Program starts it.</summary>
	public class DemoTests : IDisposable
	{
		readonly Form1 form = Shown(new Form1());
		readonly ColorTab tab;

		public DemoTests()
		{
			tab = Get<ColorTab>(form, "colorTab1");
		}

		public void Dispose()
		{
			form.Dispose();
		}

		T Field<T>(string name)
		{
			return Get<T>(form, name);
		}

		/// <summary>
		/// Measures text on the Graphics of a throwaway 1-by-1 bitmap, truncated to whole pixels.
		/// </summary>
		static int TextWidth(string text, Font font)
		{
			using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
				return (int)g.MeasureString(text, font).Width;
		}

		[Fact]
		public void Start_ShowsThreePagesWithGradientSelectedAndImageTabsWider()
		{
			Assert.Equal("ColorTab Demo", form.Text);
			Assert.Equal(new[] { "Gradient", "Position", "Colors" }, tab.ColorTabPages.Cast<ColorTabPage>().Select(p => p.TabText));
			Assert.Same(Field<ColorTabPage>("colorTabPage5"), tab.SelectedTab);
			Font font = tab.ColorTabStyle.Font;
			BoundingBox[] boxes = Boxes(tab);
			// The first tab is its text width plus 6; the other two are 25 wider than their text.
			Assert.Equal(TextWidth("Gradient", font) + 6, boxes[0].Bounds.Width);
			Assert.Equal(TextWidth("Position", font) + 25, boxes[1].Bounds.Width);
			Assert.Equal(TextWidth("Colors", font) + 25, boxes[2].Bounds.Width);
			Assert.Equal(form.ClientSize.Height, Field<Label>("label6").Bottom);
		}

		[Fact]
		public void ClickingATab_ShowsOnlyThatPageAndRaisesSelectedTabChanged()
		{
			int changed = 0;
			tab.SelectedTabChanged += delegate { changed++; };
			ColorTabPage position = Field<ColorTabPage>("colorTabPage4");
			Rectangle r = Box(tab, position).Bounds;

			// A single press must raise SelectedTabChanged once, and the pages that are not
			// selected collapse to zero width.
			Press(tab, Center(r));

			Assert.Equal(1, changed);
			Assert.Equal(1, tab.SelectedIndex);
			Assert.Same(position, tab.SelectedTab);
			Assert.True(position.IsSelected);
			Assert.True(position.Width > 0);
			Assert.Equal(0, Field<ColorTabPage>("colorTabPage5").Width);
			Assert.Equal(0, Field<ColorTabPage>("colorTabPage3").Width);
			// Row 0, 10 pixels into the clicked tab, must be in the border colour.
			Assert.Equal(tab.ColorTabStyle.BorderColor.ToArgb(), Paint(tab).GetPixel(r.X + 10, 0).ToArgb());
		}

		[Fact]
		public void TabSelector_OpensInANarrowWindowAndSelectsTheClickedRow()
		{
			// At 150 pixels wide the tabs no longer fit, so the selector arrow appears.
			form.ClientSize = new Size(150, form.ClientSize.Height);
			Application.DoEvents();
			Point arrow = Center(Box(tab, "TabSelector").Bounds);
			ColorTabSelector list = Get<ColorTabSelector>(tab, "_TabSelector");

			// A second press hides the list, and losing focus hides it as well.
			Press(tab, arrow);
			Assert.True(list.Visible);
			Press(tab, arrow);
			Assert.False(list.Visible);
			Press(tab, arrow);
			Call(list, "OnLostFocus", EventArgs.Empty);
			Assert.False(list.Visible);

			Press(tab, arrow);
			Assert.Same(form, list.Parent);
			Assert.Equal("Select Tab", ((ColorTabSelectorItem)list.ColorTabList[0]).HeaderText);
			Assert.Equal(3, list.RowCount);
			Assert.Equal(0, list.SelectedRow);
			// y = 18 + 2 * 17 + 5 = 57 falls in the third row (index 2) below the 17-pixel header,
			// so that tab is selected and must end up within the strip.
			Press(list, new Point(10, 18 + 2 * 17 + 5));
			Call(list, "OnClick", EventArgs.Empty);

			Assert.False(list.Visible);
			Assert.Equal(2, tab.SelectedIndex);
			Assert.True(Box(tab, tab.SelectedTab).Bounds.Right <= tab.Width);
		}

		[Fact]
		public void PositionRadios_MoveTheStripAndThePage()
		{
			Field<RadioButton>("rbBottom").Checked = true;
			Assert.Equal(ColorTabPosition.Bottom, tab.ColorTabPosition);
			// At the bottom the page sits 2 pixels in with 23 trimmed from its height and the
			// strip 20 pixels above the bottom edge; at the top the page moves down to y = 21.
			Assert.Equal(new Rectangle(2, 2, tab.Width - 4, tab.Height - 23), tab.SelectedTab.Bounds);
			Assert.Equal(tab.Height - 20, Boxes(tab)[0].Bounds.Y);

			Field<RadioButton>("rbTop").Checked = true;
			Assert.Equal(ColorTabPosition.Top, tab.ColorTabPosition);
			Assert.Equal(new Rectangle(2, 21, tab.Width - 4, tab.Height - 23), tab.SelectedTab.Bounds);
		}

		[Fact]
		public void ShowGradient_SwitchesBetweenGradientAndBackColor()
		{
			Point p = Box(tab, Field<ColorTabPage>("colorTabPage4")).Bounds.Location;
			p.Offset(10, 0);

			// The demo starts with gradients on: the first click shows the plain white back
			// colour, and the second restores the gradient, SteelBlue at the top and paler 17
			// pixels lower.
			Call(Field<CheckBox>("cbGradient"), "OnClick", EventArgs.Empty);
			Assert.Equal(Color.White.ToArgb(), Paint(tab).GetPixel(p.X, p.Y).ToArgb());

			Call(Field<CheckBox>("cbGradient"), "OnClick", EventArgs.Empty);
			Bitmap b = Paint(tab);
			Assert.Equal(Color.SteelBlue.ToArgb(), b.GetPixel(p.X, p.Y).ToArgb());
			Assert.True(b.GetPixel(p.X, p.Y + 17).R > 220);
		}

		[Fact]
		public void ShowSeparators_DrawsOrDropsTheSeparator()
		{
			Rectangle r = Box(tab, Field<ColorTabPage>("colorTabPage4")).Bounds;

			Call(Field<CheckBox>("checkBox1"), "OnClick", EventArgs.Empty);
			// The separator column is the tab's last pixel column.
			Assert.NotEqual(Color.DimGray.ToArgb(), Paint(tab).GetPixel(r.Right - 1, 10).ToArgb());

			Call(Field<CheckBox>("checkBox1"), "OnClick", EventArgs.Empty);
			Assert.Equal(Color.DimGray.ToArgb(), Paint(tab).GetPixel(r.Right - 1, 10).ToArgb());
		}

		static Point Swatch(int index)
		{
			// Centre of palette box index: column index % 8 and row index / 8 step 15 and 11
			// pixels from the 2-pixel margin; index 13 gives (2 + 75 + 6, 2 + 11 + 4) = (83, 17).
			return new Point(2 + index % 8 * 15 + 6, 2 + index / 8 * 11 + 4);
		}

		static Control Popup(ColorPicker picker)
		{
			return Get<Control>(picker, "m_colorPickerPopup");
		}

		/// <summary>Opens the picker's popup and its color chart; returns where the chart is drawn.</summary>
		static Rectangle OpenChart(ColorPicker picker)
		{
			// Both paints are needed: the first lays out the triangle rectangle the click hits,
			// and the second lays out the chart rectangle read back.
			Control popup = Popup(picker);
			picker.OpenPopUp();
			Paint(popup);
			Click(popup, Center(Get<Rectangle>(popup, "m_DropDownTriangle_Rect")));
			Paint(popup);
			return Get<Rectangle>(popup, "m_ColorImage_Dest_Rect");
		}

		static Color Office(int index)
		{
			// Reads the Office palette from a fresh picker, so expected colours come from the same
			// table the popup draws.
			int[,] colors = Get<int[,]>(new ColorPicker(), "OfficeColors");
			return Color.FromArgb(colors[index, 0], colors[index, 1], colors[index, 2]);
		}

		[Fact]
		public void EveryPicker_WritesItsColorIntoTheStyleOnCloseUp()
		{
			string[] pickers = { "cpGradStart", "cpGradEnd", "cpGradSelStart", "cpGradSelEnd",
				"cpBackColor", "cpBackColorSel", "cpForeColor", "cpForeColorSel", "cpSeparatorColor" };
			Func<ColorTabStyle, Color>[] styleColors = {
				s => s.GradientStartColor, s => s.GradientEndColor, s => s.GradientStartColorSelected, s => s.GradientEndColorSelected,
				s => s.BackColor, s => s.BackColorSelected, s => s.ForeColor, s => s.ForeColorSelected, s => s.SeparatorColor };
			// Picker i clicks swatch i + 9, so each picker writes a different palette entry into
			// its own style property.
			for (int i = 0; i < pickers.Length; i++) {
				ColorPicker picker = Field<ColorPicker>(pickers[i]);
				picker.OpenPopUp();
				Click(Popup(picker), Swatch(i + 9));
				Assert.Equal(Office(i + 9), styleColors[i](tab.ColorTabStyle));
			}
		}

		[Fact]
		public void PalettePick_RaisesColorChangedThenCloseUp()
		{
			ColorPicker picker = Field<ColorPicker>("cpGradStart");
			int changed = 0, closed = 0;
			picker.ColorChanged += delegate { changed++; };
			picker.CloseUp += delegate { closed++; };
			Control popup = Popup(picker);

			picker.OpenPopUp();
			// The popup must open just under the picker and right-aligned with the form's client
			// area.
			Point under = form.PointToClient(picker.PointToScreen(new Point(0, picker.Height + 1)));
			Assert.True(popup.Visible);
			Assert.Equal(under.Y, popup.Top);
			Assert.Equal(form.ClientSize.Width, popup.Right);

			// A press alone changes the colour but must not close the popup; release over the same
			// swatch commits the colour and closes once.
			Press(popup, Swatch(13));
			Assert.True(changed > 0);
			Assert.Equal(0, closed);
			Release(popup, Swatch(13));
			Assert.Equal(Office(13), picker.Color);
			Assert.False(popup.Visible);
			Assert.Equal(1, closed);

			// ClosePopUp, a second OnClick and lost focus all hide the popup without raising
			// CloseUp, so the count stays at 1.
			picker.OpenPopUp();
			picker.ClosePopUp();
			Assert.False(popup.Visible);
			Call(picker, "OnClick", EventArgs.Empty);
			Assert.True(popup.Visible);
			Call(picker, "OnClick", EventArgs.Empty);
			Assert.False(popup.Visible);
			picker.OpenPopUp();
			Call(picker, "OnLostFocus", EventArgs.Empty);
			Assert.False(popup.Visible);
			Assert.Equal(1, closed);

			// Entry 0 of the basic palette is (255, 128, 128).
			picker.Palette = ColorPicker.ColorPalette.Basic;
			picker.OpenPopUp();
			Click(Popup(picker), Swatch(0));
			Assert.Equal(Color.FromArgb(255, 128, 128), picker.Color);
		}

		[Fact]
		public void CustomColor_FromTheChartIsStoredAndPicked()
		{
			ColorPicker picker = Field<ColorPicker>("cpGradStart");
			int closed = 0;
			picker.CloseUp += delegate { closed++; };
			Control popup = Popup(picker);
			Assert.True(picker.Focus());

			Rectangle chart = OpenChart(picker);
			Assert.True(picker.Focused);
			Assert.Equal(Get<int>(popup, "m_OpenHeight"), popup.Height);
			// Press inside the chart, drag to its left edge on row 31 and release there; that
			// pixel is pure red.
			Press(popup, new Point(chart.X + 39, chart.Y + 31));
			Call(popup, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, chart.X, chart.Y + 31, 0));
			Release(popup, new Point(chart.X, chart.Y + 31));
			Assert.Equal(Color.Red.ToArgb(), Get<Color>(popup, "m_CustomColor").ToArgb());

			Click(popup, Center(Get<Rectangle>(popup, "m_AddToCustomColors_Rect")));
			Assert.Equal(Color.Red.ToArgb(), picker.CustomColors[0]);
			Click(popup, Center(Get<Rectangle>(popup, "m_CustomColorViewBox")));

			Assert.Equal(1, closed);
			Assert.False(popup.Visible);
			Assert.Equal(Color.Red.ToArgb(), tab.ColorTabStyle.GradientStartColor.ToArgb());

			// Reopening needs a paint so the custom box rectangles exist before the click.
			picker.OpenPopUp();
			Paint(popup);
			Click(popup, Center(Get<Rectangle[]>(popup, "m_CustomColorRect")[0]));
			Assert.Equal(2, closed);
			Assert.Equal(Color.Red.ToArgb(), picker.Color.ToArgb());
		}

		[Fact]
		public void AddArrow_FillsTheFiveBoxesInOrderThenWrapsRound()
		{
			ColorPicker picker = Field<ColorPicker>("cpGradEnd");
			Control popup = Popup(picker);
			Rectangle chart = OpenChart(picker);
			int[] added = new int[6];
			// Six samples 15 pixels apart along row 31 are each added; the sixth wraps into box 0.
			for (int i = 0; i < 6; i++) {
				Click(popup, new Point(chart.X + 15 * i, chart.Y + 31));
				added[i] = Get<Color>(popup, "m_CustomColor").ToArgb();
				Click(popup, Center(Get<Rectangle>(popup, "m_AddToCustomColors_Rect")));
			}
			Assert.Equal(6, added.Distinct().Count());
			Assert.Equal(new[] { added[5], added[1], added[2], added[3], added[4] }, picker.CustomColors);

			picker = Field<ColorPicker>("cpGradSelStart");
			// With all five boxes occupied, the first add starts overwriting at box 0.
			picker.CustomColors = new[] { 1, 2, 3, 4, 5 };
			popup = Popup(picker);
			chart = OpenChart(picker);
			Click(popup, new Point(chart.X, chart.Y + 31));
			Click(popup, Center(Get<Rectangle>(popup, "m_AddToCustomColors_Rect")));
			Assert.Equal(new[] { Color.Red.ToArgb(), 2, 3, 4, 5 }, picker.CustomColors);
		}

		[Fact]
		public void WithoutAllowFullOpen_ThePopupIsThePaletteAlone()
		{
			ColorPicker picker = Field<ColorPicker>("cpGradEnd");
			picker.Color = Color.Red;
			picker.CustomColors = new[] { 1, 2, 3, 4, 5 };
			// Turning full open off keeps the colour and the custom colours, and the popup never
			// loads the chart bitmap.
			picker.AllowFullOpen = false;
			Assert.Equal(Color.Red, picker.Color);
			Assert.Equal(new[] { 1, 2, 3, 4, 5 }, picker.CustomColors);
			Control popup = Popup(picker);
			picker.OpenPopUp();
			Paint(popup);

			Assert.Equal(Get<Rectangle>(popup, "m_BoxGrid_Rect").Height, popup.Height);
			Assert.Null(Get<Bitmap>(popup, "m_ColorBitmap"));
		}
	}
}
