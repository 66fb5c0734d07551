/*
 * Asks for one line of text. Each constructor runs InitializeComponent first, then sets the title,
 * initial text and selection as given. The OK click copies the box's text into inputText, and
 * GetInputtedText returns that value. If the dialog is cancelled, the value stays null.
 */
using System;
using System.Windows.Forms;

namespace SCFiler2.CommonDialog
{
    public class InputTextForm : Form
    {
        public InputTextForm()
        {
            InitializeComponent();
        }

        public InputTextForm(string dialogTitle)
            : this()
        {
            Text = dialogTitle;
        }

        public InputTextForm(string dialogTitle, string initialText)
            : this()
        {
            Text = dialogTitle;
            textbox.Text = initialText;
        }

        public InputTextForm(string dialogTitle, string initialText, int selectionStartIndex, int selectionEndIndex)
            :this(dialogTitle, initialText)
        {
            this.textbox.SelectionStart = selectionStartIndex;
            // selectionEndIndex is inclusive. A start of 0 and an end of 3 gives a length of 4,
            // selecting characters 0 to 3.
            this.textbox.SelectionLength = selectionEndIndex - selectionStartIndex + 1;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // ok_button also has DialogResult.OK, which closes a modal dialog after this click
            // handler runs, so the text is captured before the form closes.
            this.inputText = textbox.Text;
        }

        public string GetInputtedText()
        {
            return this.inputText;
        }

        #region フィールド
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region リソースのクリーンアップ
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.textbox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ok_button
            // 
            this.ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_button.Location = new System.Drawing.Point(251, 41);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(82, 23);
            this.ok_button.TabIndex = 0;
            this.ok_button.Text = "OK(&O)";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(okButton_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(154, 41);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(88, 23);
            this.cancel_button.TabIndex = 1;
            this.cancel_button.Text = "キャンセル(&C)";
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // textbox
            // 
            this.textbox.Location = new System.Drawing.Point(12, 12);
            this.textbox.Name = "textbox";
            this.textbox.Size = new System.Drawing.Size(321, 19);
            this.textbox.TabIndex = 0;
            // 
            // InputTextForm
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(340, 71);
            this.Controls.Add(this.textbox);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.ok_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "InputTextForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "名前を入力してください";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private string inputText = null;
        private Button ok_button;
        private Button cancel_button;
        private TextBox textbox;
    }
}
