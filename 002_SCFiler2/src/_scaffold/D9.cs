// TEMPORARY SCAFFOLD (area D9, issues 9, 11): declarations only. Replace with real classes, then delete.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SCFiler2.ItemInterface;
namespace SCFiler2
{
    public class HistoryView : UserControl, SCFiler2.ViewInterface.IHistoryView
    {
        public void Initialise(HistoryManager manager, string name) { }
        public SCFiler2.ViewInterface.ViewType Type { get { return SCFiler2.ViewInterface.ViewType.HistoryView; } }
        public List<IFilerItem> SelectedFilerItems { get { throw new NotImplementedException(); } }
        public List<IFilerItem> Items { get { throw new NotImplementedException(); } }
        public void UpdateView() { } public void UpdateView(bool keep) { }
        public void SetFocus(IFilerItem t) { } public void SetSelection(IFilerItem t, bool s) { } public void ClearSelection() { } public void SelectAll() { }
        public new void Focus() { }
    }
    public class HistoryManager
    {
        public HistoryManager(HistoryView view, string name) { throw new NotImplementedException(); }
        public void Load() { } public void Save() { }
        public void NotifyItemExecuted(IFilerItem item) { }
    }
    public class FolderHistoryManager : HistoryManager
    {
        public FolderHistoryManager(HistoryView view, string name) : base(view, name) { }
    }
    public class FileHistoryManager : HistoryManager
    {
        public FileHistoryManager(HistoryView view, string name) : base(view, name) { }
        public string GetValidExtension() { throw new NotImplementedException(); }
        public void SetValidExtension(string s) { }
    }
    public class HostImpl
    {
        public static void Initialize() { }
    }
}
