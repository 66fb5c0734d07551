/*
 * Edits one file-name association: a regular expression and one of five external tools. The caller
 * fills the fields through ShowDialog(expression, num). After OK, the caller reads InputItem,
 * which validates the input again and builds a new Item from the controls.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SCFiler2
{
    /// <summary>
    /// 関連付け（正規表現と外部ツール番号）を入力するダイアログ
    /// </summary>
    public class ExtensionRelationCustomForm : Form
    {
        public ExtensionRelationCustomForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 入力欄に値を入れてから表示する
        /// </summary>
        public DialogResult ShowDialog(string expression, int num)
        {
            this.expressionTextbox.Text = expression;
            // num is the tool number minus 1, so 0 selects 外部ツール1. A value of -1 leaves nothing
            // selected, and a value outside -1 to 4 makes the ComboBox throw.
            this.toolComboBox.SelectedIndex = num;
            return ShowDialog();
        }

        /// <summary>
        /// 入力された項目。正規表現が正しくないか外部ツールが選ばれていなければnull
        /// </summary>
        public ExtensionRelationCustomize.Item InputItem
        {
            get
            {
                if (this.expressionTextbox.Text == "" || this.toolComboBox.SelectedIndex < 0)
                {
                    return null;
                }
                try
                {
                    // The Regex is built only to test the pattern; an invalid one such as "("
                    // throws ArgumentException and yields null.
                    new Regex(this.expressionTextbox.Text);
                }
                catch (ArgumentException)
                {
                    return null;
                }
                ExtensionRelationCustomize.Item item = new ExtensionRelationCustomize.Item();
                item.expression = this.expressionTextbox.Text;
                item.num = this.toolComboBox.SelectedIndex;
                return item;
            }
        }

        /// <summary>
        /// ok_button has no preset DialogResult, so on bad input the message is shown and the form
        /// stays open. On valid input, setting DialogResult closes it.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (InputItem == null)
            {
                MessageBox.Show("正しい正規表現と外部ツールを指定してください");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.expressionLabel = new System.Windows.Forms.Label();
            this.expressionTextbox = new System.Windows.Forms.TextBox();
            this.toolLabel = new System.Windows.Forms.Label();
            this.toolComboBox = new System.Windows.Forms.ComboBox();
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // expressionLabel
            // 
            this.expressionLabel.AutoSize = true;
            this.expressionLabel.Location = new System.Drawing.Point(12, 15);
            this.expressionLabel.Name = "expressionLabel";
            this.expressionLabel.Text = "正規表現";
            // 
            // expressionTextbox
            // 
            this.expressionTextbox.Location = new System.Drawing.Point(80, 12);
            this.expressionTextbox.Name = "expressionTextbox";
            this.expressionTextbox.Size = new System.Drawing.Size(253, 19);
            this.expressionTextbox.TabIndex = 0;
            // 
            // toolLabel
            // 
            this.toolLabel.AutoSize = true;
            this.toolLabel.Location = new System.Drawing.Point(12, 43);
            this.toolLabel.Name = "toolLabel";
            this.toolLabel.Text = "外部ツール";
            // 
            // toolComboBox
            // 
            this.toolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolComboBox.Items.AddRange(new object[] { "外部ツール1", "外部ツール2", "外部ツール3", "外部ツール4", "外部ツール5" });
            this.toolComboBox.Location = new System.Drawing.Point(80, 40);
            this.toolComboBox.Name = "toolComboBox";
            this.toolComboBox.Size = new System.Drawing.Size(121, 20);
            this.toolComboBox.TabIndex = 1;
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point(251, 71);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(82, 23);
            this.ok_button.TabIndex = 2;
            this.ok_button.Text = "OK(&O)";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(okButton_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(154, 71);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(88, 23);
            this.cancel_button.TabIndex = 3;
            this.cancel_button.Text = "キャンセル(&C)";
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // ExtensionRelationCustomForm
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(345, 103);
            this.Controls.Add(this.expressionLabel);
            this.Controls.Add(this.expressionTextbox);
            this.Controls.Add(this.toolLabel);
            this.Controls.Add(this.toolComboBox);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtensionRelationCustomForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "関連付けの設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label expressionLabel;
        private TextBox expressionTextbox;
        private Label toolLabel;
        private ComboBox toolComboBox;
        private Button ok_button;
        private Button cancel_button;
    }
}
