/*
 * Turns on Migemo search mode in the last focused file view. It does nothing when Migemo is
 * disabled, and shows a message instead when focus is not on a file view or the view has no items.
 */
using System;
using SCFiler2.ViewInterface;
using SCFiler2.UtilityInterface;
using SCFiler2.ListViewControl;

namespace SCFiler2.Operation
{
	public class MigemoSearch : Action
	{
		public override string DisplayString
		{
			get { return "Migemoサーチ"; }
		}

		public override SCFiler2.Operation.Action.ActionType Type
		{
			get { return ActionType.View; }
		}

		public override void Execute()
		{
			if (!MigemoImpl.Instance.Enabled) return;

			if (ViewInterfaces.CurrentItemView.Type != ViewType.FileView)
			{
				SCFiler2System.ShowTempMessage("ファイルビューにフォーカスがありません");
				return;
			}

			// The type check uses CurrentItemView, but the search mode is added to MainForm's last
			// focused file view.
			FileView fileView = MainForm.Instance.GetLastFocusedFileView();
			if (fileView.Items.Count == 0)
			{
				SCFiler2System.ShowTempMessage("ビューにアイテムがないため、MigemoはOnになりません");
				return;
			}

			fileView.AddSearchMode(ItemSearcher.SearchType.Migemo);
		}
	}
}
