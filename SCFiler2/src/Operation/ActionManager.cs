/*
 * Lists every command of the program in ActionID and turns an ID into a command object.
 * CreateAction maps each ID through one switch to a new instance of its Action subclass.
 * AllActionID enumerates the IDs, and GetDisplayString builds a new action only to read its label.
 * A new command needs both an ActionID member and a matching case; without the case, CreateAction
 * throws ArgumentOutOfRangeException for it.
 */
using System;

namespace SCFiler2.Operation
{
    /// <summary>
    /// The program's commands by ID. Key bindings (by ID name), the toolbar (by DisplayString),
    /// the menus and the views create their actions here.
    /// </summary>
    public class ActionManager
    {
        /// <summary>
        /// ExecuteExternalTool1-5 run the external tools 1 to 5.
        /// </summary>
        public enum ActionID
        {
            /// <summary>
            /// Members have no explicit values, so each one's number is its position in this list.
            /// Key bindings find a member by its name, so renaming a member changes the name those
            /// bindings must use.
            /// </summary>
            AddToJumpFolder,
            ClearClipboard,
            CopyDialog,
            CopyToAnotherFileView,
            CopyToClipboard,
            CreateFolder,
            CutToClipboard,
            DeleteDialog,
            DeleteSelectedItem,
            EasySelect,
            ExecuteExternalTool1,
            ExecuteExternalTool2,
            ExecuteExternalTool3,
            ExecuteExternalTool4,
            ExecuteExternalTool5,
            ExecuteFocusedItem,
            ExitApplication,
            FileSearch,
            GoToJumpFolder,
            GoToSameFolderAsAnotherView,
            IncrementalSearch,
            MigemoSearch,
            MinimizeApplication,
            MoveBackword,
            MoveDialog,
            MoveForword,
            MoveToAnothierFileView,
            MoveToDriveCatalogue,
            MoveToDriveRoot,
            MoveToParentFolder,
            MoveToRecycle,
            OpenByExplorer,
            PasteClipboard,
            PreviewMode,
            RecordFileViewSnapshots,
            RefleshAll,
            Rename,
            RestoreFileViewSnapshots,
            SelectAll,
            setFocusToLeftFileView,
            setFocusToRightFileView,
            Sort,
            SwitchNarrowDownMode,
            ThumbnailMode
        }

        public static ActionID[] AllActionID
        {
            // Enum.GetValues returns the values sorted by number, which here is declaration order,
            // and a new array is built on each read.
            get { return (ActionID[])Enum.GetValues(typeof(ActionID)); }
        }

        /// <summary>
        /// A new action for every call.
        /// </summary>
        public static Action CreateAction(ActionID id)
        {
            // Each case constructs a fresh object, so two calls with the same ID never return the
            // same action.
            switch (id)
            {
                case ActionID.AddToJumpFolder: return new AddToJumpFolder();
                case ActionID.ClearClipboard: return new ClearClipboard();
                case ActionID.CopyDialog: return new CopyDialog();
                case ActionID.CopyToAnotherFileView: return new CopyToAnotherFileView();
                case ActionID.CopyToClipboard: return new CopyToClipboard();
                case ActionID.CreateFolder: return new CreateFolder();
                case ActionID.CutToClipboard: return new CutToClipboard();
                case ActionID.DeleteDialog: return new DeleteDialog();
                case ActionID.DeleteSelectedItem: return new DeleteSelectedItem();
                case ActionID.EasySelect: return new EasySelect();
                // The five external-tool actions share ExecuteExternalTool and differ only in
                // their label and Index, 1 to 5.
                case ActionID.ExecuteExternalTool1: return new ExecuteExternalTool1();
                case ActionID.ExecuteExternalTool2: return new ExecuteExternalTool2();
                case ActionID.ExecuteExternalTool3: return new ExecuteExternalTool3();
                case ActionID.ExecuteExternalTool4: return new ExecuteExternalTool4();
                case ActionID.ExecuteExternalTool5: return new ExecuteExternalTool5();
                case ActionID.ExecuteFocusedItem: return new ExecuteFocusedItem();
                case ActionID.ExitApplication: return new ExitApplication();
                case ActionID.FileSearch: return new FileSearch();
                case ActionID.GoToJumpFolder: return new GoToJumpFolder();
                case ActionID.GoToSameFolderAsAnotherView: return new GoToSameFolderAsAnotherView();
                case ActionID.IncrementalSearch: return new IncrementalSearch();
                case ActionID.MigemoSearch: return new MigemoSearch();
                case ActionID.MinimizeApplication: return new MinimizeApplication();
                case ActionID.MoveBackword: return new MoveBackword();
                case ActionID.MoveDialog: return new MoveDialog();
                case ActionID.MoveForword: return new MoveForword();
                // The ID is spelled MoveToAnothierFileView and the class MoveToAnotherFileView;
                // bindings use the ID's spelling.
                case ActionID.MoveToAnothierFileView: return new MoveToAnotherFileView();
                case ActionID.MoveToDriveCatalogue: return new MoveToDriveCatalogue();
                case ActionID.MoveToDriveRoot: return new MoveToDriveRoot();
                case ActionID.MoveToParentFolder: return new MoveToParentFolder();
                case ActionID.MoveToRecycle: return new MoveToRecycle();
                case ActionID.OpenByExplorer: return new OpenByExplorer();
                case ActionID.PasteClipboard: return new PasteClipboard();
                case ActionID.PreviewMode: return new PreviewMode();
                case ActionID.RecordFileViewSnapshots: return new RecordFileViewSnapshots();
                case ActionID.RefleshAll: return new RefleshAll();
                case ActionID.Rename: return new Rename();
                case ActionID.RestoreFileViewSnapshots: return new RestoreFileViewSnapshots();
                case ActionID.SelectAll: return new SelectAll();
                case ActionID.setFocusToLeftFileView: return new setFocusToLeftFileView();
                case ActionID.setFocusToRightFileView: return new setFocusToRightFileView();
                case ActionID.Sort: return new Sort();
                // SwitchNarrowDownMode maps to a class of a different name,
                // NarrowDownFileViewItem.
                case ActionID.SwitchNarrowDownMode: return new NarrowDownFileViewItem();
                case ActionID.ThumbnailMode: return new ThumbnailMode();
                // Reached only by a value cast to ActionID that no member has, for example
                // (ActionID)999.
                default: throw new ArgumentOutOfRangeException("id");
            }
        }

        public static string GetDisplayString(ActionID id)
        {
            // Every call constructs a fresh action and drops it after its DisplayString is read.
            return CreateAction(id).DisplayString;
        }
    }
}
