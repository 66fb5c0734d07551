/*
 * History pane contract: an item view that also exposes its listed items.
 */
namespace SCFiler2.ViewInterface
{
	using System.Collections.Generic;
	using SCFiler2.ItemInterface;

	public interface IHistoryView : IItemView
	{
		List<IFilerItem> Items { get; }
	}
}
