/*
 * Shows and edits a patient's aliases and legal names in two grid editors on one dialog, with the
 * alias editor docked on top. The constructor stores the patient, builds the controls, rewires
 * each editor's toolbar and grid events in initGrid, then fills both grids in loadData from two
 * server data calls keyed by the patient's DFN. Add and Edit open a DGenEditForm set up with
 * caret-separated call strings, while Delete sends its call directly and removes the active row.
 * After a change the dialog reloads its grids, asks the patient's view to update and refreshes
 * that view's errors and demographics. The first Paint clears row activation and sets the initial
 * focus.
 */
#region Using directives
using TelleRix;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
#endregion Using directives
namespace GalvoZa.PatientReg
{
    public partial class DLegalNamesEdit : Form
    {
        private Infragistics.Win.Misc.UltraGroupBox ugbAlias;
        private Infragistics.Win.Misc.UltraGroupBox ugbLegal;
        /// <summary>
        /// Editor bound to the legal names table built in loadData; after initGrid its toolbar
        /// clicks go to mLegalNames_ToolClick instead of the editor's own handler.
        /// </summary>
        private TelleRix.MultipleItemEditor mLegalNames;
        /// <summary>
        /// Editor bound to the two-column alias table built in loadData; after initGrid its toolbar
        /// clicks go to mAliases_ToolClick.
        /// </summary>
        private TelleRix.MultipleItemEditor mAliases;
        public Infragistics.Win.Misc.UltraButton ubtnClose;
        /// <summary>
        /// Container for designer components, disposed in Dispose when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Backing field for DocManager. Both Delete actions and the alias step of adding a legal
        /// name send their calls through it, while loads and view lookups go through
        /// PatientRegDocumentManager.Current.
        /// </summary>
        private PatientRegDocumentManager n;
        /// <summary>
        /// Backing field for Patient; its DFN goes into every call string and every patient view
        /// lookup.
        /// </summary>
        private PtDocument p;
        /// <summary>
        /// Set on the first Paint, so the row clearing and focus set-up there happen once and not
        /// on every repaint.
        /// </summary>
        private bool bLoaded = false;

