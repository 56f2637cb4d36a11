/*
 * xUnit tests that use the tab library directly on a plain 300-by-200 form: building pages in
 * code, the three tab selector modes, bounding-box hit testing, and the selector list's row hit
 * testing with scrolling. Each test gets a fresh form and tab, which Dispose releases afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NORSALIO.Tests.Ui;

namespace NORSALIO.Tests
{
	/// <summary>The library as its callers join it in code, and the rules the demo's jobs rest on.</summary>
	public class LibraryTests : IDisposable
	{
		readonly Form form = Shown(new Form { ClientSize = new Size(300, 200) });
		readonly ColorTab tab = new ColorTab { Size = new Size(300, 200), ShowTabSelector = ShowTabSelector.Automatic };

		public LibraryTests()
		{
			form.Controls.Add(tab);
		}

		public void Dispose()
		{
			form.Dispose();
		}

		static ColorTabPage Page(string text)
		{
			return new ColorTabPage { TabText = text };
		}

		string[] Texts()
		{
			return tab.ColorTabPages.Cast<ColorTabPage>().Select(p => p.TabText).ToArray();
		}

		[Fact]
		public void TabsBuiltInCode_AddInsertReplaceSelectAndRedraw()
		{
			ColorTabPage alpha = Page("Alpha"), beta = Page("Beta"), gamma = Page("Gamma"), delta = Page("Delta");
			tab.ColorTabPages.Add(alpha);
			tab.ColorTabPages.Add(gamma);
			tab.ColorTabPages.Insert(1, beta);

			Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, Texts());
			Assert.Equal(1, beta.Index);
			// The inserted page shifts Gamma along, and its box is tagged with the page itself.
			Assert.Same(beta, Boxes(tab)[1].Tag);

			tab.ColorTabPages[1] = delta;
			Assert.Equal(new[] { "Alpha", "Delta", "Gamma" }, Texts());
			// A replaced page is detached from the tab.
			Assert.Null(beta.Parent);

			tab.SelectTab(gamma);
			Assert.Equal(2, tab.SelectedIndex);
			Assert.True(gamma.IsSelected);
			tab.SelectedIndex = 0;
			Assert.Same(alpha, tab.SelectedTab);
			tab.ColorTabPages.Remove(alpha);
			Assert.Equal(new[] { "Delta", "Gamma" }, Texts());

			int invalidated = 0;
			// The style and position setters each invalidate the tab exactly once.
			tab.Invalidated += delegate { invalidated++; };
			tab.ColorTabStyle = new ColorTabStyle();
			Assert.Equal(1, invalidated);
			tab.ColorTabPosition = ColorTabPosition.Bottom;
			Assert.Equal(2, invalidated);
		}

		[Fact]
		public void ShowTabSelector_AlwaysNeverAndAutomaticWhenTabsDoNotFit()
		{
			tab.ColorTabPages.Add(Page("One"));
			tab.ColorTabPages.Add(Page("Two"));
			// Two short tabs fit in 300 pixels, so Automatic shows no selector; at 40 pixels wide
			// they do not fit, and it does.
			Assert.Null(Box(tab, "TabSelector"));
			tab.ShowTabSelector = ShowTabSelector.Always;
			Assert.NotNull(Box(tab, "TabSelector"));

			tab.Width = 40;
			tab.ShowTabSelector = ShowTabSelector.Automatic;
			Assert.NotNull(Box(tab, "TabSelector"));
			tab.ShowTabSelector = ShowTabSelector.Never;
			Assert.Null(Box(tab, "TabSelector"));
		}

		[Fact]
		public void BoundingBoxes_HitTestTakesTheLastAddedBoxAndExcludesTheFarEdges()
		{
			BoundingBoxCollection boxes = new BoundingBoxCollection();
			boxes.Add(new BoundingBox("tab", 0, 0, 100, 20));
			boxes.Add(new BoundingBox("TabSelector", new Rectangle(80, 2, 17, 14)));

			// Where boxes overlap, the one added later wins; right and bottom edges are outside,
			// so (10, 20) and (100, 5) miss the 100-by-20 box.
			Assert.Equal("TabSelector", boxes.HitTest(85, 5).Tag);
			Assert.Equal("tab", boxes.HitTest(new Point(10, 5)).Tag);
			Assert.Null(boxes.HitTest(10, 20));
			Assert.Null(boxes.HitTest(100, 5));
		}

		static DataTable List(int rows)
		{
			DataTable list = new DataTable();
			list.Columns.Add("TabName", typeof(string));
			for (int i = 0; i < rows; i++)
				list.Rows.Add("Tab " + i);
			return list;
		}

		ColorTabSelector Selector(int height, int rows)
		{
			// Builds a selector with a 17-pixel header item bound to the TabName column; BeginInit
			// and EndInit bracket the setup.
			ColorTabSelector selector = new ColorTabSelector { Bounds = new Rectangle(0, 0, 100, height) };
			form.Controls.Add(selector);
			selector.BeginInit();
			selector.ColorTabList.Add(new ColorTabSelectorItem("Select Tab", new Rectangle(0, 0, 100, 17), "TabName"));
			selector.DataSource = List(rows);
			selector.EndInit();
			return selector;
		}

		[Fact]
		public void TabSelector_HitTestFollowsTheScrollBarAndSkipsTheHeader()
		{
			ColorTabSelector shrunk = Selector(70, 3);
			// 70 pixels hold the header plus three 17-pixel rows (68), so there is no scroll bar;
			// at 50 it appears, with Maximum 2 for three rows.
			Assert.False(Get<VScrollBar>(shrunk, "_ScrollBar").Visible);
			shrunk.Height = 50;
			Assert.True(Get<VScrollBar>(shrunk, "_ScrollBar").Visible);
			Assert.Equal(2, Get<VScrollBar>(shrunk, "_ScrollBar").Maximum);

			ColorTabSelector selector = Selector(60, 5);
			VScrollBar scrollBar = Get<VScrollBar>(selector, "_ScrollBar");
			Assert.True(scrollBar.Visible);
			Assert.Equal(4, scrollBar.Maximum);
			Assert.Equal(-1, selector.SelectedRow);

			// The header band returns -1; y = 20 is row 0 and y = 55 is row 2, offset by
			// TopRowIndex once scrolled, and a point past the last row gives -1.
			Assert.Equal(-1, selector.HitTest(10));
			Assert.Equal(0, selector.HitTest(20));
			Assert.Equal(2, selector.HitTest(55));
			selector.TopRowIndex = 3;
			Assert.Equal(3, selector.HitTest(20));
			Assert.Equal(4, selector.HitTest(40));
			Assert.Equal(-1, selector.HitTest(55));

			selector.SelectedRow = 4;
			// A new data source hides the scroll bar and resets the top row and the selection.
			selector.DataSource = List(2);
			Assert.False(scrollBar.Visible);
			Assert.Equal(0, selector.TopRowIndex);
			Assert.Equal(-1, selector.SelectedRow);
			Assert.Equal(0, selector.HitTest(20));
		}
	}
}
