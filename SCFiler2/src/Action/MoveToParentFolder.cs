/*
 * Navigates the last focused file view one folder up, e.g. from C:\work\src to C:\work.
 */
namespace SCFiler2.Action {
using System.IO;

    public class MoveToParentFolder : Action {
        public override string DisplayString {
            get {
                return "親フォルダに移動";
            }
        }

        public override ActionType Type {
            get {
                return Action.ActionType.Move;
            }
        }

        public override void execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                try {
                FileView view = form.getLastFocusedFileView();
                // At a drive root such as C:\ GetParent returns null, so parent.FullName throws
                // NullReferenceException; the catch turns that into a message and the view stays
                // where it was.
                DirectoryInfo parent = Directory.GetParent(view.CurrentPath);
                view.setPath(parent.FullName);
                }catch(System.NullReferenceException ) {
                    SCFiler2System.showTempMessage("移動しようとした先が見つかりません");
                }
            }
        }
    }
}
