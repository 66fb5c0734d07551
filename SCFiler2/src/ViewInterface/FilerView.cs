using System;
using System.Collections.Generic;
using SCFiler2.FileSystem;

namespace SCFiler2.ViewInterface {
    /// <summary>
    /// ビューの切り替え。
    /// </summary>
    public enum ViewType {
        /// <summary>
        /// Kind of an item view, returned by IItemView.Type. It separates the file list from the
        /// history list. Only the file list implements IFileView's path, history and snapshot
        /// operations, so callers check this value before casting.
        /// </summary>
        FileView, HistoryView
    }

    /// <summary>
    /// 選択方法。
    /// </summary>
    public enum SelectMode { Normal, Easy }
        /// <summary>
        /// View mode of an IFileView, read and set through IFileView.ViewMode. Normal means the
        /// preview-like mode is off. The other two values are both states of that mode: one for
        /// working the list while in it, one for the preview itself. Code that checks for "in
        /// preview mode" therefore has to test for both values, not just one. Any new preview state
        /// added here must also be handled by every IFileView implementation that switches on this
        /// value.
        /// </summary>
        public enum ViewMode { Normal, ListInPreviewMode, PreviewInPreviewMode }

    /// <summary>
    /// ビュー。
    /// </summary>
    interface IItemView {

        /// <summary>
        /// ビュー種別。
        /// </summary>
        ViewType Type { get; }

        /// <summary>
        /// 選ばれているファイル/フォルダ。
        /// </summary>
        List<FilerItem> SelectedFilerItems { get; }

        /// <summary>
        /// 内容を更新する。
        /// </summary>
        void UpdateView();

        /// <summary>
        /// 内容を更新する。
        /// </summary>
        /// <param name="isKeepSelectingAndFocus">同一フォルダのときtrueにすると、選択状態とフォーカスを保つ。</param>
        void UpdateView(bool isKeepSelectingAndFocus);

        /// <summary>
        /// ファイル/フォルダにフォーカスを当てる。
        /// </summary>
        void SetFocus(FilerItem target);

        /// <summary>
        /// ファイル/フォルダを選択する。
        /// </summary>
        void SetSelection(FilerItem target, bool isSelected);

        /// <summary>
        /// ファイル/フォルダの選択を解除する。
        /// </summary>
        void ClearSelection();

        /// <summary>
        /// 全ファイル/フォルダを選択する。
        /// </summary>
        void SelectAll();

        /// <summary>
        /// フォーカスを当てる。
        /// </summary>
        void Focus();
    }

    /// <summary>
    /// リスト表示に特化したビュー。
    /// </summary>
    interface IFileView : IItemView {

        /// <summary>
        /// 選択方法。
        /// Easyモードだとフォルダにフォーカスが合ったときに自動入場する。
        /// 戻るときにかなり操作性が落ちるので、外部から注意して使ってくだされ。
        /// </summary>
        SelectMode SelectMode { set; }

        /// <summary>
        /// ビューモード。
        /// プレビュー類似機能モードへの突入や、プレビューモードでのリスト表示操作に使用する。
        /// </summary>
        ViewMode ViewMode { get; set; }

        /// <summary>
        /// カレントパス。
        /// </summary>
        string CurrentPath { get; }

        /// <summary>
        /// パスを変更する。
        /// </summary>
        /// <param name="path">パス</param>
        void ChangePath(string path);

        /// <summary>
        /// パスを変更する。
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="defaultFocusFile">フォーカスを当てるファイル名（ファイル名のみ）。</param>
        void ChangePath(string path, string defaultFocusFile);

        /// <summary>
        /// 他ドライブ以外の履歴のうち、一つ前に戻る。
        /// </summary>
        void ChangePathHistoryBackward();

        /// <summary>
        /// 他ドライブ以外の履歴のうち、一つ後ろに進む。
        /// </summary>
        void ChangePathHistoryForward();

        /// <summary>
        /// スナップショットを記録する。
        /// </summary>
        void RecordSnapshot();

        /// <summary>
        /// スナップショットを使用し、以前の表示状態を再構築する。
        /// </summary>
        void RestoreSnapshot();

        /// <summary>
        /// 簡易絞り込み機能を実行／終了する。
        /// </summary>
        void SwitchNarrowDownMode();
    }
}
