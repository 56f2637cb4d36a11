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
			e.Graphics.FillRectangle(new SolidBrush(list.BackColor), bounds);
			bounds.Inflate(-2, -1);

			e.Graphics.DrawString(row[dataMember].ToString(), list.Font, 
				new SolidBrush(Color.Black), bounds);
		}

		public virtual void OnPaintSelected(ColorTabSelector list, DataRow row, 
			PaintEventArgs e, Rectangle bounds)
		{
			e.Graphics.FillRectangle(new SolidBrush(list.SelectionBackColor), bounds);
			bounds.Inflate(-2, -1);

			e.Graphics.DrawString(row[dataMember].ToString(), list.Font, 
				new SolidBrush(list.SelectionForeColor), bounds);
		}
	}
}
