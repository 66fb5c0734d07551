/*
 * Closes the main form instance whichever view has focus, with no confirmation asked here.
 */
namespace SCFiler2.Action {
    class ExitApplication : Action {
        public override string DisplayString {
            get {
                return "終了";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.Application;
            }
        }

        public override void execute() {
            MainForm.Instance.Close();
        }
    }
}
