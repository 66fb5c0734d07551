/*
 * Opens the single item selected in the current item view. A folder or drive is shown in the last
 * focused file view, and a file is run through the extension association settings. An empty or
 * multiple selection only shows a temporary message. After an item is handled, every history
 * manager is notified and the select mode is reset.
 */
using System;
using System.Collections.Generic;
using SCFiler2.ItemInterface;
using SCFiler2.ViewInterface;
using SCFiler2.FileSystem;


namespace SCFiler2.Operation
{
    /// <summary>
    /// フォーカスしたアイテムを実行
    /// </summary>
	public class ExecuteFocusedItem : Action
	{
		public override string DisplayString
        {
            get { return "実行"; }
        }

        public override ActionType Type
        {
            get { return ActionType.FileOperation; }
        }

        public override void Execute()
        {
            IItemView view = ViewInterfaces.CurrentItemView;
            List<IFilerItem> itemsTarget = view.SelectedFilerItems;

            if (itemsTarget.Count == 0)
            {
                SCFiler2System.ShowTempMessage("ファイルが選択されていません");
                return;
            }
            if (itemsTarget.Count > 1)
            {
                SCFiler2System.ShowTempMessage("複数選択しての実行はサポートしていません");
                return;
            }

            IFilerItem itemTarget = itemsTarget[0];
            // The item answers from what it cached when it was listed.
            itemTarget.Refresh();

            if (itemTarget.Exists == false)
            {
                //選択したアイテムが見つからない場合
                SCFiler2System.ShowDialogMessage("選択されたアイテムが見つかりません。削除または移動された可能性があります");

                // Returning here skips both the history notification and the select mode reset.
                view.UpdateView();
                return;
            }

            if (itemTarget.Type == ItemType.Folder || itemTarget.Type == ItemType.Drive)
            {
                //フォルダもしくはドライブなら、最後にフォーカスされたファイルビューに移動し、そのファイルビューをフォーカスする
                IFileView fileView = ViewInterfaces.LastFocusedFileView;
                // The target is the last focused file view, which need not be the view that holds
                // the selection.
                fileView.ChangePath(itemTarget.FullName);

                fileView.Focus();
            }
            else if(itemTarget.Type == ItemType.File)
            {
                //ファイルならば、関連付けに従って実行する
                ExtensionRelationCustomize.Instance.Execute(itemTarget);

                // Only the file branch resets the view mode of the other file view to Normal.
                ViewInterfaces.OtherOfLastFocusedFileView.ViewMode = ViewMode.Normal;
            }

            // 開いたアイテムを全ての履歴に通知する（残すかどうかは各履歴が決める）
            foreach (HistoryManager history in MainForm.Instance.AllHistoryManager)
            {
                history.NotifyItemExecuted(itemTarget);
            }


            // This runs on both the folder and the file paths, and also for an item that is
            // neither type.
            ViewInterfaces.LastFocusedFileView.SelectMode = SelectMode.Normal;

        }
	}
}
