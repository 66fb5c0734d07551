/*
 * Edits one numbered external-tool entry: a number label, text boxes for the title, program path
 * and argument string, and a browse button that fills in the path. initialize loads an existing
 * ExternalTool into the boxes and remembers it. ReflectValueToAssignedItem later checks the boxes
 * and writes them back into that same object, or builds a new one when none was given. The number
 * in the label becomes the new tool's number, so initialize should run before the first
 * ReflectValueToAssignedItem.
 */
using System;
using System.Windows.Forms;

namespace SCFiler2
{
    /// <summary>
    /// 運用している外部アプリケーション登録用のユーザーコンテロール
    /// </summary>
    public class ExternalToolAssignControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 割り当てられている外部アプリケーション
        /// </summary>
        private ExternalTool assignedItem;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label numLabel;
        private System.Windows.Forms.TextBox appTitleTextbox;
        private System.Windows.Forms.TextBox appPathTextbox;
        private System.Windows.Forms.TextBox argumentStringTextbox;
        private System.Windows.Forms.Button fileDialogButton;

        #region properties
        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return this.appTitleTextbox.Text; }
        }

        /// <summary>
        /// 外部アプリケーションパス
        /// </summary>
        public string AppPath
        {
            get { return this.appPathTextbox.Text; }
        }

        /// <summary>
        /// オプション文字列
        /// </summary>
        public string Argument
        {
            get { return this.argumentStringTextbox.Text; }
        }
        #endregion

        #region members

        /// <summary>
        /// メニュー番号、項目を指定して初期化する
        /// </summary>
        public void initialize(int num, ExternalTool assignedItem)
        {
            // The label holds the menu number as text. ReflectValueToAssignedItem parses it back
            // with int.Parse, so it must stay a plain integer such as "3".
            this.numLabel.Text = num.ToString();
            // With no item, the text boxes keep their current text and assignedItem stays null, so
            // the next successful ReflectValueToAssignedItem creates a new ExternalTool.
            if (assignedItem != null)
            {
                this.appTitleTextbox.Text = assignedItem.Title;
                this.appPathTextbox.Text = assignedItem.Path;
                this.argumentStringTextbox.Text = assignedItem.Argument;
                this.assignedItem = assignedItem;
            }
        }

        /// <summary>
        /// 割り当て項目を反映した外部アプリケーションデータを返す
        /// </summary>
        /// <returns>反映されるに足る実行条件に達しない場合はnullを返す</returns>
        public ExternalTool ReflectValueToAssignedItem()
        {
            // An empty title rejects the entry and returns null, leaving any assigned item
            // unchanged; a title of only spaces still passes.
            if (this.appTitleTextbox.Text == "")
            {
                return null;
            }

            // The path must name an existing file; a folder path or a missing file gives null.
            if (!System.IO.File.Exists(this.appPathTextbox.Text))
            {
                return null;
            }

            // With no item from initialize, a new ExternalTool is built once and kept, so later
            // calls update that object rather than building another.
            if (this.assignedItem == null)
            {
                this.assignedItem = new ExternalTool(int.Parse(this.numLabel.Text), this.appTitleTextbox.Text, this.appPathTextbox.Text, this.argumentStringTextbox.Text);
                return this.assignedItem;
            }

            // An existing item is changed in place, so any code holding that ExternalTool sees the
            // new values.
            this.assignedItem.Title = this.appTitleTextbox.Text;
            this.assignedItem.Path = this.appPathTextbox.Text;
            this.assignedItem.Argument = this.argumentStringTextbox.Text;
            return this.assignedItem;
        }
        #endregion

        private void fileDialogButton_Click(object sender, EventArgs e)
        {
            // A fresh dialog is made on each click and is disposed after its result is read,
            // whether or not a file was chosen.
            OpenFileDialog ofd = new OpenFileDialog();
            if (this.appPathTextbox.Text != "")
            {
                ofd.FileName = this.appPathTextbox.Text;
                // The dialog starts in the folder that holds the given program.
                ofd.InitialDirectory = System.IO.Path.GetDirectoryName(this.appPathTextbox.Text);
            }
            else
            {
                // With an empty box the dialog opens in the program's startup folder.
                ofd.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            }
            ofd.Multiselect = false;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing leaves it unchanged.
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.appPathTextbox.Text = ofd.FileName;
            }
            ofd.Dispose();
        }

        #region Constructor

        public ExternalToolAssignControl()
        {            
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合: true、破棄しない場合: false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.numLabel = new System.Windows.Forms.Label();
            this.appTitleTextbox = new System.Windows.Forms.TextBox();
            this.appPathTextbox = new System.Windows.Forms.TextBox();
            this.argumentStringTextbox = new System.Windows.Forms.TextBox();
            this.fileDialogButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // numLabel
            // 
            this.numLabel.AutoSize = true;
            this.numLabel.Location = new System.Drawing.Point(11, 7);
            this.numLabel.Name = "numLabel";
            this.numLabel.Size = new System.Drawing.Size(11, 12);
            this.numLabel.TabIndex = 0;
            this.numLabel.Text = "0";
            // 
            // appTitleTextbox
            // 
            this.appTitleTextbox.Location = new System.Drawing.Point(28, 4);
            this.appTitleTextbox.Name = "appTitleTextbox";
            this.appTitleTextbox.Size = new System.Drawing.Size(148, 19);
            this.appTitleTextbox.TabIndex = 1;
            // 
            // appPathTextbox
            // 
            this.appPathTextbox.Location = new System.Drawing.Point(182, 4);
            this.appPathTextbox.Name = "appPathTextbox";
            this.appPathTextbox.Size = new System.Drawing.Size(195, 19);
            this.appPathTextbox.TabIndex = 2;
            // 
            // argumentStringTextbox
            // 
            this.argumentStringTextbox.Location = new System.Drawing.Point(431, 3);
            this.argumentStringTextbox.Name = "optionStringTextbox";
            this.argumentStringTextbox.Size = new System.Drawing.Size(111, 19);
            this.argumentStringTextbox.TabIndex = 3;
            // 
            // fileDialogButton
            // 
            this.fileDialogButton.Location = new System.Drawing.Point(383, 2);
            this.fileDialogButton.Name = "fileDialogButton";
            this.fileDialogButton.Size = new System.Drawing.Size(42, 23);
            this.fileDialogButton.TabIndex = 4;
            this.fileDialogButton.Text = "参照";
            this.fileDialogButton.UseVisualStyleBackColor = true;
            this.fileDialogButton.Click += new System.EventHandler(this.fileDialogButton_Click);
            // 
            // ExternalToolAssignControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fileDialogButton);
            this.Controls.Add(this.argumentStringTextbox);
            this.Controls.Add(this.appPathTextbox);
            this.Controls.Add(this.appTitleTextbox);
            this.Controls.Add(this.numLabel);
            this.Name = "ExternalToolAssignControl";
            this.Size = new System.Drawing.Size(548, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
