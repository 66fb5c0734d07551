/*
 * Copies the selected items of the last focused file view to a place the user picks. Execute first
 * refuses a current view that is not a file view, an empty current path (the drive list) and an
 * empty selection, each with a short message, and then shows OperationTargetDialog. The chosen
 * target sends the items to the opposite view, the clipboard, a jump folder or a subfolder of the
 * current folder. Every file copy is a CopyJob handed to JobManager, either added or run at once
 * depending on an application option. CopyToAnotherView can also be called from elsewhere in the
 * assembly.
 */
using System;
using System.Collections.Generic;
using SCFiler2.ViewInterface;
using SCFiler2.CommonDialog;
using SCFiler2.ItemInterface;
using SCFiler2.FileSystem;
using System.Windows.Forms;
using System.IO;

namespace SCFiler2.Operation
{
    /// <summary>
    /// ファイルコピーダイアログを開いてコピー
    /// </summary>
    public class CopyDialog : Action
    {
        #region IActionCommand メンバ

        public override string DisplayString
        {
            get { return "コピー先を選んでコピー"; }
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

            // Both views are read before any dialog opens; otherFileView is used only by the
            // AnotherView target.
            IFileView fileView = ViewInterfaces.LastFocusedFileView;
            IFileView otherFileView = ViewInterfaces.OtherOfLastFocusedFileView;

            if (fileView.CurrentPath == "")
            {
                SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                return;
            }

            if(fileView.SelectedFilerItems.Count == 0)
            {
                SCFiler2System.ShowTempMessage("ファイルが選択されていません");
                return;
            }

            OperationTargetDialog targetDialog = new OperationTargetDialog();
            targetDialog.DialogTitle = "コピー先を選択";

            DialogResult result = targetDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                SCFiler2System.ShowTempMessage("コマンドをキャンセルしました");
                return;
            }

            OperationTargetDialog.Target target = targetDialog.SelectedTarget;
            // The switch has no default, so any other target value ends the command without a
            // message.
            switch (target)
            {
                case OperationTargetDialog.Target.AnotherView:
                    CopyToAnotherView(fileView, otherFileView);
                    break;
                case OperationTargetDialog.Target.Clipboard:
                    // The clipboard target writes no files: the items are placed on the clipboard
                    // and then all views are checked for updates.
                    ClipboardManager.SendToClipboard(ClipboardManager.EffectType.Copy, fileView.SelectedFilerItems);
                    SCFiler2System.ShowTempMessage("選択アイテムをクリップボードにコピーしました");
                    ViewInterfaces.CheckUpdateAllView();
                    break;
                case OperationTargetDialog.Target.JumpFolder:
                    JumpFolderDialog jumpFolderDialog = new JumpFolderDialog();
                    DialogResult jumpResult = jumpFolderDialog.ShowDialog();
                    if (jumpResult == DialogResult.OK)
                    {                        
                        IJumpFolder selectedJumpFolder = jumpFolderDialog.SelectedJumpFolder;
                        CopyJob job = new CopyJob(selectedJumpFolder.Folder, fileView.SelectedFilerItems);
                        // When the option allows working during copy, move and delete, the job
                        // goes to AddJob; otherwise it is passed to ExecuteJobNow. The same choice
                        // is repeated for each copy target.
                        if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
                        {
                            JobManager.Instance.AddJob(job);
                        }
                        else
                        {
                            JobManager.Instance.ExecuteJobNow(job);
                        }
                    }
                    else
                    {
                        // Cancelling here returns early, so the select mode and the views are left
                        // as they were.
                        SCFiler2System.ShowTempMessage("コマンドをキャンセルしました");
                        return;
                    }
                    fileView.SelectMode = SelectMode.Normal;
                    ViewInterfaces.CheckUpdateAllView();
                    break;
                case OperationTargetDialog.Target.RightUnder:
                    List<IFilerItem> folderItems = new List<IFilerItem>();

                    // GetDirectories lists only direct subfolders, so deeper folders cannot be
                    // picked; a folder with no subfolders gives the dialog an empty list.
                    DirectoryInfo dirInfo = new DirectoryInfo(fileView.CurrentPath);
                    DirectoryInfo[] dirs = dirInfo.GetDirectories();
                    foreach (DirectoryInfo d in dirs)
                    {
                        folderItems.Add(new Folder(d.FullName));
                    }

                    FilerItemSelectDialog itemDialog = new FilerItemSelectDialog();
                    itemDialog.setItems(folderItems);
                    itemDialog.DialogTitle = "コピー先を選択してください";

                    DialogResult itemDialogResult = itemDialog.ShowDialog();
                    if (itemDialogResult == DialogResult.OK)
                    {
                        // The destination is rebuilt as a new Folder from the chosen item's full
                        // name.
                        CopyJob job = new CopyJob(new Folder(itemDialog.SelectedItem.FullName), fileView.SelectedFilerItems);
                        if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
                        {
                            JobManager.Instance.AddJob(job);
                        }
                        else
                        {
                            JobManager.Instance.ExecuteJobNow(job);
                        }
                        fileView.SelectMode = SelectMode.Normal;
                        ViewInterfaces.CheckUpdateAllView();
                    }
                    else
                    {
                        SCFiler2System.ShowTempMessage("コマンドをキャンセルしました");
                    }                    
                    break;
            }
            

        }

        #endregion

        /// <summary>
        /// Copies the selection of fileView into the folder otherFileView shows, as a CopyJob.
        /// </summary>
        internal static void CopyToAnotherView(IFileView fileView, IFileView otherFileView)
        {
            // The opposite view must show a real folder. When its path is empty the copy is
            // refused with a message and nothing else changes.
            if (otherFileView.CurrentPath == "")
            {
                SCFiler2System.ShowTempMessage("反対のビューはドライブ一覧を表示しているのでコピーできません");
                return;
            }
            List<IFilerItem> targetItem = fileView.SelectedFilerItems;
            string destinationFolder = otherFileView.CurrentPath;
            CopyJob job = new CopyJob(new Folder(destinationFolder), targetItem);
            if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
            {
                JobManager.Instance.AddJob(job);
            }
            else
            {
                JobManager.Instance.ExecuteJobNow(job);
            }
            // After the job is handed over, both views are refreshed and both leave their special
            // select and view modes.
            ViewInterfaces.CheckUpdateAllView();
            fileView.UpdateView();
            otherFileView.UpdateView();
            fileView.SelectMode = SelectMode.Normal;
            otherFileView.SelectMode = SelectMode.Normal;
            fileView.ViewMode = ViewMode.Normal;
            otherFileView.ViewMode = ViewMode.Normal;
        }

    }
}
