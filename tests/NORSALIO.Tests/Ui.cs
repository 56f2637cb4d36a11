using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORSALIO.Tests
{
	/// <summary>
	/// Drives the controls as a user's mouse does: mouse buttons go in as window messages; the demo's
	/// private fields and the controls' protected click and focus handlers are reached by reflection.
	/// </summary>
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, Any).GetValue(o);
		}

		public static void Call(Control c, string handler, EventArgs e)
		{
			typeof(Control).GetMethod(handler, Any).Invoke(c, new object[] { e });
		}

		/// <summary>Sends the window message of a mouse button, so the framework's own press handling runs.</summary>
		static void Mouse(Control c, int msg, Point p)
		{
			Message m = Message.Create(c.Handle, msg, (IntPtr)1, (IntPtr)(p.Y << 16 | p.X));
			typeof(Control).GetMethod("WndProc", Any).Invoke(c, new object[] { m });
			Application.DoEvents();
		}

		public static void Press(Control c, Point p)
		{
			Mouse(c, 0x201, p);
		}

		public static void Release(Control c, Point p)
		{
			Mouse(c, 0x202, p);
		}

		public static void Click(Control c, Point p)
		{
			Press(c, p);
			Release(c, p);
		}

		public static Point Center(Rectangle r)
		{
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		public static T Shown<T>(T form) where T : Form
		{
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Runs the control's own OnPaint into a bitmap, as a paint message does.</summary>
		public static Bitmap Paint(Control c)
		{
			Bitmap b = new Bitmap(c.Width, c.Height);
			c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
			return b;
		}

		public static BoundingBox[] Boxes(ColorTab tab)
		{
			Paint(tab);
			return Get<BoundingBoxCollection>(tab, "_BoundingBoxes").Cast<BoundingBox>().ToArray();
		}

		public static BoundingBox Box(ColorTab tab, object tag)
		{
			return Boxes(tab).SingleOrDefault(b => tag.Equals(b.Tag));
		}
	}
}
