/*
 * Holds BoundingBox items in a CollectionBase list and finds the box that covers a given point.
 */
using System;
using System.Collections;
using System.Drawing;

namespace NORSALIO
{
	public class BoundingBoxCollection : CollectionBase
	{
		public BoundingBoxCollection()
		{
		}

		public virtual BoundingBox this[int index]
		{
			get {return List[index] as BoundingBox;}
		}

		public virtual int Add(BoundingBox boundingBox)
		{
			return List.Add(boundingBox);
		}

		public virtual BoundingBox HitTest(Point p)
		{
			return HitTest(p.X, p.Y);
		}

		/// <summary>
		/// Scans from the last added item backwards, so where boxes overlap the latest one wins.
		/// Returns null when no box contains the point.
		/// </summary>
		public virtual BoundingBox HitTest(int x, int y)
		{
			for (int index = Count -1 ; index >= 0; index--)
			{
				BoundingBox box = this[index];
				if (box.Bounds.Contains(x, y))
					return box;
			}
			return null;
		}
	}
}
