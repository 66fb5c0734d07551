/*
 * Folder contract that adds attributes and lists of child files and child folders to IFilerItem.
 */
namespace SCFiler2.ItemInterface
{
	using System.Collections.Generic;
	using System.IO;

	public interface IFolder : IFilerItem
	{
		FileAttributes Attributes { get; }

		List<IFile> GetFiles();
		List<IFolder> GetFolders();
	}
}
