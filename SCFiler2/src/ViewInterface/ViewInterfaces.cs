/*
 * A static front over the main form, so actions can reach views without holding the form. The form
 * is read from MainForm.Instance once, into mainForm, when this class initialises. Every property
 * and method after that goes through that field, except HistoryViews. CurrentItemView maps the
 * form's focus type to a view and throws when no file view or history view has focus.
 */
using System;
using System.Collections.Generic;

namespace SCFiler2.ViewInterface
{
    /// <summary>
    /// ビューのインターフェイス
    /// </summary>
    class ViewInterfaces
    {
        /// <summary>
        /// 現在アクティブなItemViewを返す
        /// </summary>
        static public IItemView CurrentItemView
        {
            get
            {
                // FileView gives the last-focused file view and HistoryView the last-focused
                // history view. Other, or any other value, throws, so callers must not use this
                // while some other control has focus.
                switch (mainForm.FocusedViewType)
                {
                    case MainForm.EFocusedViewType.FileView:
                        return mainForm.GetLastFocusedFileView();
                    case MainForm.EFocusedViewType.HistoryView:
                        return mainForm.GetLastFocusedHistoryView();
                    case MainForm.EFocusedViewType.Other:
                        throw new Exception("プログラムが予期しない状態が発生しました");
                    default:
                        throw new Exception("プログラムが予期しない状態が発生しました");
                }
            }
        }

        /// <summary>
        /// 最後にフォーカスされたFileViewを取得する
        /// </summary>
        static public IFileView LastFocusedFileView
        {
            get
            {
                return mainForm.GetLastFocusedFileView();
            }
        }

        /// <summary>
        /// 最後にフォーカスされたFileViewでないFileViewを取得する
        /// </summary>
        static public IFileView OtherOfLastFocusedFileView
        {
            get
            {
                // The other pane relative to the last-focused file view, e.g. the right view when
                // the left one was last focused.
                return mainForm.GetAnotherFileView(mainForm.GetLastFocusedFileView());
            }
        }

        /// <summary>
        /// 左側FileViewを返す
        /// </summary>
        static public IFileView LeftFileView
        {
            get
            {
                return mainForm.LeftFileView;
            }
        }

        /// <summary>
        /// 右側FileViewを取得する
        /// </summary>
        static public IFileView RightFileView
        {
            get
            {
                return mainForm.RightFileView;
            }
        }

        /// <summary>
        /// 全てのViewの内容を最新の状態にする
        /// </summary>
        static public void CheckUpdateAllView()
        {
            mainForm.CheckUpdateAllView();
        }

        /// <summary>
        /// HistoryViewの一覧を取得する
        /// </summary>
        public static List<IHistoryView> HistoryViews
        {
            get
            {
                List<IHistoryView> list = new List<IHistoryView>();
                // Reads MainForm.Instance directly rather than the cached field. The views are
                // copied into a new list, so changing the result does not touch the form's
                // collection.
                foreach (IHistoryView view in MainForm.Instance.AllHistoryView)
                {
                    list.Add(view);
                }

                return list;
            }
        }

        /// <summary>
        /// Read once at class initialisation, so a later change to MainForm.Instance is not seen
        /// here.
        /// </summary>
        static private MainForm mainForm = MainForm.Instance;
    }
}
