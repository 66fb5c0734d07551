using System;
using System.Windows.Forms;

namespace SCFiler2.ListViewControl
{
	/// <summary>
	/// スペースで選択モード: Up and Down move the focus without touching the selection, Space
	/// selects or deselects the focused item and moves down, Esc goes back to the normal mode.
	/// Other keys go on to the key commands, which act on the selection.
	/// </summary>
	public class EasySelectListViewController : ListViewController
	{
		public EasySelectListViewController( FileView parentView, VirtualListView targetListView )
			: base( parentView, targetListView )
		{
		}

		public override void Initialize()
		{
			targetListView.ListView.PreviewKeyDown += listView_PreviewKeyDown;
			SCFiler2System.ShowTempMessage( "スペースで選択モード: スペースで選択・解除、Escで終了" );
		}

		public override void Terminate()
		{
			targetListView.ListView.PreviewKeyDown -= listView_PreviewKeyDown;
		}

		// Mono's ListView moves and selects on these keys before KeyDown unless they are input keys here.
		private void listView_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			if( e.KeyData == Keys.Space || e.KeyData == Keys.Up || e.KeyData == Keys.Down )
			{
				e.IsInputKey = true;
			}
		}

		public override SCFiler2.ViewInterface.SelectMode Type
		{
			get { return SCFiler2.ViewInterface.SelectMode.Easy; }
		}

		public override ListViewController.Result KeyProcessingBeforeKeyCommand( KeyEventArgs keyEvent )
		{
			VirtualListViewItem focused = targetListView.FocusedItem;
			if( keyEvent.Modifiers != Keys.None )
			{
				return ListViewController.Result.EventNotHandled;
			}
			switch( keyEvent.KeyCode )
			{
				case Keys.Escape:
					SCFiler2System.ShowTempMessage( "スペースで選択モード終了" );
					return ListViewController.Result.ExitCurrentController;
				case Keys.Space:
					if( focused == null )
					{
						break;
					}
					focused.Selected = !focused.Selected;
					MoveFocus( focused.Index + 1 );
					return ListViewController.Result.EventHandled;
				case Keys.Up:
				case Keys.Down:
					if( focused == null )
					{
						break;
					}
					MoveFocus( focused.Index + ( keyEvent.KeyCode == Keys.Up ? -1 : 1 ) );
					return ListViewController.Result.EventHandled;
			}
			return ListViewController.Result.EventNotHandled;
		}

		public override ListViewController.Result KeyProcessingAfterKeyCommand( KeyEventArgs keyEvent )
		{
			return ListViewController.Result.EventNotHandled;
		}

		private void MoveFocus( int index )
		{
			if( index >= 0 && index < targetListView.Items.Count )
			{
				targetListView.Items[ index ].Focused = true;
				targetListView.Items[ index ].EnsureVisible();
			}
		}
	}
}
