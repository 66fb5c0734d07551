using System;
using System.Text.RegularExpressions;
using SCFiler2.UtilityInterface;

namespace SCFiler2.ListViewControl
{
	/// <summary>
	/// Migemoサーチ: as the incremental search, but the typed romaji becomes a Migemo regex, which
	/// may match anywhere in the name, in kana and kanji too.
	/// </summary>
	public class MigemoItemSearcher : IncrementalItemSearcher
	{
		public MigemoItemSearcher( ListViewController parentController, VirtualListView targetView )
			: base( parentController, targetView )
		{
		}

		public override SearchType Type
		{
			get { return SearchType.Migemo; }
		}

		protected override string Title
		{
			get { return "Migemoサーチ"; }
		}

		protected override Predicate<string> GetMatcher( string text )
		{
			return MigemoImpl.Instance.GetRegex( text, RegexOptions.IgnoreCase ).IsMatch;
		}
	}
}
