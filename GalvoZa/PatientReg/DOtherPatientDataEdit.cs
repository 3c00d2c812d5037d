/*
 * Provides the panel for a patient's other demographic data: ethnicity, race, languages, migrant
 * and homeless status, internet access and household income. The constructor lays out the controls
 * and then points the toolbars of the two multi-item grids (other languages and internet access
 * methods) at this control's own handlers. An Add opens a modal DGenEditForm over an emptied copy
 * of the list's table and returns early on Cancel or on a duplicate. Otherwise it copies the new
 * row into the grid's table, runs field triggers on the hosting form, and marks the current record
 * as modified. The control must be hosted in a DGenEditForm, because the handlers cast ParentForm
 * to that type, and the first paint clears row activation in both grids.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using TelleRix;

namespace GalvoZa.PatientReg
{
    public partial class DOtherPatientDataEdit : UserControl
    {
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel lblAGGLGPRF;
        private Infragistics.Win.Misc.UltraLabel lblAGGMGTYP;
        private Infragistics.Win.Misc.UltraLabel lblAGGHMTYP;
        private Infragistics.Win.Misc.UltraLabel lblAGGTHINC;
        private Infragistics.Win.Misc.UltraLabel lblAGGTHNUM;
        private Infragistics.Win.Misc.UltraLabel lblAGGWEBF;
        private Infragistics.Win.Misc.UltraLabel lblAGGINTNT;
        private System.Windows.Forms.ComboBox AGGMGTYP;
        private System.Windows.Forms.ComboBox AGGHMTYP;
        private System.Windows.Forms.ComboBox AGGINTNT;
        private System.Windows.Forms.ComboBox AGGHMSTS;
        private System.Windows.Forms.ComboBox AGGMGSTS;
        private Infragistics.Win.Misc.UltraLabel lblAGGINTRP;
        private System.Windows.Forms.ComboBox AGGINTRP;
        private System.Windows.Forms.ComboBox AGGLGPRI;
        private System.Windows.Forms.ComboBox AGETH;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraLabel lblAGGHMSDT;
        private Infragistics.Win.Misc.UltraLabel lblAGGMSTDT;
        private System.Windows.Forms.TextBox AGGTHINC;
        private Infragistics.Win.Misc.UltraLabel lblAGGHINP;
        private System.Windows.Forms.ComboBox AGGHINP;
        private Infragistics.Win.Misc.UltraLabel lblAGGLGEPF;
        private System.Windows.Forms.Label AGGMSTDT;
        private System.Windows.Forms.Label AGGHMSDT;
        private System.Windows.Forms.ComboBox AGGLGEPF;
        /// <summary>
        /// The grid for the other-languages list. Add casts its DataSource to a DataTable and
        /// appends rows to it. Add and Delete both cast its Tag to the DataRow passed to
        /// GetTriggerTable.
        /// </summary>
        private TelleRix.MultipleItemEditor OTHLNG;
        private System.Windows.Forms.ComboBox AGGLGPRF;
        private System.Windows.Forms.TextBox AGGTHNUM;
        private System.Windows.Forms.ComboBox AGMETH;
        private System.Windows.Forms.ComboBox AGGLGOTH;
        private Infragistics.Win.Misc.UltraLabel lblOTHLNG;
        private System.Windows.Forms.Label lblAGMETH;
        private System.Windows.Forms.Label lblAGGHMSTS;
        private System.Windows.Forms.Label lblAGGMGSTS;
        private System.Windows.Forms.Label lblAGGLGPRI;
        private System.Windows.Forms.Label lblAGRACE;
        private System.Windows.Forms.Label lblAGETH;
        private System.Windows.Forms.ComboBox AGRACE;
        private Infragistics.Win.Misc.UltraLabel lblAGGINTDT;
        private System.Windows.Forms.Label AGGINTDT;
        /// <summary>
        /// The grid for internet access methods. Its DataSource and Tag are used the same way as
        /// OTHLNG's, through AGGWEBF_ToolClick.
        /// </summary>
        private TelleRix.MultipleItemEditor AGGWEBF;
        private System.Windows.Forms.TextBox AGGPTEML;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTEML;
        private System.Windows.Forms.ToolTip ttpAGGLGPRI;
        /// <summary>
        /// Each language combo has its own ToolTip, so clearing one in its SelectedIndexChanged
        /// handler never removes the other's tip.
        /// </summary>
        ToolTip ttpPrimaryLanguage = new ToolTip(); // GE-IHS-SD-AG-122
        ToolTip ttpPreferredLanguage = new ToolTip(); // GE-IHS-SD-AG-122
        /// <summary>
        /// Set to true after the first paint, so that row deactivation runs once per control
        /// instance and not on every repaint.
        /// </summary>
        private bool bLoaded = false;
        /// <summary>
        /// The container that Dispose releases. The only component created with it is ttpAGGLGPRI.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DOtherPatientDataEdit()
        {
            InitializeComponent();

            // initGrid dereferences OTHLNG, AGGWEBF and AGGLGEPF, so it must run after
            // InitializeComponent has created them. Otherwise it would throw a
            // NullReferenceException.
            initGrid();
        }

        private void initGrid()
        {
            // The editors' own Add and Delete would act on the grids a second time.
            OTHLNG.UltraToolBarManager.ToolClick -= new ToolClickEventHandler(OTHLNG.utbmMain_ToolClick);
            // After the swap, a toolbar click on the languages grid reaches only OTHLNG_ToolClick,
            // which handles Add and Delete itself.
            OTHLNG.UltraToolBarManager.ToolClick += new ToolClickEventHandler(OTHLNG_ToolClick);
            // The same ClickCell handler serves both grids, since it acts only on e.Cell.
            OTHLNG.UltraGrid.ClickCell += new ClickCellEventHandler(UltraGrid_ClickCell);
            // Only the languages grid resizes its column on cell change; the internet grid gets no
            // CellChange handler.
            OTHLNG.UltraGrid.CellChange += new CellEventHandler(UltraGrid_CellChange);
            AGGWEBF.UltraToolBarManager.ToolClick -= new ToolClickEventHandler(AGGWEBF.utbmMain_ToolClick);
            AGGWEBF.UltraToolBarManager.ToolClick += new ToolClickEventHandler(AGGWEBF_ToolClick);
            AGGWEBF.UltraGrid.ClickCell += new ClickCellEventHandler(UltraGrid_ClickCell);
            // This is the only event on the English proficiency combo that is hooked in code; its
            // other behavior comes from the designer settings.
            AGGLGEPF.BindingContextChanged += new EventHandler(AGGLGEPF_BindingContextChanged);
        }

        /// <summary>
        /// Clears the active state from every row so that no row appears selected. Any exception
        /// from the grid is swallowed, so this can be called before the grid has rows or data.
        /// </summary>
        private void deactivateRows(object sender)
        {
            try
            {
                // The count is read once before the loop. A sender that is not a
                // MultipleItemEditor throws InvalidCastException here, which the empty catch
                // absorbs.
                int iRecs = ((MultipleItemEditor)sender).UltraGrid.Rows.Count;
                for (int i = 0; i < iRecs; i++)
                {
                    ((MultipleItemEditor)sender).UltraGrid.Rows[i].Activated = false;
                }
                ((MultipleItemEditor)sender).UltraGrid.DisplayLayout.Override.CellAppearance.BackColor = System.Drawing.Color.White;
                ((MultipleItemEditor)sender).UltraGrid.Refresh();
            }
            catch
            {
            }
        }

        private void UltraGrid_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Clicking a cell deactivates it and discards any pending cell edit, so grid rows
            // cannot be edited in place.
            e.Cell.Activated = false;
            // CancelUpdate drops any value typed into the cell, so the bound row keeps its
            // original value.
            e.Cell.CancelUpdate();
        }

        /// <summary>
        /// Dispatches on the toolbar tool's Key. Only Add and Delete do any work. Edit, Spacer, OK
        /// and Cancel break without effect, and an unknown key matches no case.
        /// </summary>
        private void OTHLNG_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Add":
                    // The finally block is empty and there is no catch. An exception from the RPC
                    // call, a cast or the dialog therefore leaves this handler uncaught.
                    try
                    {
                        DGenEditForm frmAddOtherLangs = new DGenEditForm();
                        frmAddOtherLangs.Text = "Add Other Languages";
                        // The editor is looked up again through the parent form's edit control
                        // instead of using the field; from here on, the local OTHLNG shadows the
                        // field of the same name.
                        MultipleItemEditor OTHLNG = (TelleRix.MultipleItemEditor)((DGenEditForm)this.ParentForm).GenEditControl.GetControl("OTHLNG");
                        // This hosting form supplies the patient, the binding source and the
                        // trigger processing for everything below. If ParentForm is not a
                        // DGenEditForm, the cast throws an InvalidCastException.
                        DGenEditForm PatientManagementMain = (DGenEditForm)OTHLNG.ParentForm;

                        // The patient is shared with the dialog so that its DFN can be appended to
                        // the RPC call string below.
                        frmAddOtherLangs.GenEditControl.Patient = PatientManagementMain.GenEditControl.Patient;
                        frmAddOtherLangs.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;
                        frmAddOtherLangs.GenEditControl.ExternalRPCText.FormType = "Other Languages";
                        frmAddOtherLangs.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Other Languages^C";

                        // The call string is a fixed prefix, a caret and the patient's DFN. For
                        // DFN 1234 it becomes "AGG PATIENT LANGUAGES^1234".
                        string EditCall = "AGG PATIENT LANGUAGES^" + frmAddOtherLangs.GenEditControl.Patient.DFN.ToString();
                        DataTable dtParam = PatientRegDocumentManager.Current.RPMSDataTable(EditCall, "tmp_OtherLanguages");
                        // The table is fetched only for its columns; clearing it and accepting
                        // changes leaves an empty table with no pending deletions, so the dialog
                        // starts blank rather than showing the patient's stored languages.
                        dtParam.Clear(); //CL1
                        dtParam.AcceptChanges(); //CL1
                        frmAddOtherLangs.GenEditControl.FormDataTable = dtParam;//CL24

                        DOtherLanguagesAdd daf = new DOtherLanguagesAdd();
                        // The table and the layout control are both assigned before InitializeForm
                        // runs, so the form is initialized with each of them in place.
                        frmAddOtherLangs.GenEditControl.LayoutControl = daf;
                        frmAddOtherLangs.GenEditControl.InitializeForm();

                        // ShowDialog with this as owner blocks the handler until the dialog
                        // closes. Only then is the result checked.
                        DialogResult dr = frmAddOtherLangs.ShowDialog(this);

                        if (dr == DialogResult.Cancel)
                            return;

                        // From here on, the Add branch runs only when the dialog closed with a
                        // result other than Cancel. The new row is read from row 0 of the dialog's
                        // FormDataTable.
                        DataTable dtExist = (DataTable)OTHLNG.DataSource;
                        // DefaultView.ToTable copies only the rows the grid's view exposes, so the
                        // duplicate check below covers exactly what the user can see.
                        DataTable dtDistinct = dtExist.DefaultView.ToTable();

                        // Rows[0] of the dialog's FormDataTable must exist for this loop and for
                        // the copy below. If the dialog leaves no row, the indexer throws.
                        if (dtDistinct.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtDistinct.Rows.Count; i++)
                            {
                                // Duplicates are matched on the AGGLGOTH text alone, compared as
                                // strings. When a match is found, the method returns silently, so
                                // nothing is added, no triggers fire and the form is not marked as
                                // modified.
                                if (dtDistinct.Rows[i]["AGGLGOTH"].ToString() == frmAddOtherLangs.GenEditControl.FormDataTable.Rows[0]["AGGLGOTH"].ToString())
                                {
                                    return;
                                }
                            }
                        }

                        // Only columns present in both tables are copied. Null cells are skipped,
                        // so those columns keep the default value NewRow gives them.
                        DataRow drNew = dtExist.NewRow();
                        // dc comes from the dialog's table, so the int and DateTime tests use that
                        // table's column types. The grid's column with the same name must accept
                        // the converted value.
                        foreach (DataColumn dc in frmAddOtherLangs.GenEditControl.FormDataTable.Columns)
                        {
                            // IndexOf returns -1 for a name the grid's table lacks. Dialog-only
                            // columns are skipped this way instead of throwing on assignment.
                            if (dtExist.Columns.IndexOf(dc.ColumnName) == -1)
                                continue;
                            else if (frmAddOtherLangs.GenEditControl.FormDataTable.Rows[0][dc.ColumnName].GetType() != typeof(DBNull))
                            {
                                // The values are converted through iCareUtilities by the column's
                                // declared type, so int and DateTime columns receive typed values
                                // and every other type is stored as a string.
                                if (dc.DataType == typeof(int))
                                    drNew[dc.ColumnName] = iCareUtilities.RowToValInt(frmAddOtherLangs.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                else if (dc.DataType == typeof(DateTime))
                                    drNew[dc.ColumnName] = iCareUtilities.RowToValDT(frmAddOtherLangs.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                else
                                    drNew[dc.ColumnName] = iCareUtilities.RowToValStr(frmAddOtherLangs.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                            }
                        }

                        // The row must be in the grid's table before the field triggers run,
                        // because those triggers act on the main form's data.
                        dtExist.Rows.Add(drNew);

                        // For each copied column, only the first matching field definition (CODE
                        // equal to the column name) is used. A null trigger table ends the search
                        // for that column without processing anything.
                        foreach (DataColumn dc in frmAddOtherLangs.GenEditControl.FormDataTable.Columns)
                        {
                            if (dtExist.Columns.IndexOf(dc.ColumnName) == -1)
                                continue;

                            // FormDefTable holds the dialog's field definitions. Each row's CODE
                            // is compared to the copied column's name.
                            foreach (DataRow drDef in frmAddOtherLangs.GenEditControl.FormDefTable.Rows)
                            {
                                if (iCareUtilities.RowToValStr(drDef, "CODE") == dc.ColumnName)
                                {
                                    // The main form is passed in so that the trigger table is
                                    // built for the main form's fields, not the dialog's. The
                                    // table is then processed by the main form's edit control.
                                    DataTable dtTrigger = frmAddOtherLangs.GenEditControl.GetTriggerTable(drDef, PatientManagementMain);
                                    if (dtTrigger == null)
                                        break;

                                    PatientManagementMain.GenEditControl.ProcessTriggers(dtTrigger);
                                    break;
                                }
                            }
                        }

                        // The record is flagged as modified and pending binding edits are ended
                        // before validation and the control's own trigger run, so both see the
                        // committed row.
                        PatientManagementMain.GenEditControl.IsCurrentRecordModified = true;
                        PatientManagementMain.GenEditControl.bsGenEdit.EndEdit();
                        // The CancelEventArgs is created inline and never read afterwards, so
                        // setting Cancel during validation does not stop the steps that follow.
                        frmAddOtherLangs.GenEditControl.OnMultiItem_Validating(OTHLNG, new System.ComponentModel.CancelEventArgs());
                        
                        // OTHLNG.Tag is cast to DataRow; it is assumed to hold the field
                        // definition row for this editor.
                        DataTable dtExtTrigger = PatientManagementMain.GenEditControl.GetTriggerTable((DataRow)OTHLNG.Tag);
                        if (dtExtTrigger != null)
                        {
                            PatientManagementMain.GenEditControl.ProcessTriggers(dtExtTrigger);
                        }

                        // The binding source's Current must be a DataRowView positioned on a row.
                        // With no current row, the cast or the .Row access throws.
                        DataRow drCur = ((DataRowView)PatientManagementMain.GenEditControl.bsGenEdit.Current).Row;

                        // Setting the field named after the editor to "Y", and MODIFIED to "Y",
                        // marks the current main record as changed for this multi-item field.
                        drCur[OTHLNG.Name] = "Y";
                        drCur["MODIFIED"] = "Y";

                        // The Apply button is enabled only when exactly one control named
                        // ubtnApply is found anywhere under the main edit control.
                        Control[] Controls = PatientManagementMain.GenEditControl.Controls.Find("ubtnApply", true);
                        if (Controls.Length == 1)
                            Controls[0].Enabled = true;
                    }
                    finally
                    {
                    }
                    break;

                case "Edit":
                    break;
                case "Delete":
                    // Delete works only on the active row. After the row is removed, the editor's
                    // trigger table is processed so that dependent fields on the main form react.
                    if (this.OTHLNG.UltraGrid.ActiveRow != null)
                    {
                        // Unlike Add, Delete does not set IsCurrentRecordModified, MODIFIED or the
                        // Apply button here.
                        this.OTHLNG.UltraGrid.ActiveRow.Delete();
                        // The editor is looked up again through the parent form, exactly as in
                        // Add. This local shadows the field for the rest of the case.
                        MultipleItemEditor OTHLNG = (TelleRix.MultipleItemEditor)((DGenEditForm)this.ParentForm).GenEditControl.GetControl("OTHLNG");
                        DGenEditForm editForm = (DGenEditForm)OTHLNG.ParentForm;
                        DataTable dtTrigger = editForm.GenEditControl.GetTriggerTable((DataRow)OTHLNG.Tag);
                        // When there is no trigger table, return ends the whole handler; the row
                        // has already been deleted at this point.
                        if (dtTrigger == null)
                            return;

                        editForm.GenEditControl.ProcessTriggers(dtTrigger);
                    }
                    break;
                case "Spacer":
                    break;
                case "OK":
                    break;
                case "Cancel":
                    break;
            }
        }

        //CL24
        private void AGGWEBF_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Add":
                    try
                    {
                        DGenEditForm frmAddInternetAccess = new DGenEditForm();
                        frmAddInternetAccess.Text = "Add Internet Method";
                        // This local shadows the AGGWEBF field for the rest of the Add case. From
                        // here on, the name means the editor found through the parent form's edit
                        // control.
                        MultipleItemEditor AGGWEBF = (TelleRix.MultipleItemEditor)((DGenEditForm)this.ParentForm).GenEditControl.GetControl("AGGWEBF");
                        DGenEditForm PatientManagementMain = (DGenEditForm)AGGWEBF.ParentForm;

                        frmAddInternetAccess.GenEditControl.Patient = PatientManagementMain.GenEditControl.Patient;
                        frmAddInternetAccess.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;
                        frmAddInternetAccess.GenEditControl.ExternalRPCText.FormType = "Internet Access Method";
                        frmAddInternetAccess.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Internet Access Method^C";

                        // This follows the same flow as the Other Languages Add. The table is
                        // fetched only for its columns and then emptied, so the dialog opens
                        // blank.
                        string EditCall = "AGG PATIENT INT ACC METH^" + frmAddInternetAccess.GenEditControl.Patient.DFN.ToString();
                        // The call string is built the same way as in the language Add, so DFN
                        // 1234 gives "AGG PATIENT INT ACC METH^1234". The result is named
                        // tmp_INTACCMETH.
                        DataTable dtParam = PatientRegDocumentManager.Current.RPMSDataTable(EditCall, "tmp_INTACCMETH");
                        dtParam.Clear(); //CL1
                        dtParam.AcceptChanges(); //CL1
                        frmAddInternetAccess.GenEditControl.FormDataTable = dtParam;//CL24

                        DInternetAccessAdd daf = new DInternetAccessAdd();
                        // As with languages, the layout control is assigned before InitializeForm
                        // runs.
                        frmAddInternetAccess.GenEditControl.LayoutControl = daf;
                        frmAddInternetAccess.GenEditControl.InitializeForm();

                        DialogResult dr = frmAddInternetAccess.ShowDialog(this);

                        if (dr == DialogResult.Cancel)
                            return;

                        DataTable dtExist = (DataTable)AGGWEBF.DataSource;
                        // The copy holds only the rows visible through the grid's DefaultView, so
                        // duplicates are checked against what is shown.
                        DataTable dtDistinct = dtExist.DefaultView.ToTable();

                        if (dtDistinct.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtDistinct.Rows.Count; i++)
                            {
                                // Duplicates are matched on AGGINAM as strings. On a match, the
                                // method returns with no row added and no change flags set.
                                if (dtDistinct.Rows[i]["AGGINAM"].ToString() == frmAddInternetAccess.GenEditControl.FormDataTable.Rows[0]["AGGINAM"].ToString())
                                {
                                    return;
                                }
                            }
                        }

                        // The copy rules match the language Add: only shared columns, null cells
                        // skipped, values converted by the declared type.
                        DataRow drNew = dtExist.NewRow();
                        // The columns are iterated from the dialog's table, so the type tests use
                        // the dialog's column types, as in the language Add.
                        foreach (DataColumn dc in frmAddInternetAccess.GenEditControl.FormDataTable.Columns)
                        {
                            if (dtExist.Columns.IndexOf(dc.ColumnName) == -1)
                                continue;
                            else if (frmAddInternetAccess.GenEditControl.FormDataTable.Rows[0][dc.ColumnName].GetType() != typeof(DBNull))
                            {
                                if (dc.DataType == typeof(int))
                                    drNew[dc.ColumnName] = iCareUtilities.RowToValInt(frmAddInternetAccess.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                else if (dc.DataType == typeof(DateTime))
                                    drNew[dc.ColumnName] = iCareUtilities.RowToValDT(frmAddInternetAccess.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                else
                                    drNew[dc.ColumnName] = iCareUtilities.RowToValStr(frmAddInternetAccess.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                            }
                        }

                        dtExist.Rows.Add(drNew);

                        foreach (DataColumn dc in frmAddInternetAccess.GenEditControl.FormDataTable.Columns)
                        {
                            if (dtExist.Columns.IndexOf(dc.ColumnName) == -1)
                                continue;

                            foreach (DataRow drDef in frmAddInternetAccess.GenEditControl.FormDefTable.Rows)
                            {
                                if (iCareUtilities.RowToValStr(drDef, "CODE") == dc.ColumnName)
                                {
                                    // The main form is passed so that the trigger table is built
                                    // against its fields. The first matching definition ends the
                                    // inner search whether or not a table comes back.
                                    DataTable dtTrigger = frmAddInternetAccess.GenEditControl.GetTriggerTable(drDef, PatientManagementMain);
                                    if (dtTrigger == null)
                                        break;

                                    PatientManagementMain.GenEditControl.ProcessTriggers(dtTrigger);
                                    break;
                                }
                            }
                        }

                        // The order matters here as well: flag the record, end the binding edit,
                        // then validate and run this editor's triggers.
                        PatientManagementMain.GenEditControl.IsCurrentRecordModified = true;
                        PatientManagementMain.GenEditControl.bsGenEdit.EndEdit();
                        // The CancelEventArgs result is not read afterwards, so a cancel during
                        // validation does not stop the Apply steps.
                        frmAddInternetAccess.GenEditControl.OnMultiItem_Validating(AGGWEBF, new System.ComponentModel.CancelEventArgs());

                        DataTable dtExtTrigger = PatientManagementMain.GenEditControl.GetTriggerTable((DataRow)AGGWEBF.Tag);
                        if (dtExtTrigger != null)
                        {
                            PatientManagementMain.GenEditControl.ProcessTriggers(dtExtTrigger);
                        }

                        // This requires the binding source to be positioned on a DataRowView; with
                        // no current row, the cast or the .Row access fails.
                        DataRow drCur = ((DataRowView)PatientManagementMain.GenEditControl.bsGenEdit.Current).Row;

                        // This marks the AGGWEBF field and the record MODIFIED as "Y", and enables
                        // Apply when exactly one ubtnApply exists.
                        drCur[AGGWEBF.Name] = "Y";
                        drCur["MODIFIED"] = "Y";

                        Control[] Controls = PatientManagementMain.GenEditControl.Controls.Find("ubtnApply", true);
                        if (Controls.Length == 1)
                            Controls[0].Enabled = true;
                    }
                    finally
                    {
                    }
                    break;

                case "Edit":
                    break;
                case "Delete":
                    // Delete removes only the active row and then runs the editor's triggers. It
                    // does not set the modified flags.
                    if (this.AGGWEBF.UltraGrid.ActiveRow != null)
                    {
                        // Only the active row is removed. When no row is active, the case does
                        // nothing and skips the triggers as well.
                        this.AGGWEBF.UltraGrid.ActiveRow.Delete();
                        MultipleItemEditor AGGWEBF = (TelleRix.MultipleItemEditor)((DGenEditForm)this.ParentForm).GenEditControl.GetControl("AGGWEBF");
                        DGenEditForm editForm = (DGenEditForm)AGGWEBF.ParentForm;
                        // AGGWEBF.Tag must hold a DataRow for this cast. A null trigger table
                        // returns from the handler after the row is already gone.
                        DataTable dtTrigger = editForm.GenEditControl.GetTriggerTable((DataRow)AGGWEBF.Tag);
                        if (dtTrigger == null)
                            return;

                        editForm.GenEditControl.ProcessTriggers(dtTrigger);
                    }
                    break;
                case "Spacer":
                    break;
                case "OK":
                    break;
                case "Cancel":
                    break;
            }
        }
        //CL24 -- END

        private void MIE_Leave(object sender, EventArgs e)
        {
            ((MultipleItemEditor)sender).UltraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((UserControl)(MultipleItemEditor)sender).BorderStyle = BorderStyle.None;
            ((MultipleItemEditor)sender).UltraGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;
            // Undoes the raised border and the SteelBlue background that MIE_GotFocus sets, then
            // clears row activation so that no row stays highlighted after focus leaves.
            deactivateRows(sender);
        }
        /// <summary>
        /// Wired to the Enter event of both editors in InitializeComponent. It gives the focused
        /// editor a raised, SteelBlue look until MIE_Leave resets it.
        /// </summary>
        private void MIE_GotFocus(object sender, EventArgs e)
        {
            ((MultipleItemEditor)sender).UltraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            ((UserControl)(MultipleItemEditor)sender).BorderStyle = BorderStyle.Fixed3D;
            ((MultipleItemEditor)sender).UltraGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.SteelBlue;

        }

        private void AGGLGPRF_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing the tooltips first keeps an old tooltip from staying after a shorter
            // selection. A tooltip is set only for text longer than 25 characters, which may be
            // cut off in the 211-pixel box.
            ttpPreferredLanguage.RemoveAll();
            // For example, a 30-character language name gets a tooltip, while one of exactly 25
            // characters gets none.
            if (AGGLGPRF.Text.Length > 25)
            {
                ttpPreferredLanguage.SetToolTip(this.AGGLGPRF, AGGLGPRF.Text);
                // InitialDelay is in milliseconds, so the tip appears almost at once. The setting
                // belongs to the whole ToolTip object, not just to this control.
                ttpPreferredLanguage.InitialDelay = 2;
            }
        }

        private void AGGLGPRI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same rule as the preferred language: the tooltip is cleared, then set only when
            // the text is longer than 25 characters.
            ttpPrimaryLanguage.RemoveAll();
            if (AGGLGPRI.Text.Length > 25)
            {
                // The tooltip shows the combo's full Text, the same string whose length was
                // tested.
                ttpPrimaryLanguage.SetToolTip(this.AGGLGPRI, AGGLGPRI.Text);
                ttpPrimaryLanguage.InitialDelay = 2;
            }
        }

        /// <summary>
        /// Sets the first column's width from the languages editor's width divided by 1.3 and
        /// truncated to an int. With the designer width of 294, 294 / 1.3 = 226.15, which gives 226
        /// pixels. It always sizes OTHLNG, whatever the sender is.
        /// </summary>
        private void UltraGrid_CellChange(object sender, CellEventArgs e)
        {
            //code to set the column width to depending upon the width of the grid.

            double d = (OTHLNG.Width / (1.3));
            int i = (int)d;
            // This reaches the band through Rows[0], so at least one row must exist when the event
            // fires. Columns[0] is the first column of that band.
            OTHLNG.UltraGrid.Rows[0].Cells[0].Band.Columns[0].Width = i;
        }

        /// <summary>
        /// Runs only on the first paint, once the grids exist and are bound, so neither editor
        /// starts with a highlighted row. bLoaded keeps later repaints from clearing the user's
        /// selection.
        /// </summary>
        private void DOtherPatientDataEdit_Paint(object sender, PaintEventArgs e)
        {
            if (!bLoaded)
            {
                deactivateRows(OTHLNG);
                // Both editors are handled in a single pass; deactivateRows absorbs any grid
                // exception, so a grid without rows or data here does not stop the flag from being
                // set.
                deactivateRows(AGGWEBF);                
                bLoaded = true;
            }
        }

        /// <summary>
        /// Converts the sender to a string inside a try block. If that throws, the exception
        /// message is shown in a message box instead of leaving the handler.
        /// </summary>
        private void AGGLGEPF_BindingContextChanged(object sender, EventArgs e)
        {
            try
            {
                // The conversion's result is kept only in this local variable.
                string PriorVal = sender.ToString();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);								
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Only components registered in the container are disposed here, such as ttpAGGLGPRI.
            // The controls themselves are released through base.Dispose as children of this
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from four group boxes: three docked Top and one docked Fill. The last
        /// box added, ultraGroupBox2, is docked first and sits on top at y = 0. The Top heights
        /// 187, 94 and 172 add up to 453, so the Fill box starts at y = 453 and gets 505 - 453 = 52
        /// pixels. Only the two language combos' SelectedIndexChanged events, the editors' Enter
        /// and Leave events, and Paint are wired here. Some controls, the status dates among them,
        /// are created hidden, and AGGTHNUM accepts at most two characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            TelleRix.ExternalRPCText externalRPCText1 = new TelleRix.ExternalRPCText();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            TelleRix.ExternalRPCText externalRPCText2 = new TelleRix.ExternalRPCText();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.AGRACE = new System.Windows.Forms.ComboBox();
            this.lblAGRACE = new System.Windows.Forms.Label();
            this.lblAGETH = new System.Windows.Forms.Label();
            this.lblAGGLGPRI = new System.Windows.Forms.Label();
            this.lblAGMETH = new System.Windows.Forms.Label();
            this.lblOTHLNG = new Infragistics.Win.Misc.UltraLabel();
            this.AGGLGOTH = new System.Windows.Forms.ComboBox();
            this.AGMETH = new System.Windows.Forms.ComboBox();
            this.AGGLGPRF = new System.Windows.Forms.ComboBox();
            this.AGGLGEPF = new System.Windows.Forms.ComboBox();
            this.OTHLNG = new TelleRix.MultipleItemEditor();
            this.lblAGGLGEPF = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGINTRP = new Infragistics.Win.Misc.UltraLabel();
            this.AGGINTRP = new System.Windows.Forms.ComboBox();
            this.AGGLGPRI = new System.Windows.Forms.ComboBox();
            this.AGETH = new System.Windows.Forms.ComboBox();
            this.lblAGGLGPRF = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGWEBF = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGTHINC = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGTHNUM = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGHMTYP = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMGTYP = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMGSTS = new System.Windows.Forms.ComboBox();
            this.AGGHMSTS = new System.Windows.Forms.ComboBox();
            this.AGGINTNT = new System.Windows.Forms.ComboBox();
            this.AGGHMTYP = new System.Windows.Forms.ComboBox();
            this.AGGMGTYP = new System.Windows.Forms.ComboBox();
            this.lblAGGINTNT = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGHMSTS = new System.Windows.Forms.Label();
            this.lblAGGMGSTS = new System.Windows.Forms.Label();
            this.AGGMSTDT = new System.Windows.Forms.Label();
            this.AGGHMSDT = new System.Windows.Forms.Label();
            this.lblAGGHMSDT = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMSTDT = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGPTEML = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTEML = new System.Windows.Forms.TextBox();
            this.AGGWEBF = new TelleRix.MultipleItemEditor();
            this.lblAGGINTDT = new Infragistics.Win.Misc.UltraLabel();
            this.AGGINTDT = new System.Windows.Forms.Label();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.AGGTHNUM = new System.Windows.Forms.TextBox();
            this.lblAGGHINP = new Infragistics.Win.Misc.UltraLabel();
            this.AGGHINP = new System.Windows.Forms.ComboBox();
            this.AGGTHINC = new System.Windows.Forms.TextBox();
            this.ttpAGGLGPRI = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            appearance1.FontData.BoldAsString = "False";
            this.ultraGroupBox2.Appearance = appearance1;
            this.ultraGroupBox2.Controls.Add(this.AGRACE);
            this.ultraGroupBox2.Controls.Add(this.lblAGRACE);
            this.ultraGroupBox2.Controls.Add(this.lblAGETH);
            this.ultraGroupBox2.Controls.Add(this.lblAGGLGPRI);
            this.ultraGroupBox2.Controls.Add(this.lblAGMETH);
            this.ultraGroupBox2.Controls.Add(this.lblOTHLNG);
            this.ultraGroupBox2.Controls.Add(this.AGGLGOTH);
            this.ultraGroupBox2.Controls.Add(this.AGMETH);
            this.ultraGroupBox2.Controls.Add(this.AGGLGPRF);
            this.ultraGroupBox2.Controls.Add(this.AGGLGEPF);
            this.ultraGroupBox2.Controls.Add(this.OTHLNG);
            this.ultraGroupBox2.Controls.Add(this.lblAGGLGEPF);
            this.ultraGroupBox2.Controls.Add(this.lblAGGINTRP);
            this.ultraGroupBox2.Controls.Add(this.AGGINTRP);
            this.ultraGroupBox2.Controls.Add(this.AGGLGPRI);
            this.ultraGroupBox2.Controls.Add(this.AGETH);
            this.ultraGroupBox2.Controls.Add(this.lblAGGLGPRF);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)15;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(750, 187);
            this.ultraGroupBox2.TabIndex = 0;
            this.ultraGroupBox2.Text = "Other Data";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // AGRACE
            // 
            this.AGRACE.FormattingEnabled = true;
            this.AGRACE.Location = new System.Drawing.Point(7, 78);
            this.AGRACE.Name = "AGRACE";
            this.AGRACE.Size = new System.Drawing.Size(427, 21);
            this.AGRACE.TabIndex = 2;
            // 
            // lblAGRACE
            // 
            this.lblAGRACE.BackColor = System.Drawing.Color.Transparent;
            this.lblAGRACE.Location = new System.Drawing.Point(7, 61);
            this.lblAGRACE.Name = "lblAGRACE";
            this.lblAGRACE.Size = new System.Drawing.Size(174, 15);
            this.lblAGRACE.TabIndex = 87;
            this.lblAGRACE.Text = "Race:";
            // 
            // lblAGETH
            // 
            this.lblAGETH.BackColor = System.Drawing.Color.Transparent;
            this.lblAGETH.Location = new System.Drawing.Point(7, 21);
            this.lblAGETH.Name = "lblAGETH";
            this.lblAGETH.Size = new System.Drawing.Size(174, 15);
            this.lblAGETH.TabIndex = 86;
            this.lblAGETH.Text = "Ethnicity:";
            // 
            // lblAGGLGPRI
            // 
            this.lblAGGLGPRI.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGLGPRI.Location = new System.Drawing.Point(7, 100);
            this.lblAGGLGPRI.Name = "lblAGGLGPRI";
            this.lblAGGLGPRI.Size = new System.Drawing.Size(174, 15);
            this.lblAGGLGPRI.TabIndex = 85;
            this.lblAGGLGPRI.Text = "Primary Language:";
            // 
            // lblAGMETH
            // 
            this.lblAGMETH.BackColor = System.Drawing.Color.Transparent;
            this.lblAGMETH.Location = new System.Drawing.Point(225, 21);
            this.lblAGMETH.Name = "lblAGMETH";
            this.lblAGMETH.Size = new System.Drawing.Size(174, 15);
            this.lblAGMETH.TabIndex = 79;
            this.lblAGMETH.Text = "Method of Collection:";
            // 
            // lblOTHLNG
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblOTHLNG.Appearance = appearance2;
            this.lblOTHLNG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOTHLNG.Location = new System.Drawing.Point(441, 21);
            this.lblOTHLNG.Name = "lblOTHLNG";
            this.lblOTHLNG.Size = new System.Drawing.Size(98, 15);
            this.lblOTHLNG.TabIndex = 78;
            this.lblOTHLNG.Text = "Other Languages:";
            // 
            // AGGLGOTH
            // 
            this.AGGLGOTH.FormattingEnabled = true;
            this.AGGLGOTH.Location = new System.Drawing.Point(594, 16);
            this.AGGLGOTH.Name = "AGGLGOTH";
            this.AGGLGOTH.Size = new System.Drawing.Size(142, 21);
            this.AGGLGOTH.TabIndex = 77;
            this.AGGLGOTH.Visible = false;
            // 
            // AGMETH
            // 
            this.AGMETH.FormattingEnabled = true;
            this.AGMETH.Location = new System.Drawing.Point(224, 38);
            this.AGMETH.Name = "AGMETH";
            this.AGMETH.Size = new System.Drawing.Size(211, 21);
            this.AGMETH.TabIndex = 1;
            // 
            // AGGLGPRF
            // 
            this.AGGLGPRF.FormattingEnabled = true;
            this.AGGLGPRF.Location = new System.Drawing.Point(225, 117);
            this.AGGLGPRF.Name = "AGGLGPRF";
            this.AGGLGPRF.Size = new System.Drawing.Size(211, 21);
            this.AGGLGPRF.TabIndex = 4;
            this.AGGLGPRF.SelectedIndexChanged += new System.EventHandler(this.AGGLGPRF_SelectedIndexChanged);
            // 
            // AGGLGEPF
            // 
            this.AGGLGEPF.FormattingEnabled = true;
            this.AGGLGEPF.Location = new System.Drawing.Point(225, 157);
            this.AGGLGEPF.Name = "AGGLGEPF";
            this.AGGLGEPF.Size = new System.Drawing.Size(211, 21);
            this.AGGLGEPF.TabIndex = 7;
            // 
            // OTHLNG
            // 
            this.OTHLNG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.OTHLNG.DataSource = null;
            this.OTHLNG.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OTHLNG.DropDownEditorButton = null;
            externalRPCText1.DeleteDataCall = "";
            externalRPCText1.FieldDefinitionCall = "";
            externalRPCText1.FieldDefinitionFilter = "";
            externalRPCText1.FormType = "";
            externalRPCText1.LoadDatatoEditCall = "";
            externalRPCText1.SaveDataCall = "";
            this.OTHLNG.ExternalRPCText = externalRPCText1;
            this.OTHLNG.Location = new System.Drawing.Point(441, 38);
            this.OTHLNG.Margin = new System.Windows.Forms.Padding(4);
            this.OTHLNG.Name = "OTHLNG";
            this.OTHLNG.ReadOnly = false;
            this.OTHLNG.ShowOKCancel = false;
            this.OTHLNG.Size = new System.Drawing.Size(294, 139);
            this.OTHLNG.SubDefDataTable = null;
            this.OTHLNG.TabIndex = 5;
            this.OTHLNG.UltraTextEditor = null;
            this.OTHLNG.Leave += new System.EventHandler(this.MIE_Leave);
            this.OTHLNG.Enter += new System.EventHandler(this.MIE_GotFocus);
            // 
            // lblAGGLGEPF
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGLGEPF.Appearance = appearance3;
            this.lblAGGLGEPF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGLGEPF.Location = new System.Drawing.Point(225, 140);
            this.lblAGGLGEPF.Name = "lblAGGLGEPF";
            this.lblAGGLGEPF.Size = new System.Drawing.Size(174, 15);
            this.lblAGGLGEPF.TabIndex = 74;
            this.lblAGGLGEPF.Text = "English Proficiency:";
            // 
            // lblAGGINTRP
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGINTRP.Appearance = appearance4;
            this.lblAGGINTRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGINTRP.Location = new System.Drawing.Point(7, 140);
            this.lblAGGINTRP.Name = "lblAGGINTRP";
            this.lblAGGINTRP.Size = new System.Drawing.Size(174, 15);
            this.lblAGGINTRP.TabIndex = 71;
            this.lblAGGINTRP.Text = "Interpreter Required:";
            // 
            // AGGINTRP
            // 
            this.AGGINTRP.FormattingEnabled = true;
            this.AGGINTRP.Location = new System.Drawing.Point(7, 157);
            this.AGGINTRP.Name = "AGGINTRP";
            this.AGGINTRP.Size = new System.Drawing.Size(211, 21);
            this.AGGINTRP.TabIndex = 6;
            // 
            // AGGLGPRI
            // 
            this.AGGLGPRI.FormattingEnabled = true;
            this.AGGLGPRI.Location = new System.Drawing.Point(7, 117);
            this.AGGLGPRI.Name = "AGGLGPRI";
            this.AGGLGPRI.Size = new System.Drawing.Size(211, 21);
            this.AGGLGPRI.TabIndex = 3;
            this.AGGLGPRI.SelectedIndexChanged += new System.EventHandler(this.AGGLGPRI_SelectedIndexChanged);
            // 
            // AGETH
            // 
            this.AGETH.FormattingEnabled = true;
            this.AGETH.Location = new System.Drawing.Point(7, 38);
            this.AGETH.Name = "AGETH";
            this.AGETH.Size = new System.Drawing.Size(211, 21);
            this.AGETH.TabIndex = 0;
            // 
            // lblAGGLGPRF
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGLGPRF.Appearance = appearance5;
            this.lblAGGLGPRF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGLGPRF.Location = new System.Drawing.Point(225, 100);
            this.lblAGGLGPRF.Name = "lblAGGLGPRF";
            this.lblAGGLGPRF.Size = new System.Drawing.Size(174, 15);
            this.lblAGGLGPRF.TabIndex = 52;
            this.lblAGGLGPRF.Text = "Preferred Language:";
            // 
            // ultraLabel7
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance6;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(633, 21);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(98, 15);
            this.ultraLabel7.TabIndex = 41;
            this.ultraLabel7.Text = "Other Languages:";
            this.ultraLabel7.Visible = false;
            // 
            // lblAGGWEBF
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGWEBF.Appearance = appearance7;
            this.lblAGGWEBF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGWEBF.Location = new System.Drawing.Point(7, 49);
            this.lblAGGWEBF.Name = "lblAGGWEBF";
            this.lblAGGWEBF.Size = new System.Drawing.Size(178, 15);
            this.lblAGGWEBF.TabIndex = 65;
            this.lblAGGWEBF.Text = "Access Internet From:";
            // 
            // lblAGGTHINC
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGTHINC.Appearance = appearance8;
            this.lblAGGTHINC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGTHINC.Location = new System.Drawing.Point(225, 6);
            this.lblAGGTHINC.Name = "lblAGGTHINC";
            this.lblAGGTHINC.Size = new System.Drawing.Size(176, 15);
            this.lblAGGTHINC.TabIndex = 63;
            this.lblAGGTHINC.Text = "Total Household Income:";
            // 
            // lblAGGTHNUM
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGTHNUM.Appearance = appearance9;
            this.lblAGGTHNUM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGTHNUM.Location = new System.Drawing.Point(7, 6);
            this.lblAGGTHNUM.Name = "lblAGGTHNUM";
            this.lblAGGTHNUM.Size = new System.Drawing.Size(120, 15);
            this.lblAGGTHNUM.TabIndex = 61;
            this.lblAGGTHNUM.Text = "Number in Household:";
            // 
            // lblAGGHMTYP
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGHMTYP.Appearance = appearance10;
            this.lblAGGHMTYP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGHMTYP.Location = new System.Drawing.Point(225, 49);
            this.lblAGGHMTYP.Name = "lblAGGHMTYP";
            this.lblAGGHMTYP.Size = new System.Drawing.Size(178, 15);
            this.lblAGGHMTYP.TabIndex = 58;
            this.lblAGGHMTYP.Text = "Homeless Type:";
            // 
            // lblAGGMGTYP
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMGTYP.Appearance = appearance11;
            this.lblAGGMGTYP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGMGTYP.Location = new System.Drawing.Point(223, 9);
            this.lblAGGMGTYP.Name = "lblAGGMGTYP";
            this.lblAGGMGTYP.Size = new System.Drawing.Size(178, 15);
            this.lblAGGMGTYP.TabIndex = 55;
            this.lblAGGMGTYP.Text = "Migrant Worker Type:";
            // 
            // AGGMGSTS
            // 
            this.AGGMGSTS.FormattingEnabled = true;
            this.AGGMGSTS.Location = new System.Drawing.Point(7, 26);
            this.AGGMGSTS.Name = "AGGMGSTS";
            this.AGGMGSTS.Size = new System.Drawing.Size(211, 21);
            this.AGGMGSTS.TabIndex = 0;
            // 
            // AGGHMSTS
            // 
            this.AGGHMSTS.FormattingEnabled = true;
            this.AGGHMSTS.Location = new System.Drawing.Point(7, 66);
            this.AGGHMSTS.Name = "AGGHMSTS";
            this.AGGHMSTS.Size = new System.Drawing.Size(211, 21);
            this.AGGHMSTS.TabIndex = 3;
            // 
            // AGGINTNT
            // 
            this.AGGINTNT.FormattingEnabled = true;
            this.AGGINTNT.Location = new System.Drawing.Point(7, 27);
            this.AGGINTNT.Name = "AGGINTNT";
            this.AGGINTNT.Size = new System.Drawing.Size(211, 21);
            this.AGGINTNT.TabIndex = 0;
            // 
            // AGGHMTYP
            // 
            this.AGGHMTYP.FormattingEnabled = true;
            this.AGGHMTYP.Location = new System.Drawing.Point(225, 66);
            this.AGGHMTYP.Name = "AGGHMTYP";
            this.AGGHMTYP.Size = new System.Drawing.Size(351, 21);
            this.AGGHMTYP.TabIndex = 4;
            // 
            // AGGMGTYP
            // 
            this.AGGMGTYP.FormattingEnabled = true;
            this.AGGMGTYP.Location = new System.Drawing.Point(225, 26);
            this.AGGMGTYP.Name = "AGGMGTYP";
            this.AGGMGTYP.Size = new System.Drawing.Size(351, 21);
            this.AGGMGTYP.TabIndex = 1;
            // 
            // lblAGGINTNT
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGINTNT.Appearance = appearance12;
            this.lblAGGINTNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGINTNT.Location = new System.Drawing.Point(7, 10);
            this.lblAGGINTNT.Name = "lblAGGINTNT";
            this.lblAGGINTNT.Size = new System.Drawing.Size(178, 15);
            this.lblAGGINTNT.TabIndex = 80;
            this.lblAGGINTNT.Text = "Internet Access:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblAGGHMSTS);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMGSTS);
            this.ultraGroupBox1.Controls.Add(this.AGGMSTDT);
            this.ultraGroupBox1.Controls.Add(this.AGGHMSDT);
            this.ultraGroupBox1.Controls.Add(this.lblAGGHMSDT);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMSTDT);
            this.ultraGroupBox1.Controls.Add(this.AGGMGSTS);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMGTYP);
            this.ultraGroupBox1.Controls.Add(this.AGGMGTYP);
            this.ultraGroupBox1.Controls.Add(this.AGGHMTYP);
            this.ultraGroupBox1.Controls.Add(this.lblAGGHMTYP);
            this.ultraGroupBox1.Controls.Add(this.AGGHMSTS);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 187);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(750, 94);
            this.ultraGroupBox1.TabIndex = 17;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblAGGHMSTS
            // 
            this.lblAGGHMSTS.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGHMSTS.Location = new System.Drawing.Point(7, 49);
            this.lblAGGHMSTS.Name = "lblAGGHMSTS";
            this.lblAGGHMSTS.Size = new System.Drawing.Size(175, 15);
            this.lblAGGHMSTS.TabIndex = 85;
            this.lblAGGHMSTS.Text = "Homeless:";
            // 
            // lblAGGMGSTS
            // 
            this.lblAGGMGSTS.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMGSTS.Location = new System.Drawing.Point(7, 9);
            this.lblAGGMGSTS.Name = "lblAGGMGSTS";
            this.lblAGGMGSTS.Size = new System.Drawing.Size(174, 15);
            this.lblAGGMGSTS.TabIndex = 84;
            this.lblAGGMGSTS.Text = "Migrant Worker:";
            // 
            // AGGMSTDT
            // 
            this.AGGMSTDT.BackColor = System.Drawing.Color.White;
            this.AGGMSTDT.Enabled = false;
            this.AGGMSTDT.Location = new System.Drawing.Point(603, 27);
            this.AGGMSTDT.Name = "AGGMSTDT";
            this.AGGMSTDT.Size = new System.Drawing.Size(125, 19);
            this.AGGMSTDT.TabIndex = 2;
            this.AGGMSTDT.Visible = false;
            // 
            // AGGHMSDT
            // 
            this.AGGHMSDT.BackColor = System.Drawing.Color.White;
            this.AGGHMSDT.Enabled = false;
            this.AGGHMSDT.Location = new System.Drawing.Point(603, 66);
            this.AGGHMSDT.Name = "AGGHMSDT";
            this.AGGHMSDT.Size = new System.Drawing.Size(125, 19);
            this.AGGHMSDT.TabIndex = 5;
            this.AGGHMSDT.Visible = false;
            // 
            // lblAGGHMSDT
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGHMSDT.Appearance = appearance13;
            this.lblAGGHMSDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGHMSDT.Location = new System.Drawing.Point(606, 48);
            this.lblAGGHMSDT.Name = "lblAGGHMSDT";
            this.lblAGGHMSDT.Size = new System.Drawing.Size(85, 16);
            this.lblAGGHMSDT.TabIndex = 83;
            this.lblAGGHMSDT.Text = "Status Date:";
            this.lblAGGHMSDT.Visible = false;
            // 
            // lblAGGMSTDT
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMSTDT.Appearance = appearance14;
            this.lblAGGMSTDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGMSTDT.Location = new System.Drawing.Point(603, 8);
            this.lblAGGMSTDT.Name = "lblAGGMSTDT";
            this.lblAGGMSTDT.Size = new System.Drawing.Size(128, 16);
            this.lblAGGMSTDT.TabIndex = 82;
            this.lblAGGMSTDT.Text = "Status Date:";
            this.lblAGGMSTDT.Visible = false;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.lblAGGPTEML);
            this.ultraGroupBox3.Controls.Add(this.AGGPTEML);
            this.ultraGroupBox3.Controls.Add(this.AGGWEBF);
            this.ultraGroupBox3.Controls.Add(this.lblAGGINTDT);
            this.ultraGroupBox3.Controls.Add(this.AGGINTDT);
            this.ultraGroupBox3.Controls.Add(this.lblAGGINTNT);
            this.ultraGroupBox3.Controls.Add(this.AGGINTNT);
            this.ultraGroupBox3.Controls.Add(this.lblAGGWEBF);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 281);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(750, 172);
            this.ultraGroupBox3.TabIndex = 81;
            this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblAGGPTEML
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTEML.Appearance = appearance15;
            this.lblAGGPTEML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTEML.Location = new System.Drawing.Point(225, 10);
            this.lblAGGPTEML.Name = "lblAGGPTEML";
            this.lblAGGPTEML.Size = new System.Drawing.Size(178, 15);
            this.lblAGGPTEML.TabIndex = 85;
            this.lblAGGPTEML.Text = "Email Address:";
            // 
            // AGGPTEML
            // 
            this.AGGPTEML.Location = new System.Drawing.Point(224, 28);
            this.AGGPTEML.Name = "AGGPTEML";
            this.AGGPTEML.Size = new System.Drawing.Size(352, 20);
            this.AGGPTEML.TabIndex = 1;
            // 
            // AGGWEBF
            // 
            this.AGGWEBF.DataSource = null;
            this.AGGWEBF.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AGGWEBF.DropDownEditorButton = null;
            externalRPCText2.DeleteDataCall = "";
            externalRPCText2.FieldDefinitionCall = "";
            externalRPCText2.FieldDefinitionFilter = "";
            externalRPCText2.FormType = "";
            externalRPCText2.LoadDatatoEditCall = "";
            externalRPCText2.SaveDataCall = "";
            this.AGGWEBF.ExternalRPCText = externalRPCText2;
            this.AGGWEBF.Location = new System.Drawing.Point(7, 65);
            this.AGGWEBF.Margin = new System.Windows.Forms.Padding(4);
            this.AGGWEBF.Name = "AGGWEBF";
            this.AGGWEBF.ReadOnly = false;
            this.AGGWEBF.ShowOKCancel = true;
            this.AGGWEBF.Size = new System.Drawing.Size(333, 98);
            this.AGGWEBF.SubDefDataTable = null;
            this.AGGWEBF.TabIndex = 3;
            this.AGGWEBF.UltraTextEditor = null;
            this.AGGWEBF.Leave += new System.EventHandler(this.MIE_Leave);
            this.AGGWEBF.Enter += new System.EventHandler(this.MIE_GotFocus);
            // 
            // lblAGGINTDT
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGINTDT.Appearance = appearance16;
            this.lblAGGINTDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGINTDT.Location = new System.Drawing.Point(606, 10);
            this.lblAGGINTDT.Name = "lblAGGINTDT";
            this.lblAGGINTDT.Size = new System.Drawing.Size(85, 15);
            this.lblAGGINTDT.TabIndex = 84;
            this.lblAGGINTDT.Text = "Status Date:";
            this.lblAGGINTDT.Visible = false;
            // 
            // AGGINTDT
            // 
            this.AGGINTDT.BackColor = System.Drawing.Color.White;
            this.AGGINTDT.Enabled = false;
            this.AGGINTDT.Location = new System.Drawing.Point(603, 30);
            this.AGGINTDT.Name = "AGGINTDT";
            this.AGGINTDT.Size = new System.Drawing.Size(125, 18);
            this.AGGINTDT.TabIndex = 2;
            this.AGGINTDT.Visible = false;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.AGGTHNUM);
            this.ultraGroupBox4.Controls.Add(this.lblAGGHINP);
            this.ultraGroupBox4.Controls.Add(this.AGGHINP);
            this.ultraGroupBox4.Controls.Add(this.AGGTHINC);
            this.ultraGroupBox4.Controls.Add(this.lblAGGTHNUM);
            this.ultraGroupBox4.Controls.Add(this.lblAGGTHINC);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 453);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(750, 52);
            this.ultraGroupBox4.TabIndex = 82;
            this.ultraGroupBox4.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // AGGTHNUM
            // 
            this.AGGTHNUM.Location = new System.Drawing.Point(7, 23);
            this.AGGTHNUM.MaxLength = 2;
            this.AGGTHNUM.Name = "AGGTHNUM";
            this.AGGTHNUM.Size = new System.Drawing.Size(172, 20);
            this.AGGTHNUM.TabIndex = 0;
            // 
            // lblAGGHINP
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGHINP.Appearance = appearance17;
            this.lblAGGHINP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGHINP.Location = new System.Drawing.Point(436, 6);
            this.lblAGGHINP.Name = "lblAGGHINP";
            this.lblAGGHINP.Size = new System.Drawing.Size(176, 15);
            this.lblAGGHINP.TabIndex = 78;
            this.lblAGGHINP.Text = "Household Income Period:";
            // 
            // AGGHINP
            // 
            this.AGGHINP.FormattingEnabled = true;
            this.AGGHINP.Location = new System.Drawing.Point(436, 22);
            this.AGGHINP.Name = "AGGHINP";
            this.AGGHINP.Size = new System.Drawing.Size(175, 21);
            this.AGGHINP.TabIndex = 2;
            // 
            // AGGTHINC
            // 
            this.AGGTHINC.Location = new System.Drawing.Point(225, 23);
            this.AGGTHINC.Name = "AGGTHINC";
            this.AGGTHINC.Size = new System.Drawing.Size(173, 20);
            this.AGGTHINC.TabIndex = 1;
            // 
            // DOtherPatientDataEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox2);
            this.Name = "DOtherPatientDataEdit";
            this.Size = new System.Drawing.Size(750, 505);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DOtherPatientDataEdit_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
