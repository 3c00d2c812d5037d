using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace GalvoZa.PatientReg {
    /// <summary>
    /// Summary description for DUserRoles.
    /// </summary>
    public partial class DUserRoles : System.Windows.Forms.Form {
        private DMsgBox dmb;

        private string[] m_strKeyList;
        private string[] m_strDisplayTextList;
        private string m_strFilterColumnKey;

        public DUserRoles() {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            InitializeComponent();

            InitializeForm();
        }

        public DUserRoles(string WindowTitle, string[] KeyListParam,
                          string[] DisplayTextListParam, string  FilterColumnKeyParam) {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            InitializeComponent();

            KeyList = KeyListParam;
            DisplayTextList = DisplayTextListParam;
            FilterColumnKey = FilterColumnKeyParam;
            this.Text = WindowTitle;

            InitializeForm();
        }

        public string[] KeyList {
            get {
                return m_strKeyList;
            }
            set {
                m_strKeyList = value;
            }
        }

        public string[] DisplayTextList {
            get {
                return m_strDisplayTextList;
            }
            set {
                m_strDisplayTextList = value;
            }
        }

        public string FilterColumnKey {
            get {
                return m_strFilterColumnKey;
            }
            set {
                m_strFilterColumnKey = value;
            }
        }

        private void InitializeForm() {
            //Initialize the filter button.
            InitToolbar();

            InitGrid();

            multipleItemEditor1.UltraGrid.CellChange += new CellEventHandler( UltraGrid_CellChange );
            multipleItemEditor1.UltraGrid.AfterCellUpdate += new CellEventHandler( UltraGrid_AfterCellUpdate );
            multipleItemEditor1.UltraGrid.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler( UltraGrid_BeforePerformAction );
            multipleItemEditor1.UltraGrid.AfterSelectChange += new AfterSelectChangeEventHandler( UltraGrid_AfterSelectChange );
            multipleItemEditor1.UltraGrid.KeyDown += new KeyEventHandler( UltraGrid_KeyDown );
        }

        /// <summary>
        /// Adds the Filter drop-down and the Help button to the editor's toolbar and hands the
        /// Help and Add clicks to UltraToolBarManager_ToolClick.
        /// </summary>
        private void InitToolbar() {
            UltraToolbarsManager utbm = multipleItemEditor1.UltraToolBarManager;
            PopupMenuTool pmtFilter = new PopupMenuTool( "Filter" );
            pmtFilter.SharedProps.Caption = "Filter";
            ButtonTool btHelp = new ButtonTool( "Help" );
            btHelp.SharedProps.Caption = "Help";
            btHelp.SharedProps.AppearancesSmall.Appearance.Image = imageListUserRoles.Images["Help.bmp"];
            utbm.Tools.AddRange( new ToolBase[] { pmtFilter, btHelp } );
            utbm.Toolbars[0].Tools.AddTool( "Filter" );
            utbm.Toolbars[0].Tools.AddTool( "Help" );
            utbm.ToolClick += new ToolClickEventHandler( UltraToolBarManager_ToolClick );
            utbm.BeforeToolDropdown += new BeforeToolDropdownEventHandler( DUserRoles_BeforeToolDropdown );
        }

        private void UltraGrid_AfterCellUpdate( object sender, CellEventArgs e ) {
            EnforceKeyRelations();
        }
        private void UltraGrid_CellChange(object sender, CellEventArgs e) {
            EnforceKeyRelations(e.Cell.Row);
        }

        private void UltraGrid_BeforePerformAction( object sender, BeforeUltraGridPerformActionEventArgs e ) {
            UltraGrid ugd = (UltraGrid)sender;
            // Re-entrancy guard: the handler calls PerformAction itself, which would raise
            // BeforePerformAction again and recurse. The finally block re-enables the event even
            // if a nested action throws, so the grid never stays with the event off.
            ugd.EventManager.SetEnabled( GridEventIds.BeforePerformAction, false );
            try {
                switch( e.UltraGridAction ) {
                    case UltraGridAction.NextCellByTab:
                        // The original action is always cancelled and replayed by hand so the
                        // handler can decide where focus lands. If the replayed action fails, a
                        // NextCell is used instead.
                        e.Cancel = true;
                        //Cancel the action UNLESS it is  a checkbox.  then the default behavior is fine.
                        if( !ugd.PerformAction( e.UltraGridAction ) ) {
                            ugd.PerformAction( UltraGridAction.NextCell ); //Default behavior is to move one cell to the right.
                                                                           //But that doesn't matter because we will perform
                                                                           //the specialized behavior next as well.
                        }
                        if( ugd.ActiveCell != null ) {
                            if( ugd.ActiveCell.EditorResolved is CheckEditor ) {
                                // Entering edit mode on a checkbox cell puts the focus on the box
                                // itself, so the next keystroke or click toggles it without first
                                // having to activate the cell.
                                ugd.PerformAction( UltraGridAction.EnterEditMode );  //One way to de-advance the edit to the very checkbox.
                            }
                        }
                        break;
                    case UltraGridAction.BelowCell:
                    case UltraGridAction.BelowRow:
                        e.Cancel = true;
                        //Cancel the action UNLESS it has moved the cell and the cell is checkbox.  then the default behavior is fine.
                        if( ! ugd.PerformAction( e.UltraGridAction ) ) {
                            ugd.PerformAction( UltraGridAction.NextCell ); //Default behavior is to move one cell to the right.
                                                                           //But that doesn't matter because we will perform
                                                                           //the specialized behavior next as well.
                        }
                        //Now we are on the set of check boxes.  We call EnforceKeyRelationships after every cell update but
                        //that may occur when we are leaving the row.  We just need to make sure we get another call.
                        //Simply pressing an arrow key will do that but for the user it feels more natural to advance by
                        //the "full speed" of the grid.
                        if( ugd.ActiveCell != null && ! ( ugd.ActiveCell.Column.CellActivation == Activation.AllowEdit ) ) {
                            ugd.PerformAction( UltraGridAction.NextCell );
                        }
                        if( ugd.ActiveCell != null ) {
                            if( ugd.ActiveCell.EditorResolved is CheckEditor ) {
                                ugd.PerformAction( UltraGridAction.EnterEditMode );  //One way to de-advance the edit to the very checkbox.
                            }
                        }
                        break;
                    case UltraGridAction.AboveCell:
                    case UltraGridAction.AboveRow:
                        e.Cancel = true;
                        //Cancel the action UNLESS it has moved the cell and the cell is checkbox.  then the default behavior is fine.
                        if( ! ugd.PerformAction( e.UltraGridAction ) ) {
                            ugd.PerformAction( UltraGridAction.PrevCell ); //Default behavior is to move one cell to the left.
                                                                           //But that doesn't matter because we will perform
                                                                           //the specialized behavior next as well.
                        }
                        //Now we are on the set of check boxes.  We call EnforceKeyRelationships after every cell update but
                        //that may occur when we are leaving the row.  We just need to make sure we get another call.
                        //Simply pressing an arrow key will do that but for the user it feels more natural to advance by
                        //the "full speed" of the grid.
                        if( ugd.ActiveCell != null && ! ( ugd.ActiveCell.Column.CellActivation == Activation.AllowEdit ) ) {
                            ugd.PerformAction( UltraGridAction.PrevCell );
                        }
                        if( ugd.ActiveCell != null ) {
                            if( ugd.ActiveCell.EditorResolved is CheckEditor ) {
                                ugd.PerformAction( UltraGridAction.EnterEditMode );  //One way to de-advance the edit to the very checkbox.
                            }
                        }
                        break;
                    case UltraGridAction.PrevCellByTab:
                        e.Cancel = true;
                        //Cancel the action UNLESS it has moved the cell.
                        if (! ugd.PerformAction(e.UltraGridAction)) {
                            ugd.PerformAction(UltraGridAction.PrevCell);
                        }
                        if (ugd.ActiveCell != null) {
                            if (ugd.ActiveCell.EditorResolved is CheckEditor) {
                                ugd.PerformAction(UltraGridAction.EnterEditMode);  //One way to de-advance the edit to the very checkbox.
                            }
                        }
                        break;
                    case UltraGridAction.PrevRow:
                        e.Cancel = true;
                        //Cancel the action UNLESS it has moved the cell.
                        if (!ugd.PerformAction(e.UltraGridAction)) {
                            ugd.PerformAction(UltraGridAction.PrevRowByTab);
                        }
                        if (ugd.ActiveCell != null) {
                            if (ugd.ActiveCell.EditorResolved is CheckEditor) {
                                ugd.PerformAction(UltraGridAction.EnterEditMode);  //One way to de-advance the edit to the very checkbox.
                            }
                        }
                        break;
                    case UltraGridAction.NextRow:
                        e.Cancel = true;
                        if (!ugd.PerformAction(e.UltraGridAction)) {
                            ugd.PerformAction(UltraGridAction.NextRowByTab);
                        }
                        if (ugd.ActiveCell != null) {
                            if (ugd.ActiveCell.EditorResolved is CheckEditor) {
                                ugd.PerformAction(UltraGridAction.EnterEditMode);  //One way to de-advance the edit to the very checkbox.
                            }
                        }
                        break;
                    case UltraGridAction.LastRowInGrid:
                    case UltraGridAction.NextRowByTab:
                    case UltraGridAction.PrevRowByTab:
                    case UltraGridAction.NextCell:
                    case UltraGridAction.PrevCell:
                        e.Cancel = true;
                        // The result is not used. This branch always cancels and replays the
                        // action; the check below only decides whether to select the row.
                        bool b = ugd.PerformAction(e.UltraGridAction);
                        // When the landing cell is read-only (for example the user name column),
                        // the whole row is selected instead, which raises AfterSelectChange and
                        // moves focus to the first editable checkbox.
                        if (ugd.ActiveCell != null && ! (ugd.ActiveCell.Column.CellActivation == Activation.AllowEdit)) ugd.ActiveCell.Row.Selected = true;
                        if (ugd.ActiveCell != null) {
                            if (ugd.ActiveCell.EditorResolved is CheckEditor) {
                                ugd.PerformAction(UltraGridAction.EnterEditMode);  //One way to de-advance the edit to the very checkbox.
                            }
                        }
                        break;
                }
            } finally {
                ugd.EventManager.SetEnabled( GridEventIds.BeforePerformAction, true );
            }
        }

        /// <summary>
        /// Runs after every row selection change and moves the active cell to the first editable
        /// checkbox in the active row. If no cell in the row is both editable and a CheckEditor,
        /// the active cell is left where it is.
        /// </summary>
        private void UltraGrid_AfterSelectChange( object sender, AfterSelectChangeEventArgs e ) {
            UltraGrid ugd = (UltraGrid)sender;
            //Bump up the active cell to something useful.
            //(If there's no cells that the user can click on, leave it be.)
            if( ugd.ActiveRow != null ) {
                UltraGridRow ugr = ugd.ActiveRow;
                foreach( UltraGridCell c in ugd.ActiveRow.Cells ) {
                    if( c.Column.CellActivation == Activation.AllowEdit
                        && c.EditorResolved is CheckEditor ) {
                        ugd.ActiveCell = c;
                        bool b = ugd.PerformAction( UltraGridAction.EnterEditMode );
                        break;
                    }
                }
            }
        }

        private void UltraGrid_KeyDown( object sender, KeyEventArgs e ) {


            // Keys.Next and Keys.Prior are Page Down and Page Up. After the page jump the first
            // cell of the row is activated, so paging lands on a known cell rather than on
            // whatever column was active before.
            if( e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior ) {
                ( (UltraGrid)sender ).PerformAction( UltraGridAction.FirstCellInRow );
            }
        }

        /// <summary>
        /// Initialize the User_List_ADD grid.
        /// </summary>
        private void InitGrid() {
            //Bind the "Initialize Layout" event to the routine that will set up the grid column properties.
            multipleItemEditor1.UltraGrid.InitializeLayout += new InitializeLayoutEventHandler( UltraGrid_InitializeLayout );

            //Bind the "BeforeRowFilterDropdown" method to the routine that we can use to filter the list
            //presented for our value list columns, so we only show options which are available given
            //what we've already filtered out.
            multipleItemEditor1.UltraGrid.BeforeRowFilterDropDown += new BeforeRowFilterDropDownEventHandler( ugd_BeforeRowFilterDropDown );

            ( multipleItemEditor1.UltraGrid as UltraGrid ).DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;

            //Get the resultant ADD data from RPMS.
            string strRPMS_Call;
            strRPMS_Call = "BQI GET USER ROLES";
            System.Data.DataTable dtbl_ADD_Changes;
            dtbl_ADD_Changes = PatientRegDocumentManager.Current.RPMSDataTable( strRPMS_Call, "User Roles" );

            //A set of keys which we need to treat strangley.  We will be adding
            //additional columns into the datatable we get for each of these,
            //so we have to change the datatypes "on the fly".
            System.Data.DataTable dtbl_User_List_ADD;

            // Work on a copy of the table as the default view presents it, so the _BOOL columns
            // added below do not change the table the RPC call returned.
            dtbl_User_List_ADD = dtbl_ADD_Changes.DefaultView.ToTable();

            // Each role key column from the server holds "Y" or something else. A bool companion
            // column named key + "_BOOL" is added for the checkbox, and the original string column
            // stays in the row.
            foreach( string s in KeyList ) {
                if( !dtbl_User_List_ADD.Columns.Contains( s + "_BOOL" ) ) {
                    dtbl_User_List_ADD.Columns.Add( s + "_BOOL", typeof( bool ) );
                }
            }

            // BQIRPC_BOOL and the filter column's _BOOL are typed as string, not bool. They hold
            // "Y" or "" so the "Icons" value list from UltraGrid_InitializeLayout can show an
            // image for "Y" and nothing otherwise.
            if( !dtbl_User_List_ADD.Columns.Contains( "BQIRPC_BOOL" ) ) {
                dtbl_User_List_ADD.Columns.Add( "BQIRPC_BOOL", typeof( string ) );
            }

            if( !dtbl_User_List_ADD.Columns.Contains( FilterColumnKey + "_BOOL" ) ) {
                dtbl_User_List_ADD.Columns.Add( FilterColumnKey + "_BOOL", typeof( string ) );
            }
            
            foreach (DataRow drow in dtbl_User_List_ADD.Rows) {
                foreach( string s in KeyList ) {
                    // Only an exact "Y" maps to true. An empty value, DBNull, "N" or any other
                    // text becomes false.
                    drow[s + "_BOOL"] = drow[s].ToString() == "Y";
                }
                // This and the next line index source columns by name. If the server result lacks
                // the FilterColumnKey column or BQIRPC, DataRow throws an ArgumentException.
                drow[FilterColumnKey + "_BOOL"] = ( drow[FilterColumnKey].ToString() == "Y" ? "Y" : "" );
                drow["BQIRPC_BOOL"] = ( drow["BQIRPC"].ToString() == "Y" ? "Y" : "" );
            }
            //We don't have to prepopulate the data source with a blank row.  This gets done automaticall.
            ( multipleItemEditor1.UltraGrid as UltraGrid ).DataSource = dtbl_User_List_ADD.DefaultView;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).DisplayLayout.Override.HeaderAppearance.TextTrimming = TextTrimming.None;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            //Hide every column in the grid.
            foreach( UltraGridColumn ugc in ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns ) {
                // Every column is hidden first, and only the ones configured below are shown.
                // Hidden state matters later: UnassignedAdd and SaveRowToRPMS skip hidden columns,
                // so only visible _BOOL columns are checked and sent on save.
                ugc.Hidden = true;
            }

            //Now we are going to configure the columns and toggle visibility for only those that we like.
            //Users with iCare Access
            ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns["BQIUSER"].Header.Caption = "Users with iCare Access";
            ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns["BQIUSER"].Width = 200;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns["BQIUSER"].Hidden = false;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns["BQIUSER"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns["BQIUSER"].CellActivation = Activation.NoEdit;
            ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns["BQIUSER"].CellClickAction = CellClickAction.RowSelect;
            
            // The early checkboxes take positions from 0 upward. The key checkboxes below use i +
            // 4, so with one early column they sit after it regardless of KeyList length.
            int visiblePos = 0;
            //Edit checkboxes
            string[] earlyCheckBoxes = new string[] {  
                FilterColumnKey + "_BOOL"
            };
            // The loop reads like a checkbox column, but these columns are read-only display
            // columns: NoEdit with RowSelect on click. Every column in this array gets the same
            // caption.
            foreach (var s in earlyCheckBoxes) {
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].Header.Caption = "Existing Case Mgmt Editors";
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].CellAppearance.ImageHAlign = HAlign.Center;
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].CellAppearance.ImageVAlign = VAlign.Middle;
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].Header.VisiblePosition = visiblePos++;
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].MinWidth = 90;
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].MaxWidth = 90;
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].Hidden = false;
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].CellActivation = Activation.NoEdit;
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns[s].CellClickAction = CellClickAction.RowSelect;
            }
            //Key checkboxes
            for (int i = 0; i < KeyList.Length; i++) {
                (multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.Columns[KeyList[i] + "_BOOL"].Header.Caption = DisplayTextList[i];
                (multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.Columns[KeyList[i] + "_BOOL"].Header.VisiblePosition = i + 4;
                (multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.Columns[KeyList[i] + "_BOOL"].MinWidth = 90;
                (multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.Columns[KeyList[i] + "_BOOL"].MaxWidth = 90;
                (multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.Columns[KeyList[i] + "_BOOL"].Hidden = false;
            }
            //Add tooltips
            foreach (var ugc in (multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.Columns) {
                // Tooltips are matched by exact column key, so a key from the caller that is not
                // listed here gets no header tooltip.
                switch (ugc.Key) {
                    case "BQIRPC_BOOL":
                        ugc.Header.ToolTipText = "A user who has the BQIRPC secondary menu option to access iCare.";
                        break;
                    case "BQIZACCESS_BOOL":
                    case "BQIUSER":
                        ugc.Header.ToolTipText = "Users with iCare Access: The list of RPMS users who have been given access\nto the Patient Registration application by the Site (IT) Manager. See your Site Manager to\nrequest Patient Registration access for other users.";
                        break;
                    case "BQIZCUSR_BOOL":
                        ugc.Header.ToolTipText = "A user who has signed on to Patient Registration at least once.";
                        break;
                    case "BQIZMGR_BOOL":
                        ugc.Header.ToolTipText = "Package Manager: The Package Manager has the ability to designate other\nusers as Care Mgmt Editors and/or Taxonomy Editors and/or Package Managers.\nPackage Managers have all read/write access as defined for other user levels.";
                        break;
                    case "BQIZCMED_BOOL":
                        ugc.Header.ToolTipText = "Editor: The Care Management Editors have read/write access to: 1) PCC\nHistorical Data Entry; 2) Care Management data entry/edit, to include HMS\n(BKM), CMS (ACM) and Womens Health (BW); 3) Family History (Snapshot); 4) DSPM\nAdd/Edit providers to nationally-defined provider roles; and 5)Problem List.";
                        break;
                    case "EDIT_CANDIDATE_BOOL": //Existing case mgmt editors
                        //No tooltip is shown when the taxonomy editor key is among the displayed keys.
                        bool bTaxKeyOnly = false;
                        // Despite the name, this compares the display captions, not KeyList,
                        // against "BQIZTXED". The tooltip is only suppressed when a caption equals
                        // that text exactly.
                        foreach (string s in DisplayTextList) {
                            if (s == "BQIZTXED")
                                bTaxKeyOnly = true;
                        }
                        if (!bTaxKeyOnly) {
                            ugc.Header.ToolTipText = "Existing Case Mgmt Editors: RPMS users with existing Editor or Manager level\nkey(s) to at least one of the following case management applications: Case\nManagement System (ACM), Diabetes Management System (BDM), HIV Management\nSystem (BKM), Immunization (BI), Patient Chart Problem List, and/or Womens Health.";
                        }

                        break;
                }
            }

            //Sort by the user column
            ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.SortedColumns.Add( "BQIUSER", false );
            
            //Smart drop downs for the Users column
            iCareUtilities.ConvertCellValuestoColValueListItems( ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns["BQIUSER"] );

            //This whole grid thing is crazy.  For some reason the UPDATE data event is
            //not fired unless you do this.  This causes some sort of complete refresh on
            //the grid which signals that the updates are good.
            EnforceKeyRelations();
            ( multipleItemEditor1.UltraGrid as UltraGrid ).UpdateData();
            // The table as loaded, including the _BOOL conversion and EnforceKeyRelations, becomes
            // the baseline. Without this, every row would count as modified and HasUnsavedChanges
            // would report pending changes right after the dialog opens.
            multipleItemEditor1.AcceptChanges();

            if( ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Count > 0 ) {
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows[0].Activate();
                ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Applies the manager/editor rule to every row. It is called once while loading, so rows
        /// that already have the manager key start with the editor checkbox locked.
        /// </summary>
        private void EnforceKeyRelations() {
            foreach( UltraGridRow ugr in ( multipleItemEditor1.UltraGrid as UltraGrid ).Rows ) {
                EnforceKeyRelations( ugr );
            }
        }
        /// <summary>
        /// Rule: a row with BQIZMGR checked must also have BQIZCMED checked, and that editor box is
        /// disabled while the manager box is on. The rule only applies when both columns exist in
        /// the grid.
        /// </summary>
        private void EnforceKeyRelations(UltraGridRow ugr) {
            //Disable the "overridden" keys given the current settings...
            //PackageManger doesn't give you the ability to change the editor setting
            if ((( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns.Exists( "BQIZMGR_BOOL" ))
                && ((multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.Columns.Exists("BQIZCMED_BOOL"))) {
                //We have to call EndEdit before checking values or they might not be up to date.
                //It's not always necessary in particular instances, so it might be
                //good to time this and see how much of an effect it has.
                ugr.Update();
                // The values are set for every loaded row. A grid template or add row with a
                // DBNull in these cells counts as unchecked.
                if (true.Equals(ugr.Cells["BQIZMGR_BOOL"].Value)) {
                    if ( !true.Equals(ugr.Cells["BQIZCMED_BOOL"].Value)) {
                        ugr.Cells["BQIZCMED_BOOL"].Value = true;
                    }
                    // Disabling the cell stops the user from clearing the editor key while the
                    // manager key is set. Clearing the manager key re-enables it but leaves the
                    // editor key checked.
                    ugr.Cells["BQIZCMED_BOOL"].Activation = Activation.Disabled;
                    // Commits the forced editor value to the underlying DataRow so it is part of
                    // what gets saved.
                    ugr.Update();
                } else {
                    ugr.Cells["BQIZCMED_BOOL"].Activation = Activation.AllowEdit;
                }
            }
        }
        /// <summary>
        /// Determines whether the grid contains unsaved changes.
        /// </summary>
        /// <returns></returns>
        private bool HasUnsavedChanges() {
            //This may save an edit that has not yet been committed to the db.table which
            //was not committed
            (multipleItemEditor1.UltraGrid as UltraGrid).UpdateData();
            System.Data.DataTable dtblUP;
            dtblUP = multipleItemEditor1.UpdateList;
            bool bSaveItem;
            // If the editor exposes no update list, the method reports no changes, so closing the
            // dialog needs no prompt.
            bSaveItem = dtblUP != null;
            bool bChangesExist;
            bChangesExist = false;

            if (bSaveItem) {
                foreach (System.Data.DataRow drw in dtblUP.Rows) {
                    if (drw.RowState == DataRowState.Added
                        || drw.RowState == DataRowState.Modified
                        || drw.RowState == DataRowState.Deleted) {
                        bChangesExist = true;
                        break;
                    }
                }
            }

            return bChangesExist;
        }
        /// <summary>
        /// The parameterless overload always asks for confirmation; the bool parameter is not read
        /// in the shown body.
        /// </summary>
        private bool Save() {
            return Save(true);
        }
        private bool Save(bool bConfPrompt) {
            try {
                System.Data.DataTable dtblUpdates;
                dtblUpdates = multipleItemEditor1.UpdateList;

                this.SuspendLayout();
                ( multipleItemEditor1.UltraGrid as UltraGrid ).SuspendLayout();

                //We are going to check each row added to determine if any secondary keys are given.
                //We don't want to give the impression the item was added to the database because
                //that's not what we do.  We don't add no security key users.
                string strUsers = "";
                bool bFoundUnassigned;

                bFoundUnassigned = false;
                foreach (System.Data.DataRow drA in dtblUpdates.Rows) {
                    if (UnassignedAdd(drA)) {
                        string sTempUserIEN;
                        sTempUserIEN = (iCareUtilities.RowToValStr( drA, "BQIUSER" ));

                        // The user column's value list is expected to be an UltraDropDown bound to
                        // a DataView, set up by ConvertCellValuestoColValueListItems. If it is
                        // anything else, this cast throws.
                        Infragistics.Win.UltraWinGrid.UltraDropDown tmpUDD = (UltraDropDown)( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns["BQIUSER"].ValueList;
                        System.Data.DataView dtmpUser;
                        dtmpUser = (System.Data.DataView)tmpUDD.DataSource;

                        string sUserName;
                        // Shown when the row's user id is not found in the drop-down's data.
                        sUserName = "{Unknown}";
                        foreach (System.Data.DataRow drB in dtmpUser.Table.Rows) {
                            if (iCareUtilities.RowToValStr(drB, tmpUDD.ValueMember) == sTempUserIEN) {
                                sUserName = iCareUtilities.RowToValStr(drB, tmpUDD.DisplayMember);
                                break;
                            }
                        }



                        strUsers = strUsers + sUserName + "\n";
                        bFoundUnassigned = true;
                    }
                }
                if (bFoundUnassigned) {
                    System.Windows.Forms.DialogResult dlg1;
                    dlg1 = System.Windows.Forms.MessageBox.Show("The following users were added, but were not assigned security keys and therefore will not be saved: \n\n" + strUsers, "Unassigned users", System.Windows.Forms.MessageBoxButtons.OKCancel);
                    if (dlg1 != DialogResult.OK) {
                        // Cancel here returns false before anything is sent, and callers then keep
                        // the dialog or dropdown open.
                        return false;
                    }
                }

                bool bNoErr;
                bNoErr = true;

                dmb = new DMsgBox("Saving records to RPMS.. ", "Save records to RPMS");
                dmb.Show();
                dmb.Update();

                // Every changed row is sent even after one fails, so some rows can be saved while
                // others are not. In that case the row states are not accepted, and all rows,
                // including ones that did save, still count as pending.
                foreach (System.Data.DataRow drXM in dtblUpdates.Rows) {
                    if (drXM.RowState != DataRowState.Added 
                        && drXM.RowState != DataRowState.Modified
                        && drXM.RowState != DataRowState.Deleted ) {
                        //Unchanged row - not saving.
                    } else {
                        if (!SaveRowToRPMS( drXM ) ) {
                            bNoErr = false;
                        }
                    }
                }
                if (bNoErr) {
                    // Accepting changes only when every row saved keeps failed rows pending for
                    // another attempt.
                    multipleItemEditor1.AcceptChanges();
                }
                return bNoErr;
            } finally {
                if (dmb != null) {
                    if (!dmb.Disposing) {
                        dmb.Dispose();
                    }
                }
                this.ResumeLayout();
                ( multipleItemEditor1.UltraGrid as UltraGrid ).ResumeLayout();
            }
        }
        /// <summary>
        /// Returns true if the target row is a new record, but has no keys assigned.
        /// </summary>
        /// <param name="drCheck"></param>
        /// <returns></returns>
        private bool UnassignedAdd( System.Data.DataRow drCheck ) {
            // Only new rows can be "unassigned". Existing rows with every key cleared are treated
            // as normal edits.
            if( drCheck.RowState != System.Data.DataRowState.Added ) return false;

            bool bHasKey = false;
            foreach( UltraGridColumn ugc in( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns ) {
                // These are the same role checkboxes that SaveRowToRPMS sends, minus read-only
                // status flags: has signed on, edit and tax candidate, and BQIRPC. Keep this skip
                // list in line with the skip list there.
                if(    ugc.Hidden
                    || !ugc.Key.Contains( "_BOOL" )
                    || ugc.Key == "BQIZCUSR_BOOL"
                    || ugc.Key == "EDIT_CANDIDATE_BOOL"
                    || ugc.Key == "TAX_CANDIDATE_BOOL"
                    || ugc.Key == "BQIRPC_BOOL" ) continue;     //Skip this one

                // Assumes every column that remains is a bool. A visible string _BOOL column, such
                // as the filter column, would throw here unless its key is in the skip list above.
                if( (bool)drCheck[ugc.Key] ) {
                    bHasKey = true;
                    break;
                }
            }

            return !bHasKey;
        }
        /// <summary>
        /// Returns true if the given row exists in the datatable with columns or original values
        /// different from current values.
        /// </summary>
        /// <param name="drCheck"></param>
        /// <returns></returns>
        private bool ChangedItemsExist( System.Data.DataRow drCheck ) {
            if( drCheck == null || !drCheck.HasVersion( System.Data.DataRowVersion.Original ) ) return false;

            bool bChangeMade = false;
            object o, ocur;
            foreach (System.Data.DataColumn dtcol in drCheck.Table.Columns) {
                o = drCheck[dtcol, System.Data.DataRowVersion.Original];
                ocur = drCheck[dtcol, System.Data.DataRowVersion.Current];

                // An empty string and DBNull are treated as equal, so clearing a cell that was
                // empty does not count as a change.
                if (o.ToString() == string.Empty) o = System.DBNull.Value;
                if (ocur.ToString() == string.Empty) ocur = System.DBNull.Value;

                if (!o.Equals(ocur)) {
                    bChangeMade = true;
                    break;
                }

            }




            return bChangeMade;
        }
        /// <summary>
        /// Saves a single row to rpms.
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool SaveRowToRPMS( System.Data.DataRow dr ) {
            //This method avoids the DataDefinition class, which was not
            //handling the iCare addition correctly.

            bool bIsSaved = false;

            // The {BQIUSER} token is replaced with the row's user id. The visible _BOOL columns
            // then follow as NAME=value pairs, joined by the RPMS delimiter.
            string strRPMS_Call = "BQI UPDATE USER ROLES^{BQIUSER}^";

            //The column to save's name will appear after this
            string strColumn = string.Empty;
            string strColumnToSave = string.Empty;

            //Save the value which we will give to the column to save
            string strSaveValue = string.Empty;
            string strCellValue = string.Empty;



            //Replace the tokens in the rpms call with the values of the row
            strRPMS_Call = ReplaceTokenValues( dr, strRPMS_Call );

            // Hidden columns and columns without "_BOOL" are never sent. Iteration follows the
            // band's column order, not the visible position.
            foreach( UltraGridColumn ugc in( multipleItemEditor1.UltraGrid as UltraGrid ).Rows.Band.Columns ) {
                if(    ugc.Hidden
                    || !ugc.Key.Contains( "_BOOL" )
                    || ugc.Key == "BQIZCUSR_BOOL" ) continue;     //Skip this one

                strColumnToSave = ugc.Key;

                //Check to see if it is a date type column
                if (dr.Table.Columns[strColumnToSave].DataType == typeof (System.DateTime)) {
                    if (strColumnToSave.Contains("DATETIME")) {
                        strCellValue = iCareUtilities.RowToValDT(dr, strColumnToSave).ToString(iCareUtilities.DateTimeDispFormat());
                    } else {
                        strCellValue = iCareUtilities.RowToValDT(dr, strColumnToSave).ToString(iCareUtilities.DateDispFormat());
                    }
                } else {
                    // Bool columns go out as "Y" or "N". String columns such as BQIRPC_BOOL and
                    // the filter column go out with their own text, which is "Y" or empty.
                    if (dr.Table.Columns[strColumnToSave].DataType == typeof (bool)) {
                        if ((bool) dr[strColumnToSave]) {
                            strCellValue = "Y";
                        } else {
                            strCellValue = "N";
                        }
                    } else {
                        strCellValue = iCareUtilities.RowToValStr( dr, strColumnToSave );
                    }
                }

                // The first pair has no leading delimiter because strColumn starts empty. After
                // that, every pair is prefixed with the delimiter. For example, with "^":
                // "...^{id}^A_BOOL=Y^B_BOOL=N".
                strColumn = ( strColumn == string.Empty ? string.Empty : iCareUtilities.RPMSDelimiter.ToString() ) + strColumnToSave + "=";
                strRPMS_Call = strRPMS_Call + strColumn + strCellValue;
            }

            //Stip LinefeedCharacter out again..
            if( strRPMS_Call.Contains( "\n" ) ) {
                strRPMS_Call = strRPMS_Call.Replace( "\n", iCareUtilities.LinefeedCharacter.ToString() );
            }

            if( strRPMS_Call.Contains( "_BOOL" ) ) {
                // Column names are sent without the _BOOL suffix, so the server sees the original
                // key names. This replaces "_BOOL" anywhere in the string, including in any cell
                // value.
                strRPMS_Call = strRPMS_Call.Replace( "_BOOL", "" );
            }

            System.Data.DataTable dtbl_Save_Results;


            dtbl_Save_Results = PatientRegDocumentManager.Current.RPMSDataTable( strRPMS_Call, "tmp_Result" );

            // An empty result table returns false without a message, so the caller treats the row
            // as unsaved without telling the user why.
            if( dtbl_Save_Results.Rows.Count > 0 ) {
                System.Data.DataRow drFirst;
                drFirst = dtbl_Save_Results.Rows[0];

                // Only RESULT exactly "1" counts as success. For anything else, MSG holds the text
                // shown to the user.
                if (iCareUtilities.RowToValStr(drFirst, "RESULT") != "1") {
                    MessageBox.Show(this, "Unable to " + (dr.RowState == System.Data.DataRowState.Deleted ? "delete" : "save") + " the record successfully to RPMS.\n\nThe reported problem is: " + iCareUtilities.RowToValStr(drFirst, "MSG"), string.Empty, MessageBoxButtons.OK);
                    return false;
                }

                bIsSaved = true;
            }
            return bIsSaved;
        }
        //Designed to work with the ID names used in an RPMS_Document_Lite XML,
        //to scan a text string (xml document, etc) to replace [ID] tokens with
        //particular data.
        public string ReplaceTokenValues(System.Data.DataRow dr, string strSource) {
            string strReturn = strSource;
            char[] kill = new char[1] { '{' };
            // Splitting on '{' and then on '}' finds each token. A segment without a closing '}'
            // is skipped, so an unterminated "{X" stays in the text as it is.
            string[] seg = strSource.Split(kill);
            foreach (string s in seg) {
                char[] chkill = new char[1] { '}' };
                string[] sV = s.Split(chkill);
                if (sV.Length < 2) continue;
                string strID = sV[0];
                switch (strID) {
                    case "NOW":
                        strReturn = strReturn.Replace("{" + strID + "}", iCareUtilities.GetServerDateNoon().ToString(iCareUtilities.DateTimeDispFormat()));
                        break;
                    case "DUZ(2)":
                        strReturn = strReturn.Replace("{" + strID + "}", PatientRegDocumentManager.Current.Framework.LocalSession.User.Division.Name.ToString());
                        break;
                    case "TRANSTYPE":
                        switch (dr.RowState) {
                            case DataRowState.Added:
                                strReturn = strReturn.Replace("{" + strID + "}", "A");
                                break;
                            case DataRowState.Deleted:
                                strReturn = strReturn.Replace("{" + strID + "}", "D");
                                break;
                            default:
                                strReturn = strReturn.Replace("{" + strID + "}", "E");
                                break;
                        }
                        break;
                    default:
                        // Unknown tokens that are not column names are left in the string
                        // unreplaced.
                        if (dr.Table.Columns.Contains(strID)) {
                            string strToken = "";
                            if (dr.RowState == DataRowState.Deleted) {
                                // A deleted row's current values cannot be read, so the original
                                // version supplies the value.
                                strToken = dr[strID, DataRowVersion.Original].ToString();
                            } else {
                                strToken = iCareUtilities.RowToValStr( dr, strID );
                            }
                            strReturn = strReturn.Replace("{" + strID + "}", strToken);
                        }
                        break;
                }
            }
            return strReturn;
        }

        private void UltraGrid_InitializeLayout( object sender, InitializeLayoutEventArgs e ) {
            // The "Icons" value list shows an image only for "Y". Any other value, including "",
            // shows no image. This is why the string-typed display columns hold "Y" or "".
            ValueList vlBool = e.Layout.ValueLists.Add( "Icons" );
            vlBool.DisplayStyle = ValueListDisplayStyle.Picture;
            ValueListItem vli = vlBool.ValueListItems.Add( "Y", "Yes" );
            vli.Appearance.Image = imageListUserRoles.Images["SuccessComplete.bmp"];
            vli.Appearance.ImageVAlign = VAlign.Top;
            e.Layout.Bands[0].Columns[FilterColumnKey + "_BOOL"].ValueList = vlBool;
            e.Layout.Bands[0].Columns["BQIRPC_BOOL"].ValueList = vlBool;
        }        

        #region Button Events

        private void DUserRoles_BeforeToolDropdown( object sender, BeforeToolDropdownEventArgs e ) {
            switch( e.Tool.Key ) {
                case "Filter":
                    //Toggling this dialog will cause us to lose things, so warn the user
                    //about this action with a dialog.
                    bool bHasChanges;
                    bHasChanges = HasUnsavedChanges();
                    //Let's only prompt them if there's unsaved stuff.  They certainly lose
                    //the changes the way it's set up right now and this is largely redundant
                    //since we passively save changes periodically during editing sessions.
                    if( bHasChanges ) {
                        System.Windows.Forms.DialogResult dlg;
                        dlg = MessageBox.Show( "You have user access changes pending.\n\nDo you want to save to RPMS now?", "Save to RPMS?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );

                        // When saving fails or the user cancels, the dropdown is cancelled so
                        // pending edits are not lost by toggling the filter. "No" lets the
                        // dropdown go ahead and discards nothing here.
                        if( dlg == DialogResult.Yes ) {
                            if( !Save() ) {
                                e.Cancel = true;
                                return;
                            }
                        } else {
                            if( dlg == DialogResult.No ) {
                                return;
                            } else {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void ugd_BeforeRowFilterDropDown( object sender, BeforeRowFilterDropDownEventArgs e ) {
            //If we are not going to filter by any values, we do not need the "Custom" filter
            //option... makes consistency with GUI look better
            if( e.Column.ValueList != null ) {
                for( int i = 0; i < e.ValueList.ValueListItems.Count; i++ ) {
                    // Only the first "(Custom)" entry is removed, and only for columns that have a
                    // value list.
                    if( e.ValueList.ValueListItems[i].DataValue.ToString() == "(Custom)" ) {
                        e.ValueList.ValueListItems.RemoveAt( i );
                        break;
                    }
                }

            }
        }

        private void UltraToolBarManager_ToolClick( object sender, ToolClickEventArgs e ) {
            switch( e.Tool.Key ) {
                case "Help":
                    System.Windows.Forms.MessageBox.Show( "The users displayed on this list have been given basic access to the Patient Registration application by your Site (IT) Manager. You cannot give Editor or Package Manager access to Patient Registration to a user who doesn't have basic access. See your Site Manager to request basic Patient Registration access for other users." );
                    break;
                        case "Add":
                            {
                                DGenEditForm def = new DGenEditForm();
                                def.Text = "User selection";
                                def.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;
                                def.GenEditControl.ExternalRPCText.FormType = "User Lookup";
                                def.GenEditControl.ExternalRPCText.FieldDefinitionCall = "BQI GET VFILE DISPLAY^User Lookup^R";

                                System.Data.DataTable dtblVFILEDef;
                                dtblVFILEDef = PatientRegDocumentManager.Current.RPMSDataTable(def.GenEditControl.ExternalRPCText.FieldDefinitionCall, "tmp_AllDef");
                                string strTableScreen;
                                // Assumes the definition call returns at least one row. An empty
                                // result throws on Rows[0].
                                strTableScreen = iCareUtilities.RowToValStr(dtblVFILEDef.Rows[0], "TABLE_SCREEN");
                                string strTable;
                                strTable = iCareUtilities.RowToValStr(dtblVFILEDef.Rows[0], "TABLE");
                                DTableLookup dtab;
                                dtab = new DTableLookup(strTableScreen, strTable, string.Empty, false, "Select a user to add");
                                dtab.EnableClearButton = false;
                                if (dtab.ShowDialog() == DialogResult.OK) {
                                    System.Collections.ArrayList alLookupResults;
                                    alLookupResults = dtab.LookupResults;
                                    // Only a single selection is handled. Zero rows or several
                                    // rows do nothing.
                                    if (alLookupResults.Count == 1) {
                                        UltraGridRow ugr;
                                        ugr = (UltraGridRow)alLookupResults[0];
                                        string strIEN;
                                        strIEN = iCareUtilities.UGCToStr(ugr, "IEN");
                                        if (string.IsNullOrEmpty(strIEN)) return;

                                        bool bUserExists;
                                        bUserExists = false;
                                        foreach (DataRow drtry in (((multipleItemEditor1.UltraGrid as UltraGrid).DataSource as DataView).Table.Rows)) {
                                            if (iCareUtilities.RowToValStr(drtry, "BQIUSER") == strIEN) {
                                                bUserExists = true;
                                                break;
                                            }
                                        }
                                        // The same user id must not be added twice, since saves go
                                        // out per user id.
                                        if (bUserExists) {
                                            MessageBox.Show("The selected user is already in the list.");
                                            return;
                                        }

                                        string strRPMS_Call;
                                        strRPMS_Call = "BQI GET USER ROLES^" + strIEN;

                                        System.Data.DataTable dtbl_ADD_Changes;
                                        dtbl_ADD_Changes = PatientRegDocumentManager.Current.RPMSDataTable(strRPMS_Call, "Single User Roles");

                                        foreach (DataRow drnewrow in dtbl_ADD_Changes.Rows) {
                                            // SetAdded marks the imported rows as new, so
                                            // UnassignedAdd and the save loop treat them as
                                            // additions rather than unchanged rows. SetAdded needs
                                            // the row to be Unchanged, which holds for freshly
                                            // loaded rows.
                                            drnewrow.SetAdded();
                                            ((multipleItemEditor1.UltraGrid as UltraGrid).DataSource as DataView).Table.ImportRow(drnewrow);
                                        }

                                        iCareUtilities.ConvertCellValuestoColValueListItems((multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.Columns["BQIUSER"]);

                                        //Save the datatable so we have added rows set, and
                                        //THEN recall the method which adds the true/false for
                                        //bit type data items.

                                        (multipleItemEditor1.UltraGrid as UltraGrid).UpdateData();

                                        foreach (DataRow drT in dtbl_ADD_Changes.Rows) {
                                            foreach (DataRow drtry in (((multipleItemEditor1.UltraGrid as UltraGrid).DataSource as DataView).Table.Rows)) {
                                                string strTemp;
                                                strTemp = iCareUtilities.RowToValStr(drT, "BQIUSER");
                                                // The returned user value may carry extra fields
                                                // after the RPMS delimiter. Only the part before it
                                                // is compared with the grid's stored user id.
                                                if (strTemp.Contains(iCareUtilities.RPMSDelimiter.ToString())) {
                                                    string[] strSplit = strTemp.Split(iCareUtilities.RPMSDelimiter);
                                                    strTemp = strSplit[0];
                                                }

                                                // The _BOOL conversion is redone here because
                                                // imported rows arrive with only the server's
                                                // "Y"/"N" string columns. Doing it after UpdateData
                                                // keeps the rows in Added state with their key
                                                // values filled in.
                                                if (strTemp == iCareUtilities.RowToValStr(drtry, "BQIUSER")) {
                                                        foreach (string s in KeyList) {
                                                            drtry[s + "_BOOL"] = drtry[s].ToString() == "Y";
                                                        }
                                                    if (drtry.Table.Columns.Contains("EDIT_CANDIDATE_BOOL"))
                                                        drtry["EDIT_CANDIDATE_BOOL"] = drtry["EDIT_CANDIDATE"].ToString() == "Y";
                                                    if (drtry.Table.Columns.Contains("TAX_CANDIDATE_BOOL"))
                                                        drtry["TAX_CANDIDATE_BOOL"] = drtry["TAX_CANDIDATE"].ToString() == "Y";
                                                    drtry["BQIRPC_BOOL"] = ( drtry["BQIRPC"].ToString() == "Y" ? "Y" : "" );
                                                }
                                            }
                                        }

                                        //Refresh the sort.  This ends up being a little redundant as we pre-sort during initialization.
                                        //Removing this call might make the insert of the new record more efficient, but then a few "first-time" user
                                        //sessions would be unordered.
                                        (multipleItemEditor1.UltraGrid as UltraGrid).Rows.Band.SortedColumns.RefreshSort(false);

                                        //Scroll down to the display the record as sorted.
                                        foreach (UltraGridRow xugr in (multipleItemEditor1.UltraGrid as UltraGrid).Rows.GetFilteredInNonGroupByRows()) {
                                            // Searches only rows that pass the current filter. If
                                            // a filter hides the new user, no row is selected.
                                            if (iCareUtilities.UGCToStr(xugr, "BQIUSER") == strIEN) {
                                                //Select the new row.
                                                multipleItemEditor1.UltraGrid.Selected.Rows.Clear();
                                                xugr.Activate();
                                                xugr.Selected = true;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
            }
        }

        #endregion


        private void DUserRoles_FormClosing( object sender, FormClosingEventArgs e ) {
            bool bHasChanges;
            bHasChanges = HasUnsavedChanges();
            //Bump out immediately if everything is unchanged
            if( !bHasChanges ) {
                //The base class would handle this with a return value of OK, but
                //we don't chain our Sub calls in this method, we wired them up
                //directly.  So we must set the return value manually.
                this.DialogResult = DialogResult.OK;
                return;
            }
            DialogResult dlg;
            // OK comes from ubtnOK_Click and means an implicit "save". Any other way of closing
            // asks first.
            if( this.DialogResult == DialogResult.OK ) {
                dlg = DialogResult.Yes;
            } else {
                dlg = MessageBox.Show( "You have user access changes pending.\n\nDo you want to save to RPMS now?", "Save to RPMS?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );
            }
            if( dlg == DialogResult.Yes ) {
                // A failed or cancelled save keeps the dialog open so the pending changes are not
                // lost.
                if( Save() ) return;   //Closes form on successful save
                e.Cancel = true;
            } else {
                if( dlg == DialogResult.No ) {
                    //Exit without saving - don't cancel.
                    this.DialogResult = DialogResult.OK;
                } else {
                    e.Cancel = true;
                }
            }
        }

        private void ubtnOK_Click( object sender, EventArgs e ) {
            // OK makes FormClosing save without asking and lets callers see OK. The button's own
            // DialogResult is OK too: Mono closes a dialog as soon as a button sets its result,
            // before this handler runs.
            this.DialogResult = DialogResult.OK;
        }
    }
}
