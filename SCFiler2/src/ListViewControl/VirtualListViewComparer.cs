/*
 * Orders file-list rows for sorting by one column. Folders are placed ahead of other item types,
 * and the column result is negated for descending order. setColumn switches to a new column in
 * ascending order, or flips the direction when given the current column again. Drives compare by
 * name whatever the column. Folders compare by name or update date, and files by name, extension,
 * size or update date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SCFiler2.FileSystem;

namespace SCFiler2.ListViewControl
{
	public class VirtualListViewComparer : System.Collections.Generic.IComparer<VirtualListViewItem>
	{
		private FileView.ColumnType column;
		private SortOrder order;
		public VirtualListViewComparer( int columnNumber )
		{
			// The int is cast straight to ColumnType, so column numbers must match the enum's
			// values.
			column = (FileView.ColumnType)columnNumber;
			order = SortOrder.Ascending;
		}

		public void setColumn( int columnNumber )
		{
			// Same column again toggles the direction: Name ascending, then setColumn on Name
			// gives descending, and a third call gives ascending again.
			if( (FileView.ColumnType)columnNumber == column )
			{
				if( order == SortOrder.Ascending )
				{
					order = SortOrder.Descending;
				}
				else
				{
					order = SortOrder.Ascending;
				}

			}
			else
			{
				column = (FileView.ColumnType)columnNumber;
				order = SortOrder.Ascending;
			}
		}

		public int getColumn()
		{
			return (int)column;
		}

		public SortOrder Order
		{
			get { return order; }
		}

		int IComparer<VirtualListViewItem>.Compare( VirtualListViewItem x, VirtualListViewItem y )
		{
			SCFiler2.FileSystem.FilerItem itemX = x.FilerItem;
			SCFiler2.FileSystem.FilerItem itemY = y.FilerItem;

			// Reference equality: the same row compares equal before any of its item fields are
			// looked at.
			if( x == y )
			{
				return 0;
			}
			else if( itemX.Type != itemY.Type )
			{
				if( itemX.Type == ItemInterface.ItemType.Folder )
				{
					return -1;
				}
				return 1;
			}

			int result;
			// Drives have no File size or date: they sort by name on every column.
			if( itemX.Type == SCFiler2.ItemInterface.ItemType.Drive )
			{
				result = String.Compare( itemX.Name, itemY.Name );
			}
			else if( itemX.Type == SCFiler2.ItemInterface.ItemType.Folder )
			{
				switch( column )
				{
					case FileView.ColumnType.Name:
						result = String.Compare( itemX.Name, itemY.Name );
						break;
					// Folders have no extension or size here, so on these columns folders compare
					// equal.
					case FileView.ColumnType.Extension:
						result = 0;
						break;
					case FileView.ColumnType.Size:
						result = 0;
						break;
					case FileView.ColumnType.Date:
						result = DateTime.Compare( ( (SCFiler2.FileSystem.Folder)itemX ).UpdateDate,
									( (SCFiler2.FileSystem.Folder)itemY ).UpdateDate );
						break;
					default:
						// Reached only for a column value outside the four named ones, such as an
						// unmatched int given to the constructor.
						result = -1;
						break;
				}
			}
			else
			{
				switch( column )
				{
					case FileView.ColumnType.Name:
						result = String.Compare( itemX.Name, itemY.Name );
						break;
					case FileView.ColumnType.Extension:
						result = String.Compare( itemX.Extension, itemY.Extension );
						break;
					case FileView.ColumnType.Size:
						// Sizes compare numerically with CompareTo, so a 900-byte file sorts
						// before a 1000-byte one, although as text "1000" would come first.
						result = ( (SCFiler2.FileSystem.File)itemX ).Size.CompareTo( ( (SCFiler2.FileSystem.File)itemY ).Size );
						break;
					case FileView.ColumnType.Date:
						result = DateTime.Compare( ( (SCFiler2.FileSystem.File)itemX ).UpdateDate,
								( (SCFiler2.FileSystem.File)itemY ).UpdateDate );
						break;
					default:
						result = -1;
						break;

				}
			}

			if( order == SortOrder.Ascending )
			{
				return result;
			}
			else
			{
				// Descending negates the result: sizes 10 and 20 give -1, which is flipped to 1,
				// so the larger file comes first.
				return -1 * result;
			}
		}
	}
}
