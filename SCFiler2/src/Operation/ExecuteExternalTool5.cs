/*
 * Labels external tool 5 for the menus and gives its Index, 5.
 */
namespace SCFiler2.Operation
{
	public class ExecuteExternalTool5 : ExecuteExternalTool
	{
		public override string DisplayString
		{
			get { return "外部ツール５の実行"; }
		}

		public override int Index
		{
			get { return 5; }
		}
	}
}
