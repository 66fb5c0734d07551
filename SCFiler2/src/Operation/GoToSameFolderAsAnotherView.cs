/*
 * Navigates the last focused file view to the folder the other file view currently shows, so both
 * show the same path. Without file view focus nothing happens.
 */
using SCFiler2.FileSystem;
namespace SCFiler2.Operation {
    public class GoToSameFolderAsAnotherView : Action {
        public override string DisplayString {
            get {
                return "もう一方のビューと同じパスに移動";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.Move;
            }
        }

        public override void Execute() {
            if(MainForm.Instance.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView fileview = MainForm.Instance.GetLastFocusedFileView();
                FileView anotherview = MainForm.Instance.GetAnotherFileView(fileview);

                // The other view's CurrentPath is passed as it is, including the empty path that
                // marks the drive list.
                fileview.ChangePath(anotherview.CurrentPath);
            }else {
            
            }
        }
    }
}
