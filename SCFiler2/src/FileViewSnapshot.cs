/*
 * Plain data holder for a file view's state: whether it has focus, its current path, the focused
 * item and the selected items.
 */
using System.Collections.Generic;
using SCFiler2.ViewInterface;
using SCFiler2.ItemInterface;

namespace SCFiler2
{
    class FileViewSnapshot
    {
        public bool HaveFocus;
        public string CurrentPath;
        public IFilerItem FocusedItem;
        public List<IFilerItem> SelectedItems = new List<IFilerItem>();
    }
}
