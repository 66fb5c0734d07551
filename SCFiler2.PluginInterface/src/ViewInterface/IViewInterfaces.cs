/*
 * Gives plugins the panes, including the current, last-focused, other, left, right and history
 * views, plus a check-update call and three ways to show a message.
 */
namespace SCFiler2.ViewInterface
{
	using System.Collections.Generic;

	public interface IViewInterfaces
	{
		IItemView CurrentItemView { get; }

		IFileView LastFocusedFileView { get; }
		IFileView OtherOfLastFocusedFileView { get; }
		IFileView LeftFileView { get; }
		IFileView RightFileView { get; }
		List<IHistoryView> HistoryViews { get; }

		void CheckUpdateAllView();
		void PrintInStatusbar(string message);
		void PrintInMessageArea(string message);
		void ShowDialogbox(string message);
	}
}
