using System;
using System.Windows.Forms;
using SCFiler2.ViewInterface;
using SCFiler2.ItemInterface;
using SCFiler2.FileSystem;

namespace SCFiler2.Operation
{
    /// <summary>
    /// 現在のフォルダ以下を検索し、選ばれたアイテムに移動する
    /// </summary>
    public class FileSearch : Action
    {
        public override string DisplayString
        {
            get { return "ファイル検索"; }
        }

        public override ActionType Type
        {
            get { return ActionType.Move; }
        }

        public override void Execute()
        {
            if (ViewInterfaces.CurrentItemView.Type != ViewType.FileView)
            {
                SCFiler2System.ShowTempMessage("このコマンドは現在のビューでは使用できません");
                return;
            }

            IFileView fileView = ViewInterfaces.LastFocusedFileView;
            if (fileView.CurrentPath == "")
            {
                SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                return;
            }

            FileSearchForm form = new FileSearchForm(fileView.CurrentPath);
            // Any result but OK (cancel, or a file the form ran itself) and OK without a hit leave
            // the view as it is.
            if (form.ShowDialog() != DialogResult.OK || form.SelectedItem == null)
            {
                return;
            }

            FilerItem item = form.SelectedItem;
            if (item.Type == ItemType.Folder)
            {
                fileView.ChangePath(item.FullName);
            }
            else
            {
                // A file is shown focused in its own folder.
                fileView.ChangePath(item.Path, item.FullName);
            }
            fileView.Focus();
        }
    }
}
