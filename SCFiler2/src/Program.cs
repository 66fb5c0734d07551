/*
 * Starts the filer as a single instance. Main tries to take a named mutex without waiting, and the
 * process that gets it runs MainForm. A later launch instead looks for the running window by its
 * fixed window class name, restores it if minimized and activates it, showing a message box when
 * no window is found. The mutex is closed when Main ends, after either the message loop or the
 * activation attempt.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace SCFiler2
{
    static class Program
    {
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        static extern int ShowWindow(System.IntPtr hWnd, int nCmdShow); //指定されたウィンドウの表示状態を設定します。

        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        static extern bool SetForegroundWindow(System.IntPtr hWnd); //アクティブウィンドウを設定した UI スレッドに関連付けら

        /// <summary>
        /// 起動済みのウィンドウを探すためのウィンドウクラス名
        /// </summary>
        const string windowClassName = "WindowsForms10.Window.8.app.0.33c0d9d";

        /// <summary>
        /// Mutexの名前
        /// </summary>
        const string mutexName = "MutexSCFiler2";

        /// <summary>
        /// 起動済みのプロセスを通常表示ウィンドウに復元する時のパラメーター
        /// </summary>
        const int SW_NORMAL = 1;

        /// <summary>
        /// 起動済みのプロセスを通常表示ウィンドウに復元する時のパラメーター(最小化で非表示にした時はこっち)
        /// </summary>
        const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        static extern int GetWindowThreadProcessId(IntPtr hWnd, IntPtr ProcessId);

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        static extern bool AttachThreadInput(int idAttach, int idAttachTo, bool fAttach);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool BringWindowToTop(IntPtr hWnd);

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, mutexName);
            // WaitOne(0, false) returns at once, and is true only when no other process holds the
            // mutex named by mutexName.
            if (mutex.WaitOne(0, false))//この文に来たスレッドがこの後に伴う処理をする
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                MainForm mainForm = new MainForm();
                Application.Run(mainForm);
            }
            else
            {
                if (!ShowPrevProcess())
                {
                    System.Windows.Forms.MessageBox.Show("ウィンドウを前面に出すのを失敗しました");
                }
            }
            mutex.Close();
        }

        /// <summary>
        /// 起動済みのプロセスを前面に出す(最小化されていたら通常表示に戻す)
        /// </summary>
        public static bool ShowPrevProcess()
        {
            // FindWindow matches on the class name only. The result is zero when no window of that
            // class exists, and then the method returns false.
            IntPtr hWnd = FindWindow(windowClassName, null);
            IntPtr foregroundWindow = GetForegroundWindow();
            if (hWnd != IntPtr.Zero)
            {
                int foreproc = GetWindowThreadProcessId(foregroundWindow, IntPtr.Zero);
                int thisproc = GetWindowThreadProcessId(hWnd, IntPtr.Zero);

                // A minimized window is restored first with SW_RESTORE, so the activation below
                // brings back a visible window.
                if (IsIconic(hWnd))
                {
                    ShowWindow(hWnd, SW_RESTORE);
                }

                // AppActivate from Visual Basic activates the window by its title, SCFiler2.
                Interaction.AppActivate("SCFiler2");

                return true; //対象ウィドウへ最小化状態から戻して処理中止

            }//プロセスが発見できなかった時は何もしない
            return false;
        }
    }
}
