/*
 * Pairs any tag object with a rectangle; ColorTab records one per painted tab and one for its
 * selector button, then hit-tests them to learn what was clicked.
 */
namespace NORSALIO
{
	using System.Collections;
	using System.Drawing;

	/// <summary>
	/// Stores bounding coordinates and relates it to an object
	/// </summary>
	public class BoundingBox : CollectionBase
	{
		private object _Tag;
		private Rectangle _Bounds;

		/// <summary>
		/// Tag stays null, which ColorTab.HandleClick treats as no target.
		/// </summary>
		public BoundingBox()
		{
		}

		public BoundingBox(object tag, Rectangle bounds)
		{
			_Tag = tag;
			_Bounds = bounds;
		}

		public BoundingBox(object tag, int x, int y, int width, int height)
		{
			_Tag = tag;
			_Bounds = new Rectangle(x, y, width, height);
		}

		public virtual object Tag {
			get { return _Tag; }
			set { _Tag = value; }
		}

		public virtual Rectangle Bounds {
			get { return _Bounds; }
			set { _Bounds = value; }
		}
	}
}