        #region Constructors
        /// <summary>
        /// Patient must be set before loadData, which reads Patient.DFN to build its call strings.
        /// initGrid needs the editors that InitializeComponent creates, so these three calls must
        /// stay in this order.
        /// </summary>
        public DLegalNamesEdit( PtDocument patient )
        {
            Patient = patient;
            InitializeComponent();
            this.initGrid();
            this.loadData();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container, when one exists, only on an explicit dispose, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Properties
        /// <summary>Points to DocumentManager object associated with this doc</summary>
        public PatientRegDocumentManager DocManager
        {
            get { return this.n; }
            set { this.n = value; }
        }
        /// <summary>Points to patient doc object associated with this control</summary>
        public PtDocument Patient
        {
            get { return this.p; }
            set { this.p = value; }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            TelleRix.ExternalRPCText externalRPCText1 = new TelleRix.ExternalRPCText();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            TelleRix.ExternalRPCText externalRPCText2 = new TelleRix.ExternalRPCText();
            this.ugbAlias = new Infragistics.Win.Misc.UltraGroupBox();
            this.mAliases = new TelleRix.MultipleItemEditor();
            this.ugbLegal = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
            this.mLegalNames = new TelleRix.MultipleItemEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAlias)).BeginInit();
            this.ugbAlias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbLegal)).BeginInit();
            this.ugbLegal.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugbAlias 
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            ugbAlias.Appearance = appearance1;
            this.ugbAlias.Controls.Add( this.mAliases );
            this.ugbAlias.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbAlias.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ugbAlias.Location = new System.Drawing.Point( 0, 0 );
            this.ugbAlias.Name = "ugbAlias";
            this.ugbAlias.Size = new System.Drawing.Size( 649, 233 );
            this.ugbAlias.TabIndex = 2;
            this.ugbAlias.Text = "Aliases";
            this.ugbAlias.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // mAliases 
            // 
            this.mAliases.DataSource = null;
            this.mAliases.DialogResult = System.Windows.Forms.DialogResult.None;
            this.mAliases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mAliases.DropDownEditorButton = null;
            externalRPCText1.DeleteDataCall = "";
            externalRPCText1.FieldDefinitionCall = "";
            externalRPCText1.FieldDefinitionFilter = "";
            externalRPCText1.FormType = "";
            externalRPCText1.LoadDatatoEditCall = "";
            externalRPCText1.SaveDataCall = "";
            this.mAliases.ExternalRPCText = externalRPCText1;
            this.mAliases.Location = new System.Drawing.Point( 3, 18 );
            this.mAliases.Margin = new System.Windows.Forms.Padding( 4 );
            this.mAliases.Name = "mAliases";
            this.mAliases.ReadOnly = false;
            this.mAliases.ShowOKCancel = false;
            this.mAliases.Size = new System.Drawing.Size( 643, 212 );
            this.mAliases.SubDefDataTable = null;
            this.mAliases.TabIndex = 10;
            this.mAliases.UltraTextEditor = null;
            this.mAliases.Leave += new System.EventHandler( this.MIE_Leave );
            this.mAliases.Enter += new System.EventHandler( this.MIE_GotFocus );
            // 
            // ugbLegal 
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            ugbLegal.Appearance = appearance2;
            this.ugbLegal.Controls.Add( this.ubtnClose );
            this.ugbLegal.Controls.Add( this.mLegalNames );
            this.ugbLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbLegal.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ugbLegal.Location = new System.Drawing.Point( 0, 233 );
            this.ugbLegal.Name = "ugbLegal";
            this.ugbLegal.Size = new System.Drawing.Size( 649, 271 );
            this.ugbLegal.TabIndex = 3;
            this.ugbLegal.Text = "Legal Names";
            this.ugbLegal.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ubtnClose 
            // 
            this.ubtnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ubtnClose.Location = new System.Drawing.Point( 562, 240 );
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size( 81, 24 );
            this.ubtnClose.TabIndex = 161;
            this.ubtnClose.Text = "Close";
            this.ubtnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ubtnClose.Click += new System.EventHandler( this.ubtnClose_Click );
            // 
            // mLegalNames 
            // 
            this.mLegalNames.DataSource = null;
            this.mLegalNames.DialogResult = System.Windows.Forms.DialogResult.None;
            this.mLegalNames.Dock = System.Windows.Forms.DockStyle.Top;
            this.mLegalNames.DropDownEditorButton = null;
            externalRPCText2.DeleteDataCall = "";
            externalRPCText2.FieldDefinitionCall = "";
            externalRPCText2.FieldDefinitionFilter = "";
            externalRPCText2.FormType = "";
            externalRPCText2.LoadDatatoEditCall = "";
            externalRPCText2.SaveDataCall = "";
            this.mLegalNames.ExternalRPCText = externalRPCText2;
            this.mLegalNames.Location = new System.Drawing.Point( 3, 18 );
            this.mLegalNames.Margin = new System.Windows.Forms.Padding( 4 );
            this.mLegalNames.Name = "mLegalNames";
            this.mLegalNames.ReadOnly = false;
            this.mLegalNames.ShowOKCancel = false;
            this.mLegalNames.Size = new System.Drawing.Size( 643, 213 );
            this.mLegalNames.SubDefDataTable = null;
            this.mLegalNames.TabIndex = 9;
            this.mLegalNames.UltraTextEditor = null;
            this.mLegalNames.Leave += new System.EventHandler( this.MIE_Leave );
            this.mLegalNames.Enter += new System.EventHandler( this.MIE_GotFocus );
            // 
            // DLegalNamesEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 649, 504 );
            this.Controls.Add( this.ugbLegal );
            this.Controls.Add( this.ugbAlias );
            this.Name = "DLegalNamesEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alias/Legal";
            this.Paint += new System.Windows.Forms.PaintEventHandler( this.DLegalNamesEdit_Paint );
            ( (System.ComponentModel.ISupportInitialize)( this.ugbAlias ) ).EndInit();
            this.ugbAlias.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.ugbLegal ) ).EndInit();
            this.ugbLegal.ResumeLayout( false );
            this.ResumeLayout( false );
        }
        #endregion // Component Designer generated code

        #region Event Handlers 

        /// <summary>
        /// Runs its body only on the first paint, guarded by bLoaded. Clearing rows first removes
        /// any activation left over from binding. Focusing the legal names editor and then the
        /// alias editor leaves focus on the aliases.
        /// </summary>
        private void DLegalNamesEdit_Paint( object sender, PaintEventArgs e )
        {
            if ( bLoaded == false )
            {
                deactivateRows( this.mAliases );
                deactivateRows( this.mLegalNames );
                this.mLegalNames.Focus();
                this.mAliases.Focus();            
                bLoaded = true;
            }
        }

        /// <summary>
        /// Takes the editor as object so an event sender can be passed straight in. Marks every
        /// grid row inactive, sets the cell background to white and repaints; an empty grid skips
        /// the loop. Any exception, including from a sender that is not a MultipleItemEditor, is
        /// caught and ignored.
        /// </summary>
        private void deactivateRows( object sender )
        {
            try
            {
                int totalRows = ( (MultipleItemEditor)sender ).UltraGrid.Rows.Count;
                for ( int i = 0; i < totalRows; i++ )
                {
                    ( (MultipleItemEditor)sender ).UltraGrid.Rows[i].Activated = false;
                }
                ( (MultipleItemEditor)sender ).UltraGrid.DisplayLayout.Override.CellAppearance.BackColor = Color.White;
                ( (MultipleItemEditor)sender ).UltraGrid.Refresh();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Restores the unfocused look when focus leaves an editor: default grid border, no control
        /// border and a white background. It then clears row activation through deactivateRows.
        /// </summary>
        private void MIE_Leave( object sender, EventArgs e )
        {
            ( ( (MultipleItemEditor)sender ).UltraGrid as UltraGrid ).DisplayLayout.BorderStyle = UIElementBorderStyle.Default;
            ( (MultipleItemEditor)sender ).BorderStyle = System.Windows.Forms.BorderStyle.None;
            ( (MultipleItemEditor)sender ).UltraGrid.DisplayLayout.Appearance.BackColor = Color.White;
            deactivateRows( sender );
        }

        /// <summary>
        /// Wired to each editor's Enter event. It gives the focused editor a dotted grid border, a
        /// 3D control border and a steel blue background, which MIE_Leave undoes.
        /// </summary>
        private void MIE_GotFocus( object sender, EventArgs e )
        {
            ( ( (MultipleItemEditor)sender ).UltraGrid as UltraGrid ).DisplayLayout.BorderStyle = UIElementBorderStyle.Dotted;
            ( (MultipleItemEditor)sender ).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            ( (MultipleItemEditor)sender ).UltraGrid.DisplayLayout.Appearance.BackColor = Color.SteelBlue;
        }
        /// <summary>
        /// Hooked to the legal names grid only. Every typed character except lowercase 'r' and 'v'
        /// is marked handled and does not reach the grid. Typing 'a' is swallowed, and so is 'R',
        /// because the test is case sensitive.
        /// </summary>
        private void UltraGrid_KeyPress( object sender, KeyPressEventArgs e )
        {
            if ( ( e.KeyChar != 'r' ) && ( e.KeyChar != 'v' ) )
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same filter for the alias grid with a different pair: only lowercase 'q' and 's' reach
        /// the grid, and every other character is marked handled.
        /// </summary>
        private void mAliases_KeyPress( object sender, KeyPressEventArgs e )
        {
            if ( ( e.KeyChar != 'q' ) && ( e.KeyChar != 's' ) )
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Turns off the grid's delete confirmation for both grids, so the ActiveRow.Delete calls
        /// in the toolbar handlers remove the row without asking.
        /// </summary>
        private void UltraGrid_BeforeRowsDeleted( object sender, BeforeRowsDeletedEventArgs e )
        {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Must run after InitializeComponent. For each editor it swaps the editor's own toolbar
        /// handler for this form's, then hooks key filtering, delete-prompt suppression and
        /// cell-click handling onto its grid. The alias grid gets mAliases_KeyPress and the legal
        /// names grid gets UltraGrid_KeyPress.
        /// </summary>
        private void initGrid()
        {
            // The editors' own Add and Delete would act on the grids a second time.
            this.mAliases.UltraToolBarManager.ToolClick -= new ToolClickEventHandler( this.mAliases.utbmMain_ToolClick );
            this.mAliases.UltraToolBarManager.ToolClick += new ToolClickEventHandler( this.mAliases_ToolClick );
            this.mAliases.UltraGrid.KeyPress += new KeyPressEventHandler( this.mAliases_KeyPress );
            this.mAliases.UltraGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler( this.UltraGrid_BeforeRowsDeleted );
            this.mAliases.UltraGrid.ClickCell += new ClickCellEventHandler( this.UltraGrid_ClickCell );
            this.mLegalNames.UltraToolBarManager.ToolClick -= new ToolClickEventHandler( this.mLegalNames.utbmMain_ToolClick );
            this.mLegalNames.UltraToolBarManager.ToolClick += new ToolClickEventHandler( this.mLegalNames_ToolClick );
            this.mLegalNames.UltraGrid.KeyPress += new KeyPressEventHandler( this.UltraGrid_KeyPress );
            this.mLegalNames.UltraGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler( this.UltraGrid_BeforeRowsDeleted );
            this.mLegalNames.UltraGrid.ClickCell += new ClickCellEventHandler( this.UltraGrid_ClickCell );
        }

        /// <summary>
        /// Rebuilds both grids from the server on every call, so it also serves as the refresh
        /// after Add and Edit. Server columns are copied into new all-string tables whose first
        /// column, RIEN, is hidden but read back as the record key by Edit and Delete. Any
        /// exception ends the load silently. A failure in the legal names part also skips the alias
        /// part.
        /// </summary>
        private void loadData()
        {
            try
            {
                // Call strings are caret-separated. With a DFN of 123 this one becomes 'AGG BUILD
                // WINDOW MANY^Legal Names^C^123'.
                string rpcStr = @"AGG BUILD WINDOW MANY^Legal Names^C^" + this.Patient.DFN.ToString();
                DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable( rpcStr, "tmp_LegalNames" );
                // Column order matters: Edit and Delete read the key from Cells[0], and the legal
                // names Delete reads the name from Cells[2].
                DataTable dt2 = new DataTable();
                dt2.Columns.Add( "RIEN", typeof( System.String ) );
                dt2.Columns.Add( "Date Changed", typeof( System.String ) );
                dt2.Columns.Add( "Legal Name", typeof( System.String ) );
                dt2.Columns.Add( "Proof", typeof( System.String ) );
                dt2.Columns.Add( "Document #", typeof( System.String ) );
                dt2.Columns.Add( "Entered By", typeof( System.String ) );
                if ( dt.Rows.Count > 0 )
                {
                    for ( int i = 0; i < dt.Rows.Count; i++ )
                    {
                        string sIEN = iCareUtilities.RowToValStr( dt.Rows[i], "RIEN" );
                        string sDateChg = @"";
                        // The Date Changed column shows the record's date in display format.
                        sDateChg = iCareUtilities.RowToValDT( dt.Rows[i], "AGGLNDTC" ).ToString( iCareUtilities.DateDispFormat() );

                        string sName = iCareUtilities.RowToValStr( dt.Rows[i], "AGGLNMC" );
                        string sProof = iCareUtilities.RowToValStr( dt.Rows[i], "AGGLNPRF" );
                        if (!string.IsNullOrEmpty( sProof ) )
                        {
                            // The proof value holds fields separated by the character with code
                            // 28, and only the second field is shown. So 'x', that character, then
                            // 'y' displays as 'y'.
                            string[] sArray = sProof.Split( (char)28 );
                            sProof = sArray[1];
                        }
                        
                        string sDoc = iCareUtilities.RowToValStr( dt.Rows[i], "AGGLGDOC" );
                        string sEnteredBy = iCareUtilities.RowToValStr( dt.Rows[i], "AGGLNEBY" );
                        if ( !string.IsNullOrEmpty( sEnteredBy ) )
                        {
                            // Entered By is reduced the same way as Proof, keeping the second
                            // field after splitting on character code 28.
                            string[] sArray = sEnteredBy.Split( (char)28 );
                            sEnteredBy = sArray[1];
                        }
                        dt2.Rows.Add( sIEN, sDateChg, sName, sProof, sDoc, sEnteredBy );
                    }
                }
                this.mLegalNames.DataSource = dt2;
                // Column 0 is RIEN. Hiding it keeps the key out of view while it stays readable
                // through Cells[0].
                this.mLegalNames.UltraGrid.DisplayLayout.Bands[0].Columns[0].Hidden = true;
                this.mLegalNames.Update();
                // When there is at least one row, the first row's activation is cleared so no row
                // starts active; an empty table skips this.
                if ( mLegalNames.UltraGrid.Rows.Count >0 )
                    this.mLegalNames.UltraGrid.Rows[0].Activated = false;
                mLegalNames.UltraGrid.DisplayLayout.Override.CellAppearance.BackColor = Color.White;


                // Aliases...........
                string sAlias = @"AGG BUILD WINDOW MULTIPLE^Aliases^.01^" + this.Patient.DFN.ToString();
                // The alias read uses MULTIPLE with field .01, where legal names use MANY with C.
                // With DFN 123 the string built above is 'AGG BUILD WINDOW
                // MULTIPLE^Aliases^.01^123'.
                DataTable dtAliases = PatientRegDocumentManager.Current.RPMSDataTable( sAlias, "tmp_Aliases" );
                // The alias table has only RIEN and Alias, so Cells[1] holds the alias name.
                DataTable dtAliases2 = new DataTable();
                dtAliases2.Columns.Add( "RIEN", typeof( System.String ) );
                dtAliases2.Columns.Add( "Alias", typeof( System.String ) );
                if ( dtAliases.Rows.Count > 0 )
                {
                    for ( int i = 0; i < dtAliases.Rows.Count; i++ )
                    {
                        string sIEN = iCareUtilities.RowToValStr( dtAliases.Rows[i], "RIEN" );
                        string sAliasName = iCareUtilities.RowToValStr( dtAliases.Rows[i], "AGGPTALS" );
                        dtAliases2.Rows.Add( sIEN, sAliasName );
                    }
                }
                this.mAliases.DataSource = dtAliases2;
                this.mAliases.UltraGrid.DisplayLayout.Bands[0].Columns[0].Hidden = true;
                this.mAliases.Update();
                if ( mAliases.UltraGrid.Rows.Count > 0 )
                    this.mAliases.UltraGrid.Rows[0].Activated = false;
                mAliases.UltraGrid.DisplayLayout.Override.CellAppearance.BackColor = Color.White;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Finds the open patient view for this patient's DFN and asks it to update. Any exception
        /// from the lookup or the update is swallowed, so a failed update does not interrupt the
        /// edit.
        /// </summary>
        private void triggerUpdate()
        {
            try
            {
                DPatientViewControl pt = PatientRegDocumentManager.Current.GetPatientViewByDFN( Patient.DFN );
                pt.TriggerUpdate();
            }
            catch { }
        }
        /// <summary>
        /// Handles the alias editor's toolbar in place of the editor's own handler. Add and Edit
        /// open a modal DGenEditForm and reload on any result except Cancel, and Delete sends the
        /// delete call at once. Cancelling a dialog returns early and skips the view refresh at the
        /// end. Every other path reaches that refresh, including keys the switch does not handle.
        /// </summary>
        private void mAliases_ToolClick( object sender, ToolClickEventArgs e )
        {
            string key = e.Tool.Key;
            if ( key != null )
            {
                switch ( key )
                {
                    case "Add":
                        {
                            DGenEditForm f;

                            try
                            {
                                f = new DGenEditForm();
                                f.Text = "Add Alias";
                                f.GenEditControl.Patient = this.Patient;
                                f.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                                // FormType and FieldDefinitionCall choose the field layout. The
                                // save call ends in '^A^' with no record key, so for DFN 123 it is
                                // 'AGG UPDATE ALIASES^123^A^'.
                                f.GenEditControl.ExternalRPCText.FormType = "Aliases";
                                f.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Aliases^C";
                                f.GenEditControl.ExternalRPCText.SaveDataCall = @"AGG UPDATE ALIASES^" + this.Patient.DFN + @"^A^";

                                DAliasAdd ctlLayout = new DAliasAdd();
                                f.GenEditControl.LayoutControl = ctlLayout;
                                f.GenEditControl.InitializeForm();

                                // Shown modally with this dialog as owner. Only
                                // DialogResult.Cancel returns early; any other result reloads both
                                // grids and triggers the patient view update.
                                DialogResult d = f.ShowDialog( this );
                                if ( d == DialogResult.Cancel )
                                {
                                    return;
                                }
                                loadData();
                                triggerUpdate();
                            }
                            catch { }
                            break;
                        }

                    case "Delete":
                        {
                            // Needs an active row. With none, Delete does nothing, but the view
                            // refresh below still runs.
                            if ( this.mAliases.UltraGrid.ActiveRow != null )
                            {
                                string sAliasName = this.mAliases.UltraGrid.ActiveRow.Cells[1].Text;
                                string sEnteredByName = this.Patient.PatientName;
                                // Cells[0] is the hidden RIEN column, so for DFN 123 and key 4 the
                                // call reads 'AGG UPDATE ALIASES^123^D^4'.
                                string sIEN = this.mAliases.UltraGrid.ActiveRow.Cells[0].Text;

                                string sSaveCall = @"AGG UPDATE ALIASES^" + this.Patient.DFN + @"^D^" + sIEN;
                                DataTable dt = new DataTable();
                                // The server call is made before the grid row is removed. The grid
                                // is not reloaded; the row is removed locally, with no
                                // confirmation because BeforeRowsDeleted turns the prompt off.
                                dt = this.DocManager.RPMSDataTable( sSaveCall, "tblTemp" );
                                this.mAliases.UltraGrid.ActiveRow.Delete();
                                triggerUpdate();
                            }
                            break;
                        }
                    case "Edit":
                        {
                            if ( this.mAliases.UltraGrid.ActiveRow != null )
                            {
                                // The key from the hidden first column goes into both calls. The
                                // load call appends it after the DFN, and the save call uses the U
                                // action, e.g. 'AGG UPDATE ALIASES^123^U^4'.
                                string sIEN = this.mAliases.UltraGrid.ActiveRow.Cells[0].Text;


                                DGenEditForm f;
                                f = new DGenEditForm();
                                f.Text = "Edit Alias";
                                f.GenEditControl.Patient = this.Patient;
                                f.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                                f.GenEditControl.ExternalRPCText.FormType = "Aliases";
                                f.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Aliases^C";
                                f.GenEditControl.ExternalRPCText.LoadDatatoEditCall = @"AGG BUILD WINDOW MULTIPLE^Aliases^.01^" + this.Patient.DFN + @"^" + sIEN;
                                f.GenEditControl.ExternalRPCText.SaveDataCall = @"AGG UPDATE ALIASES^" + this.Patient.DFN + @"^U^" + sIEN;

                                DAliasAdd ctlLayout = new DAliasAdd();
                                f.GenEditControl.LayoutControl = ctlLayout;
                                f.GenEditControl.InitializeForm();

                                DialogResult d = f.ShowDialog( this );
                                if ( d == DialogResult.Cancel )
                                {
                                    return;
                                }
                                loadData();
                                triggerUpdate();
                            }
                            break;
                        }
                }
            }
            // Runs after any key unless a dialog was cancelled. The lookup and both refresh calls
            // sit outside any try here.
            DPatientViewControl pt1 = PatientRegDocumentManager.Current.GetPatientViewByDFN( this.Patient.DFN );
            pt1.RefreshErrors();
            pt1.RefreshDemographics();
        }

        /// <summary>
        /// Same flow as mAliases_ToolClick, but for the legal names editor, with two additions. Add
        /// and Edit write the patient's DFN into the edit form's current row, and Add can also
        /// create a matching alias. The whole switch is inside a try whose catch swallows any
        /// failure.
        /// </summary>
        private void mLegalNames_ToolClick( object sender, ToolClickEventArgs e )
        {
            try
            {

                string key = e.Tool.Key;
                if ( key != null )
                {
                    switch ( key )
                    {
                        case "Add":
                            {
                                DGenEditForm f;
                                try
                                {
                                    f = new DGenEditForm();
                                    f.Text = "Add Legal Name";
                                    f.GenEditControl.Patient = this.Patient;
                                    f.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                                    f.GenEditControl.ExternalRPCText.FormType = "Legal Names";
                                    f.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Legal Names^C";
                                    f.GenEditControl.ExternalRPCText.SaveDataCall = @"AGG UPDATE LEGAL NAMES^" + this.Patient.DFN + @"^A^";
                                    // DLegalNamesAdd receives the DFN as a string in sDFN, in
                                    // addition to the row value set below.
                                    DLegalNamesAdd ctlLayout = new DLegalNamesAdd();
                                    f.GenEditControl.LayoutControl = ctlLayout;
                                    ctlLayout.sDFN = this.Patient.DFN.ToString();
                                    f.GenEditControl.InitializeForm();
                                    // Written after InitializeForm. The current row of bsGenEdit
                                    // must have a DFN column, or the assignment throws and the
                                    // outer catch ends the action.
                                    DataRow r = ( (DataRowView)f.GenEditControl.bsGenEdit.Current ).Row;
                                    r[@"DFN"] = this.Patient.DFN;
                                    DialogResult d = f.ShowDialog( this );
                                    if ( d == DialogResult.Cancel )
                                    {
                                        return;
                                    }
                                    // When the layout's ALIASCK box is checked, the entered legal
                                    // name is also saved as an alias through a separate call after
                                    // the dialog closes.
                                    if (ctlLayout.ALIASCK.Checked)
                                    {
                                        // Carets are removed because they separate fields in the
                                        // call string. A name typed as 'A^B' is sent as 'AB',
                                        // giving 'AGG UPDATE ALIASES^123^A^^AGGPTALS=AB' for DFN
                                        // 123, and null text becomes empty.
                                        string sAliasText = ( ctlLayout.AGGLNMC.Text ?? string.Empty ).Replace( "^", string.Empty );
                                        string sSaveCall = @"AGG UPDATE ALIASES^" + this.Patient.DFN + @"^A^^AGGPTALS=" +
                                            sAliasText;
                                        DataTable dtAddAlias = this.DocManager.RPMSDataTable( sSaveCall, "tAddAlias" );
                                    }
                                    // Reloads after the optional alias call, so a new alias also
                                    // shows in the alias grid.
                                    loadData();
                                    triggerUpdate();
                                }
                                finally
                                {
                                }
                                break;
                            }
                        case "Edit":
                            {
                                if ( this.mLegalNames.UltraGrid.ActiveRow != null )
                                {
                                    string sIEN = this.mLegalNames.UltraGrid.ActiveRow.Cells[0].Text;
                                    DGenEditForm f;
                                    f = new DGenEditForm();
                                    f.Text = "Edit Legal Name";
                                    f.GenEditControl.Patient = this.Patient;
                                    f.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                                    f.GenEditControl.ExternalRPCText.FormType = "Legal Names";
                                    f.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Legal Names^C";
                                    // Edit loads the record by its key alone, through the DISPLAY
                                    // call. The save call carries both DFN and key, e.g. 'AGG
                                    // UPDATE LEGAL NAMES^123^U^4'.
                                    f.GenEditControl.ExternalRPCText.LoadDatatoEditCall = @"AGG BUILD WINDOW DISPLAY^Legal Names^" + sIEN;
                                    f.GenEditControl.ExternalRPCText.SaveDataCall = @"AGG UPDATE LEGAL NAMES^" + this.Patient.DFN + @"^U^" + sIEN;
                                    DLegalNamesAdd ctlLayout = new DLegalNamesAdd();
                                    f.GenEditControl.LayoutControl = ctlLayout;
                                    ctlLayout.sDFN = this.Patient.DFN.ToString();
                                    // The add-as-alias box is hidden when editing; only Add reads
                                    // ALIASCK.
                                    ctlLayout.ALIASCK.Visible = false;
                                    f.GenEditControl.InitializeForm();

                                    DataRow r = ( (DataRowView)f.GenEditControl.bsGenEdit.Current ).Row;
                                    r[@"DFN"] = this.Patient.DFN;

                                    DialogResult d = f.ShowDialog( this );
                                    if ( d == DialogResult.Cancel )
                                    {
                                        return;
                                    }
                                    loadData();
                                    triggerUpdate();
                                }

                                break;
                            }
                        case "Delete":
                            {
                                if ( this.mLegalNames.UltraGrid.ActiveRow != null )
                                {
                                    // Cells[2] is the Legal Name column of the table built in
                                    // loadData.
                                    string sLegalName = this.mLegalNames.UltraGrid.ActiveRow.Cells[2].Text;
                                    string sEnteredByName = this.Patient.PatientName;
                                    string sIEN = this.mLegalNames.UltraGrid.ActiveRow.Cells[0].Text;

                                    // Same order as the alias delete: server call, then local row
                                    // removal without a prompt, then the patient view update.
                                    string sSaveCall = @"AGG UPDATE LEGAL NAMES^" + this.Patient.DFN + @"^D^" + sIEN;
                                    DataTable dt = new DataTable();
                                    dt = this.DocManager.RPMSDataTable( sSaveCall, "tblTemp" );
                                    this.mLegalNames.UltraGrid.ActiveRow.Delete();
                                    triggerUpdate();
                                }
                                break;
                            }

                    }
                }
                // Reached after any key unless a dialog was cancelled or an exception occurred
                // earlier in the try.
                DPatientViewControl ptView = PatientRegDocumentManager.Current.GetPatientViewByDFN( this.Patient.DFN );
                ptView.RefreshErrors();
                ptView.RefreshDemographics();
            }
            catch
            {
            }
            // Outside the try, so it runs even after a swallowed failure. On a successful action
            // the refresh has already run once inside the try, and a cancelled dialog returns
            // before this point.
            DPatientViewControl pt = PatientRegDocumentManager.Current.GetPatientViewByDFN( this.Patient.DFN );
            pt.RefreshErrors();
            pt.RefreshDemographics();
        }

        #endregion

        /// <summary>
        /// Clicking a cell in either grid deactivates that cell and discards any pending change to
        /// its value.
        /// </summary>
        private void UltraGrid_ClickCell( object sender, ClickCellEventArgs e )
        {
            e.Cell.Activated = false;
            e.Cell.CancelUpdate();
        }

        private void ubtnClose_Click( object sender, EventArgs e )
        {
            // No save happens here; each toolbar action sends its own calls.
            this.Close();
        }

    }
}
