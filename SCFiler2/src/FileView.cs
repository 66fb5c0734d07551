/*
 * Shows one folder's subfolders and files, or the ready drives when the path is empty, in a
 * virtual-mode list that can also switch to a full-pane image preview or a thumbnail grid.
 * Initialize loads the saved path and column widths, then ChangePath checks the path, rebuilds the
 * list through UpdateView, records history and points the file system watcher at the folder shown.
 * The watcher's events only set a flag; the list is rebuilt later, when it gets focus or when a
 * caller asks for an update only on change. Key presses pass through the current
 * ListViewController, then drive digit keys and action and plugin commands, then the controller
 * again. The preview in one pane follows the focused item of the other pane, found through
 * MainForm, and drops onto the list become copy or move jobs into the current folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SusiePlugin.Util;

using SCFiler2.EventInterface;
using Operation = SCFiler2.Operation;
using SCFiler2.FileSystem;
using ItemInterface=SCFiler2.ItemInterface;
using SCFiler2.Util;
using SCFiler2.ListViewControl;
using SCFiler2.ViewInterface;

namespace SCFiler2
{
	/// <summary>
	/// Members below share state across calls: currentPath, viewMode, the item wrapper and the
	/// current controller. Most public members use virtualListView or currentListViewController,
	/// which stay null until Initialize runs.
	/// </summary>
	public class FileView : System.Windows.Forms.UserControl , IFileView, IItemView
	{
		public ViewType Type
		{
			get { return ViewType.FileView ; }
		}

		public ViewMode ViewMode
		{
			get { return viewMode; }
			set { setViewMode(value); }
		}


		private const bool EventHandled = true;
		private const bool EventNotHandled = false;

		
		// 現在のパス
		private string currentPath = @"c:\";
		/// <summary>
		/// An empty string means the drive list. It changes through ChangePath, LoadViewData, the
		/// missing-folder fallback in UpdateView and RestoreSnapshot.
		/// </summary>
		public string CurrentPath
		{ 
			get { return currentPath; }
		}

		
		// 前のパス。
		private string previousPath = @"c:\";

		// フォルダトレース。ヒストリ機能を実現するためのインスタンス。
		private FolderTrace folderTrace = new FolderTrace();

		// Susie ライブラリを使うためのインスタンス
		private Susie susie = new Susie() ;

		
		// ビューの名前　（ここを設定したインスタンスを生成すると、ビューの名前に応じた設定値を読み込んでくれる。）
		private string viewName = "";
		

		//列定義オブジェクトのコレクション

		List<ColumnHeader> allColumn = new List<ColumnHeader>();
		
		/// <summary>
		/// Owns the items that the virtual-mode listView asks for through RetrieveVirtualItem, so
		/// every list change goes through this wrapper.
		/// </summary>
		private VirtualListView virtualListView;

		// 描かれた後、すでに状況が変わっているかどうか。
		private bool isNeedToUpdateView;

		// ビューモード。リストビュー、プレビュー、サムネイルとある。
		private ViewMode viewMode = ViewMode.Normal;

		// プレビューしているファイルアイテム
		private ItemInterface.IFilerItem previewingItem = null;

		/// <summary>
		/// Replaced by the SelectMode setter, which terminates the old controller before it creates
		/// and initializes the new one.
		/// </summary>
		private ListViewController currentListViewController;

		// 現在の状態を保存したインスタンス。
		private FileViewSnapshot snapshot;

		/// <summary>
		/// When true, UpdateView keeps only the names that contain at least one word from
		/// NarrowDownTextBox.
		/// </summary>
		private bool IsNarrowDownMode = false;


		private System.Windows.Forms.ListView listView;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel driveInfoPanel;
		private System.Windows.Forms.Label folderInfoLabel;
		private System.Windows.Forms.Label driveInfoLabel;
		private System.Windows.Forms.TextBox currentPathText;
		private System.Windows.Forms.PictureBox previewPictureBox;
		private System.IO.FileSystemWatcher fileSystemWatcher;
		private System.Windows.Forms.TextBox NarrowDownTextBox;


		private enum ClickedMouseButton{Right,Left,None};

		/// <summary>
		/// Set in listView_DragEnter, read in listView_DragDrop and reset to None there once the
		/// drop has been handled.
		/// </summary>
		private ClickedMouseButton clickedMouseButton = ClickedMouseButton.None;

		//列定義

		public enum ColumnType {Name,Extension,Size,Date};

		/// <summary>
		/// The cast works because InitializeComponent creates listView as a CustomListView. The
		/// callback lets focus moves in this list reach the other pane's preview.
		/// </summary>
		public FileView()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			((CustomListView)listView).FocusChanged = this.focusChangedEvent;
		}


		/// <summary>
		/// Must run once after construction and before any member that uses virtualListView or the
		/// controller. view_name is the section under which the path and widths are saved and
		/// loaded.
		/// </summary>
		public void Initialize(string view_name)
		{
			viewName = view_name;

			virtualListView = new VirtualListView(listView);
			currentListViewController = new NormalListViewController(this, virtualListView);

			// Columns exist before LoadViewData so that saved widths can replace these defaults.
			// Each Tag is the prefix of the width key, so the size column is saved as "サイズWidth".
			allColumn.Add(new ColumnHeader());
			allColumn[0].Text = "名前";
			allColumn[0].Tag = "名前";
			allColumn[0].Width = 250;

			allColumn.Add(new ColumnHeader());
			allColumn[1].Text = "拡張子";
			allColumn[1].Tag = "拡張子";
			allColumn[1].Width = 50;

			allColumn.Add(new ColumnHeader());
			allColumn[2].Text = "サイズ";
			allColumn[2].Tag = "サイズ";
			allColumn[2].Width = 80;
			allColumn[2].TextAlign = HorizontalAlignment.Right;

			allColumn.Add(new ColumnHeader());
			allColumn[3].Text = "更新日";
			allColumn[3].Tag = "更新日";
			allColumn[3].Width = 130;


			// Replaces currentPath with the saved path, or with a drive root when the saved folder
			// is gone, before ChangePath opens it.
			LoadViewData();

			SetInactiveViewColor();

			for(int i=0 ; i < allColumn.Count ; i++ )
			{
				listView.Columns.Add(allColumn[i]);
			}

			// Passing the field itself makes previousPath equal to the new path, so if this first
			// folder cannot be opened, ChangePath has nothing to fall back to.
			ChangePath(currentPath);

			
			// ビューの初期化
			listView.Dock = DockStyle.Fill;
			listView.Visible = true;
			previewPictureBox.Visible = false;
			// viewMode already starts as Normal, so this call returns at once; the layout lines
			// above set up the normal view.
			setViewMode(ViewMode.Normal);
		}
		
		/// <summary>
		/// Does nothing when the mode is already active. Otherwise it first undoes the old mode,
		/// then sets the layout for the new one. The preview mode shows the item focused in the
		/// other pane, so MainForm must already hold a second file view.
		/// </summary>
		public void setViewMode(ViewMode type)
		{
			if (type == this.viewMode)
				return;

			// 今までの作業を終了
			switch(this.viewMode)
			{
				case ViewMode.PreviewInPreviewMode:
					this.exitPreview();
					break;
				case ViewMode.Thumbnail:
					this.exitThumbnailMode();
					break;
			}

			var anotherView = MainForm.Instance.GetAnotherFileView(this);
			
			// 新しいビューモードをセットアップ
			switch(type)
			{
				case ViewMode.Normal:
					this.listView.View = System.Windows.Forms.View.Details;
					this.listView.Visible = true;
					this.listView.Dock = DockStyle.Fill;
					this.previewPictureBox.Visible = false;
					this.viewMode = ViewMode.Normal;
					break;
				case ViewMode.PreviewInPreviewMode:
					this.previewPictureBox.Visible = true;
					previewPictureBox.Dock = DockStyle.Fill;
					this.listView.Visible = false;
					this.viewMode = ViewMode.PreviewInPreviewMode;
					this.drawPreview(anotherView.FocusedFilerItem) ;
					break;
				case ViewMode.Thumbnail :
					this.listView.Visible = true;
					listView.Dock = DockStyle.Fill;
					this.listView.View = System.Windows.Forms.View.LargeIcon;
					this.previewPictureBox.Visible = false;
					this.viewMode = ViewMode.Thumbnail;
					this.enterThumbnailMode();
					break;
			}

		}

		/// <summary>
		/// 画像のサイズを変換する。
		/// </summary>
		/// <param name="source">元画像</param>
		/// <param name="width">希望幅</param>
		/// <param name="height">希望高さ</param>
		/// <param name="IsDoNothingWhenSmall">元画像が希望より小さい場合に拡大を行わないかどうか</param>
		/// <returns>変換された画像</returns>
		Image getSizeTransformedImage(Image source, int width, int height, bool IsDoNothingWhenSmall)
		{
			// Returns a width by height canvas, filled white, with the source scaled to fit while
			// keeping its proportions and drawn at the top left. For a 400x200 source and a
			// 100x100 target, w_rate is 0.25 and h_rate 0.5, so the picture is 100x50 and the
			// lower half stays white.
			if(IsDoNothingWhenSmall  && source.Width < width && source.Height < height)
			{
				// The source instance itself is returned here, not a copy. With
				// IsDoNothingWhenSmall false this branch is never taken, so the caller can dispose
				// the source afterward.
				return source;
			}
			else
			{
				Image modified = new Bitmap(width,height);
				float w_rate = (float)width / (float) source.Width;
				float h_rate = (float)height / (float) source.Height;
				int newWidth;
				int newHeight;
				if(w_rate < h_rate)
				{
					newWidth = (int)(source.Width * w_rate);
					newHeight = (int)(source.Height * w_rate);
				}
				else
				{
					newWidth = (int)(source.Width * h_rate);
					newHeight = (int)(source.Height * h_rate);
				}
				
				Graphics modified_graphics = Graphics.FromImage(modified);
				modified_graphics.FillRectangle(Brushes.White,0,0,width,height);
				modified_graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
				modified_graphics.DrawImage(source,0,0,newWidth,newHeight);
				modified_graphics.Dispose();
				return modified;
			}
		}

		
		/// <summary>
		/// プレビューモードの作業
		/// </summary>
		private void drawPreview(ItemInterface.IFilerItem targetItem)
		{
			// パスの代わりにモードを表示する
			this.currentPathText.Text = "プレビューモード" ;

			// With no focused item (an empty folder) there is nothing to show either.
			if(targetItem == null || targetItem.Type != SCFiler2.ItemInterface.ItemType.File)
			{
				// 画像ファイル以外の時は表示内容をカラにする
				previewPictureBox.Image = null;
				// Clearing previewingItem makes the next file always load, even one whose name
				// matched the last file shown.
				previewingItem = null;
				return;
			}
				
			// 同じファイルである場合は何もしない
			if(this.previewingItem != null && this.previewingItem.FullName == targetItem.FullName)
				return;
			// Cleared until this file is shown, so a file that could not be shown is tried again.
			previewingItem = null;
			
			// 表示しようとするファイルと今表示されているファイルが違う場合は描き直す。
			// A metafile is an Image but not a Bitmap, so the picture is kept as an Image.
			Image bitmap = susie.GetPicture(targetItem.FullName) ;

			// スージーで表示できなかったものはそのまま表示しようとしてみる。
			if(bitmap == null)
			{
				try
				{
					// Fallback for files Susie cannot read: a decoder matches when the item's
					// Extension equals its pattern without the first character, ignoring case.
					// With a pattern such as *.PNG, an Extension of .png matches.
					ImageCodecInfo[] decoders = ImageCodecInfo.GetImageDecoders();
			
					foreach(ImageCodecInfo decoder in decoders)
					{
						string[] extensions = decoder.FilenameExtension.Split(';');
						foreach(string pattern in extensions)
						{
							// 大文字小文字区別せず
							if(string.Compare(targetItem.Extension,0,pattern,1,pattern.Length,true) == 0)
							{
								bitmap = Image.FromFile( targetItem.FullName ) ;
								break;
							}
						}
					}
				}
				catch(System.OutOfMemoryException)
				{
					// Image.FromFile throws OutOfMemoryException for content that GDI+ cannot
					// decode. previewingItem stays null here, so the same file is tried again on
					// the next focus change.
					SCFiler2System.ShowTempMessage("OutOfMemoryエラーです。ファイルが壊れている、または、拡張子が正しくない可能性があります。");
					previewPictureBox.Image = null;
					return;
				}
			}


			// 表示すべきファイルであれば
			if(bitmap != null)
			{
				// ピクチャーボックスのサイズのほうが小さい場合は縮小して表示する。
				if(bitmap.Width > previewPictureBox.ClientRectangle.Width ||
					bitmap.Height > previewPictureBox.ClientRectangle.Height)
				{
					// 幅比率
					float w_rate = (float) previewPictureBox.ClientRectangle.Width / (float) bitmap.Width ;
					// 高さ比率
					float h_rate = (float) previewPictureBox.ClientRectangle.Height / (float) bitmap.Height ;
					// 幅優先か、高さ優先か。
					int new_width;
					int new_height;
					// The smaller ratio decides the size so that both sides fit. For a 200x100 box
					// and an 800x200 image, w_rate is 0.25 and h_rate 0.5, so the copy is 200x50.
					if(w_rate < h_rate)
					{
						new_width = (int)( bitmap.Width * w_rate );
						new_height = (int)( bitmap.Height * w_rate );
					}
					else
					{
						new_width = (int)( bitmap.Width * h_rate );
						new_height = (int)( bitmap.Height * h_rate );
					}

					Bitmap new_bitmap = new Bitmap(new_width,new_height);
					Graphics graphics = Graphics.FromImage(new_bitmap);
					graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
					graphics.DrawImage(bitmap,0,0,new_width, new_height );
					// Only the scaled copy is shown: the original is released, with its file.
					graphics.Dispose();
					bitmap.Dispose();

					previewPictureBox.Image = new_bitmap ;

				}
				else
				{
					// ピクチャーボックスのサイズより小さいのでそのまま表示する。
					previewPictureBox.Image = bitmap;
				}

				// Repaints at once instead of waiting for the next paint message.
				this.previewPictureBox.Refresh();

			
				// ステータスバーに画像ファイル名を表示する
				SCFiler2System.ShowTempMessage(targetItem.FullName);

				// Set only after the image has been shown, so the same-file check above skips only
				// a file that is already on screen.
				previewingItem = targetItem;
			}
			else
			{
				// Neither Susie nor any decoder produced an image; previewingItem stays null.
				this.previewPictureBox.Image = null;

				// ステータスバーにメッセージを表示する
				SCFiler2System.ShowTempMessage("この形式はプレビューできません");
			}
		}


		/// <summary>
		/// Puts back the path that drawPreview replaced with the mode label. The picture box keeps
		/// its image, but setViewMode hides it.
		/// </summary>
		private void exitPreview()
		{
			previewingItem = null;

			this.currentPathText.Text = currentPath;
		
		}


		/// <summary>
		/// Builds a new ImageList on each entry and adds one image per folder or readable file.
		/// Each item's ImageIndex is the list's Count minus one right after its own Add. Every
		/// folder adds the same scaled folder picture again.
		/// </summary>
		private void enterThumbnailMode()
		{
			int width = SCFiler2System.Instance.Option.FileView.ThumbnailWidth;
			int height = SCFiler2System.Instance.Option.FileView.ThumbnailHeight;

			listView.View = View.LargeIcon;
			// The size is set before the list is assigned: Mono lays the items out on assignment.
			ImageList thumbnailList = new ImageList();
			thumbnailList.ImageSize = new Size(width,height);
			listView.LargeImageList = thumbnailList;


			// サムネイルが無い場合は大きいフォルダアイコンを表示する。

			Bitmap folder = Icons.Folder.ToBitmap();
			Image transformedFolder = getSizeTransformedImage(folder,width,height,false);

			foreach(VirtualListViewItem viewItem in virtualListView.Items)
			{
				switch(viewItem.FilerItem.Type)
				{
					case ItemInterface.ItemType.Folder:
						// フォルダだったら。
						listView.LargeImageList.Images.Add(transformedFolder);
						viewItem.Item.ImageIndex = listView.LargeImageList.Images.Count-1;
						break;

					case ItemInterface.ItemType.File:
						// ファイルだったら。

						Image image = null;
						try
						{
							// A null result without an exception means the file gives no picture,
							// and the item is left without one below.
							image = ImageUtil.getImage(viewItem.FilerItem);
						}
						catch(System.OutOfMemoryException)
						{
							SCFiler2System.ShowHistoryMessage(viewItem.FilerItem.Name+"は読み込めません");
						}
						
					
						if(image != null)
						{
							// 読めた場合は
							listView.LargeImageList.Images.Add(getSizeTransformedImage(image,width,height,false));
							// lvが持つItemが持つLargeImageList.ImageListでの、イメージへのインデックスを、Item.ImageIndex で指定する。
							viewItem.Item.ImageIndex = listView.LargeImageList.Images.Count-1;
							// Safe to release here because getSizeTransformedImage was called with
							// false, and so it always draws into a new bitmap.
							image.Dispose();
						}
						else
						{
							// 読めない場合はアイテムには画像をつけない。
							viewItem.Item.ImageIndex = -1;
						}
						break;

					default:
						// フォルダでもなく、ファイルでもなかったら。(たぶんドライブの場合)
						viewItem.Item.ImageIndex = -1;
						break;
				}

			
			}
		}

		/// <summary>
		/// Puts each item back on the small icon index kept in SmallImageIndex. The guard lets
		/// ChangePath call this and then setViewMode, which calls it again while viewMode is still
		/// Thumbnail.
		/// </summary>
		private void exitThumbnailMode()
		{
			if(viewMode != ViewMode.Thumbnail)
				return;

			foreach(VirtualListViewItem viewItem in virtualListView.Items)
			{
				viewItem.Item.ImageIndex = viewItem.SmallImageIndex;
			}
		}




		/// <summary>
		/// Saves the current path and column widths under viewName, so it should run before the
		/// application closes.
		/// </summary>
		public void Terminate()
		{
			SaveViewData();
		}



		/// <summary>
		/// Callers get their own list and can change it without touching the view's selection.
		/// </summary>
		public List<ItemInterface.IFilerItem> SelectedFilerItems
		{
			get
			{
				// 同じインスタンスは共有しないように。
				return new List<ItemInterface.IFilerItem>(virtualListView.SelectedItems.FilerItems);
			}
		}

		/// <summary>
		/// Null when no item has focus, for example in an empty folder.
		/// </summary>
		public ItemInterface.IFilerItem FocusedFilerItem
		{
			get
			{
				if(virtualListView.FocusedItem != null)
				{
					return virtualListView.FocusedItem.FilerItem;
				}
				return null;
			}
		}
		
		

		/// <summary>
		/// パスを変更する。
		/// </summary>
		public void ChangePath(string fullName)
		{
			// 存在しないパスは無理。
			if(fullName != "" && !Directory.Exists(fullName))
			{
				// Reached only for a non-empty path that does not exist. The empty path is the
				// drive list and passes the check. Nothing has changed yet, so the old folder
				// stays on screen.
				SCFiler2System.ShowDialogMessage(fullName+"は存在しないか、アクセスできません");
				return;
			}

			// サムネイルモードだったら通常モードにする（FileAttribute がサムネイルだと取れないため）
			if(viewMode == ViewMode.Thumbnail)
			{
				// Leaves thumbnail mode before the list is rebuilt, so the new items get normal
				// small icons.
				exitThumbnailMode();
				setViewMode(ViewMode.Normal);
			}


			// previousPath is the folder the catch blocks below fall back to when the new one
			// cannot be listed.
			this.previousPath = this.currentPath;
			this.currentPath = fullName;

			// しぼりこみの解除
			this.NarrowDownTextBox.Text = "";

			try
			{
				// If listing throws, the steps after it are skipped, so only folders that opened
				// are recorded in folderTrace.
				UpdateView();

				folderTrace.Record(fullName);

				// Any special selection controller is replaced by a fresh normal one on every
				// folder change.
				SelectMode = SelectMode.Normal;

				SCFiler2System.ShowTempMessage("");

				// Only a folder that opened gets its first item focused: after a failure the
				// fallback below focuses the folder that could not be opened.
				if(virtualListView.Items.Count > 0)
				{
					SetFocusAndSelected(virtualListView.Items[0].FilerItem.FullName);
				}
			}
			catch(System.IO.IOException)
			{
				SCFiler2System.ShowDialogMessage("フォルダにアクセスできません");
				
				// The fallback opens the previous folder and focuses the one that failed. The
				// check stops the call when both paths are the same, as on the first path opened
				// at start.
				if(currentPath != previousPath)
				{
					ChangePath(previousPath,currentPath);
				}
				
			}
			catch(System.UnauthorizedAccessException)
			{
				SCFiler2System.ShowDialogMessage("フォルダにアクセス権がありません");

				if(currentPath != previousPath)
				{
					ChangePath(previousPath,currentPath);
				}

			}



			// ファイルシステム監視
			// currentPath is the folder shown, which after a failure is the one fallen back to.
			if(currentPath == "" || fullName == "")
			{
				// The drive list has no folder to watch, so watching stops.
				fileSystemWatcher.EnableRaisingEvents = false;
			}
			else
			{
				fileSystemWatcher.EnableRaisingEvents = true;
				fileSystemWatcher.Path = currentPath ;
			}


			// コントローラのリセット
			NarrowDownTextBox.Clear();

			// ビューは更新済みなので。
			this.isNeedToUpdateView = false;

			// Listeners receive currentPath, which after a fallback is the previous folder rather
			// than fullName.
			EventInterfacesImpl.Instance.CauseFileViewPathChangedEvent(this,currentPath);

		}


		/// <summary>
		/// リストを更新する。
		/// </summary>
		public void ChangePath(string newPathFullName , string focusTargetItemFullName)
		{
			//　リストビューを一旦隠す。

			listView.BeginUpdate();

			// The first item focused inside ChangePath is then replaced by
			// focusTargetItemFullName. If no item has that name, the first item keeps its focus.
			ChangePath(newPathFullName);

			//　フォーカスだけ変える。
			SetFocusAndSelected(focusTargetItemFullName);

			//　リストビューを再表示する。

			listView.EndUpdate();
			
		}


		/// <summary>
		/// 指定したフルパスのアイテムにフォーカスを設定する。（複数一致した場合は先頭だけに設定）
		/// </summary>
		/// <param name="itemFullName">指定するフルパス</param>
		private void SetFocusAndSelected(string itemFullName)
		{
		
			// Compares full names exactly. With no match, nothing changes, not even the old
			// selection, which is cleared only once a match is found.
			foreach(VirtualListViewItem viewItem in virtualListView.Items)
			{
		
				ItemInterface.IFilerItem filerItem = viewItem.FilerItem ;

				if(filerItem.FullName == itemFullName)
				{
					// 現在選択しているアイテムを全て未選択状態に戻す。
					virtualListView.SelectedItems.Clear();

					viewItem.Focused = true;
					viewItem.Selected = true;
					viewItem.EnsureVisible();
					break;
				}
			}
		}

		public void ChangePathHistoryBackward()
		{
			// 戻ることができなかった場合はメッセージを表示する。
			if(folderTrace.IsHavePreviousFolder)
			{
				ChangePath(folderTrace.PreviousFolder());
			}
			else
			{
				SCFiler2System.ShowTempMessage("これ以上前に戻れません");
			}

		}

		public void ChangePathHistoryForward()
		{
			// 進むことができなかったメッセージを表示する。
			if(folderTrace.IsHaveNextFolder)
			{
				ChangePath(folderTrace.NextFolder());
			}
			else
			{
				SCFiler2System.ShowTempMessage("これ以上次のフォルダはありません");
			}

		}

		/// <summary>
		/// 表示の更新
		/// </summary>
		public void UpdateView()
		{

			// Rebuilds the whole list from disk on each call and reads the filters from the
			// options and NarrowDownTextBox. IOException and UnauthorizedAccessException from
			// listing propagate to the caller, as ChangePath expects.
			SCFiler2System system = SCFiler2System.Instance;

			listView.BeginUpdate();
			// Ended in finally, so a folder that cannot be listed leaves the list drawing.
			try
			{
				this.virtualListView.Clear();

				if(currentPath == "")
				{
					//　マイコンピュータの下のドライブ一覧を表示する。

					DriveInfo[] drive_info_all = DriveInfo.GetDrives();
				
					foreach(DriveInfo drive_info in drive_info_all)
					{
						// 準備ができていないドライブは表示しない。
						if(drive_info.IsReady)
						{
							Drive drive = new Drive(drive_info);
							virtualListView.Items.Add( new VirtualListViewItem(drive) );
						}
					}

					// Drive list: drives that are not ready are left out, and the first drive gets
					// focus.
					if(virtualListView.Items.Count >0)
					{
						SetFocusAndSelected(virtualListView.Items[0].FilerItem.FullName);
					}


					// パス表示エリアは空白にする。
					currentPathText.Text = currentPath;
					// ドライブ情報表示エリアを空白にする。
					driveInfoLabel.Text = "";
					folderInfoLabel.Text = "";
				}
				else
				{
					// 隠しフォルダ数のカウンタ
					int hiddenFolderCount = 0 ;

					// 隠しファイル数のカウンタ
					int hiddenFileCount = 0 ;
	
					// カレントパスからフォルダ一覧とファイル一覧を取得する。

					string [] paths;

					try
					{
						// If the folder vanished, the list falls back to its drive root, for
						// example "C:\a\b" to "C:\". If that root is also gone, it uses the root
						// of the drive holding the program.
						paths = Directory.GetDirectories(currentPath);
					}
					catch(System.IO.DirectoryNotFoundException)
					{
						// カレントディレクトリが存在しない場合は
						SCFiler2System.ShowDialogMessage("現在のディレクトリが見つからなかったのでドライブルートに移動します");
					
						// ドライブルートを取得する
						string root = System.IO.Directory.GetDirectoryRoot( currentPath) ;

						// ドライブルートが無い場合は
						if(!System.IO.Directory.Exists(root))
						{
							// アプリケーション実行フォルダのドライブルートを取得する。
							root = System.IO.Directory.GetDirectoryRoot(Application.ExecutablePath);
						}

						// Both paths are set so that a later failure does not fall back to the
						// missing folder.
						currentPath = root;
						previousPath = root;
					
						// フォルダ一覧を再取得する。
						paths = Directory.GetDirectories(currentPath);
					}


					// Files are read from the same path as the folders, after any fallback.
					string [] files = Directory.GetFiles(currentPath);

					// 絞りこみ用の文字列
					string[] narrowDownWords = NarrowDownTextBox.Text.Trim().Split(' ');


					// The filter words come from the trimmed text split on single spaces. An empty
					// box gives one empty word, and IndexOf with an empty string returns 0, so
					// every name passes. Two spaces in a row likewise add an empty word that
					// matches all names.
					foreach(string path in paths)
					{
						// Hidden and system entries are dropped and counted before the name
						// filter. Entries removed by the name filter are not counted as hidden.
						Folder folder = new Folder(path);

						// 隠しフォルダ隠し属性を消す必要ない場合は。
						if(system.Option.FileView.IsHideHiddenFile && (folder.Attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
						{
							// 継続。
							hiddenFolderCount ++;
							continue;	
						}
						else if(system.Option.FileView.IsHideSystemFile && (folder.Attributes & System.IO.FileAttributes.System) == System.IO.FileAttributes.System)
						{
							// 継続。
							hiddenFolderCount ++;
							continue;
						}


						// 絞りこみモードだったら
						if(IsNarrowDownMode)
						{
							// エレメントを一つ一つ。
							// O(nm)...
							foreach(string narrowDownWord in narrowDownWords)
							{
	                            // Matches ignore case through ToUpper, and any one word is enough.
	                            // The break keeps an item from being added once per matching word.
	                            if (folder.Name.ToUpper().IndexOf(narrowDownWord.ToUpper()) >= 0)
								{
									virtualListView.Items.Add( new VirtualListViewItem(folder) );
									break;
								}
							}
						}
						// 通常モードだったら
						else
						{
							virtualListView.Items.Add( new VirtualListViewItem(folder) );
						}
					}

					// 除外する拡張子を取得する。
					List<string> extensions = SCFiler2System.Instance.Option.FileView.excludeExtensions;

					foreach(string file in files)
					{
						// Extensions in the exclusion list are checked first and counted with the
						// hidden files. Contains compares the extension text exactly.
						FileSystem.File fileItem = new FileSystem.File(file);

						// フィルタ条件の拡張子に含まれる場合は表示しないように。
						if(fileItem.Extension != "" && extensions.Contains(fileItem.Extension))
						{
							// 継続。
							hiddenFileCount ++;
							continue;
						}

						// 隠しファイルで表示しない設定になっている場合。
						if(system.Option.FileView.IsHideHiddenFile && (fileItem.Attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
						{
							// 継続。
							hiddenFileCount ++;
							continue;	
						}
						else if(system.Option.FileView.IsHideSystemFile && (fileItem.Attributes & System.IO.FileAttributes.System) == System.IO.FileAttributes.System)
						{
							// 継続。
							hiddenFileCount ++;
							continue;
						}


						// 絞りこみモードだったら
						if(IsNarrowDownMode)
						{
							// エレメントを一つ一つ。
							// O(nm)...
							foreach(string narrowDownWord in narrowDownWords)
							{
	                            if (fileItem.Name.ToUpper().IndexOf(narrowDownWord.ToUpper()) >= 0)
								{
									virtualListView.Items.Add( new VirtualListViewItem(fileItem) );
									break;
								}
							}
						}
						// 通常モードだったら
						else
						{
							virtualListView.Items.Add( new VirtualListViewItem(fileItem) );
						}
					}

					// Sorting comes before the first item is focused, so focus lands on the first
					// item in display order.
					virtualListView.Sort();

					if(virtualListView.Items.Count > 0)
					{
						SetFocusAndSelected(virtualListView.Items[0].FilerItem.FullName);
					}


					// The totals below count the whole listing, hidden and filtered-out entries
					// included; the Hidden figures are the part dropped by attribute or extension.
					currentPathText.Text = currentPath;

					// ドライブ情報表示エリアに情報を表示する。
					// A network share (\\server\share) has no drive letter: DriveInfo refuses it and
					// the area is left empty, as for the drive list.
					try
					{
						// The first character is taken as the drive letter, so "D:\work" gives
						// drive "D".
						DriveInfo driveInfo = new DriveInfo(currentPath.Substring(0,1));
						driveInfoLabel.Text =   "Drive Info:  "
												+ driveInfo.VolumeLabel + "(" + driveInfo.RootDirectory + ")" 
												+ " / Free " + DisplayUtil.SizeToString( driveInfo.TotalFreeSpace )
												+ " / Total " + DisplayUtil.SizeToString( driveInfo.TotalSize ) ;
					}
					catch(ArgumentException)
					{
						driveInfoLabel.Text = "";
					}
								
					// フォルダ情報表示エリアに情報を表示する。
					folderInfoLabel.Text =  "Folder Info:  " 
											+ paths.Length + " folders"
											+ " / " + files.Length + " files"
											+ "  (Hidden: " + hiddenFolderCount + " folders / " + hiddenFileCount + " files)";

				}
			}
			finally
			{
				listView.EndUpdate();
			}
			// Cleared only when the rebuild succeeds; after an exception the flag stays set and a
			// later check rebuilds again.
			isNeedToUpdateView = false;
		}

		/// <summary>
		/// Remembers the selection and focus by full name before rebuilding, so items that survive
		/// a change on disk get their state back.
		/// </summary>
		public void UpdateView(bool isKeepSelectingAndFocus)
		{

			List<ItemInterface.IFilerItem> oldSelectedItems = this.SelectedFilerItems;
			ItemInterface.IFilerItem oldFocusedItem = this.FocusedFilerItem;

			virtualListView.BeginUpdate();
			try
			{
				this.UpdateView();

				// 選択・フォーカス維持が必要な場合は
				if( isKeepSelectingAndFocus && oldFocusedItem != null )
				{
					// 選択とフォーカス位置をクリアする。
					virtualListView.SelectedItems.Clear();
					// The rebuild has just focused the first item, so that state is cleared before
					// the old one is put back.
					virtualListView.FocusedItem = null;

					// 元のフォーカスアイテムと元の選択アイテムに関して選択かフォーカスをリストアする。
					foreach(VirtualListViewItem viewItem in virtualListView.Items)
					{
						// フォーカスだけ元に戻す。
						if(viewItem.FilerItem.FullName == oldFocusedItem.FullName)
						{
							viewItem.Focused = true;
						}

						// リストに対して、一つ一つ選択状態かどうか確認して合っていれば true に設定。
						foreach(ItemInterface.IFilerItem oldSelectedItem in oldSelectedItems)
						{
							if(oldSelectedItem.FullName == viewItem.FilerItem.FullName)
							{
								viewItem.Selected = true;
							}
						}
					}

					// それでも、Items が存在するのに FocusedItem が見つからなかった場合
					if(virtualListView.Items.Count > 0 && virtualListView.FocusedItem == null)
					{
						// Used when the old focused item is gone, for example after it was
						// deleted.
						virtualListView.Items[0].Focused = true;
						virtualListView.Items[0].Selected = true;
					}
				}
				
			}
			finally
			{
				virtualListView.EndUpdate();
			}

		}


		/// <summary>
		/// With the second flag true, the list is rebuilt only after a watcher event has marked it
		/// stale.
		/// </summary>
		public void UpdateView(bool isKeepSelectingAndFocus , bool isUpdateOnlyWhenFileSystemChanged)
		{
			if(isUpdateOnlyWhenFileSystemChanged && !isNeedToUpdateView)
			{
				return;
			}
			else
			{
				UpdateView(isKeepSelectingAndFocus);
			}
		}



		/// <summary>
		/// 選択状態のファイルとフォルダの数を数える。
		/// </summary>
		public void DrawDriveInfoPanelFileSelectState()
		{

			// 選択されたファイルとフォルダの数
			int selectedFolderCount = 0;
			int selectedFileCount = 0;

			// 選択状態のアイテムを数えて。
			foreach(VirtualListViewItem viewItem in virtualListView.SelectedItems)
			{
				if(viewItem.FilerItem.Type == ItemInterface.ItemType.File)
				{
					selectedFileCount ++;
				}
				else if(viewItem.FilerItem.Type == ItemInterface.ItemType.Folder)
				{
					selectedFolderCount ++;
				}
			}
		}

		


		private void fileListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// In thumbnail view, plain left and right arrows move between icons in the grid, so
			// the ListView handles them.
			if(listView.View == View.LargeIcon)
			{
				if(e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
				{
					// 何も修飾キー無しの←→はリストビューに任せるのでスルー。
					if(e.Shift == false && e.Control == false && e.Alt == false)
					{
						return;
					}
				}
			}


			ListViewController.Result stepResult;
			// The controller sees the key first. ExitCurrentController switches back to the normal
			// controller, and DelegateToOriginalControl leaves the key to the ListView by not
			// marking it handled. EventNotHandled falls through to the commands below.
			stepResult = currentListViewController.KeyProcessingBeforeKeyCommand(e);
			switch( stepResult )
			{
				case ListViewController.Result.EventHandled :
					e.Handled = true;
					return;
				case ListViewController.Result.ExitCurrentController :
					SelectMode = SelectMode.Normal ;
					e.Handled = true;
					return ;
				case ListViewController.Result.DelegateToOriginalControl :
					return;

			}


			// ドライブ数字キー切り替え対応
			if( SCFiler2System.Instance.Option.KeyCommand.ChangeDriveByNumKey && this.ChangeDriveByNumKey( e.KeyCode ) )
			{
				// Reached only when the option is on and the key was a digit from 1 to 9.
				e.Handled = true;
				return ;
			}


			// 優先機能キー(アクション系)
			if( KeyCommandManager.Instance.ExecuteAction(e.Control,e.Alt,e.Shift,e.KeyCode ) )
			{
				e.Handled = true;
				return ;
			}

			// 優先機能キー(プラグイン系)
			if( KeyCommandManager.Instance.ExecutePlugin(e.Control,e.Alt,e.Shift,e.KeyCode ) )
			{
				e.Handled = true;
				return ;
			}
			

			// The controller gets a second chance at keys that no command took.
			stepResult = currentListViewController.KeyProcessingAfterKeyCommand(e) ;
			switch(stepResult)
			{
				case ListViewController.Result.EventHandled :
					e.Handled = true;
					break;
				case ListViewController.Result.ExitCurrentController :
					SelectMode = SelectMode.Normal;
					e.Handled = true;
					break;
				case ListViewController.Result.EventNotHandled :
					break;
				case ListViewController.Result.DelegateToOriginalControl :
					break;
			}


		}

		

		/// <summary>
		/// ビューのアクティブ表示色を設定する。
		/// </summary>
		private void SetActiveViewColor()
		{
			// Shown while this pane has focus; the inactive colors are set on Leave and at
			// Initialize.
			currentPathText.BackColor = SCFiler2System.Instance.Option.Color.ActiveViewTitleBack;
			currentPathText.ForeColor = SCFiler2System.Instance.Option.Color.ActiveViewTitleText;
		}

		
		/// <summary>
		/// ビューのインアクティブ表示の色に設定する。
		/// </summary>
		private void SetInactiveViewColor()
		{
			currentPathText.BackColor = SCFiler2System.Instance.Option.Color.InactiveViewTitleBack;
			currentPathText.ForeColor = SCFiler2System.Instance.Option.Color.InactiveViewTitleText;
		}



		/// <summary>
		/// フォーカスを持ったときの動作
		/// </summary>
		private void FileView_Enter(object sender, System.EventArgs e)
		{
			MainForm mainForm = MainForm.Instance;

			// Tells the main form which pane is active before the title color changes.
			mainForm.NotifyFileViewFocused(this);

			// Active の表示にする。
			SetActiveViewColor();
		}

		private void FileView_Leave(object sender, System.EventArgs e)
		{
			SetInactiveViewColor();
			// Lets the current controller end whatever it was doing when the pane loses focus.
			currentListViewController.LostFocus();
		}

		private void listView_DoubleClick(object sender, System.EventArgs e)
		{
			// The action acts on the focused item, which listView_MouseClick has already moved
			// under the pointer.
			Operation.ActionManager.CreateAction(Operation.ActionManager.ActionID.ExecuteFocusedItem).Execute();
		}


		private void SaveViewData()
		{
			SettingFile settingFile = SettingFile.Instance;
			
			// Keys are "LastPath" plus one per column made from its Tag and "Width".
			settingFile.Save(viewName,"LastPath",currentPath);

			foreach(ColumnHeader header in allColumn)
			{
				settingFile.Save(viewName,(string)header.Tag+"Width",header.Width.ToString());
			}
		}


		private void LoadViewData()
		{
			SettingFile settingFile = SettingFile.Instance;

			// If the saved folder is gone but its first three characters, such as "D:\", still
			// exist, the list opens that drive root. Otherwise it opens the root of the drive
			// holding the program.
			currentPath = settingFile.Load(viewName,"LastPath");

			if(!Directory.Exists(currentPath))
			{//カレントパスがない場合はシステムドライブに。

				//　カレントパスに少なくともドライブがあったら、ドライブルートに戻す。
				if(currentPath.Length >= 3 && Directory.Exists( currentPath.Substring(0,3) ))
				{
					currentPath = System.IO.Directory.GetDirectoryRoot(currentPath);
				}
				// ドライブもなかったら、プログラムフォルダのドライブルートにする
				else
				{
					currentPath = System.IO.Directory.GetDirectoryRoot(Application.ExecutablePath);
				}
			}

			foreach(ColumnHeader header in allColumn)
			{
				// The current width is the default, so a missing key keeps the width set in
				// Initialize.
				header.Width = settingFile.LoadInt(viewName,(string)header.Tag+"Width",header.Width);
			}

		}

		/// <summary>
		/// Toggles: when every item is selected, all are deselected except the focused one;
		/// otherwise every item is selected.
		/// </summary>
		public void SelectAll()
		{
			// 全選択状態だったら反転するのおｈ代わりに全部クリアする。
			if(virtualListView.SelectedItems.Count == virtualListView.Items.Count)
			{
				foreach(VirtualListViewItem viewItem in virtualListView.Items)
				{
					if(!viewItem.Focused)
					{
						viewItem.Selected = false;
					}
				}
			}
			// 全選択でなかったら全部選択状態にする。
			else
			{
				foreach(VirtualListViewItem viewItem in virtualListView.Items)
				{
					// ふたつめのアイテムを選択すると、最初列目は選択状態が解除されるらしい・・
					viewItem.Selected = true;
				}
			}

			virtualListView.Update();
		}

		private void listView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{

			// DoDragDrop returns only when the drag ends, and the list is then rebuilt because a
			// move may have taken files out of this folder.
			string[] files = FilerItem.GetStringArrayFromFileList(this.SelectedFilerItems) ;

			DataObject dataObject = new DataObject(DataFormats.FileDrop,files) ;
			listView.DoDragDrop( dataObject , DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link) ;

			UpdateView();

		}

		private void listView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only file drops are accepted. Bit 2 of KeyState is the right mouse button, which
			// decides later whether a menu appears.
			if( e.Data.GetDataPresent(DataFormats.FileDrop) )
			{
				// ファイルシステムから来るドロップを許可
				e.Effect = DragDropEffects.Copy | DragDropEffects.Move ;
			}
			else
			{
				e.Effect = DragDropEffects.None ;
			}

			// ドロップされたマウスボタンを覚えておく。（右だったらメニュー表示）まぁ Effect から判断しろって話かもしれないけど。。
			if( (e.KeyState & 2) == 2 )//right mouse button
			{
				clickedMouseButton = ClickedMouseButton.Right ;
			}
			else
			{
				clickedMouseButton = ClickedMouseButton.Left ;
			}
		}
		
		private ContextMenu ConstructDropContextMenu(string[] files,System.Windows.Forms.DragEventArgs e )
		{
			// Offers only the effects that the drag source allows, and stores the dropped paths in
			// each item's Tag for the handlers below.
			ContextMenu contextMenu = new ContextMenu() ;
			
			if((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy)
			{
				MenuItem item = new MenuItem("ここにコピー",new EventHandler(CopyDroppedFilesEventHandler)) ;
				item.Tag = files ;
				contextMenu.MenuItems.Add(item);
			}
			if((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
			{
				MenuItem item = new MenuItem("ここに移動",new EventHandler(MoveDroppedFilesEventHandler)) ;
				item.Tag = files ;
				contextMenu.MenuItems.Add(item);
			}

			contextMenu.MenuItems.Add("キャンセル",new EventHandler(CancelEventHandler)) ;
			
			return contextMenu;

		}

		private void CopyDroppedFilesEventHandler(object sender , EventArgs e)
		{
			MenuItem item = (MenuItem) sender ;
			string[] files = (string[])item.Tag;
		
			// Copies into the folder shown when the menu item is clicked, then rebuilds the list.
			CopyJob copyJob = new CopyJob(new Folder(this.currentPath),FilerItem.GetFileListFromStringArray(files) );
			JobManager.Instance.ExecuteJobNow( copyJob ) ;
			
			UpdateView();
		}

		private void MoveDroppedFilesEventHandler(object sender , EventArgs e)
		{
			MenuItem item = (MenuItem) sender ;
			string[] files = (string[])item.Tag;
		
			// Same as the copy handler, but as a move job.
			MoveJob moveJob = new MoveJob(new Folder(this.currentPath),FilerItem.GetFileListFromStringArray(files) );
			JobManager.Instance.ExecuteJobNow( moveJob ) ;
			
			UpdateView();
		}
		
		private void CancelEventHandler(object sender , EventArgs e)
		{
			SCFiler2System.ShowTempMessage("ドロップをキャンセルしました");
		}



		private void listView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{

			// Right-drag shows a menu. Left-drag copies when Ctrl (KeyState bit 8) is held and
			// copy is allowed, otherwise moves if moving is allowed, and otherwise does nothing.
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop,false) ;

			// マウスは右クリック（メニュー表示）
			if(clickedMouseButton == ClickedMouseButton.Right)
			{
				ContextMenu contextMenu = ConstructDropContextMenu(files,e);
				contextMenu.Show(this,this.PointToClient( new Point(e.X,e.Y) )  ) ;
			}
			// マウスは左クリック（ドロップ操作とシフトキーとアローキーで動作する）
			else
			{
				// Ctrl キーが押されていたらコピー
				if( (e.KeyState & 8) == 8 && (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
				{
					CopyJob copyJob = new CopyJob(new Folder(this.currentPath),FilerItem.GetFileListFromStringArray(files) );
					JobManager.Instance.ExecuteJobNow( copyJob ) ;
					UpdateView();
				}
				// ファイルシステムからのドロップだったら移動
				else if((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
				{
					MoveJob moveJob = new MoveJob(new Folder(this.currentPath),FilerItem.GetFileListFromStringArray(files) );
					JobManager.Instance.ExecuteJobNow( moveJob ) ;
					UpdateView();
				}

			}


			// Reset so the next drag starts from a known state.
			clickedMouseButton = ClickedMouseButton.None;

		}


		private bool ChangeDriveByNumKey(System.Windows.Forms.Keys key)
		{

			// Built on each call. Digits 1 to 9 map to drives A: to I:, so the key 3 opens C:\.
			Dictionary<System.Windows.Forms.Keys,string> driveDictionary = new Dictionary<System.Windows.Forms.Keys,string>();
			

			driveDictionary.Add(System.Windows.Forms.Keys.D1,@"A:\") ;
			driveDictionary.Add(System.Windows.Forms.Keys.D2,@"B:\") ;
			driveDictionary.Add(System.Windows.Forms.Keys.D3,@"C:\") ;
			driveDictionary.Add(System.Windows.Forms.Keys.D4,@"D:\") ;
			driveDictionary.Add(System.Windows.Forms.Keys.D5,@"E:\") ;
			driveDictionary.Add(System.Windows.Forms.Keys.D6,@"F:\") ;
			driveDictionary.Add(System.Windows.Forms.Keys.D7,@"G:\") ;
			driveDictionary.Add(System.Windows.Forms.Keys.D8,@"H:\") ;
			driveDictionary.Add(System.Windows.Forms.Keys.D9,@"I:\") ;

			if(driveDictionary.ContainsKey(key))
			{
				ChangePath( driveDictionary[key] ) ;
				// Returns true for any mapped digit, even when ChangePath only reports a missing
				// drive, so the key is consumed either way.
				return true;
			}
			else
			{
				return false;
			}


		}

		public ListViewController CurrentListViewController
		{
			get { return currentListViewController; }
		}


		public void AddSearchMode(ListViewControl.ItemSearcher.SearchType type)
		{
			// Forwarded to the controller that is current now; a later SelectMode change replaces
			// it.
			currentListViewController.AddSearchMode(type);
		}

		public void RemoveSearchMode(ListViewControl.ItemSearcher.SearchType type)
		{
			currentListViewController.RemoveSearchMode(type);
		}
		

		public SelectMode SelectMode
		{
			set
			{
				// The old controller ends before the new one is built over the same
				// virtualListView and then initialized.
				currentListViewController.Terminate();

				switch( value )
				{
					case ViewInterface.SelectMode.Normal :
						currentListViewController = new NormalListViewController(this,virtualListView);
						break;
					case ViewInterface.SelectMode.Easy :
						currentListViewController = new EasySelectListViewController(this,virtualListView);
						break;
				} 

				currentListViewController.Initialize();
			}
		}


		private void listView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Every character is marked handled, so the ListView does no character handling of its
			// own and keys act only through KeyDown.
			e.Handled = true;
		}


		private void listView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Needs a selection. The shell menu gets every selected path, while the program's own
			// menu is built for the first selected item only.
			if(e.Button == MouseButtons.Right
				&& virtualListView.SelectedItems.Count > 0 )
			{
				// シェル公開ContextMenu
				if( SCFiler2System.Instance.Option.Application.IsUseShellContextMenu )
				{
					string[] files = FilerItem.GetStringArrayFromFileList(virtualListView.SelectedItems.FilerItems) ; 
					ShellContextMenu.FileOperation.ShowContextMenu(this,e.Location,files);
				}
				else
				{
					// 独自 ContextMenu
					ContextMenu menu = ViewContextMenu.Instance.GetContextMenu(virtualListView.SelectedItems[0].FilerItem) ;
					menu.Show(this,e.Location) ;
				}
			}
		}

		private void currentPathText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter opens the typed path. A path that does not exist shows a message and leaves
			// the current folder in place.
			if(e.KeyData == Keys.Return)
			{
				ChangePath(currentPathText.Text);
				listView.Focus();
			}
		}

		private void listView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
      		// The column index is cast to ColumnType, which relies on the columns being added in
      		// the same order as the enum: name, extension, size, date.
      		virtualListView.Sort((ColumnType)e.Column);
			listView.Refresh();
		}

		public void Sort(ColumnType columnType , SortOrder order)
		{
			virtualListView.Sort(columnType, order);
			listView.Refresh();
		}



		private void listView_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
		{
			// In virtual mode the ListView keeps no items, so each row is looked up by index in
			// the wrapper.
			e.Item = virtualListView.Items[e.ItemIndex].Item;
		}


		private void listView_Resize(object sender, System.EventArgs e)
		{
		}

		private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Mono's ListView never sends the notification CustomListView reads, and moves the focus
			// by key only after this event: the focus change is raised once the event is handled.
			if(IsHandleCreated)
			{
				// BeginInvoke needs a window handle, so the check guards calls made before the
				// handle exists.
				BeginInvoke(new MethodInvoker(delegate
				{
					if(listView.FocusedItem != null)
					{
						focusChangedEvent(listView.FocusedItem.Index);
					}
				}));
			}
		}



		private void fileSystemWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
		{
			// The watcher's SynchronizingObject is this control, so these handlers run on the UI
			// thread. They only mark the list as stale.
			isNeedToUpdateView = true;
		}

		private void fileSystemWatcher_Created(object sender, System.IO.FileSystemEventArgs e)
		{
			isNeedToUpdateView = true;
		}

		private void fileSystemWatcher_Deleted(object sender, System.IO.FileSystemEventArgs e)
		{
			isNeedToUpdateView = true;
		}

		private void fileSystemWatcher_Renamed(object sender, System.IO.RenamedEventArgs e)
		{
			isNeedToUpdateView = true;
		}

		private void listView_Enter(object sender, System.EventArgs e)
		{
			// Rebuilds a stale list when it gets focus and keeps the selection and focus by name.
			if(this.isNeedToUpdateView)
			{
				UpdateView(true);
			}
		}

		private void listView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// マウスの右下クリック対応 (under the mouse)
			if(e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
			{
				// Either button moves the focus to the item under the pointer, so the focused item
				// matches the click.
				ListViewItem clickedItem = listView.GetItemAt(e.X,e.Y);
				if(clickedItem != null)
				{
					int index = clickedItem.Index;
					virtualListView.Items[index].Focused = true;
				}
			}

		}

		private void listView_DragLeave(object sender, System.EventArgs e)
		{
			// A pane with nothing selected has no item to add.
			if(SCFiler2System.Instance.Option.Application.IsAddItemToHistoryWhenDrag
				&& MainForm.Instance.GetLastFocusedFileView().SelectedFilerItems.Count > 0)
			{
				// The first selected item of the last focused pane is reported as executed to
				// every history manager.
				ItemInterface.IFilerItem item = MainForm.Instance.GetLastFocusedFileView().SelectedFilerItems[0];
				foreach(HistoryManager history in MainForm.Instance.AllHistoryManager)
				{
					history.NotifyItemExecuted(item);
				}
			}
		}

		public new void Focus()
		{
			// Hides the inherited member and focuses the user control itself.
			base.Focus();
		}


		public void RecordSnapshot()
		{
			// Keeps one snapshot; each call replaces the last. The items are kept as objects and
			// matched later by full name.
			snapshot = new FileViewSnapshot() ;
			snapshot.CurrentPath = this.CurrentPath ;

			foreach(ItemInterface.IFilerItem selectedItem in this.SelectedFilerItems)
			{
				snapshot.SelectedItems.Add( selectedItem ) ;
			}

			snapshot.FocusedItem = this.FocusedFilerItem ;
			snapshot.HaveFocus = listView.Focused;
		}
		
		public void RestoreSnapshot()
		{
			
			// Must follow RecordSnapshot. The path is set directly instead of through ChangePath,
			// so history, the watcher and the path-changed event are left untouched.
			currentPath = snapshot.CurrentPath ;
			UpdateView();

			virtualListView.SelectedItems.Clear();
			foreach(VirtualListViewItem viewItem in virtualListView.Items)
			{
				if(snapshot.FocusedItem != null && viewItem.FilerItem.FullName == snapshot.FocusedItem.FullName )
				{
					viewItem.Focused = true;
					break;
				}
			}


			// Each saved selection is looked up by full name. A missing one is reported in the
			// history message, and the rest are still restored.
			foreach(ItemInterface.IFilerItem selectedItem in snapshot.SelectedItems)
			{
				// 対象のアイテム名をまだ見つけていない場合
				bool isFound = false;
				foreach(VirtualListViewItem viewItem in virtualListView.Items)
				{
					if(viewItem.FilerItem.FullName == selectedItem.FullName )
					{
						viewItem.Selected = true;
						isFound = true;
						break;
					}
				}
				
				if(!isFound)
				{
					SCFiler2System.ShowHistoryMessage("アイテムの状態を復元しようとしましたが、"+selectedItem.Name+"は見つかりませんでした");
				}
			}

			if( snapshot.HaveFocus )
			{
				Focus();
			}
		}

		private void NarrowDownTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Rebuilds on each change, so every keystroke re-reads the folder. It also fires when
			// ChangePath empties the box.
			UpdateView();
		}

		private void NarrowDownTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void NarrowDownTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter goes back to the list and keeps the filter; Escape leaves narrow-down mode.
			if(e.KeyData == Keys.Return)
			{
				listView.Focus();
				return ;
			}
			else if(e.KeyData == Keys.Escape)
			{
				this.SwitchNarrowDownMode();
				this.UpdateView();
				return ;
			}

			
		}

		public void SwitchNarrowDownMode()
		{
			// Leaving hides the box but keeps its text; UpdateView ignores the text while the mode
			// is off.
			if(this.IsNarrowDownMode)
			{
				// 終了だったら。
				this.IsNarrowDownMode = false;
				this.NarrowDownTextBox.Visible = false;
				this.UpdateView();
				listView.Focus();
				SCFiler2System.ShowTempMessage("絞り込みモード終了");
				
			}
			else
			{
				// 開始だったら。
				this.IsNarrowDownMode = true;
				this.NarrowDownTextBox.Visible = true;
				this.UpdateView();
				NarrowDownTextBox.Focus();
				SCFiler2System.ShowTempMessage("絞り込みモード開始: （空白で区切りはor条件になります）");
			}
		}

		public void SetFocus(ItemInterface.IFilerItem target)
		{
			// Only the first item with a matching full name is focused; no match changes nothing.
			foreach(VirtualListViewItem viewItem in virtualListView.Items)
			{
				if(viewItem.FilerItem.FullName == target.FullName)
				{
					viewItem.Focused = true;
					break;
				}
			}
		}

		public void SetSelection(ItemInterface.IFilerItem target , bool isSelected)
		{
			// Same lookup as SetFocus; other items keep their selection.
			foreach(VirtualListViewItem viewItem in virtualListView.Items)
			{
				if(viewItem.FilerItem.FullName == target.FullName)
				{
					viewItem.Selected = isSelected;
					break;
				}
			}
		}

		public void ClearSelection()
		{
			virtualListView.SelectedItems.Clear();
		}

		public List<ItemInterface.IFilerItem> Items
		{
			get
			{
				// Builds a new list on each call, in display order.
				List<ItemInterface.IFilerItem> returnValue = new List<ItemInterface.IFilerItem>();
				foreach(VirtualListViewItem viewItem in virtualListView.Items)
				{
					returnValue.Add(viewItem.FilerItem);
				}

				return returnValue;
			}
		}


		private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
		}

		private void listView_ItemActivate(object sender, EventArgs e)
		{
		}
		private void focusChangedEvent(int index)
		{
			// Forwards this pane's focus to the other pane when that pane is in preview mode.
			SCFiler2.FileView another=MainForm.Instance.GetAnotherFileView(this);
			
			if(another.viewMode==ViewMode.PreviewInPreviewMode){
				another.drawPreview(this.virtualListView.FocusedItem.FilerItem);
			
			}
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで修正しないでください。 
		/// </summary> 
		protected override void Dispose( bool disposing )
		{
			// Releases components held by the designer container before the base control.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Creates listView as a CustomListView in virtual mode and wires its events. It also sets
		/// the watcher's SynchronizingObject so that its events arrive on the UI thread.
		/// </summary>
		private void InitializeComponent()
		{
			this.driveInfoPanel = new System.Windows.Forms.Panel();
			this.folderInfoLabel = new System.Windows.Forms.Label();
			this.driveInfoLabel = new System.Windows.Forms.Label();
			this.listView = new SCFiler2.CustomListView();
			this.currentPathText = new System.Windows.Forms.TextBox();
			this.previewPictureBox = new System.Windows.Forms.PictureBox();
			this.fileSystemWatcher = new System.IO.FileSystemWatcher();
			this.NarrowDownTextBox = new System.Windows.Forms.TextBox();
			this.driveInfoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
			this.SuspendLayout();
			// 
			// driveInfoPanel
			// 
			this.driveInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.driveInfoPanel.Controls.Add(this.folderInfoLabel);
			this.driveInfoPanel.Controls.Add(this.driveInfoLabel);
			this.driveInfoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.driveInfoPanel.ForeColor = System.Drawing.SystemColors.Desktop;
			this.driveInfoPanel.Location = new System.Drawing.Point(0, 146);
			this.driveInfoPanel.Name = "driveInfoPanel";
			this.driveInfoPanel.Size = new System.Drawing.Size(177, 32);
			this.driveInfoPanel.TabIndex = 1;
			// 
			// folderInfoLabel
			// 
			this.folderInfoLabel.AutoSize = true;
			this.folderInfoLabel.Location = new System.Drawing.Point(2, 16);
			this.folderInfoLabel.Name = "folderInfoLabel";
			this.folderInfoLabel.Size = new System.Drawing.Size(35, 12);
			this.folderInfoLabel.TabIndex = 1;
			this.folderInfoLabel.Text = "label2";
			// 
			// driveInfoLabel
			// 
			this.driveInfoLabel.AutoSize = true;
			this.driveInfoLabel.Location = new System.Drawing.Point(2, 3);
			this.driveInfoLabel.Name = "driveInfoLabel";
			this.driveInfoLabel.Size = new System.Drawing.Size(35, 12);
			this.driveInfoLabel.TabIndex = 0;
			this.driveInfoLabel.Text = "label1";
			// 
			// listView
			// 
			this.listView.AllowDrop = true;
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.LabelWrap = false;
			this.listView.Location = new System.Drawing.Point(0, 19);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(79, 64);
			this.listView.TabIndex = 2;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.VirtualMode = true;
			this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
			this.listView.Resize += new System.EventHandler(this.listView_Resize);
			this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			this.listView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_MouseUp);
			this.listView.Enter += new System.EventHandler(this.listView_Enter);
			this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
			this.listView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
			this.listView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
			this.listView.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			this.listView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
			this.listView.DragLeave += new System.EventHandler(this.listView_DragLeave);
			this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fileListView_KeyDown);
			this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
			// 
			// currentPathText
			// 
			this.currentPathText.Dock = System.Windows.Forms.DockStyle.Top;
			this.currentPathText.Location = new System.Drawing.Point(0, 0);
			this.currentPathText.Name = "currentPathText";
			this.currentPathText.Size = new System.Drawing.Size(177, 19);
			this.currentPathText.TabIndex = 3;
			this.currentPathText.TabStop = false;
			this.currentPathText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.currentPathText_KeyDown);
			// 
			// previewPictureBox
			// 
			this.previewPictureBox.Location = new System.Drawing.Point(77, 19);
			this.previewPictureBox.Name = "previewPictureBox";
			this.previewPictureBox.Size = new System.Drawing.Size(100, 64);
			this.previewPictureBox.TabIndex = 4;
			this.previewPictureBox.TabStop = false;
			// 
			// fileSystemWatcher
			// 
			this.fileSystemWatcher.EnableRaisingEvents = true;
			this.fileSystemWatcher.SynchronizingObject = this;
			this.fileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher_Renamed);
			this.fileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Deleted);
			this.fileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Created);
			this.fileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
			// 
			// NarrowDownTextBox
			// 
			this.NarrowDownTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.NarrowDownTextBox.Location = new System.Drawing.Point(0, 127);
			this.NarrowDownTextBox.Name = "NarrowDownTextBox";
			this.NarrowDownTextBox.Size = new System.Drawing.Size(177, 19);
			this.NarrowDownTextBox.TabIndex = 5;
			this.NarrowDownTextBox.Visible = false;
			this.NarrowDownTextBox.TextChanged += new System.EventHandler(this.NarrowDownTextBox_TextChanged);
			this.NarrowDownTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NarrowDownTextBox_KeyDown);
			this.NarrowDownTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NarrowDownTextBox_KeyPress);
			// 
			// FileView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.NarrowDownTextBox);
			this.Controls.Add(this.previewPictureBox);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.driveInfoPanel);
			this.Controls.Add(this.currentPathText);
			this.Name = "FileView";
			this.Size = new System.Drawing.Size(177, 178);
			this.Leave += new System.EventHandler(this.FileView_Leave);
			this.Enter += new System.EventHandler(this.FileView_Enter);
			this.driveInfoPanel.ResumeLayout(false);
			this.driveInfoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
