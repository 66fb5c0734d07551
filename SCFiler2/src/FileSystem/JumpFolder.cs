/*
 * Pairs a display title with a Folder and exposes both through IJumpFolder. One constructor builds
 * the Folder from a path; the other takes an existing Folder.
 */
namespace SCFiler2.FileSystem
{
	public class JumpFolder : SCFiler2.ItemInterface.IJumpFolder
	{
		public string Title
		{
			get { return title; }
		}

		public SCFiler2.ItemInterface.IFolder Folder
		{
			get { return folder; }
		}

		private Folder folder;
		private string title;

		public JumpFolder( string jumpfolderTitle, string folderPath )
		{
			title = jumpfolderTitle;
			this.folder = new Folder( folderPath );
		}

		public JumpFolder( string jumpfolderTitle, Folder folder )
		{
			title = jumpfolderTitle;
			this.folder = folder;
		}
	}
}
