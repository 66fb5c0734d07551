// TEMPORARY SCAFFOLD (area C, issue 5): declarations only. Replace with real classes, then delete.
using System;
namespace SCFiler2.Operation
{
    public class ActionManager
    {
        public enum ActionID { AddToJumpFolder, ClearClipboard, CopyToAnotherFileView, CopyToClipboard, CreateFolder, CutToClipboard, DeleteSelectedItem, ExecuteExternalTool1, ExecuteExternalTool2, ExecuteExternalTool3, ExecuteExternalTool4, ExecuteExternalTool5, ExecuteFocusedItem, ExitApplication, FileSearch, GoToJumpFolder, GoToSameFolderAsAnotherView, IncrementalSearch, MigemoSearch, MinimizeApplication, MoveBackword, MoveForword, MoveToAnothierFileView, MoveToRecycle, OpenByExplorer, PasteClipboard, RecordFileViewSnapshots, Rename, RestoreFileViewSnapshots, SelectAll, SwitchNarrowDownMode }
        public static ActionID[] AllActionID { get { throw new NotImplementedException(); } }
        public static Action CreateAction(ActionID id) { throw new NotImplementedException(); }
        public static string GetDisplayString(ActionID id) { throw new NotImplementedException(); }
    }
}
