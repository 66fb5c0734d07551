/*
 * Shows a small fixed-size dialog that asks whether items go to the recycle bin or are deleted for
 * good. The recycle radio button starts checked. The OK and Cancel handlers store their outcome in
 * the private result field and then close the form. After the form closes, callers read the result
 * through the DialogResult property declared here and read the choice through SelectedResult. A
 * reference typed as Form sees the base Form.DialogResult instead of that field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SCFiler2.CommonDialog
{
    /// <summary>
    /// ファイルシステム上でファイルを削除するか、
    /// リサイクルビン(ごみ箱を)を消去するか
    /// を選択できるようにするダイアログ
    /// </summary>
    public class DeleteOrRecycleDialog : Form
    {
        #region Windows フォーム デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            okButton = new Button();
            cancelButton = new Button();
            RecycleRadioButton = new RadioButton();
            DeleteRadioButton = new RadioButton();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(205, 52);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(109, 52);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // RecycleRadioButton
            // 
            this.RecycleRadioButton.AutoSize = true;
            this.RecycleRadioButton.Checked = true;
            this.RecycleRadioButton.Location = new System.Drawing.Point(12, 11);
            this.RecycleRadioButton.Name = "RecycleRadioButton";
            this.RecycleRadioButton.Size = new System.Drawing.Size(84, 16);
            this.RecycleRadioButton.TabIndex = 0;
            this.RecycleRadioButton.TabStop = true;
            this.RecycleRadioButton.Text = "ゴミ箱に移動";
            this.RecycleRadioButton.UseVisualStyleBackColor = true;
            // 
            // DeleteRadioButton
            // 
            this.DeleteRadioButton.AutoSize = true;
            this.DeleteRadioButton.Location = new System.Drawing.Point(12, 33);
            this.DeleteRadioButton.Name = "DeleteRadioButton";
            this.DeleteRadioButton.Size = new System.Drawing.Size(80, 16);
            this.DeleteRadioButton.TabIndex = 1;
            this.DeleteRadioButton.Text = "完全に削除";
            this.DeleteRadioButton.UseVisualStyleBackColor = true;
            // 
            // DeleteOrRecycleDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(292, 80);
            this.Controls.Add(this.DeleteRadioButton);
            this.Controls.Add(this.RecycleRadioButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DeleteOrRecycleDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "選択してください";
            this.Load += new System.EventHandler(this.DeleteOrRecycleDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region フィールド
        private System.ComponentModel.IContainer components = null;

        private Button okButton;
        private Button cancelButton;
        private RadioButton RecycleRadioButton;
        private RadioButton DeleteRadioButton;

        /// <summary>
        /// Stays DialogResult.None (the enum's default) unless one of the two button handlers runs,
        /// so closing the window any other way leaves None.
        /// </summary>
        private DialogResult result;
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// ダイアログの結果を取得する
        /// </summary>
        public new DialogResult DialogResult
        {
            get
            {
                return result;
            }
        }

        /// <summary>
        /// 選択結果
        /// </summary>
        public enum Selected
        {
            Recycle, Delete
        }

        /// <summary>
        /// 選択結果を返す 
        /// </summary>
        public Selected SelectedResult
        {
            get
            {
                // The two radio buttons share one container, so only one is checked at a time.
                // Delete is returned only when DeleteRadioButton is checked, and Recycle is
                // returned in every other case.
                if (this.DeleteRadioButton.Checked)
                    return Selected.Delete;
                else
                    return Selected.Recycle;
            }
        }
        #endregion

        public DeleteOrRecycleDialog()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Set before Close so the value can be read once the form has closed.
            result = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            result = DialogResult.Cancel;
            Close();

        }

        private void DeleteOrRecycleDialog_Load(object sender, EventArgs e)
        {

        }
    }
}
