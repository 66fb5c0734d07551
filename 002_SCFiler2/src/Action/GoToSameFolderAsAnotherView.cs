using SCFiler2.FileSystem;
namespace SCFiler2.Action {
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

        /// <summary>
        /// Points the focused file view at the folder the other view shows.
        /// </summary>
        public override void execute() {
            if(MainForm.Instance.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView fileview = MainForm.Instance.getLastFocusedFileView();
                FileView anotherview = MainForm.Instance.getAnotherFileView(fileview);

                fileview.setPath(anotherview.CurrentPath);
            }else {
            
            }
        }
    }
}
