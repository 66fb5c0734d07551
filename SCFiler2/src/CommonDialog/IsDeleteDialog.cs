/*
 * Shows a read-only item's name and full path and asks whether to delete it, with four buttons.
 * Each button records its answer in a field and closes the form. ShowDialog then returns that
 * field instead of Form's own result.
 */
using System;
using System.Windows.Forms;
using SCFiler2.FileSystem;
namespace SCFiler2.CommonDialog
{
    /// <summary>
    /// Asks whether target, which is read-only, should be deleted. The All answers are separate
    /// values; how they carry over is up to the caller.
    /// </summary>
    public class IsDeleteDialog : Form
    {
        /// <summary>
        /// Inside this class the name DialogResult means this enum, hiding the inherited
        /// Form.DialogResult.
        /// </summary>
        public new enum DialogResult
        {
            Yes = 0,
            No = 1,
            AllYes = 2,
            AllNo = 3
        }
        private DialogResult result;

        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.TextBox TargetFullNameText;
        private System.Windows.Forms.Button YesButton;
        private System.Windows.Forms.Button NoButton;
        private System.Windows.Forms.Button AllYesButton;
        private System.Windows.Forms.Button AllNoButton;

        public IsDeleteDialog(FilerItem target)
        {
            // No is the answer when the window is closed without a button, for example with its
            // title-bar close box.
            this.result = DialogResult.No;
            InitializeComponent();
            this.MessageLabel.Text = target.Name + "は読み取り専用です。削除しますか？";
            this.TargetFullNameText.Text = target.FullName;
        }

        /// <summary>
        /// Hides Form.ShowDialog, like IsOverwriteDialog.ShowDialog.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            base.ShowDialog();
            return result;
        }

        private void InitializeComponent()
        {
            this.MessageLabel = new System.Windows.Forms.Label();
            this.TargetFullNameText = new System.Windows.Forms.TextBox();
            this.YesButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.AllYesButton = new System.Windows.Forms.Button();
            this.AllNoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(12, 9);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Text = "削除しますか？";
            // 
            // TargetFullNameText
            // 
            this.TargetFullNameText.Location = new System.Drawing.Point(14, 32);
            this.TargetFullNameText.Name = "TargetFullNameText";
            this.TargetFullNameText.ReadOnly = true;
            this.TargetFullNameText.Size = new System.Drawing.Size(478, 19);
            this.TargetFullNameText.TabIndex = 4;
            // 
            // YesButton
            // 
            this.YesButton.Location = new System.Drawing.Point(417, 62);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(75, 23);
            this.YesButton.TabIndex = 0;
            this.YesButton.Text = "はい(&Y)";
            this.YesButton.Click += delegate { Answer(DialogResult.Yes); };
            // 
            // NoButton
            // 
            this.NoButton.Location = new System.Drawing.Point(339, 62);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(72, 23);
            this.NoButton.TabIndex = 1;
            this.NoButton.Text = "いいえ(&N)";
            this.NoButton.Click += delegate { Answer(DialogResult.No); };
            // 
            // AllYesButton
            // 
            this.AllYesButton.Location = new System.Drawing.Point(258, 62);
            this.AllYesButton.Name = "AllYesButton";
            this.AllYesButton.Size = new System.Drawing.Size(75, 23);
            this.AllYesButton.TabIndex = 2;
            this.AllYesButton.Text = "全てはい(&A)";
            this.AllYesButton.Click += delegate { Answer(DialogResult.AllYes); };
            // 
            // AllNoButton
            // 
            this.AllNoButton.Location = new System.Drawing.Point(170, 62);
            this.AllNoButton.Name = "AllNoButton";
            this.AllNoButton.Size = new System.Drawing.Size(82, 23);
            this.AllNoButton.TabIndex = 3;
            this.AllNoButton.Text = "全ていいえ(&C)";
            this.AllNoButton.Click += delegate { Answer(DialogResult.AllNo); };
            // 
            // IsDeleteDialog
            // 
            this.AcceptButton = this.YesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.NoButton;
            this.ClientSize = new System.Drawing.Size(506, 94);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.TargetFullNameText);
            this.Controls.Add(this.YesButton);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.AllYesButton);
            this.Controls.Add(this.AllNoButton);
            this.Name = "IsDeleteDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "読み取り専用ファイルの削除";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Closing the modal form ends base.ShowDialog, after which ShowDialog returns the stored
        /// answer.
        /// </summary>
        private void Answer(DialogResult answer)
        {
            result = answer;
            this.Close();
        }
    }
}
