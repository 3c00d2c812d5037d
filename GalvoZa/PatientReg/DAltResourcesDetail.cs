/*
 * A user control that lists a patient's Medicaid, Medicare and private insurance entries in
 * collapsible groups, shows two dates from the patient's Alternate Resources record, and opens
 * modal editors to change those dates or add coverage. RefreshData clears the main panel and runs
 * one DocManager.RPMSDataTable query per coverage kind, each a caret-delimited request string
 * ending in the patient's DFN. It adds one DInsuranceGroupByType for each query that returns rows.
 * RefreshStatus then walks those groups and shows or hides each entry by the text of its lblStatus
 * label, following the filter combo, and resizes and recounts every group. The constructor needs
 * DocManager and Patient set before RefreshRoiAob runs. EditRoiAob, once it holds the patient
 * lock, and FindNewInsurance, after a selection that isn't cancelled, both finish by refreshing
 * the patient view found by the same DFN.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Inside nfupAltResScreen sit three docked bands: the date band at the top, the coverage
	/// toolbar below it, and pViewInsurance filling the rest. RefreshData places the insurance
	/// groups in pViewInsurance.
	/// </summary>
	public class DAltResourcesDetail : System.Windows.Forms.UserControl
	{

		#region Module Level Variables

        /// <summary>
        /// Supplies the RPMSDataTable lookups used by RefreshData, RefreshRoiAob and the
        /// private-insurance add path. Neither refresh method checks it for null, so it must be set
        /// before they run.
        /// </summary>
        private PatientRegDocumentManager m_DocManager;
        /// <summary>
        /// The patient's DFN is appended to every request string built here. PatientName and HRN
        /// also make up the caption of the ROI/AOB editor.
        /// </summary>
        private PtDocument m_PtDocument;
		private System.Data.DataSet m_dsPatientView = new System.Data.DataSet();
		/// <summary>
		/// Control name that EditRoiAob hands on to the edit control's SetFocusOn. The empty
		/// default means nothing is forwarded.
		/// </summary>
		private string m_strSetFocusOn = string.Empty;
        /// <summary>
        /// Public, so callers can reach it directly. RefreshData clears its Controls and refills
        /// them with DInsuranceGroupByType instances. RefreshStatus and the Expand All and Collapse
        /// All handlers act only on children of exactly that type.
        /// </summary>
        public TelleRix.NonFlickerPanel pViewInsurance;
        private Infragistics.Win.Misc.UltraGroupBox ugpDateofSignature;
        private Infragistics.Win.Misc.UltraLabel lblROI;
        private Infragistics.Win.Misc.UltraLabel lblAOB;
        private Infragistics.Win.Misc.UltraButton EditDateOfSignatureButton;
        private Infragistics.Win.Misc.UltraLabel ulShortCutKey;
        /// <summary>
        /// Its Name matches the AGGPTROI column that RefreshRoiAob reads. RefreshRoiAob writes the
        /// formatted date here, or an empty string when there is no date.
        /// </summary>
        private Label AGGPTROI;
        /// <summary>
        /// Counterpart of AGGPTROI for the AGGPTAOB column, filled by RefreshRoiAob under the same
        /// blank-on-MinValue rule.
        /// </summary>
        private Label AGGPTAOB;
        private Infragistics.Win.Misc.UltraGroupBox ugpInsuranceCoverage;
        private Infragistics.Win.Misc.UltraGroupBox ugpNewInsurance;
        private Infragistics.Win.Misc.UltraLabel lblNewInsurance;
        private Infragistics.Win.Misc.UltraGroupBox ugpFilter;
        private Infragistics.Win.Misc.UltraLabel lblFilter;
        private Infragistics.Win.Misc.UltraGroupBox ugpGroup;
        private Infragistics.Win.Misc.UltraButton btnCollapseAll;
        private Infragistics.Win.Misc.UltraButton btnExpandAll;
        private Infragistics.Win.Misc.UltraLabel lblGroup;
        private Infragistics.Win.Misc.UltraLabel lblInsuranceCoverageSummary;
        private TelleRix.NonFlickerUltraPanel nfupAltResScreen;
        private Infragistics.Win.Misc.UltraButton ubtnRefreshInsurance;
        /// <summary>
        /// The designer sets CharacterCasing.Upper, so typed text arrives upper-cased. Pressing
        /// Enter here or clicking the Find button starts FindNewInsurance with this text.
        /// </summary>
        public System.Windows.Forms.TextBox txtInsuranceSearchText;
        private Infragistics.Win.Misc.UltraButton FindNewInsuranceButton;
        /// <summary>
        /// By index the items are SHOW ACTIVE/INACTIVE, SHOW ACTIVE and SHOW INACTIVE.
        /// RefreshStatus branches on the item text, not the index, so renaming an item moves it
        /// into the show-everything branch.
        /// </summary>
        public ComboBox cbFilter;
        /// <summary>
        /// Image 42 of this list is the refresh button's icon, so removing earlier images shifts
        /// which picture that button shows.
        /// </summary>
        private ImageList imageListPatientReg; 
        /// <summary>
        /// Container that InitializeComponent creates for non-visual components such as the image
        /// list. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#endregion
        
        #region Constructors

        /// <summary>
        /// InitializeComponent runs first because RefreshRoiAob writes into the AGGPTROI and
        /// AGGPTAOB labels. The manager and patient are stored next, since RefreshRoiAob needs both
        /// for its query. Only the dates are loaded here; the insurance groups appear once
        /// RefreshData is called.
        /// </summary>
        public DAltResourcesDetail(PatientRegDocumentManager docMgr, PtDocument docPat , bool bInitForm)
		{
			InitializeComponent();
            DocManager = docMgr;
            Patient = docPat;
            // Runs the Alternate Resources lookup during construction. Errors raised while reading
            // the returned table are reported in a message box inside RefreshRoiAob. An exception
            // from the lookup call itself happens outside that try and leaves the constructor.
            RefreshRoiAob();
        }
        
        #endregion
        #region Public Properties

        /// <summary>
        /// Plain storage. Assigning a new manager reloads nothing, so call RefreshData and
        /// RefreshRoiAob afterwards if the display should follow.
        /// </summary>
        public PatientRegDocumentManager DocManager
        {
            get
            {
                return m_DocManager;
            }

            set
            {
                m_DocManager = value;
            }
        }

        /// <summary>
        /// Plain storage. Changing the patient doesn't re-query; the labels and groups keep showing
        /// the previous patient until RefreshRoiAob and RefreshData run.
        /// </summary>
        public PtDocument Patient
        {
            get
            {
                return m_PtDocument;
            }

            set
            {
                m_PtDocument = value;
            }
        }

		/// <summary>
		/// Read only when EditRoiAob builds its form; changing it later has no effect on an editor
		/// that is already open.
		/// </summary>
		public string SetFocusOn
		{
			get { return m_strSetFocusOn; }
            set { m_strSetFocusOn = value; }
		}
        #endregion

	    #region Public Methods

		/// <summary>
		/// Shows the control and brings it to the front under a wait cursor, then selects filter
		/// index 1, SHOW ACTIVE. That assignment raises SelectedIndexChanged, and so runs
		/// RefreshStatus, only when the index actually changes. If it was already 1, no filtering
		/// happens here.
		/// </summary>
		public void InitializeForm()
		{
           try
           {
               Cursor.Current = Cursors.WaitCursor;
               string sDFN = Convert.ToString(Patient.DFN);
               // DoEvents lets queued paint and layout messages run so the control is drawn before
               // the next steps. The wait cursor is set again after each pump because processing
               // messages can restore the normal cursor.
               Application.DoEvents();
               Cursor.Current = Cursors.WaitCursor;
               this.Show();
               Application.DoEvents(); //force the form visible.
               Cursor.Current = Cursors.WaitCursor;
               //force focus 
               this.BringToFront();
               // Index 1 is SHOW ACTIVE in the designer's item list. Reordering the items changes
               // which filter the control opens with.
               cbFilter.SelectedIndex = 1;

           }
           finally
           {
               // Runs even if Show or the filter change throws, so the wait cursor isn't left on
               // screen.
               Cursor.Current = Cursors.Default;
           }
		}
		
		/// <summary>
		/// Shared accessor, so RefreshStatus, RefreshData and the expand and collapse handlers all
		/// act on the same panel.
		/// </summary>
		public TelleRix.NonFlickerPanel getMainPanel()
		{
			return this.pViewInsurance;
		}

		/// <summary>
		/// Shared accessor for the filter combo, used by RefreshStatus and by RefreshData when it
		/// reselects the filter.
		/// </summary>
		public ComboBox getFilterControl()
		{
			return this.cbFilter;
		}

		/// <summary>
		/// Applies the current filter to every DInsuranceGroupByType in the main panel. Entries
		/// inside each group's expandable box are matched by exact type: private insurance,
		/// Medicaid or Medicare. Entries that are shown are counted and their heights summed. A
		/// group with no shown entries is hidden; otherwise its caption count and height are
		/// updated.
		/// </summary>
		public void RefreshStatus()
		{
			TelleRix.NonFlickerPanel InsView = getMainPanel();
			ComboBox combo = getFilterControl();
			// With no selection nothing changes. RefreshData briefly sets the index to -1 and
			// relies on this early return.
			if (combo.SelectedIndex == -1) return;
			Object Selected = combo.SelectedItem;
			// Per-group counters. They are zeroed after each group that has shown entries and are
			// still zero after a group with none, so every group starts counting from zero.
			int iCount = 0;
			int height = 0;
			string NewText = "";
            // Compares the item text, so this branch depends on the exact string SHOW ACTIVE.
            if (Selected.ToString() == "SHOW ACTIVE")
            {
                foreach (System.Windows.Forms.Control c in InsView.Controls)
                {
                    // Exact type match. A subclass of DInsuranceGroupByType, or any other control,
                    // is skipped and keeps its current visibility.
                    if (c.GetType() == typeof(DInsuranceGroupByType))
                    {
                        DInsuranceGroupByType aInsGroup = (DInsuranceGroupByType)c;
                        // Assumes the group's first child is its expandable box. The cast throws
                        // InvalidCastException otherwise, and Controls[0] throws if the group has
                        // no children.
                        Infragistics.Win.Misc.UltraExpandableGroupBox aExpandable = (Infragistics.Win.Misc.UltraExpandableGroupBox)aInsGroup.Controls[0];
                        Infragistics.Win.Misc.UltraExpandableGroupBoxPanel uPanel = aExpandable.Panel;
                        foreach (System.Windows.Forms.Control cInsurance in uPanel.Controls)
                        {
                            if (cInsurance.GetType() == typeof(DPrivateInsuranceView))
                            {
                                Control[] aControl;
                                // Searches the entry's whole subtree for a control named
                                // lblStatus. An entry with zero or several matches, or whose match
                                // isn't an UltraLabel, is left as it is and not counted.
                                aControl = cInsurance.Controls.Find("lblStatus", true);
                                if (aControl.Length == 1)
                                {
                                    if(aControl[0].GetType() == typeof(Infragistics.Win.Misc.UltraLabel))
                                    {
                                        Infragistics.Win.Misc.UltraLabel lblStatus = (Infragistics.Win.Misc.UltraLabel)aControl[0];
                                        // Only the exact texts INACTIVE and ACTIVE are handled.
                                        // Any other status text leaves the entry's visibility
                                        // alone and adds nothing to the count or the height.
                                        if (lblStatus.Text == "INACTIVE")
                                        {
                                            cInsurance.Hide();
                                        }
                                        else if (lblStatus.Text == "ACTIVE")
                                        {
                                            cInsurance.Show();
                                            iCount++;
                                            // Height builds up only over shown entries. For
                                            // example, visible entries of 90 and 110 pixels give
                                            // 200, and the group is then set to 224 below.
                                            height = height + cInsurance.Height;
                                        }
                                    }
                                }
                            }
                            else if (cInsurance.GetType() == typeof(DMedicaidView))
                            {
                                Control[] aControl;
                                aControl = cInsurance.Controls.Find("lblStatus", true);
                                if (aControl.Length == 1)
                                {
                                    if (aControl[0].GetType() == typeof(Infragistics.Win.Misc.UltraLabel))
                                    {
                                        Infragistics.Win.Misc.UltraLabel lblStatus = (Infragistics.Win.Misc.UltraLabel)aControl[0];
                                        if (lblStatus.Text == "INACTIVE")
                                        {
                                            cInsurance.Hide();
                                        }
                                        else if (lblStatus.Text == "ACTIVE")
                                        {
                                            cInsurance.Show();
                                            iCount++;
                                            height = height + cInsurance.Height;
                                        }
                                        
                                    }
                                }
                            }
                            else if (cInsurance.GetType() == typeof(DMedicareView))
                            {
                                Control[] aControl;
                                aControl = cInsurance.Controls.Find("lblStatus", true);
                                if (aControl.Length == 1)
                                {
                                    if (aControl[0].GetType() == typeof(Infragistics.Win.Misc.UltraLabel))
                                    {
                                        Infragistics.Win.Misc.UltraLabel lblStatus = (Infragistics.Win.Misc.UltraLabel)aControl[0];
                                        if (lblStatus.Text == "INACTIVE")
                                        {
                                            cInsurance.Hide();
                                        }
                                        else if (lblStatus.Text == "ACTIVE")
                                        {
                                            cInsurance.Show();
                                            iCount++;
                                            height = height + cInsurance.Height;
                                        }
                                        
                                    }
                                }
                            }
                        }

                        // With nothing shown, the whole group is hidden rather than displayed with
                        // a zero count.
                        if (iCount == 0)
                        {
                            c.Visible = false;
                        }
                        else
                        {
                            NewText = aExpandable.Text;
                            // Keeps the caption up to and including its last colon and appends the
                            // count. For example, "Medicare: 3" becomes "Medicare:" and then
                            // "Medicare:2". A caption without a colon gives LastIndexOf -1, so the
                            // kept part is empty and the caption becomes just the number.
                            NewText = NewText.Substring(0, NewText.LastIndexOf(":") + 1) ;
                            aExpandable.Text = NewText + iCount;
                            c.Visible = true;
                            // Adds 24 pixels to the summed entry heights. btnExpandAll_Click adds
                            // the same 24 to the panel's preferred height, so the two stay
                            // consistent.
                            c.Height = height + 24;
                            // The two toggles leave Expanded where it started, but the box goes
                            // through a collapse and expand with the new height already in place.
                            aExpandable.Expanded = !aExpandable.Expanded;
                            aExpandable.Expanded = !aExpandable.Expanded;
                            height = 0;
                            iCount = 0;
                        }
                    }
                }
            }
            else if (Selected.ToString() == "SHOW INACTIVE")
            { 
                foreach (System.Windows.Forms.Control c in InsView.Controls)
                {
                    if (c.GetType() == typeof(DInsuranceGroupByType))
                    {
                        DInsuranceGroupByType aInsGroup = (DInsuranceGroupByType)c;
                        Infragistics.Win.Misc.UltraExpandableGroupBox aExpandable = (Infragistics.Win.Misc.UltraExpandableGroupBox)aInsGroup.Controls[0];
                        Infragistics.Win.Misc.UltraExpandableGroupBoxPanel uPanel = aExpandable.Panel;
                        foreach (System.Windows.Forms.Control cInsurance in uPanel.Controls)
                        {
                            if (cInsurance.GetType() == typeof(DPrivateInsuranceView))
                            {
                                Control[] aControl;
                                aControl = cInsurance.Controls.Find("lblStatus", true);
                                if (aControl.Length == 1)
                                {
                                    if(aControl[0].GetType() == typeof(Infragistics.Win.Misc.UltraLabel))
                                    {
                                        Infragistics.Win.Misc.UltraLabel lblStatus = (Infragistics.Win.Misc.UltraLabel)aControl[0];
                                        if (lblStatus.Text == "ACTIVE")
                                        {
                                            cInsurance.Hide();
                                        }
                                        else if (lblStatus.Text == "INACTIVE")
                                        {
                                            cInsurance.Show();
                                            iCount++;
                                            height = height + cInsurance.Height;
                                        }
                                    }
                                }
                            }
                            else if (cInsurance.GetType() == typeof(DMedicaidView))
                            {
                                Control[] aControl;
                                aControl = cInsurance.Controls.Find("lblStatus", true);
                                if (aControl.Length == 1)
                                {
                                    if (aControl[0].GetType() == typeof(Infragistics.Win.Misc.UltraLabel))
                                    {
                                        Infragistics.Win.Misc.UltraLabel lblStatus = (Infragistics.Win.Misc.UltraLabel)aControl[0];
                                        if (lblStatus.Text == "ACTIVE")
                                        {
                                            cInsurance.Hide();
                                        }
                                        else if (lblStatus.Text == "INACTIVE")
                                        {
                                            cInsurance.Show();
                                            iCount++;
                                            height = height + cInsurance.Height;
                                        }
                                        
                                    }
                                }
                            }
                            else if (cInsurance.GetType() == typeof(DMedicareView))
                            {
                                Control[] aControl;
                                aControl = cInsurance.Controls.Find("lblStatus", true);
                                if (aControl.Length == 1)
                                {
                                    if (aControl[0].GetType() == typeof(Infragistics.Win.Misc.UltraLabel))
                                    {
                                        Infragistics.Win.Misc.UltraLabel lblStatus = (Infragistics.Win.Misc.UltraLabel)aControl[0];
                                        if (lblStatus.Text == "ACTIVE")
                                        {
                                            cInsurance.Hide();
                                        }
                                        else if (lblStatus.Text == "INACTIVE")
                                        {
                                            cInsurance.Show();
                                            iCount++;
                                            height = height + cInsurance.Height;
                                        }
                                        
                                    }
                                }
                            }
                        }

                        if (iCount == 0)
                        {
                            c.Visible = false;
                        }
                        else
                        {
                            NewText = aExpandable.Text;
                            NewText = NewText.Substring(0, NewText.LastIndexOf(":") + 1);
                            aExpandable.Text = NewText + iCount;
                            c.Visible = true;
                            c.Height = height + 24;
                            aExpandable.Expanded = !aExpandable.Expanded;
                            aExpandable.Expanded = !aExpandable.Expanded;
                            iCount = 0;
                            height = 0;
                        }
                    }
                }
            }
            else
            {
                // Any other selection, including SHOW ACTIVE/INACTIVE at index 0, shows and counts
                // every entry of the three known types without reading its status label.
                foreach (System.Windows.Forms.Control c in InsView.Controls)
                {
                    if (c.GetType() == typeof(DInsuranceGroupByType))
                    {
                        DInsuranceGroupByType aInsGroup = (DInsuranceGroupByType)c;
                        Infragistics.Win.Misc.UltraExpandableGroupBox aExpandable = (Infragistics.Win.Misc.UltraExpandableGroupBox)aInsGroup.Controls[0];
                        Infragistics.Win.Misc.UltraExpandableGroupBoxPanel uPanel = aExpandable.Panel;
                        foreach (System.Windows.Forms.Control cInsurance in uPanel.Controls)
                        {
                            if (cInsurance.GetType() == typeof(DPrivateInsuranceView))
                            {
                                DPrivateInsuranceView aPrivateInsurance = (DPrivateInsuranceView)cInsurance;
                                aPrivateInsurance.Show();
                                iCount++;
                                height = height + cInsurance.Height;
                            }
                            else if (cInsurance.GetType() == typeof(DMedicaidView))
                            {
                                DMedicaidView aMedicaidView = (DMedicaidView)cInsurance;
                                aMedicaidView.Show();
                                iCount++;
                                height = height + cInsurance.Height;
                            }
                            else if (cInsurance.GetType() == typeof(DMedicareView))
                            {
                                DMedicareView aMedicareView = (DMedicareView)cInsurance;
                                aMedicareView.Show();
                                iCount++;
                                height = height + cInsurance.Height;
                            }
                        }

                        // In this branch a group is hidden only when it holds no entry of the
                        // three known types.
                        if (iCount == 0)
                        {
                            c.Visible = false;
                        }
                        else
                        {
                            NewText = aExpandable.Text;
                            NewText = NewText.Substring(0, NewText.LastIndexOf(":")+1);
                            aExpandable.Text = NewText + iCount;
                            c.Visible = true;
                            c.Height = height + 24;
                            aExpandable.Expanded = !aExpandable.Expanded;
                            aExpandable.Expanded = !aExpandable.Expanded;
                            iCount = 0;
                            height = 0;
                        }
                    }
                }
            }
		}
        
        /// <summary>
        /// Rebuilds the insurance groups from the server and reapplies the filter. Layout is
        /// suspended on this control, the outer panel and the main panel while groups are added,
        /// then resumed at the end. Each of the three lookups adds a group only when it returns
        /// rows, so a patient without coverage of a kind gets no group for it.
        /// </summary>
        public void RefreshData()
		{
            this.SuspendLayout();
            System.Diagnostics.Debug.WriteLine("DAltResources.RefreshData() this.SuspendLayout complete");
            nfupAltResScreen.SuspendLayout();
            System.Diagnostics.Debug.WriteLine("DAltResources.RefreshData() nfupAltResScreen.SuspendLayout complete");
            System.Windows.Forms.Panel InsView = new TelleRix.NonFlickerPanel();
            // Works on pViewInsurance through getMainPanel, the same panel that RefreshStatus and
            // the expand and collapse handlers scan.
            InsView = this.getMainPanel();
			// Removing the previous groups first stops a refresh from stacking a second copy of
			// every group.
			InsView.Controls.Clear();
            InsView.SuspendLayout();
            System.Diagnostics.Debug.WriteLine("DAltResources.RefreshData() pInsuranceView.SuspendLayout complete");
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			string sDFN = Convert.ToString(Patient.DFN);
			// Caret-delimited request with the patient's DFN as the last field; the Medicare and
			// private insurance requests below follow the same pattern.
			string strInsuranceType = "AGG BUILD WINDOW MANY^Medicaid^B^" + sDFN;
			System.Data.DataTable tblMedicaid = DocManager.RPMSDataTable(strInsuranceType, "Medicaid");
			if (tblMedicaid.Rows.Count > 0)
			{
                // The group receives only the row count along with the manager and patient; the
                // table itself isn't passed on.
                DInsuranceGroupByType aInsurangeGroupType = new DInsuranceGroupByType(DocManager, Patient, PatientRegDocumentManager.InsuranceType.MEDICAID, tblMedicaid.Rows.Count);
                InsView.Controls.Add(aInsurangeGroupType);
                // Each group docks to the top. Docking follows the order of the Controls
                // collection, so reordering these three blocks changes the order of the groups on
                // screen.
                aInsurangeGroupType.Dock = DockStyle.Top ;
			}
            sDFN = Convert.ToString(Patient.DFN);
			strInsuranceType = "AGG BUILD WINDOW DISPLAY^Medicare^" + sDFN ;
			System.Data.DataTable tblMedicare = DocManager.RPMSDataTable(strInsuranceType, "Medicare");
			if (tblMedicare.Rows.Count > 0)
			{
                DInsuranceGroupByType aInsurangeGroupType = new DInsuranceGroupByType(DocManager, Patient, PatientRegDocumentManager.InsuranceType.MEDICARE, tblMedicare.Rows.Count);
                InsView.Controls.Add(aInsurangeGroupType);
                aInsurangeGroupType.Dock = DockStyle.Top;
			}
			sDFN = Convert.ToString(Patient.DFN);
			strInsuranceType = "AGG BUILD WINDOW MULTIPLE^Private Insurance^11^" + sDFN;
			System.Data.DataTable tblPrivateInsurance = DocManager.RPMSDataTable(strInsuranceType, "PrivateInsurance");
			if (tblPrivateInsurance.Rows.Count > 0)
			{
                DInsuranceGroupByType aInsurangeGroupType = new DInsuranceGroupByType(DocManager, Patient, PatientRegDocumentManager.InsuranceType.PRIVATEINSURANCE, tblPrivateInsurance.Rows.Count);
                InsView.Controls.Add(aInsurangeGroupType);
                aInsurangeGroupType.Dock = DockStyle.Top;
			}


			ComboBox combo = getFilterControl();
			// On first load, selects the SHOW ACTIVE item by its text. The assignment raises
			// SelectedIndexChanged and so runs RefreshStatus. If no item has that text, nothing is
			// selected.
			if (combo.SelectedIndex == -1)
			{
                for (int iIndex = 0; iIndex < combo.Items.Count; ++iIndex)
                {
                    if (combo.Items[iIndex].ToString() == "SHOW ACTIVE")
                    {
                        combo.SelectedIndex = iIndex;
                        break;
                    }
                }
			}
			else
			{
                // Setting -1 and then the old index makes SelectedIndexChanged fire even though
                // the selection ends unchanged. The -1 step's RefreshStatus returns at once; the
                // second step filters the new groups.
                int iSelectedIndex = combo.SelectedIndex;
				combo.SelectedIndex = -1;
                combo.SelectedIndex = iSelectedIndex;
            }
            // A direct call on top of the event-driven ones above. With no item selected it
            // returns without changes and leaves the groups as built.
            RefreshStatus();
            // Resumed in a different order from the suspends. Each parameterless ResumeLayout also
            // performs any layout that is still pending for its control.
            this.ResumeLayout(); 
            System.Diagnostics.Debug.WriteLine("DAltResources.RefreshData() this.ResumeLayout complete");
            nfupAltResScreen.ResumeLayout();
            System.Diagnostics.Debug.WriteLine("DAltResources.RefreshData() nfupAltResScreen.ResumeLayout complete");
            InsView.ResumeLayout();
            System.Diagnostics.Debug.WriteLine("DAltResources.RefreshData() pInsuranceView.ResumeLayout complete");
		}//end the of the function-RefreshData.

        /// <summary>
        /// Reads the patient's Alternate Resources record and shows the AGGPTAOB and AGGPTROI dates
        /// from its first row in the matching labels. With no rows, the labels keep their previous
        /// text. Only the first row is read, even if the lookup returns more.
        /// </summary>
        public void RefreshRoiAob()
        {
            string strLookup = "AGG BUILD WINDOW DISPLAY^Alternate Resources^" + Patient.DFN;
            DataTable tblPatient = DocManager.RPMSDataTable(strLookup, "Patient");

            DataSet dsAob = new DataSet();
            try
            {
                // A DataTable can belong to only one DataSet, so Tables.Add throws if the table
                // already has one. That exception, like any below it, is shown in a message box
                // instead of propagating.
                dsAob.Tables.Add(tblPatient);

                // Looks the table up by the name Patient, which works only if the returned table
                // carries that TableName.
                if (dsAob.Tables["Patient"].Rows.Count > 0)
                {
                    DataRow Row = dsAob.Tables["Patient"].Rows[0];
                    
                    DateTime dtDateofAOB = iCareUtilities.RowToValDT(Row, "AGGPTAOB");
                    // RowToValDT's DateTime.MinValue is treated as no date and blanks the label;
                    // any other value is formatted with DateDispFormat.
                    if (dtDateofAOB == DateTime.MinValue)
                    {
                        AGGPTAOB.Text = string.Empty;
                    }
                    else
                    {
                        AGGPTAOB.Text = dtDateofAOB.ToString(iCareUtilities.DateDispFormat());
                    }

                    DateTime dtDateofROI = iCareUtilities.RowToValDT(Row, "AGGPTROI");
                    if (dtDateofROI == DateTime.MinValue)
                    {
                        AGGPTROI.Text = string.Empty;
                    }
                    else
                    {
                        AGGPTROI.Text = dtDateofROI.ToString(iCareUtilities.DateDispFormat());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error retrieving ROI/AOB " + ex.Message, "ERROR");
            }
            finally
            {
                // Both objects are disposed whether or not the read succeeded. The label texts set
                // above are plain strings and stay.
                tblPatient.Dispose();
                dsAob.Dispose();
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Opens the ROI/AOB edit form for this patient while holding the patient lock; if the lock
        /// isn't obtained, nothing is shown. The form is set up through its GenEditControl: window
        /// definition, load and save request strings, then the DROIAOBEdit layout and
        /// InitializeForm. After the dialog closes, whatever its result, triggers are processed,
        /// the dates are re-read and the patient view is refreshed.
        /// </summary>
        public void EditRoiAob()
        {
            // This one result decides both whether the form opens and whether the finally block
            // unlocks, so a lock that wasn't obtained isn't released here.
            bool bAttemptedtoLock = PatientRegDocumentManager.Current.AttemptPatientLock (Patient.DFN.ToString());

            try
            {
                if (bAttemptedtoLock)
                {
                    // Create new GenEditForm
                    DGenEditForm geForm = new DGenEditForm();
                    geForm.Text = "Assignment of Benefits and ROI for " + Patient.PatientName + " - " + Patient.HRN.ToString();
                    geForm.GenEditControl.Patient = Patient;
                    geForm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    geForm.GenEditControl.ExternalRPCText.FormType = "Alternate Resources";
                    geForm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Alternate Resources^C";
                    geForm.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Alternate Resources^" + Patient.DFN.ToString();
                    geForm.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Alternate Resources^" + Patient.DFN.ToString();
                    // Forwarded only when set, so the empty default leaves the edit control's own
                    // focus choice in place.
                    if (SetFocusOn != string.Empty)
                    {
                        geForm.GenEditControl.SetFocusOn = SetFocusOn;
                    }

                    DROIAOBEdit uControl = new DROIAOBEdit();
                    geForm.GenEditControl.LayoutControl = uControl;
                    // Runs after LayoutControl is assigned and before the searches below, which
                    // look for the history editors by name inside the form.
                    geForm.GenEditControl.InitializeForm();
                    string aResCode = "AGGRHIST";

                    //Find Control from the Layout Control.
                    Control[] aControl = geForm.Controls.Find(aResCode, true);
                    if (aControl.Length > 0)
                    {
                        for (int iIndex = 0; iIndex < aControl.Length; ++iIndex)
                        {
                            if (aControl[iIndex].GetType() == typeof(TelleRix.MultipleItemEditor))
                            {
                                TelleRix.MultipleItemEditor aIHSControl = (TelleRix.MultipleItemEditor)aControl[iIndex];
                                // Grid rows can't be edited or deleted, and a click selects the
                                // whole row instead of entering a cell.
                                aIHSControl.UltraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                                aIHSControl.UltraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                                aIHSControl.UltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                                Infragistics.Win.Appearance aAppearance = new Infragistics.Win.Appearance();
                                // Active cells are drawn in the normal window colours and selected
                                // rows in the system highlight colours.
                                aAppearance.BackColor = SystemColors.Window;
                                aAppearance.ForeColor = SystemColors.ControlText;
                                aIHSControl.UltraGrid.DisplayLayout.Override.ActiveCellAppearance = aAppearance;
                                aAppearance.BackColor = SystemColors.Highlight;
                                aAppearance.ForeColor = SystemColors.HighlightText;
                                aIHSControl.UltraGrid.DisplayLayout.Override.SelectedRowAppearance = aAppearance;
                                // The delete request reuses the save request string of the same
                                // editor.
                                aIHSControl.ExternalRPCText.DeleteDataCall = aIHSControl.ExternalRPCText.SaveDataCall;

                                //Code to show 1st record as selected by default 
                                bool bSelected = true;
                                // Selects only the first row; the loop carries on over the rest
                                // with no effect, and an empty grid gets no selection.
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow aRow in aIHSControl.UltraGrid.Rows)
                                {
                                    if (bSelected)
                                    {
                                        aRow.Selected = true;
                                        bSelected = false;
                                    }
                                }
                                //Set the capition and sortorder for the grid.
                                aIHSControl.UltraGrid.Rows.Band.Columns["RHISTDT"].Width = 150;
                                aIHSControl.UltraGrid.Rows.Band.SortedColumns.Clear();
                                aIHSControl.UltraGrid.Rows.Band.SortedColumns.Add("RHISTDT", true); // Descending
                            
                                // Stops after the first matching editor.
                                break;
                            }
                        }
                    }

                    // Same setup for the AGGAHIST editor, which is sorted descending on AHISTDT.
                    aResCode = "AGGAHIST";

                    //Find Control from the Layout Control.
                    aControl = geForm.Controls.Find(aResCode, true);
                    if (aControl.Length > 0)
                    {
                        for (int iIndex = 0; iIndex < aControl.Length; ++iIndex)
                        {
                            if (aControl[iIndex].GetType() == typeof(TelleRix.MultipleItemEditor))
                            {
                                TelleRix.MultipleItemEditor aIHSControl = (TelleRix.MultipleItemEditor)aControl[iIndex];
                                aIHSControl.UltraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                                aIHSControl.UltraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                                aIHSControl.UltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                                Infragistics.Win.Appearance aAppearance = new Infragistics.Win.Appearance();
                                aAppearance.BackColor = SystemColors.Window;
                                aAppearance.ForeColor = SystemColors.ControlText;
                                aIHSControl.UltraGrid.DisplayLayout.Override.ActiveCellAppearance = aAppearance;
                                aAppearance.BackColor = SystemColors.Highlight;
                                aAppearance.ForeColor = SystemColors.HighlightText;
                                aIHSControl.UltraGrid.DisplayLayout.Override.SelectedRowAppearance = aAppearance;
                                aIHSControl.ExternalRPCText.DeleteDataCall = aIHSControl.ExternalRPCText.SaveDataCall;

                                //Code to show 1st record as selected by default 
                                bool bSelected = true;
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow aRow in aIHSControl.UltraGrid.Rows)
                                {
                                    if (bSelected)
                                    {
                                        aRow.Selected = true;
                                        bSelected = false;
                                    }
                                }
                                //Set the capition and sortorder for the grid.
                                aIHSControl.UltraGrid.Rows.Band.Columns["AHISTDT"].Width = 150;
                                aIHSControl.UltraGrid.Rows.Band.SortedColumns.Clear();
                                aIHSControl.UltraGrid.Rows.Band.SortedColumns.Add("AHISTDT", true); // Descending
                            
                                break;
                            }
                        }
                    }

                    System.Windows.Forms.DialogResult dlgResult;
                    // Blocks until the form closes. The result isn't checked, so the steps below
                    // run after Cancel as well as after a save.
                    dlgResult = geForm.ShowDialog();

                    //
                    // Process the triggers in order to synch the Patient header with the Demographics screen. 
                    DataRow bRow = null;
                    // Runs the trigger table of every row in the form's definition table that has
                    // one; rows whose trigger table is null are skipped.
                    for (int iCount = 0; iCount < geForm.GenEditControl.FormDefTable.Rows.Count; iCount++)
                    {
                        bRow = geForm.GenEditControl.FormDefTable.Rows[iCount];
                        DataTable triggertable = geForm.GenEditControl.GetTriggerTable(bRow);
                        if (triggertable != null)
                        {
                            geForm.GenEditControl.ProcessTriggers(triggertable);
                        }
                    }

                    // Re-reads the dates so the labels show what the editor saved.
                    RefreshRoiAob();

                    // Assumes a patient view exists for this DFN; a null result would throw at
                    // RefreshErrors, inside the try, and the lock would still be released.
                    DPatientViewControl aPatientView = PatientRegDocumentManager.Current.GetPatientViewByDFN(this.Patient.DFN);
                    aPatientView.RefreshErrors();
                    aPatientView.RefreshDemographics();
                }
            }
            finally
            {
                // make sure we unlock the patient when finished.
                if (bAttemptedtoLock)
                {
                    // Runs even if building or showing the form throws, so the lock taken above is
                    // released.
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(Patient.DFN.ToString());
                }
            }
        }
        
		/// <summary>
		/// Adds coverage starting from the search text. The DSelectInsurance dialog returns the
		/// chosen insurer's type and IEN. A selection that isn't cancelled opens a DGenEditForm set
		/// up for that type, and an edit that isn't cancelled reloads the groups through
		/// RefreshData. A type outside the three cases opens no editor but still refreshes the
		/// patient view.
		/// </summary>
		private void FindNewInsurance()
		{
			// Only the exact empty string is rejected; text made of spaces is still passed to the
			// search.
			if (txtInsuranceSearchText.Text == "")
            {
				MessageBox.Show("Please enter the search text");
            }
			else
			{
				DSelectInsurance SelectedInsuranceScreen = new DSelectInsurance(this.txtInsuranceSearchText.Text);

				System.Windows.Forms.DialogResult result = SelectedInsuranceScreen.ShowDialog();
				// Any result other than Cancel counts as a selection.
				if (result != DialogResult.Cancel)
                {
					switch (SelectedInsuranceScreen.InsuranceType)
					{
                        case PatientRegDocumentManager.InsuranceType.PRIVATEINSURANCE:

                            try
                            {
                                // Request made of the DFN, an empty field and the chosen insurer's
                                // IEN. The table it returns becomes the form's data table.
                                string NewContactLookUp = "AGG BUILD PRIVATE INS^" + Patient.DFN + "^^" + SelectedInsuranceScreen.InsuranceIEN;
                                DGenEditForm PrivateInsurance = new DGenEditForm();
                                PrivateInsurance.Text = "Add Private Insurance";
                                PrivateInsurance.GenEditControl.Patient = Patient;
                                PrivateInsurance.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                                PrivateInsurance.GenEditControl.ExternalRPCText.FormType = "Insurance Edit";
                                PrivateInsurance.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Insurance Edit^C";
                                PrivateInsurance.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME='Insurance Edit'";
                                DataTable NewDataTable = DocManager.RPMSDataTable(NewContactLookUp, "PrivateInsurance");
                                PrivateInsurance.GenEditControl.FormDataTable = NewDataTable;
                                // Rows[0] throws IndexOutOfRangeException if the lookup returns no
                                // rows. The NOTREG value of that row is passed on to
                                // DPrivateInsuranceEdit.
                                DataRow aRow = NewDataTable.Rows[0];
                                string aIEN = iCareUtilities.RowToValStr(aRow, "NOTREG");
                                // Save request: the literal A, the DFN, then two empty fields.
                                PrivateInsurance.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PRIVATE INSUR^A^" + Patient.DFN.ToString() + "^^";

                                DPrivateInsuranceEdit InsuranceEditScreen = new DPrivateInsuranceEdit(Patient, SelectedInsuranceScreen.InsuranceIEN, aIEN);
                                PrivateInsurance.GenEditControl.LayoutControl = InsuranceEditScreen;
                                PrivateInsurance.GenEditControl.InitializeForm();
                                // Shown modally with this control as owner. Only a close that
                                // isn't a cancel reloads the groups; cancelling leaves the panel
                                // as it was.
                                DialogResult result2 = PrivateInsurance.ShowDialog(this);
                                if (result2 != DialogResult.Cancel)
                                {
                                    RefreshData();
                                }
                            }
                            finally
                            {
                            }
                            break;
                        // Unlike the private insurance path, nothing is pre-loaded into a data
                        // table here, and the layout control receives only the DFN.
                        case PatientRegDocumentManager.InsuranceType.MEDICARE:
                            try
                            {
                                string NewContactLookUp = Convert.ToString(Patient.DFN);
                                DGenEditForm Medicare = new DGenEditForm();
                                Medicare.Text = "Add Medicare";
                                Medicare.GenEditControl.Patient = Patient;
                                Medicare.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                                Medicare.GenEditControl.ExternalRPCText.FormType = "Medicare";
                                Medicare.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Medicare^C";
                                Medicare.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME='Medicare'";
                                Medicare.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE MEDICARE^" + Patient.DFN + "^" + "A" + "^" +  "Medicare" + "^";

                                DMedicareEdit InsuranceMedicare = new DMedicareEdit(Patient.DFN.ToString());
                                Medicare.GenEditControl.LayoutControl = InsuranceMedicare;
                                Medicare.GenEditControl.InitializeForm();
                                // Attached after InitializeForm. Medicare_BeforeSaveClick cancels
                                // the save until the MCELIG grid holds at least one row.
                                Medicare.GenEditControl.BeforeSaveClick += new System.ComponentModel.CancelEventHandler(Medicare_BeforeSaveClick);

                                // The MCELIG editor gets the same read-only, row-select setup and
                                // first-row selection as the history grids, but no column sort.
                                string aResCode = "MCELIG";
                                //Find Control from the Layout Control.
                                Control[] aControl = Medicare.Controls.Find(aResCode, true);

                                if (aControl.Length > 0)
                                {
                                    for (int iIndex = 0; iIndex < aControl.Length; ++iIndex)
                                    {
                                        if (aControl[iIndex].GetType() == typeof(TelleRix.MultipleItemEditor))
                                        {
                                            TelleRix.MultipleItemEditor aIHSControl = (TelleRix.MultipleItemEditor)aControl[iIndex];
                                            aIHSControl.UltraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                                            aIHSControl.UltraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                                            aIHSControl.UltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                                            Infragistics.Win.Appearance aAppearance = new Infragistics.Win.Appearance();
                                            aAppearance.BackColor = SystemColors.Window;
                                            aAppearance.ForeColor = SystemColors.ControlText;
                                            aIHSControl.UltraGrid.DisplayLayout.Override.ActiveCellAppearance = aAppearance;
                                            aAppearance.BackColor = SystemColors.Highlight;
                                            aAppearance.ForeColor = SystemColors.HighlightText;
                                            aIHSControl.UltraGrid.DisplayLayout.Override.SelectedRowAppearance = aAppearance;
                                            aIHSControl.ExternalRPCText.DeleteDataCall = aIHSControl.ExternalRPCText.SaveDataCall;

                                            //Code to show 1st record as selected by default 
                                            bool bSelected = true;
                                            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow aRow in aIHSControl.UltraGrid.Rows)
                                            {
                                                if (bSelected)
                                                {
                                                    aRow.Selected = true;
                                                    bSelected = false;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }

                                DialogResult result2 = Medicare.ShowDialog(this);
                                if (result2 != DialogResult.Cancel)
                                {
                                    RefreshData();
                                }
                            }
                            finally
                            {
                            }

                            break;
                        // Mirrors the Medicare path but passes the chosen insurer's IEN to
                        // DMedicaidEdit and checks the MDELIG grid before saving.
                        case PatientRegDocumentManager.InsuranceType.MEDICAID:


                            try
                            {
                                string NewContactLookUp = Convert.ToString(Patient.DFN);
                                DGenEditForm Medicaid = new DGenEditForm();
                                Medicaid.Text = "Edit Medicaid";
                                Medicaid.GenEditControl.Patient = Patient;
                                Medicaid.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                                Medicaid.GenEditControl.ExternalRPCText.FormType = "Medicaid";
                                Medicaid.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Medicaid^C";
                                Medicaid.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME='Medicaid'";
                                Medicaid.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE MEDICAID^" + Patient.DFN + "^" + "A" + "^" + "Medicaid" + "^^";
                                
                                DMedicaidEdit InsuranceMedicaid = new DMedicaidEdit(Patient.DFN.ToString(), SelectedInsuranceScreen.InsuranceIEN.ToString());
                                Medicaid.GenEditControl.LayoutControl = InsuranceMedicaid;
                                Medicaid.GenEditControl.InitializeForm();
                                Medicaid.GenEditControl.BeforeSaveClick +=new System.ComponentModel.CancelEventHandler(Medicaid_BeforeSaveClick);

                                // Configures the first control named MDELIG that is exactly a
                                // MultipleItemEditor, in the same way as the Medicare grid.
                                string aResCode = "MDELIG";
                                //Find Control from the Layout Control.
                                Control[] aControl = Medicaid.Controls.Find(aResCode, true);
                                if (aControl.Length > 0)
                                {
                                    for (int iIndex = 0; iIndex < aControl.Length; ++iIndex)
                                    {
                                        if (aControl[iIndex].GetType() == typeof(TelleRix.MultipleItemEditor))
                                        {
                                            TelleRix.MultipleItemEditor aIHSControl = (TelleRix.MultipleItemEditor)aControl[iIndex];
                                            aIHSControl.UltraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                                            aIHSControl.UltraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                                            aIHSControl.UltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                                            Infragistics.Win.Appearance aAppearance = new Infragistics.Win.Appearance();
                                            aAppearance.BackColor = SystemColors.Window;
                                            aAppearance.ForeColor = SystemColors.ControlText;
                                            aIHSControl.UltraGrid.DisplayLayout.Override.ActiveCellAppearance = aAppearance;
                                            aAppearance.BackColor = SystemColors.Highlight;
                                            aAppearance.ForeColor = SystemColors.HighlightText;
                                            aIHSControl.UltraGrid.DisplayLayout.Override.SelectedRowAppearance = aAppearance;
                                            aIHSControl.ExternalRPCText.DeleteDataCall = aIHSControl.ExternalRPCText.SaveDataCall;

                                            //Code to show 1st record as selected by default 
                                            bool bSelected = true;
                                            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow aRow in aIHSControl.UltraGrid.Rows)
                                            {
                                                if (bSelected)
                                                {
                                                    aRow.Selected = true;
                                                    bSelected = false;
                                                }
                                            }
                                            //set the sort order 
                                            aIHSControl.UltraGrid.Rows.Band.SortedColumns.Clear();
                                            // Sorted ascending on AGGMDECV first, then descending
                                            // on AGGMDESD among rows with equal AGGMDECV values.
                                            aIHSControl.UltraGrid.Rows.Band.SortedColumns.Add("AGGMDECV", false); // Ascending
                                            aIHSControl.UltraGrid.Rows.Band.SortedColumns.Add("AGGMDESD", true); // Descending

                                            break;
                                        }
                                    }
                                }
                                DialogResult result2 = Medicaid.ShowDialog(this);
                                if (result2 != DialogResult.Cancel)
                                {
                                    RefreshData();
                                }
                            }
                            finally
                            {
                            }


                            break;
					}
                    // Runs after any selection that isn't cancelled, whether or not the editor
                    // saved. It assumes a patient view exists for this DFN.
                    DPatientViewControl aPatientView = PatientRegDocumentManager.Current.GetPatientViewByDFN(this.Patient.DFN);
                    aPatientView.RefreshErrors();
                    aPatientView.RefreshDemographics();
                }
			}
		}

        /// <summary>
        /// This method validates a medicare record before a record save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Medicare_BeforeSaveClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The sender must be the DGenEdit raising the event, and its ParentForm a
            // DGenEditForm; either cast throws otherwise.
            DGenEdit aGenEditControl = (DGenEdit)sender;
            DGenEditForm aGenEditForm = (DGenEditForm)aGenEditControl.ParentForm;
            string ErrorText = string.Empty;
            Control aControl = aGenEditForm.GenEditControl.GetControl("MCELIG");
            // If the eligibility editor can't be found as an exact MultipleItemEditor, the save is
            // cancelled without a message.
            if (aControl == null || aControl.GetType() != typeof(TelleRix.MultipleItemEditor))
            {
                e.Cancel = true;
            }
            else
            {
                TelleRix.MultipleItemEditor aGrid = (TelleRix.MultipleItemEditor)aControl;
                // Zero grid rows block the save with a message; one or more rows let it proceed.
                if (aGrid.UltraGrid.Rows.Count == 0)
                {
                    MessageBox.Show("You must enter a Medicare Eligiblity before saving.", string.Empty, MessageBoxButtons.OK);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// This method validates a medicaid record before a record save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Medicaid_BeforeSaveClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same check as the Medicare handler, run against the MDELIG editor with its own
            // message.
            DGenEdit aGenEditControl = (DGenEdit)sender;
            DGenEditForm aGenEditForm = (DGenEditForm)aGenEditControl.ParentForm;
            string ErrorText = string.Empty;
            Control aControl = aGenEditForm.GenEditControl.GetControl("MDELIG");
            if (aControl == null || aControl.GetType() != typeof(TelleRix.MultipleItemEditor))
            {
                e.Cancel = true;
            }
            else
            {
                TelleRix.MultipleItemEditor aGrid = (TelleRix.MultipleItemEditor)aControl;
                if (aGrid.UltraGrid.Rows.Count == 0)
                {
                    MessageBox.Show("You must enter a Medicaid Eligiblity before saving.", string.Empty, MessageBoxButtons.OK);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }
#endregion

        /// <summary>
        /// Expands every group in the main panel and sizes each one to its panel's preferred height
        /// plus the same 24 pixels that RefreshStatus uses. Groups hidden by the filter are
        /// expanded and resized too, but stay hidden.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            TelleRix.NonFlickerPanel InsView = getMainPanel();

            foreach (System.Windows.Forms.Control c in InsView.Controls)
            {
                // Matches on the full type name as a string, so renaming the class or its
                // namespace stops the match without any error.
                string controlname = c.GetType().ToString();
                switch (controlname)
                {
                    case "GalvoZa.PatientReg.DInsuranceGroupByType":
                        {
                            DInsuranceGroupByType aInsGroup = (DInsuranceGroupByType)c;
                            Infragistics.Win.Misc.UltraExpandableGroupBox aExpandable = (Infragistics.Win.Misc.UltraExpandableGroupBox)aInsGroup.Controls[0];
                            // Layout of the box is held while it expands and the group is resized,
                            // then performed once on resume.
                            aExpandable.SuspendLayout();
                            aExpandable.Expanded = true;
                            aInsGroup.Height = aExpandable.Panel.PreferredSize.Height + 24;
                            aExpandable.ResumeLayout();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Collapses every group's box. The group's own Height isn't changed here, unlike in Expand
        /// All.
        /// </summary>
        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            TelleRix.NonFlickerPanel InsView = getMainPanel();

            foreach (System.Windows.Forms.Control c in InsView.Controls)
            {
                string controlname = c.GetType().ToString();
                switch (controlname)
                {
                    case "GalvoZa.PatientReg.DInsuranceGroupByType":
                        {
                            DInsuranceGroupByType aInsGroup = (DInsuranceGroupByType)c;
                            Infragistics.Win.Misc.UltraExpandableGroupBox aExpandable = (Infragistics.Win.Misc.UltraExpandableGroupBox)aInsGroup.Controls[0];
                            aExpandable.Expanded = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Any index change, including RefreshData's step through -1, reapplies the filter.
        /// </summary>
        private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshStatus();
        }

        /// <summary>
        /// Public so that pViewInsurance_HelpRequested can call it with null arguments; neither
        /// argument is read.
        /// </summary>
        public void EditDateOfSignatureButton_Click(object sender, EventArgs e)
        {
            EditRoiAob();
        }

        /// <summary>
        /// Reloads the groups from the server. The ROI/AOB dates aren't re-read by this button.
        /// </summary>
        private void ubtnRefreshInsurance_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        private void txtInsuranceSearchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that Enter produces. Marking it handled keeps
            // the TextBox from processing the key further before the search starts.
            if (e.KeyChar == 13)
            {
                e.Handled = true; 
                this.FindNewInsurance();
            }
        }

        /// <summary>
        /// Same action as pressing Enter in the search box, including the empty-text check.
        /// </summary>
        private void FindNewInsuranceButton_Click(object sender, EventArgs e)
        {
            this.FindNewInsurance();
        }

        #region Form Controls

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent runs; it holds the image list, which is
            // released here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAltResourcesDetail));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.pViewInsurance = new TelleRix.NonFlickerPanel();
            this.ugpInsuranceCoverage = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnRefreshInsurance = new Infragistics.Win.Misc.UltraButton();
            this.imageListPatientReg = new System.Windows.Forms.ImageList(this.components);
            this.ugpNewInsurance = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtInsuranceSearchText = new System.Windows.Forms.TextBox();
            this.FindNewInsuranceButton = new Infragistics.Win.Misc.UltraButton();
            this.lblNewInsurance = new Infragistics.Win.Misc.UltraLabel();
            this.ugpFilter = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.lblFilter = new Infragistics.Win.Misc.UltraLabel();
            this.ugpGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnCollapseAll = new Infragistics.Win.Misc.UltraButton();
            this.btnExpandAll = new Infragistics.Win.Misc.UltraButton();
            this.lblGroup = new Infragistics.Win.Misc.UltraLabel();
            this.lblInsuranceCoverageSummary = new Infragistics.Win.Misc.UltraLabel();
            this.ugpDateofSignature = new Infragistics.Win.Misc.UltraGroupBox();
            this.AGGPTROI = new System.Windows.Forms.Label();
            this.AGGPTAOB = new System.Windows.Forms.Label();
            this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            this.EditDateOfSignatureButton = new Infragistics.Win.Misc.UltraButton();
            this.lblAOB = new Infragistics.Win.Misc.UltraLabel();
            this.lblROI = new Infragistics.Win.Misc.UltraLabel();
            this.nfupAltResScreen = new TelleRix.NonFlickerUltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ugpInsuranceCoverage)).BeginInit();
            this.ugpInsuranceCoverage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpNewInsurance)).BeginInit();
            this.ugpNewInsurance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpFilter)).BeginInit();
            this.ugpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpGroup)).BeginInit();
            this.ugpGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpDateofSignature)).BeginInit();
            this.ugpDateofSignature.SuspendLayout();
            this.nfupAltResScreen.ClientArea.SuspendLayout();
            this.nfupAltResScreen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pViewInsurance
            // 
            this.pViewInsurance.AutoScroll = true;
            this.pViewInsurance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pViewInsurance.BackColor = System.Drawing.Color.Transparent;
            this.pViewInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pViewInsurance.Location = new System.Drawing.Point(0, 80);
            this.pViewInsurance.Name = "pViewInsurance";
            this.pViewInsurance.Size = new System.Drawing.Size(767, 220);
            this.pViewInsurance.TabIndex = 0;
            this.pViewInsurance.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pViewInsurance_HelpRequested);
            // 
            // ugpInsuranceCoverage
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ugpInsuranceCoverage.Appearance = appearance1;
            this.ugpInsuranceCoverage.Controls.Add(this.ubtnRefreshInsurance);
            this.ugpInsuranceCoverage.Controls.Add(this.ugpNewInsurance);
            this.ugpInsuranceCoverage.Controls.Add(this.ugpFilter);
            this.ugpInsuranceCoverage.Controls.Add(this.ugpGroup);
            this.ugpInsuranceCoverage.Controls.Add(this.lblInsuranceCoverageSummary);
            this.ugpInsuranceCoverage.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugpInsuranceCoverage.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSoftRectangle;
            this.ugpInsuranceCoverage.Location = new System.Drawing.Point(0, 25);
            this.ugpInsuranceCoverage.Name = "ugpInsuranceCoverage";
            this.ugpInsuranceCoverage.Size = new System.Drawing.Size(767, 55);
            this.ugpInsuranceCoverage.TabIndex = 6;
            this.ugpInsuranceCoverage.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ubtnRefreshInsurance
            // 
            this.ubtnRefreshInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.Image = 42;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.ubtnRefreshInsurance.Appearance = appearance6;
            this.ubtnRefreshInsurance.AutoSize = true;
            this.ubtnRefreshInsurance.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ubtnRefreshInsurance.ImageList = this.imageListPatientReg;
            this.ubtnRefreshInsurance.Location = new System.Drawing.Point(679, 3);
            this.ubtnRefreshInsurance.Name = "ubtnRefreshInsurance";
            this.ubtnRefreshInsurance.Size = new System.Drawing.Size(76, 26);
            this.ubtnRefreshInsurance.TabIndex = 1;
            this.ubtnRefreshInsurance.Text = "  Refresh";
            this.ubtnRefreshInsurance.Click += new System.EventHandler(this.ubtnRefreshInsurance_Click);
            // 
            // imageListPatientReg
            // 
            this.imageListPatientReg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPatientReg.ImageStream")));
            this.imageListPatientReg.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListPatientReg.Images.SetKeyName(0, "Zoom.bmp");
            this.imageListPatientReg.Images.SetKeyName(1, "Copy.bmp");
            this.imageListPatientReg.Images.SetKeyName(2, "Cut.bmp");
            this.imageListPatientReg.Images.SetKeyName(3, "Delete.bmp");
            this.imageListPatientReg.Images.SetKeyName(4, "DeleteTable.bmp");
            this.imageListPatientReg.Images.SetKeyName(5, "Find.bmp");
            this.imageListPatientReg.Images.SetKeyName(6, "NewCard.bmp");
            this.imageListPatientReg.Images.SetKeyName(7, "NewDocument.bmp");
            this.imageListPatientReg.Images.SetKeyName(8, "Open.bmp");
            this.imageListPatientReg.Images.SetKeyName(9, "OpenSelectedItem.bmp");
            this.imageListPatientReg.Images.SetKeyName(10, "Paste.bmp");
            this.imageListPatientReg.Images.SetKeyName(11, "Print.bmp");
            this.imageListPatientReg.Images.SetKeyName(12, "PrintPreview.bmp");
            this.imageListPatientReg.Images.SetKeyName(13, "PrintPreviewDialog.bmp");
            this.imageListPatientReg.Images.SetKeyName(14, "Properties.bmp");
            this.imageListPatientReg.Images.SetKeyName(15, "Refresh.bmp");
            this.imageListPatientReg.Images.SetKeyName(16, "RefreshDocView.bmp");
            this.imageListPatientReg.Images.SetKeyName(17, "Save.bmp");
            this.imageListPatientReg.Images.SetKeyName(18, "Search.bmp");
            this.imageListPatientReg.Images.SetKeyName(19, "Table.bmp");
            this.imageListPatientReg.Images.SetKeyName(20, "OpenFolder.bmp");
            this.imageListPatientReg.Images.SetKeyName(21, "Run.bmp");
            this.imageListPatientReg.Images.SetKeyName(22, "share.bmp");
            this.imageListPatientReg.Images.SetKeyName(23, "sharedFolder.bmp");
            this.imageListPatientReg.Images.SetKeyName(24, "Computer.ico");
            this.imageListPatientReg.Images.SetKeyName(25, "ArrangeSideBySide.bmp");
            this.imageListPatientReg.Images.SetKeyName(26, "gear_32.bmp");
            this.imageListPatientReg.Images.SetKeyName(27, "excel-ultra.bmp");
            this.imageListPatientReg.Images.SetKeyName(28, "Handtrans.gif");
            this.imageListPatientReg.Images.SetKeyName(29, "Alert.bmp");
            this.imageListPatientReg.Images.SetKeyName(30, "Edit_Undo.bmp");
            this.imageListPatientReg.Images.SetKeyName(31, "Envelope.bmp");
            this.imageListPatientReg.Images.SetKeyName(32, "BackgroundWorker.bmp");
            this.imageListPatientReg.Images.SetKeyName(33, "AddTable.bmp");
            this.imageListPatientReg.Images.SetKeyName(34, "user.ico");
            this.imageListPatientReg.Images.SetKeyName(35, "appwindow_info_annotation_16.bmp");
            this.imageListPatientReg.Images.SetKeyName(36, "EditInformation.bmp");
            this.imageListPatientReg.Images.SetKeyName(37, "EditTable.bmp");
            this.imageListPatientReg.Images.SetKeyName(38, "Help.bmp");
            this.imageListPatientReg.Images.SetKeyName(39, "document.bmp");
            this.imageListPatientReg.Images.SetKeyName(40, "NavForward.bmp");
            this.imageListPatientReg.Images.SetKeyName(41, "Error.bmp");
            this.imageListPatientReg.Images.SetKeyName(42, "Refresh.bmp");
            // 
            // ugpNewInsurance
            // 
            this.ugpNewInsurance.Controls.Add(this.txtInsuranceSearchText);
            this.ugpNewInsurance.Controls.Add(this.FindNewInsuranceButton);
            this.ugpNewInsurance.Controls.Add(this.lblNewInsurance);
            this.ugpNewInsurance.Location = new System.Drawing.Point(3, 26);
            this.ugpNewInsurance.Name = "ugpNewInsurance";
            this.ugpNewInsurance.Size = new System.Drawing.Size(286, 25);
            this.ugpNewInsurance.TabIndex = 104;
            this.ugpNewInsurance.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // txtInsuranceSearchText
            // 
            this.txtInsuranceSearchText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInsuranceSearchText.Location = new System.Drawing.Point(94, 3);
            this.txtInsuranceSearchText.Name = "txtInsuranceSearchText";
            this.txtInsuranceSearchText.Size = new System.Drawing.Size(146, 20);
            this.txtInsuranceSearchText.TabIndex = 0;
            this.txtInsuranceSearchText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInsuranceSearchText_KeyPress);
            // 
            // FindNewInsuranceButton
            // 
            this.FindNewInsuranceButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FindNewInsuranceButton.Location = new System.Drawing.Point(242, 2);
            this.FindNewInsuranceButton.Name = "FindNewInsuranceButton";
            this.FindNewInsuranceButton.Size = new System.Drawing.Size(39, 22);
            this.FindNewInsuranceButton.TabIndex = 1;
            this.FindNewInsuranceButton.Text = "Find";
            this.FindNewInsuranceButton.Click += new System.EventHandler(this.FindNewInsuranceButton_Click);
            // 
            // lblNewInsurance
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblNewInsurance.Appearance = appearance2;
            this.lblNewInsurance.Location = new System.Drawing.Point(6, 6);
            this.lblNewInsurance.Name = "lblNewInsurance";
            this.lblNewInsurance.Size = new System.Drawing.Size(82, 15);
            this.lblNewInsurance.TabIndex = 106;
            this.lblNewInsurance.Text = "New Insurance";
            // 
            // ugpFilter
            // 
            this.ugpFilter.Controls.Add(this.cbFilter);
            this.ugpFilter.Controls.Add(this.lblFilter);
            this.ugpFilter.Location = new System.Drawing.Point(269, 1);
            this.ugpFilter.Name = "ugpFilter";
            this.ugpFilter.Size = new System.Drawing.Size(201, 25);
            this.ugpFilter.TabIndex = 2;
            this.ugpFilter.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // cbFilter
            // 
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Items.AddRange(new object[] {
            "SHOW ACTIVE/INACTIVE",
            "SHOW ACTIVE",
            "SHOW INACTIVE"});
            this.cbFilter.Location = new System.Drawing.Point(38, 2);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(157, 21);
            this.cbFilter.TabIndex = 0;
            this.cbFilter.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // lblFilter
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblFilter.Appearance = appearance3;
            this.lblFilter.Location = new System.Drawing.Point(6, 6);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(38, 15);
            this.lblFilter.TabIndex = 105;
            this.lblFilter.Text = "Filter";
            // 
            // ugpGroup
            // 
            this.ugpGroup.Controls.Add(this.btnCollapseAll);
            this.ugpGroup.Controls.Add(this.btnExpandAll);
            this.ugpGroup.Controls.Add(this.lblGroup);
            this.ugpGroup.Location = new System.Drawing.Point(69, 1);
            this.ugpGroup.Name = "ugpGroup";
            this.ugpGroup.Size = new System.Drawing.Size(200, 25);
            this.ugpGroup.TabIndex = 1;
            this.ugpGroup.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.Location = new System.Drawing.Point(113, 1);
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.Size = new System.Drawing.Size(81, 23);
            this.btnCollapseAll.TabIndex = 1;
            this.btnCollapseAll.Text = "Collapse All";
            this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Location = new System.Drawing.Point(45, 1);
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(68, 23);
            this.btnExpandAll.TabIndex = 0;
            this.btnExpandAll.Text = "Expand All";
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // lblGroup
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.lblGroup.Appearance = appearance15;
            this.lblGroup.Location = new System.Drawing.Point(6, 5);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(38, 15);
            this.lblGroup.TabIndex = 104;
            this.lblGroup.Text = "Group";
            // 
            // lblInsuranceCoverageSummary
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblInsuranceCoverageSummary.Appearance = appearance4;
            this.lblInsuranceCoverageSummary.Location = new System.Drawing.Point(3, 6);
            this.lblInsuranceCoverageSummary.Name = "lblInsuranceCoverageSummary";
            this.lblInsuranceCoverageSummary.Size = new System.Drawing.Size(74, 15);
            this.lblInsuranceCoverageSummary.TabIndex = 103;
            this.lblInsuranceCoverageSummary.Text = "Insurance(s)";
            // 
            // ugpDateofSignature
            // 
            appearance5.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            appearance5.BackColor2 = System.Drawing.SystemColors.InactiveCaptionText;
            this.ugpDateofSignature.Appearance = appearance5;
            this.ugpDateofSignature.Controls.Add(this.AGGPTROI);
            this.ugpDateofSignature.Controls.Add(this.AGGPTAOB);
            this.ugpDateofSignature.Controls.Add(this.ulShortCutKey);
            this.ugpDateofSignature.Controls.Add(this.EditDateOfSignatureButton);
            this.ugpDateofSignature.Controls.Add(this.lblAOB);
            this.ugpDateofSignature.Controls.Add(this.lblROI);
            this.ugpDateofSignature.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugpDateofSignature.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSoftRectangle;
            this.ugpDateofSignature.Location = new System.Drawing.Point(0, 0);
            this.ugpDateofSignature.Name = "ugpDateofSignature";
            this.ugpDateofSignature.Size = new System.Drawing.Size(767, 25);
            this.ugpDateofSignature.TabIndex = 4;
            this.ugpDateofSignature.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // AGGPTROI
            // 
            this.AGGPTROI.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTROI.Location = new System.Drawing.Point(127, 6);
            this.AGGPTROI.Name = "AGGPTROI";
            this.AGGPTROI.Size = new System.Drawing.Size(75, 13);
            this.AGGPTROI.TabIndex = 1;
            // 
            // AGGPTAOB
            // 
            this.AGGPTAOB.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTAOB.Location = new System.Drawing.Point(334, 6);
            this.AGGPTAOB.Name = "AGGPTAOB";
            this.AGGPTAOB.Size = new System.Drawing.Size(75, 13);
            this.AGGPTAOB.TabIndex = 2;
            // 
            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance7;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(611, 5);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(108, 14);
            this.ulShortCutKey.TabIndex = 110;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + I";
            // 
            // EditDateOfSignatureButton
            // 
            this.EditDateOfSignatureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditDateOfSignatureButton.Location = new System.Drawing.Point(725, 2);
            this.EditDateOfSignatureButton.Name = "EditDateOfSignatureButton";
            this.EditDateOfSignatureButton.Size = new System.Drawing.Size(39, 20);
            this.EditDateOfSignatureButton.TabIndex = 3;
            this.EditDateOfSignatureButton.Text = "Edit";
            this.EditDateOfSignatureButton.Click += new System.EventHandler(this.EditDateOfSignatureButton_Click);
            // 
            // lblAOB
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblAOB.Appearance = appearance8;
            this.lblAOB.Location = new System.Drawing.Point(208, 6);
            this.lblAOB.Name = "lblAOB";
            this.lblAOB.Size = new System.Drawing.Size(120, 15);
            this.lblAOB.TabIndex = 106;
            this.lblAOB.Text = "Assignment of Benefits:";
            // 
            // lblROI
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblROI.Appearance = appearance9;
            this.lblROI.Location = new System.Drawing.Point(9, 6);
            this.lblROI.Name = "lblROI";
            this.lblROI.Size = new System.Drawing.Size(120, 15);
            this.lblROI.TabIndex = 105;
            this.lblROI.Text = "Release of Information";
            // 
            // nfupAltResScreen
            // 
            // 
            // nfupAltResScreen.ClientArea
            // 
            this.nfupAltResScreen.ClientArea.Controls.Add(this.pViewInsurance);
            this.nfupAltResScreen.ClientArea.Controls.Add(this.ugpInsuranceCoverage);
            this.nfupAltResScreen.ClientArea.Controls.Add(this.ugpDateofSignature);
            this.nfupAltResScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nfupAltResScreen.Location = new System.Drawing.Point(0, 0);
            this.nfupAltResScreen.Name = "nfupAltResScreen";
            this.nfupAltResScreen.Size = new System.Drawing.Size(767, 300);
            this.nfupAltResScreen.TabIndex = 0;
            // 
            // DAltResourcesDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nfupAltResScreen);
            this.Name = "DAltResourcesDetail";
            this.Size = new System.Drawing.Size(767, 300);
            ((System.ComponentModel.ISupportInitialize)(this.ugpInsuranceCoverage)).EndInit();
            this.ugpInsuranceCoverage.ResumeLayout(false);
            this.ugpInsuranceCoverage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpNewInsurance)).EndInit();
            this.ugpNewInsurance.ResumeLayout(false);
            this.ugpNewInsurance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpFilter)).EndInit();
            this.ugpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpGroup)).EndInit();
            this.ugpGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpDateofSignature)).EndInit();
            this.ugpDateofSignature.ResumeLayout(false);
            this.nfupAltResScreen.ClientArea.ResumeLayout(false);
            this.nfupAltResScreen.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// HelpRequested fires for help requests on the insurance panel, such as F1. Here it opens
        /// the ROI/AOB editor through the Edit button's handler, so the lock and refresh steps of
        /// EditRoiAob apply.
        /// </summary>
        public void pViewInsurance_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            EditDateOfSignatureButton_Click(null, null);
        }
        #endregion
    }
}
