/*
 * Holds one shared factory that builds File and Folder objects from full paths; neither method
 * checks that the path exists.
 */
using SCFiler2.FileSystem;

namespace SCFiler2.ItemInterface
{
    class ItemInterfacesImpl : IItemInterfaces
    {
        internal static ItemInterfacesImpl Instance
        {
            get
            {
                return instance;
            }
        }

        public IFile CreateFile(string fullname)
        {
            return new File(fullname);
        }

        public IFolder CreateFolder(string fullname)
        {
            return new Folder(fullname);
        }

        private static ItemInterfacesImpl instance = new ItemInterfacesImpl();
    }
}
