namespace SCFiler2.Action {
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

        /// <summary>
        /// Moves the selection into the folder shown by the other file view.
        /// </summary>
        public override void execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.getLastFocusedFileView();
                FileView anotherView = form.getAnotherFileView(view);
                List<FilerItem> items = view.SelectedFilerItems;
                string path = anotherView.CurrentPath;
                FilerItem.move(items, path);

                // Both views are refreshed, since moving changes the source and the target.
                view.updateView();
                anotherView.updateView();

            }else {
            
            }
        }
    }
}
