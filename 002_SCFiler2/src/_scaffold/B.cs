// TEMPORARY SCAFFOLD (area B, issues 4, 6): declarations only. Replace with real classes, then delete.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace SCFiler2.Util
{
    public static class StringUtil
    {
        public static string GetConnectedStringFromList(List<string> list, char separator) { throw new NotImplementedException(); }
        public static List<string> GetListFromConnectedString(string s, params char[] separators) { throw new NotImplementedException(); }
        public static bool IsAlphabet(Keys key) { throw new NotImplementedException(); }
    }
}
namespace SCFiler2
{
    public class SCFiler2System
    {
        public static SCFiler2System Instance { get { throw new NotImplementedException(); } }
        public OptionClass Option;
        public static void ShowTempMessage(string m) { }
        public static void ShowHistoryMessage(string m) { }
        public static void ShowDialogMessage(string m) { }
        public class OptionClass
        {
            public ApplicationOption Application; public FileViewOption FileView; public KeyCommandOption KeyCommand;
            public ColorOption Color; public HistoryViewOption HistoryView;
            public void Save() { }
            public class ApplicationOption { public bool IsIgnoreFloppyCheck, IsMinimizeFormWhenAppStart, IsLoadMigemoWhenAppStart, IsUseShellContextMenu, IsAllowOperationWhileCopyMoveDel, IsAddItemToHistoryWhenDrag; }
            public class FileViewOption
            {
                public enum FileIconDisp { Nothing, ExeOnly, All }
                public List<string> excludeExtensions; public bool IsHideHiddenFile, IsHideSystemFile, IsDisplayDriveToolbar, IsDisplayHistoryView;
                public FileIconDisp IconDisplay; public int ThumbnailWidth, ThumbnailHeight;
            }
            public class KeyCommandOption { public bool ChangeDriveByNumKey; }
            public class ColorOption { public Color ActiveViewTitleText, ActiveViewTitleBack, InactiveViewTitleText, InactiveViewTitleBack, FocusedWithoutSelectedListViewItemText, FocusedWithoutSelectedListViewItemBack; }
            public class HistoryViewOption { public int ItemMaxNum; }
        }
    }
    public class KeyCommandManager
    {
        public static KeyCommandManager Instance { get { throw new NotImplementedException(); } }
        public void Load() { } public void Save() { }
        public bool ExecuteAction(bool c, bool a, bool s, Keys k) { throw new NotImplementedException(); }
        public bool ExecutePlugin(bool c, bool a, bool s, Keys k) { throw new NotImplementedException(); }
        public bool IsValidCommand(bool c, bool a, bool s, Keys k) { throw new NotImplementedException(); }
        public string GetCommandString(bool c, bool a, bool s, Keys k) { throw new NotImplementedException(); }
        public Operation.Action GetAssignedAction(string command) { throw new NotImplementedException(); }
        public PluginInterface.Client GetAssignedPlugin(string command) { throw new NotImplementedException(); }
        public void RegistAction(Operation.ActionManager.ActionID id, string command) { }
        public void RegistPlugin(PluginInterface.Client client, string command) { }
        public string GetAssignedKeyCommand(Operation.ActionManager.ActionID id) { throw new NotImplementedException(); }
        public string GetAssignedKeyCommand(PluginInterface.Client client) { throw new NotImplementedException(); }
        public void ReleaseAssignedKey(Operation.ActionManager.ActionID id) { }
        public void ReleaseAssignedKey(PluginInterface.Client client) { }
    }
    public class CustomToolbarManager
    {
        public static CustomToolbarManager Instance { get { throw new NotImplementedException(); } }
        public void Load() { } public void Save() { } public void Clear() { }
        public int Count { get { throw new NotImplementedException(); } }
        public CustomToolbarItem GetItem(int i) { throw new NotImplementedException(); }
        public void Add(CustomToolbarItem item) { }
    }
}
