/*
 * Asks whether an existing item (target) should be overwritten by the item being moved (source).
 * It shows the size, update date and full path of each, and reports one of four choices through
 * its own enum. Every button handler and the KeyDown handler store a choice in result and close
 * the form. ShowDialog runs the base modal loop and then returns that field. Any close that skips
 * the handlers, such as the title bar close box, leaves the default of No.
 */
using System;
using System.Windows.Forms;
using SCFiler2.ItemInterface;
namespace SCFiler2.CommonDialog
{
    public class IsOverwriteDialog : Form
    {
        /// <summary>
        /// Inside this class this nested enum hides System.Windows.Forms.DialogResult, which is why
        /// the designer code writes the WinForms type with its full name.
        /// </summary>
        public enum DialogResult
        {
            Yes = 0,
            No = 1,
            AllYes = 2,
            AllNo = 3
        }
        /// <summary>
        /// Starts as No in the constructor and is overwritten only by a handler just before Close.
        /// </summary>
        private DialogResult result;



        private IFilerItem source; // 移動させようとしているファイル
        private IFilerItem target; // 上書きされる予定のファイル

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label TargetFileSizeLabel;
        private System.Windows.Forms.Label TargetFileUpdateDateLabel;
        private System.Windows.Forms.Label SourceFileUpdateDateLabel;
        private System.Windows.Forms.Label SourceFileSizeLabel;
        private System.Windows.Forms.Button YesButton;
        private System.Windows.Forms.Button NoButton;
        private System.Windows.Forms.Button AllYesButton;
        private System.Windows.Forms.Button AllNoButton;
        private System.Windows.Forms.TextBox TargetFileFullNameLabel;
        private System.Windows.Forms.TextBox SourceFileFullNameLabel;

        #region コンストラクタ
        /// <summary>
        /// Note the parameter order: the item being overwritten comes first and the incoming item
        /// second.
        /// </summary>
        public IsOverwriteDialog(IFilerItem target, IFilerItem source)
        {
            this.target = target;
            this.source = source;
            this.result = DialogResult.No;

            InitializeComponent();

            // Must run after InitializeComponent, because the labels it fills are created there.
            InitializeDisplay();
        }
        #endregion
        #region パブリックメソッド

        private void InitializeDisplay()
        {
            this.MessageLabel.Text = source.Name + "は存在します。";


            // Only files get a size text; a folder gets an empty string, so its size line stays
            // blank.
            if (target.Type == ItemType.File)
            {
                this.TargetFileSizeLabel.Text = target.SizeDisplayString;
            }
            else
            {
                this.TargetFileSizeLabel.Text = "";
            }
            this.TargetFileUpdateDateLabel.Text = target.UpdateDateString;
            this.TargetFileFullNameLabel.Text = target.FullName;


            if (source.Type == ItemType.File)
            {
                this.SourceFileSizeLabel.Text = source.SizeDisplayString;
            }
            else
            {
                this.SourceFileSizeLabel.Text = "";
            }
            this.SourceFileUpdateDateLabel.Text = source.UpdateDateString;
            this.SourceFileFullNameLabel.Text = source.FullName;
        }
        

        /// <summary>
        /// This hides Form.ShowDialog rather than overriding it. A caller holding the object as a
        /// plain Form gets the WinForms result, not this enum.
        /// </summary>
        public DialogResult ShowDialog()
        {
            base.ShowDialog();

            return result;
        }

