/*
 * Hosts one patient-registration section inside a panel, with the section picked by the display
 * type given to the constructor. LoadData stores the document manager and patient, then builds the
 * section control that matches DisplayType, passing it the manager, the patient and true. It docks
 * that control to fill, adds it to the panel, and hands it to RefreshData. RefreshData resizes
 * this host to the section's size and then asks the section to reload. RefreshSectionData
 * refreshes a given section by matching its Name instead of DisplayType, and shows any exception's
 * message in a message box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace GalvoZa.PatientReg
{
    public class ObviviaWindowDisplay : UserControl
    {
        /// <summary>
        /// Selects the section control; both the LoadData and RefreshData switches read it, so the
        /// control passed to RefreshData must be of the type this value maps to, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private ObviviaWindowDisplayTypes.DisplayTypes mDisplayType;
        /// <summary>
        /// The hosted section, set by LoadData; it stays null when DisplayType matches none of the
        /// LoadData cases.
        /// </summary>
        private UserControl mUserControl;
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
        /// <summary>
        /// Docked to fill this control; section controls go into its ClientArea, so they size with
        /// the host.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel pnlControlContainer;
        /// <summary>
        /// String form of Patient.DFN, filled by LoadData; it is empty until then.
        /// </summary>
        private string mDFN = "";
        private IContainer components = null;

        public ObviviaWindowDisplay(ObviviaWindowDisplayTypes.DisplayTypes type)
        {
            // Double buffering with all painting in WM_PAINT cuts flicker when the hosted section
            // redraws; UpdateStyles applies the new styles at once.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
            InitializeComponent();
            // Set after InitializeComponent and before any LoadData call, because LoadData's
            // switch depends on it.
            DisplayType = type;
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

        public ObviviaWindowDisplayTypes.DisplayTypes DisplayType
        {
            get { return mDisplayType; }
            set { mDisplayType = value; }
        }

        public UserControl ObviviaUserControl
        {
            get { return mUserControl; }
            set { mUserControl = value; }
        }

        public string DFN
        {
            get { return mDFN; }
            set { mDFN = value; }
        }

        /// <summary>
        /// Requires docPat to be non-null, since Patient.DFN is read before any section is built.
        /// Calling it again adds another section to the panel without removing the previous one.
        /// </summary>
        public void LoadData(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
        {
            DocManager = docMgr;
            Patient = docPat;
            DFN = Patient.DFN.ToString();
            // Every case builds its control with the same three arguments (manager, patient, true)
            // and Dock Fill. Only the control type differs between cases.
            switch (DisplayType)
            {
                case ObviviaWindowDisplayTypes.DisplayTypes.Address:
                    // The demographics control is the one used for the Address display type.
                    // RefreshData casts it back to this same type.
                    DPatientDemographics c = new DPatientDemographics(DocManager,Patient,true);
                    c.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c;                    
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.DeathInformation:
                    DDeathInformation c1 = new DDeathInformation(DocManager, Patient, true);
                    c1.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c1;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.Documents:
                    DPatientRegDocuments c2 = new DPatientRegDocuments(DocManager, Patient, true);
                    c2.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c2;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.EmergencyContact:
                    DPatientEmergencyContact c3 = new DPatientEmergencyContact(DocManager, Patient, true);
                    c3.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c3;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.FamilyDetails:
                    DFamilyDetail c4 = new DFamilyDetail(DocManager, Patient, true);
                    c4.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c4;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.LegalNames:
                    DLegalNames c5 = new DLegalNames(DocManager, Patient, true);
                    c5.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c5;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.NextOfKin:
                    DNextOfKin c6 = new DNextOfKin(DocManager, Patient, true);
                    c6.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c6;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.OtherPatientData:
                    DOtherPatientData c7 = new DOtherPatientData(DocManager, Patient, true);
                    c7.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c7;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.PersonalDetails:
                    DPersonalDetails c8 = new DPersonalDetails(DocManager, Patient, true);
                    c8.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c8;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.RegistrationNotes:
                    DRegNotes c9 = new DRegNotes(DocManager, Patient, true);
                    c9.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c9;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.TribalMembership:
                    DTribalMembership c10 = new DTribalMembership(DocManager, Patient, true);
                    c10.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c10;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.Veteran:
                    DVeteranInformation c11 = new DVeteranInformation(DocManager, Patient, true);
                    c11.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c11;
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.AltResources:
                    // AltResources is the only type built here and refreshed by RefreshData that
                    // RefreshSectionData has no case for.
                    DAltResourcesDetail c15 = new DAltResourcesDetail(DocManager, Patient, true);
                    c15.Dock = DockStyle.Fill;
                    mUserControl = new UserControl();
                    mUserControl = c15;
                    break;
            }
            // Makes room for the section plus 25 pixels; for example, a section 300 pixels tall
            // gives a host 325 pixels tall.
            if (mUserControl != null)
            {
                this.Height = mUserControl.Height + 25;
                this.Refresh();
            }
            // The panel fills the host, so the section, docked Fill, takes the panel's client
            // area.
            pnlControlContainer.ClientArea.Controls.Add(mUserControl);
            // RefreshData then sets this host's Size to the section's own Size, replacing the
            // height set just above.
            RefreshData(mUserControl);
        }

        /// <summary>
        /// Picks the refresh call by the control's Name string, not by its type or DisplayType. A
        /// Name with no case does nothing. Every failure is caught and its message shown, so
        /// callers never see an exception. This includes a null control (NullReferenceException on
        /// Name) and a Name that matches a case while the control has another type
        /// (InvalidCastException).
        /// </summary>
        public void RefreshSectionData(UserControl cntrl)
        {
            try
            {
                // Matching is exact and case-sensitive, so renaming a section control stops it
                // from being refreshed here.
                switch (cntrl.Name)
                {
                    case "DPersonalDetails":
                        DPersonalDetails c8 = (DPersonalDetails)cntrl;
                        // Personal details reload through RefreshPatientDetails, while most other
                        // sections use RefreshData.
                        c8.RefreshPatientDetails();
                        break;

                    case "DFamilyDetail":
                        DFamilyDetail codeType4 = (DFamilyDetail)cntrl;
                        codeType4.RefreshData();
                        break;

                    case "DPatientDemographics":
                        DPatientDemographics c = (DPatientDemographics)cntrl;
                        // The demographics section reloads through RefreshAddressData.
                        c.RefreshAddressData();
                        break;

                    case "DPatientEmergencyContact":
                        DPatientEmergencyContact c3 = (DPatientEmergencyContact)cntrl;
                        // The emergency contact section reloads through RefreshContactInfo.
                        c3.RefreshContactInfo();
                        break;

                    case "TribalMembership":
                        DTribalMembership c10 = (DTribalMembership)cntrl;
                        c10.RefreshData();
                        break;

                    case "DNextOfKin":
                        DNextOfKin c6 = (DNextOfKin)cntrl;
                        c6.RefreshData();
                        break;

                    case "DVeteranInformation":
                        DVeteranInformation c11 = (DVeteranInformation)cntrl;
                        c11.RefreshData();
                        break;

                    case "DPatientRegDocuments":
                        DPatientRegDocuments c2 = (DPatientRegDocuments)cntrl;
                        c2.RefreshData();
                        break;

                    case "DLegalNames":
                        DLegalNames c5 = (DLegalNames)cntrl;
                        c5.RefreshData();
                        break;

                    case "DDeathInformation":
                        DDeathInformation c1 = (DDeathInformation)cntrl;
                        c1.RefreshData();
                        break;

                    case "DOtherPatientData":
                        DOtherPatientData c7 = (DOtherPatientData)cntrl;
                        c7.RefreshData();
                        break;

                    case "DRegNotes":
                        DRegNotes c9 = (DRegNotes)cntrl;
                        c9.RefreshData();
                        break;
                }
            }
            catch (Exception exception)
            {
                // Only the message is shown; the exception's type and stack trace are dropped.
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Has no exception handling, unlike RefreshSectionData. A ctrl of the wrong type throws
        /// InvalidCastException to the caller. A null ctrl casts without error but then throws
        /// NullReferenceException when its Size is read. A DisplayType with no case leaves both
        /// size and data unchanged.
        /// </summary>
        public void RefreshData(UserControl ctrl)
        {
            switch (DisplayType)
            {
                case ObviviaWindowDisplayTypes.DisplayTypes.Address:
                    DPatientDemographics c = (DPatientDemographics)ctrl;
                    // The host takes the section's size as it is before the refresh call, so a
                    // size change made during the refresh is not copied.
                    this.Size = c.Size;
                    c.RefreshAddressData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.DeathInformation:
                    DDeathInformation c1 = (DDeathInformation)ctrl;
                    this.Size = c1.Size;
                    c1.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.Documents:
                    DPatientRegDocuments c2 = (DPatientRegDocuments)ctrl;
                    this.Size = c2.Size;
                    c2.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.EmergencyContact:
                    DPatientEmergencyContact c3 = (DPatientEmergencyContact)ctrl;
                    // ctrl and c3 are the same object, so reading Size from either gives the same
                    // result.
                    this.Size = ctrl.Size;
                    c3.RefreshContactInfo();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.FamilyDetails:
                    DFamilyDetail codeType4 = (DFamilyDetail)ctrl;
                    this.Size = codeType4.Size;
                    codeType4.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.LegalNames:
                    DLegalNames c5 = (DLegalNames)ctrl;
                    this.Size = ctrl.Size;
                    c5.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.NextOfKin:
                    DNextOfKin c6 = (DNextOfKin)ctrl;
                    this.Size = ctrl.Size;
                    c6.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.OtherPatientData:
                    DOtherPatientData c7 = (DOtherPatientData)ctrl;
                    this.Size = ctrl.Size;
                    c7.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.RegistrationNotes:
                    DRegNotes c9 = (DRegNotes)ctrl;
                    this.Size = c9.Size;
                    c9.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.TribalMembership:
                    DTribalMembership c10 = (DTribalMembership)ctrl;
                    this.Size = ctrl.Size;
                    c10.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.Veteran:
                    DVeteranInformation c11 = (DVeteranInformation)ctrl;
                    this.Size = ctrl.Size;
                    c11.RefreshData();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.PersonalDetails:
                    DPersonalDetails c8 = (DPersonalDetails)ctrl;
                    this.Size = ctrl.Size;
                    // The section-specific reload names match those in RefreshSectionData:
                    // personal details, address and emergency contact each use their own method,
                    // and the other sections use RefreshData.
                    c8.RefreshPatientDetails();
                    break;

                case ObviviaWindowDisplayTypes.DisplayTypes.AltResources:
                    DAltResourcesDetail c15 = (DAltResourcesDetail)ctrl;
                    this.Size = ctrl.Size;
                    c15.RefreshData();
                    break;
            }
        }

        /// <summary>
        /// Wired to Resize in InitializeComponent, so every size change, including those made by
        /// LoadData and RefreshData, raises this host to the top of its parent's z-order.
        /// </summary>
        public void ObviviaWindowDisplay_Resize(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs; the base Control.Dispose also disposes child controls such as the panel
            // and the section inside it.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControlContainer = new Infragistics.Win.Misc.UltraPanel();
            this.pnlControlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControlContainer
            // 
            this.pnlControlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlControlContainer.Margin = new System.Windows.Forms.Padding(4);
            this.pnlControlContainer.Name = "pnlControlContainer";
            this.pnlControlContainer.Size = new System.Drawing.Size(1023, 114);
            this.pnlControlContainer.TabIndex = 0;

            // 
            // ObviviaWindowDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlControlContainer);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ObviviaWindowDisplay";
            this.Size = new System.Drawing.Size(1023, 114);
            this.Resize += new System.EventHandler(this.ObviviaWindowDisplay_Resize);
            this.pnlControlContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
