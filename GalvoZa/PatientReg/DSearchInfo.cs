/*
 * Runs Find Next and Find All over the top-level visible rows of a grid, matching cell display
 * text by whole field, start of field or any part, with or without case. ShowMe must come first:
 * it binds the grid and fills "Look in", and ReadSearchInfo copies the controls into a
 * clsSearchInfo before every search. Because that object outlives hiding, the last column choice
 * is reselected when the dialog is shown again. ShowFindDialog and HideOnUserClosing are shared
 * with the text find dialog so that one instance can be hidden and reshown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Find dialog of a grid (the grid toolbar's Find). It stays open beside the grid (one
    /// instance is reused); Find Next selects and activates the next row whose cells match, Find
    /// All selects every matching row. What is searched is kept in a clsSearchInfo.
    /// </summary>
    public class DSearchInfo : System.Windows.Forms.Form
    {
        private UltraGrid m_ugdSearch;
        /// <summary>
        /// Outlives each showing, so ShowMe can reselect the column from the previous search.
        /// </summary>
        private clsSearchInfo m_SearchInfo = new clsSearchInfo();
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Label lblLookIn;
        private System.Windows.Forms.ComboBox cboLookIn;
        private System.Windows.Forms.Label lblMatch;
        private System.Windows.Forms.ComboBox cboMatch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.ComboBox cboSearch;
        private System.Windows.Forms.CheckBox chkMatchCase;
        private System.Windows.Forms.Button btnFindNext;
        private System.Windows.Forms.Button btnFindAll;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public DSearchInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog for the given grid, or brings it to the front. "Look in" lists the
        /// grid's visible columns.
        /// </summary>
        public void ShowMe(UltraGrid ugd)
        {
            m_ugdSearch = ugd;
            cboLookIn.Items.Clear();
            // The empty key stands for all columns; RowMatches tests the key's length to choose
            // between one column and all visible ones.
            cboLookIn.Items.Add(new LookInItem("", "All Columns"));
            if (ugd != null)
            {
                foreach (UltraGridColumn col in ugd.Rows.Band.Columns)
                {
                    if (!col.Hidden)
                        cboLookIn.Items.Add(new LookInItem(col.Key, col.Header.Caption));
                }
            }
            // Defaults to All Columns; the loop then moves to the last searched column if the grid
            // still has it visible.
            cboLookIn.SelectedIndex = 0;
            for (int i = 0; i < cboLookIn.Items.Count; i++)
            {
                if (((LookInItem)cboLookIn.Items[i]).Key == m_SearchInfo.strLookIn)
                    cboLookIn.SelectedIndex = i;
            }
            // With no grid the dialog gets no owner.
            ShowFindDialog(this, (ugd == null ? null : ugd.FindForm()), txtFind);
        }

        /// <summary>Shows a find dialog beside its owner, or brings it to the front, with the text to find selected.</summary>
        internal static void ShowFindDialog(Form frm, Form frmOwner, TextBox txtFind)
        {
            // Owner is set and Show called only when hidden, so a visible dialog keeps its place
            // and is just brought forward.
            if (!frm.Visible)
            {
                frm.Owner = frmOwner;
                frm.Show();
            }
            frm.Activate();
            txtFind.SelectAll();
            txtFind.Focus();
        }

        /// <summary>Closing a find dialog by the user only hides it, so that it can be shown again.</summary>
        internal static void HideOnUserClosing(Form frm, FormClosingEventArgs e)
        {
            // Other reasons, such as the owner or application closing, let the form really close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                frm.Hide();
            }
        }

        #region Search
        private void ReadSearchInfo()
        {
            // Clears the row count that a previous Find All left in the title.
            this.Text = "Find";
            m_SearchInfo.strSearchString = txtFind.Text;
            m_SearchInfo.strLookIn = ((LookInItem)cboLookIn.SelectedItem).Key;
            m_SearchInfo.bMatchCase = chkMatchCase.Checked;
            // The casts rely on the combo item order matching the enum order.
            m_SearchInfo.searchContent = (SearchContentEnum)cboMatch.SelectedIndex;
            m_SearchInfo.searchDirection = (SearchDirectionEnum)cboSearch.SelectedIndex;
        }

        private bool CellMatches(string strCell)
        {
            string strFind = m_SearchInfo.strSearchString;
            StringComparison cmp = (m_SearchInfo.bMatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            switch (m_SearchInfo.searchContent)
            {
                case SearchContentEnum.WholeField:
                    return string.Equals(strCell, strFind, cmp);
                case SearchContentEnum.StartOfField:
                    return strCell.StartsWith(strFind, cmp);
                // Any other value, including Any Part of Field, is a substring test.
                default:
                    return strCell.IndexOf(strFind, cmp) >= 0;
            }
        }

        private bool RowMatches(UltraGridRow row)
        {
            foreach (UltraGridColumn col in row.Band.Columns)
            {
                // A chosen column is searched even if hidden; with All Columns, hidden columns are
                // skipped.
                if (m_SearchInfo.strLookIn.Length > 0 ? col.Key != m_SearchInfo.strLookIn : col.Hidden)
                    continue;
                string strCell = row.Cells[col.Key].Text;
                if (strCell != null && CellMatches(strCell))
                    return true;
            }
            return false;
        }

        /// <summary>The rows that can be found: the visible rows, in display order.</summary>
        private List<UltraGridRow> SearchRows()
        {
            List<UltraGridRow> lstRows = new List<UltraGridRow>();
            foreach (UltraGridRow row in m_ugdSearch.Rows)
            {
                if (!row.Hidden)
                    lstRows.Add(row);
            }
            return lstRows;
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            if (m_ugdSearch == null || txtFind.Text.Length == 0)
                return;
            ReadSearchInfo();
            List<UltraGridRow> lstRows = SearchRows();
            int iCount = lstRows.Count;
            // An active row that is hidden is absent from the list, so IndexOf gives -1 and the
            // search starts as if no row were active.
            int iCurrent = (m_ugdSearch.ActiveRow == null ? -1 : lstRows.IndexOf(m_ugdSearch.ActiveRow));
            bool bUp = (m_SearchInfo.searchDirection == SearchDirectionEnum.Up);
            // Down and Up stop at the last or first row; All goes round once.
            for (int i = 1; i <= iCount; i++)
            {
                int iRow;
                if (bUp)
                    iRow = (iCurrent < 0 ? iCount : iCurrent) - i;
                else
                    iRow = iCurrent + i;
                if (m_SearchInfo.searchDirection == SearchDirectionEnum.All)
                    iRow = ((iRow % iCount) + iCount) % iCount;
                if (iRow < 0 || iRow >= iCount)
                    break;
                if (RowMatches(lstRows[iRow]))
                {
                    // Only the found row stays selected, and activating it moves ActiveRow so the
                    // next click continues from there.
                    m_ugdSearch.Selected.Rows.Clear();
                    lstRows[iRow].Selected = true;
                    lstRows[iRow].Activate();
                    return;
                }
            }
            MessageBox.Show(this, "No more rows contain \"" + txtFind.Text + "\".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnFindAll_Click(object sender, EventArgs e)
        {
            if (m_ugdSearch == null || txtFind.Text.Length == 0)
                return;
            ReadSearchInfo();
            // Selection is cleared first so that only matches from this search remain selected.
            m_ugdSearch.Selected.Rows.Clear();
            UltraGridRow rowFirst = null;
            int iFound = 0;
            foreach (UltraGridRow row in SearchRows())
            {
                if (RowMatches(row))
                {
                    row.Selected = true;
                    if (rowFirst == null)
                        rowFirst = row;
                    iFound++;
                }
            }
            if (rowFirst == null)
            {
                MessageBox.Show(this, "No rows contain \"" + txtFind.Text + "\".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The first match in display order becomes active, so a later Find Next continues
            // after it.
            rowFirst.Activate();
            this.Text = "Find - " + iFound.ToString() + " row(s) found";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the same instance and its search settings can be shown
            // again.
            this.Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            HideOnUserClosing(this, e);
            base.OnFormClosing(e);
        }

        /// <summary>A column of the "Look in" list: its key (empty = all) and caption.</summary>
        private class LookInItem
        {
            public readonly string Key;
            private readonly string m_strCaption;
            public LookInItem(string strKey, string strCaption)
            {
                Key = strKey;
                // An empty caption falls back to the column key so the list never shows a blank
                // item.
                m_strCaption = (string.IsNullOrEmpty(strCaption) ? strKey : strCaption);
            }
            public override string ToString()
            {
                return m_strCaption;
            }
        }
        #endregion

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
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.lblLookIn = new System.Windows.Forms.Label();
            this.cboLookIn = new System.Windows.Forms.ComboBox();
            this.lblMatch = new System.Windows.Forms.Label();
            this.cboMatch = new System.Windows.Forms.ComboBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.cboSearch = new System.Windows.Forms.ComboBox();
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.btnFindAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(8, 14);
            this.lblFind.Text = "Find what:";
            this.txtFind.Location = new System.Drawing.Point(72, 10);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(220, 20);
            this.txtFind.TabIndex = 0;
            this.lblLookIn.AutoSize = true;
            this.lblLookIn.Location = new System.Drawing.Point(8, 42);
            this.lblLookIn.Text = "Look in:";
            this.cboLookIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLookIn.Location = new System.Drawing.Point(72, 38);
            this.cboLookIn.Name = "cboLookIn";
            this.cboLookIn.Size = new System.Drawing.Size(220, 21);
            this.cboLookIn.TabIndex = 1;
            this.lblMatch.AutoSize = true;
            this.lblMatch.Location = new System.Drawing.Point(8, 70);
            this.lblMatch.Text = "Match:";
            // The items follow the order of SearchContentEnum.
            this.cboMatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMatch.Items.AddRange(new object[] { "Any Part of Field", "Whole Field", "Start of Field" });
            this.cboMatch.Location = new System.Drawing.Point(72, 66);
            this.cboMatch.Name = "cboMatch";
            this.cboMatch.SelectedIndex = 0;
            this.cboMatch.Size = new System.Drawing.Size(220, 21);
            this.cboMatch.TabIndex = 2;
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(8, 98);
            this.lblSearch.Text = "Search:";
            // The items follow the order of SearchDirectionEnum.
            this.cboSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearch.Items.AddRange(new object[] { "Down", "Up", "All" });
            this.cboSearch.Location = new System.Drawing.Point(72, 94);
            this.cboSearch.Name = "cboSearch";
            this.cboSearch.SelectedIndex = 2;
            this.cboSearch.Size = new System.Drawing.Size(100, 21);
            this.cboSearch.TabIndex = 3;
            this.chkMatchCase.AutoSize = true;
            this.chkMatchCase.Location = new System.Drawing.Point(190, 96);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.TabIndex = 4;
            this.chkMatchCase.Text = "Match case";
            this.btnFindNext.Location = new System.Drawing.Point(304, 8);
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Size = new System.Drawing.Size(80, 24);
            this.btnFindNext.TabIndex = 5;
            this.btnFindNext.Text = "Find Next";
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            this.btnFindAll.Location = new System.Drawing.Point(304, 38);
            this.btnFindAll.Name = "btnFindAll";
            this.btnFindAll.Size = new System.Drawing.Size(80, 24);
            this.btnFindAll.TabIndex = 6;
            this.btnFindAll.Text = "Find All";
            this.btnFindAll.Click += new System.EventHandler(this.btnFindAll_Click);
            this.btnClose.Location = new System.Drawing.Point(304, 92);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AcceptButton = this.btnFindNext;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(394, 126);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblLookIn);
            this.Controls.Add(this.cboLookIn);
            this.Controls.Add(this.lblMatch);
            this.Controls.Add(this.cboMatch);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.cboSearch);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.btnFindNext);
            this.Controls.Add(this.btnFindAll);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DSearchInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
