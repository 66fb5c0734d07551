/*
 * Shows the registered jump folders in a single-select list and lets the user delete or reorder
 * them through the shared JumpFolderManager instance. The chosen folder is returned through
 * SelectedJumpFolder. On Load the list is filled. Each edit button first changes the manager's
 * list, then rebuilds the whole ListView from it, with each row's Tag holding its IJumpFolder. OK
 * copies the selected row's Tag into selectedJumpfolder and Cancel clears it, so a caller reads
 * SelectedJumpFolder after the dialog closes and must allow for null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SCFiler2.FileSystem;
using SCFiler2.ItemInterface;

namespace SCFiler2.CommonDialog
{
    /// <summary>
    /// ジャンプフォルダのフォーム
    /// </summary>
    public class JumpFolderDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Single-select list in List view. Each row's Tag is the IJumpFolder it shows, and every
        /// handler reads the folder back from there.
        /// </summary>
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button delButton;
        private System.Windows.Forms.Button itemDownButton;
        private System.Windows.Forms.Button itemUpButton;
        /// <summary>
        /// Shows the full path of the selected folder. It is only written when a row is selected,
        /// so it keeps its last text when the selection becomes empty.
        /// </summary>
        private System.Windows.Forms.Label FilePathLabel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 選択された項目
        /// </summary>
        private IJumpFolder selectedJumpfolder;
        /// <summary>
        /// ジャンプフォルダマネージャ
        /// </summary>
        JumpFolderManager manager;

        /// <summary>
        /// ジャンプフォルダのフォーム
        /// </summary>
        public JumpFolderDialog()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 選択されたジャンプフォルダを取得する
        /// </summary>
        /// <value></value>
        public IJumpFolder SelectedJumpFolder
        {
            get 
            { 
                return this.selectedJumpfolder; 
            }
        }

        //////////////////////////////////////////////////
        //イベント
        //////////////////////////////////////////////////
        #region イベント

        /////////////////////////////////////////
        //読み込み時
        ///////////////////////////////////
        private void JumpFolderForm_Load(object sender, System.EventArgs e)
        {
            // Fetched once per load and used by the up and down buttons. Rebuilding the list and
            // deleting go to JumpFolderManager.Instance directly.
            manager = SCFiler2.FileSystem.JumpFolderManager.Instance;
            UpdateJumpFolderList();
        }

        /////////////////////////////////////
        //リストの更新
        ////////////////////////////////////
        private void UpdateJumpFolderList()
        {
            /////////////初期化///////////
            // The selected folder is kept selected across the rebuild, so a moved item stays chosen.
            IJumpFolder selected = listView.SelectedItems.Count > 0 ? (IJumpFolder)listView.SelectedItems[0].Tag : null;
            listView.Items.Clear();

            /////////////////項目の追加/////////
            List<IJumpFolder> list = SCFiler2.FileSystem.JumpFolderManager.Instance.JumpFolders;
            // Rows are added in the manager's list order, so the order shown after a move is the
            // order the manager now holds.
            for (int i = 0; i < list.Count; i++)
            {
                ListViewItem item = new ListViewItem(list[i].Folder.Name);
                item.Tag = list[i];
                listView.Items.Add(item);
                // == on an interface type compares references, so this matches the same folder
                // object wherever the move put it in the list.
                if (list[i] == selected)
                {
                    item.Focused = true;
                    item.Selected = true;
                }
            }

            //項目を選択状態にする
            if (listView.Items.Count > 0 && listView.SelectedItems.Count == 0)
            {
                // With no kept selection (first load, or the selected folder was deleted) the
                // first row is selected.
                listView.Items[0].Focused = true;
                listView.Items[0].Selected = true;
            }
        }


        /////////////////////////////////////////
        //OKが押されたとき
        /////////////////////////////////////////
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set before the selection is read. OK with an empty list still
            // returns OK, but with a null folder.
            DialogResult = DialogResult.OK;
            if (listView.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = listView.SelectedItems[0];
                this.selectedJumpfolder = (IJumpFolder)selectedItem.Tag;
            }
            else
            {
                this.selectedJumpfolder = null;
            }
            Close();
        }

        /////////////////////////////////////////
        //キャンセルが押されたとき
        /////////////////////////////////////////
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Cancel always leaves SelectedJumpFolder null, so a stale choice from an earlier OK
            // is not returned.
            DialogResult = DialogResult.Cancel;
            this.selectedJumpfolder = null;
            Close();
        }

        //////////////////////////////////////////
        //上へが押されたとき
        ////////////////////////////////////////
        private void itemUpButton_Click(object sender, System.EventArgs e)
        {
            // With no selection, the manager is not touched and the list is not rebuilt.
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }
            manager.ItemOrderUp((IJumpFolder)listView.SelectedItems[0].Tag);
            // The rebuild reselects the moved folder, so repeated clicks keep moving the same item
            // one step at a time.
            UpdateJumpFolderList();
        }


        ////////////////////////////////////////
        //下へが押されたとき
        /////////////////////////////////////
        private void itemDownButton_Click(object sender, System.EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }
            manager.ItemOrderDown((IJumpFolder)listView.SelectedItems[0].Tag);
            UpdateJumpFolderList();
        }

        //////////////////////////////////////////
        //項目の選択が変更されたとき
        //////////////////////////////////////////
        private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                FilePathLabel.Text = ((IJumpFolder)listView.SelectedItems[0].Tag).Folder.FullName;
            }
        }

        ////////////////////////////////////////////
        //項目の削除ボタンを押したとき
        /////////////////////////////////////////
        private void delButton_Click(object sender, System.EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }
            // After removal the rebuild no longer finds the deleted folder. It therefore selects
            // the first remaining row, or nothing if the list is now empty.
            SCFiler2.FileSystem.JumpFolderManager.Instance.RemoveFolder((IJumpFolder)listView.SelectedItems[0].Tag);
            UpdateJumpFolderList();
            // Clicking the button took focus away from the list. Returning focus lets the user
            // keep working in the list with the keyboard.
            listView.Focus();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
			this.listView = new System.Windows.Forms.ListView();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.itemDownButton = new System.Windows.Forms.Button();
			this.itemUpButton = new System.Windows.Forms.Button();
			this.delButton = new System.Windows.Forms.Button();
			this.FilePathLabel = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.FullRowSelect = true;
			this.listView.LabelWrap = false;
			this.listView.Location = new System.Drawing.Point(12, 12);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(443, 239);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.List;
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(473, 197);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(99, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "キャンセル(&C)";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(473, 224);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(99, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK(&O)";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.itemDownButton);
			this.groupBox1.Controls.Add(this.itemUpButton);
			this.groupBox1.Controls.Add(this.delButton);
			this.groupBox1.Location = new System.Drawing.Point(473, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(93, 173);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "選択アイテムを";
			// 
			// itemDownButton
			// 
			this.itemDownButton.Location = new System.Drawing.Point(6, 76);
			this.itemDownButton.Name = "itemDownButton";
			this.itemDownButton.Size = new System.Drawing.Size(75, 23);
			this.itemDownButton.TabIndex = 2;
			this.itemDownButton.Text = "下へ(&T)";
			this.itemDownButton.UseVisualStyleBackColor = true;
			this.itemDownButton.Click += new System.EventHandler(this.itemDownButton_Click);
			// 
			// itemUpButton
			// 
			this.itemUpButton.Location = new System.Drawing.Point(6, 47);
			this.itemUpButton.Name = "itemUpButton";
			this.itemUpButton.Size = new System.Drawing.Size(75, 23);
			this.itemUpButton.TabIndex = 1;
			this.itemUpButton.Text = "上へ(&U)";
			this.itemUpButton.UseVisualStyleBackColor = true;
			this.itemUpButton.Click += new System.EventHandler(this.itemUpButton_Click);
			// 
			// delButton
			// 
			this.delButton.Location = new System.Drawing.Point(6, 18);
			this.delButton.Name = "delButton";
			this.delButton.Size = new System.Drawing.Size(75, 23);
			this.delButton.TabIndex = 0;
			this.delButton.Text = "削除(&D)";
			this.delButton.UseVisualStyleBackColor = true;
			this.delButton.Click += new System.EventHandler(this.delButton_Click);
			// 
			// FilePathLabel
			// 
			this.FilePathLabel.Location = new System.Drawing.Point(16, 259);
			this.FilePathLabel.Name = "FilePathLabel";
			this.FilePathLabel.Size = new System.Drawing.Size(556, 23);
			this.FilePathLabel.TabIndex = 4;
			this.FilePathLabel.Text = "Location";
			// 
			// JumpFolderDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(578, 291);
			this.Controls.Add(this.FilePathLabel);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.listView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "JumpFolderDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ジャンプフォルダ";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.JumpFolderForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
