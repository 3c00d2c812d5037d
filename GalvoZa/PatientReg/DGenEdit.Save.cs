/*
 * Commits the edit panel's values into the bound grid row, tracks whether the shown record has
 * been edited, clears fields, and writes changed rows to RPMS through remote procedure calls.
 * ApplyFormToGrid validates the controls, pushes their values into the current row and stamps it
 * VALIDATED "Y". Save then sends only deleted rows and stamped rows that really changed, one
 * SaveRowToRPMS call per row. SaveRowToRPMS builds a "call^CODE=value" string, or hands the row to
 * saveMultiple and callRPMS when the field filter contains " or ". IsCurrentRecordModified, set by
 * MarkCurrentModified and cleared after apply and save, drives the Apply button's label and
 * enabled state.
 */
namespace GalvoZa.PatientReg
{
    #region Using statements

    using System;
    using System.Data;
    using System.Configuration;
    using System.Windows.Forms;
    using System.ComponentModel;

    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinDataSource;

    using System.Windows.Forms.VisualStyles;
    using TelleRix;
    using Infragistics.Shared;
    #endregion

    /// <summary>
    /// General Editing Control.
    /// </summary>
    public partial class DGenEdit : UserControl
    {
        #region Internal Data Members
         /// <summary>
        /// Apply any changes committed by the user to the active row of the DataGrid
        /// Used for Processing and for Clear All functionality.
        /// </summary>
        private bool ApplyFormToGrid()
        {
            // Triggers are switched off while validation runs and switched back on in both the
            // failure path and the success path. A return that skipped the reset would leave the
            // enter trigger off for the rest of the session.
            blnProcessTriggers = false; // Disable PanelForm_OnEnter Trigger used for sending Focus Back to PatientDocument

            // Validate
            bool bEditsOK = this.ValidateChildren();
            // A failed validation leaves the row untouched: nothing is written, VALIDATED is not
            // stamped and the modified flag stays set, so the user can correct the fields and
            // apply again.
            if (bEditsOK == false)
            {
                blnProcessTriggers = true;
                return false;
            }

            blnProcessTriggers = true; // Resunme PanelForm_OnEnter Trigger used for sending Focus Back to PatientDocument

            // EndEdit pushes bound control values into the current row before VALIDATED is set.
            // Mono's EndEdit does not, and its ValidateChildren leaves out a box that causes no
            // validation (Personal Detail's HRN): that box's value is written here.
            foreach (Binding b in bsGenEdit.CurrencyManager.Bindings)
                if (!b.Control.CausesValidation) b.WriteValue();
            // EndEdit commits the pending edit on the binding source, so the DataRowView values
            // are in the DataRow before it is stamped below.
            bsGenEdit.EndEdit();

            // -- Check Data that is in the Datasource --------------------------------------------------------
            LabelLookup ll;
            // In the multi-record modes, every binding of each LabelLookup placed directly in the
            // panel is written explicitly, so its looked-up value reaches the row. Lookups nested
            // inside other containers are not reached by this loop.
            if (this.FormEditMode == FormEditModes.MultipleRecordAddEdit ||
                this.FormEditMode == FormEditModes.MultipleRecordEditOnly)
            {
                foreach (Control c in tblpGenEditPanel.Controls)
                {
                    if (c.GetType() == typeof(LabelLookup))
                    {
                        // The exact-type test above makes this cast safe for the matched controls;
                        // subclasses of LabelLookup are not matched.
                        ll = (LabelLookup)c;
                        foreach (Binding b in ll.DataBindings)
                        {
                            b.WriteValue();
                        }
                    }
                }
            }
            // Current is cast straight to DataRowView, so this path needs a current position. The
            // "Y" stamp written next is what Save requires before it sends an added or modified
            // row.
            DataRowView drv = (DataRowView)this.bsGenEdit.Current;

            DataRow dr = drv.Row;
            dr["VALIDATED"] = "Y";
            // Re-sorting after the stamp keeps the grid order in line with the edited values, and
            // Refresh repaints before true is returned.
            this.ugdGenEdit.Rows.Band.SortedColumns.RefreshSort(false);
            // The flag is cleared before UpdateEditWindowButtons runs, so the button shows
            // disabled unless the mode or form type keeps it enabled.
            IsCurrentRecordModified = false;
            UpdateEditWindowButtons();
            this.ugdGenEdit.Refresh();
            return true;
        }

        /// <summary>
        /// Mark the current item as Edited.
        /// </summary>
        private void MarkCurrentModified()
        {
            // With no current row (Position -1), nothing is flagged and the buttons are left as
            // they are.
            if (this.bsGenEdit.Position > -1)
            {
                IsCurrentRecordModified = true;
                UpdateEditWindowButtons();
                return;
            }
        }

