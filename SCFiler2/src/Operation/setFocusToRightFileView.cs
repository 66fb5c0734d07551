/*
 * Gives keyboard focus to the main form's right file view, mirroring the left-view command; it
 * does not check which view had focus before.
 */
namespace SCFiler2.Operation {
    using SCFiler2.FileSystem;

    public class setFocusToRightFileView : Action {
        public override string DisplayString {
            get {
                return "右のファイルビューにフォーカス移動";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.View;
            }
        }

        public override void Execute() {
            MainForm.Instance.RightFileView.Focus();
        }
    }
}
