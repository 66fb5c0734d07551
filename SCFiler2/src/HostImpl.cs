/*
 * Implements the host object that plug-ins reach through PluginInterface.Host.Instance. Each
 * property returns either an adapter made once per host or a shared singleton. The adapters
 * forward every call to the program's static view and system classes, so plug-ins see the state at
 * the moment they ask. Each call to Initialize installs a new host.
 */
using System.Collections.Generic;
using SCFiler2.EventInterface;
using SCFiler2.ItemInterface;
using SCFiler2.SystemInterface;
using SCFiler2.UtilityInterface;
using SCFiler2.ViewInterface;

namespace SCFiler2
{
    /// <summary>
    /// プラグインに公開するホストの実装。プログラム自身のクラスに橋渡しする
    /// </summary>
    public class HostImpl : PluginInterface.Host
    {
        /// <summary>
        /// ホストを作り、プラグインを読み込む前に Host.Instance に設定する
        /// </summary>
        public static void Initialize()
        {
            PluginInterface.Host.Instance = new HostImpl();
        }

        /// <summary>
        /// Neither adapter has fields of its own, so one of each per host is enough.
        /// </summary>
        private IViewInterfaces viewInterfaces = new ViewInterfacesAdapter();
        private IUserSettings userSettings = new UserSettingsAdapter();

        public override IViewInterfaces ViewInterfaces
        {
            get { return viewInterfaces; }
        }

        public override IItemInterfaces ItemInterfaces
        {
            // The item, event and Migemo interfaces are shared singletons, not per-host objects.
            get { return ItemInterfacesImpl.Instance; }
        }

        public override IEventInterfaces EventInterfaces
        {
            get { return EventInterfacesImpl.Instance; }
        }

        public override IUserSettings UserSettings
        {
            get { return userSettings; }
        }

        public override IMigemo MigemoInterface
        {
            get { return MigemoImpl.Instance; }
        }

        /// <summary>
        /// ViewInterface.ViewInterfaces と SCFiler2System のメッセージ表示への橋渡し
        /// </summary>
        private class ViewInterfacesAdapter : IViewInterfaces
        {
            public IItemView CurrentItemView
            {
                // Each getter reads the static ViewInterfaces member at call time, so every call
                // reflects the views as they are at that moment.
                get { return SCFiler2.ViewInterface.ViewInterfaces.CurrentItemView; }
            }

            public IFileView LastFocusedFileView
            {
                get { return SCFiler2.ViewInterface.ViewInterfaces.LastFocusedFileView; }
            }

            public IFileView OtherOfLastFocusedFileView
            {
                get { return SCFiler2.ViewInterface.ViewInterfaces.OtherOfLastFocusedFileView; }
            }

            public IFileView LeftFileView
            {
                get { return SCFiler2.ViewInterface.ViewInterfaces.LeftFileView; }
            }

            public IFileView RightFileView
            {
                get { return SCFiler2.ViewInterface.ViewInterfaces.RightFileView; }
            }

            public List<IHistoryView> HistoryViews
            {
                get { return SCFiler2.ViewInterface.ViewInterfaces.HistoryViews; }
            }

            public void CheckUpdateAllView()
            {
                SCFiler2.ViewInterface.ViewInterfaces.CheckUpdateAllView();
            }

            public void PrintInStatusbar(string message)
            {
                // The three message methods go to separate outputs: the status bar gets a
                // temporary message, the message area gets a history message, and the dialog box
                // gets a dialog.
                SCFiler2System.ShowTempMessage(message);
            }

            public void PrintInMessageArea(string message)
            {
                SCFiler2System.ShowHistoryMessage(message);
            }

            public void ShowDialogbox(string message)
            {
                SCFiler2System.ShowDialogMessage(message);
            }
        }

        /// <summary>
        /// ジャンプフォルダの一覧をそのまま渡す
        /// </summary>
        private class UserSettingsAdapter : IUserSettings
        {
            public List<IJumpFolder> JumpFolders
            {
                // Returns the manager's own list, so a plug-in's changes take effect at once. They
                // reach config.ini only when the manager next saves after an add, remove or move.
                get { return FileSystem.JumpFolderManager.Instance.JumpFolders; }
            }
        }
    }
}
