using System;
using System.Threading;
using System.Windows.Forms;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// メインスレッドとは別スレッドで実行する処理のクラス
    /// </summary>
    public abstract class Job
    {
        #region メンバ
        /// <summary>
        /// ジョブを処理するスレッド
        /// </summary>
        private Thread jobThread;
        /// <summary>
        /// ダイアログを表示するか
        /// </summary>
        private bool isShowDialog;
        /// <summary>
        /// ダイアログのタイトル
        /// </summary>
        private string dialogTitle;
        /// <summary>
        /// ダイアログ
        /// </summary>
        private OperationProcessDialog dialog;
        /// <summary>
        /// 中止を要求されているか
        /// </summary>
        private bool isCancelRequired;
        #endregion

        #region イベント
        /// <summary>
        /// 終了したときのイベント
        /// </summary>
        public EventHandler Finish;
        #endregion

        #region 抽象メソッド
        /// <summary>
        /// 処理を開始するメソッド
        /// </summary>
        protected abstract void Process();
        #endregion

        /// <summary>
        /// スレッドの終了を待機する
        /// </summary>
        public void ThreadJoin()
        {
            // The thread is null before Execute and again after JobFinished, so in those cases
            // there is nothing to wait for. It is read once: the worker may clear it meanwhile.
            Thread thread = jobThread;
            if (thread == null)
            {
                return;
            }
            thread.Join();
        }

        /// <summary>
        /// 処理が終了したときのメソッド
        /// </summary>
        public void JobFinished()
        {
            // This runs on the worker thread. Finish handlers still see the thread reference,
            // because it is cleared only after they return.
            dialog = null;
            if (Finish != null)
            {
                // Handlers receive null EventArgs.
                Finish(this, null);
            }
            jobThread = null;
        }

        /// <summary>
        /// ジョブのコンストラクタ
        /// </summary>
        /// <param name="dialogTitle">ダイアログのタイトル</param>
        public Job(string dialogTitle)
        {
            this.dialogTitle = dialogTitle;
        }

        /// <summary>
        /// 中止を要求されているか
        /// </summary>
        protected bool IsCancelRequired
        {
            get 
            {
                // Cancel sets the flag under the same lock, so a request made on the UI thread is
                // seen by the worker.
                lock (this)
                {
                    return this.isCancelRequired;
                }
            }
        }

        /// <summary>
        /// 処理中のアイテムを表示する
        /// </summary>
        /// <param name="message"></param>
        protected void ShowProcessMessage(string message)
        {
            // isShowDialog is set in Execute before the thread starts, and it chooses between the
            // dialog and a temporary message.
            if ( this.isShowDialog )
            {
                this.dialog.SetMessage(message);
            }
            else
            {
                SCFiler2System.ShowTempMessage(message);
            }
        }

        /// <summary>
        /// 処理スレッドを開始する
        /// </summary>
        private void StartProcess()
        {
            Process();
            // JobFinished runs only when Process returns normally.
            JobFinished();
        }

        /// <summary>
        /// 中止を要求する
        /// </summary>
        public virtual void Cancel()
        {
            lock (this)
            {
                this.isCancelRequired = true;
            }
        }

        /// <summary>
        /// ジョブを実行する
        /// </summary>
        public void Execute()
        {
            // This option picks the mode: a plain background thread with no dialog, or a progress
            // dialog with a cancel button.
            if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
            {
                // ダイアログを表示しない
                isShowDialog = false;

                jobThread = new Thread(new ThreadStart(StartProcess));
                jobThread.Start();
            }
            else
            {
                // ダイアログを表示する
                isShowDialog = true;
                dialog = new OperationProcessDialog();
                // The dialog is placed 50 pixels right of and below the main form's corner; a main
                // form at (100, 200) puts it at (150, 250).
                dialog.Top = MainForm.Instance.Top + 50;
                dialog.Left = MainForm.Instance.Left + 50;
                dialog.Text = dialogTitle;

                // The dialog starts the worker thread itself and returns it, so ThreadJoin works
                // in both modes.
                jobThread = dialog.ShowDialogAndStartProcess(new OperationProcessDialog.OperationProcessDelegate(StartProcess),
                                                             new OperationProcessDialog.CancelProcessDelegate(Cancel));
            }
        }
    }
}
