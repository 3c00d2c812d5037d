/*
 * Lays out an edit form above a record grid and wires the toolbar, grid and button events.
 */
namespace GalvoZa.PatientReg
{
    partial class DGenEdit
    {
        /// <summary>
        /// Layout stays suspended until every control is placed, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar utblabs = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utblabs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Event");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Event");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Events");
            Infragistics.Win.UltraWinToolbars.LabelTool Spacer = new Infragistics.Win.UltraWinToolbars.LabelTool("Spacer");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ugtb");
            Infragistics.Win.UltraWinToolbars.LabelTool Spacer1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Spacer");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ugtb");
            Infragistics.Win.UltraWinToolbars.ButtonTool AddEvent = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Event");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool EditEvent = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Event");
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveEvent = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Event");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveEvents = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Events");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DGenEdit));
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("PCC Type");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ugtb = new Infragistics.Win.UltraWinToolbars.UltraToolbar("iCareMain");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ctxmnugGrid = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utbMainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PCC Type");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("                                        ");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("PCC Type:");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool File = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool AddWize = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Event");
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveWize = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Event");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveWizEvents = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Events");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseWizTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool ClosePCC_Dlg = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool GridSearch = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSearch");
            Infragistics.Win.UltraWinToolbars.ButtonTool GridExcelExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExcelExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool GridPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool GridCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridCopy");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool HelpTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Patient Registration Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool AboutTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("About iCare");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("Patient Registration Help");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolAbout = new Infragistics.Win.UltraWinToolbars.ButtonTool("About iCare");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolGridSearch = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSearch");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolGridExcelExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExcelExport");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolGridPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolGridCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridCopy");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolGridDisplay = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ElderCare = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Elder Care", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Exams = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Exams", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool HealthFactors = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Health Factors", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Immunizations = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Immunizations", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Lab = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Lab", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Measurements = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Measurements", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Medications = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Medications", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool PatientEducation = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Patient Education", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Procedures = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Procedures", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Radiology = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Radiology", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool SkinTest = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Skin Test", "PCC Type");
            Infragistics.Win.UltraWinToolbars.PopupGalleryTool TypeGallery = new Infragistics.Win.UltraWinToolbars.PopupGalleryTool("PopupGalleryTool1");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem galleryToolItem1 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item1", "Health Factors");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem galleryToolItem2 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item2", "Immunizations");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
            Infragistics.Win.ValueList wizPCCKind = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolElderCare = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Elder Care", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolExams = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Exams", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolHealthFactors = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Health Factors", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolImmunizations = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Immunizations", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLab = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Lab", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolMeasurements = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Measurements", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolMedications = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Medications", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolPatientEducation = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Patient Education", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolProcedures = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Procedures", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolRadiology = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Radiology", "PCC Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolSkinTest = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Skin Test", "PCC Type");
            Infragistics.Win.UltraWinToolbars.PopupGalleryTool TypeGallery1 = new Infragistics.Win.UltraWinToolbars.PopupGalleryTool("PopupGalleryTool2");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem TypeGallery_Item1 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item1", "Elder Care");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem TypeGallery_Item2 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item2", "Exams");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem TypeGallery_Item3 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item3", "Health Factors");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem TypeGallery_Item4 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item4", "Immunizations");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem TypeGallery_Item5 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item5", "Lab");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem TypeGallery_Item6 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item6", "Measurements");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem TypeGallery_Item7 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item7", "Medications");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem TypeGallery_Item8 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Item8", "Patient Education");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbQuickPCCKind = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("PCC Type:");
            Infragistics.Win.ValueList QuickPCCValueList = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("                                        ");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Event");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Event");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Events");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.ugdtGenEdit = new ultraGridToolbar();
            this.ugdGenEdit = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlPending = new System.Windows.Forms.Panel();
            this._pnlPending_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utbmGenEdit = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._pnlPending_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlPending_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlPending_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlPCCData = new System.Windows.Forms.Panel();
            this.ugbPending = new Infragistics.Win.Misc.UltraGroupBox();
            this.bsGenEdit = new System.Windows.Forms.BindingSource(this.components);
            this.scGenEdit = new System.Windows.Forms.SplitContainer();
            this.ugbEdit = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlSpacer = new System.Windows.Forms.Panel();
            this.tblpGenEditPanel = new DBLayoutPanel(this.components);
            this.lblBlank2 = new System.Windows.Forms.Label();
            this.lblBlank1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnApplyAndAdd = new Infragistics.Win.Misc.UltraButton();
            this.ubtnApply = new Infragistics.Win.Misc.UltraButton();
            this.ttGenEdit = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.infoProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this._DPCCEdit_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utbmMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._DPCCEdit_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DPCCEdit_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DPCCEdit_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ugdGenEdit)).BeginInit();
            this.pnlPending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbmGenEdit)).BeginInit();
            this.pnlPCCData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPending)).BeginInit();
            this.ugbPending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsGenEdit)).BeginInit();
            this.scGenEdit.Panel1.SuspendLayout();
            this.scGenEdit.Panel2.SuspendLayout();
            this.scGenEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).BeginInit();
            this.ugbEdit.SuspendLayout();
            this.pnlSpacer.SuspendLayout();
            this.tblpGenEditPanel.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ugdtGenEdit
            // 
            this.ugdtGenEdit.BackColor = System.Drawing.Color.Transparent;
            this.ugdtGenEdit.ExcelExportConfHeader = "";
            this.ugdtGenEdit.ExcelExportDocumentTitle = "";
            this.ugdtGenEdit.IsAutoPositioning = true;
            this.ugdtGenEdit.Location = new System.Drawing.Point(714, 20);
            this.ugdtGenEdit.Name = "ugdtGenEdit";
            this.ugdtGenEdit.PreventHeader = false;
            this.ugdtGenEdit.Size = new System.Drawing.Size(96, 22);
            this.ugdtGenEdit.TabIndex = 0;
            this.ugdtGenEdit.TabStop = false;
            this.ugdtGenEdit.ultraGridBinding = this.ugdGenEdit;
            this.ugdtGenEdit.UserInitials = "";
            // 
            // ugdGenEdit
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdGenEdit.DisplayLayout.Appearance = appearance1;
            this.ugdGenEdit.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdGenEdit.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdGenEdit.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdGenEdit.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugdGenEdit.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdGenEdit.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdGenEdit.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugdGenEdit.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdGenEdit.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdGenEdit.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            this.ugdGenEdit.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ugdGenEdit.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.ugdGenEdit.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugdGenEdit.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugdGenEdit.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugdGenEdit.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugdGenEdit.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdGenEdit.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.ugdGenEdit.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdGenEdit.DisplayLayout.Override.CellAppearance = appearance7;
            this.ugdGenEdit.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdGenEdit.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.ugdGenEdit.DisplayLayout.Override.CellPadding = 0;
            this.ugdGenEdit.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdGenEdit.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            this.ugdGenEdit.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
            this.ugdGenEdit.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.Text;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdGenEdit.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.ugdGenEdit.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdGenEdit.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugdGenEdit.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.ugdGenEdit.DisplayLayout.Override.RowAppearance = appearance10;
            this.ugdGenEdit.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugdGenEdit.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugdGenEdit.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdGenEdit.DisplayLayout.Override.SelectedRowAppearance = appearance11;
            this.ugdGenEdit.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdGenEdit.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdGenEdit.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdGenEdit.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugdGenEdit.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugdGenEdit.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdGenEdit.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugdGenEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugdGenEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugdGenEdit.Location = new System.Drawing.Point(0, 44);
            this.ugdGenEdit.MinimumSize = new System.Drawing.Size(0, 60);
            this.ugdGenEdit.Name = "ugdGenEdit";
            this.ugdGenEdit.Size = new System.Drawing.Size(786, 120);
            this.ugdGenEdit.TabIndex = 1;
            this.ugdGenEdit.Text = "ultraGrid1";
            this.ugdGenEdit.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.ugdGenEdit.Enter += new System.EventHandler(this.ugdGenEdit_Enter);
            this.ugdGenEdit.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugdGenEdit_BeforeRowDeactivate);
            this.ugdGenEdit.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugdGenEdit_BeforeRowActivate);
            this.ugdGenEdit.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugdGenEdit_InitializeRow);
            this.ugdGenEdit.Leave += new System.EventHandler(this.ugdGenEdit_Leave);
            this.ugdGenEdit.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ugdGenEdit_BeforeCellActivate);
            this.ugdGenEdit.AfterRowActivate += new System.EventHandler(this.ugdGenEdit_AfterRowActivate);
            // 
            // pnlPending
            // 
            this.pnlPending.Controls.Add(this.ugdGenEdit);
            this.pnlPending.Controls.Add(this.ugdtGenEdit);
            this.pnlPending.Controls.Add(this._pnlPending_Toolbars_Dock_Area_Left);
            this.pnlPending.Controls.Add(this._pnlPending_Toolbars_Dock_Area_Right);
            this.pnlPending.Controls.Add(this._pnlPending_Toolbars_Dock_Area_Top);
            this.pnlPending.Controls.Add(this._pnlPending_Toolbars_Dock_Area_Bottom);
            this.pnlPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPending.Location = new System.Drawing.Point(3, 16);
            this.pnlPending.Name = "pnlPending";
            this.pnlPending.Size = new System.Drawing.Size(786, 164);
            this.pnlPending.TabIndex = 0;
            // 
            // _pnlPending_Toolbars_Dock_Area_Left
            // 
            this._pnlPending_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlPending_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._pnlPending_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlPending_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlPending_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 44);
            this._pnlPending_Toolbars_Dock_Area_Left.Name = "_pnlPending_Toolbars_Dock_Area_Left";
            this._pnlPending_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 120);
            this._pnlPending_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmGenEdit;
            // 
            // utbmGenEdit
            // 
            this.utbmGenEdit.DesignerFlags = 1;
            this.utbmGenEdit.DockWithinContainer = this.pnlPending;
            this.utbmGenEdit.ImageListSmall = this.imageList1;
            this.utbmGenEdit.LockToolbars = true;
            this.utbmGenEdit.MdiMergeable = false;
            this.utbmGenEdit.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmGenEdit.ShowFullMenusDelay = 500;
            this.utbmGenEdit.ShowQuickCustomizeButton = false;
            this.utbmGenEdit.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            utblabs.DockedColumn = 0;
            utblabs.DockedRow = 0;
            utblabs.FloatingLocation = new System.Drawing.Point(290, 390);
            utblabs.FloatingSize = new System.Drawing.Size(467, 40);
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            Spacer.InstanceProps.Width = 25;
            controlContainerTool1.ControlName = "ugdtGenEdit";
            controlContainerTool1.InstanceProps.Width = 96;
            utblabs.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            Spacer,
            controlContainerTool1});
            utblabs.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            utblabs.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.NextToImage;
            utblabs.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            utblabs.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            utblabs.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            utblabs.Text = "utbLabs";
            this.utbmGenEdit.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            utblabs});
            this.utbmGenEdit.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.utbmGenEdit.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.utbmGenEdit.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.NextToImage;
            this.utbmGenEdit.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Spacer1.SharedPropsInternal.Spring = true;
            controlContainerTool2.ControlName = "ugdtGenEdit";
            controlContainerTool2.SharedPropsInternal.Width = 96;
            appearance13.Image = "AddTable.bmp";
            AddEvent.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            AddEvent.SharedPropsInternal.Caption = "Add &New";
            AddEvent.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            EditEvent.SharedPropsInternal.Caption = "Edit";
            appearance14.Image = "Delete.bmp";
            RemoveEvent.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            RemoveEvent.SharedPropsInternal.Caption = "&Remove";
            RemoveEvent.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            appearance15.Image = "SaveAll.bmp";
            SaveEvents.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            SaveEvents.SharedPropsInternal.Caption = "&Save && Close";
            SaveEvents.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.utbmGenEdit.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Spacer1,
            controlContainerTool2,
            AddEvent,
            EditEvent,
            RemoveEvent,
            SaveEvents});
            this.utbmGenEdit.BeforeShortcutKeyProcessed += new Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventHandler(this.utbmGenEdit_BeforeShortcutKeyProcessed);
            this.utbmGenEdit.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbmGenEdit_ToolClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "Delete.bmp");
            this.imageList1.Images.SetKeyName(1, "AddTable.bmp");
            this.imageList1.Images.SetKeyName(2, "SaveAll.bmp");
            // 
            // _pnlPending_Toolbars_Dock_Area_Right
            // 
            this._pnlPending_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlPending_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._pnlPending_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlPending_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlPending_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(786, 44);
            this._pnlPending_Toolbars_Dock_Area_Right.Name = "_pnlPending_Toolbars_Dock_Area_Right";
            this._pnlPending_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 120);
            this._pnlPending_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmGenEdit;
            // 
            // _pnlPending_Toolbars_Dock_Area_Top
            // 
            this._pnlPending_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlPending_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._pnlPending_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlPending_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlPending_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlPending_Toolbars_Dock_Area_Top.Name = "_pnlPending_Toolbars_Dock_Area_Top";
            this._pnlPending_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(786, 44);
            this._pnlPending_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmGenEdit;
            // 
            // _pnlPending_Toolbars_Dock_Area_Bottom
            // 
            this._pnlPending_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlPending_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._pnlPending_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlPending_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlPending_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 164);
            this._pnlPending_Toolbars_Dock_Area_Bottom.Name = "_pnlPending_Toolbars_Dock_Area_Bottom";
            this._pnlPending_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(786, 0);
            this._pnlPending_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmGenEdit;
            // 
            // pnlPCCData
            // 
            this.pnlPCCData.BackColor = System.Drawing.Color.Transparent;
            this.pnlPCCData.Controls.Add(this.ugbPending);
            this.pnlPCCData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPCCData.Location = new System.Drawing.Point(0, 0);
            this.pnlPCCData.MinimumSize = new System.Drawing.Size(0, 100);
            this.pnlPCCData.Name = "pnlPCCData";
            this.pnlPCCData.Size = new System.Drawing.Size(792, 183);
            this.pnlPCCData.TabIndex = 86;
            // 
            // ugbPending
            // 
            this.ugbPending.Controls.Add(this.pnlPending);
            this.ugbPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbPending.Location = new System.Drawing.Point(0, 0);
            this.ugbPending.Name = "ugbPending";
            this.ugbPending.Size = new System.Drawing.Size(792, 183);
            this.ugbPending.TabIndex = 40;
            this.ugbPending.Text = "Record List";            
            this.ugbPending.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // bsGenEdit
            // 
            this.bsGenEdit.PositionChanged += new System.EventHandler(this.bsGenEdit_PositionChanged);
            // 
            // scGenEdit
            // 
            this.scGenEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGenEdit.Location = new System.Drawing.Point(0, 24);
            this.scGenEdit.Name = "scGenEdit";
            this.scGenEdit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scGenEdit.Panel1
            // 
            this.scGenEdit.Panel1.CausesValidation = false;
            this.scGenEdit.Panel1.Controls.Add(this.ugbEdit);
            this.scGenEdit.Panel1MinSize = 50;
            // 
            // scGenEdit.Panel2
            // 
            this.scGenEdit.Panel2.AutoScroll = true;
            this.scGenEdit.Panel2.AutoScrollMinSize = new System.Drawing.Size(0, 120);
            this.scGenEdit.Panel2.Controls.Add(this.pnlPCCData);
            this.scGenEdit.Panel2MinSize = 120;
            this.scGenEdit.Size = new System.Drawing.Size(792, 542);
            this.scGenEdit.SplitterDistance = 355;
            this.scGenEdit.TabIndex = 100;
            this.scGenEdit.TabStop = false;
            // 
            // ugbEdit
            // 
            this.ugbEdit.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.StandardWithoutSolidLeftBorder;
            this.ugbEdit.CausesValidation = false;
            this.ugbEdit.Controls.Add(this.pnlSpacer);
            this.ugbEdit.Controls.Add(this.pnlButtons);
            this.ugbEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbEdit.Location = new System.Drawing.Point(0, 0);
            this.ugbEdit.Name = "ugbEdit";
            this.ugbEdit.Size = new System.Drawing.Size(792, 355);            
            this.ugbEdit.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            this.ugbEdit.TabIndex = 10;
            // 
            // pnlSpacer
            // 
            this.pnlSpacer.AutoScroll = true;
            this.pnlSpacer.AutoSize = true;
            this.pnlSpacer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlSpacer.CausesValidation = false;
            this.pnlSpacer.Controls.Add(this.tblpGenEditPanel);
            this.pnlSpacer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSpacer.Location = new System.Drawing.Point(3, 0);
            this.pnlSpacer.Name = "pnlSpacer";
            this.pnlSpacer.Size = new System.Drawing.Size(786, 322);
            this.pnlSpacer.TabIndex = 20;
            // 
            // tblpGenEditPanel
            // 
            this.tblpGenEditPanel.AutoScroll = true;
            this.tblpGenEditPanel.AutoSize = true;
            this.tblpGenEditPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblpGenEditPanel.BackColor = System.Drawing.Color.Transparent;
            this.tblpGenEditPanel.CausesValidation = false;
            this.tblpGenEditPanel.ColumnCount = 4;
            this.tblpGenEditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblpGenEditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblpGenEditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblpGenEditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblpGenEditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpGenEditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpGenEditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpGenEditPanel.Controls.Add(this.lblBlank2, 3, 0);
            this.tblpGenEditPanel.Controls.Add(this.lblBlank1, 2, 0);
            this.tblpGenEditPanel.Controls.Add(this.label1, 0, 0);
            this.tblpGenEditPanel.Controls.Add(this.label2, 1, 0);
            this.tblpGenEditPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblpGenEditPanel.Location = new System.Drawing.Point(0, 0);
            this.tblpGenEditPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tblpGenEditPanel.MinimumSize = new System.Drawing.Size(0, 20);
            this.tblpGenEditPanel.Name = "tblpGenEditPanel";
            this.tblpGenEditPanel.RowCount = 2;
            this.tblpGenEditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpGenEditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpGenEditPanel.Size = new System.Drawing.Size(786, 20);
            this.tblpGenEditPanel.TabIndex = 0;
            // 
            // lblBlank2
            // 
            this.lblBlank2.AutoSize = true;
            this.lblBlank2.Location = new System.Drawing.Point(552, 0);
            this.lblBlank2.Name = "lblBlank2";
            this.lblBlank2.Size = new System.Drawing.Size(31, 13);
            this.lblBlank2.TabIndex = 3;
            this.lblBlank2.Text = "        ";
            // 
            // lblBlank1
            // 
            this.lblBlank1.AutoSize = true;
            this.lblBlank1.Location = new System.Drawing.Point(395, 0);
            this.lblBlank1.Name = "lblBlank1";
            this.lblBlank1.Size = new System.Drawing.Size(31, 13);
            this.lblBlank1.TabIndex = 2;
            this.lblBlank1.Text = "        ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "        ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "        ";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.Transparent;
            this.pnlButtons.Controls.Add(this.ubtnCancel);
            this.pnlButtons.Controls.Add(this.ubtnApplyAndAdd);
            this.pnlButtons.Controls.Add(this.ubtnApply);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(3, 322);
            this.pnlButtons.MinimumSize = new System.Drawing.Size(200, 30);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(786, 30);
            this.pnlButtons.TabIndex = 30;
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ubtnCancel.CausesValidation = false;
            this.ubtnCancel.Location = new System.Drawing.Point(699, 3);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(81, 24);
            this.ubtnCancel.TabIndex = 160;
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
            // 
            // ubtnApplyAndAdd
            // 
            this.ubtnApplyAndAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ubtnApplyAndAdd.Location = new System.Drawing.Point(360, 3);
            this.ubtnApplyAndAdd.Name = "ubtnApplyAndAdd";
            this.ubtnApplyAndAdd.Size = new System.Drawing.Size(144, 24);
            this.ubtnApplyAndAdd.TabIndex = 102;
            this.ubtnApplyAndAdd.TabStop = false;
            this.ubtnApplyAndAdd.Text = "Update and Add Another";
            this.ubtnApplyAndAdd.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ubtnApplyAndAdd.Visible = false;
            this.ubtnApplyAndAdd.Click += new System.EventHandler(this.ubtnApplyAndAdd_Click);
            // 
            // ubtnApply
            // 
            this.ubtnApply.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ubtnApply.Location = new System.Drawing.Point(612, 3);
            this.ubtnApply.Name = "ubtnApply";
            this.ubtnApply.Size = new System.Drawing.Size(81, 24);
            this.ubtnApply.TabIndex = 150;
            this.ubtnApply.Text = "Save";
            this.ubtnApply.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ubtnApply.Click += new System.EventHandler(this.ubtnApply_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // infoProvider1
            // 
            this.infoProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.infoProvider1.ContainerControl = this;
            this.infoProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("infoProvider1.Icon")));
            // 
            // _DPCCEdit_Toolbars_Dock_Area_Left
            // 
            this._DPCCEdit_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DPCCEdit_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DPCCEdit_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DPCCEdit_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DPCCEdit_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._DPCCEdit_Toolbars_Dock_Area_Left.Name = "_DPCCEdit_Toolbars_Dock_Area_Left";
            this._DPCCEdit_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 542);
            this._DPCCEdit_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmMain;
            // 
            // utbmMain
            // 
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Container;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.utbmMain.Appearance = appearance16;
            this.utbmMain.DesignerFlags = 1;
            this.utbmMain.DockWithinContainer = this;
            this.utbmMain.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utbmMain.ImageListSmall = this.imageList1;
            this.utbmMain.LockToolbars = true;
            this.utbmMain.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
            optionSet1.AllowAllUp = false;
            this.utbmMain.OptionSets.Add(optionSet1);
            this.utbmMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmMain.ShowFullMenusDelay = 500;
            this.utbmMain.ShowQuickCustomizeButton = false;
            this.utbmMain.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ugtb.DockedColumn = 0;
            ugtb.DockedRow = 1;
            ugtb.IsStockToolbar = false;
            ugtb.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ugtb.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ugtb.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ugtb.ShowInToolbarList = false;
            ugtb.Text = "iCareMain";
            ugtb.Visible = false;
            ctxmnugGrid.DockedColumn = 0;
            ctxmnugGrid.DockedRow = 0;
            ctxmnugGrid.IsMainMenuBar = true;
            ctxmnugGrid.IsStockToolbar = false;
            ctxmnugGrid.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            labelTool2,
            comboBoxTool1});
            ctxmnugGrid.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ctxmnugGrid.Text = "utbMainMenu";
            this.utbmMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ugtb,
            ctxmnugGrid});
            this.utbmMain.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            File.Settings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
            File.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            File.Settings.SideStripAppearance = appearance17;
            File.SharedPropsInternal.Caption = "&File";
            File.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            File.SharedPropsInternal.MergeType = Infragistics.Win.UltraWinToolbars.MenuMergeType.MergeItems;
            AddWize.InstanceProps.IsFirstInGroup = true;
            CloseWizTool.InstanceProps.IsFirstInGroup = true;
            File.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            AddWize,
            RemoveWize,
            SaveWizEvents,
            CloseWizTool});
            ClosePCC_Dlg.SharedPropsInternal.Caption = "&Close";
            ClosePCC_Dlg.SharedPropsInternal.MergeOrder = 2;
            popupMenuTool5.SharedPropsInternal.Caption = "&Tools";
            popupMenuTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            GridSearch,
            GridExcelExport,
            GridPrint,
            GridCopy});
            popupMenuTool6.SharedPropsInternal.Caption = "&Help";
            popupMenuTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            AboutTool.InstanceProps.IsFirstInGroup = true;
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            HelpTool,
            AboutTool});
            appearance18.Image = "Help.bmp";
            toolHelp.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            toolHelp.SharedPropsInternal.Caption = "Patient Registration &Help";
            toolHelp.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F1;
            toolHelp.SharedPropsInternal.ToolTipText = "Help";
            toolAbout.SharedPropsInternal.Caption = "&About iCare";
            appearance19.Image = 24;
            toolGridSearch.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            toolGridSearch.SharedPropsInternal.Caption = "&Search";
            toolGridSearch.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            appearance20.Image = "excel-ultra.bmp";
            toolGridExcelExport.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            toolGridExcelExport.SharedPropsInternal.Caption = "&Excel Export";
            toolGridExcelExport.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            appearance21.Image = 17;
            toolGridPrint.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            toolGridPrint.SharedPropsInternal.Caption = "&Print";
            toolGridPrint.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            appearance22.Image = 2;
            toolGridCopy.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            toolGridCopy.SharedPropsInternal.Caption = "&Copy Rows to Clipboard";
            toolGridCopy.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
            toolGridDisplay.SharedPropsInternal.Caption = "&PCC Event Type";
            toolGridDisplay.SharedPropsInternal.Visible = false;
            ElderCare.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            Exams.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            HealthFactors.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolGridDisplay.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ElderCare,
            Exams,
            HealthFactors,
            Immunizations,
            Lab,
            Measurements,
            Medications,
            PatientEducation,
            Procedures,
            Radiology,
            SkinTest});
            TypeGallery.ItemsInternal.AddRange(new Infragistics.Win.UltraWinToolbars.GalleryToolItem[] {
            galleryToolItem1,
            galleryToolItem2});
            TypeGallery.ItemStyle = Infragistics.Win.UltraWinToolbars.ItemStyle.MarkSelected;
            TypeGallery.SharedPropsInternal.Caption = "PopupGalleryTool1";
            cmbTool.SharedPropsInternal.Caption = "ComboBoxTool1";
            cmbTool.Text = "PCC Type:";
            cmbTool.ValueList = wizPCCKind;
            toolElderCare.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolElderCare.OptionSetKey = "PCC Type";
            toolElderCare.SharedPropsInternal.Caption = "Elder Care";
            toolExams.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolExams.OptionSetKey = "PCC Type";
            toolExams.SharedPropsInternal.Caption = "Exams";
            toolHealthFactors.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolHealthFactors.OptionSetKey = "PCC Type";
            toolHealthFactors.SharedPropsInternal.Caption = "Health Factors";
            toolImmunizations.OptionSetKey = "PCC Type";
            toolImmunizations.SharedPropsInternal.Caption = "Immunizations";
            toolLab.OptionSetKey = "PCC Type";
            toolLab.SharedPropsInternal.Caption = "Lab";
            toolMeasurements.OptionSetKey = "PCC Type";
            toolMeasurements.SharedPropsInternal.Caption = "Measurements";
            toolMedications.OptionSetKey = "PCC Type";
            toolMedications.SharedPropsInternal.Caption = "Medications";
            toolPatientEducation.OptionSetKey = "PCC Type";
            toolPatientEducation.SharedPropsInternal.Caption = "Patient Education";
            toolProcedures.OptionSetKey = "PCC Type";
            toolProcedures.SharedPropsInternal.Caption = "Procedures";
            toolRadiology.OptionSetKey = "PCC Type";
            toolRadiology.SharedPropsInternal.Caption = "Radiology";
            toolSkinTest.OptionSetKey = "PCC Type";
            toolSkinTest.SharedPropsInternal.Caption = "Skin Test";
            TypeGallery1.ItemsInternal.AddRange(new Infragistics.Win.UltraWinToolbars.GalleryToolItem[] {
            TypeGallery_Item1,
            TypeGallery_Item2,
            TypeGallery_Item3,
            TypeGallery_Item4,
            TypeGallery_Item5,
            TypeGallery_Item6,
            TypeGallery_Item7,
            TypeGallery_Item8});
            TypeGallery1.SharedPropsInternal.Caption = "PopupGalleryTool2";
            cmbQuickPCCKind.AutoComplete = true;
            cmbQuickPCCKind.SharedPropsInternal.Caption = "PCC Type:";
            cmbQuickPCCKind.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            cmbQuickPCCKind.SharedPropsInternal.Visible = false;
            valueListItem1.DataValue = "Elder Care";
            valueListItem2.DataValue = "Exams";
            valueListItem3.DataValue = "Health Factors";
            valueListItem4.DataValue = "Immunizations";
            valueListItem5.DataValue = "Lab";
            valueListItem6.DataValue = "Measurements";
            valueListItem7.DataValue = "Medications";
            valueListItem8.DataValue = "Patient Education";
            valueListItem9.DataValue = "Procedures";
            valueListItem10.DataValue = "Radiology";
            valueListItem11.DataValue = "Skin Test";
            QuickPCCValueList.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
            cmbQuickPCCKind.ValueList = QuickPCCValueList;
            labelTool1.SharedPropsInternal.Caption = "                                        ";
            appearance23.Image = "AddTable.bmp";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool4.SharedPropsInternal.Caption = "Add &New";
            buttonTool4.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            appearance24.Image = "Delete.bmp";
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            buttonTool5.SharedPropsInternal.Caption = "&Remove";
            buttonTool5.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            appearance25.Image = "SaveAll.bmp";
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool6.SharedPropsInternal.Caption = "&Save && Close";
            buttonTool6.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.utbmMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            File,
            ClosePCC_Dlg,
            popupMenuTool5,
            popupMenuTool6,
            toolHelp,
            toolAbout,
            toolGridSearch,
            toolGridExcelExport,
            toolGridPrint,
            toolGridCopy,
            toolGridDisplay,
            TypeGallery,
            cmbTool,
            toolElderCare,
            toolExams,
            toolHealthFactors,
            toolImmunizations,
            toolLab,
            toolMeasurements,
            toolMedications,
            toolPatientEducation,
            toolProcedures,
            toolRadiology,
            toolSkinTest,
            TypeGallery1,
            cmbQuickPCCKind,
            labelTool1,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.utbmMain.Visible = false;
            this.utbmMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbmMain_ToolClick);
            // 
            // _DPCCEdit_Toolbars_Dock_Area_Right
            // 
            this._DPCCEdit_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DPCCEdit_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DPCCEdit_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DPCCEdit_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DPCCEdit_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(792, 24);
            this._DPCCEdit_Toolbars_Dock_Area_Right.Name = "_DPCCEdit_Toolbars_Dock_Area_Right";
            this._DPCCEdit_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 542);
            this._DPCCEdit_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmMain;
            // 
            // _DPCCEdit_Toolbars_Dock_Area_Top
            // 
            this._DPCCEdit_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DPCCEdit_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DPCCEdit_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DPCCEdit_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DPCCEdit_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DPCCEdit_Toolbars_Dock_Area_Top.Name = "_DPCCEdit_Toolbars_Dock_Area_Top";
            this._DPCCEdit_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(792, 24);
            this._DPCCEdit_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmMain;
            // 
            // _DPCCEdit_Toolbars_Dock_Area_Bottom
            // 
            this._DPCCEdit_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DPCCEdit_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DPCCEdit_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DPCCEdit_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DPCCEdit_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 566);
            this._DPCCEdit_Toolbars_Dock_Area_Bottom.Name = "_DPCCEdit_Toolbars_Dock_Area_Bottom";
            this._DPCCEdit_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(792, 0);
            this._DPCCEdit_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmMain;
            // 
            // DGenEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.scGenEdit);
            this.Controls.Add(this._DPCCEdit_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DPCCEdit_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DPCCEdit_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._DPCCEdit_Toolbars_Dock_Area_Bottom);
            this.Name = "DGenEdit";
            this.Size = new System.Drawing.Size(792, 566);
            this.Resize += new System.EventHandler(this.DGenEdit_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ugdGenEdit)).EndInit();
            this.pnlPending.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utbmGenEdit)).EndInit();
            this.pnlPCCData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbPending)).EndInit();
            this.ugbPending.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsGenEdit)).EndInit();
            this.scGenEdit.Panel1.ResumeLayout(false);
            this.scGenEdit.Panel2.ResumeLayout(false);
            this.scGenEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).EndInit();
            this.ugbEdit.ResumeLayout(false);
            this.ugbEdit.PerformLayout();
            this.pnlSpacer.ResumeLayout(false);
            this.pnlSpacer.PerformLayout();
            this.tblpGenEditPanel.ResumeLayout(false);
            this.tblpGenEditPanel.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
