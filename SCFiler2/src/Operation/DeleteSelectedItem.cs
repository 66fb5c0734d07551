/*
 * Deletes the items selected in the last-focused file view after a Yes/No confirmation. The
 * selection is wrapped in a DeleteJob. If the application option allows work to continue during
 * copy, move and delete, the job is queued on JobManager and Execute returns at once. Otherwise
 * the job runs immediately, and the view is refreshed and reset to normal select mode. Nothing
 * happens when focus is not on a file view or when the drive list is shown.
 */
using System;
using System.Collections.Generic;
using SCFiler2;
using SCFiler2.ItemInterface;
using SCFiler2.ViewInterface;
using SCFiler2.CommonDialog;

namespace SCFiler2.Operation
{
    /// <summary>
    /// カレントディレクトリにある、選択されているアイテムを削除するコマンドです。
    /// </summary>
    public class DeleteSelectedItem
        : Action
    {
        #region パブリックプロパティ

        public override string DisplayString
        {
            get { return "削除"; }
        }

        public override ActionType Type
        {
            get
            {
                return ActionType.FileOperation;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        public override void Execute()
        {
            // FileViewにフォーカスがない場合はコマンドを無視する
            if( ViewInterfaces.CurrentItemView.Type != ViewType.FileView )
            {
                SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
                return;
            }

            IFileView view = ViewInterfaces.LastFocusedFileView;

            // ドライブ表示時（＝自身が保持するカレントディレクトリが空の場合）は、
            // 無視する。
            if (view.CurrentPath == "")
            {
                SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                return;
            }

            // 本当に削除してよいか確認
            CommonDialog.Messagebox.DialogResult res =
                SCFiler2.CommonDialog.Messagebox.Show("確認", "本当に削除してよろしいですか？");
            // Messagebox also returns No when its window is closed without a button, so that
            // counts as a cancel.
            if (res == Messagebox.DialogResult.No)
            {
                // This notice reuses the Yes/No box; whichever button is pressed makes no
                // difference.
                Messagebox.Show("コマンドをキャンセルしました");
                return;
            }


            // 削除を実行
            // 削除対象選定
            System.Collections.Generic.List<SCFiler2.ItemInterface.IFilerItem> targetItemList = view.SelectedFilerItems;
 

            SCFiler2System.ShowTempMessage("削除を開始します");
            SCFiler2.FileSystem.DeleteJob job = new SCFiler2.FileSystem.DeleteJob(targetItemList, false);
            if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
            {
                // On this path the view is not refreshed here and no completion message is shown.
                SCFiler2.FileSystem.JobManager.Instance.AddJob(job);
            }
            else
            {
                SCFiler2.FileSystem.JobManager.Instance.ExecuteJobNow(job);
                view.UpdateView();
                view.SelectMode = SelectMode.Normal;
                SCFiler2System.ShowTempMessage("削除を完了しました");
            }
        }

        #endregion

    }
}
