/*
 * A small control that lets the user pick a text colour and a background colour for one labelled
 * sample. The colours are kept on the sample text box itself, not in separate fields. A caller
 * fills it through initialize, and each button opens a colour dialog seeded with the current
 * colour and writes the dialog's colour back. ForegroundColor and BackgroundColor read the result
 * straight from the text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SCFiler2
{
	public class ColorAssignControl : UserControl
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button background_color_button;
		private System.Windows.Forms.Button text_color_button;
		private System.Windows.Forms.TextBox display_color_textbox;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		///  デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		///     コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.background_color_button = new System.Windows.Forms.Button();
			this.text_color_button = new System.Windows.Forms.Button();
			this.display_color_textbox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// background_color_button
			// 
			this.background_color_button.Location = new System.Drawing.Point( 238, 1 );
			this.background_color_button.Name = "background_color_button";
			this.background_color_button.Size = new System.Drawing.Size( 49, 23 );
			this.background_color_button.TabIndex = 5;
			this.background_color_button.Text = "背景";
			this.background_color_button.UseVisualStyleBackColor = true;
			this.background_color_button.Click += new System.EventHandler( this.background_color_button_Click );
			// 
			// text_color_button
			// 
			this.text_color_button.Location = new System.Drawing.Point( 183, 1 );
			this.text_color_button.Name = "text_color_button";
			this.text_color_button.Size = new System.Drawing.Size( 49, 23 );
			this.text_color_button.TabIndex = 4;
			this.text_color_button.Text = "文字";
			this.text_color_button.UseVisualStyleBackColor = true;
			this.text_color_button.Click += new System.EventHandler( this.text_color_button_Click );
			// 
			// display_color_textbox
			// 
			this.display_color_textbox.Location = new System.Drawing.Point( 3, 3 );
			this.display_color_textbox.Name = "display_color_textbox";
			this.display_color_textbox.Size = new System.Drawing.Size( 174, 19 );
			this.display_color_textbox.TabIndex = 3;
			this.display_color_textbox.Text = "タイトル";
			// 
			// ColorAssignControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.background_color_button );
			this.Controls.Add( this.text_color_button );
			this.Controls.Add( this.display_color_textbox );
			this.Name = "ColorAssignControl";
			this.Size = new System.Drawing.Size( 293, 27 );
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		public Color ForegroundColor
		{
			get { return display_color_textbox.ForeColor; }
		}

		public Color BackgroundColor
		{
			get { return display_color_textbox.BackColor; }
		}

		public ColorAssignControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the placeholder title that InitializeComponent set, along with both colours, so
		/// call it after construction.
		/// </summary>
		public void initialize( string title, Color foregroundColor, Color backgroundColor )
		{
			display_color_textbox.Text = title;
			display_color_textbox.ForeColor = foregroundColor;
			display_color_textbox.BackColor = backgroundColor;
		}

		private void text_color_button_Click( object sender, EventArgs e )
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = display_color_textbox.ForeColor;
			// The result of ShowDialog is not checked; the colour seeded above is what gets
			// written back if the dialog leaves its Color untouched.
			colorDialog.ShowDialog();
			display_color_textbox.ForeColor = colorDialog.Color;
		}

		private void background_color_button_Click( object sender, EventArgs e )
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = display_color_textbox.BackColor;
			colorDialog.ShowDialog();
			display_color_textbox.BackColor = colorDialog.Color;
		}
	}
}
