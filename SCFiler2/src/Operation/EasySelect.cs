using System;
using SCFiler2.ViewInterface;

namespace SCFiler2.Operation
{
    public class EasySelect : Action
    {
        #region Action メンバ

        // コマンド名
        public override string DisplayString
        {
            get {
                return "スペースで選択モード";
            }
        }

        // コマンドの種類
        public override ActionType Type
        {
            get
            {
                return ActionType.FileOperation;
            }
        }

        public override void Execute()
        {
            // The check is on the current item view, but the mode is set on the last focused file
            // view.
            if (ViewInterfaces.CurrentItemView.Type == ViewType.FileView)
            {
                IFileView targetView = ViewInterfaces.LastFocusedFileView;
                // Easy select mode stays on until something resets it; paste and forward both set
                // it back to Normal.
                targetView.SelectMode = SelectMode.Easy;
            }
            else
            {
                SCFiler2System.ShowTempMessage("FileViewにフォーカスがありません");
            }
        }

        #endregion
    }
}
