/*
 * Action that moves keyboard focus to the left file view, whichever view has it now.
 */
using System;
using SCFiler2.ViewInterface;

namespace SCFiler2.Operation
{
	/// <summary>
	/// setFocusToLeftFileViewクラス
	/// </summary>
	public class setFocusToLeftFileView : Action
	{
		//////////////////////////////////////////
		//override
		/////////////////////////////////////////
		#region Action メンバ

		///////////////////////////////////////////
		//説明・コマンド名
		//////////////////////////////////
		public override string DisplayString
		{
			get
			{
                return "左のファイルビューにフォーカス移動";
			}
		}

		///////////////////////////////////////////
		//コマンドの種類
		//////////////////////////////////
		public override ActionType Type
		{
			get
			{
                return ActionType.View;
			}
		}

		///////////////////////////////////////////
		//実行
		//////////////////////////////////
		//Overrde
		public override void Execute()
		{
            IFileView leftView = ViewInterfaces.LeftFileView;
            // Focus is called without checking what currently has focus, so running this while the
            // left view is already focused changes nothing.
            leftView.Focus();
		}
		#endregion
	}
}
