/*
 * Gives keyboard focus to the main form's left file view whatever had focus before; the right-view
 * command mirrors it.
 */
namespace SCFiler2.Action {
    using SCFiler2.FileSystem;

    public class setFocusToLeftFileView : Action {
        public override string DisplayString {
            get {
                return "左のファイルビューにフォーカス移動";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.View;
            }
        }

        public override void execute() {
            MainForm.Instance.LeftFileView.Focus();
        }
    }
}
