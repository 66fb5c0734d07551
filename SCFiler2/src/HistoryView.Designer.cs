namespace SCFiler2 {
    
    
    /// <summary>
    ///履歴を表示するユーザーコントロール
    ///</summary>
    public partial class HistoryView {
        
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
            this.itemColumn = new System.Windows.Forms.ColumnHeader();
            this.viewTitleLabel = new System.Windows.Forms.Label();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemList
            // 
            this.itemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.itemColumn});
            this.itemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemList.FullRowSelect = true;
            this.itemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.itemList.HideSelection = false;
            this.itemList.LabelWrap = false;
            this.itemList.Location = new System.Drawing.Point(0, 14);
            this.itemList.Name = "itemList";
            this.itemList.ShowItemToolTips = true;
            this.itemList.Size = new System.Drawing.Size(150, 136);
            this.itemList.TabIndex = 1;
            this.itemList.UseCompatibleStateImageBehavior = false;
            this.itemList.View = System.Windows.Forms.View.Details;
            this.itemList.DoubleClick += new System.EventHandler(this.itemList_DoubleClick);
            this.itemList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemList_KeyDown);
            this.itemList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemList_MouseUp);
            // 
            // itemColumn
            // 
            this.itemColumn.Width = 400;
            // 
            // viewTitleLabel
            // 
            this.viewTitleLabel.AutoSize = true;
            this.viewTitleLabel.ForeColor = System.Drawing.Color.White;
            this.viewTitleLabel.Location = new System.Drawing.Point(3, 1);
            this.viewTitleLabel.Name = "viewTitleLabel";
            this.viewTitleLabel.Size = new System.Drawing.Size(41, 12);
            this.viewTitleLabel.TabIndex = 0;
            this.viewTitleLabel.Text = "履歴";
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.SteelBlue;
            this.titlePanel.Controls.Add(this.viewTitleLabel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(150, 14);
            this.titlePanel.TabIndex = 0;
            // 
            // HistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemList);
            this.Controls.Add(this.titlePanel);
            this.Name = "HistoryView";
            this.Enter += new System.EventHandler(this.HistoryView_Enter);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);

        }
        
        #endregion
        
        private System.Windows.Forms.ListView itemList;
        private System.Windows.Forms.ColumnHeader itemColumn;
        private System.Windows.Forms.Label viewTitleLabel;
        private System.Windows.Forms.Panel titlePanel;
    }
}
