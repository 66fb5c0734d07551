/*
 * Base class for actions that run one registered external tool, chosen by the Index a subclass
 * supplies. When no tool is registered at that index, it shows a temporary message naming the
 * index instead.
 */
namespace SCFiler2.Operation
{
    public abstract class ExecuteExternalTool : Action
    {
        #region Action メンバ

        public abstract int Index
        {
            get;
        }

        public override Action.ActionType Type
        {
            get
            {
                return ActionType.Tool;
            }
        }

        public override void Execute()
        {
            ExternalTool tool = ExternalToolManager.Instance.GetItem( Index );
            if (tool == null)
            {
                SCFiler2System.ShowTempMessage("外部ツール" + Index + "は登録されていません");
                return;
            }
            tool.Execute();
        }

        #endregion
    }
}
