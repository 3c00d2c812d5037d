/*
 * Handles the user events of the DGenEdit edit control: it checks and fills rows in the sub-grids
 * hosted by MultipleItemEditor controls, runs toolbar and bottom-button commands, guards closing,
 * and sizes panels and grids on resize. Most commands work through the bsGenEdit binding source.
 * They first call UncommittedDataExists and act only when it returns false, then add or commit
 * records, set IsCurrentRecordModified and call UpdateEditWindowButtons so the buttons follow the
 * data. FormEditMode changes what apply, close, shortcut and resize do. When a sub-grid gains or
 * loses rows, the parent record is marked by writing "Y" into its column named after the editor. A
 * second class in TelleRix holds six string settings, each a plain get/set over a private field
 * that starts empty.
 */
namespace GalvoZa.PatientReg
{
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.Printing;
    using TelleRix;


    public partial class DGenEdit : System.Windows.Forms.UserControl
    {
        #region FormPrivateVariables
        /// <summary>
        /// Defines the current edit window mode
        /// </summary>
        public enum FormEditModes
        {
            /// <summary>
            /// Effects of each mode seen in this document: only MultipleRecordAddEdit keeps toolbar
            /// shortcuts. ReportParameterEntry makes Apply close with OK and skips both the
            /// DialogResult choice on close and the splitter reset at resize end.
            /// SingleRecordAddEdit makes Apply validate, save and close. The two multiple-record
            /// modes refit the splitter on every Resize, and MultipleRecordEditOnly alone skips
            /// adding a blank record after Apply.
            /// </summary>
            SingleRecordAddEdit, MultipleRecordAddEdit, MultipleRecordEditOnly, ReportParameterEntry
        }
        #endregion

        #region FormPrivateDelegates


        /// <summary>
        /// Called when the Save button is clicked, but before the internal save operation occurs.
        /// Allows essential pre-processing before save operation.
        /// </summary>
        [DefaultValue(null), Description("Occurs when the Save button has been clicked but before data saved."), Category("Behavior")]
        protected virtual void OnBeforeSaveClick(System.ComponentModel.CancelEventArgs e)
        {
            // Callers build a fresh CancelEventArgs, call this, then test Cancel. Any subscriber
            // that sets Cancel stops the save or apply. With no subscriber, Cancel stays false and
            // the operation goes on.
            if (null != this.m_CancelEventHandler)
                m_CancelEventHandler(this, e);
        }
        #endregion
        #region FormEventHandlers
        /// <summary>
        /// Validates a row just committed in a sub-grid. Each visible column is matched to the
        /// SubDefDataTable row whose CODE equals the column key. A column marked "R" in REQ_OPT
        /// must not be empty, and a column with UNIQUE_VAL "Y" must not repeat among the table's
        /// rows. The first failing column gets a row column error, the grid is refreshed and the
        /// check stops, so columns after it keep whatever error they had before.
        /// </summary>
        private void UltraGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGrid ultragridBase = sender as UltraGrid;
            try
            {
                DataRow row = ((DataRowView)e.Row.ListObject).Row;
                //examine the row to ensure validation criteria are met
                foreach (UltraGridColumn column in e.Row.Band.Columns)
                {
                    if (column.Hidden)
                        continue;
                    // The grid must sit two parent levels below a MultipleItemEditor, whose
                    // SubDefDataTable holds one definition row per column code.
                    MultipleItemEditor sourceobject = (MultipleItemEditor)ultragridBase.Parent.Parent;
                    DataRow foundrow = null;
                    foreach (DataRow subdefrow in sourceobject.SubDefDataTable.Rows)
                    {
                        if (iCareUtilities.RowToValStr(subdefrow, "CODE") == column.Key.ToString())
                        {
                            foundrow = subdefrow;
                            break;
                        }
                    }
                    // Columns with no definition row carry no rules and are skipped.
                    if (foundrow == null)
                        continue;
                    else
                    {
                        if (iCareUtilities.RowToValStr(foundrow, "REQ_OPT") == "R" && string.IsNullOrEmpty(iCareUtilities.RowToValStr(row, column.Key)))
                        {
                            row.SetColumnError(column.Key.ToString(), "A value is required for this field.");
                            ultragridBase.Refresh();
                            return;
                        }
                        // The required check passed, so any earlier error on this column is
                        // cleared before the uniqueness check runs.
                        row.SetColumnError(column.Key.ToString(), null);
                        if (iCareUtilities.RowToValStr(foundrow, "UNIQUE_VAL") == "Y")
                        {
                            int intCount = 0;
                            // The count includes the row itself, so more than one match means
                            // another row shares the value. Example: column values "A", "B", "A"
                            // give a count of 2 for an updated "A" row, which sets the error.
                            // Empty values compare equal to each other too.
                            foreach (DataRow foundcompareRow in row.Table.Rows)
                            {
                                // Rows marked deleted are left out of the count, so a value freed
                                // by a deletion can be reused.
                                if (foundcompareRow.RowState == DataRowState.Deleted)
                                    continue;
                                if (iCareUtilities.RowToValStr(foundcompareRow, column.Key.ToString()) == iCareUtilities.RowToValStr(row, column.Key.ToString()))
                                    intCount++;
                            }
                            if (intCount > 1)
                            {
                                row.SetColumnError(column.Key.ToString(), "Duplicates are not allowed in this column.");
                                ultragridBase.Refresh();
                                return;
                            }
                            else
                                row.SetColumnError(column.Key.ToString(), null);
                        }
                    }
                }

            }
            finally
            {
            }
        }

