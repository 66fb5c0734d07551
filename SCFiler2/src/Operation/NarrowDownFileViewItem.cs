/*
 * Toggles narrow-down mode on a file view. It is listed with the display string 絞り込み and the View
 * action type. When the current view is not a file view, it shows a temporary message and changes
 * nothing.
 */
using System;
using SCFiler2.ViewInterface;
using SCFiler2.ItemInterface;

namespace SCFiler2.Operation
{
    public class NarrowDownFileViewItem : Action
    {
        public override string DisplayString
        {
            get { return "絞り込み"; }
        }

        public override ActionType Type
        {
            get { return ActionType.View; }
        }

        public override void Execute()
        {
            // 現在フォーカスがあるビューを得る
            IItemView currentView = ViewInterfaces.CurrentItemView;
            if (currentView.Type != ViewType.FileView)
            {
                SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
                return;
            }

            // The mode is switched on the last focused file view, which is looked up apart from
            // the current view checked above.
            IFileView fileView = ViewInterfaces.LastFocusedFileView;

            // 絞り込みモードをON／OFFする。
            fileView.SwitchNarrowDownMode();

        }
    }


}
