/*
 * An action that steps the last-focused file view back one place in its path history and resets
 * its select mode to Normal.
 */
using System;
using SCFiler2.ViewInterface;

namespace SCFiler2.Operation
{
    /// <summary>
    /// 移動の履歴を戻るアクション
    /// </summary>
    public class MoveBackword : Action
    {

        public override string DisplayString
        {
            get 
            {
                return "戻る";
            }
        }

        public override ActionType Type
        {
            get 
            {
                return ActionType.Move;
            }
        }

        public override void Execute()
        {
            // When a history view has focus, the action does nothing.
            if (ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
            {
                IFileView targetView = ViewInterfaces.LastFocusedFileView;
                targetView.ChangePathHistoryBackward();
                targetView.SelectMode = SelectMode.Normal;
            }
        }
    }
}
