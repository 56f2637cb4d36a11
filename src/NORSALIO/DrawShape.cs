/*
 * Static GDI+ helpers that fill simple shapes with a solid colour. Diamond, Square and Circle take
 * a rectangle, find its centre and pass it with the rectangle's size to their AtPoint
 * counterparts. Those lay the shape out around the centre and outline it when showBorder is set.
 * Triangle and Arrow build a borderless polygon inside a rectangle, shaped by a
 * TriangleDrawDirection. Each brush and pen is disposed right after use.
 */
using System.Drawing ;  
using System.Drawing.Design ;  
using System.Drawing.Drawing2D ;  
using System.Drawing.Imaging ;
using System.Windows.Forms ;

namespace NORSALIO
{
	internal static class DrawShape
	{
		//Diamond
		internal static void Diamond(Graphics g, Rectangle rct, Color color, bool showBorder, Color borderColor)
		{
			// The centre uses integer halving: x 10 with width 5 gives xc = 10 + 2 = 12.
			int xc = rct.Left + (rct.Right - rct.Left)/2;
			int yc = rct.Top + (rct.Bottom - rct.Top)/2;
			DiamondAtPoint(g, new Point(xc, yc), new Size(rct.Width, rct.Height), color, showBorder, borderColor);
		}

		internal static void DiamondAtPoint(Graphics g, Point point, Size size, Color color, bool showBorder, Color borderColor)
		{
			// Left and top subtract the truncated half, while right and bottom add the full size.
			// A width of 5 centred at 12 therefore spans 10 to 15, one pixel more on the right.
			int top = point.Y - size.Height / 2;
			int left = point.X - size.Width / 2;
			int right = left + size.Width;
			int bottom = top + size.Height;
			Point[] points = new Point[4];
			// The four vertices are the midpoints of the edges of the box around the centre.
			points[0] = new Point(point.X, top);
			points[1] = new Point(right, point.Y);
			points[2] = new Point(point.X, bottom);
			points[3] = new Point(left, point.Y);
			using (SolidBrush brush = new SolidBrush(color))
				g.FillPolygon(brush, points);

			// The outline is drawn after the fill, so it sits over the fill's edge.
			if (showBorder)
				using (Pen pen = new Pen(borderColor))
					g.DrawPolygon(pen, points);
		}

		//Triangle
		internal static void TriangleAtPoint(Graphics g, Point point, Size size, Color color, bool showBorder, Color borderColor)
		{
			int top = point.Y - size.Height / 2;
			int left = point.X - size.Width / 2;
			int right = left + size.Width;
			int bottom = top + size.Height;
			Point[] points = new Point[3];
			// The apex is at the top centre and the base runs along the bottom.
			points[0] = new Point(point.X, top);
			points[1] = new Point(left, bottom);
			points[2] = new Point(right, bottom);
			using (SolidBrush brush = new SolidBrush(color))
				g.FillPolygon(brush, points);

			if (showBorder)
				using (Pen pen = new Pen(borderColor))
					g.DrawPolygon(pen, points);
		}

		//Square
		internal static void Square(Graphics g, Rectangle rct, Color color, bool showBorder, Color borderColor)
		{
			int xc = rct.Left + (rct.Right - rct.Left)/2;
			int yc = rct.Top + (rct.Bottom - rct.Top)/2;
			SquareAtPoint(g, new Point(xc, yc), new Size(rct.Width, rct.Height), color, showBorder, borderColor);
		}

		internal static void SquareAtPoint(Graphics g, Point point, Size size, Color color, bool showBorder, Color borderColor)
		{
			// Width and height are used as given, so unequal sizes draw a rectangle rather than a
			// square.
			Rectangle rct = new Rectangle(point.X - size.Width / 2, point.Y - size.Height / 2, size.Width, size.Height);
			using (SolidBrush brush = new SolidBrush(color))
				g.FillRectangle(brush, rct);

			if (showBorder)
				using (Pen pen = new Pen(borderColor))
					g.DrawRectangle(pen, rct);
		}

