/*
 * Shows one open patient's registration record as a header above tabbed pages, each page a
 * scrolling panel that stacks ObviviaWindowDisplay sections. The constructor stores its arguments,
 * registers the view and fills the open-window list, then InitializeForm builds every section,
 * lays out the pages, counts errors and shows the requested section. m_lstPageSections and
 * m_pnlPages are parallel arrays indexed by eTabs; InitializeComponent creates both, so it must
 * run before anything touches them. Section and page resizes re-stack a page through
 * LayoutSections, and the header lines come from server queries in RefreshDemographics and
 * RefreshErrors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Index of the patient view page that holds the insurance section (DMedicareView passes it to
    /// getChildControl).
    /// </summary>
    public enum PatientViewGroupBoxplacement
    {
        /// <summary>
        /// The value equals eTabs.Insurance, so getChildControl searches the Insurance page first
        /// when given pgpCN; if the page order changes, both values must change together.
        /// </summary>
        pgpCN = 2
    }

    /// <summary>
    /// The workspace of one open patient: a header with the patient's identity, eligibility and
    /// error count, over pages that show every registration section, each hosted in an
    /// ObviviaWindowDisplay. The view registers itself with the document manager when created.
    /// </summary>
    public class DPatientViewControl : System.Windows.Forms.UserControl
    {
        /// <summary>The pages of the view.</summary>
        public enum eTabs
        {
            /// <summary>
            /// These values are also indexes into m_pnlPages, m_lstPageSections and the tab pages,
            /// because InitializeComponent creates the pages in this same order and AddSection
            /// casts the page to int.
            /// </summary>
            Demographics = 0,
            FamilyAndOther = 1,
            Insurance = 2
        }

        #region Private members
        /// <summary>
        /// Passed to every section's LoadData and used to run the eligibility and error-check
        /// queries.
        /// </summary>
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
        /// <summary>
        /// m_strTab and m_strSubTab hold keys for ShowSection at the end of InitializeForm; when
        /// both are set, the sub tab wins.
        /// </summary>
        private string m_strTab;
        private string m_strTabParam;
        private string m_strSubTab;
        private bool m_bMaximize;
        private string m_strEligible = string.Empty;
        private string m_strClassification = string.Empty;
        /// <summary>
        /// Re-entry guard: SetBounds in LayoutSections can raise SizeChanged, which calls
        /// Section_SizeChanged and then LayoutSections again; while the flag is set, the nested
        /// call returns at once.
        /// </summary>
        private bool m_bLayingOut = false;
        // The sections of each page, in display order, and the section key of each shortcut letter.
        private List<ObviviaWindowDisplay>[] m_lstPageSections;
        /// <summary>
        /// One auto-scrolling panel per page. Page_Resize finds the page index from a panel's
        /// position in this array.
        /// </summary>
        private Panel[] m_pnlPages;
        /// <summary>
        /// Static, so every view shares one table, filled once by the static constructor. Keys are
        /// single upper-case letters; each value must equal a key given to AddSection, or
        /// ShowSection finds no section.
        /// </summary>
        private static readonly Dictionary<string, string> m_dictShortcuts = new Dictionary<string, string>();

        private System.ComponentModel.IContainer components = null;
        public UltraToolbarsManager utbmPatientMain;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.Label lblEligibility;
        private System.Windows.Forms.Label lblErrors;
        private System.Windows.Forms.TabControl tabPatient;
        #endregion

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so adding a letter twice here would make the
        /// type fail to initialize.
        /// </summary>
        static DPatientViewControl()
        {
            m_dictShortcuts.Add("S", "PersonalDetails");
            m_dictShortcuts.Add("A", "Address");
            m_dictShortcuts.Add("C", "EmergencyContact");
            m_dictShortcuts.Add("L", "LegalNames");
            m_dictShortcuts.Add("D", "DeathInformation");
            m_dictShortcuts.Add("F", "FamilyDetails");
            m_dictShortcuts.Add("N", "NextOfKin");
            m_dictShortcuts.Add("B", "TribalMembership");
            m_dictShortcuts.Add("V", "Veteran");
            m_dictShortcuts.Add("O", "OtherPatientData");
            m_dictShortcuts.Add("R", "RegistrationNotes");
            m_dictShortcuts.Add("U", "Documents");
            m_dictShortcuts.Add("I", "Insurance");
        }

        #region Constructors
        /// <summary>
        /// Empty tab strings mean ShowSection is never called, so the tab control's default first
        /// page stays selected.
        /// </summary>
        public DPatientViewControl(PatientRegDocumentManager docMgr, PtDocument pt, bool bMaximize)
            : this(docMgr, pt, string.Empty, bMaximize, string.Empty, string.Empty)
        {
        }

        public DPatientViewControl(PatientRegDocumentManager docMgr, PtDocument pt, string strTab, bool bMaximize)
            : this(docMgr, pt, strTab, bMaximize, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// strTab (and strSubTab) name the section shown first, by its key or its page name.
        /// </summary>
        public DPatientViewControl(PatientRegDocumentManager docMgr, PtDocument pt, string strTab, bool bMaximize, string strTabParam, string strSubTab)
        {
            // InitializeComponent runs first because it creates the page panels and section lists
            // that InitializeForm indexes.
            InitializeComponent();
            m_DocManager = docMgr;
            m_PtDocument = pt;
            // These fields are set before InitializeForm runs, because it reads m_strTab and
            // m_strSubTab when it chooses the first section.
            m_strTab = strTab;
            m_bMaximize = bMaximize;
            m_strTabParam = strTabParam;
            m_strSubTab = strSubTab;
            // The open-window lists of every view, this one included, get the patient's entry.
            docMgr.RegisterDPatientView(this, pt);
            // ... and this one gets the entries the others already had.
            docMgr.AddtoOpenList("ICM", "", "", "iCare Main");
            // Adds one entry per patient key held by the document manager.
            foreach (PtDocument ptOpen in docMgr.Patient_views.Keys)
                docMgr.AddtoOpenList("PAT", "Patient: ", ptOpen.DFN.ToString(), ptOpen.PatientName);
            // Runs last, once the document manager and patient fields are set, because every
            // section loads through them.
            InitializeForm();
        }
        #endregion

        #region Public properties
        public PtDocument Patient
        {
            get { return m_PtDocument; }
        }

        /// <summary>The eligibility status (text), set by RefreshDemographics.</summary>
        public string Eligible
        {
            get { return m_strEligible; }
        }

        /// <summary>The classification/beneficiary (text), set by RefreshDemographics.</summary>
        public string Classification
        {
            get { return m_strClassification; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// (Re)builds every section of the patient and shows the section named by the tab given to
        /// the constructor.
        /// </summary>
        public void InitializeForm()
        {
            // SuspendLayout keeps the panels from laying out once per added section. The finally
            // block resumes layout and restores the cursor even when a step throws.
            Cursor.Current = Cursors.WaitCursor;
            this.SuspendLayout();
            try
            {
                // Removing and disposing the old sections lets this method be called again to
                // rebuild the view. Without this, the old controls would stay on the panels next
                // to the new ones.
                for (int i = 0; i < m_pnlPages.Length; i++)
                {
                    foreach (ObviviaWindowDisplay owdOld in m_lstPageSections[i])
                    {
                        m_pnlPages[i].Controls.Remove(owdOld);
                        owdOld.Dispose();
                    }
                    m_lstPageSections[i].Clear();
                }

                // The call order is the display order on each page. The keys must match the
                // shortcut table values. The AltResources section is keyed "Insurance", the key
                // getChildControl callers look up.
                AddSection(eTabs.Demographics, ObviviaWindowDisplayTypes.DisplayTypes.PersonalDetails, "PersonalDetails");
                AddSection(eTabs.Demographics, ObviviaWindowDisplayTypes.DisplayTypes.Address, "Address");
                AddSection(eTabs.Demographics, ObviviaWindowDisplayTypes.DisplayTypes.EmergencyContact, "EmergencyContact");
                AddSection(eTabs.Demographics, ObviviaWindowDisplayTypes.DisplayTypes.LegalNames, "LegalNames");
                AddSection(eTabs.Demographics, ObviviaWindowDisplayTypes.DisplayTypes.DeathInformation, "DeathInformation");
                AddSection(eTabs.FamilyAndOther, ObviviaWindowDisplayTypes.DisplayTypes.FamilyDetails, "FamilyDetails");
                AddSection(eTabs.FamilyAndOther, ObviviaWindowDisplayTypes.DisplayTypes.NextOfKin, "NextOfKin");
                AddSection(eTabs.FamilyAndOther, ObviviaWindowDisplayTypes.DisplayTypes.TribalMembership, "TribalMembership");
                AddSection(eTabs.FamilyAndOther, ObviviaWindowDisplayTypes.DisplayTypes.Veteran, "Veteran");
                AddSection(eTabs.FamilyAndOther, ObviviaWindowDisplayTypes.DisplayTypes.OtherPatientData, "OtherPatientData");
                AddSection(eTabs.FamilyAndOther, ObviviaWindowDisplayTypes.DisplayTypes.RegistrationNotes, "RegistrationNotes");
                AddSection(eTabs.FamilyAndOther, ObviviaWindowDisplayTypes.DisplayTypes.Documents, "Documents");
                AddSection(eTabs.Insurance, ObviviaWindowDisplayTypes.DisplayTypes.AltResources, "Insurance");

                // Each page is stacked once, after all its sections exist, because LayoutSections
                // places sections by list order.
                for (int i = 0; i < m_pnlPages.Length; i++)
                {
                    LayoutSections(i);
                }
            }
            finally
            {
                this.ResumeLayout(true);
                Cursor.Current = Cursors.Default;
            }
            RefreshErrors();
            // ShowSection first matches a section key and then a page name, both
            // case-insensitively. For example, "insurance" selects the Insurance section on page
            // 2.
            if (!string.IsNullOrEmpty(m_strSubTab))
                ShowSection(m_strSubTab);
            else if (!string.IsNullOrEmpty(m_strTab))
                ShowSection(m_strTab);
        }

        /// <summary>
        /// Reloads the patient's identity and eligibility and shows them in the header.
        /// </summary>
        public void RefreshDemographics()
        {
            // With no patient, the header keeps whatever it showed.
            if (Patient == null)
                return;
            try
            {
                // Reloads the document from the server so the header reflects saved changes.
                Patient.Load(Patient.DFN);
                DataTable dt = m_DocManager.RPMSDataTable("AGG BUILD WINDOW DISPLAY^Eligibility^" + Patient.DFN.ToString(), "PatientViewEligibility");
                // Both values are cleared first, so an empty result shows blanks instead of the
                // earlier values.
                m_strEligible = string.Empty;
                m_strClassification = string.Empty;
                if (dt.Rows.Count > 0)
                {
                    // ExternalText keeps only the text after the separator of each coded value.
                    m_strEligible = ExternalText(iCareUtilities.RowToValStr(dt.Rows[0], "AGGPTELG"));
                    m_strClassification = ExternalText(iCareUtilities.RowToValStr(dt.Rows[0], "AGGPTCLB"));
                }
                lblName.Text = Patient.PatientName;
                // DateTime.MinValue stands for an unknown date: an unknown DOB shows blank, and an
                // unknown DOD drops the whole DOD part.
                lblDetails.Text = "HRN: " + Patient.HRN + "    DOB: " + (Patient.DOB == DateTime.MinValue ? "" : Patient.DOB.ToString(iCareUtilities.DateDispFormat())) +
                    "    Age: " + Patient.Age + "    Sex: " + Patient.Gender +
                    (Patient.DOD == DateTime.MinValue ? "" : "    DOD: " + Patient.DOD.ToString(iCareUtilities.DateDispFormat()));
                lblEligibility.Text = "Eligibility: " + m_strEligible + "    Classification: " + m_strClassification;
                // ToUpper makes the test case-insensitive, so "Ineligible" also turns the line
                // red.
                lblEligibility.ForeColor = (m_strEligible.ToUpper() == "INELIGIBLE" ? Color.Red : SystemColors.ControlText);
            }
            catch (Exception err)
            {
                // Any failure, including the reload, ends here; labels set before the failure keep
                // their new text.
                MessageBox.Show("Error DPatientViewControl RefreshDemographics " + err.Message);
            }
        }

        /// <summary>
        /// Counts the registration errors and warnings of the patient into the header.
        /// </summary>
        public void RefreshErrors()
        {
            if (Patient == null)
                return;
            try
            {
                // Each row is one finding of the patient's error checks.
                DataTable dt = m_DocManager.RPMSDataTable("AGG PATIENT ERROR CHECKS^" + Patient.DFN.ToString(), "PatientViewErrors");
                int iErrors = 0;
                int iWarnings = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    // Only TYPE "E" counts as an error; any other value, blank included, counts as
                    // a warning. For example, rows E, W, E give "2 error(s), 1 warning(s)
                    // found..." in red.
                    if (iCareUtilities.RowToValStr(dr, "TYPE") == "E")
                        iErrors++;
                    else
                        iWarnings++;
                }
                if (iErrors + iWarnings == 0)
                    lblErrors.Text = "No errors/warnings found";
                else
                    lblErrors.Text = iErrors.ToString() + " error(s), " + iWarnings.ToString() + " warning(s) found (Tools: Display Error Checks)";
                lblErrors.ForeColor = (iErrors > 0 ? Color.Red : SystemColors.ControlText);
            }
            catch (Exception err)
            {
                // Unlike RefreshDemographics, failures here are only logged, and the line is
                // blanked.
                lblErrors.Text = string.Empty;
                iCareUtilities.UpdateDebugLogText("DPatientViewControl.RefreshErrors: " + err.Message);
            }
        }

        /// <summary>
        /// Reloads every section of the page shown, then the header.
        /// </summary>
        public void RefreshSelectedTab()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // SelectedIndex is -1 when no page is selected; the sections are then skipped, but
                // the header still refreshes.
                int iPage = tabPatient.SelectedIndex;
                if (iPage >= 0 && iPage < m_lstPageSections.Length)
                {
                    foreach (ObviviaWindowDisplay owd in m_lstPageSections[iPage])
                    {
                        RefreshSection(owd);
                    }
                    // Re-stacks the page because refreshed sections can change height.
                    LayoutSections(iPage);
                }
                RefreshDemographics();
                RefreshErrors();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The aliases or legal names changed: reloads that section and the header.
        /// </summary>
        public void TriggerUpdate()
        {
            // FindSection searches every page case-insensitively; when there is no such section,
            // only the header reloads.
            ObviviaWindowDisplay owd = FindSection("LegalNames");
            if (owd != null)
                RefreshSection(owd);
            RefreshDemographics();
        }

        /// <summary>
        /// The section control of the given type shown under tabKey (a section key such as
        /// "Insurance"), looked for on page tab first; null when there is none.
        /// </summary>
        public Control getChildControl(long tab, string tabKey, string typeName)
        {
            ObviviaWindowDisplay owdFound = null;
            // An out-of-range tab skips the page search and goes straight to FindSection. The page
            // search compares names case-sensitively, while FindSection ignores case.
            if (tab >= 0 && tab < m_lstPageSections.Length)
            {
                foreach (ObviviaWindowDisplay owd in m_lstPageSections[tab])
                {
                    if (owd.Name == tabKey)
                        owdFound = owd;
                }
            }
            if (owdFound == null)
                owdFound = FindSection(tabKey);
            // typeName is compared with the runtime type's short Name, without namespace. Any
            // other type gives null, even when the section exists.
            if (owdFound != null && owdFound.ObviviaUserControl != null && owdFound.ObviviaUserControl.GetType().Name == typeName)
                return owdFound.ObviviaUserControl;
            return null;
        }

        /// <summary>
        /// An Alt+letter shortcut of the main form: shows the section of that letter.
        /// </summary>
        public void processKey(string key, string arg)
        {
            string strSection;
            // The letter is upper-cased before lookup; letters without an entry do nothing.
            if (m_dictShortcuts.TryGetValue(key.ToUpper(), out strSection))
                ShowSection(strSection);
        }
        #endregion

        #region Sections
        /// <summary>
        /// A section whose LoadData throws is still added, so every page keeps its full list and
        /// layout. The SizeChanged handler lets any later height change re-stack the page.
        /// </summary>
        private void AddSection(eTabs page, ObviviaWindowDisplayTypes.DisplayTypes type, string strKey)
        {
            ObviviaWindowDisplay owd = new ObviviaWindowDisplay(type);
            owd.Name = strKey;
            try
            {
                owd.LoadData(m_DocManager, m_PtDocument, true);
            }
            catch (Exception err)
            {
                // One section that cannot load does not keep the patient from opening.
                iCareUtilities.UpdateDebugLogText("DPatientViewControl: section " + strKey + " failed to load: " + err.Message);
                MessageBox.Show("Error loading the " + strKey + " section: " + err.Message);
            }
            m_lstPageSections[(int)page].Add(owd);
            m_pnlPages[(int)page].Controls.Add(owd);
            owd.SizeChanged += new EventHandler(Section_SizeChanged);
        }

        private void RefreshSection(ObviviaWindowDisplay owd)
        {
            // Sections without a user control are skipped instead of being refreshed.
            if (owd.ObviviaUserControl == null)
                return;
            try
            {
                owd.RefreshData(owd.ObviviaUserControl);
            }
            catch (Exception err)
            {
                MessageBox.Show("Error refreshing the " + owd.Name + " section: " + err.Message);
            }
        }

        /// <summary>
        /// Returns the first case-insensitive match in page order, then in display order.
        /// </summary>
        private ObviviaWindowDisplay FindSection(string strKey)
        {
            for (int i = 0; i < m_lstPageSections.Length; i++)
            {
                foreach (ObviviaWindowDisplay owd in m_lstPageSections[i])
                {
                    if (string.Compare(owd.Name, strKey, true) == 0)
                        return owd;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the page of the section (or the page of that name) and brings the section into
        /// view with the focus.
        /// </summary>
        private void ShowSection(string strKey)
        {
            for (int i = 0; i < m_lstPageSections.Length; i++)
            {
                foreach (ObviviaWindowDisplay owd in m_lstPageSections[i])
                {
                    if (string.Compare(owd.Name, strKey, true) == 0)
                    {
                        // Selects the page before scrolling the section into view and giving it
                        // the focus.
                        tabPatient.SelectedIndex = i;
                        m_pnlPages[i].ScrollControlIntoView(owd);
                        this.ActiveControl = owd;
                        return;
                    }
                }
            }
            // Falls back to page names such as "FamilyAndOther". When nothing matches, the
            // selection stays unchanged.
            for (int i = 0; i < tabPatient.TabPages.Count; i++)
            {
                if (string.Compare(tabPatient.TabPages[i].Name, strKey, true) == 0)
                    tabPatient.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Places the sections of a page one below the other, as wide as the page. A page with one
        /// section gives it the whole page.
        /// </summary>
        private void LayoutSections(int iPage)
        {
            if (m_bLayingOut)
                return;
            m_bLayingOut = true;
            try
            {
                List<ObviviaWindowDisplay> lstSections = m_lstPageSections[iPage];
                Panel pnlPage = m_pnlPages[iPage];
                // A single section, as on the Insurance page, fills the page instead of being
                // stacked. The return still runs the finally block, which clears the guard.
                if (lstSections.Count == 1)
                {
                    lstSections[0].Dock = DockStyle.Fill;
                    return;
                }
                // AutoScrollPosition.Y is zero or negative when the panel is scrolled. Starting
                // there keeps the content where it was: scrolled down 120 pixels, the first
                // section goes at -120.
                int iTop = pnlPage.AutoScrollPosition.Y;
                int iHeight = 0;
                foreach (ObviviaWindowDisplay owd in lstSections)
                {
                    iHeight += owd.Height;
                }
                // Sections taller than the page leave room for the vertical scroll bar.
                int iWidth = pnlPage.Width - (iHeight > pnlPage.Height ? SystemInformation.VerticalScrollBarWidth : 0);
                foreach (ObviviaWindowDisplay owd in lstSections)
                {
                    owd.SetBounds(0, iTop, iWidth, owd.Height);
                    iTop += owd.Height;
                }
            }
            finally
            {
                m_bLayingOut = false;
            }
        }

        private void Section_SizeChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lstPageSections.Length; i++)
            {
                // Re-stacks only the page whose list holds the resized section.
                if (m_lstPageSections[i].Contains((ObviviaWindowDisplay)sender))
                    LayoutSections(i);
            }
        }

        private void Page_Resize(object sender, EventArgs e)
        {
            // IndexOf returns -1 for a sender that is not a page panel, and nothing happens then.
            int iPage = Array.IndexOf(m_pnlPages, sender);
            if (iPage >= 0)
                LayoutSections(iPage);
        }

        /// <summary>The text part of a "code FS text" value.</summary>
        private static string ExternalText(string strValue)
        {
            // Example: with no separator the whole value is returned; with the separator at index
            // 1, the text from index 2 on is returned.
            int iSep = strValue.IndexOf((char)28);
            return (iSep < 0 ? strValue : strValue.Substring(iSep + 1));
        }
        #endregion

        private void utbmPatientMain_ToolClick(object sender, ToolClickEventArgs e)
        {
            // As the main window's list: the chosen window opens after the click has finished.
            if (e.Tool.Key == "OpenWindowList")
            {
                // The key is read now, while the list's selection is current. BeginInvoke defers
                // opening the window until the toolbar has finished handling the click.
                string strKey = ((ListTool)e.Tool).SelectedItem.Key;
                BeginInvoke((MethodInvoker)delegate { PatientRegDocumentManager.DPatRegMain.OpenSelectedWindowFromList(strKey); });
            }
        }

        #region Dispose and InitializeComponent
        /// <summary>
        /// components owns utbmPatientMain. The section controls are children of the page panels,
        /// so base.Dispose disposes them with the rest of the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also creates the page panels and section lists, one per eTabs value. The header is added
        /// after the tab control, so WinForms docks it first at the top, and the tab control fills
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.utbmPatientMain = new UltraToolbarsManager(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblEligibility = new System.Windows.Forms.Label();
            this.lblErrors = new System.Windows.Forms.Label();
            this.tabPatient = new System.Windows.Forms.TabControl();
            this.pnlHeader.SuspendLayout();
            this.tabPatient.SuspendLayout();
            this.SuspendLayout();
            // 
            // utbmPatientMain: the Window menu with the list of open windows, which the document
            // manager keeps
            // 
            PopupMenuTool pmtWindow = new PopupMenuTool("Window");
            pmtWindow.SharedProps.Caption = "&Window";
            this.utbmPatientMain.Tools.AddRange(new ToolBase[] { pmtWindow, new ListTool("OpenWindowList") });
            pmtWindow.Tools.AddTool("OpenWindowList");
            this.utbmPatientMain.Toolbars.Add(new UltraToolbar("Window"));
            this.utbmPatientMain.Toolbars[0].Tools.AddTool("Window");
            this.utbmPatientMain.ToolClick += new ToolClickEventHandler(utbmPatientMain_ToolClick);
            // 
            // pnlHeader
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(6, 4);
            this.lblName.Name = "lblName";
            this.lblDetails.AutoSize = true;
            this.lblDetails.Location = new System.Drawing.Point(8, 28);
            this.lblDetails.Name = "lblDetails";
            this.lblEligibility.AutoSize = true;
            this.lblEligibility.Location = new System.Drawing.Point(8, 46);
            this.lblEligibility.Name = "lblEligibility";
            this.lblErrors.AutoSize = true;
            this.lblErrors.Location = new System.Drawing.Point(8, 64);
            this.lblErrors.Name = "lblErrors";
            this.pnlHeader.Controls.Add(this.lblName);
            this.pnlHeader.Controls.Add(this.lblDetails);
            this.pnlHeader.Controls.Add(this.lblEligibility);
            this.pnlHeader.Controls.Add(this.lblErrors);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 84);
            this.pnlHeader.TabIndex = 1;
            // 
            // tabPatient: one page per group of sections (eTabs)
            // 
            string[] strPageNames = new string[] { "Demographics", "FamilyAndOther", "Insurance" };
            string[] strPageTexts = new string[] { "Demographics", "Family, Eligibility and Other", "Insurance" };
            m_pnlPages = new Panel[strPageNames.Length];
            m_lstPageSections = new List<ObviviaWindowDisplay>[strPageNames.Length];
            for (int i = 0; i < strPageNames.Length; i++)
            {
                TabPage tpPage = new TabPage(strPageTexts[i]);
                tpPage.Name = strPageNames[i];
                Panel pnlPage = new Panel();
                pnlPage.Name = "pnl" + strPageNames[i];
                pnlPage.AutoScroll = true;
                pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
                pnlPage.Resize += new EventHandler(Page_Resize);
                tpPage.Controls.Add(pnlPage);
                this.tabPatient.TabPages.Add(tpPage);
                m_pnlPages[i] = pnlPage;
                m_lstPageSections[i] = new List<ObviviaWindowDisplay>();
            }
            this.tabPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPatient.Name = "tabPatient";
            this.tabPatient.TabIndex = 0;
            // 
            // DPatientViewControl: the pages are Controls[0], which the main form activates
            // 
            this.Controls.Add(this.tabPatient);
            this.Controls.Add(this.pnlHeader);
            // The Window menu's bar docks above the header (docked after the pages, it would cover their tabs).
            this.utbmPatientMain.DockWithinContainer = this;
            this.Name = "DPatientViewControl";
            this.Size = new System.Drawing.Size(900, 600);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.tabPatient.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
