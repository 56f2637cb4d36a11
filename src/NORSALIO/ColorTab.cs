/*
 * A custom tab control: ColorTab is a Panel whose child controls are the pages, and
 * ColorTabPageCollection is only a view over that Controls list, so a page's position there is
 * both its tab index and its SelectedIndex. ShowTabs lays out the children, stretching the
 * selected page over the body and collapsing every other one to zero width. OnPaint draws the
 * strip and body itself, rebuilding a list of BoundingBoxes that HandleClick hit-tests on mouse
 * down and ScrollIntoView reads to adjust the horizontal tab offset. When tabs overflow, or
 * ShowTabSelector is Always, a drop-down button opens a ColorTabSelector listing every page.
 */
namespace NORSALIO
{
	using System;
	using System.Data;
	
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;

	/// <summary>
	/// A page is a plain Panel carrying its caption and ImageList index; its index and selection
	/// state are read from where it sits in its parent's Controls.
	/// </summary>
	public class ColorTabPage : Panel
	{
		
		private string _Text = "";
		private int _ImageIndex = -1;

		public ColorTabPage()
		{
			
		}

		public string TabText
		{
			get { return _Text; }
			set { _Text= value; }
		}

		public int ImageIndex
		{
			get { return _ImageIndex; }
			set { _ImageIndex = value; }
		}
		public int Index
		{
			get
			{
				// Position in the parent's Controls, the same numbering ColorTab uses for
				// SelectedIndex; -1 while detached.
				if (this.Parent != null)
					return this.Parent.Controls.IndexOf(this);
				else
					return -1;
			}
		}

		public bool IsSelected
		{
			get
			{
				if (this.Parent != null)
				{
					// Assumes the parent is a ColorTab; any other parent makes this cast throw
					// InvalidCastException.
					ColorTab ct = (ColorTab)this.Parent;
					return ct.SelectedIndex == this.Index;
				}
				else
					return false;
			}
		}
	}

	/// <summary>
	/// Wraps the owner's Controls instead of keeping its own list, so every count, order and
	/// enumeration here matches the owner's children, and adding a page here is the same as adding
	/// it to ColorTab.Controls.
	/// </summary>
	public class ColorTabPageCollection : System.Collections.IList
	{
		private ColorTab owner;

		public ColorTabPageCollection(ColorTab owner)
		{
			this.owner = owner;
		}

		public int Add(ColorTabPage tabPage)
		{
			return List.Add(tabPage);
		}


		public void Remove(ColorTabPage tabPage)
		{
			List.Remove(tabPage);
		}

		public object this[int index]
		{
			get { return List[index] as ColorTabPage; }
			// Setting removes the current occupant and inserts the new control at the same index
			// through Insert.
			set { RemoveAt(index); Insert(index, value); }
		}

		public virtual void RemoveAt(int index)
		{
			List.RemoveAt(index);
		}

		public virtual void Insert(int index, object value)
		{
			// Controls.Add appends; SetChildIndex then moves the control to the requested
			// position, shifting later pages and their tab indexes up by one.
			owner.Controls.Add((Control)value);
			owner.Controls.SetChildIndex((Control)value, index);
		}

		void System.Collections.IList.Remove(object value)
		{
			List.Remove(value);
		}

		public virtual bool Contains(object value)
		{
			return List.Contains(value);
		}

		public virtual void Clear()
		{
			List.Clear();
		}

		public virtual int IndexOf(object value)
		{
			return List.IndexOf(value);
		}

		int System.Collections.IList.Add(object value)
		{
			return List.Add(value);
		}

		public virtual void CopyTo(Array array, int index)
		{
			List.CopyTo(array, index);
		}

		public virtual bool IsReadOnly
		{
			get { return List.IsReadOnly; }
		}

		public virtual bool IsFixedSize
		{
			get { return List.IsFixedSize; }
		}

		public virtual bool IsSynchronized
		{
			get { return List.IsSynchronized; }
		}

		public virtual int Count
		{
			get { return List.Count; }
		}

		public virtual object SyncRoot
		{
			get { return List.SyncRoot; }
		}

