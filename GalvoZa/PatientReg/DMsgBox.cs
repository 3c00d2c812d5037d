/*
 * Builds a fixed dialog whose only content is a padded, centered label filling the client area; it
 * opens centered on screen, stays on top and shows the wait cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// A small "please wait" box shown without blocking (Show, then Update to paint it) while a
    /// long operation runs; the caller disposes it when done.
    /// </summary>
    public class DMsgBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblMessage;
        private System.ComponentModel.IContainer components = null;

        public DMsgBox(string message, string caption)
        {
            InitializeComponent();
            this.lblMessage.Text = message;
            this.Text = caption;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no control box and no buttons the form offers the user no way to close it, so the
        /// code that showed it must end it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Padding = new System.Windows.Forms.Padding(12);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DMsgBox
            // 
            this.ClientSize = new System.Drawing.Size(320, 90);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DMsgBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