        private void UltraGrid_AfterEnterEditMode(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// A sub-grid losing rows counts as a change to the parent record. The modified flag and
        /// the buttons are updated. If the current bound row is neither Added nor Modified, "Y" is
        /// written into its column named after the editor, which moves an Unchanged row to
        /// Modified.
        /// </summary>
        private void UltraGrid_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            UltraGrid ultragrid = sender as UltraGrid;
            IsCurrentRecordModified = true;
            UpdateEditWindowButtons();
            DataRow theRow = ((DataRowView)this.bsGenEdit.Current).Row;
            if (theRow.RowState != DataRowState.Added && theRow.RowState != DataRowState.Modified)
            {
                MultipleItemEditor muei = ultragrid.Parent.Parent as MultipleItemEditor;
                theRow[muei.Name] = "Y";
            }
        }
        /// <summary>
        /// Fills a new sub-grid row from the DEFAULT values in SubDefDataTable. Non-DateTime
        /// columns take the string path, which may compute a next number or add a value-list entry,
        /// and DateTime columns take a parse path. The row then puts PBNNAR or AGRACE into edit
        /// mode when present, and the parent record is marked as changed in the same way as after a
        /// deletion.
        /// </summary>
        private void UltraGrid_AfterRowInsert(object sender, RowEventArgs e)
        {
            UltraGrid ultragridBase = sender as UltraGrid;
            MultipleItemEditor muei = ultragridBase.Parent.Parent as MultipleItemEditor;
            UltraGridRow thisRow = (UltraGridRow)e.Row;
            DataRow nRow = ((DataRowView)(thisRow.ListObject)).Row;
            if (nRow == null) return;
            foreach (DataRow subDefRow in muei.SubDefDataTable.Rows)
            {
                // Only definitions with a non-empty DEFAULT whose CODE names a column of the new
                // row's table are applied.
                if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(subDefRow, "DEFAULT")) && nRow.Table.Columns.Contains(iCareUtilities.RowToValStr(subDefRow, "CODE")))
                    if (nRow.Table.Columns[iCareUtilities.RowToValStr(subDefRow, "CODE")].DataType != typeof(System.DateTime))
                    {
                        try
                        {
                            // If the replaced default still contains "{NEXT", the value becomes
                            // one more than the largest integer in that column across the grid's
                            // source rows. Example: existing values 3, 7 and 5 give 8, and an
                            // empty source gives 1. Otherwise ReplaceTokenValues runs a second
                            // time on its own output.
                            string computedColumnValue = ReplaceTokenValues(iCareUtilities.RowToValStr(subDefRow, "DEFAULT"));
                            if (computedColumnValue.Contains("{NEXT") && muei.UltraGrid.DataSource != null)
                            {
                                DataTable globalTable = null;
                                // The runtime type must match exactly. DataView.ToTable builds a
                                // new table from the rows the view exposes, so only those rows are
                                // scanned. Any other source is cast straight to DataTable.
                                if (muei.UltraGrid.DataSource.GetType() == typeof(System.Data.DataView))
                                {
                                    globalTable = ((System.Data.DataView)muei.UltraGrid.DataSource).ToTable();
                                }
                                else
                                    globalTable = (DataTable)muei.UltraGrid.DataSource;
                                int maxval = 0;
                                foreach (DataRow globalRow in globalTable.Rows)
                                {
                                    if (globalRow.RowState == DataRowState.Deleted)
                                        continue;
                                    if (iCareUtilities.RowToValInt(globalRow, iCareUtilities.RowToValStr(subDefRow, "CODE")) > maxval)
                                        maxval = iCareUtilities.RowToValInt(globalRow, iCareUtilities.RowToValStr(subDefRow, "CODE"));
                                }
                                maxval++;
                                computedColumnValue = maxval.ToString();
                            }
                            else
                                computedColumnValue = ReplaceTokenValues(computedColumnValue);
                            // A value holding the char with code 28 is a pair: the part before it
                            // is stored in the cell and the part after it is display text. The
                            // pair is added to the column's value list unless the stored part is
                            // already there. Example: "12" + separator + "Clinic" stores 12 and
                            // lists 12 with the text "Clinic".
                            if (computedColumnValue.Contains(Convert.ToChar(28).ToString()))
                            {
                                Infragistics.Win.ValueList vl = null;
                                UltraDropDown ud = null;
                                UltraGridColumn ugdgc = ultragridBase.Rows.Band.Columns[iCareUtilities.RowToValStr(subDefRow, "CODE")];
                                // The kind of list is picked by its runtime type name. A column
                                // with no list gets a new ValueList and is set to DropDownList, so
                                // the added entry can be shown. A list of any other type leaves
                                // both vl and ud null.
                                if (ugdgc.ValueList != null)
                                    switch (ugdgc.ValueList.GetType().Name)
                                    {
                                        case "ValueList":
                                            vl = (Infragistics.Win.ValueList)ugdgc.ValueList;
                                            break;
                                        case "UltraDropDown":
                                            ud = (UltraDropDown)ugdgc.ValueList;
                                            break;
                                    }
                                else
                                {
                                    vl = new Infragistics.Win.ValueList();
                                    ugdgc.ValueList = vl;
                                    ugdgc.Band.Layout.Grid.Rows.Band.Columns[ugdgc.Key].ValueList = vl;
                                    ugdgc.Band.Layout.Grid.Rows.Band.Columns[ugdgc.Key].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                                }

                                string[] newsplit = computedColumnValue.Split(Convert.ToChar(28));
                                bool foundvalue = false;
                                // Entries are compared through ToString against the stored part,
                                // so 12 and "12" count as the same value.
                                for (int i = 0; i < ugdgc.ValueList.ItemCount; i++)
                                {
                                    if (ugdgc.ValueList.GetValue(i).ToString() == newsplit[0])
                                    {
                                        foundvalue = true;
                                        break;
                                    }
                                }
                                if (!foundvalue)
                                {
                                    switch (ugdgc.ValueList.GetType().Name)
                                    {
                                        case "ValueList":
                                            vl.ValueListItems.Add(newsplit[0], newsplit[1]);
                                            break;
                                        case "UltraDropDown":
                                            // For an UltraDropDown, the entry goes into the table
                                            // behind its DataView. That table must have a
                                            // "Column1" column for the text and an "IEN" column
                                            // for the value.
                                            DataTable dt1 = ((DataView)ud.DataSource).Table;
                                            DataRow drold1 = dt1.NewRow();
                                            drold1["Column1"] = newsplit[1];
                                            drold1["IEN"] = newsplit[0];
                                            dt1.Rows.Add(drold1);
                                            break;
                                    }
                                }
                                computedColumnValue = newsplit[0];
                            }
                            nRow[iCareUtilities.RowToValStr(subDefRow, "CODE")] = computedColumnValue;
                            muei.UltraGrid.Refresh();
                        }
                        catch (ArgumentException err)
                        {
                            // An ArgumentException from token replacement or from the assignment
                            // skips this column's default. The message is only kept in a local,
                            // and the loop moves on to the next definition.
                            string strtmp = err.Message;
                        }
                    }
                    else
                    {
                        string strtmp = string.Empty;
                        // Code for handling Data Type of an attempted Column Value
                        // with debug point on value for diagnostics.
                        try
                        {
                            strtmp = ReplaceTokenValues(iCareUtilities.RowToValStr(subDefRow, "DEFAULT"));
                        }
                        catch (ArgumentException err)
                        {
                            string strtmp2 = err.Message;
                        }
                        DateTime dt;
                        // Quotes are removed before parsing. An empty or unparsable result leaves
                        // the date cell unset. DateTime.TryParse uses the current culture, so the
                        // accepted formats follow the machine settings.
                        strtmp = strtmp.Replace("\"", "");
                        if (strtmp != string.Empty)
                        {
                            if (DateTime.TryParse(strtmp, out dt))
                            {
                                nRow[iCareUtilities.RowToValStr(subDefRow, "CODE")] = dt;
                                muei.UltraGrid.Refresh();
                            }
                        }
                    }
            }
            // PBNNAR is checked before AGRACE. If both columns exist, AGRACE is activated last and
            // ends up in edit mode. The bool from PerformAction is not used.
            if (thisRow.Band.Columns.Exists("PBNNAR"))
            {
                thisRow.Cells["PBNNAR"].Activate();
                bool _bPerformActionEdit = muei.UltraGrid.PerformAction(UltraGridAction.EnterEditMode);
            }
            if (thisRow.Band.Columns.Exists("AGRACE"))
            {
                thisRow.Cells["AGRACE"].Activate();
                bool _bPerformActionEdit = muei.UltraGrid.PerformAction(UltraGridAction.EnterEditMode);
            }

            // Marks the parent record as changed, in the same way as UltraGrid_AfterRowsDeleted.
            IsCurrentRecordModified = true;
            UpdateEditWindowButtons();
            DataRow theRow = ((DataRowView)this.bsGenEdit.Current).Row;
            if (theRow.RowState != DataRowState.Added && theRow.RowState != DataRowState.Modified)
            {
                theRow[muei.Name] = "Y";
            }
        }

        /// <summary>
        /// Handles commands from the main toolbar by tool key, and unknown keys do nothing.
        /// UncommittedDataExists is evaluated once before the switch, even for keys that ignore it.
        /// Add, Remove and Save run only when it returns false, so a true or null result makes them
        /// do nothing.
        /// </summary>
        private void utbmMain_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            bool? bNoUncommittedData = UncommittedDataExists();
            switch (e.Tool.Key)
            {
                case "Close":
                    this.ParentForm.Close();
                    return;
                case "About iCare":
                    PatientRegDocumentManager.DPatRegMain.ShowAboutBox();
                    return;
                case "GridSearch":
                    ugdtGenEdit.FindInUG();
                    return;
                case "GridExcelExport":
                    ugdtGenEdit.ExportUG();
                    return;
                case "GridPrint":
                    ugdtGenEdit.PrintUG();
                    return;
                case "GridCopy":
                    ugdtGenEdit.CopySelectedRows();
                    return;
                case "Add Event":
                    if (bNoUncommittedData == false)
                    {
                        // AddNew followed by EndEdit commits a blank record at once and makes it
                        // current. The modified flag is then cleared, because a blank record is
                        // not treated as a user change.
                        this.bsGenEdit.AddNew();
                        this.bsGenEdit.EndEdit();
                        IsCurrentRecordModified = false;
                        UpdateEditWindowButtons();
                    }
                    return;
                case "Remove Event":
                    if (bNoUncommittedData == false)
                    {
                        int intRowCount = this.ugdGenEdit.Selected.Rows.Count;
                        if (intRowCount > 0)
                        {
                            if (MessageBox.Show("Are you sure you want to remove " + intRowCount.ToString() + " selected records(s)?", "Confirm remove", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                // Rows are walked from the last selected index down. This keeps
                                // the lower indices valid if removing a row shrinks the selection.
                                for (int row = this.ugdGenEdit.Selected.Rows.Count - 1; row >= 0; row--)
                                {
                                    UltraGridRow theRow = (UltraGridRow)this.ugdGenEdit.Selected.Rows[row];
                                    DataRowView tmpRowView = (DataRowView)theRow.ListObject;
                                    RemoveCurrentwithCheck(tmpRowView);
                                }
                            }
                            // This runs whether the prompt was answered Yes or No. A blank record
                            // is added and the cursor reset, even when the wait cursor was never
                            // set.
                            this.bsGenEdit.AddNew();
                            this.bsGenEdit.EndEdit();
                            IsCurrentRecordModified = false;
                            UpdateEditWindowButtons();
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    return;
                case "Save Events":
                    if (bNoUncommittedData == false)
                    {
                        // EndEdit pushes pending field edits into the data source first, so
                        // pre-save subscribers see current values. A cancel stops before
                        // Save(true). On success the hosting form closes when there is one.
                        this.bsGenEdit.EndEdit();
                        System.ComponentModel.CancelEventArgs e2 = new System.ComponentModel.CancelEventArgs();
                        OnBeforeSaveClick(e2);
                        if (e2.Cancel) return;
                        Save(true);
                        if (this.ParentForm != null)
                            this.ParentForm.Close(); // optional addition - close form if save button pressed.
                    }
                    return;
            }
        }

        /// <summary>
        /// Handles commands from the edit-area toolbar. Add, Remove and Save behave exactly as in
        /// utbmMain_ToolClick, but the close, about and grid keys are not handled here.
        /// </summary>
        private void utbmGenEdit_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            bool? bNoUncommittedData = UncommittedDataExists();
            switch (e.Tool.Key)
            {
                case "Add Event":
                    if (bNoUncommittedData == false)
                    {
                        this.bsGenEdit.AddNew();
                        this.bsGenEdit.EndEdit();
                        IsCurrentRecordModified = false;
                        UpdateEditWindowButtons();
                    }
                    return;
                case "Remove Event":
                    if (bNoUncommittedData == false)
                    {
                        int intRowCount = this.ugdGenEdit.Selected.Rows.Count;
                        if (intRowCount > 0)
                        {
                            if (MessageBox.Show("Are you sure you want to remove " + intRowCount.ToString() + " selected records(s)?", "Confirm remove", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                for (int row = this.ugdGenEdit.Selected.Rows.Count - 1; row >= 0; row--)
                                {
                                    UltraGridRow theRow = (UltraGridRow)this.ugdGenEdit.Selected.Rows[row];
                                    DataRowView tmpRowView = (DataRowView)theRow.ListObject;
                                    RemoveCurrentwithCheck(tmpRowView);
                                }
                            }
                            this.bsGenEdit.AddNew();
                            this.bsGenEdit.EndEdit();
                            IsCurrentRecordModified = false;
                            UpdateEditWindowButtons();
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    return;
                case "Save Events":
                    if (bNoUncommittedData == false)
                    {
                        this.bsGenEdit.EndEdit();
                        System.ComponentModel.CancelEventArgs e2 = new System.ComponentModel.CancelEventArgs();
                        OnBeforeSaveClick(e2);
                        if (e2.Cancel) return;
                        Save(true);
                        if (this.ParentForm != null)
                            this.ParentForm.Close(); // optional addition - close form if save button pressed.
                    }
                    return;
            }
        }
        private void utbmGenEdit_BeforeShortcutKeyProcessed(object sender, Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventArgs e)
        {
            // Toolbar shortcut keys are cancelled in every mode except MultipleRecordAddEdit.
            if (FormEditMode != FormEditModes.MultipleRecordAddEdit)
                e.Cancel = true;
        }

        /// <summary>
        /// Blocks closing while data is pending. Closing is cancelled when UncommittedDataExists
        /// returns true or null, or when UnSavedDataExists returns true; a null from
        /// UnSavedDataExists lets the close go ahead. Outside ReportParameterEntry, the form's
        /// result becomes OK when m_bAddDuringSession is set and Cancel otherwise.
        /// </summary>
        private void DGenEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.bsGenEdit.EndEdit();
            bool? bNoUncommittedData = UncommittedDataExists();
            if (bNoUncommittedData != false)
                e.Cancel = true;
            else
            {
                bNoUncommittedData = UnSavedDataExists();
                if (bNoUncommittedData == true)
                    e.Cancel = true;
                else
                    if (FormEditMode != FormEditModes.ReportParameterEntry)
                        if (m_bAddDuringSession)
                            this.ParentForm.DialogResult = DialogResult.OK;
                        else
                            this.ParentForm.DialogResult = DialogResult.Cancel;
            }
        }

        #region BottomButtonHandlers
        /// <summary>
        /// Closes with a Cancel result only when the control is hosted on a form. Without a form it
        /// does nothing.
        /// </summary>
        private void ubtnCancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            }
        }

        /// <summary>
        /// Applies the edit form to the grid. Nothing more happens if ApplyFormToGrid fails. In
        /// ReportParameterEntry it then raises the pre-save event and closes with OK. In
        /// SingleRecordAddEdit it validates, saves and closes with OK. In the other modes, or with
        /// no parent form, it prepares the next record.
        /// </summary>
        private void ubtnApply_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Set while the form is applied and validated. It is cleared on a cancelled pre-save,
            // on failed validation, after successful validation and at the normal end.
            blnPreventRevalidate = true;
            if (ApplyFormToGrid())
            {
                if (this.FormEditMode == FormEditModes.ReportParameterEntry && this.ParentForm != null)
                {
                    System.ComponentModel.CancelEventArgs e2 = new System.ComponentModel.CancelEventArgs();
                    OnBeforeSaveClick(e2);
                    if (e2.Cancel)
                    {
                        blnPreventRevalidate = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    this.ParentForm.DialogResult = DialogResult.OK;
                    this.ParentForm.Close();
                    return;
                }

                else if (FormEditMode == FormEditModes.SingleRecordAddEdit)
                {
                    System.ComponentModel.CancelEventArgs e2 = new System.ComponentModel.CancelEventArgs();
                    OnBeforeSaveClick(e2);
                    if (e2.Cancel)
                    {
                        blnPreventRevalidate = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    // blnProcessTriggers is off during ValidateChildren and Save and restored
                    // afterwards. Failed validation also sets blnSavingForm and returns with the
                    // form still open.
                    blnProcessTriggers = false;
                    DateTime dtStartValid = System.DateTime.Now;
                    // Log entries record the time elapsed since dtStartValid, so they show how
                    // long validation and save take.
                    iCareUtilities.UpdateDebugLogText("utbnApply_Click - ValidateChildren - Start " + System.DateTime.Now.Subtract(dtStartValid));
                    if (!ValidateChildren())
                    {
                        //looks like there is an unsaved change or an invalid required field
                        blnProcessTriggers = true;
                        blnSavingForm = true;
                        blnPreventRevalidate = false;
                        return;
                    }
                    blnPreventRevalidate = false;
                    iCareUtilities.UpdateDebugLogText("utbnApply_Click - ValidateChildren - End " + System.DateTime.Now.Subtract(dtStartValid));
                    iCareUtilities.UpdateDebugLogText("utbnApply_Click - Save - Start " + System.DateTime.Now.Subtract(dtStartValid));
                    Save(true);
                    iCareUtilities.UpdateDebugLogText("utbnApply_Click - Save - Start " + System.DateTime.Now.Subtract(dtStartValid));
                    blnProcessTriggers = true;
                    if (this.ParentForm != null)
                    {
                        this.ParentForm.DialogResult = DialogResult.OK;
                        this.ParentForm.Close();
                        return;
                    }
                }
                // Reached in the multiple-record modes, or in SingleRecordAddEdit with no parent
                // form. A blank record is added unless editing only, the edit is committed and the
                // grid is re-sorted so the applied row moves to its sorted place.
                if (FormEditMode != FormEditModes.MultipleRecordEditOnly)
                {
                    this.bsGenEdit.AddNew();
                }
                this.bsGenEdit.EndEdit();
                ugdGenEdit.Rows.Band.SortedColumns.RefreshSort(false);
                IsCurrentRecordModified = false;
                UpdateEditWindowButtons();
            }
            blnPreventRevalidate = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Unlike Apply, this always adds a blank record after a successful apply, whatever the
        /// mode, and never saves or closes.
        /// </summary>
        private void ubtnApplyAndAdd_Click(object sender, EventArgs e)
        {
            if (ApplyFormToGrid())
            {
                this.bsGenEdit.AddNew();
                this.bsGenEdit.EndEdit();
                ugdGenEdit.Rows.Band.SortedColumns.RefreshSort(false);
                IsCurrentRecordModified = false;
                UpdateEditWindowButtons();
            }
        }
        #endregion
        #region ResizeHandlers
        /// <summary>
        /// Suspends layout for the control and for whichever edit panel is in use: LayoutControl
        /// when it is set, tblpGenEditPanel when it is not. DGenEdit_ResizeEnd resumes the same
        /// pair, so the two handlers must choose the panel the same way.
        /// </summary>
        private void DGenEdit_ResizeBegin(object sender, EventArgs e)
        {
            this.SuspendLayout();
            bool useLayoutControl = (LayoutControl == null ? false : true);
            if (!useLayoutControl)
                tblpGenEditPanel.SuspendLayout();
            else
                LayoutControl.SuspendLayout();
        }

        private void DGenEdit_Resize(object sender, EventArgs e)
        {
            //suspend scrollbar for more efficient resize performance
            //removing this might actually be more efficient, but I like the resizing motion.
            bool swPanel1 = scGenEdit.Panel1.AutoScroll;
            // The AutoScroll setting of each of the four panels is saved here and restored at the
            // end of this handler, so the resize cannot leave it changed.
            bool swPanel2 = scGenEdit.Panel2.AutoScroll;
            bool swpnlSpacer = pnlSpacer.AutoScroll;
            bool swEditPanel;
            bool useLayoutControl = (LayoutControl == null ? false : true);
            if (!useLayoutControl)
                swEditPanel = tblpGenEditPanel.AutoScroll;
            else
                swEditPanel = LayoutControl.AutoScroll;
            scGenEdit.Panel1.AutoScroll = false;
            scGenEdit.Panel2.AutoScroll = false;
            pnlSpacer.AutoScroll = false;
            if (!useLayoutControl)
                tblpGenEditPanel.AutoScroll = false;
            else
                LayoutControl.AutoScroll = false;
            // Sizes are adjusted only when there is a parent form that is not minimized.
            if (this.ParentForm != null && this.ParentForm.WindowState != FormWindowState.Minimized)
            {
                if (!useLayoutControl)
                {
                    //extend label line
                    Label theLabel = (Label)tblpGenEditPanel.Controls["lblEventSep"];
                    if (theLabel != null)
                        theLabel.Width = tblpGenEditPanel.Width;
                    tblpGenEditPanel.Update();
                }
                this.Update();
                // The splitter sits just below the edit panel and the button panel. Example: a
                // panel height of 300 and a button height of 40 put it at 364.
                if (FormEditMode == FormEditModes.MultipleRecordAddEdit || FormEditMode == FormEditModes.MultipleRecordEditOnly)
                {
                    //automatic resizing of grid area to min size
                    if (!useLayoutControl)
                        scGenEdit.SplitterDistance = tblpGenEditPanel.Height + pnlButtons.Height + 24;
                    else
                        scGenEdit.SplitterDistance = LayoutControl.Height + pnlButtons.Height + 24;
                }
            }
            // Shares the height below the splitter among the MultipleItemEditor controls in the
            // table panel. Only visible editors are counted, but every editor found is resized.
            if (!useLayoutControl)
            {
                //handling of expanded state resizing.
                int intExpandedCount = 0;
                Control theControl;
                foreach (Control tempControl in tblpGenEditPanel.Controls)
                {
                    theControl = (Control)tempControl;
                    if (theControl.GetType() == typeof(MultipleItemEditor))
                    {
                        MultipleItemEditor muei = theControl as MultipleItemEditor;
                        if (muei.Visible)
                            intExpandedCount++;
                    }
                }
                int intAvailable = 0;
                int intHeight = 0;
                if (intExpandedCount > 0)
                {
                    // Example: a height of 600 and a splitter at 364 leave 156. With 2 visible
                    // editors, each is set to its minimum height plus 78. When 10 or less is left,
                    // the extra stays 0 and editors drop to their minimum height.
                    intAvailable = (this.Height - scGenEdit.SplitterDistance - 80);
                    System.Diagnostics.Debug.WriteLine("intAvailable = " + intAvailable.ToString());
                    if (intAvailable > 10)
                    {
                        intHeight = intAvailable / intExpandedCount;
                    }
                    foreach (Control tempControl in tblpGenEditPanel.Controls)
                    {
                        theControl = (Control)tempControl;
                        if (theControl.GetType() == typeof(MultipleItemEditor))
                        {
                            MultipleItemEditor muei = theControl as MultipleItemEditor;
                            muei.Size = new System.Drawing.Size(muei.Size.Width, muei.MinimumSize.Height + intHeight);
                            muei.UltraGrid.DisplayLayout.Scrollbars = Scrollbars.Both;
                        }
                    }
                }
            }
            scGenEdit.Panel1.AutoScroll = swPanel1;
            scGenEdit.Panel2.AutoScroll = swPanel2;
            pnlSpacer.AutoScroll = swpnlSpacer;
            if (!useLayoutControl)
                tblpGenEditPanel.AutoScroll = swEditPanel;
            else
                LayoutControl.AutoScroll = swEditPanel;
        }

        private void DGenEdit_ResizeEnd(object sender, EventArgs e)
        {
            // Layout is resumed with performLayout true, so the work held back since ResizeBegin
            // is done once here.
            this.ResumeLayout(true);
            bool useLayoutControl = (LayoutControl == null ? false : true);
            if (!useLayoutControl)
            {
                tblpGenEditPanel.ResumeLayout(true);
                //extend label line
                Label theLabel = (Label)this.Controls["lblEventSep"];
                if (theLabel != null)
                    theLabel.Width = tblpGenEditPanel.Width;

                // The splitter is refit below the edit panel in every mode except
                // ReportParameterEntry.
                if (FormEditMode != FormEditModes.ReportParameterEntry)
                    scGenEdit.SplitterDistance = tblpGenEditPanel.Height + pnlButtons.Height + 24;
            }
            else
            {
                LayoutControl.ResumeLayout(true);

                if (FormEditMode != FormEditModes.ReportParameterEntry)
                    scGenEdit.SplitterDistance = LayoutControl.Height + pnlButtons.Height + 24;
            }
        }
        #endregion
        #region GridEventHandlers
        private void ugdGenEdit_Enter(object sender, EventArgs e)
        {
            iCareUtilities.ugd_Enter_Common(sender as UltraGrid);
        }

        private void ugdGenEdit_Leave(object sender, System.EventArgs e)
        {
            iCareUtilities.ugd_Leave_Common(sender as UltraGrid);
        }

        private void ugdGenEdit_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A row is shown only when its VALIDATED cell is exactly "Y". Empty or any other value
            // hides it.
            string sVAll = iCareUtilities.UGCToStr(e.Row, "VALIDATED");
            if (sVAll != "Y")
                e.Row.Hidden = true;
            else
                e.Row.Hidden = false;
        }

        private void ugdGenEdit_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            UltraGrid theGrid = (UltraGrid)sender;
            // Cell activation is cancelled and the whole row is selected instead, so the main grid
            // behaves as a row picker rather than a cell editor.
            e.Cancel = true;
            theGrid.Selected.Rows.Clear();
            e.Cell.Row.Selected = true;
            //set pivot item cannot be called outside the interface.  thanks security ;-)
            Infragistics.Win.ISelectionManager ultragridBase = theGrid;
            // Setting the clicked row as the pivot anchors later extended selection on that row.
            ultragridBase.SetPivotItem(e.Cell.Row, false);
        }

        private void ugdGenEdit_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Binding is resumed if something suspended it, so moving to another row updates the
            // bound edit fields. IsBoundRecordChanging stays true between the before and after row
            // activation events.
            if (this.bsGenEdit.IsBindingSuspended)
                this.bsGenEdit.ResumeBinding();
            IsBoundRecordChanging = true;
        }

        private void ugdGenEdit_AfterRowActivate(object sender, EventArgs e)
        {
            if (this.bsGenEdit.IsBindingSuspended)
                this.bsGenEdit.ResumeBinding();
            IsBoundRecordChanging = false;
        }

        private void ugdGenEdit_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A false result lets the row change. A null result cancels it. A true result first
            // applies the form to the grid; its result is not checked, and the row change goes
            // ahead.
            bool? bRead = UncommittedDataExists();
            if (bRead != false)
                if (bRead == null)
                     e.Cancel = true;
                else
            {
                ApplyFormToGrid();
            }
        }
        #endregion

        /// <summary>
        /// Resizes an expandable group box after it expands or collapses. When expanded, the height
        /// becomes 24 plus the height of the panel's first control, for example 224 for a 200-high
        /// control, which requires the panel to have a control. When collapsed, 24 is added to the
        /// box's current height.
        /// </summary>
        void DBUltraExpandableGroupBox_ExpandedStateChanged(object sender, EventArgs e)
        {
            //resize the superceding panel control height
            int intHeight = 24; // 18 + default button height
            DBUltraExpandableGroupBox temp = (DBUltraExpandableGroupBox)sender;
            if (temp.Expanded == true)
                intHeight += temp.Panel.Controls[0].Size.Height;
            else
                intHeight += temp.Height;
            temp.Height = intHeight;
            temp.Refresh();
        }
        #endregion
    }
}
namespace TelleRix
{
    /// <summary>
    /// Holds six string settings, named for a field definition call, its filter, a load-for-edit
    /// call, a form type, a save call and a delete call. It has no logic beyond storing them, and
    /// an unset value reads as an empty string.
    /// </summary>
    public class ExternalRPCText
    {
        public ExternalRPCText()
        {
        }
        private string m_strFormDef = ""; //FORM-DIC-QUERY
        private string m_strFormDefFilter = "";
        private string m_strEditData = ""; //LOAD-DATA-TO-EDIT
        private string m_strFormType = ""; //Auto-Select or Manual-Edit
        private string m_strSaveData = ""; //FORM-SAV
        private string m_strDeleteData = ""; //FORM-DEL

        public string FieldDefinitionCall
        {
            get { return m_strFormDef; }
            set { m_strFormDef = value; }
        }
        public string FieldDefinitionFilter
        {
            get { return m_strFormDefFilter; }
            set { m_strFormDefFilter = value; }
        }
        public string LoadDatatoEditCall
        {
            get { return m_strEditData; }
            set { m_strEditData = value; }
        }

        public string FormType
        {
            get { return m_strFormType; }
            set { m_strFormType = value; }
        }
        public string SaveDataCall
        {
            get { return m_strSaveData; }
            set { m_strSaveData = value; }
        }
        public string DeleteDataCall
        {
            get { return m_strDeleteData; }
            set { m_strDeleteData = value; }
        }
    }
}
