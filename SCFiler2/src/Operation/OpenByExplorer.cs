/*
 * Opens the folder shown in the last focused file view through the shell, outside the filer. Then
 * it tells each history manager that this folder was executed, the same notification
 * ExecuteFocusedItem sends for a started file. Without file view focus nothing happens.
 */
namespace SCFiler2.Operation {
    using SCFiler2.FileSystem;
    using System.Diagnostics;

    public class OpenByExplorer : Action {
        public override string DisplayString {
            get {
                return "エクスプローラで開く";
            }
        }

        public override ActionType Type {
            get {
                return Action.ActionType.FileOperation;
            }
        }

        public override void Execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView fv = form.GetLastFocusedFileView();
                // Opening a folder path through the shell shows it in the default folder window.
                ShellContextMenu.FileOperation.Execute(null, fv.CurrentPath);
                foreach(var h in form.AllHistoryManager) {
                    // A separate FilerItem is created for each manager, all from the same path.
                    h.NotifyItemExecuted(FilerItem.CreateItem(fv.CurrentPath));
                }
            }else {
            
            }
        }
    }
}
