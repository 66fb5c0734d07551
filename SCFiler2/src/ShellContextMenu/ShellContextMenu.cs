/*
 * Wraps Windows shell file work (delete, move, copy and rename through SHFileOperation,
 * ShellExecuteEx, the shell context menu, the properties command, emptying the recycle bin and
 * clipboard file lists) behind static methods. Each file operation's overloads fill defaults and
 * reach one full overload, which checks its input, packs an SHFileOperationArgs and starts a new
 * thread. That thread calls the SHFileOperation helper, wraps the outcome in a FileOperationResult
 * and passes it to the optional callback. Exceptions on these threads are caught and dropped, so
 * the callback is the only way to learn the outcome. Clipboard copy and cut store a file drop list
 * plus a "Preferred DropEffect" stream, and paste reads both back to choose Copy or Move.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Plugin;

namespace ShellContextMenu
{
    /**** SHFileOperation ****
    Perform SHFileOperation in another thread, and call a callback function when the operation completed.
    SHFileOperationはスレッドを分けて実行し，終了したらコールバックを呼び出します．
    */

    public static class FileOperation
    {
        /// <summary>
        /// Carries everything a worker thread needs as one object, because Thread.Start with a
        /// ParameterizedThreadStart accepts a single object argument.
        /// </summary>
        private class SHFileOperationArgs
        {
            private IntPtr handle;
            private FileOperationFunc func;
            private FileOperationOptions options;

            private string from;
            private string to;

            private string progressTitle;
            private FileOperationCallback callback;

            public IntPtr Handle { get { return handle; } set { handle = value; } }
            public FileOperationFunc Func { get { return func; } set { func = value; } }
            public FileOperationOptions Options { get { return options; } set { options = value; } }
            public string From { get { return from; } set { from = value; } }
            public string To { get { return to; } set { to = value; } }
            public string ProgressTitle { get { return progressTitle; } set { progressTitle = value; } }
            public FileOperationCallback Callback { get { return callback; } set { callback = value; } }
        }

        /// <summary>
        /// Runs on the worker thread and blocks until the shell finishes. It copies the args into
        /// the native struct and returns the shell's error code together with the aborted flag.
        /// </summary>
        private static FileOperationResult SHFileOperation(SHFileOperationArgs args)
        {
            SHFileOperationStruct s = new SHFileOperationStruct();
            s.Handle = args.Handle;
            s.Func = args.Func;
            // From already has '\0' between names. The extra '\0' here, plus the terminator added
            // by marshalling, gives the double-null ending the shell needs to find the end of the
            // list.
            s.From = args.From + '\0';
            // For Delete, To is null, and null + '\0' in C# yields "\0", so the shell still
            // receives a terminated empty target.
            s.To = args.To + '\0';
            s.Options = args.Options;
            s.AnyOperationsAborted = false;
            s.NameMappings = IntPtr.Zero;
            s.ProgressTitle = args.ProgressTitle;

            // The struct is passed by ref, so AnyOperationsAborted is read after the call has
            // filled it in. The unpadded args.From is passed so that splitting on '\0' gives back
            // exactly the caller's names.
            return new FileOperationResult(
                args.From, args.To, Shell.SHFileOperation(ref s), s.AnyOperationsAborted);
        }

        #region Delete

        /// <summary>
        /// Uses the no-hwnd, no-title, no-callback defaults, so the caller gets no report of the
        /// result.
        /// </summary>
        public static void Delete(params string[] files)
        {
            // Options of None pass no flags, so the shell's own confirmation and progress dialogs
            // apply.
            Delete(files, FileOperationOptions.None, IntPtr.Zero, null, null);
        }

        public static void Delete(string[] files, FileOperationOptions options)
        {
            Delete(files, options, IntPtr.Zero, null, null);
        }

        public static void Delete(string[] files, FileOperationOptions options, IntPtr hwnd)
        {
            Delete(files, options, hwnd, null, null);
        }

        public static void Delete(string[] files, FileOperationOptions options, IntPtr hwnd, string progressTitle)
        {
            Delete(files, options, hwnd, progressTitle, null);
        }

        /// <summary>
        /// Argument checks throw on the caller's thread before any thread starts. After that the
        /// method returns at once, and the delete may still be running or may fail without notice.
        /// </summary>
        public static void Delete(string[] files, FileOperationOptions options, IntPtr hwnd, string progressTitle, FileOperationCallback callback)
        {
            if (files == null)
                throw new ArgumentNullException();
            if (files.Length == 0)
                throw new ArgumentException();

            SHFileOperationArgs arg = new SHFileOperationArgs();
            arg.Handle = hwnd;
            arg.Func = FileOperationFunc.Delete;
            arg.Options = options;
            // Example: {"a.txt", "b.txt"} becomes "a.txt\0b.txt"; the helper then appends the
            // final '\0'.
            arg.From =                            // 複数のファイル名は\0で区切る
                string.Join("\0", files);
            arg.To = null;
            arg.ProgressTitle = progressTitle;
            arg.Callback = callback;

            // The thread is not joined. It is a foreground thread by default, so the process stays
            // alive until the shell call returns.
            Thread thr = new Thread(Delete_Thread);
            thr.Start(arg);
        }

        /// <summary>
        /// The callback runs on this worker thread, not on the UI thread, so a WinForms callback
        /// must marshal back before it touches controls. An exception from the cast, the shell call
        /// or the callback itself is caught and dropped.
        /// </summary>
        static private void Delete_Thread(object obj)
        {
            try
            {
                SHFileOperationArgs arg = (SHFileOperationArgs)obj;
                FileOperationResult res = SHFileOperation(arg);
                if (arg.Callback != null)
                    arg.Callback(res);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Move

        /// <summary>
        /// The destination comes first here because the file list is a params array and must be
        /// last.
        /// </summary>
        public static void Move(string to, params string[] files)
        {
            Move(files, to, FileOperationOptions.None, IntPtr.Zero, null, null);
        }

        public static void Move(string[] files, string to, FileOperationOptions options)
        {
            Move(files, to, options, IntPtr.Zero, null, null);
        }

        public static void Move(string[] files, string to, FileOperationOptions options, IntPtr hwnd)
        {
            Move(files, to, options, hwnd, null, null);
        }

        public static void Move(string[] files, string to, FileOperationOptions options, IntPtr hwnd, string progressTitle)
        {
            Move(files, to, options, hwnd, progressTitle, null);
        }

        /// <summary>
        /// Same flow as Delete, except that `to` is passed through without a null check. A null
        /// destination therefore reaches the shell as "\0".
        /// </summary>
        static public void Move(string[] files, string to, FileOperationOptions options, IntPtr hwnd, string progressTitle, FileOperationCallback callback)
        {
            if (files == null)
                throw new ArgumentNullException();
            if (files.Length == 0)
                throw new ArgumentException();

            SHFileOperationArgs arg = new SHFileOperationArgs();
            arg.Handle = hwnd;
            arg.Func = FileOperationFunc.Move;
            arg.Options = options;
            arg.From =             // multiple files are separated by '\0'
                string.Join("\0", files);
            arg.To = to;
            arg.ProgressTitle = progressTitle;
            arg.Callback = callback;

            var th = new Thread(Move_Thread);
            th.Start(arg);
        }

        /// <summary>
        /// Same handling as Delete_Thread: the callback runs on the worker thread and any exception
        /// is dropped.
        /// </summary>
        static private void Move_Thread(object obj)
        {
            try
            {
                SHFileOperationArgs arg = (SHFileOperationArgs)obj;
                FileOperationResult res = SHFileOperation(arg);
                if (arg.Callback != null)
                    arg.Callback(res);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Copy

        /// <summary>
        /// The destination comes first so that the files can be given as a params list.
        /// </summary>
        public static void Copy(string to, params string[] files)
        {
            Copy(files, to, FileOperationOptions.None, IntPtr.Zero, null, null);
        }

        public static void Copy(string[] files, string to, FileOperationOptions options)
        {
            Copy(files, to, options, IntPtr.Zero, null, null);
        }

        public static void Copy(string[] files, string to, FileOperationOptions options, IntPtr hwnd)
        {
            Copy(files, to, options, hwnd, null, null);
        }

        public static void Copy(string[] files, string to, FileOperationOptions options, IntPtr hwnd, string progressTitle)
        {
            Copy(files, to, options, hwnd, progressTitle, null);
        }

        /// <summary>
        /// Validates and starts a worker thread like Move. Only FileOperationFunc.Copy differs.
        /// </summary>
        public static void Copy(string[] files, string to, FileOperationOptions options, IntPtr hwnd, string progressTitle, FileOperationCallback callback)
        {
            if (files == null)
                throw new ArgumentNullException();
            if (files.Length == 0)
                throw new ArgumentException();

            SHFileOperationArgs arg = new SHFileOperationArgs();
            arg.Handle = hwnd;
            arg.Func = FileOperationFunc.Copy;
            arg.Options = options;
            arg.From =
                string.Join("\0", files);
            arg.To = to;
            arg.ProgressTitle = progressTitle;
            arg.Callback = callback;

            var thr = new Thread(Copy_Thread);
            thr.Start(arg);
        }

        /// <summary>
        /// Same handling as Delete_Thread: the callback runs on the worker thread and any exception
        /// is dropped.
        /// </summary>
        static private void Copy_Thread(object obj)
        {
            try
            {
                SHFileOperationArgs arg = (SHFileOperationArgs)obj;
                FileOperationResult res = SHFileOperation(arg);
                if (arg.Callback != null)
                    arg.Callback(res);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Rename

        public static void Rename(string from, string to)
        {
            Rename(from, to, FileOperationOptions.None, IntPtr.Zero, null, null);
        }

        public static void Rename(string from, string to, FileOperationOptions options)
        {
            Rename(from, to, options, IntPtr.Zero, null, null);
        }

        public static void Rename(string from, string to, FileOperationOptions options, IntPtr hwnd)
        {
            Rename(from, to, options, hwnd, null, null);
        }

        public static void Rename(string from, string to, FileOperationOptions options, IntPtr hwnd, string progressTitle)
        {
            Rename(from, to, options, hwnd, progressTitle, null);
        }

        /// <summary>
        /// Handles a single name only: from is not joined, and FromFiles in the result will hold
        /// one element. Only null is rejected; empty strings go straight to the shell.
        /// </summary>
        public static void Rename(string from, string to, FileOperationOptions options, IntPtr hwnd, string progressTitle, FileOperationCallback callback)
        {
            if (from == null || to == null)
                throw new ArgumentNullException();

            SHFileOperationArgs arg = new SHFileOperationArgs();
            arg.Handle = hwnd;
            arg.Func = FileOperationFunc.Rename;
            arg.Options = options;
            arg.From = from;
            arg.To = to;
            arg.ProgressTitle = progressTitle;
            arg.Callback = callback;

            Thread thr = new Thread(Rename_Thread);
            thr.Start(arg);
        }

        /// <summary>
        /// Same handling as Delete_Thread: the callback runs on the worker thread and any exception
        /// is dropped.
        /// </summary>
        private static void Rename_Thread(object obj)
        {
            try
            {
                SHFileOperationArgs arg = (SHFileOperationArgs)obj;
                FileOperationResult res = SHFileOperation(arg);
                if (arg.Callback != null)
                    arg.Callback(res);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Create File

        /// <summary>
        /// Unlike the operations above, this runs synchronously and throws on the caller's thread.
        /// Example: "C:\\work\\new\\a.txt" creates "C:\\work\\new" and then an empty a.txt. A path
        /// ending in a backslash creates only the directory.
        /// </summary>
        public static void CreateFile(string path)
        {
            path = Path.GetFullPath(path);
            int index = path.LastIndexOf("\\");
            if (index != -1)
            {
                try
                {
                    // CreateDirectory does nothing if the folder already exists, so an existing
                    // parent is not an error.
                    Directory.CreateDirectory(path.Substring(0, index));
                }
                catch (Exception e)
                {
                    throw new DirectoryCreateException("Faild to create directory.", e);
                }
            }
            // Skips file creation when the last backslash is the final character, that is, when
            // the path names a directory.
            if (index != path.Length - 1)
            {
                try
                {
                    // File.Create returns an open FileStream, which is closed at once so no handle
                    // stays open. An existing file of the same name is truncated to zero length.
                    File.Create(path).Close();
                }
                catch (Exception e)
                {
                    throw new FileCreateException("Faild to create directory.", e);
                }
            }
        }

        #endregion
        #region ShellExecuteEx

        public static void Execute(string verb, string file)
        {
            Execute(verb, file, null, null, ShowWindowCommand.ShowNormal, IntPtr.Zero);
        }

        public static void Execute(string verb, string file, string parameter)
        {
            Execute(verb, file, parameter, null, ShowWindowCommand.ShowNormal, IntPtr.Zero);
        }

        public static void Execute(string verb, string file, string parameter, string directory)
        {
            Execute(verb, file, parameter, directory, ShowWindowCommand.ShowNormal, IntPtr.Zero);
        }

        public static void Execute(string verb, string file, string parameter, string directory, ShowWindowCommand nShow)
        {
            Execute(verb, file, parameter, directory, nShow, IntPtr.Zero);
        }

        /// <summary>
        /// Starts the shell execution on its own thread and returns at once. Nothing reports
        /// success or failure to the caller.
        /// </summary>
        public static void Execute(string verb, string file, string parameter, string directory, ShowWindowCommand nShow, IntPtr hwnd)
        {
            ExecuteArgs arg = new ExecuteArgs();
            arg.Handle = hwnd;
            arg.Verb = verb;
            arg.File = file;
            arg.Parameter = parameter;
            arg.Directory = directory;
            arg.Show = nShow;

            Thread thr = new Thread(Execute_Thread);
            thr.Start(arg);
        }

        static void Execute_Thread(object obj)
        {
            try
            {
                ExecuteArgs arg = (ExecuteArgs)obj;

                ShellExecuteInfo sei = new ShellExecuteInfo();
                // The struct's size field must be set before the call so the shell can tell which
                // layout it was given.
                sei.Size = Marshal.SizeOf(sei);
                sei.Mask = SEEMask.None;
                sei.Handle = arg.Handle;
                sei.Verb = arg.Verb;
                sei.File = arg.File;
                sei.Parameters = arg.Parameter;
                sei.Directory = arg.Directory;
                sei.Show = arg.Show;

                // The return value is ignored, and any exception is dropped by the catch below.
                Shell.ShellExecuteEx(ref sei);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Carries the ShellExecuteEx inputs to Execute_Thread as the single object that
        /// Thread.Start accepts.
        /// </summary>
        class ExecuteArgs
        {
            private IntPtr handle;
            private string verb;
            private string file;
            private string parameter;
            private string directory;
            private ShowWindowCommand show;

            public IntPtr Handle { get { return handle; } set { handle = value; } }
            public string Verb { get { return verb; } set { verb = value; } }
            public string File { get { return file; } set { file = value; } }
            public string Parameter { get { return parameter; } set { parameter = value; } }
            public string Directory { get { return directory; } set { directory = value; } }
            public ShowWindowCommand Show { get { return show; } set { show = value; } }
        }
        #endregion
        #region Context Menu

        /// <summary>
        /// Returns true only when the menu has a default item and it was invoked. It runs
        /// synchronously, with no owner window.
        /// </summary>
        public static bool ExecuteDefaultAction(params string[] files)
        {
            IShellFolder deskTop = null;
            IShellFolder folder = null;
            IContextMenu menu = null;
            try
            {
                using (NativeMenuItem nativeMenu = new NativeMenuItem())
                {
                    // The out parameters stay null if this throws, which is why the finally block
                    // checks each one before releasing it.
                    menu = Shell.GetIContextMenu(IntPtr.Zero, files, out deskTop, out folder);
                    // Command ids start at 1 (idCmdFirst) and run up to 0x7fff, so 0 stays free to
                    // mean "no command".
                    menu.QueryContextMenu(nativeMenu.Handle, 0, 1, 0x7fff, 0);

                    // With MenuFoundBy.Command the result is a command id, and -1 means there is
                    // no default item.
                    int index = nativeMenu.GetDefaultItem(MenuFoundBy.Command, GetMenuDefaultItemOptions.Normal);
                    if (index != -1)
                    {
                        // Turns the id back into the zero-based offset the menu expects. Example:
                        // the first command was given id 1 and becomes offset 0.
                        index--;
                        Shell.InvokeCommand(menu, index, IntPtr.Zero, ShowWindowCommand.ShowNormal);
                        return true;
                    }
                    return false;
                }
            }
            finally
            {
                // Releases the COM objects in reverse order of acquisition, whether the method
                // returned or threw.
                if (menu != null)
                    Marshal.ReleaseComObject(menu);
                if (folder != null)
                    Marshal.ReleaseComObject(folder);
                if (deskTop != null)
                    Marshal.ReleaseComObject(deskTop);
            }
        }

        /// <summary>
        /// The control's handle owns the popup and is passed to the invoked command. Returns false
        /// when the user dismisses the menu.
        /// </summary>
        public static bool ShowContextMenu(Control control, Point pos, params string[] files)
        {
            IShellFolder deskTop = null;
            IShellFolder folder = null;
            IContextMenu menu = null;
            try
            {
                using (NativeMenuItem nativeMenu = new NativeMenuItem())
                {
                    menu = Shell.GetIContextMenu(control.Handle, files, out deskTop, out folder);
                    menu.QueryContextMenu(nativeMenu.Handle, 0, 1, 0x7fff, 0);

                    // ReturnCommand makes Show return the chosen id instead of posting a message.
                    // 0 means nothing was chosen, because ids start at 1.
                    int id = nativeMenu.Show(control, pos, TrackPopupMenuOptions.ReturnCommand);
                    if (id != 0)
                    {
                        // Takes off the offset of 1 from QueryContextMenu, as in
                        // ExecuteDefaultAction.
                        id--;
                        Shell.InvokeCommand(menu, id, control.Handle, ShowWindowCommand.ShowNormal);
                        return true;
                    }
                    return false;
                }
            }
            finally
            {
                if (menu != null)
                    Marshal.ReleaseComObject(menu);
                if (folder != null)
                    Marshal.ReleaseComObject(folder);
                if (deskTop != null)
                    Marshal.ReleaseComObject(deskTop);
            }
        }
        #endregion
        #region Other Functions
        /// <summary>
        /// Runs on the caller's thread, unlike the file operations. The number and the file list
        /// are passed unchanged to Shell.InvokeCommand.
        /// </summary>
        public static void ShowProperty(IntPtr hwnd, params string[] files)
        {
            Shell.InvokeCommand(19, hwnd, ShowWindowCommand.ShowNormal, files);
        }

        public static OLEError EmptyRecycleBin()
        {
            return EmptyRecycleBin(null, IntPtr.Zero, SHEmptyRecycleBinOptions.None);
        }

        public static OLEError EmptyRecycleBin(string drive)
        {
            return EmptyRecycleBin(drive, IntPtr.Zero, SHEmptyRecycleBinOptions.None);
        }

        public static OLEError EmptyRecycleBin(string drive, IntPtr hwnd)
        {
            return EmptyRecycleBin(drive, hwnd, SHEmptyRecycleBinOptions.None);
        }

        /// <summary>
        /// Passes drive (null in the shorter overloads) and options straight to the shell, and
        /// returns its result instead of throwing.
        /// </summary>
        public static OLEError EmptyRecycleBin(string drive, IntPtr hwnd, SHEmptyRecycleBinOptions options)
        {
            return Shell.SHEmptyRecycleBin(hwnd, drive, options);
        }

        #region クリップボード

        public static void CopyToClipboard(params string[] files)
        {
            // Link is added to Copy, and to Move in CutToClipboard, so readers of the clipboard
            // also see linking as an allowed effect.
            SetFilesToClipboard(files, DropEffect.Copy | DropEffect.Link);
        }

        public static void CutToClipboard(params string[] files)
        {
            SetFilesToClipboard(files, DropEffect.Move | DropEffect.Link);
        }

        public static void PasteClipboardFiles(string outputDir)
        {
            PasteClipboardFiles(outputDir, FileOperationOptions.None, IntPtr.Zero, null, null);
        }

        public static void PasteClipboardFiles(string outputDir, FileOperationOptions options)
        {
            PasteClipboardFiles(outputDir, options, IntPtr.Zero, null, null);
        }

        public static void PasteClipboardFiles(string outputDir, FileOperationOptions options, IntPtr hwnd)
        {
            PasteClipboardFiles(outputDir, options, hwnd, null, null);
        }

        public static void PasteClipboardFiles(string outputDir, FileOperationOptions options, IntPtr hwnd, string progressTitle)
        {
            PasteClipboardFiles(outputDir, options, hwnd, progressTitle, null);
        }

        /// <summary>
        /// Does nothing when the clipboard holds no files, or when the effect contains neither Copy
        /// nor Move.
        /// </summary>
        public static void PasteClipboardFiles(string outputDir, FileOperationOptions options, IntPtr hwnd, string progressTitle, FileOperationCallback callback)
        {
            DropEffect ef = ClipboardDropEffect;
            string[] files = ClipboardFiles;
            if (files.Length > 0)
            {
                // Copy is tested first, so an effect that has both Copy and Move bits is pasted as
                // a copy.
                if ((ef & DropEffect.Copy) == DropEffect.Copy)
                    Copy(files, outputDir, options, hwnd, progressTitle, callback);

                else if ((ef & DropEffect.Move) == DropEffect.Move)
                {
                    Move(files, outputDir, options, hwnd, progressTitle, callback);
                    // Clears the clipboard as soon as the move thread has started, not when it
                    // finishes, so a cut can be pasted only once.
                    ClearClipboard();
                }
            }
        }

        public static void ClearClipboard()
        {
            Clipboard.Clear();
        }

        public static DropEffect ClipboardDropEffect
        {
            get
            {
                // "Preferred DropEffect" is the format name that SetFilesToClipboard writes. Data
                // from other programs is read the same way.
                IDataObject obj = Clipboard.GetDataObject();
                object data = obj.GetData("Preferred DropEffect");
                MemoryStream ms = data as MemoryStream;

                if (ms != null)
                    return (DropEffect)BitConverter.ToInt32(ms.ToArray(), 0);

                return DropEffect.None;
            }
        }

        public static string[] ClipboardFiles
        {
            get
            {
                // Returns an empty array instead of null, so callers such as PasteClipboardFiles
                // can test Length directly.
                if (Clipboard.ContainsFileDropList())
                {
                    System.Collections.Specialized.StringCollection list = Clipboard.GetFileDropList();
                    string[] files = new string[list.Count];
                    list.CopyTo(files, 0);
                    return files;
                }
                return new string[0];
            }
        }

        public static void SetFilesToClipboard(string[] files, DropEffect effect)
        {
            // Puts the paths in the standard FileDrop format, so other programs that accept file
            // drops can paste them.
            IDataObject obj = new DataObject(DataFormats.FileDrop, files);
            
            MemoryStream ms = new MemoryStream(); // Preferred DropEffect
            // Only the low byte of the effect is written, followed by three zero bytes. This holds
            // the effect exactly only while its value fits in one byte.
            byte[] effectBytes = new byte[] { (byte)effect, 0, 0, 0 };
            ms.Write(effectBytes, 0, effectBytes.Length);
            ms.SetLength(effectBytes.Length);

            obj.SetData("Preferred DropEffect", ms);
            
            // Replaces the whole clipboard content with this object, which holds the file list and
            // the effect.
            Clipboard.SetDataObject(obj);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Result passed to a FileOperationCallback. All setters are private, so it cannot change after
    /// construction.
    /// </summary>
    public class FileOperationResult
    {
        public FileOperationResult(string from, string to, int errorCode, bool isAborted)
        {
            // Undoes the '\0' joining done by Delete, Move and Copy. Example: "a.txt\0b.txt" gives
            // {"a.txt", "b.txt"}.
            FromFiles = from.Split('\0');
            To = to;
            IsAborted = isAborted;
            ErrorCode = errorCode;
        }

        string[] fromFiles;
        public string[] FromFiles
        {
            get { return fromFiles; }
            private set { fromFiles = value; }
        }

        string to;
        public string To
        {
            get { return to; }
            private set { to = value; }
        }

        bool isAborted;
        public bool IsAborted
        {
            get { return isAborted; }
            private set { isAborted = value; }
        }

        int errorCode;
        public int ErrorCode
        {
            get { return errorCode; }
            private set { errorCode = value; }
        }

        /// <summary>
        /// True for any nonzero code that SHFileOperation returned. A cancel by the user shows up
        /// in IsAborted, not here.
        /// </summary>
        public bool IsErrored
        {
            get { return ErrorCode != 0; }
        }
    }

    /// <summary>
    /// Thrown by CreateFile when creating the file fails, with the original exception kept as
    /// InnerException. Because it derives from IOException, handlers for IOException catch it too.
    /// </summary>
    public class FileCreateException : IOException
    {
        public FileCreateException()
        {
        }

        public FileCreateException(string message)
            : base(message)
        {
        }

        public FileCreateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public FileCreateException(string message, int hresult)
            : base(message, hresult)
        {
        }

        /// <summary>
        /// Lets the exception be rebuilt through runtime serialization, as IOException supports.
        /// </summary>
        protected FileCreateException(System.Runtime.Serialization.SerializationInfo inf, System.Runtime.Serialization.StreamingContext ct)
            : base(inf, ct)
        {
        }
    }

    /// <summary>
    /// Thrown by CreateFile when the parent directory cannot be created, with the original
    /// exception kept as InnerException.
    /// </summary>
    public class DirectoryCreateException : IOException
    {
        public DirectoryCreateException()
        {
        }

        public DirectoryCreateException(string message)
            : base(message)
        {
        }

        public DirectoryCreateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        
        public DirectoryCreateException(string message, int hresult)
            : base(message, hresult)
        {
        }

        /// <summary>
        /// Lets the exception be rebuilt through runtime serialization, as IOException supports.
        /// </summary>
        protected DirectoryCreateException(System.Runtime.Serialization.SerializationInfo inf, System.Runtime.Serialization.StreamingContext ct)
            : base(inf, ct)
        {
        }
    }
}
