// Stand-in for the Infragistics control library (not the real library): the grid's enums, event
// arguments, layout, override, bands, columns and headers (Infragistics.Win.UltraWinGrid), written
// from this program's callers only. Rows and cells are in GridRows.cs, the controls in
// GridControl.cs, printing in GridPrint.cs. Appearance and style settings are kept and, apart
// from a few colours and images, change nothing on screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, NoEdit, Disabled }

    public enum AllowAddNew { Default, No, Yes }

    public enum AllowColMoving { Default, WithinGroup }

    public enum AllowColSwapping { Default, NotAllowed }

    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }

    public enum ButtonDisplayStyle { Default, OnRowActivate }

    public enum CellClickAction { Default, EditAndSelectText, RowSelect }

    public enum ColumnStyle { Default, Edit, DropDownList, DropDownValidate, CheckBox, Date, DateTime }

    public enum ColumnAutoSizeMode { Default, AllRowsInBand }

    public enum GridEventIds { BeforePerformAction }

    public enum GroupByRowInitialExpansionState { Default, Expanded }

    public enum GroupBySummaryDisplayStyle { Default, Text }

    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }

    public enum MergedCellStyle { Default, Always }

    public enum PerformAutoSizeType { None }

    public enum PropertyCategories { All }

    public enum RowSelectorHeaderStyle { Default, SeparateElement, ColumnChooserButton }

    public enum RowSizing { Default, AutoFixed, AutoFree }

    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

    public enum ScrollStyle { Default, Immediate }

    public enum Scrollbars { Default, Both }

    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }

    public enum SortIndicator { None, Ascending, Descending }

    public enum SupportDataErrorInfo { None, RowsAndCells }

    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }

    public enum UltraGridAction
    {
        EnterEditMode, NextCell, PrevCell, NextRow, PrevRow, NextRowByTab, PrevRowByTab, NextCellByTab,
        PrevCellByTab, FirstCellInRow, LastRowInGrid, AboveCell, AboveRow, BelowCell, BelowRow
    }

    public enum UpdateMode { OnRowChangeOrLostFocus, OnCellChangeOrLostFocus }

    public enum ViewStyle { MultiBand, SingleBand }

    public enum ViewStyleBand { Vertical, OutlookGroupBy }

    // ----- event arguments and handlers -----

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }

        public UltraGridLayout Layout { get; private set; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize)
        {
            Row = row;
            ReInitialize = reInitialize;
        }

        public UltraGridRow Row { get; private set; }

        /// <summary>True when the row was initialized before and its data changed.</summary>
        public bool ReInitialize { get; private set; }
    }

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }

        public UltraGridRow Row { get; private set; }
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }

        public UltraGridCell Cell { get; private set; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }

        public UltraGridCell Cell { get; private set; }
    }

    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    public class ClickCellEventArgs : EventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) { Cell = cell; }

        public UltraGridCell Cell { get; private set; }
    }

    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }

        public UltraGridRow Row { get; private set; }
    }

    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    public class AfterSelectChangeEventArgs : EventArgs
    {
    }

    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public class BeforeUltraGridPerformActionEventArgs : CancelEventArgs
    {
        public BeforeUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }

        public UltraGridAction UltraGridAction { get; private set; }
    }

    public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg)
        {
            Rows = rows;
            DisplayPromptMsg = displayPromptMsg;
        }

        /// <summary>
        /// Rows is internal in this stub, so handlers outside the library cannot read which rows
        /// are about to be deleted, unlike Infragistics, where BeforeRowsDeletedEventArgs.Rows is
        /// public.
        /// </summary>
        internal UltraGridRow[] Rows { get; private set; }

        /// <summary>Whether the grid asks the user before deleting.</summary>
        public bool DisplayPromptMsg { get; set; }
    }

    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    public class BeforeRowFilterDropDownEventArgs : CancelEventArgs
    {
        public BeforeRowFilterDropDownEventArgs(UltraGridColumn column, ValueList valueList)
        {
            Column = column;
            ValueList = valueList;
        }

        public UltraGridColumn Column { get; private set; }

        /// <summary>The filter choices about to be shown; handlers may remove some.</summary>
        public ValueList ValueList { get; private set; }
    }

    public delegate void BeforeRowFilterDropDownEventHandler(object sender, BeforeRowFilterDropDownEventArgs e);

    // ----- layout -----

    /// <summary>Enables and disables some of the grid's events.</summary>
    public class GridEventManager
    {
        private readonly HashSet<GridEventIds> disabled = new HashSet<GridEventIds>();

        public void SetEnabled(GridEventIds id, bool enabled)
        {
            if (enabled) disabled.Remove(id);
            else disabled.Add(id);
        }

        internal bool IsEnabled(GridEventIds id)
        {
            return !disabled.Contains(id);
        }
    }

    public class GroupByBox
    {
        private Appearance appearance, bandLabelAppearance, promptAppearance;

        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public Appearance BandLabelAppearance { get { return bandLabelAppearance ?? (bandLabelAppearance = new Appearance()); } set { bandLabelAppearance = value; } }
        public Appearance PromptAppearance { get { return promptAppearance ?? (promptAppearance = new Appearance()); } set { promptAppearance = value; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    /// <summary>The grid's only row scroll region: the scroll position of its rows.</summary>
    public class RowScrollRegion
    {
        private readonly UltraGridLayout layout;

        internal RowScrollRegion(UltraGridLayout layout) { this.layout = layout; }

        /// <summary>The visible index of the first row shown.</summary>
        public int ScrollPosition
        {
            get
            {
                var grid = layout.Grid as UltraGrid;
                return grid == null ? 0 : grid.FirstShownVisibleIndex;
            }
            set
            {
                var grid = layout.Grid as UltraGrid;
                if (grid != null) grid.FirstShownVisibleIndex = value;
            }
        }

        public void ScrollRowIntoView(UltraGridRow row)
        {
            var grid = layout.Grid as UltraGrid;
            if (grid != null) grid.ScrollRowIntoView(row);
        }
    }

    public class RowScrollRegionsCollection : KeyedSubObjectsCollectionBase<RowScrollRegion>
    {
        internal RowScrollRegionsCollection(UltraGridLayout layout)
        {
            Add(new RowScrollRegion(layout));
        }
    }

    /// <summary>Layouts kept by key (the program only reads them).</summary>
    public class LayoutsCollection : KeyedSubObjectsCollectionBase<UltraGridLayout>
    {
    }

    /// <summary>
    /// Settings that apply to all bands unless a band or column says otherwise. Only the
    /// selection, click, update, add and delete settings change behaviour.
    /// </summary>
    public class UltraGridOverride
    {
        private Appearance activeCellAppearance, activeRowAppearance, cardAreaAppearance, cellAppearance,
            dataErrorCellAppearance, groupByRowAppearance, headerAppearance, rowAppearance,
            selectedRowAppearance, templateAddRowAppearance;
        private readonly UltraGridLayout layout;
        private DefaultableBoolean allowUpdate, allowDelete, allowRowFiltering;
        private SelectType selectTypeRow;
        private CellClickAction cellClickAction;

        internal UltraGridOverride(UltraGridLayout layout) { this.layout = layout; }

        private void Changed()
        {
            if (layout != null) layout.OnChanged();
        }

        public DefaultableBoolean AllowUpdate { get { return allowUpdate; } set { allowUpdate = value; Changed(); } }
        public DefaultableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; Changed(); } }
        public DefaultableBoolean AllowRowFiltering { get { return allowRowFiltering; } set { allowRowFiltering = value; Changed(); } }
        public SelectType SelectTypeRow { get { return selectTypeRow; } set { selectTypeRow = value; Changed(); } }
        public CellClickAction CellClickAction { get { return cellClickAction; } set { cellClickAction = value; Changed(); } }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public DefaultableBoolean GroupByColumnsHidden { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public int CellPadding { get; set; }
        public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
        public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public MergedCellStyle MergedCellStyle { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSizing RowSizing { get; set; }
        public int RowSizingAutoMaxLines { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }

        public Appearance ActiveCellAppearance { get { return activeCellAppearance ?? (activeCellAppearance = new Appearance()); } set { activeCellAppearance = value; } }
        public Appearance ActiveRowAppearance { get { return activeRowAppearance ?? (activeRowAppearance = new Appearance()); } set { activeRowAppearance = value; } }
        public Appearance CardAreaAppearance { get { return cardAreaAppearance ?? (cardAreaAppearance = new Appearance()); } set { cardAreaAppearance = value; } }
        public Appearance CellAppearance { get { return cellAppearance ?? (cellAppearance = new Appearance()); } set { cellAppearance = value; } }
        public Appearance DataErrorCellAppearance { get { return dataErrorCellAppearance ?? (dataErrorCellAppearance = new Appearance()); } set { dataErrorCellAppearance = value; } }
        public Appearance GroupByRowAppearance { get { return groupByRowAppearance ?? (groupByRowAppearance = new Appearance()); } set { groupByRowAppearance = value; } }
        public Appearance HeaderAppearance { get { return headerAppearance ?? (headerAppearance = new Appearance()); } set { headerAppearance = value; } }
        public Appearance RowAppearance { get { return rowAppearance ?? (rowAppearance = new Appearance()); } set { rowAppearance = value; } }
        public Appearance SelectedRowAppearance { get { return selectedRowAppearance ?? (selectedRowAppearance = new Appearance()); } set { selectedRowAppearance = value; } }
        public Appearance TemplateAddRowAppearance { get { return templateAddRowAppearance ?? (templateAddRowAppearance = new Appearance()); } set { templateAddRowAppearance = value; } }
    }

    /// <summary>
    /// The grid's layout: its band, overrides and value lists. A grid has one display layout;
    /// printing and exporting work on a copy whose IsPrintLayout or IsExportLayout is true.
    /// </summary>
    public class UltraGridLayout : KeyedSubObjectBase
    {
        private readonly UltraGridBase grid;
        private readonly BandsCollection bands;
        private readonly UltraGridOverride over;
        private readonly ValueListsCollection valueLists = new ValueListsCollection();
        private RowScrollRegionsCollection rowScrollRegions;
        private GroupByBox groupByBox;
        private Appearance appearance, captionAppearance;
        private AutoFitStyle autoFitStyle;

        internal UltraGridLayout(UltraGridBase grid)
        {
            this.grid = grid;
            bands = new BandsCollection(this);
            over = new UltraGridOverride(this);
        }

        public UltraGridBase Grid { get { return grid; } }

        public BandsCollection Bands { get { return bands; } }

        /// <summary>The collection the designer adds its predefined bands to.</summary>
        public BandsCollection BandsSerializer { get { return bands; } }

        public UltraGridOverride Override { get { return over; } }

        public ValueListsCollection ValueLists { get { return valueLists; } }

        public RowScrollRegionsCollection RowScrollRegions
        {
            get { return rowScrollRegions ?? (rowScrollRegions = new RowScrollRegionsCollection(this)); }
        }

        public GroupByBox GroupByBox { get { return groupByBox ?? (groupByBox = new GroupByBox()); } }

        public bool IsPrintLayout { get; internal set; }

        public bool IsExportLayout { get; internal set; }

        public AutoFitStyle AutoFitStyle { get { return autoFitStyle; } set { autoFitStyle = value; OnChanged(); } }

        public TabNavigation TabNavigation { get; set; }

        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public Appearance CaptionAppearance { get { return captionAppearance ?? (captionAppearance = new Appearance()); } set { captionAppearance = value; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        /// <summary>Takes over the column settings (by key) and overrides of another layout.</summary>
        public void Load(UltraGridLayout source, PropertyCategories categories)
        {
            // The categories argument is ignored in this stub. Only four override settings are
            // copied, plus the hidden state, width, caption and position of the first band's
            // columns, matched by key. Infragistics instead takes over the source layout's
            // properties in the given categories.
            if (source == null || source == this) return;
            Override.AllowUpdate = source.Override.AllowUpdate;
            Override.AllowDelete = source.Override.AllowDelete;
            Override.SelectTypeRow = source.Override.SelectTypeRow;
            Override.CellClickAction = source.Override.CellClickAction;
            if (source.Bands.Count == 0) return;
            UltraGridBand to = PrimaryBand;
            foreach (UltraGridColumn from in source.Bands[0].Columns)
            {
                UltraGridColumn col = to.Columns[from.Key];
                if (col == null) continue;
                col.Hidden = from.Hidden;
                col.Width = from.Width;
                col.Header.Caption = from.Header.Caption;
                col.Header.VisiblePosition = from.Header.VisiblePosition;
            }
        }

        /// <summary>The band the grid shows (made on first use when the designer made none).</summary>
        internal UltraGridBand PrimaryBand
        {
            get
            {
                if (bands.Count == 0) bands.AddDefault(new UltraGridBand("Band 0", -1));
                return bands[0];
            }
        }

        internal void OnChanged()
        {
            if (grid != null && !IsPrintLayout && !IsExportLayout) grid.OnLayoutChanged();
        }

        /// <summary>A copy of this layout for printing or exporting, with its own band and columns.</summary>
        internal UltraGridLayout CloneForOutput(bool print)
        {
            var copy = new UltraGridLayout(grid);
            copy.IsPrintLayout = print;
            copy.IsExportLayout = !print;
            copy.Key = Key;
            copy.Override.AllowUpdate = Override.AllowUpdate;
            copy.Override.SelectTypeRow = Override.SelectTypeRow;
            UltraGridBand source = PrimaryBand;
            var band = new UltraGridBand(source.Key, -1);
            copy.bands.AddDefault(band);
            foreach (UltraGridColumn col in source.OrderedColumns)
                band.Columns.Add(col.CloneForOutput());
            return copy;
        }
    }

    public class BandsCollection : KeyedSubObjectsCollectionBase<UltraGridBand>
    {
        private readonly UltraGridLayout layout;
        private bool defaultBand;

        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

        /// <summary>Adds a band; a band from the designer replaces the one made on first use.</summary>
        public override UltraGridBand Add(UltraGridBand band)
        {
            if (defaultBand && Count == 1)
            {
                UltraGridBand made = this[0];
                RemoveAt(0);
                defaultBand = false;
                // Columns the grid already knew (a bound schema) are merged by key.
                foreach (UltraGridColumn col in made.Columns)
                    if (!band.Columns.Exists(col.Key)) band.Columns.Add(col);
            }
            return base.Add(band);
        }

        internal void AddDefault(UltraGridBand band)
        {
            base.Add(band);
            defaultBand = true;
        }

        protected override void OnAdded(UltraGridBand item)
        {
            item.Layout = layout;
        }
    }

    public class UltraGridBand : KeyedSubObjectBase
    {
        private readonly ColumnsCollection columns;
        private readonly GroupsCollection groups = new GroupsCollection();
        private readonly SortedColumnsCollection sortedColumns;
        private readonly List<UltraGridColumn> order = new List<UltraGridColumn>();
        private bool colHeadersVisible = true;

        /// <summary>
        /// The stub ignores parentIndex, so every band acts as a root band and child bands are
        /// never formed. In Infragistics, -1 marks the root band and other values name the parent
        /// band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) : base(key)
        {
            columns = new ColumnsCollection(this);
            sortedColumns = new SortedColumnsCollection(this);
        }

        public UltraGridLayout Layout { get; internal set; }

        public ColumnsCollection Columns { get { return columns; } }

        public GroupsCollection Groups { get { return groups; } }

        public SortedColumnsCollection SortedColumns { get { return sortedColumns; } }

        public bool ColHeadersVisible
        {
            get { return colHeadersVisible; }
            set { colHeadersVisible = value; OnLayoutChanged(); }
        }

        internal UltraGridBase Grid { get { return Layout == null ? null : Layout.Grid; } }

        internal bool IsOutputBand { get { return Layout != null && (Layout.IsPrintLayout || Layout.IsExportLayout); } }

        /// <summary>Adds a new row to the bound list, makes it the active row and returns it.</summary>
        public UltraGridRow AddNew()
        {
            UltraGridBase grid = Grid;
            return grid == null ? null : grid.AddNewRow();
        }

        /// <summary>The columns in the order they are shown.</summary>
        internal List<UltraGridColumn> OrderedColumns { get { return new List<UltraGridColumn>(order); } }

        internal int PositionOf(UltraGridColumn column)
        {
            return order.IndexOf(column);
        }

        /// <summary>Changes whenever a column is added or removed (rows rebuild their cells then).</summary>
        internal int ColumnsVersion { get; private set; }

        internal void OnColumnAdded(UltraGridColumn column)
        {
            ColumnsVersion++;
            order.Add(column);
            bool designed = false;
            foreach (UltraGridColumn c in order)
                if (c.Header.DesignPosition.HasValue) designed = true;
            if (designed)
            {
                // Designer columns are placed by the positions the designer gave them.
                var positions = new Dictionary<UltraGridColumn, int>();
                for (int i = 0; i < order.Count; i++) positions[order[i]] = i;
                order.Sort((a, b) =>
                {
                    int pa = a.Header.DesignPosition ?? int.MaxValue, pb = b.Header.DesignPosition ?? int.MaxValue;
                    return pa != pb ? pa.CompareTo(pb) : positions[a].CompareTo(positions[b]);
                });
            }
            if (column.DesignSortIndicator == SortIndicator.Ascending || column.DesignSortIndicator == SortIndicator.Descending)
                sortedColumns.AddQuiet(column, column.DesignSortIndicator == SortIndicator.Descending);
            OnLayoutChanged();
        }

        internal void OnColumnRemoved(UltraGridColumn column)
        {
            ColumnsVersion++;
            order.Remove(column);
            sortedColumns.RemoveQuiet(column);
            OnLayoutChanged();
        }

        /// <summary>Moves a column to a display position; the others shift.</summary>
        internal void MoveColumn(UltraGridColumn column, int position)
        {
            if (!order.Remove(column)) return;
            if (position < 0) position = 0;
            if (position > order.Count) position = order.Count;
            order.Insert(position, column);
            foreach (UltraGridColumn c in order) c.Header.DesignPosition = null;
            OnLayoutChanged();
        }

        /// <summary>
        /// Takes the bound list's properties as columns: a column already there with the same
        /// key (from the designer or an earlier binding) keeps its settings, others are made;
        /// columns the list does not have are dropped.
        /// </summary>
        internal void BindSchema(PropertyDescriptorCollection properties)
        {
            var keep = new List<UltraGridColumn>();
            if (properties != null)
            {
                foreach (PropertyDescriptor pd in properties)
                {
                    // Child lists (DataRowView exposes relations this way) are not columns here.
                    if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                    UltraGridColumn col = columns[pd.Name];
                    if (col == null)
                    {
                        col = new UltraGridColumn(pd.Name);
                        col.Property = pd;
                        columns.Add(col);
                    }
                    col.Property = pd;
                    keep.Add(col);
                }
            }
            if (properties == null) return;
            foreach (UltraGridColumn col in columns)
                if (!keep.Contains(col)) columns.Remove(col);
        }

        internal void OnLayoutChanged()
        {
            if (Layout != null) Layout.OnChanged();
        }
    }

    public class ColumnsCollection : KeyedSubObjectsCollectionBase<UltraGridColumn>
    {
        private readonly UltraGridBand band;

        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        internal ColumnsCollection() { }

        protected override void OnAdded(UltraGridColumn item)
        {
            if (band == null) return;
            item.Band = band;
            band.OnColumnAdded(item);
        }

        protected override void OnRemoved(UltraGridColumn item)
        {
            if (band == null) return;
            band.OnColumnRemoved(item);
            item.Band = null;
        }
    }

    public class GroupsCollection : KeyedSubObjectsCollectionBase<UltraGridGroup>
    {
    }

    /// <summary>A column group; this program's grids have none.</summary>
    public class UltraGridGroup : KeyedSubObjectBase
    {
        private readonly ColumnsCollection columns = new ColumnsCollection();

        public ColumnsCollection Columns { get { return columns; } }
    }

    /// <summary>The band's sort: columns with their direction, applied to the rows at once.</summary>
    public class SortedColumnsCollection : KeyedSubObjectsCollectionBase<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly HashSet<UltraGridColumn> descending = new HashSet<UltraGridColumn>();

        internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }

        /// <summary>Sorts by the column with the given key (after the columns already sorted).</summary>
        public UltraGridColumn Add(string key, bool descending)
        {
            UltraGridColumn col = band.Columns[key];
            if (col == null) throw new ArgumentException("No column with key " + key);
            AddQuiet(col, descending);
            RefreshSort(false);
            return col;
        }

        public void RefreshSort(bool groupByChanged)
        {
            UltraGridBase grid = band.Grid;
            if (grid != null && !band.IsOutputBand) grid.ApplySort();
        }

        internal bool IsDescending(UltraGridColumn column)
        {
            return descending.Contains(column);
        }

        internal void AddQuiet(UltraGridColumn column, bool desc)
        {
            if (!List.Contains(column)) List.Add(column);
            if (desc) descending.Add(column);
            else descending.Remove(column);
        }

        internal void RemoveQuiet(UltraGridColumn column)
        {
            List.Remove(column);
            descending.Remove(column);
        }

        protected override void OnRemoved(UltraGridColumn item)
        {
            descending.Remove(item);
        }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private Appearance appearance;

        internal ColumnHeader(UltraGridColumn column) { this.column = column; }

        public UltraGridColumn Column { get { return column; } }

        /// <summary>The header text; the column key until set.</summary>
        public string Caption
        {
            get { return caption ?? column.Key; }
            set { caption = value; column.OnChanged(); }
        }

        public string ToolTipText { get; set; }

        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }

        /// <summary>The position among the band's columns (hidden ones included).</summary>
        public int VisiblePosition
        {
            get
            {
                UltraGridBand band = column.Band;
                if (band == null) return DesignPosition ?? 0;
                return band.PositionOf(column);
            }
            set
            {
                UltraGridBand band = column.Band;
                if (band == null) DesignPosition = value;
                else band.MoveColumn(column, value);
            }
        }

        /// <summary>A position given before the column joined a band (designer code).</summary>
        internal int? DesignPosition { get; set; }

        internal string RawCaption { get { return caption; } }
    }

    public class UltraGridColumn : KeyedSubObjectBase
    {
        private readonly ColumnHeader header;
        private bool hidden;
        private int width = 100;
        private Activation cellActivation = Activation.AllowEdit;
        private CellClickAction cellClickAction;
        private ColumnStyle style;
        private IValueList valueList;
        private string format;
        private Appearance cellAppearance;
        private object editorControl;
        private CheckEditor checkEditor;
        private EmbeddableEditorBase plainEditor;

        public UltraGridColumn(string key) : base(key)
        {
            header = new ColumnHeader(this);
        }

        public UltraGridColumn(string key, int index) : this(key)
        {
        }

        /// <summary>The designer's form: key, index, value list, sort position, sort direction, hidden.</summary>
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden)
            : this(key)
        {
            this.valueList = valueList as IValueList;
            this.hidden = hidden;
            DesignSortIndicator = sortIndicator;
        }

        public UltraGridBand Band { get; internal set; }

        public ColumnHeader Header { get { return header; } }

        public bool Hidden { get { return hidden; } set { hidden = value; OnChanged(); } }

        public int Width { get { return width; } set { width = value; OnChanged(); } }

        public int MinWidth { get; set; }

        public int MaxWidth { get; set; }

        public int MaxLength { get; set; }

        public Activation CellActivation { get { return cellActivation; } set { cellActivation = value; OnChanged(); } }

        public CellClickAction CellClickAction { get { return cellClickAction; } set { cellClickAction = value; OnChanged(); } }

        public ColumnStyle Style { get { return style; } set { style = value; OnChanged(); } }

        /// <summary>A ValueList or an UltraDropDown whose texts the cells show for their values.</summary>
        public IValueList ValueList { get { return valueList; } set { valueList = value; OnChanged(); } }

        /// <summary>The format the cell values are shown with (as for ToString(format)).</summary>
        public string Format { get { return format; } set { format = value; OnChanged(); } }

        public Type DataType
        {
            get { return Property != null ? Property.PropertyType : typeof(string); }
        }

        /// <summary>A control whose editor the cells use (an UltraComboEditor with buttons).</summary>
        public object EditorControl { get { return editorControl; } set { editorControl = value; OnChanged(); } }

        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }

        public Appearance CellAppearance { get { return cellAppearance ?? (cellAppearance = new Appearance()); } set { cellAppearance = value; } }

        /// <summary>Widens the column to fit its header and the texts of its rows.</summary>
        public void PerformAutoResize(PerformAutoSizeType type, bool includeHeader)
        {
            // The stub ignores both type and includeHeader and always sizes through the UltraGrid.
            // Only a grid of that class resizes; any other grid leaves the width unchanged. In
            // Infragistics, includeHeader decides whether the header text counts towards the
            // width.
            UltraGridBase grid = Band == null ? null : Band.Grid;
            var g = grid as UltraGrid;
            if (g != null) g.AutoResizeColumn(this);
        }

        /// <summary>The property of the bound list items this column shows (null when unbound).</summary>
        internal PropertyDescriptor Property { get; set; }

        internal SortIndicator DesignSortIndicator { get; private set; }

        internal bool IsCheckBox
        {
            get
            {
                if (style == ColumnStyle.CheckBox) return true;
                if (style != ColumnStyle.Default || valueList != null) return false;
                Type t = DataType;
                return t == typeof(bool) || t == typeof(bool?);
            }
        }

        /// <summary>Whether the cells pick their value from a list.</summary>
        internal bool IsDropDown
        {
            get
            {
                if (IsCheckBox) return false;
                if (valueList != null) return style != ColumnStyle.Edit;
                return style == ColumnStyle.DropDownList || style == ColumnStyle.DropDownValidate ||
                    EditorControl is UltraWinEditors.UltraComboEditor;
            }
        }

        internal CheckEditor CheckEditor { get { return checkEditor ?? (checkEditor = new CheckEditor()); } }

        internal EmbeddableEditorBase PlainEditor
        {
            get
            {
                if (plainEditor == null)
                    plainEditor = IsDropDown ? (EmbeddableEditorBase)new EditorWithCombo() : new EmbeddableEditorBase();
                return plainEditor;
            }
        }

        /// <summary>Takes a width the user dragged on screen.</summary>
        internal void SetWidthQuietly(int value)
        {
            width = value;
        }

        internal void OnChanged()
        {
            plainEditor = null;
            if (Band != null) Band.OnLayoutChanged();
        }

        internal UltraGridColumn CloneForOutput()
        {
            var copy = new UltraGridColumn(Key);
            copy.header.Caption = header.RawCaption;
            copy.header.ToolTipText = header.ToolTipText;
            copy.hidden = hidden;
            copy.width = width;
            copy.cellActivation = cellActivation;
            copy.style = style;
            copy.valueList = valueList;
            copy.format = format;
            copy.Property = Property;
            copy.Tag = Tag;
            copy.editorControl = editorControl;
            copy.SourceColumn = this;
            return copy;
        }

        /// <summary>For a print or export column: the display column it copies.</summary>
        internal UltraGridColumn SourceColumn { get; private set; }
    }

    public class CheckedListSettings
    {
        public string CheckStateMember { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid.CalcManager
{
    internal static class NamespaceMarker { }
}
