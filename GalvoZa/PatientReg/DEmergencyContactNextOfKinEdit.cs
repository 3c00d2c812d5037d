/*
 * Edits a patient's emergency contact and next-of-kin details in a user control that must sit on a
 * DGenEditForm. On Load, RefreshData fetches one next-of-kin row through DocManager.RPMSDataTable
 * and fills the next-of-kin boxes. The control then hooks the host form's BeforeSaveClick, so a
 * save is cancelled while either name starts or ends with a comma. Buttons copy address fields
 * between the two groups, or pull the patient's own address through a second RPMSDataTable call.
 * Patient and DocManager must both be set before Load, because the fetch reads Patient.DFN and
 * calls DocManager.
 */
using System;

using System.Data;
 
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
 

namespace GalvoZa.PatientReg
{
    public partial class DEmergencyContactNextOfKinEdit : UserControl
    {
        /// <summary>
        /// Assigned through DocManager. RefreshData and both patient-address buttons call into it,
        /// so it must be set before the control loads.
        /// </summary>
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
        

        /// <summary>
        /// Only the patient is taken here; DocManager stays null until the caller assigns the
        /// property.
        /// </summary>
        public DEmergencyContactNextOfKinEdit(PtDocument patient)
        {
            Patient = patient;
            InitializeComponent();
            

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
       

        /// <summary>
        /// Fields are filled before the save hook is attached. The cast requires ParentForm to be a
        /// DGenEditForm, and any other host makes it throw.
        /// </summary>
        void DEmergencyContactNextOfKinEdit_Load(object sender, EventArgs e)
        {
            RefreshData();
            ((DGenEditForm)this.ParentForm).GenEditControl.BeforeSaveClick += new System.ComponentModel.CancelEventHandler(GenEditControl_BeforeSaveClick);
        }

        /// <summary>
        /// Both names are checked again at save time because a Leave handler's
        /// errorProvider1.Clear() wipes the errors on every control. That can remove the error of a
        /// bad name when the other name box is left. This handler only adds errors and never
        /// removes them. For example, "SMITH,JOHN" passes, "SMITH," and ",JOHN" fail, and an empty
        /// name passes.
        /// </summary>
        void GenEditControl_BeforeSaveClick(object sender, CancelEventArgs e)
        {
            if (AGGECNME.Text.EndsWith(",") || AGGECNME.Text.StartsWith(","))
            {
                errorProvider1.SetError(AGGECNME, "Name is not in correct format");
            }
            if (AGGNKNME.Text.EndsWith(",") || AGGNKNME.Text.StartsWith(","))
            {
                errorProvider1.SetError(AGGNKNME, "Name is not in correct format");
            }
            Boolean isValid = isNameValidated();
            if (!isValid)
            {
                // Setting Cancel on the CancelEventArgs is how the host form is told to stop the
                // save.
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// A name counts as valid only when neither name box carries error text; GetError returns
        /// an empty string for a control with no error set.
        /// </summary>
        Boolean isNameValidated()
        {
            if (errorProvider1.GetError(AGGECNME) == "" && errorProvider1.GetError(AGGNKNME)=="")
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Wired to btnCopyAddresstoEC. It copies the emergency contact's street lines, city, state
        /// and zip into the next-of-kin group, leaving name, phones and relationship alone, then
        /// moves focus to the next-of-kin phone.
        /// </summary>
        private void copyFromEmergencyContact()
        {
            try
            {


                AGGNKAD1.Text = AGGECAD1.Text;
                AGGNKAD2.Text = AGGECAD2.Text;
                AGGNKAD3.Text = AGGECAD3.Text;
                AGGNKCTY.Text = AGGECCTY.Text;
                // State is copied as the combo's Text, not its SelectedValue.
                AGGNKSTE.Text = AGGECSTE.Text;
                AGGNKZIP.Text = AGGECZIP.Text;

                AGGNKPHN.Focus();
            }
            catch (Exception ex)
            { MessageBox.Show("Error copying from Emergency Contact " + ex.Message); }
        }

        /// <summary>
        /// Wired to btnNKAddress, this is the reverse copy: next-of-kin address fields into the
        /// emergency contact group, then focus on the emergency contact phone.
        /// </summary>
        private void copyAddressFromNOK()
        {
            try
            {
                
                AGGECAD1.Text = AGGNKAD1.Text;
                AGGECAD2.Text = AGGNKAD2.Text;
                AGGECAD3.Text = AGGNKAD3.Text;
                AGGECCTY.Text = AGGNKCTY.Text;
                AGGECSTE.Text = AGGNKSTE.Text;
                AGGECZIP.Text = AGGNKZIP.Text;

                AGGECPHN.Focus();
            }
            catch (Exception ex)
            { MessageBox.Show("Error copyin address from Next of Kin " + ex.Message); }
        }

        /// <summary>
        /// Fills only the next-of-kin boxes; the emergency contact boxes are not loaded here. The
        /// wait cursor is restored in finally whether the fetch succeeds or fails.
        /// </summary>
        public void RefreshData()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string tempDfn = Convert.ToString(Patient.DFN);
                // The request is one caret-delimited string: a command, a view name and the
                // patient's DFN.
                string TempRPC = "AGG BUILD WINDOW DISPLAY^Next of Kin Info^" + tempDfn;
                DataTable dtBuildWindow = DocManager.RPMSDataTable(TempRPC, "Patient");

                // The previous "Patient" table is removed first, because DataSet.Tables.Add throws
                // on a duplicate table name and a second RefreshData call would fail.
                if (m_dsPatientView.Tables.IndexOf("Patient") != -1)
                {
                    m_dsPatientView.Tables.Remove("Patient");
                }


                m_dsPatientView.Tables.Add(dtBuildWindow);

                // Only the first row is read, so RowToValStr never runs on an empty table:
                // indexing Rows[0] throws, and the catch reports the error and leaves every field blank.
                DataRow dr = m_dsPatientView.Tables["Patient"].Rows[0];
                AGGNKNME.Text = iCareUtilities.RowToValStr(dr, "AGGNKNME");
                AGGNKPHN.Text = iCareUtilities.RowToValStr(dr, "AGGNKPHN");
                string strAGGNKREL = iCareUtilities.RowToValStr(dr, "AGGNKREL");
                // Splitting on char 28 and keeping the first piece always leaves an element at
                // [0]. A value without that character comes back whole, and "A"+(char)28+"B" gives
                // "A".
                string[] tempsplit = strAGGNKREL.Split((char)28);
                strAGGNKREL = tempsplit[0];
                // Relationship is matched as a string, whereas state below is matched as an Int32.
                AGGNKREL.SelectedValue = strAGGNKREL;
                AGGNKAD1.Text = iCareUtilities.RowToValStr(dr, "AGGNKAD1");
                AGGNKAD2.Text = iCareUtilities.RowToValStr(dr, "AGGNKAD2");
                AGGNKAD3.Text = iCareUtilities.RowToValStr(dr, "AGGNKAD3");
                AGGNKCTY.Text = iCareUtilities.RowToValStr(dr, "AGGNKCTY");
                string AGGNKSTEValue = iCareUtilities.RowToValStr(dr, "AGGNKSTE");
                // An empty state leaves the combo as it was. A non-numeric first piece makes
                // Convert.ToInt32 throw, which jumps to the catch and skips zip, work phone and
                // other relationship.
                if (!String.IsNullOrEmpty(AGGNKSTEValue))
                {
                    string[] tempsplit2 = AGGNKSTEValue.Split((char)28);
                    if (tempsplit2[0].ToString() != "")
                        AGGNKSTE.SelectedValue = Convert.ToInt32(tempsplit2[0].ToString());
                }

                AGGNKZIP.Text = iCareUtilities.RowToValStr(dr, "AGGNKZIP");
                AGGNKWPH.Text = iCareUtilities.RowToValStr(dr, "AGGNKWPH");
                AGGNKORL.Text = iCareUtilities.RowToValStr(dr, "AGGNKORL");

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error loading Next of Kin data " + ex.Message, "Next of Kin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Clear() removes the error from every control on errorProvider1, not just this box, so
        /// the other name's error disappears too until BeforeSaveClick re-checks it.
        /// </summary>
        private void AGGNKNME_Leave(object sender, EventArgs e)
        {
            if (AGGNKNME.Text.EndsWith(",") || AGGNKNME.Text.StartsWith(","))
            {
                errorProvider1.SetError(AGGNKNME, "Name is not in correct format");
            }
            else
            {
                errorProvider1.Clear();
            }
        }

        /// <summary>
        /// Mirror of AGGNKNME_Leave for the emergency contact name, with the same all-controls
        /// Clear().
        /// </summary>
        private void AGGECNME_Leave(object sender, EventArgs e)
        {
            if (AGGECNME.Text.EndsWith(",") || AGGECNME.Text.StartsWith(","))
            {
                errorProvider1.SetError(AGGECNME, "Name is not in correct format");
            }
            else
            {
                errorProvider1.Clear();
            }
        }

        private void btnCopyAddresstoEC_Click(object sender, EventArgs e)
        {
            copyFromEmergencyContact();
        }

        private void btnNKAddress_Click(object sender, EventArgs e)
        {
            copyAddressFromNOK();
        }

        /// <summary>
        /// Loads the patient's own address and fills the emergency contact's street lines, city,
        /// zip and state; name, phones and relationship are untouched.
        /// </summary>
        private void btnECPatAddress_Click(object sender, EventArgs e)
        {
            string TempRPC = "AGG BUILD WINDOW DISPLAY^Address^" + Patient.DFN;
            DataTable dtf = DocManager.RPMSDataTable(TempRPC, "Patient");
            DataSet dsPatientlView = new DataSet();

            try
            {
                // An empty result shows the warning instead of indexing Rows[0].
                if (dtf.Rows.Count > 0)
                {
                    dsPatientlView.Tables.Add(dtf);
                    DataRow dr = dsPatientlView.Tables["Patient"].Rows[0];
                    AGGECAD1.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD1");
                    AGGECAD2.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD2");
                    AGGECAD3.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD3");
                    AGGECCTY.Text = iCareUtilities.RowToValStr(dr, "AGGPTCTY");
                    AGGECZIP.Text = iCareUtilities.RowToValStr(dr, "AGGPTZIP"); 
                    string AGGECSTEValue = iCareUtilities.RowToValStr(dr, "AGGPTSTE");
                    if (!String.IsNullOrEmpty(AGGECSTEValue) && AGGECSTEValue.ToString() != "")
                    {
                        string[] tempsplit2 = AGGECSTEValue.Split((char)28);
                        // A state that does not convert to an integer sets SelectedValue to -1
                        // rather than aborting, so the address text already copied stays.
                        try
                        { AGGECSTE.SelectedValue = Convert.ToInt32(tempsplit2[0].ToString()); }
                        catch
                        { AGGECSTE.SelectedValue = -1; }
                    }
                    AGGECPHN.Focus();
                }
                else
                {
                    MessageBox.Show("Unable to retrieve an address for this patient", "Copy Address Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                MessageBox.Show("Unable to retrieve an address for this patient", "Copy Address Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The fetched table and its temporary DataSet are disposed after every click;
                // unlike m_dsPatientView, nothing from this fetch is kept.
                dtf.Dispose();
                dsPatientlView.Dispose();
            }
        }

        /// <summary>
        /// Same fetch as btnECPatAddress_Click, but it fills the next-of-kin group and sets the
        /// state before the address lines.
        /// </summary>
        private void btnNKPatAddress_Click(object sender, EventArgs e)
        {
            string TempRPC = "AGG BUILD WINDOW DISPLAY^Address^" + Patient.DFN;
            DataTable dtf = DocManager.RPMSDataTable(TempRPC, "Patient");
            DataSet dsPatientlView = new DataSet();
            try
            {
                if (dtf.Rows.Count > 0)
                {
                    dsPatientlView.Tables.Add(dtf);
                    DataRow dr = dsPatientlView.Tables["Patient"].Rows[0];
                    string AGGNKSTEValue = iCareUtilities.RowToValStr(dr, "AGGPTSTE");
                    if (!String.IsNullOrEmpty(AGGNKSTEValue) && AGGNKSTEValue.ToString() != "")
                    {
                        try
                        {
                            string[] tempsplit2 = AGGNKSTEValue.Split((char)28);
                            // An empty first piece maps to -1 here, as does a non-numeric one
                            // through the catch.
                            if(!String.IsNullOrEmpty(tempsplit2[0].ToString()))
                            { AGGNKSTE.SelectedValue = Convert.ToInt32(tempsplit2[0].ToString()); }
                            else
                            {
                                AGGNKSTE.SelectedValue = -1;
                            }
                        }
                        catch
                        { AGGNKSTE.SelectedValue = -1; }
                    }

                    AGGNKAD1.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD1");
                    AGGNKAD2.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD2");
                    AGGNKAD3.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD3");
                    AGGNKCTY.Text = iCareUtilities.RowToValStr(dr, "AGGPTCTY");
                    AGGNKZIP.Text = iCareUtilities.RowToValStr(dr, "AGGPTZIP");
                    AGGNKPHN.Focus();
                }
                else
                {
                    MessageBox.Show("Unable to retrieve an address for this patient", "Copy Address Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                MessageBox.Show("Unable to retrieve an address for this patient", "Copy Address Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                dtf.Dispose();
                dsPatientlView.Dispose();
            }
        }

        /// <summary>
        /// Grey when disabled and the standard window colour when enabled, matching the BackColor
        /// the designer gives this box at start.
        /// </summary>
        private void AGGECORL_EnabledChanged(object sender, EventArgs e)
        {
            if (AGGECORL.Enabled == true)
            {
                AGGECORL.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                AGGECORL.BackColor = System.Drawing.Color.LightGray;
            }
        }

        /// <summary>
        /// Same colour switch for the next-of-kin other-relationship box.
        /// </summary>
        private void AGGNKORL_EnabledChanged(object sender, EventArgs e)
        {
            if (AGGNKORL.Enabled == true)
            {
                AGGNKORL.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                AGGNKORL.BackColor = System.Drawing.Color.LightGray;
            }
        }
    }
}
