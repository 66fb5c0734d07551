using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ShellContextMenu
{
	#region Structs

	/// <summary>
	/// Sequential layout fixes the field order the native side reads. Changing field order or types
	/// changes the marshaled layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GDIPoint
	{
		public int X;
		public int Y;
	}

	/// <summary>
	/// There is no StructLayout attribute here, but C# structs default to sequential layout, so
	/// declaration order is still the marshaled order.
	/// </summary>
	public struct InvokeCommandInfo
	{
		public int Size;
		public int Mask;
		public IntPtr Hwnd;
		public IntPtr Verb;
		public IntPtr Parameters;
		public IntPtr Directory;
		public ShowWindowCommand Show;
		public int HotKey;
		public IntPtr Icon;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CopyDataStruct
	{
		public IntPtr dwData;
		public int cbData;
		public IntPtr lpData;
	}

	/// <summary>
	/// HwndFrom and IDFrom are pointer-sized, so the offset of Code after them depends on IntPtr.Size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NMHdr
	{
		public IntPtr HwndFrom;
		public IntPtr IDFrom;
		public int Code;
	}

	/// <summary>
	/// STRRET: Type tells what the union after it holds: a wide string (OleStr), an offset into
	/// the item id, or 260 ANSI bytes. Size covers those bytes after the pointer-aligned union.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 272)]
	public struct StrRet
	{
		public uint Type;
		public IntPtr OleStr;
	}

	#endregion

	#region Publics

	/// <summary>
	/// Each flag is a separate bit, so values can be combined with |.
	/// </summary>
	[Flags]
	public enum ModifierKeys
	{
		Alt = 1,
		Control = 2,
		Shift = 4,
		Windows = 8
	}

	public enum ShowWindowCommand
	{
		ShowNormal = 1
	}

	public enum IconSize
	{
		Large = 0,
		Small = 1
	}

	[Flags]
	public enum GetMenuDefaultItemOptions : uint
	{
		Normal = 0x00000000,
		UseDisabled = 0x00000001,
		GoIntoPopups = 0x00000002
	}

	public enum MenuFoundBy : uint
	{
		Command = 0x00000000,
		Position = 0x00000400
	}

	/// <summary>
	/// Beep is 0xFFFFFFFF, which fits only because the enum is backed by uint.
	/// </summary>
	public enum MessageBeep : uint
	{
		Ok = 0x00000000,
		IconHand = 0x00000010,
		IconQuestion = 0x00000020,
		IconExclamation = 0x00000030,
		IconAsterisk = 0x00000040,
		Beep = 0xFFFFFFFF
	}

	public enum FileOperationFunc : uint
	{
		Move = 0x0001,
		Copy = 0x0002,
		Delete = 0x0003,
		Rename = 0x0004,
	}

	/// <summary>
	/// The ushort backing holds every flag, the highest being 0x8000.
	/// </summary>
	[Flags]
	public enum FileOperationOptions : ushort
	{
		None = 0x0000,
		MultiDestFiles = 0x0001,
		ConfirmMouse = 0x0002,
		Silent = 0x0004,
		RenameOnCollision = 0x0008,
		NoConfirmation = 0x0010,
		WantMappingHandle = 0x0020,
		AllowUndo = 0x0040,
		FilesOnly = 0x0080,
		SimpleProgress = 0x0100,
		NoConfirmMakeDirectory = 0x0200,
		NoErrorUI = 0x0400,
		NoCopySecurityAttributes = 0x0800,
		NoRecursion = 0x1000,
		NoConnectedElements = 0x2000,
		WantNukeWarning = 0x4000,
		NoRecurseParsing = 0x8000
	}

	[Flags]
	public enum DropEffect
	{
		None = 0,
		Copy = 1,
		Move = 2,
		Link = 4
	}
	
	#endregion

	/// <summary>
	/// List of Windows COM interfaces declarations and Windows API definitions.
	/// 
	/// Most shell interfaces are documented at:
	/// http://msdn2.microsoft.com/en-us/library/bb776903.aspx
	/// </summary>

	#region Interface IContextMenu

	/// <summary>
	/// Exposes methods that either add items to a shortcut menu or invoke a command from a shortcut menu. 
	/// The Shell calls IContextMenu::QueryContextMenu before displaying a shortcut menu. 
	/// If the user chooses a command from the menu that was registered by the client application, the Shell calls IContextMenu::InvokeCommand to carry out the command.
	/// </summary>
	[ComImport, Guid("000214e4-0000-0000-c000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IContextMenu
	{
		/// <summary>
		/// Methods must stay in this order because COM calls them by vtable position, not by name.
		/// PreserveSig returns the HRESULT as an int instead of throwing.
		/// </summary>
		[PreserveSig]
		int QueryContextMenu(IntPtr hmenu, uint iMenu, uint idCmdFirst, uint idCmdLast, uint uFlags);
		[PreserveSig]
		int InvokeCommand(ref InvokeCommandInfo info);
		[PreserveSig]
		void GetCommandString(int idcmd, uint uflags, uint reserved, StringBuilder commandstring, uint cch);
	}

	#endregion

	#region Interface IMalloc

	/// <summary>
	/// The IMalloc interface allocates, frees, and manages memory
	/// http://msdn2.microsoft.com/en-us/library/bb776891.aspx
	/// </summary>
	[ComImport]
	[Guid("00000002-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMalloc
	{
		/// <summary>
		/// http://msdn.microsoft.com/en-us/library/bb776910.aspx
		/// </summary>
		[PreserveSig]
		IntPtr Alloc(uint cb);

		[PreserveSig]
		IntPtr Realloc(IntPtr pv, uint cb);

		[PreserveSig]
		void Free(IntPtr pv);

		[PreserveSig]
		uint GetSize(IntPtr pv);

		[PreserveSig]
		short DidAlloc(IntPtr pv);

		[PreserveSig]
		void HeapMinimize();
	}
	#endregion

	#region Interface IShellFolder

	/// <summary>
	/// Exposes methods that either create or manage Shell namespace objects. For more information, see About Namespaces.
	/// </summary>
	[ComImport]
	[Guid("000214E6-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IShellFolder
	{
		/// <summary>
		/// Every method returns its HRESULT, so callers must check it themselves. A negative value
		/// means failure.
		/// </summary>
		[PreserveSig]
		int ParseDisplayName(IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, ref ulong pchEaten, out IntPtr ppidl, ref ulong pdwAttributes);
		[PreserveSig]
		int EnumObjects(IntPtr hwnd, int grfFlags, out IntPtr ppenumIDList);
		[PreserveSig]
		int BindToObject(IntPtr pidl, IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv);
		[PreserveSig]
		int BindToStorage(IntPtr pidl, IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv);
		[PreserveSig]
		int CompareIDs(int lParam, IntPtr pidl1, IntPtr pidl2);
		[PreserveSig]
		int CreateViewObject(IntPtr hwndOwner, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv);
		[PreserveSig]
		int GetAttributesOf(uint cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IntPtr[] apidl, ref uint rgfInOut);
		[PreserveSig]
		int GetUIObjectOf(IntPtr hwndOwner, uint cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, ref uint rgfReserved, out IntPtr ppv);
		[PreserveSig]
		int GetDisplayNameOf(IntPtr pidl, uint uFlags, out StrRet pName);
		[PreserveSig]
		int SetNameOf(IntPtr hwnd, IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] string pszName, uint uFlags, out IntPtr ppidlOut);
	}

	#endregion

	#region Callbacks

	public delegate void FileOperationCallback(FileOperationResult result);

	#endregion
}
