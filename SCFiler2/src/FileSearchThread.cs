using System;
using System.IO;

namespace SCFiler2
{
	/// <summary>
	/// Recursive name search meant to run off the UI thread. Every result, label update and error
	/// reaches the form through Invoke.
	/// </summary>
	public class FileSearchThread
	{
		public string SearchPath
		{
			set { searchPath = value; }
		}
		public string SearchString
		{
			set { searchString = value; }
		}
		private string searchPath = "";
		private string searchString = "";
		private FileSearchForm form;
		private FileSearchForm.PrintFullNameLabelDelegate printFullNameLabelDelegate;
		private FileSearchForm.AddFoundItemDelegate addFoundItemDelegate;
		private FileSearchForm.RecordErrorDelegate recordErrorDelegate;
		private FileSearchForm.NotifySearchEndDelegate notifySearchEndDelegate;
		private bool isRequestEnd;
		public FileSearchThread( FileSearchForm form )
		{
			this.form = form;
			// Cleared here, not in Start: an End that comes before the thread starts still holds.
			isRequestEnd = false;
			printFullNameLabelDelegate = new FileSearchForm.PrintFullNameLabelDelegate( form.PrintFullNameLabel );
			addFoundItemDelegate = new FileSearchForm.AddFoundItemDelegate( AddFoundItem );
			recordErrorDelegate = new FileSearchForm.RecordErrorDelegate( form.RecordError );
			notifySearchEndDelegate = new FileSearchForm.NotifySearchEndDelegate( form.NotifySearchEnd );
		}

		public void Start()
		{
			// With an empty path or search string it returns without notifying the form that the
			// search ended.
			if( searchString == "" || searchPath == "" )
			{
				return;
			}
			Search( searchPath, searchString );
			// Invoke needs a window handle, so the end notice is skipped once the form is gone,
			// and End has dropped the delegates, so it is skipped after End too.
			if( form.IsHandleCreated && !isRequestEnd )
			{
				form.Invoke( notifySearchEndDelegate );
			}
		}

		public void End()
		{
			// The flag is checked on entry to each directory and before each subdirectory, so a
			// search already running stops at the next check.
			isRequestEnd = true;
			printFullNameLabelDelegate = null;
			addFoundItemDelegate = null;
			recordErrorDelegate = null;
			notifySearchEndDelegate = null;
		}

		/// <summary>
		/// Names are lower-cased before matching but searchString is not, so it must be passed in
		/// lower case.
		/// </summary>
		public void Search( string searchPath, string searchString )
		{
			if( isRequestEnd )
			{
				return;
			}

			form.Invoke( printFullNameLabelDelegate, "検索中：" + searchPath );
			try
			{
				// Subdirectories are matched and descended into before this directory's files are
				// listed, giving a depth-first order.
				string[] dirs = Directory.GetDirectories( searchPath );
				foreach( string item in dirs )
				{
					if( isRequestEnd )
					{
						return;
					}

					string filename = Path.GetFileName( item ).ToLower();
					if( filename.IndexOf( searchString ) >= 0 )
					{
						FoundItem( new SCFiler2.FileSystem.Folder( item ) );
					}
					Search( item, searchString );
				}

				string[] files = Directory.GetFiles( searchPath );
				foreach( string item in files )
				{
					string filename = Path.GetFileName( item ).ToLower();
					if( filename.IndexOf( searchString ) >= 0 )
					{
						FoundItem( new SCFiler2.FileSystem.File( item ) );
					}
				}
			}
			catch( Exception e )
			{
				// Any failure, such as access denied, abandons the rest of this directory only.
				// The parent's loop continues because each recursive call catches its own errors.
				if( form.IsHandleCreated && !isRequestEnd )
				{
					form.Invoke( recordErrorDelegate, searchPath + ":" + e.Message );
				}
			}
		}
		/// <summary>
		/// Runs on the form's thread, as End does, so a hit already on its way when End came is
		/// not listed.
		/// </summary>
		private void AddFoundItem( SCFiler2.FileSystem.FilerItem item )
		{
			if( !isRequestEnd )
			{
				form.AddFoundItem( item );
			}
		}
		private void FoundItem( SCFiler2.FileSystem.FilerItem item )
		{
			if( form.IsHandleCreated && !isRequestEnd )
			{
				form.Invoke( addFoundItemDelegate, item );
			}
		}
	}
}
