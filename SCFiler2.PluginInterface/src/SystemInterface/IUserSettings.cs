/*
 * Exposes user settings to plugins, here only the jump-folder list.
 */
namespace SCFiler2.SystemInterface
{
	using System.Collections.Generic;
	using SCFiler2.ItemInterface;

	public interface IUserSettings
	{
		List<IJumpFolder> JumpFolders { get; }
	}
}
