/*
 * Owner-draws a scrollable table of DataTable rows under a header strip and lets the user pick a
 * row by clicking. The header strip is built from the ColorTabSelectorItem objects in
 * ColorTabList. Columns are added between BeginInit and EndInit; EndInit derives the row height
 * from the lowest column bottom, then sizes the scrollbar and repaints. OnPaint draws the header
 * cells, then the rows starting at the scrollbar's value, and each column paints its own cell
 * through OnPaint or OnPaintSelected. HitTest maps a mouse y coordinate back to a row index using
 * the same offsets as OnPaintRows.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NORSALIO
{
	public class ColorTabSelector : Control
	{
		//border color
		private Color _BorderColor;

		//row height
		private int _RowHeight;

		//initialization state
		private bool _IsInit;

		//tab data source
		private DataTable _DataSource;

		//colum list
		private IList _ColorTabList;

		//scrollbar
		private VScrollBar _ScrollBar;

		private Font _HeaderFont = new Font("Tahoma", 9, FontStyle.Regular);
		private Color _HeaderBackColor = Color.Black;
		private Color _HeaderForeColor = SystemColors.Control;
		private Color _SelectionBackColor = SystemColors.Highlight;
		private Color _SelectionForeColor = SystemColors.HighlightText;
		private Color _SelectionBorderColor = SystemColors.HighlightText;
		private Color _RowSeparatorColor = Color.WhiteSmoke;
		private Color _GradientStartColor = Color.SteelBlue;
		private Color _GradientEndColor = Color.WhiteSmoke;
		private bool _ShowGradient = true;
		/// <summary>
		/// Index into DataSource.Rows, not into the visible rows; -1 means no selection.
		/// </summary>
		private int _SelectedRow;

		public ColorTabSelector()
		{
			_ScrollBar = new VScrollBar();
			_ScrollBar.ValueChanged += new EventHandler(scrollBar_ValueChanged);

			Controls.Add(_ScrollBar);
			_ColorTabList = new ArrayList();
		}

		#region Properties
		public virtual System.Drawing.Color BorderColor
		{
			get {return _BorderColor;}
			set {_BorderColor = value;}
		}

		/// <summary>
		/// The value is stored as given and repainted at once; a value matching no row highlights
		/// nothing.
		/// </summary>
		public virtual int SelectedRow
		{
			get {return _SelectedRow;}
			set 
			{
				_SelectedRow = value;
				Refresh();
			}
		}

		public virtual IList ColorTabList
		{
			get {return _ColorTabList;}
		}

		public virtual DataTable DataSource
		{
			get {return _DataSource;}
			set
			{
				_DataSource = value;
				//clear the selectedrow
				_SelectedRow = -1;
				// The selection is reset to none before the scrollbar is resized for the new rows.
				OnDataSourceChanged();
			}
		}

		/// <summary>
		/// The scrollbar's value is the first data row drawn under the header.
		/// </summary>
		public virtual int TopRowIndex
		{
			get {return _ScrollBar.Value;}
			set
			{
				_ScrollBar.Value = value;
				Refresh();
			}
		}

		public virtual int RowCount
		{
			get
			{
				if (DataSource != null)
					return DataSource.Rows.Count;
				else
					return 0;
			}
		}

		public virtual System.Drawing.Font HeaderFont
		{
			get {return _HeaderFont;}
			set {_HeaderFont = value;}
		}

		public virtual System.Drawing.Color HeaderBackColor
		{
			get {return _HeaderBackColor;}
			set {_HeaderBackColor = value;}
		}

		public virtual System.Drawing.Color HeaderForeColor
		{
			get {return _HeaderForeColor;}
			set {_HeaderForeColor = value;}
		}

		public virtual System.Drawing.Color SelectionBackColor
		{
			get {return _SelectionBackColor;}
			set {_SelectionBackColor = value;}
		}

		public virtual System.Drawing.Color SelectionForeColor
		{
			get {return _SelectionForeColor;}
			set {_SelectionForeColor = value;}
		}

		public virtual System.Drawing.Color SelectionBorderColor
		{
			get {return _SelectionBorderColor;}
			set {_SelectionBorderColor = value;}
		}

		public virtual System.Drawing.Color RowSeparatorColor
		{
			get {return _RowSeparatorColor;}
			set {_RowSeparatorColor = value;}
		}

		public virtual System.Drawing.Color GradientStartColor
		{
			get {return _GradientStartColor;}
			set {_GradientStartColor = value;}
		}

		public virtual System.Drawing.Color GradientEndColor
		{
			get {return _GradientEndColor;}
			set {_GradientEndColor = value;}
		}

		public virtual bool ShowGradient
		{
			get {return _ShowGradient;}
			set {_ShowGradient = value;}
		}

		#endregion

		#region Private Properties
		/// <summary>
		/// Fixed 1-pixel border that shifts cells inside the outline.
		/// </summary>
		private int BorderSize
		{
			get {return 1;}
		}
		#endregion

		#region Protected Methods
		protected virtual void OnDataSourceChanged()
		{
			if (DataSource == null)
				return;

			_ScrollBar.Value = 0;

			// Hides the scrollbar when the header plus all rows fit: 10 rows of 20 pixels need
			// (10+1)*20 = 220, which fits a 220-pixel-tall control. Before EndInit has set a row
			// height the product is 0, so the bar stays hidden.
			if ((DataSource.Rows.Count + 1) * _RowHeight <= this.Height)
				_ScrollBar.Visible = false;
			else
			{
				_ScrollBar.Visible = true;

				// With LargeChange 1 and Maximum RowCount-1, the highest reachable value is
				// RowCount-1, so any row can be scrolled to the top.
				_ScrollBar.LargeChange = 1;
				_ScrollBar.Maximum = RowCount - 1;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Suppresses Refresh and empties ColorTabList so columns can be re-added; EndInit must
		/// follow.
		/// </summary>
		public virtual void BeginInit()
		{
			_IsInit = true;
			this.ColorTabList.Clear();
		}

		public virtual void EndInit()
		{
			_RowHeight = 0;
			foreach (ColorTabSelectorItem column in _ColorTabList)
			{
				Rectangle rect = column.Bounds;
				// The row height is the largest column Bottom: columns ending at y 18 and y 22
				// give 22. With no columns it stays 0.
				_RowHeight = Math.Max(_RowHeight, rect.Bottom);
			}

			_IsInit = false;
			OnDataSourceChanged();
			Refresh();
		}

		public override void Refresh()
		{
			// Repaint requests are dropped while columns are being set up.
			if (_IsInit)
				return;
			else
				this.Invalidate();
		}
		#endregion

		#region Event Handling 
		/// <summary>
		/// Left empty so the background is not erased before OnPaint draws.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (DataSource == null)
				e.Graphics.Clear(Color.White);
			else
			{
				this.OnPaintColumns(e);
				this.OnPaintRows(e);
			}
			// The border is drawn last, over header and rows; Width-1 and Height-1 keep the pen's
			// right and bottom lines inside the control.
			using (Pen pen = new Pen(_BorderColor))
				e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
		}

		protected virtual void OnPaintColumns(PaintEventArgs e)
		{
			foreach (ColorTabSelectorItem column in _ColorTabList)
			{
				// Each header cell is its column Bounds grown by one pixel in height. It is filled
				// with the gradient or with HeaderBackColor, then gets centred text and an
				// outline.
				Rectangle rect = column.Bounds;
				rect.Height += 1;

				if (_ShowGradient)
					Gradient.FillRectangle(e.Graphics, rect, this._GradientStartColor, this._GradientEndColor, 1);
				else
					using (SolidBrush brush = new SolidBrush(this._HeaderBackColor))
						e.Graphics.FillRectangle(brush, rect);

				using (SolidBrush brush = new SolidBrush(this.HeaderForeColor))
					StringTools.DrawCenteredText(column.HeaderText, brush, 
						this.HeaderFont, e.Graphics, rect);

				using (Pen pen = new Pen(_BorderColor))
					e.Graphics.DrawRectangle(pen, rect);
			}
		}

		protected virtual void OnPaintRows(PaintEventArgs e)
		{
			// The first row starts just below the header: with a row height of 20 yOffset is 21,
			// and a cell is shifted one more pixel, so a column at Bounds.Y 0 lands at y 22.
			int yOffset = this._RowHeight + this.BorderSize;
			for (int rowIndex = this.TopRowIndex; rowIndex < this.RowCount; rowIndex++)
			{
				DataRow row = this.DataSource.Rows[rowIndex] ;

				foreach (ColorTabSelectorItem column in _ColorTabList)
				{
					Rectangle rect = column.Bounds;
					rect.Offset(BorderSize, yOffset + BorderSize);
					if (rowIndex == SelectedRow)
						column.OnPaintSelected(this, row, e, rect);
					else
						column.OnPaint(this, row, e, rect);
				}

				//draw row separator or selection border
				if (rowIndex == this.SelectedRow)
				{
					Rectangle selectedRowRect ;
					// While the scrollbar shows, the selection outline stops short of it by two
					// border pixels.
					if (this._ScrollBar.Visible)
					{
						selectedRowRect = new Rectangle(0, yOffset, this.Width - this._ScrollBar.Width, this._RowHeight);
						selectedRowRect.Width -= this.BorderSize * 2;
					}
					else
						selectedRowRect = new Rectangle(0, yOffset, this.Width, this._RowHeight);

					using (Pen pen = new Pen(this.SelectionBorderColor))
						e.Graphics.DrawRectangle(pen, selectedRowRect);
				}
				else
					using (SolidBrush brush = new SolidBrush(this._RowSeparatorColor))
						e.Graphics.FillRectangle(brush, 0, yOffset + this._RowHeight - 1, 
							this.Width, 1);

				//update counters
				yOffset += this._RowHeight;
				// Stops once the next row would start past the inner bottom edge. With Height 100
				// and 20-pixel rows, yOffset goes 21, 41, 61, 81, then 101 > 99, so four rows are
				// drawn and the empty-space fill is skipped.
				if (yOffset > this.Height - this.BorderSize)
					return;
			}

			//fill in empty space (caused by uneven row divisions)
			using (SolidBrush brush = new SolidBrush(SystemColors.ControlDark))
				e.Graphics.FillRectangle(brush, new Rectangle(
					0, yOffset, Width, Height - yOffset));
		}
		#endregion

		private void scrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			this.Refresh();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Pins the scrollbar to the right edge at full height, then recomputes whether rows
			// fit, since that depends on Height.
			this._ScrollBar.Bounds = new Rectangle(this.Width - this._ScrollBar.Width , 0, this._ScrollBar.Width ,this.Height );
			OnDataSourceChanged();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// A click on the header or below the last row yields -1 and clears the selection.
			SelectedRow = HitTest(e.Y);
		}

		public virtual int HitTest(int yPixel)
		{
			// Points in the header strip (y up to the row height) match no row.
			if (yPixel <=_RowHeight)
				return -1;

			int yOffset = this._RowHeight + this.BorderSize;

			for (int rowIndex = this.TopRowIndex; rowIndex < this.RowCount; rowIndex++)
			{
				// With a row height of 20 and TopRowIndex 5, y 30 lies in 21..41 and returns 5.
				// Both ends are inclusive, so a boundary pixel goes to the upper row.
				if (yPixel >= yOffset && yPixel <= yOffset + this._RowHeight)
					return rowIndex;

				//update counters
				yOffset += this._RowHeight;
				if (yOffset > this.Height - this.BorderSize)
					break;
			}
		
			return -1;
		}
	}
}
