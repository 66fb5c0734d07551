namespace SCFiler2.Action {
    using System.Collections.Generic;
    using SCFiler2.FileSystem;
    using SCFiler2.Util;
    using SCFiler2;
    using Microsoft.VisualBasic.FileIO;

    /// <summary>
    /// Renames the single item selected in the last focused file view. Zero or several selected
    /// items only produce a message.
    /// </summary>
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

        public override void execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.getLastFocusedFileView();
                List<FilerItem> items = view.SelectedFilerItems;
                // An empty selection stops here, so items[0] below always exists. Two or more
                // items fall through to the refusal message.
                if(items.Count == 0) {
                    SCFiler2System.showTempMessage("ファイルが選択されていません");
                }else if(items.Count <= 1) {
                    FilerItem item = items[0];

                    InputTextForm f = new InputTextForm("名前の変更", item.Info.Name);
                    f.ShowDialog();

                    // Only Cancel aborts. Any other dialog result goes on to rename with whatever
                    // text was entered.
                    if(f.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
                        SCFiler2System.showTempMessage("キャンセルされました");
                        return;
                    }

                    string newname = f.getInputtedText();
                    
                    // The rename calls take a bare new name, not a path. The item keeps its folder
                    // and only its last segment changes.
                    if(item.Type == FilerItem.ItemType.File) {
                        FileSystem.RenameFile(item.Info.FullName, newname);
                    }else {
                        FileSystem.RenameDirectory(item.Info.FullName, newname);
                    }

                    SCFiler2System.showTempMessage(item.Info.Name + " を " + newname + "に変更しました");
                    // Refresh so the list shows the new name.
                    view.updateView();
                }else {
                    SCFiler2System.showTempMessage("複数ファイルが選択されているので名前の変更を実行できません");
                }
            }
        }
    }
}
