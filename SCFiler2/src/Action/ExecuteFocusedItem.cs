/*
 * Opens the chosen item from whichever kind of view has focus. In a file view exactly one selected
 * item is required, while from a history view the first selected item is used. A folder is opened
 * by navigating a file view to it. A file is started through the shell with a working directory,
 * then reported to each history manager.
 */
namespace SCFiler2.Action {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using SCFiler2.FileSystem;
    using SCFiler2.Util;

    public class ExecuteFocusedItem : Action {
        public override string DisplayString {
            get {
                return "実行";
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
                FileView fv = form.getLastFocusedFileView();
                List<FilerItem> items = fv.SelectedFilerItems;
                // Zero or several selected items do nothing and show no message.
                if(items.Count != 1) {
                    return;
                }

                FilerItem item = items[0];

                if(item.Type == FilerItem.ItemType.Folder) {
                    // 選択アイテムがフォルダの場合 
                    fv.setPath(item.Info.FullName);
                }else {
                    // 選択アイテムがファイルの場合
                    ProcessStartInfo startinfo =
                        new ProcessStartInfo(item.Info.FullName);
                    // The started process runs in the folder the view is showing, so relative
                    // paths it uses resolve there.
                    startinfo.WorkingDirectory = fv.CurrentPath;

                    Process.Start(startinfo);
                    // Runs only after Process.Start returned; if starting throws, no history
                    // manager is notified.
                    foreach(var v in form.AllHistoryManager) {
                        v.notifyItemExecuted(item);
                    }
                }
            }else if(form.FocusedViewType == MainForm.EFocusedViewType.HistoryView) {
                HistoryView hv = form.getLastFocusedHistoryView();
                if(hv.SelectedItems.Count == 0) {
                    return;
                }
                // Unlike the file view branch, several selected items are accepted and only the
                // first is used.
                FilerItem item = hv.SelectedItems[0];

                if(item.Type == FilerItem.ItemType.Folder) {
                    // The folder opens in the last focused file view, not in the history view that
                    // had focus.
                    FileView fv = MainForm.Instance.getLastFocusedFileView();
                    fv.setPath(item.Info.FullName);
                }else {
                    // 選択アイテムがファイルの場合
                    ProcessStartInfo startinfo =
                        new ProcessStartInfo(item.Info.FullName);
                    // Here the item's own Path is the working directory, while the file view
                    // branch uses the view's current folder.
                    startinfo.WorkingDirectory = item.Path;

                    Process.Start(startinfo);
                    foreach(var v in form.AllHistoryManager) {
                        v.notifyItemExecuted(item);
                    }
                }
            }
        }
    }
}
