/*
 * Shows a modeless progress window while a method supplied by the caller runs on a separate
 * thread. ShowDialogAndStartProcess stores the work and cancel callbacks, shows the form owned by
 * the main form, then starts the thread and returns it. The thread runs the work and then closes
 * the window. SetMessage and CloseDialog may be called from that thread: they detect it with
 * InvokeRequired and call themselves again on the UI thread through Invoke. The Cancel button only
 * forwards to the cancel callback, so the window stays until the work method returns.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// 処理中を表すダイアログ
    /// </summary>
    public class OperationProcessDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label messageLabel;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The worker thread, or null if no work method was given.
        /// </summary>
        private Thread processThread = null;

        //スレッドから呼ぶ処理
        public OperationProcessDelegate operationProcessMethod = null;
        //キャンセルしたとき呼ぶメソッド
        public CancelProcessDelegate cancelProcessMethod = null;
        // ダイアログを閉じるメソッド
        public CloseDialogDelegate closeDialogMethod = null;
        //メッセージをセットするメソッド
        private SetMessageDelegate setMessageDelegate = null;

        /// <summary>
        /// スレッドから呼んでもらうメソッドのデリゲート
        /// ここにコピーなどの処理を書く
        /// </summary>
        public delegate void OperationProcessDelegate();

        /// <summary>
        /// ダイアログが処理をキャンセルしたとき呼ぶメソッド
        /// ここにキャンセルしたときの処理を書く
        /// </summary>
        public delegate void CancelProcessDelegate();

        /// <summary>
        /// ダイアログを閉じるメソッドのデリゲート
        /// </summary>
        public delegate void CloseDialogDelegate();

        /// <summary>
        /// OperationProcessDialogクラスのコンストラクタ
        /// </summary>
        public OperationProcessDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //初期化
            messageLabel.Text = "";

            // The delegates are built once here, so each cross-thread call to SetMessage or
            // CloseDialog reuses them for Invoke.
            setMessageDelegate = new SetMessageDelegate(SetMessage);
            closeDialogMethod = new CloseDialogDelegate(CloseDialog);
        }

        private delegate void SetMessageDelegate(string message);
        //ファイル名をセットする
        //呼ばれたとき呼び出した側のスレッドは停止し、このダイアログが処理する
        public void SetMessage(string message)
        {
            if ( this.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has set the label, so messages
                // appear in the order they were sent.
                Invoke(setMessageDelegate, new object[] {message});
                return;
            }
            //ファイル名変更
            messageLabel.Text = message;
            //更新
            Update();
        }

        ////ダイアログを閉じる
        //呼ばれたとき呼び出した側のスレッドは停止し、このダイアログが処理する
        public void CloseDialog()
        {
            if ( this.InvokeRequired )
            {
                // Called from the worker after the work ends. Close must run on the UI thread that
                // owns the form.
                Invoke(closeDialogMethod);
                return;
            }

            Close();
        }

        /////////////////////////////////////////
        //処理開始
        ////////////////////////////////////
        private void StartProcess()
        {
            // Runs on the worker thread. The window closes only after the work returns, whether
            // the work finished or stopped early on cancel.
            operationProcessMethod();
            CloseDialog();
        }

        /// <summary>
        /// 処理スレッドを開始し、ダイアログを表示する
        /// </summary>
        /// <param name="operationMethod">処理スレッドで実行するメソッド</param>
        /// <param name="cancelMethod">キャンセル時を行うメソッド</param>
        /// <returns>処理スレッド</returns>
        public Thread ShowDialogAndStartProcess(OperationProcessDelegate operationMethod, CancelProcessDelegate cancelMethod)
        {
            this.operationProcessMethod = operationMethod;
            this.cancelProcessMethod = cancelMethod;
            // Owning the dialog keeps it above the main form. Show is modeless, so this returns at
            // once while the thread runs. The form is shown before the thread starts, so the
            // thread's messages and its close always go through Invoke to a window that exists.
            MainForm.Instance.AddOwnedForm(this);
            Show();
            // With no work method, no thread starts, null is returned and the window stays open.
            if (operationProcessMethod != null)
            {
                processThread = new Thread(new ThreadStart(StartProcess));
                processThread.Start();
            }
            return this.processThread;
        }

        /////////////////////////////////////////////
        //キャンセルが押されたとき
        ///////////////////////////////////////
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Only forwards the request. Job passes its Cancel, which just sets a flag, so the
            // window stays until the work returns.
            if (cancelProcessMethod != null)
            {
                cancelProcessMethod();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(336, 36);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(86, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 9);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(24, 12);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "File";
            // 
            // OperationProcessDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 66);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.cancelButton);
            this.Name = "OperationProcessDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OperationProcessDialog";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
