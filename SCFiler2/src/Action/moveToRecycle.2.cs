/*
 * Sends each item selected in the focused file view to the recycle bin and then redraws that view.
 * Nothing happens unless a file view has focus.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;
using SCFiler2.FileSystem;

namespace SCFiler2.Action
{
    public class moveToRecycle : Action
    {
        public override void execute()
        {
            MainForm mainForm = MainForm.Instance;
            if (mainForm.FocusedViewType != MainForm.EFocusedViewType.FileView)
            {
                return;
            }

            FileView focusedFileView = mainForm.getLastFocusedFileView();

            // 削除処理
            List<FilerItem> selectedItems = focusedFileView.SelectedFilerItems;
            foreach (FilerItem item in selectedItems)
            {
                if (item.Type == FilerItem.ItemType.File)
                {
                    // Files show only error dialogs, so no confirmation is asked before each file
                    // goes to the recycle bin.
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(item.Info.FullName, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                }
                else
                {
                    // Folders use all dialogs, so the recycle step for the whole tree shows its
                    // confirmation and progress.
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(item.Info.FullName, UIOption.AllDialogs, RecycleOption.SendToRecycleBin);
                }
            }

            // The view is redrawn so that the recycled items leave the listing.
            focusedFileView.drawView();
        }
    }
}
