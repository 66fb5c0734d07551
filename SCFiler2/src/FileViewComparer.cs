/*
 * Sorts the rows of a file ListView by the FilerItem stored in each row's Tag, putting folders
 * ahead of files and then comparing by the chosen column: name, extension, size or last write
 * time. The column is set in the constructor and can be changed with setColumn before the next
 * sort.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SCFiler2.FileSystem;

namespace SCFiler2
{
	public class FileViewComparer : IComparer
	{
		public enum ColumnType : int
		{
			FileName	= 0,
			Extension	= 1,
			Size		= 2,
			UpdateDate	= 3
		};
		private ColumnType column;

		public FileViewComparer(int columnNumber)
		{
			// The int is cast without a range check, so a number outside 0 to 3 reaches the
			// fallback that returns -1.
			this.column = (ColumnType)columnNumber;
		}

		public void setColumn(int columnNumber)
		{
			this.column = (ColumnType)columnNumber;
		}

		public int Compare(object x, object y)
		{
			FilerItem a = (FilerItem)((ListViewItem)x).Tag;
			FilerItem b = (FilerItem)((ListViewItem)y).Tag;

			// フォルダとファイルの場合はソートをいじる
			if(a.Type != b.Type)
			{
				// The types differ here, so a folder in x sorts first, and anything else in x
				// sorts after y.
				if(a.Type == FilerItem.ItemType.Folder)	return -1;
				else									return 1;
			}

			// 両方がフォルダの場合とファイルの場合で動作を少し変える
			// フォルダの場合
			if(a.Type == FilerItem.ItemType.Folder)
			{
				switch(this.column)
				{
					// ファイル名比較
					case ColumnType.FileName:
						return String.Compare(a.Info.Name,b.Info.Name);

					// 拡張子比較
					case ColumnType.Extension:
						// Folders have no extension or size order, so they compare equal.
						return 0;

					// サイズ比較
					case ColumnType.Size:
						return 0;

					// 更新日比較
					case ColumnType.UpdateDate:
						return DateTime.Compare(a.Info.LastWriteTime,b.Info.LastWriteTime);

					default:
						return -1;
				}
			}
			else // ファイルの場合
			{
				switch(this.column)
				{
					// ファイル名比較
					case ColumnType.FileName:
						return String.Compare(a.Info.Name,b.Info.Name);

					// 拡張子比較
					case ColumnType.Extension:
						return String.Compare(a.Info.Extension,b.Info.Extension);

					// サイズ比較
					case ColumnType.Size:
						// Size is read by casting to File, so every non-folder item must be a
						// File.
						if(((File)a).Size == ((File)b).Size) return 0;
						return (((File)a).Size > ((File)b).Size ? 1 : -1);

					// 更新日比較
					case ColumnType.UpdateDate:
						return DateTime.Compare(a.Info.LastWriteTime,b.Info.LastWriteTime);
				}
				return -1;
			}
		}
	}
}
