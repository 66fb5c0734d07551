namespace SCFiler2.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the icons Icons.cs reads).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager =
            new ResourceManager("SCFiler2.Properties.Resources", typeof(Resources).Assembly);

        internal static Icon folderIcon { get { return (Icon)resourceManager.GetObject("folderIcon"); } }
        internal static Icon defaultIcon { get { return (Icon)resourceManager.GetObject("defaultIcon"); } }
        internal static Icon HddIcon { get { return (Icon)resourceManager.GetObject("HddIcon"); } }
        internal static Icon CdromIcon { get { return (Icon)resourceManager.GetObject("CdromIcon"); } }
        internal static Icon RemovableDiskIcon { get { return (Icon)resourceManager.GetObject("RemovableDiskIcon"); } }
        internal static Icon NetworkDiskIcon { get { return (Icon)resourceManager.GetObject("NetworkDiskIcon"); } }
    }
}