        /// <summary>
        /// Update buttons on the Edit window based on the state of the displayed record.
        /// </summary>
        private void UpdateEditWindowButtons()
        {
            // -- Do not erase controls etc with no item to display..
            if (this.bsGenEdit.Position < 0)
                return;

            // The label depends on whether the row is stamped VALIDATED and on the edit mode. For
            // example, an unstamped row in MultipleRecordAddEdit shows "Add" at width 65; after
            // ApplyFormToGrid stamps the same row, it shows "Apply Changes" at width 110.
            DataRowView drv = (DataRowView)this.bsGenEdit.Current;

            string strValidated = iCareUtilities.RowToValStr(drv.Row, "VALIDATED");
            string strModified = iCareUtilities.RowToValStr(drv.Row, "MODIFIED");
            // The MODIFIED value read from the row above is replaced here, so the enable decision
            // rests only on IsCurrentRecordModified.
            if (IsCurrentRecordModified == true)
                strModified = "Y";
            else
                strModified = string.Empty;

            if (strValidated == "Y")
            {
                if (this.FormEditMode == FormEditModes.MultipleRecordAddEdit ||
                    this.FormEditMode == FormEditModes.MultipleRecordEditOnly) 
                {
                    this.ubtnApply.Text = "Apply Changes";
                    this.ubtnApply.Width = 110;
                }
                else if (this.FormEditMode == FormEditModes.ReportParameterEntry)
                {
                    this.ubtnApply.Text = "OK";
                    this.ubtnApply.Width = 65;
                }
                else
                {
                    this.ubtnApply.Text = "Save";
                    this.ubtnApply.Width = 65;
                }
            }
            else
            {
                if (this.FormEditMode == FormEditModes.MultipleRecordAddEdit)
                {
                    this.ubtnApply.Text = "Add";
                    this.ubtnApply.Width = 65;
                }
                else if (this.FormEditMode == FormEditModes.ReportParameterEntry)
                {
                    this.ubtnApply.Text = "OK";
                    this.ubtnApply.Width = 65;
                }
                else
                {
                    this.ubtnApply.Text = "Save";
                    this.ubtnApply.Width = 65;
                }
            }

            // The button is enabled for any edited record. In report parameter entry, or for the
            // form type "Additional Registration Info", it is enabled even when nothing has been
            // edited.
            if (strModified == "Y" ||
                this.FormEditMode == FormEditModes.ReportParameterEntry ||
                this.ExternalRPCText.FormType == "Additional Registration Info") 
            {
                this.ubtnApply.Enabled = true;
            }
            else
            {
                this.ubtnApply.Enabled = false;
            }
        }   // End of UpdateEditWindowButtons

        /// <summary>
        /// Clear a set of fields
        /// </summary>
        private void ClearFields(string strClearFields)
        {
            // The list is semicolon-separated and empty entries are skipped, so "A;;B;" clears
            // only the controls found for A and B.
            string[] strFields = strClearFields.Split(';');

            Control ctrlClear;
            foreach (string strField in strFields)
            {
                if (strField.Length == 0)
                {
                    continue;
                }

                // Names that GetControl does not resolve to a control are ignored without notice.
                ctrlClear = GetControl(strField);
                if (ctrlClear != null)
                {
                    this.ClearControlValue(ctrlClear);
                }
            }
        }

        /// <summary>
        /// Clear the value of a control and bound-data-value..
        /// </summary>
        private void ClearControlValue(Control ctrlParam)
        {
            // The control's Tag must hold its field-definition DataRow; controls without one are
            // left unchanged.
            if (ctrlParam == null || ctrlParam.Tag == null)
                return;
            if (ctrlParam.Tag.GetType() != typeof(DataRow))
                return;

            // ACTION "L" marks a display-only label, which keeps its value.
            string strAction = iCareUtilities.RowToValStr((DataRow)ctrlParam.Tag, "ACTION");

            if (strAction == "L")
                return;   // Do not clear label controls..

            // The clearing method is chosen by the definition's CODE_TYPE, and each branch ends
            // with EndEdit so the cleared value is committed to the bound row. A CODE_TYPE not
            // listed here leaves the control unchanged.
            switch (iCareUtilities.RowToValStr((DataRow)ctrlParam.Tag, "CODE_TYPE"))
            {
                case "X":
                case "N":
                case "W":
                    // Only an exact TextBox or an exact Label has its text blanked; a subclass of
                    // either fails the exact-type test and keeps its text.
                    if (typeof(TextBox) == ctrlParam.GetType())
                    {
                        ((TextBox)ctrlParam).Text = string.Empty;
                    }
                    else if (typeof(Label) == ctrlParam.GetType())
                    {
                        ((Label)ctrlParam).Text = string.Empty;
                    }

                    this.bsGenEdit.EndEdit();
                    break;
                // For "C", the control is cast to ComboBox without a type check, so any definition
                // of this type must be backed by a ComboBox.
                case "C":
                    // Setting 'SelectedValue' to 0, since there should be an entry in the combo with 0
                    ((ComboBox)ctrlParam).SelectedValue = 0;
                    this.bsGenEdit.EndEdit();
                    break;
                case "D":
                    // For example, a date control named DOB sets column DOB of the current row to
                    // DBNull. The control's Name must therefore match a column of the bound table.
                    string strCol = ctrlParam.Name.ToString();
                    // Date fields are cleared in the data, in the current row of the binding source,
                    // using the control name as the column name.
                    ((DataRowView)this.bsGenEdit.Current).Row[strCol] = System.DBNull.Value;
                    this.bsGenEdit.EndEdit();
                    break;

                // For "T", a LabelLookup loses its key and a ComboBox is set to -1. This differs
                // from the "C" combos above, which are set to 0.
                case "T":
                    // UI present Value
                    if (typeof(LabelLookup) == ctrlParam.GetType())
                    {
                        ((LabelLookup)ctrlParam).KeyValue = null;
                    }
                    else if (typeof(ComboBox) == ctrlParam.GetType())
                    {
                        ((ComboBox)ctrlParam).SelectedValue = -1;
                    }

                    this.bsGenEdit.EndEdit();
                    break;

                case "M":
                    // Check - if the Member is a MultipleItemEditor..
                    if (typeof(MultipleItemEditor) == ctrlParam.GetType())
                    {
                        if (ctrlParam != null)
                        {
                            MultipleItemEditor mic = (MultipleItemEditor)ctrlParam;

                            if (mic != null)
                            {
                                // Rows are always deleted at index 0 and the count is read again
                                // after each deletion, so the loop ends when the grid is empty.
                                // Delete(false) removes each row without a confirmation prompt.
                                int lstCount = mic.UltraGrid.Rows.Count;
                                while (lstCount > 0)
                                {
                                    mic.UltraGrid.Rows[0].Delete(false);

                                    lstCount = mic.UltraGrid.Rows.Count;
                                }
                            }
                        }
                    }

                    this.bsGenEdit.EndEdit();
                    break;

            }

            return;
        }   // End of ClearControlValue

