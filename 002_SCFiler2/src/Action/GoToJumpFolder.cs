namespace SCFiler2.Action {
    using SCFiler2.FileSystem;
    using System.Windows.Forms;

    public class GoToJumpFolder : Action {
        public override string DisplayString {
            get {
                return "フォルダジャンプ";
            }
        }

        public override ActionType Type {
            get {
                return Action.ActionType.Move;
            }
        }

        /// <summary>
        /// Lets the user pick a saved jump folder and opens it in the last focused file view.
        /// </summary>
        public override void execute() {
            if(MainForm.Instance.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                JumpFolderForm f = new JumpFolderForm();
                // Cancel leaves the view where it is.
                if(f.ShowDialog() == DialogResult.Cancel) {
                    return;
                }
                JumpFolder folder = f.SelectedJumpFolder;

                FileView view = MainForm.Instance.getLastFocusedFileView();
                // Navigates by the folder's full path, not by the jump name.
                view.setPath(folder.Folder.Info.FullName);
            }else {
                
            }
        }
    }
}
