using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;

namespace SCFiler2
{
    delegate void ListViewFocusChangedDelegate(int index);

	/// <summary>
	/// Raises FocusChanged by reading the native notification directly, before base handling runs.
	/// </summary>
	class CustomListView : ListView
	{
		//ファイルビューの挙動を制御する為にいる
		//1)ビューセットが作られた時 ビューセットのアクティブビューを設定
		//2)フォーカスが移ったとき、そのビューをアクティブビューにセット

		internal ListViewFocusChangedDelegate FocusChanged;

		/// <summary>
		///  メッセージを低レベルで受け取る
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x204E)
			{
				// The header's window handle and sender id are both pointer-sized, so Code follows
				// them at 2*IntPtr.Size, then the item index, sub item and new state.
				if (-101
					== Marshal.ReadInt32(m.LParam, (IntPtr.Size * 2))) //Code
				{
					// The index read at 2*IntPtr.Size+4 is passed on only when the focused bit (1) of
					// the new state at 2*IntPtr.Size+12 is set.
					if ((Marshal.ReadInt32(m.LParam, (IntPtr.Size * 2 + 12)) & 1) != 0)
					{
						int focusedIndex = Marshal.ReadInt32(m.LParam, (IntPtr.Size * 2 + 4));
						if (this.FocusChanged != null)
                        {
                            this.FocusChanged(focusedIndex);
						}
					}
				}
			}

			// Every message still reaches base.WndProc, so the default list view behavior is kept.
			base.WndProc(ref m);
		}
	}
}
