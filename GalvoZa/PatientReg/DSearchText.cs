/*
 * Finds text in a rich text box, selecting and scrolling to the next match after the current
 * selection or the previous match before it. ShowMe binds the box and shows the dialog through the
 * helpers shared with the grid find dialog, and each Find Next starts from the box's current
 * selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Find dialog for a text view. It stays open beside its text box (one instance is reused)
    /// and selects the next occurrence of the text on each Find Next.
    /// </summary>
    public class DSearchText : System.Windows.Forms.Form
    {
        private RichTextBoxPrintCtrl.RichTextBoxPrintCtrl m_rtbSearch;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.CheckBox chkMatchCase;
        private System.Windows.Forms.RadioButton radUp;
        private System.Windows.Forms.RadioButton radDown;
        private System.Windows.Forms.Button btnFindNext;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public DSearchText()
        {
            InitializeComponent();
        }

        /// <summary>Shows the dialog for the given text box, or brings it to the front.</summary>
        public void ShowMe(RichTextBoxPrintCtrl.RichTextBoxPrintCtrl rtb)
        {
            m_rtbSearch = rtb;
            // Shares showing and hiding with the grid find dialog, so the dialog stays beside the
            // text's form.
            DSearchInfo.ShowFindDialog(this, rtb.FindForm(), txtFind);
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            if (m_rtbSearch == null || txtFind.Text.Length == 0)
                return;
            string strText = m_rtbSearch.Text;
            StringComparison cmp = (chkMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            int iFound;
            if (radDown.Checked)
            {
                // Starts just past the current selection so repeated clicks move forward; the
                // clamp keeps the index valid. Example: in "abcabc" with "abc" selected at 0, the
                // search starts at 3 and finds 3.
                int iStart = Math.Min(m_rtbSearch.SelectionStart + m_rtbSearch.SelectionLength, strText.Length);
                iFound = strText.IndexOf(txtFind.Text, iStart, cmp);
            }
            else
            {
                // LastIndexOf searches backward, so only a match lying wholly before the selection
                // counts. Example: in "abcabc" with the selection at 3, iStart is 2 and the match
                // at 0 is found; at 0 nothing is found.
                int iStart = m_rtbSearch.SelectionStart - 1;
                iFound = (iStart < 0 ? -1 : strText.LastIndexOf(txtFind.Text, iStart, cmp));
            }
            if (iFound < 0)
            {
                MessageBox.Show(this, "Cannot find \"" + txtFind.Text + "\".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_rtbSearch.Select(iFound, txtFind.Text.Length);
            // Selecting alone may leave the match off screen; scrolling to the caret brings it
            // into view.
            m_rtbSearch.ScrollToCaret();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            DSearchInfo.HideOnUserClosing(this, e);
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Collected undisposed (hidden when its text view closed): nothing to release, and
            // Mono's Form would detach it from the closed view on the finalizer thread and fail.
            if (!disposing)
                return;
            if (components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.radUp = new System.Windows.Forms.RadioButton();
            this.radDown = new System.Windows.Forms.RadioButton();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(8, 14);
            this.lblFind.Text = "Find what:";
            this.txtFind.Location = new System.Drawing.Point(72, 10);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(210, 20);
            this.txtFind.TabIndex = 0;
            this.chkMatchCase.Location = new System.Drawing.Point(10, 44);
            this.chkMatchCase.Size = new System.Drawing.Size(100, 20);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.TabIndex = 1;
            this.chkMatchCase.Text = "Match case";
            this.radUp.Location = new System.Drawing.Point(120, 44);
            this.radUp.Size = new System.Drawing.Size(45, 20);
            this.radUp.Name = "radUp";
            this.radUp.TabIndex = 2;
            this.radUp.Text = "Up";
            this.radDown.Checked = true;
            this.radDown.Location = new System.Drawing.Point(170, 44);
            this.radDown.Size = new System.Drawing.Size(60, 20);
            this.radDown.Name = "radDown";
            this.radDown.TabIndex = 3;
            this.radDown.Text = "Down";
            this.btnFindNext.Location = new System.Drawing.Point(292, 8);
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Size = new System.Drawing.Size(80, 24);
            this.btnFindNext.TabIndex = 4;
            this.btnFindNext.Text = "Find Next";
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            this.btnClose.Location = new System.Drawing.Point(292, 40);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AcceptButton = this.btnFindNext;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(382, 74);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.radUp);
            this.Controls.Add(this.radDown);
            this.Controls.Add(this.btnFindNext);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DSearchText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
