#region Namespaces

using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.FormattedLinkLabel;


#endregion Namespaces //#########################################################################

namespace GalvoZa.PatientReg {
  /// <exclude>
  /// ##Class:   DPatientRegMain
  /// ##Date:    July 2007
  /// ##Purpose: Generic (Clinic Independent) Main Menu Form for iCare or other applications
  /// </exclude>
  public partial class DPatientRegMain : Form {

    #region Public Properties Members ////////////////////////////////////////////////////////////////////


    #endregion Public Members ///////////////////////////////////////////////////////////////////////////


    #region Initialization ///////////////////////////////////////////////////////////////////////////////


    #region Windows Form Designer generated code

    /// <summary>
    /// Builds every control and toolbar tool of the form. The tool keys, image keys and control
    /// names below refer to one another by string, so renaming one side breaks the link silently.
    /// </summary>
    private void InitializeComponent () {
      this.components = new System.ComponentModel.Container ();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (DPatientRegMain));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance ();
      UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup ();
      UltraExplorerBarItem ultraExplorerBarItem1 = new UltraExplorerBarItem ();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance ();
      UltraExplorerBarItem ultraExplorerBarItem2 = new UltraExplorerBarItem ();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance ();
      UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup ();
      UltraExplorerBarGroup ultraExplorerBarGroup3 = new UltraExplorerBarGroup ();
      UltraExplorerBarItem ultraExplorerBarItem3 = new UltraExplorerBarItem ();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance ();
      UltraExplorerBarItem ultraExplorerBarItem4 = new UltraExplorerBarItem ();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance ();
      UltraExplorerBarItem ultraExplorerBarItem5 = new UltraExplorerBarItem ();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance ();
      UltraExplorerBarItem ultraExplorerBarItem6 = new UltraExplorerBarItem ();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance ();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance ();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance ();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance ();
      // Local tools built here are instance tools. Each one must have a root tool with the same
      // key in `utbmDiCareMain.Tools`, further down, which supplies its caption, image and
      // shortcut.
      LabelTool labelTool1 = new LabelTool ("Spacer");
      ButtonTool buttonTool1 = new ButtonTool ("Change RPMS Server");
      ButtonTool buttonTool2 = new ButtonTool ("Change RPMS Division");
      PopupMenuTool popupMenuTool1 = new PopupMenuTool ("Recent Patients");
      ButtonTool buttonTool3 = new ButtonTool ("Exit iCare");
      PopupMenuTool popupMenuTool2 = new PopupMenuTool ("Patient Options");
      LabelTool labelTool2 = new LabelTool ("Spacer");
      LabelTool labelTool3 = new LabelTool ("Spacer");
      LabelTool labelTool4 = new LabelTool ("Spacer");
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance ();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance ();
      RibbonTab ribbonTab1 = new RibbonTab ("Main");
      RibbonGroup ribbonGroup1 = new RibbonGroup ("ribbonGroup1");
      // The keys `ButtonTool2` and `ButtonTool1` resolve to the root tools captioned "New
      // Patient..." and "Mini Registration...", not to tools named after their function.
      ButtonTool buttonTool4 = new ButtonTool ("ButtonTool2");
      ButtonTool buttonTool5 = new ButtonTool ("ButtonTool1");
      RibbonGroup ribbonGroup2 = new RibbonGroup ("Reports");
      RibbonGroup ribbonGroup3 = new RibbonGroup ("Tools");
      ButtonTool buttonTool6 = new ButtonTool ("User Preferences...");
      ButtonTool buttonTool7 = new ButtonTool ("Display Error Checks");
      ButtonTool buttonTool8 = new ButtonTool ("View Patient Registration Log");
      ButtonTool buttonTool9 = new ButtonTool ("Refresh Data");
      ButtonTool buttonTool86 = new ButtonTool ("Notifications");
      PopupMenuTool popupMenuTool29 = new PopupMenuTool ("Package Manager");
      RibbonGroup ribbonGroup4 = new RibbonGroup ("Help");
      ButtonTool buttonTool10 = new ButtonTool ("Patient Registration Help");
      ButtonTool buttonTool11 = new ButtonTool ("About iCare");
      RibbonGroup ribbonGroup5 = new RibbonGroup ("Patient Lookup");
      // This container tool and the root tool of the same key both host the control whose `Name`
      // is `patientLookup1`.
      ControlContainerTool controlContainerTool1 = new ControlContainerTool ("ControlContainerTool1");
      UltraToolbar ultraToolbar1 = new UltraToolbar ("iCareMain");
      StateButtonTool stateButtonTool1 = new StateButtonTool ("Split View", "");
      ButtonTool buttonTool12 = new ButtonTool ("User Preferences...");
      ButtonTool buttonTool13 = new ButtonTool ("Refresh");
      LabelTool labelTool5 = new LabelTool ("Patient Search Label");
      TextBoxTool textBoxTool1 = new TextBoxTool ("txtPatientSearch");
      ButtonTool buttonTool14 = new ButtonTool ("btnPatientSearchGo");
      UltraToolbar ultraToolbar2 = new UltraToolbar ("utbMainMenu");
      PopupMenuTool popupMenuTool3 = new PopupMenuTool ("File");
      PopupMenuTool popupMenuTool4 = new PopupMenuTool ("Edit");
      PopupMenuTool popupMenuTool5 = new PopupMenuTool ("View");
      PopupMenuTool popupMenuTool6 = new PopupMenuTool ("Tools");
      PopupMenuTool popupMenuTool7 = new PopupMenuTool ("Window");
      PopupMenuTool popupMenuTool8 = new PopupMenuTool ("Help");
      TextBoxTool textBoxTool2 = new TextBoxTool ("txtPatientSearch");
      ButtonTool buttonTool15 = new ButtonTool ("btnPatientSearchGo");
      ButtonTool buttonTool16 = new ButtonTool ("New Panel");
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool17 = new ButtonTool ("Open Selected Panels");
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool18 = new ButtonTool ("Delete Selected Panels");
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool19 = new ButtonTool ("Print");
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool20 = new ButtonTool ("Share Panel");
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool21 = new ButtonTool ("Edit Panel Properties");
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool22 = new ButtonTool ("Copy Panel");
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance ();
      LabelTool labelTool6 = new LabelTool ("Patient Search Label");
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance ();
      TextBoxTool textBoxTool3 = new TextBoxTool ("txtPatientSearch");
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance ();
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool23 = new ButtonTool ("btnPatientSearchGo");
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance ();
      PopupMenuTool popupMenuTool9 = new PopupMenuTool ("File");
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool24 = new ButtonTool ("Change RPMS Server");
      ButtonTool buttonTool25 = new ButtonTool ("Change RPMS Login");
      ButtonTool buttonTool26 = new ButtonTool ("Change RPMS Division");
      PopupMenuTool popupMenuTool10 = new PopupMenuTool ("Recent Patients");
      ButtonTool buttonTool27 = new ButtonTool ("Exit iCare");
      ButtonTool buttonTool28 = new ButtonTool ("Change RPMS Server");
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool29 = new ButtonTool ("Change RPMS Login");
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool30 = new ButtonTool ("Change RPMS Division");
      ButtonTool buttonTool31 = new ButtonTool ("Exit iCare");
      PopupMenuTool popupMenuTool11 = new PopupMenuTool ("View");
      ButtonTool buttonTool32 = new ButtonTool ("Refresh");
      StateButtonTool stateButtonTool2 = new StateButtonTool ("Split View", "");
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool33 = new ButtonTool ("Refresh");
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance ();
      PopupMenuTool popupMenuTool12 = new PopupMenuTool ("Tools");
      ButtonTool buttonTool34 = new ButtonTool ("Quick Patient Search");
      ButtonTool buttonTool35 = new ButtonTool ("User Preferences...");
      ButtonTool buttonTool36 = new ButtonTool ("Notifications");
      PopupMenuTool popupMenuTool13 = new PopupMenuTool ("Package Manager");
      ButtonTool buttonTool37 = new ButtonTool ("Reset User");
      PopupMenuTool popupMenuTool14 = new PopupMenuTool ("Tag Maintenance");
      PopupMenuTool popupMenuTool15 = new PopupMenuTool ("Tag Maintenance Option 2");
      PopupMenuTool popupMenuTool16 = new PopupMenuTool ("Tag Maintenance Option 3");
      ButtonTool buttonTool38 = new ButtonTool ("DGenEditTest");
      ButtonTool buttonTool39 = new ButtonTool ("View Patient Registration Log");
      PopupMenuTool popupMenuTool17 = new PopupMenuTool ("Help");
      ButtonTool buttonTool40 = new ButtonTool ("Patient Registration Help");
      ButtonTool buttonTool41 = new ButtonTool ("My Measures Glossary");
      ButtonTool buttonTool42 = new ButtonTool ("About iCare");
      ButtonTool buttonTool43 = new ButtonTool ("Quick Patient Search");
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool44 = new ButtonTool ("User Preferences...");
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool45 = new ButtonTool ("Patient Registration Help");
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool46 = new ButtonTool ("About iCare");
      PopupMenuTool popupMenuTool18 = new PopupMenuTool ("Recent Patients");
      PopupMenuTool popupMenuTool19 = new PopupMenuTool ("Window");
      ListTool listTool1 = new ListTool ("OpenWindowList");
      // This list tool's key is only an identifier. Its caption, set later, is "&Window".
      ListTool listTool2 = new ListTool ("30840c56-1f95-4fbe-82c5-b28ebf75c9d5");
      ListTool listTool3 = new ListTool ("OpenWindowList");
      ButtonTool buttonTool47 = new ButtonTool ("Reset User");
      ButtonTool buttonTool48 = new ButtonTool ("Notifications");
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance ();
      Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool49 = new ButtonTool ("GridSearch");
      Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool50 = new ButtonTool ("GridExcelExport");
      Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool51 = new ButtonTool ("GridPrint");
      Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool52 = new ButtonTool ("GridCopy");
      Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool53 = new ButtonTool ("Page Setup");
      PopupMenuTool popupMenuTool20 = new PopupMenuTool ("Table");
      ButtonTool buttonTool54 = new ButtonTool ("Diagnostic Tag Glossary");
      Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool55 = new ButtonTool ("GPRA Glossary");
      Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool56 = new ButtonTool ("Print Preview");
      Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance ();
      PopupMenuTool popupMenuTool21 = new PopupMenuTool ("Tag Maintenance");
      ButtonTool buttonTool57 = new ButtonTool ("By Register");
      ButtonTool buttonTool58 = new ButtonTool ("By Patient");
      ButtonTool buttonTool59 = new ButtonTool ("By Register");
      ButtonTool buttonTool60 = new ButtonTool ("By Patient");
      PopupMenuTool popupMenuTool22 = new PopupMenuTool ("Tag Maintenance Option 2");
      ButtonTool buttonTool61 = new ButtonTool ("By Register Option 2");
      ButtonTool buttonTool62 = new ButtonTool ("By Patient Option 2");
      ButtonTool buttonTool63 = new ButtonTool ("By Register Option 2");
      ButtonTool buttonTool64 = new ButtonTool ("By Patient Option 2");
      PopupMenuTool popupMenuTool23 = new PopupMenuTool ("Tag Maintenance Option 3");
      ButtonTool buttonTool65 = new ButtonTool ("By Register3");
      ButtonTool buttonTool66 = new ButtonTool ("By Patient3");
      ButtonTool buttonTool67 = new ButtonTool ("By Register3");
      ButtonTool buttonTool68 = new ButtonTool ("By Patient3");
      PopupMenuTool popupMenuTool24 = new PopupMenuTool ("Edit");
      ButtonTool buttonTool69 = new ButtonTool ("Select All");
      ButtonTool buttonTool70 = new ButtonTool ("Deselect All");
      ButtonTool buttonTool71 = new ButtonTool ("Select All");
      Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool72 = new ButtonTool ("Deselect All");
      ButtonTool buttonTool73 = new ButtonTool ("Reminders Glossary");
      Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool74 = new ButtonTool ("My Measures Glossary");
      Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool75 = new ButtonTool ("DGenEditTest");
      ButtonTool buttonTool76 = new ButtonTool ("iCare User Access");
      Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool77 = new ButtonTool ("View Patient Registration Log");
      Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance ();
      PopupMenuTool popupMenuTool25 = new PopupMenuTool ("Package Manager");
      ButtonTool buttonTool78 = new ButtonTool ("iCare User Access");
      PopupMenuTool popupMenuTool26 = new PopupMenuTool ("Care Mgmt Glossaries");
      ButtonTool buttonTool79 = new ButtonTool ("Test Choice Dialog");
      PopupMenuTool popupMenuTool27 = new PopupMenuTool ("PopupMenuTool1");
      ButtonTool buttonTool80 = new ButtonTool ("ButtonTool1");
      Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance ();
      ButtonTool buttonTool81 = new ButtonTool ("ButtonTool2");
      Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance ();
      Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance ();
      ControlContainerTool controlContainerTool2 = new ControlContainerTool ("ControlContainerTool1");
      ButtonTool buttonTool82 = new ButtonTool ("Display Error Checks");
      Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance ();
      LabelTool labelTool7 = new LabelTool ("Spacer");
      ButtonTool buttonTool83 = new ButtonTool ("Refresh Data");
      Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance ();
      PopupMenuTool popupMenuTool28 = new PopupMenuTool ("Patient Options");
      ButtonTool buttonTool84 = new ButtonTool ("Close Patient");
      ButtonTool buttonTool85 = new ButtonTool ("Close Patient");
      // Several components get `this.components` so they are disposed with the form.
      this.imageListiCareMain = new System.Windows.Forms.ImageList (this.components);
      this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog ();
      this.hlpPrvDPatRegMain = new System.Windows.Forms.HelpProvider ();
      this.ultraMDIDiCareMain = new UltraTabbedMdiManager (this.components);
      this.ultraExplorerBar1 = new UltraExplorerBar ();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox ();
      this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox ();
      this.richTextBox1 = new System.Windows.Forms.RichTextBox ();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel ();
      this.imageLarge = new System.Windows.Forms.ImageList (this.components);
      this._DPatientRegMain_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea ();
      this.utbmDiCareMain = new UltraToolbarsManager (this.components);
      this._DPatientRegMain_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea ();
      this._DPatientRegMain_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea ();
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea ();
      this.patientLookup1 = new PatientLookup ();
      ((System.ComponentModel.ISupportInitialize) (this.ultraMDIDiCareMain)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (this.ultraExplorerBar1)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (this.ultraGroupBox2)).BeginInit ();
      this.ultraGroupBox2.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (this.ultraGroupBox3)).BeginInit ();
      this.ultraGroupBox3.SuspendLayout ();
      this.ultraPanel1.ClientArea.SuspendLayout ();
      this.ultraPanel1.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (this.utbmDiCareMain)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (this.patientLookup1)).BeginInit ();
      this.SuspendLayout ();
      // 
      // imageListiCareMain
      // 
      this.imageListiCareMain.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject ("imageListiCareMain.ImageStream")));
      this.imageListiCareMain.TransparentColor = System.Drawing.Color.Fuchsia;
      // Appearances elsewhere look images up by these key strings. Reordering or renaming entries
      // changes which picture a tool shows.
      this.imageListiCareMain.Images.SetKeyName (0, "Zoom.bmp");
      this.imageListiCareMain.Images.SetKeyName (1, "Copy.bmp");
      this.imageListiCareMain.Images.SetKeyName (2, "Cut.bmp");
      this.imageListiCareMain.Images.SetKeyName (3, "Delete.bmp");
      this.imageListiCareMain.Images.SetKeyName (4, "DeleteTable.bmp");
      this.imageListiCareMain.Images.SetKeyName (5, "Find.bmp");
      this.imageListiCareMain.Images.SetKeyName (6, "NewCard.bmp");
      this.imageListiCareMain.Images.SetKeyName (7, "NewDocument.bmp");
      this.imageListiCareMain.Images.SetKeyName (8, "Open.bmp");
      this.imageListiCareMain.Images.SetKeyName (9, "OpenSelectedItem.bmp");
      this.imageListiCareMain.Images.SetKeyName (10, "Paste.bmp");
      this.imageListiCareMain.Images.SetKeyName (11, "Print.bmp");
      this.imageListiCareMain.Images.SetKeyName (12, "PrintPreview.bmp");
      this.imageListiCareMain.Images.SetKeyName (13, "PrintPreviewDialog.bmp");
      this.imageListiCareMain.Images.SetKeyName (14, "Properties.bmp");
      // `Refresh.bmp` appears at index 15 and again at 42. A lookup by key gets the first one,
      // index 15, while `appearance50` addresses index 42 directly.
      this.imageListiCareMain.Images.SetKeyName (15, "Refresh.bmp");
      this.imageListiCareMain.Images.SetKeyName (16, "RefreshDocView.bmp");
      this.imageListiCareMain.Images.SetKeyName (17, "Save.bmp");
      this.imageListiCareMain.Images.SetKeyName (18, "Search.bmp");
      this.imageListiCareMain.Images.SetKeyName (19, "Table.bmp");
      this.imageListiCareMain.Images.SetKeyName (20, "OpenFolder.bmp");
      this.imageListiCareMain.Images.SetKeyName (21, "Run.bmp");
      this.imageListiCareMain.Images.SetKeyName (22, "share.bmp");
      this.imageListiCareMain.Images.SetKeyName (23, "sharedFolder.bmp");
      this.imageListiCareMain.Images.SetKeyName (24, "Computer.ico");
      this.imageListiCareMain.Images.SetKeyName (25, "ArrangeSideBySide.bmp");
      this.imageListiCareMain.Images.SetKeyName (26, "gear_32.bmp");
      this.imageListiCareMain.Images.SetKeyName (27, "excel-ultra.bmp");
      this.imageListiCareMain.Images.SetKeyName (28, "Handtrans.gif");
      this.imageListiCareMain.Images.SetKeyName (29, "Alert.bmp");
      this.imageListiCareMain.Images.SetKeyName (30, "Edit_Undo.bmp");
      this.imageListiCareMain.Images.SetKeyName (31, "Envelope.bmp");
      this.imageListiCareMain.Images.SetKeyName (32, "BackgroundWorker.bmp");
      this.imageListiCareMain.Images.SetKeyName (33, "AddTable.bmp");
      this.imageListiCareMain.Images.SetKeyName (34, "user.ico");
      this.imageListiCareMain.Images.SetKeyName (35, "appwindow_info_annotation_16.bmp");
      this.imageListiCareMain.Images.SetKeyName (36, "EditInformation.bmp");
      this.imageListiCareMain.Images.SetKeyName (37, "EditTable.bmp");
      this.imageListiCareMain.Images.SetKeyName (38, "Help.bmp");
      this.imageListiCareMain.Images.SetKeyName (39, "document.bmp");
      this.imageListiCareMain.Images.SetKeyName (40, "NavForward.bmp");
      this.imageListiCareMain.Images.SetKeyName (41, "Error.bmp");
      this.imageListiCareMain.Images.SetKeyName (42, "Refresh.bmp");
      // 
      // hlpPrvDPatRegMain
      // 
      this.hlpPrvDPatRegMain.HelpNamespace = "Patient_Registration_v1.chm";
      // 
      // ultraMDIDiCareMain
      // 
      this.ultraMDIDiCareMain.MdiParent = this;
      // Tabs cannot be dragged, dropped, auto-selected or closed by the user, and have no close
      // button, scroll buttons or tab list. Opening and closing child forms is left to code.
      this.ultraMDIDiCareMain.TabGroupSettings.AllowDrop = Infragistics.Win.DefaultableBoolean.False;
      this.ultraMDIDiCareMain.TabGroupSettings.AutoSelect = Infragistics.Win.DefaultableBoolean.False;
      this.ultraMDIDiCareMain.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.None;
      this.ultraMDIDiCareMain.TabGroupSettings.ScrollButtons = DefaultableTabScrollButtons.None;
      this.ultraMDIDiCareMain.TabGroupSettings.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
      this.ultraMDIDiCareMain.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
      this.ultraMDIDiCareMain.TabSettings.AllowDrag = MdiTabDragStyle.None;
      this.ultraMDIDiCareMain.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.False;
      this.ultraMDIDiCareMain.TabSettings.HotTrack = Infragistics.Win.DefaultableBoolean.False;
      this.ultraMDIDiCareMain.TabSettings.TabCloseAction = MdiTabCloseAction.None;
      this.ultraMDIDiCareMain.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2003;
      this.ultraMDIDiCareMain.TabSelected += new MdiTabEventHandler (this.ultraMDIDiCareMain_TabSelected);
      this.ultraMDIDiCareMain.TabDisplayed += new MdiTabEventHandler (this.ultraMDIDiCareMain_TabDisplayed);
      // 
      // ultraExplorerBar1
      // 
      this.ultraExplorerBar1.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
      appearance1.FontData.SizeInPoints = 10F;
      this.ultraExplorerBar1.Appearance = appearance1;
      // The explorer bar's context menu is the root tool keyed "Patient Options". That tool's
      // shared `Visible` is false, so it exists only to be shown as a popup.
      this.utbmDiCareMain.SetContextMenuUltra (this.ultraExplorerBar1, "Patient Options");
      this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Left;
      ultraExplorerBarItem1.Key = "New Registration";
      // An image given as a string is resolved by key against `ImageListSmall`, which is
      // `imageListiCareMain`.
      appearance2.Image = "user.ico";
      ultraExplorerBarItem1.Settings.AppearancesSmall.Appearance = appearance2;
      ultraExplorerBarItem1.Text = "New Registration";
      appearance3.Image = "EditInformation.bmp";
      ultraExplorerBarItem2.Settings.AppearancesSmall.Appearance = appearance3;
      ultraExplorerBarItem2.Text = "Edit Existing";
      ultraExplorerBarGroup1.Items.AddRange (new UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
      ultraExplorerBarGroup1.Text = "Home";
      // The "Home" and "Reports" groups are built but hidden, so only "Patient Workspace" shows at
      // start.
      ultraExplorerBarGroup1.Visible = false;
      // This group has no items of its own.
      ultraExplorerBarGroup2.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
      ultraExplorerBarGroup2.Key = "Patient Workspace";
      ultraExplorerBarGroup2.Settings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
      ultraExplorerBarGroup2.Settings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.True;
      ultraExplorerBarGroup2.Text = "Patient Workspace";
      appearance4.Image = "EditInformation.bmp";
      ultraExplorerBarItem3.Settings.AppearancesSmall.Appearance = appearance4;
      ultraExplorerBarItem3.Text = "Duplicate Pat. Report";
      appearance5.Image = "EditInformation.bmp";
      ultraExplorerBarItem4.Settings.AppearancesSmall.Appearance = appearance5;
      ultraExplorerBarItem4.Text = "Eligibility Log Report";
      appearance6.Image = "EditInformation.bmp";
      ultraExplorerBarItem5.Settings.AppearancesSmall.Appearance = appearance6;
      ultraExplorerBarItem5.Text = "Daily Activity Report";
      appearance7.Image = "EditInformation.bmp";
      ultraExplorerBarItem6.Settings.AppearancesSmall.Appearance = appearance7;
      ultraExplorerBarItem6.Text = "Invalid Patient Data Report";
      ultraExplorerBarGroup3.Items.AddRange (new UltraExplorerBarItem[] {
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5,
            ultraExplorerBarItem6});
      ultraExplorerBarGroup3.Text = "Reports";
      ultraExplorerBarGroup3.Visible = false;
      this.ultraExplorerBar1.Groups.AddRange (new UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
      // At 6 points, the item-area text is smaller than the 10-point font set on the bar's own
      // appearance.
      appearance8.FontData.SizeInPoints = 6F;
      this.ultraExplorerBar1.GroupSettings.AppearancesSmall.ItemAreaAppearance = appearance8;
      this.ultraExplorerBar1.GroupSettings.Style = GroupStyle.LargeImages;
      this.ultraExplorerBar1.ImageListSmall = this.imageListiCareMain;
      this.ultraExplorerBar1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
      appearance9.FontData.UnderlineAsString = "False";
      this.ultraExplorerBar1.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance9;
      this.ultraExplorerBar1.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
      this.ultraExplorerBar1.Location = new System.Drawing.Point (8, 158);
      this.ultraExplorerBar1.Name = "ultraExplorerBar1";
      this.ultraExplorerBar1.Size = new System.Drawing.Size (175, 598);
      // Checked state buttons are exclusive within their group.
      this.ultraExplorerBar1.StateButtonCheckStyle = StateButtonCheckStyle.ExclusiveWithinGroup;
      this.ultraExplorerBar1.Style = UltraExplorerBarStyle.ExplorerBar;
      this.ultraExplorerBar1.TabIndex = 5;
      this.ultraExplorerBar1.ViewStyle = UltraExplorerBarViewStyle.Office2007;
      this.ultraExplorerBar1.GroupClick += new GroupClickEventHandler (this.ultraExplorerBar1_GroupClick);
      this.ultraExplorerBar1.ItemRemoved += new ItemRemovedEventHandler (this.ultraExplorerBar1_ItemRemoved);
      this.ultraExplorerBar1.ItemClick += new ItemClickEventHandler (this.ultraExplorerBar1_ItemClick);
      // 
      // ultraGroupBox2
      // 
      this.ultraGroupBox2.Controls.Add (this.ultraGroupBox3);
      this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraGroupBox2.Location = new System.Drawing.Point (0, 0);
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      this.ultraGroupBox2.Size = new System.Drawing.Size (892, 598);
      this.ultraGroupBox2.TabIndex = 14;
      this.ultraGroupBox2.Text = "Reports/Kernal Alerts";
      this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
      // The reports group box starts hidden. Its text is the fixed sample shown in `richTextBox1`,
      // not live counts.
      this.ultraGroupBox2.Visible = false;
      // 
      // ultraGroupBox3
      // 
      this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderDoubleSolid;
      this.ultraGroupBox3.Controls.Add (this.richTextBox1);
      this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraGroupBox3.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.ultraGroupBox3.Location = new System.Drawing.Point (3, 16);
      this.ultraGroupBox3.Name = "ultraGroupBox3";
      this.ultraGroupBox3.Size = new System.Drawing.Size (886, 183);
      this.ultraGroupBox3.TabIndex = 0;
      this.ultraGroupBox3.Text = "Daily Statistics";
      this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
      this.ultraGroupBox3.Click += new System.EventHandler (this.ultraGroupBox3_Click);
      // 
      // richTextBox1
      // 
      this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.richTextBox1.Location = new System.Drawing.Point (3, 18);
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.Size = new System.Drawing.Size (880, 162);
      this.richTextBox1.TabIndex = 0;
      this.richTextBox1.Text = "Today:\n  Added: 5\n  Edited:  35\n  Removed: 1\n\nThis Week:\n  Added: 120\n  Edited:  250\n  Removed: 5\n\nTotal Registered Patients: 25987";
      // 
      // ultraPanel1
      // 
      this.ultraPanel1.ClientArea.Controls.Add (this.ultraGroupBox2);
      this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel1.Location = new System.Drawing.Point (183, 158);
      this.ultraPanel1.Name = "ultraPanel1";
      this.ultraPanel1.Size = new System.Drawing.Size (892, 598);
      this.ultraPanel1.TabIndex = 20;
      // 
      // imageLarge
      // 
      this.imageLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject ("imageLarge.ImageStream")));
      // `imageLarge` keys `EditInformation.bmp` twice, at indices 1 and 2. A key lookup returns
      // index 1.
      this.imageLarge.TransparentColor = System.Drawing.Color.Transparent;
      this.imageLarge.Images.SetKeyName (0, "PERSON.ico");
      this.imageLarge.Images.SetKeyName (1, "EditInformation.bmp");
      this.imageLarge.Images.SetKeyName (2, "EditInformation.bmp");
      // 
      // _DPatientRegMain_Toolbars_Dock_Area_Left
      // 
      this._DPatientRegMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._DPatientRegMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb (191, 219, 255);
      this._DPatientRegMain_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
      this._DPatientRegMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._DPatientRegMain_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
      this._DPatientRegMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point (0, 158);
      this._DPatientRegMain_Toolbars_Dock_Area_Left.Name = "_DPatientRegMain_Toolbars_Dock_Area_Left";
      this._DPatientRegMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size (8, 598);
      this._DPatientRegMain_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmDiCareMain;
      // 
      // utbmDiCareMain
      // 
      this.utbmDiCareMain.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
      appearance10.BackColor = System.Drawing.SystemColors.Control;
      appearance10.BackColor2 = System.Drawing.SystemColors.Control;
      appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
      appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
      this.utbmDiCareMain.Appearance = appearance10;
      // Along with `HideToolbars`, `LockToolbars` and `RuntimeCustomizationOptions.None`, this
      // keeps users from rearranging or customizing the toolbars.
      this.utbmDiCareMain.DesignerFlags = 1;
      this.utbmDiCareMain.DockWithinContainer = this;
      this.utbmDiCareMain.DockWithinContainerBaseType = typeof (System.Windows.Forms.Form);
      // Both classic toolbars below are also marked not visible, so the ribbon is the only visible
      // command surface.
      this.utbmDiCareMain.HideToolbars = true;
      this.utbmDiCareMain.ImageListLarge = this.imageLarge;
      this.utbmDiCareMain.ImageListSmall = this.imageListiCareMain;
      this.utbmDiCareMain.LockToolbars = true;
      this.utbmDiCareMain.MenuAnimationStyle = MenuAnimationStyle.Slide;
      this.utbmDiCareMain.Office2007UICompatibility = false;
      this.utbmDiCareMain.Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools.AddRange (new ToolBase[] {
            labelTool1});
      // `IsFirstInGroup` draws a separator before each of these tools in the application menu.
      popupMenuTool1.InstanceProps.IsFirstInGroup = true;
      buttonTool3.InstanceProps.IsFirstInGroup = true;
      popupMenuTool2.InstanceProps.IsFirstInGroup = true;
      // The three spacer labels at the end pad the left tool area.
      this.utbmDiCareMain.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange (new ToolBase[] {
            buttonTool1,
            buttonTool2,
            popupMenuTool1,
            buttonTool3,
            popupMenuTool2,
            labelTool2,
            labelTool3,
            labelTool4});
      this.utbmDiCareMain.Ribbon.ApplicationMenu.ToolAreaLeft.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
      // The right tool area of the application menu is kept at least 500 pixels wide. Long
      // captions there are cut at word boundaries.
      this.utbmDiCareMain.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 500;
      appearance11.TextTrimming = Infragistics.Win.TextTrimming.Word;
      this.utbmDiCareMain.Ribbon.ApplicationMenu.ToolAreaRight.Settings.ToolAppearance = appearance11;
      this.utbmDiCareMain.Ribbon.ApplicationMenuButtonImage = ((System.Drawing.Image) (resources.GetObject ("utbmDiCareMain.Ribbon.ApplicationMenuButtonImage")));
      this.utbmDiCareMain.Ribbon.Caption = "";
      appearance12.FontData.SizeInPoints = 12F;
      this.utbmDiCareMain.Ribbon.CaptionAreaAppearance = appearance12;
      ribbonTab1.Caption = "Patient Registration";
      ribbonGroup1.Caption = "Add/Edit Registration Data";
      ribbonGroup1.LayoutDirection = RibbonGroupToolLayoutDirection.Horizontal;
      ribbonGroup1.PreferredToolSize = RibbonToolSize.Normal;
      buttonTool5.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;
      // Both buttons use normal size on the ribbon, in a horizontal row.
      ribbonGroup1.Tools.AddRange (new ToolBase[] {
            buttonTool4,
            buttonTool5});
      // The Reports ribbon group is added with no tools.
      ribbonGroup2.Caption = "Reports";
      ribbonGroup3.Caption = "Tools";
      ribbonGroup3.Tools.AddRange (new ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool86,
            popupMenuTool29});
      ribbonGroup4.Caption = "Help";
      ribbonGroup4.Tools.AddRange (new ToolBase[] {
            buttonTool10,
            buttonTool11});
      ribbonGroup5.Caption = "Patient Lookup";
      // Must equal `patientLookup1.Name`. The tool finds its hosted control through this string.
      controlContainerTool1.ControlName = "patientLookup1";
      // The ribbon slot is 258 pixels wide, while the control itself is capped at 250 by 35.
      controlContainerTool1.InstanceProps.Width = 258;
      ribbonGroup5.Tools.AddRange (new ToolBase[] {
            controlContainerTool1});
      ribbonTab1.Groups.AddRange (new RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3,
            ribbonGroup4,
            ribbonGroup5});
      this.utbmDiCareMain.Ribbon.NonInheritedRibbonTabs.AddRange (new RibbonTab[] {
            ribbonTab1});
      this.utbmDiCareMain.Ribbon.Visible = true;
      this.utbmDiCareMain.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
      this.utbmDiCareMain.ShowFullMenusDelay = 500;
      this.utbmDiCareMain.ShowQuickCustomizeButton = false;
      this.utbmDiCareMain.Style = ToolbarStyle.Office2007;
      // Docked row 1 places this toolbar below `utbMainMenu`, which is in row 0.
      ultraToolbar1.DockedColumn = 0;
      ultraToolbar1.DockedRow = 1;
      ultraToolbar1.IsStockToolbar = false;
      stateButtonTool1.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
      labelTool5.InstanceProps.Spring = Infragistics.Win.DefaultableBoolean.True;
      // The search label, text box and Go button on this toolbar are all hidden instances of their
      // root tools.
      labelTool5.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
      labelTool5.InstanceProps.Width = 137;
      textBoxTool1.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
      textBoxTool1.InstanceProps.Width = 200;
      buttonTool14.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.NonInheritedTools.AddRange (new ToolBase[] {
            stateButtonTool1,
            buttonTool12,
            buttonTool13,
            labelTool5,
            textBoxTool1,
            buttonTool14});
      ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      ultraToolbar1.Settings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
      ultraToolbar1.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.ShowInToolbarList = false;
      ultraToolbar1.Text = "iCareMain";
      ultraToolbar1.Visible = false;
      ultraToolbar2.DockedColumn = 0;
      ultraToolbar2.DockedRow = 0;
      ultraToolbar2.FloatingLocation = new System.Drawing.Point (234, 160);
      ultraToolbar2.FloatingSize = new System.Drawing.Size (241, 44);
      ultraToolbar2.IsStockToolbar = false;
      textBoxTool2.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
      buttonTool15.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar2.NonInheritedTools.AddRange (new ToolBase[] {
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            popupMenuTool6,
            popupMenuTool7,
            popupMenuTool8,
            textBoxTool2,
            buttonTool15});
      ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      ultraToolbar2.ShowInToolbarList = false;
      ultraToolbar2.Text = "Main Menu";
      ultraToolbar2.Visible = false;
      this.utbmDiCareMain.Toolbars.AddRange (new UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
      this.utbmDiCareMain.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      appearance13.Image = "NewDocument.bmp";
      buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
      buttonTool16.SharedPropsInternal.Caption = "New Panel...";
      buttonTool16.SharedPropsInternal.ToolTipText = "New Panel";
      appearance14.Image = "OpenSelectedItem.bmp";
      buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
      buttonTool17.SharedPropsInternal.Caption = "Open Selected Panel(s)...";
      buttonTool17.SharedPropsInternal.ToolTipText = "Open Selected Panel(s)";
      appearance15.Image = "DeleteTable.bmp";
      buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
      buttonTool18.SharedPropsInternal.Caption = "Delete Selected Panels";
      buttonTool18.SharedPropsInternal.ToolTipText = "Delete Selected Panel(s)";
      appearance16.Image = "Print.bmp";
      buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
      buttonTool19.SharedPropsInternal.Caption = "&Print";
      buttonTool19.SharedPropsInternal.MergeOrder = 2;
      buttonTool19.SharedPropsInternal.ToolTipText = "Print";
      appearance17.Image = "sharedFolder.bmp";
      buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
      buttonTool20.SharedPropsInternal.Caption = "Share Panel";
      buttonTool20.SharedPropsInternal.ToolTipText = "Share Selected Panel(s)";
      appearance18.Image = "Properties.bmp";
      buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
      buttonTool21.SharedPropsInternal.Caption = "Edit Panel Properties";
      buttonTool21.SharedPropsInternal.ToolTipText = "Edit Panel Properties";
      appearance19.Image = "Copy.bmp";
      buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
      buttonTool22.SharedPropsInternal.Caption = "Copy Panel";
      buttonTool22.SharedPropsInternal.Spring = true;
      buttonTool22.SharedPropsInternal.ToolTipText = "Copy Selected Panel";
      appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
      labelTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
      labelTool6.SharedPropsInternal.Caption = "Quick Patient Search:";
      labelTool6.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
      labelTool6.SharedPropsInternal.Spring = true;
      appearance21.BackColor = System.Drawing.Color.White;
      textBoxTool3.EditAppearance = appearance21;
      // Quick search input is limited to 50 characters.
      textBoxTool3.MaxLength = 50;
      appearance22.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
      appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
      textBoxTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
      textBoxTool3.SharedPropsInternal.Caption = "TextBoxTool1";
      textBoxTool3.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
      textBoxTool3.SharedPropsInternal.ToolTipText = "Enter Patient Name, HRN, SSN, or DOB";
      // `_x003B_` and `_x0020_` are XML-escaped `;` and space inside the formatted tooltip's style
      // attribute.
      textBoxTool3.SharedPropsInternal.ToolTipTextFormatted = "<span style=\"color:Black_x003B__x0020_background-color:White_x003B_\">Enter Patient Name, HRN, SSN, or DOB</span>";
      textBoxTool3.SharedPropsInternal.Width = 150;
      appearance23.Image = "NavForward.bmp";
      buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
      buttonTool23.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
      buttonTool23.SharedPropsInternal.Spring = true;
      buttonTool23.SharedPropsInternal.ToolTipText = "Execute Search";
      buttonTool23.SharedPropsInternal.ToolTipTextFormatted = "<span style=\"color:Black_x003B__x0020_background-color:White_x003B_\">Execute Search</span>";
      popupMenuTool9.Settings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
      popupMenuTool9.Settings.PopupStyle = PopupStyle.Menu;
      appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance24.ForeColor = System.Drawing.SystemColors.ActiveCaption;
      popupMenuTool9.Settings.SideStripAppearance = appearance24;
      popupMenuTool9.SharedPropsInternal.Caption = "&File";
      popupMenuTool9.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
      // `MergeItems` lets a child form's File menu merge into this one. The `MergeOrder` values on
      // the root tools decide where the merged items land.
      popupMenuTool9.SharedPropsInternal.MergeType = MenuMergeType.MergeItems;
      buttonTool24.InstanceProps.IsFirstInGroup = true;
      popupMenuTool10.InstanceProps.IsFirstInGroup = true;
      buttonTool27.InstanceProps.IsFirstInGroup = true;
      popupMenuTool9.Tools.AddRange (new ToolBase[] {
            buttonTool24,
            buttonTool25,
            buttonTool26,
            popupMenuTool10,
            buttonTool27});
      appearance25.Image = "Computer.ico";
      buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
      buttonTool28.SharedPropsInternal.Caption = "Sign on to other &RPMS Server/User...";
      buttonTool28.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
      buttonTool28.SharedPropsInternal.MergeOrder = 2;
      appearance26.Image = "user.ico";
      buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
      buttonTool29.SharedPropsInternal.Caption = "Change RPMS &Login...";
      buttonTool29.SharedPropsInternal.MergeOrder = 2;
      buttonTool30.SharedPropsInternal.Caption = "Change RPMS &Division...";
      buttonTool30.SharedPropsInternal.MergeOrder = 2;
      buttonTool31.SharedPropsInternal.Caption = "E&xit Patient Registration";
      buttonTool31.SharedPropsInternal.MergeOrder = 3;
      popupMenuTool11.SharedPropsInternal.Caption = "&View";
      popupMenuTool11.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
      buttonTool32.InstanceProps.IsFirstInGroup = true;
      popupMenuTool11.Tools.AddRange (new ToolBase[] {
            buttonTool32});
      stateButtonTool2.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
      appearance27.Image = "ArrangeSideBySide.bmp";
      stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
      stateButtonTool2.SharedPropsInternal.Caption = "&Split View";
      appearance28.Image = "Refresh.bmp";
      buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
      buttonTool33.SharedPropsInternal.Caption = "&Refresh";
      buttonTool33.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F5;
      popupMenuTool12.SharedPropsInternal.Caption = "&Tools";
      popupMenuTool12.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
      buttonTool35.InstanceProps.IsFirstInGroup = true;
      // Of the three Tag Maintenance popups in the Tools menu, only the first instance is visible.
      // Its root tool is still hidden and disabled.
      popupMenuTool14.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
      popupMenuTool15.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
      popupMenuTool16.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
      popupMenuTool12.Tools.AddRange (new ToolBase[] {
            buttonTool34,
            buttonTool35,
            buttonTool36,
            popupMenuTool13,
            buttonTool37,
            popupMenuTool14,
            popupMenuTool15,
            popupMenuTool16,
            buttonTool38,
            buttonTool39});
      popupMenuTool17.SharedPropsInternal.Caption = "&Help";
      popupMenuTool17.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
      buttonTool42.InstanceProps.IsFirstInGroup = true;
      popupMenuTool17.Tools.AddRange (new ToolBase[] {
            buttonTool40,
            buttonTool41,
            buttonTool42});
      appearance29.Image = "Zoom.bmp";
      buttonTool43.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
      buttonTool43.SharedPropsInternal.Caption = "&Quick Patient Search...";
      buttonTool43.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
      buttonTool43.SharedPropsInternal.MergeOrder = 1;
      // F8 is the shortcut for Quick Patient Search and F1 for help. Shortcuts live on the root
      // tool, so every instance shares them.
      buttonTool43.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F8;
      buttonTool43.SharedPropsInternal.ToolTipText = "Quick Patient Search";
      appearance30.Image = "Properties.bmp";
      buttonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
      buttonTool44.SharedPropsInternal.Caption = "&User Preferences";
      buttonTool44.SharedPropsInternal.MergeOrder = 31;
      buttonTool44.SharedPropsInternal.ToolTipText = "User Preferences";
      buttonTool44.SharedPropsInternal.Visible = true;
      appearance31.Image = "Help.bmp";
      buttonTool45.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
      buttonTool45.SharedPropsInternal.Caption = "Patient Registration &Help";
      buttonTool45.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F1;
      buttonTool45.SharedPropsInternal.ToolTipText = "Help";
      buttonTool46.SharedPropsInternal.Caption = "&About Patient Registration";
      popupMenuTool18.DropDownArrowStyle = DropDownArrowStyle.None;
      popupMenuTool18.Settings.PopupStyle = PopupStyle.Menu;
      popupMenuTool18.SharedPropsInternal.Caption = "Recent Pa&tients";
      popupMenuTool18.SharedPropsInternal.MergeOrder = 2;
      popupMenuTool19.SharedPropsInternal.Caption = "&Window";
      popupMenuTool19.Tools.AddRange (new ToolBase[] {
            listTool1});
      listTool2.SharedPropsInternal.Caption = "&Window";
      listTool3.DisplayCheckmark = false;
      // The open-window list shows at most 15 entries.
      listTool3.MaxItemsToDisplay = 15;
      listTool3.SharedPropsInternal.Caption = "OpenWindowList";
      buttonTool47.SharedPropsInternal.Caption = "Reset User";
      buttonTool47.SharedPropsInternal.Enabled = false;
      buttonTool47.SharedPropsInternal.MergeOrder = 35;
      buttonTool47.SharedPropsInternal.Visible = false;
      appearance32.Image = "appwindow_info_annotation_16.bmp";
      buttonTool48.SharedPropsInternal.AppearancesLarge.Appearance = appearance32;
      appearance33.Image = "appwindow_info_annotation_16.bmp";
      buttonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
      buttonTool48.SharedPropsInternal.Caption = "View &Notifications...";
      buttonTool48.SharedPropsInternal.MergeOrder = 32;
      // An integer image is an index into `imageListiCareMain`. Index 24 is the entry keyed
      // `Computer.ico`, 17 `Save.bmp`, 2 `Cut.bmp`, 19 `Table.bmp` and 12 `PrintPreview.bmp`.
      appearance34.Image = 24;
      buttonTool49.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
      buttonTool49.SharedPropsInternal.Caption = "&Search";
      buttonTool49.SharedPropsInternal.MergeOrder = 15;
      buttonTool49.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
      appearance35.Image = "excel-ultra.bmp";
      buttonTool50.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
      buttonTool50.SharedPropsInternal.Caption = "&Excel Export";
      buttonTool50.SharedPropsInternal.MergeOrder = 16;
      buttonTool50.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
      appearance36.Image = 17;
      buttonTool51.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
      buttonTool51.SharedPropsInternal.Caption = "&Print";
      buttonTool51.SharedPropsInternal.MergeOrder = 17;
      buttonTool51.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
      appearance37.Image = 2;
      buttonTool52.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
      buttonTool52.SharedPropsInternal.Caption = "&Copy Rows to Clipboard";
      buttonTool52.SharedPropsInternal.MergeOrder = 18;
      buttonTool52.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
      buttonTool53.SharedPropsInternal.Caption = "Page Set&up...";
      buttonTool53.SharedPropsInternal.MergeOrder = 2;
      popupMenuTool20.SharedPropsInternal.Caption = "&Table";
      appearance38.Image = "Help.bmp";
      buttonTool54.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
      buttonTool54.SharedPropsInternal.Caption = "&Diagnostic Tag Glossary";
      appearance39.Image = "Help.bmp";
      buttonTool55.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
      buttonTool55.SharedPropsInternal.Caption = "&Natl Measures Glossary";
      appearance40.Image = 19;
      buttonTool56.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
      buttonTool56.SharedPropsInternal.Caption = "Print Pre&view";
      buttonTool56.SharedPropsInternal.MergeOrder = 2;
      popupMenuTool21.SharedPropsInternal.Caption = "Tag Maintenance Option 1";
      // Each Tag Maintenance root menu is both disabled and hidden.
      popupMenuTool21.SharedPropsInternal.Enabled = false;
      popupMenuTool21.SharedPropsInternal.Visible = false;
      popupMenuTool21.Tools.AddRange (new ToolBase[] {
            buttonTool57,
            buttonTool58});
      buttonTool59.SharedPropsInternal.Caption = "By Register";
      buttonTool60.SharedPropsInternal.Caption = "By Patient";
      popupMenuTool22.SharedPropsInternal.Caption = "Tag Maintenance Option 2";
      popupMenuTool22.SharedPropsInternal.Enabled = false;
      popupMenuTool22.SharedPropsInternal.Visible = false;
      popupMenuTool22.Tools.AddRange (new ToolBase[] {
            buttonTool61,
            buttonTool62});
      buttonTool63.SharedPropsInternal.Caption = "By Register";
      buttonTool64.SharedPropsInternal.Caption = "By Patient";
      popupMenuTool23.SharedPropsInternal.Caption = "Tag Maintenance Option 3";
      popupMenuTool23.SharedPropsInternal.Enabled = false;
      popupMenuTool23.SharedPropsInternal.Visible = false;
      popupMenuTool23.Tools.AddRange (new ToolBase[] {
            buttonTool65,
            buttonTool66});
      buttonTool67.SharedPropsInternal.Caption = "By Register";
      buttonTool68.SharedPropsInternal.Caption = "By Patient";
      popupMenuTool24.SharedPropsInternal.Caption = "Edit";
      popupMenuTool24.Tools.AddRange (new ToolBase[] {
            buttonTool69,
            buttonTool70});
      appearance41.Image = 12;
      buttonTool71.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
      buttonTool71.SharedPropsInternal.Caption = "Select All";
      buttonTool71.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
      buttonTool72.SharedPropsInternal.Caption = "Deselect All";
      appearance42.Image = "Help.bmp";
      buttonTool73.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
      buttonTool73.SharedPropsInternal.Caption = "&Reminders Glossary";
      appearance43.Image = "Help.bmp";
      buttonTool74.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
      buttonTool74.SharedPropsInternal.Caption = "&My Measures Glossary";
      buttonTool74.SharedPropsInternal.Enabled = false;
      buttonTool74.SharedPropsInternal.Visible = false;
      buttonTool75.SharedPropsInternal.Caption = "DGenEditTest";
      buttonTool75.SharedPropsInternal.Enabled = false;
      buttonTool75.SharedPropsInternal.Visible = false;
      appearance44.Image = "user.ico";
      buttonTool76.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
      buttonTool76.SharedPropsInternal.Caption = "&Patient Reg Site Parameters";
      buttonTool76.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
      appearance45.Image = "EditTable.bmp";
      buttonTool77.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
      buttonTool77.SharedPropsInternal.Caption = "View Application Log";
      buttonTool77.SharedPropsInternal.MergeOrder = 100;
      popupMenuTool25.SharedPropsInternal.Caption = "Registration &Manager";
      popupMenuTool25.SharedPropsInternal.MergeOrder = 33;
      popupMenuTool25.Tools.AddRange (new ToolBase[] {
            buttonTool78});
      popupMenuTool26.SharedPropsInternal.Caption = "Care Mgmt Glossaries";
      buttonTool79.SharedPropsInternal.Caption = "Test Choice Dialog";
      popupMenuTool27.SharedPropsInternal.Caption = "PopupMenuTool1";
      appearance46.Image = "user.ico";
      buttonTool80.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
      buttonTool80.SharedPropsInternal.Caption = "Mini Registration...";
      appearance47.Image = "user.ico";
      buttonTool81.SharedPropsInternal.AppearancesLarge.Appearance = appearance47;
      appearance48.Image = "user.ico";
      buttonTool81.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
      buttonTool81.SharedPropsInternal.Caption = "New Patient...";
      controlContainerTool2.ControlName = "patientLookup1";
      controlContainerTool2.SharedPropsInternal.Width = 258;
      appearance49.Image = "Error.bmp";
      buttonTool82.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
      buttonTool82.SharedPropsInternal.Caption = "Display Error Checks";
      // Index 42 is the second `Refresh.bmp`; see the image list above.
      appearance50.Image = 42;
      buttonTool83.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
      buttonTool83.SharedPropsInternal.Caption = "Refresh Tab Display";
      buttonTool83.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F5;
      popupMenuTool28.SharedPropsInternal.Caption = "Patient Options";
      // Hidden as a toolbar tool, but still used as the explorer bar's context menu through its
      // key.
      popupMenuTool28.SharedPropsInternal.Visible = false;
      popupMenuTool28.Tools.AddRange (new ToolBase[] {
            buttonTool84});
      buttonTool85.SharedPropsInternal.Caption = "Close Patient";
      // The root tool collection. Every key used by the ribbon, menus, toolbars and context menu
      // above must appear here exactly once.
      this.utbmDiCareMain.Tools.AddRange (new ToolBase[] {
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            labelTool6,
            textBoxTool3,
            buttonTool23,
            popupMenuTool9,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            popupMenuTool11,
            stateButtonTool2,
            buttonTool33,
            popupMenuTool12,
            popupMenuTool17,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            popupMenuTool18,
            popupMenuTool19,
            listTool2,
            listTool3,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            popupMenuTool20,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            popupMenuTool21,
            buttonTool59,
            buttonTool60,
            popupMenuTool22,
            buttonTool63,
            buttonTool64,
            popupMenuTool23,
            buttonTool67,
            buttonTool68,
            popupMenuTool24,
            buttonTool71,
            buttonTool72,
            buttonTool73,
            buttonTool74,
            buttonTool75,
            buttonTool76,
            buttonTool77,
            popupMenuTool25,
            popupMenuTool26,
            buttonTool79,
            popupMenuTool27,
            buttonTool80,
            buttonTool81,
            controlContainerTool2,
            buttonTool82,
            labelTool7,
            buttonTool83,
            popupMenuTool28,
            buttonTool85});
      // Handlers for toolbar events. The Infragistics toolbar manager raises these, separately
      // from the form's own key events.
      this.utbmDiCareMain.BeforeShortcutKeyProcessed += new BeforeShortcutKeyProcessedEventHandler (this.utbmDiCareMain_BeforeShortcutKeyProcessed);
      this.utbmDiCareMain.ToolKeyDown += new ToolKeyEventHandler (this.utbmDiCareMain_ToolKeyDown);
      this.utbmDiCareMain.ToolClick += new ToolClickEventHandler (this.utbmDiCareMain_ToolClick);
      this.utbmDiCareMain.ToolKeyPress += new ToolKeyPressEventHandler (this.utbmDiCareMain_ToolKeyPress);
      // 
      // _DPatientRegMain_Toolbars_Dock_Area_Right
      // 
      this._DPatientRegMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._DPatientRegMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb (191, 219, 255);
      this._DPatientRegMain_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
      this._DPatientRegMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._DPatientRegMain_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
      this._DPatientRegMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point (1075, 158);
      this._DPatientRegMain_Toolbars_Dock_Area_Right.Name = "_DPatientRegMain_Toolbars_Dock_Area_Right";
      this._DPatientRegMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size (8, 598);
      this._DPatientRegMain_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmDiCareMain;
      // 
      // _DPatientRegMain_Toolbars_Dock_Area_Top
      // 
      this._DPatientRegMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._DPatientRegMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb (191, 219, 255);
      this._DPatientRegMain_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
      this._DPatientRegMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._DPatientRegMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point (0, 0);
      this._DPatientRegMain_Toolbars_Dock_Area_Top.Name = "_DPatientRegMain_Toolbars_Dock_Area_Top";
      this._DPatientRegMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size (1083, 158);
      this._DPatientRegMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmDiCareMain;
      // 
      // _DPatientRegMain_Toolbars_Dock_Area_Bottom
      // 
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb (191, 219, 255);
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point (0, 756);
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.Name = "_DPatientRegMain_Toolbars_Dock_Area_Bottom";
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size (1083, 8);
      this._DPatientRegMain_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmDiCareMain;
      // 
      // patientLookup1
      // 
      this.patientLookup1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.patientLookup1.BackColor = System.Drawing.Color.Transparent;
      this.patientLookup1.DisplayText = "";
      this.patientLookup1.DocManager = null;
      // This position only matters until the container tool hosts the control in the ribbon.
      this.patientLookup1.Location = new System.Drawing.Point (820, 60);
      this.patientLookup1.Margin = new System.Windows.Forms.Padding (0);
      this.patientLookup1.MaximumSize = new System.Drawing.Size (250, 35);
      this.patientLookup1.Name = "patientLookup1";
      this.patientLookup1.ParentErrorProvider = null;
      this.patientLookup1.Size = new System.Drawing.Size (250, 35);
      this.patientLookup1.TabIndex = 38;
      this.patientLookup1.KeyDown += new System.Windows.Forms.KeyEventHandler (this.patientLookup1_KeyDown);
      // 
      // DPatientRegMain
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      // With `AutoScroll`, scroll bars appear when the form is smaller than its content, plus a
      // 5-pixel margin.
      this.AutoScroll = true;
      this.AutoScrollMargin = new System.Drawing.Size (5, 5);
      this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.ClientSize = new System.Drawing.Size (788, 781);
      // WinForms docks controls in reverse order of addition. The toolbar dock areas, added last,
      // claim the edges first. The explorer bar then takes the left, and `ultraPanel1` fills the
      // rest. `patientLookup1` is not docked.
      this.Controls.Add (this.patientLookup1);
      this.Controls.Add (this.ultraPanel1);
      this.Controls.Add (this.ultraExplorerBar1);
      this.Controls.Add (this._DPatientRegMain_Toolbars_Dock_Area_Left);
      this.Controls.Add (this._DPatientRegMain_Toolbars_Dock_Area_Right);
      this.Controls.Add (this._DPatientRegMain_Toolbars_Dock_Area_Top);
      this.Controls.Add (this._DPatientRegMain_Toolbars_Dock_Area_Bottom);
      this.Icon = ((System.Drawing.Icon) (resources.GetObject ("$this.Icon")));
      // With `KeyPreview` on, the form's key events fire before those of the focused control.
      this.KeyPreview = true;
      this.Name = "DPatientRegMain";
      // `CenterParent` only applies when the form has a parent or owner at show time.
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "DPatientRegMain";
      this.Load += new System.EventHandler (this.DiCareMain_Load);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler (this.DiCareMain_FormClosed);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler (this.DiCareMain_KeyPress);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler (this.DPatientRegMain_KeyUp);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.DiCareMain_FormClosing);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler (this.DiCareMain_HelpRequested);
      this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler (this.DPatientRegMain_PreviewKeyDown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler (this.DPatientRegMain_KeyDown);
      ((System.ComponentModel.ISupportInitialize) (this.ultraMDIDiCareMain)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (this.ultraExplorerBar1)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (this.ultraGroupBox2)).EndInit ();
      this.ultraGroupBox2.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (this.ultraGroupBox3)).EndInit ();
      this.ultraGroupBox3.ResumeLayout (false);
      this.ultraPanel1.ClientArea.ResumeLayout (false);
      this.ultraPanel1.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (this.utbmDiCareMain)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (this.patientLookup1)).EndInit ();
      // `ResumeLayout(false)` restores layout without forcing an immediate pass.
      this.ResumeLayout (false);
    }

    #endregion Windows Form Designer generated code

    #region Properties (Public)



    #endregion Events (Public)

    #endregion Initialization //####################################################################

    #region Events Handler ///////////////////////////////////////////////////////////////////////////////
    #region Events (Toolbar Manager) ////////////////////////////////////////////////////////////////////


    #region Control Container Tools

    #region Patient Search Text Changed

    private void utbmDiCareMain_ToolValueChanged (object sender, ToolEventArgs e) {


      // Only the tool keyed "PatientSearch" is handled. Other keys fall through with no effect.
      switch (e.Tool.Key) {
        case "PatientSearch" :
          // The lookup text mirrors the tool caption only while the active toolbar is
          // `utbCareMgmtTab` or `utbMainMenu`. Under any other toolbar it is cleared.
          switch (this.utbmDiCareMain.ActiveToolbar.Key) {
            case "utbCareMgmtTab" :
              // The comparison skips assigning a value the lookup already shows.
              if (this.patientLookup1.DisplayText != e.Tool.SharedProps.Caption) {
                this.patientLookup1.DisplayText = e.Tool.SharedProps.Caption;
              }
            break;
            case "utbMainMenu" :
              if (this.patientLookup1.DisplayText != e.Tool.SharedProps.Caption) {
                this.patientLookup1.DisplayText = e.Tool.SharedProps.Caption;
              }
            break;
            default :
              this.patientLookup1.DisplayText = "";
            break;
          }
        break;
      }
    }

    #endregion

    #endregion Control Container Tools

    #endregion Events Toolbar (Manager)  //////////////////////////////////////////////////////////////////
    #region Events MouseClick


    #endregion Events MouseClick //////////////////////////////////////////////////////////////////

    #region Events (Other)  //////////////////////////////////////////////////////////////////
    #endregion Events (Other)  /////////////////////////////////////////////////////////

    #endregion Events Handler ///////////////////////////////////////////////////////////////////////////////



  }
}
