namespace SCFiler2
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.検索SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.インクリメンタルサーチIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.migemoサーチMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.全てを選択AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.終了XToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前の変更RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ゴミ箱に移動RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.反対のビューにコピーCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反対のビューに移動MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.クリップボードへコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.クリップボードへ切り取りToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.クリップボードのクリアToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.フォルダDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規作成NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.エクスプローラで開くOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.ジャンプフォルダに追加AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ジャンプフォルダを開くJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.反対のビューと同じパスにSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.特殊フォルダへ移動MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myDocumentMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programFilesPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スタートアップUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デスクトップDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.インターネットキャッシュIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.現在の表示状態を一時保存TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一時保存した状態を復元RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusbarArea1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusbarJobInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressbar = new System.Windows.Forms.ToolStripProgressBar();
            this.Level1_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.Level2_Main_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.Level3_Listview_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.messageHistoryTextbox = new System.Windows.Forms.TextBox();
            this.Level3_History1_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.Level3_History2_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.driveToolbar = new System.Windows.Forms.ToolStrip();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.leftFileView = new SCFiler2.FileView();
            this.rightFileView = new SCFiler2.FileView();
            this.folderHistory = new SCFiler2.HistoryView();
            this.fileHistory1 = new SCFiler2.HistoryView();
            this.clipboardView = new SCFiler2.ClipboardView();
            this.fileHistory2 = new SCFiler2.HistoryView();
            this.絞り込みNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.Level1_SplitContainer.Panel1.SuspendLayout();
            this.Level1_SplitContainer.Panel2.SuspendLayout();
            this.Level1_SplitContainer.SuspendLayout();
            this.Level2_Main_SplitContainer.Panel1.SuspendLayout();
            this.Level2_Main_SplitContainer.Panel2.SuspendLayout();
            this.Level2_Main_SplitContainer.SuspendLayout();
            this.Level3_Listview_SplitContainer.Panel1.SuspendLayout();
            this.Level3_Listview_SplitContainer.Panel2.SuspendLayout();
            this.Level3_Listview_SplitContainer.SuspendLayout();
            this.Level3_History1_SplitContainer.Panel1.SuspendLayout();
            this.Level3_History1_SplitContainer.Panel2.SuspendLayout();
            this.Level3_History1_SplitContainer.SuspendLayout();
            this.Level3_History2_SplitContainer.Panel1.SuspendLayout();
            this.Level3_History2_SplitContainer.Panel2.SuspendLayout();
            this.Level3_History2_SplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.フォルダDToolStripMenuItem,
            this.ツールTToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(527, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.検索SToolStripMenuItem,
            this.インクリメンタルサーチIToolStripMenuItem,
            this.migemoサーチMToolStripMenuItem,
            this.絞り込みNToolStripMenuItem,
            this.toolStripMenuItem2,
            this.全てを選択AToolStripMenuItem,
            this.toolStripMenuItem6,
            this.終了XToolStripMenuItem1});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 検索SToolStripMenuItem
            // 
            this.検索SToolStripMenuItem.Name = "検索SToolStripMenuItem";
            this.検索SToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.検索SToolStripMenuItem.Text = "検索(&S)";
            this.検索SToolStripMenuItem.Click += new System.EventHandler(this.検索SToolStripMenuItem_Click);
            // 
            // インクリメンタルサーチIToolStripMenuItem
            // 
            this.インクリメンタルサーチIToolStripMenuItem.Name = "インクリメンタルサーチIToolStripMenuItem";
            this.インクリメンタルサーチIToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.インクリメンタルサーチIToolStripMenuItem.Text = "インクリメンタルサーチ(&I)";
            this.インクリメンタルサーチIToolStripMenuItem.Click += new System.EventHandler(this.インクリメンタルサーチIToolStripMenuItem_Click);
            // 
            // migemoサーチMToolStripMenuItem
            // 
            this.migemoサーチMToolStripMenuItem.Name = "migemoサーチMToolStripMenuItem";
            this.migemoサーチMToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.migemoサーチMToolStripMenuItem.Text = "Migemoサーチ(&M)";
            this.migemoサーチMToolStripMenuItem.Click += new System.EventHandler(this.migemoサーチMToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(175, 6);
            // 
            // 全てを選択AToolStripMenuItem
            // 
            this.全てを選択AToolStripMenuItem.Name = "全てを選択AToolStripMenuItem";
            this.全てを選択AToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.全てを選択AToolStripMenuItem.Text = "全てを選択(&A)";
            this.全てを選択AToolStripMenuItem.Click += new System.EventHandler(this.全てを選択AToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(175, 6);
            // 
            // 終了XToolStripMenuItem1
            // 
            this.終了XToolStripMenuItem1.Name = "終了XToolStripMenuItem1";
            this.終了XToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.終了XToolStripMenuItem1.Text = "終了(&X)";
            this.終了XToolStripMenuItem1.Click += new System.EventHandler(this.終了XToolStripMenuItem1_Click);
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.名前の変更RToolStripMenuItem,
            this.ゴミ箱に移動RToolStripMenuItem,
            this.削除ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.反対のビューにコピーCToolStripMenuItem,
            this.反対のビューに移動MToolStripMenuItem,
            this.toolStripMenuItem1,
            this.クリップボードへコピーToolStripMenuItem,
            this.クリップボードへ切り取りToolStripMenuItem,
            this.貼り付けToolStripMenuItem,
            this.クリップボードのクリアToolStripMenuItem});
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.編集EToolStripMenuItem.Text = "編集(&E)";
            // 
            // 名前の変更RToolStripMenuItem
            // 
            this.名前の変更RToolStripMenuItem.Name = "名前の変更RToolStripMenuItem";
            this.名前の変更RToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.名前の変更RToolStripMenuItem.Text = "名前の変更(&R)";
            this.名前の変更RToolStripMenuItem.Click += new System.EventHandler(this.名前の変更RToolStripMenuItem_Click);
            // 
            // ゴミ箱に移動RToolStripMenuItem
            // 
            this.ゴミ箱に移動RToolStripMenuItem.Name = "ゴミ箱に移動RToolStripMenuItem";
            this.ゴミ箱に移動RToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.ゴミ箱に移動RToolStripMenuItem.Text = "ゴミ箱に移動(&G)";
            this.ゴミ箱に移動RToolStripMenuItem.Click += new System.EventHandler(this.ゴミ箱に移動RToolStripMenuItem_Click);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.削除ToolStripMenuItem.Text = "削除(&D)";
            this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(202, 6);
            // 
            // 反対のビューにコピーCToolStripMenuItem
            // 
            this.反対のビューにコピーCToolStripMenuItem.Name = "反対のビューにコピーCToolStripMenuItem";
            this.反対のビューにコピーCToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.反対のビューにコピーCToolStripMenuItem.Text = "反対のビューにコピー(&C)";
            this.反対のビューにコピーCToolStripMenuItem.Click += new System.EventHandler(this.反対のビューにコピーCToolStripMenuItem_Click);
            // 
            // 反対のビューに移動MToolStripMenuItem
            // 
            this.反対のビューに移動MToolStripMenuItem.Name = "反対のビューに移動MToolStripMenuItem";
            this.反対のビューに移動MToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.反対のビューに移動MToolStripMenuItem.Text = "反対のビューに移動(&M)";
            this.反対のビューに移動MToolStripMenuItem.Click += new System.EventHandler(this.反対のビューに移動MToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(202, 6);
            // 
            // クリップボードへコピーToolStripMenuItem
            // 
            this.クリップボードへコピーToolStripMenuItem.Name = "クリップボードへコピーToolStripMenuItem";
            this.クリップボードへコピーToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.クリップボードへコピーToolStripMenuItem.Text = "クリップボードへコピー(&B)";
            this.クリップボードへコピーToolStripMenuItem.Click += new System.EventHandler(this.クリップボードへコピーToolStripMenuItem_Click);
            // 
            // クリップボードへ切り取りToolStripMenuItem
            // 
            this.クリップボードへ切り取りToolStripMenuItem.Name = "クリップボードへ切り取りToolStripMenuItem";
            this.クリップボードへ切り取りToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.クリップボードへ切り取りToolStripMenuItem.Text = "クリップボードへ切り取り(&T)";
            this.クリップボードへ切り取りToolStripMenuItem.Click += new System.EventHandler(this.クリップボードへ切り取りToolStripMenuItem_Click);
            // 
            // 貼り付けToolStripMenuItem
            // 
            this.貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            this.貼り付けToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.貼り付けToolStripMenuItem.Text = "クリップボードから貼り付け(&P)";
            this.貼り付けToolStripMenuItem.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // クリップボードのクリアToolStripMenuItem
            // 
            this.クリップボードのクリアToolStripMenuItem.Name = "クリップボードのクリアToolStripMenuItem";
            this.クリップボードのクリアToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.クリップボードのクリアToolStripMenuItem.Text = "クリップボードのクリア(&Z)";
            this.クリップボードのクリアToolStripMenuItem.Click += new System.EventHandler(this.クリップボードのクリアToolStripMenuItem_Click);
            // 
            // フォルダDToolStripMenuItem
            // 
            this.フォルダDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成NToolStripMenuItem,
            this.エクスプローラで開くOToolStripMenuItem,
            this.toolStripMenuItem5,
            this.ジャンプフォルダに追加AToolStripMenuItem,
            this.ジャンプフォルダを開くJToolStripMenuItem,
            this.toolStripMenuItem4,
            this.反対のビューと同じパスにSToolStripMenuItem,
            this.特殊フォルダへ移動MToolStripMenuItem,
            this.toolStripMenuItem7,
            this.現在の表示状態を一時保存TToolStripMenuItem,
            this.一時保存した状態を復元RToolStripMenuItem});
            this.フォルダDToolStripMenuItem.Name = "フォルダDToolStripMenuItem";
            this.フォルダDToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.フォルダDToolStripMenuItem.Text = "フォルダ(&D)";
            // 
            // 新規作成NToolStripMenuItem
            // 
            this.新規作成NToolStripMenuItem.Name = "新規作成NToolStripMenuItem";
            this.新規作成NToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.新規作成NToolStripMenuItem.Text = "新規作成(&N)";
            this.新規作成NToolStripMenuItem.Click += new System.EventHandler(this.新規作成NToolStripMenuItem_Click);
            // 
            // エクスプローラで開くOToolStripMenuItem
            // 
            this.エクスプローラで開くOToolStripMenuItem.Name = "エクスプローラで開くOToolStripMenuItem";
            this.エクスプローラで開くOToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.エクスプローラで開くOToolStripMenuItem.Text = "エクスプローラで開く(&O)";
            this.エクスプローラで開くOToolStripMenuItem.Click += new System.EventHandler(this.エクスプローラで開くOToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(230, 6);
            // 
            // ジャンプフォルダに追加AToolStripMenuItem
            // 
            this.ジャンプフォルダに追加AToolStripMenuItem.Name = "ジャンプフォルダに追加AToolStripMenuItem";
            this.ジャンプフォルダに追加AToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.ジャンプフォルダに追加AToolStripMenuItem.Text = "ジャンプフォルダに追加(&A)";
            this.ジャンプフォルダに追加AToolStripMenuItem.Click += new System.EventHandler(this.ジャンプフォルダに追加AToolStripMenuItem_Click);
            // 
            // ジャンプフォルダを開くJToolStripMenuItem
            // 
            this.ジャンプフォルダを開くJToolStripMenuItem.Name = "ジャンプフォルダを開くJToolStripMenuItem";
            this.ジャンプフォルダを開くJToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.ジャンプフォルダを開くJToolStripMenuItem.Text = "ジャンプフォルダを開く(&J)";
            this.ジャンプフォルダを開くJToolStripMenuItem.Click += new System.EventHandler(this.ジャンプフォルダを開くJToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(230, 6);
            // 
            // 反対のビューと同じパスにSToolStripMenuItem
            // 
            this.反対のビューと同じパスにSToolStripMenuItem.Name = "反対のビューと同じパスにSToolStripMenuItem";
            this.反対のビューと同じパスにSToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.反対のビューと同じパスにSToolStripMenuItem.Text = "反対のビューと同じパスに(&S)";
            this.反対のビューと同じパスにSToolStripMenuItem.Click += new System.EventHandler(this.反対のビューと同じパスにSToolStripMenuItem_Click);
            // 
            // 特殊フォルダへ移動MToolStripMenuItem
            // 
            this.特殊フォルダへ移動MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myDocumentMToolStripMenuItem,
            this.sendToSToolStripMenuItem,
            this.programFilesPToolStripMenuItem,
            this.スタートアップUToolStripMenuItem,
            this.デスクトップDToolStripMenuItem,
            this.インターネットキャッシュIToolStripMenuItem});
            this.特殊フォルダへ移動MToolStripMenuItem.Name = "特殊フォルダへ移動MToolStripMenuItem";
            this.特殊フォルダへ移動MToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.特殊フォルダへ移動MToolStripMenuItem.Text = "特殊フォルダへ移動(&M)";
            // 
            // myDocumentMToolStripMenuItem
            // 
            this.myDocumentMToolStripMenuItem.Name = "myDocumentMToolStripMenuItem";
            this.myDocumentMToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.myDocumentMToolStripMenuItem.Text = "My Document(&M)";
            this.myDocumentMToolStripMenuItem.Click += new System.EventHandler(this.myDocumentMToolStripMenuItem_Click);
            // 
            // sendToSToolStripMenuItem
            // 
            this.sendToSToolStripMenuItem.Name = "sendToSToolStripMenuItem";
            this.sendToSToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.sendToSToolStripMenuItem.Text = "Send To(&S)";
            this.sendToSToolStripMenuItem.Click += new System.EventHandler(this.sendToSToolStripMenuItem_Click);
            // 
            // programFilesPToolStripMenuItem
            // 
            this.programFilesPToolStripMenuItem.Name = "programFilesPToolStripMenuItem";
            this.programFilesPToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.programFilesPToolStripMenuItem.Text = "Program Files(&P)";
            this.programFilesPToolStripMenuItem.Click += new System.EventHandler(this.programFilesPToolStripMenuItem_Click);
            // 
            // スタートアップUToolStripMenuItem
            // 
            this.スタートアップUToolStripMenuItem.Name = "スタートアップUToolStripMenuItem";
            this.スタートアップUToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.スタートアップUToolStripMenuItem.Text = "スタートアップ(&U)";
            this.スタートアップUToolStripMenuItem.Click += new System.EventHandler(this.スタートアップUToolStripMenuItem_Click);
            // 
            // デスクトップDToolStripMenuItem
            // 
            this.デスクトップDToolStripMenuItem.Name = "デスクトップDToolStripMenuItem";
            this.デスクトップDToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.デスクトップDToolStripMenuItem.Text = "デスクトップ(&D)";
            this.デスクトップDToolStripMenuItem.Click += new System.EventHandler(this.デスクトップDToolStripMenuItem_Click);
            // 
            // インターネットキャッシュIToolStripMenuItem
            // 
            this.インターネットキャッシュIToolStripMenuItem.Name = "インターネットキャッシュIToolStripMenuItem";
            this.インターネットキャッシュIToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.インターネットキャッシュIToolStripMenuItem.Text = "インターネットキャッシュ(&I)";
            this.インターネットキャッシュIToolStripMenuItem.Click += new System.EventHandler(this.インターネットキャッシュIToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(230, 6);
            // 
            // 現在の表示状態を一時保存TToolStripMenuItem
            // 
            this.現在の表示状態を一時保存TToolStripMenuItem.Name = "現在の表示状態を一時保存TToolStripMenuItem";
            this.現在の表示状態を一時保存TToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.現在の表示状態を一時保存TToolStripMenuItem.Text = "現在の表示状態を一時保存(&T)";
            this.現在の表示状態を一時保存TToolStripMenuItem.Click += new System.EventHandler(this.現在の表示状態を一時保存TToolStripMenuItem_Click);
            // 
            // 一時保存した状態を復元RToolStripMenuItem
            // 
            this.一時保存した状態を復元RToolStripMenuItem.Name = "一時保存した状態を復元RToolStripMenuItem";
            this.一時保存した状態を復元RToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.一時保存した状態を復元RToolStripMenuItem.Text = "一時保存した表示状態を復元(&R)";
            this.一時保存した状態を復元RToolStripMenuItem.Click += new System.EventHandler(this.一時保存した状態を復元RToolStripMenuItem_Click);
            // 
            // ツールTToolStripMenuItem
            // 
            this.ツールTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定OToolStripMenuItem,
            this.バージョン情報VToolStripMenuItem});
            this.ツールTToolStripMenuItem.Name = "ツールTToolStripMenuItem";
            this.ツールTToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.ツールTToolStripMenuItem.Text = "ツール(&T)";
            // 
            // 設定OToolStripMenuItem
            // 
            this.設定OToolStripMenuItem.Name = "設定OToolStripMenuItem";
            this.設定OToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.設定OToolStripMenuItem.Text = "設定(&O)";
            this.設定OToolStripMenuItem.Click += new System.EventHandler(this.設定OToolStripMenuItem_Click);
            // 
            // バージョン情報VToolStripMenuItem
            // 
            this.バージョン情報VToolStripMenuItem.Name = "バージョン情報VToolStripMenuItem";
            this.バージョン情報VToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.バージョン情報VToolStripMenuItem.Text = "バージョン情報(&V)";
            this.バージョン情報VToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報VToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(527, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.SizeChanged += new System.EventHandler(this.tool_strip_SizeChanged);
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusbarArea1,
            this.statusbarJobInfo,
            this.progressbar});
            this.statusStrip.Location = new System.Drawing.Point(0, 346);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(527, 23);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusbarArea1
            // 
            this.statusbarArea1.Name = "statusbarArea1";
            this.statusbarArea1.Size = new System.Drawing.Size(385, 18);
            this.statusbarArea1.Spring = true;
            this.statusbarArea1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusbarJobInfo
            // 
            this.statusbarJobInfo.AutoSize = false;
            this.statusbarJobInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusbarJobInfo.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.statusbarJobInfo.Name = "statusbarJobInfo";
            this.statusbarJobInfo.Size = new System.Drawing.Size(65, 18);
            this.statusbarJobInfo.Text = " ";
            this.statusbarJobInfo.Click += new System.EventHandler(this.statusbarJobInfo_Click);
            // 
            // progressbar
            // 
            this.progressbar.AutoSize = false;
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(60, 17);
            // 
            // Level1_SplitContainer
            // 
            this.Level1_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Level1_SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Level1_SplitContainer.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Level1_SplitContainer.Location = new System.Drawing.Point(0, 74);
            this.Level1_SplitContainer.Name = "Level1_SplitContainer";
            // 
            // Level1_SplitContainer.Panel1
            // 
            this.Level1_SplitContainer.Panel1.Controls.Add(this.Level2_Main_SplitContainer);
            // 
            // Level1_SplitContainer.Panel2
            // 
            this.Level1_SplitContainer.Panel2.Controls.Add(this.Level3_History1_SplitContainer);
            this.Level1_SplitContainer.Size = new System.Drawing.Size(527, 272);
            this.Level1_SplitContainer.SplitterDistance = 419;
            this.Level1_SplitContainer.TabIndex = 3;
            this.Level1_SplitContainer.TabStop = false;
            // 
            // Level2_Main_SplitContainer
            // 
            this.Level2_Main_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Level2_Main_SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Level2_Main_SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.Level2_Main_SplitContainer.Name = "Level2_Main_SplitContainer";
            this.Level2_Main_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Level2_Main_SplitContainer.Panel1
            // 
            this.Level2_Main_SplitContainer.Panel1.Controls.Add(this.Level3_Listview_SplitContainer);
            // 
            // Level2_Main_SplitContainer.Panel2
            // 
            this.Level2_Main_SplitContainer.Panel2.Controls.Add(this.messageHistoryTextbox);
            this.Level2_Main_SplitContainer.Size = new System.Drawing.Size(419, 272);
            this.Level2_Main_SplitContainer.SplitterDistance = 212;
            this.Level2_Main_SplitContainer.TabIndex = 0;
            this.Level2_Main_SplitContainer.TabStop = false;
            // 
            // Level3_Listview_SplitContainer
            // 
            this.Level3_Listview_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Level3_Listview_SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.Level3_Listview_SplitContainer.Name = "Level3_Listview_SplitContainer";
            // 
            // Level3_Listview_SplitContainer.Panel1
            // 
            this.Level3_Listview_SplitContainer.Panel1.Controls.Add(this.leftFileView);
            // 
            // Level3_Listview_SplitContainer.Panel2
            // 
            this.Level3_Listview_SplitContainer.Panel2.Controls.Add(this.rightFileView);
            this.Level3_Listview_SplitContainer.Size = new System.Drawing.Size(419, 212);
            this.Level3_Listview_SplitContainer.SplitterDistance = 197;
            this.Level3_Listview_SplitContainer.TabIndex = 0;
            this.Level3_Listview_SplitContainer.TabStop = false;
            // 
            // messageHistoryTextbox
            // 
            this.messageHistoryTextbox.BackColor = System.Drawing.SystemColors.Window;
            this.messageHistoryTextbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageHistoryTextbox.Location = new System.Drawing.Point(0, 0);
            this.messageHistoryTextbox.Multiline = true;
            this.messageHistoryTextbox.Name = "messageHistoryTextbox";
            this.messageHistoryTextbox.ReadOnly = true;
            this.messageHistoryTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.messageHistoryTextbox.Size = new System.Drawing.Size(419, 56);
            this.messageHistoryTextbox.TabIndex = 0;
            this.messageHistoryTextbox.TabStop = false;
            // 
            // Level3_History1_SplitContainer
            // 
            this.Level3_History1_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Level3_History1_SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.Level3_History1_SplitContainer.Name = "Level3_History1_SplitContainer";
            this.Level3_History1_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Level3_History1_SplitContainer.Panel1
            // 
            this.Level3_History1_SplitContainer.Panel1.Controls.Add(this.folderHistory);
            // 
            // Level3_History1_SplitContainer.Panel2
            // 
            this.Level3_History1_SplitContainer.Panel2.Controls.Add(this.Level3_History2_SplitContainer);
            this.Level3_History1_SplitContainer.Size = new System.Drawing.Size(104, 272);
            this.Level3_History1_SplitContainer.SplitterDistance = 136;
            this.Level3_History1_SplitContainer.TabIndex = 0;
            this.Level3_History1_SplitContainer.TabStop = false;
            // 
            // Level3_History2_SplitContainer
            // 
            this.Level3_History2_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Level3_History2_SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.Level3_History2_SplitContainer.Name = "Level3_History2_SplitContainer";
            this.Level3_History2_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Level3_History2_SplitContainer.Panel1
            // 
            this.Level3_History2_SplitContainer.Panel1.Controls.Add(this.fileHistory1);
            // 
            // Level3_History2_SplitContainer.Panel2
            // 
            this.Level3_History2_SplitContainer.Panel2.Controls.Add(this.clipboardView);
            this.Level3_History2_SplitContainer.Panel2.Controls.Add(this.fileHistory2);
            this.Level3_History2_SplitContainer.Size = new System.Drawing.Size(104, 132);
            this.Level3_History2_SplitContainer.SplitterDistance = 59;
            this.Level3_History2_SplitContainer.TabIndex = 0;
            this.Level3_History2_SplitContainer.TabStop = false;
            // 
            // driveToolbar
            // 
            this.driveToolbar.Location = new System.Drawing.Point(0, 49);
            this.driveToolbar.Name = "driveToolbar";
            this.driveToolbar.Size = new System.Drawing.Size(527, 25);
            this.driveToolbar.TabIndex = 4;
            this.driveToolbar.Text = "toolStrip1";
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipText = "SCFiler2";
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "SCFiler2";
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // leftFileView
            // 
            this.leftFileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftFileView.Location = new System.Drawing.Point(0, 0);
            this.leftFileView.Name = "leftFileView";
            this.leftFileView.Size = new System.Drawing.Size(197, 212);
            this.leftFileView.TabIndex = 0;
            this.leftFileView.ViewMode = SCFiler2.ViewInterface.ViewMode.Normal;
            // 
            // rightFileView
            // 
            this.rightFileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightFileView.Location = new System.Drawing.Point(0, 0);
            this.rightFileView.Name = "rightFileView";
            this.rightFileView.Size = new System.Drawing.Size(218, 212);
            this.rightFileView.TabIndex = 0;
            this.rightFileView.ViewMode = SCFiler2.ViewInterface.ViewMode.Normal;
            // 
            // folderHistory
            // 
            this.folderHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderHistory.Location = new System.Drawing.Point(0, 0);
            this.folderHistory.Name = "folderHistory";
            this.folderHistory.Size = new System.Drawing.Size(104, 136);
            this.folderHistory.TabIndex = 0;
            // 
            // fileHistory1
            // 
            this.fileHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileHistory1.Location = new System.Drawing.Point(0, 0);
            this.fileHistory1.Name = "fileHistory1";
            this.fileHistory1.Size = new System.Drawing.Size(104, 59);
            this.fileHistory1.TabIndex = 0;
            // 
            // clipboardView
            // 
            this.clipboardView.Dock = System.Windows.Forms.DockStyle.Left;
            this.clipboardView.Location = new System.Drawing.Point(0, 0);
            this.clipboardView.Name = "clipboardView";
            this.clipboardView.Size = new System.Drawing.Size(47, 69);
            this.clipboardView.TabIndex = 1;
            this.clipboardView.TabStop = false;
            // 
            // fileHistory2
            // 
            this.fileHistory2.Dock = System.Windows.Forms.DockStyle.Right;
            this.fileHistory2.Location = new System.Drawing.Point(53, 0);
            this.fileHistory2.Name = "fileHistory2";
            this.fileHistory2.Size = new System.Drawing.Size(51, 69);
            this.fileHistory2.TabIndex = 0;
            // 
            // 絞り込みNToolStripMenuItem
            // 
            this.絞り込みNToolStripMenuItem.Name = "絞り込みNToolStripMenuItem";
            this.絞り込みNToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.絞り込みNToolStripMenuItem.Text = "絞り込み(&N)";
            this.絞り込みNToolStripMenuItem.Click += new System.EventHandler(this.絞り込みNToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 369);
            this.Controls.Add(this.Level1_SplitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.driveToolbar);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "SCFiler2";
            this.StyleChanged += new System.EventHandler(this.MainForm_StyleChanged);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Enter += new System.EventHandler(this.MainForm_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.Level1_SplitContainer.Panel1.ResumeLayout(false);
            this.Level1_SplitContainer.Panel2.ResumeLayout(false);
            this.Level1_SplitContainer.ResumeLayout(false);
            this.Level2_Main_SplitContainer.Panel1.ResumeLayout(false);
            this.Level2_Main_SplitContainer.Panel2.ResumeLayout(false);
            this.Level2_Main_SplitContainer.Panel2.PerformLayout();
            this.Level2_Main_SplitContainer.ResumeLayout(false);
            this.Level3_Listview_SplitContainer.Panel1.ResumeLayout(false);
            this.Level3_Listview_SplitContainer.Panel2.ResumeLayout(false);
            this.Level3_Listview_SplitContainer.ResumeLayout(false);
            this.Level3_History1_SplitContainer.Panel1.ResumeLayout(false);
            this.Level3_History1_SplitContainer.Panel2.ResumeLayout(false);
            this.Level3_History1_SplitContainer.ResumeLayout(false);
            this.Level3_History2_SplitContainer.Panel1.ResumeLayout(false);
            this.Level3_History2_SplitContainer.Panel2.ResumeLayout(false);
            this.Level3_History2_SplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.SplitContainer Level1_SplitContainer;
        private System.Windows.Forms.SplitContainer Level2_Main_SplitContainer;
        private System.Windows.Forms.SplitContainer Level3_Listview_SplitContainer;
        private System.Windows.Forms.SplitContainer Level3_History1_SplitContainer;
        private System.Windows.Forms.SplitContainer Level3_History2_SplitContainer;
        private FileView leftFileView;
        private FileView rightFileView;
        private System.Windows.Forms.ToolStrip driveToolbar;
        private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem フォルダDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ツールTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定OToolStripMenuItem;
        private HistoryView folderHistory;
        private HistoryView fileHistory1;
        private HistoryView fileHistory2;
        private System.Windows.Forms.ToolStripMenuItem エクスプローラで開くOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ジャンプフォルダに追加AToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar progressbar;
        internal System.Windows.Forms.ToolStripStatusLabel statusbarArea1;
        private System.Windows.Forms.TextBox messageHistoryTextbox;
        private ClipboardView clipboardView;
        private System.Windows.Forms.ToolStripMenuItem ジャンプフォルダを開くJToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規作成NToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 反対のビューと同じパスにSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ゴミ箱に移動RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 反対のビューにコピーCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反対のビューに移動MToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem クリップボードへコピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem クリップボードへ切り取りToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 貼り付けToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem クリップボードのクリアToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前の変更RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 検索SToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem インクリメンタルサーチIToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 全てを選択AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem migemoサーチMToolStripMenuItem;
        public System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripMenuItem 特殊フォルダへ移動MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem myDocumentMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デスクトップDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem インターネットキャッシュIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem スタートアップUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programFilesPToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel statusbarJobInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem 現在の表示状態を一時保存TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一時保存した状態を復元RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 絞り込みNToolStripMenuItem;
    }
}
