namespace SCFiler2
{
    partial class OptionDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.isAllowOperationWhileCopyMoveDelCheckBox = new System.Windows.Forms.CheckBox();
            this.isUseShellContextMenuCheckbox = new System.Windows.Forms.CheckBox();
            this.isLoadMigemoWhenAppStartCheckBox = new System.Windows.Forms.CheckBox();
            this.isMinimizeWhenAppStartCheckBox = new System.Windows.Forms.CheckBox();
            this.isIgnoreFloppyCheckCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.releaseKeyAssignButton = new System.Windows.Forms.Button();
            this.actionTypeComboBox = new System.Windows.Forms.ComboBox();
            this.assignButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.newKey = new System.Windows.Forms.TextBox();
            this.oldKey = new System.Windows.Forms.TextBox();
            this.actionList = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.changeDriveByNumkeyCheckbox = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FileIconAllDisplayRadioButton = new System.Windows.Forms.RadioButton();
            this.FileIconOnlyExeDisplayRadioButton = new System.Windows.Forms.RadioButton();
            this.FileIconNotDisplayRadioButton = new System.Windows.Forms.RadioButton();
            this.IsHideHistoryViewCheckbox = new System.Windows.Forms.CheckBox();
            this.IsHideDriveToolbarCheckbox = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.excludeExtension = new System.Windows.Forms.TextBox();
            this.IsHideSystemFileCheckbox = new System.Windows.Forms.CheckBox();
            this.IsHideHiddenFileCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.HistoryViewItemMax = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.IsAddItemToHistoryWhenDrag = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.historyview2ValidExtensionsString = new System.Windows.Forms.TextBox();
            this.historyview1ValidExtensionsString = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.IsUseExeIconCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.downCustomToolbarItemButton = new System.Windows.Forms.Button();
            this.upCustomToolbarItemButton = new System.Windows.Forms.Button();
            this.deleteCustomToolbarItem = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.CustomToolbarAddButton = new System.Windows.Forms.Button();
            this.iconSelectDialogButton = new System.Windows.Forms.Button();
            this.iconFileTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.actionListComboBox = new System.Windows.Forms.ComboBox();
            this.customToolbarList = new System.Windows.Forms.ListView();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ExtensionRelationCustomizeEditButton = new System.Windows.Forms.Button();
            this.ExtensionRelationCustomizeDeleteButton = new System.Windows.Forms.Button();
            this.ExtensionRelationCustomAddButton = new System.Windows.Forms.Button();
            this.ExtensionRelationCustomizeListbox = new System.Windows.Forms.ListView();
            this.No = new System.Windows.Forms.ColumnHeader();
            this.RegExpression = new System.Windows.Forms.ColumnHeader();
            this.ExternalTool = new System.Windows.Forms.ColumnHeader();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.releaseKeyAssignForPluginButton = new System.Windows.Forms.Button();
            this.oldKeyForPluginTextBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.newKeyForPluginTextBox = new System.Windows.Forms.TextBox();
            this.AssignKeyToPluginButton = new System.Windows.Forms.Button();
            this.pluginListView = new System.Windows.Forms.ListView();
            this.cancel_button = new System.Windows.Forms.Button();
            this.ok_button = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.colorInactiveViewTitle = new SCFiler2.ColorAssignControl();
            this.colorActiveViewTitle = new SCFiler2.ColorAssignControl();
            this.colorFocusedWithoutSelectedListViewItem = new SCFiler2.ColorAssignControl();
            this.externalToolAssignControl5 = new SCFiler2.ExternalToolAssignControl();
            this.externalToolAssignControl4 = new SCFiler2.ExternalToolAssignControl();
            this.externalToolAssignControl3 = new SCFiler2.ExternalToolAssignControl();
            this.externalToolAssignControl2 = new SCFiler2.ExternalToolAssignControl();
            this.externalToolAssignControl1 = new SCFiler2.ExternalToolAssignControl();
            this.label21 = new System.Windows.Forms.Label();
            this.ThumbnailWidthTextbox = new System.Windows.Forms.TextBox();
            this.ThumbnailHeightTextbox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(576, 273);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.isAllowOperationWhileCopyMoveDelCheckBox);
            this.tabPage1.Controls.Add(this.isUseShellContextMenuCheckbox);
            this.tabPage1.Controls.Add(this.isLoadMigemoWhenAppStartCheckBox);
            this.tabPage1.Controls.Add(this.isMinimizeWhenAppStartCheckBox);
            this.tabPage1.Controls.Add(this.isIgnoreFloppyCheckCheckBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(568, 248);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "一般設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // isAllowOperationWhileCopyMoveDelCheckBox
            // 
            this.isAllowOperationWhileCopyMoveDelCheckBox.AutoSize = true;
            this.isAllowOperationWhileCopyMoveDelCheckBox.Location = new System.Drawing.Point(9, 103);
            this.isAllowOperationWhileCopyMoveDelCheckBox.Name = "isAllowOperationWhileCopyMoveDelCheckBox";
            this.isAllowOperationWhileCopyMoveDelCheckBox.Size = new System.Drawing.Size(437, 16);
            this.isAllowOperationWhileCopyMoveDelCheckBox.TabIndex = 3;
            this.isAllowOperationWhileCopyMoveDelCheckBox.Text = "コピー/移動/削除中でも操作可能にする （※安全性の検証不十分なのでOFFを推奨）";
            this.isAllowOperationWhileCopyMoveDelCheckBox.UseVisualStyleBackColor = true;
            // 
            // isUseShellContextMenuCheckbox
            // 
            this.isUseShellContextMenuCheckbox.AutoSize = true;
            this.isUseShellContextMenuCheckbox.Location = new System.Drawing.Point(9, 81);
            this.isUseShellContextMenuCheckbox.Name = "isUseShellContextMenuCheckbox";
            this.isUseShellContextMenuCheckbox.Size = new System.Drawing.Size(405, 16);
            this.isUseShellContextMenuCheckbox.TabIndex = 7;
            this.isUseShellContextMenuCheckbox.Text = "ファイル右クリック時にエクスプローラ互換のコンテキストメニューを表示する（未完成）";
            this.isUseShellContextMenuCheckbox.UseVisualStyleBackColor = true;
            // 
            // isLoadMigemoWhenAppStartCheckBox
            // 
            this.isLoadMigemoWhenAppStartCheckBox.AutoSize = true;
            this.isLoadMigemoWhenAppStartCheckBox.Location = new System.Drawing.Point(9, 58);
            this.isLoadMigemoWhenAppStartCheckBox.Name = "isLoadMigemoWhenAppStartCheckBox";
            this.isLoadMigemoWhenAppStartCheckBox.Size = new System.Drawing.Size(391, 16);
            this.isLoadMigemoWhenAppStartCheckBox.TabIndex = 6;
            this.isLoadMigemoWhenAppStartCheckBox.Text = "起動時にmigemo.dllを読み込む(使う時になって読み込んで待たされないように)";
            this.isLoadMigemoWhenAppStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // isMinimizeWhenAppStartCheckBox
            // 
            this.isMinimizeWhenAppStartCheckBox.AutoSize = true;
            this.isMinimizeWhenAppStartCheckBox.Location = new System.Drawing.Point(9, 35);
            this.isMinimizeWhenAppStartCheckBox.Name = "isMinimizeWhenAppStartCheckBox";
            this.isMinimizeWhenAppStartCheckBox.Size = new System.Drawing.Size(136, 16);
            this.isMinimizeWhenAppStartCheckBox.TabIndex = 5;
            this.isMinimizeWhenAppStartCheckBox.Text = "最小化した状態で起動";
            this.isMinimizeWhenAppStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // isIgnoreFloppyCheckCheckBox
            // 
            this.isIgnoreFloppyCheckCheckBox.AutoSize = true;
            this.isIgnoreFloppyCheckCheckBox.Checked = true;
            this.isIgnoreFloppyCheckCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isIgnoreFloppyCheckCheckBox.Location = new System.Drawing.Point(10, 12);
            this.isIgnoreFloppyCheckCheckBox.Name = "isIgnoreFloppyCheckCheckBox";
            this.isIgnoreFloppyCheckCheckBox.Size = new System.Drawing.Size(449, 16);
            this.isIgnoreFloppyCheckCheckBox.TabIndex = 4;
            this.isIgnoreFloppyCheckCheckBox.Text = "フロッピードライブのボリュームラベルをチェックしない（フロッピードライブへのアクセスが減ります）";
            this.isIgnoreFloppyCheckCheckBox.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.releaseKeyAssignButton);
            this.tabPage2.Controls.Add(this.actionTypeComboBox);
            this.tabPage2.Controls.Add(this.assignButton);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.newKey);
            this.tabPage2.Controls.Add(this.oldKey);
            this.tabPage2.Controls.Add(this.actionList);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(568, 248);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "キー(1)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // releaseKeyAssignButton
            // 
            this.releaseKeyAssignButton.Enabled = false;
            this.releaseKeyAssignButton.Location = new System.Drawing.Point(421, 68);
            this.releaseKeyAssignButton.Name = "releaseKeyAssignButton";
            this.releaseKeyAssignButton.Size = new System.Drawing.Size(97, 23);
            this.releaseKeyAssignButton.TabIndex = 7;
            this.releaseKeyAssignButton.Text = "割り当て解除(&D)";
            this.releaseKeyAssignButton.UseVisualStyleBackColor = true;
            this.releaseKeyAssignButton.Click += new System.EventHandler(this.releaseKeyAssignButton_Click);
            // 
            // actionTypeComboBox
            // 
            this.actionTypeComboBox.FormattingEnabled = true;
            this.actionTypeComboBox.Location = new System.Drawing.Point(8, 17);
            this.actionTypeComboBox.Name = "actionTypeComboBox";
            this.actionTypeComboBox.Size = new System.Drawing.Size(256, 20);
            this.actionTypeComboBox.TabIndex = 6;
            this.actionTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.actionTypeComboBox_SelectedIndexChanged);
            // 
            // assignButton
            // 
            this.assignButton.Location = new System.Drawing.Point(443, 153);
            this.assignButton.Name = "assignButton";
            this.assignButton.Size = new System.Drawing.Size(75, 23);
            this.assignButton.TabIndex = 5;
            this.assignButton.Text = "割り当て(&A)";
            this.assignButton.UseVisualStyleBackColor = true;
            this.assignButton.Click += new System.EventHandler(this.assignButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "新しく割り当てるキー";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(300, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "現在割り当てられているキー";
            // 
            // newKey
            // 
            this.newKey.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.newKey.Location = new System.Drawing.Point(302, 128);
            this.newKey.Name = "newKey";
            this.newKey.Size = new System.Drawing.Size(216, 19);
            this.newKey.TabIndex = 2;
            this.newKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.newKey_KeyDown);
            this.newKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.newKey_KeyPress);
            // 
            // oldKey
            // 
            this.oldKey.Location = new System.Drawing.Point(302, 43);
            this.oldKey.Name = "oldKey";
            this.oldKey.Size = new System.Drawing.Size(216, 19);
            this.oldKey.TabIndex = 1;
            this.oldKey.TextChanged += new System.EventHandler(this.oldKey_TextChanged);
            // 
            // actionList
            // 
            this.actionList.FullRowSelect = true;
            this.actionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.actionList.HideSelection = false;
            this.actionList.LabelWrap = false;
            this.actionList.Location = new System.Drawing.Point(8, 43);
            this.actionList.MultiSelect = false;
            this.actionList.Name = "actionList";
            this.actionList.Size = new System.Drawing.Size(256, 189);
            this.actionList.TabIndex = 0;
            this.actionList.UseCompatibleStateImageBehavior = false;
            this.actionList.View = System.Windows.Forms.View.Details;
            this.actionList.SelectedIndexChanged += new System.EventHandler(this.actionList_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.changeDriveByNumkeyCheckbox);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(568, 248);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "キー(2)";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // changeDriveByNumkeyCheckbox
            // 
            this.changeDriveByNumkeyCheckbox.AutoSize = true;
            this.changeDriveByNumkeyCheckbox.Location = new System.Drawing.Point(8, 6);
            this.changeDriveByNumkeyCheckbox.Name = "changeDriveByNumkeyCheckbox";
            this.changeDriveByNumkeyCheckbox.Size = new System.Drawing.Size(288, 16);
            this.changeDriveByNumkeyCheckbox.TabIndex = 0;
            this.changeDriveByNumkeyCheckbox.Text = "数字キーでドライブを切り替える　（3→C:\\ 　4→D:\\ …）";
            this.changeDriveByNumkeyCheckbox.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label22);
            this.tabPage7.Controls.Add(this.ThumbnailHeightTextbox);
            this.tabPage7.Controls.Add(this.ThumbnailWidthTextbox);
            this.tabPage7.Controls.Add(this.label21);
            this.tabPage7.Controls.Add(this.groupBox2);
            this.tabPage7.Controls.Add(this.IsHideHistoryViewCheckbox);
            this.tabPage7.Controls.Add(this.IsHideDriveToolbarCheckbox);
            this.tabPage7.Controls.Add(this.label6);
            this.tabPage7.Controls.Add(this.excludeExtension);
            this.tabPage7.Controls.Add(this.IsHideSystemFileCheckbox);
            this.tabPage7.Controls.Add(this.IsHideHiddenFileCheckBox);
            this.tabPage7.Location = new System.Drawing.Point(4, 21);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(568, 248);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "表示";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FileIconAllDisplayRadioButton);
            this.groupBox2.Controls.Add(this.FileIconOnlyExeDisplayRadioButton);
            this.groupBox2.Controls.Add(this.FileIconNotDisplayRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(422, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(134, 92);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ファイルのアイコン";
            // 
            // FileIconAllDisplayRadioButton
            // 
            this.FileIconAllDisplayRadioButton.AutoSize = true;
            this.FileIconAllDisplayRadioButton.Location = new System.Drawing.Point(7, 63);
            this.FileIconAllDisplayRadioButton.Name = "FileIconAllDisplayRadioButton";
            this.FileIconAllDisplayRadioButton.Size = new System.Drawing.Size(68, 16);
            this.FileIconAllDisplayRadioButton.TabIndex = 2;
            this.FileIconAllDisplayRadioButton.TabStop = true;
            this.FileIconAllDisplayRadioButton.Text = "全て表示";
            this.FileIconAllDisplayRadioButton.UseVisualStyleBackColor = true;
            // 
            // FileIconOnlyExeDisplayRadioButton
            // 
            this.FileIconOnlyExeDisplayRadioButton.AutoSize = true;
            this.FileIconOnlyExeDisplayRadioButton.Location = new System.Drawing.Point(7, 41);
            this.FileIconOnlyExeDisplayRadioButton.Name = "FileIconOnlyExeDisplayRadioButton";
            this.FileIconOnlyExeDisplayRadioButton.Size = new System.Drawing.Size(120, 16);
            this.FileIconOnlyExeDisplayRadioButton.TabIndex = 1;
            this.FileIconOnlyExeDisplayRadioButton.TabStop = true;
            this.FileIconOnlyExeDisplayRadioButton.Text = "exeファイルのみ表示";
            this.FileIconOnlyExeDisplayRadioButton.UseVisualStyleBackColor = true;
            // 
            // FileIconNotDisplayRadioButton
            // 
            this.FileIconNotDisplayRadioButton.AutoSize = true;
            this.FileIconNotDisplayRadioButton.Location = new System.Drawing.Point(7, 19);
            this.FileIconNotDisplayRadioButton.Name = "FileIconNotDisplayRadioButton";
            this.FileIconNotDisplayRadioButton.Size = new System.Drawing.Size(76, 16);
            this.FileIconNotDisplayRadioButton.TabIndex = 0;
            this.FileIconNotDisplayRadioButton.TabStop = true;
            this.FileIconNotDisplayRadioButton.Text = "表示しない";
            this.FileIconNotDisplayRadioButton.UseVisualStyleBackColor = true;
            // 
            // IsHideHistoryViewCheckbox
            // 
            this.IsHideHistoryViewCheckbox.AutoSize = true;
            this.IsHideHistoryViewCheckbox.Location = new System.Drawing.Point(6, 134);
            this.IsHideHistoryViewCheckbox.Name = "IsHideHistoryViewCheckbox";
            this.IsHideHistoryViewCheckbox.Size = new System.Drawing.Size(237, 16);
            this.IsHideHistoryViewCheckbox.TabIndex = 7;
            this.IsHideHistoryViewCheckbox.Text = "履歴ビューを表示しない (次回起動より有効)";
            this.IsHideHistoryViewCheckbox.UseVisualStyleBackColor = true;
            // 
            // IsHideDriveToolbarCheckbox
            // 
            this.IsHideDriveToolbarCheckbox.AutoSize = true;
            this.IsHideDriveToolbarCheckbox.Location = new System.Drawing.Point(6, 112);
            this.IsHideDriveToolbarCheckbox.Name = "IsHideDriveToolbarCheckbox";
            this.IsHideDriveToolbarCheckbox.Size = new System.Drawing.Size(272, 16);
            this.IsHideDriveToolbarCheckbox.TabIndex = 6;
            this.IsHideDriveToolbarCheckbox.Text = "ドライブツールバーは表示しない (次回起動より有効)";
            this.IsHideDriveToolbarCheckbox.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(442, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "ビューで表示しない拡張子（セミコロン(;)区切りで、ドット付きで記入してください）　例：.mp3;.txt";
            // 
            // excludeExtension
            // 
            this.excludeExtension.Location = new System.Drawing.Point(23, 33);
            this.excludeExtension.Name = "excludeExtension";
            this.excludeExtension.Size = new System.Drawing.Size(536, 19);
            this.excludeExtension.TabIndex = 4;
            // 
            // IsHideSystemFileCheckbox
            // 
            this.IsHideSystemFileCheckbox.AutoSize = true;
            this.IsHideSystemFileCheckbox.Location = new System.Drawing.Point(6, 90);
            this.IsHideSystemFileCheckbox.Name = "IsHideSystemFileCheckbox";
            this.IsHideSystemFileCheckbox.Size = new System.Drawing.Size(159, 16);
            this.IsHideSystemFileCheckbox.TabIndex = 1;
            this.IsHideSystemFileCheckbox.Text = "システムファイルは表示しない";
            this.IsHideSystemFileCheckbox.UseVisualStyleBackColor = true;
            // 
            // IsHideHiddenFileCheckBox
            // 
            this.IsHideHiddenFileCheckBox.AutoSize = true;
            this.IsHideHiddenFileCheckBox.Location = new System.Drawing.Point(6, 68);
            this.IsHideHiddenFileCheckBox.Name = "IsHideHiddenFileCheckBox";
            this.IsHideHiddenFileCheckBox.Size = new System.Drawing.Size(142, 16);
            this.IsHideHiddenFileCheckBox.TabIndex = 0;
            this.IsHideHiddenFileCheckBox.Text = "隠しファイルは表示しない";
            this.IsHideHiddenFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.HistoryViewItemMax);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.IsAddItemToHistoryWhenDrag);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.historyview2ValidExtensionsString);
            this.tabPage4.Controls.Add(this.historyview1ValidExtensionsString);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(568, 248);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "履歴ビュー";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // HistoryViewItemMax
            // 
            this.HistoryViewItemMax.Location = new System.Drawing.Point(155, 157);
            this.HistoryViewItemMax.Name = "HistoryViewItemMax";
            this.HistoryViewItemMax.Size = new System.Drawing.Size(33, 19);
            this.HistoryViewItemMax.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 160);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(141, 12);
            this.label18.TabIndex = 6;
            this.label18.Text = "履歴の保持件数（最大250）";
            // 
            // IsAddItemToHistoryWhenDrag
            // 
            this.IsAddItemToHistoryWhenDrag.AutoSize = true;
            this.IsAddItemToHistoryWhenDrag.Location = new System.Drawing.Point(10, 132);
            this.IsAddItemToHistoryWhenDrag.Name = "IsAddItemToHistoryWhenDrag";
            this.IsAddItemToHistoryWhenDrag.Size = new System.Drawing.Size(422, 16);
            this.IsAddItemToHistoryWhenDrag.TabIndex = 5;
            this.IsAddItemToHistoryWhenDrag.Text = "ドラッグ＆ドロップでも履歴に追加（現在はキャンセルしても追加される制約があります）";
            this.IsAddItemToHistoryWhenDrag.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "履歴ビュー2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "履歴ビュー1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(456, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "履歴ビューへ登録する拡張子（セミコロン(;)区切りで、ドット付きで記入してください）　例：.mp3;.txt";
            // 
            // historyview2ValidExtensionsString
            // 
            this.historyview2ValidExtensionsString.Location = new System.Drawing.Point(8, 96);
            this.historyview2ValidExtensionsString.Name = "historyview2ValidExtensionsString";
            this.historyview2ValidExtensionsString.Size = new System.Drawing.Size(551, 19);
            this.historyview2ValidExtensionsString.TabIndex = 1;
            // 
            // historyview1ValidExtensionsString
            // 
            this.historyview1ValidExtensionsString.Location = new System.Drawing.Point(8, 52);
            this.historyview1ValidExtensionsString.Name = "historyview1ValidExtensionsString";
            this.historyview1ValidExtensionsString.Size = new System.Drawing.Size(551, 19);
            this.historyview1ValidExtensionsString.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.colorInactiveViewTitle);
            this.tabPage5.Controls.Add(this.colorActiveViewTitle);
            this.tabPage5.Controls.Add(this.colorFocusedWithoutSelectedListViewItem);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(568, 248);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "色";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.label10);
            this.tabPage6.Controls.Add(this.label9);
            this.tabPage6.Controls.Add(this.label8);
            this.tabPage6.Controls.Add(this.label7);
            this.tabPage6.Controls.Add(this.externalToolAssignControl5);
            this.tabPage6.Controls.Add(this.externalToolAssignControl4);
            this.tabPage6.Controls.Add(this.externalToolAssignControl3);
            this.tabPage6.Controls.Add(this.externalToolAssignControl2);
            this.tabPage6.Controls.Add(this.externalToolAssignControl1);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(568, 248);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "外部ツール";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(53, 207);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(351, 12);
            this.label12.TabIndex = 10;
            this.label12.Text = "%%%SELECTED_FILE%%% 現在選択中のアイテム（複数選択には非対応）";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(53, 193);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(275, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "%%%CURRENT_PATH%%%　現在開いているフォルダのパス";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 177);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(169, 12);
            this.label10.TabIndex = 8;
            this.label10.Text = "オプションに使用できる特殊文字列";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(452, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "オプション";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(205, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "外部ツールのパス";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(51, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "タイトル";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.IsUseExeIconCheckBox);
            this.tabPage8.Controls.Add(this.groupBox1);
            this.tabPage8.Controls.Add(this.label15);
            this.tabPage8.Controls.Add(this.CustomToolbarAddButton);
            this.tabPage8.Controls.Add(this.iconSelectDialogButton);
            this.tabPage8.Controls.Add(this.iconFileTextBox);
            this.tabPage8.Controls.Add(this.label14);
            this.tabPage8.Controls.Add(this.label13);
            this.tabPage8.Controls.Add(this.actionListComboBox);
            this.tabPage8.Controls.Add(this.customToolbarList);
            this.tabPage8.Location = new System.Drawing.Point(4, 21);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(568, 248);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "ツールバー";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // IsUseExeIconCheckBox
            // 
            this.IsUseExeIconCheckBox.AutoSize = true;
            this.IsUseExeIconCheckBox.Location = new System.Drawing.Point(285, 121);
            this.IsUseExeIconCheckBox.Name = "IsUseExeIconCheckBox";
            this.IsUseExeIconCheckBox.Size = new System.Drawing.Size(160, 16);
            this.IsUseExeIconCheckBox.TabIndex = 9;
            this.IsUseExeIconCheckBox.Text = "実行ファイルのアイコンを使用";
            this.IsUseExeIconCheckBox.UseVisualStyleBackColor = true;
            this.IsUseExeIconCheckBox.CheckedChanged += new System.EventHandler(this.isUseExeIconCheckBox_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.downCustomToolbarItemButton);
            this.groupBox1.Controls.Add(this.upCustomToolbarItemButton);
            this.groupBox1.Controls.Add(this.deleteCustomToolbarItem);
            this.groupBox1.Location = new System.Drawing.Point(285, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 53);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "選択アイテムに対して";
            // 
            // downCustomToolbarItemButton
            // 
            this.downCustomToolbarItemButton.Location = new System.Drawing.Point(76, 18);
            this.downCustomToolbarItemButton.Name = "downCustomToolbarItemButton";
            this.downCustomToolbarItemButton.Size = new System.Drawing.Size(49, 23);
            this.downCustomToolbarItemButton.TabIndex = 2;
            this.downCustomToolbarItemButton.Text = "下へ";
            this.downCustomToolbarItemButton.UseVisualStyleBackColor = true;
            this.downCustomToolbarItemButton.Click += new System.EventHandler(this.downCustomToolbarItemButton_Click);
            // 
            // upCustomToolbarItemButton
            // 
            this.upCustomToolbarItemButton.Location = new System.Drawing.Point(21, 18);
            this.upCustomToolbarItemButton.Name = "upCustomToolbarItemButton";
            this.upCustomToolbarItemButton.Size = new System.Drawing.Size(49, 23);
            this.upCustomToolbarItemButton.TabIndex = 1;
            this.upCustomToolbarItemButton.Text = "上へ";
            this.upCustomToolbarItemButton.UseVisualStyleBackColor = true;
            this.upCustomToolbarItemButton.Click += new System.EventHandler(this.upCustomToolbarItemButton_Click);
            // 
            // deleteCustomToolbarItem
            // 
            this.deleteCustomToolbarItem.Location = new System.Drawing.Point(189, 18);
            this.deleteCustomToolbarItem.Name = "deleteCustomToolbarItem";
            this.deleteCustomToolbarItem.Size = new System.Drawing.Size(61, 23);
            this.deleteCustomToolbarItem.TabIndex = 0;
            this.deleteCustomToolbarItem.Text = "削除";
            this.deleteCustomToolbarItem.UseVisualStyleBackColor = true;
            this.deleteCustomToolbarItem.Click += new System.EventHandler(this.deleteCustomToolbarItem_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(283, 105);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(280, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "※ここで指定する.icoファイルはiconsフォルダにおいてください";
            // 
            // CustomToolbarAddButton
            // 
            this.CustomToolbarAddButton.Location = new System.Drawing.Point(474, 159);
            this.CustomToolbarAddButton.Name = "CustomToolbarAddButton";
            this.CustomToolbarAddButton.Size = new System.Drawing.Size(75, 23);
            this.CustomToolbarAddButton.TabIndex = 6;
            this.CustomToolbarAddButton.Text = "追加";
            this.CustomToolbarAddButton.UseVisualStyleBackColor = true;
            this.CustomToolbarAddButton.Click += new System.EventHandler(this.CustomToolbarAddButton_Click);
            // 
            // iconSelectDialogButton
            // 
            this.iconSelectDialogButton.Location = new System.Drawing.Point(505, 79);
            this.iconSelectDialogButton.Name = "iconSelectDialogButton";
            this.iconSelectDialogButton.Size = new System.Drawing.Size(44, 23);
            this.iconSelectDialogButton.TabIndex = 5;
            this.iconSelectDialogButton.Text = "参照";
            this.iconSelectDialogButton.UseVisualStyleBackColor = true;
            this.iconSelectDialogButton.Click += new System.EventHandler(this.iconSelectDialogButton_Click);
            // 
            // iconFileTextBox
            // 
            this.iconFileTextBox.Location = new System.Drawing.Point(285, 81);
            this.iconFileTextBox.Name = "iconFileTextBox";
            this.iconFileTextBox.Size = new System.Drawing.Size(214, 19);
            this.iconFileTextBox.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(267, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "アイコンファイル";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(267, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(140, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "ボタンを押したときのアクション";
            // 
            // actionListComboBox
            // 
            this.actionListComboBox.FormattingEnabled = true;
            this.actionListComboBox.Location = new System.Drawing.Point(285, 34);
            this.actionListComboBox.Name = "actionListComboBox";
            this.actionListComboBox.Size = new System.Drawing.Size(250, 20);
            this.actionListComboBox.TabIndex = 1;
            this.actionListComboBox.SelectedIndexChanged += new System.EventHandler(this.actionListComboBox_SelectedIndexChanged);
            // 
            // customToolbarList
            // 
            this.customToolbarList.FullRowSelect = true;
            this.customToolbarList.HideSelection = false;
            this.customToolbarList.Location = new System.Drawing.Point(8, 6);
            this.customToolbarList.MultiSelect = false;
            this.customToolbarList.Name = "customToolbarList";
            this.customToolbarList.Size = new System.Drawing.Size(257, 235);
            this.customToolbarList.TabIndex = 0;
            this.customToolbarList.UseCompatibleStateImageBehavior = false;
            this.customToolbarList.View = System.Windows.Forms.View.List;
            this.customToolbarList.SelectedIndexChanged += new System.EventHandler(this.customToolbarList_SelectedIndexChanged);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.label17);
            this.tabPage9.Controls.Add(this.label16);
            this.tabPage9.Controls.Add(this.ExtensionRelationCustomizeEditButton);
            this.tabPage9.Controls.Add(this.ExtensionRelationCustomizeDeleteButton);
            this.tabPage9.Controls.Add(this.ExtensionRelationCustomAddButton);
            this.tabPage9.Controls.Add(this.ExtensionRelationCustomizeListbox);
            this.tabPage9.Location = new System.Drawing.Point(4, 21);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(568, 248);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "関連付け";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Click += new System.EventHandler(this.tabPage9_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(247, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "正規表現に当てはまる場合に外部ツールで開きます";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(385, 12);
            this.label16.TabIndex = 7;
            this.label16.Text = "SCFilerではエクスプローラの関連づけとは別アプリで開きたいときに設定してください";
            // 
            // ExtensionRelationCustomizeEditButton
            // 
            this.ExtensionRelationCustomizeEditButton.Location = new System.Drawing.Point(484, 64);
            this.ExtensionRelationCustomizeEditButton.Name = "ExtensionRelationCustomizeEditButton";
            this.ExtensionRelationCustomizeEditButton.Size = new System.Drawing.Size(75, 23);
            this.ExtensionRelationCustomizeEditButton.TabIndex = 6;
            this.ExtensionRelationCustomizeEditButton.Text = "編集(&E)";
            this.ExtensionRelationCustomizeEditButton.UseVisualStyleBackColor = true;
            this.ExtensionRelationCustomizeEditButton.Click += new System.EventHandler(this.ExtensionRelationCustomizeEditButton_Click);
            // 
            // ExtensionRelationCustomizeDeleteButton
            // 
            this.ExtensionRelationCustomizeDeleteButton.Location = new System.Drawing.Point(484, 92);
            this.ExtensionRelationCustomizeDeleteButton.Name = "ExtensionRelationCustomizeDeleteButton";
            this.ExtensionRelationCustomizeDeleteButton.Size = new System.Drawing.Size(75, 23);
            this.ExtensionRelationCustomizeDeleteButton.TabIndex = 5;
            this.ExtensionRelationCustomizeDeleteButton.Text = "削除(&D)";
            this.ExtensionRelationCustomizeDeleteButton.UseVisualStyleBackColor = true;
            this.ExtensionRelationCustomizeDeleteButton.Click += new System.EventHandler(this.ExtensionRelationCustomizeDeleteButton_Click);
            // 
            // ExtensionRelationCustomAddButton
            // 
            this.ExtensionRelationCustomAddButton.Location = new System.Drawing.Point(484, 35);
            this.ExtensionRelationCustomAddButton.Name = "ExtensionRelationCustomAddButton";
            this.ExtensionRelationCustomAddButton.Size = new System.Drawing.Size(75, 23);
            this.ExtensionRelationCustomAddButton.TabIndex = 4;
            this.ExtensionRelationCustomAddButton.Text = "追加(&A)";
            this.ExtensionRelationCustomAddButton.UseVisualStyleBackColor = true;
            this.ExtensionRelationCustomAddButton.Click += new System.EventHandler(this.ExtensionRelationCustomAddButton_Click);
            // 
            // ExtensionRelationCustomizeListbox
            // 
            this.ExtensionRelationCustomizeListbox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.No,
            this.RegExpression,
            this.ExternalTool});
            this.ExtensionRelationCustomizeListbox.FullRowSelect = true;
            this.ExtensionRelationCustomizeListbox.Location = new System.Drawing.Point(8, 35);
            this.ExtensionRelationCustomizeListbox.MultiSelect = false;
            this.ExtensionRelationCustomizeListbox.Name = "ExtensionRelationCustomizeListbox";
            this.ExtensionRelationCustomizeListbox.Size = new System.Drawing.Size(470, 207);
            this.ExtensionRelationCustomizeListbox.TabIndex = 3;
            this.ExtensionRelationCustomizeListbox.UseCompatibleStateImageBehavior = false;
            this.ExtensionRelationCustomizeListbox.View = System.Windows.Forms.View.Details;
            this.ExtensionRelationCustomizeListbox.DoubleClick += new System.EventHandler(this.ExtensionRelationCustomizeListbox_DoubleClick);
            // 
            // No
            // 
            this.No.Text = "No";
            this.No.Width = 59;
            // 
            // RegExpression
            // 
            this.RegExpression.Text = "正規表現";
            this.RegExpression.Width = 311;
            // 
            // ExternalTool
            // 
            this.ExternalTool.Text = "外部ツール";
            this.ExternalTool.Width = 94;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.releaseKeyAssignForPluginButton);
            this.tabPage10.Controls.Add(this.oldKeyForPluginTextBox);
            this.tabPage10.Controls.Add(this.label20);
            this.tabPage10.Controls.Add(this.label19);
            this.tabPage10.Controls.Add(this.newKeyForPluginTextBox);
            this.tabPage10.Controls.Add(this.AssignKeyToPluginButton);
            this.tabPage10.Controls.Add(this.pluginListView);
            this.tabPage10.Location = new System.Drawing.Point(4, 21);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(568, 248);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "プラグイン";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // releaseKeyAssignForPluginButton
            // 
            this.releaseKeyAssignForPluginButton.Location = new System.Drawing.Point(440, 57);
            this.releaseKeyAssignForPluginButton.Name = "releaseKeyAssignForPluginButton";
            this.releaseKeyAssignForPluginButton.Size = new System.Drawing.Size(97, 23);
            this.releaseKeyAssignForPluginButton.TabIndex = 6;
            this.releaseKeyAssignForPluginButton.Text = "割り当て解除(&D)";
            this.releaseKeyAssignForPluginButton.UseVisualStyleBackColor = true;
            this.releaseKeyAssignForPluginButton.Click += new System.EventHandler(this.releaseKeyAssignForPluginButton_Click);
            // 
            // oldKeyForPluginTextBox
            // 
            this.oldKeyForPluginTextBox.Enabled = false;
            this.oldKeyForPluginTextBox.Location = new System.Drawing.Point(278, 32);
            this.oldKeyForPluginTextBox.Name = "oldKeyForPluginTextBox";
            this.oldKeyForPluginTextBox.Size = new System.Drawing.Size(259, 19);
            this.oldKeyForPluginTextBox.TabIndex = 5;
            this.oldKeyForPluginTextBox.TextChanged += new System.EventHandler(this.oldKeyForPluginTextBox_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(274, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(137, 12);
            this.label20.TabIndex = 4;
            this.label20.Text = "現在割り当てられているキー";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(276, 108);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(102, 12);
            this.label19.TabIndex = 3;
            this.label19.Text = "新しく割り当てるキー";
            // 
            // newKeyForPluginTextBox
            // 
            this.newKeyForPluginTextBox.Location = new System.Drawing.Point(276, 126);
            this.newKeyForPluginTextBox.Name = "newKeyForPluginTextBox";
            this.newKeyForPluginTextBox.Size = new System.Drawing.Size(261, 19);
            this.newKeyForPluginTextBox.TabIndex = 2;
            this.newKeyForPluginTextBox.TextChanged += new System.EventHandler(this.newKeyForPluginTextBox_TextChanged);
            this.newKeyForPluginTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.newKeyForPluginTextBox_KeyDown);
            this.newKeyForPluginTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.newKey_KeyPress);
            // 
            // AssignKeyToPluginButton
            // 
            this.AssignKeyToPluginButton.Location = new System.Drawing.Point(462, 151);
            this.AssignKeyToPluginButton.Name = "AssignKeyToPluginButton";
            this.AssignKeyToPluginButton.Size = new System.Drawing.Size(75, 23);
            this.AssignKeyToPluginButton.TabIndex = 1;
            this.AssignKeyToPluginButton.Text = "割り当て(&A)";
            this.AssignKeyToPluginButton.UseVisualStyleBackColor = true;
            this.AssignKeyToPluginButton.Click += new System.EventHandler(this.AssignKeyToPluginButton_Click);
            // 
            // pluginListView
            // 
            this.pluginListView.FullRowSelect = true;
            this.pluginListView.Location = new System.Drawing.Point(9, 7);
            this.pluginListView.MultiSelect = false;
            this.pluginListView.Name = "pluginListView";
            this.pluginListView.Size = new System.Drawing.Size(249, 235);
            this.pluginListView.TabIndex = 0;
            this.pluginListView.UseCompatibleStateImageBehavior = false;
            this.pluginListView.View = System.Windows.Forms.View.List;
            this.pluginListView.SelectedIndexChanged += new System.EventHandler(this.pluginListView_SelectedIndexChanged);
            this.pluginListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pluginListView_KeyDown);
            // 
            // cancel_button
            // 
            this.cancel_button.Location = new System.Drawing.Point(407, 279);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 1;
            this.cancel_button.Text = "Cancel(&C)";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point(488, 279);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 2;
            this.ok_button.Text = "OK(&O)";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.okButton_Click);
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            // 
            // colorInactiveViewTitle
            // 
            this.colorInactiveViewTitle.Location = new System.Drawing.Point(8, 37);
            this.colorInactiveViewTitle.Name = "colorInactiveViewTitle";
            this.colorInactiveViewTitle.Size = new System.Drawing.Size(293, 27);
            this.colorInactiveViewTitle.TabIndex = 8;
            // 
            // colorActiveViewTitle
            // 
            this.colorActiveViewTitle.Location = new System.Drawing.Point(8, 6);
            this.colorActiveViewTitle.Name = "colorActiveViewTitle";
            this.colorActiveViewTitle.Size = new System.Drawing.Size(293, 27);
            this.colorActiveViewTitle.TabIndex = 7;
            // 
            // colorFocusedWithoutSelectedListViewItem
            // 
            this.colorFocusedWithoutSelectedListViewItem.Location = new System.Drawing.Point(8, 68);
            this.colorFocusedWithoutSelectedListViewItem.Name = "colorFocusedWithoutSelectedListViewItem";
            this.colorFocusedWithoutSelectedListViewItem.Size = new System.Drawing.Size(293, 27);
            this.colorFocusedWithoutSelectedListViewItem.TabIndex = 6;
            // 
            // externalToolAssignControl5
            // 
            this.externalToolAssignControl5.Location = new System.Drawing.Point(8, 141);
            this.externalToolAssignControl5.Name = "externalToolAssignControl5";
            this.externalToolAssignControl5.Size = new System.Drawing.Size(548, 29);
            this.externalToolAssignControl5.TabIndex = 7;
            // 
            // externalToolAssignControl4
            // 
            this.externalToolAssignControl4.Location = new System.Drawing.Point(8, 112);
            this.externalToolAssignControl4.Name = "externalToolAssignControl4";
            this.externalToolAssignControl4.Size = new System.Drawing.Size(548, 29);
            this.externalToolAssignControl4.TabIndex = 6;
            // 
            // externalToolAssignControl3
            // 
            this.externalToolAssignControl3.Location = new System.Drawing.Point(8, 83);
            this.externalToolAssignControl3.Name = "externalToolAssignControl3";
            this.externalToolAssignControl3.Size = new System.Drawing.Size(548, 29);
            this.externalToolAssignControl3.TabIndex = 5;
            // 
            // externalToolAssignControl2
            // 
            this.externalToolAssignControl2.Location = new System.Drawing.Point(8, 54);
            this.externalToolAssignControl2.Name = "externalToolAssignControl2";
            this.externalToolAssignControl2.Size = new System.Drawing.Size(548, 29);
            this.externalToolAssignControl2.TabIndex = 4;
            // 
            // externalToolAssignControl1
            // 
            this.externalToolAssignControl1.Location = new System.Drawing.Point(8, 25);
            this.externalToolAssignControl1.Name = "externalToolAssignControl1";
            this.externalToolAssignControl1.Size = new System.Drawing.Size(548, 29);
            this.externalToolAssignControl1.TabIndex = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(420, 162);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(143, 12);
            this.label21.TabIndex = 9;
            this.label21.Text = "サムネイルの大きさ(80～300)";
            // 
            // ThumbnailWidthTextbox
            // 
            this.ThumbnailWidthTextbox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ThumbnailWidthTextbox.Location = new System.Drawing.Point(429, 177);
            this.ThumbnailWidthTextbox.Name = "ThumbnailWidthTextbox";
            this.ThumbnailWidthTextbox.Size = new System.Drawing.Size(49, 19);
            this.ThumbnailWidthTextbox.TabIndex = 10;
            // 
            // ThumbnailHeightTextbox
            // 
            this.ThumbnailHeightTextbox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ThumbnailHeightTextbox.Location = new System.Drawing.Point(507, 177);
            this.ThumbnailHeightTextbox.Name = "ThumbnailHeightTextbox";
            this.ThumbnailHeightTextbox.Size = new System.Drawing.Size(49, 19);
            this.ThumbnailHeightTextbox.TabIndex = 11;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(485, 181);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 12;
            this.label22.Text = "×";
            // 
            // OptionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 314);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.tabControl1);
            this.Name = "OptionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OptionDialog";
            this.Load += new System.EventHandler(this.OptionDialog_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button cancel_button;
		private System.Windows.Forms.Button ok_button;
		private System.Windows.Forms.ListView actionList;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox newKey;
		private System.Windows.Forms.TextBox oldKey;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button assignButton;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox historyview2ValidExtensionsString;
		private System.Windows.Forms.TextBox historyview1ValidExtensionsString;
		private System.Windows.Forms.CheckBox changeDriveByNumkeyCheckbox;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.ComboBox actionTypeComboBox;
		private SCFiler2.ColorAssignControl colorFocusedWithoutSelectedListViewItem;
		private SCFiler2.ColorAssignControl colorInactiveViewTitle;
		private SCFiler2.ColorAssignControl colorActiveViewTitle;
		private System.Windows.Forms.CheckBox isIgnoreFloppyCheckCheckBox;
		private System.Windows.Forms.CheckBox isLoadMigemoWhenAppStartCheckBox;
		private System.Windows.Forms.CheckBox isMinimizeWhenAppStartCheckBox;
		private System.Windows.Forms.TabPage tabPage6;
		private SCFiler2.ExternalToolAssignControl externalToolAssignControl1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private SCFiler2.ExternalToolAssignControl externalToolAssignControl5;
        private SCFiler2.ExternalToolAssignControl externalToolAssignControl4;
        private SCFiler2.ExternalToolAssignControl externalToolAssignControl3;
        private SCFiler2.ExternalToolAssignControl externalToolAssignControl2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.CheckBox IsHideSystemFileCheckbox;
        private System.Windows.Forms.CheckBox IsHideHiddenFileCheckBox;
		private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.ListView customToolbarList;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox actionListComboBox;
        private System.Windows.Forms.TextBox iconFileTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button iconSelectDialogButton;
        private System.Windows.Forms.Button CustomToolbarAddButton;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button deleteCustomToolbarItem;
        private System.Windows.Forms.Button downCustomToolbarItemButton;
        private System.Windows.Forms.Button upCustomToolbarItemButton;
        private System.Windows.Forms.CheckBox IsUseExeIconCheckBox;
        private System.Windows.Forms.Button releaseKeyAssignButton;
		private System.Windows.Forms.CheckBox isUseShellContextMenuCheckbox;
		private System.Windows.Forms.CheckBox IsAddItemToHistoryWhenDrag;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox excludeExtension;
        private System.Windows.Forms.CheckBox isAllowOperationWhileCopyMoveDelCheckBox;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.ListView ExtensionRelationCustomizeListbox;
        private System.Windows.Forms.ColumnHeader No;
        private System.Windows.Forms.ColumnHeader RegExpression;
        private System.Windows.Forms.ColumnHeader ExternalTool;
        private System.Windows.Forms.Button ExtensionRelationCustomAddButton;
        private System.Windows.Forms.Button ExtensionRelationCustomizeDeleteButton;
        private System.Windows.Forms.Button ExtensionRelationCustomizeEditButton;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox IsHideDriveToolbarCheckbox;
        private System.Windows.Forms.CheckBox IsHideHistoryViewCheckbox;
        private System.Windows.Forms.TextBox HistoryViewItemMax;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.ListView pluginListView;
        private System.Windows.Forms.TextBox newKeyForPluginTextBox;
        private System.Windows.Forms.Button AssignKeyToPluginButton;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox oldKeyForPluginTextBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button releaseKeyAssignForPluginButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton FileIconNotDisplayRadioButton;
        private System.Windows.Forms.RadioButton FileIconAllDisplayRadioButton;
        private System.Windows.Forms.RadioButton FileIconOnlyExeDisplayRadioButton;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox ThumbnailHeightTextbox;
        private System.Windows.Forms.TextBox ThumbnailWidthTextbox;
        private System.Windows.Forms.Label label22;
    }
}
