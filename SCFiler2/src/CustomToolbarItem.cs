/*
 * A toolbar button bound to an action, which it finds by comparing the given name with each
 * action's display string. Its icon comes either from a file in the icons folder beside the
 * executable or from a configured external tool's executable. ToString writes the name, the flag
 * and the icon file name joined by commas. CreateInstanceFromString parses that text back and
 * returns null for any field it cannot use. ExecuteAction creates a new action for the stored id
 * on every call.
 */
using System;
using SCFiler2.Operation;
using System.Drawing;
using ActionID = SCFiler2.Operation.ActionManager.ActionID;

namespace SCFiler2
{
	public class CustomToolbarItem
	{
		ActionID targetActionID;

		/// <summary>
		/// 指定した名前のアクションで初期化する
		/// </summary>
		public CustomToolbarItem(string actionName, string iconFile)
		{
			// If no display string matches, targetActionID keeps its default enum value and
			// displayString stays null.
			foreach (ActionID id in ActionManager.AllActionID)
			{
				string name = ActionManager.GetDisplayString(id);
				if (name == actionName)
				{
					this.targetActionID = id;
					this.displayString = name;
					break;
				}

			}

			// Only FileNotFoundException is handled: a missing icon file gives the default icon
			// and a history message.
			try
			{
				this.icon = new Icon(System.Windows.Forms.Application.StartupPath + "\\icons\\" + iconFile);
			}
			catch (System.IO.FileNotFoundException e)
			{
				//ファイルがない場合は、デフォルトアイコンを利用
				//あと警告を表示
				this.icon = Icons.Default;
				SCFiler2System.ShowHistoryMessage("[error]カスタムツールバーに割り当てられたアイコンが見つかりません");
			}

			// The bare file name is kept rather than the full path, so ToString writes back the
			// same text that was read.
			this.iconFilename = iconFile;
			this.isGetIconFromExeFile = false;
		}

		Icon icon;
		public Icon Icon
		{
			get { return this.icon; }
		}

		string displayString;
		public string DisplayString
		{
			get {return displayString; }
		}

		string iconFilename;
		bool isGetIconFromExeFile;
		//外部ツールの場合はそのファイル名からアイコンを取得する
		/// <summary>
		/// 指定した名前の外部ツールのアイコンを取得して初期化する
		/// </summary>
		/// <param name="actionName"></param>
		/// <param name="iconFile"></param>
		public CustomToolbarItem(string actionName, bool isGetIconFromExeFile, string iconFile)
		{
			foreach (ActionID id in ActionManager.AllActionID)
			{
				string name = ActionManager.GetDisplayString(id);
				if (name == actionName)
				{
					this.targetActionID = id;
					this.displayString = name;
					break;
				}
			}

			this.isGetIconFromExeFile = isGetIconFromExeFile;
			this.iconFilename = iconFile;

			if (isGetIconFromExeFile)
			{
				//とりあえずダミー
				ExecuteExternalTool tool = ActionManager.CreateAction(this.targetActionID) as ExecuteExternalTool;

				try
				{
					if (tool != null && ExternalToolManager.Instance.GetItem(tool.Index) != null)
					{
						//そのような外部ツールがあるなら、それをICONの作成に利用する
						this.icon = System.Drawing.Icon.ExtractAssociatedIcon(
							ExternalToolManager.Instance.GetItem(tool.Index).Path);
					}
					else
					{
						//そのような外部ツールがないなら、デフォルトアイコンを利用する
						//警告メッセージの表示
						this.icon = Icons.Default;

						SCFiler2System.ShowHistoryMessage(
								"[error]外部ツール" + actionName + "が見つかりません");
					}
				}
				catch (ArgumentException e)
				{
					//外部ツールがない場合は、デフォルトアイコンを利用
					//あと警告を表示
                    this.icon = Icons.Default;
                    SCFiler2System.ShowHistoryMessage(
                            "[error]外部ツール" + tool.Index + "が見つかりません");
				}
				catch (System.IO.FileNotFoundException e)
				{
					//外部ツールがない場合は、デフォルトアイコンを利用
					//あと警告を表示
					this.icon = Icons.Default;
					SCFiler2System.ShowHistoryMessage(
							"[error]外部ツール" + tool.Index + "が見つかりません");
				}
			}
			else
			{
				// Here iconFile is opened exactly as given, not joined to the icons folder, and a
				// load failure is not caught in this constructor.
				this.icon = new Icon(iconFile);
			}
		}



		public ActionID ActionID
		{
			get { return this.targetActionID; }
		}

		public void ExecuteAction()
		{
			// A new action object is created for each click, so no state carries over between
			// executions.
			ActionManager.CreateAction(this.targetActionID).Execute();
		}

		//続けて保存できるように文字列変換できるメソッドを提供
		public override string ToString()
		{
			// Gives text such as "Migemoサーチ,False,foo.ico". bool.ToString writes "True" or
			// "False", which bool.Parse reads back.
			return this.DisplayString + "," + this.isGetIconFromExeFile.ToString() + "," + this.iconFilename;
		}

		//文字列から生成できるように、ファクトリメソッドを提供
		public static CustomToolbarItem CreateInstanceFromString(string str)
		{		
			// A comma inside the display name or the file name gives more than three fields, so
			// the line is rejected.
			string[] fields = str.Split(new char[]{','});

			if (fields.Length != 3)
			{
				return null;
			}

			if (fields[0] == "")
			{
				return null;
			}

			SCFiler2.Operation.Action action = null;
			// Each action is created only to read its DisplayString, and the first match wins.
			foreach (ActionID id in Enum.GetValues(typeof(ActionID)))
			{
				SCFiler2.Operation.Action tmpAction = ActionManager.CreateAction(id);
				if (fields[0] == tmpAction.DisplayString)
				{
					action = tmpAction;
					break;
				}
			}

			if (action == null)
			{
				return null;
			}

			bool isGetIconFromExeFile;
			try
			{
				// bool.Parse ignores case, so "true" and "False" both parse. Any other text
				// returns null.
				isGetIconFromExeFile = bool.Parse(fields[1]);
			}
			catch (FormatException e)
			{
				return null;
			}

			if (isGetIconFromExeFile)
			{
				ExecuteExternalTool tool = action as ExecuteExternalTool;
				if (tool == null)
				{
					return null;
				}
				// For tool icons, fields[2] is only kept for the next save; the icon is extracted
				// from the tool's executable.
				return new CustomToolbarItem(tool.DisplayString, isGetIconFromExeFile, fields[2]);

			}
			else
			{
				// The file is checked here, so a missing icon drops the item instead of falling
				// back to the default icon in the constructor.
				if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\icons\\" + fields[2]))
				{
					return new CustomToolbarItem(action.DisplayString, fields[2]);
				}
				else
				{
					return null;
				}
			}
		}
	}
}
