// Stand-in for the Windows shell (shell32) that ShellContextMenu/ShellContextMenu.cs calls through
// namespace Plugin. Its file operation copies, moves, renames and deletes; a delete that allows undo
// moves the items to the desktop's trash with `gio trash` (Debian's libglib2.0-bin) and never deletes
// them for good. Its context menu offers the files' default verb, opening them with xdg-open.
// Paths may join folders with '\\', as on Windows.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using ShellContextMenu;

namespace Plugin
{
	/// <summary>
	/// SHFILEOPSTRUCT: From and To are lists of paths, each ended by '\0'.
	/// </summary>
	public struct SHFileOperationStruct
	{
		public IntPtr Handle;
		public FileOperationFunc Func;
		public string From;
		public string To;
		public FileOperationOptions Options;
		public bool AnyOperationsAborted;
		public IntPtr NameMappings;
		public string ProgressTitle;
	}

	public struct ShellExecuteInfo
	{
		public int Size;
		public SEEMask Mask;
		public IntPtr Handle;
		public string Verb;
		public string File;
		public string Parameters;
		public string Directory;
		public ShowWindowCommand Show;
	}

	[Flags]
	public enum SEEMask
	{
		None = 0
	}

	[Flags]
	public enum TrackPopupMenuOptions
	{
		ReturnCommand = 0x0100
	}

	public enum OLEError
	{
		S_OK = 0,
		E_FAIL = unchecked((int)0x80004005)
	}

	[Flags]
	public enum SHEmptyRecycleBinOptions
	{
		None = 0,
		NoConfirmation = 1
	}

	/// <summary>
	/// A popup menu that the shell's context menu fills, found by its Handle as a Windows menu is.
	/// </summary>
	public class NativeMenuItem : IDisposable
	{
		private ContextMenu menu = new ContextMenu();
		private GCHandle handle;
		private int chosen;

		public NativeMenuItem()
		{
			handle = GCHandle.Alloc(this);
		}

		public IntPtr Handle
		{
			get { return GCHandle.ToIntPtr(handle); }
		}

		internal static NativeMenuItem FromHandle(IntPtr handle)
		{
			return (NativeMenuItem)GCHandle.FromIntPtr(handle).Target;
		}

		internal void AddDefault(string text, int id)
		{
			MenuItem item = new MenuItem(text, delegate { chosen = id; });
			item.DefaultItem = true;
			item.Tag = id;
			menu.MenuItems.Add(item);
		}

		/// <summary>
		/// The default item's command id (its position when found by Position); -1 when there is none.
		/// </summary>
		public int GetDefaultItem(MenuFoundBy by, GetMenuDefaultItemOptions options)
		{
			foreach (MenuItem item in menu.MenuItems)
			{
				if (item.DefaultItem)
					return by == MenuFoundBy.Position ? item.Index : (int)item.Tag;
			}
			return -1;
		}

		/// <summary>
		/// Shows the menu until it closes; returns the chosen command id, 0 when it is dismissed.
		/// </summary>
		public int Show(Control control, Point pos, TrackPopupMenuOptions options)
		{
			chosen = 0;
			menu.Show(control, pos);
			return chosen;
		}

		public void Dispose()
		{
			menu.Dispose();
			handle.Free();
		}
	}