        /// <summary>
        /// Save record(s) to RPMS
        /// </summary>
        private bool Save(bool bConfPrompt)
        {
            try
            {
                // These flags mark a save in progress, and the finally block clears them on every
                // exit.
                blnSavingForm = true;
                blnPreventRevalidate = true;

                if (this.FormEditMode == FormEditModes.ReportParameterEntry)
                {
                    if (this.ParentForm != null)
                    {
                        // In report parameter entry, the host form is closed with OK, and
                        // execution then carries on to the change check below.
                        this.ParentForm.DialogResult = DialogResult.OK;
                        this.ParentForm.Close();
                    }
                }

                // A row counts when it is deleted, or when it is stamped VALIDATED "Y" and is
                // either added or modified with a real value change. Because && binds tighter than
                // ||, deleted rows count without the stamp. ChangedItemsExist is needed because a
                // row can be in Modified state with values equal to the originals, such as a
                // column set back to its first value.
                int iCheckSaveCount = 0;
                // GetChanges returns a copy of the pending rows, so this pass only counts them and
                // changes nothing.
                if (this.FormDataTable.GetChanges() != null)
                {
                    foreach (DataRow dr in this.FormDataTable.GetChanges().Rows)
                    {
                        if (iCareUtilities.RowToValStr(dr, "VALIDATED") == "Y" && 
                            ( dr.RowState == DataRowState.Added || 
                            (dr.RowState == DataRowState.Modified &&    ChangedItemsExist(dr)) ) || 
                            dr.RowState == DataRowState.Deleted
                            )
                        {
                            iCheckSaveCount++;
                        }
                    }
                }

                // This checks for multiedit - if there are changes..
                bool blnMICHasChanges = false;
                // Multiple item editors keep their pending changes in UpdateList, outside
                // FormDataTable, so a non-empty list alone is enough to go on with the save.
                foreach (DataRow drFormDef in this.FormDefTable.Rows)
                {
                    if (iCareUtilities.RowToValStr(drFormDef, "CODE_TYPE") == "M")
                    {
                        Control cDataField = GetControl(iCareUtilities.RowToValStr(drFormDef, "CODE"));
                        if (cDataField != null)
                        {
                            // The cast assumes every CODE_TYPE "M" definition resolves to a
                            // MultipleItemEditor.
                            MultipleItemEditor micTmp = (MultipleItemEditor)cDataField;
                            // .UpdateList is stored in the MIC "SubDef" table (ie: MULTI-9999)
                            // as a 'cache' of values changed during editing.
                            // Note: This datatable does not, however, contain changed values 
                            // entered in the singleview portion of the MIC
                            if (micTmp.UpdateList != null && micTmp.UpdateList.Rows.Count > 0)
                            {
                                blnMICHasChanges = true;
                            }
                        }
                    }
                }

                // A false return here means nothing needed sending; the return value alone does
                // not tell this case apart from a failed save.
                if (iCheckSaveCount == 0 && blnMICHasChanges == false)
                {
                    // No Changes Exist..
                    return false;
                }

                // Layout and binding are suspended so that the row writes made by SaveRowToRPMS do
                // not repaint or move the panel for each row.
                this.SuspendLayout();
                this.bsGenEdit.SuspendBinding();
                this.tblpGenEditPanel.SuspendLayout();
                this.ugdGenEdit.SuspendLayout();

                // ----------------------------
                //'    For each changed grid row, make the appropriate RPMS call
                bool blnSaveSuccess = true;

                // dmb is a field so the finally block can dispose of it. Update forces it to paint
                // before the blocking calls start.
                dmb = new DMsgBox("Saving records to RPMS.. ", "Save records to RPMS");
                dmb.Show();
                dmb.Update();

                // dtmNow anchors the elapsed-time figures written to the debug log around each
                // row's call.
                DateTime dtmNow = DateTime.Now;
                // The live changed rows are iterated, so keys written by SaveRowToRPMS land in the table;
                // AcceptChanges below is what clears the change state of the live table.
                foreach (DataRow dr in FormDataTable.Select(string.Empty, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted))
                {
                    // The skip test mirrors the count above. An unstamped added or modified row is
                    // held back, and so is a modified row whose values equal the originals;
                    // deleted rows are never skipped.
                    if (iCareUtilities.RowToValStr(dr, "VALIDATED") != "Y" &&
                        (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified) ||
                        dr.RowState == DataRowState.Modified && !ChangedItemsExist(dr))
                    {
                        continue;
                    }

                    iCareUtilities.UpdateDebugLogText("utbnApply_Click - SaveRowToRPMS - Start " + DateTime.Now.Subtract(dtmNow));
                    // A failed row does not stop the loop: later rows are still sent, and the
                    // overall result is settled at the end.
                    if (SaveRowToRPMS(dr, true) == true)
                    {
                        dmb.Update();
                    }
                    else
                    {
                        blnSaveSuccess = false;
                    }
                    iCareUtilities.UpdateDebugLogText("utbnApply_Click - SaveRowToRPMS - End " + DateTime.Now.Subtract(dtmNow));
                }
                // Changes are accepted only when every row succeeded. After any failure, all rows
                // keep their pending state, including rows whose calls succeeded, so they are all
                // sent again on the next save.
                if (blnSaveSuccess == true)
                {
                    // Saved successfully to RPMS..
                    this.FormDataTable.AcceptChanges();
                }
                return blnSaveSuccess;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dmb != null && dmb.Disposing == false)
                    dmb.Dispose();

                // On every exit, including an exception rethrown from the try block, the layouts
                // and binding are resumed and the modified and save flags are reset.
                this.ResumeLayout();
                this.bsGenEdit.ResumeBinding();
                this.tblpGenEditPanel.ResumeLayout();
                this.ugdGenEdit.ResumeLayout();
                IsCurrentRecordModified = false;
                blnSavingForm = false;
                blnPreventRevalidate = false;
            }
        }   // End of Save

