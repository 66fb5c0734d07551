/*
 * An action that toggles the last focused file view between thumbnail and normal display. It
 * refuses when the current view is not a file view, or when the file view's path is empty, the
 * case its message names as the drive list.
 */
using System;
using SCFiler2.ViewInterface;

namespace SCFiler2.Operation
{
	public class ThumbnailMode : Action
	{
		public override string DisplayString
		{
			get { return "サムネイル表示"; }
		}

		public override ActionType Type
		{
			get { return ActionType.View; }
		}

		public override void Execute()
		{
			if( ViewInterfaces.CurrentItemView.Type != ViewType.FileView )
			{
				SCFiler2System.ShowTempMessage( "このコマンドは現在のビューでは使用できません" );
				return;
			}
			SCFiler2.ViewInterface.IFileView fileView = ViewInterfaces.LastFocusedFileView;
			if( fileView.CurrentPath == "" )
			{
				SCFiler2System.ShowTempMessage( "このコマンドはドライブ一覧を表示しているときは実行できません" );
				return;
			}

			// Any mode other than Thumbnail switches to Thumbnail, so the toggle always comes back
			// to Normal, not to an earlier mode.
			if( fileView.ViewMode != ViewMode.Thumbnail )
			{
				fileView.ViewMode = ViewMode.Thumbnail;
			}
			else
			{
				fileView.ViewMode = ViewMode.Normal;
			}
		}
	}
}
