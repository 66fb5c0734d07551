/*
 * Moves the selected items of the last focused file view after a dialog asks where to put them:
 * the other pane, the clipboard as a cut, a jump folder, or a direct subfolder of the current
 * folder. Drive-list views, shown by an empty CurrentPath, and empty selections are refused before
 * any dialog opens. Each real move becomes a MoveJob. The job is either queued or run at once
 * depending on an option, and afterwards the views are refreshed and select mode is reset.
 */
using System;
using System.Collections.Generic;
using SCFiler2.FileSystem;
using SCFiler2.ViewInterface;
using System.Windows.Forms;
using SCFiler2.CommonDialog;

namespace SCFiler2.Operation
{
	class MoveDialog : Action
	{
		public override string DisplayString
		{
			get { return "移動(move)先を選んで移動"; }
		}

		public override Action.ActionType Type
		{
			get { return Action.ActionType.FileOperation; }
		}
		
		public override void Execute()
		{
			if (ViewInterfaces.CurrentItemView.Type != ViewType.FileView)
			{
				SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
				return;
			}
			IFileView fileView = ViewInterfaces.LastFocusedFileView;
			IFileView anotherView = ViewInterfaces.OtherOfLastFocusedFileView;

			if (fileView.CurrentPath == "")
			{
				SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
				return;
			}

			if (fileView.SelectedFilerItems.Count == 0)
			{
				SCFiler2System.ShowTempMessage("ファイルが選択されていません");
				return;
			}

			OperationTargetDialog getTargetFolderDialog = new OperationTargetDialog();
			getTargetFolderDialog.DialogTitle = "移動先を選択";

			DialogResult result = getTargetFolderDialog.ShowDialog();

			// Any result other than OK skips the switch and ends at the cancel message below.
			if (result == DialogResult.OK)
			{
				OperationTargetDialog.Target target = getTargetFolderDialog.SelectedTarget;

				switch (target)
				{
					case OperationTargetDialog.Target.AnotherView:
						MoveToAnotherView(fileView, anotherView);
						return;


					// Nothing moves at this point. The items go to the clipboard marked as Cut,
					// and only the message, the refresh and the select-mode reset happen now.
					case OperationTargetDialog.Target.Clipboard:
						SCFiler2.FileSystem.ClipboardManager.SendToClipboard(
							SCFiler2.FileSystem.ClipboardManager.EffectType.Cut,
							fileView.SelectedFilerItems);
						SCFiler2System.ShowTempMessage("選択アイテムをクリップボードに切り取りました");
						ViewInterfaces.CheckUpdateAllView();
						fileView.SelectMode = SelectMode.Normal;

						return;

					case OperationTargetDialog.Target.JumpFolder:

						JumpFolderDialog jumpFolderDialog = new JumpFolderDialog();
						DialogResult jumpResult = jumpFolderDialog.ShowDialog();

						if (jumpResult == DialogResult.OK)
						{
							MoveJob moveJob = new MoveJob(new Folder (jumpFolderDialog.SelectedJumpFolder.Folder.FullName)
								, fileView.SelectedFilerItems);

							// The IsAllowOperationWhileCopyMoveDel option chooses between AddJob
							// and ExecuteJobNow. The same choice is made in every branch that
							// moves items.
							if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
							{
								JobManager.Instance.AddJob(moveJob);
							}
							else
							{
								JobManager.Instance.ExecuteJobNow(moveJob);
							}
							MainForm.Instance.CheckUpdateAllView();
							fileView.SelectMode = SelectMode.Normal;
						}
						else
						{
							SCFiler2System.ShowTempMessage("コマンドをキャンセルしました");
						}

						return;

					case OperationTargetDialog.Target.RightUnder:

						List<SCFiler2.ItemInterface.IFilerItem> folderItems =
							new List<SCFiler2.ItemInterface.IFilerItem>();

						System.IO.DirectoryInfo di =
							new System.IO.DirectoryInfo(fileView.CurrentPath);

						// GetDirectories lists only the immediate subfolders, so deeper folders
						// cannot be chosen from this dialog.
						System.IO.DirectoryInfo[] directories = di.GetDirectories();

						foreach (System.IO.DirectoryInfo directory in directories)
						{
							folderItems.Add(new Folder(directory.FullName));
						}

						SCFiler2.CommonDialog.FilerItemSelectDialog itemDialog = 
							new SCFiler2.CommonDialog.FilerItemSelectDialog();

						itemDialog.setItems(folderItems);
						itemDialog.DialogTitle = "移動先を選択してください";
						DialogResult itemDialogResult = itemDialog.ShowDialog();

						if (itemDialogResult == DialogResult.OK)
						{
							// Moving a folder into itself is refused. The first selected item
							// whose full name equals the chosen folder ends the whole command, and
							// nothing is moved.
							foreach (SCFiler2.FileSystem.FilerItem selectedItem in fileView.SelectedFilerItems)
							{
								if (selectedItem.FullName == itemDialog.SelectedItem.FullName)
								{
									SCFiler2System.ShowDialogMessage(
										selectedItem.FullName
										+ "を選択されたフォルダに移動することはできません");

									return;
								}
							}

							MoveJob moveJob = new MoveJob(new Folder(itemDialog.SelectedItem.FullName), fileView.SelectedFilerItems);

							if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
							{
								JobManager.Instance.AddJob(moveJob);
							}
							else
							{
								JobManager.Instance.ExecuteJobNow(moveJob);
							}

							fileView.SelectMode = SelectMode.Normal;
							MainForm.Instance.CheckUpdateAllView();
							
						}
						else
						{
							SCFiler2System.ShowTempMessage("コマンドをキャンセルしました");
						}

						return;

					// Any other target returns without a message.
					default:
						return;
				}
			}
			SCFiler2System.ShowTempMessage("コマンドをキャンセルしました");

		}

		/// <summary>
		/// Moves the selection of fileView into the folder anotherView shows, as a MoveJob.
		/// </summary>
		internal static void MoveToAnotherView(IFileView fileView, IFileView anotherView)
		{
			// An empty path on the other pane means it shows the drive list, which has no folder
			// to move into.
			if (anotherView.CurrentPath == "")
			{
				SCFiler2System.ShowTempMessage("反対のビューがドライブ一覧を表示しているのでコマンドを実行できません");
				return;
			}

			MoveJob moveJob = new MoveJob(new Folder(anotherView.CurrentPath), fileView.SelectedFilerItems);

			if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
			{
				JobManager.Instance.AddJob(moveJob);
			}
			else
			{
				JobManager.Instance.ExecuteJobNow(moveJob);
			}
			// Both panes are refreshed and put back into normal select mode and normal view
			// mode after the move.
			ViewInterfaces.CheckUpdateAllView();
			fileView.UpdateView();
			// The moved items no longer exist in the source pane, so both panes leave any special
			// select or view mode.
			fileView.SelectMode = SelectMode.Normal;
			fileView.ViewMode = ViewMode.Normal;

			anotherView.UpdateView();
			anotherView.SelectMode = SelectMode.Normal;
			anotherView.ViewMode = ViewMode.Normal;
		}
	}
}
