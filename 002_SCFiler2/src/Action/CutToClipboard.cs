namespace SCFiler2.Action {
    using System.Windows.Forms;
    using SCFiler2.FileSystem;

    public class CutToClipboard : Action {
        public override string DisplayString {
            get {
                return "クリップボードに切り取り";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.FileOperation;
            }
        }

        /// <summary>
        /// Places the selected items on the clipboard marked as cut, so a later paste moves them.
        /// </summary>
        public override void execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.getLastFocusedFileView();
                // An empty selection is refused before the clipboard is touched, so its previous
                // contents survive.
                if(view.SelectedFilerItems.Count == 0) {
                    SCFiler2System.showTempMessage("ファイルが選択されていません");
                    return;
                }
                ClipboardManager.sendToClipboard(ClipboardManager.EffectType.Cut, view.SelectedFilerItems);
                // Lets the views re-read the clipboard state.
                form.checkUpdateAllView();
                SCFiler2System.showTempMessage("選択アイテムをクリップボードに切り取りました");
            }else {
                SCFiler2System.showTempMessage("FileViewにフォーカスがある状態で実行してください");
            }
        }
    }
}
