/*
 * Action that steps the last focused file view forward in its path history.
 */
using System;
using SCFiler2.ViewInterface;

namespace SCFiler2.Operation
{
    public class MoveForword : Action
    {
        #region Action メンバ

        // コマンド名
        public override string DisplayString
        {
            get {
                return "進む";
            }
        }

        // コマンドの種類
        public override ActionType Type
        {
            get
            {
                return ActionType.Move;
            }
        }

        // 実行
        public override void Execute()
        {
            // Acts only when the main form reports file-view focus. Otherwise nothing happens and
            // no message is shown.
            if ( MainForm.Instance.FocusedViewType == MainForm.EFocusedViewType.FileView )
            {
                IFileView targetView = ViewInterfaces.LastFocusedFileView;
                targetView.ChangePathHistoryForward();
                // Navigating ends any easy select mode that was switched on.
                targetView.SelectMode = SelectMode.Normal;
            }
        }

        #endregion
    }
}
