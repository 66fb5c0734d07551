/*
 * Builds the one shared 外部ツール(&O) menu item whose drop-down lists the external tools registered in
 * slots 1 to 5. GetMenuItem rebuilds the drop-down through UpdateMenuItem and then returns the
 * same ToolStripMenuItem object on every call. Clicking an entry maps the tool's Index onto the
 * matching ExecuteExternalTool action and runs it through ActionManager.
 */
using System;
using System.Windows.Forms;
using SCFiler2.Operation;

namespace SCFiler2
{
    /// <summary>
    /// 外部ツールのコンテキストメニュー作成クラス
    /// </summary>
    public class ExternalToolContextMenu
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        public static ExternalToolContextMenu Instance
        {
            get { return instance; }
        }
        /// <summary>
        /// Created when the class is first used; the private constructor makes this the only
        /// instance.
        /// </summary>
        private static ExternalToolContextMenu instance = new ExternalToolContextMenu();


        /// <summary>
        /// 外部ツール実行アクションのリスト
        /// </summary>
        private ActionManager.ActionID[] actions = new ActionManager.ActionID[] {
            ActionManager.ActionID.ExecuteExternalTool1,
            ActionManager.ActionID.ExecuteExternalTool2,
            ActionManager.ActionID.ExecuteExternalTool3,
            ActionManager.ActionID.ExecuteExternalTool4,
            ActionManager.ActionID.ExecuteExternalTool5
        };

        /// <summary>
        /// 外部ツール実行用メニューアイテム
        /// </summary>
        private ToolStripMenuItem menu = new ToolStripMenuItem("外部ツール(&O)");

        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ExternalToolContextMenu() { }

        /// <summary>
        /// メニューを初期化してから返します
        /// </summary>
        public ToolStripMenuItem GetMenuItem()
        {
            UpdateMenuItem();
            return menu;
        }

        /// <summary>
        /// メニューを初期化します
        /// </summary>
        public void UpdateMenuItem()
        {
            // The same menu object is reused on every call, so the old entries must be cleared or
            // they would pile up.
            menu.DropDownItems.Clear();
            // Slots are numbered from 1, so i + 1 is passed to GetItem; a null result leaves that
            // slot out of the menu.
            for (int i = 0; i < 5; i++)
            {
                ExternalTool tool = ExternalToolManager.Instance.GetItem(i + 1);

                if (tool != null)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = tool.Title;
                    item.Tag = tool;
                    item.Click += delegate(object sender, EventArgs e)
                    {
                        // tool is declared inside the loop, so each handler keeps its own tool.
                        // Index picks the action by position: Index 3 gives actions[2],
                        // ExecuteExternalTool3, so this lookup expects an Index from 1 to 5.
                        ActionManager.CreateAction(actions[tool.Index - 1]).Execute();
                    };

                    menu.DropDownItems.Add(item);
                }
            }
            // The placeholder entry has no click handler, so choosing it does nothing.
            if (menu.DropDownItems.Count == 0)
            {
                menu.DropDownItems.Add(new ToolStripMenuItem("外部ツールは登録されていません"));
            }
        }
    }
}
