/*
 * Shows one patient's address and phone block and opens an edit dialog for it. RefreshAddressData
 * sends a caret-delimited request through the document manager and keeps the returned table in a
 * private DataSet. It then copies the first row's columns into labels named after those columns,
 * splitting the community and state values on a separator. EditAddress locks the patient and shows
 * a generic edit dialog whose load and save requests name the same patient. After the dialog it
 * reloads this panel and the patient view's errors and demographics, and it releases the lock in a
 * finally block. The Edit button runs a refresh and then the edit, and both methods need
 * DocManager and Patient to be set, which the constructor does.
 */
#region Using Statements

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using System.ComponentModel;

#endregion

namespace GalvoZa.PatientReg
{
    public class DPatientDemographics : System.Windows.Forms.UserControl
    {
        #region Declarations

        // members

        private DataSet m_dsPatientView = new DataSet();
        /// <summary>
        /// Source of every server query here, through RPMSDataTable.
        /// </summary>
        private PatientRegDocumentManager m_DocManager;
        /// <summary>
        /// The patient whose DFN, name and HRN go into every request and caption.
        /// </summary>
        private PtDocument m_PtDocument;
        /// <summary>
        /// Set by callers before EditAddress and never cleared here, so a value stays in effect for
        /// later edits as well.
        /// </summary>
        private string m_strSetFocusOn = string.Empty;

        // Controls
        private TelleRix.NonFlickerUltraGroupBox ugbPatientDemo;
        private Infragistics.Win.Misc.UltraButton ubtnEdit;
        private Infragistics.Win.Misc.UltraLabel ulShortCutKey;
        private TelleRix.NonFlickerPanel nonFlickerPanel1;
        /// <summary>
        /// Each label named AGG... shows the result column of the same name; the ultraLabel ones
        /// are fixed captions.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel AGGPTCDT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel AGGPTOPH;
        private Infragistics.Win.Misc.UltraLabel AGGPTHME;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel AGGPTCOM;
        private Infragistics.Win.Misc.UltraLabel AGGPTWPH;
        private Infragistics.Win.Misc.UltraLabel AGGPTHPH;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel AGGPTAD3;
        private Infragistics.Win.Misc.UltraLabel AGGPTAD2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel AGGPTAD1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel AGGPTCTY;
        #endregion

        #region Constructor/Destructor

