// Stand-in for the Infragistics control library (not the real library): the grid's rows, cells
// and their collections (Infragistics.Win.UltraWinGrid), written from this program's callers only.
// A row wraps one item of the bound list (a DataRowView for tables and views); cell values are
// read from and written to that item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        private readonly UltraGridBase grid;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cellsByColumn = new Dictionary<UltraGridColumn, UltraGridCell>();
        private readonly Dictionary<string, object> unboundValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private CellsCollection cells;
        private bool hidden;
        internal UltraGridRow(UltraGridBase grid, UltraGridBand band, object listObject)
        {
            this.grid = grid;
            Band = band;
            ListObject = listObject;
        }

        public UltraGridBand Band { get; private set; }

        /// <summary>The bound list item this row shows (a DataRowView for tables and views).</summary>
        public object ListObject { get; private set; }

        /// <summary>The row's index in the bound list.</summary>
        internal int ListIndex { get; set; }

        public CellsCollection Cells
        {
            get
            {
                if (cells == null || cells.Version != Band.ColumnsVersion)
                {
                    cells = new CellsCollection();
                    cells.Version = Band.ColumnsVersion;
                    foreach (UltraGridColumn col in Band.Columns) cells.AddCell(GetCell(col));
                }
                return cells;
            }
        }

        public bool Hidden
        {
            get { return hidden; }
            set
            {
                if (hidden == value) return;
                hidden = value;
                if (!IsOutputRow) grid.OnRowHiddenChanged(this);
            }
        }

        public bool Selected
        {
            get
            {
                var ug = grid as UltraGrid;
                return ug != null && !IsOutputRow && ug.IsRowSelected(this);
            }
            set
            {
                var ug = grid as UltraGrid;
                if (ug == null || IsOutputRow) return;
                if (value) ug.Selected.Rows.Add(this);
                else ug.Selected.Rows.Remove(this);
            }
        }

        public bool Activated
        {
            get
            {
                var ug = grid as UltraGrid;
                return ug != null && ug.ActiveRow == this;
            }
            set
            {
                var ug = grid as UltraGrid;
                if (ug == null || IsOutputRow) return;
                if (value) ug.ActiveRow = this;
                else if (ug.ActiveRow == this) ug.ActiveRow = null;
            }
        }

        /// <summary>The row's position among the rows shown (hidden and filtered-out rows skipped).</summary>
        public int VisibleIndex
        {
            get
            {
                int i = 0;
                foreach (UltraGridRow row in grid.Rows)
                {
                    if (row == this) return IsShown ? i : -1;
                    if (row.IsShown) i++;
                }
                return -1;
            }
        }

        public void Activate()
        {
            Activated = true;
        }

        public bool Delete()
        {
            return Delete(true);
        }

        public bool Delete(bool displayPrompt)
        {
            if (IsOutputRow) return false;
            return grid.DeleteRows(new[] { this }, displayPrompt);
        }

        /// <summary>Commits the row's pending changes to the bound item.</summary>
        public bool Update()
        {
            if (IsOutputRow) return false;
            return grid.UpdateRow(this);
        }

        public void Refresh()
        {
            grid.OnRowChanged(this);
        }

        /// <summary>
        /// This stub only redraws the row; in Infragistics, PerformAutoSize resizes the row's
        /// height to fit its contents.
        /// </summary>
        public void PerformAutoSize()
        {
            grid.OnRowChanged(this);
        }

        public object GetCellValue(UltraGridColumn column)
        {
            if (column == null) return null;
            PropertyDescriptor pd = column.Property;
            if (pd != null && ListObject != null)
            {
                try
                {
                    return pd.GetValue(ListObject);
                }
                catch (Exception)
                {
                    // A deleted or detached DataRow has no current value.
                    return DBNull.Value;
                }
            }
            object value;
            return unboundValues.TryGetValue(column.Key, out value) ? value : null;
        }

        /// <summary>The text the cell shows: the value list's text for the value, or the value formatted (a date with no time of day as a date).</summary>
        public string GetCellText(UltraGridColumn column)
        {
            return CellText(column, GetCellValue(column));
        }

        internal static string CellText(UltraGridColumn column, object value)
        {
            if (value == null || value is DBNull)
            {
                string none = ValueListText(column.ValueList, value);
                return none ?? string.Empty;
            }
            if (column.ValueList != null)
            {
                var vl = column.ValueList as ValueList;
                if (vl != null && !vl.ShouldDisplayText) return string.Empty;
                string text = ValueListText(column.ValueList, value);
                if (text != null) return text;
            }
            var formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(column.Format))
                return formattable.ToString(column.Format, CultureInfo.CurrentCulture);
            if (value is bool) return (bool)value ? "True" : "False";
            if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero) return ((DateTime)value).ToShortDateString();
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The text of the list item whose value matches, or null.</summary>
        internal static string ValueListText(IValueList list, object value)
        {
            int i = ValueListIndex(list, value);
            return i < 0 ? null : list.GetText(i);
        }

        internal static int ValueListIndex(IValueList list, object value)
        {
            if (list == null) return -1;
            bool isNull = value == null || value is DBNull;
            string s = isNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
            int count = list.ItemCount;
            for (int i = 0; i < count; i++)
            {
                object item = list.GetValue(i);
                if (item == null || item is DBNull)
                {
                    if (isNull) return i;
                    continue;
                }
                if (isNull) continue;
                if (item.Equals(value) || Convert.ToString(item, CultureInfo.InvariantCulture) == s) return i;
            }
            return -1;
        }

        internal void SetStoredValue(UltraGridColumn column, object value)
        {
            PropertyDescriptor pd = column.Property;
            if (pd != null && ListObject != null)
            {
                pd.SetValue(ListObject, value);
                return;
            }
            unboundValues[column.Key] = value;
        }

        internal UltraGridCell GetCell(UltraGridColumn column)
        {
            UltraGridCell cell;
            if (!cellsByColumn.TryGetValue(column, out cell))
            {
                cell = new UltraGridCell(this, column);
                cellsByColumn[column] = cell;
            }
            return cell;
        }

        internal UltraGridBase Grid { get { return grid; } }

        /// <summary>For a print or export row: the display row it copies.</summary>
        internal UltraGridRow SourceRow { get; set; }

        internal bool IsOutputRow { get { return SourceRow != null; } }

        /// <summary>Values were changed through the grid and not yet committed with Update.</summary>
        internal bool Dirty { get; set; }

        /// <summary>InitializeRow has been raised for the row.</summary>
        internal bool Initialized { get; set; }

        /// <summary>The row does not pass the column filters the user picked.</summary>
        internal bool FilteredOut { get; set; }

        internal bool IsShown { get { return !hidden && !FilteredOut; } }

        internal UltraGridRow CloneForOutput(UltraGridBand band)
        {
            var copy = new UltraGridRow(grid, band, ListObject);
            copy.ListIndex = ListIndex;
            copy.hidden = hidden;
            copy.SourceRow = this;
            foreach (KeyValuePair<string, object> pair in unboundValues) copy.unboundValues[pair.Key] = pair.Value;
            return copy;
        }
    }

    public class UltraGridCell : SubObjectBase
    {
        private Activation? activation;
        private Appearance appearance;
        private string toolTipText;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }

        public UltraGridColumn Column { get; private set; }

        public UltraGridBand Band { get { return Row.Band; } }

        public object Value
        {
            get { return Row.GetCellValue(Column); }
            set { Row.Grid.SetCellValue(this, value, false); }
        }

        /// <summary>
        /// The storeInUndo argument is ignored in this stub, so the change never enters an undo
        /// history; in Infragistics, passing true records the change so it can be undone.
        /// </summary>
        public bool SetValue(object value, bool storeInUndo)
        {
            return Row.Grid.SetCellValue(this, value, false);
        }

        public string Text { get { return Row.GetCellText(Column); } }

        /// <summary>Whether the cell can be edited; the column's setting unless set for the cell.</summary>
        public Activation Activation
        {
            get { return activation ?? Column.CellActivation; }
            set
            {
                activation = value;
                Row.Grid.OnRowChanged(Row);
            }
        }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = Appearance.MoveHandler(null, new Appearance(), OnAppearanceChanged)); }
            set { appearance = Appearance.MoveHandler(appearance, value, OnAppearanceChanged); OnAppearanceChanged(this, EventArgs.Empty); }
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            Row.Grid.OnRowChanged(Row);
        }

        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; } }

        public bool Activated
        {
            get
            {
                var ug = Row.Grid as UltraGrid;
                return ug != null && ug.ActiveCell == this;
            }
            set
            {
                var ug = Row.Grid as UltraGrid;
                if (ug == null || Row.IsOutputRow) return;
                if (value) ug.ActiveCell = this;
                else if (ug.ActiveCell == this) ug.ActiveCell = null;
            }
        }

        public void Activate()
        {
            Activated = true;
        }

        /// <summary>Drops the edit in progress on this cell.</summary>
        public void CancelUpdate()
        {
            var ug = Row.Grid as UltraGrid;
            if (ug != null) ug.CancelCellEdit(this);
        }

        /// <summary>
        /// The editor the cell uses: the column's editor control's editor (with this cell as its
        /// context), a CheckEditor for check box cells, otherwise a plain one.
        /// </summary>
        public EmbeddableEditorBase EditorResolved
        {
            get
            {
                var combo = Column.EditorControl as UltraWinEditors.UltraComboEditor;
                if (combo != null)
                {
                    combo.Editor.Context = this;
                    return combo.Editor;
                }
                if (Column.IsCheckBox) return Column.CheckEditor;
                return Column.PlainEditor;
            }
        }

        /// <summary>The column's value list when it is a ValueList.</summary>
        public ValueList ValueListResolved { get { return Column.ValueList as ValueList; } }

        internal bool HasAppearance { get { return appearance != null; } }

        internal bool HasActivation { get { return activation.HasValue; } }
    }

    public class CellsCollection : KeyedSubObjectsCollectionBase<UltraGridCell>
    {
        internal int Version { get; set; }

        protected override string KeyOf(UltraGridCell item)
        {
            return item.Column.Key;
        }

        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                foreach (UltraGridCell cell in List)
                    if (cell.Column == column) return cell;
                // A column of a print or export copy finds the cell of the column it copies.
                foreach (UltraGridCell cell in List)
                    if (string.Equals(cell.Column.Key, column.Key, StringComparison.OrdinalIgnoreCase)) return cell;
                return null;
            }
        }

        internal void AddCell(UltraGridCell cell)
        {
            List.Add(cell);
        }
    }

    /// <summary>The rows of the band, in the order they are shown.</summary>
    public class RowsCollection : KeyedSubObjectsCollectionBase<UltraGridRow>
    {
        private readonly UltraGridBase grid;
        private readonly UltraGridBand band;

        internal RowsCollection(UltraGridBase grid, UltraGridBand band)
        {
            this.grid = grid;
            this.band = band;
        }

        public UltraGridBand Band { get { return band ?? grid.DisplayLayout.PrimaryBand; } }

        /// <summary>The number of rows shown (not hidden, not filtered out).</summary>
        public int VisibleRowCount
        {
            get
            {
                int n = 0;
                foreach (UltraGridRow row in List)
                    if (row.IsShown) n++;
                return n;
            }
        }

        /// <summary>The rows that pass the column filters.</summary>
        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            var result = new List<UltraGridRow>();
            foreach (UltraGridRow row in List)
                if (!row.FilteredOut) result.Add(row);
            return result.ToArray();
        }

        public UltraGridRow GetRowWithListIndex(int listIndex)
        {
            foreach (UltraGridRow row in List)
                if (row.ListIndex == listIndex) return row;
            return null;
        }

        private readonly Dictionary<UltraGridRow, int> positions = new Dictionary<UltraGridRow, int>();

        internal void Reset(IEnumerable<UltraGridRow> rows)
        {
            List.Clear();
            List.AddRange(rows);
            positions.Clear();
            for (int i = 0; i < List.Count; i++) positions[List[i]] = i;
        }

        /// <summary>The row's position in display order, or -1.</summary>
        internal int IndexOfRow(UltraGridRow row)
        {
            int i;
            return row != null && positions.TryGetValue(row, out i) ? i : -1;
        }
    }

    /// <summary>What is selected in the grid (rows only in this program).</summary>
    public class Selected
    {
        private readonly SelectedRowsCollection rows;

        internal Selected(UltraGrid grid)
        {
            rows = new SelectedRowsCollection(grid);
        }

        public SelectedRowsCollection Rows { get { return rows; } }
    }

    public class SelectedRowsCollection : KeyedSubObjectsCollectionBase<UltraGridRow>
    {
        private readonly UltraGrid grid;
        private int batch;
        private bool changed;

        internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }

        public override UltraGridRow Add(UltraGridRow row)
        {
            if (row == null || row.IsOutputRow || List.Contains(row)) return row;
            return base.Add(row);
        }

        public new void AddRange(UltraGridRow[] rows)
        {
            batch++;
            try
            {
                foreach (UltraGridRow row in rows) Add(row);
            }
            finally
            {
                EndBatch();
            }
        }

        public void AddRange(IEnumerable<UltraGridRow> rows)
        {
            AddRange(new List<UltraGridRow>(rows).ToArray());
        }

        public new void Clear()
        {
            if (Count == 0) return;
            batch++;
            try
            {
                base.Clear();
            }
            finally
            {
                EndBatch();
            }
        }

        protected override void OnAdded(UltraGridRow item)
        {
            grid.OnRowSelectionChanged(item, true);
            Changed();
        }

        protected override void OnRemoved(UltraGridRow item)
        {
            grid.OnRowSelectionChanged(item, false);
            Changed();
        }

        /// <summary>Takes the selection the user made on screen, without telling the screen back.</summary>
        internal void SetFromView(List<UltraGridRow> rows)
        {
            bool same = rows.Count == List.Count;
            if (same)
                foreach (UltraGridRow row in rows)
                    if (!List.Contains(row)) { same = false; break; }
            if (same) return;
            List.Clear();
            List.AddRange(rows);
            grid.OnSelectionChanged();
        }

        /// <summary>Drops rows that are no longer in the grid.</summary>
        internal void Prune(HashSet<UltraGridRow> present)
        {
            int before = List.Count;
            List.RemoveAll(r => !present.Contains(r));
            if (List.Count != before) grid.OnSelectionChanged();
        }

        internal bool ContainsRow(UltraGridRow row)
        {
            return List.Contains(row);
        }

        private void Changed()
        {
            if (batch > 0) changed = true;
            else grid.OnSelectionChanged();
        }

        private void EndBatch()
        {
            batch--;
            if (batch == 0 && changed)
            {
                changed = false;
                grid.OnSelectionChanged();
            }
        }
    }
}
