/*
 * Moves the last focused file view up one folder and passes the folder it leaves as the second
 * argument to ChangePath. From a three-character path such as "C:\" it switches to the drive list,
 * which an empty path stands for.
 */
using System;
using SCFiler2.ViewInterface;
using System.IO;

namespace SCFiler2.Operation
{
	public class MoveToParentFolder : Action
	{
		public override string DisplayString
		{
			get { return "親フォルダに移動"; }
		}

		public override SCFiler2.Operation.Action.ActionType Type
		{
			get { return Action.ActionType.Move; }
		}

		public override void Execute()
		{
			if (ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
			{
				SCFiler2.ViewInterface.IFileView fileView = ViewInterfaces.LastFocusedFileView;

				if (fileView.CurrentPath == "")
				{
					SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
					return;
				}

				// Any path of exactly three characters is treated as a drive root, for example
				// "D:\" leads to ChangePath("").
				if (fileView.CurrentPath.Length == 3)
				{
					fileView.ChangePath("");
					fileView.SelectMode = SelectMode.Normal;
					return;
				}

				try
				{

					// GetParent returns null for a root such as a UNC share, so FullName throws
					// and the catch shows the not-found message.
					DirectoryInfo parentDirectoryInfo = Directory.GetParent(fileView.CurrentPath);
					fileView.ChangePath(parentDirectoryInfo.FullName, fileView.CurrentPath);
					fileView.SelectMode = SelectMode.Normal;
				}
				catch (NullReferenceException nrex)
				{
					SCFiler2System.ShowTempMessage("移動しようとした先が見つかりません");
				}				
			}
			else
			{
				SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
				return;
			}
		}
	}
}
