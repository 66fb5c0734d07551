/*
 * Handles keys for a file list in the normal selection mode by passing them to item searchers held
 * in the base class's allItemSearcher dictionary. Before key commands run, an active Incremental
 * searcher, or else a Migemo one, gets the key first. That searcher may move the focus to a found
 * item, swallow the key, or end its mode, which removes it. After key commands, the Prefix
 * searcher gets the key. Initialize fills the dictionary; Terminate shuts each searcher down and
 * empties it.
 */
using System;

namespace SCFiler2.ListViewControl
{
	/// <summary>
	/// Controller for the Normal select mode. Basic and Prefix searchers are always registered;
	/// an Incremental or Migemo searcher exists only while that search mode has been added.
	/// </summary>
	public class NormalListViewController : ListViewController
	{
		public NormalListViewController( FileView parentView, VirtualListView targetListView )
			: base( parentView, targetListView )
		{
		}

		public override void Initialize()
		{
			// Dictionary.Add throws on a duplicate key, so Initialize must not run twice without a
			// Terminate in between.
			allItemSearcher.Add( ItemSearcher.SearchType.Basic, new BasicItemSearcher( this, targetListView ) );
			allItemSearcher.Add( ItemSearcher.SearchType.Prefix, new PrefixItemSearcher( this, targetListView ) );
		}

		public override void Terminate()
		{
			foreach( ItemSearcher searcher in allItemSearcher.Values )
			{
				searcher.Terminate();
			}
			// Cleared so that a later Initialize can add Basic and Prefix again without duplicate
			// keys.
			allItemSearcher.Clear();
		}

		public override SCFiler2.ViewInterface.SelectMode Type
		{
			get { return SCFiler2.ViewInterface.SelectMode.Normal; }
		}

		public override ListViewController.Result KeyProcessingBeforeKeyCommand( System.Windows.Forms.KeyEventArgs keyEvent )
		{
			// With an empty list no searcher is consulted, and the key is left for the key
			// commands.
			if( targetListView.Items.Count == 0 )
			{
				return ListViewController.Result.EventNotHandled;
			}

			ItemSearcher currentSearcher = null;
			// Incremental is checked first, so if both modes were present, Migemo would get no
			// keys.
			if( allItemSearcher.ContainsKey( ItemSearcher.SearchType.Incremental ) )
			{
				currentSearcher = allItemSearcher[ ItemSearcher.SearchType.Incremental ];
			}
			else if( allItemSearcher.ContainsKey( ItemSearcher.SearchType.Migemo ) )
			{
				currentSearcher = allItemSearcher[ ItemSearcher.SearchType.Migemo ];
			}

			if( currentSearcher != null )
			{
				// Results not listed below fall through to EventNotHandled, so the key still
				// reaches the key commands.
				switch( currentSearcher.KeyDown( keyEvent ) )
				{
					case ItemSearcher.Result.ItemFound:
						SimpleMove( currentSearcher.FoundItem );
						return ListViewController.Result.EventHandled;

					case ItemSearcher.Result.ItemNotFound:
						return ListViewController.Result.EventHandled;

					case ItemSearcher.Result.ExitCurrentSearchMode:
						// Ending the mode consumes the key that ended it; the searcher is
						// terminated before its type is removed from the dictionary.
						currentSearcher.Terminate();
						RemoveSearchMode( currentSearcher.Type );
						return ListViewController.Result.EventHandled;
				}
			}
			return ListViewController.Result.EventNotHandled;
		}

		public override ListViewController.Result KeyProcessingAfterKeyCommand( System.Windows.Forms.KeyEventArgs keyEvent )
		{
			if( targetListView.Items.Count == 0 )
			{
				return ListViewController.Result.EventNotHandled;
			}

			if( allItemSearcher.ContainsKey( ItemSearcher.SearchType.Prefix ) )
			{
				ItemSearcher currentSearcher = allItemSearcher[ ItemSearcher.SearchType.Prefix ];
				switch( currentSearcher.KeyDown( keyEvent ) )
				{
					case ItemSearcher.Result.ItemFound:
						SimpleMove( currentSearcher.FoundItem );
						return ListViewController.Result.EventHandled;
					// A found item and a miss both mark the key handled; only other results leave
					// it unhandled.
					case ItemSearcher.Result.ItemNotFound:
						return ListViewController.Result.EventHandled;
				}
			}
			return ListViewController.Result.EventNotHandled;
		}
	}
}
