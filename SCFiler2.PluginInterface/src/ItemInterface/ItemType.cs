/*
 * Kinds of filer item, as reported by IFilerItem.Type; Other covers anything else.
 */
namespace SCFiler2.ItemInterface
{
	public enum ItemType
	{
		File,
		Folder,
		Drive,
		Other
	}
}
