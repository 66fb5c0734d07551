/*
 * Menu action for external tool 3; its Index selects the ExternalToolManager entry.
 */
using System;

namespace SCFiler2.Operation
{
	public class ExecuteExternalTool3 : ExecuteExternalTool
	{
		public override string DisplayString
		{
			get { return "外部ツール３の実行"; }
		}

		public override int Index
		{
			get
			{
				return 3;
			}
		}
	}
}
