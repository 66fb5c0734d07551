/*
 * Menu action for external tool 4; its Index selects the ExternalToolManager entry.
 */
using System;

namespace SCFiler2.Operation
{
	public class ExecuteExternalTool4 : ExecuteExternalTool
	{
		public override string DisplayString
		{
			get { return "外部ツール４の実行"; }
		}

		public override int Index
		{
			get
			{
				return 4;
			}
		}
	}
}
