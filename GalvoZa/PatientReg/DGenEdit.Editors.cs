/*
 * Builds and refreshes the field editors of the DGenEdit control from field-definition rows, each
 * keyed by the row's CODE. Each Create method makes a new control named after that code, keeps the
 * row in Tag, binds the control to the bsGenEdit column of the same name and attaches the form's
 * event handlers. Each Update method instead finds the existing control through GetControl,
 * returns null when there is none, and reapplies the row, the data setup, the binding and the
 * handlers. A lookup label shares its choice table with the ugdGenEdit grid column of the same
 * code: whichever call runs first for a code builds a one-row "{none}" table, and later calls
 * reuse it. Multiple-item editors fetch a sub-definition table over RPMS and build their grid from
 * it through CreateEmptyMIEDataTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinStatusBar;

using GalvoZa.PatientReg;
using TelleRix;
using Infragistics.Shared;

namespace GalvoZa.PatientReg
{
    public partial class DGenEdit : UserControl
    {
        /// <summary>
        /// Creates the LabelLookup for one field row at tab position iTabIndex, giving it the
        /// form's error provider and ReplaceTokenValues as its token parser.
        /// </summary>
        private LabelLookup CreateLabelLookup(int iTabIndex, DataRow drVFile)
        {
            string code = iCareUtilities.RowToValStr(drVFile, "CODE");

            string uDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");
            string strTable = iCareUtilities.RowToValStr(drVFile, "TABLE");
            string strTableScreen = iCareUtilities.RowToValStr(drVFile, "TABLE_SCREEN");
            string strFilter = string.Empty;

            LabelLookup ll = new LabelLookup(errorProvider1, new LabelLookup.delTokenParseMethod(ReplaceTokenValues));
            ll.Name = code;
            ll.TabIndex = iTabIndex;
            // Tag holds the definition row, and the steps below read CODE back from it, so Tag
            // must be set before the drop-down lookup.
            ll.Tag = drVFile;
            ll.Anchor = AnchorStyles.Left;
            ll.TableName = strTable;
            ll.TableScreen = strTableScreen;

            // Placeholder drop-down; it is replaced by the grid column's existing list when there
            // is one, so only the first control built for a code creates a choice table.
            UltraDropDown udd = new UltraDropDown();

            // The cast requires any ValueList already on this column to be an UltraDropDown, as
            // set by this method or UpdateLabelLookup.
            if (ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE")].ValueList != null)
            {
                udd = (UltraDropDown)ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE")].ValueList;
            }
            else
            {
                udd.Name = "udd" + iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE");

                // The table takes the drop-down's name, e.g. code "STATUS" gives "uddSTATUS".
                DataTable dtu = new DataTable(udd.Name);
                dtu.Columns.Add("CHOICE_CODE");
                dtu.Columns.Add("CHOICE_TEXT");

                DataRow ddr = dtu.NewRow();
                // Seeds the list with a single "{none}" row whose code is null, so the user can
                // pick an empty value.
                ddr.Table.Columns["CHOICE_CODE"].AllowDBNull = true;
                ddr["CHOICE_CODE"] = null;
                ddr["CHOICE_TEXT"] = "{none}";
                dtu.Rows.Add(ddr);

                // The drop-down gets the table's DefaultView, and a later line casts DataSource
                // back to DataView to reach the table, so this must stay a DataView.
                udd.DataSource = dtu.DefaultView;
                udd.ValueMember = "CHOICE_CODE";
                udd.DisplayMember = "CHOICE_TEXT";

                ugdGenEdit.Refresh();
                
                // The grid column now uses this drop-down, and the DropDownValidate style checks
                // cell input against its entries.
                ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE")].ValueList = udd; 
                
                ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE")].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            }

            // Edits and validation on the label go to the form's shared lookup handlers.
            ll.Value_Edited += new LabelLookupValueEditedEventHandler(OnLabelLookup_Value_Edited);
            ll.Validating += new CancelEventHandler(OnLabelLookup_Validating);
            ll.ValueMember = "CHOICE_CODE";
            ll.DisplayMember = "CHOICE_TEXT";
            ll.LookupMember = "KeyVal";             
            // The label uses the same DataTable as the grid column's drop-down, so rows added to
            // that table show in both.
            ll.DataSource = ((DataView)udd.DataSource).Table;
            ll.Refresh();

            // Binds KeyValue to the bsGenEdit column named by the field code, so the binding
            // source must expose that column.
            Binding bndLabelText = ll.DataBindings.Add("KeyValue", bsGenEdit, code);

            // In the two multiple-record modes the binding never writes back, so changes in the
            // label are not pushed into bsGenEdit by this binding.
            if (this.FormEditMode == FormEditModes.MultipleRecordAddEdit ||
                this.FormEditMode == FormEditModes.MultipleRecordEditOnly)
            {
                bndLabelText.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            }

            return ll;
        }

        /// <summary>
        /// Reapplies a definition row to the LabelLookup already named by its code. Name, TabIndex
        /// and Anchor keep their earlier values, and the drop-down, handler and binding steps
        /// repeat those of CreateLabelLookup.
        /// </summary>
        private LabelLookup UpdateLabelLookup(DataRow drVFile)
        {
            string code = iCareUtilities.RowToValStr(drVFile, "CODE");
            string uDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");
            string strTable = iCareUtilities.RowToValStr(drVFile, "TABLE");
            string strTableScreen = iCareUtilities.RowToValStr(drVFile, "TABLE_SCREEN");
            string strFilter = string.Empty;

            Control ctrl = GetControl(code);

            if (ctrl == null)
                return null;

            // The cast throws if the control found under this code is not a LabelLookup.
            LabelLookup ll = (LabelLookup)ctrl;
            ll.Tag = drVFile;
            ll.TableName = strTable;
            ll.TableScreen = strTableScreen;


            // The same reuse rule as in CreateLabelLookup applies: an existing column list is
            // kept, otherwise a "{none}" table is built and attached.
            UltraDropDown udd = new UltraDropDown();

            if (ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE")].ValueList != null)
            {
                udd = (UltraDropDown)ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE")].ValueList;
            }
            else
            {
                udd.Name = "udd" + iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE");

                DataTable dtu = new DataTable(udd.Name);
                dtu.Columns.Add("CHOICE_CODE");
                dtu.Columns.Add("CHOICE_TEXT");

                DataRow ddr = dtu.NewRow();
                ddr.Table.Columns["CHOICE_CODE"].AllowDBNull = true;
                ddr["CHOICE_CODE"] = null;
                ddr["CHOICE_TEXT"] = "{none}";
                dtu.Rows.Add(ddr);

                udd.DataSource = dtu.DefaultView;
                udd.ValueMember = "CHOICE_CODE";
                udd.DisplayMember = "CHOICE_TEXT";

                ugdGenEdit.Refresh();

                ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE")].ValueList = udd;

                ugdGenEdit.Rows.Band.Columns[iCareUtilities.RowToValStr((DataRow)ll.Tag, "CODE")].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            }

            ll.Value_Edited += new LabelLookupValueEditedEventHandler(OnLabelLookup_Value_Edited);
            ll.Validating += new CancelEventHandler(OnLabelLookup_Validating);
            ll.ValueMember = "CHOICE_CODE";
            ll.DisplayMember = "CHOICE_TEXT";
            ll.LookupMember = "KeyVal";
            // The label takes the shared choice table of the grid column.
            ll.DataSource = ((DataView)udd.DataSource).Table;
            ll.Refresh();

            Binding bndLabelText = ll.DataBindings.Add("KeyValue", bsGenEdit, code);

            if (this.FormEditMode == FormEditModes.MultipleRecordAddEdit ||
                this.FormEditMode == FormEditModes.MultipleRecordEditOnly)
            {
                bndLabelText.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            }
            return ll;
        }

        /// <summary>
        /// Creates a MultipleItemEditor, a grid of sub-items for one field, whose columns come from
        /// a window definition fetched by the row's MULT_REF.
        /// </summary>
        private MultipleItemEditor CreateMIE(int iTabIndex, bool bRequired, DataRow drVFile)
        {
            string code = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strTable = iCareUtilities.RowToValStr(drVFile, "TABLE");
            string uDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            MultipleItemEditor mie = new MultipleItemEditor(false);
            mie.Name = code;
            // Starts at 180 by 200; the height is reduced further down to fit the grid's content.
            mie.Size = new Size(180, 200);
            mie.TabIndex = iTabIndex;
            mie.Tag = drVFile;
            mie.Anchor = AnchorStyles.Left;
            mie.CausesValidation = true;
            // Tab from the last cell moves focus on to the next control.
            mie.UltraGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;

            // Caret-delimited request, e.g. MULT_REF "12" gives "OBVIVIA GET WINDOW
            // DEFINITION^12^O".
            string strRPMSQuery = "OBVIVIA GET WINDOW DEFINITION^" +
                                iCareUtilities.RowToValStr(drVFile, "MULT_REF") + "^O";

            // The returned table is named "SubDef-" plus MULT_REF; each of its rows describes one
            // sub-field.
            DataTable dtSubDef = PatientRegDocumentManager.Current.RPMSDataTable(strRPMSQuery, "SubDef-" + iCareUtilities.RowToValStr(drVFile, "MULT_REF"), true);
            mie.SubDefDataTable = dtSubDef;

            ExternalRPCText ert = new ExternalRPCText();
            ert.FieldDefinitionCall = strRPMSQuery;
            // Load, save and delete calls come from the first sub-definition row, so the table
            // needs at least one row. Semicolons in the parameters become carets, e.g. DISPLAY_RPC
            // "R" with DISPLAY_RPC_PARAM "A;B" gives "R^A^B".
            ert.LoadDatatoEditCall = iCareUtilities.RowToValStr(dtSubDef.Rows[0], "DISPLAY_RPC") + "^" + iCareUtilities.RowToValStr(dtSubDef.Rows[0], "DISPLAY_RPC_PARAM").Replace(';', '^');
            ert.SaveDataCall = iCareUtilities.RowToValStr(dtSubDef.Rows[0], "EDIT_RPC") + "^" + iCareUtilities.RowToValStr(dtSubDef.Rows[0], "EDIT_RPC_PARAM").Replace(';', '^');
            ert.DeleteDataCall = iCareUtilities.RowToValStr(dtSubDef.Rows[0], "DELETE_RPC") + "^" + iCareUtilities.RowToValStr(dtSubDef.Rows[0], "DELETE_RPC_PARAM").Replace(';', '^');
            mie.ExternalRPCText = ert;

            // The grid starts bound to an empty table with one column per distinct sub-field code.
            mie.UltraGrid.DataSource = CreateEmptyMIEDataTable(dtSubDef);

            // Rows and cells that report data errors show the error provider's icon,
            // right-aligned.
            mie.UltraGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            Infragistics.Win.Appearance RedExclamation = new Infragistics.Win.Appearance("CellError");
            RedExclamation.Image = errorProvider1.Icon.ToBitmap();
            RedExclamation.ImageHAlign = HAlign.Right;
            mie.UltraGrid.DisplayLayout.Override.DataErrorCellAppearance =
                    RedExclamation;

            // Hides every column before each sub-definition row goes through UpdateMIEColumn. The
            // index each call returns is passed into the next call, so the rows must be visited in
            // table order.
            foreach (UltraGridColumn uCol in mie.UltraGrid.Rows.Band.Columns)
            {
                uCol.Hidden = true;
            }

            int colIndex = 0;
            foreach (DataRow drSubDef in dtSubDef.Rows)
            {
                colIndex = UpdateMIEColumn(mie, drSubDef, colIndex);
            }


            // A second pass by CODE_TYPE. Only "X" and "T" rows change the grid here; every other
            // type is left as UpdateMIEColumn set it.
            foreach (DataRow drSubDef in dtSubDef.Rows)
            {
                switch (iCareUtilities.RowToValStr(drSubDef, "CODE_TYPE"))
                {
                    case "C":
                        break;
                    case "D":

                        break;
                    case "X":
                        // A non-empty UPPER caps the text length, e.g. UPPER "30" limits the
                        // column to 30 characters.
                        if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(drSubDef, "UPPER")))
                        {
                            mie.UltraGrid.Rows.Band.Columns[iCareUtilities.RowToValStr(drSubDef, "CODE")].MaxLength = iCareUtilities.RowToValInt(drSubDef, "UPPER");
                        }

                        break;
                    case "T":
                        // A table-lookup column gets a combo editor whose own drop-down arrow is
                        // hidden, leaving the added right-side button as the way to open the
                        // table. Clicks go to uteControl_EditorButtonClick.
                        if (iCareUtilities.RowToValStr(drSubDef, "TABLE_LOOKUP") == "Y")
                        {
                            mie.UltraGrid.Rows.Band.Columns[iCareUtilities.RowToValStr(drSubDef, "CODE")].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;

                            UltraComboEditor uteControl = new UltraComboEditor();
                            uteControl.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
                            DropDownEditorButton uteControlButton = new DropDownEditorButton();
                            DropDownEditorButton uteControlButtonTable = new DropDownEditorButton();
                            uteControl.ButtonsRight.Add(uteControlButtonTable);

                            UltraGridColumn uCol = mie.UltraGrid.Rows.Band.Columns[iCareUtilities.RowToValStr(drSubDef, "CODE")];

                            uCol.EditorControl = uteControl;
                            // The column gets a new, empty value list, and DropDownValidate checks
                            // entries against it.
                            ValueList vlDropDownList = new ValueList();
                            uCol.ValueList = vlDropDownList;
                            uCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                            uteControl.EditorButtonClick += new EditorButtonEventHandler(uteControl_EditorButtonClick);    
                        }
                        break;
                    case "N":
                        break;
                    case "W":
                        break;
                    case "M":
                        break;
                    default:
                        break;
                }
            }


            // Fits the height to the grid. The needed height is raised to at least 60, then 24 is
            // added, and the control is only ever shrunk. A need of 100 gives 124; a need of 40
            // becomes 60 and gives 84; a need of 190 gives 214, which is not below 200, so the
            // height stays 200.
            int iDesiredHeight = iCareUtilities.CalcTotalGridDisplayHeight(mie.UltraGrid);

            if (iDesiredHeight < 60)
                iDesiredHeight = 60;

            if (iDesiredHeight + 24 < mie.Height)
            {
                mie.Height = iDesiredHeight + 24;
            }

            // Grid row and cell events go to the form's shared handlers, which work out which
            // editor raised them.
            mie.UltraGrid.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(UltraGrid_AfterRowInsert);
            mie.UltraGrid.AfterRowsDeleted += new EventHandler(UltraGrid_AfterRowsDeleted);
            mie.UltraGrid.AfterEnterEditMode += new EventHandler(UltraGrid_AfterEnterEditMode);
            mie.UltraGrid.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(UltraGrid_AfterRowUpdate);
            mie.UltraGrid.BeforeRowDeactivate += new CancelEventHandler(UltraGrid_BeforeRowDeactivate);
            mie.UltraGrid.BeforeCellListDropDown += new CancelableCellEventHandler(UltraGrid_BeforeCellListDropDown);
            mie.UltraGrid.AfterCellUpdate += new CellEventHandler(UltraGrid_AfterCellUpdate);
            
            mie.UltraGrid.CellChange += new CellEventHandler(UltraGrid_CellChange);

            // The whole editor is also validated as one control when it loses focus.
            mie.Validating += new CancelEventHandler(OnMultiItem_Validating);

            return mie;
        }

        /// <summary>
        /// Reconfigures the MultipleItemEditor already named by the row's code, or returns null if
        /// there is none. It refetches the sub-definition and rebinds the grid to a fresh empty
        /// table, which drops any rows shown before. Size, Name and TabIndex are not changed here.
        /// </summary>
        private MultipleItemEditor UpdateMIE(DataRow drVFile)
        {
            string code = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strTable = iCareUtilities.RowToValStr(drVFile, "TABLE");
            string uDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            Control ctrl = GetControl(code);

            if (ctrl == null)
                return null;


            // The cast throws if the control found under this code is not a MultipleItemEditor.
            MultipleItemEditor mie = (MultipleItemEditor)ctrl;
            mie.Tag = drVFile;
            mie.CausesValidation = true;
            // Here Tab leaves the grid directly, unlike CreateMIE, where it leaves only from the
            // last cell.
            mie.UltraGrid.DisplayLayout.TabNavigation = TabNavigation.NextControl;

            string strRPMSQuery = "OBVIVIA GET WINDOW DEFINITION^" +
                                iCareUtilities.RowToValStr(drVFile, "MULT_REF") + "^O";

            DataTable dtSubDef = PatientRegDocumentManager.Current.RPMSDataTable(strRPMSQuery, "SubDef-" + iCareUtilities.RowToValStr(drVFile, "MULT_REF"), true);
            mie.SubDefDataTable = dtSubDef;

            ExternalRPCText ert = new ExternalRPCText();
            ert.FieldDefinitionCall = strRPMSQuery;
            // Same call strings as in CreateMIE, built from the first sub-definition row with
            // semicolons turned into carets.
            ert.LoadDatatoEditCall = iCareUtilities.RowToValStr(dtSubDef.Rows[0], "DISPLAY_RPC") + "^" + iCareUtilities.RowToValStr(dtSubDef.Rows[0], "DISPLAY_RPC_PARAM").Replace(';', '^');
            ert.SaveDataCall = iCareUtilities.RowToValStr(dtSubDef.Rows[0], "EDIT_RPC") + "^" + iCareUtilities.RowToValStr(dtSubDef.Rows[0], "EDIT_RPC_PARAM").Replace(';', '^');
            ert.DeleteDataCall = iCareUtilities.RowToValStr(dtSubDef.Rows[0], "DELETE_RPC") + "^" + iCareUtilities.RowToValStr(dtSubDef.Rows[0], "DELETE_RPC_PARAM").Replace(';', '^');
            mie.ExternalRPCText = ert;

            mie.UltraGrid.DataSource = CreateEmptyMIEDataTable(dtSubDef);

            mie.UltraGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            Infragistics.Win.Appearance RedExclamation = new Infragistics.Win.Appearance("CellError");
            RedExclamation.Image = errorProvider1.Icon.ToBitmap();
            RedExclamation.ImageHAlign = HAlign.Right;
            mie.UltraGrid.DisplayLayout.Override.DataErrorCellAppearance =
                    RedExclamation;

            // Columns are hidden and then set up again in table order, as in CreateMIE.
            foreach (UltraGridColumn uCol in mie.UltraGrid.Rows.Band.Columns)
            {
                uCol.Hidden = true;
            }

            int colIndex = 0;
            foreach (DataRow drSubDef in dtSubDef.Rows)
            {
                colIndex = UpdateMIEColumn(mie, drSubDef, colIndex);
            }


            // Same per-type pass as in CreateMIE; the extra "K" case, like the other types besides
            // "X" and "T", changes nothing.
            foreach (DataRow drSubDef in dtSubDef.Rows)
            {
                switch (iCareUtilities.RowToValStr(drSubDef, "CODE_TYPE"))
                {
                    case "C":
                        break;
                    case "D":

                        break;
                    case "K":
                        break;
                    case "X":
                        if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(drSubDef, "UPPER")))
                        {
                            mie.UltraGrid.Rows.Band.Columns[iCareUtilities.RowToValStr(drSubDef, "CODE")].MaxLength = iCareUtilities.RowToValInt(drSubDef, "UPPER");
                        }

                        break;
                    case "T":
                        if (iCareUtilities.RowToValStr(drSubDef, "TABLE_LOOKUP") == "Y")
                        {
                            mie.UltraGrid.Rows.Band.Columns[iCareUtilities.RowToValStr(drSubDef, "CODE")].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;

                            UltraComboEditor uteControl = new UltraComboEditor();
                            uteControl.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
                            DropDownEditorButton uteControlButton = new DropDownEditorButton();
                            DropDownEditorButton uteControlButtonTable = new DropDownEditorButton();
                            uteControl.ButtonsRight.Add(uteControlButtonTable);

                            UltraGridColumn uCol = mie.UltraGrid.Rows.Band.Columns[iCareUtilities.RowToValStr(drSubDef, "CODE")];


                            uCol.EditorControl = uteControl;
                            ValueList vlDropDownList = new ValueList();
                            uCol.ValueList = vlDropDownList;
                            uCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                            uteControl.EditorButtonClick += new EditorButtonEventHandler(uteControl_EditorButtonClick);
                        }
                        break;
                    case "N":
                        break;
                    case "W":
                        break;
                    case "M":
                        break;
                    default:
                        break;
                }
            }



            int iDesiredHeight = iCareUtilities.CalcTotalGridDisplayHeight(mie.UltraGrid);

            mie.UltraGrid.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(UltraGrid_AfterRowInsert);
            mie.UltraGrid.AfterRowsDeleted += new EventHandler(UltraGrid_AfterRowsDeleted);
            mie.UltraGrid.AfterEnterEditMode += new EventHandler(UltraGrid_AfterEnterEditMode);
            mie.UltraGrid.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(UltraGrid_AfterRowUpdate);
            mie.UltraGrid.BeforeRowDeactivate += new CancelEventHandler(UltraGrid_BeforeRowDeactivate);
            mie.UltraGrid.BeforeCellListDropDown += new CancelableCellEventHandler(UltraGrid_BeforeCellListDropDown);
            mie.UltraGrid.AfterCellUpdate += new CellEventHandler(UltraGrid_AfterCellUpdate);
            mie.UltraGrid.CellChange += new CellEventHandler(UltraGrid_CellChange);



            mie.Validating += new CancelEventHandler(OnMultiItem_Validating);

            return mie;
        }

        /// <summary>
        /// Builds a row-less table with one column per distinct CODE in the sub-definition. Type
        /// "D" columns hold DateTime and all others hold string. A repeated code keeps the type of
        /// its first row, and a null input gives a table with no columns. For example, rows (NAME,
        /// F) and (WHEN, D) give a string NAME column and a DateTime WHEN column.
        /// </summary>
        private DataTable CreateEmptyMIEDataTable(DataTable dtSubdef)
        {
            DataTable dtReturn = new DataTable();

            if (dtSubdef != null)
            {
                string strCol;

                foreach (DataRow dr in dtSubdef.Rows)
                {
                    strCol = iCareUtilities.RowToValStr(dr, "CODE");
                    if (!dtReturn.Columns.Contains(strCol))
                    {
                        dtReturn.Columns.Add(strCol, iCareUtilities.RowToValStr(dr, "CODE_TYPE") == "D" ? typeof(System.DateTime) : typeof(string));
                    }
                }
            }

            return dtReturn;
        }

        /// <summary>
        /// Creates a date editor for a field row. iTabIndex sets its tab order.
        /// </summary>
        private UltraDateTimeEditor CreateUltraDateTimeEditor(int iTabIndex, DateTime dtmUpper, DateTime dtmLower, DateTime dtmDefault, bool bRequired, DataRow drVFile)
        {
            string UCODE = iCareUtilities.RowToValStr(drVFile, "CODE");
            string uDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            UltraDateTimeEditor uteKeyValue = new UltraDateTimeEditor();
            uteKeyValue.Name = UCODE;
            uteKeyValue.NullText = "(none)";
            // The width is the row's SIZE plus 20 when SIZE is positive, e.g. SIZE 100 gives 120
            // by 25. Otherwise it is 150.
            int width = iCareUtilities.RowToValInt(drVFile, "SIZE");
            if (width > 0)
            {
                uteKeyValue.Size = new Size(width + 20, 25);
            }
            else
            {
                uteKeyValue.Size = new Size(150, 25);
            }
            uteKeyValue.TabIndex = iTabIndex;
            // With no value the editor shows its NullText, "(none)".
            uteKeyValue.Value = null;
            uteKeyValue.Tag = drVFile;

            // Makes sure the definition row's table has a USERMOD column. The column belongs to
            // that whole table, so it is added once and every row of the table gains it.
            if (!((DataRow)uteKeyValue.Tag).Table.Columns.Contains("USERMOD"))
            {
                ((DataRow)uteKeyValue.Tag).Table.Columns.Add("USERMOD");
            }

            // Any code containing "DATETIME" gets a date-and-time mask; all other codes get a
            // date-only mask.
            if (UCODE.Contains("DATETIME"))
            {
                uteKeyValue.MaskInput = "{date} {time}";
            }
            else
            {
                uteKeyValue.MaskInput = "{date}";
            }
            uteKeyValue.Anchor = AnchorStyles.Left;

            // Formatting is enabled on the binding, so values are converted between the editor's
            // Value and the bsGenEdit column.
            uteKeyValue.DataBindings.Add("Value", this.bsGenEdit, UCODE, true);

            // Text edits, drop-down close, validation and post-validation each go to the form's
            // date handlers.
            uteKeyValue.TextChanged += new EventHandler(OnDateTimeEditor_TextChanged);
            uteKeyValue.AfterCloseUp += new EventHandler(OnDateTimeEditor_AfterCloseUp);
            uteKeyValue.Validating += new CancelEventHandler(OnDateTimeEditor_Validating);
            uteKeyValue.Validated += new EventHandler(OnDateTimeEditor_Validated);

            return uteKeyValue;
        }

        /// <summary>
        /// Reapplies a definition row to the date editor already named by its code, or returns null
        /// if there is none. Mask, size and NullText keep their earlier values.
        /// </summary>
        private UltraDateTimeEditor UpdateUltraDateTimeEditor(DataRow drVFile)
        {
            string UCODE = iCareUtilities.RowToValStr(drVFile, "CODE");
            string uDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            Control ctrl = GetControl(UCODE);

            if (ctrl == null)
                return null;

            // The cast throws if the control found under this code is not an UltraDateTimeEditor.
            UltraDateTimeEditor uteKeyValue = (UltraDateTimeEditor)ctrl;

            uteKeyValue.Tag = drVFile;

            // Makes sure the definition row's table has a USERMOD column, as in
            // CreateUltraDateTimeEditor.
            if (!((DataRow)uteKeyValue.Tag).Table.Columns.Contains("USERMOD"))
            {
                ((DataRow)uteKeyValue.Tag).Table.Columns.Add("USERMOD");
            }

            // Binds Value to the bsGenEdit column named by the field code, with formatting
            // enabled.
            uteKeyValue.DataBindings.Add("Value", this.bsGenEdit, UCODE, true);

            uteKeyValue.TextChanged += new EventHandler(OnDateTimeEditor_TextChanged);
            uteKeyValue.AfterCloseUp += new EventHandler(OnDateTimeEditor_AfterCloseUp);
            uteKeyValue.Validating += new CancelEventHandler(OnDateTimeEditor_Validating);
            uteKeyValue.Validated += new EventHandler(OnDateTimeEditor_Validated);

            return uteKeyValue;
        }

        /// <summary>
        /// Creates a section group box. An empty name becomes "General"; the box is docked to the
        /// top of its parent and starts expanded, with a 10-point header font. Expand and collapse
        /// go to DBUltraExpandableGroupBox_ExpandedStateChanged.
        /// </summary>
        private DBUltraExpandableGroupBox CreateDBUltraExpandableGroupBox(string strName, int iTabIndex, string strTitle)
        {
            if (strName.Length == 0)
                strName = "General";

            DBUltraExpandableGroupBox egb = new DBUltraExpandableGroupBox();
            egb.Dock = DockStyle.Top;
            egb.Location = new System.Drawing.Point(0, 0);
            egb.Name = strName;
            egb.TabIndex = iTabIndex;
            egb.Text = strTitle;
            egb.HeaderAppearance.FontData.Name = "Microsoft Sans Serif";
            egb.Appearance.BorderColor = System.Drawing.Color.Black;
            egb.HeaderAppearance.FontData.SizeInPoints = 10;
            egb.Expanded = true;

            egb.ExpandedStateChanged += new EventHandler(DBUltraExpandableGroupBox_ExpandedStateChanged);

            return egb;
        }
    }
}
