/*
 * Holds three file-view actions: sending the selection to the recycle bin, jumping to the root of
 * the current drive, and switching to the drive list. Each acts on the last focused file view.
 * Each runs only when the current view is a file view and otherwise shows a temporary message.
 */
using System;
using System.Collections.Generic;
using SCFiler2.ViewInterface;
using SCFiler2.FileSystem;
using SCFiler2.ItemInterface;
using System.Windows.Forms;

namespace SCFiler2.Operation
{
    /// <summary>
    /// ゴミ箱に移動する
    /// </summary>
    public class MoveToRecycle : Action
    {
        #region IActionCommand メンバ

        public override string DisplayString
        {
            get { return "ゴミ箱に入れる"; }
        }

        public override Action.ActionType Type
        {
            get { return Action.ActionType.FileOperation; }
        }

        public override void Execute()
        {
            if (ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
            {
                IFileView fileView = ViewInterfaces.LastFocusedFileView;
                if (fileView.CurrentPath == "")
                {
                    SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                    return;
                }
                // The selection is passed on as it is; an empty list still produces a DeleteJob.
                List<IFilerItem> itemList = fileView.SelectedFilerItems;
                DeleteJob job = new DeleteJob(itemList, true);
                // With the option on, the job goes to JobManager and this method does not refresh
                // the view. With it off, the job runs here directly, then the view is refreshed
                // and its select mode reset.
                if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
                {
                    JobManager.Instance.AddJob(job);
                }
                else
                {
                    job.Execute();
                    fileView.UpdateView();
                    fileView.SelectMode = SelectMode.Normal;
                }
            }
            else
            {
                SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
            }
        }

        #endregion
    }

    /// <summary>
    /// アクティブなファイルビュー上のドライブのルートに移動する
    /// </summary>
    class MoveToDriveRoot : Action
    {
        #region IActionCommand メンバ

        public override string DisplayString
        {
            get { return "ドライブのルートに移動"; }
        }

        public override Action.ActionType Type
        {
            get { return Action.ActionType.Move; }
        }

        public override void Execute()
        {
            if (ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
            {
                IFileView fileView = ViewInterfaces.LastFocusedFileView;
                if (fileView.CurrentPath == "")
                {
                    SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                    return;
                }
                // Root gives the drive part of the path. For example, C:\Tools\Bin becomes C:\,
                // which ChangePath then shows.
                System.IO.DirectoryInfo dInfo = new System.IO.DirectoryInfo(fileView.CurrentPath);
                fileView.ChangePath(dInfo.Root.ToString());
                fileView.SelectMode = SelectMode.Normal;
            }
            else
            {
                SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
            }
        }

        #endregion
    }

    /// <summary>
    /// Moves the last focused file view to the drive list.
    /// </summary>
    class MoveToDriveCatalogue : Action
    {
        #region IActionCommand メンバ

        public override string DisplayString
        {
            get { return "ドライブ一覧に移動"; }
        }

        public override Action.ActionType Type
        {
            get { return Action.ActionType.Move; }
        }

        public override void Execute()
        {
            if (ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
            {
                IFileView fileView = ViewInterfaces.LastFocusedFileView;
                // Unlike the two actions above, this one has no empty-path guard, because the
                // empty path is where it goes.
                fileView.ChangePath("");
                fileView.SelectMode = SelectMode.Normal;
            }
            else
            {
                SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
            }
        }
        #endregion
    }
}
