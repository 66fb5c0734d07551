/*
 * Keeps the application's options in a single lazily created instance and sends messages to the
 * main window's status bar or message history, or to a message box. Instance creates the object
 * and loads every option group on first access. Option.Save and Load hand each of the five groups
 * to OptionUtil under its type name, so FileViewOption's fields belong to the section
 * "FileViewOption".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SCFiler2.CommonDialog;
using SCFiler2.Util;

namespace SCFiler2
{
	/// <summary>
	/// アプリケーション全体の設定とメッセージ表示
	/// </summary>
	public class SCFiler2System
	{
		private static SCFiler2System instance;

		/// <summary>
		/// The options are loaded from config.ini on first access.
		/// </summary>
		public static SCFiler2System Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new SCFiler2System();
					// instance is assigned before Load runs, so code reached from Load that reads
					// Instance gets this same object instead of creating another.
					instance.Option.Load();
				}
				return instance;
			}
		}

		public OptionClass Option = new OptionClass();

		private SCFiler2System()
		{
		}

		// The messages go to the main window; without one (e.g. before it exists) they are dropped.

		/// <summary>
		/// ステータスバーに表示する。ジョブのスレッドからも呼ばれる。
		/// </summary>
		public static void ShowTempMessage(string message)
		{
			if (MainForm.Instance != null)
			{
				MainForm.Instance.PrintToStatusbar(message);
			}
		}

		/// <summary>
		/// メッセージ履歴に1行追加する。ジョブのスレッドからも呼ばれる。
		/// </summary>
		public static void ShowHistoryMessage(string message)
		{
			if (MainForm.Instance != null)
			{
				MainForm.Instance.PrintToMessageHistoryArea(message);
			}
		}

		/// <summary>
		/// メッセージボックスで表示する
		/// </summary>
		public static void ShowDialogMessage(string message)
		{
			Messagebox.Show(message);
		}

		/// <summary>
		/// オプション。サブオブジェクトごとに、その型名のセクションへ保存する。
		/// </summary>
		public class OptionClass
		{
			public ApplicationOption Application = new ApplicationOption();
			public FileViewOption FileView = new FileViewOption();
			public KeyCommandOption KeyCommand = new KeyCommandOption();
			public ColorOption Color = new ColorOption();
			public HistoryViewOption HistoryView = new HistoryViewOption();

			private object[] AllOptions
			{
				// A new array on every read. The section name comes from GetType().Name, so
				// renaming one of these nested classes stores its settings under a different
				// section.
				get { return new object[] { Application, FileView, KeyCommand, Color, HistoryView }; }
			}

			public void Save()
			{
				foreach (object option in AllOptions)
				{
					OptionUtil.Save(option.GetType().Name, option);
				}
			}

			public void Load()
			{
				foreach (object option in AllOptions)
				{
					OptionUtil.Load(option.GetType().Name, option);
				}
			}

			public class ApplicationOption
			{
				/// <summary>
				/// The field initializers are the values each option has before Load runs.
				/// </summary>
				public bool IsIgnoreFloppyCheck = false;
				public bool IsMinimizeFormWhenAppStart = false;
				public bool IsLoadMigemoWhenAppStart = false;
				public bool IsUseShellContextMenu = false;
				public bool IsAllowOperationWhileCopyMoveDel = false;
				public bool IsAddItemToHistoryWhenDrag = false;
			}

			public class FileViewOption
			{
				public enum FileIconDisp { Nothing, ExeOnly, All }

				/// <summary>
				/// ドット付きの拡張子（例 ".mp3"）
				/// </summary>
				public List<string> excludeExtensions = new List<string>();
				public bool IsHideHiddenFile = false;
				public bool IsHideSystemFile = false;
				public bool IsDisplayDriveToolbar = true;
				public bool IsDisplayHistoryView = true;
				public FileIconDisp IconDisplay = FileIconDisp.All;
				public int ThumbnailWidth = 120;
				public int ThumbnailHeight = 120;
			}

			public class KeyCommandOption
			{
				public bool ChangeDriveByNumKey = false;
			}

			public class ColorOption
			{
				/// <summary>
				/// These defaults are the system colours read when the ColorOption is constructed.
				/// </summary>
				public Color ActiveViewTitleText = SystemColors.ActiveCaptionText;
				public Color ActiveViewTitleBack = SystemColors.ActiveCaption;
				public Color InactiveViewTitleText = SystemColors.InactiveCaptionText;
				public Color InactiveViewTitleBack = SystemColors.InactiveCaption;
				public Color FocusedWithoutSelectedListViewItemText = SystemColors.WindowText;
				public Color FocusedWithoutSelectedListViewItemBack = System.Drawing.Color.LightGray;
			}

			public class HistoryViewOption
			{
				/// <summary>
				/// 履歴の保持件数（最大250）
				/// </summary>
				public int ItemMaxNum = 100;
			}
		}
	}
}
