/*
 * Lets the user pick one IFilerItem from a list showing each item's Name. setItems fills a
 * single-column details ListView, keeps each item in its row's Tag and selects the first row. When
 * the selection changes, the focused item's FullName appears in the status bar. SelectedItem reads
 * the Tag back out. OK sets DialogResult to OK and closes; Cancel closes through the form's
 * CancelButton.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SCFiler2.ItemInterface;

namespace SCFiler2.CommonDialog
{
    public class FilerItemSelectDialog : Form
    {
        public FilerItemSelectDialog()
        {
            InitializeComponent();
        }

        public string DialogTitle
        {
             set
            {
                 this.Text = value;
            }
        }

        /// <summary>
        /// Rows are cleared before filling, but columns are not. The column width is the list's
        /// current width minus 5, so the designer width of 539 gives 534. An empty list leaves
        /// nothing selected.
        /// </summary>
        public void setItems(List<IFilerItem> itemList)
        {
            this.FilerItemListView.Items.Clear();

            ColumnHeader header = new ColumnHeader();
            header.Width = this.FilerItemListView.Width - 5;

            this.FilerItemListView.Columns.Add(header);
            foreach (IFilerItem item in itemList)
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Text = item.Name;
                listViewItem.Tag = item;
                this.FilerItemListView.Items.Add(listViewItem);
            }

            if (this.FilerItemListView.Items.Count > 0)
            {
                this.FilerItemListView.Items[0].Selected = true;
            }
        }

        public IFilerItem SelectedItem
        {
            get
               {
                   // Returns null when no row is selected. When several rows are selected, only
                   // the first one counts.
                   if (this.FilerItemListView.SelectedItems.Count == 0)
                   {
                       return null;
                   }
                   else
                   {
                       return (IFilerItem)(this.FilerItemListView.SelectedItems[0].Tag);
                   }
               }
        }

        private void FilerItemListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FocusedItem can be null, and then the label keeps its earlier text, which is
            // "TextLabel" at first.
            if (this.FilerItemListView.FocusedItem != null)            
            {
                fullnameLabel.Text = ((IFilerItem)this.FilerItemListView.FocusedItem.Tag).FullName;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The designer gives okButton no DialogResult, so it is set here before closing.
            this.DialogResult = DialogResult.OK;
            Close();
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.FilerItemListView = new System.Windows.Forms.ListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.fullnameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilerItemListView
            // 
            this.FilerItemListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilerItemListView.FullRowSelect = true;
            this.FilerItemListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.FilerItemListView.Location = new System.Drawing.Point(0, 0);
            this.FilerItemListView.Name = "FilerItemListView";
            this.FilerItemListView.Size = new System.Drawing.Size(539, 281);
            this.FilerItemListView.TabIndex = 0;
            this.FilerItemListView.UseCompatibleStateImageBehavior = false;
            this.FilerItemListView.View = System.Windows.Forms.View.Details;
            this.FilerItemListView.SelectedIndexChanged += new System.EventHandler(this.FilerItemListView_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullnameLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 316);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(539, 23);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // fullnameLabel
            // 
            this.fullnameLabel.Name = "fullnameLabel";
            this.fullnameLabel.Size = new System.Drawing.Size(65, 18);
            this.fullnameLabel.Text = "TextLabel";
            this.fullnameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 281);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(539, 35);
            this.panel1.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(360, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(84, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(452, 6);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // FilerItemSelectDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(539, 339);
            this.Controls.Add(this.FilerItemListView);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FilerItemSelectDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FilerItemSelectDialog";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private ListView FilerItemListView;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel fullnameLabel;
        private Panel panel1;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
