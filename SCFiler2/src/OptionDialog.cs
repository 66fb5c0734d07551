/*
 * Edits the application's settings in a tabbed dialog. On Load, values are copied into the
 * controls from the SCFiler2System option object, the two MainForm history managers,
 * ExternalToolManager, CustomToolbarManager, ExtensionRelationCustomize and PluginManager. The OK
 * handler writes them back, saves, rebuilds the main toolbar and closes. Key assignments for
 * actions and plugins, and extension-relation entries, are saved as soon as their buttons are
 * used, so Cancel, which only closes the form, does not undo them. The OK handler reads the
 * external tool control array that Load fills, so it depends on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using SCFiler2.Operation;
using SCFiler2.Plugin;
using Action = SCFiler2.Operation.Action;

namespace SCFiler2
{
	/// <summary>
	/// OptionDialog の概要の説明です。
	/// </summary>
	public partial class OptionDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the five external tool controls in order, so slot i edits tool number i+1. It
		/// stays empty until OptionDialog_Load fills it.
		/// </summary>
		private ExternalToolAssignControl[] externalToolCtrlList = new ExternalToolAssignControl[5];

		/// <summary>
		/// Sentinel first entry of actionTypeComboBox meaning "no type filter".
		/// actionTypeComboBox_SelectedIndexChanged compares SelectedItem to it by string equality.
		/// </summary>
		private const string allActionOptionString = "全て";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OptionDialog()
		{
			// Only builds the controls; every setting value is loaded later in OptionDialog_Load.
			InitializeComponent();
		}

		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// OKボタン
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			MainForm mainFormInst = MainForm.Instance;
			SCFiler2System scf2Sys = SCFiler2System.Instance;

			// Splits the text box on ';' into the exclude list. Load joins the same list with ';',
			// so an unedited value round-trips unchanged.
			scf2Sys.Option.FileView.excludeExtensions = Util.StringUtil.GetListFromConnectedString(
				this.excludeExtension.Text, ';');

			scf2Sys.Option.Application.IsIgnoreFloppyCheck = this.isIgnoreFloppyCheckCheckBox.Checked;
			scf2Sys.Option.Application.IsMinimizeFormWhenAppStart = this.isMinimizeWhenAppStartCheckBox.Checked;
			scf2Sys.Option.Application.IsLoadMigemoWhenAppStart = this.isLoadMigemoWhenAppStartCheckBox.Checked;
			scf2Sys.Option.Application.IsUseShellContextMenu = this.isUseShellContextMenuCheckbox.Checked;
            scf2Sys.Option.Application.IsAllowOperationWhileCopyMoveDel = this.isAllowOperationWhileCopyMoveDelCheckBox.Checked;

			scf2Sys.Option.KeyCommand.ChangeDriveByNumKey = this.changeDriveByNumkeyCheckbox.Checked;

			scf2Sys.Option.FileView.IsHideHiddenFile = this.IsHideHiddenFileCheckBox.Checked;
			scf2Sys.Option.FileView.IsHideSystemFile = this.IsHideSystemFileCheckbox.Checked;
            // The checkboxes ask whether to hide, while the options store whether to display, so
            // the value is inverted here and again in Load.
            scf2Sys.Option.FileView.IsDisplayDriveToolbar = !this.IsHideDriveToolbarCheckbox.Checked;
            scf2Sys.Option.FileView.IsDisplayHistoryView = !this.IsHideHistoryViewCheckbox.Checked;

            // If no radio button is checked, the final else stores Nothing.
            if (this.FileIconAllDisplayRadioButton.Checked)
            {
                scf2Sys.Option.FileView.IconDisplay =
                    SCFiler2System.OptionClass.FileViewOption.FileIconDisp.All;
            }
            else if (this.FileIconOnlyExeDisplayRadioButton.Checked)
            {
                scf2Sys.Option.FileView.IconDisplay = 
                  SCFiler2System.OptionClass.FileViewOption.FileIconDisp.ExeOnly;
            }
            else
            {
                scf2Sys.Option.FileView.IconDisplay =
                    SCFiler2System.OptionClass.FileViewOption.FileIconDisp.Nothing;
            }

            // Each size is clamped to 80..300; for example "50" becomes 80 and "400" becomes 300.
            // If either text fails to parse, the catch sets both sizes to 120, even when the width
            // was already assigned.
            try
            {
                scf2Sys.Option.FileView.ThumbnailWidth =
                    Math.Min(Math.Max(80, Int32.Parse(this.ThumbnailWidthTextbox.Text)), 300);

                scf2Sys.Option.FileView.ThumbnailHeight =
                    Math.Min(Math.Max(80, Int32.Parse(this.ThumbnailHeightTextbox.Text)), 300);
            }
            catch
            {
                scf2Sys.Option.FileView.ThumbnailWidth = 120;
                scf2Sys.Option.FileView.ThumbnailHeight = 120;
            }

			//色
			scf2Sys.Option.Color.ActiveViewTitleText = colorActiveViewTitle.ForegroundColor;
			scf2Sys.Option.Color.ActiveViewTitleBack = colorActiveViewTitle.BackgroundColor;

			scf2Sys.Option.Color.InactiveViewTitleText = colorInactiveViewTitle.ForegroundColor;
			scf2Sys.Option.Color.InactiveViewTitleBack = colorInactiveViewTitle.BackgroundColor;

			scf2Sys.Option.Color.FocusedWithoutSelectedListViewItemText = colorFocusedWithoutSelectedListViewItem.ForegroundColor;
			scf2Sys.Option.Color.FocusedWithoutSelectedListViewItemBack = colorFocusedWithoutSelectedListViewItem.BackgroundColor;

			//履歴ビュー
			mainFormInst.FileHistoryManager1.SetValidExtension(this.historyview1ValidExtensionsString.Text);
			// Each history manager gets its extension string and saves at once, separately from
			// the option save at the end.
			mainFormInst.FileHistoryManager1.Save();
			mainFormInst.FileHistoryManager2.SetValidExtension(this.historyview2ValidExtensionsString.Text);
			mainFormInst.FileHistoryManager2.Save();
			scf2Sys.Option.Application.IsAddItemToHistoryWhenDrag = this.IsAddItemToHistoryWhenDrag.Checked;
            
            try
            {
                // Only parsed values of 250 or less are stored. For example, "300" or non-numeric
                // text leaves the previous ItemMaxNum in place.
                int itemMax = Int32.Parse(this.HistoryViewItemMax.Text);
                if (itemMax <= 250)
                {
                    scf2Sys.Option.HistoryView.ItemMaxNum = itemMax;
                }
            }
            catch { }

			//外部ツール
			for(int i=0; i< 5; i++)
			{
				// Control i edits tool number i+1. A null result removes that number from the
				// manager; otherwise the returned tool is registered.
				ExternalTool ext = externalToolCtrlList[i].ReflectValueToAssignedItem();
				if(ext != null)
				{
					ExternalToolManager.Instance.Regist(ext);
				}
				else
				{
					ExternalToolManager.Instance.Remove(i+1);
				}
			}
			ExternalToolManager.Instance.Save();
			ExternalToolContextMenu.Instance.UpdateMenuItem();

			//ツールバー
			CustomToolbarManager.Instance.Clear();
			// The manager has just been cleared, so it is rebuilt from each list item's Tag in
			// display order. The up and down buttons therefore decide the toolbar order.
			foreach(ListViewItem item in this.customToolbarList.Items)
			{
				CustomToolbarManager.Instance.Add((CustomToolbarItem)item.Tag);
			}
			CustomToolbarManager.Instance.Save();
			// Rebuilds the visible toolbar from the manager contents that were just saved.
			MainForm.Instance.constructMainToolbar();

			// Save 
			SCFiler2System.Instance.Option.Save();

			//閉じる
			this.Close();
		}
				
		/// <summary>
		/// Assigns the key shown in newKey to the selected action and saves KeyCommandManager
		/// immediately. It does nothing if no action is selected or newKey is empty.
		/// </summary>
		private void assignButton_Click(object sender, System.EventArgs e)
		{		
			if(actionList.SelectedItems.Count == 0)
			{
				return;
			}
			string targetKey = this.newKey.Text;
			if(targetKey == "") return;
			// Any existing owner of the key blocks the assignment, including the selected action
			// itself.
			Action conflictingAction = KeyCommandManager.Instance.GetAssignedAction(targetKey);
			if(conflictingAction != null)
			{
				//他のキーとかぶっていればキャンセル
				SCFiler2System.ShowDialogMessage("そのキーはすでに" + conflictingAction.DisplayString + "に割り当てられています");
				return;
			}
			// The Tag is the ActionID that actionTypeComboBox_SelectedIndexChanged stored when it
			// filled actionList.
			KeyCommandManager.Instance.RegistAction((ActionManager.ActionID)actionList.SelectedItems[0].Tag, targetKey); //キーを登録
			KeyCommandManager.Instance.Save(); //セーブしておく
			SCFiler2System.ShowDialogMessage("キーを割り当てました");
		}

		/// <summary>
		/// ダイアログロード時の処理
		/// </summary>
		private void OptionDialog_Load(object sender, System.EventArgs e)
		{
			// Copies every stored setting into the controls. It also builds the action lists and
			// fills the external tool array that okButton_Click reads.
			SCFiler2System scf2Sys = SCFiler2System.Instance;

			this.excludeExtension.Text = Util.StringUtil.GetConnectedStringFromList(
				scf2Sys.Option.FileView.excludeExtensions, ';');

			this.isIgnoreFloppyCheckCheckBox.Checked = scf2Sys.Option.Application.IsIgnoreFloppyCheck;
			this.isMinimizeWhenAppStartCheckBox.Checked = scf2Sys.Option.Application.IsMinimizeFormWhenAppStart;
			this.isLoadMigemoWhenAppStartCheckBox.Checked = scf2Sys.Option.Application.IsLoadMigemoWhenAppStart;
			this.isUseShellContextMenuCheckbox.Checked = scf2Sys.Option.Application.IsUseShellContextMenu;
            isAllowOperationWhileCopyMoveDelCheckBox.Checked = 
                scf2Sys.Option.Application.IsAllowOperationWhileCopyMoveDel;

			//アクション列挙子
			this.actionTypeComboBox.Items.Add(allActionOptionString);
			// Filtering works only if GetTypeString returns the same text as each action's
			// TypeString, because the handler compares SelectedItem against TypeString.
			foreach(Action.ActionType actType in Enum.GetValues(typeof(Action.ActionType)))
			{
				this.actionTypeComboBox.Items.Add(Action.GetTypeString(actType));
			}
			// Setting SelectedItem fires actionTypeComboBox_SelectedIndexChanged, which clears
			// actionList and refills it from ActionManager.AllActionID.
			this.actionTypeComboBox.SelectedItem = allActionOptionString;
			
			//リストビューカラムヘッダ設定
			actionList.Columns.Add("", 220);

			Action action;

			changeDriveByNumkeyCheckbox.Checked = scf2Sys.Option.KeyCommand.ChangeDriveByNumKey;

			this.IsHideHiddenFileCheckBox.Checked = scf2Sys.Option.FileView.IsHideHiddenFile;
			this.IsHideSystemFileCheckbox.Checked = scf2Sys.Option.FileView.IsHideSystemFile;
            this.IsHideDriveToolbarCheckbox.Checked = !scf2Sys.Option.FileView.IsDisplayDriveToolbar;
            this.IsHideHistoryViewCheckbox.Checked = !scf2Sys.Option.FileView.IsDisplayHistoryView;

            // If the stored value matches none of the three cases, no radio button is checked, and
            // OK then stores Nothing.
            switch (scf2Sys.Option.FileView.IconDisplay)
            {
                case SCFiler2System.OptionClass.FileViewOption.FileIconDisp.Nothing:
                    this.FileIconNotDisplayRadioButton.Checked = true;
                    break;
                case SCFiler2System.OptionClass.FileViewOption.FileIconDisp.ExeOnly:
                    this.FileIconOnlyExeDisplayRadioButton.Checked = true;
                    break;
                case SCFiler2System.OptionClass.FileViewOption.FileIconDisp.All:
                    this.FileIconAllDisplayRadioButton.Checked = true;
                    break;
            }

            this.ThumbnailWidthTextbox.Text = scf2Sys.Option.FileView.ThumbnailWidth.ToString();
            this.ThumbnailHeightTextbox.Text = scf2Sys.Option.FileView.ThumbnailHeight.ToString();

            //履歴ビューの拡張子
			this.historyview1ValidExtensionsString.Text = MainForm.Instance.FileHistoryManager1.GetValidExtension();
            this.historyview2ValidExtensionsString.Text = MainForm.Instance.FileHistoryManager2.GetValidExtension();
			this.IsAddItemToHistoryWhenDrag.Checked = scf2Sys.Option.Application.IsAddItemToHistoryWhenDrag;
			this.HistoryViewItemMax.Text = scf2Sys.Option.HistoryView.ItemMaxNum.ToString();

			//色
			this.colorActiveViewTitle.initialize("アクティブなビューのタイトル", scf2Sys.Option.Color.ActiveViewTitleText, scf2Sys.Option.Color.ActiveViewTitleBack);
			this.colorInactiveViewTitle.initialize("非アクティブなビューのタイトル", scf2Sys.Option.Color.InactiveViewTitleText, scf2Sys.Option.Color.InactiveViewTitleBack);
			this.colorFocusedWithoutSelectedListViewItem.initialize("非選択のフォーカスアイテム", scf2Sys.Option.Color.FocusedWithoutSelectedListViewItemText, scf2Sys.Option.Color.FocusedWithoutSelectedListViewItemBack);

			//外部ツール
			externalToolCtrlList[0] = externalToolAssignControl1;
			externalToolCtrlList[1] = externalToolAssignControl2;
			externalToolCtrlList[2] = externalToolAssignControl3;
			externalToolCtrlList[3] = externalToolAssignControl4;
			externalToolCtrlList[4] = externalToolAssignControl5;
			for(int i=0;i<5; i++)
			{
				// Each control is given its tool number, 1 to 5, and the manager's current item
				// for that number.
				externalToolCtrlList[i].initialize(i+1, ExternalToolManager.Instance.GetItem(i+1));
			}

			//ツールバー
			for(int i=0; i<CustomToolbarManager.Instance.Count; i++)
			{
				// The CustomToolbarItem object itself goes into Tag, and okButton_Click later adds
				// these objects back to the manager.
				CustomToolbarItem itm = CustomToolbarManager.Instance.GetItem(i);
				ListViewItem listItem = new ListViewItem(itm.DisplayString);
				listItem.Tag = itm;
				customToolbarList.Items.Add(listItem);
			}
			// The combo box holds one Action object per ActionID value. Other handlers cast its
			// items back to Action and match them by DisplayString.
			foreach(ActionManager.ActionID act in Enum.GetValues(typeof(ActionManager.ActionID)))
			{
				action = ActionManager.CreateAction(act);
				actionListComboBox.Items.Add(action);
			}

			UpdateExtensionRelationCustomizeList();
			UpdatePluginList();
		}

		/// <summary>
		/// Rebuilds the list from ExtensionRelationCustomize in stored order, so a row's Index
		/// equals its position in Items. For example, the entry at i=0 with num 2 shows "1", its
		/// expression, and tool label 3; num is stored zero-based.
		/// </summary>
		private void UpdateExtensionRelationCustomizeList()
		{
			this.ExtensionRelationCustomizeListbox.Items.Clear();
			for(int i = 0; i < ExtensionRelationCustomize.Instance.Items.Count; i++)
			{
				ListViewItem item = new ListViewItem((i + 1).ToString());
				item.SubItems.Add((ExtensionRelationCustomize.Instance.Items[i].expression).ToString());
				item.SubItems.Add("外部ツール" + (ExtensionRelationCustomize.Instance.Items[i].num + 1).ToString());
				item.Tag = ExtensionRelationCustomize.Instance.Items[i];
				this.ExtensionRelationCustomizeListbox.Items.Add(item);
			}
		}
		
		/// <summary>
		/// Lists each loaded plugin by name and keeps the client object in Tag for the key
		/// handlers.
		/// </summary>
		private void UpdatePluginList()
		{
			this.pluginListView.Items.Clear();			
			foreach (PluginInterface.Client client in PluginManager.Instance.Plugins)
			{
				ListViewItem item = new ListViewItem(client.Name);
				item.Tag = client;
				pluginListView.Items.Add(item);
			}
		}

		/// <summary>
		/// Turns the pressed key combination into its command string instead of typed text. A
		/// combination that IsValidCommand rejects clears the box.
		/// </summary>
		private void newKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(actionList.SelectedItems.Count < 1)
			{
				// This hint is ordinary text, but assignButton_Click returns early when no action
				// is selected, so it is never registered as a key.
				newKey.Text = "最初にキーを割り当てたい機能を選択してください";
			}
			else if(KeyCommandManager.Instance.IsValidCommand(e.Control, e.Alt, e.Shift, e.KeyCode))
			{
				newKey.Text = KeyCommandManager.Instance.GetCommandString(e.Control, e.Alt, e.Shift, e.KeyCode);
			}
			else
			{
				newKey.Text = "";
			}
			// Together with newKey_KeyPress, this stops the key from also being inserted as a
			// character.
			e.Handled = true;
		}

		private void newKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Shared by both new-key text boxes, so only text set by the KeyDown handlers appears.
			e.Handled = true;
		}
		
		private void actionList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(actionList.SelectedItems.Count > 0)
			{
				ActionManager.ActionID actID = (ActionManager.ActionID)actionList.SelectedItems[0].Tag;
				// Changing oldKey fires oldKey_TextChanged, which enables the release button only
				// when a key is assigned.
				oldKey.Text = KeyCommandManager.Instance.GetAssignedKeyCommand(actID);
				newKey.Text = "";
			}
		}
		
		/// <summary>
		/// Creates an Action for every ID just to read its TypeString and DisplayString. An item is
		/// kept when the sentinel is selected or its type text matches.
		/// </summary>
		private void actionTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			actionList.Items.Clear();
			Action action;
			ListViewItem item;
			foreach(ActionManager.ActionID id in ActionManager.AllActionID)
			{
				action = ActionManager.CreateAction(id);
				if((string)actionTypeComboBox.SelectedItem == allActionOptionString ||
					(string)actionTypeComboBox.SelectedItem == action.TypeString)
				{
					item = new ListViewItem(action.DisplayString);
					item.Tag = id;
					actionList.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Selects the first combo box action whose DisplayString equals the toolbar item's text.
		/// If none matches, the current selection stays.
		/// </summary>
		private void customToolbarList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(customToolbarList.SelectedItems.Count == 0) return;

			ListViewItem item = customToolbarList.SelectedItems[0];
			for(int i=0; i<actionListComboBox.Items.Count; i++)
			{
				Action act = (Action)actionListComboBox.Items[i];
				if(act.DisplayString == item.Text)
				{
					actionListComboBox.SelectedItem = act;
					break;
				}
			}
		}

		/// <summary>
		/// Opens a file picker in the icons folder next to the executable and keeps only the chosen
		/// file's name.
		/// </summary>
		private void iconSelectDialogButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog f = new OpenFileDialog();
			f.CheckFileExists = true;
			f.DefaultExt = "ico";
			FileInfo fi = new FileInfo(Application.ExecutablePath);
			f.InitialDirectory = fi.DirectoryName + "\\icons";
			// The current name is preselected only if that file exists in the icons folder.
			if(this.iconFileTextBox.Text != "" && File.Exists(f.InitialDirectory + "\\" + this.iconFileTextBox.Text))
			{		
				f.FileName = this.iconFileTextBox.Text;
			}
			f.Multiselect = false;
			f.RestoreDirectory = true;
			DialogResult result = f.ShowDialog();
			if(result == DialogResult.OK)
			{
				// Only the name is kept, so CustomToolbarAddButton_Click looks for it in the icons
				// folder. A file picked elsewhere fails that check unless a file with the same
				// name is also there.
				this.iconFileTextBox.Text = Path.GetFileName(f.FileName);
			}
		}

		/// <summary>
		/// Builds a toolbar entry from the selected action and either the exe icon or an .ico file.
		/// It adds the entry to the list only; nothing is stored until OK.
		/// </summary>
		private void CustomToolbarAddButton_Click(object sender, System.EventArgs e)
		{
			if(this.actionListComboBox.SelectedItem == null)
			{
				MessageBox.Show("アクションが選択されていません");
				return;
			}
			FileInfo fi = new FileInfo(Application.ExecutablePath);
			string filepath = fi.DirectoryName + "\\icons\\" + this.iconFileTextBox.Text;
			// When the exe icon box is checked and enabled, this icon-file check is skipped. The box
			// is only enabled for ExecuteExternalTool actions, and may stay checked while disabled.
			if(!(this.IsUseExeIconCheckBox.Enabled && this.IsUseExeIconCheckBox.Checked))
			{
				// The extension comparison ignores case, so ".ICO" is accepted too.
				if(!File.Exists(filepath) || Path.GetExtension(filepath).Equals(".ico", StringComparison.OrdinalIgnoreCase) == false)
				{
					MessageBox.Show("有効な.icoファイルが選択されていません。実行プログラムのiconフォルダにある拡張子.icoのファイルである必要があります");
					return;
				}
			}
			//外部ツールの設定がしていなかったら登録しない
			ExecuteExternalTool eet;
			// For the external tool action, the tool number it refers to must already be
			// registered in ExternalToolManager.
			eet = this.actionListComboBox.SelectedItem as ExecuteExternalTool;
			if(eet != null)
			{
				if(ExternalToolManager.Instance.GetItem(eet.Index) == null)
				{
					MessageBox.Show("まだ外部ツールが登録されていません");
					return;
				}
			}

			Action act = (Action)actionListComboBox.SelectedItem;
			ListViewItem item = new ListViewItem(act.DisplayString);
            CustomToolbarItem tag;
			// Uses the same Enabled-and-Checked test as the icon check above, so a box left
			// checked while disabled still yields an icon-file entry.
			if(IsUseExeIconCheckBox.Enabled && IsUseExeIconCheckBox.Checked)
			{
				tag = new CustomToolbarItem(act.DisplayString, true, "");
			}
			else
			{
				tag = new CustomToolbarItem(act.DisplayString, this.iconFileTextBox.Text);
			}
			item.Tag = tag;
			this.customToolbarList.Items.Add(item);

		}

		private void deleteCustomToolbarItem_Click(object sender, System.EventArgs e)
		{
			if(customToolbarList.SelectedItems.Count == 0)
			{
				MessageBox.Show("アイテムが選択されていません");
				return;
			}
			// Only the list changes; the manager is rebuilt from the list on OK.
			customToolbarList.Items.Remove(customToolbarList.SelectedItems[0]);
		}

		private void upCustomToolbarItemButton_Click(object sender, System.EventArgs e)
		{
			if(customToolbarList.SelectedItems.Count == 0)
			{
				MessageBox.Show("アイテムが選択されていません");
				return;
			}
			if(customToolbarList.SelectedItems[0].Index == 0)
			{
				return;
			}
			// Moves the previous item below the selected one. With [A,B,C] and B selected, A is
			// removed, giving [B,C], then reinserted at 1, giving [B,A,C].
			int index = customToolbarList.SelectedItems[0].Index;
			ListViewItem tmpItem = customToolbarList.Items[index-1];
			customToolbarList.Items.Remove(tmpItem);
			customToolbarList.Items.Insert(index, tmpItem);
		}

		private void downCustomToolbarItemButton_Click(object sender, System.EventArgs e)
		{
			if(customToolbarList.SelectedItems.Count == 0)
			{
				MessageBox.Show("アイテムが選択されていません");
				return;
			}else if(customToolbarList.SelectedItems[0].Index == customToolbarList.Items.Count-1)
			{
				return;
			}
			// Moves the next item above the selected one. With [A,B,C] and B selected, C is
			// removed, giving [A,B], then reinserted at 1, giving [A,C,B].
			int index = customToolbarList.SelectedItems[0].Index;
			ListViewItem tmpItem = customToolbarList.Items[index+1];
			customToolbarList.Items.Remove(tmpItem);
			customToolbarList.Items.Insert(index, tmpItem);
		}

		/// <summary>
		/// The exe icon option applies only to ExecuteExternalTool actions. Disabling the checkbox
		/// keeps its Checked state.
		/// </summary>
		private void actionListComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Action selected = (Action)this.actionListComboBox.SelectedItem;
			ExecuteExternalTool ext = selected as ExecuteExternalTool;
			if(ext != null)
			{
				IsUseExeIconCheckBox.Enabled = true;
			}
			else
			{
				IsUseExeIconCheckBox.Enabled = false;
			}
		}

		/// <summary>
		/// Runs only when Checked changes. A later change of Enabled from the combo box does not
		/// re-run it.
		/// </summary>
		private void isUseExeIconCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(IsUseExeIconCheckBox.Enabled && IsUseExeIconCheckBox.Checked)
			{
				this.iconFileTextBox.Enabled = false;
			}
			else
			{
				this.iconFileTextBox.Enabled = true;
			}
		}

		/// <summary>
		/// The release button follows whether a key is shown. The designer starts it disabled.
		/// </summary>
		private void oldKey_TextChanged(object sender, System.EventArgs e)
		{
			if(this.oldKey.Text == "")
			{
				this.releaseKeyAssignButton.Enabled = false;
			}
			else
			{
				this.releaseKeyAssignButton.Enabled = true;
			}
		}

		/// <summary>
		/// Removes the selected action's key binding and saves KeyCommandManager immediately.
		/// </summary>
		private void releaseKeyAssignButton_Click(object sender, System.EventArgs e)
		{
			if(actionList.SelectedItems.Count == 0)
			{
				SCFiler2System.ShowDialogMessage("対象が選択されていません");
				return;
			}
			ActionManager.ActionID actid = (ActionManager.ActionID)actionList.SelectedItems[0].Tag; //どの機能のを解除するか
			KeyCommandManager.Instance.ReleaseAssignedKey(actid); //解除
			KeyCommandManager.Instance.Save(); //セーブしておく
			SCFiler2System.ShowDialogMessage("割り当てを解除しました");
			// Clearing the text fires oldKey_TextChanged, which disables the release button.
			oldKey.Text="";
		}

		/// <summary>
		/// Adds the entry only on OK with a non-null InputItem, saves at once, and rebuilds the
		/// list. The subform is disposed in either case.
		/// </summary>
		private void ExtensionRelationCustomAddButton_Click(object sender, System.EventArgs e)
		{
			ExtensionRelationCustomForm subform = new ExtensionRelationCustomForm();
			DialogResult ret = subform.ShowDialog();
			if(ret == DialogResult.OK && subform.InputItem != null)
			{
				ExtensionRelationCustomize.Instance.Add(subform.InputItem);
				ExtensionRelationCustomize.Instance.Save();
				UpdateExtensionRelationCustomizeList();
			}
			subform.Dispose();
		}

		private void tabPage9_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// The row Index can be passed to Remove because the list is rebuilt in the manager's
		/// order.
		/// </summary>
		private void ExtensionRelationCustomizeDeleteButton_Click(object sender, System.EventArgs e)
		{
			if(this.ExtensionRelationCustomizeListbox.SelectedItems.Count == 1)
			{
				ExtensionRelationCustomize.Instance.Remove(this.ExtensionRelationCustomizeListbox.SelectedItems[0].Index);
				ExtensionRelationCustomize.Instance.Save();
				UpdateExtensionRelationCustomizeList();
			}
		}

		private void ExtensionRelationCustomizeEditButton_Click(object sender, System.EventArgs e)
		{	
			EditExtensionRelationCustomizeListItem();
		}

		/// <summary>
		/// Shared by the Edit button and double-click. It reopens the subform with the entry's
		/// expression text and tool number, then replaces the entry at the same index.
		/// </summary>
		private void EditExtensionRelationCustomizeListItem()
		{
			if(this.ExtensionRelationCustomizeListbox.SelectedItems.Count == 0)
			{
				return;
			}
			int index = this.ExtensionRelationCustomizeListbox.SelectedItems[0].Index;
			ExtensionRelationCustomize.Item item = (ExtensionRelationCustomize.Item)this.ExtensionRelationCustomizeListbox.SelectedItems[0].Tag;
			ExtensionRelationCustomForm subform = new ExtensionRelationCustomForm();
			DialogResult ret = subform.ShowDialog(item.expression.ToString(), item.num);
			if(ret == DialogResult.OK && subform.InputItem != null)
			{
				ExtensionRelationCustomize.Instance.Update(index, subform.InputItem);
				ExtensionRelationCustomize.Instance.Save();
				UpdateExtensionRelationCustomizeList();
			}
			subform.Dispose();
		}

		private void ExtensionRelationCustomizeListbox_DoubleClick(object sender, System.EventArgs e)
		{
			EditExtensionRelationCustomizeListItem();
		}

		private void newKeyForPluginTextBox_TextChanged(object sender, System.EventArgs e)
		{		
		}

		/// <summary>
		/// Same flow as assignButton_Click, but for the selected plugin client, with conflicts
		/// checked against other plugins.
		/// </summary>
		private void AssignKeyToPluginButton_Click(object sender, System.EventArgs e)
		{
			if(this.pluginListView.SelectedItems.Count == 0)
			{
				return;
			}
			string targetKey = this.newKeyForPluginTextBox.Text;
			if(targetKey == "") return;
			PluginInterface.Client conflictingPlugin= 
				KeyCommandManager.Instance.GetAssignedPlugin(targetKey);
			
			if(conflictingPlugin!= null)
			{
				//他のキーとかぶっていればキャンセル
				SCFiler2System.ShowDialogMessage("そのキーはすでに" + conflictingPlugin.Name + "に割り当てられています");
				return;
			}

			//キーを登録
			KeyCommandManager.Instance.RegistPlugin((PluginInterface.Client)pluginListView.SelectedItems[0].Tag, targetKey);
			//セーブしておく
			KeyCommandManager.Instance.Save(); 

			SCFiler2System.ShowDialogMessage("キーを割り当てました");
		}

		private void pluginListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
		}

		/// <summary>
		/// Unlike newKey_KeyDown, no selection is required to capture a key; the assign button
		/// checks the selection instead.
		/// </summary>
		private void newKeyForPluginTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(KeyCommandManager.Instance.IsValidCommand(e.Control, e.Alt, e.Shift, e.KeyCode))
			{
				this.newKeyForPluginTextBox.Text = KeyCommandManager.Instance.GetCommandString(
					e.Control, e.Alt, e.Shift, e.KeyCode);
			}
			else
			{
				this.newKeyForPluginTextBox.Text = "";
			}
			e.Handled = true;
		}

		/// <summary>
		/// Shows the plugin's current key, which in turn updates the release button through
		/// oldKeyForPluginTextBox_TextChanged.
		/// </summary>
		private void pluginListView_SelectedIndexChanged(object sender, 
			System.EventArgs e)
		{
			if(this.pluginListView.SelectedItems.Count == 0)
			{
				return;
			}

			PluginInterface.Client client = (PluginInterface.Client)
				this.pluginListView.SelectedItems[0].Tag;
			string keyCommandString = KeyCommandManager.Instance.GetAssignedKeyCommand(client);
			this.oldKeyForPluginTextBox.Text = keyCommandString;
		}

		/// <summary>
		/// Removes the plugin's binding, saves at once, and clears the display, which disables the
		/// release button.
		/// </summary>
		private void releaseKeyAssignForPluginButton_Click(object sender, System.EventArgs e)
		{
			if(this.pluginListView.SelectedItems.Count == 0)
			{
				return;
			}
			PluginInterface.Client client = (PluginInterface.Client)
				this.pluginListView.SelectedItems[0].Tag;

			//解除
			KeyCommandManager.Instance.ReleaseAssignedKey(client); 
			KeyCommandManager.Instance.Save();
			this.oldKeyForPluginTextBox.Text = "";
		}

		/// <summary>
		/// The release button is enabled only while a plugin has an assigned key shown.
		/// </summary>
		private void oldKeyForPluginTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// The text box is disabled in the designer, so its text changes only through the
			// plugin selection and release handlers.
			if(this.oldKeyForPluginTextBox.Text == "")
			{
				this.releaseKeyAssignForPluginButton.Enabled = false;
			}
			else
			{
				this.releaseKeyAssignForPluginButton.Enabled = true;
			}
		}
	}
}
