/*
 * Collects a new patient's identifiers, checks the server for possible duplicates, and on
 * confirmation registers the patient through caret-delimited RPC strings sent via the document
 * manager. The scan button first queries matches built from the identifier fields. Choosing an
 * existing match opens that patient and closes the host form. Declining every match, or finding
 * none, creates a new record and stores it on the parent DGenEditForm's edit control. Only after
 * that does the second group box (HRN, marital status, home) become enabled and the pseudo-SSN
 * button appear, so the temp-HRN and pseudo-SSN calls always run with a created patient's DFN.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace GalvoZa.PatientReg
{
    public partial class DMiniRegistration : UserControl
    {
        public DMiniRegistration(PatientRegDocumentManager docMan)
        {
            DocManager = docMan;
            InitializeComponent();
        }

        public PatientRegDocumentManager DocManager { get; set; }

        /// <summary>
        /// Joins the seven identifier fields into "NAME=value" pairs separated by ASCII 28, e.g.
        /// "AGGPTLNM=SMITH&lt;FS&gt;AGGPTFNM=JOHN&lt;FS&gt;AGGPTMNM=&lt;FS&gt;...". Empty fields
        /// still appear as "NAME=". The same string serves as both the duplicate lookup and the
        /// add-patient payload.
        /// </summary>
        private string BuildSearchCriteriaString()
        {
            string result = "";
            string[] potentialCriteria = { "AGGPTLNM", "AGGPTFNM", "AGGPTMNM", "AGGPTSFX", "AGGPTSSN", "AGGPTDOB", "AGGPTSEX" };
            foreach (string item in potentialCriteria)
            {
                // Searches nested group boxes too; each listed name must match a control, or
                // indexing [0] throws.
                Control[] myControlArray = this.Controls.Find(item, true);
                Control myControl = myControlArray[0];
                // The separator is added before every pair except the first, so there is no
                // leading or trailing separator.
                result += (result == string.Empty ? string.Empty : ((char)28).ToString());
                string myText;
                switch (item)
                {
                    case "AGGPTDOB":
                        myText = ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)myControl).DateTime.ToString(iCareUtilities.DateDispFormat());
                        // The designer initialises the editor to 1 Jan 1753, so a date that
                        // formats to that text is treated as not entered and sent as empty.
                        if (myText == "Jan 01, 1753") myText = "";
                        break;
                    case "AGGPTSSN":
                        // Dashes are stripped, so "123-45-6789" is sent as "123456789".
                        myText = myControl.Text.Replace("-", "");
                        break;
                    case "AGGPTSEX":
                        // Sends the bound value rather than the displayed text, and sends empty
                        // when nothing is selected.
                        myText = (((ComboBox)myControl).SelectedItem == null) ? "" : ((ComboBox)myControl).SelectedValue.ToString();
                        break;
                    default:
                        myText = myControl.Text;
                        break;
                }
                result = result + item + "=" + myText;
            }
            return result;
        }

        /// <summary>
        /// Fetches a temporary HRN for the patient already held by the parent DGenEditForm and
        /// shows it in the HRN box. The button is then disabled so it can't be requested twice.
        /// </summary>
        private void btnAssignTempHrn_Click(object sender, EventArgs e)
        {
            try
            {
                DGenEdit GenEditControl = null;
                // Exact type match: under any other parent form, including a subclass, the click
                // does nothing.
                if (this.ParentForm.GetType() == typeof(DGenEditForm))
                {
                    GenEditControl = ((DGenEditForm)this.ParentForm).GenEditControl;
                    string getHrnRpc = "AGG GET TEMP PAT HRN^" + GenEditControl.Patient.DFN.ToString();
                    Cursor.Current = Cursors.WaitCursor;
                    System.Data.DataTable tempHrn = DocManager.RPMSDataTable(getHrnRpc, "HRN");
                    // Reads the first row's AGGPTHRN column. An empty table throws here and is
                    // reported by the catch below.
                    String sTempHrn = iCareUtilities.RowToValStr(tempHrn.Rows[0], "AGGPTHRN");
                    this.AGGPTHRN.Text = sTempHrn;
                    btnAssignTempHrn.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error assigning HRN " + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Requests a pseudo SSN from the server using the patient's DFN and date of birth, fills
        /// the SSN box, and disables the button.
        /// </summary>
        private void ubtnAssignPseudo_Click(object sender, EventArgs e)
        {
            try
            {
                DGenEdit GenEditControl = null;
                if (this.ParentForm.GetType() == typeof(DGenEditForm))
                {
                    GenEditControl = ((DGenEditForm)this.ParentForm).GenEditControl;

                    // Value is null until a date is picked, and Convert.ToDateTime(null) yields
                    // DateTime.MinValue, which the next check rejects.
                    DateTime patDob = Convert.ToDateTime(AGGPTDOB.Value);
                    if (patDob == DateTime.MinValue)
                    {
                        MessageBox.Show("Must be a valid date of birth to use this function");
                        return;
                    }

                    // ToShortDateString uses the current culture's short date pattern.
                    string getPseudoSSNPC = "AGG GET PSEUDO SSN^" + GenEditControl.Patient.DFN.ToString() + "^" + patDob.ToShortDateString();
                    Cursor.Current = Cursors.WaitCursor;
                    DataTable pSSN = DocManager.RPMSDataTable(getPseudoSSNPC, "SSN");
                    string sPseudoSSN = iCareUtilities.RowToValStr(pSSN.Rows[0], "AGGPTSSN");
                    this.AGGPTSSN.Text = sPseudoSSN;
                    ubtnAssignPseudo.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error assigning SSN " + ex.Message, "ERROR", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Runs the duplicate scan, then either opens a chosen existing patient or, after
        /// confirmation, adds a new one.
        /// </summary>
        private void ubtnPatScan_Click(object sender, EventArgs e)
        {
            // Validating handlers on child controls can block the scan here before any server call
            // is made.
            if (!ValidateChildren())
            {
                MessageBox.Show("Please enter all required fields before checking for duplicate patients.");
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string SearchCriteriaString = BuildSearchCriteriaString();
                string LookupRPC = "AGG LOOKUP PATIENTS^" + SearchCriteriaString + "^^1";

                // "^" separates RPC parameters in these strings, so a caret typed into a field
                // would shift every later parameter.
                if (SearchCriteriaString.Contains("^"))
                {
                    MessageBox.Show("The \"^\" character is not allowed in the search criteria, please remove this character and try again.", "RPMS Patient Registration");
                    AGGPTLNM.Select();
                    return;
                }
                DataTable result = PatientRegDocumentManager.Current.RPMSDataTable(LookupRPC, "tmp_PatientList");

                DPatientDupCheck ucDlg = null;
                if (result.Rows.Count > 0)
                {
                    // Moves the Alias column to the third position for the duplicate grid.
                    result.Columns["Alias"].SetOrdinal(2);
                    if (result.Columns.Contains("COMM"))
                    {
                        result.Columns["COMM"].ColumnName = "Community";
                    }
                    if (result.Columns.Contains("MOMDN"))
                    {
                        result.Columns["MOMDN"].ColumnName = "Mothers Maiden Name";
                    }
                    ucDlg = new DPatientDupCheck(true);
                    ucDlg.ugdSelectPatients.DataSource = result;
                    
                    DialogResult dlgResult = ucDlg.ShowDialog(this);
                    // No means the user reviewed the matches and judged none to be the same
                    // patient, so the add path follows.
                    if (dlgResult == DialogResult.No)
                    {
                        DialogResult saveConfirm = MessageBox.Show("No duplicate patients were identified.\n\nAre you sure you want to add a new patient with the following identifiers?:\n\nPatient Name: "
                                                            + AGGPTLNM.Text + ", " + AGGPTFNM.Text + " " + AGGPTMNM.Text + " " + AGGPTSFX.Text + "\nDOB: "
                                                            + AGGPTDOB.DateTime.ToString(iCareUtilities.DateDispFormat()) + "\nSSN: " + AGGPTSSN.Text
                                                            + "\nSex: " + AGGPTSEX.Text, "Confirm add new patient", MessageBoxButtons.OKCancel);
                        if (saveConfirm == DialogResult.Cancel) return;
                        
                        //Save/return HRN (and DFN).
                        string saveAddPatRPC = "AGG ADD NEW PATIENT^" + "Mini Registration" + "^^" + BuildSearchCriteriaString();
                        // The save sends the same criteria string, so it repeats the lookup's
                        // "NAME=value" format.
                        DataTable saveResults = PatientRegDocumentManager.Current.RPMSDataTable(saveAddPatRPC, "AddPatResult");
                        if (saveResults.Rows.Count == 1)
                        {
                            DataRow savedPatient = saveResults.Rows[0];
                            // A RESULT of "-1" from the server marks a failed create.
                            if (iCareUtilities.RowToValStr(savedPatient, "RESULT") == "-1")
                            {
                                MessageBox.Show("There was a problem creating this new patient record. Please check the values and try again.");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Invalid data was returned from the patient save call.  Please contact the help desk with this issue.");
                            return;
                        }
                        string newHRN = iCareUtilities.RowToValStr(saveResults.Rows[0], "DFN");
                        // A DFN of 0 means no usable record id came back.
                        int newDFN = iCareUtilities.RowToValInt(saveResults.Rows[0], "DFN");
                        if (newDFN == 0)
                        {
                            MessageBox.Show("There was a problem creating this new patient record. Please check the values and try again.");
                            return;
                        }

                        ((DGenEditForm)this.ParentForm).GenEditControl.Patient = new PtDocument(newDFN);
                        DFN.Text = newHRN;
                        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = true;
                        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Visible = true;
                        // Name fields are locked once the patient exists, while the HRN and other
                        // demographics become editable.
                        ugbMiniReg.Enabled = true;
                        AGGPTFNM.Enabled = false;
                        AGGPTLNM.Enabled = false;
                        AGGPTMNM.Enabled = false;
                        AGGPTSFX.Enabled = false;
                        ubtnPatScan.Visible = false;
                        ubtnAssignPseudo.Visible = true;
                    }
                    else if (dlgResult == DialogResult.OK)
                    {
                        // This local int hides the DFN label field for the rest of this block.
                        int DFN = 0;

                        try
                        {
                            // Only the first selected DFN is used. When nothing was selected, the
                            // form stays open.
                            if (ucDlg.DFNs.Count > 0)
                            {
                                // Parses as base 10, so a non-numeric value throws and is shown by
                                // the catch.
                                DFN = Convert.ToInt32(ucDlg.DFNs[0].ToString(), 10);
                                PatientRegDocumentManager.DPatRegMain.OpenPatient(DFN);
                                // The host form is closed because the existing patient is opened
                                // elsewhere.
                                this.ParentForm.Close();
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                else
                {
                    // The add path with no matches applies the same row-count, RESULT and
                    // zero-DFN checks as the path above.
                    DialogResult saveConfirm = MessageBox.Show("No duplicate patients were identified.\n\nAre you sure you want to add a new patient with the following identifiers?:\n\nPatient Name: "
                                                            + AGGPTLNM.Text + ", " + AGGPTFNM.Text + " " + AGGPTMNM.Text + " " + AGGPTSFX.Text + "\nDOB: "
                                                            + AGGPTDOB.DateTime.ToString(iCareUtilities.DateDispFormat()) + "\nSSN: " + AGGPTSSN.Text
                                                            + "\nSex: " + AGGPTSEX.Text, "Confirm add new patient", MessageBoxButtons.OKCancel);
                    // Cancel leaves all fields as entered so the user can edit and scan again.
                    if (saveConfirm == DialogResult.OK)
                    {
                        //Save/return HRN (and DFN).
                        string saveAddPatRPC = "AGG ADD NEW PATIENT^" + "Mini Registration" + "^^" + BuildSearchCriteriaString();
                        DataTable saveResults = PatientRegDocumentManager.Current.RPMSDataTable(saveAddPatRPC, "AddPatResult");
                        if (saveResults.Rows.Count != 1)
                        {
                            MessageBox.Show("Invalid data was returned from the patient save call.  Please contact the help desk with this issue.");
                            return;
                        }
                        if (iCareUtilities.RowToValStr(saveResults.Rows[0], "RESULT") == "-1")
                        {
                            MessageBox.Show("There was a problem creating this new patient record. Please check the values and try again.");
                            return;
                        }
                        string newHRN = iCareUtilities.RowToValStr(saveResults.Rows[0], "DFN");
                        int newDFN = iCareUtilities.RowToValInt(saveResults.Rows[0], "DFN");
                        if (newDFN == 0)
                        {
                            MessageBox.Show("There was a problem creating this new patient record. Please check the values and try again.");
                            return;
                        }
                        ((DGenEditForm)this.ParentForm).GenEditControl.Patient = new PtDocument(newDFN);
                        DFN.Text = newHRN;
                        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Visible = true;
                        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = true;
                        ugbMiniReg.Enabled = true;
                        AGGPTFNM.Enabled = false;
                        AGGPTLNM.Enabled = false;
                        AGGPTMNM.Enabled = false;
                        AGGPTSFX.Enabled = false;
                        ubtnAssignPseudo.Visible = true;
                    }

                }
            }
            finally
            {
                // Runs on every early return as well, so the wait cursor never remains.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
