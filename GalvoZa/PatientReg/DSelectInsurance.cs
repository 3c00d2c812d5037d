/*
 * Shows a dialog that looks up insurers over RPMS and hands one back to the caller. The
 * constructor fills the search box and runs a first lookup. The Find button, or Enter in the
 * search box, also leads to ExecuteSearch, which sends an AGG LOOKUP INSURANCE request through
 * PatientRegDocumentManager and binds the grid to a copied result table. The Select button, Enter
 * in the grid, or a row double-click each need exactly one selected row; OpenSelectedInsurances
 * then stores that row's IEN and maps its HIDE_WINDOW text to an InsuranceType. Only a valid
 * mapping closes the dialog with OK, after which the caller reads InsuranceIEN and InsuranceType.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Collections.Generic;



namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Dialog for searching and selecting an insurer.
	/// </summary>
	public class DSelectInsurance : System.Windows.Forms.Form
	{

		#region constructor and destructor

		/// <summary>
		/// InitializeComponent must run first because it creates txtSearch and the grid. The lookup
		/// runs inside the constructor, so the grid is already filled when the dialog is shown. An
		/// empty sSearchText runs the lookup without raising the "no matches" message.
		/// </summary>
		public DSelectInsurance(string sSearchText)
                     {
                     InitializeComponent();
                     txtSearch.Select();
                     InitializeForm(sSearchText);
                     }
                     ///////////////////////////////////////////////////////////
                     ///////////////////////////////////////////////////////////

 
		#endregion constructor and destructor

		#region declarations

     private Infragistics.Win.UltraWinGrid.UltraGrid ugdInsurance;
     private Infragistics.Win.Misc.UltraButton ubtnCancel;
     private Infragistics.Win.Misc.UltraButton ubtnSelect;
     /// <summary>
     /// A single DataSet is kept for every search, so each search must drop the previous result
     /// table before adding a new one with the same name.
     /// </summary>
     private DataSet	m_dsSelectInsurance = new DataSet(); 
     /// <summary>
     /// Holds the IEN of the chosen row, written by OpenSelectedInsurances; it is meaningful to the
     /// caller only after the dialog returns OK.
     /// </summary>
     private int        m_iInsuranceIEN;
     private PatientRegDocumentManager.InsuranceType m_InsuranceType;
     private Infragistics.Win.Misc.UltraButton ubtnFindInsurance;
     private System.Windows.Forms.ToolTip ttInsuranceSearch;
     private System.Windows.Forms.ImageList imageListSelectInsurance;
     private System.ComponentModel.IContainer components;
     private Infragistics.Win.Misc.UltraGroupBox ugbSearchCriteria;
     public Infragistics.Win.UltraWinEditors.UltraTextEditor txtSearch;
     private Infragistics.Win.Misc.UltraLabel lblSearch;
     private Infragistics.Win.Misc.UltraPanel ultraPanel1;
     private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
     private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left;
     private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right;
     private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top;
     private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom;
    
        #endregion declarations

    #region Windows Form Designer generated code


		/// <summary>
		/// Sets up the grid columns IEN, HIDE_WINDOW and TYPE_OF_INSURER as hidden, which leaves
		/// Insurer, Street, City, State and Zip visible. Rows allow extended multi-selection, which
		/// is why the Select paths check for exactly one selected row. The Select button starts
		/// disabled until a search returns rows. Cancel carries DialogResult.Cancel and is the
		/// form's CancelButton, so Escape closes the dialog.
		/// </summary>
		private void InitializeComponent()
                     {
                     this.components = new System.ComponentModel.Container();
                     Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
                     Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
                     Infragistics.Win.UltraWinGrid.UltraGridColumn ugcIEN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IEN");
                     Infragistics.Win.UltraWinGrid.UltraGridColumn ugcNAME = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
                     Infragistics.Win.UltraWinGrid.UltraGridColumn ugcSTATE = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATE");
                     Infragistics.Win.UltraWinGrid.UltraGridColumn ugcZIP = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZIP");
                     Infragistics.Win.UltraWinGrid.UltraGridColumn ugcSTREET = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STREET");
                     Infragistics.Win.UltraWinGrid.UltraGridColumn ugcCITY = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CITY");
                     Infragistics.Win.UltraWinGrid.UltraGridColumn ugcHIDE_WINDOW = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HIDE_WINDOW");
                     Infragistics.Win.UltraWinGrid.UltraGridColumn ugcINSURANCE_TYPE = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TYPE_OF_INSURER");
                     Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
                     System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSelectInsurance));
                     Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance lbl = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
                     Infragistics.Win.Appearance ultraPanelFormb = new Infragistics.Win.Appearance();
                     this.ugdInsurance = new Infragistics.Win.UltraWinGrid.UltraGrid();
                     this.imageListSelectInsurance = new System.Windows.Forms.ImageList(this.components);
                     this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
                     this.ubtnSelect = new Infragistics.Win.Misc.UltraButton();
                     this.ubtnFindInsurance = new Infragistics.Win.Misc.UltraButton();
                     this.ttInsuranceSearch = new System.Windows.Forms.ToolTip(this.components);
                     this.ugbSearchCriteria = new Infragistics.Win.Misc.UltraGroupBox();
                     this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                     this.lblSearch = new Infragistics.Win.Misc.UltraLabel();
                     this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
                     this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
                     ((System.ComponentModel.ISupportInitialize)(this.ugdInsurance)).BeginInit();
                     ((System.ComponentModel.ISupportInitialize)(this.ugbSearchCriteria)).BeginInit();
                     this.ugbSearchCriteria.SuspendLayout();
                     ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
                     this.ultraPanel1.ClientArea.SuspendLayout();
                     this.ultraPanel1.SuspendLayout();
                     ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
                     this.SuspendLayout();
                     appearance2.BackColor = System.Drawing.SystemColors.Window;
                     appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
                     this.ugdInsurance.DisplayLayout.Appearance = appearance2;
                     ugcIEN.Header.VisiblePosition = 0;
                     ugcIEN.Hidden = true;
                     ugcNAME.Header.Caption = "Insurer";
                     ugcNAME.Header.VisiblePosition = 1;
                     ugcNAME.Width = 196;
                     ugcSTATE.Header.Caption = "State";
                     ugcSTATE.Header.VisiblePosition = 4;
                     ugcZIP.Header.Caption = "Zip";
                     ugcZIP.Header.VisiblePosition = 5;
                     ugcSTREET.Header.Caption = "Street";
                     ugcSTREET.Header.VisiblePosition = 2;
                     ugcSTREET.Width = 171;
                     ugcCITY.Header.Caption = "City";
                     ugcCITY.Header.VisiblePosition = 3;
                     ugcCITY.Width = 115;
                     ugcHIDE_WINDOW.Header.VisiblePosition = 6;
                     ugcHIDE_WINDOW.Hidden = true;
                     ugcINSURANCE_TYPE.Header.VisiblePosition = 7;
                     ugcINSURANCE_TYPE.Hidden = true;
                     ultraGridBand1.Columns.AddRange(new object[] {
            ugcIEN,
            ugcNAME,
            ugcSTATE,
            ugcZIP,
            ugcSTREET,
            ugcCITY,
            ugcHIDE_WINDOW,
            ugcINSURANCE_TYPE});
                     this.ugdInsurance.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
                     this.ugdInsurance.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.SolidAutoErase;
                     this.ugdInsurance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
                     appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
                     appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
                     appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                     appearance11.BorderColor = System.Drawing.SystemColors.Window;
                     this.ugdInsurance.DisplayLayout.GroupByBox.Appearance = appearance11;
                     appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
                     this.ugdInsurance.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
                     this.ugdInsurance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.SolidAutoErase;
                     this.ugdInsurance.DisplayLayout.GroupByBox.Hidden = true;
                     appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
                     appearance16.BackColor2 = System.Drawing.SystemColors.Control;
                     appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
                     appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
                     this.ugdInsurance.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
                     this.ugdInsurance.DisplayLayout.MaxColScrollRegions = 1;
                     this.ugdInsurance.DisplayLayout.MaxRowScrollRegions = 1;
                     appearance9.BackColor = System.Drawing.SystemColors.Window;
                     appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
                     this.ugdInsurance.DisplayLayout.Override.ActiveCellAppearance = appearance9;
                     this.ugdInsurance.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
                     this.ugdInsurance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                     this.ugdInsurance.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                     this.ugdInsurance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
                     this.ugdInsurance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
                     appearance1.BackColor = System.Drawing.SystemColors.Window;
                     this.ugdInsurance.DisplayLayout.Override.CardAreaAppearance = appearance1;
                     appearance14.BorderColor = System.Drawing.Color.Silver;
                     appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
                     this.ugdInsurance.DisplayLayout.Override.CellAppearance = appearance14;
                     this.ugdInsurance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                     this.ugdInsurance.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                     this.ugdInsurance.DisplayLayout.Override.CellPadding = 0;
                     appearance6.BackColor = System.Drawing.SystemColors.Control;
                     appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
                     appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
                     appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
                     appearance6.BorderColor = System.Drawing.SystemColors.Window;
                     this.ugdInsurance.DisplayLayout.Override.GroupByRowAppearance = appearance6;
                     appearance7.TextHAlignAsString = "Left";
                     appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
                     this.ugdInsurance.DisplayLayout.Override.HeaderAppearance = appearance7;
                     this.ugdInsurance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
                     this.ugdInsurance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
                     appearance4.BackColor = System.Drawing.SystemColors.Window;
                     appearance4.BorderColor = System.Drawing.Color.Silver;
                     this.ugdInsurance.DisplayLayout.Override.RowAppearance = appearance4;
                     this.ugdInsurance.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
                     this.ugdInsurance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                     this.ugdInsurance.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
                     appearance15.BackColor = System.Drawing.SystemColors.Highlight;
                     appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
                     this.ugdInsurance.DisplayLayout.Override.SelectedRowAppearance = appearance15;
                     this.ugdInsurance.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
                     this.ugdInsurance.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
                     this.ugdInsurance.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
                     appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
                     this.ugdInsurance.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
                     this.ugdInsurance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
                     this.ugdInsurance.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
                     this.ugdInsurance.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
                     this.ugdInsurance.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
                     this.ugdInsurance.Dock = System.Windows.Forms.DockStyle.Top;
                     this.ugdInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                     this.ugdInsurance.ImageList = this.imageListSelectInsurance;
                     this.ugdInsurance.Location = new System.Drawing.Point(0, 57);
                     this.ugdInsurance.Name = "ugdInsurance";
                     this.ugdInsurance.Size = new System.Drawing.Size(842, 325);
                     this.ugdInsurance.TabIndex = 0;
                     this.ugdInsurance.Text = "ultraGrid1";
                     this.ugdInsurance.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugdSelectPatients_DoubleClickRow);
                     this.ugdInsurance.Enter += new System.EventHandler(this.ugd_Enter);
                     this.ugdInsurance.Leave += new System.EventHandler(this.ugd_Leave);
                     this.ugdInsurance.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ugdSelectPatients_BeforeCellActivate);
                     this.ugdInsurance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugdSelectPatients_KeyPress);
                     // 
                     // imageListSelectInsurance
                     // 
                     this.imageListSelectInsurance.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSelectInsurance.ImageStream")));
                     this.imageListSelectInsurance.TransparentColor = System.Drawing.Color.Fuchsia;
                     this.imageListSelectInsurance.Images.SetKeyName(0, "RestrictedPermission_document.bmp");
                     // 
                     // ubtnCancel
                     // 
                     this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                     appearance17.BackColor = System.Drawing.Color.Transparent;
                     this.ubtnCancel.Appearance = appearance17;
                     this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                     this.ubtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                     this.ubtnCancel.Location = new System.Drawing.Point(756, 388);
                     this.ubtnCancel.Name = "ubtnCancel";
                     this.ubtnCancel.Size = new System.Drawing.Size(75, 29);
                     this.ubtnCancel.TabIndex = 2;
                     this.ubtnCancel.Text = "Cancel";
                     this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
                     // 
                     // ubtnSelect
                     // 
                     this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                     appearance18.BackColor = System.Drawing.Color.Transparent;
                     this.ubtnSelect.Appearance = appearance18;
                     this.ubtnSelect.Enabled = false;
                     this.ubtnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                     this.ubtnSelect.Location = new System.Drawing.Point(673, 388);
                     this.ubtnSelect.Name = "ubtnSelect";
                     this.ubtnSelect.Size = new System.Drawing.Size(77, 29);
                     this.ubtnSelect.TabIndex = 1;
                     this.ubtnSelect.Text = "Select";
                     this.ubtnSelect.Click += new System.EventHandler(this.ubtnSelect_Click);
                     // 
                     // ubtnFindInsurance
                     // 
                     lbl.BackColor = System.Drawing.Color.Transparent;
                     this.ubtnFindInsurance.Appearance = lbl;
                     this.ubtnFindInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                     this.ubtnFindInsurance.Location = new System.Drawing.Point(427, 15);
                     this.ubtnFindInsurance.Name = "ubtnFindInsurance";
                     this.ubtnFindInsurance.Size = new System.Drawing.Size(64, 24);
                     this.ubtnFindInsurance.TabIndex = 1;
                     this.ubtnFindInsurance.Text = "Find...";
                     this.ubtnFindInsurance.Click += new System.EventHandler(this.ubtnFindPatient_Click);
                     // 
                     // ugbSearchCriteria
                     // 
                     this.ugbSearchCriteria.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
                     this.ugbSearchCriteria.Controls.Add(this.txtSearch);
                     this.ugbSearchCriteria.Controls.Add(this.lblSearch);
                     this.ugbSearchCriteria.Controls.Add(this.ubtnFindInsurance);
                     this.ugbSearchCriteria.Dock = System.Windows.Forms.DockStyle.Top;
                     this.ugbSearchCriteria.Location = new System.Drawing.Point(0, 0);
                     this.ugbSearchCriteria.Name = "ugbSearchCriteria";
                     this.ugbSearchCriteria.Size = new System.Drawing.Size(842, 57);
                     this.ugbSearchCriteria.TabIndex = 59;
                     this.ugbSearchCriteria.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
                     // 
                     // txtSearch
                     // 
                     this.txtSearch.CharacterCasing = CharacterCasing.Upper;
                     this.txtSearch.Location = new System.Drawing.Point(101, 18);
                     this.txtSearch.Name = "txtSearch";
                     this.txtSearch.Size = new System.Drawing.Size(308, 21);
                     this.txtSearch.TabIndex = 0;
                     this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtPatientName_KeyPress);
                     // 
                     // lblSearch
                     // 
                     appearance26.BackColor = System.Drawing.Color.Transparent;
                     appearance26.FontData.BoldAsString = "True";
                     this.lblSearch.Appearance = appearance26;
                     this.lblSearch.Location = new System.Drawing.Point(37, 20);
                     this.lblSearch.Name = "lblSearch";
                     this.lblSearch.Size = new System.Drawing.Size(58, 17);
                     this.lblSearch.TabIndex = 2;
                     this.lblSearch.Text = "Search";
                     // 
                     // ultraPanel1
                     // 
                     ultraPanelFormb.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                     ultraPanelFormb.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
                     ultraPanelFormb.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
                     this.ultraPanel1.Appearance = ultraPanelFormb;
                     this.ultraPanel1.AutoScroll = true;
                     // 
                     // ultraPanel1.ClientArea
                     // 
                     this.ultraPanel1.ClientArea.Controls.Add(this.ugdInsurance);
                     this.ultraPanel1.ClientArea.Controls.Add(this.ugbSearchCriteria);
                     this.ultraPanel1.ClientArea.Controls.Add(this.ubtnSelect);
                     this.ultraPanel1.ClientArea.Controls.Add(this.ubtnCancel);
                     this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                     this.ultraPanel1.Location = new System.Drawing.Point(4, 31);
                     this.ultraPanel1.Name = "ultraPanel1";
                     this.ultraPanel1.Size = new System.Drawing.Size(842, 428);
                     this.ultraPanel1.TabIndex = 60;
                     // 
                     // _DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left
                     // 
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 31);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.Name = "_DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left";
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 428);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
                     // 
                     // ultraToolbarsManager1
                     // 
                     this.ultraToolbarsManager1.DesignerFlags = 1;
                     this.ultraToolbarsManager1.DockWithinContainer = this;
                     this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
                     this.ultraToolbarsManager1.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.RoundedFloating;
                     this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
                     // 
                     // _DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right
                     // 
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(846, 31);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.Name = "_DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right";
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 428);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
                     // 
                     // _DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top
                     // 
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top.Name = "_DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top";
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(850, 31);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
                     // 
                     // _DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom
                     // 
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 459);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.Name = "_DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom";
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(850, 4);
                     this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
                     // 
                     // DSelectInsurance
                     // 
                     this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                     this.CancelButton = this.ubtnCancel;
                     this.ClientSize = new System.Drawing.Size(850, 463);
                     this.Controls.Add(this.ultraPanel1);
                     this.Controls.Add(this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Left);
                     this.Controls.Add(this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Right);
                     this.Controls.Add(this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Top);
                     this.Controls.Add(this._DPrivateInsurancePatientScan_Toolbars_Dock_Area_Bottom);
                     this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                     this.MaximizeBox = false;
                     this.MinimizeBox = false;
                     this.Name = "DSelectInsurance";
                     this.Text = "Select Insurance";
                     ((System.ComponentModel.ISupportInitialize)(this.ugdInsurance)).EndInit();
                     ((System.ComponentModel.ISupportInitialize)(this.ugbSearchCriteria)).EndInit();
                     this.ugbSearchCriteria.ResumeLayout(false);
                     this.ugbSearchCriteria.PerformLayout();
                     ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
                     this.ultraPanel1.ClientArea.ResumeLayout(false);
                     this.ultraPanel1.ResumeLayout(false);
                    
                     ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
                     this.ResumeLayout(false);

                     }
                     /////////////////////////////////////////
                     /////////////////////////////////////////


		#endregion Windows Form Designer generated code

		#region properties

		public PatientRegDocumentManager.InsuranceType InsuranceType
                     {
                     // Set only by OpenSelectedInsurances from the HIDE_WINDOW text of the chosen
                     // row.
                     get
			    {
			    return m_InsuranceType;
			    }
		     set
			    {
			    m_InsuranceType = value;
			    }
                     }
                     /////////////////////////////////////////
                     /////////////////////////////////////////


		public int InsuranceIEN
                     {
                     get
			    {
			    return m_iInsuranceIEN;
			    }
		     set
			    {
			    m_iInsuranceIEN = value;
			    }
                     }
                     /////////////////////////////////////////
                     /////////////////////////////////////////


		#endregion properties

		#region ultraGridprinting

		protected override void Dispose( bool disposing )
                     {
			// Clean up any resources being used.
			if( disposing )
				{
				// The container holds the image list, tooltip and toolbars manager, which were all
				// created with this.components.
				if (components != null) 
					{
					components.Dispose();
					}
				}
			base.Dispose( disposing );
                     }
                     ///////////////////////////////////////////////////////////
                     ///////////////////////////////////////////////////////////


		#endregion ultraGridprinting

		#region Grid and Detail processing
     ////////////////////////////////////////
     ////////////////////////////////////////

     public void InitializeForm(string sSearchText)
       {
     	// Setting the box text matters because ExecuteSearch builds its request from
     	// txtSearch.Text, not from its parameter.
     	txtSearch.Text = sSearchText;
          ExecuteSearch(sSearchText);

       }

     private void ExecuteSearch(string strSearchText)
       {
       try
         {//Begin Try 
          // The finally block resets the cursor, so it is restored after the early return and
          // after any exception from the RPMS call.
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        //Security fix
        if (strSearchText.Contains("^"))
        {
            // The request below uses '^' to separate the RPC name from its argument, so a caret in
            // the criteria would change how the request splits. Text that is passed in or pasted
            // never goes through the KeyPress filter, so it is checked again here.
            System.Windows.Forms.MessageBox.Show("The \"^\" character is not allowed in the search criteria, please remove this character and try again.", "RPMS Patient Registration");
            
               txtSearch.Select();  
            return;
        }
          // Select stays disabled unless this search returns rows, and the grid's Enter key
          // handler depends on that.
          ubtnSelect.Enabled = false;
          
          //Because we are re-using the dataset, remove the table each time
          if (m_dsSelectInsurance.Tables.IndexOf("tmp_InsuranceList") != -1) m_dsSelectInsurance.Tables.Remove("tmp_InsuranceList");
          
          string sRPCRequest = "AGG LOOKUP INSURANCE^" + txtSearch.Text;

          DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable(sRPCRequest, "tmp_InsuranceList");
          // The copy gives a table that belongs to no other DataSet, which Tables.Add requires,
          // and lets the old table be removed safely next time.
          m_dsSelectInsurance.Tables.Add(dt.Copy());

          ugdInsurance.DataSource = m_dsSelectInsurance.Tables["tmp_InsuranceList"];
          iCareUtilities.SetUGDisplayFormats(ugdInsurance);

          if (ugdInsurance.Rows.Count > 0)
            {
            ugdInsurance.Selected.Rows.Clear();
            if (ugdInsurance.Rows.Count > 0)
              {
              // The code activates, selects and pivots the first row so that keyboard use and
              // Shift-click ranges start from it. Focus moves to the grid so Enter can select at
              // once.
              this.ugdInsurance.Rows[0].Activate();
              this.ugdInsurance.Rows[0].Selected = true;
              ((Infragistics.Win.ISelectionManager)this.ugdInsurance).SetPivotItem(ugdInsurance.Rows[0], false);
              ugdInsurance.Focus();
              }

            ubtnSelect.Enabled = true;

            

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
          else
            {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // Skipping the message for empty text keeps the constructor's lookup with no text
            // quiet.
            if (strSearchText != "")
              {//Search return nothing
              System.Windows.Forms.MessageBox.Show("No matching insurances were found.", "RPMS Patient Registration");
              }
            txtSearch.Select();  
            }
         }//End Try
        finally
           {
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
           }
       }
     ///////////////////////////////////////////////////////////
     ///////////////////////////////////////////////////////////

     private bool OpenSelectedInsurances()
       {
       // This reads only the first selected row; callers check that exactly one row is selected.
       // InsuranceIEN is stored even when the type below proves invalid.
       InsuranceIEN = iCareUtilities.UGCToInt(ugdInsurance.Selected.Rows[0], "IEN");
       string sHideWindow = iCareUtilities.UGCToStr(ugdInsurance.Selected.Rows[0], "HIDE_WINDOW");
       // The match ignores case, so "medicare" becomes "MEDICARE" and maps to MEDICARE. Any other
       // text, including an empty value, shows a message and returns false, which keeps the dialog
       // open.
       switch (sHideWindow.ToUpper().ToString())
          {
          case "MEDICAID":
             {
               InsuranceType = PatientRegDocumentManager.InsuranceType.MEDICAID ;
               return true;
             }
          case "MEDICARE":
             { 
               InsuranceType = PatientRegDocumentManager.InsuranceType.MEDICARE;
               return true;
             }
          case "PRIVATE INSURANCE":
             {
               InsuranceType = PatientRegDocumentManager.InsuranceType.PRIVATEINSURANCE;
               return true;
             }
          case "RAILROAD":
             {
               InsuranceType = PatientRegDocumentManager.InsuranceType.RAILROAD;
               return true;
             }     
          default:
            {
              System.Windows.Forms.MessageBox.Show("You have selected an invalid insurance provider, please select another insurance provider.", "RPMS Patient Registration");
              return false;
           }
        }
   
       }


     private void CheckSearch()
       {//User is searching for something
       // With empty criteria the user gets a prompt instead of a lookup.
       if (txtSearch.Text != "")
         {//we have text, so try to find an insurance
         ExecuteSearch(txtSearch.Text);      
         }
       else
         {//no criteria
         System.Windows.Forms.MessageBox.Show((IWin32Window)this, "Enter insurance name before using the Find button.");
         }
       }
     //////////////////////////////////////////////////
     //////////////////////////////////////////////////

     private void ubtnSelect_Click(object sender, System.EventArgs e)
       {
         // Extended row selection can leave zero or several rows selected, and
         // OpenSelectedInsurances reads only the first one.
         if (ugdInsurance.Selected.Rows.Count != 1)
         {
             System.Windows.Forms.MessageBox.Show("You must select an insurance.", "RPMS Patient Registration");
         }else{
       if (OpenSelectedInsurances()) {
           // The dialog closes only when the HIDE_WINDOW value maps to a known type.
           this.DialogResult = System.Windows.Forms.DialogResult.OK;
           this.Close();
       }
         }
       }
      /////////////////////////////////////////////
      /////////////////////////////////////////////


     #endregion Grid and Detail processing

     private void txtSearch_Enter(object sender, System.EventArgs e)
     {
       txtSearch.Select();  
     }


     #region misc event handling
     private void ugdSelectPatients_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
       {
       // Cancelling cell activation means a click never enters a cell. The click instead selects
       // that row alone and makes it the pivot for range selection.
       e.Cancel = true;
       this.ugdInsurance.Selected.Rows.Clear();
       e.Cell.Row.Selected = true;
       ((Infragistics.Win.ISelectionManager)this.ugdInsurance).SetPivotItem(e.Cell.Row, false);
       }
     ///////////////////////////////////////////////////////////
     ///////////////////////////////////////////////////////////
     
     private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
       {
            //Security fix to prevent MUMPS injection
            if (e.KeyChar == '^') e.Handled = true;

            if (e.KeyChar == '\r') ubtnFindPatient_Click(ubtnFindInsurance, new System.EventArgs());
       }
       //////////////////////////////////////////////////////////
       //////////////////////////////////////////////////////////
 
     private void ugdSelectPatients_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
       {
       // Enter selects only while Select is enabled, meaning the last search returned rows.
       if (e.KeyChar != '\r') return;
       //Return pressed return selects insurance
       if (ubtnSelect.Enabled) ubtnSelect.PerformClick();
       }
     //////////////////////////////////////////////////
     //////////////////////////////////////////////////

     private void ubtnFindPatient_Click(object sender, System.EventArgs e)
       {
       //User is searching through RPMS database
       CheckSearch();
       }
     //////////////////////////////////////////////////
     //////////////////////////////////////////////////

     private void ubtnCancel_Click(object sender, System.EventArgs e)
       {
       // The button already carries DialogResult.Cancel. Setting it again and closing also ends
       // the dialog when this handler is called directly.
       this.DialogResult = DialogResult.Cancel;
       this.Close();
       }
     //////////////////////////////////////////////////
     //////////////////////////////////////////////////


     private void ugdSelectPatients_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
       {
      
       
           // This follows the same rule as ubtnSelect_Click: exactly one selected row, then a
           // valid type, before the dialog closes with OK.
           if (ugdInsurance.Selected.Rows.Count != 1)
           {
               System.Windows.Forms.MessageBox.Show("You must select an insurance.", "RPMS Patient Registration");
           }
           else{
               if (OpenSelectedInsurances()) {
                   this.DialogResult = System.Windows.Forms.DialogResult.OK;
                   this.Close();
               }
           }
       }
     ////////////////////////////////////////////////
     ////////////////////////////////////////////////

     private void ugd_Enter(object sender, System.EventArgs e)
       {
       // Shared grid focus styling lives in iCareUtilities, and the null check guards the cast.
       if (sender != null)
               iCareUtilities.ugd_Enter_Common((UltraGrid)sender);
       }
     //////////////////////////////////////////////////
     //////////////////////////////////////////////////

     private void ugd_Leave(object sender, System.EventArgs e)
       {
       // The shared leave handler is skipped while the form is disposing, because Leave can fire
       // as controls are torn down.
       if (sender != null && !Disposing)
           iCareUtilities.ugd_Leave_Common((UltraGrid)sender);
       }
     //////////////////////////////////////////////////
     //////////////////////////////////////////////////

        #endregion misc event handling

        private void utxtPatientName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //Security fix to prevent MUMPS injection
            if (e.KeyChar == '^') e.Handled = true;

            // Enter in the search box works like the Find button, including the prompt when the
            // box is empty.
            if (e.KeyChar == '\r') CheckSearch();
       }
       //////////////////////////////////////////////////
       //////////////////////////////////////////////////
  }//End class DSelectInsurance

}//End namespace GalvoZa.PatientReg
