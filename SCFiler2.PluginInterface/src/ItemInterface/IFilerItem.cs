/*
 * Common contract for filer items: the item kind, the path and name parts, display strings for
 * size and update date, and an existence flag with Refresh.
 */
namespace SCFiler2.ItemInterface
{
	using System;

	public interface IFilerItem
	{
		ItemType Type { get; }

		string Path { get; }
		string NameWithoutExtension { get; }
		string Name { get; }
		string FullName { get; }
		string Extension { get; }

		string SizeDisplayString { get; }
		string UpdateDateString { get; }

		bool Exists { get; }
		void Refresh();
	}
}
