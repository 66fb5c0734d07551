/*
 * An action that restores both the left and the right file view from their saved snapshots, then
 * records a history message.
 */
using System;

namespace SCFiler2.Operation
{
	public class RestoreFileViewSnapshots : Action
	{
		public override string DisplayString
		{
			get { return "一時保存したビューの状態に戻す"; }
		}

		public override ActionType Type
		{
			get { return ActionType.View; }
		}

		public override void Execute()
		{
			SCFiler2.ViewInterface.ViewInterfaces.LeftFileView.RestoreSnapshot();
			SCFiler2.ViewInterface.ViewInterfaces.RightFileView.RestoreSnapshot();
			SCFiler2System.ShowHistoryMessage( "ビューの状態を一時保存したときの状態に戻しました" );
		}
	}
}
