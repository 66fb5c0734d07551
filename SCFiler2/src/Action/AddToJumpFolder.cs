/*
 * Registers the folder shown in the last focused file view as a named jump folder. The user is
 * asked for a name, prefilled with the folder's own name. Cancelling leaves the jump folder list
 * unchanged; otherwise the entry goes to JumpFolderManager and a history message records the path.
 */
namespace SCFiler2.Action {
    using SCFiler2.FileSystem;
    using SCFiler2.Util;

    public class AddToJumpFolder : Action {
        public override string DisplayString {
            get {
                return "ジャンプフォルダに追加";
            }
        }

        public override ActionType Type {
            get {
                return Action.ActionType.Move;
            }
        }
        
        public override void execute() {
            if(MainForm.Instance.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = MainForm.Instance.getLastFocusedFileView();
                string path = view.CurrentPath;
                Folder curFolder = new Folder(path);

                InputTextForm f = new InputTextForm("ジャンプフォルダにつける名前を入力してください", curFolder.Info.Name);
                // Only Cancel aborts; any other dialog result continues with the entered text.
                if(f.ShowDialog()  == System.Windows.Forms.DialogResult.Cancel) {
                    return;
                }

                string name = f.getInputtedText();
                
                JumpFolderManager.Instance.addFolder(new JumpFolder(name, path));
                SCFiler2System.showHistoryMessage(path + "をジャンプフォルダに追加しました");
            }
        }
    }
}
