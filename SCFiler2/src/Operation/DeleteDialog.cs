/*
 * Lets the user choose between deleting and moving to the recycle bin, then runs that choice as a
 * DeleteJob on the selection of the last focused file view. A current view that is not a file view
 * is reported in a dialog box, and an empty current path in a temporary message, both before the
 * choice dialog opens.
 */
using System;
using System.Collections.Generic;
using SCFiler2.CommonDialog;
using System.Windows.Forms;
using SCFiler2.ViewInterface;
using SCFiler2.ItemInterface;
using SCFiler2.FileSystem;

namespace SCFiler2.Operation
{
    /// <summary>
    /// 削除またはゴミ箱への移動を選択して実行する
    /// </summary>
    public class DeleteDialog : SCFiler2.Operation.Action
    {
        public override string DisplayString
        {
            get { return "削除またはゴミ箱を選択して実行"; }
        }

        public override Action.ActionType Type
        {
            get { return Action.ActionType.FileOperation; }
        }

        public override void Execute()
        {
            if (ViewInterfaces.CurrentItemView.Type != ViewType.FileView)
            {
                SCFiler2System.ShowDialogMessage("このコマンドは現在のビューでは使用できません");
                return;
            }

            IFileView fileView = ViewInterfaces.LastFocusedFileView;

            if (fileView.CurrentPath == "")
            {
                SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                return;
            }

            DeleteOrRecycleDialog deleteDialog = new DeleteOrRecycleDialog();
            DialogResult result = deleteDialog.ShowDialog();
            switch(result)
            {
                case DialogResult.OK:
                    List<IFilerItem> itemList = fileView.SelectedFilerItems;
                    DeleteJob job;
                    // The second DeleteJob argument is false for the delete choice and true for
                    // the recycle-bin choice; MoveToRecycle passes true as well.
                    if (deleteDialog.SelectedResult == DeleteOrRecycleDialog.Selected.Delete)
                    {
                        job = new DeleteJob(itemList, false);
                    }
                    else
                    {
                        job = new DeleteJob(itemList, true);
                    }
                    if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
                    {
                        JobManager.Instance.AddJob(job);
                    }
                    else
                    {
                        JobManager.Instance.ExecuteJobNow(job);
                    }                                        
                    // The view is refreshed right after the job is handed over, whether it went
                    // through AddJob or ExecuteJobNow.
                    fileView.UpdateView();                    
                    fileView.SelectMode = SelectMode.Normal;
                    break;
                // Cancel is written to the history messages; any other dialog result does nothing.
                case DialogResult.Cancel:
                    SCFiler2System.ShowHistoryMessage("コマンドをキャンセルしました");
                    break;
            }
            
            return;
        }
    }
}
