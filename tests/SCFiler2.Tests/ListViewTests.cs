/*
 * Tests the virtual list wrapper over a Windows Forms ListView in virtual mode and the keyboard
 * controllers that drive it: list size, selection and focus, column sorting, letter, incremental
 * and Migemo search, easy-select, and pane snapshots on a main form. The constructor shows a form
 * holding the ListView, wraps the ListView in a VirtualListView and fills it with four real
 * folders, sorted by name to apple, avocado, banana, cherry. The ListView fetches each row through
 * RetrieveVirtualItem, which reads the wrapper's Items. Dispose closes the form and deletes the
 * folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SCFiler2.FileSystem;
using SCFiler2.ListViewControl;
using SCFiler2.UtilityInterface;
using Xunit;

namespace SCFiler2.Tests
{
	[Collection( "UI" )]
	public class ListViewTests : IDisposable
	{
		private string dir = Path.Combine( Path.GetTempPath(), "lvtest" + Guid.NewGuid().ToString( "N" ) );
		private Form form = new Form();
		private ListView listView = new ListView();
		private VirtualListView view;

		public ListViewTests()
		{
			listView.VirtualMode = true;
			listView.View = View.Details;
			listView.Columns.Add( "名前" );
			// The lambda reads view when a row is requested, by which time the constructor has set
			// it.
			listView.RetrieveVirtualItem += ( s, e ) => e.Item = view.Items[ e.ItemIndex ].Item;
			listView.Dock = DockStyle.Fill;
			form.Controls.Add( listView );
			form.Show();
			view = new VirtualListView( listView );
			foreach( string name in new[] { "cherry", "apple", "banana", "avocado" } )
			{
				view.Items.Add( new VirtualListViewItem( new Folder( Directory.CreateDirectory( Path.Combine( dir, name ) ).FullName ) ) );
			}
			// This sort puts the items in the apple, avocado, banana, cherry order that the tests
			// below start from.
			view.Sort();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete( dir, true );
		}

		private string Names()
		{
			return string.Join( ",", view.Items.Select( i => i.Text ) );
		}

		[Fact]
		public void VirtualSizeFollowsAddAndClear()
		{
			Assert.Equal( 4, listView.VirtualListSize );
			view.Items[ 3 ].Focused = true;
			view.Items[ 3 ].Selected = true;
			// Clear must also drop the focused and selected items, not only shrink the list size
			// to 0.
			view.Clear();
			Assert.Equal( 0, listView.VirtualListSize );
			Assert.Null( view.FocusedItem );
			Assert.Equal( 0, view.SelectedItems.Count );
			view.Items.Add( new VirtualListViewItem( new Folder( dir ) ) );
			Assert.Equal( 1, listView.VirtualListSize );
			// Indexes start again from 0 after Clear.
			Assert.Equal( 0, view.Items[ 0 ].Index );
			Assert.Equal( listView.SmallImageList.Images.Count - 1, view.Items[ 0 ].SmallImageIndex );
		}

		[Fact]
		public void SelectionAndFocusGoThroughIndicesAndKeepIdentity()
		{
			VirtualListViewItem banana = view.Items[ 2 ];
			banana.Selected = true;
			view.Items[ 0 ].Selected = true;
			banana.Focused = true;
			// The ListView holds the selection as indices in row order, not in the order the items
			// were selected: apple (0) comes before banana (2).
			Assert.Equal( new[] { 0, 2 }, listView.SelectedIndices.Cast<int>().ToArray() );
			// SelectedItems follows row order too, so banana, selected first, is entry 1, and it
			// is the same object as Items[2].
			Assert.Same( banana, view.SelectedItems[ 1 ] );
			Assert.Same( banana, view.FocusedItem );
			Assert.Equal( 2, listView.FocusedItem.Index );
			Assert.Equal( new[] { "apple", "banana" }, view.SelectedItems.FilerItems.Select( i => i.Name ).ToArray() );
			banana.Selected = false;
			Assert.Same( view.Items[ 0 ], view.SelectedItems.Single() );
			// Setting FocusedItem to null also clears the Focused flag on the item that had focus.
			view.FocusedItem = null;
			Assert.Null( view.FocusedItem );
			Assert.False( banana.Focused );
			view.SelectedItems.Clear();
			Assert.Equal( 0, view.SelectedItems.Count );
		}

		[Fact]
		public void SortOrdersByColumnFlipsOnSameColumnAndKeepsSelection()
		{
			Assert.Equal( "apple,avocado,banana,cherry", Names() );
			VirtualListViewItem banana = view.Items[ 2 ];
			banana.Selected = true;
			banana.Focused = true;
			// Sorting again on the column that is already sorted flips the order, here to
			// descending.
			view.Sort( FileView.ColumnType.Name );
			Assert.Equal( "cherry,banana,avocado,apple", Names() );
			// Selection and focus follow the item objects to their new rows: banana moves from row
			// 2 to row 1.
			Assert.Equal( 1, banana.Index );
			Assert.Same( banana, view.SelectedItems.Single() );
			Assert.Same( banana, view.FocusedItem );
			view.Sort( FileView.ColumnType.Name );
			Assert.Equal( "apple,avocado,banana,cherry", Names() );
			// The Sort dialog's order holds even on the same column.
			view.Sort( FileView.ColumnType.Name, SortOrder.Ascending );
			Assert.Equal( "apple,avocado,banana,cherry", Names() );
		}

		[Fact]
		public void ItemsWithoutDistinctSizesSortOnSizeColumn()
		{
			// Folders and equal-sized files; past 16 items the sort partitions, where a comparer
			// that never gives 0 throws.
			for( int i = 0; i < 10; ++i )
			{
				view.Items.Add( new VirtualListViewItem( new Folder( Directory.CreateDirectory( Path.Combine( dir, "f" + i ) ).FullName ) ) );
				string file = Path.Combine( dir, "e" + i + ".txt" );
				System.IO.File.WriteAllText( file, "" );
				view.Items.Add( new VirtualListViewItem( new SCFiler2.FileSystem.File( file ) ) );
			}
			// Fourteen folders (the four fruits plus f0 to f9) come before the ten empty files, so
			// row 13, the last folder, starts with f, and row 14, the first file, starts with e.
			view.Sort( FileView.ColumnType.Size );
			Assert.Equal( "f", view.Items[ 13 ].Text.Substring( 0, 1 ) );
			Assert.Equal( "e", view.Items[ 14 ].Text.Substring( 0, 1 ) );

			// The drive list (here one drive, twice): drives have no File size.
			view.Clear();
			view.Items.Add( new VirtualListViewItem( new Drive( new DriveInfo( "/" ) ) ) );
			view.Items.Add( new VirtualListViewItem( new Drive( new DriveInfo( "/" ) ) ) );
			view.Sort( FileView.ColumnType.Size );
			// Only the count is checked: sorting two drives that compare equal must finish without
			// throwing.
			Assert.Equal( 2, view.Items.Count );
		}

		[Fact]
		public void LetterSearchJumpsToFirstItemWithThatLetter()
		{
			NormalListViewController controller = new NormalListViewController( null, view );
			controller.Initialize();
			view.Items[ 3 ].Selected = true;
			// Letter search runs after key commands; B from cherry jumps to banana, and the jump
			// leaves banana as the only selected item, replacing cherry.
			Assert.Equal( ListViewController.Result.EventHandled, controller.KeyProcessingAfterKeyCommand( new KeyEventArgs( Keys.B ) ) );
			Assert.Equal( "banana", view.FocusedItem.Text );
			Assert.Same( view.FocusedItem, view.SelectedItems.Single() );
		}

		[Fact]
		public void IncrementalSearchNarrowsAndEscLeaves()
		{
			NormalListViewController controller = new NormalListViewController( null, view );
			controller.Initialize();
			// After both calls the controller is in incremental search, as the keys below show.
			controller.AddSearchMode( ItemSearcher.SearchType.Incremental );
			controller.AddSearchMode( ItemSearcher.SearchType.Incremental );
			Func<Keys, ListViewController.Result> key = k => controller.KeyProcessingBeforeKeyCommand( new KeyEventArgs( k ) );

			// Each letter extends the search text: "a" finds apple, then "av" finds avocado, and
			// the match is focused and selected alone.
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.A ) );
			Assert.Equal( "apple", view.FocusedItem.Text );
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.V ) );
			Assert.Equal( "avocado", view.FocusedItem.Text );
			Assert.Same( view.FocusedItem, view.SelectedItems.Single() );
			// "avx" finds nothing: the key is consumed and the focus stays.
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.X ) );
			Assert.Equal( "avocado", view.FocusedItem.Text );
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.O ) );
			Assert.Equal( "avocado", view.FocusedItem.Text );
			// Arrow keys pass through to the list during a search; Escape ends the search, so B is
			// no longer taken before key commands.
			Assert.Equal( ListViewController.Result.EventNotHandled, key( Keys.Down ) );
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.Escape ) );
			Assert.Equal( ListViewController.Result.EventNotHandled, key( Keys.B ) );
		}

		[Fact]
		public void MigemoSearchFindsJapaneseNameByRomaji()
		{
			view.Items.Add( new VirtualListViewItem( new Folder( Directory.CreateDirectory( Path.Combine( dir, "日本語メモ" ) ).FullName ) ) );
			string cwd = Directory.GetCurrentDirectory();
			// MigemoImpl.Instance is touched here with the dictionary folder as the working
			// folder, so it can find its files; the old working folder is restored even if the
			// check fails.
			Directory.SetCurrentDirectory( "/usr/share/cmigemo/utf-8" );
			try
			{
				Assert.True( MigemoImpl.Instance.Enabled );
			}
			finally
			{
				Directory.SetCurrentDirectory( cwd );
			}
			NormalListViewController controller = new NormalListViewController( null, view );
			controller.AddSearchMode( ItemSearcher.SearchType.Migemo );
			// Each romaji key is taken by the search, and the five keys together reach the
			// Japanese-named folder.
			foreach( Keys k in new[] { Keys.N, Keys.I, Keys.H, Keys.O, Keys.N } )
			{
				Assert.Equal( ListViewController.Result.EventHandled, controller.KeyProcessingBeforeKeyCommand( new KeyEventArgs( k ) ) );
			}
			Assert.Equal( "日本語メモ", view.FocusedItem.Text );
		}

		[Fact]
		public void SnapshotRestoresPathSelectionAndFocusWithAnEmptyPane()
		{
			// A real MainForm, disposed in finally, gives the two panes whose snapshots are
			// recorded.
			MainForm form = new MainForm();
			form.Show();
			try
			{
				FileView left = form.LeftFileView;
				form.RightFileView.ChangePath( Path.Combine( dir, "cherry" ) );
				left.ChangePath( dir );
				ItemInterface.IFilerItem banana = left.Items.Single( i => i.Name == "banana" );
				left.ClearSelection();
				left.SetSelection( banana, true );
				left.SetFocus( banana );
				// As RecordFileViewSnapshots and RestoreFileViewSnapshots do (ViewInterfaces keeps the
				// first MainForm of the test run).
				left.RecordSnapshot();
				form.RightFileView.RecordSnapshot();
				left.ChangePath( Path.Combine( dir, "apple" ) );
				// Restoring after the move to apple brings back the pane's path, selection and
				// focus.
				left.RestoreSnapshot();
				Assert.Equal( dir, left.CurrentPath );
				Assert.Equal( "banana", left.SelectedFilerItems.Single().Name );
				Assert.Equal( "banana", left.FocusedFilerItem.Name );

				// An item gone since the snapshot is named in the message area.
				Directory.Delete( Path.Combine( dir, "banana" ) );
				left.RestoreSnapshot();
				// The missing name is appended to the message history box instead of stopping the
				// restore.
				Assert.Contains( "、bananaは見つかりませんでした", form.Controls.Find( "messageHistoryTextbox", true )[ 0 ].Text );
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void EasySelectTogglesWithSpaceAndMovesFocusOnly()
		{
			EasySelectListViewController controller = new EasySelectListViewController( null, view );
			controller.Initialize();
			// Each key first passes the ListView's own preprocessing, which on Mono runs before KeyDown.
			Func<Keys, ListViewController.Result> key = k =>
			{
				// The key is built as a message for the ListView's own handle and passed through
				// PreProcessControlMessage, as a real key press would be, before the controller
				// sees it.
				Message m = Message.Create( listView.Handle, 0x100, (IntPtr)k, IntPtr.Zero );
				listView.PreProcessControlMessage( ref m );
				return controller.KeyProcessingBeforeKeyCommand( new KeyEventArgs( k ) );
			};
			view.Items[ 0 ].Focused = true;

			// Space toggles the focused item and moves focus to the next row, and arrows move
			// focus without selecting: apple is selected, focus goes to avocado, Down moves to
			// banana, Space selects banana and focus goes to cherry.
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.Space ) );
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.Down ) );
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.Space ) );
			Assert.Equal( "apple,banana", string.Join( ",", view.SelectedItems.Select( i => i.Text ) ) );
			Assert.Equal( "cherry", view.FocusedItem.Text );
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.Up ) );
			// Up brings focus back to banana, and Space unselects it, leaving only apple selected.
			Assert.Equal( ListViewController.Result.EventHandled, key( Keys.Space ) );
			Assert.Equal( "apple", view.SelectedItems.Single().Text );
			// Enter is left to the normal handling; Escape asks to leave this controller.
			Assert.Equal( ListViewController.Result.EventNotHandled, key( Keys.Enter ) );
			Assert.Equal( ListViewController.Result.ExitCurrentController, key( Keys.Escape ) );
		}
	}
}
