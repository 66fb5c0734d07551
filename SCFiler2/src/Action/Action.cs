/*
 * Defines the common shape of a filer command: a display label, a category and a parameterless
 * execute that works on the single main form. Each concrete command is created once as a static
 * field here. All_Action gathers those same instances in a fixed order, so any code that lists or
 * binds commands shares one object per command. TypeString turns the category into a Japanese
 * label through getTypeString.
 */
using System;
using System.Windows.Forms;
using SCFiler2.Util;

namespace SCFiler2.Action {
    public abstract class Action {
        /// <summary>
        /// Categories used to group commands; getTypeString gives each of the four a display label.
        /// </summary>
        public enum ActionType {
            FileOperation, View, Application,Move
        }

        public abstract string DisplayString { get; }
        /// <summary>
        /// Derived on every read from the subclass's Type, so it needs no backing field.
        /// </summary>
        public string TypeString { get { return getTypeString(Type); } }
        /// <summary>
        /// Takes no arguments; the commands here find their target through MainForm.Instance and
        /// check which view has focus themselves.
        /// </summary>
        public abstract void execute();
        public abstract ActionType Type{ get; }
        /// <summary>
        /// Static so a category can be labelled without any command instance, for example when
        /// listing categories.
        /// </summary>
        public static string getTypeString(ActionType type) {
            switch(type) {
                case ActionType.FileOperation:
                    return "ファイル操作";
                case ActionType.Move:
                    return "移動";
                case ActionType.View:
                    return "表示";
                case ActionType.Application:
                    return "アプリケーション";
                // Cannot be reached with the four declared values; only a cast from another
                // integer lands here, and it gets an empty label.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Static field initializers run in textual order, so each of these instances exists before
        /// All_Action below is built from them.
        /// </summary>
        public static Action ExitApplication = new ExitApplication();
        public static Action CopyToAnotherFileView = new CopyToAnotherFileView();
        public static Action MoveToAnothierFileView = new MoveToAnotherFileView();
        public static Action MoveToRecycle = new MoveToRecycle();
        public static Action DeleteSelectedItem = new DeleteSelectedItem();
        public static Action ExecuteFocusedItem = new ExecuteFocusedItem();
        public static Action MoveToParentFolder = new MoveToParentFolder();
        public static Action setFocusToLeftFileView = new setFocusToLeftFileView();
        public static Action setFocusToRightFileView = new setFocusToRightFileView();
        public static Action OpenByExplorer = new OpenByExplorer();
        public static Action MoveToDriveRoot = new MoveToDriveRoot();
        public static Action AddToJumpFolder = new AddToJumpFolder();
        public static Action GoToJumpFolder = new GoToJumpFolder();
        public static Action GoToSameFolderAsAnotherView = new GoToSameFolderAsAnotherView();
        public static Action CreateFolder = new CreateFolder();
        public static Action IncrementalSearch = new IncrementalSearch();
        public static Action SelectAll = new SelectAll();
        public static Action RefleshAll = new RefleshAll();
        public static Action Rename = new Rename();
        
        public static Action PasteClipboard = new PasteClipboard();
        public static Action CopyToClipboard = new CopyToClipboard();
        public static Action CutToClipboard = new CutToClipboard();
        public static Action ClearClipboard = new ClearClipboard();

        public static Action FileSearch = new FileSearch();

        /// <summary>
        /// Holds the same instances as the fields above, not new ones; a command must be added both
        /// as a field and here to appear in this list.
        /// </summary>
        public static Action[] All_Action = {
            ExitApplication,
            CopyToAnotherFileView,
            MoveToAnothierFileView,
            MoveToRecycle,
            DeleteSelectedItem,
            ExecuteFocusedItem,
            MoveToParentFolder,
            setFocusToLeftFileView,
            setFocusToRightFileView,
            OpenByExplorer,
            MoveToDriveRoot,
            AddToJumpFolder,
            GoToJumpFolder,
            GoToSameFolderAsAnotherView,
            CreateFolder,
            IncrementalSearch,
            SelectAll,
            RefleshAll,
            Rename,
            PasteClipboard,
            CopyToClipboard,
            CutToClipboard,
            ClearClipboard,
            FileSearch
        };
    }
}
