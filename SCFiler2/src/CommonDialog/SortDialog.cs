/*
 * A modal dialog that asks which column to sort by, with four radio buttons mapped to
 * FileView.ColumnType values. The choice is read from the buttons only when OK is clicked, is
 * stored, and is exposed through SelectedColumn after the dialog closes with DialogResult.OK.
 * Cancel closes without touching it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SCFiler2.CommonDialog
{
	public class SortDialog : Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.RadioButton nameRadioButton;
		private System.Windows.Forms.RadioButton extensionRadioButton;
		private System.Windows.Forms.RadioButton dateRadioButton;
		private System.Windows.Forms.RadioButton sizeRadioButton;
		/// <summary>
		/// Holds the enum's default value until OK is clicked, so SelectedColumn is meaningful only
		/// after DialogResult.OK.
		/// </summary>
		private FileView.ColumnType selectedColumn;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.nameRadioButton = new System.Windows.Forms.RadioButton();
			this.extensionRadioButton = new System.Windows.Forms.RadioButton();
			this.dateRadioButton = new System.Windows.Forms.RadioButton();
			this.sizeRadioButton = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point( 94, 99 );
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size( 75, 23 );
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK(&O)";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler( this.okButton_Click );
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point( 13, 99 );
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel(&C)";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
			// 
			// nameRadioButton
			// 
			this.nameRadioButton.AutoSize = true;
			this.nameRadioButton.Checked = true;
			this.nameRadioButton.Location = new System.Drawing.Point( 13, 13 );
			this.nameRadioButton.Name = "nameRadioButton";
			this.nameRadioButton.Size = new System.Drawing.Size( 63, 16 );
			this.nameRadioButton.TabIndex = 1;
			this.nameRadioButton.TabStop = true;
			this.nameRadioButton.Text = "名前(&N)";
			this.nameRadioButton.UseVisualStyleBackColor = true;
			// 
			// extensionRadioButton
			// 
			this.extensionRadioButton.AutoSize = true;
			this.extensionRadioButton.Location = new System.Drawing.Point( 13, 35 );
			this.extensionRadioButton.Name = "extensionRadioButton";
			this.extensionRadioButton.Size = new System.Drawing.Size( 74, 16 );
			this.extensionRadioButton.TabIndex = 2;
			this.extensionRadioButton.TabStop = true;
			this.extensionRadioButton.Text = "拡張子(&E)";
			this.extensionRadioButton.UseVisualStyleBackColor = true;
			// 
			// dateRadioButton
			// 
			this.dateRadioButton.AutoSize = true;
			this.dateRadioButton.Location = new System.Drawing.Point( 13, 77 );
			this.dateRadioButton.Name = "dateRadioButton";
			this.dateRadioButton.Size = new System.Drawing.Size( 75, 16 );
			this.dateRadioButton.TabIndex = 4;
			this.dateRadioButton.TabStop = true;
			this.dateRadioButton.Text = "更新日(&D)";
			this.dateRadioButton.UseVisualStyleBackColor = true;
			// 
			// sizeRadioButton
			// 
			this.sizeRadioButton.AutoSize = true;
			this.sizeRadioButton.Location = new System.Drawing.Point( 13, 57 );
			this.sizeRadioButton.Name = "sizeRadioButton";
			this.sizeRadioButton.Size = new System.Drawing.Size( 67, 16 );
			this.sizeRadioButton.TabIndex = 3;
			this.sizeRadioButton.TabStop = true;
			this.sizeRadioButton.Text = "サイズ(&S)";
			this.sizeRadioButton.UseVisualStyleBackColor = true;
			// 
			// SortDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size( 180, 131 );
			this.Controls.Add( this.sizeRadioButton );
			this.Controls.Add( this.dateRadioButton );
			this.Controls.Add( this.extensionRadioButton );
			this.Controls.Add( this.nameRadioButton );
			this.Controls.Add( this.cancelButton );
			this.Controls.Add( this.okButton );
			this.Name = "SortDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ソート列";
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		public FileView.ColumnType SelectedColumn
		{
			get { return selectedColumn; }
		}

		public SortDialog()
		{
			InitializeComponent();
		}

		private void okButton_Click( object sender, EventArgs e )
		{
			if( nameRadioButton.Checked )
			{
				selectedColumn = FileView.ColumnType.Name;
			}
			else if( extensionRadioButton.Checked )
			{
				selectedColumn = FileView.ColumnType.Extension;
			}
			else if( sizeRadioButton.Checked )
			{
				selectedColumn = FileView.ColumnType.Size;
			}
			else
			{
				// Date is the fallback branch, so any state where none of the first three buttons
				// is checked maps to Date.
				selectedColumn = FileView.ColumnType.Date;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelButton_Click( object sender, EventArgs e )
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
	}
}
