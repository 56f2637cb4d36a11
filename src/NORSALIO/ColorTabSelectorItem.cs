/*
 * Describes one column of a ColorTabSelector: its header text, a rectangle whose position places
 * the cells and whose bottom sets the row height, and the DataRow column whose value it shows.
 * OnPaint and OnPaintSelected fill the given cell and draw that value as text; they differ only in
 * colours.
 */
using System .Data ;
using System.Drawing;
using System.Windows.Forms;

namespace NORSALIO
{
	public class ColorTabSelectorItem
	{
		public ColorTabSelectorItem()
		{
		}

		public ColorTabSelectorItem(string headerText, Rectangle bounds, string dataMember)
		{
			this.HeaderText = headerText;
			this.Bounds = bounds;
			this.DataMember = dataMember;
		}

		#region Properties
		private Rectangle bounds;
		public virtual System.Drawing.Rectangle Bounds
		{
			get {return bounds;}
			set {bounds = value;}
		}

		private string headerText;
		public virtual string HeaderText
		{
			get {return headerText;}
			set {headerText = value;}
		}
		private string dataMember;

		public virtual string DataMember
		{
			get {return dataMember;}
			set {dataMember = value;}
		}
		#endregion

		public virtual void OnPaint(ColorTabSelector list, DataRow row, 
			PaintEventArgs e, Rectangle bounds)
		{
			using (SolidBrush brush = new SolidBrush(list.BackColor))
				e.Graphics.FillRectangle(brush, bounds);
			// Insets the text 2 pixels at the sides and 1 at top and bottom; bounds is a struct
			// copy, so the caller's rectangle is unchanged.
			bounds.Inflate(-2, -1);

			using (SolidBrush brush = new SolidBrush(Color.Black))
				e.Graphics.DrawString(row[dataMember].ToString(), list.Font, 
					brush, bounds);
		}

		public virtual void OnPaintSelected(ColorTabSelector list, DataRow row, 
			PaintEventArgs e, Rectangle bounds)
		{
			using (SolidBrush brush = new SolidBrush(list.SelectionBackColor))
				e.Graphics.FillRectangle(brush, bounds);
			bounds.Inflate(-2, -1);

			using (SolidBrush brush = new SolidBrush(list.SelectionForeColor))
				e.Graphics.DrawString(row[dataMember].ToString(), list.Font, 
					brush, bounds);
		}
	}
}
