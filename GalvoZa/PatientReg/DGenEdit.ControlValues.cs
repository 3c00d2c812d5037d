/*
 * Moves values between form-definition rows, the WinForms and Infragistics controls built from
 * them, and the data tables that back the form. UpdateControl takes one definition row (CODE,
 * ACTION, CODE_TYPE and related fields), makes sure the form data table has a column for that
 * code, and hands the row to the matching Update method, attaching HELP_TEXT as a tooltip.
 * SetControlValue pushes an incoming string into a control, SetControlValueintoDataTable pushes it
 * into row 0 of FormDataTable, and GetControlValue reads it back; each finds its definition row
 * through the control's Tag and branches on ACTION first, then CODE_TYPE. Incoming values may hold
 * several parts joined by character 28, and multi-item editor values are flattened into CODE=value
 * groups joined by characters 28 or 26 and 29. The hidden-field setters convert a string to the
 * target column's type and throw when it cannot be parsed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;

using TelleRix;

namespace GalvoZa.PatientReg
{
    public partial class DGenEdit : UserControl
    {
        #region Private Methods

        /// <summary>
        /// Prepares one field from its definition row: the data-table column is always ensured
        /// first, then a control is updated only when ACTION is non-empty and COL_TYPE_PEND is not
        /// "H". Any exception is caught here and reported in a message box tagged with the field
        /// code, so it does not propagate to the caller.
        /// </summary>
        private void UpdateControl(DataRow dr, DataTable dtGenFormData)
        {
            string code = iCareUtilities.RowToValStr(dr, "CODE");
            string action = iCareUtilities.RowToValStr(dr,"ACTION");
            string codeType = iCareUtilities.RowToValStr(dr, "CODE_TYPE");
            string colTypePend = iCareUtilities.RowToValStr(dr, "COL_TYPE_PEND");
            try
            {
                 //each code must be in it's own column in the datatable so, if the code does not exist
                 //add a column in the data table we'll put data here so we can save it to the database later.
                if (!dtGenFormData.Columns.Contains(code))
                {
                    //date codes get a DateTime column, all others a string column.
                    dtGenFormData.Columns.Add(code, ((codeType == "D") ? typeof(DateTime) : typeof(string)));
                }
                // A row with no ACTION, or with COL_TYPE_PEND "H", still gets its data-table
                // column above but no control work.
                if (action.Length > 0 && colTypePend != "H")
                {
                    // ACTION wins over CODE_TYPE: "D" always becomes a display label and "L" a
                    // link label, whatever the code type is.
                    if (action == "D")
                    {
                        Label lbl;
                        lbl = UpdateLabel(code, code, dr);
                        if (lbl != null) ttGenEdit.SetToolTip(lbl, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                    }
                    else if (action == "L")
                    {
                        Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uflLabel = UpdateUltraFormattedLinkLabel(dr);
                        if (uflLabel != null) ttGenEdit.SetToolTip(uflLabel, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                    }
                    else switch (codeType)
                        {
                            // Code type "B" builds nothing here; its column was still added above
                            // as a string column.
                            case "B":        // Button type code with table look up
                                break;
                            // For combo, date, text, password, table and number codes, REQ_OPT "R"
                            // marks the companion label, which is looked up by the name "lbl" plus
                            // the code, so label names must follow that pattern.
                            case "C":
                                ComboBox cbo = UpdateComboBox(dr);
                                if (cbo != null) ttGenEdit.SetToolTip(cbo, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                //add required field logic
                                if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R")
                                    UpdateCustomizedRequiredLabel("lbl" + code);
                                break;
                            // Checkbox codes get no required-label marking.
                            case "K":        // Keyboard yes no CheckBox
                                CheckBox chkBox = UpdateCheckBox(dr);
                                if (chkBox != null) ttGenEdit.SetToolTip(chkBox, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                break;
                            case "D":      // Date/Datetime type code
                                UltraDateTimeEditor ude = UpdateUltraDateTimeEditor(dr);
                                // Forces the column to DateTime even when it already existed with
                                // another type. ADO.NET refuses this change once the column holds
                                // data, and that error ends up in the catch below.
                                dtGenFormData.Columns[code].DataType = typeof(DateTime);
                                if (ude != null) ttGenEdit.SetToolTip(ude, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                //add required field logic
                                if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R")
                                    UpdateCustomizedRequiredLabel("lbl" + code);
                                break;
                            case "X":     // Variable length text
                                TextBox tb = UpdateTextBox(dr);
                                if (tb != null) ttGenEdit.SetToolTip(tb, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                //add required field logic
                                if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R")
                                    UpdateCustomizedRequiredLabel("lbl" + code);
                                break;
                            // Same text box as "X", but its characters are masked with '*'.
                            case "P":       //Keyboard type password textbox
                                TextBox pw = UpdateTextBox(dr);
                                pw.PasswordChar = '*';
                                if (pw != null) ttGenEdit.SetToolTip(pw, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                //add required field logic
                                if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R")
                                    UpdateCustomizedRequiredLabel("lbl" + code);
                                break;
                            // TABLE_LOOKUP "Y" selects a LabelLookup control; any other value
                            // falls back to a combo box. The cbo variable is the one declared in
                            // case "C", since all switch sections share one scope.
                            case "T":      // Table look up
                                if (iCareUtilities.RowToValStr(dr, "TABLE_LOOKUP") != "Y")
                                {
                                    cbo = UpdateComboBox(dr);
                                    if (cbo != null) ttGenEdit.SetToolTip(cbo, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                }
                                else
                                {
                                    LabelLookup lbl = UpdateLabelLookup(dr);
                                    if (lbl != null) ttGenEdit.SetToolTip(lbl, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                }
                                //add required field logic
                                if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R")
                                    UpdateCustomizedRequiredLabel("lbl" + code);
                                break;
                            // Numeric and integer codes use the same text box as free text; tb is
                            // reused from case "X".
                            case "N":     // Numbers only
                            case "W":     // integer only
                                tb = UpdateTextBox(dr);
                                if (tb != null) ttGenEdit.SetToolTip(tb, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                //add required field logic
                                if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R")
                                    UpdateCustomizedRequiredLabel("lbl" + code);
                                break;              
                            // Multiple-item editor fields get a tooltip but no required-label
                            // marking.
                            case "M":
                                MultipleItemEditor mie = UpdateMIE(dr);
                                if (mie != null) ttGenEdit.SetToolTip(mie, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                break;
                            default:
                                break;
                        }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("FieldName:" + code + " : " + exc.Message, "ERROR");
            }
        }

        /// <summary>
        /// Writes an incoming value into FormDataTable.Rows[0] under the column named by CODE,
        /// using the definition row in ctrl.Tag. It follows the same ACTION and CODE_TYPE branches
        /// as SetControlValue but stores into the table rather than the control. Text codes and
        /// display labels are the exceptions that also update the control. Apart from the
        /// display-label case, the table must already have a row 0 and the column.
        /// </summary>
        private void SetControlValueintoDataTable(Control ctrl, string strValue)
        {
            DataRow dr = ((DataRow)ctrl.Tag);
            string theAction = iCareUtilities.RowToValStr(dr, "ACTION");
            string theCodeType = iCareUtilities.RowToValStr(dr, "CODE_TYPE");
            string theTable = iCareUtilities.RowToValStr(dr, "TABLE");
            String theColumn = iCareUtilities.RowToValStr(dr, "CODE");
            String[] sArray;
            string strGetFileNoValue;
            string strId;
            DateTime dtDate;

            // Display label: when the value contains character 28, the part before it is stored in
            // the column and the part after it is shown. For example "123" + char 28 + "ABC"
            // stores "123" and shows "ABC". Parts beyond the second are ignored, and without the
            // separator the whole value is shown and the column is left alone.
            if (theAction == "D")       //display only label
            {
                if (strValue.Contains(((char)28).ToString()))
                {
                    sArray = strValue.Split((char)28);
                    strValue = sArray[1];
                    strGetFileNoValue = sArray[0];
                    // Only this branch checks that the column exists before writing.
                    if (FormDataTable.Columns.IndexOf(theColumn) != -1)
                        FormDataTable.Rows[0][theColumn] = strGetFileNoValue;
                }
                (ctrl as Label).Text = strValue;
            }
            else if (theAction == "L")  //link labels don't update their value they just take you someplace with a param if needed.
                return;
            else if (theAction != String.Empty)
            {
                // An empty ACTION skips this switch entirely, so nothing is written.
                switch (theCodeType)
                {
                    case "X":       //Text other TextBox
                    case "N":       //Numbers
                    case "W":       //integer only
                        // Text and number codes are stored as the raw string, with no numeric
                        // check, and the text box is updated too.
                        FormDataTable.Rows[0][theColumn] = strValue;
                        (ctrl as TextBox).Text = strValue;
                        break;
                    // Only the part before character 28 counts. Exactly "Y" stores "Y"; anything
                    // else, including "y" or an empty string, stores "N".
                    case "K":       //Keyboard yes no CheckBox
                        if (strValue.Contains(((char)28).ToString()))
                        {
                            sArray = strValue.Split((char)28);
                            strValue = sArray[0];
                        }
                        if (strValue == "Y")
                        {
                            FormDataTable.Rows[0][theColumn] = "Y";
                        }
                        else
                        {
                            FormDataTable.Rows[0][theColumn] = "N";
                        }
                        break;

                    // Combo values keep only the part before character 28.
                    case "C":   //Keyboard combo selection
                            //need to strip off data type info
                        if (strValue.Contains(((char)28).ToString()))
                        {
                            sArray = strValue.Split((char)28);
                            strValue = sArray[0];
                        }
                        FormDataTable.Rows[0][theColumn] = strValue;
                        break;
                    // The exact type check sends only a LabelLookup, not a subclass, down this
                    // path. The first part of the value is stored, and both parts go to
                    // AddListItem; without a separator the second argument is an empty string.
                    case "T":     // Table look up
                        if (ctrl.GetType() == typeof(LabelLookup))
                        {
                            strId = String.Empty;
                            if (strValue.Contains(((char)28).ToString()))
                            {
                                sArray = strValue.Split((char)28);
                                strValue = sArray[0];
                                strId = sArray[1];
                            }
                            (ctrl as LabelLookup).AddListItem(strValue, strId);
                            FormDataTable.Rows[0][theColumn] = strValue;
                        }
                        else
                        {
                            if (strValue.Contains(((char)28).ToString()))
                            {
                                sArray = strValue.Split((char)28);
                                strValue = sArray[0];
                            }
                            FormDataTable.Rows[0][theColumn] = strValue;
                        }
                        break;
                    // Quote characters are stripped before parsing with DateTime.TryParse under
                    // the current culture. Unparsable text leaves the column unchanged.
                    case "D":      // Date/Datetime type code
                        strValue = strValue.Replace("\"", "");
                        if (DateTime.TryParse(strValue, out dtDate))
                        {
                            FormDataTable.Rows[0][theColumn] = dtDate;
                        }
                        break;
                    // Password values are never written to the table.
                    case "P":     //Keyboard  text box
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Pushes an incoming value into the control itself, with the same separator handling as
        /// SetControlValueintoDataTable. The display-label branch is the only one that also writes
        /// FormDataTable, and it does so only when the column exists.
        /// </summary>
        private void SetControlValue(Control ctrl, string strValue)
        {
            DataRow dr = ((DataRow)ctrl.Tag);
            string theAction = iCareUtilities.RowToValStr(dr, "ACTION");
            string theCodeType = iCareUtilities.RowToValStr(dr, "CODE_TYPE");
            string theTable = iCareUtilities.RowToValStr(dr, "TABLE");
            String theColumn = iCareUtilities.RowToValStr(dr, "CODE");
            String[] sArray;
            string strGetFileNoValue;
            string strId;
            DateTime dtDate;

            // For "123" + char 28 + "ABC", the label shows "ABC" and the column, if present, gets
            // "123".
            if (theAction == "D")       //display only label
            {
                if (strValue.Contains(((char)28).ToString()))
                {
                    sArray = strValue.Split((char)28);
                    strValue = sArray[1];
                    strGetFileNoValue = sArray[0];
                    if (FormDataTable.Columns.IndexOf(theColumn) != -1)
                        FormDataTable.Rows[0][theColumn] = strGetFileNoValue;
                }
                (ctrl as Label).Text = strValue;
            }
            else if (theAction == "L")  //link labels don't update their value they just take you someplace with a param if needed.
                return;
            else if (theAction != String.Empty)
            {
                // Text and number codes go to the TextBox unchanged. Password codes are
                // deliberately left untouched.
                switch (theCodeType)
                {
                    case "X":       //Text other TextBox
                    case "N":       //Numbers
                    case "W":       //integer only
                        (ctrl as TextBox).Text = strValue;
                        break;
                    case "K":       //Keyboard yes no CheckBox
                        if (strValue.Contains(((char)28).ToString()))
                        {
                            sArray = strValue.Split((char)28);
                            strValue = sArray[0];
                        }
                        // The CheckBoxYN is checked only for an exact "Y" before any character 28;
                        // every other value unchecks it.
                        if (strValue == "Y")
                        {
                            (ctrl as CheckBoxYN).Checked = true;
                        }
                        else
                        {
                            (ctrl as CheckBoxYN).Checked = false;
                        }
                        break;
                    // The combo is selected by the value before character 28, which must match its
                    // value member.
                    case "C":   //Keyboard combo selection
                        //need to strip off data type info
                        if (strValue.Contains(((char)28).ToString()))
                        {
                            sArray = strValue.Split((char)28);
                            strValue = sArray[0];
                        }
                        (ctrl as ComboBox).SelectedValue = strValue;
                        break;
                    // The item is added to the LabelLookup before KeyValue is set, so the key
                    // being selected is already in its list. Only the first part becomes KeyValue.
                    case "T":     // Table look up
                        if (ctrl.GetType() == typeof(LabelLookup))
                        {
                            strId = String.Empty;
                            if (strValue.Contains(((char)28).ToString()))
                            {
                                sArray = strValue.Split((char)28);
                                strValue = sArray[0];
                                strId = sArray[1];
                            }
                            (ctrl as LabelLookup).AddListItem(strValue, strId);
                            (ctrl as LabelLookup).KeyValue = strValue;
                        }
                        else
                        {
                            if (strValue.Contains(((char)28).ToString()))
                            {
                                sArray = strValue.Split((char)28);
                                strValue = sArray[0];
                            }
                            (ctrl as ComboBox).SelectedValue = strValue;
                        }
                        break;
                    // Quotes are stripped and the text parsed under the current culture. On
                    // success the editor's Value is set and the control repainted; on failure the
                    // editor keeps its previous value.
                    case "D":      // Date/Datetime type code
                        strValue = strValue.Replace("\"", "");
                        if (DateTime.TryParse(strValue, out dtDate))
                        {
                            (ctrl as UltraDateTimeEditor).Value = dtDate;
                            (ctrl as UltraDateTimeEditor).Refresh();
                        }
                        break;
                    case "P":     //Keyboard  text box
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sets one grid cell from a string, taking the definition row from the grid column's Tag.
        /// Only text, number and integer codes are written; every other code type leaves the cell
        /// unchanged.
        /// </summary>
        private void SetMIEColumnValue(UltraGridCell ugCell, string strValue)
        {
            DataRow dr = (DataRow)ugCell.Column.Tag;
            string theCodeType = iCareUtilities.RowToValStr(dr, "CODE_TYPE");

            switch (theCodeType)
            {
                case "X":       //Text other TextBox
                case "N":       //Numbers
                case "W":       //integer only
                    ugCell.SetValue(strValue, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Empties the table behind a combo box, whether bound through a DataView or directly to a
        /// DataTable. It then adds a single blank row, so the combo ends up with exactly one empty
        /// choice. Because Clear acts on the underlying table, every view over it loses its rows as
        /// well.
        /// </summary>
        private void ClearComboBoxItems(ComboBox cboClear)
        {
            DataTable dt = null;
            object o = cboClear.DataSource;
            if (o.GetType() == typeof(DataView))
            {
                dt = ((DataView)o).Table;
            }
            else if (o.GetType() == typeof(DataTable))
            {
                dt = (DataTable)o;
            }
            dt.Clear();
            DataRow dataRow = dt.NewRow();
            // Two table layouts are handled: Column1/IEN when Column1 exists, and
            // CHOICE_TEXT/CHOICE_CODE otherwise. The key column is made nullable so the blank row
            // can carry DBNull in it.
            if (dataRow.Table.Columns.Contains("Column1"))
            {
                dataRow["Column1"] = String.Empty;
                dataRow.Table.Columns["IEN"].AllowDBNull = true;
                dataRow["IEN"] = DBNull.Value;
            }
            else
            {
                dataRow["CHOICE_TEXT"] = String.Empty;
                dataRow.Table.Columns["CHOICE_CODE"].AllowDBNull = true;
                dataRow["CHOICE_CODE"] = DBNull.Value;
            }
            // A PROVIDER column, when present, is filled with "P" in the blank row.
            if (dataRow.Table.Columns.Contains("PROVIDER"))
            {
                dataRow["PROVIDER"] = "P";
            }
            dt.Rows.Add(dataRow);
        }

        /// <summary>
        /// Sets a field on the binding source's current row, converting the string to the column's
        /// type. A missing column, or a type other than string, DateTime, Int32 or Double, is
        /// silently skipped. A failed parse throws ArgumentException naming the field. For example,
        /// an Int32 column with "42" stores 42, while "4x" throws.
        /// </summary>
        private void SetHiddenFieldValue(string strFieldKey, string strValue)
        {
            DataRow dr = ((DataRowView)(bsGenEdit.Current)).Row;
            if (dr.Table.Columns.Contains(strFieldKey))
            {
                DataColumn dc = dr.Table.Columns[strFieldKey];
                // Type.GetType("System.String") resolves to the same type as typeof(string), so
                // this is an exact type comparison.
                if (dc.DataType == Type.GetType("System.String"))
                {
                    dr[strFieldKey] = strValue;
                }
                else if (dc.DataType == Type.GetType("System.DateTime"))
                {
                    DateTime fieldDateTime;
                    // Parsing uses the current culture; the field keeps its old value when parsing
                    // fails, because the throw happens before any write.
                    if (DateTime.TryParse(strValue, out fieldDateTime))
                    {
                        dr[strFieldKey] = fieldDateTime;
                    }
                    else
                    {
                        throw new ArgumentException("Invalid DateTime trigger result value for field: " + strFieldKey, "PARMS");
                    }
                }
                else if (dc.DataType == Type.GetType("System.Int32"))
                {
                    int fieldInt32;
                    if (Int32.TryParse(strValue, out fieldInt32))
                    {
                        dr[strFieldKey] = fieldInt32;
                    }
                    else
                    {
                        throw new ArgumentException("Invalid integer trigger result value for field: " + strFieldKey, "PARMS");
                    }
                }

                else if (dc.DataType == Type.GetType("System.Double"))
                {
                    double fieldDouble;
                    if (Double.TryParse(strValue, out fieldDouble))
                    {
                        dr[strFieldKey] = fieldDouble;
                    }
                    else
                    {
                        throw new ArgumentException("Invalid numeric (double) trigger result value for field: " + strFieldKey, "PARMS");
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same conversion and throw rules as SetHiddenFieldValue to a row passed in by
        /// the caller, rather than to bsGenEdit's current row.
        /// </summary>
        private void SetHiddenMIECellValue(DataRow dr, string strFieldKey, string strValue)
        {
            if (dr.Table.Columns.Contains(strFieldKey))
            {
                DataColumn dc = dr.Table.Columns[strFieldKey];
                if (dc.DataType == Type.GetType("System.String"))
                {
                    dr[strFieldKey] = strValue;
                }
                else if (dc.DataType == Type.GetType("System.DateTime"))
                {
                    DateTime fieldDateTime;
                    if (DateTime.TryParse(strValue, out fieldDateTime))
                    {
                        dr[strFieldKey] = fieldDateTime;
                    }
                    else
                    {
                        throw new ArgumentException("Invalid DateTime trigger result value for field: " + strFieldKey, "PARMS");
                    }
                }
                else if (dc.DataType == Type.GetType("System.Int32"))
                {
                    int fieldInt32;
                    if (Int32.TryParse(strValue, out fieldInt32))
                    {
                        dr[strFieldKey] = fieldInt32;
                    }
                    else
                    {
                        throw new ArgumentException("Invalid integer trigger result value for field: " + strFieldKey, "PARMS");
                    }
                }

                else if (dc.DataType == Type.GetType("System.Double"))
                {
                    double fieldDouble;
                    if (Double.TryParse(strValue, out fieldDouble))
                    {
                        dr[strFieldKey] = fieldDouble;
                    }
                    else
                    {
                        throw new ArgumentException("Invalid numeric (double) trigger result value for field: " + strFieldKey, "PARMS");
                    }
                }
            }
        }

        /// <summary>
        /// Finds a control by name, searching nested children. It looks first in this editor's
        /// LayoutControl, or in TableLayoutPanel when LayoutControl is null, and returns the first
        /// match. If nothing matches and Parentdgf is set, it searches Parentdgf's GenEditControl
        /// the same way, one level up only. It returns null when neither search finds the control.
        /// </summary>
        public Control GetControl(string strControlName)
        {
            Control ctrlFound = null;

            Control[] ctrlArray;
            if (LayoutControl == null)
            {
                ctrlArray = TableLayoutPanel.Controls.Find(strControlName, true);
                if (ctrlArray.Length > 0) ctrlFound = ctrlArray[0];
            }
            else
            {
                ctrlArray = LayoutControl.Controls.Find(strControlName, true);
                if (ctrlArray.Length > 0) ctrlFound = ctrlArray[0];
            }
            if (ctrlFound != null)
            {
                return ctrlFound;
            }
            else
            {
                if (Parentdgf != null)
                {
                    if (Parentdgf.GenEditControl.LayoutControl == null)
                    {
                        ctrlArray = Parentdgf.GenEditControl.TableLayoutPanel.Controls.Find(strControlName, true);
                        if (ctrlArray.Length > 0) ctrlFound = ctrlArray[0];
                    }
                    else
                    {
                        ctrlArray = Parentdgf.GenEditControl.LayoutControl.Controls.Find(strControlName, true);
                        if (ctrlArray.Length > 0) ctrlFound = ctrlArray[0];
                    }
                }
                return ctrlFound;
            }
        }

        /// <summary>
        /// Reads a control's value back as a string, using the definition row in its Tag. It is the
        /// counterpart of SetControlValue, though the formats differ for display labels, dates and
        /// multi-item editors. Unknown code types return an empty string, and a control with no
        /// ACTION is read as a Label.
        /// </summary>
        public string GetControlValue(Control ctrl)
        {
            DataRow dr = ((DataRow)ctrl.Tag);
            string theAction = iCareUtilities.RowToValStr(dr, "ACTION");
            string theCodeType = iCareUtilities.RowToValStr(dr, "CODE_TYPE");
            string theTable = iCareUtilities.RowToValStr(dr, "TABLE");

            // For display labels, the key stored in the current binding row wins over the shown
            // text. The field is read by the control's Name; if it holds character 28 and a
            // non-empty first part, that part is returned. For example, "123" + char 28 + "ABC"
            // returns "123", while char 28 + "ABC" returns the label text.
            if (theAction == "D")      //display only label
            {
                DataRow currentDataRow = ((DataRowView)bsGenEdit.Current).Row;
                string theFieldValue = iCareUtilities.RowToValStr(currentDataRow, ctrl.Name);
                string theDisplayValue = (ctrl as Label).Text;
                if (theFieldValue.Contains(((char)28).ToString()))
                {
                    string[] sArray = theFieldValue.Split((char)28);
                    if (!String.IsNullOrEmpty(sArray[0]))
                    {
                        theDisplayValue = sArray[0];
                    }
                }

                return theDisplayValue;
            }
            else if (theAction == "L")
            {
                return (ctrl as Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel).Text;
            }
            else if (theAction != String.Empty)
            {
                switch (theCodeType)
                {
                    case "X":       //Text other TextBox
                    case "N":       //Numbers
                    case "W":       //integer only
                    // Password codes are readable here even though both setters skip them.
                    case "P":       //password
                        return (ctrl as TextBox).Text;
                    // A combo with nothing selected returns an empty string, not null.
                    case "C":   //Keyboard combo selection
                        if ((ctrl as ComboBox).SelectedValue != null)
                        {
                            return (ctrl as ComboBox).SelectedValue.ToString();
                        }
                        else
                        {
                            return String.Empty;
                        }
                    case "K":       //Keyboard yes no CheckBox
                        // Only an exact CheckBoxYN returns its YesNo value; any other control type
                        // gives an empty string.
                        if (ctrl.GetType() == typeof(CheckBoxYN))
                        {
                            return (ctrl as CheckBoxYN).YesNo;
                        }
                        else
                        {
                            return String.Empty;
                        }
                    case "T":     // Table look up
                        // A LabelLookup returns its KeyValue, and an exact ComboBox its
                        // SelectedValue; an unselected value, or any other control type, yields an
                        // empty string.
                        if (ctrl.GetType() == typeof(LabelLookup))
                        {
                            if ((ctrl as LabelLookup).KeyValue != null)
                            {
                                return (ctrl as LabelLookup).KeyValue;
                            }
                            else
                            {
                                return String.Empty;
                            }
                        }
                        else
                        {
                            if (ctrl.GetType() == typeof(ComboBox))
                            {
                                if ((ctrl as ComboBox).SelectedValue == null)
                                {
                                    return String.Empty;
                                }
                                else if ((ctrl as ComboBox).SelectedValue.ToString() != null)
                                {
                                    return (ctrl as ComboBox).SelectedValue.ToString();
                                }
                                else
                                {
                                    return String.Empty;
                                }
                            }
                            else
                            {
                                return String.Empty;
                            }
                        }
                    // A committed value is formatted with the date-time display format when CODE
                    // contains "DATETIME" (case-sensitive), and with the date-only format
                    // otherwise.
                    case "D":      // Date/Datetime type code
                        if ((ctrl as UltraDateTimeEditor).Value != null)
                        {
                            if (iCareUtilities.RowToValStr(((DataRow)ctrl.Tag), "CODE").Contains("DATETIME"))
                            {
                                return (ctrl as UltraDateTimeEditor).DateTime.ToString(iCareUtilities.DateTimeDispFormat());
                            }
                            else
                            {
                                return (ctrl as UltraDateTimeEditor).DateTime.ToString(iCareUtilities.DateDispFormat());
                            }
                        }
                        else
                        {
                            // When Value is still null but the editor is in edit mode with valid
                            // input, the editor's own value is read instead, so a date typed but
                            // not yet committed is still returned. An empty or invalid edit
                            // returns an empty string.
                            if ((ctrl as UltraDateTimeEditor).IsInEditMode && (ctrl as UltraDateTimeEditor).Editor.IsValid)
                            {
                                if ((ctrl as UltraDateTimeEditor).Editor.Value != null)
                                {
                                    if ((ctrl as UltraDateTimeEditor).Editor.Value.ToString() != "")
                                    {
                                        if (iCareUtilities.RowToValStr(((DataRow)ctrl.Tag), "CODE").Contains("DATETIME"))
                                        {
                                            return ((DateTime)(ctrl as UltraDateTimeEditor).Editor.Value).ToString(iCareUtilities.DateTimeDispFormat());
                                        }
                                        else
                                        {
                                            return ((DateTime)(ctrl as UltraDateTimeEditor).Editor.Value).ToString(iCareUtilities.DateDispFormat());
                                        }
                                    }
                                }
                            }
                            return String.Empty;
                        }
                    // Flattens the grid into one string. For each sub-definition row, CODE plus
                    // "=" is followed by that column's values from non-deleted data rows joined by
                    // character 29, and the groups are joined by character 28. With codes A and B
                    // and rows (x1, y1) and (x2, y2), the result is A=x1 + char29 + x2 + char28 +
                    // B=y1 + char29 + y2. An empty table gives A= + char28 + B=.
                    case "M":
                        MultipleItemEditor ugtblMIE = (MultipleItemEditor)ctrl;
                        DataTable dt = (DataTable)ugtblMIE.DataSource;
                        string strReturn = string.Empty;
                        foreach (DataRow drMIECol in ugtblMIE.SubDefDataTable.Rows)
                        {
                            if (strReturn.Length > 0) strReturn += ((char)28).ToString();
                            strReturn += iCareUtilities.RowToValStr(drMIECol, "CODE") + "=";
                            int i = 0;
                            foreach (DataRow iRow in dt.Rows)
                            {
                                if (iRow.RowState != DataRowState.Deleted)
                                {
                                    if (i > 0) strReturn += ((char)29).ToString();
                                    strReturn += iCareUtilities.RowToValStr(iRow, iCareUtilities.RowToValStr(drMIECol, "CODE"));
                                    i += 1;
                                }
                            }
                        }
                        return strReturn;

                    default:
                        return String.Empty;
                }
            }
            else    //no action
            {
                return (ctrl as Label).Text;
            }
        }

        /// <summary>
        /// Builds the same CODE=values layout as the multi-item branch of GetControlValue, but
        /// joins the groups with character 26 instead of character 28. Deleted rows are skipped the
        /// same way.
        /// </summary>
        public string GetMIEValueforValidation(Control ctrl)
        {
            MultipleItemEditor ugtblMIE = (MultipleItemEditor)ctrl;
            DataTable dt = (DataTable)ugtblMIE.DataSource;
            string strReturn = string.Empty;
            foreach (DataRow drMIECol in ugtblMIE.SubDefDataTable.Rows)
            {
                if (strReturn.Length > 0) strReturn += ((char)26).ToString();
                strReturn += iCareUtilities.RowToValStr(drMIECol, "CODE") + "=";
                int i = 0;
                foreach (DataRow iRow in dt.Rows)
                {
                    if (iRow.RowState != DataRowState.Deleted)
                    {
                        if (i > 0) strReturn += ((char)29).ToString();
                        strReturn += iCareUtilities.RowToValStr(iRow, iCareUtilities.RowToValStr(drMIECol, "CODE"));
                        i += 1;
                    }
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Builds the same CODE=values string as GetControlValue. With blnGet true it includes
        /// every non-deleted row; with blnGet false it includes only rows not selected in the grid.
        /// </summary>
        public string GetMIESelectedValues(MultipleItemEditor mie, bool blnGet)
        {
            DataTable dt = (DataTable)mie.DataSource;
            string strReturn = string.Empty;
            UltraGridRow ugr;
            foreach (DataRow drMIECol in mie.SubDefDataTable.Rows)
            {
                if (strReturn.Length > 0) strReturn += ((char)28).ToString();
                strReturn += iCareUtilities.RowToValStr(drMIECol, "CODE") + "=";
                int i = 0;
                int rowIndex = 0;
                // Grid rows are paired with data rows by counting only non-deleted rows, which
                // relies on the grid listing the non-deleted rows in data-table order. With rows
                // r0, r1 (deleted) and r2, grid row 1 pairs with r2. rowIndex restarts for each
                // sub-definition.
                foreach (DataRow iRow in dt.Rows)
                {
                    if (iRow.RowState != DataRowState.Deleted)
                    {
                        ugr = mie.UltraGrid.Rows[rowIndex];
                        rowIndex += 1;
                        if (blnGet)
                        {
                            if (i > 0) strReturn += ((char)29).ToString();
                            strReturn += iCareUtilities.RowToValStr(iRow, iCareUtilities.RowToValStr(drMIECol, "CODE"));
                            i += 1;
                        }
                        else
                        {
                            if (!ugr.Selected)
                            {
                                if (i > 0) strReturn += ((char)29).ToString();
                                strReturn += iCareUtilities.RowToValStr(iRow, iCareUtilities.RowToValStr(drMIECol, "CODE"));
                                i += 1;
                            }
                        }
                    }
                }
            }
            return strReturn;
        }
        #endregion
    }
}
