// TEMPORARY SCAFFOLD (area B10, issue 10): declarations only. Replace with real classes, then delete.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace SCFiler2
{
    public class ExternalTool
    {
        public ExternalTool(int index, string title, string path, string argument) { throw new NotImplementedException(); }
        public int Index { get { throw new NotImplementedException(); } }
        public string Title { get; set; } public string Path { get; set; } public string Argument { get; set; }
        public void Execute() { }
    }
    public class ExternalToolManager
    {
        public static ExternalToolManager Instance { get { throw new NotImplementedException(); } }
        public ExternalTool GetItem(int index) { throw new NotImplementedException(); }
        public void Regist(ExternalTool tool) { } public void Remove(int index) { } public void Save() { }
    }
    public class ExtensionRelationCustomize
    {
        public static ExtensionRelationCustomize Instance { get { throw new NotImplementedException(); } }
        public class Item { public string expression; public int num; }
        public List<Item> Items { get { throw new NotImplementedException(); } }
        public void Add(Item item) { } public void Remove(int index) { } public void Update(int index, Item item) { } public void Save() { }
        public void Execute(ItemInterface.IFilerItem item) { }
    }
    public class ExtensionRelationCustomForm : Form
    {
        public DialogResult ShowDialog(string expression, int num) { throw new NotImplementedException(); }
        public ExtensionRelationCustomize.Item InputItem { get { throw new NotImplementedException(); } }
    }
}
