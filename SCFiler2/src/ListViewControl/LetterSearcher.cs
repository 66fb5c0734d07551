/*
 * Finds list items by their first letter as the user types. ItemSearcher holds the controller and
 * view that every searcher works on and fixes the KeyDown, FoundItem, Initialize and Terminate
 * contract. PrefixItemSearcher ignores keys pressed with a modifier and keys that
 * StringUtil.IsAlphabet rejects. For a letter it scans the view, wrapping around, for the next
 * item whose text starts with that letter, ignoring case, and keeps the match for FoundItem. Its
 * Initialize and Terminate do nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SCFiler2.ItemInterface;
using SCFiler2.Util;

namespace SCFiler2.ListViewControl
{
    /// <summary>
    /// 特定の英字から始まるアイテムを素早く探し出すとき使用する、
    /// 検索器の抽象クラスです。
    /// </summary>
    public abstract class ItemSearcher
    {
        /// <summary>
        /// 探索が終了したときの結果です。
        /// </summary>
        public enum Result
        {
            NotHandled,                 // 処理されなかった
            ItemNotFound,               // アイテムは見つからなかった
            ItemFound,                  // アイテムが見つかった
            /// <summary>
            /// Tells the caller to hand input over to a different searcher.
            /// </summary>
            ExitCurrentSearchMode       // 別の検索モードへ移行する必要がある
        }

        public enum SearchType
        {
            Basic,
            Prefix,         // 前方一致式
            Incremental,    // 漸進的
            Migemo          // Migemo
        };

        public abstract SearchType Type{get;}

        protected ListViewController parentController;
        protected VirtualListView targetView;


        public ItemSearcher(
            ListViewController parentController,
            VirtualListView targetView
            )
        {
            this.parentController = parentController;
            this.targetView = targetView;
        }


        /// <summary>
        /// Valid after KeyDown returns ItemFound from a search; it is null after a miss.
        /// </summary>
        public abstract VirtualListViewItem FoundItem { get; }
        public abstract Result KeyDown(KeyEventArgs KeyEvent);
        public abstract void Initialize();
        public abstract void Terminate();

    }

    /// <summary>
    /// 前方一致式の文字列検索機構を持つコントローラです。
    /// </summary>
    public class PrefixItemSearcher : ItemSearcher
    {
        /// <summary>
        /// Keeps the last match between calls; it starts null and is set back to null when a search
        /// finds nothing.
        /// </summary>
        private VirtualListViewItem foundItem;

        
        public PrefixItemSearcher(ListViewController parentController, VirtualListView targetView)
            : base(parentController, targetView)
        {
        }


        public override SearchType Type
        {
            get { return SearchType.Prefix; }
        }

        public override VirtualListViewItem FoundItem
        {
            get 
            {
                return foundItem;
            }
        }
        public override void Initialize()
        {
        }

        public override void Terminate()
        {
        }

        public override Result KeyDown(KeyEventArgs keyEvent)
        {
            // 修飾キーが押されているときは、無効とする
            if (keyEvent.Alt || keyEvent.Control || keyEvent.Shift)
            {
                // Returning NotHandled lets Ctrl, Alt and Shift shortcuts go on to other handlers.
                return Result.NotHandled;
            }


            // アイテムが1つもないときは、何もしない
            if (targetView.Items.Count == 0)
            {
                return Result.ItemFound;
            }


            if (StringUtil.IsAlphabet(keyEvent.KeyCode))
            {
                // The letter comes from the key code name, e.g. Keys.A gives "A", and it is
                // compared in lower case with each item's first character.
                return Search(keyEvent);
            }
            else
            {
                return Result.NotHandled;
            }
        }

        /// <summary>
        /// 次に頭文字がマッチするアイテムを検索します。
        /// </summary>
        /// <param name="keyEvent">キー入力イベント引数</param>
        /// <returns>検索結果</returns>
        private Result Search(KeyEventArgs keyEvent)
        {
            // アイテムが1つもないときは、失敗として返す
            if (targetView.Items.Count == 0)
            {
                return Result.ItemNotFound;
            }


            // If the focused item already starts with the letter, the scan starts just after it,
            // so pressing the same key again cycles through the matches. Example: with items
            // apple(0), avocado(1), banana(2) and the focus on apple, A finds avocado. Pressing A
            // on avocado starts at 2, skips banana, wraps to 0 and finds apple.
            int startIndex = 0;

            // 現在のフォーカスをもつアイテムが、入力したアルファベットと
            // 同一であるならば、それの次のアイテムから検索を開始する。
            // そうではないなら、現在カーソルがあるアイテムから検索を開始する。
            if (targetView.FocusedItem != null &&
                targetView.FocusedItem.Text.Length > 0 &&   // テキストの長さが0より大きい → 空文字列ではない 
                char.ToLower(targetView.FocusedItem.Text[0])==char.ToLower(keyEvent.KeyCode.ToString()[0])
                )
            {
                // 次のアイテムを指定
                startIndex = targetView.FocusedItem.Index + 1;

                // もしアイテムの数を超えたら、最初に戻る
                if (startIndex == targetView.Items.Count)
                {
                    // The focused item was the last one, so the scan wraps to the top.
                    startIndex = 0;
                }
            }
            else
            {
                if (targetView.FocusedItem != null)
                {
                    // 現在のアイテムから開始する
                    startIndex = targetView.FocusedItem.Index;
                }
                else
                {
                    // どれもフォーカスされていないので最初のアイテムから
                    // startIndex = 0 が変わらず使われる
                }
            }

            // The do-while checks startIndex first and then each other index once, wrapping at the
            // end. It stops on returning to startIndex, so an empty-text item is skipped and no
            // item is visited twice.
            int itr = startIndex;
            do
            {
                // テキストの始まりが指定した英字と同一ならば、
                // そこにカーソルを合わせる。
                if (targetView.Items[itr].Text.Length > 0 &&    // テキストの長さが0より大きい → 空文字列ではない
                    char.ToLower(targetView.Items[itr].Text[0]) == char.ToLower(keyEvent.KeyCode.ToString()[0])
                    )
                {
                    foundItem = targetView.Items[itr];
                    return Result.ItemFound;
                }

                // インクリメント
                ++itr;

                // 続けていて終端に至ったときは、最初から開始する
                if( itr == targetView.Items.Count )
                {
                    itr = 0;
                }

                // ぐるっと一回りしたら終わる
            } while (itr != startIndex);

            // 到達しなかった場合は発見できなかったとして終了
            foundItem = null;
            return Result.ItemNotFound;
        }
    }
}
