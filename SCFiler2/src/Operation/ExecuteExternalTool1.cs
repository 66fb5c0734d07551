/*
 * Labels external tool 1 for the menus and gives its Index, 1.
 */
namespace SCFiler2.Operation
{
	public class ExecuteExternalTool1 : ExecuteExternalTool
	{
		public override string DisplayString
		{
			get { return "外部ツール１の実行"; }
		}

		public override int Index
		{
			get { return 1; }
		}
	}
}
