/*
 * Settles the overwrite question across a run of copies. The dialog is shown for each file until
 * the user picks an all-files answer, and after that every later call returns that answer without
 * asking.
 */
using SCFiler2.ItemInterface;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// 何回も上書き確認ダイアログが表示されないように上書き状態を保存するクラス。
    /// RepeatDeleteReadonlyState の上書き版で、ジョブごとにひとつ使う。
    /// </summary>
    class RepeatOverwriteState
    {
        private enum RepeatState
        {
            /// <summary>通常</summary>
            Normal,
            /// <summary>すべて上書きする</summary>
            OverwriteEvery,
            /// <summary>すべて上書きしない</summary>
            NotOverwriteEvery
        }
        /// <summary>
        /// Starts as Normal, the enum's first member, so the first call always shows the dialog.
        /// </summary>
        private RepeatState state;

        /// <summary>
        /// 上書きするかを返す
        /// </summary>
        /// <param name="target">上書きされるファイル</param>
        /// <param name="source">上書きするファイル</param>
        /// <returns>上書きするならtrue</returns>
        public bool IsOverwrite(IFilerItem target, IFilerItem source)
        {
            switch (state)
            {
                case RepeatState.Normal:
                    CommonDialog.IsOverwriteDialog dialog = new CommonDialog.IsOverwriteDialog(target, source);
                    // TopMost keeps the dialog above the other windows while it waits for an
                    // answer.
                    dialog.TopMost = true;
                    switch (dialog.ShowDialog())
                    {
                        case CommonDialog.IsOverwriteDialog.DialogResult.Yes:
                            return true;
                        case CommonDialog.IsOverwriteDialog.DialogResult.AllYes:
                            state = RepeatState.OverwriteEvery;
                            return true;
                        case CommonDialog.IsOverwriteDialog.DialogResult.AllNo:
                            state = RepeatState.NotOverwriteEvery;
                            return false;
                    }
                    // Any other dialog result returns false and leaves the state Normal, so the
                    // next file is asked again.
                    return false;
                case RepeatState.OverwriteEvery:
                    return true;
            }
            // NotOverwriteEvery reaches here and answers false without showing a dialog.
            return false;
        }
    }
}
