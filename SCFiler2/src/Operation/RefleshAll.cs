/*
 * Refreshes the whole main form: it first runs the form's overall check, then updates both file
 * views and each history view. It runs whichever view has focus.
 */
namespace SCFiler2.Operation {
    using SCFiler2;
    using SCFiler2.FileSystem;

    public class RefleshAll : Action {
        public override string DisplayString {
            get {
                return "表示を更新";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.View;
            }
        }

        public override void Execute() {
            MainForm form = MainForm.Instance;
            form.CheckUpdateAllView();
            form.LeftFileView.UpdateView();
            form.RightFileView.UpdateView();

            foreach(HistoryView v in form.AllHistoryView) {
                v.UpdateView();
            }
        }
    }
}