        /// <summary>
        ///Save the specified row to RPMS using the .SaveDataCall, or the .DeleteDataCall for a deleted row
        /// </summary>
        /// <param name="dr" />
        /// <param name="bMore" />
        private bool SaveRowToRPMS(DataRow dr, bool bMore)
        {
            bool blnRetVal = false;
            string sql = string.Empty;
            string dataString = string.Empty;

            string tmpStr = string.Empty;

            string strItemVariableCode = string.Empty;
            string strItemType = string.Empty;
            string strSubItemGroupName = string.Empty;
            string strSubItemDisplayDataStatment = string.Empty;

            try
            {
                // -- Entire row deleted - use the DeleteDataCall as the Remote Procedure
                if (dr.RowState == DataRowState.Deleted)
                {
                    // A deleted row is sent as the DeleteDataCall template with its tokens filled
                    // from the row, and no field list is appended.
                    sql = sql + ReplaceTokenValues(dr, this.ExternalRPCText.DeleteDataCall);
                }
                else // -- Use the SaveDataCall as the Remote Procedure
                {
                    DataRow subDR;
                    // For a kept row, the SaveDataCall template with its tokens filled forms the
                    // head of the call; the field list follows after "^".
                    sql = sql + ReplaceTokenValues(dr, this.ExternalRPCText.SaveDataCall);
                    // When the field-definition filter contains " or ", saveMultiple sends the
                    // fields as several calls grouped by file, and its result is returned
                    // directly, skipping the sub-data pass below.
                    if (this.ExternalRPCText.FieldDefinitionFilter.Contains(" or "))
                    {
                        return saveMultiple(dr, sql);
                    }                    
                    foreach (DataRow drFormDef in FormDefTable.Rows)
                    {
                        subDR = drFormDef;
                        // A definition is sent only when it has an ACTION, is not marked NOSAVE
                        // "Y", is not a multiple item editor, and its ACTION is neither "D" nor
                        // "L".
                        if (iCareUtilities.RowToValStr(subDR, "ACTION") != string.Empty && iCareUtilities.RowToValStr(subDR, "NOSAVE") != "Y" && iCareUtilities.RowToValStr(subDR, "CODE_TYPE") != "M")
                        {
                            string sAction = iCareUtilities.RowToValStr(subDR, "ACTION");
                            if (sAction == "D" || sAction == "L")
                            {
                                continue;
                            }

                            strItemVariableCode = iCareUtilities.RowToValStr(subDR, "CODE");

                            // Date columns use the display formats: the full date-time format for
                            // codes containing "DATETIME", and the date-only format for all other
                            // date codes.
                            if (dr.Table.Columns[strItemVariableCode].DataType == typeof(DateTime))
                            {
                                if (strItemVariableCode.Contains("DATETIME") == true)
                                {
                                    dataString = iCareUtilities.RowToValDT(dr, strItemVariableCode).ToString(iCareUtilities.DateTimeDispFormat());
                                }
                                else
                                {
                                    dataString = iCareUtilities.RowToValDT(dr, strItemVariableCode).ToString(iCareUtilities.DateDispFormat());
                                }
                            }
                            else
                            {
                                dataString = iCareUtilities.RowToValStr(dr, strItemVariableCode);
                            }

                            // Pairs are joined by the U+001C file separator character, with none
                            // before the first pair. For example, fields A=1 and B=2 give "A=1",
                            // U+001C, "B=2", which is appended after "^".
                            tmpStr = tmpStr + (tmpStr == string.Empty ? string.Empty : '\u001C'.ToString());
                            tmpStr = tmpStr + strItemVariableCode + "=" + dataString;
                        }
                    }
                    sql = sql + "^" + tmpStr;
                }
                // Repeated replacement collapses any run of carriage returns to one; for example,
                // "\r\r\r" becomes "\r\r" and then "\r".
                while (sql.Contains("\r\r"))
                {
                    sql = sql.Replace("\r\r", "\r");
                }
                if (sql.Contains("\n"))
                {
                    sql.Replace("\n", '\n'.ToString());
                }
                    // The first row of the reply decides the outcome: RESULT "1" means success,
                    // and anything else shows a message and returns false before any sub-data is
                    // sent.
                    DataTable smResults = PatientRegDocumentManager.Current.RPMSDataTable(sql, "tmp_Result");

                // LastSaveResult is set before the result is checked, so it holds the reply even
                // when the call failed.
                LastSaveResult = smResults;
                if (smResults.Rows.Count > 0)
                {
                    DataRow drResults = smResults.Rows[0];
                    if (iCareUtilities.RowToValStr(drResults, "RESULT") != "1")
                    {
                        MessageBox.Show(this, "Unable to " + (dr.RowState == DataRowState.Deleted ? "delete" : "save") + " the record successfully to RPMS.", string.Empty, MessageBoxButtons.OK);
                        return false;
                    }

                    // Can set the flag for m_bAddDuringSession here..
                    blnRetVal = true;
                    m_bAddDuringSession = true;

                    // Update REC for future calls (for multiple records) and to get the record number for memos etc?
                    foreach (DataColumn dcol in smResults.Columns)
                    {
                        // Every reply column other than RESULT and MSG whose name matches a column
                        // of the row is copied into it, such as a record number. Later calls and
                        // token replacements then see the value.
                        if (dcol.Caption != "RESULT" && dcol.Caption != "MSG")
                        {
                            if (dr.Table.Columns.Contains(dcol.Caption))
                                dr[dcol.Caption] = smResults.Rows[0][dcol.Caption];
                        }
                    }
                }

                #region Save sub-data
                // This pass walks the form definitions again to find multiple item editors, and
                // sends each pending row of their UpdateList as a separate call.
                DataRow drLocalFormDef;
                foreach (DataRow drLocal in this.FormDefTable.Rows)
                {
                    drLocalFormDef = drLocal;
                    strItemVariableCode = iCareUtilities.RowToValStr(drLocalFormDef, "CODE");
                    strItemType = iCareUtilities.RowToValStr(drLocalFormDef, "CODE_TYPE");


                    #region Save MIC sub-data
                    if (strItemType == "M")
                    {
                        // Multiple Item Editor - save data from the multple item editor if present..
                        // Do this so that foreign keys etc are filled in etc.
                        strSubItemGroupName = iCareUtilities.RowToValStr(drLocalFormDef, "GROUP_NAME");
                        strSubItemDisplayDataStatment = iCareUtilities.RowToValStr(drLocalFormDef, "DISPLAY_COLUMN");

                        Control cDataField = GetControl(strItemVariableCode);
                        if (cDataField != null)
                        {
                            MultipleItemEditor mic = (MultipleItemEditor)cDataField;

                            DataTable dtMICSubData = mic.UpdateList;
                            if (dtMICSubData != null)
                            {
                                foreach (DataRow drSubMIC in dtMICSubData.Rows)
                                {
                                    sql = mic.ExternalRPCText.SaveDataCall;
                                    // The sub-row's call template has its tokens filled in turn
                                    // from the sub-row, the parent row, the parent's reply row
                                    // and, when returned, the OTHER_PARMS string. This lets values
                                    // produced by the parent save reach the child call.
                                    sql = ReplaceTokenValues(drSubMIC, sql);
                                    sql = ReplaceTokenValues(dr, sql);
                                    sql = ReplaceTokenValues(smResults.Rows[0], sql);
                                    if (smResults.Columns.Contains("OTHER_PARMS"))
                                        sql = ReplaceTokenValues(iCareUtilities.RowToValStr(smResults.Rows[0], "OTHER_PARMS"), sql);

                                    tmpStr = string.Empty;

                                    // Only sub-rows that are not deleted get a field list. It is
                                    // built from the SubDefDataTable entries that have an ACTION,
                                    // in the same CODE=value form joined by U+001C.
                                    if (drSubMIC.RowState != DataRowState.Deleted)
                                    {
                                        foreach (DataRow subSubDR in mic.SubDefDataTable.Rows)
                                        {
                                            if (iCareUtilities.RowToValStr(subSubDR, "ACTION").Length > 0)
                                            {
                                                strItemVariableCode = iCareUtilities.RowToValStr(subSubDR, "CODE");

                                                if (drSubMIC.Table.Columns[strItemVariableCode].DataType == typeof(DateTime))
                                                {
                                                    if (strItemVariableCode.Contains("DATETIME") == true)
                                                    {
                                                        dataString = iCareUtilities.RowToValDT(drSubMIC, strItemVariableCode).ToString(iCareUtilities.DateTimeDispFormat());
                                                    }
                                                    else
                                                    {
                                                        dataString = iCareUtilities.RowToValDT(drSubMIC, strItemVariableCode).ToString(iCareUtilities.DateDispFormat());
                                                    }
                                                }
                                                else
                                                {
                                                    dataString = iCareUtilities.RowToValStr(drSubMIC, strItemVariableCode);
                                                }
                                                tmpStr = tmpStr + (tmpStr == string.Empty ? string.Empty : '\u001C'.ToString());
                                                tmpStr = tmpStr + strItemVariableCode + "=" + dataString;
                                            }
                                        }

                                        sql = sql + "^" + tmpStr;
                                    }
                                    else
                                    {
                                        // A deleted sub-row uses the editor's DeleteDataCall,
                                        // filled from the sub-row, the parent row and OTHER_PARMS,
                                        // and carries no field list.
                                        sql = ReplaceTokenValues(drSubMIC, mic.ExternalRPCText.DeleteDataCall);
                                        sql = ReplaceTokenValues(dr, sql);
                                        if (smResults.Columns.Contains("OTHER_PARMS"))
                                            sql = ReplaceTokenValues(iCareUtilities.RowToValStr(smResults.Rows[0], "OTHER_PARMS"), sql);
                                    }
                                    if (sql.Contains("\n"))
                                    {
                                        sql.Replace("\n", '\n'.ToString());
                                    }
                                    // Each sub-row is sent on its own, so an editor with three
                                    // pending rows makes three calls after the parent call.
                                    DataTable smResults2 = PatientRegDocumentManager.Current.RPMSDataTable(sql, "tmp_Result");
                                    if (smResults2.Rows.Count > 0)
                                    {
                                        DataRow drResults = smResults2.Rows[0];
                                        // A failed sub-row call is only reported, with the reply's
                                        // ERROR column, and does not make the method return false.
                                        // A successful one sets the result to true.
                                        if (iCareUtilities.RowToValStr(drResults, "RESULT") != "1")
                                        {
                                            MessageBox.Show(this, "Unable to save the record successfully to RPMS.\nRPMS Error: " + iCareUtilities.RowToValStr(drResults, "ERROR"), string.Empty, MessageBoxButtons.OK);
                                        }
                                        else
                                        {
                                            // Can set the flag for m_bAddDuringSession here..
                                            blnRetVal = true;
                                        }
                                    }
                                }

                                // AcceptChanges on the editor runs after all its rows have been
                                // sent, whether or not each call succeeded.
                                mic.AcceptChanges();
                            }
                        }
                    }
                    #endregion
                }

                #endregion

                return blnRetVal;
            }
            catch (Exception ex)
            {
                // Any exception, such as a definition code that names a column missing from the
                // row, is shown with the call text built so far and turned into a false result.
                MessageBox.Show("Error SaveRowToRPMS: " + ex.Message + "\n" + sql);
                return false;
            }

        }   // End of SaveRowToRPMS

