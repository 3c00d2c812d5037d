/*
 * Shows and saves a user's application preferences in a tabbed Windows Forms dialog: which
 * providers define My Patients, which view opens at startup, and which patient tab opens and at
 * what size. InitializeForm reads each setting from the server with caret-delimited BQI query
 * strings, copies every returned table into one DataSet that also caches lookup lists, and replays
 * the stored values into the controls, whose change handlers cascade enablement and set per-page
 * dirty flags. OK validates the visible page, sends only the edited pages back, and leaves the
 * Closing handler to re-validate and prompt about unsaved edits. In wizard mode the same pages are
 * walked in order with Next and Back, tab headers are refused, and Next on Startup View finishes
 * through the OK path. WizardMode has to be set before InitializeForm runs, and the predefinition
 * list has to be loaded before the stored definition is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;


namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Every table the form fetches lives in m_dsUserPrefs, and the controls hold most of the
    /// remaining state: combo Tags carry ParamSettings, and selections are read back from the
    /// controls at save time rather than copied into fields.
    /// </summary>
    public class DUserAppPrefs : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lower bound, upper bound and default of one server parameter, stored as strings in a
        /// combo's Tag.
        /// </summary>
        private struct ParamSettings
        {
            /// <summary>
            /// lower and upper are the inclusive bounds for a visit-count list and are turned into
            /// integers with Convert.ToInt32 when that list is first built; a timeframe tag's
            /// bounds are stored, but its list comes from the global timeframe table instead.
            /// </summary>
            public string lower;
            public string upper;
            /// <summary>
            /// dflt is used only when nothing is selected or the saved piece is empty; for a PROV
            /// tag it is the only field filled, so that tag's bounds stay empty.
            /// </summary>
            public string dflt;
        }

        /// <summary>
        /// Single cache for all server tables, looked up by name. A DataSet rejects two tables with
        /// the same name, which is why the code removes a tmp_ table before adding its next copy
        /// and tests IndexOf before adding a lookup table.
        /// </summary>
        private System.Data.DataSet m_dsUserPrefs = new DataSet();

        /// <summary>
        /// These six fields keep the startup and patient-view values as loaded, after the
        /// empty-value fallbacks; SaveStartupView compares the current choices with them before it
        /// calls the server.
        /// </summary>
        private string m_strOrigDefView;
        /// <summary>
        /// Holds the stored OWNER value, which SaveStartupView compares with the owner it sends in
        /// the panel-id slot.
        /// </summary>
        private string m_strOrigOwner;
        private string m_strOrigPanelIEN;
        /// <summary>
        /// Used only at load time, to find the stored panel in cboPanelList by PANEL_ID.
        /// </summary>
        private string m_strOrigPanelID;
        private string m_strOrigPatView;
        /// <summary>
        /// Size code of the patient view: "X" is shown as Maximized, and anything else as Normal.
        /// </summary>
        private string m_strOrigPatViewSize;

        /// <summary>
        /// Container for the components that take it in their constructor, the tooltip, image list
        /// and error provider; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcStartupView;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utbcUserPrefs;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcDefMyPats;
        private System.Windows.Forms.Label lblPanelName;
        /// <summary>
        /// The type checkboxes start disabled, and only the provider combo's handlers enable them,
        /// so a type is saved with parameters only while a provider is chosen.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDPCP;
        private System.Windows.Forms.CheckBox chkPrimary;
        private System.Windows.Forms.CheckBox chkBoth;
        /// <summary>
        /// Shown as Specialty Provider; while checked it enables the specialty list and its Edit
        /// button.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCaseManager;
        private System.Windows.Forms.Label lblNumOfVisits;
        private System.Windows.Forms.ComboBox cboPrimNumOfVisits;
        private System.Windows.Forms.ComboBox cboPrimTimeframe;
        private System.Windows.Forms.ComboBox cboBothNumOfVisits;
        private System.Windows.Forms.ComboBox cboBothTimeframe;
        private System.Windows.Forms.RadioButton radSplitView;
        private System.Windows.Forms.Label lblProvider;
        private System.Windows.Forms.RadioButton radFlagView;
        private System.Windows.Forms.RadioButton radPanelList;
        private System.Windows.Forms.RadioButton radPanelView;
        private System.Windows.Forms.ToolTip ttpFlagTimeframe;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcIntro;
        private Infragistics.Win.Misc.UltraButton ubtnNext;
        private Infragistics.Win.Misc.UltraButton ubtnBack;
        private Infragistics.Win.Misc.UltraLabel ulblWelcome4;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox upicLogo;
        private Infragistics.Win.Misc.UltraLabel ulblWelcome;
        /// <summary>
        /// When checked, the provider combo is disabled, which in turn disables every type
        /// checkbox, and validation asks for nothing else on this page.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNoPatients;
        private Infragistics.Win.Misc.UltraLabel ulblWelcome3;
        private Infragistics.Win.Misc.UltraLabel ulblWelcome2;
        private Infragistics.Win.Misc.UltraLabel ulblWelcome1;
        private Infragistics.Win.Misc.UltraLabel ulblWelcome5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcPatientViewDefaultTab;
        private System.Windows.Forms.RadioButton radMaximized;
        private System.Windows.Forms.RadioButton radMinimized;
        /// <summary>
        /// One provider serves every type: the IEN of its selected row is written as the PROV piece
        /// of the DPCP, Primary, Primary/Secondary and Specialty Provider definitions.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDPCPProv;
        private System.Windows.Forms.ImageList imgDUserAppPrefs;
        private System.Windows.Forms.Label lblPatientView;
        private System.Windows.Forms.ComboBox cboPatientView;
        private System.Windows.Forms.Label lblPatViewSize;
        /// <summary>
        /// The validation methods set and clear its icons; an empty message removes the icon from a
        /// control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errDUserAppPrefs;
        /// <summary>
        /// Only its HelpNamespace is used, as the help file name that both help handlers pass to
        /// Help.ShowHelp.
        /// </summary>
        private System.Windows.Forms.HelpProvider help1;
        private Infragistics.Win.Misc.UltraButton ubtnEditSpecProv;
        /// <summary>
        /// Bound either to SpecProvParams, filled from the saved definition, or to
        /// SelectedSpecProvTypes, filled from the Edit dialog; SaveDefMyPats reads the IEN of every
        /// listed row, not only highlighted ones.
        /// </summary>
        private System.Windows.Forms.ListBox lstSpecProvTypes;
        private System.Windows.Forms.Label lblSpecProvType;
        private System.Windows.Forms.Label lblProviderType;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Bound to the sorted view of tmp_PanelList and shown only while Panel View is checked.
        /// </summary>
        private System.Windows.Forms.ComboBox cboPanelList;

        /// <summary>
        /// One dirty flag per page decides what ubtnOK_Click sends to the server and whether
        /// closing prompts to save.
        /// </summary>
        private bool m_bIsDefDirty = false;
        /// <summary>
        /// Set by the startup radio buttons and the panel combo through StartupIsDirty, and by
        /// radPanelView_CheckedChanged.
        /// </summary>
        private bool m_bIsStartupDirty = false;
        /// <summary>
        /// Set by the Patient View tab combo and both size radio buttons; either this flag or the
        /// startup flag makes OK call SaveStartupView.
        /// </summary>
        private bool m_bIsPatientViewDirty = false;
        /// <summary>
        /// Set to true by SaveDefMyPats after its four server calls and reset by InitializeForm.
        /// </summary>
        private bool m_bWasDefSaved = false;
        private bool m_bWizardMode = false;
        /// <summary>
        /// True only inside the Next and Back click handlers, while they select a tab in code.
        /// </summary>
        private bool m_bButtonClicked = false;
        /// <summary>
        /// Receives the value of IsDefDirty at the start of each tab-change attempt.
        /// </summary>
        private bool m_bIsDefDirtyTabChange = false;

        /// <summary>
        /// Public so a caller can read or reset the flag; while true, the next OK sends the whole
        /// My Patients definition.
        /// </summary>
        public bool IsDefDirty
        {
            get { return m_bIsDefDirty; }
            set { m_bIsDefDirty = value; } 
        }
        /// <summary>
        /// Lets the caller find out, after the dialog has closed, whether SaveDefMyPats ran during
        /// this session.
        /// </summary>
        public bool WasDefSaved
        {
            get { return m_bWasDefSaved; }
            set { m_bWasDefSaved = value; }
        }
        /// <summary>
        /// Public view of the startup flag; OK clears it after SaveStartupView.
        /// </summary>
        public bool IsStartupDirty
        {
            get { return m_bIsStartupDirty; }
            set { m_bIsStartupDirty = value; }
        }
        /// <summary>
        /// Public view of the patient-view flag; it is cleared together with the startup flag,
        /// since both pages save in one call.
        /// </summary>
        public bool IsPatientViewDirty
        {
            get { return m_bIsPatientViewDirty; }
            set { m_bIsPatientViewDirty = value; }
        }

        /// <summary>
        /// Tab and button visibility follow this value only when InitializeForm runs;
        /// InitDefMyPats, the tab-change guard and the Next handler read it each time they run.
        /// </summary>
        public bool WizardMode
        {
            get { return m_bWizardMode; }
            set { m_bWizardMode = value; }
        }

        /// <summary>
        /// Leaves WizardMode false, so the form opens as the plain preferences dialog with OK and
        /// Cancel and no Introduction tab.
        /// </summary>
        public DUserAppPrefs()
        {
            InitializeComponent();
            InitializeForm();
        }

        public DUserAppPrefs(bool bWizardMode)
        {
            InitializeComponent();
            // WizardMode must be set before InitializeForm, because that method reads it to choose
            // tabs and buttons.
            WizardMode = bWizardMode;
            InitializeForm();
        }

        /// <summary>
        /// Builds the controls and wires their events. The four tabs are keyed "Introduction",
        /// "Define My Patients", "Startup View" and "Patient View", and the handlers look these
        /// keys up by string, so a renamed key no longer matches. The type checkboxes and the visit
        /// and timeframe combos start disabled, Split View and Normal start checked, and Cancel has
        /// CausesValidation off, so clicking it raises no Validating event on the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DUserAppPrefs));
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.utpcIntro = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ulblWelcome5 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblWelcome3 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblWelcome2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblWelcome1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblWelcome4 = new Infragistics.Win.Misc.UltraLabel();
            this.upicLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ulblWelcome = new Infragistics.Win.Misc.UltraLabel();
            this.utpcDefMyPats = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblProviderType = new System.Windows.Forms.Label();
            this.lblSpecProvType = new System.Windows.Forms.Label();
            this.ubtnEditSpecProv = new Infragistics.Win.Misc.UltraButton();
            this.lstSpecProvTypes = new System.Windows.Forms.ListBox();
            this.chkNoPatients = new System.Windows.Forms.CheckBox();
            this.cboPrimTimeframe = new System.Windows.Forms.ComboBox();
            this.cboBothNumOfVisits = new System.Windows.Forms.ComboBox();
            this.cboBothTimeframe = new System.Windows.Forms.ComboBox();
            this.cboPrimNumOfVisits = new System.Windows.Forms.ComboBox();
            this.lblNumOfVisits = new System.Windows.Forms.Label();
            this.chkCaseManager = new System.Windows.Forms.CheckBox();
            this.lblProvider = new System.Windows.Forms.Label();
            this.chkBoth = new System.Windows.Forms.CheckBox();
            this.chkDPCP = new System.Windows.Forms.CheckBox();
            this.chkPrimary = new System.Windows.Forms.CheckBox();
            this.cboDPCPProv = new System.Windows.Forms.ComboBox();
            this.utpcStartupView = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.radSplitView = new System.Windows.Forms.RadioButton();
            this.radPanelList = new System.Windows.Forms.RadioButton();
            this.cboPanelList = new System.Windows.Forms.ComboBox();
            this.radFlagView = new System.Windows.Forms.RadioButton();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.radPanelView = new System.Windows.Forms.RadioButton();
            this.utpcPatientViewDefaultTab = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblPatViewSize = new System.Windows.Forms.Label();
            this.lblPatientView = new System.Windows.Forms.Label();
            this.cboPatientView = new System.Windows.Forms.ComboBox();
            this.radMaximized = new System.Windows.Forms.RadioButton();
            this.radMinimized = new System.Windows.Forms.RadioButton();
            this.utbcUserPrefs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ttpFlagTimeframe = new System.Windows.Forms.ToolTip(this.components);
            this.ubtnNext = new Infragistics.Win.Misc.UltraButton();
            this.ubtnBack = new Infragistics.Win.Misc.UltraButton();
            this.imgDUserAppPrefs = new System.Windows.Forms.ImageList(this.components);
            this.errDUserAppPrefs = new System.Windows.Forms.ErrorProvider(this.components);
            this.help1 = new System.Windows.Forms.HelpProvider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.utpcIntro.SuspendLayout();
            this.utpcDefMyPats.SuspendLayout();
            this.utpcStartupView.SuspendLayout();
            this.utpcPatientViewDefaultTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbcUserPrefs)).BeginInit();
            this.utbcUserPrefs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errDUserAppPrefs)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // utpcIntro
            // 
            this.utpcIntro.Controls.Add(this.ulblWelcome5);
            this.utpcIntro.Controls.Add(this.ulblWelcome3);
            this.utpcIntro.Controls.Add(this.ulblWelcome2);
            this.utpcIntro.Controls.Add(this.ulblWelcome1);
            this.utpcIntro.Controls.Add(this.ulblWelcome4);
            this.utpcIntro.Controls.Add(this.upicLogo);
            this.utpcIntro.Controls.Add(this.ulblWelcome);
            this.utpcIntro.Location = new System.Drawing.Point(2, 21);
            this.utpcIntro.Name = "utpcIntro";
            this.utpcIntro.Size = new System.Drawing.Size(603, 212);
            // 
            // ulblWelcome5
            // 
            appearance2.TextHAlignAsString = "Left";
            this.ulblWelcome5.Appearance = appearance2;
            this.ulblWelcome5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ulblWelcome5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblWelcome5.Location = new System.Drawing.Point(7, 179);
            this.ulblWelcome5.Name = "ulblWelcome5";
            this.ulblWelcome5.Size = new System.Drawing.Size(522, 17);
            this.ulblWelcome5.TabIndex = 18;
            this.ulblWelcome5.Text = "4.     To change your preferences after today’s login, go to Tools> User  Preferenc" +
                "es.";
            // 
            // ulblWelcome3
            // 
            appearance20.TextHAlignAsString = "Left";
            this.ulblWelcome3.Appearance = appearance20;
            this.ulblWelcome3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ulblWelcome3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblWelcome3.Location = new System.Drawing.Point(7, 133);
            this.ulblWelcome3.Name = "ulblWelcome3";
            this.ulblWelcome3.Size = new System.Drawing.Size(522, 17);
            this.ulblWelcome3.TabIndex = 16;
            this.ulblWelcome3.Text = "2.     Select an option for each of the 3 different user preferences.";
            // 
            // ulblWelcome2
            // 
            appearance18.TextHAlignAsString = "Left";
            this.ulblWelcome2.Appearance = appearance18;
            this.ulblWelcome2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ulblWelcome2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblWelcome2.Location = new System.Drawing.Point(7, 110);
            this.ulblWelcome2.Name = "ulblWelcome2";
            this.ulblWelcome2.Size = new System.Drawing.Size(522, 17);
            this.ulblWelcome2.TabIndex = 15;
            this.ulblWelcome2.Text = "1.      Click Next to start.";
            // 
            // ulblWelcome1
            // 
            appearance21.TextHAlignAsString = "Left";
            this.ulblWelcome1.Appearance = appearance21;
            this.ulblWelcome1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ulblWelcome1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblWelcome1.Location = new System.Drawing.Point(36, 87);
            this.ulblWelcome1.Name = "ulblWelcome1";
            this.ulblWelcome1.Size = new System.Drawing.Size(493, 17);
            this.ulblWelcome1.TabIndex = 13;
            this.ulblWelcome1.Text = "You are seeing this screen because it’s your first login to iCare";
            // 
            // ulblWelcome4
            // 
            appearance25.TextHAlignAsString = "Left";
            this.ulblWelcome4.Appearance = appearance25;
            this.ulblWelcome4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ulblWelcome4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblWelcome4.Location = new System.Drawing.Point(7, 156);
            this.ulblWelcome4.Name = "ulblWelcome4";
            this.ulblWelcome4.Size = new System.Drawing.Size(522, 17);
            this.ulblWelcome4.TabIndex = 17;
            this.ulblWelcome4.Text = "3.     Click OK to see the Patient Registration main screen.  You will not see this" +
                " Setup  screen again.";
            // 
            // upicLogo
            // 
            this.upicLogo.AccessibleDescription = "Northwind Clinic Logo";
            this.upicLogo.AccessibleName = "Northwind Clinic Logo";
            this.upicLogo.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            this.upicLogo.BackColor = System.Drawing.Color.Transparent;
            this.upicLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.upicLogo.Image = ((object)(resources.GetObject("upicLogo.Image")));
            this.upicLogo.Location = new System.Drawing.Point(3, 3);
            this.upicLogo.Name = "upicLogo";
            this.upicLogo.Size = new System.Drawing.Size(85, 90);
            this.upicLogo.TabIndex = 11;
            // 
            // ulblWelcome
            // 
            this.ulblWelcome.AccessibleDescription = "User Preferences setup welcome text";
            this.ulblWelcome.AccessibleName = "Welcome label";
            this.ulblWelcome.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            appearance44.TextHAlignAsString = "Center";
            appearance44.TextVAlignAsString = "Middle";
            this.ulblWelcome.Appearance = appearance44;
            this.ulblWelcome.BackColorInternal = System.Drawing.Color.Transparent;
            this.ulblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblWelcome.Location = new System.Drawing.Point(94, 0);
            this.ulblWelcome.Name = "ulblWelcome";
            this.ulblWelcome.Size = new System.Drawing.Size(435, 71);
            this.ulblWelcome.TabIndex = 12;
            this.ulblWelcome.Text = "Welcome to the Patient Registration Preferences Setup Wizard";
            // 
            // utpcDefMyPats
            // 
            this.utpcDefMyPats.Controls.Add(this.lblProviderType);
            this.utpcDefMyPats.Controls.Add(this.lblSpecProvType);
            this.utpcDefMyPats.Controls.Add(this.ubtnEditSpecProv);
            this.utpcDefMyPats.Controls.Add(this.lstSpecProvTypes);
            this.utpcDefMyPats.Controls.Add(this.chkNoPatients);
            this.utpcDefMyPats.Controls.Add(this.cboPrimTimeframe);
            this.utpcDefMyPats.Controls.Add(this.cboBothNumOfVisits);
            this.utpcDefMyPats.Controls.Add(this.cboBothTimeframe);
            this.utpcDefMyPats.Controls.Add(this.cboPrimNumOfVisits);
            this.utpcDefMyPats.Controls.Add(this.lblNumOfVisits);
            this.utpcDefMyPats.Controls.Add(this.chkCaseManager);
            this.utpcDefMyPats.Controls.Add(this.lblProvider);
            this.utpcDefMyPats.Controls.Add(this.chkBoth);
            this.utpcDefMyPats.Controls.Add(this.chkDPCP);
            this.utpcDefMyPats.Controls.Add(this.chkPrimary);
            this.utpcDefMyPats.Controls.Add(this.cboDPCPProv);
            this.utpcDefMyPats.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcDefMyPats.Name = "utpcDefMyPats";
            this.utpcDefMyPats.Size = new System.Drawing.Size(603, 212);
            // 
            // lblProviderType
            // 
            this.lblProviderType.AutoSize = true;
            this.lblProviderType.BackColor = System.Drawing.Color.Transparent;
            this.lblProviderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProviderType.Location = new System.Drawing.Point(208, 35);
            this.lblProviderType.Name = "lblProviderType";
            this.lblProviderType.Size = new System.Drawing.Size(35, 13);
            this.lblProviderType.TabIndex = 20;
            this.lblProviderType.Text = "Type";
            this.lblProviderType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpecProvType
            // 
            this.lblSpecProvType.BackColor = System.Drawing.Color.Transparent;
            this.lblSpecProvType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecProvType.Location = new System.Drawing.Point(328, 77);
            this.lblSpecProvType.Name = "lblSpecProvType";
            this.lblSpecProvType.Size = new System.Drawing.Size(51, 30);
            this.lblSpecProvType.TabIndex = 19;
            this.lblSpecProvType.Text = "Specialty Type:";
            this.lblSpecProvType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ubtnEditSpecProv
            // 
            this.ubtnEditSpecProv.Enabled = false;
            this.ubtnEditSpecProv.Location = new System.Drawing.Point(331, 110);
            this.ubtnEditSpecProv.Name = "ubtnEditSpecProv";
            this.ubtnEditSpecProv.Size = new System.Drawing.Size(48, 23);
            this.ubtnEditSpecProv.TabIndex = 4;
            this.ubtnEditSpecProv.Text = "Edit";
            this.ubtnEditSpecProv.Click += new System.EventHandler(this.ubtnEditSpecProvTypes_Click);
            // 
            // lstSpecProvTypes
            // 
            this.lstSpecProvTypes.Enabled = false;
            this.lstSpecProvTypes.FormattingEnabled = true;
            this.lstSpecProvTypes.Location = new System.Drawing.Point(385, 77);
            this.lstSpecProvTypes.Name = "lstSpecProvTypes";
            this.lstSpecProvTypes.Size = new System.Drawing.Size(132, 56);
            this.lstSpecProvTypes.TabIndex = 17;
            this.lstSpecProvTypes.TabStop = false;
            // 
            // chkNoPatients
            // 
            this.chkNoPatients.AccessibleDescription = "Checkbox to opt out of setting a My Patients definition";
            this.chkNoPatients.AccessibleName = "No My Patients Defined checkbox";
            this.chkNoPatients.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.chkNoPatients.AutoSize = true;
            this.chkNoPatients.BackColor = System.Drawing.Color.Transparent;
            this.chkNoPatients.Location = new System.Drawing.Point(8, 9);
            this.chkNoPatients.Name = "chkNoPatients";
            this.chkNoPatients.Size = new System.Drawing.Size(127, 17);
            this.chkNoPatients.TabIndex = 0;
            this.chkNoPatients.Text = "No Provider Selected";
            this.chkNoPatients.UseVisualStyleBackColor = false;
            this.chkNoPatients.CheckedChanged += new System.EventHandler(this.chkNoPatients_CheckedChanged);
            this.chkNoPatients.Validating += new System.ComponentModel.CancelEventHandler(this.utpcDefMyPats_Validating);
            // 
            // cboPrimTimeframe
            // 
            this.cboPrimTimeframe.AccessibleDescription = "Timeframe for Minimum Number of Visits for Primary Visit Provider selection";
            this.cboPrimTimeframe.AccessibleName = "Timeframe for Minimum Number of Visits for Primary Visit Provider dropdown list";
            this.cboPrimTimeframe.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.cboPrimTimeframe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrimTimeframe.Enabled = false;
            this.cboPrimTimeframe.Location = new System.Drawing.Point(451, 152);
            this.cboPrimTimeframe.Name = "cboPrimTimeframe";
            this.cboPrimTimeframe.Size = new System.Drawing.Size(78, 21);
            this.cboPrimTimeframe.TabIndex = 7;
            this.cboPrimTimeframe.SelectedIndexChanged += new System.EventHandler(this.DefIsDirty);
            this.cboPrimTimeframe.Enter += new System.EventHandler(this.SetControlFocus);
            this.cboPrimTimeframe.Validating += new System.ComponentModel.CancelEventHandler(this.utpcDefMyPats_Validating);
            // 
            // cboBothNumOfVisits
            // 
            this.cboBothNumOfVisits.AccessibleDescription = "Minimum number of visits for Primary or Secondary Visit Provider selection";
            this.cboBothNumOfVisits.AccessibleName = "Minimum number of visits for Primary or Secondary Visit Provider dropdown list";
            this.cboBothNumOfVisits.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.cboBothNumOfVisits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBothNumOfVisits.Enabled = false;
            this.cboBothNumOfVisits.Location = new System.Drawing.Point(397, 181);
            this.cboBothNumOfVisits.Name = "cboBothNumOfVisits";
            this.cboBothNumOfVisits.Size = new System.Drawing.Size(48, 21);
            this.cboBothNumOfVisits.TabIndex = 9;
            this.cboBothNumOfVisits.SelectedIndexChanged += new System.EventHandler(this.DefIsDirty);
            this.cboBothNumOfVisits.Enter += new System.EventHandler(this.SetControlFocus);
            this.cboBothNumOfVisits.Validating += new System.ComponentModel.CancelEventHandler(this.utpcDefMyPats_Validating);
            // 
            // cboBothTimeframe
            // 
            this.cboBothTimeframe.AccessibleDescription = "Timeframe for Minimum Number of Visits for Primary or Secondary Visit Provider sel" +
                "ection";
            this.cboBothTimeframe.AccessibleName = "Timeframe for Minimum Number of Visits for Primary  or Secondary Visit Provider" +
                " dropdown list";
            this.cboBothTimeframe.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.cboBothTimeframe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBothTimeframe.Enabled = false;
            this.cboBothTimeframe.Location = new System.Drawing.Point(451, 181);
            this.cboBothTimeframe.Name = "cboBothTimeframe";
            this.cboBothTimeframe.Size = new System.Drawing.Size(78, 21);
            this.cboBothTimeframe.TabIndex = 10;
            this.cboBothTimeframe.SelectedIndexChanged += new System.EventHandler(this.DefIsDirty);
            this.cboBothTimeframe.Enter += new System.EventHandler(this.SetControlFocus);
            this.cboBothTimeframe.Validating += new System.ComponentModel.CancelEventHandler(this.utpcDefMyPats_Validating);
            // 
            // cboPrimNumOfVisits
            // 
            this.cboPrimNumOfVisits.AccessibleDescription = "Minimum number of visits for Primary Visit Provider selection";
            this.cboPrimNumOfVisits.AccessibleName = "Minimum number of visits for Primary Visit Provider dropdown list ";
            this.cboPrimNumOfVisits.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.cboPrimNumOfVisits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrimNumOfVisits.Enabled = false;
            this.cboPrimNumOfVisits.Location = new System.Drawing.Point(397, 152);
            this.cboPrimNumOfVisits.Name = "cboPrimNumOfVisits";
            this.cboPrimNumOfVisits.Size = new System.Drawing.Size(48, 21);
            this.cboPrimNumOfVisits.TabIndex = 6;
            this.cboPrimNumOfVisits.SelectedIndexChanged += new System.EventHandler(this.DefIsDirty);
            this.cboPrimNumOfVisits.Enter += new System.EventHandler(this.SetControlFocus);
            this.cboPrimNumOfVisits.Validating += new System.ComponentModel.CancelEventHandler(this.utpcDefMyPats_Validating);
            // 
            // lblNumOfVisits
            // 
            this.lblNumOfVisits.AutoSize = true;
            this.lblNumOfVisits.BackColor = System.Drawing.Color.Transparent;
            this.lblNumOfVisits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumOfVisits.Location = new System.Drawing.Point(394, 136);
            this.lblNumOfVisits.Name = "lblNumOfVisits";
            this.lblNumOfVisits.Size = new System.Drawing.Size(136, 13);
            this.lblNumOfVisits.TabIndex = 7;
            this.lblNumOfVisits.Text = "Min # of Visits in Timeframe";
            this.lblNumOfVisits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkCaseManager
            // 
            this.chkCaseManager.AccessibleDescription = "Case Manager checkbox to include in My Patients definition";
            this.chkCaseManager.AccessibleName = "Case Manager checkbox";
            this.chkCaseManager.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.chkCaseManager.AutoSize = true;
            this.chkCaseManager.BackColor = System.Drawing.Color.Transparent;
            this.chkCaseManager.Enabled = false;
            this.chkCaseManager.Location = new System.Drawing.Point(211, 76);
            this.chkCaseManager.Name = "chkCaseManager";
            this.chkCaseManager.Size = new System.Drawing.Size(111, 17);
            this.chkCaseManager.TabIndex = 3;
            this.chkCaseManager.Text = "Specialty Provider";
            this.chkCaseManager.UseVisualStyleBackColor = false;
            this.chkCaseManager.CheckedChanged += new System.EventHandler(this.chkCaseManager_CheckedChanged);
            // 
            // lblProvider
            // 
            this.lblProvider.AutoSize = true;
            this.lblProvider.BackColor = System.Drawing.Color.Transparent;
            this.lblProvider.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProvider.Location = new System.Drawing.Point(5, 35);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new System.Drawing.Size(54, 13);
            this.lblProvider.TabIndex = 16;
            this.lblProvider.Text = "Provider";
            this.lblProvider.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkBoth
            // 
            this.chkBoth.AccessibleDescription = "Primary or Secondary Visit Provider checkbox selection to include in My Patients" +
                " definition";
            this.chkBoth.AccessibleName = "Primary or Secondary Visit Provider checkbox";
            this.chkBoth.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.chkBoth.AutoSize = true;
            this.chkBoth.BackColor = System.Drawing.Color.Transparent;
            this.chkBoth.Enabled = false;
            this.chkBoth.Location = new System.Drawing.Point(211, 185);
            this.chkBoth.Name = "chkBoth";
            this.chkBoth.Size = new System.Drawing.Size(180, 17);
            this.chkBoth.TabIndex = 8;
            this.chkBoth.Text = "Primary/Secondary Visit Provider";
            this.chkBoth.UseVisualStyleBackColor = false;
            this.chkBoth.CheckedChanged += new System.EventHandler(this.chkBoth_CheckedChanged);
            this.chkBoth.EnabledChanged += new System.EventHandler(this.chkBoth_EnabledChanged);
            // 
            // chkDPCP
            // 
            this.chkDPCP.AccessibleDescription = "DPCP checkbox to include as part of the My Patients definition";
            this.chkDPCP.AccessibleName = "DPCP checkbox";
            this.chkDPCP.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.chkDPCP.AutoSize = true;
            this.chkDPCP.BackColor = System.Drawing.Color.Transparent;
            this.chkDPCP.Enabled = false;
            this.chkDPCP.Location = new System.Drawing.Point(211, 53);
            this.chkDPCP.Name = "chkDPCP";
            this.chkDPCP.Size = new System.Drawing.Size(55, 17);
            this.chkDPCP.TabIndex = 2;
            this.chkDPCP.Text = "DPCP";
            this.chkDPCP.UseVisualStyleBackColor = false;
            this.chkDPCP.CheckedChanged += new System.EventHandler(this.chkDPCP_CheckedChanged);
            // 
            // chkPrimary
            // 
            this.chkPrimary.AccessibleDescription = "Primary Visit Provider checkbox to include in My Patients definition";
            this.chkPrimary.AccessibleName = "Primary Visit Provider checkbox";
            this.chkPrimary.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.chkPrimary.AutoSize = true;
            this.chkPrimary.BackColor = System.Drawing.Color.Transparent;
            this.chkPrimary.Enabled = false;
            this.chkPrimary.Location = new System.Drawing.Point(211, 154);
            this.chkPrimary.Name = "chkPrimary";
            this.chkPrimary.Size = new System.Drawing.Size(124, 17);
            this.chkPrimary.TabIndex = 5;
            this.chkPrimary.Text = "Primary Visit Provider";
            this.chkPrimary.UseVisualStyleBackColor = false;
            this.chkPrimary.CheckedChanged += new System.EventHandler(this.chkPrimary_CheckedChanged);
            this.chkPrimary.EnabledChanged += new System.EventHandler(this.chkPrimary_EnabledChanged);
            // 
            // cboDPCPProv
            // 
            this.cboDPCPProv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPCPProv.FormattingEnabled = true;
            this.cboDPCPProv.Location = new System.Drawing.Point(8, 51);
            this.cboDPCPProv.Name = "cboDPCPProv";
            this.cboDPCPProv.Size = new System.Drawing.Size(189, 21);
            this.cboDPCPProv.TabIndex = 1;
            this.cboDPCPProv.EnabledChanged += new System.EventHandler(this.cboDPCPProv_EnabledChanged);
            this.cboDPCPProv.SelectedIndexChanged += new System.EventHandler(this.cboDPCPProv_SelectedIndexChanged);
            this.cboDPCPProv.Enter += new System.EventHandler(this.SetControlFocus);
            this.cboDPCPProv.DropDown += new System.EventHandler(this.cboDPCPProv_DropDown);
            // 
            // utpcStartupView
            // 
            this.utpcStartupView.Controls.Add(this.radSplitView);
            this.utpcStartupView.Controls.Add(this.radPanelList);
            this.utpcStartupView.Controls.Add(this.cboPanelList);
            this.utpcStartupView.Controls.Add(this.radFlagView);
            this.utpcStartupView.Controls.Add(this.lblPanelName);
            this.utpcStartupView.Controls.Add(this.radPanelView);
            this.utpcStartupView.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcStartupView.Name = "utpcStartupView";
            this.utpcStartupView.Size = new System.Drawing.Size(603, 212);
            // 
            // radSplitView
            // 
            this.radSplitView.AccessibleDescription = "Split View, Panel List and Flag List, startup view selection";
            this.radSplitView.AccessibleName = "Split View radiobutton";
            this.radSplitView.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.radSplitView.BackColor = System.Drawing.Color.Transparent;
            this.radSplitView.Checked = true;
            this.radSplitView.Location = new System.Drawing.Point(93, 46);
            this.radSplitView.Name = "radSplitView";
            this.radSplitView.Size = new System.Drawing.Size(256, 24);
            this.radSplitView.TabIndex = 0;
            this.radSplitView.TabStop = true;
            this.radSplitView.Text = "Split View (Panel List and Flag List)";
            this.radSplitView.UseVisualStyleBackColor = false;
            this.radSplitView.CheckedChanged += new System.EventHandler(this.StartupIsDirty);
            // 
            // radPanelList
            // 
            this.radPanelList.AccessibleDescription = "Panel List startup view selection";
            this.radPanelList.AccessibleName = "Panel List radiobutton";
            this.radPanelList.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.radPanelList.BackColor = System.Drawing.Color.Transparent;
            this.radPanelList.Location = new System.Drawing.Point(93, 106);
            this.radPanelList.Name = "radPanelList";
            this.radPanelList.Size = new System.Drawing.Size(114, 24);
            this.radPanelList.TabIndex = 2;
            this.radPanelList.Text = "Panel List";
            this.radPanelList.UseVisualStyleBackColor = false;
            this.radPanelList.CheckedChanged += new System.EventHandler(this.StartupIsDirty);
            // 
            // cboPanelList
            // 
            this.cboPanelList.AccessibleDescription = "Panel selection for Panel View startup selection";
            this.cboPanelList.AccessibleName = "Panel Name dropdown list";
            this.cboPanelList.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.cboPanelList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanelList.Location = new System.Drawing.Point(268, 139);
            this.cboPanelList.Name = "cboPanelList";
            this.cboPanelList.Size = new System.Drawing.Size(250, 21);
            this.cboPanelList.TabIndex = 4;
            this.cboPanelList.Visible = false;
            this.cboPanelList.Validating += new System.ComponentModel.CancelEventHandler(this.utpcStartupView_Validating);
            this.cboPanelList.SelectedIndexChanged += new System.EventHandler(this.StartupIsDirty);
            this.cboPanelList.Enter += new System.EventHandler(this.SetControlFocus);
            // 
            // radFlagView
            // 
            this.radFlagView.AccessibleDescription = "Flag List startup view selection";
            this.radFlagView.AccessibleName = "Flag List radiobutton";
            this.radFlagView.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.radFlagView.BackColor = System.Drawing.Color.Transparent;
            this.radFlagView.Location = new System.Drawing.Point(93, 76);
            this.radFlagView.Name = "radFlagView";
            this.radFlagView.Size = new System.Drawing.Size(91, 24);
            this.radFlagView.TabIndex = 1;
            this.radFlagView.Text = "Flag List";
            this.radFlagView.UseVisualStyleBackColor = false;
            this.radFlagView.CheckedChanged += new System.EventHandler(this.StartupIsDirty);
            // 
            // lblPanelName
            // 
            this.lblPanelName.AccessibleDescription = "Panel name label";
            this.lblPanelName.AccessibleName = "Panel Name label";
            this.lblPanelName.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.lblPanelName.BackColor = System.Drawing.Color.Transparent;
            this.lblPanelName.Location = new System.Drawing.Point(190, 142);
            this.lblPanelName.Name = "lblPanelName";
            this.lblPanelName.Size = new System.Drawing.Size(72, 16);
            this.lblPanelName.TabIndex = 4;
            this.lblPanelName.Text = "Panel Name:";
            this.lblPanelName.Visible = false;
            this.lblPanelName.Validating += new System.ComponentModel.CancelEventHandler(this.utpcStartupView_Validating);
            // 
            // radPanelView
            // 
            this.radPanelView.AccessibleDescription = "Panel View startup view selection";
            this.radPanelView.AccessibleName = "Panel View radiobutton";
            this.radPanelView.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.radPanelView.BackColor = System.Drawing.Color.Transparent;
            this.radPanelView.Location = new System.Drawing.Point(93, 136);
            this.radPanelView.Name = "radPanelView";
            this.radPanelView.Size = new System.Drawing.Size(91, 24);
            this.radPanelView.TabIndex = 3;
            this.radPanelView.Text = "Panel View";
            this.radPanelView.UseVisualStyleBackColor = false;
            this.radPanelView.CheckedChanged += new System.EventHandler(this.radPanelView_CheckedChanged);
            // 
            // utpcPatientViewDefaultTab
            // 
            this.utpcPatientViewDefaultTab.Controls.Add(this.lblPatViewSize);
            this.utpcPatientViewDefaultTab.Controls.Add(this.lblPatientView);
            this.utpcPatientViewDefaultTab.Controls.Add(this.cboPatientView);
            this.utpcPatientViewDefaultTab.Controls.Add(this.radMaximized);
            this.utpcPatientViewDefaultTab.Controls.Add(this.radMinimized);
            this.utpcPatientViewDefaultTab.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcPatientViewDefaultTab.Name = "utpcPatientViewDefaultTab";
            this.utpcPatientViewDefaultTab.Size = new System.Drawing.Size(603, 212);
            // 
            // lblPatViewSize
            // 
            this.lblPatViewSize.AutoSize = true;
            this.lblPatViewSize.BackColor = System.Drawing.Color.Transparent;
            this.lblPatViewSize.Location = new System.Drawing.Point(27, 57);
            this.lblPatViewSize.Name = "lblPatViewSize";
            this.lblPatViewSize.Size = new System.Drawing.Size(56, 13);
            this.lblPatViewSize.TabIndex = 6;
            this.lblPatViewSize.Text = "View Size:";
            // 
            // lblPatientView
            // 
            this.lblPatientView.AutoSize = true;
            this.lblPatientView.BackColor = System.Drawing.Color.Transparent;
            this.lblPatientView.Location = new System.Drawing.Point(27, 26);
            this.lblPatientView.Name = "lblPatientView";
            this.lblPatientView.Size = new System.Drawing.Size(66, 13);
            this.lblPatientView.TabIndex = 5;
            this.lblPatientView.Text = "Startup Tab:";
            // 
            // cboPatientView
            // 
            this.cboPatientView.FormattingEnabled = true;
            this.cboPatientView.Location = new System.Drawing.Point(99, 23);
            this.cboPatientView.Name = "cboPatientView";
            this.cboPatientView.Size = new System.Drawing.Size(164, 21);
            this.cboPatientView.TabIndex = 4;
            this.cboPatientView.SelectedIndexChanged += new System.EventHandler(this.PatientViewIsDirty);
            // 
            // radMaximized
            // 
            this.radMaximized.AccessibleDescription = "";
            this.radMaximized.AccessibleName = "";
            this.radMaximized.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.radMaximized.AutoSize = true;
            this.radMaximized.BackColor = System.Drawing.Color.Transparent;
            this.radMaximized.Location = new System.Drawing.Point(99, 80);
            this.radMaximized.Name = "radMaximized";
            this.radMaximized.Size = new System.Drawing.Size(74, 17);
            this.radMaximized.TabIndex = 2;
            this.radMaximized.Text = "Maximized";
            this.radMaximized.UseVisualStyleBackColor = false;
            this.radMaximized.CheckedChanged += new System.EventHandler(this.PatientViewIsDirty);
            // 
            // radMinimized
            // 
            this.radMinimized.AccessibleDescription = "";
            this.radMinimized.AccessibleName = "";
            this.radMinimized.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.radMinimized.AutoSize = true;
            this.radMinimized.BackColor = System.Drawing.Color.Transparent;
            this.radMinimized.Checked = true;
            this.radMinimized.Location = new System.Drawing.Point(99, 55);
            this.radMinimized.Name = "radMinimized";
            this.radMinimized.Size = new System.Drawing.Size(58, 17);
            this.radMinimized.TabIndex = 3;
            this.radMinimized.TabStop = true;
            this.radMinimized.Text = "Normal";
            this.radMinimized.UseVisualStyleBackColor = false;
            this.radMinimized.CheckedChanged += new System.EventHandler(this.PatientViewIsDirty);
            // 
            // utbcUserPrefs
            // 
            this.utbcUserPrefs.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utbcUserPrefs.Controls.Add(this.utpcStartupView);
            this.utbcUserPrefs.Controls.Add(this.utpcDefMyPats);
            this.utbcUserPrefs.Controls.Add(this.utpcIntro);
            this.utbcUserPrefs.Controls.Add(this.utpcPatientViewDefaultTab);
            this.utbcUserPrefs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utbcUserPrefs.Location = new System.Drawing.Point(0, 0);
            this.utbcUserPrefs.Name = "utbcUserPrefs";
            this.utbcUserPrefs.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utbcUserPrefs.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.utbcUserPrefs.Size = new System.Drawing.Size(607, 235);
            this.utbcUserPrefs.TabIndex = 10;
            ultraTab1.Key = "Introduction";
            ultraTab1.TabPage = this.utpcIntro;
            ultraTab1.Text = "Introduction";
            ultraTab2.Key = "Define My Patients";
            ultraTab2.TabPage = this.utpcDefMyPats;
            ultraTab2.Text = "Define My Patients";
            ultraTab3.Key = "Startup View";
            ultraTab3.TabPage = this.utpcStartupView;
            ultraTab3.Text = "Startup View";
            ultraTab4.Key = "Patient View";
            ultraTab4.TabPage = this.utpcPatientViewDefaultTab;
            ultraTab4.Text = "Patient View";
            this.utbcUserPrefs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.utbcUserPrefs.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio;
            this.utbcUserPrefs.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.utbcUserPrefs_SelectedTabChanging);
            this.utbcUserPrefs.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utbcUserPrefs_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(603, 212);
            // 
            // ubtnOK
            // 
            this.ubtnOK.AccessibleDescription = "OK button to save changes to user preferences and close the window";
            this.ubtnOK.AccessibleName = "OK button";
            this.ubtnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.Location = new System.Drawing.Point(438, 2);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(80, 26);
            this.ubtnOK.TabIndex = 12;
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.AccessibleDescription = "Cancel button to quit user preferences without saving";
            this.ubtnCancel.AccessibleName = "Cancel button";
            this.ubtnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.CausesValidation = false;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(525, 2);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(80, 26);
            this.ubtnCancel.TabIndex = 13;
            this.ubtnCancel.Text = "Cancel";
            // 
            // ubtnNext
            // 
            this.ubtnNext.AccessibleDescription = "Button to navigate to the next tab or save the setup if on the last tab";
            this.ubtnNext.AccessibleName = "Next button";
            this.ubtnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ubtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnNext.Location = new System.Drawing.Point(524, 2);
            this.ubtnNext.Name = "ubtnNext";
            this.ubtnNext.Size = new System.Drawing.Size(80, 26);
            this.ubtnNext.TabIndex = 15;
            this.ubtnNext.Text = "Next >>";
            this.ubtnNext.Click += new System.EventHandler(this.ubtnNext_Click);
            // 
            // ubtnBack
            // 
            this.ubtnBack.AccessibleDescription = "Button to navigate to the previous tab";
            this.ubtnBack.AccessibleName = "Back button";
            this.ubtnBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ubtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnBack.Location = new System.Drawing.Point(438, 2);
            this.ubtnBack.Name = "ubtnBack";
            this.ubtnBack.Size = new System.Drawing.Size(80, 26);
            this.ubtnBack.TabIndex = 14;
            this.ubtnBack.Text = "<< Back";
            this.ubtnBack.Click += new System.EventHandler(this.ubtnBack_Click);
            // 
            // imgDUserAppPrefs
            // 
            this.imgDUserAppPrefs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDUserAppPrefs.ImageStream")));
            this.imgDUserAppPrefs.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgDUserAppPrefs.Images.SetKeyName(0, "EditInformation.bmp");
            // 
            // errDUserAppPrefs
            // 
            this.errDUserAppPrefs.ContainerControl = this;
            // 
            // help1
            // 
            this.help1.HelpNamespace = "iCare_Population_Management_GUI.chm";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ubtnOK);
            this.panel1.Controls.Add(this.ubtnCancel);
            this.panel1.Controls.Add(this.ubtnNext);
            this.panel1.Controls.Add(this.ubtnBack);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 235);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(607, 28);
            this.panel1.TabIndex = 16;
            // 
            // DUserAppPrefs
            // 
            this.AcceptButton = this.ubtnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(607, 263);
            this.Controls.Add(this.utbcUserPrefs);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DUserAppPrefs";
            this.ShowIcon = false;
            this.Text = "Patient Registration - User Preferences";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DUserAppPrefs_HelpButtonClicked);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DUserAppPrefs_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DUserAppPrefs_HelpRequested);
            this.utpcIntro.ResumeLayout(false);
            this.utpcDefMyPats.ResumeLayout(false);
            this.utpcDefMyPats.PerformLayout();
            this.utpcStartupView.ResumeLayout(false);
            this.utpcPatientViewDefaultTab.ResumeLayout(false);
            this.utpcPatientViewDefaultTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbcUserPrefs)).EndInit();
            this.utbcUserPrefs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errDUserAppPrefs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The dataset holds every table fetched while the form was open, so it is disposed with
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (m_dsUserPrefs != null)
                {
                    m_dsUserPrefs.Dispose();
                }
            }

            // Runs for both disposing and finalizing calls, after the managed resources above have
            // been released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Expects to run once per form: tmp_Predefs and tmp_UserMyPatDef are added without first
        /// removing an earlier copy, and a DataSet refuses a second table with the same name.
        /// </summary>
        public void InitializeForm()
        {
            try
            {
                // Cursor.Current changes the cursor only until the message loop resets it, which
                // is long enough to cover the blocking server calls below; the finally block
                // restores it even if one of them throws.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                if (WizardMode)
                {
                    // The wizard hides OK, Cancel, Patient View and the control box, so Next is
                    // the only way forward and out.
                    utbcUserPrefs.Tabs["Introduction"].Visible = true;
                    ubtnNext.Visible = true;
                    ubtnBack.Visible = false;
                    ubtnOK.Visible = false;
                    ubtnCancel.Visible = false;
                    this.ControlBox = false;
                    utbcUserPrefs.Tabs["Patient View"].Visible = false;
                }
                else
                {
                    // Outside the wizard, Next and Back stay hidden and Patient View keeps its
                    // default visibility, so OK and Cancel are the only buttons.
                    utbcUserPrefs.Tabs["Introduction"].Visible = false;
                    ubtnNext.Visible = false;
                    ubtnBack.Visible = false;
                    ubtnOK.Visible = true;
                    ubtnCancel.Visible = true;
                }

                // Predefinitions are loaded first because SetControlTagValue, called from
                // InitDefMyPats, searches this table by name.
                string strQry = "BQI GET PREDEF PANEL LIST";
                // The second argument names the result table, and the copy keeps that name, which
                // is how SetControlTagValue later finds it as tmp_Predefs.
                DataTable myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_Predefs");
                // A DataTable can belong to only one DataSet, so a copy is added rather than the
                // table returned by the call.
                m_dsUserPrefs.Tables.Add(myTable.Copy());

                // My Patients Defined
                InitDefMyPats();
                // Initialisation sets checkboxes and combos, which raise handlers that mark the
                // pages dirty. The flags are cleared afterwards so that loading alone is not seen
                // as an edit.
                IsDefDirty = false;
                // Reset here as well, so WasDefSaved reports only saves made after loading.
                WasDefSaved = false;

                // Startup View
                InitStartupView();
                // InitStartupView also loads the Patient View page, so both flags are cleared once
                // it returns.
                IsStartupDirty = false;
                IsPatientViewDirty = false;

            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads one parameter's lower bound, upper bound and default from the server for a named
        /// predefinition. If the name is not found, all three fields stay null.
        /// </summary>
        private ParamSettings SetControlTagValue(string strSourceName, string strParamName)
        {
            // A struct's string fields default to null, so callers receive null bounds and a null
            // default when the name is not found.
            ParamSettings sTag = new ParamSettings();

            // These start empty, so a predefinition that exists but lacks the requested parameter
            // yields empty strings rather than nulls.
            string strMin = "";
            string strMax = "";
            string strDefault = "";

            // Stays empty unless a predefinition named strSourceName is found, and the empty value
            // skips the server call below.
            string strPredefIndex = "";
            DataRow myRow;
            // The first predefinition whose name matches is used.
            foreach(var myTemp in m_dsUserPrefs.Tables["tmp_Predefs"].Rows)
            {
                myRow = (DataRow)myTemp;
                // The source name from the stored definition, such as MY PATIENTS-PRIMARY, is
                // compared with == against PREDEF_NAME, so case and spacing must match.
                if (iCareUtilities.RowToValStr(myRow, "PREDEF_NAME") == strSourceName)
                {
                    strPredefIndex = iCareUtilities.RowToValStr(myRow, "PREDEF_IEN");
                    break;
                }
            }

            // Each call here costs a server round trip; for the Primary and Primary/Secondary
            // sources InitDefMyPatsParams makes three of them, for PROV, VISITS and TMFRAME.
            if (strPredefIndex != "")
            {
                // For a predefinition IEN of 12 the command reads "BQI GET PREDEF PARAM LIST^12".
                string strQry = "BQI GET PREDEF PARAM LIST" + "^" + strPredefIndex;
                DataTable myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_PredefParams");
                // Table names must be unique in a DataSet, so the previous parameter table is
                // removed before the new one is added.
                if (m_dsUserPrefs.Tables.IndexOf("tmp_PredefParams") != -1) m_dsUserPrefs.Tables.Remove("tmp_PredefParams");
                m_dsUserPrefs.Tables.Add(myTable.Copy());

                foreach(var myTemp in m_dsUserPrefs.Tables["tmp_PredefParams"].Rows)
                {
                    myRow = (DataRow)myTemp;
                    // Only the first row with the requested parameter name is read. PROV carries
                    // just a default.
                    if (iCareUtilities.RowToValStr(myRow, "PARAM_NAME") == strParamName)
                    {
                        // The switch re-reads the name already matched, so each case handles
                        // exactly strParamName; an unknown name leaves all three values empty.
                        switch (iCareUtilities.RowToValStr(myRow, "PARAM_NAME"))
                        {
                            case "TMFRAME":
                                strMin = iCareUtilities.RowToValStr(myRow, "PARAM_LOWER");
                                strMax = iCareUtilities.RowToValStr(myRow, "PARAM_UPPER");
                                strDefault = iCareUtilities.RowToValStr(myRow, "PARAM_DEFAULT");
                                break;
                            case "PROV":
                                strDefault = iCareUtilities.RowToValStr(myRow, "PARAM_DEFAULT");
                                break;
                            case "VISITS":
                                strDefault = iCareUtilities.RowToValStr(myRow, "PARAM_DEFAULT");
                                strMin = iCareUtilities.RowToValStr(myRow, "PARAM_LOWER");
                                strMax = iCareUtilities.RowToValStr(myRow, "PARAM_UPPER");
                                break;
                            default:
                                break;
                        }
                        // Leaves the row loop after the first matching parameter, whichever case
                        // ran.
                        break;
                    }
                }

                // Written only when the predefinition was found; otherwise the fields keep their
                // null defaults.
                sTag.dflt = strDefault;
                sTag.lower = strMin;
                sTag.upper = strMax;
            }

            return sTag;
        }

        /// <summary>
        /// Wired to the Enter event of the provider, visit-count, timeframe and panel combos.
        /// </summary>
        private void SetControlFocus(System.Object sender, System.EventArgs e)
        {
            // Entering a control clears its error icon. The icon returns only if validation fails
            // again.
            errDUserAppPrefs.SetError((Control)sender, string.Empty);
        }

        /// <summary>
        /// Replays the user's stored definition into the page: one server row per source, each
        /// passed to InitDefMyPatsParams, whose checkbox changes raise the same handlers a user
        /// click would.
        /// </summary>
        private void InitDefMyPats()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                string strQry;
                string strSource;
                string strParams;

                strQry = "BQI GET USER MY PATIENTS DEF";
                // Each returned row carries a SOURCE_NAME and a PARMS string; an empty PARMS
                // leaves that source's checkbox unchecked.
                DataTable myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_UserMyPatDef");
                m_dsUserPrefs.Tables.Add(myTable.Copy());

                foreach (DataRow myRow in m_dsUserPrefs.Tables["tmp_UserMyPatDef"].Rows)
                {
                    strSource = iCareUtilities.RowToValStr(myRow, "SOURCE_NAME");
                    strParams = iCareUtilities.RowToValStr(myRow, "PARMS");
                    // Rows are handled in server order, and a later row can change the shared
                    // provider combo and its Tag.
                    InitDefMyPatsParams(strSource, strParams);
                }

                // Outside the wizard, an empty stored definition is shown as No Provider Selected.
                // In the wizard it is left unchecked, so the user must pick a provider type or
                // check the box.
                if (!WizardMode)
                {
                    if (!chkDPCP.Checked && !chkCaseManager.Checked && !chkPrimary.Checked && !chkBoth.Checked)
                    {
                        chkNoPatients.Checked = true;
                    }
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Applies one stored source to the page in two steps: the switch sets the Tags and checks
        /// the source's checkbox, then the loop applies each name=value piece. cboVisits and
        /// cboTimeframe are set only for the Primary and Primary/Secondary sources.
        /// </summary>
        private void InitDefMyPatsParams(string strSource, string strParams)
        {
            string[] strParamsArray;
            int i;
            string strParam;
            string strValue;
            ComboBox cbo = null;
            ComboBox cboVisits = null;
            ComboBox cboTimeframe = null;

            cbo = cboDPCPProv;
            // The provider combo's tag is replaced for every source row, so the PROV default from
            // the last row read is the one that stays.
            cbo.Tag = SetControlTagValue(strSource, "PROV");
            switch (strSource)
            {
                case "MY PATIENTS-DPCP":
                    // Any non-empty PARMS checks the box, even one that has no PROV piece.
                    if (strParams != "")
                    {
                        // If no provider has been selected yet, the checkbox is still disabled;
                        // Checked can be set anyway, and the box becomes usable once a provider is
                        // selected.
                        chkDPCP.Checked = true;
                    }
                    break;
                case "MY PATIENTS-PRIMARY":
                    // Tags are set before the checkbox is checked because checking it raises
                    // chkPrimary_CheckedChanged, which reads the tags to build and default the
                    // lists.
                    cboVisits = cboPrimNumOfVisits;
                    cboVisits.Tag = SetControlTagValue(strSource, "VISITS");
                    cboTimeframe = cboPrimTimeframe;
                    cboTimeframe.Tag = SetControlTagValue(strSource, "TMFRAME");
                    if (strParams != "")
                    {
                        chkPrimary.Checked = true;
                    }
                    break;
                case "MY PATIENTS-PRIMARY/SECONDARY":
                    // Same order as Primary: the ranges must be on the tags before chkBoth's
                    // CheckedChanged builds its lists.
                    cboVisits = cboBothNumOfVisits;
                    cboVisits.Tag = SetControlTagValue(strSource, "VISITS");
                    cboTimeframe = cboBothTimeframe;
                    cboTimeframe.Tag = SetControlTagValue(strSource, "TMFRAME");
                    if (strParams != "")
                    {
                        chkBoth.Checked = true;
                    }
                    break;
                // The Case Manager source sets nothing, so only its PROV and SPEC pieces, if
                // present, are applied below.
                case "MY PATIENTS-CASE MANAGER":
                    // no more options
                    break;
                // Only the Specialty Provider source drives chkCaseManager, despite that
                // checkbox's name.
                case "MY PATIENTS-SPECIALTY PROVIDER":
                    // no more options
                    if (strParams != "")
                    {
                        chkCaseManager.Checked = true;
                    }
                    break;
                default:
                    // An unknown source still has its PROV and SPEC pieces applied below.
                    System.Windows.Forms.MessageBox.Show(this, "Unexpected SOURCE_NAME = " + strSource);
                    break;
            }

            if (cbo == null) return;

            // The pieces are read as name=value pairs, the form in which SaveDefMyPats writes
            // them.
            strParamsArray = iCareUtilities.ParseRPCstring(strParams);
            foreach (string strPieces in strParamsArray)
            {
                // A piece counts only if it has a non-empty name before "=". Pieces with no "=" or
                // starting with "=" are skipped.
                i = strPieces.IndexOf("=");
                if (i > 0)
                {
                    strParam = strPieces.Substring(0, i);
                    // For "PROV=1234" this gives strParam "PROV" and strValue "1234"; for "PROV="
                    // strValue is empty and the default is tried instead.
                    strValue = strPieces.Substring(i + 1, strPieces.Length - i - 1);
                    switch (strParam)
                    {
                        case "PROV":
                            // The provider list loads on first use and is shared with
                            // cboDPCPProv_DropDown through the "Users" table, so it is fetched
                            // from the server at most once.
                            if (cbo.DataSource == null)
                            {
                                if (m_dsUserPrefs.Tables.IndexOf("Users") == -1)
                                {
                                    m_dsUserPrefs.Tables.Add(iCareUtilities.RPMSGetGlobalTable("Users", false).Copy());
                                }

                                // The table is copied before binding, so sorting and the combo's
                                // currency do not reach the shared "Users" table.
                                DataTable myTable = m_dsUserPrefs.Tables["Users"].Copy();
                                myTable.DefaultView.Sort = "Column1";
                                cbo.DataSource = myTable.DefaultView;
                                cbo.DisplayMember = "Column1";
                                // A new binding selects the first row. Clearing the selection
                                // keeps that row from being taken as the saved provider.
                                cbo.SelectedIndex = -1;
                            }
                            // An empty saved value falls back to the server default. If that
                            // default is also empty, no provider is matched and the selection
                            // stays as it is.
                            if (strValue == "" && ((ParamSettings)cbo.Tag).dflt != "") strValue = ((ParamSettings)cbo.Tag).dflt.ToString();
                            // Rows are matched on IEN while the combo shows Column1, so the saved
                            // value has to be the provider's IEN, not the name.
                            for (int j = 0; j < cbo.Items.Count; j++)
                            {
                                DataRowView row = (DataRowView)cbo.Items[j];
                                if (strValue == row["IEN"].ToString())
                                {
                                    // Setting the index raises cboDPCPProv_SelectedIndexChanged,
                                    // which enables the type checkboxes; a Primary or
                                    // Primary/Secondary box that is already checked then enables
                                    // its own combos through its EnabledChanged handler.
                                    cbo.SelectedIndex = j;
                                    break;
                                }
                            }
                            break;
                        // This case and TMFRAME read cboVisits and cboTimeframe, which are
                        // non-null only for the two visit-based sources.
                        case "VISITS":
                            // With "VISITS=" and a default of "2", strValue becomes "2" before the
                            // search below.
                            if (strValue == "" && ((ParamSettings)cboVisits.Tag).dflt != "") strValue = ((ParamSettings)cboVisits.Tag).dflt.ToString();
                            // FindString matches a prefix, case-insensitively, from the top of the
                            // list. Counts are listed in ascending order, so "1" finds 1 before
                            // 10. If the list is not yet bound, the result is -1 and nothing is
                            // selected.
                            cboVisits.SelectedIndex = cboVisits.FindString(strValue);
                            break;
                        case "TMFRAME":
                            // Example: "TMFRAME=" with a default of "T-12M" selects the row whose
                            // REL_TF_CODE is T-12M.
                            if (strValue == "" && ((ParamSettings)cboTimeframe.Tag).dflt != "") strValue = ((ParamSettings)cboTimeframe.Tag).dflt.ToString();
                            for (int j = 0; j < cboTimeframe.Items.Count; j++)
                            {
                                DataRowView row = (DataRowView)cboTimeframe.Items[j];
                                // Timeframes are matched on the code, such as "T-12M", not on the
                                // description shown.
                                if (strValue == row["REL_TF_CODE"].ToString())
                                {
                                    cboTimeframe.SelectedIndex = j;
                                    break;
                                }
                            }
                            break;
                        case "SPEC":
                            string[] strParameterArray;
                            DataTable myTableSpec;
                            DataRow myRow;

                            // The value lists specialty type IENs, which SaveDefMyPats writes with
                            // character 29 between them.
                            strParameterArray = iCareUtilities.ParseRPCmultiple(strValue);

                            // Rows.Find needs a primary key on the global specialty table. The
                            // view sort only affects display order.
                            if (m_dsUserPrefs.Tables.IndexOf("SpecialtyProviderTypes") == -1)
                            {
                                m_dsUserPrefs.Tables.Add(iCareUtilities.RPMSGetGlobalTable("SpecialtyProviderTypes", false).Copy());
                                m_dsUserPrefs.Tables["SpecialtyProviderTypes"].DefaultView.Sort = "Column1";
                            }
                            if (m_dsUserPrefs.Tables.IndexOf("SpecProvParams") == -1)
                            {
                                // Clone copies the schema and key but no rows. Rows are then
                                // imported for only the saved specialty types.
                                myTableSpec = m_dsUserPrefs.Tables["SpecialtyProviderTypes"].Clone();
                                myTableSpec.TableName = "SpecProvParams";
                                m_dsUserPrefs.Tables.Add(myTableSpec);
                            }
                            else m_dsUserPrefs.Tables["SpecProvParams"].Clear();

                            for (int j = 0; j <= strParameterArray.GetUpperBound(0); j++)
                            {
                                if (strParams[j].ToString() != "")
                                {
                                    // Rows.Find searches by primary key and throws
                                    // MissingPrimaryKeyException if the table has none.
                                    myRow = m_dsUserPrefs.Tables["SpecialtyProviderTypes"].Rows.Find(strParameterArray[j].ToString());
                                    // IENs not found among the known specialty types are skipped.
                                    if (myRow != null )
                                    {
                                        // ImportRow copies the row and its values into the clone,
                                        // leaving the cached global copy unchanged.
                                        m_dsUserPrefs.Tables["SpecProvParams"].ImportRow(myRow);
                                    }
                                }
                            }
                            lstSpecProvTypes.DisplayMember = "Column1";
                            lstSpecProvTypes.ValueMember = "IEN";
                            // The display and value members are set first, so the list shows
                            // Column1 as soon as it is bound.
                            lstSpecProvTypes.DataSource = m_dsUserPrefs.Tables["SpecProvParams"].DefaultView;
                            // ClearSelected leaves the list showing the chosen types without any
                            // of them highlighted.
                            lstSpecProvTypes.ClearSelected();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Sends the whole definition as four BQI SET USER MY PATIENTS DEF calls in fixed order,
        /// DPCP, Primary, Primary/Secondary and Specialty Provider, each carrying the source name
        /// and its parameter string.
        /// </summary>
        private void SaveDefMyPats()
        {
            string strSource = "";
            string strParms = "";
            string strID = "";
            string strVisits = "";
            string strTimeframe = "";

            // Source = MY PATIENTS-DPCP
            // Params = PROV=ien
            strSource = "MY PATIENTS-DPCP";
            strParms = "";
            // Every source is sent on each save. A source that is unchecked or disabled is sent
            // with empty parameters, so its stored definition follows the checkbox state.
            if (chkDPCP.Enabled && chkDPCP.Checked)
            {
                // A checked DPCP with no provider selected is sent with empty parameters.
                if(cboDPCPProv.SelectedIndex != -1)
                {
                    // The parameter string is "PROV=" followed by the provider IEN, for example
                    // "PROV=1234".
                    strParms = "PROV=";
                    // The combo has no ValueMember, so SelectedValue is the bound item itself, a
                    // DataRowView.
                    DataRowView row = (DataRowView)cboDPCPProv.SelectedValue;
                    strID = row["IEN"].ToString();
                    strParms += strID;
                }
            }

            // For provider 1234 the command reads "BQI SET USER MY PATIENTS DEF^MY
            // PATIENTS-DPCP^PROV=1234"; an unchecked source ends in a bare "^".
            string strQry = "BQI SET USER MY PATIENTS DEF" + "^" + strSource + "^" + strParms;
            DataTable myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_UserPrefs");
            // The reply is kept under tmp_UserPrefs, replacing the previous call's reply.
            if (m_dsUserPrefs.Tables.IndexOf("tmp_UserPrefs") != -1) m_dsUserPrefs.Tables.Remove("tmp_UserPrefs");
            m_dsUserPrefs.Tables.Add(myTable.Copy());
            // Debug.Assert runs only in debug builds. In a release build, an empty result table
            // makes Rows[0] throw.
            System.Diagnostics.Debug.Assert(myTable.Rows.Count == 1);
            DataRow myRow = myTable.Rows[0];
            // The direct cast needs the RESULT column to hold a boxed int. Any other type throws
            // InvalidCastException. Any value other than 1 is reported as a failed save.
            int intResult = (int)myRow["RESULT"];
            // A failed source only shows a message; the remaining sources are still sent.
            if (intResult != 1)
            {
                MessageBox.Show(this, "Error: Unable to save user My Patients DPCP definition, please try again later.");
            }

            // Source = MY PATIENTS-PRIMARY
            // Params = PROV=ien^VISITS=1^TMFRAME=T-12M
            strSource = "MY PATIENTS-PRIMARY";
            strParms = "";
            if (chkPrimary.Enabled && chkPrimary.Checked)
            {
                // The parameters are built only when a provider, a visit count and a timeframe are
                // all selected. Otherwise an empty string is sent.
                if (cboDPCPProv.SelectedIndex != -1 && cboPrimNumOfVisits.SelectedIndex != -1 && cboPrimTimeframe.SelectedIndex != -1)
                {
                    strParms = "PROV=";
                    DataRowView row = (DataRowView)cboDPCPProv.SelectedValue;
                    strID = row["IEN"].ToString();
                    // Character 28 separates name=value pairs. For example, provider 1234, 2
                    // visits and T-12M give "PROV=1234", char 28, "VISITS=2", char 28,
                    // "TMFRAME=T-12M". The "^" in the comment above stands for this separator.
                    strParms += strID + (char)28 + "VISITS=";
                    // SelectedValue is the NUM column because ValueMember is NUM, and
                    // Convert.ToString turns 2 into "2".
                    strVisits = Convert.ToString(cboPrimNumOfVisits.SelectedValue);
                    strParms += strVisits + (char)28 + "TMFRAME=";
                    // ValueMember is REL_TF_CODE, so the code is sent, not the description shown.
                    strTimeframe = Convert.ToString(cboPrimTimeframe.SelectedValue);
                    strParms += strTimeframe;
                }
            }

            strQry = "BQI SET USER MY PATIENTS DEF" + "^" + strSource + "^" + strParms;
            myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_UserPrefs");
            if (m_dsUserPrefs.Tables.IndexOf("tmp_UserPrefs") != -1) m_dsUserPrefs.Tables.Remove("tmp_UserPrefs");
            m_dsUserPrefs.Tables.Add(myTable.Copy());
            System.Diagnostics.Debug.Assert(myTable.Rows.Count == 1);
            myRow = myTable.Rows[0];
            intResult = (int)myRow["RESULT"];
            if (intResult != 1)
            {
                MessageBox.Show(this, "Error: Unable to save user My Patients Primary definition, please try again later.");
            }

            // Source = MY PATIENTS-PRIMARY/SECONDARY
            // Params = PROV=ien^VISITS=1^TMFRAME=T-12M
            strSource = "MY PATIENTS-PRIMARY/SECONDARY";
            strParms = "";
            if (chkBoth.Enabled && chkBoth.Checked)
            {
                // Same three conditions as Primary, checked against the Primary/Secondary combos.
                if (cboDPCPProv.SelectedIndex != -1 && cboBothNumOfVisits.SelectedIndex != -1 && cboBothTimeframe.SelectedIndex != -1)
                {
                    strParms = "PROV=";
                    DataRowView row = (DataRowView)cboDPCPProv.SelectedValue;
                    strID = row["IEN"].ToString();
                    strParms += strID + (char)28 + "VISITS=";
                    strVisits = Convert.ToString(cboBothNumOfVisits.SelectedValue);
                    strParms += strVisits + (char)28 + "TMFRAME=";
                    strTimeframe = Convert.ToString(cboBothTimeframe.SelectedValue);
                    strParms += strTimeframe;
                }
            }

            strQry = "BQI SET USER MY PATIENTS DEF" + "^" + strSource + "^" + strParms;
            myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_UserPrefs");
            if (m_dsUserPrefs.Tables.IndexOf("tmp_UserPrefs") != -1) m_dsUserPrefs.Tables.Remove("tmp_UserPrefs");
            m_dsUserPrefs.Tables.Add(myTable.Copy());
            System.Diagnostics.Debug.Assert(myTable.Rows.Count == 1);
            myRow = myTable.Rows[0];
            intResult = (int)myRow["RESULT"];
            if (intResult != 1)
            {
                MessageBox.Show(this, "Error: Unable to save user My Patients Primary or Secondary definition, please try again later.");
            }

            // Source = MY PATIENTS-SPECIALTY PROVIDER
            // Params = PROV=ien
            strSource = "MY PATIENTS-SPECIALTY PROVIDER";
            strParms = "";
            if (chkCaseManager.Enabled && chkCaseManager.Checked)
            {
                if (cboDPCPProv.SelectedIndex != -1)
                {
                    strParms = "PROV=";
                    DataRowView row = (DataRowView)cboDPCPProv.SelectedValue;
                    strID = row["IEN"].ToString();
                    strParms += strID;
                }
                // SPEC is appended even when no provider is selected, so the string can start with
                // the char 28 separator.
                strParms += (char)28 + "SPEC=";
                // Every item in the list is sent, highlighted or not; with an empty list the
                // string ends in "SPEC=".
                for (int i = 0; i < lstSpecProvTypes.Items.Count; i++)
                {
                    DataRowView row = (DataRowView)lstSpecProvTypes.Items[i];
                    // Character 29 separates multiple specialty type IENs within SPEC. For
                    // example, types 5 and 9 give "SPEC=5", char 29, "9".
                    if (i > 0) strParms += (char)29;
                    strParms += row["IEN"].ToString();
                }
            }
            strQry = "BQI SET USER MY PATIENTS DEF" + "^" + strSource + "^" + strParms;
            myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_UserPrefs");
            if (m_dsUserPrefs.Tables.IndexOf("tmp_UserPrefs") != -1) m_dsUserPrefs.Tables.Remove("tmp_UserPrefs");
            m_dsUserPrefs.Tables.Add(myTable.Copy());
            System.Diagnostics.Debug.Assert(myTable.Rows.Count == 1);
            myRow = myTable.Rows[0];
            intResult = (int)myRow["RESULT"];
            if (intResult != 1)
            {
                MessageBox.Show(this, "Error: Unable to save user My Patients Specialty Provider definition, please try again later.");
            }
            // WasDefSaved is set even when the server reports a failure, because it records only
            // that the save was attempted.
            WasDefSaved = true;
        }

        /// <summary>
        /// Checks only the state of the page and sets or clears error icons; it changes no control
        /// value, so OK, Closing and every tab change can call it. The provider selection itself is
        /// not checked, and a type counts when checked even if it is disabled.
        /// </summary>
        private bool ValidateDefMyPats()
        {
            bool bIsValid = true;

            // No Provider Selected skips every other check. Each branch below also clears errors
            // left on controls that no longer need a value.
            if (!chkNoPatients.Checked)
            {                
                // With No Provider Selected unchecked, at least one of the four types has to be
                // checked, and the icon for this goes on chkNoPatients.
                if (!chkDPCP.Checked && !chkCaseManager.Checked && !chkPrimary.Checked && !chkBoth.Checked)
                {
                    bIsValid = false;
                    errDUserAppPrefs.SetError(chkNoPatients, "Please check at least one provider type.");
                }
                else
                {
                    errDUserAppPrefs.SetError(chkNoPatients, string.Empty);
                    // Primary and Primary/Secondary each need both a visit count and a timeframe
                    // selected.
                    if (chkPrimary.Checked)
                    {
                        if (cboPrimNumOfVisits.SelectedIndex == -1)
                        {
                            bIsValid = false;
                            errDUserAppPrefs.SetError(cboPrimNumOfVisits, "Please select a number of visits.");
                        }
                        else
                        {
                            errDUserAppPrefs.SetError(cboPrimNumOfVisits, string.Empty);
                        }
                        if (cboPrimTimeframe.SelectedIndex == -1)
                        {
                            bIsValid = false;
                            errDUserAppPrefs.SetError(cboPrimTimeframe, "Please select a timeframe.");
                        }
                        else
                        {
                            errDUserAppPrefs.SetError(cboPrimTimeframe, string.Empty);
                        }
                    }
                    else
                    {
                        errDUserAppPrefs.SetError(cboPrimNumOfVisits, string.Empty);
                        errDUserAppPrefs.SetError(cboPrimTimeframe, string.Empty);
                    }
                    if (chkBoth.Checked)
                    {
                        if (cboBothNumOfVisits.SelectedIndex == -1)
                        {
                            bIsValid = false;
                            errDUserAppPrefs.SetError(cboBothNumOfVisits, "Please select a number of visits.");
                        }
                        else
                        {
                            errDUserAppPrefs.SetError(cboBothNumOfVisits, string.Empty);
                        }
                        if (cboBothTimeframe.SelectedIndex == -1)
                        {
                            bIsValid = false;
                            errDUserAppPrefs.SetError(cboBothTimeframe, "Please select a timeframe.");
                        }
                        else
                        {
                            errDUserAppPrefs.SetError(cboBothTimeframe, string.Empty);
                        }
                    }
                    else
                    {
                        errDUserAppPrefs.SetError(cboBothNumOfVisits, string.Empty);
                        errDUserAppPrefs.SetError(cboBothTimeframe, string.Empty);
                    }
                    if (chkCaseManager.Checked)
                    {
                        // At least one specialty type must be listed when Specialty Provider is
                        // checked. The list is filled only through the Edit dialog or the saved
                        // definition.
                        if (lstSpecProvTypes.Items.Count == 0)
                        {
                            bIsValid = false;
                            errDUserAppPrefs.SetError(lstSpecProvTypes, "Please select at least one specialty provider type.");
                        }
                        else
                        {
                            errDUserAppPrefs.SetError(lstSpecProvTypes, string.Empty);
                        }
                    }
                    else
                    {
                        errDUserAppPrefs.SetError(lstSpecProvTypes, string.Empty);
                    }
                }
            }
            else
            {
                // Only the checkbox's own error is cleared here; icons already shown on type
                // controls stay until validation runs again with No Provider Selected unchecked.
                errDUserAppPrefs.SetError(chkNoPatients, string.Empty);
            }
 
            // True only if every check above passed; each failed check adds its own icon, so
            // several can show at once.
            return bIsValid;
        }

        /// <summary>
        /// Shared by every Define My Patients control and called directly by the checkbox handlers,
        /// so changes made in code during loading set it too.
        /// </summary>
        private void DefIsDirty(System.Object sender, System.EventArgs e)
        {
            IsDefDirty = true;
        }

        /// <summary>
        /// Loads the panel list and the user's stored startup and patient-view values, then sets
        /// the radio buttons and panel selection, and ends by calling InitPatientView.
        /// </summary>
        private void InitStartupView()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                string strQry;
                strQry = "BQI GET PANEL LIST";
                // Returns the panels the user can choose from, with the PANEL_ID, PANEL_IEN,
                // PANEL_NAME, OWNER and OWNER_NAME columns read below and at save time.
                DataTable myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_PanelList");
                DataTable myUser;
                DataRow[] rowArray;
                DataRow myRow;
                DataRowView row;
                int i;
                DataColumn myColumn = new DataColumn();
                DataColumn[] myColumns = new DataColumn[1];
                myColumn = myTable.Columns["PANEL_ID"];
                myColumns[0] = myColumn;
                // PANEL_ID is made the key before the copy, and Copy keeps that primary key on the
                // dataset's table.
                myTable.PrimaryKey = myColumns;

                // add in owner
                m_dsUserPrefs.Tables.Add(myTable.Copy());
                // Panels owned by another user get an "(Owner: name)" suffix. This is done before
                // sorting, so the sort includes the suffix.
                foreach (DataRow temprow in m_dsUserPrefs.Tables["tmp_PanelList"].Rows)
                {
                    // OWNER is compared with the logged-on user's DUZ, so only panels the user
                    // owns keep their plain name.
                    if (PatientRegDocumentManager.Current.RemoteSession.User.Duz != iCareUtilities.RowToValStr(temprow, "OWNER"))
                    {
                        // Example: a panel named Diabetes owned by another user is shown as
                        // "Diabetes (Owner: " followed by its OWNER_NAME and ")".
                        temprow["PANEL_NAME"] = temprow["PANEL_NAME"] + " (Owner: " + iCareUtilities.RowToValStr(temprow, "OWNER_NAME") + ")";
                    }
                }

                m_dsUserPrefs.Tables["tmp_PanelList"].DefaultView.Sort = "PANEL_NAME";
                cboPanelList.DisplayMember = "PANEL_NAME";
                // Binding selects a row and raises SelectedIndexChanged, which marks Startup View
                // dirty; InitializeForm clears that flag afterwards.
                cboPanelList.DataSource = m_dsUserPrefs.Tables["tmp_PanelList"].DefaultView;

                // get user prefs
                strQry = "BQI GET USER PREFS";
                // Expected to return one row with the stored view code, panel owner, IEN and id,
                // patient tab and size; Rows[0] below needs that row to exist.
                myUser = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_UserPrefs");
                if (m_dsUserPrefs.Tables.IndexOf("tmp_UserDefs") != -1) m_dsUserPrefs.Tables.Remove("tmp_UserPrefs");
                m_dsUserPrefs.Tables.Add(myUser.Copy());
                // Values are read from the fetched table, and the copy added to the dataset is
                // removed a few steps later.
                myRow = myUser.Rows[0];
                m_strOrigDefView = iCareUtilities.RowToValStr(myRow, "DEFAULT_VIEW");
                // An empty stored view falls back to "S", Split View. Saving compares against this
                // value, so a first save still sends when another view is chosen.
                if (m_strOrigDefView == "") m_strOrigDefView = "S";
                m_strOrigOwner = iCareUtilities.RowToValStr(myRow, "OWNER");
                m_strOrigPanelIEN = iCareUtilities.RowToValStr(myRow, "PANEL_IEN");
                m_strOrigPanelID = iCareUtilities.RowToValStr(myRow, "PANEL_ID");
                m_strOrigPatView = iCareUtilities.RowToValStr(myRow, "PATIENT_VIEW");
                // RECORD_VIEW holds the size code that InitPatientView maps to Normal or
                // Maximized.
                m_strOrigPatViewSize = iCareUtilities.RowToValStr(myRow, "RECORD_VIEW");
                // An empty patient view falls back to "C", which is then matched against the tab
                // IENs.
                if (m_strOrigPatView == "") m_strOrigPatView = "C";

                // The user prefs row is copied into the m_strOrig fields above, so its table is
                // dropped from the dataset here.
                m_dsUserPrefs.Tables.Remove("tmp_UserPrefs");

                // Checking a radio button raises StartupIsDirty; for "P",
                // radPanelView_CheckedChanged also shows the panel label and combo.
                switch (m_strOrigDefView)
                {
                    case "F":
                        radFlagView.Checked = true;
                        break;
                    case "L":
                        radPanelList.Checked = true;
                        break;
                    case "P":
                        radPanelView.Checked = true;
                        cboPanelList.Enabled = true;
                        break;
                    case "S":
                        radSplitView.Checked = true;
                        break;
                    default:
                        radSplitView.Checked = true;
                        break;
                }
                // Binding selects the first panel. Clearing it first means only the stored panel
                // id, if found, ends up selected.
                cboPanelList.SelectedIndex = -1;
                if (m_strOrigPanelID != null)
                {
                    // The stored panel is found by PANEL_ID, while SaveStartupView sends OWNER and
                    // PANEL_IEN; with no match the combo stays empty.
                    for (i = 0; i < cboPanelList.Items.Count; i++)
                    {
                        row = (DataRowView)cboPanelList.Items[i];
                        if (m_strOrigPanelID == row["PANEL_ID"].ToString())
                        {
                            cboPanelList.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // initialize patient view
                InitPatientView();
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Sets the size radio button from the stored code and, on the first call, binds the
        /// startup tab list and selects the stored tab.
        /// </summary>
        private void InitPatientView()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                DataTable myTable;
                int i;

                // "N" and any unknown code both map to Normal. Only "X" gives Maximized.
                switch (m_strOrigPatViewSize)
                {
                    case "N":
                        radMinimized.Checked = true;
                        break;
                    case "X":
                        radMaximized.Checked = true;
                        break;
                    default:
                        radMinimized.Checked = true;
                        break;
                }

                // The tab list is bound once. A later call only resets the size radio buttons.
                if (cboPatientView.DataSource == null)
                {
                    if (m_dsUserPrefs.Tables.IndexOf("Tabs") == -1)
                    {
                        myTable = iCareUtilities.RPMSGetGlobalTable("Tabs", false);
                        if (m_dsUserPrefs.Tables.IndexOf("Tabs") != -1) m_dsUserPrefs.Tables.Remove("Tabs");
                        m_dsUserPrefs.Tables.Add(myTable.Copy());
                    }
                    // The combo gets a filtered copy; binding it selects the first Patient tab,
                    // which stays selected if the stored IEN matches no row and is then sent on
                    // save.
                    myTable = m_dsUserPrefs.Tables["Tabs"].Copy();
                    // Only rows of type Patient are offered as the startup tab, on a copy so the
                    // cached "Tabs" table keeps all rows.
                    myTable.DefaultView.RowFilter = "TAB_TYPE = 'Patient'";
                    cboPatientView.DisplayMember = "TAB_NAME";
                    // With IEN as ValueMember, SelectedValue at save time is the tab's IEN.
                    cboPatientView.ValueMember = "IEN";
                    cboPatientView.DataSource = myTable.DefaultView;

                    for (i = 0; i < cboPatientView.Items.Count; i++)
                    {
                        DataRowView row = (DataRowView)cboPatientView.Items[i];
                        if (m_strOrigPatView == row["IEN"].ToString())
                        {
                            cboPatientView.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Reads the startup and patient-view controls, checks that Panel View has a panel, and
        /// sends one BQI SET USER PREFS call when anything differs from the loaded values. It is
        /// called only from ubtnOK_Click.
        /// </summary>
        private void SaveStartupView()
        {
            string strViewDefaultView = null;
            string strPanelID = null;
            string strPanelIEN = null;
            string strPatView = null;
            DataRowView row;

            DataTable myTable;
            DataRow myRow;
            int intResult;
            string strQry;
            // Starts as Normal; only a checked Maximized changes it.
            string strPatRec = "N";

            // The radio buttons share one page, so at most one is checked and at most one of these
            // assignments takes effect.
            if (radFlagView.Checked) strViewDefaultView = "F";
            if (radPanelList.Checked) strViewDefaultView = "L";
            if (radSplitView.Checked) strViewDefaultView = "S";
            if (radPanelView.Checked)
            {
                strViewDefaultView = "P";
                if (!(cboPanelList.SelectedIndex == -1))
                {
                    // The selected item of a bound DataView combo is a DataRowView. The owner is
                    // sent in the panel-id slot, which matches the comparison with m_strOrigOwner
                    // below.
                    row = (DataRowView)cboPanelList.SelectedValue;
                    strPanelID = row["OWNER"].ToString();
                    // Both values come from the selected panel row; with no panel selected they
                    // stay null and the check below stops the save.
                    strPanelIEN = row["PANEL_IEN"].ToString();
                }
            }
            // Null means no startup radio button is checked. Split View starts checked, so this
            // needs every option cleared.
            if (strViewDefaultView == null)
            {
                // Nothing is sent on this path.
                MessageBox.Show(this, "Please select a Startup View option before clicking the 'OK' button");
            }
            else
            {
                // Panel View needs a panel. Without one, the user gets a message and nothing is
                // sent.
                if (strViewDefaultView == "P" && (strPanelID == null || strPanelIEN == null))
                {
                    MessageBox.Show(this, "Please select a Panel from the list when Panel View is selected before clicking the 'OK' button");
                    cboPanelList.Focus();
                }
                else
                {

                    // With no tab selected strPatView stays null, which the concatenation below
                    // turns into an empty field.
                    if (!(cboPatientView.SelectedIndex == -1))
                    {
                        strPatView = cboPatientView.SelectedValue.ToString();
                    }
                    // Size is "N" (Normal) unless Maximized is checked, which matches the codes
                    // read in InitPatientView.
                    if (radMaximized.Checked==true)
                    {
                        strPatRec = "X";
                    }

                    // The server is called only when some value differs from what was loaded in
                    // InitStartupView. Opening and closing with no real change sends nothing.
                    if (strViewDefaultView != m_strOrigDefView || strPanelID != m_strOrigOwner || strPanelIEN != m_strOrigPanelIEN || strPatView != m_strOrigPatView || strPatRec != 
                        m_strOrigPatViewSize)
                    {
                        // The fields are positional: view code, panel owner, panel IEN, an empty
                        // slot, patient tab, then size. The "^^" keeps that empty slot in place.
                        strQry = "BQI SET USER PREFS" + "^" + strViewDefaultView + "^" + strPanelID + "^" + strPanelIEN + "^^" + strPatView + "^" + strPatRec;
                        myTable = PatientRegDocumentManager.Current.RPMSDataTable(strQry, "tmp_UserPrefs");
                        if (m_dsUserPrefs.Tables.IndexOf("tmp_UserPrefs") != -1) m_dsUserPrefs.Tables.Remove("tmp_UserPrefs");
                        m_dsUserPrefs.Tables.Add(myTable.Copy());
                        System.Diagnostics.Debug.Assert(myTable.Rows.Count == 1);
                        myRow = myTable.Rows[0];
                        intResult = (int)myRow["RESULT"];
                        // Any RESULT other than 1 shows a single message; ubtnOK_Click still
                        // clears the flags and closes.
                        if (intResult != 1)
                        {
                            MessageBox.Show(this, "Error: Unable to save user preferences, please try again later.");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only Panel View has a requirement, a selected panel; every other view clears the panel
        /// combo's error.
        /// </summary>
        private bool ValidateStartupView()
        {
            bool bValid = true;
            if (radPanelView.Checked)
            {
                if (cboPanelList.SelectedIndex == -1)
                {
                    bValid = false;
                    errDUserAppPrefs.SetError(cboPanelList, "Please select a panel for the startup view.");
                }
                else
                {
                    errDUserAppPrefs.SetError(cboPanelList, string.Empty);
                }
            }
            else
            {
                errDUserAppPrefs.SetError(cboPanelList, string.Empty);
            }

            return bValid;
        }
        /// <summary>
        /// Called from ubtnOK_Click when Patient View is the page in view.
        /// </summary>
        private bool ValidatePatientView()
        {
            bool bValid = true;
            // This page has no required field, so it always passes.
            return bValid;
        }

        /// <summary>
        /// Shared by the startup radio buttons and the panel combo.
        /// </summary>
        private void StartupIsDirty(System.Object sender, System.EventArgs e)
        {
            IsStartupDirty = true;
        }
        /// <summary>
        /// Shared by the tab combo and both size radio buttons.
        /// </summary>
        private void PatientViewIsDirty(System.Object sender, System.EventArgs e)
        {
            IsPatientViewDirty = true;
        }

        /// <summary>
        /// Clears all four flags, the same resets InitializeForm makes after loading.
        /// </summary>
        private void DUserAppPrefs_Load(object sender, EventArgs e)
        {
            IsDefDirty = false;
            WasDefSaved = false;
            IsStartupDirty = false;
            IsPatientViewDirty = false;
        }

        /// <summary>
        /// Reached from the OK button, from Next on the last page and from PerformClick in the
        /// Closing prompt. It validates only the visible page, saves each edited page, clears the
        /// flags and closes.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // validate current page first
            if (utbcUserPrefs.SelectedTab != null)
            {
                // Only the tab that is showing is validated here. The other pages are checked
                // again in DUserAppPrefs_Closing when DialogResult is OK.
                switch (utbcUserPrefs.SelectedTab.Key.ToString())
                {
                    case "Define My Patients":
                        if (!ValidateDefMyPats())
                        {
                            MessageBox.Show(this, "Define My Patients settings are invalid.\nPlease address the highlighted controls before continuing to another tab or clicking OK", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Returning skips the saves and the explicit Close, and the error
                            // icons stay on the controls that need attention.
                            return;
                        }
                        break;
                    case "Startup View":
                        if (!ValidateStartupView())
                        {
                            MessageBox.Show(this, "Startup View setting is invalid.\nPlease address the highlighted controls before continuing to another tab or clicking OK", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        break;
                    case "Patient View":
                        if (!ValidatePatientView())
                        {
                            MessageBox.Show(this, "Patient View setting is invalid.\nPlease address the highlighted controls before continuing to another tab or clicking OK", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Each page is saved only if it was edited. Startup View and Patient View share one
            // server call, so either flag triggers it.
            if (IsDefDirty)
            {
                SaveDefMyPats();
                // Cleared right after the save, so the Closing handler sees no unsaved edits on
                // this page.
                IsDefDirty = false;
            }

            if (IsStartupDirty || IsPatientViewDirty)
            {
                SaveStartupView();
                IsStartupDirty = false;
                IsPatientViewDirty = false;
            }

            // Setting DialogResult before Close lets DUserAppPrefs_Closing tell an OK close from a
            // Cancel or control-box close.
            DialogResult = DialogResult.OK;
            // Close raises DUserAppPrefs_Closing, which can still cancel the close if a page is
            // invalid.
            Close();
        }

        /// <summary>
        /// Runs on every close path, including the nested Close made from the PerformClick below.
        /// </summary>
        private void DUserAppPrefs_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing with OK re-validates both Define My Patients and Startup View, whatever tab
            // is showing. An invalid page cancels the close, and the form stays open.
            if (DialogResult == DialogResult.OK)
            {
                // The || stops at the first failure, so Startup View is not checked while Define
                // My Patients is invalid.
                if(!ValidateDefMyPats() || !ValidateStartupView())
                {
                    // Cancelling keeps the form open; the icons set by the failed validation show
                    // which controls need attention.
                    e.Cancel = true;
                    return;
                }
            }

            // Unsaved edits prompt on close: Yes runs the OK path, No discards the edits, and
            // Cancel keeps the form open.
            if (IsDefDirty || IsStartupDirty || IsPatientViewDirty)
            {
                // Yes is the default button, so pressing Enter saves.
                DialogResult myResponse = MessageBox.Show(this, "Do you want to save changes to user preferences?", "RPMS Patient Registration", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (myResponse == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    // PerformClick re-enters ubtnOK_Click, which saves, clears the dirty flags and
                    // calls Close again. Because the flags are cleared first, the nested close
                    // does not prompt a second time.
                    this.ubtnOK.PerformClick();

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                else if (myResponse == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancelling the event leaves the form open with its edits in place.
                    e.Cancel = true;
                }
                else
                {
                    // they clicked no
                }
            }
        }


        #region Wizard

        /// <summary>
        /// Runs before every tab change, from a header click or from code. SelectedTab is still the
        /// page being left and e.Tab is the target; setting e.Cancel keeps the current page.
        /// </summary>
        private void utbcUserPrefs_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            // The dirty state of Define My Patients is copied here, before any page validation
            // runs, each time a tab change is attempted.
            m_bIsDefDirtyTabChange = IsDefDirty;

            if (utbcUserPrefs.SelectedTab != null)
            {
                // In wizard mode only Next and Back set m_bButtonClicked, so clicking a tab header
                // directly is refused and the current tab stays selected.
                if (WizardMode && !m_bButtonClicked)
                {
                    // A header click in the wizard is refused before any page is validated.
                    MessageBox.Show(this, "Use Back or Next buttons to move between tabs.", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
                else
                {
                    // The checks depend on the page being left, not on the target.
                    switch (utbcUserPrefs.SelectedTab.Key.ToString())
                    {
                        case "Introduction":
                            if (WizardMode)
                            {
                                // From Introduction the wizard may move only to Define My
                                // Patients. Back is shown once the user leaves the first page.
                                if (e.Tab.Key != "Define My Patients")
                                {
                                    MessageBox.Show(this, "Please click Next to navigate to the next tab.", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // Cancelling here keeps Back hidden, since the line that shows
                                    // it is not reached.
                                    e.Cancel = true;
                                    return;
                                }

                                // Leaving Introduction for Define My Patients shows Back.
                                ubtnBack.Visible = true;
                            }
                            break;
                        case "Define My Patients":
                            // Leaving Define My Patients is blocked until it validates, in either
                            // mode. This keeps an invalid definition from being carried to later
                            // tabs.
                            if (!ValidateDefMyPats())
                            {
                                MessageBox.Show(this, "Define My Patients settings are invalid.\nPlease address the highlighted controls before continuing to another tab or clicking OK.\nIf no controls are highlighted, please check at least one Type to continue.", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;
                            }

                            if (WizardMode)
                            {
                                // In wizard mode, Define My Patients may only go back to
                                // Introduction or forward to Startup View.
                                if (e.Tab.Key != "Introduction" && e.Tab.Key != "Startup View")
                                {
                                    MessageBox.Show(this, "Please click Next to navigate to the next tab or Back to navigate to the previous tab.", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                    return;
                                }
                                // Back is hidden again on the first page, since there is nothing
                                // before Introduction.
                                if (e.Tab.Key == "Introduction") ubtnBack.Visible = false;
                            }
                            break;
                        case "Startup View":
                            // Outside the wizard, this validation is the only check on leaving
                            // Startup View.
                            if (!ValidateStartupView())
                            {
                                MessageBox.Show(this, "Startup View setting is invalid.\nPlease address the highlighted controls before continuing to another tab or clicking OK", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;
                            }

                            if (WizardMode)
                            {
                                // In wizard mode, Startup View accepts only a move back to
                                // Define My Patients, so only saving or Back leave this page.
                                if (e.Tab.Key != "Define My Patients")
                                {
                                    MessageBox.Show(this, "Please click Finish to save the current preferences or Back to navigate to the previous tab.", "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                    return;
                                }
                                ubtnBack.Visible = true;
                                if (e.Tab.Key == "Flag Setup")
                                    ubtnNext.Text = "Next >>";
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Moves one page forward by selecting the next tab in code, in the wizard or the plain
        /// dialog; on the last page it calls ubtnOK_Click instead.
        /// </summary>
        private void ubtnNext_Click(object sender, EventArgs e)
        {
            // This flag must be true while a tab is selected in code, or SelectedTabChanging
            // treats the change as a header click and cancels it in wizard mode.
            m_bButtonClicked = true;

            switch (utbcUserPrefs.SelectedTab.Key.ToString())
            {
                case "Introduction":
                    // Selecting the tab raises SelectedTabChanging, which can cancel the move and
                    // leave the current page selected.
                    utbcUserPrefs.Tabs["Define My Patients"].Selected = true;
                    break;
                case "Define My Patients":
                    utbcUserPrefs.Tabs["Startup View"].Selected = true;
                    break;
                case "Startup View":
                    if (WizardMode)
                    {
                        // In wizard mode the Patient View tab is hidden, so Startup View is the
                        // last step and Next saves and closes through the OK path.
                        ubtnOK_Click(sender, e);
                    }
                    else
                    {
                        // Outside the wizard Patient View is visible, so Startup View moves on to
                        // it.
                        utbcUserPrefs.Tabs["Patient View"].Selected = true;
                    }
                    break;
                case "Patient View":
                    // Outside the wizard, Patient View is the last tab, so Next acts as OK.
                    ubtnOK_Click(sender, e);
                    break;
                default:
                    break;
            }

            // The flag is reset so that a later header click is refused again. Selecting a tab
            // raises SelectedTabChanging synchronously, so the flag has already served its purpose
            // here.
            m_bButtonClicked = false;
        }

        private void ubtnBack_Click(object sender, EventArgs e)
        {
            // Same guard as in Next: Back's programmatic tab change must get past the wizard check
            // in SelectedTabChanging.
            m_bButtonClicked = true;

            switch (utbcUserPrefs.SelectedTab.Key.ToString())
            {
                case "Define My Patients":
                    // Going back from Define My Patients still validates that page first in
                    // SelectedTabChanging.
                    utbcUserPrefs.Tabs["Introduction"].Selected = true;
                    break;
                case "Startup View":
                    utbcUserPrefs.Tabs["Define My Patients"].Selected = true;
                    break;
                case "Patient View":
                    utbcUserPrefs.Tabs["Startup View"].Selected = true;
                    break;
                default:
                    break;
            }

            // Reset after the switch, whether or not the tab change was cancelled.
            m_bButtonClicked = false;
        }

        #endregion Wizard

        private void utbcUserPrefs_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Checking DPCP removes the "check at least one provider type" icon at once; unchecking
        /// leaves icons to the next validation.
        /// </summary>
        private void chkDPCP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                if (chkDPCP.Checked)
                {
                    errDUserAppPrefs.SetError(chkNoPatients, string.Empty);
                }
                else
                {

                }

                // Called directly, with this checkbox as the sender.
                DefIsDirty(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Enables the Edit button and the specialty list only while Specialty Provider is checked.
        /// </summary>
        private void chkCaseManager_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                if (chkCaseManager.Checked)
                {
                    errDUserAppPrefs.SetError(chkNoPatients, string.Empty);
                    ubtnEditSpecProv.Enabled = true;
                    lstSpecProvTypes.Enabled = true;
                }
                else
                {
                    // Unchecking clears the list's error, since validation no longer asks for a
                    // specialty type.
                    errDUserAppPrefs.SetError(lstSpecProvTypes, string.Empty);
                    ubtnEditSpecProv.Enabled = false;
                    lstSpecProvTypes.Enabled = false;
                }

                DefIsDirty(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// On check, binds the visit-count and timeframe lists the first time, applies the server
        /// defaults when nothing is selected and enables both combos; on uncheck it disables them
        /// and keeps their selections.
        /// </summary>
        private void chkPrimary_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                string strDefault = "";

                if (chkPrimary.Checked)
                {
                    errDUserAppPrefs.SetError(chkNoPatients, string.Empty);

                    int iMinVisits, iMaxVisits;
                    DataTable myTable;
                    // Binds only once; later checks reuse the list and keep the user's choice.
                    if (cboPrimNumOfVisits.DataSource == null)
                    {
                        // "NumOfVisits" is shared by Primary and Primary/Secondary. Its range
                        // comes from whichever checkbox is checked first, and the other combo
                        // reuses those rows.
                        if (m_dsUserPrefs.Tables.IndexOf("NumOfVisits") == -1)
                        {
                            // build the data table from scratch
                            iMinVisits = 1;
                            iMaxVisits = 1;
                            // Without a tag the range is 1 to 1. If the predefinition was not
                            // found, the tag's bounds are null, and Convert.ToInt32(null) gives 0.
                            // A non-numeric bound throws FormatException.
                            if (cboPrimNumOfVisits.Tag != null)
                            {
                                // Example: lower "1" and upper "6" give the values 1 to 6; a tag
                                // whose predefinition was not found converts both null bounds to
                                // 0, giving the single value 0.
                                iMinVisits = Convert.ToInt32(((ParamSettings)cboPrimNumOfVisits.Tag).lower);
                                iMaxVisits = Convert.ToInt32(((ParamSettings)cboPrimNumOfVisits.Tag).upper);
                            }
                            myTable = new DataTable("NumOfVisits");
                            myTable.Columns.Add("NUM", System.Type.GetType("System.Int32"));
                            // Both bounds are inclusive. For example, lower 1 and upper 6 give six
                            // rows, 1 through 6.
                            for (int i = iMinVisits; i <= iMaxVisits; i++)
                            {
                                DataRow myRow = myTable.NewRow();
                                myRow["NUM"] = i;
                                myTable.Rows.Add(myRow);
                            }
                            m_dsUserPrefs.Tables.Add(myTable);
                        }
                        // Only ValueMember is set here; FindString below matches against the text
                        // the list shows for each row.
                        cboPrimNumOfVisits.ValueMember = "NUM";
                        // Each combo gets its own copy. Two combos bound to the same view would
                        // share one CurrencyManager, so changing one selection would change the
                        // other.
                        cboPrimNumOfVisits.DataSource = m_dsUserPrefs.Tables["NumOfVisits"].Copy().DefaultView;
                        // Clearing the binding's first selection lets the default or the saved
                        // value decide what is shown.
                        cboPrimNumOfVisits.SelectedIndex = -1;
                    }

                    if (cboPrimNumOfVisits.SelectedIndex == -1)
                    {
                        if (cboPrimNumOfVisits.Tag != null)
                        {
                            strDefault = ((ParamSettings)cboPrimNumOfVisits.Tag).dflt;
                            if (strDefault != "")
                            {
                                // Example: with values 1 to 6 and a default of "3", FindString
                                // returns index 2.
                                cboPrimNumOfVisits.SelectedIndex = cboPrimNumOfVisits.FindString(strDefault);
                            }
                        }
                    }

                    cboPrimNumOfVisits.Enabled = true;

                    if (cboPrimTimeframe.DataSource == null)
                    {
                        if (m_dsUserPrefs.Tables.IndexOf("RelPastTimeframes") == -1)
                        {
                            // The copy keeps the cached global table unchanged when rows are
                            // removed below.
                            m_dsUserPrefs.Tables.Add(iCareUtilities.RPMSGetGlobalTable("RelPastTimeframes", false).Copy());
                            foreach (var myRowTemp in m_dsUserPrefs.Tables["RelPastTimeframes"].Rows)
                            { 
                                var myRow = (DataRow)myRowTemp;
                                // The T-1M and ALL choices are dropped from this list. Each loop
                                // stops after its removal because removing a row during foreach
                                // would invalidate the enumerator.
                                if (myRow["REL_TF_CODE"].ToString() == "T-1M")
                                {
                                    m_dsUserPrefs.Tables["RelPastTimeframes"].Rows.Remove(myRow);
                                    break;
                                }
                            }
                            foreach (var myRowTemp in m_dsUserPrefs.Tables["RelPastTimeframes"].Rows)
                            {
                                var myRow = (DataRow)myRowTemp;
                                if (myRow["REL_TF_CODE"].ToString() == "ALL")
                                {
                                    m_dsUserPrefs.Tables["RelPastTimeframes"].Rows.Remove(myRow);
                                    break;
                                }
                            }
                        }
                        cboPrimTimeframe.DisplayMember = "REL_TF_DESC";
                        cboPrimTimeframe.ValueMember = "REL_TF_CODE";
                        // The combo is bound to a copy for the same reason as the visits list, so
                        // Primary and Primary/Secondary keep separate selections.
                        cboPrimTimeframe.DataSource = m_dsUserPrefs.Tables["RelPastTimeframes"].Copy().DefaultView;
                        cboPrimTimeframe.SelectedIndex = -1;
                    }

                    // The server default is applied only when nothing is selected, so a value
                    // loaded from the saved definition is not overwritten.
                    if (cboPrimTimeframe.SelectedIndex == -1)
                    {
                        if (cboPrimTimeframe.Tag != null)
                        {
                            strDefault = ((ParamSettings)cboPrimTimeframe.Tag).dflt;
                            if (strDefault != "")
                            {
                                for (int i = 0; i < cboPrimTimeframe.Items.Count; i++)
                                {
                                    DataRowView row = (DataRowView)cboPrimTimeframe.Items[i];
                                    if (strDefault == row["REL_TF_CODE"].ToString())
                                    {
                                        cboPrimTimeframe.SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Enabled even while chkPrimary is itself disabled, as during loading;
                    // chkPrimary_EnabledChanged sets both combos again when the checkbox's Enabled
                    // state changes.
                    cboPrimTimeframe.Enabled = true;
                }
                else
                {
                    // The selections stay in place, but SaveDefMyPats sends an unchecked source
                    // with empty parameters.
                    cboPrimNumOfVisits.Enabled = false;
                    cboPrimTimeframe.Enabled = false;
                }

                DefIsDirty(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void chkBoth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                string strDefault = "";

                // Same steps as chkPrimary_CheckedChanged, applied to the Primary/Secondary combos
                // and their Tags.
                if (chkBoth.Checked)
                {
                    errDUserAppPrefs.SetError(chkNoPatients, string.Empty);

                    int iMinVisits, iMaxVisits;
                    DataTable myTable;
                    // This mirrors chkPrimary_CheckedChanged. The shared "NumOfVisits" table, if
                    // already built, keeps the range it was built with.
                    if (cboBothNumOfVisits.DataSource == null)
                    {
                        if (m_dsUserPrefs.Tables.IndexOf("NumOfVisits") == -1)
                        {
                            // build the data table from scratch
                            iMinVisits = 1;
                            iMaxVisits = 1;
                            if (cboBothNumOfVisits.Tag != null)
                            {
                                // Example: tag bounds "1" and "4" give the values 1, 2, 3 and 4,
                                // but only when Primary has not built the shared table first.
                                iMinVisits = Convert.ToInt32(((ParamSettings)cboBothNumOfVisits.Tag).lower);
                                iMaxVisits = Convert.ToInt32(((ParamSettings)cboBothNumOfVisits.Tag).upper);
                            }
                            myTable = new DataTable("NumOfVisits");
                            myTable.Columns.Add("NUM", System.Type.GetType("System.Int32"));
                            for (int i = iMinVisits; i <= iMaxVisits; i++)
                            {
                                DataRow myRow = myTable.NewRow();
                                myRow["NUM"] = i;
                                myTable.Rows.Add(myRow);
                            }
                            m_dsUserPrefs.Tables.Add(myTable);
                        }
                        cboBothNumOfVisits.ValueMember = "NUM";
                        // A separate copy keeps this combo's selection apart from the Primary
                        // combo's.
                        cboBothNumOfVisits.DataSource = m_dsUserPrefs.Tables["NumOfVisits"].Copy().DefaultView;
                        cboBothNumOfVisits.SelectedIndex = -1;
                    }

                    if (cboBothNumOfVisits.SelectedIndex == -1)
                    {
                        if (cboBothNumOfVisits.Tag != null)
                        {
                            strDefault = ((ParamSettings)cboBothNumOfVisits.Tag).dflt;
                            if (strDefault != "")
                            {
                                // Example: values 1 to 4 and a default of "4" give index 3; a
                                // default outside the range gives -1 and nothing is selected.
                                cboBothNumOfVisits.SelectedIndex = cboBothNumOfVisits.FindString(strDefault);
                            }
                        }
                    }

                    cboBothNumOfVisits.Enabled = true;

                    if (cboBothTimeframe.DataSource == null)
                    {
                        // This builds the same shared timeframe table, minus T-1M and ALL, if
                        // Primary has not already built it.
                        if (m_dsUserPrefs.Tables.IndexOf("RelPastTimeframes") == -1)
                        {
                            m_dsUserPrefs.Tables.Add(iCareUtilities.RPMSGetGlobalTable("RelPastTimeframes", false).Copy());
                            foreach (var myRowTemp in m_dsUserPrefs.Tables["RelPastTimeframes"].Rows)
                            {
                                var myRow = (DataRow)myRowTemp;
                                if (myRow["REL_TF_CODE"].ToString() == "T-1M")
                                {
                                    m_dsUserPrefs.Tables["RelPastTimeframes"].Rows.Remove(myRow);
                                    break;
                                }
                            }
                            foreach (var myRowTemp in m_dsUserPrefs.Tables["RelPastTimeframes"].Rows)
                            {
                                var myRow = (DataRow)myRowTemp;
                                if (myRow["REL_TF_CODE"].ToString() == "ALL")
                                {
                                    m_dsUserPrefs.Tables["RelPastTimeframes"].Rows.Remove(myRow);
                                    break;
                                }
                            }
                        }
                        cboBothTimeframe.DisplayMember = "REL_TF_DESC";
                        cboBothTimeframe.ValueMember = "REL_TF_CODE";
                        cboBothTimeframe.DataSource = m_dsUserPrefs.Tables["RelPastTimeframes"].Copy().DefaultView;
                        cboBothTimeframe.SelectedIndex = -1;
                    }

                    if (cboBothTimeframe.SelectedIndex == -1)
                    {
                        if (cboBothTimeframe.Tag != null)
                        {
                            strDefault = ((ParamSettings)cboBothTimeframe.Tag).dflt;
                            if (strDefault != "")
                            {
                                for (int i = 0; i < cboBothTimeframe.Items.Count; i++)
                                {
                                    DataRowView row = (DataRowView)cboBothTimeframe.Items[i];
                                    if (strDefault == row["REL_TF_CODE"].ToString())
                                    {
                                        cboBothTimeframe.SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    cboBothTimeframe.Enabled = true;
                }
                else
                {
                    // Unchecking only disables the combos; their error icons are cleared by the
                    // next ValidateDefMyPats call.
                    cboBothNumOfVisits.Enabled = false;
                    cboBothTimeframe.Enabled = false;
                }

                DefIsDirty(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void utpcDefMyPats_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Switches between needing a provider and needing none; the provider combo's
        /// EnabledChanged handler does the cascading.
        /// </summary>
        private void chkNoPatients_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Checking No Provider Selected disables the provider combo. Its EnabledChanged
                // handler then disables every type checkbox.
                if (chkNoPatients.Checked)
                {
                    // Disabling the combo raises cboDPCPProv_EnabledChanged, which disables the
                    // labels and every type checkbox; the type checkboxes' EnabledChanged handlers
                    // then disable the visit and timeframe combos.
                    cboDPCPProv.Enabled = false;
                    errDUserAppPrefs.SetError(chkNoPatients, string.Empty);
                }
                else
                {
                    // Enabling the combo raises EnabledChanged first, which disables the labels
                    // again if no provider is selected; the three lines after it turn the labels
                    // back on, while the type checkboxes stay disabled until a provider is chosen.
                    cboDPCPProv.Enabled = true;
                    lblProvider.Enabled = true;
                    lblProviderType.Enabled = true;
                    lblNumOfVisits.Enabled = true;
                }

                DefIsDirty(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Raised whenever the combo's Enabled state changes, such as from
        /// chkNoPatients_CheckedChanged.
        /// </summary>
        private void cboDPCPProv_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // The provider-type checkboxes are usable only when the provider combo is enabled
                // and has a selection. Their EnabledChanged handlers then enable or disable the
                // visit and timeframe combos in turn.
                if (cboDPCPProv.Enabled && cboDPCPProv.SelectedIndex != -1)
                {
                    lblProvider.Enabled = true;
                    lblProviderType.Enabled = true;
                    lblNumOfVisits.Enabled = true;
                    chkDPCP.Enabled = true;
                    chkCaseManager.Enabled = true;
                    chkPrimary.Enabled = true;
                    chkBoth.Enabled = true;
                }
                else
                {
                    lblProvider.Enabled = false;
                    lblProviderType.Enabled = false;
                    lblNumOfVisits.Enabled = false;
                    chkDPCP.Enabled = false;
                    chkCaseManager.Enabled = false;
                    chkPrimary.Enabled = false;
                    chkBoth.Enabled = false;
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike the EnabledChanged handler, this one looks only at the selection, not at whether
        /// the combo is enabled, and it also marks the definition dirty.
        /// </summary>
        private void cboDPCPProv_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Clearing the provider disables every type. SaveDefMyPats skips disabled types,
                // so their definitions are sent empty.
                if (cboDPCPProv.SelectedIndex != -1)
                {
                    chkDPCP.Enabled = true;
                    chkCaseManager.Enabled = true;
                    chkPrimary.Enabled = true;
                    chkBoth.Enabled = true;
                }
                else
                {
                    chkDPCP.Enabled = false;
                    chkCaseManager.Enabled = false;
                    chkPrimary.Enabled = false;
                    chkBoth.Enabled = false;
                }

                DefIsDirty(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Binds the provider list on the first drop-down if loading did not, using the same shared
        /// Users table and sorted copy as the PROV path.
        /// </summary>
        private void cboDPCPProv_DropDown(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                if (cboDPCPProv.DataSource == null)
                {
                  
                    if (m_dsUserPrefs.Tables.IndexOf("Users") == -1)
                    {
                        m_dsUserPrefs.Tables.Add(iCareUtilities.RPMSGetGlobalTable("Users", false).Copy());
                    }
                    DataTable myTable = m_dsUserPrefs.Tables["Users"].Copy();
                    myTable.DefaultView.Sort = "Column1";

                    cboDPCPProv.DataSource = myTable.DefaultView;
                    cboDPCPProv.DisplayMember = "Column1";
                    // The binding's first row is cleared, so the logged-on user can be preselected
                    // below.
                    cboDPCPProv.SelectedIndex = -1;
                }

                // On the first open of the list, the logged-on user is preselected when their DUZ
                // matches a row's IEN.
                if (cboDPCPProv.SelectedIndex == -1)
                {
                    // The DUZ of the session's user, as text, is compared with each row's IEN.
                    string strIEN = PatientRegDocumentManager.Current.RemoteSession.User.Duz.ToString();
                    if (strIEN != "")
                    {
                        for (int i = 0; i < cboDPCPProv.Items.Count; i++)
                        {
                            DataRowView row = (DataRowView)cboDPCPProv.Items[i];
                            if (strIEN == row["IEN"].ToString())
                            {
                                // Selecting raises cboDPCPProv_SelectedIndexChanged, which enables
                                // the type checkboxes and marks the page dirty.
                                cboDPCPProv.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }

            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Raised when the provider combo's handlers enable or disable the checkbox.
        /// </summary>
        private void chkPrimary_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // The visit and timeframe combos are live only while Primary is both enabled and
                // checked.
                if (chkPrimary.Enabled && chkPrimary.Checked)
                {
                    cboPrimNumOfVisits.Enabled = true;
                    cboPrimTimeframe.Enabled = true;
                }
                else
                {
                    cboPrimNumOfVisits.Enabled = false;
                    cboPrimTimeframe.Enabled = false;
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void chkBoth_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Same rule as Primary: live only while Primary/Secondary is both enabled and
                // checked.
                if (chkBoth.Enabled && chkBoth.Checked)
                {
                    cboBothNumOfVisits.Enabled = true;
                    cboBothTimeframe.Enabled = true;
                }
                else
                {
                    cboBothNumOfVisits.Enabled = false;
                    cboBothTimeframe.Enabled = false;
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the add/remove dialog with the IENs now listed, then rebuilds the list from the
        /// IENs it returns.
        /// </summary>
        private void ubtnEditSpecProvTypes_Click(object sender, EventArgs e)
        {
            string strGLOType = "";

            strGLOType = "SpecialtyProviderTypes";

            // MyPatientDEF Forms specialty provider types
            string[] strSelectedArray = new string[lstSpecProvTypes.Items.Count];
            DataRow myRow;
            for (int intCounter = 0; intCounter < lstSpecProvTypes.Items.Count; intCounter++)
            {
                myRow = ((DataRowView)lstSpecProvTypes.Items[intCounter]).Row;
                strSelectedArray[intCounter] = myRow["IEN"].ToString();
            }
            // The dialog receives the global table name and the current IENs, and its
            // SelectedArray is read back after OK.
            DValAddRemove myForm = new DValAddRemove(strGLOType, strSelectedArray);

            // Cancelling the add/remove dialog leaves the list and the dirty flag unchanged.
            if (myForm.ShowDialog(this) != DialogResult.OK) return;

            // Loads the specialty table here if the saved definition had no SPEC piece to load it,
            // since Rows.Find below needs it.
            if (m_dsUserPrefs.Tables.IndexOf(strGLOType) == -1) m_dsUserPrefs.Tables.Add(iCareUtilities.RPMSGetGlobalTable(strGLOType, false).Copy());

            if (m_dsUserPrefs.Tables.IndexOf("SelectedSpecProvTypes") == -1)
            {
                // Clone gives an empty table with the same schema and key; it is made once and
                // refilled on each edit.
                DataTable myTable = m_dsUserPrefs.Tables[strGLOType].Clone();
                myTable.TableName = "SelectedSpecProvTypes";
                m_dsUserPrefs.Tables.Add(myTable);
            }

            // The selection is rebuilt from the dialog's array, and IENs missing from the global
            // table are skipped.
            m_dsUserPrefs.Tables["SelectedSpecProvTypes"].Rows.Clear();
            for (int i = 0; i <= myForm.SelectedArray.GetUpperBound(0); i++)
            {
                // Find uses the global table's primary key, as in the SPEC path of
                // InitDefMyPatsParams.
                myRow = m_dsUserPrefs.Tables[strGLOType].Rows.Find(myForm.SelectedArray[i].ToString());
                if (myRow != null)
                {
                    m_dsUserPrefs.Tables["SelectedSpecProvTypes"].ImportRow(myRow);
                }
            }

            // After rebinding, the list shows the new selection, and the later save reads the IENs
            // from these rows.
            lstSpecProvTypes.DataSource = m_dsUserPrefs.Tables["SelectedSpecProvTypes"].DefaultView;
            lstSpecProvTypes.DisplayMember = "Column1";
            lstSpecProvTypes.ValueMember = "IEN";
            // Shows the list, whose rows SaveDefMyPats reads while Specialty Provider is checked.
            lstSpecProvTypes.Visible = true;

            // The edit marks the page dirty only after OK in the dialog.
            DefIsDirty(sender, e);

            // A form shown with ShowDialog is only hidden when it closes, so it is disposed here.
            myForm.Dispose();
        }

        /// <summary>
        /// Raised for both checking and unchecking Panel View, so choosing another view hides the
        /// panel controls.
        /// </summary>
        private void radPanelView_CheckedChanged(object sender, EventArgs e)
        {
            // The panel name label and combo are shown only for Panel View. They are hidden
            // otherwise but keep their selection.
            if (radPanelView.Checked)
            {
                lblPanelName.Visible = true;
                cboPanelList.Visible = true;
            }
            else
            {
                lblPanelName.Visible = false;
                cboPanelList.Visible = false;
            }
            // Marks Startup View dirty, as the other radio buttons do through StartupIsDirty.
            StartupIsDirty(sender, e);
        }

        private void utpcStartupView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Handles the title-bar help button by opening the general preferences topic of the help
        /// file named in help1.HelpNamespace.
        /// </summary>
        private void DUserAppPrefs_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(
                this,
                help1.HelpNamespace,
                "Changing_Your_User_Preferences.htm"
                );

            // Cancelling stops the form from entering its default context-help mode after the
            // topic is opened.
            e.Cancel = true;
        }

        /// <summary>
        /// Handles F1 and other help requests made on the form.
        /// </summary>
        private void DUserAppPrefs_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help topic follows the active tab. Introduction and any other key fall back to
            // the general page.
            switch (utbcUserPrefs.ActiveTab.Key.ToString())
            {
                // Each page key maps to its own topic in the same help file.
                case "Define My Patients":
                    System.Windows.Forms.Help.ShowHelp(
                        this,
                        help1.HelpNamespace,
                        "My_Patient_Definition.htm"
                        );
                    break;
                case "Startup View":
                    System.Windows.Forms.Help.ShowHelp(
                        this,
                        help1.HelpNamespace,
                        "Startup_View.htm"
                        );
                    break;
                case "Patient View":
                    System.Windows.Forms.Help.ShowHelp(
                        this,
                        help1.HelpNamespace,
                        "Patient_View.htm"
                        );
                    break;
                default:
                    System.Windows.Forms.Help.ShowHelp(
                        this,
                        help1.HelpNamespace,
                        "Changing_Your_User_Preferences.htm"
                        );
                    break;
            }

            // Marking the event handled stops it from going on to parent controls.
            hlpevent.Handled = true;
        }
    }
}
