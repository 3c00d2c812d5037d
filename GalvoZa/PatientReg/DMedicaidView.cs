/*
 * Shows one Medicaid record for a patient and lets the user edit it. The constructor stores the
 * document manager, patient and RIEN, then RefreshInsuranceView fetches the patient's Medicaid
 * rows over RPC, keeps the row whose RIEN matches, and fills the labels and the eligibility grid.
 * The Edit button locks the patient and opens a generic edit dialog loaded with only that row. If
 * the dialog is not cancelled, this view and the patient view's insurance detail control are
 * refreshed. In every case the patient view's errors and demographics are refreshed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelleRix;
using System.Text.RegularExpressions; 

namespace GalvoZa.PatientReg
{
    public partial class DMedicaidView : UserControl
    {
        /// <summary>
        /// Identifies the single Medicaid record this control shows. It is used as the row filter,
        /// the eligibility RPC argument and the record key in the save RPC.
        /// </summary>
        private string m_RIEN;
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;

        /// <summary>
        /// The three properties must be assigned before RefreshInsuranceView runs, because it reads
        /// Patient, DocManager and RIEN and makes RPC calls during construction.
        /// </summary>
        public DMedicaidView(PatientRegDocumentManager docMgr, PtDocument Patient, string strRIEN)
        {
            // Trying to prevent scrollbar flicker while Add/Deleting controls...
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Applies the paint styles set on the previous line, so drawing is double-buffered
            // before any child controls are created.
            this.UpdateStyles();

            InitializeComponent();
            
           this.DocManager = docMgr;
           this.Patient = Patient;
            this.RIEN = strRIEN;            
                      
            RefreshInsuranceView(); 

           
        }

        public PatientRegDocumentManager DocManager
        {
            get { return this.m_DocManager; }
            set { this.m_DocManager = value; }
        }

        public PtDocument Patient
        {
            get { return this.m_PtDocument; }
            set { this.m_PtDocument = value; }
        }

        public string RIEN
        {
            get { return this.m_RIEN; }
            set { this.m_RIEN = value; }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DMedicaidEdit edit = new DMedicaidEdit(Patient.DFN.ToString(), RIEN);
            edit.Size = new Size(600, 550);

            // Hands off to MedicaidEdit_Click with the same sender and arguments, which does the
            // locking, editing and refreshing.
            MedicaidEdit_Click(sender, e);
        }
        private void MedicaidEdit_Click(object sender, EventArgs e)
        {
            // The patient view is looked up before the edit, so it can be refreshed afterwards
            // whatever the dialog result.
            DPatientViewControl tmpPatientView = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
           

            // MedicaidEdit returns true only when the lock was obtained and the dialog was not
            // cancelled. Only then are this view and the insurance detail control reloaded.
            if (MedicaidEdit(Patient, Patient.DFN.ToString(), this.RIEN) == true)
            {
                RefreshInsuranceView();             

                DAltResourcesDetail detail = (DAltResourcesDetail) tmpPatientView.getChildControl(2, "Insurance", "DAltResourcesDetail");

                // getChildControl may return null, in which case the detail refresh is skipped.
                if (detail != null)
                    detail.RefreshData();
            }

            // These run even when the lock failed or the edit was cancelled.
            tmpPatientView.RefreshErrors();
            tmpPatientView.RefreshDemographics();

        }

        /// <summary>
        /// Returns false when the lock cannot be obtained or the dialog is cancelled. The finally
        /// block releases the lock only if it was taken, including when building or showing the
        /// dialog throws.
        /// </summary>
        public bool MedicaidEdit(PtDocument Patient, string strDFN, string UniqueIdentifier)
        {
            bool lockSuccess = false;
            try
            {
                lockSuccess = PatientRegDocumentManager.Current.AttemptPatientLock(strDFN);
                if (lockSuccess == true)
                {
                    string strRPCCall = "AGG BUILD WINDOW MANY^Medicaid^B^" + strDFN;
                    DGenEditForm editForm = new DGenEditForm();

                    editForm.Text = "Edit Medicaid";
                    editForm.GenEditControl.Patient = Patient;

                    editForm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;

                    editForm.GenEditControl.ExternalRPCText.FormType = "Medicaid";
                    editForm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Medicaid^C";
                    editForm.GenEditControl.ExternalRPCText.FieldDefinitionFilter = @"VFILE_NAME='Medicaid'";

                    strRPCCall = "AGG BUILD WINDOW MANY^Medicaid^B^" + strDFN;

                    // Now load in only the requested data
                    System.Data.DataTable formDataTable = this.DocManager.RPMSDataTable(strRPCCall, "Medicaid");

                    string strRIEN = "";
                    // Removes every row whose RIEN differs from UniqueIdentifier, using an exact
                    // string comparison. The index moves on only when a row is kept, because a
                    // removal shifts later rows down. Example: with RIENs 5,7,5 and identifier 7,
                    // i=0 removes 5, leaving 7,5; i=0 keeps 7 and i becomes 1; i=1 removes 5, and
                    // the loop ends with one row.
                    if (formDataTable.Rows.Count > 0)
                    {
                        int j = formDataTable.Rows.Count;
                        for (int i = 0; i < formDataTable.Rows.Count; )
                        {
                            System.Data.DataRow drTmp = formDataTable.Rows[i];
                            strRIEN = iCareUtilities.RowToValStr(drTmp, "RIEN");
                            if (strRIEN != UniqueIdentifier)
                                formDataTable.Rows.Remove(drTmp);
                            else
                                i++;
                        }
                    }

                    editForm.GenEditControl.FormDataTable = formDataTable;

                    // The save RPC carries the DFN, the mode letter E, the form name and the
                    // record's identifier, followed by a trailing caret.
                    editForm.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE MEDICAID^" + strDFN + @"^E^Medicaid^" + UniqueIdentifier + @"^";

                    DMedicaidEdit dEdit = new DMedicaidEdit(strDFN, UniqueIdentifier);
                    editForm.GenEditControl.LayoutControl = dEdit;
                    editForm.GenEditControl.InitializeForm();

                    string strControls = "MDELIG";
                    // The search includes nested child controls. Only the first match whose exact
                    // type is MultipleItemEditor is configured, because of the break; subclasses
                    // do not match the GetType comparison.
                    System.Windows.Forms.Control[] ctls = editForm.Controls.Find(strControls, true);
                    if (ctls.Length > 0)
                    {
                        for (int i = 0; i < ctls.Length; i++)
                        {
                            if (ctls[i].GetType() == typeof(TelleRix.MultipleItemEditor))
                            {
                                TelleRix.MultipleItemEditor multiItemEditor = (TelleRix.MultipleItemEditor)ctls[i];
                                // The grid becomes read-only for update and delete, and clicks
                                // select whole rows.
                                multiItemEditor.UltraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                                multiItemEditor.UltraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                                multiItemEditor.UltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                                Infragistics.Win.Appearance myAppearance = new Infragistics.Win.Appearance();
                                myAppearance.BackColor = System.Drawing.SystemColors.Window;
                                myAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
                                multiItemEditor.UltraGrid.DisplayLayout.Override.ActiveCellAppearance = myAppearance;

                                myAppearance.BackColor = System.Drawing.SystemColors.Highlight;
                                myAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
                                multiItemEditor.UltraGrid.DisplayLayout.Override.SelectedRowAppearance = myAppearance;

                                // Set up delete RPC
                                multiItemEditor.ExternalRPCText.DeleteDataCall =
                                    multiItemEditor.ExternalRPCText.SaveDataCall;

                                // The flag makes only the first row, in the grid's current order,
                                // selected; later iterations do nothing.
                                bool bSelect = true;
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in multiItemEditor.UltraGrid.Rows)
                                {
                                    if (bSelect)
                                    {
                                        row.Selected = true;
                                        bSelect = false;
                                    }
                                }
                                multiItemEditor.UltraGrid.Rows.Band.Columns["AGGMDESD"].Width = 125;
                                multiItemEditor.UltraGrid.Rows.Band.Columns["AGGMDEED"].Width = 125;
                                multiItemEditor.UltraGrid.Rows.Band.Columns["AGGMDECV"].Width = 150;
                                // Clears any existing sort first, then sorts by start date and
                                // coverage. In Infragistics the second argument of Add means
                                // descending, so start date is newest first and coverage is
                                // ascending.
                                multiItemEditor.UltraGrid.Rows.Band.SortedColumns.Clear();
                                multiItemEditor.UltraGrid.Rows.Band.SortedColumns.Add("AGGMDESD", true);
                                multiItemEditor.UltraGrid.Rows.Band.SortedColumns.Add("AGGMDECV", false);
                                break;
                            }
                        }
                    }

                    // The dialog is modal and owned by this control; any result other than Cancel
                    // counts as success.
                    DialogResult dr = editForm.ShowDialog(this);
                    if (dr != DialogResult.Cancel)
                        return true;
                    else
                        return false;
                }
            }
            finally
            {
                if (lockSuccess == true)
                {
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
                }
            }
            // Reached only when the lock attempt failed.
            return false;
        }

        /// <summary>
        /// Has three outcomes. With no matching record it refreshes the insurance detail control's
        /// data. With a record but no eligibility rows it refreshes that control's status.
        /// Otherwise it fills the labels and the grid.
        /// </summary>
        public void RefreshInsuranceView()
        {      
            string tmpDFN = Patient.DFN.ToString();
            string strRPCCall = "AGG BUILD WINDOW MANY^Medicaid^B^" + tmpDFN;
            System.Data.DataTable tempTable = this.DocManager.RPMSDataTable(strRPCCall, "MedicaidTemp");
            // The filter compares RIEN to the value of this.RIEN. ToTable copies only the matching
            // rows into temp2.
            tempTable.DefaultView.RowFilter = "RIEN=" + this.RIEN;
            System.Data.DataTable temp2 = tempTable.DefaultView.ToTable();

            if (temp2.Rows.Count == 0)
            {
                DPatientViewControl tmpPatientView = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
                DAltResourcesDetail detail = (DAltResourcesDetail)tmpPatientView.getChildControl(2, "Insurance", "DAltResourcesDetail");
                if (detail != null)
                    detail.RefreshData();
                

            }
            else
            {
                
                // The eligibility rows are requested by the record's RIEN, not by DFN.
                strRPCCall = "AGG BUILD WINDOW MULTIPLE^Medicaid Eligibility^11^" + RIEN;
                System.Data.DataTable eligibilityTable = this.DocManager.RPMSDataTable(strRPCCall, "MedicaidElig");

                if (eligibilityTable.Rows.Count == 0)
                {
                    DPatientViewControl tmpPatientView = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
                    DAltResourcesDetail detail = (DAltResourcesDetail)tmpPatientView.getChildControl(2, "Insurance", "DAltResourcesDetail");
                    if (detail != null)
                        detail.RefreshStatus();
                }
                else
                {
                    // Only the first matching row is shown.
                    System.Data.DataRow dr = temp2.Rows[0];
                    this.lblSubscriberData.Text = iCareUtilities.RowToValStr(dr, "AGGMDNME");
                    this.lblPolicyNumberData.Text = iCareUtilities.RowToValStr(dr, "AGGMDNUM");
                    String strPlan = iCareUtilities.RowToValStr(dr, "AGGMDPLN");
                    // Strips as many leading characters as the first run of digits is long.
                    // Example: "7 Plan" gives "7", so Substring(1) leaves " Plan" with its leading
                    // space. If the digits are not at the start, the wrong characters are removed:
                    // "AB12" gives "12".
                    String tempPlan = GetNumberFromStr(strPlan);
                    String actualPlan = strPlan.Substring(0 + tempPlan.Length);
                    this.lblPlanData.Text = actualPlan;
                    String strState = "";
                    strState = iCareUtilities.RowToValStr(dr, "AGGMDSTE");
                    string stateNum = GetNumberFromStr(strState);
                    string stateName = strState.Substring(0 + stateNum.Length);
                    this.lblStateData.Text = stateName;
                    this.lblStatus.Text = iCareUtilities.RowToValStr(dr, "AGGMDSTS");
                    String strCoverage = "";
                    strCoverage = iCareUtilities.RowToValStr(dr, "AGGMDINS");
                    string coverageNum = GetNumberFromStr(strCoverage);
                    string coverageName = strCoverage.Substring(0 + coverageNum.Length);
                    this.lblTitle.Text = coverageName;
                    this.ugdInsurance.DataSource = eligibilityTable;

                    if (this.ugdInsurance.Rows.Count > 0)
                    {
                        // Clears any old selection, then makes the first row active and selected.
                        // Setting it as the pivot item anchors later shift-click range selection
                        // at that row.
                        ugdInsurance.Selected.Rows.Clear();
                        if (this.ugdInsurance.Rows.Count > 0)
                        {
                            this.ugdInsurance.Rows[0].Activate();
                            this.ugdInsurance.Rows[0].Selected = true;
                            Infragistics.Win.ISelectionManager selectionManager = this.ugdInsurance;
                            selectionManager.SetPivotItem(this.ugdInsurance.Rows[0], false);
                            this.ugdInsurance.Focus();
                        }


                        // Re-applies the same sort the Designer sets up, newest start date first,
                        // after the new DataSource has been bound.
                        this.ugdInsurance.Rows.Band.SortedColumns.Clear();
                        this.ugdInsurance.Rows.Band.SortedColumns.Add("AGGMDESD", true);
                        this.ugdInsurance.Rows.Band.SortedColumns.Add("AGGMDECV", false);
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Trims the input and returns the first run of decimal digits, or an empty string when
        /// there are none. Example: "  42 X" returns "42". A null argument throws on Trim.
        /// </summary>
        public static string GetNumberFromStr(string str)
        {
            str = str.Trim();
            Match match = new Regex(@"\d+").Match(str);
            return match.Value;
        }
    }
}
