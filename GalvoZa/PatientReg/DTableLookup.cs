/*
 * Shows a lookup dialog that asks the server for table rows through PatientRegDocumentManager and
 * lists them in a read-only, single-row-select grid. It hands the chosen grid rows back to the
 * caller. Each constructor stores the table screen, file number and options, then calls
 * InitializeForm, which runs a search at once when search text is given. ExecuteSearch and
 * ExecuteShowAll both replace the single "tmp_TableItems" table in a private DataSet, rebind the
 * grid to it and select the first row; ExecuteShowAll asks for the whole table without any search
 * text. Select, a double-click or Enter in the grid fill LookupResults and close with OK, while
 * Clear closes with OK and a lone null entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace GalvoZa.PatientReg
{
    public class DTableLookup : System.Windows.Forms.Form
    {
        private Infragistics.Win.Misc.UltraButton ubtnSelect;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdTableItemLookup;
        private System.Windows.Forms.GroupBox grpSearch;
        private Infragistics.Win.Misc.UltraButton ubtnFindItem;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ToolTip ttTableSearch;
        private Infragistics.Win.Misc.UltraButton ubtnClear;
        private Infragistics.Win.Misc.UltraButton ubtnShowAll;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds at most one table, named "tmp_TableItems", which each search or show-all removes
        /// and replaces; the grid is bound to that table's DefaultView.
        /// </summary>
        private DataSet m_dsTableLookup = new DataSet();
        /// <summary>
        /// Filled with UltraGridRow objects from the grid's selection on Select, or with a single
        /// null entry by Clear, so a caller can tell the two apart by checking for null.
        /// </summary>
        private System.Collections.ArrayList m_LookupResults = new System.Collections.ArrayList();
        /// <summary>
        /// Appended as the last "^"-separated field of the search request; ExecuteShowAll does not
        /// send it.
        /// </summary>
        private string m_strTableScreen;
        private string m_strFormTitle = string.Empty;
        private string m_strFileNum;
        private bool m_bMultiSelect;
        /// <summary>
        /// Names of grid columns to sort by, in priority order; the empty default means no sort
        /// columns are applied.
        /// </summary>
        private string[] m_strLookupColStr = new String[0];
        private bool m_bEnableClearButton = false;
        private bool m_bVisibleShowAllButton = false;


        /// <summary>
        /// Controls are built first, then the fields that InitializeForm and ExecuteSearch read, so
        /// InitializeForm must stay last; with non-empty search text the server query runs inside
        /// the constructor.
        /// </summary>
        public DTableLookup(string strTableScreen, string strFileNum, string strSearchText, bool bMultiSelect)
        {
            InitializeComponent();
            this.Update();

            m_strTableScreen = strTableScreen;
            m_strFileNum = strFileNum;
            m_bMultiSelect = bMultiSelect;

            InitializeForm(strSearchText);
        }

        // Constructor for show all button
        public DTableLookup(string strTableScreen, string strFileNum, string strSearchText, bool bMultiSelect, bool bShowAll)
        {
            InitializeComponent();
            this.Update();

            m_strTableScreen = strTableScreen;
            m_strFileNum = strFileNum;
            m_bMultiSelect = bMultiSelect;
            // The designer leaves Show All hidden; only this constructor sets its visibility.
            VisibleShowAllButton = bShowAll;

            InitializeForm(strSearchText);
        }

        public DTableLookup(string strTableScreen, string strFileNum, string strSearchText, bool bMultiSelect, string strFormTitle)
        {
            InitializeComponent();
            this.Update();

            m_strTableScreen = strTableScreen;
            m_strFileNum = strFileNum;
            m_bMultiSelect = bMultiSelect;
            // Stored before InitializeForm because InitializeForm copies a non-empty title into
            // the caption.
            m_strFormTitle = strFormTitle;

            InitializeForm(strSearchText);
        }

        public DTableLookup(string strTableScreen, string strFileNum, string strSearchText, bool bMultiSelect, string strFormTitle, string[] strColSortArray)
        {
            InitializeComponent();
            this.Update();

            m_strTableScreen = strTableScreen;
            m_strFileNum = strFileNum;
            m_bMultiSelect = bMultiSelect;
            m_strFormTitle = strFormTitle;

            InitializeForm(strSearchText);
            // Assigned after InitializeForm, so a search run by the constructor sees the empty
            // default and applies no sort; the array only affects later Find searches.
            this.LookupColumnSortArray = strColSortArray;
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes the caller makes to it change the form's
        /// own results.
        /// </summary>
        public System.Collections.ArrayList LookupResults
        {
            get { return m_LookupResults; }
        }

        public string[] LookupColumnSortArray
        {
            get {  return m_strLookupColStr;  }
            set { m_strLookupColStr = value; }
        }

        public bool EnableClearButton
        {
            get { return m_bEnableClearButton; }
            // Disabling also hides Clear and moves Select into its spot beside Cancel; setting
            // true only sets Enabled.
            set { 
                m_bEnableClearButton = value;
                ubtnClear.Enabled = EnableClearButton;
                if (!EnableClearButton) 
                {
                    ubtnSelect.Location = ubtnClear.Location;
                    ubtnClear.Visible = false;
                }
            }
        }

        public bool VisibleShowAllButton
        {
            get { return m_bVisibleShowAllButton; }
            set
            {
                m_bVisibleShowAllButton = value;
                ubtnShowAll.Visible = VisibleShowAllButton;
            }
        }

        /// <summary>
        /// Empty search text skips the query and puts focus in the search box; any other text is
        /// shown in the box and searched immediately.
        /// </summary>
        public void InitializeForm(string strSearchText)
        {
            if (m_strFormTitle != string.Empty)
                this.Text = m_strFormTitle;

            txtSearch.Text = strSearchText;

            if (strSearchText != string.Empty)
            {
                ExecuteSearch(strSearchText);
            }
            else
            {
                txtSearch.Select();
            }
        }

        private void ExecuteSearch(string strSearchText)
        {
            // The request fields are joined with "^", so a "^" in the text would split it into
            // extra fields; such text is refused and nothing is queried. Typing "^" is blocked in
            // txtSearch_KeyPress, but initial or pasted text can still carry one.
            if (strSearchText.Contains("^"))
            {
                MessageBox.Show("The \"^\" character is not allowed in the search criteria, please remove this character and try again.",
                                "RPMS Patient Registration");
                txtSearch.Select();
            }
            else
            {
                // Select stays disabled until the new results have at least one row, so a failed
                // or empty search leaves nothing to pick.
                ubtnSelect.Enabled = false;

                // DataSet table names must be unique, so the previous results are removed first;
                // adding a second "tmp_TableItems" would throw.
                if (m_dsTableLookup.Tables.IndexOf("tmp_TableItems") != -1)
                    m_dsTableLookup.Tables.Remove("tmp_TableItems");

                // With file number 5, text SMITH and an empty screen the request is "AGG WINDOW
                // TABLE LOOKUP^5^SMITH^". The text comes from txtSearch, which both callers have
                // already set to strSearchText.
                string strRPC = "AGG WINDOW TABLE LOOKUP^" + m_strFileNum;
                
                strRPC += "^" + txtSearch.Text;
                strRPC += "^" + m_strTableScreen;

                DataTable dtTableItems;
                try
                {
                    dtTableItems = PatientRegDocumentManager.Current.RPMSDataTable(strRPC, "tmp_TableItems");
                }
                catch(Exception ex)
                {
                    // Only failures whose message starts with "RPC Call Failed:" are reported here
                    // and end the search; every other exception is rethrown with its stack trace
                    // intact.
                    if(ex.Message.StartsWith("RPC Call Failed:"))
                    {
                        System.Windows.Forms.MessageBox.Show("A problem was encountered while trying to locate a record for the given search text.\n\n" + ex.Message,
                            "Patient Registration - Error during lookup");
                        txtSearch.Select();
                        return;
                    }
                    throw;
                }
                // A copy is added because a DataTable can belong to only one DataSet, and the
                // returned table may already have one.
                m_dsTableLookup.Tables.Add(dtTableItems.Copy());


                if (LookupColumnSortArray != null && LookupColumnSortArray.Length > 0)
                {
                    // Clears sorting left from an earlier search before the grid is rebound;
                    // sorting is set again below only when rows were returned.
                    ugdTableItemLookup.Rows.Band.SortedColumns.Clear();
                }
                ugdTableItemLookup.DataSource = m_dsTableLookup.Tables["tmp_TableItems"].DefaultView;

                foreach (UltraGridColumn column in ugdTableItemLookup.Rows.Band.Columns)
                {
                    if (!column.Hidden)
                    {
                        column.PerformAutoResize(PerformAutoSizeType.None, true);
                    }
                }

                // LOOK_DISPLAY, when the server returns it, stays in the data but is never shown
                // as a column.
                if (ugdTableItemLookup.Rows.Band.Columns.Exists("LOOK_DISPLAY"))
                {
                    ugdTableItemLookup.Rows.Band.Columns["LOOK_DISPLAY"].Hidden = true;
                }

                iCareUtilities.SetUGDisplayFormats(ugdTableItemLookup);

                ugdTableItemLookup.Selected.Rows.Clear();

                // Activates, selects and anchors the first row and moves focus to the grid, so
                // Enter or Select acts on it without a click; an empty result leaves nothing
                // selected.
                if (ugdTableItemLookup.Rows.Count > 0)
                {
                    ugdTableItemLookup.Rows[0].Activate();
                    ugdTableItemLookup.Rows[0].Selected = true;
                    ISelectionManager selectMgr = (ISelectionManager)ugdTableItemLookup;
                    selectMgr.SetPivotItem(ugdTableItemLookup.Rows[0], false);
                    ugdTableItemLookup.Select();
                }

                // General items
                if (ugdTableItemLookup.Rows.Count > 0)
                {
                    ugdTableItemLookup.Selected.Rows.Clear();

                    if (ugdTableItemLookup.Rows.Count > 0)
                    {
                        ugdTableItemLookup.Rows[0].Activate();
                        ugdTableItemLookup.Rows[0].Selected = true;
                        ISelectionManager selectMgr = (ISelectionManager)ugdTableItemLookup;
                        selectMgr.SetPivotItem(ugdTableItemLookup.Rows[0], false);
                        ugdTableItemLookup.Select();

                        // Set the row sort
                        if (LookupColumnSortArray != null && LookupColumnSortArray.Length > 0)
                        {
                            // The row selected above was chosen before sorting, so after the sort
                            // it may sit anywhere; the two scroll lines below bring it back into
                            // view. For example, if row 0 sorts to visible position 40,
                            // ScrollPosition becomes 40.
                            ugdTableItemLookup.Rows.Band.SortedColumns.Clear();
                            foreach (string sortCol in LookupColumnSortArray)
                            {
                                ugdTableItemLookup.Rows.Band.SortedColumns.Add(sortCol, false);
                            }

                            // Required to show rows in an UltraGrid that has the ScrollStyle = ScrollStyle.Immediate;
                            // Required to scroll the grid to the selected row, since scrollbars are not visible or accessable.
                            this.ugdTableItemLookup.DisplayLayout.RowScrollRegions[0].ScrollRowIntoView(this.ugdTableItemLookup.Selected.Rows[0]);
                            this.ugdTableItemLookup.DisplayLayout.RowScrollRegions[0].ScrollPosition = this.ugdTableItemLookup.Selected.Rows[0].VisibleIndex;
                        }
                    }
                    ubtnSelect.Enabled = true;
                }
                else
                {
                    // Empty results keep Select disabled and return focus to the search box for
                    // another try.
                    if (strSearchText != "")
                    {
                        System.Windows.Forms.MessageBox.Show("No matching items were found.",
                                                        "RPMS Patient Registration");
                    }
                    txtSearch.Select();
                }
            }
        }


        /// <summary>
        /// Loads every row of the file's table, ignoring the search text and table screen. It
        /// shares the rebinding and first-row selection steps of ExecuteSearch but adds no sort
        /// columns, so a sort array here only clears existing sorting.
        /// </summary>
        private void ExecuteShowAll()
        {
            ubtnSelect.Enabled = false;

            if (m_dsTableLookup.Tables.IndexOf("tmp_TableItems") != -1)
                m_dsTableLookup.Tables.Remove("tmp_TableItems");

            // Sends only the file number, for example "BQI GET VFILE TABLE^5" for file 5.
            string strRPC = "BQI GET VFILE TABLE^" + m_strFileNum;

            DataTable dtTableItems;
            try
            {
                dtTableItems = PatientRegDocumentManager.Current.RPMSDataTable(strRPC, "tmp_TableItems");
            }
            catch (Exception ex)
            {
                if (ex.Message.StartsWith("RPC Call Failed:"))
                {
                    System.Windows.Forms.MessageBox.Show("A problem was encountered while trying to locate records for the table.\n\n" + ex.Message,
                        "Patient Registration - Error during lookup");
                    txtSearch.Select();
                    return;
                }
                throw;
            }
            m_dsTableLookup.Tables.Add(dtTableItems.Copy());

            if (LookupColumnSortArray != null && LookupColumnSortArray.Length > 0)
            {
                ugdTableItemLookup.Rows.Band.SortedColumns.Clear();
            }
            ugdTableItemLookup.DataSource = m_dsTableLookup.Tables["tmp_TableItems"].DefaultView;

            foreach (UltraGridColumn column in ugdTableItemLookup.Rows.Band.Columns)
            {
                if (!column.Hidden)
                {
                    column.PerformAutoResize(PerformAutoSizeType.None, true);
                }
            }

            if (ugdTableItemLookup.Rows.Band.Columns.Exists("LOOK_DISPLAY"))
            {
                ugdTableItemLookup.Rows.Band.Columns["LOOK_DISPLAY"].Hidden = true;
            }

            iCareUtilities.SetUGDisplayFormats(ugdTableItemLookup);

            ugdTableItemLookup.Selected.Rows.Clear();

            if (ugdTableItemLookup.Rows.Count > 0)
            {
                ugdTableItemLookup.Rows[0].Activate();
                ugdTableItemLookup.Rows[0].Selected = true;
                ISelectionManager selectMgr = (ISelectionManager)ugdTableItemLookup;
                selectMgr.SetPivotItem(ugdTableItemLookup.Rows[0], false);
                ugdTableItemLookup.Select();
            }

            // General items
            if (ugdTableItemLookup.Rows.Count > 0)
            {
                ugdTableItemLookup.Selected.Rows.Clear();

                if (ugdTableItemLookup.Rows.Count > 0)
                {
                    ugdTableItemLookup.Rows[0].Activate();
                    ugdTableItemLookup.Rows[0].Selected = true;
                    ISelectionManager selectMgr = (ISelectionManager)ugdTableItemLookup;
                    selectMgr.SetPivotItem(ugdTableItemLookup.Rows[0], false);
                    ugdTableItemLookup.Select();
                }
                ubtnSelect.Enabled = true;
            }
            else
            {
                // Unlike a search, an empty table leaves focus where it was.
                System.Windows.Forms.MessageBox.Show("No items were found.",
                                                    "RPMS Patient Registration");
            }
        }

        /// <summary>
        /// Copies the selected grid rows themselves, not their DataRows, into LookupResults,
        /// appending to what is already there, then closes with OK. The grid allows single-row
        /// selection, so at most one row is added per call, and none when nothing is selected.
        /// </summary>
        private void SelectTableItems()
        {
            foreach (UltraGridRow dr in ugdTableItemLookup.Selected.Rows)
            {
                this.m_LookupResults.Add(dr);
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }


        private void ubtnSelect_Click(object sender, System.EventArgs e)
        {
            SelectTableItems();
        }

        private void txtSearch_Enter(object sender, System.EventArgs e)
        {
            txtSearch.Select();
        }


        private void ugdTableItemLookup_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            // Cancelling stops any cell from becoming active, so a click only selects that row;
            // the row is also made the selection pivot, the anchor for range selection.
            e.Cancel = true;

            this.ugdTableItemLookup.Selected.Rows.Clear();
            e.Cell.Row.Selected = true;
            ISelectionManager selectMgr = (ISelectionManager)ugdTableItemLookup;
            selectMgr.SetPivotItem(e.Cell.Row, false);
        }

        private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking the key handled keeps "^" from being typed, matching the check in
            // ExecuteSearch.
            if (e.KeyChar == '^')
                e.Handled = true;

            // Enter (character 13) runs the Find button, which rejects empty text.
            if (e.KeyChar == 13)
                ubtnFindItem.PerformClick();
        }

        private void ubtnFindItem_Click(object sender, System.EventArgs e)
        {
            if (this.txtSearch.Text != "")
            {
                ExecuteSearch(this.txtSearch.Text);
            }
            else
            {
                MessageBox.Show(this, "Please enter search text, before clicking the Find button.");
            }
        }

        private void ubtnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void ugdTableItemLookup_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            SelectTableItems();
        }

        /// <summary>
        /// The cast assumes the handler is attached only to UltraGrid controls, as the designer
        /// does for the lookup grid.
        /// </summary>
        private void ugd_Enter(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                iCareUtilities.ugd_Enter_Common((UltraGrid)sender);
            }
        }

        private void ugd_Leave(object sender, System.EventArgs e)
        {
            // The shared leave handling is skipped while the form is being disposed.
            if (sender != null && !this.Disposing)
            {
                iCareUtilities.ugd_Leave_Common((UltraGrid)sender); 
            }
        }

        private void DTableLookup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter outside the search box selects the current rows only when the grid has focus;
            // elsewhere the key is left unhandled.
            if (e.KeyChar == 13 && !txtSearch.Focused)
            {
                e.Handled = false;

                if (ugdTableItemLookup.Focused)
                {
                    SelectTableItems();
                    e.Handled = true;
                }
            }
        }

        private void ugdTableItemLookup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Select is enabled only after a search or show-all returned rows, so Enter on an
            // empty grid does nothing.
            if (e.KeyChar == 13 && ubtnSelect.Enabled)
                ubtnSelect.PerformClick();
        }

        private void ubtnClear_Click(object sender, System.EventArgs e)
        {
            // Existing results are discarded and replaced by one null, which marks a cleared value
            // rather than a selection.
            this.m_LookupResults.Clear();
            this.m_LookupResults.Add(null);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ubtnShowAll_Click(object sender, System.EventArgs e)
        {
            ExecuteShowAll();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created with it in InitializeComponent, so disposing it
            // also disposes the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IEN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LOINC CODE", 0);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            this.ubtnSelect = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ugdTableItemLookup = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.ubtnFindItem = new Infragistics.Win.Misc.UltraButton();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.ttTableSearch = new System.Windows.Forms.ToolTip(this.components);
            this.ubtnClear = new Infragistics.Win.Misc.UltraButton();
            this.ubtnShowAll = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugdTableItemLookup)).BeginInit();
            this.grpSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnSelect.Enabled = false;
            this.ubtnSelect.Location = new System.Drawing.Point(357, 345);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.Size = new System.Drawing.Size(75, 23);
            this.ubtnSelect.TabIndex = 59;
            this.ubtnSelect.Text = "Select";
            this.ubtnSelect.Click += new System.EventHandler(this.ubtnSelect_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(519, 345);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 60;
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
            // 
            // ugdTableItemLookup
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdTableItemLookup.DisplayLayout.Appearance = appearance3;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "LOINC Code";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 100;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5});
            this.ugdTableItemLookup.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugdTableItemLookup.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdTableItemLookup.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdTableItemLookup.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdTableItemLookup.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.ugdTableItemLookup.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdTableItemLookup.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdTableItemLookup.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ugdTableItemLookup.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdTableItemLookup.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdTableItemLookup.DisplayLayout.Override.ActiveCellAppearance = appearance16;
            this.ugdTableItemLookup.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugdTableItemLookup.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugdTableItemLookup.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugdTableItemLookup.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdTableItemLookup.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.ugdTableItemLookup.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdTableItemLookup.DisplayLayout.Override.CellAppearance = appearance19;
            this.ugdTableItemLookup.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugdTableItemLookup.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.ugdTableItemLookup.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdTableItemLookup.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdTableItemLookup.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.ugdTableItemLookup.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdTableItemLookup.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.ugdTableItemLookup.DisplayLayout.Override.RowAppearance = appearance20;
            this.ugdTableItemLookup.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugdTableItemLookup.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugdTableItemLookup.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdTableItemLookup.DisplayLayout.Override.SelectedRowAppearance = appearance22;
            this.ugdTableItemLookup.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdTableItemLookup.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdTableItemLookup.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdTableItemLookup.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
            this.ugdTableItemLookup.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdTableItemLookup.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdTableItemLookup.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugdTableItemLookup.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdTableItemLookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugdTableItemLookup.Location = new System.Drawing.Point(7, 57);
            this.ugdTableItemLookup.Name = "ugdTableItemLookup";
            this.ugdTableItemLookup.Size = new System.Drawing.Size(592, 280);
            this.ugdTableItemLookup.TabIndex = 58;
            this.ugdTableItemLookup.Text = "ultraGrid1";
            this.ugdTableItemLookup.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugdTableItemLookup_DoubleClickRow);
            this.ugdTableItemLookup.Enter += new System.EventHandler(this.ugd_Enter);
            this.ugdTableItemLookup.Leave += new System.EventHandler(this.ugd_Leave);
            this.ugdTableItemLookup.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ugdTableItemLookup_BeforeCellActivate);
            this.ugdTableItemLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugdTableItemLookup_KeyPress);
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.ubtnFindItem);
            this.grpSearch.Controls.Add(this.lblSearch);
            this.grpSearch.Controls.Add(this.txtSearch);
            this.grpSearch.Location = new System.Drawing.Point(7, 5);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(337, 46);
            this.grpSearch.TabIndex = 61;
            this.grpSearch.TabStop = false;
            // 
            // ubtnFindItem
            // 
            this.ubtnFindItem.Location = new System.Drawing.Point(262, 8);
            this.ubtnFindItem.Name = "ubtnFindItem";
            this.ubtnFindItem.Size = new System.Drawing.Size(64, 24);
            this.ubtnFindItem.TabIndex = 1;
            this.ubtnFindItem.Text = "Find...";
            this.ubtnFindItem.Click += new System.EventHandler(this.ubtnFindItem_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(10, 13);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(48, 16);
            this.lblSearch.TabIndex = 47;
            this.lblSearch.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(64, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(192, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            // 
            // ubtnClear
            // 
            this.ubtnClear.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnClear.Location = new System.Drawing.Point(438, 345);
            this.ubtnClear.Name = "ubtnClear";
            this.ubtnClear.Size = new System.Drawing.Size(75, 23);
            this.ubtnClear.TabIndex = 62;
            this.ubtnClear.Text = "Clear";
            this.ubtnClear.Click += new System.EventHandler(this.ubtnClear_Click);
            // 
            // ubtnShowAll
            // 
            this.ubtnShowAll.Location = new System.Drawing.Point(350, 13);
            this.ubtnShowAll.Name = "ubtnShowAll";
            this.ubtnShowAll.Size = new System.Drawing.Size(49, 38);
            this.ubtnShowAll.TabIndex = 63;
            this.ubtnShowAll.Text = "Show All";
            this.ubtnShowAll.Visible = false;
            this.ubtnShowAll.Click += new System.EventHandler(this.ubtnShowAll_Click);
            // 
            // DTableLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 372);
            this.Controls.Add(this.ubtnShowAll);
            this.Controls.Add(this.ubtnClear);
            this.Controls.Add(this.ubtnSelect);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ugdTableItemLookup);
            this.Controls.Add(this.grpSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DTableLookup";
            this.Text = "Table Lookup";
            ((System.ComponentModel.ISupportInitialize)(this.ugdTableItemLookup)).EndInit();
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
