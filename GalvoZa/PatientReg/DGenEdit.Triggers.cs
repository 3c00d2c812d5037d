/*
 * Builds server call strings ("triggers") from form definition rows, runs them, and applies the
 * returned rows to this edit form's controls, grid columns and hidden fields. GetTriggerTable and
 * GetMIETriggerTable join TRIG_RPC and each TRIG_CODES parameter with carets, taking values from
 * braced constants, controls, the bound current row, a parent form or a grid row. The result goes
 * to PatientRegDocumentManager.Current.RPMSDataTable, and ProcessTriggers or ProcessMIETriggers
 * reads columns such as VISIBLE, PARMS, ABLE_FLAG and REQ_OPT from the returned rows. The
 * remaining members remove bound records, show link detail reports, expose BeforeSaveClick and
 * fill defaults into newly created data rows. They share bsGenEdit, FormDefTable, ugdGenEdit and
 * the controls that GetControl finds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using GalvoZa.PatientReg;
using TelleRix;

namespace GalvoZa.PatientReg
{
    public partial class DGenEdit : UserControl
    {
        /// <summary>
        /// Returns null when TRIGGER is not "Y", or when a required parameter is empty or can't be
        /// found. Example: TRIG_RPC "X" and TRIG_CODES "A;B*;{K}", with control A holding "5", B
        /// empty and ReplaceTokenValues leaving {K} unchanged, gives "X^5^^K".
        /// </summary>
        public DataTable GetTriggerTable(DataRow drDefRow, DGenEditForm dgfParent)
        {
            if (iCareUtilities.RowToValStr(drDefRow, "TRIGGER") == "Y")
            {
                // The RPC name starts the string, and each code adds exactly one caret before its
                // value, so an empty optional value still keeps its position.
                System.Text.StringBuilder sbRPC = new System.Text.StringBuilder(iCareUtilities.RowToValStr(drDefRow, "TRIG_RPC"));
                string strTrigCodes = iCareUtilities.RowToValStr(drDefRow, "TRIG_CODES");
                string[] pTrigCodes = strTrigCodes.Split(';');

                int trigValCount = 0;
                foreach (string strTrigCode in pTrigCodes)
                {
                    // An asterisk anywhere in the code marks it optional and is removed before
                    // lookup. Optional parameters may be sent empty, while a required one that
                    // comes out empty aborts the whole call with null.
                    string strParmCode = strTrigCode.Replace("*", "");
                    bool optionalParm = strTrigCode.Contains("*");
                    sbRPC.Append("^");
                    // Braced codes are never looked up as controls or columns. They go through
                    // token replacement and are always accepted, even when empty.
                    if (strParmCode.Contains("{"))
                    {
                        strParmCode = ReplaceTokenValues(strParmCode);
                        // If braces remain after replacement, the text inside them is sent
                        // literally. For example, "{ABC}" becomes "ABC".
                        if (strParmCode.Contains("{"))
                        {
                            string strConstant = strParmCode.Replace("{", "");
                            strConstant = strConstant.Replace("}", "");
                            sbRPC.Append(strConstant);
                        }
                        else
                        {
                            sbRPC.Append(strParmCode);
                        }
                        trigValCount++;
                        continue;
                    }
                    // Lookup order is: a control on this form, then a column of the current bound
                    // row, then the parent form's control. The first match wins.
                    Control ctlParm = GetControl(strParmCode);
                    
                    if (ctlParm != null)
                    {
                        string strParmValue = GetControlValue(ctlParm);
                        if (string.IsNullOrEmpty(strParmValue) && !optionalParm)
                        {
                            return null;
                        }
                        sbRPC.Append(strParmValue);
                        trigValCount++;
                        continue;
                    }
                    //didn't find any controls, by that name, so now check the DataRow
                    DataRow drDataRow = ((DataRowView)bsGenEdit.Current).Row;                   
                    if (drDataRow.Table.Columns.IndexOf(strParmCode) != -1)//Check the current((datarowview)bsgenedit.current) parent row first
                    {
                        // Column values are appended as they are. The optional flag is not checked
                        // here, so an empty column value is sent even for a required code.
                        sbRPC.Append(iCareUtilities.RowToValStr(drDataRow, strParmCode));
                        trigValCount++;
                        continue;
                    }
                    //if not found, check the parent tables data row, if available

                    if (dgfParent != null)
                    {
                        // Once a parent form exists, this branch is final for the code. The
                        // parent's GetControl result is passed straight to GetControlValue, so the
                        // not-found return below is reached only when dgfParent is null.
                        ctlParm = dgfParent.GenEditControl.GetControl(strParmCode);
                        string strParmValue = dgfParent.GenEditControl.GetControlValue(ctlParm);
                        if (string.IsNullOrEmpty(strParmValue) && !optionalParm)
                        {
                            return null;
                        }
                        sbRPC.Append(strParmValue);
                        trigValCount++;
                        continue;
                    }
                    //lastly return null if we didn't find the trigger parameter anywhere
                    return null;
                }
                // The finished caret string is run through RPMSDataTable with the table name
                // "TriggerResults". ProcessTriggers is the consumer of that table.
                DataTable dtTrigResult = PatientRegDocumentManager.Current.RPMSDataTable(sbRPC.ToString(), "TriggerResults");
                return dtTrigResult;
            }
            return null;
        }
        /// <summary>
        /// Builds the same caret string as GetTriggerTable, but for a grid row. Braced codes are
        /// stripped of braces without ReplaceTokenValues, and every other code is read from the
        /// cell of that name in ugCell's row. With no cell, the first non-braced code returns null.
        /// </summary>
        private DataTable GetMIETriggerTable(DataRow drDefRow, UltraGridCell ugCell)
        {
            if (iCareUtilities.RowToValStr(drDefRow, "TRIGGER") == "Y")
            {
                System.Text.StringBuilder sbRPC = new System.Text.StringBuilder(iCareUtilities.RowToValStr(drDefRow, "TRIG_RPC"));
                string strTrigCodes = iCareUtilities.RowToValStr(drDefRow, "TRIG_CODES");
                string[] pTrigCodes = strTrigCodes.Split(';');

                int trigValCount = 0;
                foreach (string strTrigCode in pTrigCodes)
                {
                    string strParmCode = strTrigCode.Replace("*", "");
                    bool optionalParm = strTrigCode.Contains("*");
                    sbRPC.Append("^");

                    if (strParmCode.Contains("{"))
                    {
                        string strConstant = strParmCode.Replace("{", "");
                        strConstant = strConstant.Replace("}", "");
                        sbRPC.Append(strConstant);
                        trigValCount++;
                        continue;
                    }
                    // grab the current grid value if available
                    if (ugCell != null)
                    {
                        // ToString on a DBNull cell value gives an empty string, so an empty cell
                        // counts as missing for a required code.
                        string strParmValue = ugCell.Row.Cells[strParmCode].Value.ToString();
                        if (string.IsNullOrEmpty(strParmValue) && !optionalParm)
                        {
                            return null;
                        }
                        sbRPC.Append(strParmValue);
                        trigValCount++;
                        continue;
                    }
                    return null;
                }
                // Runs the same way and under the same table name as the form-level trigger, and
                // ProcessMIETriggers consumes its result.
                DataTable dtTrigResult = PatientRegDocumentManager.Current.RPMSDataTable(sbRPC.ToString(), "TriggerResults");
                return dtTrigResult;
            }
            return null;
        }

        public void ProcessTriggers(DataTable dtTrigResult)
        {
            // Uses the non-initializing path, so plain PARMS values go through SetControlValue
            // rather than straight into the data table.
            ProcessTriggers(dtTrigResult, false);
        }

        /// <summary>
        /// Each result row names a SOURCE. If a control of that name exists, the optional columns
        /// VISIBLE, HELP_TEXT, PARMS, CLEAR_FIELDS, ABLE_FLAG, REQ_OPT and NOSAVE are applied in
        /// that order. Otherwise SOURCE is matched against FormDefTable as a hidden field. blnInit
        /// only affects plain, non-pair PARMS values.
        /// </summary>
        public void ProcessTriggers(DataTable dtTrigResult, bool blnInit)
        {
            foreach (DataRow drResult in dtTrigResult.Rows)
            {
                Control ctlSource = GetControl(iCareUtilities.RowToValStr(drResult, "SOURCE"));
                if (ctlSource != null)
                {
                    if (drResult.Table.Columns.Contains("VISIBLE") && iCareUtilities.RowToValStr(drResult, "VISIBLE") != String.Empty)
                    {
                        // Only an exact "Y" shows the control, and any other non-empty VISIBLE
                        // value hides it. The matching "lbl" + SOURCE label, if present, follows
                        // the same state.
                        if (iCareUtilities.RowToValStr(drResult, "VISIBLE") == "Y")
                        {
                            ctlSource.Visible = true;
                            Control ctlLabel = GetControl("lbl" + iCareUtilities.RowToValStr(drResult, "SOURCE"));
                            if (ctlLabel != null)
                                ctlLabel.Visible = true;
                        }
                        else
                        {
                        // The error message is cleared before hiding so that a hidden control
                        // keeps no error indicator.
                        errorProvider1.SetError(ctlSource, null);
                            ctlSource.Visible = false;
                            Control ctlLabel = GetControl("lbl" + iCareUtilities.RowToValStr(drResult, "SOURCE"));
                            if (ctlLabel != null)
                                ctlLabel.Visible = false;
                        }
                    }
                    // An empty HELP_TEXT leaves any existing tooltip in place rather than clearing
                    // it.
                    if (drResult.Table.Columns.Contains("HELP_TEXT") && iCareUtilities.RowToValStr(drResult, "HELP_TEXT") != String.Empty)
                    {
                        ttGenEdit.SetToolTip(ctlSource, iCareUtilities.RowToValStr(drResult, "HELP_TEXT"));
                    }

                    if (drResult.Table.Columns.Contains("PARMS") && iCareUtilities.RowToValStr(drResult, "PARMS") != String.Empty)
                    {//Update control values
                        // Character 29 separates a code from its text. Without it, PARMS is one
                        // plain value for the control.
                        if (iCareUtilities.RowToValStr(drResult, "PARMS").Contains((char)29) == true)
                        {
                            // The types are compared exactly, so a subclass of ComboBox is not
                            // treated as one here and takes this single-value branch.
                            if (ctlSource.GetType() != typeof(ComboBox) && ctlSource.GetType() != typeof(DBUltraExpandableGroupBox) && ctlSource.GetType() != typeof(MultipleItemEditor))
                            {//If control isn't a combobox,rpc or multi-select box, set text to single value parm
                                // The text is the second piece of the first pair; for example,
                                // "12", character 29, "Aspirin" sets Text to "Aspirin". The
                                // continue then skips CLEAR_FIELDS, ABLE_FLAG, REQ_OPT and NOSAVE
                                // for this result row.
                                string[] strResult = iCareUtilities.RowToValStr(drResult, "PARMS").Split((char)29);
                                ctlSource.Text = strResult[1];
                                continue; //skip the rest of the logic
                            }
                            if (ctlSource.GetType() == typeof(ComboBox))
                            {
                                ComboBox cbControl = (ComboBox)ctlSource;
                                // The combo's items are cleared and then rebuilt entirely from the
                                // returned pairs.
                                ClearComboBoxItems(cbControl);

                                // The combo's DataSource is expected to be a DataView or a
                                // DataTable. That table supplies the row schema and also receives
                                // the new rows.
                                object tableSource = cbControl.DataSource;
                                DataTable dtSchema = null;
                                if (tableSource.GetType() == typeof(DataView))
                                {
                                    dtSchema = ((DataView)tableSource).Table;
                                }
                                else if (tableSource.GetType() == typeof(DataTable))
                                {
                                    dtSchema = (DataTable)tableSource;
                                }

                                
                                // Pairs are separated by character 28. For example, "1", character
                                // 29, "Yes", character 28, "2", character 29, "No" adds rows (1,
                                // Yes) and (2, No). Pieces that don't split into exactly two parts
                                // are skipped.
                                string[] pPairs = iCareUtilities.RowToValStr(drResult, "PARMS").Split((char)28);
                                foreach (string strPair in pPairs)
                                {
                                    string strCodeIEN = strPair;
                                    string[] pCodePair = strCodeIEN.Split((char)29);
                                    if (pCodePair.Length == 2)
                                    {
                                        DataRow drRow = dtSchema.NewRow();
                                        // Two schemas are handled: IEN/Column1, like the dropdowns
                                        // built in dtGenFormData_TableNewRow, and
                                        // CHOICE_CODE/CHOICE_TEXT.
                                        if (drRow.Table.Columns.Contains("Column1"))
                                        {
                                            drRow["IEN"] = pCodePair[0];
                                            drRow["Column1"] = pCodePair[1];
                                        }
                                        else
                                        {
                                            drRow["CHOICE_CODE"] = pCodePair[0];
                                            drRow["CHOICE_TEXT"] = pCodePair[1];
                                        }
                                        dtSchema.Rows.Add(drRow);

                                        setWidthForDropDown(cbControl);

                                        //Add the item to the UltraDropDown valuelist (linked to the UDG column), as well
                                        // so that the code can display properly
                                        UltraDropDown uddUDG = (UltraDropDown)ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ctlSource.Tag, "CODE")].ValueList;
                                        DataView dvValues = (DataView)uddUDG.DataSource;
                                        drRow = dvValues.Table.NewRow();
                                        string strKeyCol = "IEN";
                                        if (drRow.Table.Columns.Contains("Column1"))
                                        {
                                            drRow["IEN"] = pCodePair[0];
                                            drRow["Column1"] = pCodePair[1];
                                        }
                                        else
                                        {
                                            drRow["CHOICE_CODE"] = pCodePair[0];
                                            drRow["CHOICE_TEXT"] = pCodePair[1];
                                            strKeyCol = "CHOICE_CODE";
                                        }
                                        // This is a linear scan on the key column of whichever
                                        // schema applies, so a code that is already present is
                                        // never added twice.
                                        bool blnAlreadyExists = false;
                                        foreach (DataRow drValue in dvValues.Table.Rows)
                                        {
                                            if (iCareUtilities.RowToValStr(drValue, strKeyCol) == pCodePair[0])
                                            {
                                                blnAlreadyExists = true;
                                                break;
                                            }
                                        }

                                        if (!blnAlreadyExists)
                                        {
                                            dvValues.Table.Rows.Add(drRow);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The remaining case is a multiple item editor. It is either the
                                // control itself or the child named SOURCE inside a
                                // DBUltraExpandableGroupBox panel.
                                MultipleItemEditor pmieMultiItem;//cast as multi select box
                                if (ctlSource.GetType() == typeof(DBUltraExpandableGroupBox))
                                {
                                    pmieMultiItem = (MultipleItemEditor)((Control)((DBUltraExpandableGroupBox)ctlSource).Panel).Controls[iCareUtilities.RowToValStr(drResult, "SOURCE")];
                                }
                                else
                                {
                                    pmieMultiItem = (MultipleItemEditor)ctlSource;
                                }
                                // Here PARMS has the form "COLUMN=pairs", such as "DRUG=1",
                                // character 29, "A". The text before the first '=' names the
                                // editor's grid column, and the text between the first and any
                                // second '=' holds the pairs.
                                string[] pRPCEntry = iCareUtilities.RowToValStr(drResult, "PARMS").Split('=');
                                string strUGCol = pRPCEntry[0];
                                string strValues = pRPCEntry[1];

                                UltraGridColumn ugcCurrentColumn = pmieMultiItem.UltraGrid.Rows.Band.Columns[strUGCol];
                                DataRow drUGCColumn = null;
                                // The first SubDefDataTable row whose CODE matches the column
                                // supplies CODE_TYPE for the switch.
                                foreach (DataRow dr in pmieMultiItem.SubDefDataTable.Rows)
                                {
                                    if (iCareUtilities.RowToValStr(dr, "CODE") == strUGCol)
                                    {
                                        drUGCColumn = dr;
                                        break;
                                    }
                                }
                                string strType = iCareUtilities.RowToValStr(drUGCColumn, "CODE_TYPE");
                                // Every CODE_TYPE, including "C" and "T", runs the same value-list
                                // rebuild.
                                switch (strType)
                                {
                                    case "C":
                                    case "T":
                                    default:
                                        ValueList vlColumn;
                                        // A missing value list, or one of another type such as
                                        // UltraDropDown, is replaced by a new ValueList. An
                                        // existing ValueList is reused and emptied instead.
                                        if (ugcCurrentColumn.ValueList == null || ugcCurrentColumn.ValueList.GetType() != typeof(ValueList))
                                        {
                                            vlColumn = new ValueList();
                                            ugcCurrentColumn.ValueList = vlColumn;
                                        }
                                        else
                                        {
                                            vlColumn = (ValueList)ugcCurrentColumn.ValueList;
                                        }
                                        //Need to reset the valuelistitem list(resizes the dropdown)
                                        vlColumn.ResetValueListItems();

                                        string[] codeIENPairs = strValues.Split((char)28);
                                        foreach (string pair in codeIENPairs)
                                        {
                                            string strCodeIEN = pair;
                                            string[] pCodePair = strCodeIEN.Split((char)29);
                                            if (pCodePair.Length == 2)
                                            {
                                                bool doesExist = false;
                                                // The column's value list is vlColumn by this point,
                                                // so a code repeated within one PARMS string is
                                                // added only once.
                                                for (int i = 0; i < ugcCurrentColumn.ValueList.ItemCount; i++)
                                                {
                                                    if (ugcCurrentColumn.ValueList.GetValue(i).ToString() == pCodePair[0])
                                                    {
                                                        doesExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!doesExist)
                                                {
                                                    vlColumn.ValueListItems.Add(pCodePair[0], pCodePair[1]);
                                                }
                                            }
                                        }
                                        // The list is assigned again and the DropDownList style is
                                        // set, so the column shows a list limited to the returned
                                        // codes.
                                        pmieMultiItem.UltraGrid.Rows.Band.Columns[strUGCol].ValueList = vlColumn;
                                        pmieMultiItem.UltraGrid.Rows.Band.Columns[strUGCol].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // With blnInit, the plain value is written through
                            // SetControlValueintoDataTable. Without it, SetControlValue is used.
                            if (blnInit)
                            {
                                SetControlValueintoDataTable(ctlSource, iCareUtilities.RowToValStr(drResult, "PARMS"));
                            }
                            else
                            {
                                SetControlValue(ctlSource, iCareUtilities.RowToValStr(drResult, "PARMS"));
                            }
                        }
                    }
                    if (drResult.Table.Columns.Contains("CLEAR_FIELDS") && iCareUtilities.RowToValStr(drResult, "CLEAR_FIELDS") != string.Empty)
                    {
                        // The CLEAR_FIELDS text is passed unchanged; ClearFields decides how to
                        // split and apply it.
                        ClearFields(iCareUtilities.RowToValStr(drResult, "CLEAR_FIELDS"));
                    }
                    if (drResult.Table.Columns.Contains("ABLE_FLAG") && iCareUtilities.RowToValStr(drResult, "ABLE_FLAG") != String.Empty)
                    {//Enable or disable the control

                        // "Y" enables the control and applies the definition DEFAULT only when the
                        // control is currently empty. For example, DEFAULT "N" fills an empty
                        // control with "N", but a control already holding "Y" keeps it.
                        if (iCareUtilities.RowToValStr(drResult, "ABLE_FLAG") == "Y")
                        {
                            ctlSource.Enabled = true;
                            //Set the control's value to the default value, if it wasn't initialized before
                            if (iCareUtilities.RowToValStr((DataRow)ctlSource.Tag, "DEFAULT") != "" && GetControlValue(ctlSource) == "")
                            {
                                SetControlValue(ctlSource, iCareUtilities.RowToValStr((DataRow)ctlSource.Tag, "DEFAULT"));
                            }
                        }
                        else
                        {
                            // When disabling without a CLEAR_FLAG column, the value is always
                            // cleared. With the column, only "Y" clears it. Group boxes are never
                            // cleared, only disabled.
                            if (!drResult.Table.Columns.Contains("CLEAR_FLAG"))
                            {
                                if (ctlSource.GetType() != typeof(DBUltraExpandableGroupBox))
                                {
                                    ClearControlValue(ctlSource);
                                }
                            }
                            else
                            {
                                if (iCareUtilities.RowToValStr(drResult, "CLEAR_FLAG") == "Y")
                                {
                                    if (ctlSource.GetType() != typeof(DBUltraExpandableGroupBox))
                                    {
                                        ClearControlValue(ctlSource);
                                    }
                                }
                            }
                    // The error is cleared before the control is disabled, so a disabled field
                    // keeps no validation message.
                    errorProvider1.SetError(ctlSource, null);
                            ctlSource.Enabled = false;
                        }

                    }
                    // REQ_OPT is written into the control's Tag definition row, so later reads of
                    // that row see the new state. The label mirrors it: "O" removes one trailing
                    // asterisk and "R" adds one, so "Name" becomes "Name*" and back again. Other
                    // values change only the row.
                    if (drResult.Table.Columns.Contains("REQ_OPT") && iCareUtilities.RowToValStr(drResult, "REQ_OPT") != string.Empty)
                    {
                        DataRow drSource = null;
                        if (ctlSource.Tag != null)
                        {
                            if (ctlSource.Tag.GetType() == typeof(DataRow))
                            {
                                drSource = (DataRow)ctlSource.Tag;
                                drSource["REQ_OPT"] = iCareUtilities.RowToValStr(drResult, "REQ_OPT");
                                Control cLabel = GetControl("lbl" + iCareUtilities.RowToValStr(drResult, "SOURCE"));
                                if (cLabel != null)
                                {
                                    if (iCareUtilities.RowToValStr(drResult, "REQ_OPT") == "O")
                                    {
                                        if (cLabel.Text.EndsWith("*"))
                                        {
                                            cLabel.Text = cLabel.Text.Remove(cLabel.Text.Length - 1);
                                        }
                                    }
                                    else if (iCareUtilities.RowToValStr(drResult, "REQ_OPT") == "R")
                                    {
                                        if (!(cLabel.Text.EndsWith("*")))
                                        {
                                            cLabel.Text = cLabel.Text + "*";
                                        }                                        
                                    }
                                }
                            }                            
                        }                        
                    }
                    // NOSAVE is copied into the Tag definition row only and changes nothing
                    // visible on the control.
                    if (drResult.Table.Columns.Contains("NOSAVE") && iCareUtilities.RowToValStr(drResult, "NOSAVE") != string.Empty)
                    {
                        DataRow drSource = null;
                        if (ctlSource.Tag != null)
                        {
                            if (ctlSource.Tag.GetType() == typeof(DataRow))
                            {
                                drSource = (DataRow)ctlSource.Tag;
                                drSource["NOSAVE"] = iCareUtilities.RowToValStr(drResult, "NOSAVE");
                            }
                        }
                    }
                }
                else //Should be a hidden source
                {
                    // With no control, SOURCE is searched among FormDefTable CODE values. If it is
                    // not defined there, the result row is ignored.
                    DataRow drSource = null;
                    foreach (DataRow dr in FormDefTable.Rows)
                    {
                        if (iCareUtilities.RowToValStr(dr, "CODE") == iCareUtilities.RowToValStr(drResult, "SOURCE"))
                        {
                            drSource = dr;
                            break;
                        }
                    }
                    if (drSource != null)
                    {
                        if (iCareUtilities.RowToValStr(drResult, "PARMS") != String.Empty)
                        {//Update control values
                            // A hidden field holds a single value, so character 28 (several pairs)
                            // throws ArgumentException.
                            if (iCareUtilities.RowToValStr(drResult, "PARMS").Contains((char)28) == true)
                            {
                                throw new ArgumentException("Multiple return values are not suported for hidden field '" + iCareUtilities.RowToValStr(drResult, "SOURCE")+ "'", "PARMS");
                            }
                            if (iCareUtilities.RowToValStr(drResult, "PARMS").Contains((char)29) == true)
                            {
                                // A pair must split into exactly two pieces, and only the code is
                                // stored. For example, "7", character 29, "Seven" stores "7".
                                string[] strResult = iCareUtilities.RowToValStr(drResult, "PARMS").Split((char)29);
                                if (strResult.Length != 2)
                                    throw new ArgumentException("Invalid code value pair returned from trigger result for field:  '" + iCareUtilities.RowToValStr(drResult, "SOURCE")+ "'", "PARMS");
                                SetHiddenFieldValue(iCareUtilities.RowToValStr(drSource, "CODE"), strResult[0]);
                            }
                            else
                            {
                                SetHiddenFieldValue(iCareUtilities.RowToValStr(drSource, "CODE"), iCareUtilities.RowToValStr(drResult, "PARMS"));
                            }                                
                        }                
                    }
                }
            }
        }

        /// <summary>
        /// Applies trigger results to one row of a multiple item editor grid. A SOURCE that names
        /// an existing, unhidden grid column is treated as visible and uses VALUES and ABLE_FLAG.
        /// Anything else is treated as hidden, and its VALUE is stored in drCurrentMIE.
        /// </summary>
        private void ProcessMIETriggers(UltraGridCell ugc, DataRow drCurrentMIE, DataTable dtTrigResult, UltraGrid ugdMIE)
        {
            UltraGridColumn ugcSource;
            foreach (DataRow drResult in dtTrigResult.Rows)
            {
                if (ugdMIE.Rows.Band.Columns.Exists(iCareUtilities.RowToValStr(drResult, "SOURCE")) && ugdMIE.Rows.Band.Columns[iCareUtilities.RowToValStr(drResult, "SOURCE")].Hidden == false)
                {
                    ugcSource = ugdMIE.Rows.Band.Columns[iCareUtilities.RowToValStr(drResult, "SOURCE")];
                    if (drResult.Table.Columns.Contains("VALUES") && iCareUtilities.RowToValStr(drResult, "VALUES") != String.Empty)
                    {
                        // A code/text pair in VALUES throws NotImplementedException. Only plain
                        // values are applied.
                        if (iCareUtilities.RowToValStr(drResult, "VALUES").Contains((char)29) == true)
                        {
                            throw new NotImplementedException();
                        }
                        else
                        {
                            // The plain value is set on the form control found by SOURCE through
                            // GetControl, not on the grid cell.
                            SetControlValue(GetControl(iCareUtilities.RowToValStr(drResult, "SOURCE")), iCareUtilities.RowToValStr(drResult, "VALUES"));
                        }
                    }
                    if (drResult.Table.Columns.Contains("ABLE_FLAG") && iCareUtilities.RowToValStr(drResult, "ABLE_FLAG") != String.Empty)
                    {//Enable or disable the control

                        // "Y" makes the cell in ugc's row editable. Any other value first nulls
                        // the cell and then disables it, so a disabled cell carries no value.
                        if (iCareUtilities.RowToValStr(drResult, "ABLE_FLAG") == "Y")
                        {
                            ugc.Row.Cells[iCareUtilities.RowToValStr(drResult, "SOURCE")].Activation = Activation.AllowEdit;
                        }
                        else
                        {
                            ugc.Row.Cells[iCareUtilities.RowToValStr(drResult, "SOURCE")].Value = null;
                            ugc.Row.Cells[iCareUtilities.RowToValStr(drResult, "SOURCE")].Activation = Activation.Disabled;
                        }
                    }
                }
                else //Should be a hidden source
                {
                    if (iCareUtilities.RowToValStr(drResult, "VALUE") != String.Empty)
                    {//Update control values
                        // As for hidden form fields, several pairs throw ArgumentException, and a
                        // pair must split into exactly two pieces.
                        if (iCareUtilities.RowToValStr(drResult, "VALUE").Contains((char)28) == true)
                        {
                            throw new ArgumentException("Multiple return values are not suported for hidden field '" + iCareUtilities.RowToValStr(drResult, "SOURCE") + "'", "PARMS");
                        }
                        if (iCareUtilities.RowToValStr(drResult, "VALUE").Contains((char)29) == true)
                        {
                            string[] strResult = iCareUtilities.RowToValStr(drResult, "VALUE").Split((char)29);
                            if (strResult.Length != 2)
                                throw new ArgumentException("Invalid code value pair returned from trigger result for field:  '" + iCareUtilities.RowToValStr(drResult, "SOURCE") + "'", "PARMS");

                            // ugc.Column.Tag holds a definition row, and its table is searched for
                            // the CODE equal to SOURCE. With no match, nothing is stored.
                            foreach (DataRow drSource in ((DataRow)ugc.Column.Tag).Table.Rows)
                            {
                                if (iCareUtilities.RowToValStr(drSource, "CODE") == iCareUtilities.RowToValStr(drResult, "SOURCE"))
                                {
                                    SetHiddenMIECellValue(drCurrentMIE, iCareUtilities.RowToValStr(drSource, "CODE"), strResult[0]);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A plain VALUE is stored unchanged through SetHiddenMIECellValue
                            // under the matching CODE.
                            foreach (DataRow drSource in ((DataRow)ugc.Column.Tag).Table.Rows)
                            {
                                if (iCareUtilities.RowToValStr(drSource, "CODE") == iCareUtilities.RowToValStr(drResult, "SOURCE"))
                                {
                                    SetHiddenMIECellValue(drCurrentMIE, iCareUtilities.RowToValStr(drSource, "CODE"), iCareUtilities.RowToValStr(drResult, "VALUE"));
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When drvCurrent is the only item, a blank record is added and committed first, so
        /// removing drvCurrent still leaves one record. For example, a count of 1 becomes 2, and
        /// after the removal it is 1 again.
        /// </summary>
        private void RemoveCurrentwithCheck(DataRowView drvCurrent)
        {
            if (bsGenEdit.Count == 1)
            {
                // If binding was suspended, it is resumed only for the AddNew/EndEdit and then
                // suspended again, so the caller's binding state is preserved.
                bool wasBindingSuspended = bsGenEdit.IsBindingSuspended;
                if (wasBindingSuspended)
                {
                    bsGenEdit.ResumeBinding();
                }
                bsGenEdit.AddNew();
                bsGenEdit.EndEdit();
                // The added placeholder is not a user edit, so the modified flag is reset and the
                // buttons are refreshed.
                IsCurrentRecordModified = false;
                UpdateEditWindowButtons();
                if (wasBindingSuspended)
                {
                    bsGenEdit.SuspendBinding();

                }

            }
            bsGenEdit.Remove(drvCurrent);
        }
        /// <summary>
        /// The link data is split on character 28, and its second piece has the form "TYPE:IEN".
        /// For example, a second piece "V:123" runs the visit RPC with 123. Types R and W build
        /// their own RPCs, and R also passes strDFN.
        /// </summary>
        public static void DisplayLinkDetail(string strDFN, string strLinkData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string strRPC = string.Empty;
                string[] parms = strLinkData.Split((char)28);
                string val = parms[1];
                string[] valparms = val.Split(':');
                string valType = valparms[0];
                string valIEN = valparms[1];
                string viewName = string.Empty;
                string rptText = string.Empty;
                DataTable dt = new DataTable();
                switch (valType)
                {
                    case "R":
                        strRPC = "BTPW RAD REPORT DISPLAY^" + strDFN + "^" + valIEN;
                        viewName = "Radiology Case Number Detail";
                        break;
                    case "V":
                        strRPC = "BQI GET VISIT RECORD^" + valIEN ;
                        viewName = "Visit Detail";
                        break;
                    case "W":
                        strRPC = "BTPW WH DISPLAY^" + valIEN;
                        viewName = "Women's Health Detail";
                        break;
                    default:
                        break;
                }
                // An unknown type builds no RPC, and the method returns without a call or a
                // dialog.
                if (strRPC.Length == 0) { return; }
                dt = PatientRegDocumentManager.Current.RPMSDataTable(strRPC, "LinkDetail");
                // Only REPORT_TEXT from the first returned row is shown, in a modal DTextView.
                rptText = iCareUtilities.RowToValStr(dt.Rows[0], "REPORT_TEXT");
                DTextView dtvDetail = new DTextView(viewName, rptText, false);
                // The wait cursor is reset before the modal dialog opens, so the dialog isn't
                // shown with a busy cursor.
                Cursor.Current = Cursors.Default;
                dtvDetail.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Subscriptions are kept in the m_CancelEventHandler delegate field. Raising that field
        /// reaches every subscriber, and any of them can set Cancel on the CancelEventArgs.
        /// </summary>
        public event CancelEventHandler BeforeSaveClick
        {
            add
            {
                m_CancelEventHandler += value;
            }
            remove
            {
                m_CancelEventHandler -= value;
            }
        }
        /// <summary>
        /// Handles a DataTable TableNewRow event by filling each column that has a matching
        /// FormDefTable CODE and a non-empty DEFAULT. Non-date defaults go through
        /// ReplaceTokenValues, and date defaults are stored only if they parse. Afterwards the row
        /// is marked unmodified.
        /// </summary>
        private void dtGenFormData_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            DataRow dr = e.Row;
            string strDefault;
            UltraDropDown dropDownList;
            UltraGridColumn column;
            DataTable dtSchema;
            DataColumn dcKeyColumn;
            DataColumn[] dcKeyColumns;
            DataRow drRow;
            string[] pCodePair;
            DataTable dtDropDown;
            DataRow drNewRow;
            foreach (DataRow drForm in FormDefTable.Rows)
            {
                if (!String.IsNullOrEmpty(iCareUtilities.RowToValStr(drForm, "DEFAULT")) && dr.Table.Columns.Contains(iCareUtilities.RowToValStr(drForm, "CODE")))
                {
                    // DateTime columns take the separate path below, which parses the text instead
                    // of assigning it directly.
                    if (dr.Table.Columns[iCareUtilities.RowToValStr(drForm, "CODE")].DataType != typeof(System.DateTime))
                    {
                        try
                        {//Try adding the default value
                            strDefault = ReplaceTokenValues(iCareUtilities.RowToValStr(drForm, "DEFAULT"));
                            // A default containing character 28 is a code/text pair. For example,
                            // "5", character 28, "Clinic" ensures the grid column's dropdown has
                            // the row (5, Clinic) and stores "5" in the new row.
                            if (strDefault.Contains((char)28))
                            {
                                //We may be dealing with a UDG sourced Dropdown either in the Grid or the detail
                                column = ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr(drForm, "CODE")];

                                if (column.ValueList != null && column.ValueList.GetType() == typeof(UltraDropDown))
                                {
                                    dropDownList = (UltraDropDown)column.ValueList;
                                }
                                else //Create a new dropdown
                                {
                                    if (column.ValueList != null && column.ValueList.GetType() == typeof(ValueList))
                                    {
                                        // The continue skips only this field; later fields still
                                        // get their defaults.
                                        continue; //no work to do, this is actually an RPC based column..
                                    }
                                    // Builds a dropdown keyed on IEN with one blank row whose IEN
                                    // is DBNull, so an empty cell shows no text.
                                    dropDownList = new UltraDropDown();

                                    dropDownList.Name = "udd" + column.Key;
                                    dtSchema = new DataTable(column.Key);
                                    dtSchema.Columns.Add("IEN");
                                    dtSchema.Columns.Add("Column1");

                                    //Look if the table has a primarykey and if the KeyColumn is a AllowDBNull = False and override the settings
                                    dcKeyColumn = dtSchema.Columns["IEN"];
                                    // The primary key is what Rows.Find uses below. Setting it
                                    // makes IEN non-nullable, so AllowDBNull is switched back on
                                    // to allow the blank row.
                                    dcKeyColumns = new DataColumn[1];
                                    dcKeyColumns[0] = dcKeyColumn;
                                    dtSchema.PrimaryKey = dcKeyColumns;
                                    dtSchema.Columns["IEN"].AllowDBNull = true; 

                                    drRow = dtSchema.NewRow();
                                    drRow["Column1"] = String.Empty;
                                    drRow["IEN"] = DBNull.Value;
                                    dtSchema.Rows.Add(drRow);

                                    dropDownList.DataSource = dtSchema.DefaultView;
                                    dropDownList.ValueMember = "IEN";
                                    dropDownList.DisplayMember = "Column1";

                                    // This reaches the same grid column by its key through its
                                    // band's grid, and forces DropDownList style on it.
                                    column.Band.Layout.Grid.Rows.Band.Columns[column.Key].ValueList = dropDownList;
                                    column.Band.Layout.Grid.Rows.Band.Columns[column.Key].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                                }

                                pCodePair = strDefault.Split((char)28);
                                dtDropDown = ((DataView)dropDownList.DataSource).Table;
                                // Find on the IEN key prevents duplicate rows when several new
                                // rows share the same default.
                                if (dtDropDown.Rows.Find(pCodePair[0]) == null)
                                {
                                    drNewRow = dtDropDown.NewRow();
                                    drNewRow["IEN"] = pCodePair[0];
                                    drNewRow["Column1"] = pCodePair[1];
                                    dtDropDown.Rows.Add(drNewRow);
                                }
                                // Only the code is stored in the data row; the display text lives
                                // in the dropdown table.
                                strDefault = pCodePair[0];
                            }
                            dr[iCareUtilities.RowToValStr(drForm, "CODE")] = ReplaceTokenValues(strDefault);
                        }
                        catch (ArgumentException aex)
                        {//If it is a Long validation, need to supply something as default, but let it fail later
                            string strError = aex.Message;
                        }                        
                    }
                    else
                    {//Handle Date fields w  replaced default tokens
                        string strDateDefault = string.Empty;
                        try
                        {
                            strDateDefault = ReplaceTokenValues(iCareUtilities.RowToValStr(drForm, "DEFAULT"));

                        }
                        catch (ArgumentException aex)
                        {//If it is a Datevalidation, need to supply something as default, but let it fail later
                            string strError = aex.Message;
                        }                        
                        // Quote characters are stripped before parsing. Empty or unparsable text
                        // leaves the date column unset.
                        DateTime dtOut = new DateTime();
                        strDateDefault = strDateDefault.Replace("\"", "");
                        if (strDateDefault != string.Empty)
                        {
                            if (DateTime.TryParse(strDateDefault, out dtOut))
                                dr[iCareUtilities.RowToValStr(drForm, "CODE")] = dtOut;
                        }
                    }
                }
            }
            // Filling in defaults does not count as a user edit, so the modified flag is cleared
            // and the buttons are refreshed.
            IsCurrentRecordModified = false;
            UpdateEditWindowButtons();
        }
    }
}
