/*
 * Shows a list of possible duplicate patients and turns the user's choice into a list of patient
 * numbers. ExecuteSearch builds a lookup command from the search text and fetches a table through
 * PatientRegDocumentManager. It copies that table into m_dsSelectPatients and binds the grid to
 * it. If the lookup returns no rows, it clicks the Add button itself. OpenSelectedPatients reads
 * the DFN cell of each selected row into m_iDFNs, which the DFNs property exposes. It closes with
 * DialogResult.OK, and the Add path empties that list before closing. NumOfPatsWarnLvl sets how
 * many selected patients trigger a confirmation prompt first.
 */
#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

using Infragistics.Win.UltraWinToolbars;
#endregion

namespace GalvoZa.PatientReg
{
    #region Public Class "DPatientDupCheck"

    /// <summary>
    /// Modal dialog whose outcome is the close result together with the contents of DFNs.
    /// </summary>
    public class DPatientDupCheck : Form
    {
        //{{{{{ ~~~~~~~~~~~~~~~~ }}}}}
        #region Public Declarations & Methods

        public Infragistics.Win.UltraWinGrid.UltraGrid ugdSelectPatients;

        #region Private Data Members

            private Infragistics.Win.Misc.UltraButton ubtnCancel;
            private Infragistics.Win.Misc.UltraButton ubtnSelect;
            private System.Windows.Forms.ToolTip ttPatientSearch;
            private System.Windows.Forms.ImageList imageListSelectPatient;
            private System.ComponentModel.IContainer components;
            private Infragistics.Win.Misc.UltraButton ubtnAdd;
            private System.Windows.Forms.GroupBox groupBox1;

            /// <summary>
            /// Holds the single "tmp_PatientList" table. Each search replaces it, and Dispose
            /// releases it.
            /// </summary>
            private System.Data.DataSet m_dsSelectPatients = new System.Data.DataSet();
            /// <summary>
            /// Boxed int DFNs of the selected rows. OpenSelectedPatients refills it, and
            /// ubtnAdd_Click empties it.
            /// </summary>
            private System.Collections.ArrayList m_iDFNs = new System.Collections.ArrayList();

            /// <summary>
            /// Selection count above which a confirmation is shown; 0 or less turns the prompt off.
            /// </summary>
            private int m_iNumOfPatsWarnLvl = 0;
	
        #endregion Private Data Members

        //{{{{{ ~~~~~~~~~~~~~~~~ }}}}}

        #region Initialize Object/Clean Up

        public DPatientDupCheck(string sSearchText)
        {
            InitializeComponent();
            this.Update();
            // InitializeForm runs before NumOfPatsWarnLvl is assigned, so the threshold is still 0
            // while it runs.
            this.InitializeForm(sSearchText);
            
            this.NumOfPatsWarnLvl = 0;
        }

        public string Sender
        {
            get { return s; }
            set { s = value; }
        }
        string s;

        public DPatientDupCheck()
        {
            InitializeComponent();
            this.NumOfPatsWarnLvl = 0;
        }

        public DPatientDupCheck(string sSearchText, int iNumOfPatsWarnLvl)
        {
            InitializeComponent();
            this.Update();
            this.InitializeForm(sSearchText);

            this.NumOfPatsWarnLvl = iNumOfPatsWarnLvl;
        }
        public DPatientDupCheck(int iNumOfPatsWarnLvl)
        {
            InitializeComponent();
            this.NumOfPatsWarnLvl = iNumOfPatsWarnLvl;
        }

        /// <summary>
        /// Must run after InitializeComponent, because the designer sets SelectTypeRow to
        /// ExtendedAutoDrag and would otherwise overwrite this choice.
        /// </summary>
        public DPatientDupCheck(bool bSingleSelect)
        {
			InitializeComponent();

            this.NumOfPatsWarnLvl = 0;
            
            if (bSingleSelect)
            {
                this.ugdSelectPatients.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            }
			return;
		}


