/*
 * Empties the system clipboard, then has the main form recheck all views and shows a short
 * confirmation; unlike most commands it does not depend on which view has focus.
 */
namespace SCFiler2.Action {
    using SCFiler2.FileSystem;
    using System.Windows.Forms;

    public class ClearClipboard : Action {
        public override string DisplayString {
            get {
                return "クリップボードのクリア";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.FileOperation;
            }
        }

        public override void execute() {
            Clipboard.Clear();
            MainForm.Instance.checkUpdateAllView();
            SCFiler2System.showTempMessage("クリップボードをクリアしました");
        }
    }
}
