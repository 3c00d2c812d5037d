/*
 * Shows a modal patient search: the lookup text is sent as a caret-separated request through
 * PatientRegDocumentManager, and the returned table is bound to an UltraGrid whose rows can be
 * selected. ExecuteSearch is the single path that fills the grid and turns the Open and Add
 * buttons on. OpenSelectedPatients and ubtnAdd_Click are the only places that set DialogResult to
 * OK. The dataset field and the DFN list are shared across searches and are rebuilt each time
 * rather than appended to. Constructors that take search text run the search before the caller
 * shows the form; the others wait for the Find button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Search dialog that leaves its result in DialogResult and DFNs. OK with a non-empty DFNs
    /// means open those patients; OK with an empty DFNs (from the add button) means register a new
    /// patient.
    /// </summary>
    public class DSelectPatient : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdSelectPatients;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnSelect;
        private Infragistics.Win.Misc.UltraButton ubtnFindPatient;
        private System.Windows.Forms.ToolTip ttPatientSearch;
        private System.Windows.Forms.ImageList imageListSelectPatient;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton ubtnAdd;
        /// <summary>
        /// Owns the single table named tmp_PatientList that the grid is bound to. Each search
        /// removes that table and adds a new one, and Dispose releases the dataset.
        /// </summary>
        private System.Data.DataSet m_dsSelectPatients = new System.Data.DataSet();
        private Infragistics.Win.Misc.UltraGroupBox ugbSearchCriteria;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDOB;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtHRN;
        private Infragistics.Win.Misc.UltraLabel lblDOB;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPatientName;
        private Infragistics.Win.Misc.UltraLabel lblPatientName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit utxtSSN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private RadioButton radInactive;
        private RadioButton radActive;
        /// <summary>
        /// Read only by OpenSelectedPatients. Every constructor sets it, and those without a level
        /// argument set zero, which turns the prompt off.
        /// </summary>
        private int m_iNumOfPatsWarnLvl;
        /// <summary>
        /// DFN values of the rows chosen when the dialog closed with OK. It is rebuilt on every
        /// open attempt and emptied by the add button.
        /// </summary>
        private System.Collections.ArrayList m_iDFNs = new System.Collections.ArrayList();

        /// <summary>
        /// Runs the search at once, so the grid is already filled when the dialog is shown.
        /// Update() paints the form before the blocking server call.
        /// </summary>
        public DSelectPatient(string sSearchText)
            : base()
        {
            InitializeComponent();
            this.Update();
            InitializeForm(sSearchText);
            // The level is set after the search, which does not matter because the search never
            // reads it.
            this.NumOfPatsWarnLvl = 0;
        }
        /// <summary>
        /// No search runs here, so the grid starts empty and the Open and Add buttons stay disabled
        /// until Find is used.
        /// </summary>
        public DSelectPatient()
            : base()
        {
            InitializeComponent();
            // Focus goes to the lookup box so typing can start at once, since there are no results
            // to show yet.
            this.utxtPatientName.Select();
            this.NumOfPatsWarnLvl = 0;
        }
        /// <summary>
        /// A warning level of zero or less turns off the confirmation for opening many patients.
        /// </summary>
        public DSelectPatient(string sSearchText, int iNumOfPatsWarnLvl)
            : base()
        {
            InitializeComponent();
            this.Update();
            InitializeForm(sSearchText);
            this.NumOfPatsWarnLvl = iNumOfPatsWarnLvl;
        }
        public DSelectPatient(int iNumOfPatsWarnLvl)
            : base()
        {
            InitializeComponent();
            this.utxtPatientName.Select();
            this.NumOfPatsWarnLvl = iNumOfPatsWarnLvl;
        }
        /// <summary>
        /// In single-select mode at most one DFN is returned. Otherwise rows can be multi-selected
        /// by dragging.
        /// </summary>
        public DSelectPatient(bool bSingleSelect)
            : base()
        {
            InitializeComponent();
            this.utxtPatientName.Select();
            this.NumOfPatsWarnLvl = 0;
            // This must come after InitializeComponent, which sets the row selection type to
            // SingleAutoDrag; set before it, the designer value would overwrite this one.
            if (bSingleSelect)
            {
                this.ugdSelectPatients.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            }
        }
        /// <summary>
        /// Defines the grid band with eight columns in a fixed order. DFN and SENS_FLAG are hidden
        /// but still read by the selection and row-initialization handlers, and Alias is placed at
        /// visible position 2. Find is made the form's accept button and Cancel its cancel button,
        /// so Escape closes the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DFN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PATIENT_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HRN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SSN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ALIAS_FLAG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENS_FLAG");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSelectPatient));
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.ugdSelectPatients = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.imageListSelectPatient = new System.Windows.Forms.ImageList(this.components);
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnSelect = new Infragistics.Win.Misc.UltraButton();
            this.ubtnFindPatient = new Infragistics.Win.Misc.UltraButton();
            this.ttPatientSearch = new System.Windows.Forms.ToolTip(this.components);
            this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
            this.ugbSearchCriteria = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPatientName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPatientName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtSSN = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.udteDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.utxtHRN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDOB = new Infragistics.Win.Misc.UltraLabel();
            this.radActive = new System.Windows.Forms.RadioButton();
            this.radInactive = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugdSelectPatients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSearchCriteria)).BeginInit();
            this.ugbSearchCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPatientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtHRN)).BeginInit();
            this.SuspendLayout();
            // 
            // ugdSelectPatients
            // 
            this.ugdSelectPatients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdSelectPatients.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Patient Name";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 210;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 111;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 95;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Width = 87;
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.Width = 82;
            ultraGridColumn7.Header.Caption = "Alias";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Width = 195;
            appearance2.Image = "RestrictedPermission_document.bmp";
            ultraGridColumn8.Header.Appearance = appearance2;
            ultraGridColumn8.Header.Caption = "";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.ugdSelectPatients.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugdSelectPatients.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdSelectPatients.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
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
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugdSelectPatients.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdSelectPatients.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugdSelectPatients.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugdSelectPatients.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.ugdSelectPatients.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdSelectPatients.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdSelectPatients.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugdSelectPatients.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdSelectPatients.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugdSelectPatients.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugdSelectPatients.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.ugdSelectPatients.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugdSelectPatients.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdSelectPatients.DisplayLayout.Override.SelectedRowAppearance = appearance12;
            this.ugdSelectPatients.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdSelectPatients.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdSelectPatients.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdSelectPatients.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ugdSelectPatients.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdSelectPatients.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdSelectPatients.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugdSelectPatients.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdSelectPatients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugdSelectPatients.ImageList = this.imageListSelectPatient;
            this.ugdSelectPatients.Location = new System.Drawing.Point(0, 107);
            this.ugdSelectPatients.Name = "ugdSelectPatients";
            this.ugdSelectPatients.Size = new System.Drawing.Size(805, 197);
            this.ugdSelectPatients.TabIndex = 6;
            this.ugdSelectPatients.Text = "ultraGrid1";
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
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(615, 315);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 9;
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnSelect.Enabled = false;
            this.ubtnSelect.Location = new System.Drawing.Point(466, 315);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.Size = new System.Drawing.Size(143, 23);
            this.ubtnSelect.TabIndex = 8;
            this.ubtnSelect.Text = "Open Selected for Edit...";
            this.ubtnSelect.Click += new System.EventHandler(this.ubtnSelect_Click);
            // 
            // ubtnFindPatient
            // 
            this.ubtnFindPatient.Location = new System.Drawing.Point(626, 64);
            this.ubtnFindPatient.Name = "ubtnFindPatient";
            this.ubtnFindPatient.Size = new System.Drawing.Size(64, 24);
            this.ubtnFindPatient.TabIndex = 5;
            this.ubtnFindPatient.Text = "Find...";
            this.ubtnFindPatient.Click += new System.EventHandler(this.ubtnFindPatient_Click);
            // 
            // ubtnAdd
            // 
            this.ubtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnAdd.Enabled = false;
            this.ubtnAdd.Location = new System.Drawing.Point(257, 315);
            this.ubtnAdd.Name = "ubtnAdd";
            this.ubtnAdd.Size = new System.Drawing.Size(187, 23);
            this.ubtnAdd.TabIndex = 7;
            this.ubtnAdd.Text = "Match Not Found, Add Patient...";
            this.ubtnAdd.Click += new System.EventHandler(this.ubtnAdd_Click);
            // 
            // ugbSearchCriteria
            // 
            this.ugbSearchCriteria.Controls.Add(this.radInactive);
            this.ugbSearchCriteria.Controls.Add(this.radActive);
            this.ugbSearchCriteria.Controls.Add(this.ultraLabel4);
            this.ugbSearchCriteria.Controls.Add(this.utxtPatientName);
            this.ugbSearchCriteria.Controls.Add(this.lblPatientName);
            this.ugbSearchCriteria.Controls.Add(this.ubtnFindPatient);
            this.ugbSearchCriteria.Controls.Add(this.ultraLabel1);
            this.ugbSearchCriteria.Controls.Add(this.utxtSSN);
            this.ugbSearchCriteria.Controls.Add(this.ultraLabel3);
            this.ugbSearchCriteria.Controls.Add(this.ultraLabel2);
            this.ugbSearchCriteria.Controls.Add(this.udteDOB);
            this.ugbSearchCriteria.Controls.Add(this.utxtHRN);
            this.ugbSearchCriteria.Controls.Add(this.lblDOB);
            this.ugbSearchCriteria.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbSearchCriteria.Location = new System.Drawing.Point(0, 0);
            this.ugbSearchCriteria.Name = "ugbSearchCriteria";
            this.ugbSearchCriteria.Size = new System.Drawing.Size(817, 106);
            this.ugbSearchCriteria.TabIndex = 59;
            this.ugbSearchCriteria.Text = "Search Fields";
            this.ugbSearchCriteria.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            this.ugbSearchCriteria.Click += new System.EventHandler(this.ugbSearchCriteria_Click);
            // 
            // ultraLabel4
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.FontData.BoldAsString = "True";
            this.ultraLabel4.Appearance = appearance14;
            this.ultraLabel4.Location = new System.Drawing.Point(107, 87);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(266, 17);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "(Patient Name, HRN, DOB, SSN, Alias)";
            // 
            // utxtPatientName
            // 
            this.utxtPatientName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.utxtPatientName.Location = new System.Drawing.Point(107, 65);
            this.utxtPatientName.Name = "utxtPatientName";
            this.utxtPatientName.Size = new System.Drawing.Size(308, 21);
            this.utxtPatientName.TabIndex = 1;
            // 
            // lblPatientName
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.FontData.BoldAsString = "True";
            this.lblPatientName.Appearance = appearance15;
            this.lblPatientName.Location = new System.Drawing.Point(6, 69);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(95, 17);
            this.lblPatientName.TabIndex = 2;
            this.lblPatientName.Text = "Patient Lookup:";
            this.lblPatientName.Click += new System.EventHandler(this.lblPatientName_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(695, 34);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
            // 
            // utxtSSN
            // 
            this.utxtSSN.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Text;
            this.utxtSSN.InputMask = "###-##-####";
            this.utxtSSN.Location = new System.Drawing.Point(450, 101);
            this.utxtSSN.Name = "utxtSSN";
            this.utxtSSN.Size = new System.Drawing.Size(79, 20);
            this.utxtSSN.TabIndex = 4;
            this.utxtSSN.Text = "--";
            this.utxtSSN.Visible = false;
            // 
            // ultraLabel3
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.FontData.BoldAsString = "True";
            this.ultraLabel3.Appearance = appearance16;
            this.ultraLabel3.Location = new System.Drawing.Point(423, 69);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(37, 17);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "HRN:";
            this.ultraLabel3.Visible = false;
            // 
            // ultraLabel2
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.FontData.BoldAsString = "True";
            this.ultraLabel2.Appearance = appearance17;
            this.ultraLabel2.Location = new System.Drawing.Point(407, 105);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(37, 17);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "SSN:";
            this.ultraLabel2.Visible = false;
            this.ultraLabel2.Click += new System.EventHandler(this.ultraLabel2_Click);
            // 
            // udteDOB
            // 
            this.udteDOB.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.udteDOB.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.udteDOB.Location = new System.Drawing.Point(107, 101);
            this.udteDOB.Name = "udteDOB";
            this.udteDOB.Size = new System.Drawing.Size(76, 21);
            this.udteDOB.TabIndex = 3;
            this.udteDOB.Value = null;
            this.udteDOB.Visible = false;
            // 
            // utxtHRN
            // 
            this.utxtHRN.Location = new System.Drawing.Point(466, 65);
            this.utxtHRN.Name = "utxtHRN";
            this.utxtHRN.Size = new System.Drawing.Size(143, 21);
            this.utxtHRN.TabIndex = 2;
            this.utxtHRN.Visible = false;
            // 
            // lblDOB
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.FontData.BoldAsString = "True";
            this.lblDOB.Appearance = appearance18;
            this.lblDOB.Location = new System.Drawing.Point(6, 105);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(95, 17);
            this.lblDOB.TabIndex = 4;
            this.lblDOB.Text = "Date of Birth:";
            this.lblDOB.Visible = false;
            // 
            // radActive
            // 
            this.radActive.AutoSize = true;
            this.radActive.BackColor = System.Drawing.Color.Transparent;
            this.radActive.Checked = true;
            this.radActive.Location = new System.Drawing.Point(709, 59);
            this.radActive.Name = "radActive";
            this.radActive.Size = new System.Drawing.Size(96, 17);
            this.radActive.TabIndex = 3;
            this.radActive.Text = "Active Patients";
            this.radActive.UseVisualStyleBackColor = false;
            // 
            // radInactive
            // 
            this.radInactive.AutoSize = true;
            this.radInactive.BackColor = System.Drawing.Color.Transparent;
            this.radInactive.Location = new System.Drawing.Point(709, 80);
            this.radInactive.Name = "radInactive";
            this.radInactive.Size = new System.Drawing.Size(98, 17);
            this.radInactive.TabIndex = 4;
            this.radInactive.Text = "Active/Inactive";
            this.radInactive.UseVisualStyleBackColor = false;
            // 
            // DSelectPatient
            // 
            this.AcceptButton = this.ubtnFindPatient;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(817, 350);
            this.Controls.Add(this.ugdSelectPatients);
            this.Controls.Add(this.ugbSearchCriteria);
            this.Controls.Add(this.ubtnAdd);
            this.Controls.Add(this.ubtnSelect);
            this.Controls.Add(this.ubtnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DSelectPatient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scan for Matching Patients";
            ((System.ComponentModel.ISupportInitialize)(this.ugdSelectPatients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSearchCriteria)).EndInit();
            this.ugbSearchCriteria.ResumeLayout(false);
            this.ugbSearchCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPatientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtHRN)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The same list instance is returned every time and cleared in place, so callers should
        /// copy it before the dialog is reused.
        /// </summary>
        public System.Collections.ArrayList DFNs
        {
            get
            {
                return m_iDFNs;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The dataset holds the table the grid is bound to, so it is released together
                // with the designer components.
                if (m_dsSelectPatients != null)
                {
                    m_dsSelectPatients.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Also fills the lookup box, so the text that produced the grid stays visible for
        /// refining.
        /// </summary>
        public void InitializeForm(string sSearchText)
        {
            // Because this method is public, a caller can run a new search on an existing dialog,
            // and ExecuteSearch replaces the previous table and selection.
            this.utxtPatientName.Text = sSearchText;
            this.ExecuteSearch(sSearchText);
        }
        private void ExecuteSearch(string strSearchText)
        {
            try
            {
                // The finally block restores the cursor on every exit, including the early return
                // and any exception from the server call.
                Cursor.Current = Cursors.WaitCursor;
                // "^" is the field separator in the request string, so a search containing it
                // would shift the server parameters.
                if (strSearchText.Contains("^"))
                {
                    System.Windows.Forms.MessageBox.Show("The \"^\" character is not allowed in the search criteria, please remove this character and try again.",
                            "RPMS Patient Registration");
                    utxtPatientName.Select();
                    // This return comes before the buttons are disabled, so the previous results
                    // and button states stay in place.
                    return;
                }
                // Both buttons stay disabled until a search finishes; a failed request leaves them
                // off.
                ubtnSelect.Enabled = false;
                ubtnAdd.Enabled = false;
                // The table is replaced rather than merged, so rows from an earlier search never
                // mix with the new ones.
                if (m_dsSelectPatients.Tables.IndexOf("tmp_PatientList") != -1)
                    m_dsSelectPatients.Tables.Remove("tmp_PatientList");
                string rvString = string.Empty;
                // For example, searching SMITH with Active/Inactive checked sends OBVIVIA LOOKUP
                // PATIENTS^SMITH^^^1, while with Active Patients checked the same search ends in
                // ^^^ with nothing after it.
                if (radInactive.Checked)
                {
                    // The trailing "1" in the fifth field asks for inactive patients too. An empty
                    // fifth field means active patients only.
                    rvString = "OBVIVIA LOOKUP PATIENTS^" + strSearchText + "^^^1";
                }
                else
                {
                    rvString = "OBVIVIA LOOKUP PATIENTS^" + strSearchText + "^^^";
                }
                DataTable cdtPatientList = PatientRegDocumentManager.Current.RPMSDataTable(rvString,
                        "tmp_PatientList");
                // A copy is added because a DataTable can belong to only one DataSet at a time.
                m_dsSelectPatients.Tables.Add(cdtPatientList.Copy());
                // SetOrdinal throws if the server result has no "Alias" column.
                m_dsSelectPatients.Tables["tmp_PatientList"].Columns["Alias"].SetOrdinal(2);
                // Rebinding is needed because the table the grid showed before was removed from
                // the dataset above.
                ugdSelectPatients.DataSource = m_dsSelectPatients.Tables["tmp_PatientList"];
                iCareUtilities.SetUGDisplayFormats(ugdSelectPatients);
                // Open is enabled only when the search returned at least one row.
                if (ugdSelectPatients.Rows.Count > 0)
                {
                    ugdSelectPatients.Selected.Rows.Clear();
                    if (ugdSelectPatients.Rows.Count > 0)
                    {
                        // Activating and selecting the first row lets the Open button or Enter act
                        // on the top match right away.
                        ugdSelectPatients.Rows[0].Activate();
                        ugdSelectPatients.Rows[0].Selected = true;
                        // Setting the pivot row makes a later shift-click extend the selection
                        // from the first row rather than from an earlier position.
                        Infragistics.Win.ISelectionManager gridSelection = (Infragistics.Win.ISelectionManager)ugdSelectPatients;
                        gridSelection.SetPivotItem(ugdSelectPatients.Rows[0], false);
                        // Focus moves to the grid so the arrow keys and the grid's KeyPress
                        // handler work on the results at once.
                        ugdSelectPatients.Focus();
                    }
                    // Column index 2 follows the SetOrdinal move above, so this resizes the Alias
                    // column.
                    ugdSelectPatients.Rows[0].Band.Columns[2].Width = 200;
                    // Both buttons are enabled together here; on the empty-result path below, only
                    // Add is enabled.
                    ubtnSelect.Enabled = true;
                    ubtnAdd.Enabled = true;
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    // An empty search gives no message, which keeps the constructor path quiet
                    // when it starts with no text.
                    if (strSearchText != "")
                    {
                        System.Windows.Forms.MessageBox.Show("No matching patients were found.",
                                "RPMS Patient Registration");
                    }
                    // Adding a patient is allowed once any search has run, even one with no
                    // matches.
                    ubtnAdd.Enabled = true;
                    // With no rows, focus goes back to the lookup box so the text can be changed
                    // and searched again.
                    utxtPatientName.Select();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Collects the DFN of each selected row in selection order. It asks for confirmation only
        /// when the count exceeds a positive warning level, for example 12 selected with level 10.
        /// Cancelling keeps the dialog open.
        /// </summary>
        private void OpenSelectedPatients()
        {
            // Clearing first makes each attempt start fresh. If the confirmation is cancelled, the
            // list keeps the DFNs just collected until the next attempt or the add button.
            m_iDFNs.Clear();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugdSelectPatients.Selected.Rows)
            {
                int iDFN = iCareUtilities.UGCToInt(row, "DFN");
                m_iDFNs.Add(iDFN);
            }
            // The test is strictly greater than: with level 10, selecting 10 rows opens without a
            // prompt, while 11 rows asks first.
            if (NumOfPatsWarnLvl > 0 && m_iDFNs.Count > NumOfPatsWarnLvl)
            {
                if (MessageBox.Show(this, "You have selected " + m_iDFNs.Count.ToString(iCareUtilities.IntegerDispFormat()) +
                        " patients.\nOpening multiple patients may take several minutes.\nDo you wish to continue?",
                        "RPMS Patient Registration", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Setting DialogResult is what the caller reads before acting on DFNs; Close then ends
            // the modal loop.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void ubtnSelect_Click(object sender, System.EventArgs e)
        {
            OpenSelectedPatients();
        }
        private void txtSearch_Enter(object sender, System.EventArgs e)
        {
            utxtPatientName.Select();
        }
        /// <summary>
        /// Cells never take focus. A click selects only that row, which keeps the grid read-only
        /// and row-based.
        /// </summary>
        private void ugdSelectPatients_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            e.Cancel = true;
            ugdSelectPatients.Selected.Rows.Clear();
            e.Cell.Row.Selected = true;
            Infragistics.Win.ISelectionManager gridSelection = (Infragistics.Win.ISelectionManager)ugdSelectPatients;
            // Making the clicked row the pivot means a following shift-click extends the selection
            // from it.
            gridSelection.SetPivotItem(e.Cell.Row, false);
        }
        private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // This blocks typing the field separator that ExecuteSearch rejects.
            if (e.KeyChar == '^')
                e.Handled = true;
            // A carriage return takes the same path as the Find button, including its empty-field
            // check.
            if (e.KeyChar == '\r')
                ubtnFindPatient_Click(ubtnFindPatient, new EventArgs());
        }

        private void ugdSelectPatients_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The Enabled check stops Enter from opening anything before a search has returned
            // rows.
            if (e.KeyChar == '\r' && ubtnSelect.Enabled)
                ubtnSelect.PerformClick();
        }
        /// <summary>
        /// The lookup text takes priority over the other fields. DOB, HRN and SSN are used only in
        /// that order when the earlier ones are empty, and those fields are hidden on this form.
        /// </summary>
        private void ubtnFindPatient_Click(object sender, System.EventArgs e)
        {
            // For example, with the lookup box empty and an SSN of 111-22-3333 in the hidden
            // field, the hyphens are stripped and 111223333 is searched.
            string sFind = this.utxtPatientName.Text;
            // DOB is sent as text in the display date format, so the server has to accept that
            // format.
            if (string.IsNullOrEmpty(sFind))
            {
                if (this.udteDOB.Value != null)
                {
                    sFind = this.udteDOB.DateTime.ToString(iCareUtilities.DateDispFormat());
                }
            }

            if (string.IsNullOrEmpty(sFind))
            {
                sFind = this.utxtHRN.Text;
            }

            if (string.IsNullOrEmpty(sFind))
            {
                sFind = this.utxtSSN.Text.Replace("-", "");
            }

            // utxtSSN starts with the mask text "--", which is not empty, so this test can pass
            // while sFind is still empty.
            if (utxtPatientName.Text != "" || utxtHRN.Text != "" || utxtSSN.Text != "" || this.udteDOB.Value != null)
            {
                // When this runs with every field empty, ExecuteSearch sends a request with empty
                // search text and shows no message if it returns no rows.
                this.ExecuteSearch(sFind);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, "Enter at least one value to search on before using the Find button.");
            }

        }

        private void ubtnCancel_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult is Cancel, so the form closes with Cancel whatever DFNs
            // holds.
            Close();
        }
        private void ugdSelectPatients_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // This goes through the same confirmation as the Open button, so a double-click with
            // many rows selected can still prompt.
            OpenSelectedPatients();
        }
        /// <summary>
        /// The restricted icon is set only on the first initialization of a row. Refreshes of the
        /// same row keep whatever image it already has.
        /// </summary>
        private void ugdSelectPatients_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if (!e.ReInitialize)
            {
                // The comparison is exact and case-sensitive, so only the value YES shows the
                // icon.
                if (iCareUtilities.UGCToStr(e.Row, "SENS_FLAG") == "YES")
                {
                    // Index 0 is the only image keyed in the image list by InitializeComponent.
                    e.Row.Cells["PATIENT_NAME"].Appearance.Image = imageListSelectPatient.Images[0];
                }
                else
                {
                    e.Row.Cells["PATIENT_NAME"].Appearance.Image = null;
                }
            }
        }
        private void ugd_Enter(object sender, System.EventArgs e)
        {
            // The cast assumes the sender is an UltraGrid; only ugdSelectPatients is wired to this
            // handler.
            if (sender != null)
            {
                iCareUtilities.ugd_Enter_Common((UltraGrid)sender);
            }
        }
        private void ugd_Leave(object sender, System.EventArgs e)
        {
            // Skipped while disposing, because focus leaving during teardown would act on a grid
            // that is being destroyed.
            if (sender != null && !this.Disposing)
            {
                iCareUtilities.ugd_Leave_Common((UltraGrid)sender);
            }
        }

        private void ugbSearchCriteria_Click(object sender, EventArgs e)
        {

        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closing with OK and an empty DFNs list tells the caller to add a new patient instead of
        /// opening one.
        /// </summary>
        private void ubtnAdd_Click(object sender, EventArgs e)
        {
            // The clear is required because after an earlier selection attempt the list can still
            // hold DFNs, which would make the caller open patients instead of adding one.
            this.m_iDFNs.Clear();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lblPatientName_Click(object sender, EventArgs e)
        {

        }
    }
}
