/*
 * Empties the system clipboard, asks every view to check whether it needs updating so each one
 * reflects the change, and shows a temporary message.
 */
using System;

namespace SCFiler2.Operation
{
    public class ClearClipboard : Operation.Action
    {
        public override string DisplayString
        {
            get
            {
                return "クリップボードのクリア";
            }
        }

        public override ActionType Type
        {
            get
            {
                return ActionType.FileOperation;
            }
        }

        public override void Execute()
        {
            System.Windows.Forms.Clipboard.Clear();
            SCFiler2.ViewInterface.ViewInterfaces.CheckUpdateAllView();
            SCFiler2System.ShowTempMessage("クリップボードをクリアしました");
        }
    }
}
