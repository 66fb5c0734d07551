/*
 * Pairs a display title with its target folder.
 */
namespace SCFiler2.ItemInterface
{
	public interface IJumpFolder
	{
		string Title { get; }
		IFolder Folder { get; }
	}
}
