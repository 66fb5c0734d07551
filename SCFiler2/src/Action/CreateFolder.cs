/*
 * Creates a subfolder with a user-given name in the folder of the last focused file view, then
 * refreshes that view. Cancelling, or running it without file view focus, only shows a message.
 */
namespace SCFiler2.Action {
    using SCFiler2.Util;
    using Microsoft.VisualBasic.FileIO;

    public class CreateFolder : Action {
        public override string DisplayString {
            get {
                return "フォルダの新規作成";
            }
        }

        public override ActionType Type {
            get {
                return Action.ActionType.FileOperation;
            }
        }

        public override void execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.getLastFocusedFileView();
                InputTextForm f = new InputTextForm("新規作成：フォルダ名を入力してください");
                if(f.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                    SCFiler2System.showTempMessage("フォルダの新規作成はキャンセルされました");
                    return;
                }

                string newfoldername = f.getInputtedText();
                // The typed name is joined to the current path with a backslash, e.g. C:\work and
                // "new" give C:\work\new; any exception from CreateDirectory leaves execute before
                // the refresh and message below.
                FileSystem.CreateDirectory(view.CurrentPath + "\\" + newfoldername);
                // Only the view that received the folder is refreshed here.
                view.updateView();
                SCFiler2System.showTempMessage("フォルダ" + newfoldername + "を作成しました");
            }else {
                SCFiler2System.showTempMessage("FileViewにフォーカスがありません");
            }
        }
    }
}
