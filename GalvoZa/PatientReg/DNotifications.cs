/*
 * Keeps every server notification received in the session in one static list and shows it, newest
 * first, in a small window. AddNotification stamps a message with the time, appends it to the
 * shared list and prepends it to each open window. A new window replays the whole list when it is
 * built, so windows opened before and after a notification show the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// The notifications window (Tools: View Notifications...): the server notifications received
    /// in this session, newest first. A click on a notification toast brings an open one to the
    /// front (PatientRegDocumentManager.ToastSelect).
    /// </summary>
    public class DNotifications : System.Windows.Forms.Form
    {
        /// <summary>
        /// Oldest first and only ever appended to; it outlives every window.
        /// </summary>
        private static readonly System.Collections.Generic.List<string> s_lstReceived = new System.Collections.Generic.List<string>();

        private System.Windows.Forms.ListBox lstNotifications;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public DNotifications()
        {
            InitializeComponent();
            // Inserting each one at index 0 reverses the list, so notes received as A, B, C are
            // shown as C, B, A.
            foreach (string strNote in s_lstReceived)
                lstNotifications.Items.Insert(0, strNote);
        }

        /// <summary>Keeps a notification received from the server and lists it in an open window.</summary>
        public static void AddNotification(string strMessage)
        {
            string strNote = DateTime.Now.ToString("MMM dd, yyyy HH:mm") + "  " + strMessage;
            s_lstReceived.Add(strNote);
            // A window that is not open is skipped here; it picks the note up from the list when
            // it is next constructed.
            foreach (Form frmOpen in Application.OpenForms)
            {
                if (frmOpen is DNotifications)
                    ((DNotifications)frmOpen).lstNotifications.Items.Insert(0, strNote);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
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
            this.lstNotifications = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstNotifications
            // 
            this.lstNotifications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstNotifications.IntegralHeight = false;
            this.lstNotifications.Location = new System.Drawing.Point(8, 8);
            this.lstNotifications.Name = "lstNotifications";
            this.lstNotifications.Size = new System.Drawing.Size(424, 220);
            this.lstNotifications.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(352, 236);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DNotifications
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(440, 268);
            this.Controls.Add(this.lstNotifications);
            this.Controls.Add(this.btnClose);
            this.Name = "DNotifications";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notifications";
            this.ResumeLayout(false);
        }
    }
}
