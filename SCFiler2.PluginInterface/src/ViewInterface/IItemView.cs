/*
 * Operations shared by file and history panes: the ViewType tag, the selected items, refreshing,
 * and focus and selection control.
 */
namespace SCFiler2.ViewInterface
{
	using System;
	using System.Collections.Generic;
	using SCFiler2.ItemInterface;

	public enum ViewType
	{
		FileView, HistoryView
	}

	public interface IItemView
	{
		ViewType Type { get; }

		List<IFilerItem> SelectedFilerItems { get; }

		void UpdateView();
		/// <summary>
		/// The flag says whether selection and focus are kept across the refresh.
		/// </summary>
		void UpdateView(bool isKeepSelectingAndFocus);

		void SetFocus(IFilerItem target);
		void SetSelection(IFilerItem target, bool isSelected);
		void ClearSelection();
		void SelectAll();

		void Focus();
	}
}
