namespace SCFiler2
{
    partial class FileSearchForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.searchButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.stopSearchButton = new System.Windows.Forms.Button();
            this.searchStringTextbox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.searchPathLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.executeButton = new System.Windows.Forms.Button();
            this.narrowDownButton = new System.Windows.Forms.Button();
            this.narrowDownTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.foundItemList = new System.Windows.Forms.ListView();
            this.name = new System.Windows.Forms.ColumnHeader();
            this.path = new System.Windows.Forms.ColumnHeader();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.updateDateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.sizeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.fullnameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(581, 31);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "検索(&S)";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(499, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(86, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.stopSearchButton);
            this.panel1.Controls.Add(this.searchStringTextbox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.searchPathLabel);
            this.panel1.Controls.Add(this.searchButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(759, 60);
            this.panel1.TabIndex = 2;
            // 
            // stopSearchButton
            // 
            this.stopSearchButton.Location = new System.Drawing.Point(662, 31);
            this.stopSearchButton.Name = "stopSearchButton";
            this.stopSearchButton.Size = new System.Drawing.Size(68, 23);
            this.stopSearchButton.TabIndex = 11;
            this.stopSearchButton.Text = "中止(&A)";
            this.stopSearchButton.UseVisualStyleBackColor = true;
            this.stopSearchButton.Click += new System.EventHandler(this.stopSearchButton_Click);
            // 
            // searchStringTextbox
            // 
            this.searchStringTextbox.Location = new System.Drawing.Point(75, 33);
            this.searchStringTextbox.Name = "searchStringTextbox";
            this.searchStringTextbox.Size = new System.Drawing.Size(500, 19);
            this.searchStringTextbox.TabIndex = 0;
            this.searchStringTextbox.TextChanged += new System.EventHandler(this.searchStringText_TextChanged);
            this.searchStringTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchStringText_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "検索ワード";
            // 
            // searchPathLabel
            // 
            this.searchPathLabel.AutoSize = true;
            this.searchPathLabel.Location = new System.Drawing.Point(12, 9);
            this.searchPathLabel.Name = "searchPathLabel";
            this.searchPathLabel.Size = new System.Drawing.Size(35, 12);
            this.searchPathLabel.TabIndex = 10;
            this.searchPathLabel.Text = "label1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.executeButton);
            this.panel2.Controls.Add(this.narrowDownButton);
            this.panel2.Controls.Add(this.narrowDownTextBox);
            this.panel2.Controls.Add(this.okButton);
            this.panel2.Controls.Add(this.cancelButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 377);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(759, 33);
            this.panel2.TabIndex = 3;
            // 
            // executeButton
            // 
            this.executeButton.Location = new System.Drawing.Point(591, 6);
            this.executeButton.Name = "executeButton";
            this.executeButton.Size = new System.Drawing.Size(75, 23);
            this.executeButton.TabIndex = 5;
            this.executeButton.Text = "実行(&E)";
            this.executeButton.UseVisualStyleBackColor = true;
            this.executeButton.Click += new System.EventHandler(this.executeButton_Click);
            // 
            // narrowDownButton
            // 
            this.narrowDownButton.Location = new System.Drawing.Point(196, 6);
            this.narrowDownButton.Name = "narrowDownButton";
            this.narrowDownButton.Size = new System.Drawing.Size(75, 23);
            this.narrowDownButton.TabIndex = 7;
            this.narrowDownButton.Text = "絞り込む(&N)";
            this.narrowDownButton.UseVisualStyleBackColor = true;
            this.narrowDownButton.Click += new System.EventHandler(this.narrowDownButton_Click);
            // 
            // narrowDownTextBox
            // 
            this.narrowDownTextBox.Location = new System.Drawing.Point(14, 6);
            this.narrowDownTextBox.Name = "narrowDownTextBox";
            this.narrowDownTextBox.Size = new System.Drawing.Size(175, 19);
            this.narrowDownTextBox.TabIndex = 3;
            this.narrowDownTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.narrowDownTextBox_KeyDown);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(672, 6);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "開く(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // foundItemList
            // 
            this.foundItemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.name,
            this.path});
            this.foundItemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.foundItemList.Location = new System.Drawing.Point(0, 60);
            this.foundItemList.Name = "foundItemList";
            this.foundItemList.Size = new System.Drawing.Size(759, 317);
            this.foundItemList.TabIndex = 2;
            this.foundItemList.UseCompatibleStateImageBehavior = false;
            this.foundItemList.View = System.Windows.Forms.View.Details;
            this.foundItemList.SelectedIndexChanged += new System.EventHandler(this.foundItemList_SelectedIndexChanged);
            this.foundItemList.DoubleClick += new System.EventHandler(this.foundItemList_DoubleClick);
            this.foundItemList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.foundItemList_KeyDown);
            // 
            // name
            // 
            this.name.Text = "名前";
            this.name.Width = 200;
            // 
            // path
            // 
            this.path.Text = "パス";
            this.path.Width = 500;
            // 
            // statusbar
            // 
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateDateLabel,
            this.sizeLabel,
            this.fullnameLabel});
            this.statusbar.Location = new System.Drawing.Point(0, 410);
            this.statusbar.Name = "statusbar";
            this.statusbar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusbar.Size = new System.Drawing.Size(759, 23);
            this.statusbar.TabIndex = 5;
            this.statusbar.Text = "statusStrip1";
            // 
            // updateDateLabel
            // 
            this.updateDateLabel.AutoSize = false;
            this.updateDateLabel.Name = "updateDateLabel";
            this.updateDateLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.updateDateLabel.Size = new System.Drawing.Size(130, 18);
            this.updateDateLabel.Text = " ";
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = false;
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sizeLabel.Size = new System.Drawing.Size(130, 18);
            this.sizeLabel.Text = " ";
            this.sizeLabel.Click += new System.EventHandler(this.sizeLabel_Click);
            // 
            // fullnameLabel
            // 
            this.fullnameLabel.Name = "fullnameLabel";
            this.fullnameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fullnameLabel.Size = new System.Drawing.Size(484, 18);
            this.fullnameLabel.Spring = true;
            this.fullnameLabel.Text = " ";
            this.fullnameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FileSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(759, 433);
            this.Controls.Add(this.foundItemList);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusbar);
            this.Name = "FileSearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ファイル検索";
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FileSearchForm_MouseDoubleClick);
            this.Shown += new System.EventHandler(this.FileSearchForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView foundItemList;
        private System.Windows.Forms.TextBox searchStringTextbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label searchPathLabel;
        private System.Windows.Forms.ColumnHeader name;
        private System.Windows.Forms.ColumnHeader path;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripStatusLabel fullnameLabel;
        private System.Windows.Forms.ToolStripStatusLabel sizeLabel;
        private System.Windows.Forms.ToolStripStatusLabel updateDateLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox narrowDownTextBox;
        private System.Windows.Forms.Button executeButton;
        private System.Windows.Forms.Button narrowDownButton;
        private System.Windows.Forms.Button stopSearchButton;
    }
}
