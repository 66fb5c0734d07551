/*
 * Copies the selected items of the last focused file view into the folder shown by the other file
 * view, and CopyDialog does the work. Two checks come first: a view showing the drive list, marked
 * by an empty CurrentPath, and an empty selection each stop with a message.
 */
namespace SCFiler2.Operation {
    using System.Collections.Generic;
    using SCFiler2.FileSystem;

    public class CopyToAnotherFileView : Action {
        public override string DisplayString {
            get {
                return "アイテムを反対のビューにコピー";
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
                // Looked up before the checks but used only as the copy target passed to
                // CopyDialog.CopyToAnotherView.
                FileView anotherView = form.GetAnotherFileView(view);
                // As CopyDialog: the drive list has no folder to copy from.
                if(view.CurrentPath == "") {
                    SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                    return;
                }
                if(view.SelectedFilerItems.Count == 0) {
                    SCFiler2System.ShowTempMessage("ファイルが選択されていません");
                    return;
                }
                CopyDialog.CopyToAnotherView(view, anotherView);
            
            }else {
           
            }
        }
    }
}