		//Circle
		internal static void Circle(Graphics g, Rectangle rct, Color color, bool showBorder, Color borderColor)
		{
			int xc = rct.Left + (rct.Right - rct.Left) / 2;
			int yc = rct.Top + (rct.Bottom - rct.Top) / 2;
			CircleAtPoint(g, new Point(xc, yc), new Size(rct.Width, rct.Height), color, showBorder, borderColor);
		}

		internal static void CircleAtPoint(Graphics g, Point point, Size size, Color color, bool showBorder, Color borderColor)
		{
			// The ellipse is inscribed in the box, so unequal sizes give an oval.
			Rectangle rct = new Rectangle(point.X - size.Width / 2, point.Y - size.Height / 2, size.Width, size.Height);
			using (SolidBrush brush = new SolidBrush(color))
				g.FillEllipse(brush, rct);

			if (showBorder)
				using (Pen pen = new Pen(borderColor))
					g.DrawEllipse(pen, rct);
		}


		internal static void Triangle(Graphics graphicsObject, Rectangle rectangle, Color color, TriangleDrawDirection drawDirection)
		{
			Point[] trianglePoints = new Point[3];

			switch (drawDirection)
			{
				// For LEFT the base lies on the left edge and the apex is the middle of the right
				// edge; RIGHT mirrors this.
				case TriangleDrawDirection.LEFT:
					trianglePoints[0] = new Point(rectangle.X, rectangle.Y);
					trianglePoints[1] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 2);
					trianglePoints[2] = new Point(rectangle.X, rectangle.Y + rectangle.Height);
					break;
			
				case TriangleDrawDirection.RIGHT:
					trianglePoints[0] = new Point(rectangle.X + rectangle.Width, rectangle.Y);
					trianglePoints[1] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					trianglePoints[2] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
					break;

				// UP puts the apex at the top centre with the base on the bottom edge; DOWN puts
				// the base on the top edge and the apex at the bottom centre.
				case TriangleDrawDirection.UP:
					trianglePoints[0] = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y);
					trianglePoints[1] = new Point(rectangle.X, rectangle.Y + rectangle.Height);
					trianglePoints[2] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);	
					break;
				case TriangleDrawDirection.DOWN:
					trianglePoints[0] = new Point(rectangle.X + rectangle.Width , rectangle.Y);
					trianglePoints[1] = new Point(rectangle.X, rectangle.Y);
					trianglePoints[2] = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height);
					break;

			}
			using (SolidBrush brush = new SolidBrush(color))
				graphicsObject.FillPolygon(brush, trianglePoints );
				
		}


		internal static void Arrow(Graphics graphicsObject, Rectangle rectangle, Color color, TriangleDrawDirection drawDirection)
		{
			// Only RIGHT and DOWN assign points; for LEFT or UP all eight stay at (0,0).
			Point[] arrowPoints = new Point[8];

			switch (drawDirection)
			{
				case TriangleDrawDirection.RIGHT:
					// Traces an arrow whose head tip is at the left middle. In a 30×30 box at the
					// origin this gives (0,15), (10,0), (10,10), (30,10), (30,20), (10,20),
					// (10,30), then (0,15) again to close it.
					arrowPoints[0] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					arrowPoints[1] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y);
					arrowPoints[2] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height / 3);
					arrowPoints[3] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 3);
					// The division runs before the multiplication: a height of 10 gives 10/3*2 =
					// 6, not 7.
					arrowPoints[4] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[5] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[6] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height);
					arrowPoints[7] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					break;
	
				case TriangleDrawDirection.DOWN:
					// The shaft sits between the width thirds and the head tip is at the bottom
					// centre. In a 30×30 box this gives (10,0), (20,0), (20,20), (30,20), (15,30),
					// (0,20), (10,20), then (10,0) to close.
					arrowPoints[0] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y);
					arrowPoints[1] = new Point(rectangle.X + rectangle.Width / 3 * 2, rectangle.Y);
					arrowPoints[2] = new Point(rectangle.X + rectangle.Width / 3 * 2, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[3] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[4] = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height);
					arrowPoints[5] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[6] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[7] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y);
					break;
			}
			using (SolidBrush brush = new SolidBrush(color))
				graphicsObject.FillPolygon(brush, arrowPoints);	
		}
	}
}
