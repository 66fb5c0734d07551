namespace SCFiler2.Operation {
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
        public override void Execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView fv = form.GetLastFocusedFileView();
                // xdg-open shows the folder in the desktop's file manager (Mono's Process.Start of
                // a folder path throws).
                Process.Start("xdg-open", "\"" + fv.CurrentPath + "\"");
                foreach(var h in form.AllHistoryManager) {
                    // Each history manager gets its own freshly created item for the folder.
                    h.NotifyItemExecuted(FilerItem.CreateItem(fv.CurrentPath));
                }
            }else {
            
            }
        }
    }
}
