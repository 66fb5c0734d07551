/*
 * Sends the selected items of the last focused file view to the recycle bin one at a time, through
 * the VisualBasic FileSystem calls with shell dialogs. Each item that went through is written to
 * the main form's message history area, and the view is refreshed once at the end. Nothing happens
 * when another kind of view has focus.
 */
namespace SCFiler2.Action {
    using System.Collections.Generic;
    using SCFiler2.FileSystem;
    using SCFiler2.Util;
    using Microsoft.VisualBasic.FileIO;

    public class MoveToRecycle : Action {
        public override string DisplayString {
            get {
                return "ゴミ箱に入れる";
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
                // Snapshot taken before any item is moved; the loop does not re-read the
                // selection.
                List<FilerItem> items = view.SelectedFilerItems;

                foreach(FilerItem item in items) {
                    try {
                        // Anything not marked File is handled as a folder and recycled together
                        // with its contents.
                        if(item.Type == FilerItem.ItemType.File) {
                            FileSystem.DeleteFile(item.Info.FullName, 
                                UIOption.AllDialogs, RecycleOption.SendToRecycleBin);

                        }else {
                            FileSystem.DeleteDirectory(item.Info.FullName, 
                                UIOption.AllDialogs, RecycleOption.SendToRecycleBin);
                        }
                    }catch(System.OperationCanceledException) {
                        SCFiler2System.showTempMessage("ゴミ箱に移動をキャンセルしました");
                        // Items already recycled stay recycled. Remaining items are skipped, and
                        // the view is still refreshed.
                        break;
                    }

                    // Reached only when the call returned without exception, so the cancelled item
                    // is not logged; this writes through the main form directly rather than
                    // through SCFiler2System.
                    MainForm.Instance.printToMessageHistoryArea(item.Info.FullName.ToString() + "をゴミ箱に移しました");
                }

                // An exception other than the cancel leaves execute before this refresh.
                view.updateView();
            }else {

            }
        }
    }
}