        // Constructor
        public DPatientDemographics(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
        {
            // Double buffering with all painting in WM_PAINT cuts flicker on the many labels;
            // UpdateStyles applies these flags to the existing window.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
     
            this.UpdateStyles();

            InitializeComponent();

            // Only the references are stored; the labels stay blank until RefreshAddressData is
            // called.
            DocManager = docMgr;
            Patient = docPat;
        }
            
        #endregion

        #region Properties

        /// <summary>
        /// Name of the field the edit dialog should focus; read only by EditAddress.
        /// </summary>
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

        public void RefreshAddressData()
        {         
            // The wait cursor is reset in finally, so an error in the query or parsing still
            // restores the default cursor.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Build ACP Messages
                string strDFN = Convert.ToString(Patient.DFN);
                // The request is a caret-delimited string: command, form type "Address", then the
                // patient DFN.
                string strMessage = "AGG BUILD WINDOW DISPLAY^Address^" + strDFN;

                // Query Data           
                DataTable theData = DocManager.RPMSDataTable(strMessage, "Patient");

                // The previous "Patient" table is removed first because a DataSet rejects a second
                // table with the same name, so each refresh replaces the old result instead of
                // failing.
                if (!(m_dsPatientView.Tables.IndexOf("Patient") == -1))
                {
                    m_dsPatientView.Tables.Remove("Patient");
                }

                // The lookups below find this table by the name "Patient", so they depend on the
                // returned table carrying that name.
                m_dsPatientView.Tables.Add(theData);

                // With no rows the labels keep whatever text the last successful load put there.
                if (m_dsPatientView.Tables["Patient"].Rows.Count > 0)
                {
                    // Only the first row is shown; any further rows are ignored.
                    DataRow dr = m_dsPatientView.Tables["Patient"].Rows[0];

                    AGGPTAD1.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD1");
                    AGGPTAD2.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD2");
                    AGGPTAD3.Text = iCareUtilities.RowToValStr(dr, "AGGPTAD3");

                    string sTempCommunity = iCareUtilities.RowToValStr(dr, "AGGPTCOM");
                    // The label is cleared first, so a patient with no community does not keep the
                    // previous text.
                    AGGPTCOM.Text = "";
                    if (!string.IsNullOrEmpty(sTempCommunity))
                    {
                        string[] arrCommunity = sTempCommunity.Split('\u001c');
                        AGGPTCOM.Text = arrCommunity[1];
                    }
                    string sTempCommCountryName = iCareUtilities.RowToValStr(dr, "AGGCMCNY");
                    if (!string.IsNullOrEmpty(sTempCommCountryName))
                    {
                        // Appended even when the community was empty, which leaves the label
                        // reading just "  (name)".
                        AGGPTCOM.Text = AGGPTCOM.Text + "  (" + sTempCommCountryName + ")";
                    }            


                    AGGPTCTY.Text = iCareUtilities.RowToValStr(dr, "AGGPTCTY");

                    string sTempState = iCareUtilities.RowToValStr(dr, "AGGPTSTE");
                    if (!string.IsNullOrEmpty(sTempState))
                    {
                        string[] arrSplit = sTempState.Split('\u001c');
                        // The state uses the same separator rule as the community: the part after
                        // the first separator.
                        AGGPTCTY.Text = AGGPTCTY.Text + ", " + arrSplit[1].ToString();
                    }

                    string strZip = iCareUtilities.RowToValStr(dr, "AGGPTZIP");
                    if (!string.IsNullOrEmpty(strZip))
                        AGGPTCTY.Text = AGGPTCTY.Text + ", " + strZip;
                                        
                    AGGPTHPH.Text = iCareUtilities.RowToValStr(dr, "AGGPTHPH");
                    AGGPTWPH.Text = iCareUtilities.RowToValStr(dr, "AGGPTWPH");
                    AGGPTOPH.Text = iCareUtilities.RowToValStr(dr, "AGGPTOPH");
                    AGGPTHME.Text = iCareUtilities.RowToValStr(dr, "AGGPTHME");
                    AGGPTCDT.Text = iCareUtilities.RowToValStr(dr, "AGGPTCDT");
                    
                }
            }
            catch (Exception err)
            {
                // The error is reported and not rethrown, so a caller such as EditAddress goes on
                // with its next steps.
                MessageBox.Show("Address Data: " + err.Message, "ERROR");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }                       
        }

