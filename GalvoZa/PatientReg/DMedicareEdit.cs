/*
 * Edits a patient's Medicare data on a DGenEditForm host. The designer-built fields hold single
 * values, and the MCELIG multiple-item editor lists eligibility entries. Add, Edit and a row
 * double-click each open a modal DGenEditForm popup laid out by DMedicareEligibilityEdit, and the
 * popup's one-row FormDataTable is copied column by column into the grid's DataTable. After a
 * copy, the popup's field triggers run on the parent form, the parent's current bound row is
 * flagged, and Apply is enabled; Delete does the same flagging without a popup. Each path casts
 * ParentForm to DGenEditForm, and DFN is built into the popup call strings.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace GalvoZa.PatientReg
{
    public partial class DMedicareEdit : UserControl
    {
        /// <summary>
        /// Backing store for DFN. The constructor sets it, but the public setter lets it be
        /// replaced later, and each popup reads whatever value is current when it opens.
        /// </summary>
        string m_DFN = string.Empty;

        public string DFN
        {
            get { return m_DFN; }
            set { m_DFN = value; }
        }

        /// <summary>
        /// Takes the DFN used in the popups' call strings. InitializeComponent must run before the
        /// handler swap below, because that swap needs MCELIG and its toolbar manager to exist.
        /// </summary>
        public DMedicareEdit(string strDFN)
        {
            InitializeComponent();
            DFN = strDFN;
            // The editor's own Add and Delete would act on the grid a second time.
            MCELIG.UltraToolBarManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(MCELIG.utbmMain_ToolClick);
            // Routes every tool click on MCELIG's toolbar to utbmMCELIG_ToolClick in this control
            // instead of to the editor's own handler.
            MCELIG.UltraToolBarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(utbmMCELIG_ToolClick);
            // A double-click on a grid row opens the same edit popup as the Edit tool, through
            // ugd_DoubleClickRow.
            MCELIG.UltraGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(ugd_DoubleClickRow);
        }

        /// <summary>
        /// Dispatches on the clicked tool's Key. The editor is taken from the toolbar manager's
        /// DockWithinContainer rather than from MCELIG, so the handler acts on whichever
        /// MultipleItemEditor hosts the toolbar. Spacer, OK, Cancel and unknown keys do nothing
        /// here.
        /// </summary>
        public void utbmMCELIG_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string strResult = string.Empty;
            TelleRix.MultipleItemEditor mie;

            switch (e.Tool.Key)
            {
                case "Add":
                    try
                    {
                        // Add needs no selection. AddMultipleEntry shows the popup and, unless the
                        // popup is cancelled, appends a new row to the editor's DataSource table.
                        mie = (TelleRix.MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;
                        DataTable dt = AddMultipleEntry(mie, DFN);
                    }
                    finally
                    {
                    }
                    break;
                case "Edit":
                    try
                    {
                        mie = (TelleRix.MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;
                        DGenEditForm dgf = (DGenEditForm)mie.ParentForm;

                        // Editing works on exactly one row. If zero or several rows are selected,
                        // the handler stops with a message and no popup opens.
                        if (mie.UltraGrid.Selected.Rows.Count != 1)
                        {
                            MessageBox.Show("Please select only one row at a time to edit.");
                            return;

                        }

                        Infragistics.Win.UltraWinGrid.UltraGridRow row = mie.UltraGrid.Selected.Rows[0];
                        // EditMultipleEntry finds the selected row again by itself and writes the
                        // popup's values into that row's DataRow.
                        DataTable dtResult = EditMultipleEntry(mie, DFN);
                    }
                    finally
                    {
                    }
                    break;
                case "Delete":
                    mie = (TelleRix.MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;

                    DGenEditForm dgf2 = (DGenEditForm)mie.ParentForm;
                    // Delete also requires exactly one selected row, and this check runs before
                    // anything is removed.
                    if (mie.UltraGrid.Selected.Rows.Count != 1)
                    {
                        MessageBox.Show("Please select only one row at a time to delete.");
                        return;
                    }

                    Infragistics.Win.UltraWinGrid.UltraGridRow row2 = mie.UltraGrid.Selected.Rows[0];

                    // Removes the selected row from the grid. The parent record is flagged below
                    // so the parent form knows that its record changed.
                    mie.UltraGrid.DeleteSelectedRows(true);

                    // The record is marked modified, then EndEdit pushes pending control values
                    // into the binding source before its current row is changed directly.
                    dgf2.GenEditControl.IsCurrentRecordModified = true;
                    dgf2.GenEditControl.bsGenEdit.EndEdit();

                    DataRow dr = ((DataRowView)dgf2.GenEditControl.bsGenEdit.Current).Row;

                    // The column named after the editor ("MCELIG" for this control) records that
                    // its list changed, and the record-wide MODIFIED flag is set as well.
                    dr[mie.Name] = "Y";
                    dr["MODIFIED"] = "Y";

                    //Enable the Apply button
                    Control[] ctls = dgf2.GenEditControl.Controls.Find("ubtnApply", true);
                    // Apply is enabled only when the recursive search finds exactly one control
                    // with that name.
                    if (ctls.Length == 1)
                        ctls[0].Enabled = true;

                    break;
                case "Spacer":
                    break;
                case "OK":
                    break;
                case "Cancel":
                    break;
                default:
                    break;
            }
        }

        #region Events

        /// <summary>
        /// Mirrors the toolbar Edit case but uses MCELIG directly, because the event comes from
        /// that editor's grid. If zero or several rows are selected, the message is shown and
        /// nothing is edited.
        /// </summary>
        private void ugd_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            string strResult = string.Empty;
            DGenEditForm dgf = (DGenEditForm)MCELIG.ParentForm;
            if (MCELIG.UltraGrid.Selected.Rows.Count != 1)
            {
                MessageBox.Show("Please select only one row at a time to edit.");
                return;
            }

            Infragistics.Win.UltraWinGrid.UltraGridRow row = MCELIG.UltraGrid.Selected.Rows[0];
            DataTable dtResult = EditMultipleEntry(MCELIG, DFN);
        }

        /// <summary>
        /// Each Today button fills its date editor with the current date at midnight, and only when
        /// the editor is enabled, so a disabled field stays unchanged.
        /// </summary>
        private void btnAGGMCCRDToday_Click(object sender, EventArgs e)
        {
            if (AGGMCCRD.Enabled)
            {
                // The parent's date validation handler is then called directly with a fresh
                // CancelEventArgs, because assigning Value in code does not raise the editor's own
                // Validating event.
                AGGMCCRD.Value = DateTime.Today;
                ((DGenEditForm)this.ParentForm).GenEditControl.OnDateTimeEditor_Validating(AGGMCCRD, new System.ComponentModel.CancelEventArgs());
            }
        }

        /// <summary>
        /// Same steps as the card-date Today button, for the editor labelled Release of Information
        /// Date.
        /// </summary>
        private void btnAGGMCROIToday_Click(object sender, EventArgs e)
        {
            if (AGGMCROI.Enabled)
            {
                AGGMCROI.Value = DateTime.Today;
                ((DGenEditForm)this.ParentForm).GenEditControl.OnDateTimeEditor_Validating(AGGMCROI, new System.ComponentModel.CancelEventArgs());
            }
        }

        /// <summary>
        /// Same steps, for the AGGMCIMP date editor.
        /// </summary>
        private void btnAGGMCIMPToday_Click(object sender, EventArgs e)
        {
            if (AGGMCIMP.Enabled)
            {
                AGGMCIMP.Value = DateTime.Today;
                ((DGenEditForm)this.ParentForm).GenEditControl.OnDateTimeEditor_Validating(AGGMCIMP, new System.ComponentModel.CancelEventArgs());
            }
        }

        /// <summary>
        /// Same steps, for the editor labelled Advance Beneficiary Notice.
        /// </summary>
        private void btnAGGMCABNToday_Click(object sender, EventArgs e)
        {
            if (AGGMCABN.Enabled)
            {
                AGGMCABN.Value = DateTime.Today;
                ((DGenEditForm)this.ParentForm).GenEditControl.OnDateTimeEditor_Validating(AGGMCABN, new System.ComponentModel.CancelEventArgs());
            }
        }

        #endregion Event

        #region Methodss

        #region Before Save Click

        /// <summary>
        /// Handles the add popup's BeforeSaveClick. sender is the popup's DGenEdit, and that form's
        /// Owner is the main form that holds MCELIG, because AddMultipleEntry opens the popup with
        /// ShowDialog(dgf). Each lookup that finds no control, or a control of a different exact
        /// type, returns at once. e is never touched here, so this handler never cancels the save.
        /// </summary>
        private static void MedicareAdd_BeforeSaveClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DGenEdit dg = (DGenEdit)sender;
            DGenEditForm dgf = (DGenEditForm)dg.ParentForm;
            DGenEditForm dgMain = (DGenEditForm)dgf.Owner;
            string strResult = string.Empty;

            Control ctl = dgMain.GenEditControl.GetControl("MCELIG");
            if (ctl == null)
                return;

            // The type test is exact, so even a subclass of MultipleItemEditor ends the handler
            // here.
            if (ctl.GetType() != typeof(TelleRix.MultipleItemEditor))
                return;

            TelleRix.MultipleItemEditor mie = (TelleRix.MultipleItemEditor)ctl;

            // Reads MCELIG's selected values from the main form. The add handler passes true here,
            // and the edit handler passes false.
            string strSelIZ = dgMain.GenEditControl.GetMIESelectedValues(mie, true);

            // AGGMCESD and AGGMCCOV are looked up on the popup form, not on the main one, and
            // GetControlValue turns each of them into a string.
            ctl = dgf.GenEditControl.GetControl("AGGMCESD");
            if (ctl == null)
                return;
            if (ctl.GetType() != typeof(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor))
                return;

            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dte = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)ctl;

            string dtValue = dgf.GenEditControl.GetControlValue(dte);

            ctl = dgf.GenEditControl.GetControl("AGGMCCOV");
            if (ctl == null)
                return;

            if (ctl.GetType() != typeof(TextBox))
                return;

            TextBox tb = (TextBox)ctl;

            string strCov = dgf.GenEditControl.GetControlValue(tb);

            // Builds one caret-delimited string after the call name. For example, the values D, C
            // and S give "OBVIVIA VALIDATE MCR ELIG^D^C^S".
            string strCall = "OBVIVIA VALIDATE MCR ELIG^" + dtValue + "^" + strCov + "^" + strSelIZ;
        }


        /// <summary>
        /// Does the same lookups and builds the same string as MedicareAdd_BeforeSaveClick, for the
        /// edit popup. Only the second argument to GetMIESelectedValues differs.
        /// </summary>
        private static void MedicareEdit_BeforeSaveClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DGenEdit dg = (DGenEdit)sender;
            DGenEditForm dgf = (DGenEditForm)dg.ParentForm;
            DGenEditForm dgMain = (DGenEditForm)dgf.Owner;
            string strResult = string.Empty;

            Control ctl = dgMain.GenEditControl.GetControl("MCELIG");
            if (ctl == null)
                return;

            if (ctl.GetType() != typeof(TelleRix.MultipleItemEditor))
                return;

            TelleRix.MultipleItemEditor mie = (TelleRix.MultipleItemEditor)ctl;

            string strSelIZ = dgMain.GenEditControl.GetMIESelectedValues(mie, false);

            ctl = dgf.GenEditControl.GetControl("AGGMCESD");
            if (ctl == null)
                return;
            if (ctl.GetType() != typeof(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor))
                return;

            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dte = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)ctl;

            string dtValue = dgf.GenEditControl.GetControlValue(dte);

            ctl = dgf.GenEditControl.GetControl("AGGMCCOV");
            if (ctl == null)
                return;

            if (ctl.GetType() != typeof(TextBox))
                return;

            TextBox tb = (TextBox)ctl;

            string strCov = dgf.GenEditControl.GetControlValue(tb);

            string strCall = "OBVIVIA VALIDATE MCR ELIG^" + dtValue + "^" + strCov + "^" + strSelIZ;
        }


        #endregion

        #region Multiple Entry
        /// <summary>
        /// Shows a modal add popup for one eligibility entry and appends its values as a new row of
        /// mie's DataSource table. Returns null on Cancel. Any other dialog result counts as
        /// accepted and returns a copy of the popup's one-row table. The popup takes the parent's
        /// Patient and uses the parent as Parentdgf.
        /// </summary>
        private static DataTable AddMultipleEntry(TelleRix.MultipleItemEditor mie, string strDFN)
        {
            DGenEditForm dgf = (DGenEditForm)mie.ParentForm;

            DGenEditForm dgfPopup = new DGenEditForm();
            dgfPopup.GenEditControl.Patient = dgf.GenEditControl.Patient;
            dgfPopup.Text = "Add Medicare Eligibility";
            dgfPopup.GenEditControl.Parentdgf = dgf;
            dgfPopup.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;

            dgfPopup.GenEditControl.ExternalRPCText.FormType = "Medicare Eligibility";

            dgfPopup.GenEditControl.ExternalRPCText.FieldDefinitionCall = "OBVIVIA GET WINDOW DEFINITION^Medicare Eligibility^C";

            // With strDFN "123", the save call becomes "OBVIVIA UPDATE MEDICARE^123^A^Medicare
            // Eligibility^". EditMultipleEntry builds the same string with E in place of A.
            dgfPopup.GenEditControl.ExternalRPCText.SaveDataCall = "OBVIVIA UPDATE MEDICARE^" + strDFN + "^A^Medicare Eligibility^";
            string strCall = "OBVIVIA BUILD WINDOW MULTIPLE^Medicare Eligibility^11^" + strDFN;

            // Only the columns of the server result are used. Its rows are cleared and one empty
            // row is added, which gives the popup a blank record with the server's schema.
            DataTable formData = PatientRegDocumentManager.Current.RPMSDataTable(strCall

                     , "tmp_Event");

            formData.Clear();
            DataRow drow = formData.NewRow();

            formData.Rows.Add(drow);
            // AcceptChanges leaves the blank row in the Unchanged state, and it is the table's
            // only row.
            formData.AcceptChanges();
            dgfPopup.GenEditControl.FormDataTable = formData;
            DMedicareEligibilityEdit dvc = new DMedicareEligibilityEdit();
            dgfPopup.GenEditControl.LayoutControl = dvc;

            // InitializeForm is called after the data table and layout control are assigned, and
            // the save handler is attached after that.
            dgfPopup.GenEditControl.InitializeForm();
            dgfPopup.GenEditControl.BeforeSaveClick += new System.ComponentModel.CancelEventHandler(MedicareAdd_BeforeSaveClick);
            // Replaces the title set earlier with the FormType, so the window reads "Medicare
            // Eligibility".
            dgfPopup.Text = dgfPopup.GenEditControl.ExternalRPCText.FormType;

            ((Infragistics.Win.Misc.UltraGroupBox)dgfPopup.GenEditControl.EditGroupBox).Text = "Add";

            // ShowDialog(dgf) makes the parent form the popup's Owner, and the BeforeSaveClick
            // handlers reach MCELIG through that Owner.
            System.Windows.Forms.DialogResult dlgr = dgfPopup.ShowDialog(dgf);

            if (dlgr == DialogResult.Cancel)
            {
                return null;
            }

            // The new row comes from the grid's own table, so it has that table's schema and
            // defaults. Only columns that exist in both tables are copied.
            DataTable dtFormData = (DataTable)mie.DataSource;

            drow = dtFormData.NewRow();
      
            foreach (DataColumn dc in (DataColumnCollection)dgfPopup.GenEditControl.FormDataTable.Columns)
            {
                if (dtFormData.Columns.IndexOf(dc.ColumnName) == -1) continue;

                // AGGMCGN comes from a LabelLookup. Its stored value goes into the row. If the
                // grid column's value list lacks that value, an item with the lookup's DisplayText
                // is added so the grid can map the value to text.
                if (dc.ColumnName == "AGGMCGN")
                {
                    Infragistics.Win.ValueList valList = (Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;
                    if (valList.FindByDataValue(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null)
                    {
                        LabelLookup ld = (LabelLookup)dgfPopup.GenEditControl.GetControl(dc.ColumnName);
                        valList.ValueListItems.Add(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName), ld.DisplayText.ToString());
                    }
                    drow[dc.ColumnName] = iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                }
                else if (dc.ColumnName == "AGGMCG")
                {
                    Infragistics.Win.ValueList valList = (Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;
                    // These combo columns take code and text from the selected item's CHOICE_CODE
                    // and CHOICE_TEXT. A combo with no selection is skipped, so the new row keeps
                    // its column default.
                    ComboBox lk = (ComboBox)dgfPopup.GenEditControl.GetControl(dc.ColumnName);
                    DataRowView drv = lk.SelectedItem as DataRowView;
                    if (drv == null) continue;
                    string strIEN = drv["CHOICE_CODE"].ToString();
                    string strValue = drv["CHOICE_TEXT"].ToString();
                    // If the grid column has no value list, a new list is built here that holds
                    // just this choice. In every case the row stores the code, not the text.
                    if (valList == null)
                    {
                        valList = new Infragistics.Win.ValueList();
                        valList.ValueListItems.Add(strIEN, strValue);
                    }
                    else
                    {
                        if (valList.FindByDataValue(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null)
                        {
                            valList.ValueListItems.Add(strIEN, strValue);
                        }
                    }
                    drow[dc.ColumnName] = strIEN;
                }
                else if (dc.ColumnName == "AGGMCCOV")
                {
                    // AGGMCCOV is handled the same way as AGGMCG, reading CHOICE_CODE and
                    // CHOICE_TEXT from the selected item.
                    Infragistics.Win.ValueList valList = (Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;
                    ComboBox lk = (ComboBox)dgfPopup.GenEditControl.GetControl(dc.ColumnName);
                    DataRowView drv = lk.SelectedItem as DataRowView;
                    if (drv == null) continue;
                    string strIEN = drv["CHOICE_CODE"].ToString();
                    string strValue = drv["CHOICE_TEXT"].ToString();
                    if (valList == null)
                    {
                        valList = new Infragistics.Win.ValueList();
                        valList.ValueListItems.Add(strIEN, strValue);
                    }
                    else
                    {
                        if (valList.FindByDataValue(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null)
                        {
                            valList.ValueListItems.Add(strIEN, strValue);
                        }
                    }
                    drow[dc.ColumnName] = strIEN;
                }
                else if (dc.ColumnName == "AGGMCPN")
                {
                    // AGGMCPN uses a different list shape: the code comes from the IEN column and
                    // the text from Column1 of the selected item.
                    Infragistics.Win.ValueList valList = (Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;
                    ComboBox lk = (ComboBox)dgfPopup.GenEditControl.GetControl(dc.ColumnName);
                    DataRowView drv = lk.SelectedItem as DataRowView;
                    if (drv == null) continue;
                    string strIEN = drv["IEN"].ToString();
                    string strValue = drv["Column1"].ToString();
                    if (valList == null)
                    {
                        valList = new Infragistics.Win.ValueList();
                        valList.ValueListItems.Add(strIEN, strValue);
                    }
                    else
                    {
                        if (valList.FindByDataValue(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null)
                        {
                            valList.ValueListItems.Add(strIEN, strValue);
                        }
                    }
                    drow[dc.ColumnName] = strIEN;
                }
                else
                {
                    // Any other column is copied only when the popup value is not DBNull. It is
                    // converted by the popup column's type: Int32 and DateTime go through their
                    // helpers, and everything else is copied as a string. A DBNull value leaves
                    // the new row's default in place.
                    if (dgfPopup.GenEditControl.FormDataTable.Rows[0][dc.ColumnName].GetType() != typeof(DBNull))
                    {
                        if (dc.DataType == typeof(Int32))
                            drow[dc.ColumnName] = iCareUtilities.RowToValInt(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        else if (dc.DataType == typeof(DateTime))
                            drow[dc.ColumnName] = iCareUtilities.RowToValDT(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        else
                        {
                            drow[dc.ColumnName] = iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        }
                    }
                }
            }

            // The row is added only after every column is filled, so the table receives one
            // complete insert.
            dtFormData.Rows.Add(drow);

            // For each copied column, the first form-definition row whose CODE equals the column
            // name supplies a trigger table, and the search stops there. The triggers are
            // evaluated against the parent form and run on the parent's GenEditControl. A column
            // with no matching definition row runs no trigger.
            foreach (DataColumn dc in (DataColumnCollection)dgfPopup.GenEditControl.FormDataTable.Columns)
            {
                if (dtFormData.Columns.IndexOf(dc.ColumnName) == -1) continue;

                foreach (DataRow dr in (DataRowCollection)dgfPopup.GenEditControl.FormDefTable.Rows)
                {
                    if (iCareUtilities.RowToValStr(dr, "CODE") == dc.ColumnName)
                    {
                        DataTable dtTrigger = dgfPopup.GenEditControl.GetTriggerTable(dr, dgf);
                        if (dtTrigger == null) break;

                        dgf.GenEditControl.ProcessTriggers(dtTrigger);
                        break;
                    }
                }
            }

            // The parent is flagged as in the Delete tool: the record is marked modified, values
            // are pushed into bsGenEdit, and then the current row's editor-named column and
            // MODIFIED are set to "Y".
            dgf.GenEditControl.IsCurrentRecordModified = true;

            //Force the values out to the bsource
            dgf.GenEditControl.bsGenEdit.EndEdit();

            // The binding source must have a current item that is a DataRowView.
            DataRow dr2 = ((DataRowView)dgf.GenEditControl.bsGenEdit.Current).Row;

            dr2[mie.Name] = "Y";
            dr2["MODIFIED"] = "Y";

            //Enable the Apply button
            Control[] ctls = dgf.GenEditControl.Controls.Find("ubtnApply", true);
            if (ctls.Length == 1)
                ctls[0].Enabled = true;


            // Returns a copy, so later changes to the popup's table do not reach the caller.
            return dgfPopup.GenEditControl.FormDataTable.Copy();


        }

        /// <summary>
        /// Shows a modal edit popup preloaded from the selected grid row, then writes the accepted
        /// values back into that row's DataRow in the grid's DataSource table. As in
        /// AddMultipleEntry, Cancel returns null, any other result returns a copy of the popup's
        /// table, and the parent supplies Patient, Parentdgf and the dialog's Owner.
        /// </summary>
        private static DataTable EditMultipleEntry(TelleRix.MultipleItemEditor mie, string strDFN)
        {
            DGenEditForm dgf = (DGenEditForm)mie.ParentForm;

            DGenEditForm dgfPopup = new DGenEditForm();

            dgfPopup.GenEditControl.Patient = dgf.GenEditControl.Patient;
            dgfPopup.Text = "Edit Medicare Eligibility";
            dgfPopup.GenEditControl.Parentdgf = dgf;
            dgfPopup.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;

            dgfPopup.GenEditControl.ExternalRPCText.FormType = "Medicare Eligibility";

            dgfPopup.GenEditControl.ExternalRPCText.FieldDefinitionCall = "OBVIVIA GET WINDOW DEFINITION^Medicare Eligibility^C";

            dgfPopup.GenEditControl.ExternalRPCText.SaveDataCall = "OBVIVIA UPDATE MEDICARE^" + strDFN + "^E^Medicare Eligibility^";

            DataTable dtFormData = (DataTable)mie.DataSource;
            DataRow drFormData = null;
            // Clone copies the grid table's schema without its rows, so the popup gets a table of
            // the same shape.
            DataTable dtDataSource = dtFormData.Clone();
            //Fill in the main form data
            if (mie.UltraGrid.Selected.Rows.Count == 1)
            {
                // The loop finds the selected row by its Selected flag and stops at the first
                // match. Without exactly one selected row, the popup table stays empty.
                for (int i = 0; i < mie.UltraGrid.Rows.Count; i++)
                {
                    if (mie.UltraGrid.Rows[i].Selected)
                    {
                        drFormData = dtDataSource.NewRow();
                        // A date cell whose text equals "1/1/0001 12:00:00 AM" is not copied, so
                        // the field keeps its column default. AGGMCEED and AGGMRDOB are handled
                        // the same way.
                        if (iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMCESD").ToString() != "1/1/0001 12:00:00 AM")
                        {
                            drFormData["AGGMCESD"] = iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMCESD");
                        }
                        if (iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMCEED").ToString() != "1/1/0001 12:00:00 AM")
                        {
                            drFormData["AGGMCEED"] = iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMCEED");
                        }
                        drFormData["AGGMCCOV"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGMCCOV");
                        drFormData["AGGMCPN"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGMCPN");
                        drFormData["AGGMCMN"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGMCMN");
                        drFormData["AGGMCIDN"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGMCIDN");
                        drFormData["AGGMCPC"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGMCPC");
                        drFormData["AGGMCG"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGMCG");
                        if (iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMRDOB").ToString() != "1/1/0001 12:00:00 AM")
                        {
                            drFormData["AGGMRDOB"] = iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMRDOB");
                        }
                        drFormData["AGGMCGN"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGMCGN");
                        // Only the columns named in this block are loaded into the popup. Any
                        // other column of the table keeps its default in the popup row.
                        drFormData["MIEN"] = iCareUtilities.UGCToInt(mie.UltraGrid.Rows[i], "MIEN");
                        dtDataSource.Rows.Add(drFormData);
                        // AcceptChanges marks the loaded row as Unchanged.
                        dtDataSource.AcceptChanges();
                        break;
                    }
                }
            }

            dgfPopup.GenEditControl.FormDataTable = dtDataSource;

            DMedicareEligibilityEdit dvc = new DMedicareEligibilityEdit();

            dgfPopup.GenEditControl.LayoutControl = dvc;

            dgfPopup.GenEditControl.InitializeForm();
            dgfPopup.GenEditControl.BeforeSaveClick += new System.ComponentModel.CancelEventHandler(MedicareEdit_BeforeSaveClick);
            dgfPopup.Text = dgfPopup.GenEditControl.ExternalRPCText.FormType;
            ((Infragistics.Win.Misc.UltraGroupBox)dgfPopup.GenEditControl.EditGroupBox).Text = "Edit";
            System.Windows.Forms.DialogResult dlgr = dgfPopup.ShowDialog(dgf);

            if (dlgr == DialogResult.Cancel)
            {
                return null;
            }
            DataTable dtFormData1 = (DataTable)mie.DataSource;

            if (mie.UltraGrid.Selected.Rows.Count == 1)
            {
                for (int i = 0; i < mie.UltraGrid.Rows.Count; i++)
                {
                    if (mie.UltraGrid.Rows[i].Selected)
                    {
                        // drFormData now points to the grid row's underlying DataRow, taken
                        // through its ListObject, instead of the popup row. As a result, the
                        // writes below change the bound grid table directly.
                        drFormData = ((DataRowView)mie.UltraGrid.Rows[i].ListObject).Row;
                        break;
                    }
                }
            }

            // The copying follows AddMultipleEntry, with two differences: an empty combo writes an
            // empty string instead of being skipped, and a DBNull popup value clears the field.
            foreach (DataColumn dc in (DataColumnCollection)dgfPopup.GenEditControl.FormDataTable.Columns)
            {
                if (dtFormData1.Columns.IndexOf(dc.ColumnName) == -1) continue;

                if (dc.ColumnName == "AGGMCGN")
                {
                    Infragistics.Win.ValueList valList = (Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;
                    if (valList.FindByDataValue(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null)
                    {
                        LabelLookup ld = (LabelLookup)dgfPopup.GenEditControl.GetControl(dc.ColumnName);
                        valList.ValueListItems.Add(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName), ld.DisplayText.ToString());
                    }
                    drFormData[dc.ColumnName] = iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                }
                else if (dc.ColumnName == "AGGMCG")
                {
                    Infragistics.Win.ValueList valList = (Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;
                    ComboBox lk = (ComboBox)dgfPopup.GenEditControl.GetControl(dc.ColumnName);
                    DataRowView drv = (DataRowView)lk.SelectedItem;
                    if (drv == null) { drFormData[dc.ColumnName] = ""; continue; } // a field left empty
                    string strIEN = drv["CHOICE_CODE"].ToString();
                    string strValue = drv["CHOICE_TEXT"].ToString();
                    if (valList == null)
                    {
                        valList = new Infragistics.Win.ValueList();
                        valList.ValueListItems.Add(strIEN, strValue);
                    }
                    else
                    {
                        if (valList.FindByDataValue(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null)
                        {
                            valList.ValueListItems.Add(strIEN, strValue);
                        }
                    }
                    drFormData[dc.ColumnName] = strIEN;
                }
                else if (dc.ColumnName == "AGGMCCOV")
                {
                    Infragistics.Win.ValueList valList = (Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;
                    ComboBox lk = (ComboBox)dgfPopup.GenEditControl.GetControl(dc.ColumnName);
                    DataRowView drv = (DataRowView)lk.SelectedItem;
                    if (drv == null) { drFormData[dc.ColumnName] = ""; continue; } // a field left empty
                    string strIEN = drv["CHOICE_CODE"].ToString();
                    string strValue = drv["CHOICE_TEXT"].ToString();
                    if (valList == null)
                    {
                        valList = new Infragistics.Win.ValueList();
                        valList.ValueListItems.Add(strIEN, strValue);
                    }
                    else
                    {
                        if (valList.FindByDataValue(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null)
                        {
                            valList.ValueListItems.Add(strIEN, strValue);
                        }
                    }
                    drFormData[dc.ColumnName] = strIEN;
                }
                else if (dc.ColumnName == "AGGMCPN")
                {
                    Infragistics.Win.ValueList valList = (Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;
                    ComboBox lk = (ComboBox)dgfPopup.GenEditControl.GetControl(dc.ColumnName);
                    DataRowView drv = (DataRowView)lk.SelectedItem;
                    if (drv == null) { drFormData[dc.ColumnName] = ""; continue; } // a field left empty
                    string strIEN = drv["IEN"].ToString();
                    string strValue = drv["Column1"].ToString();
                    if (valList == null)
                    {
                        valList = new Infragistics.Win.ValueList();
                        valList.ValueListItems.Add(strIEN, strValue);
                    }
                    else
                    {
                        if (valList.FindByDataValue(iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null)
                        {
                            valList.ValueListItems.Add(strIEN, strValue);
                        }
                    }
                    drFormData[dc.ColumnName] = strIEN;
                }
                else
                {
                    // A DBNull popup value becomes DBNull for Int32 and DateTime columns and an
                    // empty string for all other columns, so a cleared field replaces the old
                    // value instead of keeping it.
                    if (dgfPopup.GenEditControl.FormDataTable.Rows[0][dc.ColumnName].GetType() != typeof(DBNull))
                    {
                        if (dc.DataType == typeof(Int32))
                            drFormData[dc.ColumnName] = iCareUtilities.RowToValInt(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        else if (dc.DataType == typeof(DateTime))
                            drFormData[dc.ColumnName] = iCareUtilities.RowToValDT(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        else
                        {
                            drFormData[dc.ColumnName] = iCareUtilities.RowToValStr(dgfPopup.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        }
                    }
                    else
                    {
                        //This fixes the cannot convert to text null issue

                        if (dc.DataType == typeof(Int32))
                        {
                            dc.AllowDBNull = true;
                            drFormData[dc.ColumnName] = DBNull.Value;
                        }
                        else if (dc.DataType == typeof(DateTime))
                        {
                            dc.AllowDBNull = true;
                            drFormData[dc.ColumnName] = DBNull.Value;

                        }
                        else
                            drFormData[dc.ColumnName] = "";
                    }
                }
            }

            // The triggers run and the parent is flagged in the same steps as in AddMultipleEntry.
            foreach (DataColumn dc in (DataColumnCollection)dgfPopup.GenEditControl.FormDataTable.Columns)
            {
                if (dtFormData1.Columns.IndexOf(dc.ColumnName) == -1) continue;

                foreach (DataRow dr in (DataRowCollection)dgfPopup.GenEditControl.FormDefTable.Rows)
                {
                    if (iCareUtilities.RowToValStr(dr, "CODE") == dc.ColumnName)
                    {
                        DataTable dtTrigger = dgfPopup.GenEditControl.GetTriggerTable(dr, dgf);
                        if (dtTrigger == null) break;

                        dgf.GenEditControl.ProcessTriggers(dtTrigger);
                        break;
                    }
                }
            }



            dgf.GenEditControl.IsCurrentRecordModified = true;

            //Force the values out to the bsource
            dgf.GenEditControl.bsGenEdit.EndEdit();

            DataRow dr1 = ((DataRowView)dgf.GenEditControl.bsGenEdit.Current).Row;

            dr1[mie.Name] = "Y";
            dr1["MODIFIED"] = "Y";

            //Enable the Apply button
            Control[] ctls = dgf.GenEditControl.Controls.Find("ubtnApply", true);
            if (ctls.Length == 1)
                ctls[0].Enabled = true;


            // Returns a copy of the popup's table. The grid row itself was already updated in
            // place above.
            return dgfPopup.GenEditControl.FormDataTable.Copy();


        }

        #endregion

        #endregion


    }
}
