/*
 * Shows one patient's emergency contact as read-only labels and opens a locked edit dialog to
 * change it. RefreshContactInfo sends a server command carrying the patient's DFN and keeps the
 * returned table in a private DataSet. It then copies that table's first row into labels named
 * after its columns. EditData takes a patient lock and shows a generic edit dialog built around a
 * combined emergency contact and next-of-kin layout. Afterwards it reloads this panel, the
 * next-of-kin panel, and the patient view's errors and demographics, then releases the lock. Both
 * methods read Patient and DocManager, which the constructor sets, so they must not be null when
 * either runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;



namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Each value label is named after the column it shows, and captions are separate labels, so a
    /// new field needs a matching column name in RefreshContactInfo.
    /// </summary>
    public class DPatientEmergencyContact : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds at most one table, named "Patient", which each refresh replaces; only its first
        /// row is ever read.
        /// </summary>
        DataSet m_dsPatientView = new DataSet();
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
        /// <summary>
        /// Passed to the edit dialog only when not empty, and never reset here, so one value set on
        /// this control applies to every later EditData call.
        /// </summary>
        private string m_strSetFocusOn = string.Empty;
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it and goes straight
        /// to the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        TelleRix.NonFlickerUltraGroupBox ultraGroupBox2;
        Infragistics.Win.Misc.UltraButton ubtnEdit;
        Infragistics.Win.Misc.UltraLabel ulShortCutKey;
        private TelleRix.NonFlickerPanel nonFlickerPanel1;
        private Infragistics.Win.Misc.UltraLabel AGGECWPH;
        private Infragistics.Win.Misc.UltraLabel AGGECORL;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel AGGECCTY;
        private Infragistics.Win.Misc.UltraLabel AGGECAD3;
        private Infragistics.Win.Misc.UltraLabel AGGECAD2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel AGGECREL;
        private Infragistics.Win.Misc.UltraLabel AGGECPHN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel AGGECNME;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel AGGECAD1;

        /// <summary>
        /// bInitForm is accepted but not used here; the fields stay empty until RefreshContactInfo
        /// or EditData runs.
        /// </summary>
        public DPatientEmergencyContact(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
        {
            // Double buffering with all painting done in WM_PAINT cuts flicker when the labels are
            // refreshed.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Applies the style flags set just above so they take effect before the child controls
            // are built.
            UpdateStyles();

            InitializeComponent();

            DocManager = docMgr;
            Patient = docPat;
        }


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

 
        /// <summary>
        /// Blocks on ShowDialog while holding the lock. The DFN text used as the lock key must
        /// match the text passed to unlock in the finally block.
        /// </summary>
        public void EditData()
        {

            // The lock is taken before anything else and released in the finally block only if it
            // was obtained, so a failed lock skips the dialog and never unlocks a record held by
            // someone else.
            bool bLocked = PatientRegDocumentManager.Current.AttemptPatientLock(Patient.DFN.ToString());
            try
            {
                if (bLocked == true)
                {
                    DGenEditForm DGEF = new DGenEditForm();
                    DGEF.Text = "Emergency Contact " + Patient.PatientName + " - " + Patient.HRN.ToString();
                    DGEF.GenEditControl.Patient = Patient;
                    DGEF.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    DGEF.GenEditControl.ExternalRPCText.FormType = "Emergency Contact Info";
                    DGEF.GenEditControl.ExternalRPCText.FieldDefinitionCall = "OBVIVIA GET WINDOW DEFINITION^^C";
                    // The filter pulls both the emergency contact and next-of-kin field
                    // definitions, matching the combined layout control set below.
                    DGEF.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME = 'Emergency Contact Info' or VFILE_Name = 'Next of Kin Info'";
                    // The load and save commands end with the same form name and DFN as the
                    // command in RefreshContactInfo, so the dialog edits the same record this
                    // panel displays.
                    DGEF.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "OBVIVIA BUILD WINDOW DISPLAY^Emergency Contact Info^" + Patient.DFN.ToString();
                    DGEF.GenEditControl.ExternalRPCText.SaveDataCall = "OBVIVIA UPDATE PATIENT^Emergency Contact Info^" + Patient.DFN.ToString();

                    // An empty SetFocusOn leaves the dialog's own default focus untouched.
                    if (SetFocusOn != string.Empty)
                    {
                        DGEF.GenEditControl.SetFocusOn = SetFocusOn;
                    }

                    // Combined editing for the Emergency Contact and Next of Kin.

                    DEmergencyContactNextOfKinEdit DENOK = new DEmergencyContactNextOfKinEdit(Patient);
                    DENOK.Patient = Patient;
                    DENOK.DocManager = DocManager;
                    // The layout control and every command string are set before InitializeForm
                    // and ShowDialog, so the dialog starts with its whole configuration in place.
                    DGEF.GenEditControl.LayoutControl = DENOK;

                    DGEF.GenEditControl.InitializeForm();
                    // Every refresh below runs whatever the dialog result is, so a cancelled edit
                    // still reloads the panels.
                    DialogResult dr = DGEF.ShowDialog();
                    RefreshContactInfo();

                    // This assumes a patient view is open for this DFN; the next-of-kin lookup,
                    // errors and demographics are all reached through it.
                    DPatientViewControl DPVC = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
                    DNextOfKin DNK;
                    // The combined dialog can change next of kin as well, so that panel is
                    // reloaded too; it is skipped when the patient view has no such child control.
                    DNK = (DNextOfKin)DPVC.getChildControl(1, "NextOfKin", "DNextOfKin");
                    if (DNK != null) { DNK.RefreshData(); }
                    DPVC.RefreshErrors();
                    DPVC.RefreshDemographics();
                }
            }
            finally
            {
                if( bLocked == true ) PatientRegDocumentManager.Current.AttemptPatientUnLock(Patient.DFN.ToString());
            }
        }

        /// <summary>
        /// Reloads the emergency contact fields from the server and shows any failure in a message
        /// box instead of passing it to the caller; the wait cursor is always restored.
        /// </summary>
        public void RefreshContactInfo()
        {
            // The cursor is set before the try block so the finally block can restore it even when
            // the fetch throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string strDFN = Convert.ToString(Patient.DFN);
                string strCmd = "OBVIVIA BUILD WINDOW DISPLAY^Emergency Contact Info^" + strDFN;
                // The second argument names the returned table. The IndexOf, Remove and indexer
                // lookups below all find it by that same name "Patient".
                DataTable dtTemp = DocManager.RPMSDataTable(strCmd, "Patient");
                // Any earlier "Patient" table is removed first because a DataSet cannot hold two
                // tables of that name, and Add would throw on the second call.
                if (m_dsPatientView.Tables.IndexOf("Patient") != -1)
                {
                    m_dsPatientView.Tables.Remove("Patient");
                }
                m_dsPatientView.Tables.Add(dtTemp);
                // With no row returned, every field is blanked so values from an earlier patient
                // or load are not left showing.
                if (m_dsPatientView.Tables["Patient"].Rows.Count > 0)
                {
                    // Only the first row is shown; any further rows the server returns are
                    // ignored.
                    DataRow dr = m_dsPatientView.Tables["Patient"].Rows[0];
                    AGGECNME.Text = iCareUtilities.RowToValStr(dr, "AGGECNME");
                    AGGECPHN.Text = iCareUtilities.RowToValStr(dr, "AGGECPHN");
                    string strREL = iCareUtilities.RowToValStr(dr, "AGGECREL");
                    // The label is cleared first so an empty relationship shows blank rather than
                    // the previous patient's value.
                    AGGECREL.Text = "";
                    if (!string.IsNullOrEmpty(strREL))
                    {
                        // The relationship value is split on the ASCII file separator (char 28)
                        // and the second piece is shown, so a non-empty value without that
                        // separator throws here and the catch below reports it.
                        string[] pieces = strREL.Split(new char[] { (char)28 });
                        AGGECREL.Text = pieces[1];
                    }
                    AGGECAD1.Text = iCareUtilities.RowToValStr(dr, "AGGECAD1");
                    AGGECAD2.Text = iCareUtilities.RowToValStr(dr, "AGGECAD2");
                    AGGECAD3.Text = iCareUtilities.RowToValStr(dr, "AGGECAD3");
                    // AGGECCTY is reused as the display label for the combined city, state and zip
                    // line.
                    string strCSZ = iCareUtilities.RowToValStr(dr, "AGGECCTY");
                    string strSTE = iCareUtilities.RowToValStr(dr, "AGGECSTE");
                    if (!string.IsNullOrEmpty(strSTE))
                    {
                        // The state arrives in the same separator form as the relationship; only
                        // its second piece is appended, and a blank piece adds nothing.
                        string[] pieces = strSTE.Split(new char[] { (char)28 });
                        strSTE = pieces[1];
                        if (!string.IsNullOrEmpty(strSTE))
                        {
                            // Parts are joined with ", " only when something is already present,
                            // so no leading comma appears. Example: city "Gallup", state "NM", zip
                            // "87301" give "Gallup, NM, 87301"; city empty and zip "87301" give
                            // "87301".
                            if ( !string.IsNullOrEmpty(strCSZ)) 
                            {
                                strCSZ = strCSZ + ", " + strSTE;
                            }
                            else
                            {
                                strCSZ += strSTE;
                            }
                        }
                    }
                    // The zip is appended after city and state using the same joining rule as the
                    // state above.
                    string strZIP = iCareUtilities.RowToValStr(dr, "AGGECZIP");
                    if (!string.IsNullOrEmpty(strZIP))
                    {
                        if (!string.IsNullOrEmpty(strCSZ))
                        {
                            strCSZ = strCSZ + ", " + strZIP;
                        }
                        else
                        {
                            strCSZ += strZIP;
                        }
                    }
                    // The combined line goes into the auto-sizing label, so its width follows the
                    // text instead of being cut at a fixed size.
                    AGGECCTY.Text = strCSZ;


                    // Other relation and work phone are copied as returned, with no splitting.
                    AGGECORL.Text = iCareUtilities.RowToValStr(dr, "AGGECORL");
                    AGGECWPH.Text = iCareUtilities.RowToValStr(dr, "AGGECWPH");
                    
                }
                else
                {
                    // AGGECCTY is blanked here too, so its auto-size shrinks to fit no text.
                    AGGECNME.Text = "";
                    AGGECPHN.Text = "";
                    AGGECREL.Text = "";
                    AGGECAD1.Text = "";
                    AGGECAD2.Text = "";
                    AGGECAD3.Text = "";
                    AGGECCTY.Text = "";
                    AGGECORL.Text = "";
                    AGGECWPH.Text = "";
                }
            }
            catch (Exception e)
            {
                // The error is shown and swallowed, so a caller such as EditData carries on to its
                // own refreshes and unlock after a failed load.
                MessageBox.Show("Emergency Contact: " + e.Message, "ERROR");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        #region Events
        /// <summary>
        /// Wired to the Edit button in InitializeComponent; it runs the same lock, edit and refresh
        /// path as any other call to EditData.
        /// </summary>
        private void ubtnEdit_Click(object sender, EventArgs e)
        {
            EditData();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-owned components are released here; the DataSet and the manager and
            // patient references are not disposed by this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a group box that fills the control. Anchored top-right on it are the Edit button
        /// and the shortcut caption. A docked, scrolling panel holds right-aligned regular captions
        /// paired with bold value labels in two columns, at x 144 and x 502.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            this.ultraGroupBox2 = new TelleRix.NonFlickerUltraGroupBox();
            this.nonFlickerPanel1 = new TelleRix.NonFlickerPanel();
            this.AGGECWPH = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECORL = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECCTY = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECAD3 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECAD2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECREL = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECPHN = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECNME = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECAD1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnEdit = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.nonFlickerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance9.FontData.BoldAsString = "True";
            this.ultraGroupBox2.Appearance = appearance9;
            this.ultraGroupBox2.Controls.Add(this.nonFlickerPanel1);
            this.ultraGroupBox2.Controls.Add(this.ulShortCutKey);
            this.ultraGroupBox2.Controls.Add(this.ubtnEdit);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance11.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance11.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGroupBox2.HeaderAppearance = appearance11;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(860, 121);
            this.ultraGroupBox2.TabIndex = 3;
            this.ultraGroupBox2.Text = "Emergency Contact";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // nonFlickerPanel1
            // 
            this.nonFlickerPanel1.AutoScroll = true;
            this.nonFlickerPanel1.Controls.Add(this.AGGECWPH);
            this.nonFlickerPanel1.Controls.Add(this.AGGECORL);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel2);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel1);
            this.nonFlickerPanel1.Controls.Add(this.AGGECCTY);
            this.nonFlickerPanel1.Controls.Add(this.AGGECAD3);
            this.nonFlickerPanel1.Controls.Add(this.AGGECAD2);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel21);
            this.nonFlickerPanel1.Controls.Add(this.AGGECREL);
            this.nonFlickerPanel1.Controls.Add(this.AGGECPHN);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel15);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel16);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel17);
            this.nonFlickerPanel1.Controls.Add(this.AGGECNME);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel19);
            this.nonFlickerPanel1.Controls.Add(this.AGGECAD1);
            this.nonFlickerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel1.Location = new System.Drawing.Point(2, 18);
            this.nonFlickerPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel1.Name = "nonFlickerPanel1";
            this.nonFlickerPanel1.Size = new System.Drawing.Size(856, 101);
            this.nonFlickerPanel1.TabIndex = 44;
            // 
            // AGGECWPH
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            this.AGGECWPH.Appearance = appearance41;
            this.AGGECWPH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECWPH.Location = new System.Drawing.Point(144, 45);
            this.AGGECWPH.Name = "AGGECWPH";
            this.AGGECWPH.Size = new System.Drawing.Size(187, 14);
            this.AGGECWPH.TabIndex = 44;
            // 
            // AGGECORL
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            this.AGGECORL.Appearance = appearance40;
            this.AGGECORL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECORL.Location = new System.Drawing.Point(144, 80);
            this.AGGECORL.Name = "AGGECORL";
            this.AGGECORL.Size = new System.Drawing.Size(270, 14);
            this.AGGECORL.TabIndex = 43;
            // 
            // ultraLabel2
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance39;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel2.Location = new System.Drawing.Point(16, 80);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(122, 13);
            this.ultraLabel2.TabIndex = 42;
            this.ultraLabel2.Text = "Other Relation:";
            // 
            // ultraLabel1
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance38;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel1.Location = new System.Drawing.Point(23, 45);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(115, 11);
            this.ultraLabel1.TabIndex = 41;
            this.ultraLabel1.Text = "Work Phone:";
            // 
            // AGGECCTY
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            this.AGGECCTY.Appearance = appearance37;
            this.AGGECCTY.AutoSize = true;
            this.AGGECCTY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECCTY.Location = new System.Drawing.Point(502, 68);
            this.AGGECCTY.Name = "AGGECCTY";
            this.AGGECCTY.Size = new System.Drawing.Size(0, 0);
            this.AGGECCTY.TabIndex = 40;
            // 
            // AGGECAD3
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.AGGECAD3.Appearance = appearance36;
            this.AGGECAD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECAD3.Location = new System.Drawing.Point(502, 50);
            this.AGGECAD3.Name = "AGGECAD3";
            this.AGGECAD3.Size = new System.Drawing.Size(267, 14);
            this.AGGECAD3.TabIndex = 39;
            // 
            // AGGECAD2
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            this.AGGECAD2.Appearance = appearance35;
            this.AGGECAD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECAD2.Location = new System.Drawing.Point(502, 29);
            this.AGGECAD2.Name = "AGGECAD2";
            this.AGGECAD2.Size = new System.Drawing.Size(267, 14);
            this.AGGECAD2.TabIndex = 38;
            // 
            // ultraLabel21
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.TextHAlignAsString = "Right";
            this.ultraLabel21.Appearance = appearance34;
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel21.Location = new System.Drawing.Point(413, 68);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel21.TabIndex = 37;
            this.ultraLabel21.Text = "City, State, Zip:";
            // 
            // AGGECREL
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.AGGECREL.Appearance = appearance33;
            this.AGGECREL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECREL.Location = new System.Drawing.Point(144, 62);
            this.AGGECREL.Name = "AGGECREL";
            this.AGGECREL.Size = new System.Drawing.Size(270, 14);
            this.AGGECREL.TabIndex = 35;
            // 
            // AGGECPHN
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            this.AGGECPHN.Appearance = appearance32;
            this.AGGECPHN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECPHN.Location = new System.Drawing.Point(144, 28);
            this.AGGECPHN.Name = "AGGECPHN";
            this.AGGECPHN.Size = new System.Drawing.Size(187, 14);
            this.AGGECPHN.TabIndex = 34;
            // 
            // ultraLabel15
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.TextHAlignAsString = "Right";
            this.ultraLabel15.Appearance = appearance31;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel15.Location = new System.Drawing.Point(404, 11);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(93, 11);
            this.ultraLabel15.TabIndex = 33;
            this.ultraLabel15.Text = "Street Address:";
            // 
            // ultraLabel16
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance = appearance30;
            this.ultraLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel16.Location = new System.Drawing.Point(16, 62);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(122, 13);
            this.ultraLabel16.TabIndex = 32;
            this.ultraLabel16.Text = "Relationship:";
            // 
            // ultraLabel17
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.TextHAlignAsString = "Right";
            this.ultraLabel17.Appearance = appearance29;
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel17.Location = new System.Drawing.Point(23, 28);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(115, 11);
            this.ultraLabel17.TabIndex = 31;
            this.ultraLabel17.Text = "Phone:";
            // 
            // AGGECNME
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            this.AGGECNME.Appearance = appearance28;
            this.AGGECNME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECNME.Location = new System.Drawing.Point(144, 11);
            this.AGGECNME.Name = "AGGECNME";
            this.AGGECNME.Size = new System.Drawing.Size(187, 14);
            this.AGGECNME.TabIndex = 30;
            // 
            // ultraLabel19
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.TextHAlignAsString = "Right";
            this.ultraLabel19.Appearance = appearance27;
            this.ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel19.Location = new System.Drawing.Point(23, 11);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(115, 11);
            this.ultraLabel19.TabIndex = 29;
            this.ultraLabel19.Text = "Name:";
            // 
            // AGGECAD1
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.AGGECAD1.Appearance = appearance26;
            this.AGGECAD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGECAD1.Location = new System.Drawing.Point(502, 10);
            this.AGGECAD1.Name = "AGGECAD1";
            this.AGGECAD1.Size = new System.Drawing.Size(267, 14);
            this.AGGECAD1.TabIndex = 36;
            // 
            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance44;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(656, 2);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(113, 14);
            this.ulShortCutKey.TabIndex = 43;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + C";
            // 
            // ubtnEdit
            // 
            this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance45.BackColor = System.Drawing.Color.Transparent;
            this.ubtnEdit.Appearance = appearance45;
            this.ubtnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnEdit.Location = new System.Drawing.Point(775, -1);
            this.ubtnEdit.Name = "ubtnEdit";
            this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
            this.ubtnEdit.TabIndex = 1;
            this.ubtnEdit.Text = "Edit";
            this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);
            // 
            // DPatientEmergencyContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox2);
            this.Name = "DPatientEmergencyContact";
            this.Size = new System.Drawing.Size(860, 121);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.nonFlickerPanel1.ResumeLayout(false);
            this.nonFlickerPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
