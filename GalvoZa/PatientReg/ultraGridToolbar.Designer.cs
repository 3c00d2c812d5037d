namespace GalvoZa.PatientReg
{
    partial class ultraGridToolbar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ultraGridToolbar));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraGridToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ultraGridToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Mail Merge");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Glossary");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset View");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnGridCopyTB = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy Selected Rows");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy Selected Rows");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Glossary");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset View");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Mail Merge");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Spring");
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this._ultraGridToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utbmMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ultraGridToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraGridToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.utbmMain)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "excel-ultra.bmp");
            this.imageList1.Images.SetKeyName(1, "Print.bmp");
            this.imageList1.Images.SetKeyName(2, "Find.bmp");
            this.imageList1.Images.SetKeyName(3, "Copy.bmp");
            this.imageList1.Images.SetKeyName(4, "Envelope.bmp");
            this.imageList1.Images.SetKeyName(5, "Help.bmp");
            this.imageList1.Images.SetKeyName(6, "Refresh.bmp");
            this.imageList1.Images.SetKeyName(7, "Edit_Undo.bmp");
            // 
            // ultraGridExcelExporter1
            // 
            this.ultraGridExcelExporter1.HeaderCellExporting += new Infragistics.Win.UltraWinGrid.ExcelExport.HeaderCellExportingEventHandler(this.ultraGridExcelExporter1_HeaderCellExporting);
            this.ultraGridExcelExporter1.CellExported += new Infragistics.Win.UltraWinGrid.ExcelExport.CellExportedEventHandler(this.ultraGridExcelExporter1_CellExported);
            this.ultraGridExcelExporter1.InitializeColumn += new Infragistics.Win.UltraWinGrid.ExcelExport.InitializeColumnEventHandler(this.ultraGridExcelExporter1_InitializeColumn);
            // 
            // ultraGridPrintDocument1
            // 
            this.ultraGridPrintDocument1.FitWidthToPages = 1;
            this.ultraGridPrintDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraGridPrintDocument1_BeginPrint);
            this.ultraGridPrintDocument1.PagePrinting += new Infragistics.Win.Printing.PagePrintingEventHandler(this.ultraGridPrintDocument1_PagePrinting);
            this.ultraGridPrintDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraGridPrintDocument1_EndPrint);
            this.ultraGridPrintDocument1.PageFooterPrinting += new Infragistics.Win.Printing.HeaderFooterPrintingEventHandler(this.ultraGridPrintDocument1_PageFooterPrinting);
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog1.PreviewSettings.ZoomMode = Infragistics.Win.Printing.ZoomMode.PageWidth;
            this.ultraPrintPreviewDialog1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            this.ultraPrintPreviewDialog1.Printing += new Infragistics.Win.Printing.PrintingEventHandler(this.ultraPrintPreviewDialog1_Printing);
            this.ultraPrintPreviewDialog1.PageSetupDialogDisplaying += new Infragistics.Win.Printing.PageSetupDialogDisplayingEventHandler(this.ultraPrintPreviewDialog1_PageSetupDialogDisplaying);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Excel (XLS) Files|*.xls|All Files|*.*";
            // 
            // dlgPrint
            // 
            this.dlgPrint.AllowSomePages = true;
            this.dlgPrint.UseEXDialog = true;
            // 
            // _ultraGridToolbar_Toolbars_Dock_Area_Left
            // 
            this._ultraGridToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraGridToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraGridToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraGridToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._ultraGridToolbar_Toolbars_Dock_Area_Left.Name = "_ultraGridToolbar_Toolbars_Dock_Area_Left";
            this._ultraGridToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 3);
            this._ultraGridToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmMain;
            // 
            // utbmMain
            // 
            this.utbmMain.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
            this.utbmMain.DesignerFlags = 1;
            this.utbmMain.DockWithinContainer = this;
            this.utbmMain.ImageListSmall = this.imageList1;
            this.utbmMain.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.utbmMain.IsGlassSupported = false;
            this.utbmMain.LockToolbars = true;
            this.utbmMain.MdiMergeable = false;
            this.utbmMain.Office2007UICompatibility = false;
            this.utbmMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmMain.ShowFullMenusDelay = 500;
            this.utbmMain.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
            this.utbmMain.ShowQuickCustomizeButton = false;
            this.utbmMain.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2000;
            ultraGridToolbar.DockedColumn = 0;
            ultraGridToolbar.DockedRow = 0;
            ultraGridToolbar.FloatingLocation = new System.Drawing.Point(184, 139);
            ultraGridToolbar.FloatingSize = new System.Drawing.Size(190, 26);
            appearance4.Image = 0;
            buttonTool9.InstanceProps.AppearancesSmall.Appearance = appearance4;
            appearance5.Image = 1;
            buttonTool6.InstanceProps.AppearancesSmall.Appearance = appearance5;
            ultraGridToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3,
            buttonTool2,
            buttonTool4,
            buttonTool7,
            buttonTool9,
            buttonTool6,
            btnGridCopyTB});
            ultraGridToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraGridToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraGridToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraGridToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraGridToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraGridToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraGridToolbar.Text = "ultraGridToolbar";
            this.utbmMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraGridToolbar});
            appearance1.BackColor = System.Drawing.SystemColors.Highlight;
            this.utbmMain.ToolbarSettings.HotTrackAppearance = appearance1;
            appearance9.Image = "excel-ultra-tool.gif";
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = 0;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool16.SharedPropsInternal.Caption = "Export to Excel";
            buttonTool16.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            buttonTool16.SharedPropsInternal.ToolTipText = "Export selected rows to a MS Excel file";
            buttonTool16.SharedPropsInternal.ToolTipTitle = "Export to Excel";
            appearance11.Image = "Print.bmp";
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = "PrintHS.bmp";
            buttonTool19.SharedPropsInternal.AppearancesLarge.AppearanceOnToolbar = appearance12;
            appearance13.Image = "Print.bmp";
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool19.SharedPropsInternal.Caption = "Print";
            buttonTool19.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            buttonTool19.SharedPropsInternal.ToolTipText = "Print selected rows";
            buttonTool19.SharedPropsInternal.ToolTipTitle = "Print";
            appearance2.Image = "Find.bmp";
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            appearance3.Image = "Find.bmp";
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool13.SharedPropsInternal.Caption = "Find";
            buttonTool13.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            buttonTool13.SharedPropsInternal.ToolTipText = "Search within the grid";
            buttonTool13.SharedPropsInternal.ToolTipTitle = "Search";
            appearance6.Image = 4;
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            appearance7.Image = "Copy.bmp";
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool14.SharedPropsInternal.Caption = "Copy Selected Rows";
            buttonTool14.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
            buttonTool14.SharedPropsInternal.ToolTipText = "Copy selected rows to the clipboard";
            buttonTool14.SharedPropsInternal.ToolTipTitle = "Copy Selected Rows";
            appearance33.Image = 5;
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
            buttonTool20.SharedPropsInternal.Caption = "Glossary";
            buttonTool20.SharedPropsInternal.Enabled = false;
            buttonTool20.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            buttonTool20.SharedPropsInternal.ToolTipText = "Display the glossary";
            buttonTool20.SharedPropsInternal.ToolTipTitle = "Glossary";
            buttonTool20.SharedPropsInternal.Visible = false;
            appearance35.Image = 6;
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            buttonTool21.SharedPropsInternal.Caption = "Refresh";
            buttonTool21.SharedPropsInternal.Enabled = false;
            buttonTool21.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F5;
            buttonTool21.SharedPropsInternal.ToolTipText = "Updates any RPMS field values on this view with new data from the server";
            buttonTool21.SharedPropsInternal.ToolTipTitle = "Refresh";
            buttonTool21.SharedPropsInternal.Visible = false;
            appearance37.Image = 7;
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
            buttonTool22.SharedPropsInternal.Caption = "Reset View";
            buttonTool22.SharedPropsInternal.Enabled = false;
            buttonTool22.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            buttonTool22.SharedPropsInternal.ToolTipText = "Changes the layout of this view back to the most recently saved layout";
            buttonTool22.SharedPropsInternal.ToolTipTitle = "Reset View";
            buttonTool22.SharedPropsInternal.Visible = false;
            appearance27.Image = 4;
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool23.SharedPropsInternal.Caption = "Mail Merge";
            buttonTool23.SharedPropsInternal.Enabled = false;
            buttonTool23.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
            buttonTool23.SharedPropsInternal.ToolTipText = "Export selected rows for mail merge";
            buttonTool23.SharedPropsInternal.ToolTipTitle = "Mail Merge";
            buttonTool23.SharedPropsInternal.Visible = false;
            labelTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            labelTool1.SharedPropsInternal.Enabled = false;
            labelTool1.SharedPropsInternal.Spring = true;
            labelTool1.SharedPropsInternal.Visible = false;
            this.utbmMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool19,
            buttonTool13,
            buttonTool14,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            labelTool1});
            this.utbmMain.BeforeShortcutKeyProcessed += new Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventHandler(this.utbmMain_BeforeShortcutKeyProcessed);
            this.utbmMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbmMain_ToolClick);
            // 
            // _ultraGridToolbar_Toolbars_Dock_Area_Right
            // 
            this._ultraGridToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraGridToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraGridToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraGridToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(189, 26);
            this._ultraGridToolbar_Toolbars_Dock_Area_Right.Name = "_ultraGridToolbar_Toolbars_Dock_Area_Right";
            this._ultraGridToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 3);
            this._ultraGridToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmMain;
            // 
            // _ultraGridToolbar_Toolbars_Dock_Area_Top
            // 
            this._ultraGridToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraGridToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Lime;
            this._ultraGridToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraGridToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraGridToolbar_Toolbars_Dock_Area_Top.Name = "_ultraGridToolbar_Toolbars_Dock_Area_Top";
            this._ultraGridToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(189, 26);
            this._ultraGridToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmMain;
            // 
            // _ultraGridToolbar_Toolbars_Dock_Area_Bottom
            // 
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 29);
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom.Name = "_ultraGridToolbar_Toolbars_Dock_Area_Bottom";
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(189, 0);
            this._ultraGridToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmMain;
            // 
            // ultraGridToolbar
            // 
            this.BackColor = System.Drawing.Color.Lime;
            this.Controls.Add(this._ultraGridToolbar_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ultraGridToolbar_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ultraGridToolbar_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ultraGridToolbar_Toolbars_Dock_Area_Bottom);
            this.DoubleBuffered = true;
            this.Name = "ultraGridToolbar";
            this.Size = new System.Drawing.Size(189, 29);
            ((System.ComponentModel.ISupportInitialize)(this.utbmMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbmMain;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraGridToolbar_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraGridToolbar_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraGridToolbar_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraGridToolbar_Toolbars_Dock_Area_Bottom;
    }
}
