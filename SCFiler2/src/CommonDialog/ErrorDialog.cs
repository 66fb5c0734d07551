/*
 * Builds a fixed-layout error window in code: a multi-line, read-only text box above an OK button.
 * Callers append text with Add, possibly many times, and then show the form. Nothing clears the
 * box, so it keeps everything ever added to this instance.
 */
using System.Windows.Forms;
namespace SCFiler2.CommonDialog
{
    /// <summary>
    /// Lists errors, one Add per error, in a read-only text box.
    /// </summary>
    public class ErrorDialog : Form
    {
        private System.Windows.Forms.TextBox errorText;
        private System.Windows.Forms.Button okButton;

        public ErrorDialog()
        {
            this.errorText = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            // Layout is suspended while the controls are set up and resumed at the end of the
            // constructor, so the form lays out once.
            this.SuspendLayout();
            // 
            // errorText
            // 
            this.errorText.Location = new System.Drawing.Point(12, 12);
            this.errorText.Multiline = true;
            this.errorText.Name = "errorText";
            this.errorText.ReadOnly = true;
            // No wrapping plus both scroll bars keeps each long path on one line, and the user
            // scrolls sideways to read it.
            this.errorText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.errorText.Size = new System.Drawing.Size(480, 220);
            this.errorText.WordWrap = false;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(417, 240);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK(&O)";
            // 
            // ErrorDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The same button is both accept and cancel, so Enter and Esc both close the dialog
            // with OK.
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(504, 272);
            this.Controls.Add(this.errorText);
            this.Controls.Add(this.okButton);
            this.Name = "ErrorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エラー";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Appends the text as it is; the caller ends each error with "\r\n".
        /// </summary>
        public void Add(string line)
        {
            // AppendText adds no separator: two calls with "a" and "b" show "ab" on one line.
            this.errorText.AppendText(line);
        }
    }
}
