using System;
using System.Windows.Forms;

namespace SCFiler2.ListViewControl
{
	/// <summary>
	/// The searcher that is always there: it finds nothing itself and leaves every key to the
	/// list view's own handling.
	/// </summary>
	public class BasicItemSearcher : ItemSearcher
	{
		public BasicItemSearcher( ListViewController parentController, VirtualListView targetView )
			: base( parentController, targetView )
		{
		}

		public override SearchType Type
		{
			get { return SearchType.Basic; }
		}

		public override VirtualListViewItem FoundItem
		{
			get { return null; }
		}

		public override Result KeyDown( KeyEventArgs keyEvent )
		{
			return Result.NotHandled;
		}

		public override void Initialize()
		{
		}

		public override void Terminate()
		{
		}
	}
}
