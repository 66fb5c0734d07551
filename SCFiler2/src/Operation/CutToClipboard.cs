/*
 * Puts the selected items of the last focused file view on the clipboard marked as a cut. The
 * files stay where they are until PasteClipboard moves them. An empty selection, or running
 * without file view focus, only shows a message.
 */
namespace SCFiler2.Operation {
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

        public override void Execute() {
            MainForm form = MainForm.Instance;
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                FileView view = form.GetLastFocusedFileView();
                if(view.SelectedFilerItems.Count == 0) {
                    SCFiler2System.ShowTempMessage("ファイルが選択されていません");
                    return;
                }
                // The Cut effect is what makes PasteClipboard choose FilerItem.move over copy.
                ClipboardManager.SendToClipboard(ClipboardManager.EffectType.Cut, view.SelectedFilerItems);
                form.CheckUpdateAllView();
                SCFiler2System.ShowTempMessage("選択アイテムをクリップボードに切り取りました");
            }else {
                SCFiler2System.ShowTempMessage("FileViewにフォーカスがある状態で実行してください");
            }
        }
    }
}
