/*
 * Factory contract that turns a full name into a folder or file item.
 */
namespace SCFiler2.ItemInterface
{
	public interface IItemInterfaces
	{
		IFolder CreateFolder(string fullname);
		IFile CreateFile(string fullname);
	}
}
