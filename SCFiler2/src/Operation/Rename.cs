/*
 * Renames the single selected item in the last focused file view to a name the user types,
 * prefilled with the current name. Files and folders go to the matching VisualBasic FileSystem
 * call, and the view is refreshed afterwards. No selection, or several, only shows a message.
 */
namespace SCFiler2.Operation {
    using System.Collections.Generic;
    using SCFiler2.FileSystem;
    using SCFiler2.Util;
    using SCFiler2;
    using Microsoft.VisualBasic.FileIO;
    using SCFiler2.CommonDialog;
    using SCFiler2.ItemInterface;

    public class Rename : Action {
        public override string DisplayString {
            get {
                return "名前の変更";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.FileOperation;
            }
        }

        public override void Execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.GetLastFocusedFileView();
                List<IFilerItem> items = view.SelectedFilerItems;
                if(items.Count == 0) {
                    SCFiler2System.ShowTempMessage("ファイルが選択されていません");
                }else if(items.Count <= 1) {
                    IFilerItem item = items[0];

                    InputTextForm f = new InputTextForm("名前の変更", item.Name);
                    // The result is read afterwards from f.DialogResult rather than from the value
                    // ShowDialog returns; only Cancel stops the rename.
                    f.ShowDialog();

                    if(f.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
                        SCFiler2System.ShowTempMessage("キャンセルされました");
                        return;
                    }

                    string newname = f.GetInputtedText();
                    
                    if(item.Type == ItemType.File) {
                        // RenameFile and RenameDirectory take a bare new name, not a path, e.g.
                        // C:\work\a.txt with "b.txt" becomes C:\work\b.txt; if they throw, execute
                        // is left before the message and the refresh.
                        FileSystem.RenameFile(item.FullName, newname);
                    }else {
                        FileSystem.RenameDirectory(item.FullName, newname);
                    }

                    SCFiler2System.ShowTempMessage(item.Name + " を " + newname + "に変更しました");
                    view.UpdateView();
                }else {
                    SCFiler2System.ShowTempMessage("複数ファイルが選択されているので名前の変更を実行できません");
                }
            }
        }
    }
}
