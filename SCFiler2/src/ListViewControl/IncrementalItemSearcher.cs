using System;
using System.Windows.Forms;

namespace SCFiler2.ListViewControl
{
	/// <summary>
	/// インクリメンタルサーチ: each typed character lengthens the search text, and the first item
	/// from the focused one on (wrapping) whose name starts with it, ignoring case, is found. A
	/// character that finds nothing is dropped. Backspace shortens the text, Esc ends the mode,
	/// other keys go on to the key commands. The text is shown in the status bar.
	/// </summary>
	public class IncrementalItemSearcher : ItemSearcher
	{
		private VirtualListViewItem foundItem;
		protected string searchText = "";

		public IncrementalItemSearcher( ListViewController parentController, VirtualListView targetView )
			: base( parentController, targetView )
		{
		}

		public override SearchType Type
		{
			get { return SearchType.Incremental; }
		}

		protected virtual string Title
		{
			get { return "インクリメンタルサーチ"; }
		}

		public override VirtualListViewItem FoundItem
		{
			get { return foundItem; }
		}

		public override void Initialize()
		{
			SCFiler2System.ShowTempMessage( Title + ": 名前を入力してください（Escで終了）" );
		}

		public override void Terminate()
		{
			SCFiler2System.ShowTempMessage( Title + "終了" );
		}

		public override Result KeyDown( KeyEventArgs keyEvent )
		{
			if( keyEvent.Control || keyEvent.Alt )
			{
				return Result.NotHandled;
			}

			string text;
			Keys key = keyEvent.KeyCode;
			if( key == Keys.Escape )
			{
				return Result.ExitCurrentSearchMode;
			}
			else if( key == Keys.Back )
			{
				if( searchText.Length == 0 )
				{
					return Result.ItemNotFound;
				}
				text = searchText.Substring( 0, searchText.Length - 1 );
			}
			else if( key >= Keys.A && key <= Keys.Z )
			{
				string letter = key.ToString();
				text = searchText + ( keyEvent.Shift ? letter : letter.ToLower() );
			}
			else if( key >= Keys.D0 && key <= Keys.D9 && !keyEvent.Shift )
			{
				text = searchText + (char)( '0' + ( key - Keys.D0 ) );
			}
			else if( ( key == Keys.OemPeriod || key == Keys.OemMinus || key == Keys.Space ) && !keyEvent.Shift )
			{
				text = searchText + ( key == Keys.OemPeriod ? "." : key == Keys.OemMinus ? "-" : " " );
			}
			else
			{
				return Result.NotHandled;
			}

			if( text.Length == 0 )
			{
				searchText = text;
				SCFiler2System.ShowTempMessage( Title + ": " );
				return Result.ItemNotFound;
			}
			foundItem = Search( text );
			if( foundItem == null )
			{
				SCFiler2System.ShowTempMessage( Title + ": " + text + " は見つかりません" );
				return Result.ItemNotFound;
			}
			searchText = text;
			SCFiler2System.ShowTempMessage( Title + ": " + searchText );
			return Result.ItemFound;
		}

		protected virtual Predicate<string> GetMatcher( string text )
		{
			return delegate( string name ) { return name.StartsWith( text, StringComparison.OrdinalIgnoreCase ); };
		}

		private VirtualListViewItem Search( string text )
		{
			Predicate<string> isMatch = GetMatcher( text );
			int count = targetView.Items.Count;
			int start = targetView.FocusedItem != null ? targetView.FocusedItem.Index : 0;
			for( int i = 0; i < count; ++i )
			{
				VirtualListViewItem item = targetView.Items[ ( start + i ) % count ];
				if( isMatch( item.FilerItem.Name ) )
				{
					return item;
				}
			}
			return null;
		}
	}
}
