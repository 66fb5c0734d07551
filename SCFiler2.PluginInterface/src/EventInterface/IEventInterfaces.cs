/*
 * Declares a public delegate field rather than an event, so any holder can assign, replace or
 * invoke it directly.
 */
namespace SCFiler2.EventInterface
{
	public delegate void FileViewPathChangedDelegate(SCFiler2.ViewInterface.IFileView view,
		string path);

	public class IEventInterfaces
	{
		public FileViewPathChangedDelegate FileViewPathChanged;
	}
}
