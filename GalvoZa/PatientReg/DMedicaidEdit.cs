/*
 * Shows Medicaid fields plus the MDELIG grid of eligibility rows, and takes over that grid's
 * toolbar so Add and Edit open a child DGenEditForm laid out by DMedicaidEligibilityEdit. Before
 * the child saves, a BeforeSaveClick handler sends the start date, end date and coverage fields,
 * plus values taken from the grid, to a validation call and cancels the save unless the result is
 * "1". Once the dialog closes with anything but Cancel, the entered values are written into the
 * grid's DataTable and the parent form's triggers run. The parent record is then flagged modified
 * and its Apply button is enabled. Delete follows the same flagging path, and DFN and RIEN from
 * the constructor go into the save call strings.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using TelleRix;
using System.Data;

namespace GalvoZa.PatientReg
{
    public partial class DMedicaidEdit: UserControl
    {
        /// <summary>
        /// Backing fields for DFN and RIEN; both are concatenated unchanged into the
        /// caret-separated save call strings.
        /// </summary>
        private string m_DFN;
        private string m_RIEN;

        public string DFN { get { return m_DFN; } set { m_DFN = value; } }
        public string RIEN { get { return m_RIEN; } set { m_RIEN = value; } }

        /// <summary>
        /// InitializeComponent must run first, because MDELIG and its toolbar manager only exist
        /// after it.
        /// </summary>
        public DMedicaidEdit(string strDFN, string strRIEN)
        {
            InitializeComponent();
            DFN = strDFN;
            RIEN = strRIEN;
            // The editor's own Add and Delete would act on the grid a second time.
            MDELIG.UltraToolBarManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(MDELIG.utbmMain_ToolClick);
            // From here on this class's switch decides what Add, Edit, Delete, OK and Cancel do on
            // the grid toolbar.
            MDELIG.UltraToolBarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(utbmMDELIG_ToolClick);
            // Double-clicking a grid row goes through the same edit path as the Edit tool.
            MDELIG.UltraGrid.DoubleClickRow += new DoubleClickRowEventHandler(ugd_DoubleClickRow);
        }

        /// <summary>
        /// Builds a one-row edit table and shows it modally. Returns null on Cancel. Otherwise it
        /// appends a new grid row, runs triggers and marks the parent dirty, then returns a copy of
        /// the child's table.
        /// </summary>
        private static DataTable AddMultipleEntry(MultipleItemEditor mie,string strDFN,string strRIEN)
        {
            // The editor must sit on a DGenEditForm; any other parent makes this cast throw
            // InvalidCastException.
            DGenEditForm f = (DGenEditForm)mie.ParentForm;
            DGenEditForm fadd = new DGenEditForm();
            fadd.GenEditControl.Patient = f.GenEditControl.Patient;
            fadd.Text = "Add Medicaid Eligibility";

            fadd.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;
            fadd.GenEditControl.ExternalRPCText.FormType = "Medicaid Eligibility";
            fadd.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Medicaid Eligibility^C";
            // The add path puts "A" in the save call where EditMultipleEntry puts "E"; the rest of
            // the string matches.
            fadd.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE MEDICAID^" + strDFN + "^A^Medicaid Eligibility^" + strRIEN + "^^";

            string theCall = "AGG BUILD WINDOW MULTIPLE^Medicaid Eligibility^11^" + strRIEN;
            DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable(theCall, "tmp_Event");
            // The call is used for its columns only: Clear drops any returned rows, one blank row
            // becomes the entry target, and AcceptChanges leaves it Unchanged.
            dt.Clear();
            DataRow dr = dt.NewRow();
            dt.Rows.Add(dr);
            dt.AcceptChanges();
            fadd.GenEditControl.FormDataTable = dt;

            DMedicaidEligibilityEdit mwe = new DMedicaidEligibilityEdit();
            fadd.GenEditControl.LayoutControl = mwe;
            fadd.GenEditControl.InitializeForm();
            // Validation is attached to the child, so it runs when the child's save is clicked,
            // before the dialog returns.
            fadd.GenEditControl.BeforeSaveClick += new System.ComponentModel.CancelEventHandler(MedicaidAdd_BeforeSaveClick);
            fadd.Text = fadd.GenEditControl.ExternalRPCText.FormType;
            fadd.GenEditControl.EditGroupBox.Text = "Add";

            // Passing f as owner is what lets the BeforeSaveClick handlers reach the parent form
            // through ef.Owner.
            DialogResult result = fadd.ShowDialog(f);
            // Only Cancel abandons the entry; every other dialog result falls through to the copy
            // step.
            if (result == DialogResult.Cancel)
            {
                return null;
            }
            else
            {

                // The editor's DataSource must be a DataTable for this cast to succeed.
                DataTable tuneTable = (DataTable)mie.DataSource;
                //Add New Values
                dr = tuneTable.NewRow();
                //dt has one row and the values were entered in dGenEdit
                foreach (DataColumn dc in fadd.GenEditControl.FormDataTable.Columns)
                {
                    // Columns missing from the grid table are skipped. Null values are not
                    // assigned, so the new row keeps that column's default.
                    if (tuneTable.Columns.IndexOf(dc.ColumnName) == -1) continue;
                    if (fadd.GenEditControl.FormDataTable.Rows[0][dc.ColumnName].GetType() != typeof(System.DBNull))
                    {
                        // Each value is converted to match the column type (Int32, DateTime or
                        // string) before it is stored.
                        if (dc.DataType == typeof(Int32))
                            dr[dc.ColumnName] = iCareUtilities.RowToValInt(fadd.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        else if (dc.DataType == typeof(DateTime))
                            dr[dc.ColumnName] = iCareUtilities.RowToValDT(fadd.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        else
                            dr[dc.ColumnName] = iCareUtilities.RowToValStr(fadd.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                    }
                }
                // Adding the row to the bound table is what makes it appear in the grid.
                tuneTable.Rows.Add(dr);

                //Process Triggers
                foreach (DataColumn dc in fadd.GenEditControl.FormDataTable.Columns)
                {
                    // Each shared column looks up its definition row by CODE. The inner loop stops
                    // at the first match whether or not a trigger table comes back, so only one
                    // definition per column is used.
                    if (tuneTable.Columns.IndexOf(dc.ColumnName) == -1) continue; 
                    foreach (DataRow r in fadd.GenEditControl.FormDefTable.Rows)
                    {
                        if (iCareUtilities.RowToValStr(r, "CODE") == dc.ColumnName)
                        {
                            DataTable dtTrigger = fadd.GenEditControl.GetTriggerTable(r, f);
                            if (dtTrigger == null)
                            {
                                break;
                            }
                            else
                            {
                                // The trigger table is built from the child form, but it is
                                // applied to the parent form f.
                                f.GenEditControl.ProcessTriggers(dtTrigger);
                            }
                            break;
                        }
                    }
                }

                f.GenEditControl.IsCurrentRecordModified = true;

                // EndEdit commits pending binding edits before Current is read. The column named
                // after the editor and MODIFIED are then both set to "Y".
                f.GenEditControl.bsGenEdit.EndEdit();
                DataRow row = ((DataRowView)(f.GenEditControl.bsGenEdit.Current)).Row;
                row[mie.Name] = "Y";
                row["MODIFIED"] = "Y";

                // Find searches nested controls. The button is enabled only when exactly one
                // control with that name is found.
                Control[] applyButton = f.GenEditControl.Controls.Find("ubtnApply", true);
                if (applyButton.Length == 1)
                    applyButton[0].Enabled =true;

                // Copy returns a table that is separate from the child form's own table.
                return fadd.GenEditControl.FormDataTable.Copy();
            }
        }
        /// <summary>
        /// Edit twin of AddMultipleEntry. The child is seeded from the selected grid row, and on OK
        /// the values are written back into that same bound row. Like the add path, it returns null
        /// on Cancel.
        /// </summary>
        public static DataTable EditMultipleEntry(MultipleItemEditor mie, string strDFN, string strRIEN)
        {
            DGenEditForm f = (DGenEditForm)mie.ParentForm;
            DGenEditForm fedit = new DGenEditForm();
            fedit.GenEditControl.Patient = f.GenEditControl.Patient;
            fedit.Text = "Edit Medicaid Eligibility";

            fedit.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;
            fedit.GenEditControl.ExternalRPCText.FormType = "Medicaid Eligibility";
            fedit.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Medicaid Eligibility^C";
            fedit.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE MEDICAID^" + strDFN + "^E^Medicaid Eligibility^" + strRIEN + "^^";

            DataTable tuneTable = (DataTable)mie.DataSource;
            DataRow dr = null;
            // Clone copies the grid table's schema but none of its rows.
            DataTable dt = tuneTable.Clone();
            //Copy the selected grid row into the edit table
            if (mie.UltraGrid.Selected.Rows.Count == 1)
            {
                for (int i = 0; i < mie.UltraGrid.Rows.Count; i++)
                {
                    if (mie.UltraGrid.Rows[i].Selected)
                    {
                        dr = dt.NewRow();
                        // Only four columns are seeded. A date whose text equals the minimum-date
                        // string is treated as empty, so the column stays DBNull.
                        if (iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMDESD").ToString() != "1/1/0001 12:00:00 AM")
                            dr["AGGMDESD"] = iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMDESD");
                        if (iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMDEED").ToString() != "1/1/0001 12:00:00 AM")
                            dr["AGGMDEED"] = iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGMDEED");
                        dr["AGGMDECV"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGMDECV");
                        dr["MIEN"] = iCareUtilities.UGCToInt(mie.UltraGrid.Rows[i], "MIEN");
                        dt.Rows.Add(dr);
                        dt.AcceptChanges();
                        break;
                    }
                }
            }
            fedit.GenEditControl.FormDataTable = dt;

            DMedicaidEligibilityEdit mwe = new DMedicaidEligibilityEdit();
            fedit.GenEditControl.LayoutControl = mwe;
            fedit.GenEditControl.InitializeForm();
            fedit.GenEditControl.BeforeSaveClick += new System.ComponentModel.CancelEventHandler(MedicaidEdit_BeforeSaveClick);
            fedit.Text = fedit.GenEditControl.ExternalRPCText.FormType;
            fedit.GenEditControl.EditGroupBox.Text = "Edit";

            DialogResult result = fedit.ShowDialog(f);
            if (result == DialogResult.Cancel)
            {
                return null;
            }
            else
            {
                tuneTable = (DataTable)mie.DataSource;
                //Find the row being edited
                if (mie.UltraGrid.Selected.Rows.Count == 1)
                {
                    for (int i = 0; i < mie.UltraGrid.Rows.Count; i++)
                    {
                        if (mie.UltraGrid.Rows[i].Selected)
                        {
                            // The target is the DataRow behind the selected grid row, taken
                            // through ListObject, so writes land directly in the bound table.
                            dr = ((DataRowView)mie.UltraGrid.Rows[i].ListObject).Row;
                            break;
                        }
                    }
                }

                foreach (DataColumn dc in fedit.GenEditControl.FormDataTable.Columns)
                {
                    if (tuneTable.Columns.IndexOf(dc.ColumnName) == -1) continue;
                    if (fedit.GenEditControl.FormDataTable.Rows[0][dc.ColumnName].GetType() != typeof(System.DBNull))
                    {
                        if (dc.DataType == typeof(Int32))
                            dr[dc.ColumnName] = iCareUtilities.RowToValInt(fedit.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        else if (dc.DataType == typeof(DateTime))
                            dr[dc.ColumnName] = iCareUtilities.RowToValDT(fedit.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                        else
                            dr[dc.ColumnName] = iCareUtilities.RowToValStr(fedit.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                    }
                    else
                    {
                        if (dc.DataType == typeof(Int32))
                        {
                            dc.AllowDBNull = true;
                            dr[dc.ColumnName] = DBNull.Value;
                        }
                        else if (dc.DataType == typeof(DateTime))
                        {
                            dc.AllowDBNull = true;
                            dr[dc.ColumnName] = DBNull.Value;
                        }
                        else
                            dr[dc.ColumnName] = "";
                    }
                }

                //Process Triggers
                foreach (DataColumn dc in fedit.GenEditControl.FormDataTable.Columns)
                {
                    // Same trigger pass as the add path: the first definition row whose CODE
                    // matches is used, and its trigger table is processed on the parent form.
                    if (tuneTable.Columns.IndexOf(dc.ColumnName) == -1) continue;
                    foreach (DataRow r in fedit.GenEditControl.FormDefTable.Rows)
                    {
                        if (iCareUtilities.RowToValStr(r, "CODE") == dc.ColumnName)
                        {
                            DataTable dtTrigger = fedit.GenEditControl.GetTriggerTable(r, f);
                            if (dtTrigger == null)
                            {
                                break;
                            }
                            else
                            {
                                f.GenEditControl.ProcessTriggers(dtTrigger);
                            }
                            break;
                        }
                    }
                }

                // Same dirty marking as the add path: commit the binding, set the editor's column
                // and MODIFIED to "Y", and enable a single found Apply button.
                f.GenEditControl.IsCurrentRecordModified = true;

                f.GenEditControl.bsGenEdit.EndEdit();
                DataRow row = ((DataRowView)(f.GenEditControl.bsGenEdit.Current)).Row;
                row[mie.Name] = "Y";
                row["MODIFIED"] = "Y";

                Control[] applyButton = f.GenEditControl.Controls.Find("ubtnApply", true);
                if (applyButton.Length == 1)
                    applyButton[0].Enabled = true;

                return fedit.GenEditControl.FormDataTable.Copy();
            }
        }
        /// <summary>
        /// The child form is the sender's parent form, and the parent form is that child's owner.
        /// If any control lookup fails or has a different exact type, the handler returns without
        /// touching e.Cancel, so the save goes ahead.
        /// </summary>
        private static void MedicaidEdit_BeforeSaveClick(object sender, CancelEventArgs e)
        {
            DGenEdit g = (DGenEdit)sender;
            DGenEditForm ef = (DGenEditForm)g.ParentForm;
            DGenEditForm f = (DGenEditForm)ef.Owner;

            string theCall = string.Empty;
            Control c = f.GenEditControl.GetControl("MDELIG");
            if (c == null) return;
            if (c.GetType()!=typeof(MultipleItemEditor)) return;
            MultipleItemEditor mie = (MultipleItemEditor)c;
            // Passes false where the add handler passes true; that flag is the only difference
            // between the two handlers.
            string vals = f.GenEditControl.GetMIESelectedValues(mie, false);

            c = ef.GenEditControl.GetControl("AGGMDESD");
            if (c == null) return;
            // GetType equality means a subclass of UltraDateTimeEditor fails this check and also
            // ends validation early.
            if (c.GetType() != typeof(UltraDateTimeEditor)) return;
            UltraDateTimeEditor edESD = (UltraDateTimeEditor)c;
            string esd = ef.GenEditControl.GetControlValue(edESD);

            c = ef.GenEditControl.GetControl("AGGMDEED");
            if (c == null) return;
            if (c.GetType() != typeof(UltraDateTimeEditor)) return;
            UltraDateTimeEditor edEED = (UltraDateTimeEditor)c;
            string eed = ef.GenEditControl.GetControlValue(edEED);

            c = ef.GenEditControl.GetControl("AGGMDECV");
            if (c == null) return;
            if (c.GetType() != typeof(TextBox)) return;
            TextBox edECV = (TextBox)c;
            string ecv = ef.GenEditControl.GetControlValue(edECV);

            // Fields are joined by "^". For example, esd "A", eed "B", ecv "C" and vals "V" give
            // "AGG VALIDATE MCD ELIG^A^B^C^V".
            theCall = "AGG VALIDATE MCD ELIG^" + esd +
                "^" + eed +
                "^" + ecv +
                "^" + vals;

            DataTable dtResult = PatientRegDocumentManager.Current.RPMSDataTable(theCall, "tmp_ValidateResult");
            // Only the first result row is read. An empty result leaves e.Cancel as it was.
            if (dtResult.Rows.Count > 0)
            {
                DataRow row = dtResult.Rows[0];
                // Any RESULT other than "1" shows the ERROR text and cancels the save, which keeps
                // the dialog from closing as saved.
                if (iCareUtilities.RowToValStr(row, "RESULT") != "1")
                {
                    MessageBox.Show("Invalid eligibility entry.\n\n" + iCareUtilities.RowToValStr(row, "ERROR"), "", MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    e.Cancel = false;
                    return;
                }
            }
        }
        /// <summary>
        /// Same checks, call and result handling as MedicaidEdit_BeforeSaveClick, except that
        /// GetMIESelectedValues gets true.
        /// </summary>
        private static void MedicaidAdd_BeforeSaveClick(object sender, CancelEventArgs e)
        {
            DGenEdit g = (DGenEdit)sender;
            DGenEditForm ef = (DGenEditForm)g.ParentForm;
            DGenEditForm f = (DGenEditForm)ef.Owner;

            string theCall = string.Empty;
            Control c = f.GenEditControl.GetControl("MDELIG");
            if (c == null) return;
            if (c.GetType() != typeof(MultipleItemEditor)) return;
            MultipleItemEditor mie = (MultipleItemEditor)c;
            string vals = f.GenEditControl.GetMIESelectedValues(mie, true);

            c = ef.GenEditControl.GetControl("AGGMDESD");
            if (c == null) return;
            if (c.GetType() != typeof(UltraDateTimeEditor)) return;
            UltraDateTimeEditor edESD = (UltraDateTimeEditor)c;
            string esd = ef.GenEditControl.GetControlValue(edESD);

            c = ef.GenEditControl.GetControl("AGGMDEED");
            if (c == null) return;
            if (c.GetType() != typeof(UltraDateTimeEditor)) return;
            UltraDateTimeEditor edEED = (UltraDateTimeEditor)c;
            string eed = ef.GenEditControl.GetControlValue(edEED);

            c = ef.GenEditControl.GetControl("AGGMDECV");
            if (c == null) return;
            if (c.GetType() != typeof(TextBox)) return;
            TextBox edECV = (TextBox)c;
            string ecv = ef.GenEditControl.GetControlValue(edECV);


            theCall = "AGG VALIDATE MCD ELIG^" + esd +
                "^" + eed +
                "^" + ecv +
                "^" + vals;

            DataTable dtResult = PatientRegDocumentManager.Current.RPMSDataTable(theCall, "tmp_ValidateResult");
            if (dtResult.Rows.Count > 0)
            {
                DataRow row = dtResult.Rows[0];
                if (iCareUtilities.RowToValStr(row, "RESULT") != "1")
                {
                    MessageBox.Show("Invalid eligibility entry.\n\n" + iCareUtilities.RowToValStr(row, "ERROR"), "", MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    e.Cancel = false;
                    return;
                }
            }
 

        }


        /// <summary>
        /// Needs exactly one selected row, then runs EditMultipleEntry with this control's DFN and
        /// RIEN; the returned table is only stored in a local.
        /// </summary>
        private void ugd_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            DGenEditForm f;
            string theCall = string.Empty;
            f = (DGenEditForm)MDELIG.ParentForm;

            if (MDELIG.UltraGrid.Selected.Rows.Count != 1)
            {
                MessageBox.Show("Please select only one row at a time to edit.");
                return;
            }

            DataTable dt = EditMultipleEntry(MDELIG, DFN, RIEN);
        }

        /// <summary>
        /// The editor is read from the toolbar's DockWithinContainer, so the cast needs the toolbar
        /// to be docked in a MultipleItemEditor. Spacer, OK and Cancel do nothing here.
        /// </summary>
        public void utbmMDELIG_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            MultipleItemEditor mie;
            DGenEditForm f;
            string theCall = string.Empty;
            DataTable tuneTable;
            DataRow r;
            UltraGridRow dGridRow;

            switch (e.Tool.Key)
            {
                case "Add":
                    mie = (MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;
                    // Add needs no selection; a new row is appended whatever is selected.
                    tuneTable = AddMultipleEntry(mie,DFN,RIEN);
                    break;
                case "Edit":
                    mie = (MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;
                    f = (DGenEditForm)mie.ParentForm;
                    // Edit and Delete both need exactly one selected row; otherwise a message is
                    // shown and nothing changes.
                    if (mie.UltraGrid.Selected.Rows.Count != 1)
                    {
                        MessageBox.Show("Please select only one row at a time to edit.");
                        return;
                    }

                    tuneTable = EditMultipleEntry(mie, DFN, RIEN);
                    break;
                case "Delete":
                    mie = (MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;
                    f = (DGenEditForm)mie.ParentForm;

                    if (mie.UltraGrid.Selected.Rows.Count != 1)
                    {
                        MessageBox.Show("Please select only one row at a time to delete.");
                        return;
                    }

                    dGridRow = mie.UltraGrid.Selected.Rows[0];
                    // The selected row is removed from the grid, and then the parent is marked
                    // modified in the same way as after an add or edit.
                    mie.UltraGrid.DeleteSelectedRows(true);
                    //Set changed status here - we know it has been changed because they made it to delete
                    f.GenEditControl.IsCurrentRecordModified = true;
                    f.GenEditControl.bsGenEdit.EndEdit();
                    r = ((DataRowView)(f.GenEditControl.bsGenEdit.Current)).Row;
                    r[mie.Name] = "Y";
                    r["MODIFIED"] = "Y";
                    Control[] applyButton = f.GenEditControl.Controls.Find("ubtnApply", true);
                    if (applyButton.Length == 1)
                        applyButton[0].Enabled = true;
                    break;
                case "Spacer":
                    break;
                case "OK":
                    break;
                case "Cancel":
                    break;

            }
        }

        /// <summary>
        /// Puts today's date, with its time part at midnight, into the date-obtained editor, but
        /// only while that editor is enabled.
        /// </summary>
        private void btnAGGMDCRDToday_Click(object sender, EventArgs e)
        {
            if (AGGMDCRD.Enabled)
            {
                AGGMDCRD.Value = DateTime.Today;
            }

        }

    }
}
