/*
 * Moves the selected items of the last focused file view into the other view's folder.
 * MoveDialog.MoveToAnotherView does the move once two checks pass.
 */
namespace SCFiler2.Operation {
    using SCFiler2.FileSystem;
    using SCFiler2.Util;
    using System.Collections.Generic;

    public class MoveToAnotherFileView : Action {
        public override string DisplayString {
            get {
                return "アイテムを反対のビューに移動";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.FileOperation;
            }
        }

        public override void Execute() {
            MainForm form = MainForm.Instance;
            // Only acts when a file view has the focus; with any other view focused, nothing
            // happens.
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.GetLastFocusedFileView();
                // The other view is found before the checks, but it is used only when both checks
                // pass.
                FileView anotherView = form.GetAnotherFileView(view);
                // As MoveDialog: the drive list has no folder to move from.
                if(view.CurrentPath == "") {
                    SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                    return;
                }
                // An empty selection stops here with a status-bar message, before MoveDialog is
                // reached.
                if(view.SelectedFilerItems.Count == 0) {
                    SCFiler2System.ShowTempMessage("ファイルが選択されていません");
                    return;
                }
                MoveDialog.MoveToAnotherView(view, anotherView);

            }else {
            
            }
        }
    }
}