	public static class Shell
	{
		/// <summary>
		/// Returns 0, or the error's code when an item fails (the items before it stay done).
		/// </summary>
		public static int SHFileOperation(ref SHFileOperationStruct op)
		{
			string[] from = UnixPath(op.From).Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
			string to = UnixPath(op.To).TrimEnd('\0');
			bool overwrite = (op.Options & FileOperationOptions.NoConfirmation) != 0;
			try
			{
				if (op.Func == FileOperationFunc.Delete && (op.Options & FileOperationOptions.AllowUndo) != 0)
					return Run("trash", from);
				foreach (string file in from)
				{
					bool isFolder = System.IO.Directory.Exists(file);
					string dest = op.Func != FileOperationFunc.Rename && System.IO.Directory.Exists(to)
						? Path.Combine(to, Path.GetFileName(file)) : to;
					if (op.Func == FileOperationFunc.Delete)
					{
						if (isFolder) System.IO.Directory.Delete(file, true);
						else System.IO.File.Delete(file);
					}
					else if (op.Func == FileOperationFunc.Copy)
					{
						if (isFolder) FileSystem.CopyDirectory(file, dest, overwrite);
						else FileSystem.CopyFile(file, dest, overwrite);
					}
					else if (isFolder) FileSystem.MoveDirectory(file, dest, overwrite);
					else FileSystem.MoveFile(file, dest, overwrite);
				}
			}
			catch (Exception e)
			{
				return e.HResult;
			}
			return 0;
		}

