/*
 * Builds the right-click menus for the file and history views from one shared ContextMenu held by
 * a single static instance. Each request clears the menu and refills it, so a menu returned
 * earlier changes when the next one is requested. The SendTo submenu is built once, when the
 * instance is created, from the files in the user's SendTo folder. Its items start the chosen
 * entry with the selected items as quoted arguments. The history menu can also add an entry that
 * opens a folder in the last focused file view.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using SCFiler2.FileSystem;
using SCFiler2.ItemInterface;
using System.Windows.Forms;
using System.IO;
using SCFiler2.ViewInterface;

namespace SCFiler2
{
    /// <summary>
    /// ファイルビューで右クリックしたときに表示するメニューを作るクラス
    /// </summary>
    public class ViewContextMenu
    {
        private ContextMenu contextMenu = new ContextMenu();

        private static ViewContextMenu instance = new ViewContextMenu();
        public static ViewContextMenu Instance
        {
            get { return instance; }
        }

        private MenuItem sendtoMenu;

        public ContextMenu GetContextMenu(SCFiler2.ItemInterface.IFilerItem item)
        {
            this.contextMenu.MenuItems.Clear();

            // The same sendtoMenu object is added on every call, so its entries reflect the SendTo
            // folder as it was read at construction.
            this.contextMenu.MenuItems.Add(this.sendtoMenu);

            return this.contextMenu;
        }

        /// <summary>
        /// 履歴ビューを右クリックしたときのメニューを取得する
        /// </summary>
        public ContextMenu GetHistoryViewContextMenu(List<IFilerItem> itemList)
        {
            this.contextMenu.MenuItems.Clear();

            // The open entry appears only when the selection is exactly one folder; its full name
            // is kept in Tag for OpenByActiveFileView.
            if (itemList.Count == 1 &&
                itemList[0].Type == ItemType.Folder)
            {
                MenuItem openItem = new MenuItem("フォルダを開く", new EventHandler(this.OpenByActiveFileView));
                openItem.Tag = itemList[0].FullName;
                this.contextMenu.MenuItems.Add(openItem);
            }

            this.contextMenu.MenuItems.Add(this.sendtoMenu);
            return this.contextMenu;
        }
        #region constructor

        private ViewContextMenu()
        {
            this.sendtoMenu = this.ConstructSendToContextMenu();            
        }

        #endregion


        /// <summary>
        /// 送るメニューを作る
        /// </summary>
        private MenuItem ConstructSendToContextMenu()
        {
            string sendToDir = System.Environment.GetFolderPath(Environment.SpecialFolder.SendTo);

            // GetFiles lists files only, so subfolders inside SendTo get no entry.
            // Mono has no SendTo folder and reports "": the submenu stays empty.
            string[] sendToFiles = sendToDir == "" ? new string[0] : Directory.GetFiles(sendToDir);

            MenuItem sendtoMenu = new MenuItem("SendTo");

            foreach (string sendToFile in sendToFiles)
            {
                // The shown name drops the extension, while Tag keeps the full path that
                // SendToEventHandler starts.
                MenuItem sendToMenuItem = new MenuItem(Path.GetFileNameWithoutExtension(sendToFile), new EventHandler(this.SendToEventHandler));
                sendToMenuItem.Tag = sendToFile;
                sendtoMenu.MenuItems.Add(sendToMenuItem);
            }
            return sendtoMenu;
        }

        private void SendToEventHandler(Object sender, EventArgs e)
        {
            MenuItem sendToMenuItem = (MenuItem)sender;
            string path = (string)sendToMenuItem.Tag;
            List<IFilerItem> selectedItems = null;
            // This starting value is replaced in both accepted branches; the third branch returns
            // before it is used.
            string workingDirectory = @"C:\";

            if (ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
            {
                selectedItems = SCFiler2.ViewInterface.ViewInterfaces.LastFocusedFileView.SelectedFilerItems;
                workingDirectory = SCFiler2.ViewInterface.ViewInterfaces.LastFocusedFileView.CurrentPath;
            }
            else if (ViewInterfaces.CurrentItemView.Type == ViewType.HistoryView)
            {
                // The history view's own selection is sent, from the first item's folder.
                selectedItems = SCFiler2.ViewInterface.ViewInterfaces.CurrentItemView.SelectedFilerItems;
                workingDirectory = selectedItems[0].Path;
            }
            else
            {
                SCFiler2System.ShowTempMessage("有効なビューにフォーカスがありません");
                return;
            }

            if (selectedItems.Count == 0)
            {
                SCFiler2System.ShowTempMessage("アイテムが選択されていません");
                return;
            }

            // Each full name is quoted and followed by a space. For example, a.txt and b.txt in
            // C:\x give "C:\x\a.txt" "C:\x\b.txt" with a trailing space.
            string filenames = "";
            foreach (IFilerItem file in selectedItems)
            {
                filenames += "\"" + file.FullName + "\" ";
            }

            ProcessStartInfo processInfo = new ProcessStartInfo(path);
            processInfo.WorkingDirectory = workingDirectory;
            processInfo.Arguments = filenames;
            // A start failure reported as Win32Exception, such as one caused by too many selected
            // files, becomes a dialog message; other exceptions are not caught here.
            try
            {
                System.Diagnostics.Process.Start(processInfo);
            }
            catch(Win32Exception)
            {
                SCFiler2System.ShowDialogMessage("ファイル選択数が多すぎるなどの理由で開けません");
            }
        }

        /// <summary>
        /// アクティブなファイルビューでフォルダを開く
        /// </summary>
        private void OpenByActiveFileView(Object sender, EventArgs e)
        {
            MenuItem menu = (MenuItem)sender;
            string path = (string)menu.Tag;
            // The folder is checked at click time because it may have gone since the menu was
            // built; a missing folder only leaves a history message.
            if (Directory.Exists(path))
            {
                IFileView lastFocusedFileView = ViewInterfaces.LastFocusedFileView;
                lastFocusedFileView.ChangePath(path);
                lastFocusedFileView.Focus();
            }
            else
            {
                SCFiler2System.ShowHistoryMessage(path + "は存在しません");
            }            
        }
    }
}
