using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using SCFiler2.ItemInterface;
using ShellContextMenu;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// 削除、またはゴミ箱への移動を行うジョブ
    /// </summary>
    public class DeleteJob : Job
    {
        private List<IFilerItem> source;
        /// <summary>true ならゴミ箱に移動する、false なら完全に削除する</summary>
        private bool toRecycleBin;
        /// <summary>
        /// One state object serves every item in this job, so read-only answers carry over.
        /// </summary>
        private RepeatDeleteReadonlyState state = new RepeatDeleteReadonlyState();

        public DeleteJob(List<IFilerItem> items, bool toRecycleBin)
            : base(toRecycleBin ? "ゴミ箱に移動しています" : "削除しています")
        {
            // Copies the list, so later changes to the caller's list do not affect the job.
            this.source = new List<IFilerItem>(items);
            this.toRecycleBin = toRecycleBin;
        }

        protected override void Process()
        {
            foreach (IFilerItem target in source)
            {
                target.Refresh();
                if (!target.Exists)
                {
                    SCFiler2System.ShowHistoryMessage("[error]:" + target.FullName + "は存在しません");
                    continue;
                }
                if (target.Type != ItemType.File && target.Type != ItemType.Folder)
                {
                    SCFiler2System.ShowHistoryMessage(target.FullName + "は削除できません");
                    continue;
                }

                bool isDeleted = IsDeleteAllowed((FilerItem)target)
                    && (toRecycleBin ? MoveToRecycleBin(target.FullName) : DeleteForGood((FilerItem)target));

                if (isDeleted)
                {
                    SCFiler2System.ShowHistoryMessage(target.FullName + (toRecycleBin ? "をゴミ箱に移しました" : "を削除しました"));
                }
                else
                {
                    SCFiler2System.ShowHistoryMessage(target.FullName + "の削除はキャンセルされました");
                }
            }

            // Clears the progress line once every item has been handled.
            this.ShowProcessMessage("");
        }

        /// <summary>
        /// Checks the cancel request, then asks about a read-only item through the job's state.
        /// </summary>
        private bool IsDeleteAllowed(FilerItem target)
        {
            if (IsCancelRequired) return false;
            FileAttributes attributes = (target.Type == ItemType.File) ? ((File)target).Attributes : ((Folder)target).Attributes;
            return (attributes & FileAttributes.ReadOnly) == 0 || state.IsDelete(target);
        }

        /// <summary>
        /// The shell's delete with undo allowed moves the item to the recycle bin. It runs on its
        /// own thread, so this waits for its callback.
        /// </summary>
        private bool MoveToRecycleBin(string fullName)
        {
            ShowProcessMessage(fullName);
            FileOperationResult result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                FileOperation.Delete(new string[] { fullName }, FileOperationOptions.AllowUndo, IntPtr.Zero, null,
                    delegate(FileOperationResult r) { result = r; done.Set(); });
                done.WaitOne();
            }
            if (result.IsErrored)
            {
                SCFiler2System.ShowHistoryMessage("[error]:" + fullName + "をゴミ箱に移せませんでした(" + result.ErrorCode + ")");
                return false;
            }
            return !result.IsAborted;
        }

        /// <summary>
        /// The read-only attribute is cleared first, as Windows refuses to delete such an item.
        /// A folder goes with its whole contents; links inside are removed, not followed.
        /// Failures such as a denied access are reported, and the item counts as not deleted.
        /// </summary>
        private bool DeleteForGood(FilerItem target)
        {
            try
            {
                ShowProcessMessage(target.FullName);
                if (target.Type == ItemType.File)
                {
                    System.IO.File.SetAttributes(target.FullName, ((File)target).Attributes & ~FileAttributes.ReadOnly);
                    System.IO.File.Delete(target.FullName);
                }
                else
                {
                    ((Folder)target).Attributes &= ~FileAttributes.ReadOnly;
                    Directory.Delete(target.FullName, true);
                }
            }
            catch (Exception e)
            {
                SCFiler2System.ShowHistoryMessage("[error]:" + e.Message);
                return false;
            }
            return true;
        }
    }
}
