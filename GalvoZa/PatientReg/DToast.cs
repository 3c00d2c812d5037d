using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// A small pop-up notice at the bottom right of the screen that closes itself after a few
    /// seconds. Clicking it raises the click handler given to ShowToast with the toast's arguments.
    /// </summary>
    public class DToast : Form
    {
        // How long a toast stays on the screen.
        private const int DisplaySeconds = 8;
        // Gap between a toast and the screen edge or the toast below it.
        private const int EdgeGap = 8;

        private IContainer components = null;
        private Label lblTitle;
        private Label lblMessage;
        private Timer tmrClose;
        private object m_ToastArgs;
        private ToastTargetClickHandler m_OnClick;

        public DToast()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message in a new toast, above any toast already shown. A click on it calls
        /// onClick(toast, new ToastSelectEventArgs(toastArgs)) and closes it.
        /// </summary>
        public static void ShowToast(string strMessage, object toastArgs, ToastTargetClickHandler onClick)
        {
            DToast toast = new DToast();
            toast.m_ToastArgs = toastArgs;
            toast.m_OnClick = onClick;
            toast.lblMessage.Text = strMessage;

            int iBottom = Screen.PrimaryScreen.WorkingArea.Bottom - EdgeGap;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is DToast && frm.Top - EdgeGap < iBottom)
                    iBottom = frm.Top - EdgeGap;
            }
            toast.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - toast.Width - EdgeGap, iBottom - toast.Height);

            toast.Show();
            toast.tmrClose.Start();
        }

        // The toast does not take the focus from the window the user works in.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void Toast_Click(object sender, EventArgs e)
        {
            tmrClose.Stop();
            if (m_OnClick != null)
                m_OnClick(this, new ToastSelectEventArgs(m_ToastArgs));
            Close();
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            tmrClose.Stop();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblTitle = new Label();
            this.lblMessage = new Label();
            this.tmrClose = new Timer(this.components);
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(6, 4, 6, 0);
            this.lblTitle.Size = new Size(300, 22);
            this.lblTitle.Text = "RPMS Patient Registration Notification";
            this.lblTitle.Click += new EventHandler(this.Toast_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Padding = new Padding(6, 2, 6, 6);
            this.lblMessage.Click += new EventHandler(this.Toast_Click);
            // 
            // tmrClose
            // 
            this.tmrClose.Interval = DisplaySeconds * 1000;
            this.tmrClose.Tick += new EventHandler(this.tmrClose_Tick);
            // 
            // DToast
            // 
            this.BackColor = SystemColors.Info;
            this.ForeColor = SystemColors.InfoText;
            this.ClientSize = new Size(300, 90);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblTitle);
            this.Cursor = Cursors.Hand;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.Name = "DToast";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Click += new EventHandler(this.Toast_Click);
            this.ResumeLayout(false);
        }
    }
}
