using System;
using System.Windows.Forms;
using System.IO;

namespace SCFiler2
{
    /// <summary>
    /// クリップボードの現在状況を表示するユーザーコントロール
    /// </summary>
    public partial class ClipboardView : UserControl
    {
        /// <summary>
        /// クリップボードの内容を再表示する
        /// </summary>
        public void UpdateView()
        {
            this.itemList.Items.Clear();
            this.itemList.Columns.Clear();
            // There is one headerless column as wide as the parent. Parent must be set before this
            // is called.
            this.itemList.Columns.Add("", this.Parent.Width);
            // Only a file drop list is shown. Any other clipboard content leaves the list empty.
            if (Clipboard.ContainsFileDropList())
            {
                // Clipboard.GetFileDropList throws on Mono; a path gone since the copy gives null.
                foreach (SCFiler2.ItemInterface.IFilerItem f in SCFiler2.FileSystem.ClipboardManager.GetFilesInClipboard())
                {
                    if (f == null) continue;
                    ListViewItem item = new ListViewItem(f.Name);
                    // Tag keeps the item object so that later code gets the item, not just its
                    // name.
                    item.Tag = f;
                    this.itemList.Items.Add(item);
                }
            }
        }

        private void clearButton_MouseEnter(object sender, EventArgs e)
        {
            this.clearButton.ForeColor = System.Drawing.Color.Orange;
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // The clear runs through the shared action, then all views are refreshed so this list
            // and the other views match the clipboard.
            SCFiler2.Operation.ActionManager.CreateAction(Operation.ActionManager.ActionID.ClearClipboard).Execute();
            MainForm.Instance.CheckUpdateAllView();
        }

        private void clearButton_MouseLeave(object sender, EventArgs e)
        {
            this.clearButton.ForeColor = System.Drawing.Color.White;
        }


        #region constructor
        public ClipboardView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
