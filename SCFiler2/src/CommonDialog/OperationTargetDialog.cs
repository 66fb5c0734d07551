/*
 * Asks which target a copy or move should use: the other view, the clipboard, a jump folder or the
 * folder right under. The answer is exposed as SelectedTarget. The four radio buttons sit directly
 * on the form, so they form one group, and the other view starts checked. Only the OK button
 * converts the checked button into a Target and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SCFiler2.CommonDialog
{
    /// <summary>
    /// コピーや移動などの処理をするとき、どこを対象にするか指定させるダイアログ
    /// </summary>
    public class OperationTargetDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// コピー・移動の対象を表す
        /// </summary>
        public enum Target
        {
            /// <summary>
            /// このビューの反対のビュー
            /// </summary>
            AnotherView,
            /// <summary>
            /// クリップボード
            /// </summary>
            Clipboard,
            /// <summary>
            /// ジャンプフォルダ
            /// </summary>
            JumpFolder,
            /// <summary>
            /// 直下のフォルダ
            /// </summary>
            RightUnder
        }
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton anotherViewRadioButton;
        private System.Windows.Forms.RadioButton JumpFolderRadioButton;
        private System.Windows.Forms.RadioButton RightUnderRadioButton;
        private System.Windows.Forms.RadioButton ClipboardRadioButton;
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Has no Click handler. Its DialogResult of Cancel closes the dialog and leaves
        /// selectedTarget as it was, so callers check DialogResult before reading SelectedTarget.
        /// </summary>
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// 選択されたターゲット
        /// </summary>
        private Target selectedTarget;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.anotherViewRadioButton = new System.Windows.Forms.RadioButton();
            this.JumpFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.RightUnderRadioButton = new System.Windows.Forms.RadioButton();
            this.ClipboardRadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // anotherViewRadioButton
            // 
            this.anotherViewRadioButton.AutoSize = true;
            this.anotherViewRadioButton.Checked = true;
            this.anotherViewRadioButton.Location = new System.Drawing.Point(12, 12);
            this.anotherViewRadioButton.Name = "anotherViewRadioButton";
            this.anotherViewRadioButton.Size = new System.Drawing.Size(99, 16);
            this.anotherViewRadioButton.TabIndex = 0;
            this.anotherViewRadioButton.TabStop = true;
            this.anotherViewRadioButton.Text = "反対のビュー(&A)";
            this.anotherViewRadioButton.UseVisualStyleBackColor = true;
            // 
            // JumpFolderRadioButton
            // 
            this.JumpFolderRadioButton.AutoSize = true;
            this.JumpFolderRadioButton.Location = new System.Drawing.Point(12, 56);
            this.JumpFolderRadioButton.Name = "JumpFolderRadioButton";
            this.JumpFolderRadioButton.Size = new System.Drawing.Size(109, 16);
            this.JumpFolderRadioButton.TabIndex = 2;
            this.JumpFolderRadioButton.Text = "ジャンプフォルダ(&J)";
            this.JumpFolderRadioButton.UseVisualStyleBackColor = true;
            // 
            // RightUnderRadioButton
            // 
            this.RightUnderRadioButton.AutoSize = true;
            this.RightUnderRadioButton.Location = new System.Drawing.Point(12, 78);
            this.RightUnderRadioButton.Name = "RightUnderRadioButton";
            this.RightUnderRadioButton.Size = new System.Drawing.Size(108, 16);
            this.RightUnderRadioButton.TabIndex = 3;
            this.RightUnderRadioButton.TabStop = true;
            this.RightUnderRadioButton.Text = "直下のフォルダ(&D)";
            this.RightUnderRadioButton.UseVisualStyleBackColor = true;
            // 
            // ClipboardRadioButton
            // 
            this.ClipboardRadioButton.AutoSize = true;
            this.ClipboardRadioButton.Location = new System.Drawing.Point(12, 34);
            this.ClipboardRadioButton.Name = "ClipboardRadioButton";
            this.ClipboardRadioButton.Size = new System.Drawing.Size(99, 16);
            this.ClipboardRadioButton.TabIndex = 1;
            this.ClipboardRadioButton.Text = "クリップボード(&C)";
            this.ClipboardRadioButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(131, 106);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "Ok(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(36, 106);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(89, 23);
            this.cancelButton.TabIndex = 5;
            // No access key: C chooses the clipboard here, and Esc cancels (CancelButton).
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OperationTargetDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(218, 137);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.ClipboardRadioButton);
            this.Controls.Add(this.RightUnderRadioButton);
            this.Controls.Add(this.JumpFolderRadioButton);
            this.Controls.Add(this.anotherViewRadioButton);
            this.Name = "OperationTargetDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ターゲットの選択";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OperationTargetDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 選択されたターゲット
        /// </summary>
        public Target SelectedTarget
        {
            get
            {
                return this.selectedTarget;
            }
            // Setting this only stores the value. It does not change which radio button is
            // checked, and OK overwrites it.
            set
            {
                this.selectedTarget = value;
            }
        }

        /// <summary>
        /// ダイアログのタイトルを取得する
        /// </summary>
        public string DialogTitle
        {
            get
            {
                // Maps directly to the form's caption, so a caller can retitle the dialog for copy
                // or move.
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// OperationTargetDialogクラスのコンストラクタ
        /// </summary>
        public OperationTargetDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Checks the buttons in the same order as the enum. If none were checked, selectedTarget
        /// would keep its previous value.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.anotherViewRadioButton.Checked)
            {
                this.selectedTarget = Target.AnotherView;
            }
            else if (this.ClipboardRadioButton.Checked)
            {
                this.selectedTarget = Target.Clipboard;
            }
            else if (this.JumpFolderRadioButton.Checked)
            {
                this.selectedTarget = Target.JumpFolder;
            }
            else if (this.RightUnderRadioButton.Checked)
            {
                this.selectedTarget = Target.RightUnder;
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void OperationTargetDialog_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
