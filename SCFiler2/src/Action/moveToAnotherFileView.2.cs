/*
 * Moves each item selected in the focused file view into the current folder of the other file
 * view, then redraws both views. Nothing happens unless a file view has focus. Files and folders
 * both go through the Visual Basic FileSystem move calls with their dialogs shown, and a cancelled
 * item is left where it is.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;
using SCFiler2.FileSystem;

namespace SCFiler2.Action
{
    public class moveToAnotherFileView : Action
    {
        public override void execute()
        {
            MainForm mainForm = MainForm.Instance;
            // When focus is on some other kind of view, the action does nothing.
            if (mainForm.FocusedViewType != MainForm.EFocusedViewType.FileView){
                return;
            }

            FileView focusedFileView = mainForm.getLastFocusedFileView();
            FileView anotherFileView = mainForm.getAnotherFileView(focusedFileView);

            // 移動処理
            List<FilerItem> selectedItems = focusedFileView.SelectedFilerItems;
            // Each destination is the target folder, a backslash and the item's name, so "D:\work"
            // with "a.txt" gives "D:\work\a.txt".
            string anotherFileViewPath = anotherFileView.CurrentPath;
            foreach (FilerItem item in selectedItems)
            {
                if (item.Type == FilerItem.ItemType.File)
                {
                    // Files get all dialogs too, so a name clash in the target asks before
                    // overwriting; a declined or cancelled item is skipped.
                    Microsoft.VisualBasic.FileIO.FileSystem.MoveFile(item.Info.FullName, anotherFileViewPath + @"\" + item.Info.Name, UIOption.AllDialogs, UICancelOption.DoNothing);
                }
                else
                {
                    // A folder moves as a whole tree to a folder of the same name in the target.
                    Microsoft.VisualBasic.FileIO.FileSystem.MoveDirectory(item.Info.FullName, anotherFileViewPath + @"\" + item.Info.Name, UIOption.AllDialogs, UICancelOption.DoNothing);
                }
            }

            // Both views are redrawn so that the moved items leave the source listing and show up
            // in the target listing.
            focusedFileView.drawView();
            anotherFileView.drawView();
        }
    }
}
