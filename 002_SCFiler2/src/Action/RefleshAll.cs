namespace SCFiler2.Action {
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

        /// <summary>
        /// Checks clipboard state for all views first, then reloads both file views and every
        /// history view.
        /// </summary>
        public override void execute() {
            MainForm form = MainForm.Instance;
            form.checkUpdateAllView();
            form.LeftFileView.updateView();
            form.RightFileView.updateView();

            foreach(HistoryView v in form.AllHistoryView) {
                v.updateView();
            }
        }
    }
}
