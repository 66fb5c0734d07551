namespace SCFiler2.Action {
    using SCFiler2.FileSystem;
    using System.Diagnostics;

    public class OpenByExplorer : Action {
        public override string DisplayString {
            get {
                return "エクスプローラで開く";
            }
        }

        public override ActionType Type {
            get {
                return Action.ActionType.FileOperation;
            }
        }

        /// <summary>
        /// Opens the view's current folder itself, not the selected items.
        /// </summary>
        public override void execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView fv = form.getLastFocusedFileView();
                // Starting a folder path opens it in the shell's default folder window.
                Process.Start(fv.CurrentPath);
                foreach(var h in form.AllHistoryManager) {
                    // Each history manager gets its own freshly created item for the folder.
                    h.notifyItemExecuted(FilerItem.createItem(fv.CurrentPath));
                }
            }else {
            
            }
        }
    }
}
