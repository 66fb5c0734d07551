/*
 * An action that toggles the file view opposite the last-focused one between PreviewInPreviewMode
 * and Normal.
 */
using System;
using SCFiler2.ViewInterface;

namespace SCFiler2.Operation
{
    /// <summary>
    /// プレビューモードへの移行、解除を行うアクション
    /// </summary>
    class PreviewMode : Action
    {
        public override string DisplayString
        {
            get { return "プレビュー"; }
        }

        public override ActionType Type
        {
            get
            {
                return ActionType.View;
            }
        }

        public override void Execute()
        {
            if (ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
            {
                IFileView lastFileView = ViewInterfaces.LastFocusedFileView;
                // The mode changes on the other pane, not the focused one.
                IFileView theOtherFileView = ViewInterfaces.OtherOfLastFocusedFileView;

                /*プレビューモードでなければプレビューモード*/
                if (theOtherFileView.ViewMode != ViewMode.PreviewInPreviewMode)
                {
                    // Any mode except preview switches to preview. A second run then always
                    // returns to Normal, not to the mode the view had before.
                    theOtherFileView.ViewMode = ViewMode.PreviewInPreviewMode;
                }
                else//プレビューモードであれば通常モードに
                {
                    theOtherFileView.ViewMode = ViewMode.Normal;
                }
            }
        }
    }
}
