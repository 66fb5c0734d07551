/*
 * Moves a set of files and folders into one destination folder as a background job. Process first
 * rejects the whole job if the destination lies inside any source item, then handles each item in
 * turn and logs one outcome line for it. Folders are moved by rebuilding them under the
 * destination and moving their contents recursively. A source folder is deleted only when nothing
 * is left in it. One RepeatOverwriteState is shared across the whole job, so answers to the
 * overwrite prompt can carry over between files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using SCFiler2.ItemInterface;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// 移動ジョブを表すクラス
    /// </summary>
    class MoveJob : Job
    {
        /// <summary>移動先のフォルダ</summary>
        private Folder destination;

        /// <summary>移動するアイテム</summary>
        private List<IFilerItem> source;

        /// <summary>
        /// 同じファイル名が存在する場合の上書き状態を保持します。
        /// </summary>
        private RepeatOverwriteState state = new RepeatOverwriteState();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MoveJob(Folder destination, List<IFilerItem> source)
            : base("移動しています")
        {
            this.destination = destination;
            // The list is copied, so later changes to the caller's list do not alter this job.
            this.source = new List<IFilerItem>(source);
        }

        /// <summary>
        /// ジョブの実行処理
        /// </summary>
        protected override void Process()
        {
            destination.Refresh();

            // 自分自身のサブフォルダに移動しようとしているか確認する
            foreach (FilerItem item in source)
            {
                // A trailing backslash is added to both paths so only whole folder names match.
                // Moving C:\a into C:\a\b is refused because "C:\a\b\" starts with "C:\a\". Moving
                // C:\a into C:\ab is allowed, because "C:\ab\" does not start with "C:\a\". A
                // destination equal to the item is also refused.
                if ((destination.FullName.TrimEnd('\\') + "\\").StartsWith(item.FullName.TrimEnd('\\') + "\\"))
                {
                    SCFiler2System.ShowHistoryMessage("[error]:" + item.FullName + "をそれ自身のサブフォルダ" + destination.FullName + "に移動できません");
                    // Nothing has moved yet at this point, so one bad item cancels the move of
                    // every item.
                    return;
                }
            }

            // 移動ソースとして指定されたアイテムを移動する
            foreach (IFilerItem item in source)
            {
                // The item is refreshed so its type and existence reflect the disk at the moment
                // of the move.
                item.Refresh();
                bool isSucceeded = false;

                // 移動元がファイルの場合
                if (item.Type == ItemType.File)
                {
                    isSucceeded = this.MoveFile(destination, (File)item);

                    // 移動元がフォルダの場合
                }
                else if (item.Type == ItemType.Folder)
                {
                    isSucceeded = this.MoveFolder(destination, (Folder)item);

                    // 親フォルダと戻るリンクの場合
                }
                else if (item.Type == ItemType.Other)
                {
                    SCFiler2System.ShowHistoryMessage(item.FullName + "は移動できません");
                    // Skips the outcome message below, since this message already reports the
                    // item.
                    continue;
                }

                // 移動の成功の如何に関わらずメッセージを表示する
                if (isSucceeded)
                {
                    SCFiler2System.ShowHistoryMessage(item.FullName + "を" + destination.FullName + "に移動しました");
                }
                else
                {
                    SCFiler2System.ShowHistoryMessage(item.FullName + "の移動はキャンセルされました");
                }
            }

            // 進行状況表示するラベルの後始末を行う
            ShowProcessMessage("");
        }

        /// <summary>
        /// フォルダを移動する。
        /// 移動先に指定したフォルダを作成し、その下に移動元フォルダを移動する。
        /// </summary>
        /// <param name="destinationFolder">移動先フォルダ</param>
        /// <param name="sourceFolder">移動元フォルダ</param>
        /// <returns>true:成功=移動した false:不成功=移動しなかった</returns>
        private bool MoveFolder(Folder destinationFolder, Folder sourceFolder)
        {
            // 中断要求があるか。ある場合はfalseを返して終了
            if (IsCancelRequired)
            {
                return false;
            }

            // 移動するソースのフォルダを確認する
            if (!sourceFolder.Exists)
            {
                SCFiler2System.ShowHistoryMessage("[error]:" + sourceFolder.FullName + "が見つかりません");
                return false;
            }

            // 移動先に指定されたフォルダを作成する
            Folder targetDirectory = new Folder(destinationFolder.FullName + "\\" + sourceFolder.Name);

            // 移動先フォルダが存在しなければフォルダを作成
            if (!targetDirectory.Exists)
            {
                Directory.CreateDirectory(targetDirectory.FullName);
                // Attributes are copied only to a folder created here, not to one that already
                // existed.
                targetDirectory.Attributes = sourceFolder.Attributes;
            }

            // 作成した移動先フォルダに移動元フォルダ以下のファイルを移動する
            foreach (File sourceFile in sourceFolder.GetFiles())
            {
                this.MoveFile(targetDirectory, sourceFile);
            }

            // 作成した移動先フォルダに移動元フォルダ以下のフォルダを移動する
            foreach (Folder subfolder in sourceFolder.GetFolders())
            {
                // The results of the recursive calls are ignored; the emptiness check below
                // decides the outcome instead.
                this.MoveFolder(targetDirectory, subfolder);
            }

            // 移動元フォルダを削除する。断った・失敗した・中断で残ったアイテムがあればそのまま残す
            if (Directory.GetFileSystemEntries(sourceFolder.FullName).Length > 0)
            {
                return false;
            }
            Directory.Delete(sourceFolder.FullName);

            // 中断されずに終了したらtrueを返す
            return true;
        }

        /// <summary>
        /// ファイルを移動する
        /// </summary>
        /// <param name="destinationFolder">移動先フォルダ</param>
        /// <param name="sourceFile">移動元ファイル</param>
        /// <returns>true:成功=移動した false:不成功=移動しなかった</returns>
        private bool MoveFile(Folder destinationFolder, File sourceFile)
        {
            // 中断要求があるか。ある場合はfalseを返して終了
            if (IsCancelRequired)
            {
                return false;
            }

            File destinationFile = new File(destinationFolder.FullName + "\\" + sourceFile.Name);

            if (destinationFile.Exists)
            {
                // 上書き状態を問い合わせ、falseならこのファイルは移動しないでreturnする
                if (!state.IsOverwrite(destinationFile, sourceFile))
                {
                    return false;
                }
            }

            try
            {
                ShowProcessMessage(sourceFile.FullName);
                // ファイルの移動には高速化のためVisualBasic名前空間のメソッドを使用する。
                Microsoft.VisualBasic.FileIO.FileSystem.MoveFile(sourceFile.FullName, destinationFile.FullName, true);
            }
            catch (Exception e)
            {
                // A failure is logged and returns false, so the file stays at its source and its
                // folder is not deleted.
                SCFiler2System.ShowHistoryMessage("[error]:" + e.Message);
                return false;
            }

            return true;
        }
    }
}
