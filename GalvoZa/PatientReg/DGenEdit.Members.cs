using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using TelleRix;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// The constructor, the state fields, the public properties and InitializeForm of the general
    /// edit control. A caller sets the properties (ExternalRPCText, FormEditMode, Patient,
    /// LayoutControl, FormDataTable ...) and then calls InitializeForm, which builds the form.
    /// </summary>
    public partial class DGenEdit : System.Windows.Forms.UserControl
    {
        #region Private members
        private System.ComponentModel.IContainer components = null;
        // Cache of the lookup tables used by the combo boxes ("Users", table numbers) and of the
        // edited data as "FormData".
        private DataSet m_dsGenEdit = new DataSet();
        private bool blnInitializeForm = false;
        private bool blnSavingForm = false;
        private bool blnPreventRevalidate = false;
        private bool blnProcessTriggers = true;
        private bool m_bAddDuringSession = false;
        // Callers set FormType and the calls on this object without assigning one first.
        private ExternalRPCText m_ExternalRPCText = new ExternalRPCText();
        private DataTable m_dtFormDataOld = null;
        private DataTable m_dtLastSaveResult = null;
        private bool m_bIsCurrentRecordModified = false;
        private bool m_bIsBoundRecordChanging = false;
        private int m_iNumberOfColumns = 2;
        private string m_strWarningText = string.Empty;
        private string m_strSetFocusOn = string.Empty;
        #endregion

        #region Constructor and Dispose
        public DGenEdit()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public properties
        /// <summary>The patient whose record is edited (tokens DFN, DOB, SX).</summary>
        public PtDocument Patient
        {
            get { return m_PtDocument; }
            set { m_PtDocument = value; }
        }

        public FormEditModes FormEditMode
        {
            get { return m_enmFormEditMode; }
            set { m_enmFormEditMode = value; }
        }

        /// <summary>The definition, load, save and delete calls of the form.</summary>
        public ExternalRPCText ExternalRPCText
        {
            get { return m_ExternalRPCText; }
            set { m_ExternalRPCText = value; }
        }

        /// <summary>The edited records. When set before InitializeForm, nothing is loaded.</summary>
        public DataTable FormDataTable
        {
            get { return m_dtFormData; }
            set { m_dtFormData = value; }
        }

        public DataTable FormDataTableOld
        {
            get { return m_dtFormDataOld; }
            set { m_dtFormDataOld = value; }
        }

        /// <summary>The field definition rows, one per field, in layout order.</summary>
        public DataTable FormDefTable
        {
            get { return m_dtFormDef; }
            set { m_dtFormDef = value; }
        }

        /// <summary>
        /// A hand-made layout whose controls are named by the field codes. When null, the fields
        /// are generated into the table layout panel.
        /// </summary>
        public UserControl LayoutControl
        {
            get { return m_LayoutControl; }
            set { m_LayoutControl = value; }
        }

        /// <summary>The edit form this one was opened from, for nested popups.</summary>
        public DGenEditForm Parentdgf
        {
            get { return m_Parentdgf; }
            set { m_Parentdgf = value; }
        }

        public PatientRegDocumentManager DocManager
        {
            get { return m_DocManager; }
            set { m_DocManager = value; }
        }

        public bool IsCurrentRecordModified
        {
            get { return m_bIsCurrentRecordModified; }
            set { m_bIsCurrentRecordModified = value; }
        }

        /// <summary>True while the grid moves from one record to another.</summary>
        public bool IsBoundRecordChanging
        {
            get { return m_bIsBoundRecordChanging; }
            set { m_bIsBoundRecordChanging = value; }
        }

        /// <summary>The server result of the last save (it carries the DFN of a new patient).</summary>
        public DataTable LastSaveResult
        {
            get { return m_dtLastSaveResult; }
            private set { m_dtLastSaveResult = value; }
        }

        /// <summary>Label and control pairs per row of the generated layout.</summary>
        public int NumberOfColumns
        {
            get { return m_iNumberOfColumns; }
            set { m_iNumberOfColumns = value; }
        }

        /// <summary>The message of the last validation that passed with a warning (HANDLER "O").</summary>
        public string WarningText
        {
            get { return m_strWarningText; }
            set { m_strWarningText = value; }
        }

        /// <summary>Name of the control that gets the focus when the form opens.</summary>
        public string SetFocusOn
        {
            get { return m_strSetFocusOn; }
            set { m_strSetFocusOn = value; }
        }

        public UltraButton ApplyButton
        {
            get { return ubtnApply; }
        }

        public UltraButton CancelButton
        {
            get { return ubtnCancel; }
        }

        public UltraGroupBox EditGroupBox
        {
            get { return ugbEdit; }
        }

        public DBLayoutPanel TableLayoutPanel
        {
            get { return tblpGenEditPanel; }
        }
        #endregion

        #region InitializeForm
        /// <summary>
        /// Builds the form: loads the field definitions and the data when the caller gave none,
        /// creates the field controls (or binds the caller's layout control), binds the record list,
        /// runs the triggers of the fields and sets the buttons and the first focus.
        /// </summary>
        public void InitializeForm()
        {
            blnInitializeForm = true;
            this.SuspendLayout();
            try
            {
                #region Field definitions
                if (FormDefTable == null)
                {
                    DataTable dtDef;
                    if (ExternalRPCText.FieldDefinitionCall.Length > 0)
                        dtDef = PatientRegDocumentManager.Current.RPMSDataTable(ExternalRPCText.FieldDefinitionCall, "FormDefinition");
                    else
                        dtDef = new DataTable("FormDefinition");
                    // The filter picks the window(s) of this form out of a combined definition,
                    // e.g. "VFILE_NAME='Medicaid'". The view keeps the server's layout order.
                    if (ExternalRPCText.FieldDefinitionFilter.Length > 0)
                    {
                        DataView dvDef = new DataView(dtDef, ExternalRPCText.FieldDefinitionFilter, string.Empty, DataViewRowState.CurrentRows);
                        dtDef = dvDef.ToTable("FormDefinition");
                    }
                    FormDefTable = dtDef;
                }
                #endregion

                #region Form data
                bool bLoadedHere = false;
                if (FormDataTable == null && ExternalRPCText.LoadDatatoEditCall.Length > 0)
                {
                    FormDataTable = PatientRegDocumentManager.Current.RPMSDataTable(ReplaceTokenValues(ExternalRPCText.LoadDatatoEditCall), "FormData");
                    bLoadedHere = true;
                }
                if (FormDataTable == null)
                {
                    // Report parameter entry and new records start from an empty table; the
                    // controls add their columns below.
                    FormDataTable = new DataTable("FormData");
                }
                if (!FormDataTable.Columns.Contains("VALIDATED"))
                    FormDataTable.Columns.Add("VALIDATED", typeof(string));
                if (!FormDataTable.Columns.Contains("MODIFIED"))
                    FormDataTable.Columns.Add("MODIFIED", typeof(string));
                // Records that exist are shown in the record list as validated. Records loaded
                // here are the saved state, so only later edits count as changes.
                foreach (DataRow drData in FormDataTable.Rows)
                {
                    if (drData.RowState == DataRowState.Deleted)
                        continue;
                    bool bUnchanged = (drData.RowState == DataRowState.Unchanged);
                    if (iCareUtilities.RowToValStr(drData, "VALIDATED") == string.Empty)
                        drData["VALIDATED"] = "Y";
                    if (bUnchanged)
                        drData.AcceptChanges();
                }
                if (bLoadedHere)
                    FormDataTable.AcceptChanges();

                // The check box columns read the data as "FormData" from the dataset.
                if (m_dsGenEdit.Tables.Contains("FormData"))
                    m_dsGenEdit.Tables.Remove("FormData");
                if (FormDataTable.DataSet == null)
                {
                    FormDataTable.TableName = "FormData";
                    m_dsGenEdit.Tables.Add(FormDataTable);
                }
                #endregion

                // Every field has its column before anything binds (dates as DateTime), so the
                // controls and the record list, which the lookup fields use, find their columns.
                foreach (DataRow drDef in FormDefTable.Rows)
                {
                    string strCode = iCareUtilities.RowToValStr(drDef, "CODE");
                    if (strCode.Length > 0 && !FormDataTable.Columns.Contains(strCode))
                        FormDataTable.Columns.Add(strCode, (iCareUtilities.RowToValStr(drDef, "CODE_TYPE") == "D" ? typeof(DateTime) : typeof(string)));
                }
                // The binding context exists before anything is bound, so the record list and the
                // controls of a layout bind at once.
                BindingContext bcForm = this.BindingContext;
                // The sub-lists load once their editors have their definitions (below).
                bsGenEdit.PositionChanged -= new EventHandler(bsGenEdit_PositionChanged);
                bsGenEdit.DataSource = FormDataTable;
                ugdGenEdit.DataSource = bsGenEdit;
                ugdtGenEdit.ultraGridBinding = ugdGenEdit;

                #region Field controls
                if (LayoutControl == null)
                {
                    tblpGenEditPanel.SuspendLayout();
                    int iCount = 0;
                    foreach (DataRow drDef in FormDefTable.Rows)
                    {
                        iCount = CreateControl(drDef, iCount, FormDataTable);
                    }
                    // The generated controls were bound before they had a parent. Adding their
                    // bindings again now connects them (Mono does not on Controls.Add).
                    foreach (Control ctrlMade in new System.Collections.ArrayList(tblpGenEditPanel.Controls))
                    {
                        foreach (Binding bndMade in new System.Collections.ArrayList(ctrlMade.DataBindings))
                        {
                            if (bndMade.IsBinding)
                                continue;
                            ctrlMade.DataBindings.Remove(bndMade);
                            ctrlMade.DataBindings.Add(bndMade);
                        }
                    }
                    tblpGenEditPanel.ResumeLayout(true);
                }
                else
                {
                    tblpGenEditPanel.Visible = false;
                    // Mono leaves docked Fill groups out of a control's preferred size, so an
                    // AutoSize layout keeps its designed size rather than shrink to its top group.
                    LayoutControl.AutoSize = false;
                    LayoutControl.Dock = DockStyle.Top;
                    pnlSpacer.Controls.Add(LayoutControl);
                    foreach (DataRow drDef in FormDefTable.Rows)
                    {
                        UpdateControl(drDef, FormDataTable);
                    }
                }
                bsGenEdit.PositionChanged += new EventHandler(bsGenEdit_PositionChanged);
                #endregion

                #region Loaded values
                // Coded values come as "internal<FS>external": the record keeps the internal part
                // (check boxes Y/N, choice codes, IENs) and the lookups learn the text they show.
                if (FormDataTable.Rows.Count > 0 && FormDataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    DataRow drFirst = FormDataTable.Rows[0];
                    bool bFirstUnchanged = (drFirst.RowState == DataRowState.Unchanged);
                    foreach (DataRow drDef in FormDefTable.Rows)
                    {
                        string strCode = iCareUtilities.RowToValStr(drDef, "CODE");
                        Control ctrlField = (strCode.Length > 0 ? GetControl(strCode) : null);
                        if (ctrlField != null && ctrlField.Tag is DataRow && iCareUtilities.RowToValStr(drFirst, strCode).Contains("\u001C"))
                        {
                            SetControlValueintoDataTable(ctrlField, iCareUtilities.RowToValStr(drFirst, strCode));
                            // The control shows the part kept at once (Mono may not push the change).
                            foreach (Binding bndField in ctrlField.DataBindings)
                                bndField.ReadValue();
                        }
                    }
                    if (bFirstUnchanged)
                        drFirst.AcceptChanges();
                }
                // Mono's ComboBox finds its SelectedValue with Equals, so the record's text "5" would
                // not find a table's IEN 5: the binding hands such lists the number.
                foreach (DataRow drDef in FormDefTable.Rows)
                {
                    string strCode = iCareUtilities.RowToValStr(drDef, "CODE");
                    ComboBox cboField = (strCode.Length > 0 ? GetControl(strCode) as ComboBox : null);
                    if (cboField == null || !(cboField.DataSource is DataView) || cboField.DataBindings["SelectedValue"] == null ||
                        ((DataView)cboField.DataSource).Table.Columns[cboField.ValueMember].DataType != typeof(int))
                        continue;
                    cboField.DataBindings["SelectedValue"].Format += delegate(object oSender, ConvertEventArgs ceValue)
                    {
                        int iValue;
                        if (ceValue.Value is string && int.TryParse((string)ceValue.Value, out iValue))
                            ceValue.Value = iValue;
                    };
                    cboField.DataBindings["SelectedValue"].ReadValue();
                }
                #endregion

                #region Record list
                // Columns that are not fields of the form (keys, VALIDATED, MODIFIED) stay hidden;
                // UpdateColumn shows and orders the fields marked for the list.
                System.Collections.Generic.List<string> lstCodes = new System.Collections.Generic.List<string>();
                foreach (DataRow drDef in FormDefTable.Rows)
                {
                    lstCodes.Add(iCareUtilities.RowToValStr(drDef, "CODE"));
                }
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn ugc in ugdGenEdit.Rows.Band.Columns)
                {
                    if (!lstCodes.Contains(ugc.Key))
                        ugc.Hidden = true;
                }
                int iPos = 0;
                foreach (DataRow drDef in FormDefTable.Rows)
                {
                    if (iCareUtilities.RowToValStr(drDef, "CODE").Length > 0)
                        iPos = UpdateColumn(drDef, iPos);
                }
                #endregion

                #region Current record
                FormDataTable.TableNewRow -= new DataTableNewRowEventHandler(dtGenFormData_TableNewRow);
                FormDataTable.TableNewRow += new DataTableNewRowEventHandler(dtGenFormData_TableNewRow);
                // Every mode edits a current record; adding several records starts on a new one.
                if (bsGenEdit.Count == 0 || FormEditMode == FormEditModes.MultipleRecordAddEdit)
                {
                    bsGenEdit.AddNew();
                    bsGenEdit.EndEdit();
                    bsGenEdit.Position = bsGenEdit.Count - 1;
                }
                else
                {
                    bsGenEdit.Position = 0;
                }
                #endregion

                #region Parent form
                Form frmParent = this.ParentForm;
                if (frmParent != null)
                {
                    frmParent.FormClosing -= new FormClosingEventHandler(DGenEdit_FormClosing);
                    frmParent.FormClosing += new FormClosingEventHandler(DGenEdit_FormClosing);
                    frmParent.ResizeBegin -= new EventHandler(DGenEdit_ResizeBegin);
                    frmParent.ResizeBegin += new EventHandler(DGenEdit_ResizeBegin);
                    frmParent.ResizeEnd -= new EventHandler(DGenEdit_ResizeEnd);
                    frmParent.ResizeEnd += new EventHandler(DGenEdit_ResizeEnd);
                }
                #endregion

                #region Triggers
                foreach (DataRow drDef in FormDefTable.Rows)
                {
                    if (iCareUtilities.RowToValStr(drDef, "TRIGGER") != "Y")
                        continue;
                    try
                    {
                        DataTable dtTrigger = GetTriggerTable(drDef, Parentdgf);
                        if (dtTrigger != null)
                            ProcessTriggers(dtTrigger, true);
                    }
                    catch (ArgumentException exc)
                    {
                        // A trigger whose values are not entered yet runs when they are.
                        iCareUtilities.UpdateDebugLogText("DGenEdit.InitializeForm trigger " + iCareUtilities.RowToValStr(drDef, "CODE") + ": " + exc.Message);
                    }
                }
                #endregion

                #region Layout
                // The record list is shown only when several records are edited.
                bool bMultiple = (FormEditMode == FormEditModes.MultipleRecordAddEdit || FormEditMode == FormEditModes.MultipleRecordEditOnly);
                scGenEdit.Panel2Collapsed = !bMultiple;
                if (!bMultiple && LayoutControl != null && frmParent != null)
                {
                    // The dialog takes the size of the layout, within the screen.
                    Rectangle rcScreen = Screen.FromControl(frmParent).WorkingArea;
                    int iWidth = Math.Max(frmParent.ClientSize.Width, LayoutControl.Width + 12);
                    int iHeight = LayoutControl.Height + pnlButtons.Height + 40;
                    frmParent.ClientSize = new Size(Math.Min(iWidth, rcScreen.Width), Math.Min(iHeight, rcScreen.Height - 40));
                }
                #endregion

                // Loads the sub-lists of the current record and resets the modified state that the
                // bindings set while the controls were filled.
                bsGenEdit_PositionChanged(bsGenEdit, EventArgs.Empty);
                UpdateEditWindowButtons();

                if (SetFocusOn.Length > 0)
                {
                    Control ctrlFocus = GetControl(SetFocusOn);
                    if (ctrlFocus != null)
                    {
                        if (frmParent != null)
                            frmParent.ActiveControl = ctrlFocus;
                        else
                            this.ActiveControl = ctrlFocus;
                    }
                }
            }
            finally
            {
                this.ResumeLayout(true);
                blnInitializeForm = false;
            }
        }
        #endregion
    }
}
