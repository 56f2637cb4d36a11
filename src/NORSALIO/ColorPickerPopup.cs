/*
 * Draws a drop-down colour chooser into an off-screen bitmap: a grid of palette swatches and, when
 * full open is allowed, a row of five custom-colour boxes, an add arrow, a preview box and a
 * toggle that extends the control downward to show a colour chart image. OnPaint lays out every
 * box rectangle as it draws, and the mouse handlers hit-test against those same rectangles, so a
 * paint must happen before clicks on the custom row or the chart can land. Pressing and dragging
 * update the selected colour and raise ColorChanged; releasing over a swatch, a custom box or the
 * preview closes the popup and raises CloseUp. Gradient is a separate helper that fills a
 * rectangle with a banded two-colour blend.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace NORSALIO
{
	internal static class Gradient
	{
		/// <summary>
		/// Direction 0 bands the colours from top to bottom; any other value bands them from left
		/// to right.
		/// </summary>
		internal static void FillRectangle(Graphics g, Rectangle rect, Color start, Color end, int direction)
		{
			if (direction == 0)
			{
				DrawVertical(g, rect, start, end);
				return;
			}
			else
			{
				DrawHorizontal(g, rect, start, end);
				return;
			}
		}
		
		
		private static void DrawVertical(Graphics g, Rectangle rect, Color start, Color end)
		{
			int height = rect.Height;
			// step is rect.Height / rect.Height, so 1 for any nonzero height, giving one band per
			// pixel row.
			int step = rect.Height / height;
			float startRed = start.R;
			// Per-row increment for each channel, kept as float so fractions accumulate; e.g. red
			// 0 to 100 over a height of 4 gives 25, so the rows get 0, 25, 50 and 75 and the end
			// value itself is never painted.
			float redStep = (end.R - start.R) / (float) height;
			float startGreen = start.G;
			float greenStep = (end.G - start.G) / (float) height;
			float startBlue = start.B;
			float blueStep = (end.B - start.B) / (float) height;
			for (int count = 0; count < height; count += step)
			{
				// The float channels are truncated to int for the brush colour.
				using (SolidBrush brush = new SolidBrush(Color.FromArgb((int) startRed, (int) startGreen, (int) startBlue)))
					g.FillRectangle(brush, step + rect.Left, count + rect.Top, rect.Width, step);
				// A channel stops advancing once it has reached or passed its end value; a channel
				// whose start and end match has step 0 and never changes.
				if (redStep > 0 && startRed < end.R || redStep < 0 && startRed > end.R)
				{
					startRed += redStep;
				}
				if (greenStep > 0 && startGreen < end.G || greenStep < 0 && startGreen > end.G)
				{
					startGreen += greenStep;
				}
				if (blueStep > 0 && startBlue < end.B || blueStep < 0 && startBlue > end.B)
				{
					startBlue += blueStep;
				}
			}
		}
		
		/// <summary>
		/// Same banding as DrawVertical, but one band per pixel column, each spanning the full
		/// height.
		/// </summary>
		private static void DrawHorizontal(Graphics g, Rectangle rect, Color start, Color end)
		{
			int width = rect.Width;
			int step = rect.Width / width;
			float startRed = start.R;
			float redStep = (end.R - start.R) / (float) width;
			float startGreen = start.G;
			float greenStep = (end.G - start.G) / (float) width;
			float startBlue = start.B;
			float blueStep = (end.B - start.B) / (float) width;
			for (int count = 0; count < width; count += step)
			{
				using (SolidBrush brush = new SolidBrush(Color.FromArgb((int) startRed, (int) startGreen, (int) startBlue)))
					g.FillRectangle(brush, count + rect.Left, rect.Top, step, rect.Height);
				if (redStep > 0 && startRed < end.R || redStep < 0 && startRed > end.R)
				{
					startRed += redStep;
				}
				if (greenStep > 0 && startGreen < end.G || greenStep < 0 && startGreen > end.G)
				{
					startGreen += greenStep;
				}
				if (blueStep > 0 && startBlue < end.B || blueStep < 0 && startBlue > end.B)
				{
					startBlue += blueStep;
				}
			}
		}
	}
	
	/// <summary>
	/// Owner-drawn popup; each swatch is 13 by 9 with a 2-pixel gap, eight to a row, so boxes
	/// advance 15 pixels across and 11 down.
	/// </summary>
	internal class ColorPickerPopup : Control
	{
		internal const int m_numCols = 8;
		internal const int m_boxMargin = 2;
		internal Color m_BackColor = Color.White;
		internal Color m_BoxBdrColor = Color.Black;
		internal Color m_BdrColor = Color.Black;
		/// <summary>
		/// The colour reported to the host; hovering or pressing over swatches, the chart, the
		/// preview or custom boxes sets it.
		/// </summary>
		internal Color m_SelectedColor;
		internal Pen m_HoverSelPen = new Pen(Color.White);
		/// <summary>
		/// Last colour sampled from the chart; OnPaint resets it to Color.Empty, and it is what the
		/// preview box and the add arrow use.
		/// </summary>
		internal Color m_CustomColor = new Color();
		internal bool m_BitmapIsDisplayed;
		/// <summary>
		/// The current highlight is drawn with m_HoverSelPen; m_PrevHoverSel is redrawn in the box
		/// border colour on the next hover update.
		/// </summary>
		internal Rectangle m_CurrentHoverSel = new Rectangle();
		internal Rectangle m_PrevHoverSel = new Rectangle();
		/// <summary>
		/// Positions of the five custom boxes, filled in by OnPaint; until the first paint they are
		/// empty and match no click.
		/// </summary>
		internal Rectangle[] m_CustomColorRect = new Rectangle[5];
		/// <summary>
		/// Source rectangle read from the chart bitmap and the destination where it is drawn; both
		/// are 116 by 63, so chart pixels map one-to-one to control pixels.
		/// </summary>
		internal Rectangle m_ColorImage_Rect = new Rectangle(0, 0, 116, 63);
		internal Rectangle m_ColorImage_Dest_Rect = new Rectangle(0, 0, 116, 63);
		internal Rectangle m_BoxGrid_Rect;
		internal Rectangle m_CustomColorViewBox = new Rectangle();
		internal Color m_CustomColorViewBoxColor = Color.Empty;
		/// <summary>
		/// Moving cursor used while painting; IncrementBoxPosition advances it, and OnPaint copies
		/// its position into the custom, add and preview rectangles.
		/// </summary>
		internal Rectangle m_ColorBox_Rect = new Rectangle(0, 0, 13, 9);
		internal Rectangle m_DropDownTriangle_Rect = new Rectangle(0, 0, 10, 8);
		internal Rectangle m_AddToCustomColors_Rect = new Rectangle(0, 0, 10, 8);
		internal int m_numRows;
		internal bool m_captureMouse;
		internal bool m_AllowFullOpen;
		internal int m_cellIndex;
		internal int m_currentRow;
		internal int m_currentCol;
		/// <summary>
		/// Palette rows of three ints, read as red, green and blue in that order.
		/// </summary>
		internal int[,] m_CurrentPalette;
		internal int m_ClosedHeight;
		internal int m_OpenHeight;
		/// <summary>
		/// Custom colours as ARGB ints; 0 marks an empty box, drawn in the back colour.
		/// </summary>
		internal int[] m_CustomPalette = new int[5];
		/// <summary>
		/// -1 means the next add goes to the first empty custom box; otherwise it is the index the
		/// next add overwrites, wrapping from 4 back to 0.
		/// </summary>
		internal int m_NextCustomColorBox = -1;
		/// <summary>
		/// m_bmp is the off-screen surface and m_graphics draws on it; they are created and
		/// disposed together.
		/// </summary>
		internal Bitmap m_bmp;
		internal Bitmap m_ColorBitmap;
		internal Graphics m_graphics;
		private EventHandler ColorChangedEvent;

		/// <summary>
		/// Explicit accessors that combine and remove handlers while holding a lock on this
		/// instance.
		/// </summary>
		public event EventHandler ColorChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ColorChangedEvent = (EventHandler) System.Delegate.Combine(ColorChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ColorChangedEvent = (EventHandler) System.Delegate.Remove(ColorChangedEvent, value);
			}
		}

		private EventHandler CloseUpEvent;

		public event EventHandler CloseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				CloseUpEvent = (EventHandler) System.Delegate.Combine(CloseUpEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				CloseUpEvent = (EventHandler) System.Delegate.Remove(CloseUpEvent, value);
			}
		}

		public Color Color
		{
			get
			{
				return m_SelectedColor;
			}
			set
			{
				// Only stores the value; no event is raised and no repaint is requested.
				if (m_SelectedColor != value)
				{
					m_SelectedColor = value;
				}
			}
		}

		public int[] CustomColors
		{
			get
			{
				// Returns the field itself, so changes a caller makes to the array show up in the
				// popup.
				return m_CustomPalette;
			}
			set
			{
				// Copies into the existing five-slot array; a longer array makes Array.CopyTo
				// throw, and a shorter one leaves the remaining slots as they were.
				value.CopyTo(m_CustomPalette, 0);
			}
		}
		
		public ColorPickerPopup(int[,] ColorArray, bool AllowFullOpen)
		{
			m_CurrentPalette = ColorArray;
			m_AllowFullOpen = AllowFullOpen;
			m_BitmapIsDisplayed = false;
			m_NextCustomColorBox = -1;
			// Rows are the palette count divided by 8, rounded up: for 40 colours the upper bound
			// is 39, 39 / 8 = 4, and 4 * 8 < 40 adds a fifth row; for 8 colours 7 / 8 = 0 and the
			// check raises it to 1.
			m_numRows = m_CurrentPalette.GetUpperBound(0) / m_numCols;
			if (m_numRows * m_numCols < (m_CurrentPalette.GetUpperBound(0) + 1))
			{
				m_numRows = m_numRows + 1;
			}
			// With 5 rows the grid is 5 * 11 + 3 = 58 high, and it is 8 * 15 + 3 = 123 wide for
			// any palette.
			m_BoxGrid_Rect.Height = m_numRows * (m_ColorBox_Rect.Height + m_boxMargin) + 3;
			m_BoxGrid_Rect.Width = m_numCols * (m_ColorBox_Rect.Width + m_boxMargin) + 3;
			if (m_AllowFullOpen)
			{
				// Closed height is the grid plus 11 for the row holding the custom boxes and the
				// drop-down triangle; open height adds a further 4 + 63 for the chart.
				m_ClosedHeight = m_BoxGrid_Rect.Height + m_DropDownTriangle_Rect.Height + 2 + 1;
				m_OpenHeight = m_BoxGrid_Rect.Height + m_DropDownTriangle_Rect.Height + 2 + 4 + m_ColorImage_Dest_Rect.Height + 1;
			}
			else
			{
				m_ClosedHeight = m_OpenHeight = m_BoxGrid_Rect.Height;
			}
			Location = new Point(0, 0);
			Size = new Size(m_BoxGrid_Rect.Width, m_ClosedHeight);
			// Not selectable, so clicking the popup does not take focus from the control that
			// opened it.
			SetStyle(ControlStyles.Selectable, false);
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			// Recreates the bitmap if the height changed since the last paint, as it does when the
			// chart is toggled.
			CreateMemoryBitmap();
			m_graphics.Clear(m_BackColor);
			// The cursor restarts at the top-left box on every paint, so the whole layout is
			// rebuilt each time.
			m_ColorBox_Rect.X = m_boxMargin;
			m_ColorBox_Rect.Y = m_boxMargin;
			// Each repaint discards any chart colour picked so far.
			m_CustomColor = Color.Empty;
			for (int count = 0; count <= m_CurrentPalette.GetUpperBound(0); count++)
			{
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(m_CurrentPalette[count, 0], m_CurrentPalette[count, 1], m_CurrentPalette[count, 2])))
					m_graphics.FillRectangle(brush, m_ColorBox_Rect);
				using (Pen pen = new Pen(m_BoxBdrColor))
					m_graphics.DrawRectangle(pen, m_ColorBox_Rect);
				IncrementBoxPosition();
			}
			// The custom boxes continue the same box flow right after the last palette entry, so
			// with a full last row they start on a new row below the grid.
			if (m_AllowFullOpen)
			{
				for (int count = 0; count <= m_CustomPalette.GetUpperBound(0); count++)
				{
					if (m_CustomPalette[count] != 0)
					{
						using (SolidBrush brush = new SolidBrush(Color.FromArgb(m_CustomPalette[count])))
							m_graphics.FillRectangle(brush, m_ColorBox_Rect);
					}
					else
					{
						using (SolidBrush brush = new SolidBrush(m_BackColor))
							m_graphics.FillRectangle(brush, m_ColorBox_Rect);
					}
					using (Pen pen = new Pen(m_BoxBdrColor))
						m_graphics.DrawRectangle(pen, m_ColorBox_Rect);
					// Records where each custom box was drawn, for the mouse handlers.
					m_CustomColorRect[count] = m_ColorBox_Rect;
					IncrementBoxPosition();
				}
				// The add arrow takes the box slot after the fifth custom box, and the preview box
				// takes the slot after that.
				m_AddToCustomColors_Rect = m_ColorBox_Rect;
				DrawTriangle(m_graphics, m_AddToCustomColors_Rect, TriangleDrawDirection.RIGHT);
				IncrementBoxPosition();
				m_CustomColorViewBox = m_ColorBox_Rect;
				using (Pen pen = new Pen(m_BoxBdrColor))
					m_graphics.DrawRectangle(pen, m_CustomColorViewBox);
				// The triangle sits 4 pixels in from the right edge, just below the grid: x = 123
				// - 10 - 4 = 109.
				m_DropDownTriangle_Rect.X = m_BoxGrid_Rect.Width - m_DropDownTriangle_Rect.Width - 4;
				m_DropDownTriangle_Rect.Y = m_BoxGrid_Rect.Height;
				DrawTriangle(m_graphics, m_DropDownTriangle_Rect, TriangleDrawDirection.DOWN);
				// The chart is centred horizontally and placed below the triangle row.
				m_ColorImage_Dest_Rect.X = (Width - m_ColorImage_Rect.Width) / 2;
				m_ColorImage_Dest_Rect.Y = m_BoxGrid_Rect.Height + m_DropDownTriangle_Rect.Height + 2 + 1;
				m_ColorImage_Dest_Rect.Width = m_ColorImage_Rect.Width;
				m_ColorImage_Dest_Rect.Height = m_ColorImage_Rect.Height;
				Assembly assem = Assembly.GetExecutingAssembly();
				String[] names = assem.GetManifestResourceNames();
				// Loads the chart from the first manifest resource of this assembly once, then
				// reuses it.
				if (m_ColorBitmap == null)
					m_ColorBitmap = new Bitmap(assem.GetManifestResourceStream(names[0]));
				m_graphics.DrawImage(m_ColorBitmap, m_ColorImage_Dest_Rect, m_ColorImage_Rect, GraphicsUnit.Pixel);
				using (Pen pen = new Pen(m_BoxBdrColor))
					m_graphics.DrawRectangle(pen, m_ColorImage_Dest_Rect);
			}
			using (Pen pen = new Pen(m_BdrColor))
				m_graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			// Copies the finished off-screen image to the screen in one call.
			e.Graphics.DrawImage(m_bmp, 0, 0);
		}
		
		/// <summary>
		/// Left empty: OnPaint covers the whole client area from the bitmap, so no background erase
		/// is needed first.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Dragging only tracks while the button is held; OnMouseMove checks this flag.
			m_captureMouse = true;
			UpdateHoverSelection(e);
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_captureMouse)
			{
				UpdateHoverSelection(e);
			}
		}
		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_captureMouse = false;
			// GetCellIndex has already set m_SelectedColor from the last hovered cell, so
			// releasing over the grid commits that colour.
			if (m_BoxGrid_Rect.Contains(e.X, e.Y))
			{
				CloseColorPickerPopup();
			}
			if (m_AllowFullOpen)
			{
				Graphics g = CreateGraphics();
				Color bdrColor;
				// The toggle first redraws the old highlight in the border colour, then switches
				// the height and the triangle's direction.
				if (m_DropDownTriangle_Rect.Contains(e.X, e.Y))
				{
					using (Pen pen = new Pen(m_BoxBdrColor))
						g.DrawRectangle(pen, m_PrevHoverSel);
					if (!m_BitmapIsDisplayed)
					{
						bdrColor = m_BackColor;
						Height = m_OpenHeight;
						DrawTriangle(g, m_DropDownTriangle_Rect, TriangleDrawDirection.UP);
					}
					else
					{
						bdrColor = m_BdrColor;
						Height = m_ClosedHeight;
						DrawTriangle(g, m_DropDownTriangle_Rect, TriangleDrawDirection.DOWN);
					}
					m_BitmapIsDisplayed = ! m_BitmapIsDisplayed;
					// Opening draws this line in the back colour to hide the border along the old
					// bottom edge; closing restores it in the border colour.
					using (Pen pen = new Pen(bdrColor))
						g.DrawLine(pen, 1, m_ClosedHeight - 1, Width - 2, m_ClosedHeight - 1);
				}
				if (m_CustomColorViewBox.Contains(e.X, e.Y))
				{
					m_SelectedColor = m_CustomColor;
					CloseColorPickerPopup();
				}
				if (m_AddToCustomColors_Rect.Contains(e.X, e.Y))
				{
					// With no pending index and no empty box left, overwriting starts at box 0;
					// e.g. custom colours 1, 2, 3, 4, 5 get slot 0 replaced.
					if (m_NextCustomColorBox == -1 && Array.IndexOf(m_CustomPalette, 0) == -1)
					{
						m_NextCustomColorBox = 0;
					}
					if (m_NextCustomColorBox == -1)
					{
						// First add while -1 fills the first empty box and continues from the box
						// after it; from then on, adds go in order whether the boxes are empty or
						// not.
						for (int count = 0; count <= m_CustomPalette.GetUpperBound(0); count++)
						{
							if (m_CustomPalette[count] == 0)
							{
								m_CustomPalette[count] = m_CustomColor.ToArgb();
								using (SolidBrush brush = new SolidBrush(m_CustomColor))
									g.FillRectangle(brush, ReduceRectangleSize(m_CustomColorRect[count]));
								m_NextCustomColorBox = count + 1;
								break;
							}
						}
					}
					else
					{
						m_CustomPalette[m_NextCustomColorBox] = m_CustomColor.ToArgb();
						using (SolidBrush brush = new SolidBrush(m_CustomColor))
							g.FillRectangle(brush, ReduceRectangleSize(m_CustomColorRect[m_NextCustomColorBox]));
						m_NextCustomColorBox = m_NextCustomColorBox + 1;
					}
					// After box 4 the next add wraps to box 0, so a sixth add replaces the first.
					if (m_NextCustomColorBox == m_CustomPalette.GetUpperBound(0) + 1)
					{
						m_NextCustomColorBox = 0;
					}
				}
				for (int count = 0; count <= m_CustomColorRect.GetUpperBound(0); count++)
				{
					// Clicking a custom box picks its stored ARGB value and closes the popup.
					if (m_CustomColorRect[count].Contains(e.X, e.Y))
					{
						m_SelectedColor = Color.FromArgb(m_CustomPalette[count]);
						CloseColorPickerPopup();
						break;
					}
				}
				g.Dispose();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// m_graphics is only disposed alongside m_bmp, since CreateMemoryBitmap creates
				// both together.
				if (m_bmp != null)
				{
					m_graphics.Dispose();
					m_bmp.Dispose();
				}
				if (m_ColorBitmap != null)
				{
					m_ColorBitmap.Dispose();
				}
				m_HoverSelPen.Dispose();
			}
			base.Dispose(disposing);
		}
		
		protected override void OnLostFocus(System.EventArgs e)
		{
			base.OnLostFocus(e);
			// Hides only: the height is left as it is and CloseUp is not raised.
			Visible = false;
		}
		
		private void IncrementBoxPosition()
		{
			// Wraps when the next box would reach the grid's right edge: with width 123, the box
			// at x = 107 gives 107 + 16 = 123, so the ninth box goes to x = 2 on the next row, 11
			// pixels down.
			if (m_ColorBox_Rect.X + (m_ColorBox_Rect.Width + m_boxMargin + 1) >= m_BoxGrid_Rect.Width)
			{
				m_ColorBox_Rect.X = m_boxMargin;
				m_ColorBox_Rect.Y += m_ColorBox_Rect.Height + m_boxMargin;
			}
			else
			{
				m_ColorBox_Rect.X += m_ColorBox_Rect.Width + m_boxMargin;
			}
		}
		
		/// <summary>
		/// Collapses the chart, hides the popup and raises CloseUp; every commit on mouse-up goes
		/// through here.
		/// </summary>
		internal void CloseColorPickerPopup()
		{
			Height = m_ClosedHeight;
			m_BitmapIsDisplayed = false;
			Visible = false;
			if (this.CloseUpEvent != null)
			{
				this.CloseUpEvent(this, System.EventArgs.Empty);
			}
		}
		internal void OpenColorPickerPopup()
		{
			Visible = true;
		}
		
		/// <summary>
		/// Shrinks by one pixel from the top-left only, so a fill stays inside the one-pixel
		/// outline DrawRectangle drew.
		/// </summary>
		private Rectangle ReduceRectangleSize(Rectangle rectangle)
		{
			rectangle.X = rectangle.X + 1;
			rectangle.Y = rectangle.Y + 1;
			rectangle.Height = rectangle.Height - 1;
			rectangle.Width = rectangle.Width - 1;
			return rectangle;
		}
		
		public void Display(bool visible, int x, int y)
		{
			if (visible)
			{
				// Clearing the flag stops an earlier press from continuing as a drag.
				m_captureMouse = false;
				Left = x;
				Top = y;
				BringToFront();
				Focus();
			}
			else
			{
				// Hiding also collapses the chart.
				Height = m_ClosedHeight;
				m_BitmapIsDisplayed = false;
			}
			Visible = visible;
		}

		private void UpdateHoverSelection(MouseEventArgs e)
		{
			// Draws directly on screen rather than into the off-screen bitmap, so the next OnPaint
			// replaces these highlights.
			Graphics g = CreateGraphics();
			using (Pen pen = new Pen(this.m_BoxBdrColor))
				g.DrawRectangle(pen, this.m_PrevHoverSel);
			if (m_BoxGrid_Rect.Contains(e.X, e.Y))
			{
				GetCellIndex(e.X, e.Y);
				m_PrevHoverSel = m_CurrentHoverSel;
				// Highlight from row and column: column 3, row 1 gives x = 3 * 15 + 2 = 47 and y =
				// 1 * 11 + 2 = 13.
				m_CurrentHoverSel = new Rectangle(m_currentCol * (m_ColorBox_Rect.Width + m_boxMargin) + m_boxMargin, m_currentRow * (m_ColorBox_Rect.Height + m_boxMargin) + m_boxMargin, m_ColorBox_Rect.Width, m_ColorBox_Rect.Height);
				g.DrawRectangle(m_HoverSelPen, m_CurrentHoverSel);
			}
			if (m_AllowFullOpen)
			{
				// Sampling needs the chart open; the offset into the destination rectangle is the
				// bitmap pixel, because source and destination have the same size and the source
				// starts at 0, 0.
				if (m_BitmapIsDisplayed && m_ColorImage_Dest_Rect.Contains(e.X, e.Y))
				{
					m_SelectedColor = m_ColorBitmap.GetPixel(e.X - m_ColorImage_Dest_Rect.X, e.Y - m_ColorImage_Dest_Rect.Y);
					m_CustomColor = m_SelectedColor;
					using (SolidBrush brush = new SolidBrush(m_SelectedColor))
						g.FillRectangle(brush, ReduceRectangleSize(m_CustomColorViewBox));
				}
				if (m_CustomColorViewBox.Contains(e.X, e.Y))
				{
					m_SelectedColor = m_CustomColor;
					m_PrevHoverSel = m_CurrentHoverSel;
					m_CurrentHoverSel = m_CustomColorViewBox;
					g.DrawRectangle(m_HoverSelPen, m_CurrentHoverSel);
				}
				for (int count = 0; count <= m_CustomColorRect.GetUpperBound(0); count++)
				{
					if (m_CustomColorRect[count].Contains(e.X, e.Y))
					{
						m_SelectedColor = Color.FromArgb(m_CustomPalette[count]);
						m_PrevHoverSel = m_CurrentHoverSel;
						m_CurrentHoverSel = m_CustomColorRect[count];
						g.DrawRectangle(m_HoverSelPen, m_CurrentHoverSel);
						break;
					}
				}
			}
			// Raised on every update, including ones outside any box, and in addition to the event
			// GetCellIndex raises for grid hits.
			if (this.ColorChangedEvent != null)
			{
				this.ColorChangedEvent(this, System.EventArgs.Empty);
			}
			g.Dispose();
		}
		
		/// <summary>
		/// Maps a grid point to a palette index and selects that colour; e.g. x = 50, y = 15 gives
		/// column 50 / 15 = 3, row 15 / 11 = 1, index 1 * 8 + 3 = 11.
		/// </summary>
		private void GetCellIndex(int x, int y)
		{
			//set m_currentCol
			m_currentCol = x / (m_ColorBox_Rect.Width + m_boxMargin);
			// Clamps the column to 7 for points in the strip past the last column.
			if (m_currentCol > m_numCols - 1)
			{
				m_currentCol = m_numCols - 1;
			}
			//set m_currentRow
			m_currentRow = y / (m_ColorBox_Rect.Height + m_boxMargin);
			if (m_currentRow == m_numRows)
			{
				m_currentRow = m_numRows - 1;
			}
			//Find the cell index
			m_cellIndex = m_currentRow * (m_numCols - 1) + ((m_numCols - 1) - ((m_numCols - 1) - m_currentCol)) + m_currentRow;
			// The index expression reduces to row * 8 + column. Points past a short last row snap
			// to the final entry: with 20 colours (upper bound 19), row 2 column 6 gives 22, so it
			// becomes column 19 % 8 = 3, row 2, index 19.
			if (m_cellIndex > m_CurrentPalette.GetUpperBound(0))
			{
				m_currentCol = m_CurrentPalette.GetUpperBound(0) % m_numCols;
				m_currentRow = m_numRows - 1;
				m_cellIndex = m_CurrentPalette.GetUpperBound(0);
			}
			//Set the selected color
			m_SelectedColor = Color.FromArgb(m_CurrentPalette[m_cellIndex, 0], m_CurrentPalette[m_cellIndex, 1], m_CurrentPalette[m_cellIndex, 2]);
			//raise the event
			if (this.ColorChangedEvent != null)
			{
				this.ColorChangedEvent(this, System.EventArgs.Empty);
			}
		}
		
		private void CreateMemoryBitmap()
		{
			if (m_bmp == null || m_bmp.Width != Width || m_bmp.Height != Height)
			{
				//If the instance of m_bmp is not initialised, or is the wrong width or height, then re-size!
				if (m_bmp != null)
				{
					// The old surface and its Graphics are released before they are replaced.
					m_graphics.Dispose();
					m_bmp.Dispose();
				}
				m_bmp = new Bitmap(Width, Height);
				m_graphics = Graphics.FromImage(m_bmp);
			}
		}

		/// <summary>
		/// Clears the rectangle in the back colour first, so a redraw in a new direction leaves no
		/// trace of the old one, then fills the triangle in black. RIGHT puts the tip on the left
		/// edge at mid-height, UP puts it at the top centre, and DOWN at the bottom centre.
		/// </summary>
		private void DrawTriangle(Graphics graphicsObject, Rectangle rectangle, TriangleDrawDirection drawDirection)
		{
			Point[] arrowPoints = new Point[3];
			switch (drawDirection)
			{
				case TriangleDrawDirection.LEFT:
					arrowPoints[0] = new Point(rectangle.X, rectangle.Y);
					arrowPoints[1] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 2);
					arrowPoints[2] = new Point(rectangle.X, rectangle.Y + rectangle.Height);
					break;
				case TriangleDrawDirection.RIGHT:
					arrowPoints[0] = new Point(rectangle.X + rectangle.Width, rectangle.Y);
					arrowPoints[1] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					arrowPoints[2] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
					break;
				case TriangleDrawDirection.UP:
					arrowPoints[0] = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y);
					arrowPoints[1] = new Point(rectangle.X, rectangle.Y + rectangle.Height);
					arrowPoints[2] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
					break;
				case TriangleDrawDirection.DOWN:
					arrowPoints[0] = new Point(rectangle.X + rectangle.Width, rectangle.Y);
					arrowPoints[1] = new Point(rectangle.X, rectangle.Y);
					arrowPoints[2] = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height);
					break;
			}
			using (SolidBrush brush = new SolidBrush(m_BackColor))
				graphicsObject.FillRectangle(brush, rectangle);
			using (SolidBrush brush = new SolidBrush(Color.Black))
				graphicsObject.FillPolygon(brush, arrowPoints);
		}
		
		private void DrawArrow(Graphics graphicsObject, Rectangle rectangle, TriangleDrawDirection drawDirection)
		{
			Point[] arrowPoints = new Point[8];
			switch (drawDirection)
			{
				case TriangleDrawDirection.RIGHT:
					arrowPoints[0] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					arrowPoints[1] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y);
					arrowPoints[2] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height / 3);
					arrowPoints[3] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 3);
					arrowPoints[4] = new Point(rectangle.X + rectangle.Width, rectangle.Y + (rectangle.Height / 3) * 2);
					arrowPoints[5] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + (rectangle.Height / 3) * 2);
					arrowPoints[6] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height);
					arrowPoints[7] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					break;
				case TriangleDrawDirection.LEFT:
					break;
				case TriangleDrawDirection.UP:
					break;
				case TriangleDrawDirection.DOWN:
					break;
			}
			using (SolidBrush brush = new SolidBrush(m_BackColor))
				graphicsObject.FillRectangle(brush, rectangle);
			using (SolidBrush brush = new SolidBrush(Color.Black))
				graphicsObject.FillPolygon(brush, arrowPoints);
		}
	}
}
