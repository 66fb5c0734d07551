/*
 * Pastes the files on the clipboard into the current folder of the last focused file view. The
 * clipboard's drop effect decides whether the paste makes a CopyJob or a MoveJob. When the option
 * allows work during copy, move and delete, the job is queued on JobManager. Otherwise it runs at
 * once, and then the clipboard is cleared and the view is refreshed.
 */
using System;
using System.Collections.Generic;
using SCFiler2.ViewInterface;
using System.Windows.Forms;
using SCFiler2.FileSystem;

namespace SCFiler2.Operation
{
    public class PasteClipboard : Action
    {
        #region Action メンバ

        // コマンド名
        public override string DisplayString
        {
            get {
                return "クリップボードから貼り付け";
            }
        }

        // コマンドの種類
        public override ActionType Type
        {
            get
            {
                return ActionType.FileOperation;
            }
        }

        // 実行
        public override void Execute()
        {
            // Without files on the clipboard nothing else is checked, including which view has
            // focus.
            if ( !ClipboardManager.IsContainFiles() )
            {
                SCFiler2System.ShowTempMessage("クリップボードは空です");
                return;
            }

            if ( ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
            {
                    // Copies the clipboard's files into a list before any job is built from them.
                    List<SCFiler2.ItemInterface.IFilerItem> items = new List<SCFiler2.ItemInterface.IFilerItem>();
                    foreach ( SCFiler2.ItemInterface.IFilerItem file in ClipboardManager.GetFilesInClipboard() )
                    {
                        items.Add( file );
                    }
                    ClipboardManager.EffectType effect = ClipboardManager.GetDropEffect();
                    IFileView targetView = ViewInterfaces.LastFocusedFileView;
                    // An empty path means the view lists drives, which have no folder to paste
                    // into.
                    if (targetView.CurrentPath == "")
                    {
                        SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                        return;
                    }
                    if ( effect == ClipboardManager.EffectType.Copy )
                    {
                        CopyJob job = new CopyJob(new Folder(targetView.CurrentPath), items);
                        // A copy that is queued leaves the clipboard as it is. The branch that
                        // runs at once clears it.
                        if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
                        {
                            JobManager.Instance.AddJob(job);
                        }
                        else
                        {
                            JobManager.Instance.ExecuteJobNow(job);
                            Clipboard.Clear();
                            targetView.UpdateView();
                            ViewInterfaces.CheckUpdateAllView();
                        }
                    }
                    // 移動
                    else if ( effect == ClipboardManager.EffectType.Cut )
                    {
                        MoveJob job = new MoveJob(new Folder(targetView.CurrentPath), items);
                        if (SCFiler2System.Instance.Option.Application.IsAllowOperationWhileCopyMoveDel)
                        {
                            // A queued move clears the clipboard right away, before the job has
                            // run.
                            JobManager.Instance.AddJob(job);
                            Clipboard.Clear();
                        }
                        else
                        {
                            // Runs the job before returning, so the view refresh below sees the
                            // moved files.
                            JobManager.Instance.ExecuteJobNow(job);
                            Clipboard.Clear();
                            targetView.UpdateView();
                            SCFiler2System.ShowHistoryMessage("クリップボードからファイルを貼り付けました");
                        }
                    }
                    // Runs for every drop effect, including one that is neither copy nor cut,
                    // where no job is made.
                    ViewInterfaces.CheckUpdateAllView();
                    // A paste always ends easy select mode.
                    targetView.SelectMode = SelectMode.Normal;

            }
            else
            {
                SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
            }

        }

        #endregion
    }
}