        public void EditAddress()
        {
            DGenEditForm myForm;
            DPatientDemoEdit myLC;

            // lock this patient if it's not already
            bool bLock = PatientRegDocumentManager.Current.AttemptPatientLock(Patient.DFN.ToString());
            try
            {
                // When the lock is refused, nothing is shown and the method simply returns; the
                // finally then has nothing to release.
                if (bLock)
                {
                    myForm = new DGenEditForm();

                    // The dialog is set up entirely through these calls: the field definitions,
                    // the load call and the save call all name the "Address" form, and the load
                    // and save calls use this patient's DFN.
                    myForm.Text = "Address for " + Patient.PatientName + " - " + Patient.HRN;  
                    myForm.GenEditControl.Patient = Patient;
                    // Single-record mode: the dialog edits the one address record of this patient.
                    myForm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;

                    myForm.GenEditControl.ExternalRPCText.FormType = "Address";
                    myForm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Address^C";
                    myForm.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Address^" + Patient.DFN;
                    myForm.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Address^" + Patient.DFN;

                    // A focus target is passed on only when one has been set; an empty string
                    // leaves the edit control's own default.
                    if (SetFocusOn != string.Empty)
                        myForm.GenEditControl.SetFocusOn = SetFocusOn;

                    // The layout control gets the same patient and manager as this panel.
                    myLC = new DPatientDemoEdit(Patient, DocManager);
                    myForm.GenEditControl.LayoutControl = myLC;
                    // InitializeForm is called only after the patient, mode, calls, focus target
                    // and layout control have all been assigned.
                    myForm.GenEditControl.InitializeForm();
                    // ShowDialog blocks until the dialog closes, so the patient stays locked for
                    // the whole time the dialog is open.
                    DialogResult result = myForm.ShowDialog();
                    // Runs whatever the dialog result is, so a cancelled edit still reloads the
                    // address from the server.
                    RefreshAddressData();

                    // The patient view is looked up by the same DFN and used without a null check,
                    // so an exception here skips the remaining refreshes but the finally block
                    // still releases the lock.
                    DPatientViewControl pvc = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
                    // Errors are refreshed before demographics, and both run on the view found for
                    // this DFN.
                    pvc.RefreshErrors();
                    pvc.RefreshDemographics();
                }
            }
            finally
            {
                // if we locked it, we're going to unlock it now
                if (bLock)
                {
                    // The unlock uses the same DFN string as the lock, and it runs even if the
                    // dialog or a refresh throws.
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(Patient.DFN.ToString());
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Wired to the Edit button in InitializeComponent.
        /// </summary>
        private void ubtnEdit_Click(object sender, System.EventArgs e)
        {
            // Reloading before the edit means the panel shows current server data while the dialog
            // is open.
            RefreshAddressData();
            EditAddress();
        }
        #endregion

        #region Windows Form Designer generated code for Class:
        /// <summary>
        /// Releases the designer container's components before the base control disposes itself and
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This method is required for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            this.ugbPatientDemo = new TelleRix.NonFlickerUltraGroupBox();
            this.nonFlickerPanel1 = new TelleRix.NonFlickerPanel();
            this.AGGPTCDT = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTOPH = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTHME = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTCOM = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTWPH = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTHPH = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTAD3 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTAD2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTAD1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTCTY = new Infragistics.Win.Misc.UltraLabel();
            this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnEdit = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPatientDemo)).BeginInit();
            this.ugbPatientDemo.SuspendLayout();
            this.nonFlickerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugbPatientDemo
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalLeftReflection;
            this.ugbPatientDemo.Appearance = appearance1;
            this.ugbPatientDemo.Controls.Add(this.nonFlickerPanel1);
            this.ugbPatientDemo.Controls.Add(this.ulShortCutKey);
            this.ugbPatientDemo.Controls.Add(this.ubtnEdit);
            this.ugbPatientDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance2.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.FontData.BoldAsString = "True";
            this.ugbPatientDemo.HeaderAppearance = appearance2;
            this.ugbPatientDemo.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugbPatientDemo.Location = new System.Drawing.Point(0, 0);
            this.ugbPatientDemo.Name = "ugbPatientDemo";
            this.ugbPatientDemo.Size = new System.Drawing.Size(998, 143);
            this.ugbPatientDemo.TabIndex = 1;
            this.ugbPatientDemo.Text = "Address";
            this.ugbPatientDemo.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // nonFlickerPanel1
            // 
            this.nonFlickerPanel1.AutoScroll = true;
            this.nonFlickerPanel1.Controls.Add(this.AGGPTCDT);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel2);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTOPH);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTHME);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel30);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel31);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTCOM);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTWPH);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTHPH);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel13);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel14);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel22);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTAD3);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTAD2);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel5);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel4);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel3);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTAD1);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel1);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTCTY);
            this.nonFlickerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel1.Location = new System.Drawing.Point(2, 18);
            this.nonFlickerPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel1.Name = "nonFlickerPanel1";
            this.nonFlickerPanel1.Size = new System.Drawing.Size(994, 123);
            this.nonFlickerPanel1.TabIndex = 33;
            // 
            // AGGPTCDT
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTCDT.Appearance = appearance3;
            this.AGGPTCDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTCDT.Location = new System.Drawing.Point(131, 105);
            this.AGGPTCDT.Name = "AGGPTCDT";
            this.AGGPTCDT.Size = new System.Drawing.Size(220, 14);
            this.AGGPTCDT.TabIndex = 51;
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 105);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel2.TabIndex = 50;
            this.ultraLabel2.Text = "Date Moved:";
            // 
            // AGGPTOPH
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTOPH.Appearance = appearance20;
            this.AGGPTOPH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTOPH.Location = new System.Drawing.Point(490, 45);
            this.AGGPTOPH.Name = "AGGPTOPH";
            this.AGGPTOPH.Size = new System.Drawing.Size(451, 14);
            this.AGGPTOPH.TabIndex = 49;
            // 
            // AGGPTHME
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTHME.Appearance = appearance21;
            this.AGGPTHME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTHME.Location = new System.Drawing.Point(490, 65);
            this.AGGPTHME.Name = "AGGPTHME";
            this.AGGPTHME.Size = new System.Drawing.Size(480, 53);
            this.AGGPTHME.TabIndex = 48;
            // 
            // ultraLabel30
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.TextHAlignAsString = "Left";
            this.ultraLabel30.Appearance = appearance22;
            this.ultraLabel30.Location = new System.Drawing.Point(392, 65);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel30.TabIndex = 46;
            this.ultraLabel30.Text = "Location of Home:";
            // 
            // ultraLabel31
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextHAlignAsString = "Right";
            this.ultraLabel31.Appearance = appearance24;
            this.ultraLabel31.Location = new System.Drawing.Point(10, 84);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel31.TabIndex = 45;
            this.ultraLabel31.Text = "Current Community:";
            // 
            // AGGPTCOM
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTCOM.Appearance = appearance25;
            this.AGGPTCOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTCOM.Location = new System.Drawing.Point(131, 84);
            this.AGGPTCOM.Name = "AGGPTCOM";
            this.AGGPTCOM.Size = new System.Drawing.Size(258, 14);
            this.AGGPTCOM.TabIndex = 47;
            // 
            // AGGPTWPH
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTWPH.Appearance = appearance26;
            this.AGGPTWPH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTWPH.Location = new System.Drawing.Point(490, 24);
            this.AGGPTWPH.Name = "AGGPTWPH";
            this.AGGPTWPH.Size = new System.Drawing.Size(150, 14);
            this.AGGPTWPH.TabIndex = 44;
            // 
            // AGGPTHPH
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTHPH.Appearance = appearance27;
            this.AGGPTHPH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTHPH.Location = new System.Drawing.Point(490, 5);
            this.AGGPTHPH.Name = "AGGPTHPH";
            this.AGGPTHPH.Size = new System.Drawing.Size(150, 14);
            this.AGGPTHPH.TabIndex = 43;
            // 
            // ultraLabel13
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.TextHAlignAsString = "Right";
            this.ultraLabel13.Appearance = appearance33;
            this.ultraLabel13.Location = new System.Drawing.Point(412, 45);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel13.TabIndex = 42;
            this.ultraLabel13.Text = "Other Phone:";
            // 
            // ultraLabel14
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextHAlignAsString = "Right";
            this.ultraLabel14.Appearance = appearance28;
            this.ultraLabel14.Location = new System.Drawing.Point(413, 24);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel14.TabIndex = 41;
            this.ultraLabel14.Text = "Work Phone:";
            // 
            // ultraLabel22
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.TextHAlignAsString = "Right";
            this.ultraLabel22.Appearance = appearance29;
            this.ultraLabel22.Location = new System.Drawing.Point(382, 5);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel22.TabIndex = 40;
            this.ultraLabel22.Text = "Residence Phone:";
            // 
            // AGGPTAD3
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTAD3.Appearance = appearance30;
            this.AGGPTAD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTAD3.Location = new System.Drawing.Point(131, 45);
            this.AGGPTAD3.Name = "AGGPTAD3";
            this.AGGPTAD3.Size = new System.Drawing.Size(278, 14);
            this.AGGPTAD3.TabIndex = 38;
            // 
            // AGGPTAD2
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTAD2.Appearance = appearance31;
            this.AGGPTAD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTAD2.Location = new System.Drawing.Point(131, 24);
            this.AGGPTAD2.Name = "AGGPTAD2";
            this.AGGPTAD2.Size = new System.Drawing.Size(286, 14);
            this.AGGPTAD2.TabIndex = 37;
            // 
            // ultraLabel5
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance32;
            this.ultraLabel5.Location = new System.Drawing.Point(10, 65);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel5.TabIndex = 36;
            this.ultraLabel5.Text = "City, State, Zip:";
            // 
            // ultraLabel4
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance34;
            this.ultraLabel4.Location = new System.Drawing.Point(10, 45);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel4.TabIndex = 35;
            this.ultraLabel4.Text = "Street Address [3]:";
            // 
            // ultraLabel3
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance35;
            this.ultraLabel3.Location = new System.Drawing.Point(10, 24);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel3.TabIndex = 34;
            this.ultraLabel3.Text = "Street Address [2]:";
            // 
            // AGGPTAD1
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTAD1.Appearance = appearance36;
            this.AGGPTAD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTAD1.Location = new System.Drawing.Point(131, 5);
            this.AGGPTAD1.Name = "AGGPTAD1";
            this.AGGPTAD1.Size = new System.Drawing.Size(244, 14);
            this.AGGPTAD1.TabIndex = 33;
            // 
            // ultraLabel1
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance37;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 5);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel1.TabIndex = 32;
            this.ultraLabel1.Text = "Street Address [1]:";
            // 
            // AGGPTCTY
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTCTY.Appearance = appearance38;
            this.AGGPTCTY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTCTY.Location = new System.Drawing.Point(131, 65);
            this.AGGPTCTY.Name = "AGGPTCTY";
            this.AGGPTCTY.Size = new System.Drawing.Size(258, 13);
            this.AGGPTCTY.TabIndex = 39;
            // 
            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance39;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(797, 2);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(110, 14);
            this.ulShortCutKey.TabIndex = 32;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + A";
            // 
            // ubtnEdit
            // 
            this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance40.BackColor = System.Drawing.Color.Transparent;
            this.ubtnEdit.Appearance = appearance40;
            this.ubtnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnEdit.Location = new System.Drawing.Point(913, -1);
            this.ubtnEdit.Name = "ubtnEdit";
            this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
            this.ubtnEdit.TabIndex = 0;
            this.ubtnEdit.Text = "Edit";
            this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);
            // 
            // DPatientDemographics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugbPatientDemo);
            this.Name = "DPatientDemographics";
            this.Size = new System.Drawing.Size(998, 143);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DPatientDemographics_Paint);
            this.Resize += new System.EventHandler(this.DPatientDemographics_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ugbPatientDemo)).EndInit();
            this.ugbPatientDemo.ResumeLayout(false);
            this.nonFlickerPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Attached in InitializeComponent but draws nothing; painting is left to the base control
        /// and its children.
        /// </summary>
        private void DPatientDemographics_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Moves this control so that its left edge sits at the group box's left edge plus the new
        /// scroll offset. For example, a group box at Left 0 and a NewValue of 40 give Left 40. Any
        /// exception is swallowed.
        /// </summary>
        private void DPatientDemographics_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // This handler is not attached in InitializeComponent, so it runs only if wired
                // elsewhere.
                this.Left = ugbPatientDemo.Left + e.NewValue;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Attached to Resize, but the body is empty, so resizing relies only on docking and
        /// anchors.
        /// </summary>
        private void DPatientDemographics_Resize(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }
    }
}
