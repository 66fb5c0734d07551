/*
 * Holds one shared instance that raises FileViewPathChanged, passing the view and its new folder
 * to subscribers.
 */
using SCFiler2.ViewInterface;

namespace SCFiler2.EventInterface
{
    /// <summary>
    /// イベントインターフェイスの実装
    /// </summary>
    partial class EventInterfacesImpl : IEventInterfaces
    {
        public static EventInterfacesImpl Instance
        {
            get
            {
                return instance;
            }
        }

        public void CauseFileViewPathChangedEvent(IFileView view, string folder)
        {
            // With no subscribers, the event is null and nothing is raised.
            if (FileViewPathChanged != null)
            {
                FileViewPathChanged(view, folder);
            }
        }

        private static EventInterfacesImpl instance = new EventInterfacesImpl();
    }
}
