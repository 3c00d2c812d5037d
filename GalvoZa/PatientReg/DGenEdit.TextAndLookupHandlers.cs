/*
 * Handles the editing events of a form built from a definition table, where each control's Tag
 * holds its definition DataRow with columns such as REQ_OPT, CODE_TYPE, LOWER, UPPER, DEC_PLACES,
 * CASE, VALIDATION and CLEAR_FIELDS. When the binding source moves to a record,
 * bsGenEdit_PositionChanged clears error marks, locks controls that may only be set on new
 * records, and loads each MultipleItemEditor's table, caching it in the matching grid cell's Tag.
 * The text box and label lookup validators apply the definition's local rules first. They then
 * build a caret-delimited criteria string for a server validation call whose REVALIDATE result can
 * re-check other named controls through ValidatingControl. After a value changes, the record is
 * marked modified, dependent fields are cleared and triggers run when blnProcessTriggers is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using TelleRix;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// This user control was designed to handle all of the fields that are included in a general edit field.
    /// </summary>
    public partial class DGenEdit : UserControl
    {
        #region Event Handlers
        /// <summary>
        /// A event when the bindingsource Goto this position
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void bsGenEdit_PositionChanged(System.Object sender, System.EventArgs e)
        {
            // Position is -1 when the binding source is empty. Current is only treated as a record
            // when it is a DataRowView, so for any other item nothing below is reset or loaded.
            if ((this.bsGenEdit.Position > -1) && this.bsGenEdit.Current.GetType() == typeof(DataRowView))
            {
                // A record that has just been reached starts unmodified, and the edit window
                // buttons are refreshed to match before any control state changes.
                this.IsCurrentRecordModified = false;
                this.UpdateEditWindowButtons();
                Control ctrl;
                // reset all of the control error values
                if (this.LayoutControl == null)
                {
                    // The Controls collection is copied into an ArrayList first, so the loop walks
                    // a snapshot. Error marks are cleared on the direct children of
                    // tblpGenEditPanel, or of LayoutControl when one was supplied.
                    foreach (object cntrl in new System.Collections.ArrayList(this.tblpGenEditPanel.Controls))
                    {
                        ctrl = (Control)cntrl;
                        this.errorProvider1.SetError(ctrl, null);
                    }
                }
                else
                {
                    // Same reset as above, applied to the direct children of the supplied
                    // LayoutControl instead of the table layout panel.
                    foreach (object cntrl in new System.Collections.ArrayList(this.LayoutControl.Controls))
                    {
                        ctrl = (Control)cntrl;
                        this.errorProvider1.SetError(ctrl, null);
                    }
                }
                //reset the "Editable" properties
                if (this.FormDefTable != null)
                {
                    // A definition row with ACTION "A" disables its control once the current row
                    // already exists in its table, that is, its RowState is neither Added nor
                    // Detached. Example: a row the user has just added has RowState Added, so its
                    // control keeps whatever Enabled value it had. This loop never sets Enabled
                    // back to true.
                    foreach (DataRow dr in FormDefTable.Rows)
                    {
                        if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(dr, "ACTION")))
                        {
                            if ((iCareUtilities.RowToValStr(dr, "ACTION") == "A") &&
                                ((((DataRowView)this.bsGenEdit.Current).Row.RowState != DataRowState.Added) &&
                                (((DataRowView)this.bsGenEdit.Current).Row.RowState != DataRowState.Detached)))
                            {
                                // GetControl may return null when no control carries this CODE,
                                // and such rows are skipped.
                                ctrl = this.GetControl(iCareUtilities.RowToValStr(dr, "CODE"));
                                if (ctrl != null) { ctrl.Enabled = false; }
                            }
                        }
                    }
                }
                TelleRix.MultipleItemEditor mie;
                DBUltraExpandableGroupBox expGrpBox;
                // This second pass handles definition rows with CODE_TYPE "M", whose controls are
                // MultipleItemEditor instances showing a child table for the current record.
                if (this.FormDefTable != null)
                foreach (DataRow row in this.FormDefTable.Rows)
                {
                    if (iCareUtilities.RowToValStr(row, "CODE_TYPE") == "M")
                    {
                        // Reference the MIE
                        mie = null;
                        // Without a LayoutControl the editor is found by name. With GROUP "C" it
                        // sits inside an expandable group box of the same name; otherwise it is a
                        // direct child of the panel.
                        if (this.LayoutControl == null)
                        {
                            if (iCareUtilities.RowToValStr(row, "GROUP") == "C") //Group box contained
                            {
                                if (this.tblpGenEditPanel.Controls[iCareUtilities.RowToValStr(row, "CODE")] != null)
                                {
                                    // The group box and the editor inside it share the CODE as
                                    // their control name, so the same key is used at both levels.
                                    expGrpBox = (DBUltraExpandableGroupBox)this.tblpGenEditPanel.Controls[iCareUtilities.RowToValStr(row, "CODE")];
                                    if (expGrpBox.Panel.Controls[iCareUtilities.RowToValStr(row, "CODE")] != null)
                                    {
                                        mie = (MultipleItemEditor)expGrpBox.Panel.Controls[iCareUtilities.RowToValStr(row, "CODE")];
                                    }
                                }
                            }
                            else //regular since no group box
                            {
                                if (this.tblpGenEditPanel.Controls[iCareUtilities.RowToValStr(row, "CODE")] != null)
                                {
                                    mie = (MultipleItemEditor)this.tblpGenEditPanel.Controls[iCareUtilities.RowToValStr(row, "CODE")];
                                }
                            }
                        }
                        else
                        {
                            // With a LayoutControl, GetControl resolves the name. A failed lookup
                            // or cast is shown in a message box and leaves mie null, so that
                            // editor is skipped for this record.
                            try
                            {
                                ctrl = this.GetControl(iCareUtilities.RowToValStr(row, "CODE"));
                                if(ctrl!=null)
                                    mie = (MultipleItemEditor)ctrl;
                            }
                            catch(Exception ex)
                              {MessageBox.Show(ex.Message);}
                        }

                        if (mie != null)
                        {
                            // The grid row is found by list index, the same index the binding
                            // source reports as Position, so gridRow is null when the grid has no
                            // row at that index.
                            UltraGridRow gridRow = ugdGenEdit.Rows.GetRowWithListIndex(bsGenEdit.Position);
                            // A table already cached in the cell's Tag is reused, so returning to
                            // a record rebinds the editor to that same table object without
                            // querying again.
                            if ((gridRow != null) && (gridRow.Band.Columns.Exists(((Control)mie).Name)) && ((gridRow.Cells[((Control)mie).Name]).Tag != null))
                            {
                                mie.DataSource = (System.Data.DataTable)gridRow.Cells[((Control)mie).Name].Tag;
                            }
                            else
                            {
                                // if defined, it will get the display_rpc and display_rpc_params and execute the rpc for the 
                                // current item in the form. This will keep the contents of the mie and the goto grid in sync.
                                DataTable dtMIE;
                                // A server query is made only when the editor has a
                                // LoadDatatoEditCall and a grid row exists. Otherwise an empty
                                // table shaped by SubDefDataTable is bound.
                                if (!string.IsNullOrEmpty(mie.ExternalRPCText.LoadDatatoEditCall) && gridRow != null)
                                {
                                    // The criteria are DISPLAY_RPC, a caret, then
                                    // DISPLAY_RPC_PARAM with semicolons turned into carets.
                                    // Example: DISPLAY_RPC "X" with params "A;B" gives "X^A^B".
                                    // Only the first SubDefDataTable row is read.
                                    string strCriteria = iCareUtilities.RowToValStr(mie.SubDefDataTable.Rows[0], "DISPLAY_RPC") + "^" +
                                        iCareUtilities.RowToValStr(mie.SubDefDataTable.Rows[0], "DISPLAY_RPC_PARAM").Replace(';', '^');

                                    // ReplaceTokenValues runs twice: first with the grid row's
                                    // DataRow supplying values, then on that result on its own.
                                    string strActualCriteria = this.ReplaceTokenValues(this.ReplaceTokenValues(((DataRowView)gridRow.ListObject).Row, strCriteria));

                                    // A criteria string ending in a caret is not sent. Example:
                                    // "X^A^" after substitution yields an empty table named
                                    // "Notes" instead of a query result.
                                    if (!strActualCriteria.EndsWith("^"))
                                        dtMIE = PatientRegDocumentManager.Current.RPMSDataTable(strActualCriteria, "Notes");
                                    else
                                    {
                                        dtMIE = this.CreateEmptyMIEDataTable(mie.SubDefDataTable);
                                        // The table is named "Notes" in both empty branches, the
                                        // same name given to the query result.
                                        dtMIE.TableName = "Notes";
                                    }
                                }
                                else
                                {
                                    dtMIE = this.CreateEmptyMIEDataTable(mie.SubDefDataTable);
                                    dtMIE.TableName = "Notes";
                                }
                                // The data source is bound before the lookup conversion, so the
                                // editor's grid has the columns that ConvertLookupColumns and the
                                // APCDFAC check below act on.
                                mie.DataSource = dtMIE;
                                // The brains behind the Lookup columns   
                                iCareUtilities.ConvertLookupColumns(mie.UltraGrid, mie.SubDefDataTable);

                                //Hide the facility column
                                if (mie.UltraGrid.Rows.Band.Columns.Exists("APCDFAC"))
                                {
                                    // The APCDFAC column is hidden whenever the editor's band
                                    // contains it, whichever branch produced the table.
                                    mie.UltraGrid.Rows.Band.Columns["APCDFAC"].Hidden = true;
                                }

                                // if datasource is set, store it in the grid row
                                if (dtMIE != null)
                                {
                                    // AcceptChanges marks every loaded row Unchanged, so later row
                                    // states reflect only what is edited in the editor.
                                    dtMIE.AcceptChanges();
                                    if ((gridRow != null))
                                    {
                                        // The table is cached only when the grid row has a cell
                                        // named after the editor, which is the same cell the reuse
                                        // check above reads on the next visit.
                                        int ixValue = gridRow.Cells.IndexOf(((Control)mie).Name);
                                        if (ixValue != -1)
                                        {
                                            (gridRow.Cells[((Control)mie).Name]).Tag = dtMIE;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Typing a caret is blocked because the validators use it as the criteria delimiter;
        /// pasted text with a caret is still caught in ValidatingTextBox. In single-line boxes
        /// Enter is swallowed as well.
        /// </summary>
        private void OnTextBox_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '^') e.Handled = true;
            TextBox txBx = (TextBox)sender;
            if (!txBx.Multiline)
            {
                if (e.KeyChar == '\r') e.Handled = true;
            }
        }

        /// <summary>
        /// Focus-leave validation passes blnValidate true, which allows a REVALIDATE result from
        /// the server to re-check other controls.
        /// </summary>
        public void OnTextBox_Validating(object sender, CancelEventArgs e)
        {
            ValidatingTextBox(sender, e, true);
        }
        /// <summary>
        /// This sub is called when leaving a textbox.  It checks the validations and runs checks.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ValidatingTextBox(object sender, CancelEventArgs e, Boolean blnValidate)
        {
            // The Tag must hold the definition DataRow. A disabled box skips every check and has
            // any existing error mark removed.
            TextBox txtBox = (TextBox)sender;
            try
            {
                if (!txtBox.Enabled)
                {
                    this.errorProvider1.SetError(txtBox, null);
                    return;
                }
                DataRow drDef = (DataRow)txtBox.Tag;

                // Each local check below that fails sets its message, sets e.Cancel and returns,
                // so focus stays in the box and only one message shows at a time.
                if ((iCareUtilities.RowToValStr(drDef, "REQ_OPT") == "R") && (String.IsNullOrEmpty(txtBox.Text)))
                {
                    this.errorProvider1.SetError(txtBox, "A value is required in this field");
                    e.Cancel = true;
                    return;
                }
                else
                    this.errorProvider1.SetError(txtBox, null);

                // Don't allow the ^ character as an entry in a general edit field
                if (txtBox.Text.Contains("^"))
                {
                    this.errorProvider1.SetError(txtBox, "The '^' character is not allowed in this field.");
                    e.Cancel = true;
                    return;
                }
                else
                    this.errorProvider1.SetError(txtBox, null);

                // Check for numberic criteria if this is a numeric field
                string strDecPlace;
                string[] strDecPlaces;
                int decPlaces;
                String[] partsArray;
                // Only CODE_TYPE "N" takes the numeric branch; every other type is checked as a
                // string.
                if (iCareUtilities.RowToValStr(drDef, "CODE_TYPE") == "N")
                {
                    // Empty text passes the numeric test; whether a value is needed at all is
                    // decided only by REQ_OPT above.
                    if (!iCareUtilities.IsNumeric(txtBox.Text) && !String.IsNullOrEmpty(txtBox.Text))
                    {
                        this.errorProvider1.SetError(txtBox, "This field is expecting a numeric answer.");
                        e.Cancel = true;
                        return;
                    }
                    else
                        this.errorProvider1.SetError(txtBox, null);

                    // LOWER and UPPER act as numeric bounds here, each checked only when set.
                    // Example: LOWER 0, UPPER 120 and text "130" passes this lower check and fails
                    // the upper one below, with the message quoting both bounds.
                    if (!String.IsNullOrEmpty(txtBox.Text) && (iCareUtilities.RowToValStr(drDef, "LOWER") != String.Empty) && (Double.Parse(txtBox.Text) < Double.Parse(iCareUtilities.RowToValStr(drDef, "LOWER"))))
                    {
                        this.errorProvider1.SetError(txtBox, "This field is expecting a numeric answer between " + iCareUtilities.RowToValStr(drDef, "LOWER") + " and " + iCareUtilities.RowToValStr(drDef, "UPPER") + ".");
                        e.Cancel = true;
                        return;
                    }
                    else
                        this.errorProvider1.SetError(txtBox, null);

                    if (!String.IsNullOrEmpty(txtBox.Text) && (iCareUtilities.RowToValStr(drDef, "UPPER") != String.Empty) && (Double.Parse(txtBox.Text) > Double.Parse(iCareUtilities.RowToValStr(drDef, "UPPER"))))
                    {
                        this.errorProvider1.SetError(txtBox, "This field is expecting a numeric answer between " + iCareUtilities.RowToValStr(drDef, "LOWER") + " and " + iCareUtilities.RowToValStr(drDef, "UPPER") + ".");
                        e.Cancel = true;
                        return;
                    }
                    else
                        this.errorProvider1.SetError(txtBox, null);

                    // check number of decimal places
                    if (!(String.IsNullOrEmpty(txtBox.Text) || iCareUtilities.RowToValStr(drDef, "DEC_PLACES") == String.Empty))
                    {
                        // DEC_PLACES either holds "=" followed by an exact count, or a plain
                        // number giving a maximum. Example: "=2" accepts "3.14" but rejects "3.1"
                        // and "3"; "2" accepts "3", "3.1" and "3.14" but rejects "3.141".
                        strDecPlace = iCareUtilities.RowToValStr(drDef, "DEC_PLACES");
                        if (strDecPlace.Contains("="))
                        {
                            strDecPlaces = strDecPlace.Split('=');
                            // Only the text after the first "=" is read. A count that does not
                            // parse skips the decimal check entirely.
                            if (int.TryParse(strDecPlaces[1], out decPlaces))
                            {
                                if (txtBox.Text.Contains("."))
                                {
                                    // Two parts means exactly one decimal point; any other count
                                    // is reported as too many points.
                                    partsArray = txtBox.Text.Split('.');
                                    if (partsArray.Length == 2)
                                    {
                                        this.errorProvider1.SetError(txtBox, null);
                                        e.Cancel = false;

                                        if (!(partsArray[1].Length == decPlaces))
                                        {
                                            this.errorProvider1.SetError(txtBox, "This field is expecting a value that has exactly " + decPlaces.ToString() + " decimal places.");
                                            e.Cancel = true;
                                            return;
                                        }
                                        else
                                            this.errorProvider1.SetError(txtBox, null);
                                    }
                                    else
                                    {
                                        this.errorProvider1.SetError(txtBox, "Too many decmial points in the value.");
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                                else
                                {
                                    // With no point in the text, only an exact count of zero
                                    // passes.
                                    if (!(decPlaces == 0))
                                    {
                                        this.errorProvider1.SetError(txtBox, "This field is expecting a value that has exactly " + decPlaces.ToString() + " decimal places.");
                                        e.Cancel = true;
                                        return;
                                    }
                                    else
                                        this.errorProvider1.SetError(txtBox, null);
                                }
                            }
                        }
                        else
                        {
                            // A plain number is a maximum count of digits after the point, and
                            // text without a point always passes it.
                            if (int.TryParse(strDecPlace, out decPlaces))
                            {
                                if (txtBox.Text.Contains("."))
                                {
                                    partsArray = txtBox.Text.Split('.');
                                    if (partsArray.Length == 2)
                                    {
                                        this.errorProvider1.SetError(txtBox, null);
                                        e.Cancel = false;

                                        if (!(partsArray[1].Length > decPlaces))
                                            this.errorProvider1.SetError(txtBox, null);
                                        else
                                        {
                                            this.errorProvider1.SetError(txtBox, "This field is expecting a value that has no more than" + decPlaces.ToString() + " decimal places.");
                                            e.Cancel = true;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        this.errorProvider1.SetError(txtBox, "Too many decmial points in the value.");
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                                else
                                    this.errorProvider1.SetError(txtBox, null);
                            }
                        }
                    }
                    else
                        this.errorProvider1.SetError(txtBox, null);
                }
                else //String field
                {
                    //Check the lower limit of the length
                    if ((!String.IsNullOrEmpty(iCareUtilities.RowToValStr(drDef, "LOWER"))) && ((txtBox.TextLength < iCareUtilities.RowToValInt(drDef, "LOWER")) && (!String.IsNullOrEmpty(((TextBox)sender).Text))))
                    {
                        // For string fields LOWER is a minimum length in characters, checked only
                        // when both LOWER and the text are non-empty. Example: LOWER "3" rejects
                        // "AB" but accepts an empty box.
                        this.errorProvider1.SetError(txtBox, "Answer must be at least " + iCareUtilities.RowToValStr(drDef, "LOWER") + " characters in length.");
                        e.Cancel = true;
                        return;
                    }
                    else
                        this.errorProvider1.SetError(txtBox, null);
                    
                    // CASE "M" keeps the text as typed. "U", and an empty or missing CASE,
                    // upper-case it; "L" lower-cases it; any other code leaves it alone. EndEdit
                    // is called on the binding source after each rewrite.
                    string textCasing = iCareUtilities.RowToValStr(drDef, "CASE");
                    switch (textCasing)
                    {
                        case "M":
                            break;
                        case "U":
                        case "":
                            txtBox.Text = txtBox.Text.ToUpper();
                            this.bsGenEdit.EndEdit();
                            break;
                        case "L":
                            txtBox.Text = txtBox.Text.ToLower();
                            this.bsGenEdit.EndEdit();
                            break;
                        default:
                            break;
                    }
                }

                // Run the validation
                if (!(this.blnInitializeForm || this.blnSavingForm))
                {
                    // The server validation is skipped while the form is initializing or saving,
                    // and runs only when the definition has a VALIDATION list.
                    if (!String.IsNullOrEmpty(iCareUtilities.RowToValStr(drDef, "VALIDATION")))
                    {
                        // Criteria start as VALID_RPC^VFILE_NAME^ followed by one NAME=value pair
                        // per VALIDATION entry, the pairs joined by \x1C. Example: VALIDATION
                        // "AGE;SEX*" with controls holding 40 and nothing gives "RPC^FILE^AGE=40",
                        // then \x1C, then "SEX=".
                        string strCriteria = iCareUtilities.RowToValStr(drDef, "VALID_RPC") + "^";
                        strCriteria = strCriteria + iCareUtilities.RowToValStr(drDef, "VFILE_NAME") + "^";
                        string[] fields = iCareUtilities.RowToValStr(drDef, "VALIDATION").Split(';');
                        int countpass = 0;
                        string errorMessage = "";
                        foreach (string strField in fields)
                        {
                            // A * marks an entry whose control may be empty, and a + marks one
                            // whose value comes from GetMIEValueforValidation rather than
                            // GetControlValue. Both marks are stripped before the control is
                            // looked up by name.
                            string strFieldValue = strField.Replace("*", "");
                            Boolean blnFieldOptional = strField.Contains("*");
                            strFieldValue = strFieldValue.Replace("+", "");
                            Boolean blnFieldGotDataFromMIE = strField.Contains("+");
                            if (countpass > 0) strCriteria = strCriteria + '\x1C';
                            Control ctlValidationField = this.GetControl(strFieldValue);
                            if (ctlValidationField != null)
                            {
                                string strCtlValue = String.Empty;
                                if (blnFieldGotDataFromMIE)//MIE data in csv format
                                    strCtlValue = GetMIEValueforValidation(ctlValidationField);
                                else
                                    strCtlValue = GetControlValue(ctlValidationField);
                                // Missing required values are collected into one comma-separated
                                // message built from each control's DISPLAY_COLUMN, instead of
                                // stopping at the first empty field.
                                if (String.IsNullOrEmpty(strCtlValue) && !blnFieldOptional)
                                {
                                    if (errorMessage == String.Empty)
                                        errorMessage = "Please enter values for the following fields: " + iCareUtilities.RowToValStr((DataRow)ctlValidationField.Tag, "DISPLAY_COLUMN");
                                    else
                                        errorMessage = errorMessage + "," + iCareUtilities.RowToValStr((DataRow)ctlValidationField.Tag, "DISPLAY_COLUMN");
                                }
                                // The pair is appended even when the value is empty, so every
                                // entry with a control reaches the criteria string.
                                strCriteria = strCriteria + strFieldValue + "=" + strCtlValue;
                                countpass++;
                            }
                            else //not a field, but a string to be evaluated
                            {
                                // An entry with no matching control is treated as a token
                                // expression: braces are removed to form the name and
                                // ReplaceTokenValues supplies the value. Example: "{X}"
                                // contributes "X=" followed by the substituted value.
                                string strCtlValue = ReplaceTokenValues(strFieldValue);
                                strCriteria = strCriteria + strFieldValue.Replace("{", "").Replace("}", "") + "=" + strCtlValue;
                                countpass++;
                            }

                        }
                        if (errorMessage != String.Empty)
                        {
                            this.errorProvider1.SetError(txtBox, errorMessage);
                            e.Cancel = true;
                            return;
                        }
                        else
                            this.errorProvider1.SetError(txtBox, null);

                        // The server is called only when VALID_INPUT is set; otherwise the
                        // required-value collection above is the whole of this validation.
                        if (!String.IsNullOrEmpty(iCareUtilities.RowToValStr(drDef, "VALID_INPUT")))
                        {
                            DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable(strCriteria, "dtValidate");
                            // A null table or anything other than exactly one result row is
                            // reported as a problem validating the field.
                            if (dt == null || dt.Rows.Count != 1)
                            {
                                this.errorProvider1.SetError(txtBox, "There was a problem validating the value in this field");
                                return;
                            }
                            else
                                this.errorProvider1.SetError(txtBox, null);

                            DataRow drResult = dt.Rows[0];

                            //If the field has a revalidate specification
                            //Reset any fields that failed validation
                            if (blnValidate)
                            {
                                // REVALIDATE lists control names, separated by semicolons, to
                                // re-check after this one. It is followed only on a direct
                                // focus-leave call while blnPreventRevalidate is clear. The nested
                                // calls pass false, so nested text box and label lookup checks do
                                // not revalidate again.
                                if (!blnPreventRevalidate)
                                {
                                    string strRevalidateFields = iCareUtilities.RowToValStr(drResult, "REVALIDATE");
                                    if (strRevalidateFields != "") { ValidatingControl(strRevalidateFields, false); }
                                }
                            }

                            // RESULT "1" is a pass. On failure, an empty HANDLER blocks focus with
                            // MSG, else the tooltip, else a generic text as the message. HANDLER
                            // "O" only sets WarningText and lets focus move; any other HANDLER
                            // leaves the box with no error mark.
                            string strResult = iCareUtilities.RowToValStr(drResult, "RESULT");
                            if (strResult == "1")
                                this.errorProvider1.SetError(txtBox, null);
                            else
                            {
                                if (iCareUtilities.RowToValStr(drResult, "HANDLER") == "")
                                {
                                    if (iCareUtilities.RowToValStr(drResult, "MSG") != "")
                                    {
                                        this.errorProvider1.SetError(txtBox, iCareUtilities.RowToValStr(drResult, "MSG"));
                                    }
                                    else
                                    {
                                        this.errorProvider1.SetError(txtBox, (this.ttGenEdit.GetToolTip(txtBox) == string.Empty ? "RPMS validation failed." : this.ttGenEdit.GetToolTip(txtBox)));
                                    }
                                    e.Cancel = true;
                                    return;
                                }
                                else if (iCareUtilities.RowToValStr(drResult, "HANDLER") == "O")
                                {
                                    this.WarningText = iCareUtilities.RowToValStr(drResult, "MSG");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as Double.Parse rejecting a LOWER or UPPER that is not
                // numeric, is rethrown to the caller of the validator.
                throw;
            }
        }

        /// <summary>
        /// Each change flags the box as Modified, which OnTextBox_Validated reads to decide whether
        /// to clear dependent fields and run triggers; the record is also marked modified at once.
        /// </summary>
        private void OnTextBox_TextChanged(object sender, System.EventArgs e)
        {
            ((TextBox)(sender)).Modified = true;
            this.MarkCurrentModified();
        }

        /// <summary>
        /// This sub is called after a textbox was validated.  It clears dependent fields and runs the triggers.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnTextBox_Validated(System.Object sender, System.EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            // Work happens only when the text changed since the last validation. The flag is reset
            // first, so leaving the box again without editing does nothing.
            if (txtBox.Modified)
            {
                txtBox.Modified = false;
                this.MarkCurrentModified();

                if ((txtBox.Tag != null) && (txtBox.Tag.GetType() == typeof(DataRow)))
                {
                    // CLEAR_FIELDS names other controls to empty whenever this value changes,
                    // keeping dependent answers from outliving the value they depended on.
                    this.ClearFields(iCareUtilities.RowToValStr((DataRow)txtBox.Tag, "CLEAR_FIELDS"));
                }
                // Triggers run only when blnProcessTriggers is set and GetTriggerTable finds a
                // trigger table for this definition row; otherwise the handler returns after
                // clearing fields.
                if (blnProcessTriggers)
                {
                    //Locate the DataRow on the definition
                    DataRow dr = null;
                    if (txtBox.Tag.GetType() == typeof(DataRow))
                        dr = (DataRow)txtBox.Tag;
                    if (dr == null)
                        return;
                    //Locate the trigger table
                    DataTable dtTrgrs = this.GetTriggerTable(dr);
                    if (dtTrgrs == null)
                        return;

                    //Process the triggers
                    this.ProcessTriggers(dtTrgrs);
                }

            }
        }

        /// <summary>
        /// Same entry path as the text box handler: blnValidate true lets a REVALIDATE result
        /// re-check other controls.
        /// </summary>
        private void OnLabelLookup_Validating(object sender, CancelEventArgs e)
        {
            ValidatingLabelLookup(sender, e, true);
        }
        /// <summary>
        /// This sub is called when leaving a label lookup.  It checks the validations and runs checks.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidatingLabelLookup(object sender, CancelEventArgs e, Boolean blnValidate)
        {
            try
            {
                // A LabelLookup is judged by its KeyValue rather than any displayed text, so a
                // null or empty key fails a required field.
                LabelLookup ctlLabelLookup = (LabelLookup)sender;
                if (!ctlLabelLookup.Enabled)
                {
                    this.errorProvider1.SetError(ctlLabelLookup, null);
                    return;
                }
                DataRow drDef = (DataRow)ctlLabelLookup.Tag;

                if ((iCareUtilities.RowToValStr(drDef, "REQ_OPT") == "R") && ((ctlLabelLookup.KeyValue == null) || (string.IsNullOrEmpty(ctlLabelLookup.KeyValue))))
                {
                    this.errorProvider1.SetError(ctlLabelLookup, "A value is required in this field");
                    e.Cancel = true;
                    return;
                }
                else
                    this.errorProvider1.SetError(ctlLabelLookup, null);

                // Run the validation
                if (!(this.blnInitializeForm || this.blnSavingForm))
                {
                    // The server validation mirrors ValidatingTextBox, with the same VALIDATION
                    // parsing, criteria layout, \x1C joining and result handling, apart from the
                    // differences noted below.
                    if (!String.IsNullOrEmpty(iCareUtilities.RowToValStr(drDef, "VALIDATION")))
                    {

                        string strCriteria = iCareUtilities.RowToValStr(drDef, "VALID_RPC") + "^";
                        strCriteria = strCriteria + iCareUtilities.RowToValStr(drDef, "VFILE_NAME") + "^";
                        string[] fields = iCareUtilities.RowToValStr(drDef, "VALIDATION").Split(';');
                        int countpass = 0;
                        string errorMessage = "";
                        foreach (string strField in fields)
                        {
                            string strFieldValue = strField.Replace("*", "");
                            Boolean blnFieldOptional = strField.Contains("*");
                            strFieldValue = strFieldValue.Replace("+", "");
                            Boolean blnFieldGotDataFromMIE = strField.Contains("+");
                            if (countpass > 0) strCriteria = strCriteria + '\x1C';
                            Control ctlValidationField = this.GetControl(strFieldValue.Replace("*", ""));
                            if (ctlValidationField != null)
                            {
                                string strCtlValue = String.Empty;

                                if (blnFieldGotDataFromMIE)//MIE data in csv format
                                    strCtlValue = GetMIEValueforValidation(ctlValidationField);
                                else
                                    strCtlValue = GetControlValue(ctlValidationField);
                                if (String.IsNullOrEmpty(strCtlValue) && !blnFieldOptional)
                                {
                                    if (errorMessage == String.Empty)
                                        errorMessage = "Please enter values for the following fields: " + iCareUtilities.RowToValStr((DataRow)ctlValidationField.Tag, "DISPLAY_COLUMN");
                                    else
                                        errorMessage = errorMessage + "," + iCareUtilities.RowToValStr((DataRow)ctlValidationField.Tag, "DISPLAY_COLUMN");
                                }
                                strCriteria = strCriteria + strFieldValue + "=" + strCtlValue;
                                countpass++;
                            }
                            else //not a field, but a string to be evaluated
                            {
                                string strCtlValue = ReplaceTokenValues(strFieldValue);
                                strCriteria = strCriteria + strFieldValue.Replace("{", "").Replace("}", "") + "=" + strCtlValue;
                                countpass++;
                            }
                        }
                        if (errorMessage != String.Empty)
                        {
                            this.errorProvider1.SetError(ctlLabelLookup, errorMessage);
                            e.Cancel = true;
                            return;
                        }
                        else
                            this.errorProvider1.SetError(ctlLabelLookup, null);

                        if (!String.IsNullOrEmpty(iCareUtilities.RowToValStr(drDef, "VALID_INPUT")))
                        {
                            // Any * still in the criteria, including one inside a substituted
                            // value, is removed before the call, which goes through
                            // this.DocManager.
                            strCriteria = strCriteria.Replace("*", "");
                            DataTable dt = this.DocManager.RPMSDataTable(strCriteria, "dtValidate");
                            // Unlike the text box version, a result count other than one also sets
                            // e.Cancel here, so focus stays on the lookup.
                            if (!(dt.Rows.Count == 1))
                            {
                                this.errorProvider1.SetError(ctlLabelLookup, "There was a problem validating the value in this field");
                                e.Cancel = true;
                                return;
                            }
                            else
                                this.errorProvider1.SetError(ctlLabelLookup, null);

                            DataRow drResult = dt.Rows[0];

                            //If the field has a revalidate specification
                            //Reset any fields that failed validation
                            if (blnValidate)
                            {
                                if (!blnPreventRevalidate)
                                {
                                    string strRevalidateFields = iCareUtilities.RowToValStr(drResult, "REVALIDATE");
                                    if (strRevalidateFields != "") { ValidatingControl(strRevalidateFields, false); }
                                }
                            }

                            string strResult = iCareUtilities.RowToValStr(drResult, "RESULT");
                            if (strResult == "1")
                                this.errorProvider1.SetError(ctlLabelLookup, null);
                            else
                            {
                                if (iCareUtilities.RowToValStr(drResult, "HANDLER") == "")
                                {
                                    if (iCareUtilities.RowToValStr(drResult, "MSG") != "")
                                    {
                                        this.errorProvider1.SetError(ctlLabelLookup, iCareUtilities.RowToValStr(drResult, "MSG"));
                                    } 
                                    else
                                    {
                                        this.errorProvider1.SetError(ctlLabelLookup, ((this.ttGenEdit.GetToolTip(ctlLabelLookup) == string.Empty) ? "RPMS validation failed." : this.ttGenEdit.GetToolTip(ctlLabelLookup)));
                                    }
                                    e.Cancel = true;
                                    return;
                                }
                                else if (iCareUtilities.RowToValStr(drResult, "HANDLER") == "O")
                                {
                                    this.WarningText = iCareUtilities.RowToValStr(drResult, "MSG");
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions here are shown in a message box instead of being rethrown, so the
                // Validating event always completes.
                MessageBox.Show("Error dgenedit OnLabelLookup_Validating " + ex.Message);
            }
        }

        private void OnLabelLookup_Value_Edited(System.Object sender, LabelLookupValueEditedEventArgs e)
        {
            // Every value edit clears the CLEAR_FIELDS controls, marks the record and, when
            // blnProcessTriggers is set, runs the definition's triggers. There is no Modified
            // check here as there is for text boxes.
            LabelLookup lookup = (LabelLookup)sender;
            if ((lookup.Tag != null) && (lookup.Tag.GetType() == typeof(DataRow)))
            {
                this.ClearFields(iCareUtilities.RowToValStr((DataRow)lookup.Tag, "CLEAR_FIELDS"));
            }
            this.MarkCurrentModified();

            if (blnProcessTriggers)
            {
                //Locate the DataRow on the definition
                DataRow dr = null;
                if (lookup.Tag.GetType() == typeof(DataRow))
                    dr = (DataRow)lookup.Tag;
                if (dr == null)
                    return;
                //Locate the trigger table
                DataTable dtTrgrs = this.GetTriggerTable(dr);
                if (dtTrgrs == null)
                    return;

                //Process the triggers
                this.ProcessTriggers(dtTrgrs);
            }
        }

        /// <summary>
        /// Focus-leave validation for combo boxes passes blnValidate true, as the other Validating
        /// handlers do.
        /// </summary>
        public void OnComboBox_Validating(object sender, CancelEventArgs e)
        {
            ValidatingComboBox(sender, e, true);
        }

        // Validates the named controls, called when a validation result asks for revalidation

        public void ValidatingControl(string strControlName, bool blnValidate)
        {
            string[] arrCntrlName;
            string strCName;
            Control ctrl;        
            string ctlType;
            
            // Names are split on semicolons, the same format REVALIDATE returns. Example:
            // "NPSNOTE;GOALTERM" re-checks two controls in that order.
            arrCntrlName = strControlName.Split(';');// controls may be seperated by semicolon such as validation use "NPSNOTE;GOALTERM"

            foreach (string strName in arrCntrlName) // process all controls in array
            {
                strCName = strName;// don't modify original 
                ctrl = this.GetControl(strCName); // get the control we want to validate

                // Dispatch is on the runtime type's short name, so a control whose type name
                // matches none of the cases is not checked at all.
                ctlType = ctrl.GetType().Name;
                switch (ctrl.GetType().Name)
                {
                    case "ComboBox":
                        // Each call gets a fresh CancelEventArgs that is never read afterwards, so
                        // a failure here only shows an error mark. Passing false prevents a
                        // further REVALIDATE round.
                        ValidatingComboBox(ctrl, new CancelEventArgs(), false);
                        break;

                    case "TextBox":
                        ValidatingTextBox(ctrl, new  CancelEventArgs(), false);            
                        break;

                    case "CheckBoxYN":
                        ValidatingCheckBox(ctrl, new CancelEventArgs(), false);                    
                        break;

                    case "UltraDateTimeEditor":
                        // The date editor check is called without event arguments, only with the
                        // control and the false flag.
                        ValidatingDateTimeEditor(ctrl, false);
                        break;
                    case "LabelLookup":
                        ValidatingLabelLookup(ctrl, new CancelEventArgs(), false);
                        break;
                }
            }                    
        }

        #endregion
    }
}