		private System.Collections.IList List
		{
			get { return owner.Controls; }
		}

		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}

	}

	/// <summary>
	/// Defines a panel that can contain a selections of tabs
	/// groups and controls 
	/// </summary>
	public class ColorTab : System.Windows.Forms.Panel
	{
		/// <summary>
		/// Pixels the strip is scrolled left; OnPaint starts the first tab at -_TabOffset and
		/// ScrollIntoView changes it.
		/// </summary>
		private int _TabOffset;
		private ColorTabPageCollection _ColorTabPages;
		private ColorTabPosition _TabPosition;
		/// <summary>
		/// Hit areas from the last paint, one per tab plus the selector button when drawn; cleared
		/// at the start of every OnPaint.
		/// </summary>
		private BoundingBoxCollection _BoundingBoxes;
		/// <summary>
		/// Drop-down list of tab names, created hidden and parented to this control's parent only
		/// when opened.
		/// </summary>
		private ColorTabSelector _TabSelector;
		private ShowTabSelector _ShowTabSelector;
		private ImageList _ImageList;

		private EventHandler m_SelectedTabChanged;

		public event EventHandler SelectedTabChanged
		{
			add { m_SelectedTabChanged = (EventHandler)System.Delegate.Combine(m_SelectedTabChanged, value); }
			remove { m_SelectedTabChanged = (EventHandler)System.Delegate.Remove(m_SelectedTabChanged, value); }
		}

		public void OnSelectedTabChanged(EventArgs e)
		{
			if (m_SelectedTabChanged != null) {
				m_SelectedTabChanged(this, e);
			}
		}

		public System.Windows.Forms.ImageList ImageList
		{
			get { return _ImageList; }
			set { _ImageList = value; }
		}

		public ColorTabPosition ColorTabPosition
		{
			get { return _TabPosition; }
			set
			{
				_TabPosition = value;
				ShowTabs();
				this.Invalidate();
			}
		}

		public ShowTabSelector ShowTabSelector
		{
			get { return _ShowTabSelector; }
			set
			{
				_ShowTabSelector	= value;
				ShowTabs();
				this.Invalidate();
			}
		}

		public ColorTabPageCollection ColorTabPages
		{
			get { return _ColorTabPages; }
		}

		public ColorTabPage SelectedTab
		{
			get
			{
				try {
					// The Controls indexer throws when _SelectedIndex is -1 or past the child
					// count, and the cast throws for a non-page child; both are caught and give
					// null.
					return (ColorTabPage)this.Controls[_SelectedIndex];
				} catch {
					return null;
				}
			}
			set { SelectTab(value); }
		}

		private int _SelectedIndex = -1;

		public int SelectedIndex
		{
			get { return _SelectedIndex ;}
			set
			{
				// Order matters: layout first, then the event, then a repaint of only the strip,
				// then ScrollIntoView, which works from boxes of the previous paint because the
				// repaint has not happened yet. No range check is made.
				if (_SelectedIndex != value) {
					_SelectedIndex = value;
					ShowTabs();
					OnSelectedTabChanged(EventArgs.Empty);
					InvalidateTabs();
					ScrollIntoView();
				}
			}
		}

		private int _TabHeight = 20;
		private ColorTabStyle _TabStyle = new ColorTabStyle();

		public ColorTabStyle ColorTabStyle
		{
			get { return _TabStyle; }
			set
			{
				_TabStyle = value;
				InvalidateTabs();
			}
		}

		public ColorTab()
		{
			m_SelectedTabChanged = null;

			// Click and LostFocus on the selector are how a pick is applied and how the list hides
			// itself.
			_TabSelector = new ColorTabSelector();
			_TabSelector.Visible = false;

			//bind events
			_TabSelector.Click += this.TabSelectorList_Click;
			_TabSelector.LostFocus += this.TabSelectorList_LostFocus;

			//instantiate collection classes
			_BoundingBoxes = new BoundingBoxCollection();
			_ColorTabPages = new ColorTabPageCollection(this);

			_SelectedIndex = -1;
		}

		public void SelectTab(ColorTabPage tab)
		{
			SelectedIndex = this.Controls.IndexOf(tab);
		}

		/// <summary>
		/// Shows the selected tab and hides all others
		/// </summary>
		private void ShowTabs()
		{
			int index;
			foreach (Control c in this.Controls) {
				index = this.Controls.IndexOf(c);
				c.Visible = true;

				if (index != SelectedIndex) {
					c.Width = 0;
				} else if (ColorTabPosition == NORSALIO.ColorTabPosition.Top) {
					// Unselected pages stay Visible but get zero width; the selected one fills the
					// body. Example with Width 200, Height 150 and the 20-pixel strip: top gives
					// (2,21,196,127), bottom gives (2,2,196,127).
					c.Bounds = new Rectangle(2, _TabHeight + 1, this.Width - 4, this.Height - (_TabHeight + 3));
				} else {
					c.Bounds = new Rectangle(2, 2, this.Width - 4, this.Height - (_TabHeight + 3));
				}
			}
		}

		public void InvalidateTabs()
		{
			if (ColorTabPosition == NORSALIO.ColorTabPosition.Top) {
				this.Invalidate(new Rectangle(0, 0, this.Width, _TabHeight));
			} else {
				this.Invalidate(new Rectangle(0, this.Height - _TabHeight, this.Width, _TabHeight));
			}
		}

		//Draw self
		//----------------------

		/// <summary>
		/// Change how its layout when the tabs resizes
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			ShowTabs();
			this.Invalidate();
		}

		/// <summary>
		/// Left empty because OnPaint fills both the strip and the body itself.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);

			// Top of the tab strip: 0 when tabs are on top, otherwise the last _TabHeight pixels
			// of the control.
			int y = (ColorTabPosition == NORSALIO.ColorTabPosition.Top) ? 0 : this.Height - _TabHeight;
			// Rebuilt on every paint, so hit testing reflects the positions and scroll offset last
			// drawn.
			this._BoundingBoxes.Clear();

			Brush borderBrush = new SolidBrush(_TabStyle.BorderColor);
			Rectangle gradientRect;

			//enables the use of system images
			bool showImage = false;

			int currentPosition = 0 - _TabOffset;
			int borderPosition = currentPosition;
			int tabWidth;

			// Every child control must be a ColorTabPage, since this foreach casts each one.
			foreach (ColorTabPage tab in _ColorTabPages) {
				showImage = false;
				// An image is drawn only when an ImageList is set and ImageIndex lies inside it;
				// otherwise the tab is text only.
				if (this._ImageList != null && tab.ImageIndex > -1 && tab.ImageIndex <= this._ImageList.Images.Count - 1) {
					showImage = true;
				}

				//measure the width
				SizeF tabSize = e.Graphics.MeasureString(tab.TabText, _TabStyle.Font);


				// Example: a caption measuring 40.7 pixels truncates to 40, giving a 46-pixel tab,
				// or 65 with room for the 16-pixel image.
				if (showImage)
					tabWidth = (Int32)tabSize.Width + 25;
				else
					tabWidth = (Int32)tabSize.Width + 6;

				borderPosition = currentPosition;

				// Unselected tabs are one pixel shorter than the strip and get a separator; the
				// selected tab spans the full height and gets a border open on the page side.
				if (!tab.IsSelected) {
					//let's deal with gradients
					if (ColorTabPosition == NORSALIO.ColorTabPosition.Top) {
						gradientRect = new Rectangle(currentPosition, y, tabWidth, _TabHeight - 1);
					} else {
						gradientRect = new Rectangle(currentPosition, y + 1, tabWidth, _TabHeight - 1);
					}

					if (_TabStyle.ShowGradient) {
						gradientRect.X -= 1;
						if (_TabPosition == NORSALIO.ColorTabPosition.Top) {
							Gradient.FillRectangle(e.Graphics, gradientRect, _TabStyle.GradientStartColor, _TabStyle.GradientEndColor, 0);
						} else {
							Gradient.FillRectangle(e.Graphics, gradientRect, _TabStyle.GradientEndColor, _TabStyle.GradientStartColor, 0);
						}
					} else {
						using (SolidBrush brush = new SolidBrush(_TabStyle.BackColor))
							e.Graphics.FillRectangle(brush, gradientRect);
					}

					if (_TabStyle.ShowSeparator) {
						using (SolidBrush brush = new SolidBrush(_TabStyle.SeparatorColor))
							e.Graphics.FillRectangle(brush, currentPosition + tabWidth - 1, y + 3, 1, _TabHeight - 6);
					}

					// The image is drawn 16x16, 3 pixels in; the caption rectangle then starts 6
					// pixels in instead of at the tab edge.
					if (showImage) {
						//draw the image in it respective positon
						using (Bitmap image = (Bitmap)this._ImageList.Images[tab.ImageIndex])
							DrawImage(e.Graphics, new Rectangle(currentPosition + 3, y + 2, 16, 16), image, true);
						using (SolidBrush brush = new SolidBrush(_TabStyle.ForeColor))
							StringTools.DrawCenteredText(tab.TabText, brush, _TabStyle.Font, e.Graphics, new Rectangle(currentPosition + 6, y, tabWidth, _TabHeight - 2));
					} else {
						using (SolidBrush brush = new SolidBrush(_TabStyle.ForeColor))
							StringTools.DrawCenteredText(tab.TabText, brush, _TabStyle.Font, e.Graphics, new Rectangle(currentPosition, y , tabWidth, _TabHeight - 2));
					}
				} else {
					gradientRect = new Rectangle(currentPosition - 1, y, tabWidth, _TabHeight);

					if (_TabStyle.ShowGradient) {
						if (_TabPosition == NORSALIO.ColorTabPosition.Top) {
							Gradient.FillRectangle(e.Graphics, gradientRect, _TabStyle.GradientStartColorSelected, _TabStyle.GradientEndColorSelected, 0);
						} else {
							Gradient.FillRectangle(e.Graphics, gradientRect, _TabStyle.GradientEndColorSelected, _TabStyle.GradientStartColorSelected, 0);
						}
					} else {
						using (SolidBrush brush = new SolidBrush(_TabStyle.BackColorSelected))
							e.Graphics.FillRectangle(brush, gradientRect);
					}

					if (currentPosition != 0)
						borderPosition -= 1;

					// Five lines: left, right and outer edges of the tab, then the strip-to-page
					// line on each side of it, leaving a gap under the tab where it joins the
					// page.
					if (ColorTabPosition == NORSALIO.ColorTabPosition.Top) {
						e.Graphics.FillRectangle(borderBrush, borderPosition, 0, 1, _TabHeight);
						e.Graphics.FillRectangle(borderBrush, currentPosition + tabWidth - 1, 0, 1, _TabHeight);
						e.Graphics.FillRectangle(borderBrush, currentPosition, 0, tabWidth, 1);
						e.Graphics.FillRectangle(borderBrush, 0, _TabHeight - 1, currentPosition, 1);
						e.Graphics.FillRectangle(borderBrush, currentPosition + tabWidth, _TabHeight - 1, this.Width - (currentPosition + tabWidth), 1);
					} else {
						e.Graphics.FillRectangle(borderBrush, borderPosition, y, 1, _TabHeight);
						e.Graphics.FillRectangle(borderBrush, currentPosition + tabWidth - 1, y, 1, _TabHeight);
						e.Graphics.FillRectangle(borderBrush, currentPosition, this.Height - 1, tabWidth, 1);
						e.Graphics.FillRectangle(borderBrush, 0, y, currentPosition, 1);
						e.Graphics.FillRectangle(borderBrush, currentPosition + tabWidth, y, this.Width - (currentPosition + tabWidth), 1);
					}

					if (showImage) {
						using (Bitmap image = (Bitmap)this._ImageList.Images[tab.ImageIndex])
							DrawImage(e.Graphics, new Rectangle(currentPosition + 3, y + 2, 16, 16), image, true);
						using (SolidBrush brush = new SolidBrush(_TabStyle.ForeColorSelected))
							StringTools.DrawCenteredText(tab.TabText, brush, _TabStyle.FontSelected, e.Graphics, new Rectangle(currentPosition + 6, y, tabWidth, _TabHeight - 2));
					} else {
						using (SolidBrush brush = new SolidBrush(_TabStyle.ForeColorSelected))
							StringTools.DrawCenteredText(tab.TabText, brush, _TabStyle.FontSelected, e.Graphics, new Rectangle(currentPosition, y, tabWidth, _TabHeight - 2));
					}
				}
				// Recorded at the scrolled position, so a box may have a negative X or run past
				// the width; HandleClick and ScrollIntoView use these coordinates directly.
				_BoundingBoxes.Add(new BoundingBox(tab, currentPosition, y, tabWidth, _TabHeight));
				currentPosition += tabWidth;
			}

			//draw remaining area
			SolidBrush backBrush = new SolidBrush(_TabStyle.BackColor);
			// Negative when the tabs run past the right edge, which is what shows the selector
			// under the default setting below.
			int remainderWidth = (this.Width - currentPosition);

			if (ColorTabPosition == NORSALIO.ColorTabPosition.Top) {
				gradientRect = new Rectangle(currentPosition, y, remainderWidth, _TabHeight - 1);
				if (_TabStyle.ShowGradient) {
					gradientRect.X -= 1;
					Gradient.FillRectangle(e.Graphics, gradientRect, _TabStyle.GradientStartColor, _TabStyle.GradientEndColor, 0);
				} else {
					e.Graphics.FillRectangle(backBrush, gradientRect);
				}

				// The page body is filled with the selected tab's end color or back color,
				// matching the selected tab.
				if (_TabStyle.ShowGradient) {
					using (SolidBrush brush = new SolidBrush(_TabStyle.GradientEndColorSelected))
						e.Graphics.FillRectangle(brush, 0, _TabHeight, this.Width, this.Height - _TabHeight);
				} else {
					using (SolidBrush brush = new SolidBrush(_TabStyle.BackColorSelected))
						e.Graphics.FillRectangle(brush, 0, _TabHeight, this.Width, this.Height - _TabHeight);
				}

				// Body frame: black on the left, border color along the bottom and right; the top
				// edge comes from the tab border lines drawn earlier.
				using (Pen pen = new Pen(Color.Black))
					e.Graphics.DrawLine(pen, 0, _TabHeight, 0, this.Height - 1);
				using (Pen pen = new Pen(_TabStyle.BorderColor))
					e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
				using (Pen pen = new Pen(_TabStyle.BorderColor))
					e.Graphics.DrawLine(pen, this.Width - 1, this.Height - 1, this.Width - 1, _TabHeight);
			} else {
				if (_TabStyle.ShowGradient) {
					gradientRect = new Rectangle(currentPosition - 1, y + 1, remainderWidth, _TabHeight - 1);
				} else {
					gradientRect = new Rectangle(currentPosition, y + 1, remainderWidth, _TabHeight - 1);
				}

				if (_TabStyle.ShowGradient) {
					Gradient.FillRectangle(e.Graphics, gradientRect, _TabStyle.GradientEndColor, _TabStyle.GradientStartColor, 0);
				} else {
					e.Graphics.FillRectangle(backBrush, gradientRect);
				}

				if (_TabStyle.ShowGradient) {
					using (SolidBrush brush = new SolidBrush(_TabStyle.GradientEndColorSelected))
						e.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height - _TabHeight);
				} else {
					using (SolidBrush brush = new SolidBrush(_TabStyle.BackColorSelected))
						e.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height - _TabHeight);
				}

				using (Pen pen = new Pen(Color.Black))
					e.Graphics.DrawLine(pen, 0, 0, 0, this.Height - _TabHeight);
				using (Pen pen = new Pen(_TabStyle.BorderColor))
					e.Graphics.DrawLine(pen, 0, 0, this.Width - 1, 0);
				using (Pen pen = new Pen(_TabStyle.BorderColor))
					e.Graphics.DrawLine(pen, this.Width - 1, 0, this.Width - 1, this.Height - _TabHeight);
			}
			backBrush.Dispose();
			borderBrush.Dispose();

			//handle the tab selector
			if (this.ShowTabSelector != NORSALIO.ShowTabSelector.Never) {
				// Painted last, over any overflowing tabs, and only when Always is set or the tabs
				// do not fit.
				if (this.ShowTabSelector == NORSALIO.ShowTabSelector.Always || remainderWidth < 0) {
					OnPaintTabSelector(e.Graphics, y);
				}
			}
		}

		private void DrawImage(Graphics g, Rectangle r, Bitmap bmp, bool transparent)
		{
			ImageAttributes ia = new ImageAttributes();
			if (transparent)
				ia.SetColorKey(bmp.GetPixel(0, 0), bmp.GetPixel(0, 0));

			g.DrawImage(bmp, r, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
			ia.Dispose();
		}

		private void OnPaintTabSelector(Graphics g, int y)
		{
			// A 17-pixel-wide button 20 pixels from the right, 2 pixels below the strip top and 6
			// shorter than the strip; a bottom strip lowers it one more pixel.
			Rectangle tabBounds = new Rectangle(this.Width - 20, y + 2, 17, _TabHeight - 6);

			//gradient
			if (_TabStyle.ShowGradient) {
				if (_TabPosition == NORSALIO.ColorTabPosition.Top) {
					Gradient.FillRectangle(g, tabBounds, _TabStyle.GradientEndColor, _TabStyle.GradientStartColor, 0);
				} else {
					tabBounds.Y += 1;
					Gradient.FillRectangle(g, tabBounds, _TabStyle.GradientStartColor, _TabStyle.GradientEndColor, 0);
				}
			} else {
				if (_TabPosition == NORSALIO.ColorTabPosition.Top) {
					using (SolidBrush brush = new SolidBrush(_TabStyle.BackColor))
						g.FillRectangle(brush, tabBounds);
				} else {
					tabBounds.Y += 1;
					using (SolidBrush brush = new SolidBrush(_TabStyle.BackColor))
						g.FillRectangle(brush, tabBounds);
				}
			}

			//add to boundingbox
			_BoundingBoxes.Add(new BoundingBox("TabSelector", tabBounds));

			//draw border
			using (Pen pen = new Pen(_TabStyle.BorderColor))
				g.DrawRectangle(pen, tabBounds);

			//draw arrow
			int n = tabBounds.Width / 4;

			// Shrinks by a quarter of the width on every side: 17 / 4 = 4, so the 17x14 button
			// leaves 9x6 for an arrow pointing the way the list opens.
			tabBounds.Inflate(-n, -n);
			if (ColorTabPosition == NORSALIO.ColorTabPosition.Top) {
				DrawShape.Triangle(g, tabBounds, _TabStyle.ForeColor, TriangleDrawDirection.DOWN);
			} else {
				DrawShape.Triangle(g, tabBounds, _TabStyle.ForeColor, TriangleDrawDirection.UP);
			}
		}

		private void TabSelectorList_Click(object s, EventArgs e)
		{
			// SelectedRow is negative when nothing is picked; rows were built in page order, so a
			// row number is the page index.
			if (_TabSelector.SelectedRow >= 0) {
				SelectedIndex = _TabSelector.SelectedRow;
				_TabSelector.Visible = false;
				this.Invalidate();
			}
		}

		private void TabSelectorList_LostFocus(object s, EventArgs e)
		{
			_TabSelector.Visible = false;
			this.Invalidate();
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			HandleClick(e.X, e.Y);
		}

		public void HandleClick(int x, int y)
		{
			BoundingBox b = _BoundingBoxes.HitTest(x, y);
			if (b == null)
				return;
			if (b.Tag == null)
				return;
			if (b.Tag is ColorTabPage) {
				SelectTab(b.Tag as ColorTabPage);
				_TabSelector.Visible = false;
			} else if (b.Tag is string && (b.Tag as string) == "TabSelector") {
				//stop here if it's showing
				if (_TabSelector.Visible) {
					_TabSelector.Visible = false;
					this.Invalidate();
					return;
				}
				//generate list from ColorTabPages collection
				DataTable list = new DataTable();
				// One string column of captions in page order, so row numbers map to page indexes.
				list.Columns.Add("TabName", typeof(string));
				foreach (ColorTabPage page in _ColorTabPages) {
					list.Rows.Add(page.TabText);
				}

				int height;
				if (ColorTabPosition == NORSALIO.ColorTabPosition.Top) {
					// 100 pixels wide, right-aligned 2 pixels inside this control and opening
					// below the strip; height is 17 per row plus one header row and 2 pixels,
					// capped by space left in the parent. Example: 5 pages give (5 + 1) * 17 + 2 =
					// 104.
					_TabSelector.Bounds = new Rectangle(
						this.Right - 100 - 2,
						this.Top + _TabHeight,
						100,
						Math.Min(this.Parent.Height - this.Top, (list.Rows.Count + 1) * 17) + 2
					);
				} else {
					// Above a bottom strip, the list's bottom sits at the strip top, and the
					// height cap is the distance from the parent's top to the strip.
					height = Math.Min(this.Bottom - _TabHeight, (list.Rows.Count + 1) * 17);
					_TabSelector.Bounds = new Rectangle(
						this.Right - 100 - 2,
						this.Bottom - _TabHeight - height,
						100,
						height
					);
				}

				// Style is copied from ColorTabStyle between BeginInit and EndInit; the selected
				// row is set afterwards to match SelectedIndex.
				_TabSelector.BeginInit();
				_TabSelector.ColorTabList.Add(new ColorTabSelectorItem("Select Tab", new Rectangle(0, 0, 100, 17), "TabName"));

				_TabSelector.DataSource = list;
				_TabSelector.GradientStartColor = _TabStyle.GradientStartColor;
				_TabSelector.GradientEndColor = _TabStyle.GradientEndColor;
				_TabSelector.BackColor = _TabStyle.BackColor;
				_TabSelector.ForeColor = _TabStyle.ForeColor;
				_TabSelector.SelectionForeColor = _TabStyle.ForeColorSelected;
				_TabSelector.SelectionBackColor = _TabStyle.BackColorSelected;
				_TabSelector.SelectionBorderColor = _TabStyle.BorderColor;
				_TabSelector.BorderColor = _TabStyle.BorderColor;
				_TabSelector.HeaderForeColor = _TabStyle.ForeColor;
				_TabSelector.HeaderFont = _TabStyle.Font;
				_TabSelector.HeaderBackColor = _TabStyle.BackColor;
				_TabSelector.ShowGradient = _TabStyle.ShowGradient;
				_TabSelector.EndInit();
				_TabSelector.SelectedRow = this.SelectedIndex;

				// Parented to this control's parent so the list can extend beyond the tab
				// control's bounds, then brought to front.
				_TabSelector.Parent = this.Parent;
				_TabSelector.BringToFront();
				_TabSelector.Visible = true;

				_TabSelector.Focus();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Will scroll the tabs so the selected tab will be in view
		/// </summary>
		private void ScrollIntoView()
		{
			Rectangle r;
			int n;
			foreach (BoundingBox box in _BoundingBoxes) {
				if (box.Tag == this.SelectedTab) {
					r = box.Bounds;
					// Keeps a 30-pixel margin on the right. Example: Width 300 and a box ending at
					// 310 give n = 40, so the offset grows by 70.
					if (r.Right > this.Width - 30) {
						n = r.Right - (this.Width - 30);
						_TabOffset += n + 30;
						this.Invalidate();
					} else if (r.Left < 0) {
						// Scrolls back so the tab starts 30 pixels in, never below zero. Example:
						// offset 100 and a box at -20 give 100 - 50 = 50.
						_TabOffset += r.Left - 30;
						if (_TabOffset < 0)
							_TabOffset = 0;
						this.Invalidate();
					}
					break;
				}
			}
		}
	}
}
