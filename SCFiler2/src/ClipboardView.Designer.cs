namespace SCFiler2 {
    
    
    /// <summary>
    ///クリップボードの現在状況を表示するユーザーコントロール
    ///</summary>
    public partial class ClipboardView {
        
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合: true、破棄しない場合: false。</param>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region コンポーネント デザイナで生成されたコード
        
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.itemList = new System.Windows.Forms.ListView();
            this.viewTitleLabel = new System.Windows.Forms.Label();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.clearButton = new System.Windows.Forms.Label();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemList
            // 
            this.itemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemList.FullRowSelect = true;
            this.itemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.itemList.LabelWrap = false;
            this.itemList.Location = new System.Drawing.Point(0, 14);
            this.itemList.Name = "itemList";
            this.itemList.Size = new System.Drawing.Size(150, 136);
            this.itemList.TabIndex = 3;
            this.itemList.UseCompatibleStateImageBehavior = false;
            this.itemList.View = System.Windows.Forms.View.Details;
            // 
            // viewTitleLabel
            // 
            this.viewTitleLabel.AutoSize = true;
            this.viewTitleLabel.ForeColor = System.Drawing.Color.White;
            this.viewTitleLabel.Location = new System.Drawing.Point(3, 1);
            this.viewTitleLabel.Name = "view_title_label";
            this.viewTitleLabel.Size = new System.Drawing.Size(65, 12);
            this.viewTitleLabel.TabIndex = 0;
            this.viewTitleLabel.Text = "クリップボード";
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.Red;
            this.titlePanel.Controls.Add(this.clearButton);
            this.titlePanel.Controls.Add(this.viewTitleLabel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "title_panel";
            this.titlePanel.Size = new System.Drawing.Size(150, 14);
            this.titlePanel.TabIndex = 2;
            // 
            // clearButton
            // 
            this.clearButton.AutoSize = true;
            this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearButton.ForeColor = System.Drawing.Color.White;
            this.clearButton.Location = new System.Drawing.Point(114, 1);
            this.clearButton.Name = "clear_button";
            this.clearButton.Size = new System.Drawing.Size(29, 12);
            this.clearButton.TabIndex = 1;
            this.clearButton.Text = "クリア";
            this.clearButton.MouseLeave += new System.EventHandler(this.clearButton_MouseLeave);
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            this.clearButton.MouseEnter += new System.EventHandler(this.clearButton_MouseEnter);
            // 
            // ClipboardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemList);
            this.Controls.Add(this.titlePanel);
            this.Name = "ClipboardView";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);

        }
        
        #endregion
        
        private System.Windows.Forms.ListView itemList;
        private System.Windows.Forms.Label viewTitleLabel;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label clearButton;
    }
}