        #endregion
        #region 破棄

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.MessageLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TargetFileSizeLabel = new System.Windows.Forms.Label();
            this.TargetFileUpdateDateLabel = new System.Windows.Forms.Label();
            this.SourceFileUpdateDateLabel = new System.Windows.Forms.Label();
            this.SourceFileSizeLabel = new System.Windows.Forms.Label();
            this.YesButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.AllYesButton = new System.Windows.Forms.Button();
            this.AllNoButton = new System.Windows.Forms.Button();
            this.TargetFileFullNameLabel = new System.Windows.Forms.TextBox();
            this.SourceFileFullNameLabel = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(12, 9);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(88, 12);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.Text = "上書きしますか？";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "現在のファイル";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "に、次のファイルを上書きしますか？";
            // 
            // TargetFileSizeLabel
            // 
            this.TargetFileSizeLabel.AutoSize = true;
            this.TargetFileSizeLabel.Location = new System.Drawing.Point(50, 75);
            this.TargetFileSizeLabel.Name = "TargetFileSizeLabel";
            this.TargetFileSizeLabel.Size = new System.Drawing.Size(26, 12);
            this.TargetFileSizeLabel.TabIndex = 3;
            this.TargetFileSizeLabel.Text = "Size";
            // 
            // TargetFileUpdateDateLabel
            // 
            this.TargetFileUpdateDateLabel.AutoSize = true;
            this.TargetFileUpdateDateLabel.Location = new System.Drawing.Point(50, 57);
            this.TargetFileUpdateDateLabel.Name = "TargetFileUpdateDateLabel";
            this.TargetFileUpdateDateLabel.Size = new System.Drawing.Size(41, 12);
            this.TargetFileUpdateDateLabel.TabIndex = 4;
            this.TargetFileUpdateDateLabel.Text = "Update";
            // 
            // SourceFileUpdateDateLabel
            // 
            this.SourceFileUpdateDateLabel.AutoSize = true;
            this.SourceFileUpdateDateLabel.Location = new System.Drawing.Point(50, 138);
            this.SourceFileUpdateDateLabel.Name = "SourceFileUpdateDateLabel";
            this.SourceFileUpdateDateLabel.Size = new System.Drawing.Size(41, 12);
            this.SourceFileUpdateDateLabel.TabIndex = 6;
            this.SourceFileUpdateDateLabel.Text = "Update";
            // 
            // SourceFileSizeLabel
            // 
            this.SourceFileSizeLabel.AutoSize = true;
            this.SourceFileSizeLabel.Location = new System.Drawing.Point(50, 157);
            this.SourceFileSizeLabel.Name = "SourceFileSizeLabel";
            this.SourceFileSizeLabel.Size = new System.Drawing.Size(26, 12);
            this.SourceFileSizeLabel.TabIndex = 5;
            this.SourceFileSizeLabel.Text = "Size";
            // 
            // YesButton
            // 
            this.YesButton.Location = new System.Drawing.Point(417, 201);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(75, 23);
            this.YesButton.TabIndex = 7;
            this.YesButton.Text = "はい(&Y)";
            this.YesButton.UseVisualStyleBackColor = true;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // NoButton
            // 
            this.NoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.NoButton.Location = new System.Drawing.Point(339, 201);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(72, 23);
            this.NoButton.TabIndex = 8;
            this.NoButton.Text = "いいえ(&N)";
            this.NoButton.UseVisualStyleBackColor = true;
            this.NoButton.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // AllYesButton
            // 
            this.AllYesButton.Location = new System.Drawing.Point(258, 201);
            this.AllYesButton.Name = "AllYesButton";
            this.AllYesButton.Size = new System.Drawing.Size(75, 23);
            this.AllYesButton.TabIndex = 9;
            this.AllYesButton.Text = "全てはい(&A)";
            this.AllYesButton.UseVisualStyleBackColor = true;
            this.AllYesButton.Click += new System.EventHandler(this.AllYesButton_Click);
            // 
            // AllNoButton
            // 
            this.AllNoButton.Location = new System.Drawing.Point(170, 201);
            this.AllNoButton.Name = "AllNoButton";
            this.AllNoButton.Size = new System.Drawing.Size(82, 23);
            this.AllNoButton.TabIndex = 10;
            this.AllNoButton.Text = "全ていいえ(&C)";
            this.AllNoButton.UseVisualStyleBackColor = true;
            this.AllNoButton.Click += new System.EventHandler(this.AllNoButton_Click);
            // 
            // TargetFileFullNameLabel
            // 
            this.TargetFileFullNameLabel.Location = new System.Drawing.Point(52, 92);
            this.TargetFileFullNameLabel.Name = "TargetFileFullNameLabel";
            this.TargetFileFullNameLabel.ReadOnly = true;
            this.TargetFileFullNameLabel.Size = new System.Drawing.Size(440, 19);
            this.TargetFileFullNameLabel.TabIndex = 11;
            // 
            // SourceFileFullNameLabel
            // 
            this.SourceFileFullNameLabel.Location = new System.Drawing.Point(52, 173);
            this.SourceFileFullNameLabel.Name = "SourceFileFullNameLabel";
            this.SourceFileFullNameLabel.ReadOnly = true;
            this.SourceFileFullNameLabel.Size = new System.Drawing.Size(440, 19);
            this.SourceFileFullNameLabel.TabIndex = 12;
            // 
            // IsOverwriteDialog
            // 
            this.AcceptButton = this.YesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.NoButton;
            this.ClientSize = new System.Drawing.Size(506, 232);
            this.Controls.Add(this.SourceFileFullNameLabel);
            this.Controls.Add(this.TargetFileFullNameLabel);
            this.Controls.Add(this.AllNoButton);
            this.Controls.Add(this.AllYesButton);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.YesButton);
            this.Controls.Add(this.SourceFileUpdateDateLabel);
            this.Controls.Add(this.SourceFileSizeLabel);
            this.Controls.Add(this.TargetFileUpdateDateLabel);
            this.Controls.Add(this.TargetFileSizeLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MessageLabel);
            this.Name = "IsOverwriteDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "上書きしますか？";
            this.Load += new System.EventHandler(this.IsOverwriteDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IsOverwriteDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
        #region イベントハンドラ
        private void IsOverwriteDialog_Load(object sender, EventArgs e)
        {

        }

        private void YesButton_Click(object sender, EventArgs e)
        {
            result = DialogResult.Yes;
            this.Close();
        }

        private void NoButton_Click(object sender, EventArgs e)
        {
            result = DialogResult.No;
            this.Close();
        }

        private void AllYesButton_Click(object sender, EventArgs e)
        {
            result = DialogResult.AllYes;
            this.Close();
        }

        private void AllNoButton_Click(object sender, EventArgs e)
        {
            result = DialogResult.AllNo;
            this.Close();
        }
        #endregion

        /// <summary>
        /// A, C, Y and N match the mnemonic letters on the buttons.
        /// </summary>
        private void IsOverwriteDialog_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    result = DialogResult.AllYes;
                    break;

                case Keys.C:
                    result = DialogResult.AllNo;
                    break;

                case Keys.Y:
                    result = DialogResult.Yes;
                    break;

                case Keys.N:
                    result = DialogResult.No;
                    break;
            }

            // Close runs for every key, so a key not listed above still closes the dialog. The
            // result then keeps its current value, No unless a handler already changed it.
            this.Close();
        }
    }
}
