/*
 * Signature for handlers that receive a CollectionEventArgs from a sender.
 */
namespace NORSALIO.Collections
{
	public delegate void CollectionEventHandler(object sender, CollectionEventArgs e);
}
