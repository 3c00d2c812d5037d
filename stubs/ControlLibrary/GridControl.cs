// Stand-in for the Infragistics control library (not the real library): the grid controls
// UltraGridBase, UltraGrid, UltraDropDown and UltraCombo (Infragistics.Win.UltraWinGrid), written
// from this program's callers only. UltraGridBase binds a DataTable, DataView or BindingSource and
// keeps one row object per list item; UltraGrid shows them in a DataGridView (virtual mode) and
// raises the grid events around what the user and the program do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Binding and rows, shared by the grid, the drop-down and the combo. DataSource may be a
    /// DataTable, a DataView or a BindingSource (anything a CurrencyManager can bind).
    /// </summary>
    public abstract class UltraGridBase : Control, ISupportInitialize
    {
        private readonly UltraGridLayout layout;
        private readonly RowsCollection rows;
        private List<UltraGridRow> listRows = new List<UltraGridRow>();
        private object dataSource;
        /// <summary>
        /// DataMember has no setter and SetDataBinding does not exist here, so the member is always
        /// empty and only the data source itself is bound. In the Infragistics grid, a data member
        /// can be given through the DataMember property or SetDataBinding(dataSource, dataMember).
        /// </summary>
        private string dataMember = string.Empty;
        private IList list;
        private IBindingList bindingList;
        private CurrencyManager currencyManager;
        private bool initializing, bindPending, rowsStale, refreshPosted, binding;
        private int positionSync;
        private UltraGridRow reinitRow;
        private bool reinitDone;

        protected UltraGridBase()
        {
            layout = new UltraGridLayout(this);
            rows = new RowsCollection(this, null);
        }

        /// <summary>The bound object; the getter returns exactly what was set.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (initializing) bindPending = true;
                else DataBind();
            }
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }

        /// <summary>The rows of the band, in display order.</summary>
        public RowsCollection Rows
        {
            get
            {
                EnsureRows();
                return rows;
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (bindPending) DataBind();
            else OnLayoutChanged();
        }

        internal bool Initializing { get { return initializing; } }

        internal IList BoundList { get { return list; } }

        internal CurrencyManager BoundCurrencyManager { get { return currencyManager; } }

        /// <summary>The rows in bound-list order.</summary>
        internal List<UltraGridRow> ListRows
        {
            get
            {
                EnsureRows();
                return listRows;
            }
        }

        // ----- binding -----

        private void DataBind()
        {
            if (binding) return;
            binding = true;
            try
            {
                Bind();
            }
            finally
            {
                binding = false;
            }
        }

        private void Bind()
        {
            bindPending = false;
            Unhook();
            list = null;
            currencyManager = null;
            PropertyDescriptorCollection properties = null;
            if (dataSource != null)
            {
                currencyManager = FindCurrencyManager();
                list = currencyManager != null ? currencyManager.List : ListBindingHelper.GetList(dataSource, dataMember) as IList;
                if (list != null) properties = ListBindingHelper.GetListItemProperties(list);
            }
            Hook();
            OnBeforeRebind();
            // Only the primary band gets a schema from the list's item properties. Child lists,
            // such as the relations of a DataSet, get no bands or child rows here, unlike the
            // Infragistics grid, which builds a band for each level of the data hierarchy.
            layout.PrimaryBand.BindSchema(properties);
            listRows = new List<UltraGridRow>();
            rows.Reset(listRows);
            rowsStale = false;
            RaiseInitializeLayout(new InitializeLayoutEventArgs(layout));
            RebuildRows();
            OnLayoutChanged();
        }

        private CurrencyManager FindCurrencyManager()
        {
            var provider = dataSource as ICurrencyManagerProvider;
            if (provider != null && dataMember.Length == 0) return provider.CurrencyManager;
            BindingContext context = BindingContext;
            if (context == null) return null;
            try
            {
                return context[dataSource, dataMember] as CurrencyManager;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private void Hook()
        {
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += OnListChanged;
            if (currencyManager != null) currencyManager.PositionChanged += OnPositionChanged;
        }

        private void Unhook()
        {
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            if (currencyManager != null) currencyManager.PositionChanged -= OnPositionChanged;
            bindingList = null;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (dataSource == null || dataSource is ICurrencyManagerProvider || initializing || binding) return;
            CurrencyManager cm = FindCurrencyManager();
            if (cm == currencyManager) return;
            if (cm != null && cm.List == list)
            {
                if (currencyManager != null) currencyManager.PositionChanged -= OnPositionChanged;
                currencyManager = cm;
                currencyManager.PositionChanged += OnPositionChanged;
            }
            else if (cm != null)
            {
                DataBind();
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    if (!rowsStale && e.NewIndex >= 0 && e.NewIndex < listRows.Count && listRows.Count == list.Count &&
                        ReferenceEquals(listRows[e.NewIndex].ListObject, list[e.NewIndex]))
                    {
                        UltraGridRow row = listRows[e.NewIndex];
                        if (row == reinitRow) reinitDone = true;
                        RaiseInitializeRow(new InitializeRowEventArgs(row, true));
                        OnRowChanged(row);
                        return;
                    }
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    layout.PrimaryBand.BindSchema(ListBindingHelper.GetListItemProperties(list));
                    OnLayoutChanged();
                    break;
            }
            rowsStale = true;
            ScheduleRefresh();
        }

        private void ScheduleRefresh()
        {
            if (refreshPosted || !IsHandleCreated || IsDisposed) return;
            refreshPosted = true;
            try
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    refreshPosted = false;
                    EnsureRows();
                });
            }
            catch (InvalidOperationException)
            {
                refreshPosted = false;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (rowsStale) ScheduleRefresh();
        }

        private void OnPositionChanged(object sender, EventArgs e)
        {
            if (positionSync > 0 || currencyManager == null) return;
            EnsureRows();
            int position = currencyManager.Position;
            if (position < 0 || position >= listRows.Count) return;
            OnCurrencyPositionChanged(listRows[position]);
        }

        /// <summary>Moves the bound position to a row (without the grid reacting to it).</summary>
        internal void SyncPosition(UltraGridRow row)
        {
            if (currencyManager == null || row == null || row.IsOutputRow) return;
            positionSync++;
            try
            {
                if (row.ListIndex >= 0 && row.ListIndex < currencyManager.Count && currencyManager.Position != row.ListIndex)
                    currencyManager.Position = row.ListIndex;
            }
            catch (Exception)
            {
                // A suspended or reset binding refuses the move; the grid keeps its own row.
            }
            finally
            {
                positionSync--;
            }
        }

        internal void EnsureRows()
        {
            if (!rowsStale) return;
            rowsStale = false;
            RebuildRows();
        }

        /// <summary>
        /// Makes the rows match the bound list again. Rows of items still there are kept (with
        /// their hidden, selected and cell settings); new items get new rows and InitializeRow.
        /// </summary>
        private void RebuildRows()
        {
            var old = new Dictionary<object, UltraGridRow>(ReferenceComparer.Instance);
            foreach (UltraGridRow row in listRows)
                if (row.ListObject != null && !old.ContainsKey(row.ListObject)) old[row.ListObject] = row;
            var fresh = new List<UltraGridRow>();
            var created = new List<UltraGridRow>();
            UltraGridBand band = layout.PrimaryBand;
            if (list != null)
            {
                int count = list.Count;
                for (int i = 0; i < count; i++)
                {
                    object item = list[i];
                    UltraGridRow row;
                    if (item == null || !old.TryGetValue(item, out row) || row.Band != band)
                    {
                        row = new UltraGridRow(this, band, item);
                        created.Add(row);
                    }
                    else
                    {
                        old.Remove(item);
                    }
                    row.ListIndex = i;
                    fresh.Add(row);
                }
            }
            listRows = fresh;
            rows.Reset(SortRows(fresh));
            foreach (UltraGridRow row in created)
            {
                row.Initialized = true;
                RaiseInitializeRow(new InitializeRowEventArgs(row, false));
            }
            OnRowsRebuilt(new HashSet<UltraGridRow>(fresh));
        }

        /// <summary>Sorts the rows by the band's sorted columns (called by SortedColumns).</summary>
        internal void ApplySort()
        {
            EnsureRows();
            rows.Reset(SortRows(listRows));
            OnRowsReordered();
        }

        private List<UltraGridRow> SortRows(List<UltraGridRow> source)
        {
            var result = new List<UltraGridRow>(source);
            SortedColumnsCollection sorted = layout.PrimaryBand.SortedColumns;
            if (sorted.Count == 0) return result;
            var columns = sorted.ToArray();
            var indexes = new Dictionary<UltraGridRow, int>();
            for (int i = 0; i < result.Count; i++) indexes[result[i]] = i;
            result.Sort((a, b) =>
            {
                foreach (UltraGridColumn col in columns)
                {
                    int c = CompareValues(a.GetCellValue(col), b.GetCellValue(col));
                    if (c != 0) return sorted.IsDescending(col) ? -c : c;
                }
                return indexes[a].CompareTo(indexes[b]);
            });
            return result;
        }

        private static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : (na ? -1 : 1);
            if (a.GetType() == b.GetType())
            {
                var ca = a as IComparable;
                if (ca != null) return ca.CompareTo(b);
            }
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture),
                StringComparison.CurrentCultureIgnoreCase);
        }

        // ----- values and rows -----

        /// <summary>
        /// Writes a value to the cell's bound item, converted to the column's type. Returns false
        /// (and changes nothing) when it cannot be converted.
        /// </summary>
        internal bool SetCellValue(UltraGridCell cell, object value, bool byUser)
        {
            object converted;
            if (!TryConvert(value, cell.Column.DataType, byUser, out converted))
            {
                if (byUser) throw new FormatException("'" + value + "' is not a valid " + cell.Column.DataType.Name + " value.");
                converted = value;
            }
            UltraGridRow row = cell.Row;
            UltraGridRow outer = reinitRow;
            reinitRow = row;
            reinitDone = false;
            try
            {
                row.SetStoredValue(cell.Column, converted);
            }
            finally
            {
                reinitRow = outer;
            }
            if (row.IsOutputRow) return true;
            row.Dirty = true;
            // A change the bound list did not announce (an item being added) re-initializes the row here.
            if (!reinitDone) RaiseInitializeRow(new InitializeRowEventArgs(row, true));
            OnRowChanged(row);
            OnCellValueSet(cell, byUser);
            return true;
        }

        internal static bool TryConvert(object value, Type type, bool fromText, out object result)
        {
            result = value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
            {
                result = DBNull.Value;
                return true;
            }
            var text = value as string;
            if (text != null && fromText && text.Length == 0)
            {
                result = DBNull.Value;
                return true;
            }
            if (target == typeof(object) || target.IsInstanceOfType(value)) return true;
            try
            {
                if (target == typeof(bool) && text != null)
                {
                    string t = text.Trim().ToUpperInvariant();
                    result = t == "Y" || t == "YES" || t == "TRUE" || t == "1";
                    return true;
                }
                if (target == typeof(DateTime) && text != null)
                {
                    result = DateTime.Parse(text, CultureInfo.CurrentCulture);
                    return true;
                }
                if (target == typeof(string))
                {
                    result = Convert.ToString(value, CultureInfo.CurrentCulture);
                    return true;
                }
                if (value is IConvertible)
                {
                    result = Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                    return true;
                }
            }
            catch (FormatException)
            {
            }
            catch (InvalidCastException)
            {
            }
            catch (OverflowException)
            {
            }
            result = value;
            return false;
        }

        /// <summary>Commits the row's item (ends its edit) and raises AfterRowUpdate when it had changes.</summary>
        internal bool UpdateRow(UltraGridRow row)
        {
            var editable = row.ListObject as IEditableObject;
            if (editable != null)
            {
                try
                {
                    editable.EndEdit();
                }
                catch (Exception ex)
                {
                    if (row.Dirty) MessageBox.Show("Unable to update the row: " + ex.Message, "Data Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            bool dirty = row.Dirty || IsPendingNew(row);
            row.Dirty = false;
            pendingNew.Remove(row);
            if (dirty) RaiseAfterRowUpdate(new RowEventArgs(row));
            return true;
        }

        private readonly HashSet<UltraGridRow> pendingNew = new HashSet<UltraGridRow>();

        internal bool IsPendingNew(UltraGridRow row)
        {
            return pendingNew.Contains(row);
        }

        internal bool HasPendingRows
        {
            get
            {
                if (pendingNew.Count > 0) return true;
                foreach (UltraGridRow row in listRows)
                    if (row.Dirty) return true;
                return false;
            }
        }

        /// <summary>Adds an item to the bound list and returns its row (made active by the grid).</summary>
        internal UltraGridRow AddNewRow()
        {
            if (!OnBeforeAddNew()) return null;
            EnsureRows();
            if (bindingList == null || !bindingList.AllowNew) return null;
            object item = bindingList.AddNew();
            rowsStale = true;
            EnsureRows();
            UltraGridRow added = null;
            foreach (UltraGridRow row in listRows)
                if (ReferenceEquals(row.ListObject, item)) added = row;
            if (added == null) return null;
            pendingNew.Add(added);
            added.Dirty = true;
            OnRowAdded(added);
            return added;
        }

        /// <summary>Deletes rows' items from the bound list, after BeforeRowsDeleted and the prompt.</summary>
        internal bool DeleteRows(UltraGridRow[] toDelete, bool displayPrompt)
        {
            if (toDelete.Length == 0) return false;
            OnBeforeDelete();
            var args = new BeforeRowsDeletedEventArgs(toDelete, displayPrompt);
            RaiseBeforeRowsDeleted(args);
            if (args.Cancel) return false;
            if (args.DisplayPromptMsg)
            {
                string text = "You have selected " + toDelete.Length + " row(s) for deletion.\n" +
                    "Choose Yes to delete the row(s) or No to exit.";
                if (MessageBox.Show(FindForm(), text, "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }
            foreach (UltraGridRow row in toDelete)
            {
                pendingNew.Remove(row);
                var view = row.ListObject as DataRowView;
                if (view != null)
                {
                    view.Delete();
                    continue;
                }
                if (list != null)
                {
                    int i = list.IndexOf(row.ListObject);
                    if (i >= 0) list.RemoveAt(i);
                }
            }
            rowsStale = true;
            EnsureRows();
            RaiseAfterRowsDeleted(EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Copies of the shown rows for printing or exporting, in display order, each initialized
        /// through InitializeRow (where the program may hide some).
        /// </summary>
        internal List<UltraGridRow> CreateOutputRows(UltraGridLayout outputLayout)
        {
            EnsureRows();
            UltraGridBand band = outputLayout.Bands[0];
            var result = new List<UltraGridRow>();
            foreach (UltraGridRow row in rows)
            {
                if (row.FilteredOut) continue;
                UltraGridRow copy = row.CloneForOutput(band);
                result.Add(copy);
                RaiseInitializeRow(new InitializeRowEventArgs(copy, false));
            }
            return result;
        }

        // ----- hooks for the grid -----

        internal virtual void RaiseInitializeLayout(InitializeLayoutEventArgs e) { }

        internal virtual void RaiseInitializeRow(InitializeRowEventArgs e) { }

        internal virtual void RaiseAfterRowUpdate(RowEventArgs e) { }

        internal virtual void RaiseBeforeRowsDeleted(BeforeRowsDeletedEventArgs e) { }

        internal virtual void RaiseAfterRowsDeleted(EventArgs e) { }

        internal virtual void OnBeforeRebind() { }

        internal virtual void OnLayoutChanged() { }

        internal virtual void OnRowsRebuilt(HashSet<UltraGridRow> present) { }

        internal virtual void OnRowsReordered() { }

        internal virtual void OnRowChanged(UltraGridRow row) { }

        internal virtual void OnRowHiddenChanged(UltraGridRow row) { }

        internal virtual void OnCellValueSet(UltraGridCell cell, bool byUser) { }

        internal virtual void OnCurrencyPositionChanged(UltraGridRow row) { }

        internal virtual bool OnBeforeAddNew() { return true; }

        internal virtual void OnRowAdded(UltraGridRow row) { }

        internal virtual void OnBeforeDelete() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Unhook();
            base.Dispose(disposing);
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }

    /// <summary>
    /// A list of values with display texts taken from a bound list (ValueMember and
    /// DisplayMember); grid columns use it as their value list.
    /// </summary>
    public class UltraDropDown : UltraGridBase, IValueList
    {
        private string displayMember = string.Empty, valueMember = string.Empty;

        public UltraDropDown()
        {
            Visible = false;
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; }
        }

        public int ItemCount
        {
            get
            {
                IList items = BoundList;
                return items == null ? 0 : items.Count;
            }
        }

        public object GetValue(int index)
        {
            return Member(index, valueMember);
        }

        public string GetText(int index)
        {
            object text = Member(index, displayMember.Length > 0 ? displayMember : valueMember);
            return text == null || text is DBNull ? string.Empty : Convert.ToString(text, CultureInfo.CurrentCulture);
        }

        private object Member(int index, string member)
        {
            IList items = BoundList;
            if (items == null || index < 0 || index >= items.Count) return null;
            object item = items[index];
            if (string.IsNullOrEmpty(member) || item == null) return item;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(member, true);
            return pd == null ? null : pd.GetValue(item);
        }
    }

    /// <summary>A combo made of a grid; the program only styles it in designer code.</summary>
    public class UltraCombo : UltraGridBase
    {
        private readonly CheckedListSettings checkedListSettings = new CheckedListSettings();

        public UltraCombo()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        public CheckedListSettings CheckedListSettings { get { return checkedListSettings; } }

        protected override Size DefaultSize { get { return new Size(144, 21); } }

        /// <summary>
        /// This control only paints a border, a combo button and its Text. Clicking it opens
        /// nothing and no value can be picked, unlike the Infragistics UltraCombo, which drops down
        /// a grid of its bound rows for choosing a value.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var button = new Rectangle(Width - 18, 1, 17, Height - 2);
            ControlPaint.DrawComboButton(e.Graphics, button, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(3, 0, Width - 22, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
