/*
 * Contract for a file-list pane: select and view modes, the current path, path changes with an
 * optional file to focus, back and forward history, snapshot record and restore, and a narrow-down
 * mode switch.
 */
namespace SCFiler2.ViewInterface
{
	using SCFiler2.ItemInterface;

	public enum SelectMode
	{
		Normal, Easy
	}

	public enum ViewMode
	{
		Normal, ListInPreviewMode, PreviewInPreviewMode, Thumbnail
	}

	public interface IFileView : IItemView
	{
		/// <summary>
		/// Write-only, so callers can set the selection mode but cannot read it back.
		/// </summary>
		SelectMode SelectMode { set; }
		ViewMode ViewMode { get; set; }

		string CurrentPath { get; }

		void ChangePath(string path);
		void ChangePath(string path, string defaultFocusFile);

		void ChangePathHistoryBackward();
		void ChangePathHistoryForward();

		void RecordSnapshot();
		void RestoreSnapshot();

		void SwitchNarrowDownMode();
	}
}
