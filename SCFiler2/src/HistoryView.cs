/*
 * Shows the items of a HistoryManager in a one-column list. Each row keeps its item in Tag, shows
 * the name as its text and the full path as its tooltip. Initialise must run before UpdateView,
 * which reads the manager's list. Rows are matched to items by FullName, and keys and clicks are
 * passed on to the shared actions, the key commands and the context menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SCFiler2.ItemInterface;
using SCFiler2.ViewInterface;
using Operation = SCFiler2.Operation;

namespace SCFiler2
{
    /// <summary>
    /// 履歴を表示するユーザーコントロール。中身はHistoryManagerが持つ
    /// </summary>
    public partial class HistoryView : UserControl, IHistoryView
    {
        private HistoryManager manager;

        public HistoryView()
        {
            InitializeComponent();
        }

        public void Initialise(HistoryManager manager, string name)
        {
            this.manager = manager;
            this.viewTitleLabel.Text = name;
        }

        public ViewType Type
        {
            get { return ViewType.HistoryView; }
        }

        public List<IFilerItem> Items
        {
            get
            {
                // Builds a new list on every call, in display order, which is the manager's order
                // as of the last UpdateView.
                List<IFilerItem> list = new List<IFilerItem>();
                foreach (ListViewItem viewItem in this.itemList.Items)
                {
                    list.Add((IFilerItem)viewItem.Tag);
                }
                return list;
            }
        }

        public List<IFilerItem> SelectedFilerItems
        {
            get
            {
                List<IFilerItem> list = new List<IFilerItem>();
                foreach (ListViewItem viewItem in this.itemList.SelectedItems)
                {
                    list.Add((IFilerItem)viewItem.Tag);
                }
                return list;
            }
        }

        /// <summary>
        /// 履歴の内容を表示し直す
        /// </summary>
        public void UpdateView()
        {
            // BeginUpdate and EndUpdate hold back redrawing while the list is emptied and
            // refilled.
            this.itemList.BeginUpdate();
            this.itemList.Items.Clear();
            foreach (IFilerItem item in this.manager.Items)
            {
                ListViewItem viewItem = new ListViewItem(item.Name);
                viewItem.Tag = item;
                viewItem.ToolTipText = item.FullName;
                this.itemList.Items.Add(viewItem);
            }
            this.itemList.EndUpdate();
        }

        public void UpdateView(bool isKeepSelectingAndFocus)
        {
            // Selection and focus are read before the rebuild because Clear drops the old rows.
            // They are restored by FullName, so an item that has left the history is skipped.
            List<IFilerItem> selected = SelectedFilerItems;
            ListViewItem focused = this.itemList.FocusedItem;
            UpdateView();
            if (isKeepSelectingAndFocus)
            {
                foreach (IFilerItem item in selected)
                {
                    SetSelection(item, true);
                }
                if (focused != null)
                {
                    SetFocus((IFilerItem)focused.Tag);
                }
            }
        }

        private ListViewItem FindViewItem(IFilerItem target)
        {
            foreach (ListViewItem viewItem in this.itemList.Items)
            {
                // Returns the first row whose item has the same FullName, so a different item
                // object for the same path still matches.
                if (((IFilerItem)viewItem.Tag).FullName == target.FullName)
                {
                    return viewItem;
                }
            }
            return null;
        }

        public void SetFocus(IFilerItem target)
        {
            ListViewItem viewItem = FindViewItem(target);
            if (viewItem != null)
            {
                viewItem.Focused = true;
            }
        }

        public void SetSelection(IFilerItem target, bool isSelected)
        {
            ListViewItem viewItem = FindViewItem(target);
            if (viewItem != null)
            {
                viewItem.Selected = isSelected;
            }
        }

        public void ClearSelection()
        {
            this.itemList.SelectedItems.Clear();
        }

        public void SelectAll()
        {
            foreach (ListViewItem viewItem in this.itemList.Items)
            {
                viewItem.Selected = true;
            }
        }

        /// <summary>
        /// Declared with new, this hides Control.Focus only for calls made through a HistoryView
        /// reference; a call through a Control or UserControl reference focuses the control itself
        /// and not the list.
        /// </summary>
        public new void Focus()
        {
            this.itemList.Focus();
        }

        private void HistoryView_Enter(object sender, EventArgs e)
        {
            // Reports this view to the main form whenever focus enters any part of the control.
            MainForm.Instance.NotifyHistoryViewFocused(this);
        }

        private void itemList_DoubleClick(object sender, EventArgs e)
        {
            Operation.ActionManager.CreateAction(Operation.ActionManager.ActionID.ExecuteFocusedItem).Execute();
        }

        private void itemList_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is checked first, so it always runs the focused item even if a key command is
            // bound to Return.
            if (e.KeyCode == Keys.Return)
            {
                Operation.ActionManager.CreateAction(Operation.ActionManager.ActionID.ExecuteFocusedItem).Execute();
                e.Handled = true;
                return;
            }

            // Action commands are tried before plug-in commands, so a key bound to both runs only
            // the action.
            if (KeyCommandManager.Instance.ExecuteAction(e.Control, e.Alt, e.Shift, e.KeyCode))
            {
                e.Handled = true;
                return;
            }

            if (KeyCommandManager.Instance.ExecutePlugin(e.Control, e.Alt, e.Shift, e.KeyCode))
            {
                e.Handled = true;
            }
        }

        private void itemList_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu is built for the current selection, and a right click with nothing selected
            // shows no menu.
            if (e.Button == MouseButtons.Right && this.itemList.SelectedItems.Count > 0)
            {
                ContextMenu menu = ViewContextMenu.Instance.GetHistoryViewContextMenu(SelectedFilerItems);
                menu.Show(this.itemList, e.Location);
            }
        }
    }
}
