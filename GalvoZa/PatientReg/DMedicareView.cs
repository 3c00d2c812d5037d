/*
 * Shows a patient's Medicare record and eligibility periods, and edits them through a modal dialog
 * while the patient is locked. The constructor loads data at once: RefreshInsuranceView asks the
 * document manager for the Medicare view and, when that has rows, the eligibility list, then fills
 * the labels and the read-only grid. The Edit button leads to MedicareEdit_Click and then to
 * MedicareEdit, which locks the patient, builds a generic edit dialog with a Medicare layout,
 * tunes its eligibility sub-grid, shows it and unlocks. When the dialog closes with anything but
 * Cancel, this view reloads along with the alternate resources detail on the patient view. The
 * patient view's errors and demographics are refreshed after every attempt.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using TelleRix;
#endregion Using Directives




namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Sub Control - used to view and edit Medicare information
    /// </summary>
    public class DMedicareView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Every RPMSDataTable call in this control goes through this manager. Locking and the
        /// patient-view lookup go through PatientRegDocumentManager.Current instead, so the two
        /// need not be the same object.
        /// </summary>
        private PatientRegDocumentManager m_DocManager;
        /// <summary>
        /// The DFN of this patient keys every server call string, the lock and the patient-view
        /// lookup. If it is null, RefreshInsuranceView throws when it reads Patient.DFN.
        /// </summary>
        private PtDocument m_PtDocument;

        #region Controls
        private Infragistics.Win.Misc.UltraGroupBox ugpInsurance;
        private Infragistics.Win.Misc.UltraGroupBox ugbButtons;
        private Infragistics.Win.Misc.UltraButton btnEdit;
        /// <summary>
        /// The designer gives this grid columns with the same keys that the code later sorts by and
        /// converts to value lists: AGGMCESD, AGGMCCOV and AGGMCPN.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdInsurance;
        private Infragistics.Win.Misc.UltraLabel lblSubscriber;
        private Infragistics.Win.Misc.UltraLabel lblPolicyNumber;
        private Infragistics.Win.Misc.UltraLabel lblPolicyNumberData;
        private Infragistics.Win.Misc.UltraLabel lblSubscriberData;
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.Misc.UltraLabel lblStatus;
        private Infragistics.Win.Misc.UltraLabel lblAGGLSTDTData;
        private Infragistics.Win.Misc.UltraLabel lblAGGLSTDT;
        /// <summary>
        /// Holds the caption and data label pairs. It is docked Fill, so it takes the space left of
        /// the grid, which is docked Right with a fixed width.
        /// </summary>
        private NonFlickerPanel nfpInfoDisplay;
        private UltraLabel lblSuffixData;
        private UltraLabel lblSuffix;
        #endregion Controls


        private string m_RIEN = string.Empty;

        /// <summary>
        /// Container component
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor / Dispose
        /// <summary>
        /// The host must pass a document manager and a patient. RefreshInsuranceView runs here and
        /// calls the server immediately, so both are assigned before it.
        /// </summary>
        public DMedicareView(PatientRegDocumentManager docMgr, PtDocument Patient)
        {
            // eliminating flicker
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer, true);
            // This applies the styles just set; without it they take effect only on the next style
            // update.
            UpdateStyles();

            // This must run before RefreshInsuranceView, which writes to the labels and the grid
            // that it creates.
            InitializeComponent();
            DocManager = docMgr;

            // The parameter has the same name as the property, so this.Patient is needed to reach
            // the property.
            this.Patient = Patient;
            RefreshInsuranceView();
        }
        // End Constructor()


        /// <summary>
        /// Document Manager
        /// </summary>
        public PatientRegDocumentManager DocManager
        {
            get
            {
                return m_DocManager;
            }

            set
            {
                m_DocManager = value;
            }
        }



        /// <summary>
        /// Patient Selected
        /// </summary>
        public PtDocument Patient
        {
            get
            {
                return m_PtDocument;
            }

            // Setting a new patient does not reload the display; call RefreshInsuranceView after
            // changing it.
            set
            {
                m_PtDocument = value;
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent wires this handler to the Edit button. The edit itself, the
        /// refreshes and the lock handling all happen in MedicareEdit_Click.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            DMedicareEdit DMedicareEdit = new DMedicareEdit(Patient.DFN.ToString());
            DMedicareEdit.Size = new System.Drawing.Size(600, 800);
            MedicareEdit_Click(sender, e);
        }//End btnEdit_Click()

        /// <summary>
        /// The patient view is fetched before the edit, and it is used even when the edit is
        /// cancelled or the lock fails.
        /// </summary>
        private void MedicareEdit_Click(object sender, System.EventArgs e)
        {
            // The result is used below without a null check, so a patient view must already exist
            // for this DFN.
            DPatientViewControl DPatientViewcontrol = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);

            // The second argument goes into the server call strings, while locking and the dialog
            // use this.Patient.
            bool RefreshScreen = MedicareEdit(Patient, Patient.DFN.ToString());

            if (RefreshScreen)
            {
                RefreshInsuranceView();
                DAltResourcesDetail my_DAltResourcesDetail;
                // The child control may be absent, so the cast result is checked for null before
                // it is refreshed.
                my_DAltResourcesDetail = (DAltResourcesDetail)DPatientViewcontrol.getChildControl(
                (int)PatientViewGroupBoxplacement.pgpCN,
                "Insurance",
                "DAltResourcesDetail");
                if (my_DAltResourcesDetail != null)
                {
                    my_DAltResourcesDetail.RefreshData();
                }
            }

            // Errors and demographics are refreshed after every edit attempt, whether it was
            // saved, cancelled or could not lock.
            DPatientViewcontrol.RefreshErrors();
            // Demographics are refreshed after errors on every path, including when the lock could
            // not be obtained.
            DPatientViewcontrol.RefreshDemographics();
        }//End MedicareEdit_Click()

        /// <summary>
        /// Returns true when the dialog closed with any result other than Cancel. Returns false
        /// when it was cancelled or when the patient lock was not obtained. It shows a modal dialog
        /// owned by this control, so it blocks the caller until the user closes it.
        /// </summary>
        public bool MedicareEdit(PtDocument Patient, string strDFN)
        {
            // The lock is attempted before the try, so the finally releases it only when it was
            // actually acquired. If the lock fails, the dialog is never shown and the method falls
            // through to return false.
            bool isLocked = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
            try
            {
                if (isLocked)
                {
                    // The same display call is rebuilt at line 160 and is what loads the dialog's
                    // data table.
                    string sRPC = "OBVIVIA BUILD WINDOW DISPLAY^Medicare^" + strDFN;

                    DGenEditForm GenEditForm = new DGenEditForm();
                    GenEditForm.Text = "Edit Medicare";
                    GenEditForm.GenEditControl.Patient = this.Patient;
                    // The dialog edits a single record; it is not a list of records.
                    GenEditForm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;

                    // The name Medicare is used throughout: in the form type, the definition call,
                    // the filter and the data table name.
                    GenEditForm.GenEditControl.ExternalRPCText.FormType = "Medicare";
                    // The definition call fetches the field layout for the Medicare form, and the
                    // filter keeps only definition rows whose VFILE_NAME is Medicare.
                    GenEditForm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "OBVIVIA GET WINDOW DEFINITION^Medicare^C";
                    GenEditForm.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME='Medicare'";

                    sRPC = "OBVIVIA BUILD WINDOW DISPLAY^Medicare^" + strDFN;
                    // The loaded table is handed to the edit control as the record being edited,
                    // in single-record mode.
                    DataTable dtMedicare = DocManager.RPMSDataTable(sRPC, "Medicare");

                    GenEditForm.GenEditControl.FormDataTable = dtMedicare;



                    // The trailing caret is part of the format; the edit control appends the field
                    // data after it.
                    GenEditForm.GenEditControl.ExternalRPCText.SaveDataCall = "OBVIVIA UPDATE MEDICARE^" + strDFN + "^E^Medicare^";


                    // A new layout control is built for each dialog, keyed by the same DFN string
                    // that goes into the server call texts.
                    DMedicareEdit oLayoutControl =
                          new DMedicareEdit(strDFN);

                    // The layout control must be assigned before InitializeForm, which builds the
                    // form from it.
                    GenEditForm.GenEditControl.LayoutControl = oLayoutControl;
                    GenEditForm.GenEditControl.InitializeForm();



                    // This name must match the control name in the layout built by DMedicareEdit,
                    // or the grid settings below are silently skipped.
                    string sMultEdName = "MCELIG";

                    // The search is recursive (true), because the editor sits inside the layout
                    // control rather than directly on the form.
                    Control[] Controls = GenEditForm.Controls.Find(sMultEdName, true);

                    if (Controls.Length > 0)
                    {
                        for (int i = 0; i < Controls.Length; i++)
                        {
                            // The type must match exactly, so a control named MCELIG whose type
                            // derives from MultipleItemEditor would be passed over.
                            if (Controls[i].GetType() == typeof(MultipleItemEditor))
                            {
                                MultipleItemEditor oMIE = (MultipleItemEditor)Controls[i];
                                // Existing eligibility rows are read-only in the editor, so
                                // changes go through the editor's own add path.
                                oMIE.UltraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                                oMIE.UltraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                                // A click enters edit mode with the cell text selected, matching
                                // the CellClickAction that the designer sets on the read-only
                                // grid.
                                oMIE.UltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
                                // Active cells keep the normal window colours while selected rows
                                // use the system highlight, so the active cell stands out inside a
                                // selected row.
                                Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
                                appearance2.BackColor = System.Drawing.SystemColors.Window;
                                appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
                                oMIE.UltraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
                                appearance2 = new Infragistics.Win.Appearance();
                                appearance2.BackColor = System.Drawing.SystemColors.Highlight;
                                appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
                                oMIE.UltraGrid.DisplayLayout.Override.SelectedRowAppearance = appearance2;
                                // Deletes from the eligibility editor are sent through the same
                                // server call as saves, so that call must handle both cases.
                                oMIE.ExternalRPCText.DeleteDataCall = oMIE.ExternalRPCText.SaveDataCall;

                                // This selects only the first row in the grid's current order.
                                // That order is taken before the sort below is applied, so after
                                // sorting the selected row need not be at the top.
                                bool CanSort = true;
                                foreach (UltraGridRow gridrow in oMIE.UltraGrid.Rows)
                                {
                                    if (CanSort)
                                    {
                                        gridrow.Selected = true;
                                        CanSort = false;
                                    }
                                }
                                // Widths are set after InitializeForm, because the band's columns
                                // do not exist before then.
                                oMIE.UltraGrid.Rows.Band.Columns["AGGMCESD"].Width = 125;
                                oMIE.UltraGrid.Rows.Band.Columns["AGGMCEED"].Width = 125;
                                oMIE.UltraGrid.Rows.Band.Columns["AGGMCCOV"].Width = 150;
                                oMIE.UltraGrid.Rows.Band.Columns["AGGMCPN"].Width = 200;
                                oMIE.UltraGrid.Rows.Band.Columns["AGGMCMN"].Width = 200;
                                oMIE.UltraGrid.Rows.Band.Columns["AGGMCGN"].Width = 200;
                                // Start date comes first, descending, then coverage ascending.
                                // This matches the sort applied to the read-only grid in
                                // RefreshInsuranceView.
                                oMIE.UltraGrid.Rows.Band.SortedColumns.Clear();
                                // Because the sorted columns were cleared just before, no sort
                                // carried over from the layout stays in effect; only these two
                                // keys apply.
                                oMIE.UltraGrid.Rows.Band.SortedColumns.Add("AGGMCESD", true);
                                oMIE.UltraGrid.Rows.Band.SortedColumns.Add("AGGMCCOV", false);

                                // Only the first MultipleItemEditor named MCELIG is configured,
                                // even if the recursive Find returns several.
                                break;
                            }
                        }
                    }





                    // Only Cancel counts as "nothing changed". Every other dialog result returns
                    // true, and the caller then reloads this view and the alternate resources
                    // detail.
                    DialogResult dlgResult = GenEditForm.ShowDialog(this);
                    // Returning from inside the try still runs the finally block, so the lock is
                    // released on both the Cancel path and the true path.
                    if (dlgResult == DialogResult.Cancel)
                    {
                        return false;
                    }

                    return true;
                }
            }
            finally
            {
                if (isLocked)
                {
                    // The unlock uses the same this.Patient DFN as the lock call, so the pair
                    // stays matched even if the strDFN argument differs.
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
                }
            }
            // Reached only when the patient lock was not obtained.
            return false;
        }


        /// <summary>
        /// Reloads the display from the server. The Medicare view is fetched first, and the
        /// eligibility list only when that view has rows. The labels and grid are filled only when
        /// both tables have rows. This is called by the constructor and after each edit that was
        /// not cancelled.
        /// </summary>
        public void RefreshInsuranceView()
        {
            //Get Medicare Number and Msg
            string strDFN = Patient.DFN.ToString();
            // This is the same display call that MedicareEdit uses to load the dialog's data, so
            // the view and the dialog read the same record.
            string sRPC = "OBVIVIA BUILD WINDOW DISPLAY^Medicare^" + strDFN;

            // The third argument differs from the other data table calls in this class.
            DataTable MedicareView_dt = DocManager.RPMSDataTable(sRPC, "MedicareView", false);

            // With no Medicare record, the labels and grid keep whatever they showed before; only
            // the alternate resources detail is reloaded.
            if (MedicareView_dt.Rows.Count == 0)
            {
                DPatientViewControl DPatientViewcontrol = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);

                DAltResourcesDetail my_DAltResourcesDetail;
                my_DAltResourcesDetail = (DAltResourcesDetail)DPatientViewcontrol.getChildControl(
                (int)PatientViewGroupBoxplacement.pgpCN,
                "Insurance",
                "DAltResourcesDetail");
                if (my_DAltResourcesDetail != null)
                {
                    my_DAltResourcesDetail.RefreshData();
                }

            }
            else
            {
                // The eligibility call is made only when a Medicare record exists.
                sRPC = "OBVIVIA BUILD WINDOW MULTIPLE^Medicare Eligibility^11^" + strDFN;

                DataTable EligibilityView_dt = DocManager.RPMSDataTable(sRPC, "MedicareEligibilityView");
                // With a Medicare record but no eligibility periods, the labels are not updated
                // either.
                if (EligibilityView_dt.Rows.Count == 0)
                {
                    DPatientViewControl DPatientViewcontrol = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);

                    DAltResourcesDetail my_DAltResourcesDetail;
                    my_DAltResourcesDetail = (DAltResourcesDetail)DPatientViewcontrol.getChildControl(
                    (int)PatientViewGroupBoxplacement.pgpCN,
                    "Insurance",
                    "DAltResourcesDetail");
                    if (my_DAltResourcesDetail != null)
                    {
                        return;
                    }
                }
                else
                {
                    // Only the first row of the Medicare view is displayed.
                    DataRow dr = MedicareView_dt.Rows[0];

                    lblSubscriberData.Text = iCareUtilities.RowToValStr(dr, "AGGMCNME");
                    lblPolicyNumberData.Text = iCareUtilities.RowToValStr(dr, "AGGMCNUM");
                    // ToShortDateString formats the date with the current culture's short date
                    // pattern, so the text shown depends on the machine's regional settings.
                    lblAGGLSTDTData.Text = iCareUtilities.RowToValDT(dr, "AGGLSTDT").ToShortDateString();
                    lblStatus.Text = iCareUtilities.RowToValStr(dr, "AGGMCSTS");

                    string strSuffix = iCareUtilities.RowToValStr(dr, "AGGMCSUF");
                    // The label is cleared first, so a suffix from an earlier refresh does not
                    // remain when the new value is empty.
                    lblSuffixData.Text = "";
                    if (!string.IsNullOrEmpty(strSuffix))
                    {
                        // The suffix field holds parts separated by the 0x1C character, and only
                        // the second part is shown. A non-empty value with no separator makes
                        // strsplit[1] throw.
                        string[] strsplit = strSuffix.Split('\x001c');
                        lblSuffixData.Text = strsplit[1];
                    }

                    string strAGGMCINS = iCareUtilities.RowToValStr(dr, "AGGMCINS");
                    // The leading number is removed to leave the display title. For example, "12
                    // Medicare Part A" gives "12", and the title becomes " Medicare Part A". This
                    // assumes the digits are at the very start of the value; if no digits are
                    // found, the whole string is used.
                    string strNBR = GetNumberFromStr(strAGGMCINS);
                    string strTitle = strAGGMCINS.Substring(strNBR.Length, strAGGMCINS.Length - strNBR.Length);
                    lblTitle.Text = strTitle;

                    // Binding replaces the grid's rows with the eligibility periods from this
                    // refresh.
                    ugdInsurance.DataSource = EligibilityView_dt;



                    // Coverage and plan name cells are turned into value list items for those
                    // columns, and this must run after the DataSource is bound so that the columns
                    // hold the new rows.
                    iCareUtilities.ConvertCellValuestoColValueListItems(this.ugdInsurance.Rows.Band.Columns["AGGMCCOV"]);
                    iCareUtilities.ConvertCellValuestoColValueListItems(this.ugdInsurance.Rows.Band.Columns["AGGMCPN"]);

                    if (this.ugdInsurance.Rows.Count > 0)
                    {
                        // The first row is activated, selected and made the selection pivot, so
                        // that keyboard and shift-click selection start from it.
                        this.ugdInsurance.Selected.Rows.Clear();
                        if (ugdInsurance.Rows.Count > 0)
                        {
                            this.ugdInsurance.Rows[0].Activate();
                            this.ugdInsurance.Rows[0].Selected = true;
                            ((Infragistics.Win.ISelectionManager)this.ugdInsurance).SetPivotItem(ugdInsurance.Rows[0], false);
                            // Focus moves keyboard input to the grid, so each refresh with
                            // eligibility rows can take focus from other controls on the patient
                            // screen.
                            this.ugdInsurance.Focus();
                        }


                        // Sorting runs after the selection, so the selected row keeps its object
                        // but may move in the display.
                        this.ugdInsurance.Rows.Band.SortedColumns.Clear();
                        this.ugdInsurance.Rows.Band.SortedColumns.Add("AGGMCESD", true);
                        this.ugdInsurance.Rows.Band.SortedColumns.Add("AGGMCCOV", false);
                        // The cursor is reset only inside this branch, that is, only when the grid
                        // received rows.
                        Cursor.Current = Cursors.Default;
                    }
                }

            }
        }




        /// <summary>
        /// Returns the first run of digits anywhere in the trimmed string, or an empty string if
        /// there are none. For example, "  42ABC" gives "42". A null argument throws on Trim.
        /// </summary>
        public static string GetNumberFromStr(string str)
        {
            str = str.Trim();
            // Without RegexOptions.ECMAScript, \d also matches Unicode decimal digits from other
            // scripts, not only 0 to 9. Match finds the leftmost run, and Value is empty when
            // nothing matches.
            Match rx1 = new Regex("\\d+").Match(str);
            return rx1.Value;
        }






        #region Misc

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Child controls, such as the grid and
            // labels, are disposed by base.Dispose as members of the Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }//End Dispose()
        #endregion




        #region Generated Code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCESD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCEED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCCOV", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCPN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCMN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCIDN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCPC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMRDOB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMCGN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MIEN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPIEN", 0);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.ugpInsurance = new Infragistics.Win.Misc.UltraGroupBox();
            this.nfpInfoDisplay = new TelleRix.NonFlickerPanel();
            this.lblSuffixData = new Infragistics.Win.Misc.UltraLabel();
            this.lblSuffix = new Infragistics.Win.Misc.UltraLabel();
            this.lblSubscriber = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGLSTDTData = new Infragistics.Win.Misc.UltraLabel();
            this.lblPolicyNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGLSTDT = new Infragistics.Win.Misc.UltraLabel();
            this.lblPolicyNumberData = new Infragistics.Win.Misc.UltraLabel();
            this.lblSubscriberData = new Infragistics.Win.Misc.UltraLabel();
            this.ugdInsurance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugbButtons = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblStatus = new Infragistics.Win.Misc.UltraLabel();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.btnEdit = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugpInsurance)).BeginInit();
            this.ugpInsurance.SuspendLayout();
            this.nfpInfoDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdInsurance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbButtons)).BeginInit();
            this.ugbButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugpInsurance
            // 
            this.ugpInsurance.Controls.Add(this.nfpInfoDisplay);
            this.ugpInsurance.Controls.Add(this.ugdInsurance);
            this.ugpInsurance.Controls.Add(this.ugbButtons);
            this.ugpInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugpInsurance.Location = new System.Drawing.Point(0, 0);
            this.ugpInsurance.Name = "ugpInsurance";
            this.ugpInsurance.Size = new System.Drawing.Size(750, 150);
            this.ugpInsurance.TabIndex = 108;
            this.ugpInsurance.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // nfpInfoDisplay
            // 
            this.nfpInfoDisplay.AutoScroll = true;
            this.nfpInfoDisplay.Controls.Add(this.lblSuffixData);
            this.nfpInfoDisplay.Controls.Add(this.lblSuffix);
            this.nfpInfoDisplay.Controls.Add(this.lblSubscriber);
            this.nfpInfoDisplay.Controls.Add(this.lblAGGLSTDTData);
            this.nfpInfoDisplay.Controls.Add(this.lblPolicyNumber);
            this.nfpInfoDisplay.Controls.Add(this.lblAGGLSTDT);
            this.nfpInfoDisplay.Controls.Add(this.lblPolicyNumberData);
            this.nfpInfoDisplay.Controls.Add(this.lblSubscriberData);
            this.nfpInfoDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nfpInfoDisplay.Location = new System.Drawing.Point(2, 30);
            this.nfpInfoDisplay.Name = "nfpInfoDisplay";
            this.nfpInfoDisplay.Size = new System.Drawing.Size(351, 118);
            this.nfpInfoDisplay.TabIndex = 162;
            // 
            // lblSuffixData
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblSuffixData.Appearance = appearance9;
            this.lblSuffixData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSuffixData.Location = new System.Drawing.Point(73, 48);
            this.lblSuffixData.Name = "lblSuffixData";
            this.lblSuffixData.Size = new System.Drawing.Size(136, 16);
            this.lblSuffixData.TabIndex = 163;
            // 
            // lblSuffix
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblSuffix.Appearance = appearance1;
            this.lblSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSuffix.Location = new System.Drawing.Point(7, 49);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(60, 15);
            this.lblSuffix.TabIndex = 162;
            this.lblSuffix.Text = "Suffix";
            // 
            // lblSubscriber
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblSubscriber.Appearance = appearance4;
            this.lblSubscriber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSubscriber.Location = new System.Drawing.Point(6, 6);
            this.lblSubscriber.Name = "lblSubscriber";
            this.lblSubscriber.Size = new System.Drawing.Size(69, 15);
            this.lblSubscriber.TabIndex = 117;
            this.lblSubscriber.Text = "Subscriber";
            // 
            // lblAGGLSTDTData
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGLSTDTData.Appearance = appearance6;
            this.lblAGGLSTDTData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAGGLSTDTData.Location = new System.Drawing.Point(130, 69);
            this.lblAGGLSTDTData.Name = "lblAGGLSTDTData";
            this.lblAGGLSTDTData.Size = new System.Drawing.Size(136, 16);
            this.lblAGGLSTDTData.TabIndex = 161;
            // 
            // lblPolicyNumber
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblPolicyNumber.Appearance = appearance2;
            this.lblPolicyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPolicyNumber.Location = new System.Drawing.Point(6, 28);
            this.lblPolicyNumber.Name = "lblPolicyNumber";
            this.lblPolicyNumber.Size = new System.Drawing.Size(61, 15);
            this.lblPolicyNumber.TabIndex = 116;
            this.lblPolicyNumber.Text = "Policy No.";
            // 
            // lblAGGLSTDT
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGLSTDT.Appearance = appearance3;
            this.lblAGGLSTDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAGGLSTDT.Location = new System.Drawing.Point(7, 70);
            this.lblAGGLSTDT.Name = "lblAGGLSTDT";
            this.lblAGGLSTDT.Size = new System.Drawing.Size(106, 15);
            this.lblAGGLSTDT.TabIndex = 160;
            this.lblAGGLSTDT.Text = "Date of Last Update";
            // 
            // lblPolicyNumberData
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblPolicyNumberData.Appearance = appearance7;
            this.lblPolicyNumberData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPolicyNumberData.Location = new System.Drawing.Point(73, 27);
            this.lblPolicyNumberData.Name = "lblPolicyNumberData";
            this.lblPolicyNumberData.Size = new System.Drawing.Size(136, 16);
            this.lblPolicyNumberData.TabIndex = 115;
            // 
            // lblSubscriberData
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblSubscriberData.Appearance = appearance8;
            this.lblSubscriberData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSubscriberData.Location = new System.Drawing.Point(81, 6);
            this.lblSubscriberData.Name = "lblSubscriberData";
            this.lblSubscriberData.Size = new System.Drawing.Size(223, 15);
            this.lblSubscriberData.TabIndex = 113;
            // 
            // ugdInsurance
            // 
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdInsurance.DisplayLayout.Appearance = appearance17;
            this.ugdInsurance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.Caption = "Start Date";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 90;
            ultraGridColumn2.Header.Caption = "End Date";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 89;
            ultraGridColumn3.Header.Caption = "Coverage";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 84;
            ultraGridColumn4.Header.Caption = "Plan Name";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            this.ugdInsurance.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugdInsurance.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdInsurance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdInsurance.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.ugdInsurance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdInsurance.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.ugdInsurance.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdInsurance.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdInsurance.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdInsurance.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.ugdInsurance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugdInsurance.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdInsurance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdInsurance.DisplayLayout.Override.CellAppearance = appearance16;
            this.ugdInsurance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdInsurance.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.ugdInsurance.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ugdInsurance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdInsurance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.ugdInsurance.DisplayLayout.Override.RowAppearance = appearance20;
            this.ugdInsurance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdInsurance.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.ugdInsurance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdInsurance.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugdInsurance.Dock = System.Windows.Forms.DockStyle.Right;
            this.ugdInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ugdInsurance.Location = new System.Drawing.Point(353, 30);
            this.ugdInsurance.Name = "ugdInsurance";
            this.ugdInsurance.Size = new System.Drawing.Size(395, 118);
            this.ugdInsurance.TabIndex = 111;
            this.ugdInsurance.Text = "ultraGrid1";
            // 
            // ugbButtons
            // 
            this.ugbButtons.Controls.Add(this.lblStatus);
            this.ugbButtons.Controls.Add(this.lblTitle);
            this.ugbButtons.Controls.Add(this.btnEdit);
            this.ugbButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbButtons.Location = new System.Drawing.Point(2, 0);
            this.ugbButtons.Name = "ugbButtons";
            this.ugbButtons.Size = new System.Drawing.Size(746, 30);
            this.ugbButtons.TabIndex = 2;
            this.ugbButtons.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextHAlignAsString = "Right";
            this.lblStatus.Appearance = appearance24;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(610, 7);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(62, 15);
            this.lblStatus.TabIndex = 110;
            // 
            // lblTitle
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance = appearance22;
            this.lblTitle.Location = new System.Drawing.Point(7, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(249, 15);
            this.lblTitle.TabIndex = 109;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.Appearance = appearance23;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnEdit.Location = new System.Drawing.Point(678, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(65, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // DMedicareView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ugpInsurance);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 25);
            this.Name = "DMedicareView";
            this.Size = new System.Drawing.Size(750, 150);
            ((System.ComponentModel.ISupportInitialize)(this.ugpInsurance)).EndInit();
            this.ugpInsurance.ResumeLayout(false);
            this.nfpInfoDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdInsurance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbButtons)).EndInit();
            this.ugbButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }//End Class DMedicareView : UserControl

}//End Namespace GalvoZa.PatientReg
