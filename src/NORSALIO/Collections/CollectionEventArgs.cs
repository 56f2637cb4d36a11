/*
 * Carries an item and its index for collection events; the two-argument constructor rejects a null
 * item with ArgumentNullException.
 */
using System;
namespace NORSALIO.Collections
{
	public class CollectionEventArgs : EventArgs
	{
		public object Item;
		public int Index;

		public CollectionEventArgs()
		{
			Item = null;
			Index = 0;
		}

		public CollectionEventArgs(object item, int index)
		{
			Item = null;
			Index = 0;

			if (item==null)
				throw new ArgumentNullException("item");

			this.Index = index;
			this.Item = item;
		}
	}
}
