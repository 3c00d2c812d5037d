/*
 * Shows a modal dialog that searches for policy holders under one insurance entry and hands back
 * the chosen row's identifier and holder name. The caller builds it with an insurance number, may
 * call InitializeForm to fill in the search box and run a first search, and then shows it.
 * ExecuteSearch sends a caret-separated lookup request through PatientRegDocumentManager, copies
 * the returned table into a private DataSet and binds the grid to it. The Select button, a row
 * double-click or Enter in the grid copies the AGGPLIEN and AGGPIHLD cells into PLIEN and
 * PolicyHolder and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    public class DPrivateInsurancePolicyScan : System.Windows.Forms.Form
    {
        private int m_PLIEN;
        private int m_InsuranceIEN;
        private string m_PolicyHolder;
        /// <summary>
        /// Holds at most one table, named tmp_PatientList, which each search replaces; it is
        /// released in Dispose.
        /// </summary>
        private System.Data.DataSet m_dsSelectPatients = new System.Data.DataSet();
        private System.Windows.Forms.ToolTip ttPatientSearch;
        private System.Windows.Forms.ImageList imageListSelectPatient;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel DPrivateInsurancePolicyScan_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton ubtnSelect;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdSelectPatients;
        private Infragistics.Win.Misc.UltraGroupBox ugbSearchCriteria;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPatientName;
        private Infragistics.Win.Misc.UltraLabel lblPatientName;
        private Infragistics.Win.Misc.UltraButton ubtnFindPatient;
        /// <summary>
        /// The insurance number is stored before any search can run, because ExecuteSearch adds it
        /// to every request.
        /// </summary>
        public DPrivateInsurancePolicyScan(int iInsuranceIEN)
        {
            InsuranceIEN = iInsuranceIEN;
            InitializeComponent();
            utxtPatientName.Select();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DPrivateInsurancePolicyScan));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPLIEN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPIHLD", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPTIINS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INSURANCE_COMPANY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPINUM");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.imageListSelectPatient = new System.Windows.Forms.ImageList(this.components);
            this.ttPatientSearch = new System.Windows.Forms.ToolTip(this.components);
            this.DPrivateInsurancePolicyScan_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ubtnSelect = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ugdSelectPatients = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugbSearchCriteria = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtPatientName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPatientName = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnFindPatient = new Infragistics.Win.Misc.UltraButton();
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.DPrivateInsurancePolicyScan_Fill_Panel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdSelectPatients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSearchCriteria)).BeginInit();
            this.ugbSearchCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPatientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListSelectPatient
            // 
            this.imageListSelectPatient.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSelectPatient.ImageStream")));
            this.imageListSelectPatient.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListSelectPatient.Images.SetKeyName(0, "RestrictedPermission_document.bmp");
            // 
            // DPrivateInsurancePolicyScan_Fill_Panel
            // 
            this.DPrivateInsurancePolicyScan_Fill_Panel.Controls.Add(this.ultraPanel1);
            this.DPrivateInsurancePolicyScan_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DPrivateInsurancePolicyScan_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DPrivateInsurancePolicyScan_Fill_Panel.Location = new System.Drawing.Point(8, 25);
            this.DPrivateInsurancePolicyScan_Fill_Panel.Name = "DPrivateInsurancePolicyScan_Fill_Panel";
            this.DPrivateInsurancePolicyScan_Fill_Panel.Size = new System.Drawing.Size(693, 404);
            this.DPrivateInsurancePolicyScan_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassRight50;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ubtnSelect);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubtnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.ugdSelectPatients);
            this.ultraPanel1.ClientArea.Controls.Add(this.ugbSearchCriteria);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(693, 404);
            this.ultraPanel1.TabIndex = 60;
            // 
            // ubtnSelect
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ubtnSelect.Appearance = appearance10;
            this.ubtnSelect.Enabled = false;
            this.ubtnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnSelect.Location = new System.Drawing.Point(464, 371);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.Size = new System.Drawing.Size(139, 23);
            this.ubtnSelect.TabIndex = 63;
            this.ubtnSelect.Text = "Select Policy Holder";
            this.ubtnSelect.Click += new System.EventHandler(this.ubtnSelect_Click);
            // 
            // ubtnCancel
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ubtnCancel.Appearance = appearance11;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnCancel.Location = new System.Drawing.Point(619, 371);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 64;
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
            // 
            // ugdSelectPatients
            // 
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdSelectPatients.DisplayLayout.Appearance = appearance12;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn14.Header.Caption = "Policy Holder";
            ultraGridColumn14.Header.VisiblePosition = 1;
            ultraGridColumn14.Width = 239;
            ultraGridColumn15.Header.VisiblePosition = 2;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.Caption = "Insurance Company";
            ultraGridColumn16.Header.VisiblePosition = 3;
            ultraGridColumn17.Header.Caption = "Policy Number";
            ultraGridColumn17.Header.VisiblePosition = 4;
            ultraGridColumn17.Width = 145;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
            this.ugdSelectPatients.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugdSelectPatients.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdSelectPatients.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdSelectPatients.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdSelectPatients.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.ugdSelectPatients.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdSelectPatients.DisplayLayout.GroupByBox.Hidden = true;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdSelectPatients.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
            this.ugdSelectPatients.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdSelectPatients.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdSelectPatients.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            this.ugdSelectPatients.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugdSelectPatients.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugdSelectPatients.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugdSelectPatients.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdSelectPatients.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.ugdSelectPatients.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdSelectPatients.DisplayLayout.Override.CellAppearance = appearance16;
            this.ugdSelectPatients.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugdSelectPatients.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.ugdSelectPatients.DisplayLayout.Override.CellPadding = 0;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdSelectPatients.DisplayLayout.Override.GroupByRowAppearance = appearance4;
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdSelectPatients.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.ugdSelectPatients.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdSelectPatients.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ugdSelectPatients.DisplayLayout.Override.RowAppearance = appearance9;
            this.ugdSelectPatients.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.ugdSelectPatients.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugdSelectPatients.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdSelectPatients.DisplayLayout.Override.SelectedRowAppearance = appearance18;
            this.ugdSelectPatients.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdSelectPatients.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdSelectPatients.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdSelectPatients.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.ugdSelectPatients.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdSelectPatients.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdSelectPatients.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugdSelectPatients.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdSelectPatients.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugdSelectPatients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugdSelectPatients.ImageList = this.imageListSelectPatient;
            this.ugdSelectPatients.Location = new System.Drawing.Point(0, 64);
            this.ugdSelectPatients.Name = "ugdSelectPatients";
            this.ugdSelectPatients.Size = new System.Drawing.Size(693, 301);
            this.ugdSelectPatients.TabIndex = 61;
            this.ugdSelectPatients.Text = "ultraGrid1";
            this.ugdSelectPatients.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugdSelectPatients_DoubleClickRow);
            this.ugdSelectPatients.Enter += new System.EventHandler(this.ugd_Enter);
            this.ugdSelectPatients.Leave += new System.EventHandler(this.ugd_Leave);
            this.ugdSelectPatients.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ugdSelectPatients_BeforeCellActivate);
            this.ugdSelectPatients.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugdSelectPatients_KeyPress);
            // 
            // ugbSearchCriteria
            // 
            this.ugbSearchCriteria.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid3D;
            this.ugbSearchCriteria.Controls.Add(this.utxtPatientName);
            this.ugbSearchCriteria.Controls.Add(this.lblPatientName);
            this.ugbSearchCriteria.Controls.Add(this.ubtnFindPatient);
            this.ugbSearchCriteria.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbSearchCriteria.Location = new System.Drawing.Point(0, 0);
            this.ugbSearchCriteria.Name = "ugbSearchCriteria";
            this.ugbSearchCriteria.Size = new System.Drawing.Size(693, 64);
            this.ugbSearchCriteria.TabIndex = 60;
            this.ugbSearchCriteria.Text = "Search Fields";
            this.ugbSearchCriteria.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // utxtPatientName
            // 
            this.utxtPatientName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.utxtPatientName.Location = new System.Drawing.Point(151, 28);
            this.utxtPatientName.Name = "utxtPatientName";
            this.utxtPatientName.Size = new System.Drawing.Size(308, 21);
            this.utxtPatientName.TabIndex = 1;
            this.utxtPatientName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtPatientName_KeyPress);
            // 
            // lblPatientName
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.FontData.BoldAsString = "True";
            this.lblPatientName.Appearance = appearance6;
            this.lblPatientName.Location = new System.Drawing.Point(6, 32);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(139, 17);
            this.lblPatientName.TabIndex = 2;
            this.lblPatientName.Text = "Policy Holder Lookup:";
            // 
            // ubtnFindPatient
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ubtnFindPatient.Appearance = appearance7;
            this.ubtnFindPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnFindPatient.Location = new System.Drawing.Point(626, 27);
            this.ubtnFindPatient.Name = "ubtnFindPatient";
            this.ubtnFindPatient.Size = new System.Drawing.Size(64, 24);
            this.ubtnFindPatient.TabIndex = 5;
            this.ubtnFindPatient.Text = "Find...";
            this.ubtnFindPatient.Click += new System.EventHandler(this.ubtnFindPatient_Click);
            // 
            // _DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left
            // 
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.Name = "_DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left";
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 404);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.StandardBorders;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            // 
            // _DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right
            // 
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(701, 25);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.Name = "_DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right";
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 404);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top
            // 
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top.Name = "_DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top";
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(709, 25);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom
            // 
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 429);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.Name = "_DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom";
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(709, 8);
            this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // DPrivateInsurancePolicyScan
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(709, 437);
            this.Controls.Add(this.DPrivateInsurancePolicyScan_Fill_Panel);
            this.Controls.Add(this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._DPrivateInsurancePolicyScan_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DPrivateInsurancePolicyScan";
            this.Text = "Scan for Matching Policy Holder";
            this.DPrivateInsurancePolicyScan_Fill_Panel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdSelectPatients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSearchCriteria)).EndInit();
            this.ugbSearchCriteria.ResumeLayout(false);
            this.ugbSearchCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPatientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Set only on a successful selection; it stays 0 when the dialog is cancelled.
        /// </summary>
        public int PLIEN
        {
            get { return m_PLIEN; }
            set { m_PLIEN = value; }
        }

        /// <summary>
        /// Sent as the third caret-separated field of the lookup request.
        /// </summary>
        public int InsuranceIEN
        {
            get { return m_InsuranceIEN; }
            set { m_InsuranceIEN = value; }
        }

        /// <summary>
        /// Stays null until a row is selected.
        /// </summary>
        public string PolicyHolder
        {
            get { return m_PolicyHolder; }
            set { m_PolicyHolder = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_dsSelectPatients != null)
                {
                    m_dsSelectPatients.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Fills the search box and searches at once; unlike the Find button, this path also
        /// accepts empty text.
        /// </summary>
        public void InitializeForm(string sSearchText)
        {
            utxtPatientName.Text = sSearchText;
            ExecuteSearch(sSearchText);
        }

        private void ExecuteSearch(string strSearchText)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Carets separate the request fields, so a caret in the text would shift them. The
                // key filter blocks typed carets, but text passed to InitializeForm or pasted in
                // can still contain one.
                if (strSearchText.Contains("^"))
                {
                    System.Windows.Forms.MessageBox.Show("The \"^\" character is not allowed in the search criteria, " +
                                                         "please remove this character and try again.", "RPMS Patient Registration");
                    utxtPatientName.Select();
                    return;
                }
                ubtnSelect.Enabled = false;
                // DataTableCollection.Add throws on a duplicate table name, so the previous result
                // has to be removed first.
                if (m_dsSelectPatients.Tables.IndexOf("tmp_PatientList") != -1) m_dsSelectPatients.Tables.Remove("tmp_PatientList");
                // For example, the search text SMITH with InsuranceIEN 12 gives "AGG POLICY HOLDER
                // LOOKUP^SMITH^12".
                string strRPMSAPI = "AGG POLICY HOLDER LOOKUP^" + strSearchText + "^" + InsuranceIEN; ;
                System.Data.DataTable dtPatients = PatientRegDocumentManager.Current.RPMSDataTable(strRPMSAPI, "tmp_PatientList");
                // The copy keeps the name tmp_PatientList, and the next line looks the table up by
                // that name.
                m_dsSelectPatients.Tables.Add(dtPatients.Copy());
                ugdSelectPatients.DataSource = m_dsSelectPatients.Tables["tmp_PatientList"];
                iCareUtilities.SetUGDisplayFormats(ugdSelectPatients);

                // Activating, selecting and pivoting the first row lets Enter or the Select button
                // act on it right away. The Select button is enabled only when the search returned
                // rows.
                if (ugdSelectPatients.Rows.Count > 0)
                {
                    ugdSelectPatients.Selected.Rows.Clear();
                    if (ugdSelectPatients.Rows.Count > 0)
                    {
                        ugdSelectPatients.Rows[0].Activate();
                        ugdSelectPatients.Rows[0].Selected = true;
                        Infragistics.Win.ISelectionManager selManager = ugdSelectPatients;
                        selManager.SetPivotItem(ugdSelectPatients.Rows[0], false);
                        ugdSelectPatients.Focus();
                    }
                    ubtnSelect.Enabled = true;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    // Only an empty search stays silent, which can happen only through
                    // InitializeForm with empty text.
                    if (strSearchText != "")
                    {
                        System.Windows.Forms.MessageBox.Show("No matching patients were found.", "RPMS Patient Registration");
                    }
                    utxtPatientName.Select();
                }
            }
            finally
            {
                // Also resets the cursor on the early caret return and when the lookup throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        private void ubtnSelect_Click(object sender, System.EventArgs e)
        {
            // Exactly one selected row is needed; single-row selection and the cell-activation
            // handler keep the count at 0 or 1.
            if (ugdSelectPatients.Selected.Rows.Count != 1)
            {
                System.Windows.Forms.MessageBox.Show("You must select a patient.", "RPMS Patient Registration");
            }
            else
            {
                // Both values come from the selected row: the identifier from the hidden AGGPLIEN
                // column and the name from AGGPIHLD.
                PLIEN = iCareUtilities.UGCToInt(ugdSelectPatients.Selected.Rows[0], "AGGPLIEN");
                PolicyHolder = iCareUtilities.UGCToStr(ugdSelectPatients.Selected.Rows[0], "AGGPIHLD");
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        private void txtSearch_Enter(object sender, System.EventArgs e)
        {
            utxtPatientName.Select();
        }

        /// <summary>
        /// Cancels cell activation, so clicking any cell selects only its whole row: the earlier
        /// selection is cleared and the row becomes the pivot for keyboard selection.
        /// </summary>
        private void ugdSelectPatients_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            e.Cancel = true;
            ugdSelectPatients.Selected.Rows.Clear();
            e.Cell.Row.Selected = true;
            Infragistics.Win.ISelectionManager selManager = ugdSelectPatients;
            selManager.SetPivotItem(e.Cell.Row, false);
        }
        private void ugdSelectPatients_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter in the grid works like Select, but only while the button is enabled, that is,
            // after a search that returned rows.
            if (e.KeyChar == '\r') if (ubtnSelect.Enabled) ubtnSelect.PerformClick();
        }

        private void ubtnFindPatient_Click(object sender, System.EventArgs e)
        {
            string strSearchText = utxtPatientName.Text;
            // Empty text gets a prompt instead of a search.
            if (utxtPatientName.Text != "")
            {
                ExecuteSearch(strSearchText);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, "Enter at least one value to search on before using the Find button.");
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so closing here reports Cancel and leaves PLIEN and
        /// PolicyHolder unchanged.
        /// </summary>
        private void ubtnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the same rule and copies the same fields as the Select button.
        /// </summary>
        private void ugdSelectPatients_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (ugdSelectPatients.Selected.Rows.Count != 1)
            {
                System.Windows.Forms.MessageBox.Show("You must select a policy holder.", "RPMS Patient Registration");
            }
            else
            {
                PLIEN = iCareUtilities.UGCToInt(ugdSelectPatients.Selected.Rows[0], "AGGPLIEN");
                PolicyHolder = iCareUtilities.UGCToStr(ugdSelectPatients.Selected.Rows[0], "AGGPIHLD");
                DialogResult = DialogResult.OK;
                Close();
            }

        }

        private void ugd_Enter(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                iCareUtilities.ugd_Enter_Common((Infragistics.Win.UltraWinGrid.UltraGrid)sender);
            }
        }
        private void ugd_Leave(object sender, System.EventArgs e)
        {
            // Skips the shared leave handling while the form is being disposed.
            if (sender != null && !this.Disposing)
            {
                iCareUtilities.ugd_Leave_Common((Infragistics.Win.UltraWinGrid.UltraGrid)sender);
            }
        }

        private void utxtPatientName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows typed carets so they never reach the request; Enter runs Find, which still
            // rejects empty text.
            if (e.KeyChar == '^') e.Handled = true;
            if (e.KeyChar == '\r') ubtnFindPatient.PerformClick();
        }

    }
}
