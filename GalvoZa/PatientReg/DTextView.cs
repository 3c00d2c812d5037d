/*
 * Shows plain text or RTF in a read-only rich text box inside a window with two toolbar managers:
 * a menu bar on the form and a button bar in the inner panel. Clicks from both go to one handler,
 * which covers copy, find, font, page setup, preview, print and close. The print, page setup and
 * preview dialogs all point at one shared print document. For each run, BeginPrint resets the
 * character position and page counter and sets the footer. For each page, PagePrinting advances
 * the page count and skips pages before the chosen range, then PrintPage renders from the saved
 * character position and decides whether another page follows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;


namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Summary description for DTextView.
	/// </summary>
	public class DTextView : Form
	{
		#region DLL
        /// <summary>
        /// Win32 GDI call that returns one capability value of the device behind the given device
        /// context handle, selected by the index argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
		public static extern int GetDeviceCaps(IntPtr hdc,
			int index);
		#endregion
		#region constant
		/// <summary>
		/// GetDeviceCaps index for the number of pixels per logical inch along the screen width.
		/// </summary>
		public const int LOGPIXELSX = 88;
		/// <summary>
		/// GetDeviceCaps index for the number of pixels per logical inch along the screen height.
		/// </summary>
		public const int LOGPIXELSY = 90;
		public const int PHYSICALOFFSETX = 25;
		public const int PHYSICALOFFSETY = 25;
		#endregion

        #region Data
		private System.Windows.Forms.ImageList imageListTextView;
		private Infragistics.Win.Printing.UltraPrintPreviewDialog udlgPrintPreviewText;
		private System.Windows.Forms.PrintDialog dlgPrintText;
		private System.Windows.Forms.ContextMenuStrip cmnuRichTextBox;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private Infragistics.Win.Printing.UltraPrintDocument udocPrintText;
		private RichTextBoxPrintCtrl.RichTextBoxPrintCtrl rtbpTextView;
		private PageSetupDialog psDialog1;
        private UltraToolbarsManager utbmTextViewMainMenu;
        private UltraToolbarsDockArea _DTextView_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _DTextView_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _DTextView_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _DTextView_Toolbars_Dock_Area_Bottom;
        private Panel panel1;
        private Panel panel1_Fill_Panel;
        private UltraToolbarsManager utbmTextViewButtonMenu;
        private UltraToolbarsDockArea _panel1_Fill_Panel_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _panel1_Fill_Panel_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _panel1_Fill_Panel_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _panel1_Fill_Panel_Toolbars_Dock_Area_Bottom;
        private FontDialog fontDialog1;
		private System.ComponentModel.IContainer components=null;

        /// <summary>
        /// Optional initials for the printed footer; when left empty, BeginPrint adds no "by" line.
        /// </summary>
        private string strInitials = string.Empty;

		/// <summary>
		/// Character index in the text box where the next printed page starts; each call to the
		/// control's Print returns the new value.
		/// </summary>
		private int intCheckPrint = 0;
		/// <summary>
		/// Number of the page being produced, raised in PagePrinting and shown in the footer.
		/// </summary>
		private int intCurrentPage = 0;
		/// <summary>
		/// Shared by Print Preview and Page Setup so the default margins are applied only once, and
		/// later edits in Page Setup are not overwritten.
		/// </summary>
		private bool bMarginsInitialized = false;
		/// <summary>
		/// A single search dialog created with the form and reused for every Find.
		/// </summary>
		DSearchText m_dstSearchText = new DSearchText();
        #endregion
        #region Constructor
        /// <summary>
        /// Builds an empty viewer; content can be loaded afterwards through the RichTextBox
        /// property.
        /// </summary>
        public DTextView()
		{
			InitializeComponent();
			InitializeForm();
		}
        /// <summary>
        /// Initializes new instance of the DTextView class using the given window
        /// title
        /// </summary>
        /// <param name="strWindowTitle">Title for this window</param>
		public DTextView(string strWindowTitle)
		{
			InitializeComponent();
			Text = strWindowTitle;
			InitializeForm();
		}
        /// <summary>
        /// Initializes new instance of the DTextView class using the given window
        /// title and text
        /// </summary>
        /// <param name="strWindowTitle">Title for this window</param>
        /// <param name="strDisplayText">Text to be displayed in the body of the window</param>
		public DTextView(string strWindowTitle, string strDisplayText, bool bIsTextRTFFormat)
		{
			InitializeComponent();
			Text = strWindowTitle;
			// The text is loaded before InitializeForm runs, so anything added there sees the
			// content. RTF input must be valid RTF or assigning it fails.
			if (bIsTextRTFFormat == true)
				rtbpTextView.Rtf = strDisplayText;
			else
				rtbpTextView.Text = strDisplayText;
			InitializeForm();
		}
        /// <summary>
        /// Initializes new instance of the DTextView class using the given window
        /// title
        /// </summary>
        /// <param name="strWindowTitle">Title for this window</param>
        public DTextView(string strWindowTitle, string strDisplayText, bool bIsTextRTFFormat, string Initials)
        {
            // Same as the title-and-text constructor, but also stores initials for the print
            // footer before the content is loaded.
            InitializeComponent();
            Text = strWindowTitle;
            strInitials = Initials;
            if (bIsTextRTFFormat == true)
                rtbpTextView.Rtf = strDisplayText;
            else
                rtbpTextView.Text = strDisplayText;
            InitializeForm();
        }

        /// <summary>
        /// This exposes the control so callers can load or change the content after the window is
        /// built.
        /// </summary>
        public RichTextBoxPrintCtrl.RichTextBoxPrintCtrl RichTextBox
        {
            // Returns the live control, not a copy, so changes made by callers show in the window
            // and in later printing.
            get { return rtbpTextView; }
        }
        /// <summary>
        /// Runs last in every constructor, after the title and any text are set; it has no body.
        /// </summary>
        private void InitializeForm()
		{
		}
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components created with this container (image list, preview dialog, print
            // document, context menu, toolbar managers) are disposed through it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTextView));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utbPatientSummary");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Spacer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Preview");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Spacer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Preview");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page Setup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Preview");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page Setup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("Spacer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Preview");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page Setup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Preview");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page Setup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.imageListTextView = new System.Windows.Forms.ImageList(this.components);
            this.udlgPrintPreviewText = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.udocPrintText = new Infragistics.Win.Printing.UltraPrintDocument(this.components);
            this.dlgPrintText = new System.Windows.Forms.PrintDialog();
            this.rtbpTextView = new RichTextBoxPrintCtrl.RichTextBoxPrintCtrl();
            this.cmnuRichTextBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.psDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1_Fill_Panel = new System.Windows.Forms.Panel();
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utbmTextViewButtonMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DTextView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utbmTextViewMainMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._DTextView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DTextView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DTextView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.cmnuRichTextBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel1_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbmTextViewButtonMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmTextViewMainMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListTextView
            // 
            this.imageListTextView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTextView.ImageStream")));
            this.imageListTextView.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListTextView.Images.SetKeyName(0, "");
            this.imageListTextView.Images.SetKeyName(1, "");
            this.imageListTextView.Images.SetKeyName(2, "");
            this.imageListTextView.Images.SetKeyName(3, "");
            this.imageListTextView.Images.SetKeyName(4, "Copy.bmp");
            this.imageListTextView.Images.SetKeyName(5, "Font.bmp");
            // 
            // udlgPrintPreviewText
            // 
            this.udlgPrintPreviewText.Document = this.udocPrintText;
            this.udlgPrintPreviewText.Name = "udlgPrintPreviewText";
            this.udlgPrintPreviewText.PreviewSettings.ZoomMode = Infragistics.Win.Printing.ZoomMode.WholePage;
            this.udlgPrintPreviewText.Printing += new Infragistics.Win.Printing.PrintingEventHandler(this.udlgPrintPreviewText_Printing);
            // 
            // udocPrintText
            // 
            this.udocPrintText.Footer.TextCenter = "";
            this.udocPrintText.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.udocPrintText_BeginPrint);
            this.udocPrintText.PagePrinting += new Infragistics.Win.Printing.PagePrintingEventHandler(this.udocPrintText_PagePrinting);
            this.udocPrintText.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.udocPrintText_EndPrint);
            this.udocPrintText.PageFooterPrinting += new Infragistics.Win.Printing.HeaderFooterPrintingEventHandler(this.udocPrintText_PageFooterPrinting);
            this.udocPrintText.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.udocPrintText_PrintPage);
            // 
            // dlgPrintText
            // 
            this.dlgPrintText.AllowSomePages = true;
            this.dlgPrintText.Document = this.udocPrintText;
            this.dlgPrintText.UseEXDialog = true;
            // 
            // rtbpTextView
            // 
            this.rtbpTextView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbpTextView.BackColor = System.Drawing.SystemColors.Window;
            this.rtbpTextView.ContextMenuStrip = this.cmnuRichTextBox;
            this.rtbpTextView.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbpTextView.HideSelection = false;
            this.rtbpTextView.Location = new System.Drawing.Point(3, 42);
            this.rtbpTextView.Name = "rtbpTextView";
            this.rtbpTextView.ReadOnly = true;
            this.rtbpTextView.Size = new System.Drawing.Size(661, 208);
            this.rtbpTextView.TabIndex = 1;
            this.rtbpTextView.Text = "";
            // 
            // cmnuRichTextBox
            // 
            this.cmnuRichTextBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.cmnuRichTextBox.Name = "cmnuRichTextBox";
            this.cmnuRichTextBox.Size = new System.Drawing.Size(150, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // psDialog1
            // 
            this.psDialog1.Document = this.udocPrintText;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel1_Fill_Panel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(667, 253);
            this.panel1.TabIndex = 6;
            // 
            // panel1_Fill_Panel
            // 
            this.panel1_Fill_Panel.Controls.Add(this.rtbpTextView);
            this.panel1_Fill_Panel.Controls.Add(this._panel1_Fill_Panel_Toolbars_Dock_Area_Left);
            this.panel1_Fill_Panel.Controls.Add(this._panel1_Fill_Panel_Toolbars_Dock_Area_Right);
            this.panel1_Fill_Panel.Controls.Add(this._panel1_Fill_Panel_Toolbars_Dock_Area_Top);
            this.panel1_Fill_Panel.Controls.Add(this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom);
            this.panel1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.panel1_Fill_Panel.Margin = new System.Windows.Forms.Padding(6);
            this.panel1_Fill_Panel.Name = "panel1_Fill_Panel";
            this.panel1_Fill_Panel.Size = new System.Drawing.Size(667, 253);
            this.panel1_Fill_Panel.TabIndex = 0;
            // 
            // _panel1_Fill_Panel_Toolbars_Dock_Area_Left
            // 
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 44);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_panel1_Fill_Panel_Toolbars_Dock_Area_Left";
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 209);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmTextViewButtonMenu;
            // 
            // utbmTextViewButtonMenu
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            this.utbmTextViewButtonMenu.Appearance = appearance1;
            this.utbmTextViewButtonMenu.DesignerFlags = 1;
            this.utbmTextViewButtonMenu.DockWithinContainer = this.panel1_Fill_Panel;
            this.utbmTextViewButtonMenu.ImageListSmall = this.imageListTextView;
            this.utbmTextViewButtonMenu.LockToolbars = true;
            this.utbmTextViewButtonMenu.MdiMergeable = false;
            this.utbmTextViewButtonMenu.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
            this.utbmTextViewButtonMenu.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmTextViewButtonMenu.ShowFullMenusDelay = 500;
            this.utbmTextViewButtonMenu.ShowQuickCustomizeButton = false;
            this.utbmTextViewButtonMenu.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ultraToolbar1.Text = "utbPatientSummary";
            this.utbmTextViewButtonMenu.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.utbmTextViewButtonMenu.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.utbmTextViewButtonMenu.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            this.utbmTextViewButtonMenu.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.utbmTextViewButtonMenu.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            labelTool2.SharedPropsInternal.Spring = true;
            appearance2.Image = 1;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool6.SharedPropsInternal.Caption = "&Print...";
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = 0;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool7.SharedPropsInternal.Caption = "Print Pre&view...";
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool1.SharedPropsInternal.Caption = "&File";
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            buttonTool13.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13});
            buttonTool14.SharedPropsInternal.Caption = "&Close";
            buttonTool15.SharedPropsInternal.Caption = "Page Set&up...";
            appearance4.Image = 3;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool16.SharedPropsInternal.Caption = "Find";
            buttonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance5.Image = resources.GetObject("appearance5.Image");
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = 4;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool17.SharedPropsInternal.Caption = "&Copy";
            buttonTool17.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool17.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            appearance7.Image = "Font.bmp";
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool18.SharedPropsInternal.Caption = "Font";
            this.utbmTextViewButtonMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool2,
            buttonTool6,
            buttonTool7,
            popupMenuTool1,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
            this.utbmTextViewButtonMenu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbm_ToolClick);
            // 
            // _panel1_Fill_Panel_Toolbars_Dock_Area_Right
            // 
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(667, 44);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_panel1_Fill_Panel_Toolbars_Dock_Area_Right";
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 209);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmTextViewButtonMenu;
            // 
            // _panel1_Fill_Panel_Toolbars_Dock_Area_Top
            // 
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_panel1_Fill_Panel_Toolbars_Dock_Area_Top";
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(667, 44);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmTextViewButtonMenu;
            // 
            // _panel1_Fill_Panel_Toolbars_Dock_Area_Bottom
            // 
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 253);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_panel1_Fill_Panel_Toolbars_Dock_Area_Bottom";
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(667, 0);
            this._panel1_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmTextViewButtonMenu;
            // 
            // _DTextView_Toolbars_Dock_Area_Left
            // 
            this._DTextView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DTextView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DTextView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DTextView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DTextView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 20);
            this._DTextView_Toolbars_Dock_Area_Left.Name = "_DTextView_Toolbars_Dock_Area_Left";
            this._DTextView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 253);
            this._DTextView_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmTextViewMainMenu;
            // 
            // utbmTextViewMainMenu
            // 
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Container;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.utbmTextViewMainMenu.Appearance = appearance8;
            this.utbmTextViewMainMenu.DesignerFlags = 1;
            this.utbmTextViewMainMenu.DockWithinContainer = this;
            this.utbmTextViewMainMenu.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utbmTextViewMainMenu.ImageListSmall = this.imageListTextView;
            this.utbmTextViewMainMenu.LockToolbars = true;
            this.utbmTextViewMainMenu.MdiMergeable = false;
            this.utbmTextViewMainMenu.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmTextViewMainMenu.ShowFullMenusDelay = 500;
            this.utbmTextViewMainMenu.ShowQuickCustomizeButton = false;
            this.utbmTextViewMainMenu.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2});
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar2.Text = "Main";
            this.utbmTextViewMainMenu.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            this.utbmTextViewMainMenu.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.utbmTextViewMainMenu.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            this.utbmTextViewMainMenu.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.utbmTextViewMainMenu.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            labelTool3.SharedPropsInternal.Spring = true;
            appearance9.Image = 1;
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool19.SharedPropsInternal.Caption = "&Print...";
            buttonTool19.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance10.Image = 0;
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool20.SharedPropsInternal.Caption = "Print Pre&view...";
            buttonTool20.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool3.SharedPropsInternal.Caption = "&File";
            buttonTool24.InstanceProps.IsFirstInGroup = true;
            buttonTool27.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27});
            buttonTool28.SharedPropsInternal.Caption = "C&lose";
            buttonTool29.SharedPropsInternal.Caption = "Page Set&up...";
            appearance11.Image = 3;
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool30.SharedPropsInternal.Caption = "Find";
            buttonTool30.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance12.Image = global::GalvoZa.PatientReg.Properties.Resources.list_16_16;
            buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance13.Image = 4;
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool31.SharedPropsInternal.Caption = "&Copy";
            buttonTool31.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool31.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            appearance14.Image = "Font.bmp";
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool32.SharedPropsInternal.Caption = "Font";
            this.utbmTextViewMainMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool3,
            buttonTool19,
            buttonTool20,
            popupMenuTool3,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32});
            this.utbmTextViewMainMenu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbm_ToolClick);
            // 
            // _DTextView_Toolbars_Dock_Area_Right
            // 
            this._DTextView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DTextView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DTextView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DTextView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DTextView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(667, 20);
            this._DTextView_Toolbars_Dock_Area_Right.Name = "_DTextView_Toolbars_Dock_Area_Right";
            this._DTextView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 253);
            this._DTextView_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmTextViewMainMenu;
            // 
            // _DTextView_Toolbars_Dock_Area_Top
            // 
            this._DTextView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DTextView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DTextView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DTextView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DTextView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DTextView_Toolbars_Dock_Area_Top.Name = "_DTextView_Toolbars_Dock_Area_Top";
            this._DTextView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(667, 20);
            this._DTextView_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmTextViewMainMenu;
            // 
            // _DTextView_Toolbars_Dock_Area_Bottom
            // 
            this._DTextView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DTextView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DTextView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DTextView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DTextView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 273);
            this._DTextView_Toolbars_Dock_Area_Bottom.Name = "_DTextView_Toolbars_Dock_Area_Bottom";
            this._DTextView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(667, 0);
            this._DTextView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmTextViewMainMenu;
            // 
            // DTextView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 273);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._DTextView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DTextView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DTextView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._DTextView_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DTextView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DTextView_FormClosing);
            this.cmnuRichTextBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utbmTextViewButtonMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmTextViewMainMenu)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Events

        private void utbm_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Both toolbar managers send their clicks here. Tools with the same key in either
            // toolbar run the same action.
            switch (e.Tool.Key)
            {
                // Calls the control's own Copy; the context menu item instead builds an RTF data
                // object itself.
                case "Copy":
                    rtbpTextView.Copy();
                    break;
                case "Print":
                    try
                    {
                        // The dialog's Document is the shared print document, so the printer and
                        // page range chosen here are what PrintPage and PagePrinting later read.
                        if (dlgPrintText.ShowDialog() == DialogResult.OK)
                        {
                            udocPrintText.Print();
                        }
                    }
                    catch
                    {
                        // Any exception from the dialog or the print run ends here with a message
                        // and is not rethrown.
                        MessageBox.Show("A problem was encountered while trying to print.");
                    }
                    break;
                case "Print Preview":
                    // The margins are set on the shared document the first time it is shown, so
                    // preview, page setup and printing start from the same 75-unit margins. PageSettings
                    // margins are in hundredths of an inch, so 75 is three quarters of an inch.
                    if (!bMarginsInitialized)
                    {
                        udlgPrintPreviewText.Document.DefaultPageSettings.Margins.Top = 75;
                        udlgPrintPreviewText.Document.DefaultPageSettings.Margins.Left = 75;
                        udlgPrintPreviewText.Document.DefaultPageSettings.Margins.Bottom = 75;
                        udlgPrintPreviewText.Document.DefaultPageSettings.Margins.Right = 75;
                        bMarginsInitialized = true;
                    }
                    // Assigns the same document the designer already bound, so the preview always
                    // shows the shared document.
                    udlgPrintPreviewText.Document = udocPrintText;
                    udlgPrintPreviewText.ShowDialog();
                    break;
                case "Page Setup":
                    if (!bMarginsInitialized)
                    {
                        psDialog1.Document.DefaultPageSettings.Margins.Top = 75;
                        psDialog1.Document.DefaultPageSettings.Margins.Left = 75;
                        psDialog1.Document.DefaultPageSettings.Margins.Bottom = 75;
                        psDialog1.Document.DefaultPageSettings.Margins.Right = 75;
                        bMarginsInitialized = true;
                    }
                    // The dialog edits the shared document's page settings, so margins changed
                    // here carry into preview and printing.
                    psDialog1.ShowDialog();
                    break;
                case "Font":
                    // The dialog opens on the current font; cancelling leaves the text box font
                    // unchanged.
                    fontDialog1.Font = rtbpTextView.Font;
                    if (fontDialog1.ShowDialog() == DialogResult.OK)
                        rtbpTextView.Font = fontDialog1.Font;
                    break;
                case "Close":
                    // Closing raises FormClosing, which also closes the search dialog if it is
                    // open.
                    Close();
                    break;
                case "Find":
                    // The single search dialog is reused for every Find and is tied to the text
                    // box each time it is shown.
                    m_dstSearchText.ShowMe(rtbpTextView);
                    break;
                // Keys with no action here, such as the File popup or the Spacer label, are
                // ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs once at the start of each print or preview run, before any page events.
        /// </summary>
        private void udocPrintText_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Both counters must start at zero for each print or preview run. Otherwise a second
            // run would continue from the previous character position and page number.
            intCheckPrint = 0;
            intCurrentPage = 0;

            // The footer is set once per run, so every page shows the same print time. Initials go
            // on a second line only when some were supplied.
            udocPrintText.Footer.TextLeft = "Printed On: " + DateTime.Now.ToString(iCareUtilities.DateTimeDispFormat());

            // Initials that are an empty string add nothing; for example, "AB" gives a footer of
            // "Printed On: <time>" and then "by AB" on the next line.
            if (strInitials != string.Empty)
            {
                udocPrintText.Footer.TextLeft += "\nby " + strInitials;
            }
        }

        /// <summary>
        /// Example with a five-page text and pages 2 to 3 chosen: PagePrinting skips page 1 and
        /// sets the counter to 2, and this draws page 2 and continues because 2 is less than 3. The
        /// next PagePrinting sets the counter to 3, this draws page 3, and printing stops because 3
        /// is not less than 3. With All Pages, printing continues until the returned position
        /// reaches the text length.
        /// </summary>
        private void udocPrintText_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
            //"Document.PageSettings.PrinterSettings.FromPage" & "Document.PageSettings.PrinterSettings.ToPage"
            //are set from the print dialog box.
            //This code is added to handle the print range so the correct information is printed.
            bool bIsPrintIndividualPage = e.PageSettings.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages;

            //Print the page and save the next character position.
            intCheckPrint = rtbpTextView.Print(intCheckPrint, rtbpTextView.TextLength, e, false);

            //Set current page for header/footer
            udocPrintText.Footer.TextRight = "Page " + intCurrentPage.ToString();

            //Check for more pages
            if ((intCheckPrint < rtbpTextView.TextLength) && (!bIsPrintIndividualPage || (intCurrentPage < e.PageSettings.PrinterSettings.ToPage)))
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}
		private void copyToolStripMenuItem_Click(object sender, EventArgs e) {
			// Copy puts the selection on the clipboard as RTF to keep its formatting. The second
			// argument keeps the data on the clipboard after the application exits. Nothing is
			// copied when the selection is empty.
			if (rtbpTextView != null && rtbpTextView.SelectedText != null && rtbpTextView.SelectedText != "")
			{
				// The data object carries only the RTF format of the selection.
				DataObject data_current = new DataObject();
				data_current.SetData(DataFormats.Rtf, rtbpTextView.SelectedRtf);
				Clipboard.SetDataObject(data_current, true);
			}
		}
		
		/// <summary>
		/// Reads the same counter that PagePrinting raised for this page, so the footer and the
		/// page agree.
		/// </summary>
		private void udocPrintText_PageFooterPrinting(object sender, Infragistics.Win.Printing.HeaderFooterPrintingEventArgs e)
		{
			// The page number is written again here because the footer may be drawn after
			// PrintPage has run for the page.
			udocPrintText.Footer.TextRight = "Page " + intCurrentPage.ToString();
		}
		
		/// <summary>
		/// Raised for each page before PrintPage; it only updates the counters and draws nothing
		/// itself.
		/// </summary>
		private void udocPrintText_PagePrinting(object sender, Infragistics.Win.Printing.PagePrintingEventArgs e)
		{
			bool bIsPrintIndividualPage = e.PageSettings.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages;
			
			// PagePrinting runs before PrintPage for each page, so the counter is already 1 on the
			// first page that PrintPage renders.
			intCurrentPage++;
			
			// When only some pages are wanted, pages before FromPage are measured without being
			// drawn (the last argument is true), so intCheckPrint moves past their text and
			// intCurrentPage counts them. Output then starts at FromPage with the right text and
			// page number.
			while (bIsPrintIndividualPage && intCurrentPage < e.PageSettings.PrinterSettings.FromPage)
			{
				// The control's Print takes PrintPageEventArgs, so one is built from this page's
				// graphics, rectangles and settings in order to advance through the skipped pages.
				PrintPageEventArgs eNew = new PrintPageEventArgs(e.Graphics, e.RectInsideMargins, e.RectInsideBorders, e.PageSettings);
				intCheckPrint = rtbpTextView.Print(intCheckPrint, rtbpTextView.TextLength, eNew, true);
				
				intCurrentPage++;
			}
		}
		
		/// <summary>
		/// Raised when printing is started from the preview window, not from the toolbar Print
		/// tool.
		/// </summary>
		private void udlgPrintPreviewText_Printing(object sender, Infragistics.Win.Printing.PrintingEventArgs e)
		{
			// Printing from the preview asks for a printer and range first. Cancelling that dialog
			// cancels the print.
			if(dlgPrintText.ShowDialog() == DialogResult.OK)
				udlgPrintPreviewText.Refresh();
			else
				e.Cancel = true;
		}
        private void udocPrintText_EndPrint(object sender, PrintEventArgs e)
        {
            // The range and printer are reset after each run, so the next Print or Preview starts
            // with all pages on the default printer. This stops an earlier page range from
            // carrying over.
            dlgPrintText.PrinterSettings.FromPage = 1;
            // ToPage is set to 1 only as a placeholder; it is not used while the range is All
            // Pages.
            dlgPrintText.PrinterSettings.ToPage = 1;
            dlgPrintText.PrinterSettings.PrintRange = PrintRange.AllPages;
            // A new PrintDocument starts with the system default printer, so its printer name is
            // used to reset the dialog's printer.
            PrintDocument prtdoc = new PrintDocument();
            dlgPrintText.PrinterSettings.PrinterName = prtdoc.PrinterSettings.PrinterName;
        }
        private void DTextView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The search dialog is a separate form, so it is closed together with this window. If
            // it is still visible, it is closed and disposed here.
            if (m_dstSearchText.Visible == true)
            {
                // The search dialog is closed and disposed only while it is visible; when it is
                // hidden, it is left as it is.
                m_dstSearchText.Close();
                m_dstSearchText.Dispose();
            }
        }
        #endregion
	}
}
