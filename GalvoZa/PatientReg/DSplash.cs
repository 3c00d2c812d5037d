/*
 * Splash form for startup that shows the application's product version once loaded and a status
 * line that callers update through SetStatus; the layout and the other labels are fixed.
 */
using System;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Summary description for DSplash.
    /// </summary>
    public partial class DSplash : System.Windows.Forms.Form
    {
        public DSplash()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public string Status
        {
            get { return this.lblStatus.Text; }
            set { this.lblStatus.Text = value; }
        }

        /// <summary>
        /// Refresh makes the status label repaint at once, so the new text appears even while
        /// startup work keeps the UI thread busy.
        /// </summary>
        public void SetStatus(string strStatus)
        {
            Status = strStatus;
            this.lblStatus.Refresh();
        }

        private void DSplash_Load(object sender, System.EventArgs e)
        {
            // ProductVersion comes from the running assembly's version attributes.
            string strVer = Application.ProductVersion;
            lblVersion.Text = "Version " + strVer;
        }

        private void lblLoginInfo_Click(object sender, EventArgs e)
        {
        }
    }
}
