using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SCFiler2.ListViewControl
{
	/// <summary>
	/// Handles a FileView's keys for one select mode: before the key commands, and again after them
	/// if none took the key. The searchers of the search modes live in allItemSearcher.
	/// </summary>
	public abstract class ListViewController
	{
		public enum Result
		{
			EventHandled,				// キーを処理した
			EventNotHandled,			// 次の処理へ回す
			ExitCurrentController,		// 通常の選択モードへ戻る
			DelegateToOriginalControl	// リストビュー本来の処理に任せる
		}

		protected FileView parentView;
		protected VirtualListView targetListView;
		protected Dictionary<ItemSearcher.SearchType, ItemSearcher> allItemSearcher = new Dictionary<ItemSearcher.SearchType, ItemSearcher>();

		protected ListViewController( FileView parentView, VirtualListView targetListView )
		{
			this.parentView = parentView;
			this.targetListView = targetListView;
		}

		public abstract void Initialize();
		public abstract void Terminate();
		public abstract SCFiler2.ViewInterface.SelectMode Type { get; }
		public abstract Result KeyProcessingBeforeKeyCommand( KeyEventArgs keyEvent );
		public abstract Result KeyProcessingAfterKeyCommand( KeyEventArgs keyEvent );

		/// <summary>
		/// Starts the Incremental or Migemo search mode. Starting it again restarts it.
		/// </summary>
		public void AddSearchMode( ItemSearcher.SearchType type )
		{
			ItemSearcher searcher;
			switch( type )
			{
				case ItemSearcher.SearchType.Incremental:
					searcher = new IncrementalItemSearcher( this, targetListView );
					break;
				case ItemSearcher.SearchType.Migemo:
					searcher = new MigemoItemSearcher( this, targetListView );
					break;
				default:
					return;
			}
			if( allItemSearcher.ContainsKey( type ) )
			{
				allItemSearcher[ type ].Terminate();
			}
			allItemSearcher[ type ] = searcher;
			searcher.Initialize();
		}

		public void RemoveSearchMode( ItemSearcher.SearchType type )
		{
			allItemSearcher.Remove( type );
		}

		/// <summary>
		/// Leaving the pane ends the search modes.
		/// </summary>
		public void LostFocus()
		{
			foreach( ItemSearcher.SearchType type in new ItemSearcher.SearchType[] { ItemSearcher.SearchType.Incremental, ItemSearcher.SearchType.Migemo } )
			{
				if( allItemSearcher.ContainsKey( type ) )
				{
					allItemSearcher[ type ].Terminate();
					RemoveSearchMode( type );
				}
			}
		}

		/// <summary>
		/// Focuses the item and makes it the only selected one.
		/// </summary>
		protected void SimpleMove( VirtualListViewItem item )
		{
			targetListView.SelectedItems.Clear();
			item.Focused = true;
			item.Selected = true;
			item.EnsureVisible();
		}
	}
}
