// TEMPORARY SCAFFOLD (stubs, issue 3): declarations only. Replace with real stand-ins in stubs/, then delete.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
namespace SusiePlugin.Util { public class Susie { public Bitmap GetPicture(string f) { return null; } } }
namespace KaoriYa.Migemo
{
    public class Migemo : IDisposable
    {
        public Migemo(string dict) { throw new NotImplementedException(); }
        public Regex GetRegex(string s) { throw new NotImplementedException(); }
        public Regex GetRegex(string s, RegexOptions o) { throw new NotImplementedException(); }
        public void Dispose() { }
    }
}
namespace ShellContextMenu
{
    public enum ShowWindowCommand { ShowNormal = 1 }
    public struct StrRet { public uint Type; }
}
namespace Plugin
{
    using ShellContextMenu;
    public struct SHFileOperationStruct { public IntPtr Handle; public FileOperationFunc Func; public string From, To; public FileOperationOptions Options; public bool AnyOperationsAborted; public IntPtr NameMappings; public string ProgressTitle; }
    public struct ShellExecuteInfo { public int Size; public SEEMask Mask; public IntPtr Handle; public string Verb, File, Parameters, Directory; public ShowWindowCommand Show; }
    public enum SEEMask { None = 0 }
    public enum TrackPopupMenuOptions { ReturnCommand = 0x100 }
    public enum OLEError { S_OK = 0 }
    public enum SHEmptyRecycleBinOptions { None = 0 }
    public class NativeMenuItem : IDisposable
    {
        public IntPtr Handle { get { throw new NotImplementedException(); } }
        public int GetDefaultItem(MenuFoundBy by, GetMenuDefaultItemOptions o) { throw new NotImplementedException(); }
        public int Show(System.Windows.Forms.Control c, Point p, TrackPopupMenuOptions o) { throw new NotImplementedException(); }
        public void Dispose() { }
    }
    public static class Shell
    {
        public static int SHFileOperation(ref SHFileOperationStruct s) { throw new NotImplementedException(); }
        public static bool ShellExecuteEx(ref ShellExecuteInfo s) { throw new NotImplementedException(); }
        public static IContextMenu GetIContextMenu(IntPtr h, string[] files, out IShellFolder desktop, out IShellFolder folder) { throw new NotImplementedException(); }
        public static void InvokeCommand(IContextMenu m, int id, IntPtr h, ShowWindowCommand s) { }
        public static void InvokeCommand(int id, IntPtr h, ShowWindowCommand s, params string[] files) { }
        public static OLEError SHEmptyRecycleBin(IntPtr h, string drive, SHEmptyRecycleBinOptions o) { throw new NotImplementedException(); }
    }
}
