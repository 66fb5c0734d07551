/*
 * Shows a Yes/No confirmation form with its own two-value result. The static Show methods create a
 * form, set the message and optionally the title, show it modally, dispose it, and then return
 * Result. Enter clicks Yes through AcceptButton and Esc clicks No through CancelButton. Closing
 * the window any other way keeps the default of No.
 */
using System;
using System.Windows.Forms;

namespace SCFiler2.CommonDialog
{
    public class Messagebox : System.Windows.Forms.Form
    {
        #region 列挙型
        /// <summary>
        /// Inside this class this nested enum hides System.Windows.Forms.DialogResult.
        /// </summary>
        public enum DialogResult
        {
            Yes=0,
            No=1,
        }
        #endregion
        #region メンバ
        /// <summary>
        /// The default of No is what callers see when the form is closed without either button. It
        /// is protected, so derived forms can set it.
        /// </summary>
        protected DialogResult result = DialogResult.No;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button YesButton;
        private System.Windows.Forms.Button NoButton;
        private System.Windows.Forms.Label MessageLabel;
        #endregion

        #region プロパティ
        public DialogResult Result
        {
            get { return result; }
        }

        /// <summary>
        /// Just another name for the form's caption; Show(title, text) writes dialog.Text directly,
        /// which has the same effect.
        /// </summary>
        public String Title
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
        #endregion

        #region コンストラクタ
        public Messagebox()
        {
            InitializeComponent();
        }
        #endregion

        #region 静的メソッド
        /// <summary>
        /// メッセージボックスを表示します。
        /// </summary>
        /// <param name="text">表示するテキスト</param>
        /// <returns>結果</returns>
        public static DialogResult Show(String text)
        {
            Messagebox dialog = new Messagebox();
            dialog.MessageLabel.Text = text;
            dialog.ShowDialog();
            dialog.Dispose();

            // Reading Result after Dispose works because it returns a plain field, not control
            // state.
            return dialog.Result;
        }

        /// <summary>
        /// メッセージボックスを表示します。
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="text">表示するテキスト</param>
        /// <returns>結果</returns>
        public static DialogResult Show(String title, String text)
        {
            Messagebox dialog = new Messagebox();
            dialog.MessageLabel.Text = text;
            dialog.Text = title;
            dialog.ShowDialog();
            dialog.Dispose();

            return dialog.Result;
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
            this.YesButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // YesButton
            // 
            this.YesButton.Location = new System.Drawing.Point(225, 51);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(75, 23);
            this.YesButton.TabIndex = 0;
            this.YesButton.Text = "はい(&Y)";
            this.YesButton.UseVisualStyleBackColor = true;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // NoButton
            // 
            this.NoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.NoButton.Location = new System.Drawing.Point(143, 51);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(75, 23);
            this.NoButton.TabIndex = 1;
            this.NoButton.Text = "いいえ(&N)";
            this.NoButton.UseVisualStyleBackColor = true;
            this.NoButton.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 9);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(288, 39);
            this.MessageLabel.TabIndex = 2;
            this.MessageLabel.Text = "Message";
            // 
            // Messagebox
            // 
            this.AcceptButton = this.YesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.NoButton;
            this.ClientSize = new System.Drawing.Size(309, 79);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.YesButton);
            this.Name = "Messagebox";
            this.Text = "Messagebox";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region イベントハンドラ

        private void YesButton_Click(object sender, EventArgs e)
        {
            this.result = DialogResult.Yes;
            this.Close();
        }

        private void NoButton_Click(object sender, EventArgs e)
        {
            this.result = DialogResult.No;
            this.Close();
        }
        #endregion
    }
}
