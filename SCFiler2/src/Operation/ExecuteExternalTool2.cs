/*
 * Binds the external-tool action to index 2. The base class looks the tool up and runs it.
 */
namespace SCFiler2.Operation
{
    public class ExecuteExternalTool2 : ExecuteExternalTool
    {
        public override string DisplayString
        {
            get
            {
                return "外部ツール２の実行";
            }
        }

        public override int Index
        {
            get
            {
                return 2;
            }
        }
    }
}
