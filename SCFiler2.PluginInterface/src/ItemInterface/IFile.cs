/*
 * File item contract that adds attributes and an Execute action to IFilerItem.
 */
namespace SCFiler2.ItemInterface
{
	using System.IO;

	public interface IFile : IFilerItem
	{
		FileAttributes Attributes { get; }
		void Execute();
	}
}
