/*
 * Shows a small About window with the application name label, an OK button and a link label.
 * Clicking the link hands its text to ShellContextMenu.FileOperation.Execute. The OK button
 * carries DialogResult.Cancel and is also the AcceptButton, so when the form is shown with
 * ShowDialog, either a click or Enter closes it. The window stays on top and is centered on its
 * parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace SCFiler2
{
    public class About
        : Form
    {
        #region メンバ
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label appName;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.LinkLabel urlLabel;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public About()
        {
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ
        private void urlLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the link text to the shell's default handler for the link (Mono's Process.Start
            // refuses a URL).
            ShellContextMenu.FileOperation.Execute(null, urlLabel.Text);
        }

        private void appName_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 破棄

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from the finalizer path;
            // the base call then releases the child controls.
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
            this.appName = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.urlLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // appName
            // 
            this.appName.AutoSize = true;
            this.appName.Location = new System.Drawing.Point(25, 20);
            this.appName.Name = "appName";
            this.appName.Size = new System.Drawing.Size(147, 12);
            this.appName.TabIndex = 0;
            this.appName.Text = "SCFiler2 Alpha version 0.39";
            this.appName.Click += new System.EventHandler(this.appName_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(262, 12);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // urlLabel
            // 
            this.urlLabel.AutoSize = true;
            this.urlLabel.Location = new System.Drawing.Point(48, 41);
            this.urlLabel.Name = "urlLabel";
            this.urlLabel.Size = new System.Drawing.Size(201, 12);
            this.urlLabel.TabIndex = 2;
            this.urlLabel.TabStop = true;
            this.urlLabel.Text = "https://project.example/scfiler";
            this.urlLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlLabel_LinkClicked);
            // 
            // About
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 71);
            this.Controls.Add(this.urlLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.appName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
