/*
 * Puts the selected items of the last focused file view on the clipboard marked as a copy, which
 * PasteClipboard reads back through its drop effect. An empty selection only shows a message;
 * after a copy, all views are rechecked. Without file view focus nothing happens.
 */
namespace SCFiler2.Operation {
    using System.Windows.Forms;
    using SCFiler2.FileSystem;
    using SCFiler2.ItemInterface;

    public class CopyToClipboard : Action {
        public override string DisplayString {
            get {
                return "クリップボードへコピー";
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
                // The Copy effect is what makes PasteClipboard call FilerItem.copy.
                ClipboardManager.SendToClipboard(ClipboardManager.EffectType.Copy, view.SelectedFilerItems);
                SCFiler2System.ShowTempMessage("選択アイテムをクリップボードにコピーしました");
                form.CheckUpdateAllView();
            }else {

            }
        }


    }
}
