using System;
using SCFiler2.ViewInterface;
using System.Windows.Forms;

namespace SCFiler2.Operation
{
    /// <summary>
    /// ファイルビューの状態を一時保存する
    /// </summary>
    public class RecordFileViewSnapshots : Action
    {
        public override string DisplayString
        {
            get { return "ビューの状態を一時保存"; }
        }

        public override Action.ActionType Type
        {
            get { return Action.ActionType.View; }
        }

        public override void Execute()
        {
            // Both panes are recorded together so that the saved left and right states form one
            // pair.
            ViewInterfaces.LeftFileView.RecordSnapshot();
            ViewInterfaces.RightFileView.RecordSnapshot();
            SCFiler2System.ShowHistoryMessage("現在のビューの状態を一時保存しました");
            // An empty path in these lines means that pane is showing the drive list.
            SCFiler2System.ShowHistoryMessage(" [Left]\t" + ViewInterfaces.LeftFileView.CurrentPath);
            SCFiler2System.ShowHistoryMessage(" [Right]\t" + ViewInterfaces.RightFileView.CurrentPath);
        }
    }

    /// <summary>
    /// アプリケーションを一時非表示にする
    /// </summary>
    public class MinimizeApplication : Action
    {
        #region IActionCommand メンバ

        public override string DisplayString
        {
            get { return "タスクトレイに最小化"; }
        }

        public override Action.ActionType Type
        {
            get { return Action.ActionType.Application; }
        }

        public override void Execute()
        {
            // While minimized, the window is hidden from the taskbar and the tray icon is shown in
            // its place. It is hidden rather than taken off the taskbar: on Mono a ShowInTaskbar
            // change recreates the window, which then cannot be restored.
            MainForm.Instance.WindowState = FormWindowState.Minimized;
            MainForm.Instance.Hide();
            MainForm.Instance.notifyIcon.Visible = true;
        }

        #endregion
    }
}
