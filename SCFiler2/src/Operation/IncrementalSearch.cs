/*
 * An action that turns on incremental search in the last focused file view. It refuses with a
 * temporary message when the current view is not a file view or the list has no items.
 */
using System;
using SCFiler2.ViewInterface;
using SCFiler2.ListViewControl;

namespace SCFiler2.Operation
{
	public class IncrementalSearch : Action
	{
		public override string DisplayString
		{
			get { return "インクリメンタルサーチ"; }
		}

		public override ActionType Type
		{
			get { return ActionType.View; }
		}

		public override void Execute()
		{
			if( ViewInterfaces.CurrentItemView.Type != ViewType.FileView )
			{
				SCFiler2System.ShowTempMessage( "ファイルビューにフォーカスがありません" );
				return;
			}
			FileView fileView = MainForm.Instance.GetLastFocusedFileView();
			if( fileView.Items.Count == 0 )
			{
				SCFiler2System.ShowTempMessage( "ビューにアイテムがないのでインクリメンタルサーチはOnになりません" );
				return;
			}
			fileView.AddSearchMode( ItemSearcher.SearchType.Incremental );
		}
	}
}
