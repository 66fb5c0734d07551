/*
 * Moves file lists between the filer and the Windows clipboard in the FileDrop format, together
 * with the shell's Preferred DropEffect value that says whether the files were copied or cut.
 * SendToClipboard puts both into one DataObject. GetFilesInClipboard and GetDropEffect each read
 * the clipboard again and pick out one of the two parts. EffectType holds the bit flags stored in
 * that value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using SCFiler2.ItemInterface;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// クリップボードでのデータのやりとりを行うクラス
    /// </summary>
    class ClipboardManager
    {
        public static bool IsContainFiles()
        {
            if (Clipboard.ContainsFileDropList())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// クリップボードからファイルのリストを返します
        /// </summary>
        public static List<IFilerItem> GetFilesInClipboard()
        {
            IDataObject dataObject = Clipboard.GetDataObject();
            // Returns null rather than an empty list when no file drop list is present, so callers
            // must check for null.
            if (dataObject.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])dataObject.GetData(DataFormats.FileDrop);

                return FilerItem.GetFileListFromStringArray(fileNames);
            }
            return null;
        }

        /// <summary>
        /// コピーか移動か返します
        /// </summary>
        public static EffectType GetDropEffect()
        {
            IDataObject dataObject = Clipboard.GetDataObject();

            object _preferredDropEffect = dataObject.GetData("Preferred DropEffect");
            if (_preferredDropEffect == null)
            {
                return EffectType.None;
            }

            // Only a MemoryStream is decoded; any other object type gives None.
            if (_preferredDropEffect.GetType() == typeof(MemoryStream))
            {
                MemoryStream preferredDropEffect = (MemoryStream)_preferredDropEffect;
                // The first four bytes are read as an int, matching what SendToClipboard writes:
                // bytes {2,0,0,0} give 2, which is Cut.
                EffectType type = (EffectType)BitConverter.ToInt32(preferredDropEffect.ToArray(), 0);

                // Copy is tested first, so a value with both bits set, 3, reports Copy. A value
                // with neither bit, such as 4 for Link, is returned unchanged.
                if ((type & EffectType.Copy) == EffectType.Copy)
                    return EffectType.Copy;

                if ((type & EffectType.Cut) == EffectType.Cut)
                    return EffectType.Cut;

                return type;
            }

            return EffectType.None;
        }


        /// <summary>
        /// 指定した操作効果があるか示す列挙型
        /// </summary>
        public enum EffectType
        {
            /// <summary>
            /// These values match the shell's DROPEFFECT copy, move and link flags, with Cut
            /// standing for move.
            /// </summary>
            None = 0x0,
            Copy = 0x1,
            Cut = 0x2,
            Link = 0x4,
        }

        /// <summary>
        /// ファイルのリストをクリップボードに送ります
        /// </summary>
        public static void SendToClipboard(EffectType effect, List<IFilerItem> itemsToSend)
        {
            //フォルダー内容をコピーするファイルのストリングコレクションを作成する
            string[] fileNames = new string[itemsToSend.Count];
            for (int i = 0; i < itemsToSend.Count; i++)
            {
                fileNames[i] = itemsToSend[i].FullName;
            }

            //コレクションからDataObjectを作成する
            IDataObject dataObject = new DataObject(DataFormats.FileDrop, fileNames);

            MemoryStream dropEffect = new MemoryStream();
            byte[] bytes = new byte[4];
            // Only the low byte is set. That is enough because every EffectType value fits in one
            // byte, and the other three bytes stay zero.
            bytes[0] = (byte)effect;
            dropEffect.Write(bytes, 0, bytes.Length);
            dropEffect.SetLength(bytes.Length);
            dataObject.SetData("Preferred DropEffect", dropEffect);

            //クリップボードにオブジェクトを設定する
            Clipboard.SetDataObject(dataObject);
        }
    }
}
