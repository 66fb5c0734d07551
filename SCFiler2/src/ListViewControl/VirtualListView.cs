/*
 * Wraps a WinForms ListView in virtual mode: the VirtualListViewItem rows live in
 * ItemCollection.list, while the ListView holds only the row count, the selected indices and the
 * focus. Adding an item attaches it with its position and a small-image slot shared by every item
 * with the same Icon object, then raises VirtualListSize. Sorting reorders the list and renumbers
 * each item's index, so selection and focus are saved as item objects first and put back
 * afterwards. SelectedItemCollection turns the ListView's selected indices back into items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SCFiler2.ItemInterface;

namespace SCFiler2.ListViewControl
{
	/// <summary>
	/// Holds the items that a ListView in virtual mode displays. Its VirtualListSize follows the
	/// item count, and selection and focus live in the ListView by index.
	/// </summary>
	public class VirtualListView
	{
		private ListView listView;
		private ItemCollection items;
		private SelectedItemCollection selectedItems;
		/// <summary>
		/// Starts on the Name column; only the Sort overloads that take a column change it.
		/// </summary>
		private VirtualListViewComparer comparer = new VirtualListViewComparer( (int)FileView.ColumnType.Name );

		// FilerItem.Icon から作った小さいアイコンの番号。同じアイコンは一度だけ登録する。
		private Dictionary<Icon, int> smallImageIndexes = new Dictionary<Icon, int>();

		/// <summary>
		/// The ImageList is created here with 32-bit colour and filled later by GetSmallImageIndex;
		/// both collections keep this object as their owner.
		/// </summary>
		public VirtualListView( ListView listView )
		{
			this.listView = listView;
			listView.SmallImageList = new ImageList();
			listView.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
			items = new ItemCollection( this );
			selectedItems = new SelectedItemCollection( this );
		}

		internal ListView ListView
		{
			get { return listView; }
		}

		public ItemCollection Items
		{
			get { return items; }
		}

		public SelectedItemCollection SelectedItems
		{
			get { return selectedItems; }
		}

		/// <summary>
		/// Setting null removes the focus.
		/// </summary>
		public VirtualListViewItem FocusedItem
		{
			get { return ToItem( listView.FocusedItem ); }
			set
			{
				// A non-null item takes the focus through its own Focused setter, while null
				// clears the focus of whichever row the ListView has focused, and does nothing
				// when none is focused.
				if( value != null )
				{
					value.Focused = true;
				}
				else if( listView.FocusedItem != null )
				{
					listView.FocusedItem.Focused = false;
				}
			}
		}

		public VirtualListViewItem TopItem
		{
			get { return ToItem( listView.TopItem ); }
			set { listView.TopItem = listView.Items[ value.Index ]; }
		}

		public VirtualListViewItem GetItemAt( int x, int y )
		{
			return ToItem( listView.GetItemAt( x, y ) );
		}

		public Size ClientSize
		{
			get { return listView.ClientSize; }
		}

		public void Update()
		{
			listView.Update();
		}

		public void BeginUpdate()
		{
			listView.BeginUpdate();
		}

		public void EndUpdate()
		{
			listView.EndUpdate();
		}

		public void Clear()
		{
			// Focus and selection are dropped while their indices still name rows in the list, and
			// only then are the list and VirtualListSize emptied.
			FocusedItem = null;
			listView.SelectedIndices.Clear();
			items.list.Clear();
			listView.VirtualListSize = 0;
			// The images and the Icon map are cleared together, so no cached index points past the
			// end of the ImageList.
			listView.SmallImageList.Images.Clear();
			smallImageIndexes.Clear();
		}

		public void Sort()
		{
			// Selection and focus are by index, so they are taken off and put back on the same items.
			List<VirtualListViewItem> selected = new List<VirtualListViewItem>( selectedItems );
			// Read before SelectedIndices is cleared; FocusedItem reads the ListView's focus and
			// is not changed by that clear.
			VirtualListViewItem focused = FocusedItem;
			listView.SelectedIndices.Clear();

			// After the sort, each item's index is set to its new position. For example, rows A,
			// B, C that sort to C, A, B give C index 0, so C's Selected and Focused now act on row
			// 0.
			items.list.Sort( comparer );
			for( int i = 0; i < items.list.Count; ++i )
			{
				items.list[ i ].index = i;
			}

			// Reapplied through the items, which now carry their new indices, so each mark lands
			// on the row its item moved to.
			foreach( VirtualListViewItem item in selected )
			{
				item.Selected = true;
			}
			if( focused != null )
			{
				focused.Focused = true;
			}
		}

		/// <summary>
		/// The same column again reverses the order.
		/// </summary>
		public void Sort( FileView.ColumnType column )
		{
			// setColumn receives the column as its int value, and Sort() then reorders with the
			// updated comparer.
			comparer.setColumn( (int)column );
			Sort();
		}

		/// <summary>
		/// Sorts by the column in the given order, whatever the last sort was.
		/// </summary>
		public void Sort( FileView.ColumnType column, SortOrder order )
		{
			comparer.setColumn( (int)column );
			// The first setColumn may reverse the order when the column is repeated. If the order
			// is still not the one asked for, setting the same column again reverses it.
			if( comparer.Order != order )
			{
				comparer.setColumn( (int)column );
			}
			Sort();
		}

		private VirtualListViewItem ToItem( ListViewItem item )
		{
			// The ListViewItem's Index is looked up in the list, and null stays null. This holds
			// only while the list order and the ListView rows agree.
			return item == null ? null : items[ item.Index ];
		}

		private int GetSmallImageIndex( Icon icon )
		{
			// A null icon gives -1, the ImageIndex that shows no image.
			if( icon == null )
			{
				return -1;
			}
			// The first time an Icon object is seen, it is appended and gets the last slot. For
			// example, the third distinct icon gets 2, and later items with that same object reuse
			// 2.
			if( !smallImageIndexes.ContainsKey( icon ) )
			{
				listView.SmallImageList.Images.Add( icon );
				smallImageIndexes.Add( icon, listView.SmallImageList.Images.Count - 1 );
			}
			return smallImageIndexes[ icon ];
		}

		public class ItemCollection : IEnumerable<VirtualListViewItem>
		{
			private VirtualListView owner;
			internal List<VirtualListViewItem> list = new List<VirtualListViewItem>();

			internal ItemCollection( VirtualListView owner )
			{
				this.owner = owner;
			}

			public int Count
			{
				get { return list.Count; }
			}

			public VirtualListViewItem this[ int index ]
			{
				get { return list[ index ]; }
			}

			public void Add( VirtualListViewItem item )
			{
				// The new item's index is the count before adding, so the first item gets 0;
				// VirtualListSize then follows the new count.
				item.Attach( owner, list.Count, owner.GetSmallImageIndex( item.FilerItem.Icon ) );
				list.Add( item );
				owner.listView.VirtualListSize = list.Count;
			}

			public IEnumerator<VirtualListViewItem> GetEnumerator()
			{
				return list.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// The selected items, in index order, read from the ListView's SelectedIndices.
		/// </summary>
		public class SelectedItemCollection : IEnumerable<VirtualListViewItem>
		{
			private VirtualListView owner;

			internal SelectedItemCollection( VirtualListView owner )
			{
				this.owner = owner;
			}

			public int Count
			{
				get { return owner.listView.SelectedIndices.Count; }
			}

			public VirtualListViewItem this[ int index ]
			{
				// index counts among the selected rows, not among all rows. With rows 3 and 7
				// selected, this[1] is the item of row 7.
				get { return owner.items[ owner.listView.SelectedIndices[ index ] ]; }
			}

			public void Clear()
			{
				owner.listView.SelectedIndices.Clear();
			}

			public List<IFilerItem> FilerItems
			{
				get
				{
					// A new list on every read, in the same order as the enumerator.
					List<IFilerItem> filerItems = new List<IFilerItem>();
					foreach( VirtualListViewItem item in this )
					{
						filerItems.Add( item.FilerItem );
					}
					return filerItems;
				}
			}

			public IEnumerator<VirtualListViewItem> GetEnumerator()
			{
				// The selected items are copied into a list first, so a selection change made
				// during the loop does not alter what this enumeration yields.
				List<VirtualListViewItem> selected = new List<VirtualListViewItem>();
				foreach( int index in owner.listView.SelectedIndices )
				{
					selected.Add( owner.items[ index ] );
				}
				return selected.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	}
}
