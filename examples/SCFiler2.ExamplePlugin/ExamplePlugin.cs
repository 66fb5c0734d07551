/*
 * A sample plugin built on Host. Execute writes the last focused view's folder and selection count
 * to the status bar, and adds that folder as a jump folder unless one with the same full name is
 * already listed. On load, PathChanged is subscribed to log each folder change in the message
 * area. On close, a dialog box shows the plugin's name.
 */
using SCFiler2.EventInterface;
using SCFiler2.ItemInterface;
using SCFiler2.PluginInterface;
using SCFiler2.ViewInterface;

namespace SCFiler2.ExamplePlugin
{
    /// <summary>
    /// プラグインの例。Host を通してビュー、アイテム、イベント、ジャンプフォルダを使う
    /// </summary>
    public class ExamplePlugin : Client
    {
        public override string Name
        {
            get { return "サンプルプラグイン"; }
        }

        /// <summary>
        /// 最後にフォーカスされたビューのフォルダと選択数をステータスバーに出し、そのフォルダをジャンプフォルダに加える
        /// </summary>
        public override void Execute()
        {
            Host host = Host.Instance;
            IFileView view = host.ViewInterfaces.LastFocusedFileView;
            string path = view.CurrentPath;
            host.ViewInterfaces.PrintInStatusbar(path + " : " + view.SelectedFilerItems.Count + "個選択中");

            // The folders are compared with ==, which is case-sensitive, so "C:\a" and "c:\A"
            // count as different and both can be added.
            if (!host.UserSettings.JumpFolders.Exists(delegate(IJumpFolder j) { return j.Folder.FullName == path; }))
            {
                host.UserSettings.JumpFolders.Add(new JumpFolder(host.ItemInterfaces.CreateFolder(path)));
            }
        }

        public override void ActionOnApplicationLoad()
        {
            Host.Instance.EventInterfaces.FileViewPathChanged += PathChanged;
        }

        public override void ActionOnApplicationClose()
        {
            Host.Instance.ViewInterfaces.ShowDialogbox(Name + ": 終了します");
        }

        private void PathChanged(IFileView view, string path)
        {
            Host.Instance.ViewInterfaces.PrintInMessageArea("フォルダ移動: " + path);
        }

        /// <summary>
        /// The smallest IJumpFolder: it wraps the folder, and its title is the folder's Name.
        /// </summary>
        private class JumpFolder : IJumpFolder
        {
            private IFolder folder;

            public JumpFolder(IFolder folder)
            {
                this.folder = folder;
            }

            public string Title
            {
                get { return folder.Name; }
            }

            public IFolder Folder
            {
                get { return folder; }
            }
        }
    }
}