		/// <summary>
		/// Opens the file (or runs the program with Parameters) as Process.Start does; false when it fails.
		/// </summary>
		public static bool ShellExecuteEx(ref ShellExecuteInfo info)
		{
			try
			{
				Open(UnixPath(info.File), info.Parameters, UnixPath(info.Directory));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Runs a program, or opens a document or folder with its associated program through xdg-open:
		/// Mono 6.8's Process.Start refuses documents and folders instead of handing them on.
		/// </summary>
		private static void Open(string file, string parameters, string directory)
		{
			ProcessStartInfo start = new ProcessStartInfo(file, parameters);
			start.WorkingDirectory = directory;
			try
			{
				Process.Start(start);
			}
			catch (System.ComponentModel.Win32Exception)
			{
				start.FileName = "xdg-open";
				start.Arguments = "\"" + file + "\"";
				start.UseShellExecute = false;
				Process.Start(start);
			}
		}

		/// <summary>
		/// The files' context menu. There are no shell folders here: desktop and folder come back null.
		/// </summary>
		public static IContextMenu GetIContextMenu(IntPtr hwnd, string[] files, out IShellFolder desktop, out IShellFolder folder)
		{
			desktop = null;
			folder = null;
			return ContextMenuObject.Create(Array.ConvertAll(files, UnixPath));
		}

		/// <summary>
		/// Runs the command at the offset id of the menu's commands.
		/// </summary>
		public static void InvokeCommand(IContextMenu menu, int id, IntPtr hwnd, ShowWindowCommand show)
		{
			InvokeCommandInfo info = new InvokeCommandInfo();
			info.Size = Marshal.SizeOf(info);
			info.Hwnd = hwnd;
			info.Verb = (IntPtr)id;
			info.Show = show;
			menu.InvokeCommand(ref info);
		}

		public static void InvokeCommand(int id, IntPtr hwnd, ShowWindowCommand show, params string[] files)
		{
			IShellFolder desktop, folder;
			IContextMenu menu = GetIContextMenu(hwnd, files, out desktop, out folder);
			try
			{
				InvokeCommand(menu, id, hwnd, show);
			}
			finally
			{
				Marshal.ReleaseComObject(menu);
			}
		}

		/// <summary>
		/// Empties the desktop's trash, which holds what every drive sent there, after asking unless
		/// NoConfirmation is set.
		/// </summary>
		public static OLEError SHEmptyRecycleBin(IntPtr hwnd, string rootPath, SHEmptyRecycleBinOptions options)
		{
			if ((options & SHEmptyRecycleBinOptions.NoConfirmation) == 0
				&& MessageBox.Show("ごみ箱を空にしますか？", "ごみ箱", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return OLEError.S_OK;
			return Run("trash --empty", new string[0]) == 0 ? OLEError.S_OK : OLEError.E_FAIL;
		}

		private static string UnixPath(string path)
		{
			return path == null ? null : path.Replace('\\', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Runs gio with the arguments and the paths; returns its exit code.
		/// </summary>
		private static int Run(string arguments, string[] paths)
		{
			foreach (string path in paths)
				arguments += " \"" + path.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
			ProcessStartInfo start = new ProcessStartInfo("gio", arguments);
			start.UseShellExecute = false;
			using (Process process = Process.Start(start))
			{
				process.WaitForExit();
				return process.ExitCode;
			}
		}

		/// <summary>
		/// The context menu as a native COM object, so that callers get it as a COM object (an RCW)
		/// that Marshal.ReleaseComObject takes, as they get the Windows shell's; Mono's refuses a
		/// managed object. Its one command, at offset 0, is the default verb. The object's memory holds
		/// the vtable and a handle to its state; the last Release frees both.
		/// </summary>
		private static class ContextMenuObject
		{
			private delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr obj);
			private delegate int RefMethod(IntPtr self);
			private delegate int QueryContextMenuMethod(IntPtr self, IntPtr menu, uint index, uint first, uint last, uint flags);
			private delegate int InvokeCommandMethod(IntPtr self, ref InvokeCommandInfo info);

			private class State
			{
				public string[] Files;
				public int Refs = 1;
			}

			private static readonly Guid IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

			// IUnknown's and IContextMenu's methods in vtable order; GetCommandString (last) is never called.
			private static readonly Delegate[] methods = {
				new QueryInterfaceMethod(QueryInterface), new RefMethod(AddRef), new RefMethod(Release),
				new QueryContextMenuMethod(QueryContextMenu), new InvokeCommandMethod(InvokeCommand) };

			private static readonly IntPtr vtable = CreateVTable();

			private static IntPtr CreateVTable()
			{
				IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * (methods.Length + 1));
				for (int i = 0; i < methods.Length; i++)
					Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(methods[i]));
				Marshal.WriteIntPtr(table, methods.Length * IntPtr.Size, IntPtr.Zero);
				return table;
			}

			public static IContextMenu Create(string[] files)
			{
				IntPtr self = Marshal.AllocHGlobal(IntPtr.Size * 2);
				Marshal.WriteIntPtr(self, vtable);
				State state = new State();
				state.Files = files;
				Marshal.WriteIntPtr(self, IntPtr.Size, GCHandle.ToIntPtr(GCHandle.Alloc(state)));
				IContextMenu menu = (IContextMenu)Marshal.GetObjectForIUnknown(self);
				Marshal.Release(self);
				return menu;
			}

			private static State StateOf(IntPtr self)
			{
				return (State)GCHandle.FromIntPtr(Marshal.ReadIntPtr(self, IntPtr.Size)).Target;
			}

			private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr obj)
			{
				obj = IntPtr.Zero;
				if (iid != IUnknown && iid != typeof(IContextMenu).GUID)
					return unchecked((int)0x80004002); // E_NOINTERFACE
				obj = self;
				AddRef(self);
				return (int)OLEError.S_OK;
			}

			private static int AddRef(IntPtr self)
			{
				return Interlocked.Increment(ref StateOf(self).Refs);
			}

			private static int Release(IntPtr self)
			{
				int refs = Interlocked.Decrement(ref StateOf(self).Refs);
				if (refs == 0)
				{
					GCHandle.FromIntPtr(Marshal.ReadIntPtr(self, IntPtr.Size)).Free();
					Marshal.FreeHGlobal(self);
				}
				return refs;
			}

			/// <summary>
			/// Adds the default verb as command id first; returns how many commands it added.
			/// </summary>
			private static int QueryContextMenu(IntPtr self, IntPtr menu, uint index, uint first, uint last, uint flags)
			{
				NativeMenuItem.FromHandle(menu).AddDefault("開く(&O)", (int)first);
				return 1;
			}

			/// <summary>
			/// Offset 0, the default verb, opens each file with its associated program.
			/// </summary>
			private static int InvokeCommand(IntPtr self, ref InvokeCommandInfo info)
			{
				if (info.Verb != IntPtr.Zero)
					return (int)OLEError.E_FAIL;
				try
				{
					foreach (string file in StateOf(self).Files)
						Open(file, null, null);
					return (int)OLEError.S_OK;
				}
				catch (Exception e)
				{
					return Marshal.GetHRForException(e);
				}
			}
		}
	}
}
