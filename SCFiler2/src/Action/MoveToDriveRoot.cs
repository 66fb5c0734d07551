/*
 * Navigates the last focused file view to the root of the drive holding its current folder.
 * Example: with C:\work\src shown, DirectoryInfo.Root is C:\ and the view moves there. Without
 * file view focus nothing happens.
 */
namespace SCFiler2.Action {
    using SCFiler2.FileSystem;
    using SCFiler2.Util;
    using System.IO;

    class MoveToDriveRoot : Action {
        public override string DisplayString {
            get {
                return "ドライブのルートに移動";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.Move;
            }
        }

        public override void execute() {
            if(MainForm.Instance.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = MainForm.Instance.getLastFocusedFileView();

                DirectoryInfo info = new DirectoryInfo(view.CurrentPath);
                view.setPath(info.Root.ToString());
            }else {
            
            }
        }
    }
}
