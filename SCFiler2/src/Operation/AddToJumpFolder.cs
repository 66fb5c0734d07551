/*
 * Adds the current folder of the last-focused file view to the jump folders under a name the user
 * enters. The name defaults to the folder's own name. The command returns silently when focus is
 * not on a file view, when the input dialog is cancelled, or when JumpFolderManager.AddFolder
 * returns false. A history message is shown only after a successful add.
 */
using System;
using SCFiler2;
using SCFiler2.ItemInterface;
using SCFiler2.ViewInterface;
using SCFiler2.CommonDialog;
using SCFiler2.FileSystem;

namespace SCFiler2.Operation
{
    /// <summary>
    /// 現在のフォルダをジャンプフォルダに追加するコマンド。
    /// </summary>
    public class AddToJumpFolder : Action
    {
        public override string DisplayString
        {
            get { return "ジャンプフォルダに追加"; }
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
            // FileViewにフォーカスがない場合はコマンドを無視する
            if (ViewInterfaces.CurrentItemView.Type != ViewType.FileView)
            {
                return;
            }

            // The check above only confirms that the current view is a file view; the path is then
            // read from the last-focused file view.
            IFileView view = ViewInterfaces.LastFocusedFileView;
            String path = view.CurrentPath;
            Folder folder = new Folder(path);

            // 追加するフォルダ名を入力する
            // 初期値はフォルダ名
            InputTextForm f = new InputTextForm("ジャンプフォルダにつける名前を入力してください", folder.Name);
            // Only Cancel aborts; any other dialog result goes on with the entered text.
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            string name = f.GetInputtedText();
            bool result = JumpFolderManager.Instance.AddFolder(new JumpFolder(name, folder));

            // 追加に失敗したらあきらめる
            if (result == false)
            {
                return;
            }

            // 完全にジャンプフォルダに追加されたらメッセージ表示
            SCFiler2System.ShowHistoryMessage(path + "をジャンプフォルダに追加しました");
        }
    }
}
