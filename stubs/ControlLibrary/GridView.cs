// Stand-in for the Infragistics control library (not the real library): UltraGrid
// (Infragistics.Win.UltraWinGrid), written from this program's callers only. The rows of
// UltraGridBase are shown in a DataGridView in virtual mode; activation, selection, editing,
// sorting, row filters, value-list drop-downs and keyboard actions go through the grid so that
// its events are raised in the order the program expects.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : UltraGridBase, ISelectionManager
    {
        private const int FilterGlyphWidth = 14;

        private readonly GridView view;
        private readonly Selected selected;
        private readonly GridEventManager eventManager = new GridEventManager();
        private readonly LayoutsCollection layouts = new LayoutsCollection();
        private readonly Dictionary<UltraGridColumn, string> filters = new Dictionary<UltraGridColumn, string>();
        private readonly HashSet<UltraGridCell> cellsUpdating = new HashSet<UltraGridCell>();
        private UltraGridRow activeRow;
        private UltraGridCell activeCell;
        private UltraGridColumn lastColumn;
        private UltraGridCell editingCell;
        private string editingText;
        private int viewSync;
        private bool columnsDirty = true;

        public UltraGrid()
        {
            selected = new Selected(this);
            SetStyle(ControlStyles.Selectable, false);
            view = new GridView(this);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            view.CellValueNeeded += View_CellValueNeeded;
            view.CellValuePushed += View_CellValuePushed;
            view.CellBeginEdit += View_CellBeginEdit;
            view.CellEndEdit += View_CellEndEdit;
            view.EditingControlShowing += View_EditingControlShowing;
            view.CurrentCellChanged += View_CurrentCellChanged;
            view.CurrentCellDirtyStateChanged += View_CurrentCellDirtyStateChanged;
            view.SelectionChanged += View_SelectionChanged;
            view.CellClick += View_CellClick;
            view.CellContentClick += View_CellContentClick;
            view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            view.ColumnWidthChanged += View_ColumnWidthChanged;
            view.CellFormatting += View_CellFormatting;
            view.CellPainting += View_CellPainting;
            view.CellToolTipTextNeeded += View_CellToolTipTextNeeded;
            view.CellErrorTextNeeded += View_CellErrorTextNeeded;
            view.DataError += (s, e) => e.ThrowException = false;
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) =>
            {
                if (e.KeyCode == Keys.Space && view.IsCurrentCellInEditMode && view.CurrentCell is DataGridViewCheckBoxCell)
                    EndCellEdit();
                OnKeyUp(e);
            };
            view.KeyPress += (s, e) => OnKeyPress(e);
            view.Leave += View_Leave;
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
        }

        // ----- events -----

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event ClickCellEventHandler ClickCell;
        public event CellEventHandler CellChange;
        public event CellEventHandler AfterCellUpdate;
        public event RowEventHandler BeforeRowActivate;
        public event EventHandler AfterRowActivate;
        public event CancelEventHandler BeforeRowDeactivate;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event RowEventHandler AfterRowInsert;
        public event RowEventHandler AfterRowUpdate;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted;
        public event CancelableCellEventHandler BeforeCellListDropDown;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event EventHandler AfterEnterEditMode;
        public event BeforeUltraGridPerformActionEventHandler BeforePerformAction;
        public event BeforeRowFilterDropDownEventHandler BeforeRowFilterDropDown;

        // ----- public members -----

        public Selected Selected { get { return selected; } }

        public GridEventManager EventManager { get { return eventManager; } }

        public LayoutsCollection Layouts { get { return layouts; } }

        /// <summary>Resolves image indexes and keys of cell appearances.</summary>
        public ImageList ImageList { get; set; }

        public UpdateMode UpdateMode { get; set; }

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set { SetActive(value, null); }
        }

        public UltraGridCell ActiveCell
        {
            get { return activeCell; }
            set
            {
                if (value == null)
                {
                    EndCellEdit();
                    activeCell = null;
                    return;
                }
                SetActive(value.Row, value.Column);
            }
        }

        /// <summary>True when the grid (or its editor) has the focus.</summary>
        public new bool Focused
        {
            get { return base.Focused || view.Focused || (view.EditingControl != null && view.EditingControl.Focused); }
        }

        public new bool Focus()
        {
            return view.Focus();
        }

        protected override void Select(bool directed, bool forward)
        {
            view.Select();
        }

        /// <summary>For a row of a print or export copy, the grid row it copies.</summary>
        public UltraGridRow GetRowFromPrintRow(UltraGridRow printRow)
        {
            if (printRow == null) return null;
            return printRow.SourceRow ?? printRow;
        }

        /// <summary>Commits the edit in progress and the changed rows to the bound items.</summary>
        public void UpdateData()
        {
            EndCellEdit();
            foreach (UltraGridRow row in new List<UltraGridRow>(ListRows))
                if (row.Dirty || IsPendingNew(row)) UpdateRow(row);
        }

        public void DeleteSelectedRows(bool displayPrompt)
        {
            DeleteRows(selected.Rows.ToArray(), displayPrompt);
        }

        /// <summary>
        /// Does what a key would do (move the active cell or row, enter edit mode). Returns
        /// whether anything changed; BeforePerformAction may cancel it.
        /// </summary>
        public bool PerformAction(UltraGridAction action)
        {
            if (eventManager.IsEnabled(GridEventIds.BeforePerformAction) && BeforePerformAction != null)
            {
                var e = new BeforeUltraGridPerformActionEventArgs(action);
                BeforePerformAction(this, e);
                if (e.Cancel) return false;
            }
            EnsureRows();
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                    return BeginEditActiveCell(true);
                case UltraGridAction.NextCell:
                    return MoveCell(1, false);
                case UltraGridAction.NextCellByTab:
                    return MoveCell(1, true);
                case UltraGridAction.PrevCell:
                    return MoveCell(-1, false);
                case UltraGridAction.PrevCellByTab:
                    return MoveCell(-1, true);
                case UltraGridAction.NextRow:
                case UltraGridAction.BelowRow:
                    return MoveRow(1, CurrentColumn());
                case UltraGridAction.PrevRow:
                case UltraGridAction.AboveRow:
                    return MoveRow(-1, CurrentColumn());
                case UltraGridAction.BelowCell:
                    return activeCell != null && MoveRow(1, activeCell.Column);
                case UltraGridAction.AboveCell:
                    return activeCell != null && MoveRow(-1, activeCell.Column);
                case UltraGridAction.NextRowByTab:
                    return MoveRow(1, FirstColumn(false));
                case UltraGridAction.PrevRowByTab:
                    return MoveRow(-1, FirstColumn(true));
                case UltraGridAction.FirstCellInRow:
                    return activeRow != null && SetActive(activeRow, FirstColumn(false));
                case UltraGridAction.LastRowInGrid:
                    {
                        UltraGridRow last = null;
                        foreach (UltraGridRow row in Rows)
                            if (row.IsShown) last = row;
                        return last != null && last != activeRow && SetActive(last, CurrentColumn());
                    }
            }
            // Actions missing from the switch above, such as ExitEditMode, do nothing here and
            // return false. BeforePerformAction is still raised for them first. UltraGrid, unlike
            // this stub, carries those actions out.
            return false;
        }

        void ISelectionManager.SetPivotItem(object item, bool shift)
        {
            // The next shift-click extends the selection from this row.
            var row = item as UltraGridRow;
            // The pivot is not stored, because SetAnchor has an empty body. A later shift-click
            // therefore extends from whatever anchor the DataGridView keeps. UltraGrid, unlike
            // this stub, records this row as the pivot of the next range selection.
            if (row == null) return;
            int i = Rows.IndexOfRow(row);
            if (i >= 0 && i < view.RowCount) view.SetAnchor(i);
        }

        public override void Refresh()
        {
            EnsureRows();
            if (columnsDirty) SyncColumns();
            view.Invalidate();
            base.Refresh();
        }

        // ----- hooks from UltraGridBase -----

        internal override void RaiseInitializeLayout(InitializeLayoutEventArgs e)
        {
            InitializeLayout?.Invoke(this, e);
        }

        internal override void RaiseInitializeRow(InitializeRowEventArgs e)
        {
            InitializeRow?.Invoke(this, e);
        }

        internal override void RaiseAfterRowUpdate(RowEventArgs e)
        {
            AfterRowUpdate?.Invoke(this, e);
        }

        internal override void RaiseBeforeRowsDeleted(BeforeRowsDeletedEventArgs e)
        {
            BeforeRowsDeleted?.Invoke(this, e);
        }

        internal override void RaiseAfterRowsDeleted(EventArgs e)
        {
            AfterRowsDeleted?.Invoke(this, e);
        }

        internal override void OnBeforeRebind()
        {
            CancelEditQuietly();
            activeRow = null;
            activeCell = null;
            filters.Clear();
            selected.Rows.Prune(new HashSet<UltraGridRow>());
        }

        internal override void OnLayoutChanged()
        {
            columnsDirty = true;
            if (Initializing) return;
            SyncColumns();
        }

        internal override void OnRowsRebuilt(HashSet<UltraGridRow> present)
        {
            selected.Rows.Prune(present);
            if (activeRow != null && !present.Contains(activeRow))
            {
                CancelEditQuietly();
                activeRow = null;
                activeCell = null;
            }
            ApplyFilters();
            SyncRows();
        }

        internal override void OnRowsReordered()
        {
            SyncColumns();
            SyncRows();
        }

        internal override void OnRowChanged(UltraGridRow row)
        {
            int i = Rows.IndexOfRow(row);
            if (i >= 0 && i < view.RowCount)
            {
                SyncRowVisibility(i);
                view.InvalidateRow(i);
            }
        }

        internal override void OnRowHiddenChanged(UltraGridRow row)
        {
            int i = Rows.IndexOfRow(row);
            if (i >= 0 && i < view.RowCount) SyncRowVisibility(i);
        }

        internal override void OnCellValueSet(UltraGridCell cell, bool byUser)
        {
            if (cellsUpdating.Contains(cell)) return;
            cellsUpdating.Add(cell);
            try
            {
                AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
            }
            finally
            {
                cellsUpdating.Remove(cell);
            }
            // Only OnCellChangeOrLostFocus commits the row straight after a user's cell change
            // here. With UpdateMode.OnCellChange the row stays pending until the active row moves
            // or the focus leaves. UltraGrid, unlike this stub, commits on every cell change in
            // that mode too.
            if (byUser && UpdateMode == UpdateMode.OnCellChangeOrLostFocus)
                UpdateRow(cell.Row);
        }

        internal override void OnCurrencyPositionChanged(UltraGridRow row)
        {
            if (row != activeRow) SetActive(row, null);
        }

        internal override bool OnBeforeAddNew()
        {
            if (!EndCellEdit()) return false;
            if (activeRow != null) return SetActive(null, null) || activeRow == null;
            return true;
        }

        internal override void OnRowAdded(UltraGridRow row)
        {
            SetActive(row, FirstColumn(false));
            AfterRowInsert?.Invoke(this, new RowEventArgs(row));
            ScrollRowIntoView(row);
        }

        internal override void OnBeforeDelete()
        {
            EndCellEdit();
        }

        internal bool IsRowSelected(UltraGridRow row)
        {
            return selected.Rows.ContainsRow(row);
        }

        internal void OnRowSelectionChanged(UltraGridRow row, bool isSelected)
        {
            if (viewSync > 0) return;
            int i = Rows.IndexOfRow(row);
            if (i < 0 || i >= view.RowCount) return;
            viewSync++;
            try
            {
                if (isSelected && !view.MultiSelect) view.ClearSelection();
                view.Rows[i].Selected = isSelected;
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                viewSync--;
            }
        }

        internal void OnSelectionChanged()
        {
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
        }

        internal void CancelCellEdit(UltraGridCell cell)
        {
            if (editingCell == cell) CancelEditQuietly();
        }

        /// <summary>The visible index of the first row on screen.</summary>
        internal int FirstShownVisibleIndex
        {
            get
            {
                int first = view.FirstDisplayedScrollingRowIndex;
                if (first < 0) return 0;
                int n = 0;
                for (int i = 0; i < first && i < Rows.Count; i++)
                    if (Rows[i].IsShown) n++;
                return n;
            }
            set
            {
                int n = 0;
                for (int i = 0; i < Rows.Count && i < view.RowCount; i++)
                {
                    if (!Rows[i].IsShown) continue;
                    if (n == value)
                    {
                        try
                        {
                            view.FirstDisplayedScrollingRowIndex = i;
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        return;
                    }
                    n++;
                }
            }
        }

        internal void ScrollRowIntoView(UltraGridRow row)
        {
            int i = Rows.IndexOfRow(row);
            if (i < 0 || i >= view.RowCount || !row.IsShown) return;
            try
            {
                int first = view.FirstDisplayedScrollingRowIndex;
                int shown = view.DisplayedRowCount(false);
                if (first < 0 || i < first || i >= first + Math.Max(1, shown)) view.FirstDisplayedScrollingRowIndex = i;
            }
            catch (InvalidOperationException)
            {
            }
        }

        internal void AutoResizeColumn(UltraGridColumn column)
        {
            SyncColumns();
            DataGridViewColumn vc = ViewColumn(column);
            if (vc == null || !vc.Visible) return;
            try
            {
                view.AutoResizeColumn(vc.Index, DataGridViewAutoSizeColumnMode.AllCells);
                column.SetWidthQuietly(vc.Width);
            }
            catch (Exception)
            {
                // Sizing is cosmetic.
            }
        }

        // ----- activation -----

        /// <summary>
        /// Makes a row (and a cell in it) active, raising BeforeRowDeactivate (which may refuse),
        /// BeforeRowActivate, AfterRowActivate and BeforeCellActivate (which may refuse the cell).
        /// Returns whether the active row or cell changed.
        /// </summary>
        internal bool SetActive(UltraGridRow row, UltraGridColumn column)
        {
            if (row != null && (row.IsOutputRow || Rows.IndexOfRow(row) < 0)) return false;
            bool changed = false;
            if (row != activeRow)
            {
                if (activeRow != null)
                {
                    if (!EndCellEdit())
                    {
                        SyncCurrentCell();
                        return false;
                    }
                    var ce = new CancelEventArgs();
                    BeforeRowDeactivate?.Invoke(this, ce);
                    if (ce.Cancel)
                    {
                        SyncCurrentCell();
                        return false;
                    }
                    UltraGridRow old = activeRow;
                    // The old row is committed on every row change whatever UpdateMode is set to.
                    // So UpdateMode.OnUpdate does not hold changes back until UpdateData here,
                    // unlike UltraGrid, which waits for UpdateData in that mode.
                    if (old.Dirty || IsPendingNew(old)) UpdateRow(old);
                }
                activeCell = null;
                if (row != null) BeforeRowActivate?.Invoke(this, new RowEventArgs(row));
                activeRow = row;
                changed = true;
                SyncPosition(row);
                if (row != null) AfterRowActivate?.Invoke(this, EventArgs.Empty);
            }
            if (row != null && column != null && !column.Hidden && column.Band == row.Band)
            {
                UltraGridCell cell = row.GetCell(column);
                if (cell != activeCell)
                {
                    EndCellEdit();
                    var ce = new CancelableCellEventArgs(cell);
                    BeforeCellActivate?.Invoke(this, ce);
                    if (!ce.Cancel)
                    {
                        activeCell = cell;
                        changed = true;
                    }
                    else
                    {
                        activeCell = null;
                    }
                    lastColumn = column;
                }
            }
            else if (row == null)
            {
                activeCell = null;
            }
            SyncCurrentCell();
            return changed;
        }

        private UltraGridColumn CurrentColumn()
        {
            if (activeCell != null) return activeCell.Column;
            if (lastColumn != null && lastColumn.Band != null && !lastColumn.Hidden) return lastColumn;
            return FirstColumn(false);
        }

        private List<UltraGridColumn> ShownColumns()
        {
            var result = new List<UltraGridColumn>();
            // Columns come only from the primary band, and the view shows one flat list of rows,
            // so child bands are never displayed. UltraGrid, unlike this stub, shows bands as a
            // hierarchy under their parent rows.
            foreach (UltraGridColumn col in DisplayLayout.PrimaryBand.OrderedColumns)
                if (!col.Hidden) result.Add(col);
            return result;
        }

        private UltraGridColumn FirstColumn(bool last)
        {
            List<UltraGridColumn> cols = ShownColumns();
            if (cols.Count == 0) return null;
            return last ? cols[cols.Count - 1] : cols[0];
        }

        private UltraGridRow NextShownRow(UltraGridRow from, int direction)
        {
            RowsCollection all = Rows;
            int i = from == null ? (direction > 0 ? -1 : all.Count) : all.IndexOfRow(from);
            for (i += direction; i >= 0 && i < all.Count; i += direction)
                if (all[i].IsShown) return all[i];
            return null;
        }

        private bool MoveRow(int direction, UltraGridColumn column)
        {
            UltraGridRow next = NextShownRow(activeRow, direction);
            if (next == null) return false;
            bool moved = SetActive(next, column);
            if (moved && activeRow == next) ScrollRowIntoView(next);
            return moved && activeRow == next;
        }

        private bool MoveCell(int direction, bool byTab)
        {
            List<UltraGridColumn> cols = ShownColumns();
            if (cols.Count == 0) return false;
            UltraGridRow row = activeRow ?? NextShownRow(null, 1);
            if (row == null) return false;
            int i = activeCell != null && activeRow == row ? cols.IndexOf(activeCell.Column) : (direction > 0 ? -1 : cols.Count);
            while (true)
            {
                i += direction;
                if (i < 0 || i >= cols.Count)
                {
                    row = NextShownRow(row, direction);
                    if (row == null) return false;
                    i = direction > 0 ? 0 : cols.Count - 1;
                }
                UltraGridCell cell = row.GetCell(cols[i]);
                if (byTab && cell.Activation == Activation.Disabled) continue;
                UltraGridCell before = activeCell;
                UltraGridRow beforeRow = activeRow;
                SetActive(row, cols[i]);
                if (activeRow == row) ScrollRowIntoView(row);
                return activeCell != before || activeRow != beforeRow;
            }
        }

        private bool IsLastShownCell(UltraGridCell cell, int direction)
        {
            if (cell == null) return false;
            List<UltraGridColumn> cols = ShownColumns();
            int i = cols.IndexOf(cell.Column);
            bool edge = direction > 0 ? i == cols.Count - 1 : i == 0;
            return edge && NextShownRow(cell.Row, direction) == null;
        }

        // ----- editing -----

        internal bool IsCellEditable(UltraGridCell cell)
        {
            if (cell == null) return false;
            if (DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False) return false;
            if (cell.Activation != Activation.AllowEdit) return false;
            CellClickAction action = cell.Column.CellClickAction != CellClickAction.Default
                ? cell.Column.CellClickAction : DisplayLayout.Override.CellClickAction;
            return action != CellClickAction.RowSelect;
        }

        private bool BeginEditActiveCell(bool selectAll)
        {
            if (activeCell == null || !IsCellEditable(activeCell)) return false;
            if (activeCell.Column.IsDropDown) return true;
            SyncCurrentCell();
            if (view.IsCurrentCellInEditMode) return true;
            try
            {
                return view.BeginEdit(selectAll);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>Commits the edit in progress; false when the value was refused.</summary>
        private bool EndCellEdit()
        {
            if (!view.IsCurrentCellInEditMode) return true;
            try
            {
                if (view.EndEdit()) return true;
            }
            catch (Exception)
            {
            }
            CancelEditQuietly();
            return true;
        }

        private void CancelEditQuietly()
        {
            if (!view.IsCurrentCellInEditMode) return;
            try
            {
                view.CancelEdit();
                view.EndEdit();
            }
            catch (Exception)
            {
            }
            editingCell = null;
        }

        private void SetCellValueFromUser(UltraGridCell cell, object value)
        {
            try
            {
                SetCellValue(cell, value, true);
            }
            catch (Exception ex)
            {
                Exception inner = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                MessageBox.Show(FindForm(), "Unable to update the data value: " + inner.Message, "Data Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Shows the column's value list under the cell; picking an item sets the value.</summary>
        private void OpenDropDown(UltraGridCell cell)
        {
            if (cell == null || !IsCellEditable(cell)) return;
            var e = new CancelableCellEventArgs(cell);
            BeforeCellListDropDown?.Invoke(this, e);
            if (e.Cancel) return;
            IValueList list = cell.Column.ValueList;
            if (list == null || list.ItemCount == 0) return;
            var texts = new List<string>();
            for (int i = 0; i < list.ItemCount; i++) texts.Add(list.GetText(i));
            int current = UltraGridRow.ValueListIndex(list, cell.Value);
            Rectangle rect = CellScreenRectangle(cell);
            GridListPopup.Show(view, rect, texts, current, picked =>
            {
                object value = list.GetValue(picked);
                CellChange?.Invoke(this, new CellEventArgs(cell));
                SetCellValueFromUser(cell, value);
            });
        }

        private Rectangle CellScreenRectangle(UltraGridCell cell)
        {
            int r = Rows.IndexOfRow(cell.Row);
            DataGridViewColumn vc = ViewColumn(cell.Column);
            if (r < 0 || vc == null) return view.RectangleToScreen(new Rectangle(0, 0, view.Width, 20));
            Rectangle rect = view.GetCellDisplayRectangle(vc.Index, r, false);
            return view.RectangleToScreen(rect);
        }

        // ----- row filters -----

        private bool FilteringAllowed
        {
            get { return DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True; }
        }

        /// <summary>
        /// A filter here is one exact match on a cell's display text per column. UltraGrid's column
        /// filters, which take comparison operators and several conditions, are not imitated by
        /// this stub.
        /// </summary>
        private void ApplyFilters()
        {
            foreach (UltraGridRow row in ListRows)
            {
                bool outOf = false;
                foreach (KeyValuePair<UltraGridColumn, string> filter in filters)
                {
                    if (filter.Key.Band == null) continue;
                    if (row.GetCellText(filter.Key) != filter.Value)
                    {
                        outOf = true;
                        break;
                    }
                }
                row.FilteredOut = outOf;
            }
        }

        private void ShowFilterDropDown(UltraGridColumn column)
        {
            const string all = "(All)", blanks = "(Blanks)";
            var choices = new ValueList();
            choices.ValueListItems.Add(all, all);
            var texts = new SortedSet<string>(StringComparer.CurrentCultureIgnoreCase);
            bool anyBlank = false;
            foreach (UltraGridRow row in ListRows)
            {
                string text = row.GetCellText(column);
                if (text.Length == 0) anyBlank = true;
                else texts.Add(text);
            }
            if (anyBlank) choices.ValueListItems.Add(blanks, blanks);
            foreach (string text in texts) choices.ValueListItems.Add(text, text);
            var e = new BeforeRowFilterDropDownEventArgs(column, choices);
            BeforeRowFilterDropDown?.Invoke(this, e);
            if (e.Cancel || choices.ItemCount == 0) return;
            var shown = new List<string>();
            for (int i = 0; i < choices.ItemCount; i++) shown.Add(choices.GetText(i));
            DataGridViewColumn vc = ViewColumn(column);
            Rectangle rect = vc == null ? new Rectangle(0, 0, 100, 20) : view.GetCellDisplayRectangle(vc.Index, -1, false);
            string current;
            int currentIndex = -1;
            if (filters.TryGetValue(column, out current))
                for (int i = 0; i < choices.ItemCount; i++)
                    if (Convert.ToString(choices.GetValue(i)) == (current.Length == 0 ? blanks : current)) currentIndex = i;
            GridListPopup.Show(view, view.RectangleToScreen(rect), shown, currentIndex, picked =>
            {
                string value = Convert.ToString(choices.GetValue(picked));
                if (value == all) filters.Remove(column);
                else filters[column] = value == blanks ? string.Empty : value;
                ApplyFilters();
                SyncRows();
                view.Invalidate();
            });
        }

        // ----- view synchronisation -----

        private DataGridViewColumn ViewColumn(UltraGridColumn column)
        {
            foreach (DataGridViewColumn vc in view.Columns)
                if (vc.Tag == column) return vc;
            return null;
        }

        private UltraGridColumn ColumnOf(int viewColumnIndex)
        {
            if (viewColumnIndex < 0 || viewColumnIndex >= view.Columns.Count) return null;
            return view.Columns[viewColumnIndex].Tag as UltraGridColumn;
        }

        private UltraGridRow RowOf(int viewRowIndex)
        {
            RowsCollection all = Rows;
            return viewRowIndex >= 0 && viewRowIndex < all.Count ? all[viewRowIndex] : null;
        }

        private void SyncColumns()
        {
            columnsDirty = false;
            UltraGridBand band = DisplayLayout.PrimaryBand;
            List<UltraGridColumn> ordered = band.OrderedColumns;
            bool rebuild = ordered.Count != view.Columns.Count;
            for (int i = 0; !rebuild && i < ordered.Count; i++)
            {
                DataGridViewColumn vc = view.Columns[i];
                if (vc.Tag != ordered[i] || (vc is DataGridViewCheckBoxColumn) != ordered[i].IsCheckBox) rebuild = true;
            }
            viewSync++;
            try
            {
                if (rebuild)
                {
                    CancelEditQuietly();
                    view.SetRowCount(0);
                    view.Columns.Clear();
                    foreach (UltraGridColumn col in ordered)
                    {
                        DataGridViewColumn vc;
                        if (col.IsCheckBox)
                        {
                            vc = new DataGridViewCheckBoxColumn();
                            vc.ValueType = typeof(bool);
                        }
                        else
                        {
                            vc = new DataGridViewTextBoxColumn();
                            vc.ValueType = typeof(string);
                        }
                        vc.Tag = col;
                        vc.Name = col.Key;
                        vc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        view.Columns.Add(vc);
                    }
                }
                bool readOnlyGrid = DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False;
                UltraGridColumn lastShown = null;
                foreach (UltraGridColumn col in ordered)
                    if (!col.Hidden) lastShown = col;
                AutoFitStyle fit = DisplayLayout.AutoFitStyle;
                for (int i = 0; i < ordered.Count; i++)
                {
                    UltraGridColumn col = ordered[i];
                    DataGridViewColumn vc = view.Columns[i];
                    string caption = col.Header.Caption ?? string.Empty;
                    if (vc.HeaderText != caption) vc.HeaderText = caption;
                    if (vc.Visible == col.Hidden) vc.Visible = !col.Hidden;
                    DataGridViewAutoSizeColumnMode mode = DataGridViewAutoSizeColumnMode.NotSet;
                    if (fit == AutoFitStyle.ResizeAllColumns || (fit == AutoFitStyle.ExtendLastColumn && col == lastShown))
                        mode = DataGridViewAutoSizeColumnMode.Fill;
                    if (vc.AutoSizeMode != mode) vc.AutoSizeMode = mode;
                    int width = Math.Max(col.Width, Math.Max(col.MinWidth, 5));
                    if (col.MaxWidth > 0) width = Math.Min(width, Math.Max(col.MaxWidth, 5));
                    if (mode == DataGridViewAutoSizeColumnMode.Fill) vc.FillWeight = Math.Max(1, width);
                    else if (vc.Width != width) vc.Width = width;
                    bool readOnly = readOnlyGrid || col.CellActivation != Activation.AllowEdit || col.IsDropDown;
                    if (vc.ReadOnly != readOnly) vc.ReadOnly = readOnly;
                    vc.ToolTipText = col.Header.ToolTipText ?? string.Empty;
                    SortOrder glyph = SortOrder.None;
                    if (band.SortedColumns.Contains(col)) glyph = band.SortedColumns.IsDescending(col) ? SortOrder.Descending : SortOrder.Ascending;
                    if (vc.HeaderCell.SortGlyphDirection != glyph) vc.HeaderCell.SortGlyphDirection = glyph;
                }
                SelectType selectType = DisplayLayout.Override.SelectTypeRow;
                view.MultiSelect = selectType == SelectType.Default || selectType == SelectType.Extended || selectType == SelectType.ExtendedAutoDrag;
                view.StandardTab = DisplayLayout.TabNavigation == TabNavigation.NextControl;
                view.RowHeadersVisible = DisplayLayout.Override.RowSelectors != DefaultableBoolean.False;
                view.ColumnHeadersVisible = band.ColHeadersVisible;
            }
            finally
            {
                viewSync--;
            }
            if (rebuild) SyncRows();
        }

        /// <summary>Makes the view's rows match the grid's rows: count, visibility, selection, current cell.</summary>
        private void SyncRows()
        {
            if (columnsDirty) SyncColumns();
            RowsCollection all = Rows;
            viewSync++;
            try
            {
                if (view.Columns.Count == 0)
                {
                    if (view.RowCount != 0) view.SetRowCount(0);
                    return;
                }
                if (view.RowCount != all.Count)
                {
                    if (view.IsCurrentCellInEditMode) CancelEditQuietly();
                    view.SetRowCount(all.Count);
                }
                for (int i = 0; i < all.Count; i++) SyncRowVisibility(i);
                view.ClearSelection();
                foreach (UltraGridRow row in selected.Rows)
                {
                    int i = all.IndexOfRow(row);
                    if (i >= 0 && i < view.RowCount && view.Rows[i].Visible) view.Rows[i].Selected = true;
                }
            }
            finally
            {
                viewSync--;
            }
            SyncCurrentCell();
            view.Invalidate();
        }

        private void SyncRowVisibility(int i)
        {
            UltraGridRow row = Rows[i];
            DataGridViewRow vr = view.Rows[i];
            bool shown = row.IsShown;
            if (vr.Visible == shown) return;
            viewSync++;
            try
            {
                if (!shown && view.CurrentCell != null && view.CurrentCell.RowIndex == i)
                {
                    CancelEditQuietly();
                    view.CurrentCell = null;
                }
                vr.Visible = shown;
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                viewSync--;
            }
        }

        /// <summary>Puts the view's current cell and selection back to the grid's.</summary>
        private void RestoreViewState()
        {
            if (restoring) return;
            restoring = true;
            viewSync++;
            try
            {
                if (activeRow == null && view.CurrentCell != null && !view.IsCurrentCellInEditMode)
                    view.CurrentCell = null;
                view.ClearSelection();
                foreach (UltraGridRow row in selected.Rows)
                {
                    int i = Rows.IndexOfRow(row);
                    if (i >= 0 && i < view.RowCount && view.Rows[i].Visible) view.Rows[i].Selected = true;
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                viewSync--;
                restoring = false;
            }
            if (activeRow != null) SyncCurrentCell();
        }

        private bool restoring;

        /// <summary>Puts the view's current cell on the active row and cell.</summary>
        private void SyncCurrentCell()
        {
            if (view.Columns.Count == 0) return;
            viewSync++;
            try
            {
                int r = activeRow == null ? -1 : Rows.IndexOfRow(activeRow);
                if (r < 0 || r >= view.RowCount || !activeRow.IsShown)
                {
                    return;
                }
                UltraGridColumn col = activeCell != null ? activeCell.Column : CurrentColumn();
                DataGridViewColumn vc = col == null ? null : ViewColumn(col);
                if (vc == null || !vc.Visible)
                {
                    vc = null;
                    foreach (DataGridViewColumn c in view.Columns)
                        if (c.Visible && (vc == null || c.DisplayIndex < vc.DisplayIndex)) vc = c;
                }
                if (vc == null) return;
                DataGridViewCell current = view.CurrentCell;
                if (current == null || current.RowIndex != r || current.ColumnIndex != vc.Index)
                {
                    view.CurrentCell = view.Rows[r].Cells[vc.Index];
                    // Moving the current cell may select the row on screen; the grid's selection rules.
                    view.ClearSelection();
                    foreach (UltraGridRow row in selected.Rows)
                    {
                        int i = Rows.IndexOfRow(row);
                        if (i >= 0 && i < view.RowCount && view.Rows[i].Visible) view.Rows[i].Selected = true;
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                viewSync--;
            }
        }

        // ----- view events -----

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridRow row = RowOf(e.RowIndex);
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            if (row == null || col == null) return;
            object value = row.GetCellValue(col);
            if (col.IsCheckBox)
            {
                e.Value = IsChecked(value);
                return;
            }
            e.Value = UltraGridRow.CellText(col, value);
        }

        private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridRow row = RowOf(e.RowIndex);
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            if (row == null || col == null) return;
            UltraGridCell cell = row.GetCell(col);
            object value = e.Value;
            if (col.IsCheckBox)
            {
                bool isChecked = value is bool && (bool)value;
                if (value is CheckState) isChecked = (CheckState)value == CheckState.Checked;
                CheckFromUser(cell, isChecked);
                return;
            }
            string text = value == null ? string.Empty : Convert.ToString(value);
            if (text == row.GetCellText(col)) return;
            SetCellValueFromUser(cell, text);
        }

        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            UltraGridRow row = RowOf(e.RowIndex);
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            UltraGridCell cell = row == null || col == null ? null : row.GetCell(col);
            if (cell == null || cell != activeCell || !IsCellEditable(cell) || col.IsDropDown)
            {
                e.Cancel = true;
                return;
            }
            editingCell = cell;
            editingText = cell.Text;
            AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
        }

        private void View_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            editingCell = null;
        }

        private void View_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var box = e.Control as TextBox;
            if (box == null) return;
            box.TextChanged -= Editor_TextChanged;
            box.TextChanged += Editor_TextChanged;
            UltraGridColumn col = ColumnOf(view.CurrentCell == null ? -1 : view.CurrentCell.ColumnIndex);
            box.MaxLength = col != null && col.MaxLength > 0 ? col.MaxLength : 32767;
        }

        private void Editor_TextChanged(object sender, EventArgs e)
        {
            var box = sender as Control;
            if (editingCell == null || box == null || box.Text == editingText) return;
            editingText = null;
            CellChange?.Invoke(this, new CellEventArgs(editingCell));
        }

        private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell)
            {
                // A check box click is a whole edit: commit it at once.
                try
                {
                    view.EndEdit();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private void View_CurrentCellChanged(object sender, EventArgs e)
        {
            if (viewSync > 0) return;
            if (!view.InUserInput)
            {
                // The view moved its current cell by itself (first display, focus): the grid's
                // active row stays as it is.
                RestoreViewState();
                return;
            }
            DataGridViewCell current = view.CurrentCell;
            if (current == null) return;
            UltraGridRow row = RowOf(current.RowIndex);
            UltraGridColumn col = ColumnOf(current.ColumnIndex);
            if (row == null) return;
            if (row == activeRow && activeCell != null && activeCell.Column == col) return;
            SetActive(row, col);
        }

        private void View_SelectionChanged(object sender, EventArgs e)
        {
            if (viewSync > 0) return;
            if (!view.InUserInput)
            {
                RestoreViewState();
                return;
            }
            if (DisplayLayout.Override.SelectTypeRow == SelectType.None)
            {
                viewSync++;
                try
                {
                    view.ClearSelection();
                }
                finally
                {
                    viewSync--;
                }
                selected.Rows.SetFromView(new List<UltraGridRow>());
                return;
            }
            var rows = new List<UltraGridRow>();
            foreach (DataGridViewRow vr in view.SelectedRows)
            {
                UltraGridRow row = RowOf(vr.Index);
                if (row != null) rows.Add(row);
            }
            rows.Sort((a, b) => Rows.IndexOfRow(a).CompareTo(Rows.IndexOfRow(b)));
            selected.Rows.SetFromView(rows);
        }

        private void View_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            UltraGridRow row = RowOf(e.RowIndex);
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            if (row == null || col == null) return;
            UltraGridCell cell = row.GetCell(col);
            ClickCell?.Invoke(this, new ClickCellEventArgs(cell));
            if (col.IsCheckBox && view.IsCurrentCellInEditMode)
            {
                // The click toggled the box: commit it at once.
                EndCellEdit();
                return;
            }
            if (activeCell != cell || !IsCellEditable(cell)) return;
            if (col.IsDropDown)
            {
                OpenDropDown(cell);
                return;
            }
            if (col.IsCheckBox) return;
            CellClickAction action = col.CellClickAction != CellClickAction.Default ? col.CellClickAction : DisplayLayout.Override.CellClickAction;
            BeginEditActiveCell(action == CellClickAction.EditAndSelectText);
        }

        private void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            UltraGridRow row = RowOf(e.RowIndex);
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            if (row == null || col == null || !col.IsCheckBox || view.IsCurrentCellInEditMode && view.CurrentCell.ColumnIndex == e.ColumnIndex && view.CurrentCell.RowIndex == e.RowIndex) return;
            // On Mono the box toggles after the click's edit has ended (or moved to another cell):
            // the toggle goes to the clicked cell's value here (a cell the user may not edit never
            // gets here: the view refuses its click).
            CheckFromUser(row.GetCell(col), !IsChecked(row.GetCellValue(col)));
            view.InvalidateCell(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>A check box cell's value as a bool (false when it is none).</summary>
        private static bool IsChecked(object value)
        {
            object converted;
            return TryConvert(value, typeof(bool), true, out converted) && converted is bool && (bool)converted;
        }

        /// <summary>The user checked or cleared a check box cell: CellChange, then the new value.</summary>
        private void CheckFromUser(UltraGridCell cell, bool isChecked)
        {
            if (IsChecked(cell.Row.GetCellValue(cell.Column)) == isChecked) return;
            CellChange?.Invoke(this, new CellEventArgs(cell));
            SetCellValueFromUser(cell, isChecked);
        }

        /// <summary>A double click on a row's cell or row selector raises DoubleClickRow.</summary>
        internal void OnViewDoubleClick(MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader) return;
            UltraGridRow row = RowOf(hit.RowIndex);
            if (row == null) return;
            DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(row));
        }

        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            if (col == null || e.Button != MouseButtons.Left) return;
            Rectangle header = view.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            if (FilteringAllowed && e.X >= header.Width - FilterGlyphWidth)
            {
                ShowFilterDropDown(col);
                return;
            }
            HeaderClickAction action = DisplayLayout.Override.HeaderClickAction;
            if (action == HeaderClickAction.Select) return;
            SortedColumnsCollection sorted = DisplayLayout.PrimaryBand.SortedColumns;
            bool descending = sorted.Contains(col) && !sorted.IsDescending(col);
            bool keepOthers = action == HeaderClickAction.SortMulti && (ModifierKeys & Keys.Control) != 0;
            if (!keepOthers)
                foreach (UltraGridColumn other in sorted.ToArray())
                    if (other != col) sorted.RemoveQuiet(other);
            sorted.AddQuiet(col, descending);
            ApplySort();
        }

        private void View_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (viewSync > 0) return;
            UltraGridColumn col = e.Column.Tag as UltraGridColumn;
            if (col != null && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) col.SetWidthQuietly(e.Column.Width);
        }

        private void View_Leave(object sender, EventArgs e)
        {
            // Both update modes commit when the focus leaves the grid.
            EndCellEdit();
            // The active row is committed on leaving in every UpdateMode here, including
            // OnRowChange and OnUpdate. UltraGrid, unlike this stub, commits on lost focus only in
            // the OrLostFocus modes and waits for UpdateData in OnUpdate mode.
            if (activeRow != null && (activeRow.Dirty || IsPendingNew(activeRow))) UpdateRow(activeRow);
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridRow row = RowOf(e.RowIndex);
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            if (row == null || col == null) return;
            UltraGridCell cell = row.GetCell(col);
            // Only BackColor, ForeColor and the image of the cell's own Appearance are used. Font,
            // text alignment and other appearance settings are ignored, and no row, column or
            // Override appearances are merged in. UltraGrid, unlike this stub, resolves and
            // applies all of them.
            Appearance app = cell.HasAppearance ? cell.Appearance : null;
            Color back = app != null ? app.BackColor : Color.Empty;
            Color fore = app != null ? app.ForeColor : Color.Empty;
            if (cell.Activation == Activation.Disabled && fore.IsEmpty) fore = SystemColors.GrayText;
            if (!back.IsEmpty) e.CellStyle.BackColor = back;
            if (!fore.IsEmpty) e.CellStyle.ForeColor = fore;
        }

        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                UltraGridColumn headerColumn = ColumnOf(e.ColumnIndex);
                if (headerColumn == null || !FilteringAllowed) return;
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                var glyph = new Rectangle(e.CellBounds.Right - FilterGlyphWidth, e.CellBounds.Top + (e.CellBounds.Height - 6) / 2, 8, 6);
                Brush brush = filters.ContainsKey(headerColumn) ? Brushes.RoyalBlue : Brushes.DimGray;
                e.Graphics.FillPolygon(brush, new[]
                {
                    new Point(glyph.Left, glyph.Top), new Point(glyph.Right, glyph.Top), new Point(glyph.Left + glyph.Width / 2, glyph.Bottom)
                });
                e.Handled = true;
                return;
            }
            UltraGridRow row = RowOf(e.RowIndex);
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            if (row == null || col == null) return;
            UltraGridCell cell = row.GetCell(col);
            Image image = null;
            if (cell.HasAppearance) image = cell.Appearance.GetImage(ImageList);
            bool pictureOnly = false;
            var valueList = col.ValueList as ValueList;
            if (image == null && valueList != null)
            {
                ValueListItem item = valueList.FindByDataValue(cell.Value);
                if (item != null) image = item.Appearance.GetImage(ImageList);
                pictureOnly = !valueList.ShouldDisplayText;
            }
            bool button = col.IsDropDown && row == activeRow && IsCellEditable(cell);
            if (image == null && !button) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle bounds = e.CellBounds;
            if (image != null)
            {
                int h = Math.Min(image.Height, bounds.Height - 2);
                int w = image.Height == 0 ? 0 : image.Width * h / image.Height;
                int x = pictureOnly ? bounds.Left + (bounds.Width - w) / 2 : bounds.Right - w - 2;
                e.Graphics.DrawImage(image, new Rectangle(x, bounds.Top + (bounds.Height - h) / 2, w, h));
            }
            if (button)
            {
                var b = new Rectangle(bounds.Right - 17, bounds.Top + 1, 16, bounds.Height - 3);
                ControlPaint.DrawComboButton(e.Graphics, b, ButtonState.Flat);
            }
            e.Handled = true;
        }

        private void View_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            if (col == null) return;
            if (e.RowIndex < 0)
            {
                e.ToolTipText = col.Header.ToolTipText ?? string.Empty;
                return;
            }
            UltraGridRow row = RowOf(e.RowIndex);
            if (row == null) return;
            e.ToolTipText = row.GetCell(col).ToolTipText ?? string.Empty;
        }

        private void View_CellErrorTextNeeded(object sender, DataGridViewCellErrorTextNeededEventArgs e)
        {
            if (DisplayLayout.Override.SupportDataErrorInfo == SupportDataErrorInfo.None) return;
            UltraGridRow row = RowOf(e.RowIndex);
            UltraGridColumn col = ColumnOf(e.ColumnIndex);
            var rowView = row == null ? null : row.ListObject as DataRowView;
            if (rowView == null || col == null || !rowView.Row.Table.Columns.Contains(col.Key)) return;
            e.ErrorText = rowView.Row.GetColumnError(col.Key);
        }

        // ----- input from the view -----

        /// <summary>A mouse press on a row activates it first (which may be refused).</summary>
        internal bool OnViewMouseDown(MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
            if (hit.RowIndex < 0 || (hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader))
                return true;
            UltraGridRow row = RowOf(hit.RowIndex);
            if (row == null) return true;
            UltraGridColumn col = hit.Type == DataGridViewHitTestType.Cell ? ColumnOf(hit.ColumnIndex) : CurrentColumn();
            if (row != activeRow || (col != null && (activeCell == null || activeCell.Column != col)))
            {
                SetActive(row, col);
                if (activeRow != row) return false;
            }
            return true;
        }

        /// <summary>Keys that are grid actions; true when the key was used.</summary>
        internal bool OnViewKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            bool shift = (keyData & Keys.Shift) != 0, control = (keyData & Keys.Control) != 0, alt = (keyData & Keys.Alt) != 0;
            bool editing = view.IsCurrentCellInEditMode;
            UltraGridAction? action = null;
            switch (key)
            {
                case Keys.Tab:
                    if (control || alt) return false;
                    TabNavigation nav = DisplayLayout.TabNavigation;
                    if (nav == TabNavigation.NextControl) return false;
                    if (nav == TabNavigation.NextControlOnLastCell && (activeCell == null || IsLastShownCell(activeCell, shift ? -1 : 1)))
                    {
                        EndCellEdit();
                        Control parent = Parent;
                        if (parent != null) parent.SelectNextControl(this, !shift, true, true, true);
                        return true;
                    }
                    action = shift ? UltraGridAction.PrevCellByTab : UltraGridAction.NextCellByTab;
                    break;
                case Keys.Up:
                    if (alt) return false;
                    action = activeCell != null ? UltraGridAction.AboveCell : UltraGridAction.PrevRow;
                    break;
                case Keys.Down:
                    if (alt)
                    {
                        if (activeCell != null && activeCell.Column.IsDropDown) OpenDropDown(activeCell);
                        return activeCell != null;
                    }
                    action = activeCell != null ? UltraGridAction.BelowCell : UltraGridAction.NextRow;
                    break;
                case Keys.Left:
                    if (editing || control) return false;
                    action = UltraGridAction.PrevCell;
                    break;
                case Keys.Right:
                    if (editing || control) return false;
                    action = UltraGridAction.NextCell;
                    break;
                case Keys.F4:
                    if (activeCell != null && activeCell.Column.IsDropDown)
                    {
                        OpenDropDown(activeCell);
                        return true;
                    }
                    return false;
                case Keys.Delete:
                    if (editing || DisplayLayout.Override.AllowDelete != DefaultableBoolean.True || selected.Rows.Count == 0) return false;
                    var ke = new KeyEventArgs(keyData);
                    OnKeyDown(ke);
                    if (!ke.Handled) DeleteSelectedRows(true);
                    return true;
                // Keys not handled here, such as Home, End or Page Up, fall through to
                // DataGridView's own key handling and raise no BeforePerformAction. UltraGrid,
                // unlike this stub, turns them into grid actions through its KeyActionMappings.
                default:
                    return false;
            }
            var args = new KeyEventArgs(keyData);
            OnKeyDown(args);
            if (args.Handled) return true;
            PerformAction(action.Value);
            return true;
        }

        /// <summary>The DataGridView the grid shows its rows in.</summary>
        private sealed class GridView : DataGridView
        {
            private readonly UltraGrid owner;

            internal GridView(UltraGrid owner)
            {
                this.owner = owner;
                VirtualMode = true;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                AllowUserToOrderColumns = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                RowHeadersWidth = 22;
                BackgroundColor = SystemColors.Window;
                BorderStyle = BorderStyle.FixedSingle;
                ShowCellToolTips = true;
                ShowCellErrors = true;
                ShowRowErrors = false;
            }

            private int userInput;

            /// <summary>True while the view handles a mouse or key input of the user.</summary>
            internal bool InUserInput { get { return userInput > 0; } }

            /// <summary>
            /// Changes the number of rows. When rows go, all are cleared and made again: Mono's
            /// view fails when it removes the row of its current cell one by one.
            /// </summary>
            internal void SetRowCount(int count)
            {
                if (count < RowCount)
                {
                    try
                    {
                        if (IsCurrentCellInEditMode) CancelEdit();
                        CurrentCell = null;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    // Clearing (rather than removing rows one by one) also drops the current cell.
                    Rows.Clear();
                }
                if (RowCount != count) RowCount = count;
            }

            internal void SetAnchor(int rowIndex)
            {
                // The view keeps its own anchor; moving the current cell there sets it.
            }

            /// <summary>Runs a base handler of user input; InUserInput is true meanwhile.</summary>
            private void AsUserInput(Action handler)
            {
                userInput++;
                try
                {
                    handler();
                }
                finally
                {
                    userInput--;
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (owner.OnViewMouseDown(e)) AsUserInput(() => base.OnMouseDown(e));
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                AsUserInput(() => base.OnMouseUp(e));
            }

            /// <summary>A cell the user may not edit (a disabled check box) refuses the click.</summary>
            protected override void OnCellContentClick(DataGridViewCellEventArgs e)
            {
                UltraGridRow row = owner.RowOf(e.RowIndex);
                UltraGridColumn col = owner.ColumnOf(e.ColumnIndex);
                if (row == null || col == null || owner.IsCellEditable(row.GetCell(col))) base.OnCellContentClick(e);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // The grid no longer follows the view from here on.
                    owner.viewSync++;
                    try
                    {
                        if (IsCurrentCellInEditMode) CancelEdit();
                        SetRowCount(0);
                        Columns.Clear();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                }
                try
                {
                    base.Dispose(disposing);
                }
                catch (InvalidOperationException)
                {
                    // Mono's view can fail to clear rows it made in virtual mode; nothing is left to free.
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }

            protected override void OnHandleCreated(EventArgs e)
            {
                try
                {
                    base.OnHandleCreated(e);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Mono's view moves to a first cell it has not made yet; the grid sets it later.
                }
            }

            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                base.OnMouseDoubleClick(e);
                if (e.Button == MouseButtons.Left) owner.OnViewDoubleClick(e);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                AsUserInput(() => base.OnKeyDown(e));
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                bool processed = false;
                AsUserInput(() => processed = base.ProcessDialogKey(keyData));
                return processed;
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (owner.OnViewKey(keyData)) return true;
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }

    /// <summary>A drop-down list shown under a cell or header; calls back with the picked index.</summary>
    internal static class GridListPopup
    {
        internal static void Show(Control owner, Rectangle screenRect, List<string> items, int current, Action<int> picked)
        {
            var list = new ListBox();
            list.IntegralHeight = false;
            list.BorderStyle = BorderStyle.None;
            list.Font = owner.Font;
            foreach (string item in items) list.Items.Add(item);
            int rows = Math.Min(items.Count, 12);
            list.Width = Math.Max(screenRect.Width, 120);
            list.Height = Math.Max(1, rows) * list.ItemHeight + 4;
            if (current >= 0 && current < items.Count) list.SelectedIndex = current;
            var host = new ToolStripControlHost(list);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = list.Size;
            var drop = new ToolStripDropDown();
            drop.Padding = Padding.Empty;
            drop.Items.Add(host);
            bool done = false;
            Action choose = () =>
            {
                if (done) return;
                done = true;
                int index = list.SelectedIndex;
                drop.Close();
                if (index >= 0) picked(index);
            };
            MouseEventHandler clicked = (s, e) =>
            {
                int index = list.IndexFromPoint(e.Location);
                if (index < 0) return;
                list.SelectedIndex = index;
                choose();
            };
            list.MouseClick += clicked;
            list.MouseUp += clicked;
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    choose();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    done = true;
                    drop.Close();
                }
            };
            drop.Closed += (s, e) => drop.BeginInvoke((MethodInvoker)drop.Dispose);
            drop.Show(owner, owner.PointToClient(new Point(screenRect.Left, screenRect.Bottom)));
            list.Focus();
        }
    }
}
