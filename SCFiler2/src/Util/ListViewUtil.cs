/*
 * Static helpers for paging in a VirtualListView. They find the first and last rows in the client
 * area and the row that becomes top or bottom after a page up or down. The paging helpers move
 * TopItem one row at a time and probe which row sits at the bottom edge, so they scroll the view
 * as a side effect.
 */
using System;

namespace SCFiler2.Util
{
	public class ListViewUtil
	{
		public static void SetFocusAndSelectFirstItem( SCFiler2.ListViewControl.VirtualListView targetListView )
		{
			if( targetListView.Items.Count == 0 )
			{
				return;
			}
			targetListView.Items[ 0 ].Focused = true;
			// Focus is set first, then the selection is cleared and item 0 selected, so only the
			// first row ends up selected.
			targetListView.SelectedItems.Clear();
			targetListView.Items[ 0 ].Selected = true;
			targetListView.Items[ 0 ].EnsureVisible();
			targetListView.Update();
		}

		public static SCFiler2.ListViewControl.VirtualListViewItem GetTopItemInClientArea( SCFiler2.ListViewControl.VirtualListView targetListView )
		{
			return targetListView.TopItem;
		}

		public static SCFiler2.ListViewControl.VirtualListViewItem GetBottomItemInClientArea( SCFiler2.ListViewControl.VirtualListView targetListView )
		{
			if( targetListView.Items.Count == 0 )
			{
				return null;
			}

			// Probes the bottom pixel line; with no row there the list ends above the edge, so its
			// last row is used instead.
			SCFiler2.ListViewControl.VirtualListViewItem bottomItem = targetListView.GetItemAt( 0, targetListView.ClientSize.Height - 1 );
			if( bottomItem == null )
			{
				bottomItem = targetListView.Items[ targetListView.Items.Count - 1 ];
			}
			else
			{
				// The row found at the edge is stepped back by one, e.g. row 20 gives row 19; a
				// found row of 0 or 1 is returned as is.
				if( bottomItem.Index > 1 )
				{
					bottomItem = targetListView.Items[ bottomItem.Index - 1 ];
				}
			}
			return bottomItem;
		}

		public static SCFiler2.ListViewControl.VirtualListViewItem GetTopItemWhenOnePageUp( SCFiler2.ListViewControl.VirtualListView targetListView )
		{
			SCFiler2.ListViewControl.VirtualListViewItem currentTopItem = targetListView.TopItem;
			// Scrolls up one row per step until the old top row reaches the bottom edge, then
			// returns the row now at the top. With ten full rows per page and the top at row 30,
			// it stops at top 21. Reaching row 0 stops early.
			for( int i = currentTopItem.Index; ; --i )
			{
				if( i == 0 )
				{
					return targetListView.Items[ 0 ];
				}
				if( targetListView.GetItemAt( 0, targetListView.ClientSize.Height - 1 ) == currentTopItem )
				{
					return targetListView.Items[ i ];
				}
				targetListView.TopItem = targetListView.Items[ i - 1 ];
			}
		}

		public static SCFiler2.ListViewControl.VirtualListViewItem GetBottomItemWhenOnePageDown( SCFiler2.ListViewControl.VirtualListView targetListView )
		{
			SCFiler2.ListViewControl.VirtualListViewItem currentBottomItem = GetBottomItemInClientArea( targetListView );
			int i = targetListView.TopItem.Index;
			// Scrolls down a row at a time until the old bottom row becomes the top or the last
			// row comes into view, then returns the new bottom row, or the last row once i reaches
			// it.
			while( targetListView.TopItem != currentBottomItem && GetBottomItemInClientArea( targetListView ).Index < targetListView.Items.Count - 1 )
			{
				++i;
				targetListView.TopItem = targetListView.Items[ i ];
				if( i == targetListView.Items.Count - 1 )
				{
					return targetListView.Items[ i ];
				}
			}
			return GetBottomItemInClientArea( targetListView );
		}
	}
}
