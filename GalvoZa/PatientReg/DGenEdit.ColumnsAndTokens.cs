/*
 * Configures grid columns from definition rows and expands brace tokens in command strings.
 * UpdateColumn sets up a column of the main edit grid, and UpdateMIEColumn sets up one in a
 * MultipleItemEditor's grid. Each picks a drop-down, date format or checkbox style from CODE_TYPE,
 * then sets caption, order and width, and returns the next free visible position so a caller can
 * carry it through successive definition rows. Both reduce stored values packed as code and text
 * around the U+001C separator to the bare code, so the cells match the value lists they build;
 * GetVFILETable supplies, and caches in m_dsGenEdit, the lookup tables for the editor path. The
 * three ReplaceTokenValues overloads turn {NAME} placeholders into patient, session, control,
 * packed-parameter or data-row values.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using GalvoZa;
using GalvoZa.PatientReg;
using TelleRix;

namespace GalvoZa.PatientReg
{
    public partial class DGenEdit : UserControl
    {
        /// <summary>
        /// Applies one definition row to the main grid column named by its CODE and returns the
        /// next visible position. The column is set up only when COL_TYPE_PEND is "S" and ACTION is
        /// non-empty; otherwise it is hidden and the position comes back unchanged. Example: called
        /// with 3 for a column that is set up, the column gets position 3 and 4 is returned; for a
        /// hidden one, 3 is returned.
        /// </summary>
        private int UpdateColumn(DataRow dr, int iColumnPos)
        {
            String strCode;
            String strType;
            String strColTypePend;
            String strAction;

            strCode = iCareUtilities.RowToValStr(dr, "CODE");
            strAction = iCareUtilities.RowToValStr(dr, "ACTION");
            strColTypePend = iCareUtilities.RowToValStr(dr, "COL_TYPE_PEND");
            // The column is looked up by CODE before any check, so every definition row passed in
            // must name a column that already exists in the grid's band.
            UltraGridColumn ugc = ugdGenEdit.Rows.Band.Columns[strCode];
            if ((iCareUtilities.RowToValStr(dr, "COL_TYPE_PEND") == "S") && (iCareUtilities.RowToValStr(dr, "ACTION").Length > 0))
            {
                // An exception inside is reported in a message box naming the internal column, and
                // the method then returns whatever position it had reached, so one bad definition
                // does not end the caller's loop.
                try
                {
                    // Actions "D" and "L" skip the type-specific setup and keep the column's
                    // default editing behaviour, but they still get the caption, position and
                    // width below.
                    if (strAction == "D") //Delete Only - Leave as default Read-Only
                    { }
                    else if (strAction == "L")//Lock
                    {
                    }
                    else
                    {
                        strType = iCareUtilities.RowToValStr(dr, "CODE_TYPE");
                        switch (strType)
                        {
                            case "C":       // CHOICE List Type - need to rebuild ValueList with RPMS Choice List
                                // The drop-down is fed from a copy of the table behind the form
                                // ComboBox of the same CODE, so the grid and the ComboBox do not
                                // share one DataTable; CHOICE_CODE is stored in the cell and
                                // CHOICE_TEXT is shown.
                                UltraDropDown uddChoiceList = new UltraDropDown();
                                uddChoiceList.Name = "udd" + iCareUtilities.RowToValStr(dr, "CODE");
                                Control cDropDown = GetControl(iCareUtilities.RowToValStr(dr, "CODE"));
                                // Without a form control for this CODE there is no choice source:
                                // 0 is returned at once, and caption, position and width are not
                                // set.
                                if (cDropDown == null) return 0;

                                ComboBox cbChoice = (ComboBox)cDropDown;
                                // The cast requires the ComboBox's DataSource to be a DataView;
                                // any other source throws and is reported by the catch below.
                                DataTable dtDDSource = ((DataView)cbChoice.DataSource).Table;
                                DataTable dtDDChoiceList = new DataTable();
                                dtDDChoiceList = dtDDSource.Copy();
                                uddChoiceList.DataSource = dtDDChoiceList.DefaultView;
                                uddChoiceList.ValueMember = "CHOICE_CODE";
                                uddChoiceList.DisplayMember = "CHOICE_TEXT";
                                ugdGenEdit.Rows.Band.Columns[strCode].ValueList = uddChoiceList;
                                ugdGenEdit.Rows.Band.Columns[strCode].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                                // Stored form values may hold a code and its text joined by
                                // U+001C. Each such value is cut back to the code before the
                                // separator so the cell matches the ValueMember. An empty value,
                                // or one whose code part is empty, becomes DBNull, and the column
                                // is first made to allow DBNull so that assignment does not fail.
                                // Example: "12<U+001C>Yes" becomes "12".
                                if (FormDataTable != null)
                                {
                                    DataTable dtDataTable = FormDataTable;
                                    if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                                    {
                                        foreach (DataRow dataRow in dtDataTable.Rows)
                                        {
                                            DataRow drFormDataRow = dataRow;
                                            String strFDValue = iCareUtilities.RowToValStr(drFormDataRow, strCode);
                                            // If Field Contains SEP Field
                                            if (strFDValue.Contains('\u001C'.ToString()) || string.IsNullOrEmpty(strFDValue))
                                            {
                                                string[] fdArray = strFDValue.Split('\u001C');
                                                if (string.IsNullOrEmpty(strFDValue) || string.IsNullOrEmpty(fdArray[0]))
                                                {
                                                    drFormDataRow.Table.Columns[strCode].AllowDBNull = true;
                                                    drFormDataRow[strCode] = DBNull.Value;
                                                }
                                                else
                                                {
                                                    drFormDataRow[strCode] = fdArray[0];
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            // Date columns only get a display format here; a CODE containing
                            // "DATETIME" gets the date-and-time format and any other gets the
                            // date-only one.
                            case "D":
                                if (iCareUtilities.RowToValStr(dr, "CODE").Contains("DATETIME"))
                                {
                                    ugc.Format = iCareUtilities.DateTimeDispFormat();
                                }
                                else
                                {
                                    ugc.Format = iCareUtilities.DateDispFormat();
                                }
                                break;
                            case "T":       // Table Lookup
                                if (iCareUtilities.RowToValStr(dr, "TABLE_LOOKUP") != "Y")
                                {        // VFILE - Need to rebuild Datatable to force IEN - Column1
                                    // For tables that are not label lookups, the drop-down maps
                                    // IEN to Column1 text from the ComboBox's source rows.
                                    UltraDropDown uddVFILE = new UltraDropDown();
                                    uddVFILE.Name = "udd" + iCareUtilities.RowToValStr(dr, "CODE");
                                    Control cDDTable = GetControl(iCareUtilities.RowToValStr(dr, "CODE"));
                                    if (cDDTable == null) return 0;
                                    ComboBox cbVFILE = (ComboBox)cDDTable;

                                    DataTable dtVFILESource = ((DataView)cbVFILE.DataSource).Table;
                                    // Clone copies only the schema, so IEN can be made nullable in
                                    // the copy before ImportRow brings each source row's values
                                    // across, even if the source column forbids DBNull.
                                    DataTable dtVFILE = dtVFILESource.Clone();
                                    dtVFILE.Columns["IEN"].AllowDBNull = true;
                                    foreach (DataRow dRows in dtVFILESource.Rows)
                                    {
                                        dtVFILE.ImportRow(dRows);
                                    }

                                    uddVFILE.DataSource = dtVFILE.DefaultView;
                                    uddVFILE.ValueMember = "IEN";
                                    uddVFILE.DisplayMember = "Column1";
                                    ugdGenEdit.Rows.Band.Columns[strCode].ValueList = uddVFILE;
                                    ugdGenEdit.Rows.Band.Columns[strCode].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

                                    // The same normalisation as the choice list: packed
                                    // code-and-text values keep the code, and empty ones become
                                    // DBNull.
                                    if (FormDataTable != null)
                                    {
                                        DataTable dtDataTable = FormDataTable;
                                        if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                                        {
                                            foreach (DataRow dataRow in dtDataTable.Rows)
                                            {
                                                DataRow drFormDataRow = dataRow;
                                                String strFDValue = iCareUtilities.RowToValStr(drFormDataRow, strCode);
                                                // If Field Contains SEP Field
                                                if (strFDValue.Contains('\u001C'.ToString()) || string.IsNullOrEmpty(strFDValue))
                                                {
                                                    string[] fdArray = strFDValue.Split('\u001C');
                                                    if (string.IsNullOrEmpty(fdArray[0]) || string.IsNullOrEmpty(strFDValue))
                                                    {
                                                        drFormDataRow.Table.Columns[strCode].AllowDBNull = true;
                                                        drFormDataRow[strCode] = DBNull.Value;
                                                    }
                                                    else
                                                    {
                                                        drFormDataRow[strCode] = fdArray[0];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Verify Label Lookup replace with new values
                                    if (FormDataTable != null)
                                    {
                                        DataTable dtDataTable = FormDataTable;
                                        if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                                        {
                                            foreach (DataRow dataRow in dtDataTable.Rows)
                                            {
                                                DataRow drFormDataRow = dataRow;
                                                String strFDValue = iCareUtilities.RowToValStr(drFormDataRow, strCode);
                                                // If Field Contains SEP Field
                                                if (strFDValue.Contains('\u001C'.ToString()))
                                                {
                                                    Control ctlLabel = GetControl(strCode);
                                                    if (ctlLabel == null) return 0;
                                                    LabelLookup loldLookup = (LabelLookup)ctlLabel;
                                                    if (loldLookup != null)
                                                    {
                                                        string[] FDArray = strFDValue.Split('\u001C');
                                                        loldLookup.AddListItem(FDArray[0], FDArray[1]);
                                                        // Unlike the branches above, AllowDBNull is not
                                                        // changed here: an empty code becomes DBNull only if
                                                        // the column already allows it, and otherwise the
                                                        // empty string is stored.
                                                        if ((string.IsNullOrEmpty(FDArray[0])) && drFormDataRow.Table.Columns[strCode].AllowDBNull)
                                                        {
                                                            drFormDataRow[strCode] = DBNull.Value;
                                                        }
                                                        else
                                                        {
                                                            drFormDataRow[strCode] = FDArray[0];
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case "K":
                                // Checkbox columns read the "FormData" table straight from
                                // m_dsGenEdit rather than from FormDataTable. They normalise
                                // packed values only when a CheckBoxYN control of this CODE
                                // exists, and a missing control returns 0 at once.
                                ugc.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                                if (m_dsGenEdit.Tables.Contains("FormData"))
                                {
                                    DataTable dtDataTable = m_dsGenEdit.Tables["FormData"];
                                    if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                                    {
                                        foreach (DataRow dataRow in dtDataTable.Rows)
                                        {
                                            DataRow drFormDataRow = dataRow;
                                            String strFDValue = iCareUtilities.RowToValStr(drFormDataRow, strCode);
                                            // If Field Contains SEP Field
                                            if (strFDValue.Contains('\u001C'.ToString()))
                                            {
                                                Control cCheckYN = GetControl(strCode);
                                                if (cCheckYN == null) return 0;
                                                CheckBoxYN cbYN = (CheckBoxYN)cCheckYN;
                                                if (cbYN != null)
                                                {
                                                    string[] FDArray = strFDValue.Split('\u001C');
                                                    if ((string.IsNullOrEmpty(FDArray[0])) && drFormDataRow.Table.Columns[strCode].AllowDBNull)
                                                    {
                                                        drFormDataRow[strCode] = DBNull.Value;
                                                    }
                                                    else
                                                    {
                                                        drFormDataRow[strCode] = FDArray[0];
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                break;
                            default:
                                break;
                        }
                    }
                    // ALT_DISPLAY, when non-empty, overrides DISPLAY_COLUMN as the header text.
                    ugc.Header.Caption = iCareUtilities.RowToValStr(dr, "DISPLAY_COLUMN");
                    if (iCareUtilities.RowToValStr(dr, "ALT_DISPLAY").Length > 0) ugc.Header.Caption = iCareUtilities.RowToValStr(dr, "ALT_DISPLAY");
                    // Post-increment: the column takes the current position, and the counter moves
                    // on for the next column that is set up.
                    ugc.Header.VisiblePosition = iColumnPos++;
                    // A SIZE that is not positive falls back to a width of 90.
                    if (iCareUtilities.RowToValInt(dr, "SIZE") > 0)
                    {
                        ugc.Width = iCareUtilities.RowToValInt(dr, "SIZE");
                    }
                    else
                    {
                        ugc.Width = 90;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in Degenedit UpdateColumn: " + ex.Message + "\n internal column=" + strCode);
                }
            }
            else
            {
                // Hidden columns do not use up a position.
                ugc.Hidden = true;
            }
            return iColumnPos;
        }
        /// <summary>
        /// MultipleItemEditor counterpart of UpdateColumn for the editor's own grid, storing the
        /// definition row in the column's Tag. Here COL_TYPE_PEND "S" alone shows the column, and
        /// an empty ACTION only disables its cells. Value lists come from server data or
        /// GetVFILETable rather than from form controls, and existing items are kept, so calling it
        /// again for the same column adds only codes that are missing.
        /// </summary>
        private int UpdateMIEColumn(MultipleItemEditor mieColUpdate, DataRow dr, int iColumnPos)
        {
            string strCode = iCareUtilities.RowToValStr(dr, "CODE");
            string strTable = iCareUtilities.RowToValStr(dr, "TABLE");
            string strDefaultValue = iCareUtilities.RowToValStr(dr, "DEFAULT");
            string strAltDisplay = iCareUtilities.RowToValStr(dr, "DISPLAY_COLUMN");
            UltraGridColumn ugc = mieColUpdate.UltraGrid.Rows.Band.Columns[strCode];
            ugc.Tag = dr;
            if (iCareUtilities.RowToValStr(dr, "COL_TYPE_PEND") == "S")
            {  //Unless Action is set edit cell will be blocked
                if (iCareUtilities.RowToValStr(dr, "ACTION").Length == 0) ugc.CellActivation = Activation.Disabled;
                string strType = iCareUtilities.RowToValStr(dr, "CODE_TYPE");
                switch (strType)
                {
                    case "C":
                        // The choice list is requested with VFILE_NAME and CODE as caret-delimited
                        // pieces of the call; RPMSDataTable returns rows whose CHOICE_CODE and
                        // CHOICE_TEXT columns are read below.
                        string strCall = "AGG GET WINDOW CHOICE^" + iCareUtilities.RowToValStr(dr, "VFILE_NAME")
                            + "^" + strCode;
                        DataTable dtCallData = PatientRegDocumentManager.Current.RPMSDataTable(strCall, "Window Choice-" + strTable, true);

                        ValueList vlChoice;
                        // An existing list is reused only if it is exactly a ValueList; any other
                        // kind, such as an UltraDropDown, is replaced by a new ValueList.
                        if (ugc.ValueList != null && ugc.ValueList.GetType() == typeof(ValueList))
                            vlChoice = (ValueList)ugc.ValueList;
                        else
                        {
                            vlChoice = new ValueList();
                            ugc.ValueList = vlChoice;
                        }
                        // Each code is added once: the inner scan compares it, as a string, with
                        // every value already in the list, so repeated rows or repeated calls do
                        // not duplicate entries. The scan is linear for each row, so the cost
                        // grows with the square of the list size.
                        foreach (DataRow drCallData in dtCallData.Rows)
                        {
                            bool bAdd = false;
                            for (int i = 0; i < ugc.ValueList.ItemCount; i++)
                            {
                                if (ugc.ValueList.GetValue(i).ToString() == iCareUtilities.RowToValStr(drCallData, "CHOICE_CODE"))
                                {
                                    bAdd = true;
                                    break;
                                }
                            }
                            if (!bAdd)
                            {
                                vlChoice.ValueListItems.Add(iCareUtilities.RowToValStr(drCallData, "CHOICE_CODE"),
                                iCareUtilities.RowToValStr(drCallData, "CHOICE_TEXT"));
                            }
                        }
                        // The DropDownList style makes cells pick from the listed codes rather
                        // than take typed text.
                        mieColUpdate.UltraGrid.Rows.Band.Columns[strCode].ValueList = vlChoice;
                        mieColUpdate.UltraGrid.Rows.Band.Columns[strCode].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                        break;
                    case "D":
                        // Declared in the switch section, so the "T" case below shares this
                        // variable.
                        DataTable dtData;
                        // A CODE containing "DATETIME" gets a date-and-time format and editor
                        // style; any other date column gets the date-only pair.
                        if (iCareUtilities.RowToValStr(dr, "CODE").Contains("DATETIME"))
                        {
                            ugc.Format = iCareUtilities.DateTimeDispFormat(); 
                            ugc.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;                           
                        }
                        else
                        {
                            ugc.Format = iCareUtilities.DateDispFormat(); 
                            ugc.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;                            
                        }
                        break;
                    case "T":
                        // For tables that are not label lookups, GetVFILETable supplies the rows,
                        // and the list maps IEN to Column1 text with the same add-once scan, keyed
                        // on IEN.
                        if (iCareUtilities.RowToValStr(dr, "TABLE_LOOKUP") != "Y")
                        {
                            dtData = GetVFILETable(dr);
                            ValueList vlVFILE;

                            if (ugc.ValueList != null && ugc.ValueList.GetType() == typeof(ValueList))
                                vlVFILE = (ValueList)ugc.ValueList;
                            else
                            {
                                vlVFILE = new ValueList();
                                ugc.ValueList = vlVFILE;
                            }

                            foreach (DataRow drdtData in dtData.Rows)
                            {
                                bool bAdd = false;
                                for (int i = 0; i < ugc.ValueList.ItemCount; i++)
                                {
                                    if (ugc.ValueList.GetValue(i).ToString() == iCareUtilities.RowToValStr(drdtData, "IEN"))
                                    {
                                        bAdd = true;
                                        break;
                                    }
                                }
                                if (!bAdd)
                                {
                                    vlVFILE.ValueListItems.Add(iCareUtilities.RowToValStr(drdtData, "IEN"),
                                    iCareUtilities.RowToValStr(drdtData, "Column1"));
                                }

                            }
                            mieColUpdate.UltraGrid.Rows.Band.Columns[strCode].ValueList = vlVFILE;
                            mieColUpdate.UltraGrid.Rows.Band.Columns[strCode].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                            // VERIFIY / CORRECT LABEL LOOKUPS
                            if (mieColUpdate.DataSource.GetType() == typeof(DataView))
                                dtData = ((DataView)mieColUpdate.DataSource).Table;
                            else
                                dtData = (DataTable)mieColUpdate.DataSource;
                            // The editor's DataSource may be a DataView or a DataTable; either way
                            // the rows of the underlying table are normalised as in UpdateColumn.
                            // The code is kept, and empty values become DBNull once the column is
                            // made nullable.
                            if (dtData != null && dtData.Rows.Count > 0)
                            {
                                foreach (DataRow drdtData in dtData.Rows)
                                {
                                    string strFDValue = iCareUtilities.RowToValStr(drdtData, strCode);
                                    // If Field Contains SEP Field
                                    if (strFDValue.Contains('\u001C'.ToString()) || string.IsNullOrEmpty(strFDValue))
                                    {
                                        string[] FDArray = strFDValue.Split('\u001C');
                                        if (string.IsNullOrEmpty(FDArray[0]) || string.IsNullOrEmpty(strFDValue))
                                        {
                                            drdtData.Table.Columns[strCode].AllowDBNull = true;
                                            drdtData[strCode] = DBNull.Value;
                                        }
                                        else
                                        {
                                            drdtData[strCode] = FDArray[0];
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // VERIFIY / CORRECT LABEL LOOKUPS
                            if (mieColUpdate.DataSource.GetType() == typeof(DataView))
                                dtData = ((DataView)mieColUpdate.DataSource).Table;
                            else
                                dtData = (DataTable)mieColUpdate.DataSource;
                            // Label-lookup columns normalise only values containing the separator,
                            // so every split here has at least a code and a text piece.
                            if (dtData != null && dtData.Rows.Count > 0)
                            {
                                foreach (DataRow drdtData in dtData.Rows)
                                {
                                    string strFDValue = iCareUtilities.RowToValStr(drdtData, strCode);

                                    // If Field Contains SEP Field
                                    if (strFDValue.Contains('\u001C'.ToString()))
                                    {
                                        // The LabelLookup is found by CODE anywhere under
                                        // tblpGenEditPanel, including nested containers, and the
                                        // first match is used.
                                        Control[] ac = tblpGenEditPanel.Controls.Find(strCode, true);
                                        LabelLookup loldLookup = (LabelLookup)ac[0];
                                        if (loldLookup != null)
                                        {
                                            string[] FDArray = strFDValue.Split('\u001C');
                                            // Registers the code and its text with the control. As
                                            // in UpdateColumn, an empty code becomes DBNull only
                                            // where the column already allows it; otherwise the
                                            // empty string is stored.
                                            loldLookup.AddListItem(FDArray[0], FDArray[1]);

                                            if ((string.IsNullOrEmpty(FDArray[0])) && drdtData.Table.Columns[strCode].AllowDBNull)
                                            {
                                                drdtData[strCode] = DBNull.Value;
                                            }
                                            else
                                            {   
                                                drdtData[strCode] = FDArray[0];
                                            }
                                        }
                                    }

                                }
                            }

                        }
                        break;
                    case "K":
                        // Checkbox columns only get their style here; their stored values are not
                        // rewritten.
                        ugc.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                        break;
                    default:
                        break;
                }
                // Cleared explicitly, which also undoes any earlier hiding of this column.
                ugc.Hidden = false;
                ugc.Header.Caption = iCareUtilities.RowToValStr(dr, "DISPLAY_COLUMN");
                if (iCareUtilities.RowToValStr(dr, "ALT_DISPLAY").Length > 0) ugc.Header.Caption = iCareUtilities.RowToValStr(dr, "ALT_DISPLAY");
                ugc.Header.VisiblePosition = iColumnPos++;
                if (iCareUtilities.RowToValInt(dr, "SIZE") > 0)
                {
                    ugc.Width = iCareUtilities.RowToValInt(dr, "SIZE");
                }
                else
                {
                    ugc.Width = 90;
                }
            }
            else
            {
                ugc.Hidden = true;
            }
            return iColumnPos;
        }
        /// <summary>
        /// Returns the IEN/Column1 lookup table for a definition row's TABLE, caching data in
        /// m_dsGenEdit. The path taken depends on TABLE and TABLE_PRELOAD. Every path except the
        /// cached one at the end of the preload branch then makes sure the table has an entry with
        /// empty text and DBNull IEN.
        /// </summary>
        private DataTable GetVFILETable(DataRow dr)
        {
            string strCode = iCareUtilities.RowToValStr(dr, "CODE");
            string strTable = iCareUtilities.RowToValStr(dr, "TABLE");

            DataTable dtVFILE = null;

            if (strTable != string.Empty)
            {
                // TABLE "200" is served from the global "Users" table. A copy is cached on first
                // use and later calls copy the cache, so a filter set on the returned table does
                // not touch the cached one.
                if (strTable == "200")
                {
                    if (m_dsGenEdit.Tables.IndexOf("Users") == -1)
                    {
                        dtVFILE = iCareUtilities.RPMSGetGlobalTable("Users", false).Copy();
                        m_dsGenEdit.Tables.Add(dtVFILE.Copy());
                    }
                    else dtVFILE = m_dsGenEdit.Tables["Users"].Copy();
                    // With PROV_SCREEN "Y", only rows whose PROVIDER is "P" stay visible through
                    // DefaultView; rows are not removed from the table.
                    if (iCareUtilities.RowToValStr(dr, "PROV_SCREEN") == "Y")
                    {
                        dtVFILE.DefaultView.RowFilter = "PROVIDER = 'P'";
                    }
                }
                else
                {
                    // With TABLE_PRELOAD "N" no rows are fetched. An empty IEN/Column1 table is
                    // built, any cached table of the same name is removed and disposed, and a copy
                    // of the new empty table takes its place.
                    if (iCareUtilities.RowToValStr(dr, "TABLE_PRELOAD") == "N")
                    {
                        dtVFILE = new System.Data.DataTable(strTable);
                        dtVFILE.Columns.Add("IEN");
                        dtVFILE.Columns["IEN"].AllowDBNull = true;
                        dtVFILE.Columns.Add("Column1");

                        if (m_dsGenEdit.Tables.Contains(strTable))
                        {
                            DataTable dtThisDT = m_dsGenEdit.Tables[strTable];
                            m_dsGenEdit.Tables.Remove(strTable);
                            dtThisDT.Dispose();
                        }
                        m_dsGenEdit.Tables.Add(dtVFILE.Copy());
                    }
                    else
                    {
                        // Otherwise, a table not yet cached is fetched with a caret-delimited
                        // server call, and IEN, when present, becomes its primary key.
                        if (m_dsGenEdit.Tables.IndexOf(strTable) == -1)
                        {
                            String strCall = "AGG GET WINDOW DEF TABLE^" + strTable;
                            dtVFILE = PatientRegDocumentManager.Current.RPMSDataTable(strCall, strTable, true);
                            if (dtVFILE.Columns.Contains("IEN"))
                            {
                                DataColumn[] keys = new DataColumn[1];
                                keys[0] = dtVFILE.Columns["IEN"];
                                dtVFILE.PrimaryKey = keys;
                            }
                        }
                        else
                        {
                            // A cached table is returned as the same instance, without the
                            // blank-entry step.
                            dtVFILE = m_dsGenEdit.Tables[strTable];
                            return dtVFILE;
                        }
                    }
                }
            }
            // The blank entry has empty Column1 and DBNull IEN. Where a PROVIDER column exists it
            // is set to "P", so the entry also passes the provider filter above.
            if (!BlankRowAdded(dtVFILE))
            {
                DataRow drVFILEBlank = dtVFILE.NewRow();
                drVFILEBlank["Column1"] = string.Empty;
                drVFILEBlank.Table.Columns["IEN"].AllowDBNull = true;
                drVFILEBlank["IEN"] = System.DBNull.Value;
                if (drVFILEBlank.Table.Columns.Contains("PROVIDER")) drVFILEBlank["PROVIDER"] = "P";
                dtVFILE.Rows.Add(drVFILEBlank);
            }
            return dtVFILE;
        }

        /// <summary>
        /// Expands {NAME} tokens in strSource from the patient, the server session or controls on
        /// tblpGenEditPanel. Splitting on '{' and then '}' yields each token name, and pieces
        /// without a '}' are skipped. Example: "CMD^{DFN}^{TODAY}" splits into "CMD^", "DFN}^" and
        /// "TODAY}", giving DFN and TODAY. String.Replace swaps every occurrence, so a repeated
        /// token is fully filled on its first visit.
        /// </summary>
        public string ReplaceTokenValues(string strSource)
        {
            string strReturn = strSource;
            char[] cSep = new char[1] { '{' };
            string[] strArray = strSource.Split(cSep);
            foreach (string strElement in strArray)
            {
                cSep = new char[1] { '}' };
                string[] strElements = strElement.Split(cSep);
                if  (strElements.Length < 2) { continue; }
                string strField = strElements[0];
                string strVal;
                switch (strField)
                {
                    case "DOB":
                        // DOB and AGGPTDOB both give the patient's date of birth in the date
                        // display format.
                        strReturn = strReturn.Replace("{" + strField + "}", Patient.DOB.ToString(iCareUtilities.DateDispFormat()));
                        break;
                    case "AGGPTDOB":
                        strReturn = strReturn.Replace("{" + strField + "}", Patient.DOB.ToString(iCareUtilities.DateDispFormat()));
                        break;
                    case "NOW":
                    // NOW and DT give the value from GetServerDateNoon in the date-time format;
                    // TODAY gives the same value in the date-only format.
                    case "DT":
                        strReturn = strReturn.Replace("{" + strField + "}", iCareUtilities.GetServerDateNoon().ToString(iCareUtilities.DateTimeDispFormat()));
                        break;
                    case "TODAY":
                        strReturn = strReturn.Replace("{" + strField + "}", iCareUtilities.GetServerDateNoon().ToString(iCareUtilities.DateDispFormat()));
                        break;
                    case "DUZ":
                        strReturn = strReturn.Replace("{" + strField + "}", PatientRegDocumentManager.Current.RemoteSession.User.Duz);
                        break;
                    case "DUZ(2)":
                        strReturn = strReturn.Replace("{" + strField + "}", PatientRegDocumentManager.Current.RemoteSession.User.Division.ToString());
                        break;
                    case "DUZ2IEN":
                        strReturn = strReturn.Replace("{" + strField + "}", PatientRegDocumentManager.Current.RemoteSession.User.Division.Ien.ToString());
                        break;
                    case "USERNAME":
                        strReturn = strReturn.Replace("{" + strField + "}", PatientRegDocumentManager.Current.RemoteSession.User.Name);
                        break;
                    case "DUZUSER":
                        // DUZUSER packs DUZ and the user name around U+001C, the same
                        // code-and-text layout that the column methods take apart.
                        strReturn = strReturn.Replace("{" + strField + "}", PatientRegDocumentManager.Current.RemoteSession.User.Duz + '\u001C'.ToString() + PatientRegDocumentManager.Current.RemoteSession.User.Name);
                        break;
                    // Without a patient, SX stays in the text as a literal token, while DFN and
                    // PATDFN become empty.
                    case "SX":
                        if (Patient != null)
                        {
                            strReturn = strReturn.Replace("{" + strField + "}", Patient.Gender);
                        }
                        break;
                    case "PATDFN":
                    case "DFN":
                        if (Patient != null)
                        {
                            strReturn = strReturn.Replace("{" + strField + "}", Patient.DFN.ToString());
                        }
                        else
                        {
                            strReturn = strReturn.Replace("{" + strField + "}", "");
                        }
                        break;
                    default:
                        {
                            // Any other token must name a control directly in the panel's Controls
                            // collection, and its value is read with GetControlValue. An empty
                            // value throws ArgumentException naming the field by the
                            // DISPLAY_COLUMN of the definition row held in the control's Tag.
                            // Names that match no control stay in the text.
                            if (tblpGenEditPanel.Controls.ContainsKey(strField))
                            {
                                strVal = GetControlValue(tblpGenEditPanel.Controls[strField]);
                                if (string.IsNullOrEmpty(strVal))
                                {
                                    throw new System.ArgumentException("Please enter a value for " + iCareUtilities.RowToValStr((DataRow)tblpGenEditPanel.Controls[strField].Tag, "DISPLAY_COLUMN"));
                                }
                                else
                                {
                                    strReturn = strReturn.Replace("{" + strField + "}", strVal);
                                }
                            }
                        }
                         break;
                }

            }
            return strReturn;
        }
        /// <summary>
        /// Takes token values from a packed parameter list instead of live sources. It skips pieces
        /// without '}' and stops after the first token it replaces, so only one token name is
        /// filled; a name absent from the list becomes the empty string. Example: source "X^{DFN}"
        /// with list "DFN=5" gives "X^5".
        /// </summary>
        public string ReplaceTokenValues(string strPackedParamList, string strSource)
        {
            string strReturn = strSource;

            char[] cSep = new char[] { '{' };
         
            string[] strArray = strSource.Split(cSep);
            foreach (string strElement in strArray)
            {
                if (!strElement.Contains("}")) { continue; }
                cSep = new char[] { '}' };
           
                string[] strElements = strElement.Split(cSep);
                if (strElements.Length < 2) { continue; }
                string strField = strElements[0];
     
                strReturn = strReturn.Replace("{" + strField + "}", GetValuefromPackedString(strPackedParamList, strField, '\u001C'));
                break;
            }

            return strReturn;
        }
        /// <summary>
        /// Looks up strFieldName in strSource, read as NAME=value pairs split on chrDelim. Pieces
        /// that do not split into exactly two parts on '=' are ignored, so a value containing '='
        /// never matches. If the name repeats, the last pair wins, and no match yields the empty
        /// string. Example: "DFN=5&lt;U+001C&gt;TYPE=A" with "TYPE" returns "A".
        /// </summary>
        private string GetValuefromPackedString(String strSource, String strFieldName, char chrDelim)
        {
            string strReturn = string.Empty;
            string[] sArray = strSource.Split(chrDelim);
            foreach (string s in sArray)
            {
                char[] cDelim = new char[] { '=' };
                string[] sArray2 = s.Split(cDelim);
                if (sArray2.Length == 2)
                {
                    if (sArray2[0] == strFieldName)
                    {
                        strReturn = sArray2[1];
                    }
                }
            }
            return strReturn;
        }
        /// <summary>
        /// Expands tokens from a data row: patient and session tokens as in the first overload,
        /// TYPE or TRANSTYPE from the row's state, and any other name from the row's column of that
        /// name. Tokens with no matching column, and DFN or SX without a patient, stay in the text
        /// as literal tokens.
        /// </summary>
        public string ReplaceTokenValues(DataRow dr, string strSource)
        {
            // This one exact command string is rewritten to a longer form with an extra caret
            // piece before expansion; any other source is used as given.
            if (strSource == "AGG BUILD WINDOW MULTIPLE^43^{DFN}")
            {
                strSource = "AGG BUILD WINDOW MULTIPLE^Other Tribe^43^{DFN}";
            }
            string strReturn = strSource;
            char[] cSep = new char[1] { '{' };
            string[] strArray = strSource.Split(cSep);
            foreach (string strElement in strArray)
            {
                cSep = new char[1] { '}' };
                string[] strElements = strElement.Split(cSep);
                if (strElements.Length < 2) { continue; }
                string strField = strElements[0];
                string strVal;
                switch (strField)
                {
                    case "DOB":
                        strReturn = strReturn.Replace("{" + strField + "}", Patient.DOB.ToString(iCareUtilities.DateDispFormat()));
                        break;
                    case "AGGPTDOB":
                        strReturn = strReturn.Replace("{" + strField + "}", Patient.DOB.ToString(iCareUtilities.DateDispFormat()));
                        break;
                    case "NOW":
                        strReturn = strReturn.Replace("{" + strField + "}", iCareUtilities.GetServerDateNoon().ToString(iCareUtilities.DateTimeDispFormat()));
                        break;
                    case "DUZ(2)":
                        strReturn = strReturn.Replace("{" + strField + "}", PatientRegDocumentManager.Current.RemoteSession.User.Division.ToString());                        break;
                    case "DUZ2IEN":
                        strReturn = strReturn.Replace("{" + strField + "}", PatientRegDocumentManager.Current.RemoteSession.User.Division.Ien.ToString());
                        break;
                    case "SX":
                        if(Patient != null)
                        {
                            strReturn = strReturn.Replace("{" + strField + "}", Patient.Gender);
                        }
                        break;
                    case "PATDFN":
                    case "DFN":
                        if (Patient != null) strReturn = strReturn.Replace("{" + strField + "}", Patient.DFN.ToString());
                        break;
                    case "TYPE":
                    case "TRANSTYPE":
                        // Added rows map to "A", deleted rows to "D", and every other state,
                        // including Modified and Unchanged, to "E".
                        switch (dr.RowState)
                        {
                            case DataRowState.Added:
                                strReturn = strReturn.Replace("{" + strField + "}", "A");
                                break;
                            case DataRowState.Deleted:
                                strReturn = strReturn.Replace("{" + strField + "}", "D");
                                break;
                            default:
                                strReturn = strReturn.Replace("{" + strField + "}", "E");
                                break;
                        }
                        break;
                    default:
                        {
                            if (dr.Table.Columns.Contains(strField))
                            {
                                strVal = "";
                                // A deleted row's current values cannot be read, so its Original
                                // version supplies the value; other rows go through RowToValStr.
                                if (dr.RowState == DataRowState.Deleted)
                                {
                                    strVal = dr[strField, DataRowVersion.Original].ToString();
                                }
                                else
                                {
                                    strVal = iCareUtilities.RowToValStr(dr, strField);
                                }
                                strReturn = strReturn.Replace("{" + strField + "}", strVal);
                            }
                        }
                        break;
                }

            }
            return strReturn;
        }

        /// <summary>
        /// Delegates to the two-argument overload, passing null as the second argument.
        /// </summary>
        public DataTable GetTriggerTable(DataRow drDefRow)
        {
            return GetTriggerTable(drDefRow, null);
        }

    }
}
