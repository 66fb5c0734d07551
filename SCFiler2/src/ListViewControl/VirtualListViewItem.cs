using System;
using System.Windows.Forms;

namespace SCFiler2.ListViewControl
{
	/// <summary>
	/// One row of a VirtualListView. Item is the row the ListView shows, with the columns of
	/// FileView.ColumnType. Focus and selection act on the ListView at Index, once Items.Add has
	/// attached the row.
	/// </summary>
	public class VirtualListViewItem
	{
		private SCFiler2.FileSystem.FilerItem filerItem;
		private ListViewItem item;
		private VirtualListView owner;
		private int smallImageIndex = -1;
		internal int index = -1;

		public VirtualListViewItem( SCFiler2.FileSystem.FilerItem filerItem )
		{
			this.filerItem = filerItem;
			item = new ListViewItem( new string[] {
				filerItem.NameWithoutExtension, filerItem.Extension, filerItem.SizeDisplayString, filerItem.UpdateDateString } );
		}

		internal void Attach( VirtualListView owner, int index, int smallImageIndex )
		{
			this.owner = owner;
			this.index = index;
			this.smallImageIndex = smallImageIndex;
			item.ImageIndex = smallImageIndex;
		}

		public SCFiler2.FileSystem.FilerItem FilerItem
		{
			get { return filerItem; }
		}

		public ListViewItem Item
		{
			get { return item; }
		}

		public int SmallImageIndex
		{
			get { return smallImageIndex; }
		}

		public string Text
		{
			get { return item.Text; }
		}

		/// <summary>
		/// The position in the list, after the last sort.
		/// </summary>
		public int Index
		{
			get { return index; }
		}

		public bool Focused
		{
			get { return owner.ListView.FocusedItem != null && owner.ListView.FocusedItem.Index == index; }
			set
			{
				if( value || Focused )
				{
					owner.ListView.Items[ index ].Focused = value;
				}
			}
		}

		public bool Selected
		{
			get { return owner.ListView.SelectedIndices.Contains( index ); }
			set
			{
				if( value )
				{
					owner.ListView.SelectedIndices.Add( index );
				}
				else
				{
					owner.ListView.SelectedIndices.Remove( index );
				}
			}
		}

		public void EnsureVisible()
		{
			owner.ListView.EnsureVisible( index );
		}
	}
}
