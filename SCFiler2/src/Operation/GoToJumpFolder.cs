/*
 * Lets the user pick a registered jump folder in JumpFolderDialog and navigates the last focused
 * file view to it. Cancelling, or confirming without a choice, leaves the view unchanged. Without
 * file view focus no dialog opens.
 */
namespace SCFiler2.Operation {
    using SCFiler2.FileSystem;
    using System.Windows.Forms;
    using SCFiler2.CommonDialog;
    using SCFiler2.ItemInterface;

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

        public override void Execute() {
            if(MainForm.Instance.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                JumpFolderDialog f = new JumpFolderDialog();
                if(f.ShowDialog() == DialogResult.Cancel) {
                    return;
                }
                IJumpFolder folder = f.SelectedJumpFolder;
                // OK with no row selected gives null: nothing chosen.
                if(folder == null) {
                    return;
                }

                FileView view = MainForm.Instance.GetLastFocusedFileView();
                // The target view is looked up only after the dialog has closed, and it gets the
                // chosen folder's full path.
                view.ChangePath(folder.Folder.FullName);
            }else {
                
            }
        }
    }
}
