// TEMPORARY SCAFFOLD (area A, issue 8): declarations only. Replace with real classes, then delete.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SCFiler2.ItemInterface;
namespace SCFiler2.ListViewControl
{
    public class VirtualListView
    {
        public VirtualListView(ListView listView) { throw new NotImplementedException(); }
        public ItemCollection Items { get { throw new NotImplementedException(); } }
        public SelectedItemCollection SelectedItems { get { throw new NotImplementedException(); } }
        public VirtualListViewItem FocusedItem { get { throw new NotImplementedException(); } set { } }
        public VirtualListViewItem TopItem { get { throw new NotImplementedException(); } set { } }
        public VirtualListViewItem GetItemAt(int x, int y) { throw new NotImplementedException(); }
        public System.Drawing.Size ClientSize { get { throw new NotImplementedException(); } }
        public void Update() { } public void BeginUpdate() { } public void EndUpdate() { } public void Clear() { }
        public void Sort() { } public void Sort(FileView.ColumnType column) { }
        public class ItemCollection : IEnumerable<VirtualListViewItem>
        {
            public int Count { get { return 0; } }
            public VirtualListViewItem this[int i] { get { throw new NotImplementedException(); } }
            public void Add(VirtualListViewItem item) { }
            public IEnumerator<VirtualListViewItem> GetEnumerator() { throw new NotImplementedException(); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
        }
        public class SelectedItemCollection : IEnumerable<VirtualListViewItem>
        {
            public int Count { get { return 0; } }
            public VirtualListViewItem this[int i] { get { throw new NotImplementedException(); } }
            public void Clear() { }
            public List<IFilerItem> FilerItems { get { throw new NotImplementedException(); } }
            public IEnumerator<VirtualListViewItem> GetEnumerator() { throw new NotImplementedException(); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
        }
    }
    public class VirtualListViewItem
    {
        public VirtualListViewItem(SCFiler2.FileSystem.FilerItem item) { throw new NotImplementedException(); }
        public SCFiler2.FileSystem.FilerItem FilerItem { get { throw new NotImplementedException(); } }
        public ListViewItem Item { get { throw new NotImplementedException(); } }
        public int SmallImageIndex { get { throw new NotImplementedException(); } }
        public bool Focused { get { throw new NotImplementedException(); } set { } }
        public bool Selected { get { throw new NotImplementedException(); } set { } }
        public void EnsureVisible() { }
        public string Text { get { throw new NotImplementedException(); } }
        public int Index { get { throw new NotImplementedException(); } }
    }
    public abstract class ListViewController
    {
        public enum Result { EventHandled, EventNotHandled, ExitCurrentController, DelegateToOriginalControl }
        protected VirtualListView targetListView;
        protected Dictionary<ItemSearcher.SearchType, ItemSearcher> allItemSearcher;
        protected ListViewController(FileView parentView, VirtualListView targetListView) { throw new NotImplementedException(); }
        public abstract void Initialize();
        public abstract void Terminate();
        public abstract SCFiler2.ViewInterface.SelectMode Type { get; }
        public abstract Result KeyProcessingBeforeKeyCommand(KeyEventArgs keyEvent);
        public abstract Result KeyProcessingAfterKeyCommand(KeyEventArgs keyEvent);
        public void AddSearchMode(ItemSearcher.SearchType type) { }
        public void RemoveSearchMode(ItemSearcher.SearchType type) { }
        public void LostFocus() { }
        protected void SimpleMove(VirtualListViewItem item) { }
    }
    public class EasySelectListViewController : ListViewController
    {
        public EasySelectListViewController(FileView parentView, VirtualListView targetListView) : base(parentView, targetListView) { }
        public override void Initialize() { } public override void Terminate() { }
        public override SCFiler2.ViewInterface.SelectMode Type { get { return SCFiler2.ViewInterface.SelectMode.Easy; } }
        public override Result KeyProcessingBeforeKeyCommand(KeyEventArgs keyEvent) { throw new NotImplementedException(); }
        public override Result KeyProcessingAfterKeyCommand(KeyEventArgs keyEvent) { throw new NotImplementedException(); }
    }
    public class BasicItemSearcher : ItemSearcher
    {
        public BasicItemSearcher(ListViewController c, VirtualListView v) : base(c, v) { }
        public override SearchType Type { get { return SearchType.Basic; } }
        public override VirtualListViewItem FoundItem { get { return null; } }
        public override Result KeyDown(KeyEventArgs e) { throw new NotImplementedException(); }
        public override void Initialize() { } public override void Terminate() { }
    }
}
