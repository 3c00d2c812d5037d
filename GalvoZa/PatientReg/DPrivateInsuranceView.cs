/*
 * Shows one private insurance policy of a patient and lets the user edit the policy holder or the
 * policy members. The constructor stores the document manager, patient and policy entry number,
 * then RefreshInsuranceView loads the patient's private insurance rows through
 * DocManager.RPMSDataTable, keeps the row matching PIIEN, fills the labels and binds the member
 * grid. That refresh also sets PLIEN and AGGPIINS, which the two edit paths pass into their save
 * calls, so the edits rely on a refresh that found a row. Each edit locks the patient, shows a
 * modal DGenEditForm and unlocks; the button handlers then refresh this view, the alternate
 * resources detail and the main patient view.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using GalvoZa.PatientReg;
using TelleRix;

namespace GalvoZa.PatientReg
{
    public partial class DPrivateInsuranceView : UserControl
    {
        /// <summary>
        /// Used unquoted as the row filter value in RefreshInsuranceView and passed as the entry
        /// number to the policy holder edit.
        /// </summary>
        private string m_PIIEN; //Private Insurance Internal Entry Number
        /// <summary>
        /// Set from the AGGPLIEN column when a matching row is found; until then it stays null.
        /// </summary>
        private string m_PLIEN;
        /// <summary>
        /// Holds only the leading digit run of the AGGPIINS column, not its text part.
        /// </summary>
        private string m_AGGPIINS;
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;

        /// <summary>
        /// Builds the control and fills it at once, so docMgr and Patient must already be usable
        /// here.
        /// </summary>
        public DPrivateInsuranceView(PatientRegDocumentManager docMgr, PtDocument Patient, string strPIIEN)
        {
            // User painting, painting only in WM_PAINT and double buffering together cut flicker;
            // UpdateStyles applies the flags at once.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
            InitializeComponent();
            // These three must be set before RefreshInsuranceView, which reads DocManager, Patient
            // and PIIEN.
            DocManager = docMgr;
            this.Patient = Patient;
            PIIEN = strPIIEN;
            RefreshInsuranceView();
        }
        #region Properties
        public PatientRegDocumentManager DocManager
        {
            get { return m_DocManager; }
            set { m_DocManager = value; }
        }
        public PtDocument Patient
        {
            get { return m_PtDocument; }
            set { m_PtDocument= value; }
        }
        public string PIIEN
        {
            get { return m_PIIEN; }
            set { m_PIIEN = value; }
        }
        public string PLIEN
        {
            get { return m_PLIEN; }
            set { m_PLIEN = value; }
        }
        public string AGGPIINS
        {
            get { return m_AGGPIINS; }
            set { m_AGGPIINS = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Reloads the policy display; on no match it leaves the labels and grid unchanged and
        /// refreshes the alternate resources detail instead.
        /// </summary>
        public void RefreshInsuranceView()
        {
            string strdfn = Patient.DFN.ToString();
            // Caret-delimited request string; the patient's DFN is its last piece.
            string strCall = "OBVIVIA BUILD WINDOW MULTIPLE^Private Insurance^11^" + strdfn;

            DataTable DT = DocManager.RPMSDataTable(strCall, "PrivateInsuranceTemp");
            // DefaultView filtering leaves DT unchanged; ToTable copies only the rows whose
            // AGGPIIEN equals PIIEN.
            DT.DefaultView.RowFilter = "AGGPIIEN=" + PIIEN;
            DataTable DT2 = DT.DefaultView.ToTable();
            if (DT2.Rows.Count == 0)
            {
                //No current private insurance
                DPatientViewControl wAlts = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
                // getChildControl returns a control that is cast to DAltResourcesDetail and
                // refreshed only when one is found.
                DAltResourcesDetail wDescendent = (DAltResourcesDetail)wAlts.getChildControl(2, "Insurance", "DAltResourcesDetail");
                if (wDescendent != null) wDescendent.RefreshData();

            }
            else
            {
                // Only the first matching row is shown, even if several rows share this PIIEN.
                DataRow row = DT2.Rows[0];
                lblStatus.Text = iCareUtilities.RowToValStr(row, "AGGPISTS");
                lblPolicyNumberData.Text = iCareUtilities.RowToValStr(row, "AGGPIMBN");
                lblAddress.Text = iCareUtilities.RowToValStr(row, "AGGINADR");
                lblCityStateZip.Text = iCareUtilities.RowToValStr(row, "AGGINCSZ");
                lblPhone.Text = iCareUtilities.RowToValStr(row, "AGGINPHN");

                // The column holds a number followed by a name.
                string strIns = iCareUtilities.RowToValStr(row, "AGGPIHLN");
                string strSubscriberNumber = GetNumberFromStr(strIns);
                // Removes as many leading characters as the digit run is long, so "12JONES" yields
                // "12" and shows "JONES"; with no digits the whole text is shown.
                lblSubscriberData.Text = strIns.Substring(strSubscriberNumber.Length, strIns.Length - strSubscriberNumber.Length);

                string strPlan = iCareUtilities.RowToValStr(row, "AGGPLIEN");
                // Kept for the save calls built in PrivateInsuranceEdit and PolicyMemberEdit.
                PLIEN = strPlan;

                string strIns2 = iCareUtilities.RowToValStr(row, "AGGPIINS");
                string strI2Num = GetNumberFromStr(strIns2);
                // The number goes to AGGPIINS for the member calls, while the rest of the text
                // becomes the title.
                AGGPIINS = strI2Num;
                string strI2Str = strIns2.Substring(strI2Num.Length, strIns2.Length - strI2Num.Length);
                lblTitle.Text = strI2Str;

                // Requests the members by insurer number and plan, the same request
                // PolicyMemberEdit uses to fill its dialog.
                strCall = "OBVIVIA GET POLICY MEMBERS^" + strI2Num + "^" + strPlan;
                //Create DATATABLE
                DataTable TDTABLE = DocManager.RPMSDataTable(strCall, "TempPolicyMembers");
                ugdInsurance.DataSource = TDTABLE;

                if (ugdInsurance.Rows.Count > 0)
                {
                    //Highlight row in Grid
                    ugdInsurance.Selected.Rows.Clear();

                    // Now select the first row
                    if (ugdInsurance.Rows.Count > 0)
                    {
                        // Activating, selecting and setting the first row as pivot means a later
                        // shift-click range starts from it.
                        ugdInsurance.Rows[0].Activate();
                        ugdInsurance.Rows[0].Selected = true;
                        ISelectionManager manager = ugdInsurance;
                        manager.SetPivotItem(ugdInsurance.Rows[0], false);
                        ugdInsurance.Focus();
                    }
                    // The cursor is reset only when the member grid has rows.
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Returns the first run of digits after trimming, for example " 45 Acme" gives "45" and
        /// "A7B89" gives "7"; it returns an empty string when there is no digit.
        /// </summary>
        public static string GetNumberFromStr(string str)
        {
            str = str.Trim();
            Match m = new Regex(@"\d+").Match(str);
            return m.Value;
        }
        /// <summary>
        /// Returns true only when the lock was obtained and the dialog closed with any result other
        /// than Cancel.
        /// </summary>
        public bool PrivateInsuranceEdit(PtDocument Patient, string strDFN, string strPIIEN, string strPLIEN)
        {
            // The lock uses this.Patient, not the Patient argument; without it no dialog is shown.
            bool pSuccessfulLock = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
            try
            {
                if (pSuccessfulLock)
                {
                    
                    // The request ends with an empty caret-delimited piece.
                    string strCall = "OBVIVIA BUILD PRIVATE INS^" + strDFN + "^" + strPIIEN + "^";
                    DGenEditForm genEditForm = new DGenEditForm();
                    genEditForm.Text = "Edit Private Insurance";
                    genEditForm.GenEditControl.Patient = this.Patient;
                    genEditForm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    genEditForm.GenEditControl.ExternalRPCText.FormType = "Insurance Edit";
                    genEditForm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "OBVIVIA GET WINDOW DEFINITION^Insurance Edit^C";
                    genEditForm.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME='Insurance Edit'";

                    DataTable DT = DocManager.RPMSDataTable(strCall, "PrivateInsurance");
                    // The first returned row supplies the NOTREG value that DPrivateInsuranceEdit
                    // receives.
                    DataRow TDR = DT.Rows[0];
                    string notEditable = iCareUtilities.RowToValStr(TDR, "NOTREG");

                    genEditForm.GenEditControl.FormDataTable = DT;
                    // The save request takes the DFN from this.Patient and uses the strPIIEN and
                    // strPLIEN arguments.
                    genEditForm.GenEditControl.ExternalRPCText.SaveDataCall = "OBVIVIA UPDATE PRIVATE INSUR^E^" + this.Patient.DFN.ToString() + "^" + strPIIEN + "^" + strPLIEN;

                    DPrivateInsuranceEdit layoutControl = new DPrivateInsuranceEdit(Patient, notEditable);
                    genEditForm.GenEditControl.LayoutControl = layoutControl;

                    genEditForm.GenEditControl.InitializeForm();
                    DialogResult aResult = genEditForm.ShowDialog(this);
                    // Any result other than Cancel, such as Abort, is reported as a change.
                    if (aResult != DialogResult.Cancel)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            finally
            {
                // Runs even when the dialog throws, so a held lock is always released.
                if (pSuccessfulLock) PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
            }
            // Reached only when the lock was not obtained.
            return false;
        }
        /// <summary>
        /// Same lock, dialog and return rules as PrivateInsuranceEdit, but for the members of the
        /// insurer and plan.
        /// </summary>
        public bool PolicyMemberEdit(PtDocument Patient, string strDFN, string strAGGPIINS, string strPLIEN)
        {
            bool pSuccessfulLock = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
            try
            {
                if (pSuccessfulLock)
                {
                    string strCall = "OBVIVIA GET POLICY MEMBERS^" + strAGGPIINS + "^" + strPLIEN;
                    DGenEditForm genEditForm = new DGenEditForm();
                    genEditForm.Text = "Add/Edit Policy Members";
                    genEditForm.GenEditControl.Patient = this.Patient;
                    genEditForm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    genEditForm.GenEditControl.ExternalRPCText.FormType = "Policy Member MIE";
                    genEditForm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "OBVIVIA GET WINDOW DEFINITION^Policy Member MIE^C";
                    // Here the trailing piece "E" follows the plan, unlike the private insurance
                    // save request.
                    genEditForm.GenEditControl.ExternalRPCText.SaveDataCall = "OBVIVIA UPDATE POLICY MEMBER^" + strDFN + "^" + strAGGPIINS + "^" + strPLIEN + "^E";

                    //Create DATATABLE
                    DataTable DT = DocManager.RPMSDataTable(strCall, "PolicyMembers");

                    genEditForm.GenEditControl.FormDataTable = DT;
                    DPrivateInsuranceMemberView layoutControl = new DPrivateInsuranceMemberView(Patient, strAGGPIINS, strPLIEN);

                    genEditForm.GenEditControl.LayoutControl = layoutControl;
                    genEditForm.GenEditControl.InitializeForm();

                    //Should only be one
                    string foundControls = "MMEMBERS";
                    // The true argument searches all nested controls for the name.
                    Control[] FC = genEditForm.Controls.Find(foundControls, true);
                    if (FC.Length > 0)
                    {
                        for (int x = 0; x < FC.Length; x++)
                        {
                            // Only the first MultipleItemEditor found is changed; the break ends
                            // the search.
                            if (FC[x].GetType() == typeof(MultipleItemEditor))
                            {
                                MultipleItemEditor temp = (MultipleItemEditor)FC[x];
                                // Makes the member grid read only, with a click selecting the
                                // whole row.
                                temp.UltraGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                                temp.UltraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                                temp.UltraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

                                Infragistics.Win.Appearance tAppearance = new Infragistics.Win.Appearance();

                                tAppearance.BackColor = System.Drawing.SystemColors.Window;
                                tAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
                                temp.UltraGrid.DisplayLayout.Override.ActiveCellAppearance = tAppearance;

                                tAppearance.BackColor = System.Drawing.SystemColors.Highlight;
                                tAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;

                                temp.UltraGrid.DisplayLayout.Override.SelectedRowAppearance = tAppearance;
                                // Selects only the first row, though the loop still visits every
                                // row.
                                bool first = true;
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in temp.UltraGrid.Rows)
                                {
                                    if (first)
                                    {
                                        dr.Selected = true;
                                        first = false;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // Shown only after InitializeForm and the grid changes above.
                    DialogResult aResult = genEditForm.ShowDialog(this);
                    if (aResult != DialogResult.Cancel)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            finally
            {
                if (pSuccessfulLock) PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
            }
            return false;
        }
        #endregion
        #region BUTTONS
        private void btnEdit_Click(object sender, EventArgs e)
        {
            PrivateInsuranceEdit_Click(sender, e);
        }
        private void PrivateInsuranceEdit_Click(object sender, EventArgs e)
        {
            // Looked up before the edit because it is needed again afterwards.
            DPatientViewControl wMain = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);

            // PIIEN and PLIEN come from this control, so PLIEN is null if no refresh found a row.
            bool aChange = PrivateInsuranceEdit(Patient, Patient.DFN.ToString(), PIIEN, PLIEN);
            if (aChange)
            {
                RefreshInsuranceView();

                DAltResourcesDetail wDescendent = (DAltResourcesDetail)wMain.getChildControl(2, "Insurance", "DAltResourcesDetail");
                if (wDescendent != null) wDescendent.RefreshData();
            }

            // These run on every click, including a cancelled dialog or a failed lock.
            wMain.RefreshErrors();
            wMain.RefreshDemographics();
        }
        private void PolicyMemberEdit_Click(object sender, EventArgs e)
        {
            DPatientViewControl wMain = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
            // AGGPIINS and PLIEN come from the last successful refresh.
            bool aChange = PolicyMemberEdit(Patient, Patient.DFN.ToString(), AGGPIINS, PLIEN);
            if (aChange)
            {
                RefreshInsuranceView();
                DAltResourcesDetail wDescendent = (DAltResourcesDetail)wMain.getChildControl(2, "Insurance", "DAltResourcesDetail");
                if (wDescendent != null) wDescendent.RefreshData();
            }

            // Runs whether or not the members changed.
            wMain.RefreshErrors();
            wMain.RefreshDemographics();
        }
        private void btnPolicyMembers_Click(object sender, EventArgs e)
        {
            PolicyMemberEdit_Click(sender, e);
        }
        #endregion
    }
}
