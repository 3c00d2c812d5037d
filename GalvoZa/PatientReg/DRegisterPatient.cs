/*
 * Registers a patient in this user control, starting with the identifiers group; the designer
 * leaves the demographics, tribal and address groups disabled, and only a successful add in the
 * scan handler enables them. The scan handler validates the children, builds a criteria string
 * from the identifier controls and sends a lookup. If rows come back, a duplicate-check dialog
 * either opens an existing patient and closes the parent form, or leads to a confirmed add. The
 * temp HRN and pseudo SSN handlers act only when the parent form is a DGenEditForm, and they read
 * that form's patient DFN.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace GalvoZa.PatientReg
{
    public partial class DRegisterPatient : UserControl
    {
        /// <summary>
        /// Backing field for DocManager. The parameterless constructor leaves it null, and the HRN
        /// and pseudo SSN handlers call through it. The scan handler uses
        /// PatientRegDocumentManager.Current instead.
        /// </summary>
        private PatientRegDocumentManager m;
        public DRegisterPatient()
        {
            InitializeComponent();
        }
        public DRegisterPatient(PatientRegDocumentManager docmgr)
        {
            // Assigned before InitializeComponent, which does not read it, so the order of these
            // two lines does not matter.
            DocManager = docmgr;
            InitializeComponent();
        }
        public PatientRegDocumentManager DocManager
        {
            get {return m;}
            set {m = value;}
        }

        /// <summary>
        /// The type test is an exact match, so a form derived from DGenEditForm skips the whole
        /// body. If the returned table has no rows, dt.Rows[0] throws, and the catch below reports
        /// it in a message box.
        /// </summary>
        private void btnAssignTempHrn_Click(object sender, EventArgs e)
        {
            try
            {
                DGenEdit g = null;
                if (this.ParentForm.GetType() == typeof(DGenEditForm))
                {
                    g = ((DGenEditForm)this.ParentForm).GenEditControl;
                    // Fields in the command string are separated by carets: the command name, then
                    // the DFN of the patient held by the host editor.
                    string qry = "OBVIVIA GET TEMP PAT HRN^" + g.Patient.DFN;
                    Cursor.Current = Cursors.WaitCursor;
                    System.Data.DataTable dt = DocManager.RPMSDataTable(qry, "HRN");
                    string retnHrn = iCareUtilities.RowToValStr(dt.Rows[0], "AGGPTHRN");
                    AGGPTHRN.Text = retnHrn;
                    // After a value is filled in, the button is disabled so it cannot be requested
                    // again. The host's OnTextBox_Validating is then called on the HRN box, so its
                    // validation runs as if the user had typed the value.
                    btnAssignTempHrn.Enabled = false;
                    ((DGenEditForm)this.ParentForm).GenEditControl.OnTextBox_Validating(AGGPTHRN, new System.ComponentModel.CancelEventArgs());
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
        /// Click handler for ubtnAssignPseudo, which the designer hides until the scan handler has
        /// added a patient. It follows the same request, fill, disable and validate sequence as the
        /// temp HRN handler, but it also needs a date of birth.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                DGenEdit g = null;
                if (this.ParentForm.GetType() == typeof(DGenEditForm))
                {
                    g = ((DGenEditForm)this.ParentForm).GenEditControl;

                    // Convert.ToDateTime returns DateTime.MinValue for a null object. An editor
                    // whose Value is still null, as the designer leaves it, therefore stops at the
                    // message below.
                    DateTime dob = Convert.ToDateTime(AGGPTDOB.Value);
                    if (dob == DateTime.MinValue)
                    {
                        MessageBox.Show("Must be a valid date of birth to use this function");
                        return;
                    }

                    // ToShortDateString follows the current culture, so the date part differs by
                    // locale, for example 3/7/1980 under en-US.
                    string qry = "OBVIVIA GET PSEUDO SSN^" + g.Patient.DFN + "^" + dob.ToShortDateString();
                    Cursor.Current = Cursors.WaitCursor;
                    System.Data.DataTable dt = DocManager.RPMSDataTable(qry, "SSN");
                    string retnssn = iCareUtilities.RowToValStr(dt.Rows[0], "AGGPTSSN");
                    AGGPTSSN.Text = retnssn;
                    ubtnAssignPseudo.Enabled = false;
                    ((DGenEditForm)this.ParentForm).GenEditControl.OnTextBox_Validating(AGGPTSSN, new System.ComponentModel.CancelEventArgs());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error assigning SSN " + ex.Message, "ERROR");
            }

        }
        /// <summary>
        /// Checks the typed identifiers for matching patients, then either opens the chosen
        /// existing patient or adds a new one and unlocks the rest of the form.
        /// </summary>
        private void ubtnPatScan_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // ValidateChildren raises Validating on every child control and returns false if
                // any handler cancels, so missing required fields stop the search here.
                if(!this.ValidateChildren())
                {
                    MessageBox.Show("Please enter all required fields before checking for duplicate patients.");
                    return;
                }
                string criteria = BuildSearchCriteriaString();                               

                // The criteria string is placed between carets, and a trailing empty field and a 1
                // follow it.
                string qry = "OBVIVIA LOOKUP PATIENTS^" + criteria + "^^1";
                
                // Carets separate the command's fields, so a value containing one would shift
                // every later field. The check runs after the query is built, but the query is
                // discarded when it fails.
                if (criteria.Contains("^"))
                {
                    MessageBox.Show("The \"^\" character is not allowed in the search criteria, please remove this character and try again.", "RPMS Patient Registration");                    
                    AGGPTLNM.Select();
                    return;
                }

                System.Data.DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable(qry,"tmp_PatientList");
                DPatientDupCheck DPDC = null;

                if (dt.Rows.Count > 0)
                {
                    // Moves Alias to the third column and renames two columns only when they are
                    // present, before the table is bound to the dialog grid.
                    dt.Columns["Alias"].SetOrdinal(2);
                    if (dt.Columns.Contains("COMM")) { dt.Columns["COMM"].ColumnName = "Community"; }
                    if (dt.Columns.Contains("MOMDN")) { dt.Columns["MOMDN"].ColumnName = "Mothers Maiden Name"; }
                    
                    DPDC = new DPatientDupCheck(true);
                    DPDC.ugdSelectPatients.DataSource = dt;
                    
                    iCareUtilities.SetUGDisplayFormats(DPDC.ugdSelectPatients);

                    // Selects and activates the first row and sets it as the selection pivot, so
                    // shift-click ranges start from it. The grid also gets focus, so keyboard
                    // moves begin there.
                    if (DPDC.ugdSelectPatients.Rows.Count > 0)
                    {
                        DPDC.ugdSelectPatients.Selected.Rows.Clear();
                        if (DPDC.ugdSelectPatients.Rows.Count > 0)
                        {
                            DPDC.ugdSelectPatients.Rows[0].Activate();
                            DPDC.ugdSelectPatients.Rows[0].Selected = true;
                            ISelectionManager sm = DPDC.ugdSelectPatients;
                            sm.SetPivotItem(DPDC.ugdSelectPatients.Rows[0], false);
                            DPDC.ugdSelectPatients.Focus();
                        }
                    }
                    // In this code, No leads to adding a new patient and OK leads to opening the
                    // first DFN the dialog collected.
                    DialogResult res = DPDC.ShowDialog(this);
                    if (res == DialogResult.No)
                    {                        
                        // The confirmation lists the typed identifiers. Choosing Cancel returns
                        // with nothing saved.
                        DialogResult yesNo = MessageBox.Show("No duplicate patients were identified.\n\nAre you sure you want to add a new patient with the following identifiers?:\n\nPatient Name: " + AGGPTLNM.Text + ", " + AGGPTFNM.Text + " " + AGGPTMNM.Text + " " + AGGPTSFX.Text + "\nDOB: " + AGGPTDOB.DateTime.ToString(iCareUtilities.DateDispFormat()) + "\nSSN: " + AGGPTSSN.Text + "\nSex: " + AGGPTSEX.Text, "Confirm add new patient", MessageBoxButtons.OKCancel);
                        if (yesNo == DialogResult.Cancel) return;

                        // The add command reuses the same criteria string, after a "Mini
                        // Registration" field and an empty field.
                        string docqry = "OBVIVIA ADD NEW PATIENT^Mini Registration^^" + BuildSearchCriteriaString();

                        System.Data.DataTable dtSaveResult = PatientRegDocumentManager.Current.RPMSDataTable(docqry, "AddPatResult");
                        // Exactly one row is expected. A RESULT of "-1" means the add failed, and
                        // any other row count is reported as invalid data.
                        if (dtSaveResult.Rows.Count == 1)
                        {
                            DataRow drSaveResult = dtSaveResult.Rows[0];

                            if (iCareUtilities.RowToValStr(drSaveResult, "RESULT") == "-1")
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

                        // The DFN is read twice: as text for the hidden DFN label and as an int
                        // for the new PtDocument. An int value of 0 is treated as a failed add.
                        string dfn = iCareUtilities.RowToValStr(dtSaveResult.Rows[0], "DFN");

                        int sDFN = iCareUtilities.RowToValInt(dtSaveResult.Rows[0], "DFN");
                        if (sDFN == 0)
                        {
                            MessageBox.Show("There was a problem creating this new patient record. Please check the values and try again.");
                            return;
                        }
                        ((DGenEditForm)this.ParentForm).GenEditControl.Patient = new PtDocument(sDFN);
                        this.DFN.Text = dfn;
                        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = true;
                        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Visible = true;
                        // Enabling the three groups opens the remaining fields for editing. The
                        // name boxes are disabled, so the name sent in the add call can no longer
                        // change on screen. Scanning is hidden and the pseudo SSN button is shown.
                        ugbPatientDemog.Enabled = true;
                        ugbTribal.Enabled = true;
                        ugbAddress.Enabled = true;                        
                        AGGPTFNM.Enabled = false;
                        AGGPTLNM.Enabled = false;
                        AGGPTMNM.Enabled = false;
                        AGGPTSFX.Enabled = false;
                        ubtnPatScan.Visible = false;
                        ubtnAssignPseudo.Visible = true;
                    }
                    else if (res == DialogResult.OK)
                    {
                        int nDFN = 0;
                        try
                        {
                            // Only the first collected DFN is used, parsed in base 10. The patient
                            // is opened in the main registration window and this control's form is
                            // closed. Any exception here is shown and the method simply ends.
                            if (DPDC.DFNs.Count > 0)
                            {
                                nDFN = Convert.ToInt32(DPDC.DFNs[0].ToString(), 10);

                                PatientRegDocumentManager.DPatRegMain.OpenPatient(nDFN);
                                this.ParentForm.Close();
                                
                                return;
                            }

                        }
                        catch (Exception exceptionErr)
                        {
                            MessageBox.Show(exceptionErr.Message);
                        }
                    }
                }

                else
                {
                    // Branch taken when the lookup returns no rows: no dialog is shown, only the
                    // confirmation.
                    DialogResult yesNo = MessageBox.Show("No duplicate patients were identified.\n\nAre you sure you want to add a new patient with the following identifiers?:\n\nPatient Name: " + AGGPTLNM.Text + ", " + AGGPTFNM.Text + " " + AGGPTMNM.Text + " " + AGGPTSFX.Text + "\nDOB: " + AGGPTDOB.DateTime.ToString(iCareUtilities.DateDispFormat()) + "\nSSN: " + AGGPTSSN.Text + "\nSex: " + AGGPTSEX.Text, "Confirm add new patient", MessageBoxButtons.OKCancel);
                    if (yesNo == DialogResult.OK)
                    {

                        // Follows the same add sequence as the dialog branch above, except that
                        // the scan button stays visible afterwards.
                        string docqry = "OBVIVIA ADD NEW PATIENT^Mini Registration^^" + BuildSearchCriteriaString();

                        System.Data.DataTable dtSaveResult = PatientRegDocumentManager.Current.RPMSDataTable(docqry, "AddPatResult");
                        if (dtSaveResult.Rows.Count == 1)
                        {
                            DataRow drSaveResult = dtSaveResult.Rows[0];

                            if (iCareUtilities.RowToValStr(drSaveResult, "RESULT") == "-1")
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

                        string dfn = iCareUtilities.RowToValStr(dtSaveResult.Rows[0], "DFN");
                        int sDFN = iCareUtilities.RowToValInt(dtSaveResult.Rows[0], "DFN");
                        if (sDFN == 0)
                        {
                            MessageBox.Show("There was a problem creating this new patient record. Please check the values and try again.");
                            return;
                        }
                        ((DGenEditForm)this.ParentForm).GenEditControl.Patient = new PtDocument(sDFN);
                        this.DFN.Text = dfn;
                        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Visible = true;
                        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = true;
                        ugbPatientDemog.Enabled = true;
                        ugbTribal.Enabled = true;
                        ugbAddress.Enabled = true;
                        ubtnAssignPseudo.Visible = true;
                        AGGPTFNM.Enabled = false;
                        AGGPTLNM.Enabled = false;
                        AGGPTMNM.Enabled = false;
                        AGGPTSFX.Enabled = false;
                    }
                    else if (yesNo == DialogResult.No)
                    {
                        int nDFN = 0;
                        try
                        {
                            if (DPDC.DFNs.Count > 0)
                            {
                                nDFN = Convert.ToInt32(DPDC.DFNs[0].ToString(), 10);
                                PatientRegDocumentManager.DPatRegMain.OpenPatient(nDFN);
                                this.ParentForm.Close();
                                return;
                            }

                        }
                        catch (Exception exceptionErr)
                        {
                            MessageBox.Show(exceptionErr.Message);
                        }
                    }
                }

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds NAME=value pairs in a fixed order, separated by char 28, for example
        /// AGGPTLNM=DOE, then the separator, then AGGPTFNM=JOHN. The result is used for both the
        /// duplicate lookup and the add command.
        /// </summary>
        private string BuildSearchCriteriaString()
        {
            string criteria = "";
            string[] ctrlStrings = {"AGGPTLNM","AGGPTFNM","AGGPTMNM","AGGPTSFX","AGGPTSSN","AGGPTDOB","AGGPTSEX"};

            foreach (string ctrl in ctrlStrings)
            {
                // Find searches nested children by Name, so controls inside the group boxes are
                // found. Index 0 assumes each listed name exists on the control.
                Control[] ctrlLst = Controls.Find(ctrl, true);
                Control tmpCtrl = ctrlLst[0];

                // The separator is added only once criteria is non-empty, so the string never
                // starts with one.
                criteria += (criteria == string.Empty) ? string.Empty : ((char)28).ToString();
                string val;
                switch (ctrl)
                {
                    case "AGGPTDOB":                        
                        val = ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)(tmpCtrl)).DateTime.ToString(iCareUtilities.DateDispFormat());
                        // The designer gives the editor a default DateTime of 1753-01-01. When the
                        // display format turns that into exactly this text, the date counts as not
                        // entered and is sent empty.
                        if (val == "Jan 01, 1753") val = "";
                        break;
                    case "AGGPTSSN":
                        // Hyphens are removed, so text like 12-3 is sent as 123.
                        val = tmpCtrl.Text.Replace("-", "");
                        break;
                    case "AGGPTSEX":
                        // Uses SelectedValue rather than the shown text. With no selected item, or
                        // if the control is not a ComboBox, it sends an empty value.
                        val = (tmpCtrl is ComboBox) ? (((ComboBox)(tmpCtrl)).SelectedItem == null ? "" : ((ComboBox)(tmpCtrl)).SelectedValue.ToString()) : "";
                        break;
                    default:
                        val = tmpCtrl.Text;
                        break;
                }
                
                // The pair is added even when the value is empty, so every key is always present,
                // for example AGGPTMNM= with nothing after it.
                criteria += ctrl + "=" + val;                
            }
            return criteria;
        }
    }
}
