/*
 * Pastes the files on the clipboard into the folder of the last focused file view. The clipboard's
 * drop effect chooses the path: Copy copies the items, and Cut moves them. Either way the
 * clipboard is emptied and the views are refreshed. The empty check comes before the focus check,
 * so an empty clipboard is reported from any view.
 */
namespace SCFiler2.Action {
    using System.Collections.Generic;
    using SCFiler2.FileSystem;
    using SCFiler2.Util;
    using System.Windows.Forms;

    public class PasteClipboard : Action {
        public override string DisplayString {
            get {
                return "クリップボードから貼り付け";
            }
        }

        public override ActionType Type {
            get {
                return ActionType.FileOperation;
            }
        }

        public override void execute() {
            MainForm form = MainForm.Instance;
            if(!ClipboardManager.isContainFiles()) {
                SCFiler2System.showTempMessage("クリップボードは空です");
                return;
            }
            if(form.FocusedViewType == MainForm.EFocusedViewType.FileView) {
                List<FilerItem> items = new List<FilerItem>();
                // Each dropped path becomes a FilerItem before the effect is read, so the list is
                // built even when the effect is neither Copy nor Cut.
                foreach(string path in Clipboard.GetFileDropList()) {
                    items.Add(FilerItem.createItem(path));
                }

                ClipboardManager.EffectType effect = ClipboardManager.getDropEffect();
                FileView view = form.getLastFocusedFileView();

                // Any other effect value matches neither branch: nothing is pasted and the
                // clipboard keeps its contents.
                if(effect == ClipboardManager.EffectType.Copy) {
                    FilerItem.copy(items, view.CurrentPath);
                    // After clearing, a second paste finds the clipboard empty; after Cut this
                    // also keeps source paths that were already moved from being pasted again.
                    Clipboard.Clear();
                    view.updateView();
                    form.checkUpdateAllView();
                }else if(effect == ClipboardManager.EffectType.Cut) {
                    FilerItem.move(items, view.CurrentPath);
                    Clipboard.Clear();
                    view.updateView();
                    form.checkUpdateAllView();
                }
                
            }else {
                // This branch reports through the status bar, not the temporary message used
                // above.
                MainForm.Instance.printToStatusbar("FileViewにフォーカスがありません");
           
            }
        }

    }
}
