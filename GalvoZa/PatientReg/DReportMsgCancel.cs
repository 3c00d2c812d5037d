/*
 * Shows a modal wait box with a message, a marquee bar and a Cancel button while a
 * BackgroundWorker runs. The caller reads the DialogResult: Cancel comes from the button or Esc,
 * and OK comes when the worker is already idle at showing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Modal wait box for a report that a BackgroundWorker fetches. Cancel closes it with
    /// DialogResult.Cancel (the caller then cancels the worker); the worker's completion handler
    /// sets DialogResult.OK and closes it.
    /// </summary>
    public class DReportMsgCancel : System.Windows.Forms.Form
    {
        private BackgroundWorker m_bwReport;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar pbWait;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public DReportMsgCancel(string message, BackgroundWorker bw)
        {
            InitializeComponent();
            this.lblMessage.Text = message;
            // Kept only to test IsBusy on showing; this form never starts or cancels the worker
            // itself.
            m_bwReport = bw;
        }

        /// <summary>
        /// A worker that finished before the box was shown has already run its completion, so the
        /// box closes at once with OK.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Setting DialogResult on a modally shown form closes it; with a null worker the box
            // stays open until cancelled.
            if (m_bwReport != null && !m_bwReport.IsBusy)
            {
                this.DialogResult = DialogResult.OK;
            }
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.pbWait = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(316, 52);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbWait
            // 
            this.pbWait.Location = new System.Drawing.Point(12, 70);
            this.pbWait.MarqueeAnimationSpeed = 50;
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(316, 16);
            this.pbWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(130, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            // 
            // DReportMsgCancel
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 132);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DReportMsgCancel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RPMS Patient Registration";
            this.ResumeLayout(false);
        }
    }
}
