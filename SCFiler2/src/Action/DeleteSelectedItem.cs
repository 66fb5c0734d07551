/*
 * Permanently deletes the selected items of the last focused file view, bypassing the recycle bin,
 * one item at a time through the VisualBasic FileSystem calls. Each finished deletion is written
 * to the message history, and the view is refreshed once after the loop. Without file view focus
 * nothing happens.
 */
namespace SCFiler2.Action {
    using System.Collections.Generic;
    using SCFiler2.FileSystem;
    using SCFiler2.Util;
    using Microsoft.VisualBasic.FileIO;

    public class DeleteSelectedItem : Action {
        public override string DisplayString {
            get {
                return "削除";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.FileOperation;
            }
        }

        public override void execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.getLastFocusedFileView();
                // Taken once before the loop; the selection is not re-read as items disappear from
                // disk.
                List<FilerItem> items = view.SelectedFilerItems;

                foreach(FilerItem item in items) {
                    // AllDialogs shows the shell confirmation and progress dialogs. A user
                    // cancel throws OperationCanceledException: later items are skipped, and the
                    // view is still refreshed.
                    try {
                        // Anything not of File type is handled as a folder, and DeleteDirectory
                        // removes it with its contents.
                        if(item.Type == FilerItem.ItemType.File) {
                            FileSystem.DeleteFile(item.Info.FullName,
                                UIOption.AllDialogs, RecycleOption.DeletePermanently);

                        }else {
                            FileSystem.DeleteDirectory(item.Info.FullName,
                                UIOption.AllDialogs, RecycleOption.DeletePermanently);
                        }
                    }catch(System.OperationCanceledException) {
                        SCFiler2System.showTempMessage("削除をキャンセルしました");
                        break;
                    }
                    // Reached only when the delete call returned normally, so the cancelled item
                    // gets no history line.
                    SCFiler2System.showHistoryMessage(item.Info.FullName.ToString() + "を削除しました");
                }

                // Any exception other than the cancel, such as access being denied, leaves execute
                // before this refresh.
                view.updateView();
            }else {

            }
        }
    }
}
