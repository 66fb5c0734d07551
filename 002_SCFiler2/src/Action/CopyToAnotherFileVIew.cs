namespace SCFiler2.Action {
    using System.Collections.Generic;
    using SCFiler2.FileSystem;

    public class CopyToAnotherFileVIew : Action {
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

        /// <summary>
        /// Copies the selection into the folder shown by the other file view.
        /// </summary>
        public override void execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.getLastFocusedFileView();
                // The target is always the pane that is not the last focused one.
                FileView anotherView = form.getAnotherFileView(view);
                List<FilerItem> items = view.SelectedFilerItems;
                string path = anotherView.CurrentPath;
                FilerItem.copy(items, path);
                
                // Only the target view is refreshed, since copying leaves the source unchanged.
                anotherView.updateView();
            
            }else {
           
            }
        }
    }
}