        #region Windows Designer Generated Code
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            //
            // ugbSearchCrit ColumnSet 0
            //
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_DFN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DFN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_Name = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PATIENT_NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_HRN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HRN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_SSN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SSN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_DOB = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_DOD = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOD");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_ALIAS_FLAG = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ALIAS_FLAG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_SENS_FLAG = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENS_FLAG");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugbSearchCrit_Col_Inactive = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INACTIVE");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DPatientDupCheck));
			this.ugdSelectPatients = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.imageListSelectPatient = new System.Windows.Forms.ImageList(this.components);
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ubtnSelect = new Infragistics.Win.Misc.UltraButton();
			this.ttPatientSearch = new System.Windows.Forms.ToolTip(this.components);
			this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.ugdSelectPatients)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugdSelectPatients
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugdSelectPatients.DisplayLayout.Appearance = appearance1;
			ugbSearchCrit_Col_DFN.Header.VisiblePosition = 0;
			ugbSearchCrit_Col_DFN.Hidden = true;
			ugbSearchCrit_Col_Name.Header.Caption = "Patient Name";
			ugbSearchCrit_Col_Name.Header.VisiblePosition = 1;
			ugbSearchCrit_Col_Name.Width = 210;
			ugbSearchCrit_Col_HRN.Header.VisiblePosition = 3;
			ugbSearchCrit_Col_HRN.Width = 111;
			ugbSearchCrit_Col_SSN.Header.VisiblePosition = 4;
			ugbSearchCrit_Col_SSN.Width = 95;
			ugbSearchCrit_Col_DOB.Header.VisiblePosition = 5;
			ugbSearchCrit_Col_DOB.Width = 87;
			ugbSearchCrit_Col_DOD.Header.VisiblePosition = 6;
			ugbSearchCrit_Col_DOD.Width = 82;
			ugbSearchCrit_Col_ALIAS_FLAG.Header.Caption = "Alias";
			ugbSearchCrit_Col_ALIAS_FLAG.Header.VisiblePosition = 2;
			ugbSearchCrit_Col_ALIAS_FLAG.Width = 195;
			appearance7.Image = "RestrictedPermission_document.bmp";
			ugbSearchCrit_Col_SENS_FLAG.Header.Appearance = appearance7;
			ugbSearchCrit_Col_SENS_FLAG.Header.Caption = "";
			ugbSearchCrit_Col_SENS_FLAG.Header.VisiblePosition = 7;
			ugbSearchCrit_Col_SENS_FLAG.Hidden = true;
			ugbSearchCrit_Col_Inactive.Header.VisiblePosition = 8;
			ugbSearchCrit_Col_Inactive.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ugbSearchCrit_Col_DFN,
            ugbSearchCrit_Col_Name,
            ugbSearchCrit_Col_HRN,
            ugbSearchCrit_Col_SSN,
            ugbSearchCrit_Col_DOB,
            ugbSearchCrit_Col_DOD,
            ugbSearchCrit_Col_ALIAS_FLAG,
            ugbSearchCrit_Col_SENS_FLAG,
            ugbSearchCrit_Col_Inactive});
			this.ugdSelectPatients.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugdSelectPatients.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance2.TextHAlignAsString = "Left";
			this.ugdSelectPatients.DisplayLayout.CaptionAppearance = appearance2;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdSelectPatients.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugdSelectPatients.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.ugdSelectPatients.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdSelectPatients.DisplayLayout.GroupByBox.Hidden = true;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugdSelectPatients.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.ugdSelectPatients.DisplayLayout.MaxColScrollRegions = 1;
			this.ugdSelectPatients.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugdSelectPatients.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			this.ugdSelectPatients.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugdSelectPatients.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugdSelectPatients.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugdSelectPatients.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugdSelectPatients.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.ugdSelectPatients.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugdSelectPatients.DisplayLayout.Override.CellAppearance = appearance9;
			this.ugdSelectPatients.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugdSelectPatients.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			this.ugdSelectPatients.DisplayLayout.Override.CellPadding = 0;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdSelectPatients.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugdSelectPatients.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.ugdSelectPatients.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugdSelectPatients.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			this.ugdSelectPatients.DisplayLayout.Override.RowAppearance = appearance12;
			this.ugdSelectPatients.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.ugdSelectPatients.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ugdSelectPatients.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			appearance13.BackColor = System.Drawing.SystemColors.Highlight;
			appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugdSelectPatients.DisplayLayout.Override.SelectedRowAppearance = appearance13;
			this.ugdSelectPatients.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugdSelectPatients.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugdSelectPatients.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
			appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugdSelectPatients.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
			this.ugdSelectPatients.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugdSelectPatients.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugdSelectPatients.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ugdSelectPatients.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugdSelectPatients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugdSelectPatients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ugdSelectPatients.ImageList = this.imageListSelectPatient;
			this.ugdSelectPatients.Location = new System.Drawing.Point(0, 0);
			this.ugdSelectPatients.Name = "ugdSelectPatients";
			this.ugdSelectPatients.Size = new System.Drawing.Size(907, 327);
			this.ugdSelectPatients.TabIndex = 9;
			this.ugdSelectPatients.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugdSelectPatients_DoubleClickRow);
			this.ugdSelectPatients.Enter += new System.EventHandler(this.ugd_Enter);
			this.ugdSelectPatients.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugdSelectPatients_InitializeRow);
			this.ugdSelectPatients.Leave += new System.EventHandler(this.ugd_Leave);
			this.ugdSelectPatients.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ugdSelectPatients_BeforeCellActivate);
			this.ugdSelectPatients.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugdSelectPatients_KeyPress);
			// 
			// imageListSelectPatient
			// 
			this.imageListSelectPatient.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSelectPatient.ImageStream")));
			this.imageListSelectPatient.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListSelectPatient.Images.SetKeyName(0, "RestrictedPermission_document.bmp");
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(826, 11);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 12;
			this.ubtnCancel.Text = "Cancel";
			this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
			// 
			// ubtnSelect
			// 
			this.ubtnSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ubtnSelect.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ubtnSelect.Location = new System.Drawing.Point(676, 11);
			this.ubtnSelect.Name = "ubtnSelect";
			this.ubtnSelect.Size = new System.Drawing.Size(143, 23);
			this.ubtnSelect.TabIndex = 11;
			this.ubtnSelect.Text = "Open Selected for Edit...";
			this.ubtnSelect.Click += new System.EventHandler(this.ubtnSelect_Click);
			// 
			// ubtnAdd
			// 
			this.ubtnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ubtnAdd.DialogResult = System.Windows.Forms.DialogResult.No;
			this.ubtnAdd.Location = new System.Drawing.Point(469, 11);
			this.ubtnAdd.Name = "ubtnAdd";
			this.ubtnAdd.Size = new System.Drawing.Size(201, 23);
			this.ubtnAdd.TabIndex = 10;
			this.ubtnAdd.Text = "No Duplicates Found, Add Patient...";
			this.ubtnAdd.Click += new System.EventHandler(this.ubtnAdd_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.ubtnAdd);
			this.groupBox1.Controls.Add(this.ubtnSelect);
			this.groupBox1.Controls.Add(this.ubtnCancel);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox1.Location = new System.Drawing.Point(0, 327);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(907, 40);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			// 
			// DPatientDupCheck
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.ubtnCancel;
			this.ClientSize = new System.Drawing.Size(907, 367);
			this.Controls.Add(this.ugdSelectPatients);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DPatientDupCheck";
			this.Text = "Potential Duplicates:";
			((System.ComponentModel.ISupportInitialize)(this.ugdSelectPatients)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion
        #endregion Initialize Object/Clean Up

        //{{{{{ ~~~~~~~~~~~~~~~~ }}}}}

        #region Public Properties

        public System.Collections.ArrayList DFNs
        {
            // Returns the dialog's own ArrayList instance, so later Clear or Add calls change what
            // a holder of this reference sees.
            get
            {
                return this.m_iDFNs;
            }
        }

        public int NumOfPatsWarnLvl
        {
            get
            {
                return m_iNumOfPatsWarnLvl;
            }
            set
            {
                m_iNumOfPatsWarnLvl = value;
            }
        }
        
        #endregion Public Properties
        
        //{{{{{ ~~~~~~~~~~~~~~~~ }}}}}

        #region Public Methods

        #region Finalize (Destructor)

		protected override void Dispose( bool disposing )
		{
			// Managed resources, the designer container and the dataset, are released only on an
			// explicit dispose, not from the finalizer path.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}

                if (this.m_dsSelectPatients != null)
                {
                    m_dsSelectPatients.Dispose(); 
                }
            }
			base.Dispose( disposing );
        }
        #endregion Finalize (destructor)

        #endregion Public Methods
        //{{{{ -------- }}}}

        #region Public Events
        #endregion Public Events
        #endregion Public Declarations & Methods

        //{{{{{ ~~~~~~~~~~~~~~~~ }}}}}

        
        #region Public Event Handlers

        //{{{{{ ~~~~~~~~~~~~~~~~ }}}}}
        public void InitializeForm( string sSearchText)
        {


        }

        #endregion Public Event Handlers

        //{{{{{ ~~~~~~~~~~~~~~~~ }}}}}

        #region Private Methods


        #region Executing the Search
        /// <summary>
        /// Looks up the patients matching the search text and
        /// shows them in the grid.
        /// </summary>
        void ExecuteSearch( string strSearchText )
        {
 

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // The command below uses "^" as its field separator, so a "^" in the text would
                // shift the fields. The early return still goes through the finally block, which
                // resets the cursor.
                if (strSearchText.Contains("^"))
                {
                    MessageBox.Show("The \"^\" character is not allowed in the search criteria, please remove this character and try again.", "RPMS Patient Registration");
                    return;
                }

                // Both buttons stay disabled while the grid may hold stale rows.
                // ugdSelectPatients_KeyPress checks ubtnSelect.Enabled, so Enter does nothing
                // until a search succeeds.
                ubtnSelect.Enabled = false;
                ubtnAdd.Enabled = false;

                this.Height = 473;

                // A DataSet rejects a second table with the same name, so the previous result must
                // be removed before the new one is added.
                if (m_dsSelectPatients.Tables.IndexOf("tmp_PatientList") != - 1)
                    m_dsSelectPatients.Tables.Remove("tmp_PatientList");

                // For example, the text "smith" gives "AGG LOOKUP PATIENTS^smith^".
                string sDTCmd = "AGG LOOKUP PATIENTS^" + strSearchText + "^";

                System.Data.DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable(sDTCmd, "tmp_PatientList");
                // Adds a copy, so the table in m_dsSelectPatients is a separate object from dt.
                m_dsSelectPatients.Tables.Add(dt.Copy());

                // Throws if the returned table has no "Alias" column. Moving it to ordinal 2
                // places it right after the first two columns of the bound table.
                m_dsSelectPatients.Tables["tmp_PatientList"].Columns["Alias"].SetOrdinal(2);

                ugdSelectPatients.DataSource = m_dsSelectPatients.Tables["tmp_PatientList"];
                iCareUtilities.SetUGDisplayFormats(ugdSelectPatients);

                if (this.ugdSelectPatients.Rows.Count > 0)
                {
                    // Clear any selected rows..
                    ugdSelectPatients.Selected.Rows.Clear();

                    // Activating and selecting row 0 and making it the pivot lets a later
                    // Shift-click extend the selection from the first match.
                    if (ugdSelectPatients.Rows.Count > 0)
                    {
                        ugdSelectPatients.Rows[0].Activate();
                        ugdSelectPatients.Rows[0].Selected = true;
                        ((Infragistics.Win.ISelectionManager)ugdSelectPatients).SetPivotItem(ugdSelectPatients.Rows[0], false);
                        ugdSelectPatients.Focus();
                    }

                    // Uses column indexes of the bound band, so these widths apply to whichever
                    // columns sit at positions 1 and 2 after the reorder above.
                    ugdSelectPatients.Rows[0].Band.Columns[1].Width = 150;
                    ugdSelectPatients.Rows[0].Band.Columns[2].Width = 150;

                    this.FormBorderStyle = FormBorderStyle.Sizable;

                    groupBox1.Visible = true;

                    ubtnSelect.Enabled = true;
                    ubtnAdd.Enabled = true;
                    
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    this.FormBorderStyle = FormBorderStyle.Sizable;

                    groupBox1.Visible = true;
                    ubtnAdd.Enabled = true;

                    // With zero matches there is nothing to choose from. The Add handler empties
                    // DFNs and closes the dialog straight away.
                    ubtnAdd.PerformClick();
                    

                    return;
                }
            }
            finally
            {
                // Runs on every exit, including the "^" return and any exception from the lookup
                // or binding.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        #endregion Executing the Search

        #region Opening Selected Patient(s)
        //{{{{ OpenSelectedPatients }}}}}{{

        void OpenSelectedPatients()
        {
            // Cleared first so the list reflects only the current selection and not an earlier
            // attempt.
            m_iDFNs.Clear();

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow cRow in ugdSelectPatients.Selected.Rows)
            {
                int iDFN = iCareUtilities.UGCToInt(cRow, "DFN");
                m_iDFNs.Add(iDFN);
            }

            // The prompt appears only when a positive threshold is exceeded. For example, with a
            // level of 5 and 6 rows selected, choosing Cancel leaves the dialog open with DFNs
            // already filled.
            if (NumOfPatsWarnLvl > 0
                && m_iDFNs.Count > NumOfPatsWarnLvl)
            {
                if(
                    System.Windows.Forms.MessageBox.Show
                            (
                                this
                                , "You have selected "
                                    + m_iDFNs.Count.ToString(iCareUtilities.IntegerDispFormat())
                                    + " patients.\nOpening multiple patients may take several minutes.\n"
                                    + "Do you wish to continue?"
                                , "RPMS Patient Registration"
                                , System.Windows.Forms.MessageBoxButtons.OKCancel
                                , System.Windows.Forms.MessageBoxIcon.Exclamation
                            )

                    == System.Windows.Forms.DialogResult.Cancel
                )
                
                {
                    return;
                }
            }
            else
            {
                // An empty selection always reaches this branch, since 0 can never exceed a
                // positive threshold.
                if (m_iDFNs.Count == 0)
                {
                    MessageBox.Show(this, "Please select a patient from the list by clicking on the item.", "Select patient.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Setting DialogResult before Close makes a ShowDialog caller receive OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        //}}}} OpenSelectedPatients }}}}}

        #endregion Opening Selected Patient(s)

        //{{{{ - - - - - - - - - - - - - - - - - - -}}}}

        #region Searching Event Handlers

        void ubtnSelect_Click(object sender, System.EventArgs e)
        {
            OpenSelectedPatients();
        }


        void txtSearch_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Cancels the activation of a cell and selects
        /// its whole row instead.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ugdSelectPatients_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            // Cancelling activation keeps cells from becoming active. Instead, the clicked row
            // becomes the only selection and the new pivot for range selection.
            e.Cancel = true;
            this.ugdSelectPatients.Selected.Rows.Clear();
            e.Cell.Row.Selected = true;
            ((Infragistics.Win.ISelectionManager)this.ugdSelectPatients).SetPivotItem(e.Cell.Row, false);
        }

        /// <summary>
        /// Suppresses the "^" character when it is typed in the control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '^')
                e.Handled = true;
        }


        void ugdSelectPatients_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A carriage return opens the selection only while ubtnSelect is enabled, which is
            // after a search that returned rows.
            if ((e.KeyChar == '\r') && ubtnSelect.Enabled)
                ubtnSelect.PerformClick();
        }

        void ubtnFindPatient_Click(object sender, System.EventArgs e)
        {
            
        }
        #endregion Searching Event Handlers


        void ubtnCancel_Click(object sender, System.EventArgs e)
        {
            // ubtnCancel is also the form's CancelButton, so Esc takes the same path with
            // DialogResult.Cancel.
            this.Close();
        }

        void ugdSelectPatients_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Opens whatever is currently selected, with the same warning and empty checks as the
            // Select button.
            this.OpenSelectedPatients();
        }

        #region Grid Data Related Event Handlers

        void ugdSelectPatients_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Runs only on the first initialization of a row, so a later change to SENS_FLAG does
            // not update the icon. The comparison is exact: "YES" shows the icon, but "Yes" does
            // not.
            if (e.ReInitialize == false)
            {
                if (iCareUtilities.UGCToStr(e.Row, "SENS_FLAG") == "YES")
                {
                    // Images[0] is the only image registered in the list, keyed
                    // "RestrictedPermission_document.bmp".
                    e.Row.Cells["PATIENT_NAME"].Appearance.Image = imageListSelectPatient.Images[0];
                    e.Row.Cells["PATIENT_NAME"].ToolTipText = "This patient is defined a sensitive patient in the RPMS sensitive patient module.";
                }
                else
                {
                    e.Row.Cells["PATIENT_NAME"].Appearance.Image = null;
                    e.Row.Cells["PATIENT_NAME"].ToolTipText = "";
                }
            }
        }
		
		private void ugd_Enter(object sender, System.EventArgs e)
		{
			// The sender is cast to UltraGrid, so this handler fits only grid controls.
			if ( sender != null )
			{
				iCareUtilities.ugd_Enter_Common((UltraGrid)sender);
			}
		}

		private void ugd_Leave(object sender, System.EventArgs e)
		{
			// Skipped while the form is disposing, so the shared leave logic does not act on a
			// grid being torn down.
			if( (sender != null) && (!this.Disposing) )
			{
				iCareUtilities.ugd_Leave_Common((UltraGrid)sender);
			}
		}

        #endregion Grid Data Related Event Handlers

        #endregion Private Methods

        private void ugbSearchCriteria_Click(object sender, System.EventArgs e)
        {
        
        }

        private void ultraLabel2_Click(object sender, System.EventArgs e)
        {
        
        }

        private void ubtnAdd_Click(object sender, System.EventArgs e)
        {
            // An empty DFNs together with the button's DialogResult.No is what marks the "add new
            // patient" outcome.
            m_iDFNs.Clear();
            this.Close();
        }
    }
    #endregion Public Class "DPatientDupCheck"
}
