/*
 * A user control that shows rows in a grid under a toolbar with Add, Edit, Delete, OK and Cancel
 * buttons. The host binds a DataTable or DataView through DataSource, reads pending edits from
 * UpdateList, saves them, then calls AcceptChanges to clear them. OK and Cancel do not close
 * anything; each raises a Before event that a handler may veto and then an After event. ReadOnly
 * switches the toolbar buttons and the grid's permissions together, and toolbar shortcut keys act
 * only while the grid has focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;

namespace TelleRix
{
	/// <summary>
	/// Summary description for MultipleItemEditor.
	/// </summary>
	public class MultipleItemEditor : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Tools are looked up by their string keys ("Add", "Edit", "Delete", "OK", "Cancel") in
        /// the constructor, ShowOKCancel and ApplyReadOnlySetting, so renaming a key in
        /// InitializeComponent makes those lookups fail.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbmMain;
        private System.Windows.Forms.Panel MultipleItemEditor_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MultipleItemEditor_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MultipleItemEditor_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MultipleItemEditor_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MultipleItemEditor_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// The grid whose data, permissions and row heights every member below reads or changes; it
        /// is reached only through this field, so swapping it via the UltraGrid property redirects
        /// all of them.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdItems;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Holds three columns and three preset rows built in InitializeComponent; nothing in this
        /// class assigns it to the grid.
        /// </summary>
        public Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

        private System.ComponentModel.IContainer components = null;

        private DialogResult m_dlgResult = DialogResult.None;
        /// <summary>
        /// Starts true to match the designer, where OK and Cancel are visible.
        /// </summary>
        private bool m_bShowOKCancel = true;
        /// <summary>
        /// Starts false to match the designer's AllowUpdate, AllowAddNew and AllowDelete settings,
        /// so assigning ReadOnly = false first changes nothing.
        /// </summary>
        private bool m_bReadOnly = false;

        /// <summary>
        /// Only stored and returned through the ExternalRPCText property; no code in this control
        /// reads it.
        /// </summary>
        private ExternalRPCText m_extRPCText = new ExternalRPCText();

        /// <summary>
        /// Only stored and returned through SubDefDataTable; no code in this control reads it.
        /// </summary>
        private System.Data.DataTable m_dtSubDef = null;
        
        public event CancelEventHandler BeforeOKClick;
        public event EventHandler AfterOKClick;

        public event CancelEventHandler BeforeCancelClick;
        public event EventHandler AfterCancelClick;

        /// <summary>
        /// These public fields are also exposed through the DropDownEditorButton and
        /// UltraTextEditor properties; nothing in this control reads them.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.DropDownEditorButton m_ddeb = null;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor m_ute = null;

        /// <summary>
        /// Leaves OK and Cancel visible as laid out in the designer.
        /// </summary>
        public MultipleItemEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Custom control initialization here
            InitializeControl();
        }

        /// <summary>
        /// Passing false hides OK and Cancel for embedding in a host that supplies its own buttons.
        /// </summary>
        public MultipleItemEditor(bool bShowOKCancel)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // This must run after InitializeComponent, because the tools looked up by key exist
            // only once that call has built them.
            m_bShowOKCancel = bShowOKCancel;

            this.utbmMain.Tools["OK"].SharedProps.Visible = bShowOKCancel;

            this.utbmMain.Tools["Cancel"].SharedProps.Visible = bShowOKCancel;


            // Custom control initialization here
            InitializeControl();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns imageList1, utbmMain and ultraDataSource1. The grid,
			// panel and dock areas are child controls, so base.Dispose releases them.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleItemEditor));
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn HADate = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HA Date");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn HAStatus = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HA Status");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn HAComment = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HA Comment");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar5 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Spacer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OK");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add");
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1_1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Spacer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OK");
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.MultipleItemEditor_Fill_Panel = new System.Windows.Forms.Panel();
			this.ugdItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._MultipleItemEditor_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MultipleItemEditor_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MultipleItemEditor_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.utbmMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.MultipleItemEditor_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugdItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utbmMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Delete.bmp");
			this.imageList1.Images.SetKeyName(1, "DeleteTable.bmp");
			this.imageList1.Images.SetKeyName(2, "EditInformation.bmp");
			this.imageList1.Images.SetKeyName(3, "NewCard.bmp");
			this.imageList1.Images.SetKeyName(4, "NewDocument.bmp");
			this.imageList1.Images.SetKeyName(5, "Save.bmp");
			this.imageList1.Images.SetKeyName(6, "SuccessComplete.bmp");
			this.imageList1.Images.SetKeyName(7, "Critical.bmp");
			this.imageList1.Images.SetKeyName(8, "OK.bmp");
			// 
			// MultipleItemEditor_Fill_Panel
			// 
			this.MultipleItemEditor_Fill_Panel.Controls.Add(this.ugdItems);
			this.MultipleItemEditor_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.MultipleItemEditor_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MultipleItemEditor_Fill_Panel.Location = new System.Drawing.Point(0, 28);
			this.MultipleItemEditor_Fill_Panel.Name = "MultipleItemEditor_Fill_Panel";
			this.MultipleItemEditor_Fill_Panel.Size = new System.Drawing.Size(321, 157);
			this.MultipleItemEditor_Fill_Panel.TabIndex = 0;
			// 
			// ugdItems
			// 
			appearance42.BackColor = System.Drawing.SystemColors.Window;
			appearance42.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugdItems.DisplayLayout.Appearance = appearance42;
			this.ugdItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance43.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance43.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdItems.DisplayLayout.GroupByBox.Appearance = appearance43;
			appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugdItems.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
			this.ugdItems.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance45.BackColor2 = System.Drawing.SystemColors.Control;
			appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugdItems.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
			this.ugdItems.DisplayLayout.MaxColScrollRegions = 1;
			this.ugdItems.DisplayLayout.MaxRowScrollRegions = 1;
			appearance46.BackColor = System.Drawing.SystemColors.Window;
			appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugdItems.DisplayLayout.Override.ActiveCellAppearance = appearance46;
			appearance47.BackColor = System.Drawing.SystemColors.Highlight;
			appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugdItems.DisplayLayout.Override.ActiveRowAppearance = appearance47;
			this.ugdItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ugdItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.ugdItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ugdItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugdItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance48.BackColor = System.Drawing.SystemColors.Window;
			this.ugdItems.DisplayLayout.Override.CardAreaAppearance = appearance48;
			appearance49.BorderColor = System.Drawing.Color.Silver;
			appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugdItems.DisplayLayout.Override.CellAppearance = appearance49;
			this.ugdItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugdItems.DisplayLayout.Override.CellPadding = 0;
			appearance50.BackColor = System.Drawing.SystemColors.Control;
			appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance50.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdItems.DisplayLayout.Override.GroupByRowAppearance = appearance50;
			appearance51.TextHAlignAsString = "Left";
			this.ugdItems.DisplayLayout.Override.HeaderAppearance = appearance51;
			this.ugdItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugdItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance52.BackColor = System.Drawing.SystemColors.Window;
			appearance52.BorderColor = System.Drawing.Color.Silver;
			this.ugdItems.DisplayLayout.Override.RowAppearance = appearance52;
			this.ugdItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugdItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.ugdItems.DisplayLayout.Override.RowSizingAutoMaxLines = 5;
			this.ugdItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugdItems.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugdItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
			appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugdItems.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
			this.ugdItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugdItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugdItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ugdItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugdItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ugdItems.Location = new System.Drawing.Point(0, 0);
			this.ugdItems.Name = "ugdItems";
			this.ugdItems.Size = new System.Drawing.Size(321, 157);
			this.ugdItems.TabIndex = 0;
			this.ugdItems.Text = "ultraGrid1";
			this.ugdItems.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
			this.ugdItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugdItems_AfterCellUpdate);
			// 
			// _MultipleItemEditor_Toolbars_Dock_Area_Left
			// 
			this._MultipleItemEditor_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MultipleItemEditor_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this._MultipleItemEditor_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._MultipleItemEditor_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MultipleItemEditor_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
			this._MultipleItemEditor_Toolbars_Dock_Area_Left.Name = "_MultipleItemEditor_Toolbars_Dock_Area_Left";
			this._MultipleItemEditor_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 157);
			this._MultipleItemEditor_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmMain;
			// 
			// _MultipleItemEditor_Toolbars_Dock_Area_Right
			// 
			this._MultipleItemEditor_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MultipleItemEditor_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this._MultipleItemEditor_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._MultipleItemEditor_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MultipleItemEditor_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(321, 28);
			this._MultipleItemEditor_Toolbars_Dock_Area_Right.Name = "_MultipleItemEditor_Toolbars_Dock_Area_Right";
			this._MultipleItemEditor_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 157);
			this._MultipleItemEditor_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmMain;
			// 
			// _MultipleItemEditor_Toolbars_Dock_Area_Top
			// 
			this._MultipleItemEditor_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MultipleItemEditor_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this._MultipleItemEditor_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._MultipleItemEditor_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MultipleItemEditor_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._MultipleItemEditor_Toolbars_Dock_Area_Top.Name = "_MultipleItemEditor_Toolbars_Dock_Area_Top";
			this._MultipleItemEditor_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(321, 28);
			this._MultipleItemEditor_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmMain;
			// 
			// _MultipleItemEditor_Toolbars_Dock_Area_Bottom
			// 
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 185);
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom.Name = "_MultipleItemEditor_Toolbars_Dock_Area_Bottom";
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(321, 0);
			this._MultipleItemEditor_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmMain;
			// 
			// utbmMain
			// 
			this.utbmMain.DesignerFlags = 1;
			this.utbmMain.DockWithinContainer = this;
			this.utbmMain.ImageListSmall = this.imageList1;
			this.utbmMain.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.utbmMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.utbmMain.ShowFullMenusDelay = 500;
			this.utbmMain.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
			ultraToolbar5.DockedColumn = 0;
			ultraToolbar5.DockedRow = 0;
			ultraToolbar5.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										  buttonTool31,
																										  buttonTool32,
																										  buttonTool33,
																										  labelTool1,
																										  buttonTool41,
																										  buttonTool42});
			ultraToolbar5.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar5.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar5.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar5.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar5.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar5.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar5.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Beside;
			ultraToolbar5.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar5.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
			ultraToolbar5.Text = "Main";
			this.utbmMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																									 ultraToolbar5});
			this.utbmMain.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance54.Image = "NewDocument.bmp";
			buttonTool31_1.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
			buttonTool31_1.SharedPropsInternal.Caption = "Add (F2)";
			buttonTool31_1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
			appearance55.Image = "EditInformation.bmp";
			buttonTool32_1.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
			buttonTool32_1.SharedPropsInternal.Caption = "Edit (F3)";
			buttonTool32_1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F3;
			appearance56.Image = "Delete.bmp";
			buttonTool33_1.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
			buttonTool33_1.SharedPropsInternal.Caption = "Delete (Del)";
			buttonTool33_1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
			labelTool1_1.SharedPropsInternal.Caption = "   ";
			labelTool1_1.SharedPropsInternal.Spring = true;
			appearance57.Image = "OK.bmp";
			buttonTool41_1.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
			appearance58.Image = "Critical.bmp";
			buttonTool42_1.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
			this.utbmMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool31_1,
																							  buttonTool32_1,
																							  buttonTool33_1,
																							  labelTool1_1,
																							  buttonTool41_1,
																							  buttonTool42_1});
			this.utbmMain.BeforeShortcutKeyProcessed += new Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventHandler(this.utbmMain_BeforeShortcutKeyProcessed);
			this.utbmMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbmMain_ToolClick);
			// 
			// ultraDataSource1
			// 
			HADate.DataType = typeof(System.DateTime);
			HADate.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
			HAStatus.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
			HAComment.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
																		  HADate,
																		  HAStatus,
																		  HAComment});
			this.ultraDataSource1.Rows.AddRange(new object[] {
																 new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																																	   "HA Date",
																																	   new System.DateTime(2007, 11, 5, 0, 0, 0, 0),
																																	   "HA Status",
																																	   "Y",
																																	   "HA Comment",
																																	   "Here is a comment"}),
																 new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																																	   "HA Date",
																																	   new System.DateTime(2007, 11, 2, 0, 0, 0, 0),
																																	   "HA Status",
																																	   "N",
																																	   "HA Comment",
																																	   "Here is another comment"}),
																 new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																																	   "HA Date",
																																	   new System.DateTime(2007, 11, 12, 0, 0, 0, 0),
																																	   "HA Status",
																																	   "Y",
																																	   "HA Comment",
																																	   "No Comment"})});
			// 
			// MultipleItemEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.MultipleItemEditor_Fill_Panel);
			this.Controls.Add(this._MultipleItemEditor_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._MultipleItemEditor_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._MultipleItemEditor_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._MultipleItemEditor_Toolbars_Dock_Area_Bottom);
			this.Name = "MultipleItemEditor";
			this.Size = new System.Drawing.Size(321, 185);
			this.MultipleItemEditor_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugdItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utbmMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region Properties


        /// <summary>
        /// This value is only stored for the host; nothing in this control sets it.
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult
        {
            get { return m_dlgResult; }
            set { m_dlgResult = value; }
        }

        /// <summary>
        /// The setter only replaces the field. The new grid is not placed in the panel, and the
        /// AfterCellUpdate handler stays attached to the old grid.
        /// </summary>
        public UltraGrid UltraGrid
        {
            get { return ugdItems; }
            set { ugdItems = value; }
        }

        public ExternalRPCText ExternalRPCText
        {
            get { return m_extRPCText; }
            set { m_extRPCText = value; }
        }

        /// <summary>
        /// Assigning a source replaces the design-time binding; UpdateList and AcceptChanges act
        /// only on a DataTable or DataView.
        /// </summary>
        public Object DataSource
        {
            get { return ugdItems.DataSource; }
            set 
            {
                // update the internal property of the control
                ugdItems.DataSource = value;
                
            }
        }

        public UltraToolbarsManager UltraToolBarManager
        {
            get { return utbmMain; }
            set { utbmMain = value; }
        }

        /// <summary>
        /// Each read commits the grid's pending edit. For example, after two cells are changed in
        /// one row of a bound DataTable, this returns a table holding that one modified row. It
        /// keeps returning it until AcceptChanges is called.
        /// </summary>
        public DataTable UpdateList
        {
            get 
            {
                // Only an exact DataTable or DataView matches here; a derived type falls through
                // to null.
                if (DataSource != null && DataSource.GetType() == typeof(DataTable))
                {
                    // update the grid
                    ugdItems.UpdateData();
                    // UpdateData commits the cell still being edited, so it is counted in
                    // GetChanges. GetChanges returns null when there are no pending changes.
                    return ((DataTable)DataSource).GetChanges();
                }
                else
                    if (DataSource != null && DataSource.GetType() == typeof(DataView))
                {
                    // For a DataView, the changes come from the whole underlying table, including
                    // rows that the view's filter hides.
                    ugdItems.UpdateData();
                    return ((DataView)DataSource).Table.GetChanges();
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Unlike ReadOnly, this setter reapplies visibility on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        public bool ShowOKCancel
        {
            get { return m_bShowOKCancel; }

            set
            {
                m_bShowOKCancel = value;

                this.utbmMain.Tools["OK"].SharedProps.Visible = value;

                this.utbmMain.Tools["Cancel"].SharedProps.Visible = value; 
            }
        }

        public bool ReadOnly
        {
            get { return m_bReadOnly; }

            set 
            {
                // Setting the same value again does not reapply the toolbar and grid settings.
                if (m_bReadOnly == value)
                    return;
                
                // apply setting to the tool bar buttons
                ApplyReadOnlySetting(value);

                // update the local variable
                m_bReadOnly = value;
            }
        }

        public Infragistics.Win.UltraWinEditors.DropDownEditorButton DropDownEditorButton
        {
            get { return m_ddeb; }
            set { m_ddeb = value; }
        }

        public Infragistics.Win.UltraWinEditors.UltraTextEditor UltraTextEditor
        {
            get { return m_ute; }
            set { m_ute = value; }
        }

        public DataTable SubDefDataTable
        {
            get { return m_dtSubDef; }
            set { m_dtSubDef = value; }
        }
        #endregion

        #region Private methods

        private void InitializeControl()
        {

        }

        /// <summary>
        /// Call this after the rows from UpdateList are saved; UpdateList then returns null until
        /// new edits are made. Any other DataSource type is left untouched.
        /// </summary>
        public void AcceptChanges()
        {
            // Both branches commit every row of the table, so rows edited through a filtered
            // DataView are committed too, along with hidden ones.
            if (DataSource != null && DataSource.GetType() == typeof(DataTable))
            {
                ((DataTable)DataSource).AcceptChanges();
            }
            else
                if (DataSource != null && DataSource.GetType() == typeof(DataView))
            {
                ((DataView)DataSource).Table.AcceptChanges();
            }
            
        }

        /// <summary>
        /// Add, Edit and Delete are toggled together; the grid's AllowUpdate, AllowAddNew and AllowDelete follow the flag.
        /// </summary>
        private void ApplyReadOnlySetting(bool value)
        {
            // apply to tool bar 
            this.utbmMain.Tools["Add"].SharedProps.Enabled = !value;
            // Disabling the buttons also stops their F2, F3 and Del shortcuts from reaching
            // ToolClick.
            this.utbmMain.Tools["Edit"].SharedProps.Enabled = !value;
            this.utbmMain.Tools["Delete"].SharedProps.Enabled = !value;
            
            // apply to the grid
            if (value == true) // read only is specified
                ugdItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            else
                ugdItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            // For example, ReadOnly = true gives AllowUpdate False, AllowAddNew No and AllowDelete
            // False. Setting it back to false restores True, Yes and True.
            ugdItems.DisplayLayout.Override.AllowAddNew = value ? Infragistics.Win.UltraWinGrid.AllowAddNew.No : Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            ugdItems.DisplayLayout.Override.AllowDelete = value ? Infragistics.Win.DefaultableBoolean.False : Infragistics.Win.DefaultableBoolean.True;

        }

        #endregion
        #region Event methods

        /// <summary>
        /// Each raiser invokes its event only when at least one handler is attached. A derived
        /// class that overrides one without calling base stops that event from reaching hosts.
        /// </summary>
        protected virtual void OnBeforeOKClick(CancelEventArgs e)
        {
            if (BeforeOKClick != null)
                BeforeOKClick(this, e);
        }

        protected virtual void OnAfterOKClick(EventArgs e)
        {
            if (AfterOKClick != null)
                AfterOKClick(this, e);
        }

        protected virtual void OnBeforeCancelClick(CancelEventArgs e)
        {
            if (BeforeCancelClick != null)
                BeforeCancelClick(this, e);
        }

        protected virtual void OnAfterCancelClick(EventArgs e)
        {
            if (AfterCancelClick != null)
                AfterCancelClick(this, e);
        }

        /// <summary>
        /// Wired to utbmMain.ToolClick in InitializeComponent. Being public virtual, it can be
        /// overridden or called directly with a tool's event args.
        /// </summary>
        public virtual void utbmMain_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The case labels must match the tool keys created in InitializeComponent.
            switch (e.Tool.Key)
            {
                case "Add":
                    // Add is ignored while nothing is bound, since the band has no rows to add to.
                    if (ugdItems.DataSource != null)
                        ugdItems.Rows.Band.AddNew();
                    break;

                // Edit has no action here; the grid already edits on cell click.
                case "Edit":
                    break;

                case "Delete":
                    // Only the active row is deleted, even though SelectTypeRow allows several
                    // rows to be selected at once.
                    if (ugdItems.ActiveRow != null)
                        ugdItems.ActiveRow.Delete();
                    break;

                // The Spacer label has Spring set, so it stretches to push OK and Cancel to the
                // right edge; clicking it does nothing.
                case "Spacer":
                    break;

                case "OK":
                    // Any BeforeOKClick handler can veto by setting Cancel, and AfterOKClick then
                    // never fires. The control neither closes nor sets DialogResult; hosts do that
                    // in their handlers.
                    CancelEventArgs ceOK = new CancelEventArgs();
                    // A handler that sets Cancel to true stops AfterOKClick. The same
                    // CancelEventArgs instance is passed to every handler, so a later handler can
                    // clear a flag that an earlier one set.
                    this.OnBeforeOKClick(ceOK);
                    if (ceOK.Cancel != true)
                        this.OnAfterOKClick(new EventArgs());
                    break;

                case "Cancel":
                        // The Cancel button follows the same veto rule as OK.
                        CancelEventArgs ce = new CancelEventArgs();
                        this.OnBeforeCancelClick(ce);
                        if (ce.Cancel != true)
                            this.OnAfterCancelClick(new EventArgs());                    
                    break;


            } // end switch		
                     

        }

        /// <summary>
        /// RowSizing is AutoFree with up to 5 lines, so the row height is recalculated after each
        /// edit to fit the new text.
        /// </summary>
        private void ugdItems_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Row heights grow and shrink with the edited text, up to the five-line limit.
            e.Cell.Row.PerformAutoSize();
        }

        /// <summary>
        /// Toolbar shortcuts (F2, F3, Del) are cancelled unless the grid itself has focus, so
        /// pressing Del in a host's other control never deletes the active row.
        /// </summary>
        private void utbmMain_BeforeShortcutKeyProcessed(object sender, BeforeShortcutKeyProcessedEventArgs e)
        {
            // Cancel is set explicitly on both branches, so any value left from another handler of
            // this event is overwritten.
            if (ugdItems.Focused != true)
                e.Cancel = true;
            else
                e.Cancel = false;
        }


        #endregion
    }

    
}