        /// <summary>
        /// Sends the row's fields as one call for each run of consecutive definitions that share a
        /// VFILE_NAME. The first run is appended to the incoming call, and each later run starts a
        /// new call naming its file and the patient DFN. For example, definitions in files F, F and
        /// G give the incoming call with the two F fields, then a separate call holding the G
        /// field. A failing call makes the result false, but later runs are still sent.
        /// </summary>
        private bool saveMultiple(DataRow dr, string sql)
        {
            string tmpStr = string.Empty;
            string strColData = string.Empty;

            string strItemVariableCode = string.Empty;
            string strItemType = string.Empty;
            string dataString = string.Empty;
            string lastfilename = string.Empty;
            bool blnResult = true;

            foreach (DataRow drFormDef in FormDefTable.Rows)
            {
                // A file change is detected against the previously tracked VFILE_NAME, so each
                // file's definitions must be listed together; a file that reappears later starts
                // another call.
                lastfilename = iCareUtilities.RowToValStr(drFormDef, "VFILE_NAME");
                
                // strColData is empty only before the first tracked definition, which stops an
                // empty call from being sent at the start.
                if (strColData.ToString() != lastfilename.ToString() && strColData.ToString() != "") 
                {
                    sql = sql + "^" + tmpStr;

                        if (sql.Contains("\n"))
                        {
                            sql.Replace("\n", '\n'.ToString());
                        }
                        if (callRPMS(dr, sql) == false)
                            blnResult = false;
                        tmpStr = "";
                        // The new call replaces the incoming SaveDataCall head, so the template's
                        // tokens apply only to the first file's call.
                        sql = "OBVIVIA UPDATE PATIENT^" + lastfilename + "^" + Patient.DFN.ToString();
                }

                if (iCareUtilities.RowToValStr(drFormDef, "ACTION") != string.Empty && iCareUtilities.RowToValStr(drFormDef, "NOSAVE") != "Y" && iCareUtilities.RowToValStr(drFormDef, "CODE_TYPE") != "M")
                {
                    string sAction = iCareUtilities.RowToValStr(drFormDef, "ACTION");
                    if (sAction == "D" || sAction == "L")
                    {
                        // Definitions skipped here for ACTION "D" or "L" also skip the update of
                        // strColData at the end of the loop. The tracked file stays the one from
                        // the last definition that reached the end.
                        continue;
                    }

                    strItemVariableCode = iCareUtilities.RowToValStr(drFormDef, "CODE");

                    if (dr.Table.Columns[strItemVariableCode].DataType == typeof(DateTime))
                    {
                        if (strItemVariableCode.Contains("DATETIME") == true)
                        {
                            dataString = iCareUtilities.RowToValDT(dr, strItemVariableCode).ToString(iCareUtilities.DateTimeDispFormat());
                        }
                        else
                        {
                            dataString = iCareUtilities.RowToValDT(dr, strItemVariableCode).ToString(iCareUtilities.DateDispFormat());
                        }
                    }
                    else
                    {
                        dataString = iCareUtilities.RowToValStr(dr, strItemVariableCode);
                    }

                    tmpStr = tmpStr + (tmpStr == string.Empty ? string.Empty : '\u001C'.ToString());
                    tmpStr = tmpStr + strItemVariableCode + "=" + dataString;
                }
                strColData = iCareUtilities.RowToValStr(drFormDef, "VFILE_NAME");
           }

            // The last run is sent after the loop, so a form whose fields all lie in one file
            // results in exactly one call. Each callRPMS call also saves the multiple item
            // editors' sub-data.
            sql = sql + "^" + tmpStr;
            
            if (sql.Contains("\n"))
            {
                sql.Replace("\n", '\n'.ToString());
            }
                if (callRPMS(dr, sql) == false)
                    blnResult = false;
            return blnResult;
        }
        /// <summary>
        /// Sends one call, copies reply columns into the row, then sends the multiple item editors'
        /// pending rows against this row. It returns false only when the main reply's RESULT is not
        /// "1"; an empty reply or failing sub-row calls still give true.
        /// </summary>
        private bool callRPMS(DataRow dr, string sql)
        {
            string tmpStr = string.Empty;
            string strColData = string.Empty;

            string strItemVariableCode = string.Empty;
            string strSubItemGroupName = string.Empty;
            string strSubItemDisplayDataStatment = string.Empty;
            string strItemType = string.Empty;
            string dataString = string.Empty;


            DataTable smResults = PatientRegDocumentManager.Current.RPMSDataTable(sql, "tmp_Results");

            LastSaveResult = smResults;
            if (smResults.Rows.Count > 0)
            {
                DataRow drResults = smResults.Rows[0];
                if (iCareUtilities.RowToValStr(drResults, "RESULT") != "1")
                {
                    // A failed main call returns before the sub-data pass, so no editor rows are
                    // sent for it.
                    MessageBox.Show(this, "Unable to " + (dr.RowState == DataRowState.Deleted ? "delete" : "save") + " the record successfully to RPMS.", string.Empty, MessageBoxButtons.OK);
                    return false;
                }

                // Can set the flag for m_bAddDuringSession here..
                m_bAddDuringSession = true;

                // Update REC for future calls (for multiple records) and to get the record number for memos etc?
                foreach (DataColumn dcol in smResults.Columns)
                {
                    // Matching reply columns other than RESULT and MSG are written back into the
                    // row, as in SaveRowToRPMS, so a value returned by one call can be seen by the
                    // next.
                    if (dcol.Caption != "RESULT" && dcol.Caption != "MSG")
                    {
                        if (dr.Table.Columns.Contains(dcol.Caption))
                            dr[dcol.Caption] = smResults.Rows[0][dcol.Caption];
                    }
                }
            }


            // Child calls here are filled only from the sub-row and the parent row; the reply row
            // and OTHER_PARMS are not used.
            foreach (DataRow drLocalFormDef in FormDefTable.Rows)
            {
                strItemVariableCode = iCareUtilities.RowToValStr(drLocalFormDef, "CODE");
                strItemType = iCareUtilities.RowToValStr(drLocalFormDef, "CODE_TYPE");

                #region Save MIC sub-data
                if (strItemType == "M")
                {
                    // Multiple Item Editor - save data from the multple item editor if present..
                    // Do this so that foreign keys etc are filled in etc.
                    strSubItemGroupName = iCareUtilities.RowToValStr(drLocalFormDef, "GROUP_NAME");
                    strSubItemDisplayDataStatment = iCareUtilities.RowToValStr(drLocalFormDef, "DISPLAY_COLUMN");

                    Control cDataField = GetControl(strItemVariableCode);
                    if (cDataField != null)
                    {
                        MultipleItemEditor mic = (MultipleItemEditor)cDataField;

                        DataTable dtMICSubData = mic.UpdateList;
                        if (dtMICSubData != null)
                        {
                            foreach (DataRow drSubMIC in dtMICSubData.Rows)
                            {
                                sql = mic.ExternalRPCText.SaveDataCall;
                                sql = ReplaceTokenValues(drSubMIC, sql);
                                sql = ReplaceTokenValues(dr, sql);

                                tmpStr = string.Empty;
                                if (drSubMIC.RowState != DataRowState.Deleted)
                                {
                                    foreach (DataRow subSubDR in mic.SubDefDataTable.Rows)
                                    {
                                        if (iCareUtilities.RowToValStr(subSubDR, "ACTION").Length > 0)
                                        {
                                            strItemVariableCode = iCareUtilities.RowToValStr(subSubDR, "CODE");

                                            // Unlike SaveRowToRPMS, the date format is chosen by
                                            // the code's name rather than the column type. A code
                                            // containing "DATETIME" gets the date-time format, one
                                            // containing "DATE" gets the date-only format, and any
                                            // other code is sent as text.
                                            if (strItemVariableCode.Contains("DATETIME") == true)
                                            {
                                                dataString = iCareUtilities.RowToValDT(drSubMIC, strItemVariableCode).ToString(iCareUtilities.DateTimeDispFormat());
                                            }
                                            else if (strItemVariableCode.Contains("DATE") == true)
                                            {
                                                dataString = iCareUtilities.RowToValDT(drSubMIC, strItemVariableCode).ToString(iCareUtilities.DateDispFormat());
                                            }
                                            else
                                            {
                                                dataString = iCareUtilities.RowToValStr(drSubMIC, strItemVariableCode);
                                            }
                                            tmpStr = tmpStr + (tmpStr == string.Empty ? string.Empty : '\u001C'.ToString());
                                            tmpStr = tmpStr + strItemVariableCode + "=" + dataString;
                                        }
                                    }

                                    sql = sql + "^" + tmpStr;
                                }
                                else
                                {
                                    sql = ReplaceTokenValues(drSubMIC, mic.ExternalRPCText.DeleteDataCall);
                                    sql = ReplaceTokenValues(dr, sql);
                                }


                                if (sql.Contains("\n"))
                                {
                                    sql.Replace("\n", '\n'.ToString());
                                }
                                DataTable smResults2 = PatientRegDocumentManager.Current.RPMSDataTable(sql, "tmp_Result2");
                                if (smResults2.Rows.Count > 0)
                                {
                                    DataRow drResults = smResults2.Rows[0];
                                    if (iCareUtilities.RowToValStr(drResults, "RESULT") != "1")
                                    {
                                        // Failures are reported with the reply's MSG column and do
                                        // not change the value returned.
                                        MessageBox.Show(this, "Unable to save the record successfully to RPMS.\nRPMS Error: " + iCareUtilities.RowToValStr(drResults, "MSG"), string.Empty, MessageBoxButtons.OK);
                                    }
                                }
                            }

                            mic.AcceptChanges();
                        }
                    }
                }
                #endregion
            }

 
             return true;
        }
        /// <summary>
        /// Determine if uncommitted changes are on the form
        /// </summary>
        private bool? UncommittedDataExists()
        {
            // Tri-state result: false means the caller may go on (nothing pending, changes
            // applied, or the user chose No); null means stop (the user cancelled, or the apply
            // failed validation).
            bool blnExistingEntry = false;

            // No prompt in the dialog..
            if (FormEditMode == FormEditModes.ReportParameterEntry || FormEditMode == FormEditModes.SingleRecordAddEdit)
            {
                return false;
            }

            // Only an edit flagged by MarkCurrentModified and not yet applied leads to the prompt.
            blnExistingEntry = IsCurrentRecordModified;
            if (blnExistingEntry == false)
            {
                return false;
            }

            DialogResult dr = MessageBox.Show("You have started to enter data in the data fields.\n\n" +
                "Do you want to commit these changes now?", "Commit changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            // Yes applies the form to the grid row through ApplyFormToGrid, and the result is null
            // if validation fails there.
            if (dr == DialogResult.Yes)
            {
                if (ApplyFormToGrid() == true)
                {
                    return false;
                }
                else
                {
                    // Not able to apply form to grid - continue ??..
                    return null;
                }
            }
            else if (dr == DialogResult.No)
            {
                // No leaves the edits in the controls, unapplied, and lets the caller go on;
                // Cancel falls through to null.
                return false;
            }

            return null;
        }

        /// <summary>
        /// Unsaved data is not tracked here; always reports none.
        /// </summary>
        private bool? UnSavedDataExists()
        {
            return false;
        }

        /// <summary>
        /// Determine if data has changed from original value in database
        /// </summary>
        private bool ChangedItemsExist(DataRow drCheck)
        {
            // A row with no Original version, such as a newly added one, reports no change, which
            // is why Save tests added rows by state.
            if (drCheck == null || drCheck.HasVersion(DataRowVersion.Original) == false)
                return false;

            bool blnRetVal = false;
            object oCheck1;
            object oCheck2;

            foreach (DataColumn dcol in drCheck.Table.Columns)
            {
                oCheck1 = drCheck[dcol, DataRowVersion.Original];
                oCheck2 = drCheck[dcol, DataRowVersion.Current];

                // Values whose text is empty are treated as DBNull on both sides, so a column
                // going between DBNull and "" does not count as a change. For example, Original
                // DBNull and Current "" both become DBNull and compare equal.
                if (oCheck1.ToString() == string.Empty)
                    oCheck1 = DBNull.Value;
                if (oCheck2.ToString() == string.Empty)
                    oCheck2 = DBNull.Value;

                // Equals compares the boxed values, and the first differing column ends the scan
                // with true.
                if (oCheck1.Equals(oCheck2) == false)
                {
                    blnRetVal = true;
                    break;
                }
            }
            return blnRetVal;
        }
        #endregion
    }
}
