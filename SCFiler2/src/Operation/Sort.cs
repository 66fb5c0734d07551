/*
 * Opens SortDialog and, only when it returns OK, sorts the last-focused FileView by the chosen
 * column. Any other result leaves the view unchanged.
 */
using System;
using SCFiler2;
using SCFiler2.ItemInterface;
using SCFiler2.ViewInterface;
using SCFiler2.CommonDialog;
using System.Windows.Forms;

namespace SCFiler2.Operation
{
    /// <summary>
    /// ソートダイアログを開くコマンドです。
    /// </summary>
    public class Sort : SCFiler2.Operation.Action
    {
        public override string DisplayString
        {
            get
            {
                return "ソート";
            }
        }

        public override ActionType Type
        {
            get
            {
                return ActionType.View;
            }
        }

        public override void Execute()
        {
            // ソートダイアログを開く
            SortDialog dialog = new SortDialog();
            DialogResult res =  dialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                // ソートを実行する
                FileView view = MainForm.Instance.GetLastFocusedFileView();
                // The order is always ascending; the dialog supplies only the column.
                view.Sort(dialog.SelectedColumn, System.Windows.Forms.SortOrder.Ascending);
            }
        }
    }
}
