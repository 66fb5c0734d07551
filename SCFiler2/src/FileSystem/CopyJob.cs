/*
 * A Job that copies a fixed list of files and folders into one destination folder. Process
 * refreshes each source item, skips missing items and items of type Other, and passes files to
 * CopyFile and folders to CopyFolder. CopyFolder recreates the folder tree by calling itself.
 * Every file copy first checks for a cancel request, then asks the shared overwrite state when the
 * target exists. Each outcome and each error is written to the history, and the process message
 * shows the current file and is cleared at the end.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;
using SCFiler2.ItemInterface;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// コピーを行うジョブ
    /// </summary>
    class CopyJob : Job
    {
        private IFolder destination;
        private List<IFilerItem> source;
        /// <summary>
        /// One instance serves the whole job, so every overwrite question during this job goes to
        /// the same object.
        /// </summary>
        private RepeatOverwriteState state = new RepeatOverwriteState();


        public CopyJob(IFolder destination, List<IFilerItem> source) 
            : base("コピーしています")
        {
            this.destination = destination;
            // A copy of the list, so later changes to the caller's list do not change what this
            // job copies.
            this.source = new List<IFilerItem>(source);
        }

        protected override void Process()
        {
            destination.Refresh();
            foreach (IFilerItem target in source)
            {
                // Refreshed so Exists reflects the disk now, not its state when the item object
                // was made.
                target.Refresh();
                if (!target.Exists)
                {
                    SCFiler2System.ShowHistoryMessage("[error]:" + target.FullName + "は存在しません");
                    continue;
                }

                //ファイル、フォルダならコピーする
                bool isCopied = false;
                if (target.Type == ItemType.File)
                {
                    isCopied = CopyFile(destination, (IFile)target );
                }
                else if (target.Type == ItemType.Folder)
                {
                    isCopied = CopyFolder(destination, (IFolder)target);
                }
                else if (target.Type == ItemType.Other)
                {
                    SCFiler2System.ShowHistoryMessage( target.FullName + "はコピーできません");
                    continue;                
                }

                //コピー操作の結果を表すメッセージ
                if (isCopied)
                {
                    // For a folder, isCopied is true only when every item in it was copied.
                    SCFiler2System.ShowHistoryMessage(target.FullName + "を" + destination.FullName + "にコピーしました");
                }
                else
                {
                    // Also reached when CopyFile failed with an error or an overwrite was
                    // declined, not only after a cancel request.
                    SCFiler2System.ShowHistoryMessage(target.FullName + "のコピーはキャンセルされました");
                }
            }

            this.ShowProcessMessage("");
        }

        /// <summary>
        /// フォルダのコピー
        /// </summary>
        private bool CopyFolder(IFolder destinationFolder, IFolder sourceFolder)
        {
            bool isCopied = true; //全てのアイテムをコピーしたかのフラグ

            // The target path is the destination plus the source folder's name, e.g. D:\dst and
            // docs give D:\dst\docs.
            Folder folder = new Folder(destinationFolder.FullName + "\\" + sourceFolder.Name);
            // Checked before anything is created, so a cancel at this point leaves no empty folder
            // behind.
            if (IsCancelRequired) return false;

            //フォルダがなかったら新たに作る
            if (!folder.Exists)
            {
                System.IO.Directory.CreateDirectory(folder.FullName);
                // The cast requires sourceFolder to be a Folder instance. Attributes are copied
                // only when the folder is newly created; an existing folder keeps its own.
                folder.Attributes = ((Folder)sourceFolder).Attributes;
            }

            //ファイルをコピーする
            foreach( IFile sourceFile in sourceFolder.GetFiles())
            {
                 // &= does not short-circuit, so the other files are still attempted after one
                 // fails or is declined.
                 isCopied &= CopyFile(folder, sourceFile);
            }
            foreach (IFolder subfolder in sourceFolder.GetFolders())
            {
                // Recursion goes as deep as the source tree.
                isCopied &= CopyFolder(folder, subfolder);
            }

            return isCopied;
        }

        /// <summary>
        /// ファイルのコピー
        /// </summary>
        private bool CopyFile(IFolder destinationFolder, IFile sourceFile)
        {

            string destFilename = destinationFolder.FullName + "\\" + sourceFile.Name;
            if (IsCancelRequired) return false;

            //上書き確認
            if (System.IO.File.Exists(destFilename))
            {
                // A declined overwrite skips this file without copying and counts as not copied.
                if (!state.IsOverwrite(new File(destFilename), sourceFile))
                {
                    return false;
                }
            }

            //コピー
            try
            {
                ShowProcessMessage(sourceFile.FullName);
                // The overwrite flag is true because the user has already confirmed replacing an
                // existing file above.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(sourceFile.FullName, destFilename, true);
            }
            catch (Exception e)
            {
                // Any copy exception is logged, and the file counts as not copied, which also
                // marks the parent folders as incomplete.
                SCFiler2System.ShowHistoryMessage("[error]:"+e.Message);
                return false;
            }

            return true; 
        }
    }
}
