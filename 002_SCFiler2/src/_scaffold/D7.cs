// TEMPORARY SCAFFOLD (area D7, issue 7): declarations only. Replace with real classes, then delete.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SCFiler2.ItemInterface;
namespace SCFiler2.FileSystem
{
    public class File : FilerItem, IFile
    {
        public File(string fullName) { throw new NotImplementedException(); }
        public File(FileInfo info) { throw new NotImplementedException(); }
        public override ItemType Type { get { return ItemType.File; } }
        public override string Path { get { throw new NotImplementedException(); } }
        public override string NameWithoutExtension { get { throw new NotImplementedException(); } }
        public override string Name { get { throw new NotImplementedException(); } }
        public override string FullName { get { throw new NotImplementedException(); } }
        public override string Extension { get { throw new NotImplementedException(); } }
        public override string SizeDisplayString { get { throw new NotImplementedException(); } }
        public override string UpdateDateString { get { throw new NotImplementedException(); } }
        public override bool Exists { get { throw new NotImplementedException(); } }
        public override void Refresh() { }
        public override System.Drawing.Icon Icon { get { throw new NotImplementedException(); } }
        public FileAttributes Attributes { get { throw new NotImplementedException(); } }
        public void Execute() { }
        public long Size { get { throw new NotImplementedException(); } }
        public DateTime UpdateDate { get { throw new NotImplementedException(); } }
    }
    public class Drive : FilerItem
    {
        public Drive(DriveInfo info) { throw new NotImplementedException(); }
        public override ItemType Type { get { return ItemType.Drive; } }
        public override string Path { get { throw new NotImplementedException(); } }
        public override string NameWithoutExtension { get { throw new NotImplementedException(); } }
        public override string Name { get { throw new NotImplementedException(); } }
        public override string FullName { get { throw new NotImplementedException(); } }
        public override string Extension { get { throw new NotImplementedException(); } }
        public override string SizeDisplayString { get { throw new NotImplementedException(); } }
        public override string UpdateDateString { get { throw new NotImplementedException(); } }
        public override bool Exists { get { throw new NotImplementedException(); } }
        public override void Refresh() { }
        public override System.Drawing.Icon Icon { get { throw new NotImplementedException(); } }
    }
    public class JumpFolderManager
    {
        public static JumpFolderManager Instance { get { throw new NotImplementedException(); } }
        public List<IJumpFolder> JumpFolders { get { throw new NotImplementedException(); } }
        public bool AddFolder(JumpFolder f) { throw new NotImplementedException(); }
        public void RemoveFolder(IJumpFolder f) { } public void ItemOrderUp(JumpFolder f) { } public void ItemOrderDown(JumpFolder f) { }
    }
    class RepeatOverwriteState
    {
        public bool IsOverwrite(IFilerItem target, IFilerItem source) { throw new NotImplementedException(); }
    }
    public class DeleteJob : Job
    {
        public DeleteJob(List<IFilerItem> items, bool toRecycleBin) : base("") { throw new NotImplementedException(); }
        protected override void Process() { }
    }
}
namespace SCFiler2.CommonDialog
{
    public class IsDeleteDialog : Form
    {
        public new enum DialogResult { Yes, No, AllYes, AllNo }
        public IsDeleteDialog(SCFiler2.FileSystem.FilerItem target) { throw new NotImplementedException(); }
        public new DialogResult ShowDialog() { throw new NotImplementedException(); }
    }
}
namespace SCFiler2
{
    public class FolderTrace
    {
        public void Record(string path) { }
        public bool IsHavePreviousFolder { get { throw new NotImplementedException(); } }
        public string PreviousFolder() { throw new NotImplementedException(); }
        public bool IsHaveNextFolder { get { throw new NotImplementedException(); } }
        public string NextFolder() { throw new NotImplementedException(); }
    }
    public class ErrorDialog : Form
    {
        public void Add(string line) { }
    }
}
