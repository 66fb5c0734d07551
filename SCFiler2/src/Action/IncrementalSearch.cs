/*
 * Starts incremental search in the last focused file view; FileView.incrementalSearch does the
 * searching itself. If another kind of view has focus, only a short message is shown.
 */
namespace SCFiler2.Action {
    public class IncrementalSearch : Action {
        public override string DisplayString {
            get {
                return "インクリメンタルサーチ";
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
                view.incrementalSearch();
            }else {
                SCFiler2System.showTempMessage("ファイルビューにフォーカスがありません");
            }
        }
    }
}
