/*
 * Shows a patient's tribal membership values in read-only labels and opens a dialog to edit them.
 * RefreshData runs a display RPC through DocManager for Patient.DFN. It keeps the single result
 * row in m_dsPatientView and copies columns into the labels that share the column names.
 * EditTribalDetail locks the patient and builds a DGenEditForm around the Eligibility RPCs. It
 * hooks a static pre-save validation, shows the dialog modally, then refreshes this control and
 * the patient view. The lock is released in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using TelleRix;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;

namespace GalvoZa.PatientReg
{
    public partial class DTribalMembership : UserControl
    {
        #region Variables

        /// <summary>
        /// Used only for the display RPC and handed to the edit layout; locking, validation and the
        /// patient view lookup go through PatientRegDocumentManager.Current instead.
        /// </summary>
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
        /// <summary>
        /// Holds at most one table named "Patient", which each RefreshData call replaces.
        /// </summary>
        private DataSet m_dsPatientView = new DataSet();
        /// <summary>
        /// An empty string means no focus target is forwarded to the edit control.
        /// </summary>
        private string m_strSetFocusOn = string.Empty;
        #endregion
        #region Constructor
        /// <summary>
        /// Only stores the collaborators; no data is loaded until RefreshData is called.
        /// </summary>
        public DTribalMembership(PatientRegDocumentManager docMgr, PtDocument docPat ,bool bInitForm)
        {
            InitializeComponent();
            DocManager = docMgr;
            Patient = docPat;
        }
        #endregion
        #region Properties

        public string SetFocusOn
        {
            get { return m_strSetFocusOn; }
            set { m_strSetFocusOn = value; }
        }

        public PatientRegDocumentManager DocManager
        {
            get { return m_DocManager; }
            set { m_DocManager = value; }
        }

        public PtDocument Patient
        {
            get { return m_PtDocument; }
            set { m_PtDocument = value; }
        }

        #endregion

        #region Public Methods
        public void RefreshData()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // For DFN 123 this builds "AGG BUILD WINDOW DISPLAY^Eligibility^123", the same
                // string the editor uses as its LoadDatatoEditCall.
                string str = Convert.ToString(Patient.DFN);
                string strRPC = "AGG BUILD WINDOW DISPLAY^Eligibility^" + str;
                DataTable dtLocal = DocManager.RPMSDataTable(strRPC, "Patient");

                // A DataSet rejects two tables with the same name, so the previous result is
                // removed first. The Tables["Patient"] lookup below relies on the returned table
                // carrying that name.
                if (m_dsPatientView.Tables.IndexOf("Patient")!=-1 )
                {
                    m_dsPatientView.Tables.Remove("Patient");
                }
                m_dsPatientView.Tables.Add(dtLocal);

                // An empty result throws here and goes to the catch block. Labels keep whatever
                // text they already held.
                DataRow drRPC = m_dsPatientView.Tables["Patient"].Rows[0];

                this.AGGPTBLQ.Text = iCareUtilities.RowToValStr(drRPC, "AGGPTBLQ");

                string TRIB = iCareUtilities.RowToValStr(drRPC, "AGGPTTRI");
                // Cleared first so an empty value blanks the label instead of leaving the previous
                // text.
                this.AGGPTTRI.Text = "";
                if (!String.IsNullOrEmpty(TRIB))
                {
                    // The value is split on the 0x1C character and only the second piece is shown,
                    // so "A\x1CB" displays "B". A value without the separator throws
                    // IndexOutOfRangeException, which the catch block reports.
                    string[] TribArg = TRIB.Split('\x1C');
                    this.AGGPTTRI.Text = TribArg[1];

                }
                    
                this.AGGPTTRQ.Text = iCareUtilities.RowToValStr(drRPC, "AGGPTTRQ");
                
                
                this.AGGOTRB.Text = iCareUtilities.RowToValStr(drRPC, "AGGOTRB");

                
                string Classification = iCareUtilities.RowToValStr(drRPC, "AGGPTCLB");
                this.AGGPTCLB.Text = "";
                if (!String.IsNullOrEmpty(Classification))
                {
                    string[] ClassificationArg = Classification.Split('\x1C');
                    this.AGGPTCLB.Text = ClassificationArg[1];

                }

                string ELG = iCareUtilities.RowToValStr(drRPC, "AGGPTELG");
                this.AGGPTELG.Text = "";
                if (!String.IsNullOrEmpty(ELG))
                {
                    string[] ELGArg = ELG.Split('\x1C');
                    this.AGGPTELG.Text = ELGArg[1];

                }
               
                this.AGGPTTEN.Text = iCareUtilities.RowToValStr(drRPC, "AGGPTTEN");
            }
            catch (Exception eX)
            {
                // Any failure above, whether RPC, missing row or missing piece, ends here. The
                // finally block still restores the cursor.
                MessageBox.Show("Error RefreshData : " + eX.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void EditTribalDetail()
        {
            // The lock is taken before the try block so the finally releases only a lock that was
            // actually obtained. If locking fails, the method does nothing and shows nothing.
            bool blnIsLocked = PatientRegDocumentManager.Current.AttemptPatientLock(Patient.DFN.ToString());
            try
            {
                if (blnIsLocked )
                {
                    DGenEditForm f = new DGenEditForm();
                    f.Text = "Tribal Membership for " + Patient.PatientName + " - " + Patient.HRN.ToString();
                    f.GenEditControl.Patient = this.Patient;
                    f.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    f.GenEditControl.ExternalRPCText.FormType = "Eligibility";
                    // Field definitions come from the Eligibility window definition, filtered to
                    // the Eligibility file. Load and save are keyed by the patient's DFN.
                    f.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Eligibility^C";
                    f.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME='Eligibility'";
                    f.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Eligibility^" + Patient.DFN.ToString();
                    f.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Eligibility^" + Patient.DFN.ToString();
                    if (SetFocusOn != string.Empty)
                    {
                        f.GenEditControl.SetFocusOn = SetFocusOn;
                    }

                    // The custom layout is assigned and given DocManager and the DFN before
                    // InitializeForm. GetControl lookups are made only after InitializeForm has
                    // run.
                    DTribalMembershipEdit f1 = new DTribalMembershipEdit();
                    f.GenEditControl.LayoutControl = f1;
                    f1.DocManager = DocManager;
                    f1.sDFN = Patient.DFN.ToString();
                    f1.AGGDFN.Text = Patient.DFN.ToString();
                    
                    f.GenEditControl.InitializeForm();

                    // Runs before each save, and can cancel it by setting e.Cancel.
                    f.GenEditControl.BeforeSaveClick += new CancelEventHandler(TribalMembership_BeforeSaveClick);

                    // A missing control makes the accesses below throw, and the wrong type makes
                    // the cast throw. Neither is caught here, but the finally still unlocks the
                    // patient.
                    MultipleItemEditor MultipleItemEditor1 = (MultipleItemEditor)f.GenEditControl.GetControl("OTHTRIB");

                    // Allow Multiple Entry
                    MultipleItemEditor1.UltraToolBarManager.Tools["Edit"].SharedProps.Visible = true;
                    MultipleItemEditor1.UltraToolBarManager.Tools["Delete"].SharedProps.Visible = true;
                    MultipleItemEditor1.UltraToolBarManager.Tools["OK"].SharedProps.Visible = false;
                    MultipleItemEditor1.UltraToolBarManager.Tools["Add"].SharedProps.Visible = true;
                    MultipleItemEditor1.UltraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
                    MultipleItemEditor1.UltraGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                    MultipleItemEditor1.UltraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                    MultipleItemEditor1.UltraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                    Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
                    appearance1.BackColor = System.Drawing.SystemColors.Window;
                    appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
                    MultipleItemEditor1.UltraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance1;
                    appearance1 = new Infragistics.Win.Appearance();
                    appearance1.BackColor = System.Drawing.SystemColors.Highlight;
                    appearance1.ForeColor = System.Drawing.SystemColors.HighlightText;
                    MultipleItemEditor1.UltraGrid.DisplayLayout.Override.SelectedRowAppearance = appearance1;

                    // Deletions of other-tribe entries are sent through the same RPC used for
                    // saving.
                    MultipleItemEditor1.ExternalRPCText.DeleteDataCall = MultipleItemEditor1.ExternalRPCText.SaveDataCall;
                    
                    // Selects only the first row. An empty grid leaves nothing selected.
                    bool first = true;
                    foreach (UltraGridRow row in MultipleItemEditor1.UltraGrid.Rows)
                    {
                     if (first)
                        {
                            row.Selected = true;
                            first = false;
                        }
                    }


                    DialogResult r = f.ShowDialog();
                   
                    // Runs whatever way the dialog closed, so this control and the patient view
                    // always reread from the server afterwards.
                    RefreshData();
                    //Refresh full form
                    DPatientViewControl pv = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
                    pv.RefreshErrors();
                    pv.RefreshDemographics();

                }

            }
            finally
            {
                // Reached even when building or showing the dialog throws, so the patient lock
                // does not outlive this call.
                if (blnIsLocked )
                {
                    // release the lock
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(Patient.DFN.ToString());
                }
            }
            
        }
        #endregion

        private void ubtnEdit_Click(object sender, EventArgs e)
        {
            EditTribalDetail();
        }

        /// <summary>
        /// The handler is static and finds the form through the sender, which must be the DGenEdit
        /// raising the event. Each early return leaves e.Cancel unchanged, so the save goes ahead
        /// without validation. The GetType() comparisons demand the exact type, so a subclass of
        /// ComboBox, TextBox or MultipleItemEditor also skips validation.
        /// </summary>
        private static void TribalMembership_BeforeSaveClick(object sender, CancelEventArgs e)
        {
            DGenEdit ctl = (DGenEdit)sender;
            DGenEditForm form = (DGenEditForm)ctl.ParentForm;
            string strRPC = string.Empty;
            Control ctTribe = form.GenEditControl.GetControl("AGGPTTRI");

            if (ctTribe == null) return;
            if (ctTribe.GetType() != typeof(System.Windows.Forms.ComboBox)) return;
            ComboBox cbTribe = (ComboBox)ctTribe;
            string sTribe = form.GenEditControl.GetControlValue(cbTribe);

            Control ctEnrollmentNo = form.GenEditControl.GetControl("AGGPTTRQ");
            if (ctEnrollmentNo == null) return;
            if (ctEnrollmentNo.GetType() != typeof(System.Windows.Forms.TextBox)) return;
            TextBox tbEnrollmentNo = (TextBox)ctEnrollmentNo;
            string sEnrollmentNo = form.GenEditControl.GetControlValue(tbEnrollmentNo);

            // Indian Blood Quantum
            Control ctAGGPTBLQ = form.GenEditControl.GetControl("AGGPTBLQ");
            if (ctAGGPTBLQ == null) return;
            if (ctAGGPTBLQ.GetType() != typeof(System.Windows.Forms.TextBox)) return;
            TextBox tbAGGPTBLQ = (TextBox)ctAGGPTBLQ;
            string sAGGPTBLQ = form.GenEditControl.GetControlValue(tbAGGPTBLQ);

            // Indian Other Tribe
            Control ctOTHTRIB = form.GenEditControl.GetControl("OTHTRIB");
            if (ctOTHTRIB == null) return;
            if (ctOTHTRIB.GetType() != typeof(MultipleItemEditor)) return;
            MultipleItemEditor mieOTHTRIB = (MultipleItemEditor)ctOTHTRIB;
            string sOTHTRIB = form.GenEditControl.GetControlValue(mieOTHTRIB);

            string sTribeClassification = "";
            string sEligibility = "";
            // Classification and eligibility are always sent empty. With tribe T, AGGPTTRQ value
            // E, blood quantum B and other tribes O, the string is "AGG QUANTUM
            // VALIDATION^^^T^E^B^O".
            strRPC =
               @"AGG QUANTUM VALIDATION^"
               + sTribeClassification + "^"
               + sEligibility + "^"
               + sTribe + "^"
               + sEnrollmentNo + "^"
               + sAGGPTBLQ + "^"
               + sOTHTRIB;

            DataTable dtLocal = PatientRegDocumentManager.Current.RPMSDataTable(strRPC, "tmp_ValidateResult");
            // With no rows returned, e.Cancel is not touched and the save proceeds. Otherwise any
            // RESULT other than "1" shows the ERROR column and cancels the save.
            if (dtLocal.Rows.Count > 0)
            {
                DataRow dr = dtLocal.Rows[0];
                if (iCareUtilities.RowToValStr(dr, "RESULT") != "1")
                {
                    MessageBox.Show("Quantum Entry Error.\n\n" + iCareUtilities.RowToValStr(dr, "ERROR"), string.Empty, MessageBoxButtons.OK);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }
    }
}
