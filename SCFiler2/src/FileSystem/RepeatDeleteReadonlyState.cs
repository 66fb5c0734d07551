/*
 * Asks for each item whether to delete it, and remembers an "all yes" or "all no" answer. Later
 * calls on the same instance return that answer without showing IsDeleteDialog again. The
 * remembered answer lasts only as long as the instance, so a new instance starts asking again.
 */
namespace SCFiler2.FileSystem
{
    /// <summary>
    /// 何回も読み取り専用確認ダイアログが表示されないように削除状態を保存するクラス
    /// </summary>
    class RepeatDeleteReadonlyState
    {
        private enum RepeatState
        {
            /// <summary>
            /// 通常
            /// </summary>
            Normal,
            /// <summary>
            /// すべて削除する
            /// </summary>
            DeleteEvery,
            /// <summary>
            /// すべて削除しない
            /// </summary>
            NotDeleteEvery
        }
        /// <summary>
        /// 現在の状態
        /// </summary>
        private RepeatState state;

        /// <summary>
        /// 削除するかを返す
        /// </summary>
        /// <param name="target">削除対象か</param>
        /// <returns>削除するならtrue</returns>
        public bool IsDelete(FilerItem target)
        {
            // state starts as Normal, the enum's default, so the first call always shows the
            // dialog.
            switch (state)
            {
                case RepeatState.Normal:
                    CommonDialog.IsDeleteDialog dialog = new SCFiler2.CommonDialog.IsDeleteDialog(target);
                    dialog.TopMost = true;
                    // ShowDialog blocks until the user answers, so the caller's thread waits here
                    // for each item.
                    CommonDialog.IsDeleteDialog.DialogResult answer = dialog.ShowDialog();
                    switch (answer)
                    {
                        case CommonDialog.IsDeleteDialog.DialogResult.Yes:
                            return true;
                        case CommonDialog.IsDeleteDialog.DialogResult.No:
                            return false;
                        case CommonDialog.IsDeleteDialog.DialogResult.AllYes:
                            state = RepeatState.DeleteEvery;
                            return true;
                        case CommonDialog.IsDeleteDialog.DialogResult.AllNo:
                            state = RepeatState.NotDeleteEvery;
                            return false;
                    }
                    // An answer outside the four known ones ends up at the final return, which
                    // means the item is not deleted.
                    break;
                case RepeatState.DeleteEvery:
                    return true;
                case RepeatState.NotDeleteEvery:
                    return false;
            }
            return false;
        }
    }
}
