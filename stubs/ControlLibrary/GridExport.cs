// Stand-in for the Infragistics control library (not the real library): the grid's Excel
// exporter (Infragistics.Win.UltraWinGrid.ExcelExport) and the small workbook model it writes
// to (Infragistics.Excel), written from this program's callers only. Workbook.Save writes
// SpreadsheetML 2003 XML, which Excel opens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;
using Infragistics.Excel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class InitializeColumnEventArgs : EventArgs
    {
        public InitializeColumnEventArgs(UltraGridColumn column) { Column = column; }

        public UltraGridColumn Column { get; private set; }

        /// <summary>The Excel number format of the column's cells (null: by value type).</summary>
        public string ExcelFormatStr { get; set; }
    }

    public delegate void InitializeColumnEventHandler(object sender, InitializeColumnEventArgs e);

    public class HeaderCellExportingEventArgs : EventArgs
    {
        public HeaderCellExportingEventArgs(ColumnHeader header, Worksheet worksheet, int rowIndex, int columnIndex)
        {
            GridHeader = header;
            CurrentWorksheet = worksheet;
            CurrentRowIndex = rowIndex;
            CurrentColumnIndex = columnIndex;
        }

        /// <summary>The header of the exported copy of the column; changing its caption changes the sheet only.</summary>
        public ColumnHeader GridHeader { get; private set; }

        public Worksheet CurrentWorksheet { get; private set; }

        public int CurrentRowIndex { get; private set; }

        public int CurrentColumnIndex { get; private set; }
    }

    public delegate void HeaderCellExportingEventHandler(object sender, HeaderCellExportingEventArgs e);

    public class CellExportedEventArgs : EventArgs
    {
        public CellExportedEventArgs(UltraGridRow row, UltraGridColumn column, Worksheet worksheet, int rowIndex, int columnIndex)
        {
            GridRow = row;
            GridColumn = column;
            CurrentWorksheet = worksheet;
            CurrentRowIndex = rowIndex;
            CurrentColumnIndex = columnIndex;
        }

        public UltraGridRow GridRow { get; private set; }

        public UltraGridColumn GridColumn { get; private set; }

        public Worksheet CurrentWorksheet { get; private set; }

        public int CurrentRowIndex { get; private set; }

        public int CurrentColumnIndex { get; private set; }
    }

    public delegate void CellExportedEventHandler(object sender, CellExportedEventArgs e);

    /// <summary>
    /// Writes a grid's shown columns and rows to a worksheet: a header line of captions, then one
    /// line per row. The rows are copies (their layout has IsExportLayout set) that go through the
    /// grid's InitializeRow first, where the program may hide some.
    /// </summary>
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter()
        {
        }

        public UltraGridExcelExporter(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public event InitializeColumnEventHandler InitializeColumn;
        public event HeaderCellExportingEventHandler HeaderCellExporting;
        public event CellExportedEventHandler CellExported;

        public Worksheet Export(UltraGrid grid, Worksheet worksheet, int startRow, int startColumn)
        {
            if (grid == null) throw new ArgumentNullException("grid");
            if (worksheet == null) throw new ArgumentNullException("worksheet");
            UltraGridLayout layout = grid.DisplayLayout.CloneForOutput(false);
            var columns = new List<UltraGridColumn>();
            // Only the first band's columns and rows are exported in this stub; the Infragistics
            // exporter also writes the rows of child bands under their parent rows.
            foreach (UltraGridColumn col in layout.Bands[0].OrderedColumns)
                if (!col.Hidden) columns.Add(col);

            var formats = new string[columns.Count];
            for (int c = 0; c < columns.Count; c++)
            {
                var e = new InitializeColumnEventArgs(columns[c]);
                InitializeColumn?.Invoke(this, e);
                formats[c] = e.ExcelFormatStr;
            }

            int r = startRow;
            for (int c = 0; c < columns.Count; c++)
            {
                var e = new HeaderCellExportingEventArgs(columns[c].Header, worksheet, r, startColumn + c);
                HeaderCellExporting?.Invoke(this, e);
                WorksheetCell cell = worksheet.Rows[r].Cells[startColumn + c];
                cell.Value = columns[c].Header.Caption;
                cell.CellFormat.Font.Bold = true;
            }

            foreach (UltraGridRow row in grid.CreateOutputRows(layout))
            {
                if (row.Hidden) continue;
                r++;
                for (int c = 0; c < columns.Count; c++)
                {
                    UltraGridColumn col = columns[c];
                    WorksheetCell cell = worksheet.Rows[r].Cells[startColumn + c];
                    object value = row.GetCellValue(col);
                    if (value == null || value is DBNull) cell.Value = null;
                    else if (col.ValueList != null || col.IsDropDown) cell.Value = row.GetCellText(col);
                    else cell.Value = value;
                    if (formats[c] != null) cell.CellFormat.FormatString = formats[c];
                    CellExported?.Invoke(this, new CellExportedEventArgs(row, col, worksheet, r, startColumn + c));
                }
            }
            return worksheet;
        }
    }
}

namespace Infragistics.Excel
{
    public class WorkbookFont
    {
        /// <summary>Empty for the default colour.</summary>
        public Color Color { get; set; }

        /// <summary>The font height in twips (twentieths of a point); 0 for the default.</summary>
        public int Height { get; set; }

        internal bool Bold { get; set; }
    }

    public class CellFormat
    {
        private readonly WorkbookFont font = new WorkbookFont();

        public WorkbookFont Font { get { return font; } }

        /// <summary>An Excel number format such as "mmm dd, yyyy"; null for the default.</summary>
        internal string FormatString { get; set; }

        internal string StyleKey
        {
            get
            {
                return (font.Color.IsEmpty ? "" : font.Color.ToArgb().ToString(CultureInfo.InvariantCulture)) + "|" +
                    font.Height.ToString(CultureInfo.InvariantCulture) + "|" + font.Bold + "|" + FormatString;
            }
        }
    }

    public class WorksheetCell
    {
        private CellFormat format;

        /// <summary>A string, number, boolean or DateTime; null for an empty cell.</summary>
        public object Value { get; set; }

        public CellFormat CellFormat { get { return format ?? (format = new CellFormat()); } }

        internal bool HasFormat { get { return format != null; } }
    }

    public class WorksheetCellCollection
    {
        private readonly SortedDictionary<int, WorksheetCell> cells = new SortedDictionary<int, WorksheetCell>();

        /// <summary>The cell at a column index (made on first use).</summary>
        public WorksheetCell this[int index]
        {
            get
            {
                // Only a negative column index throws in this stub; Infragistics also throws for
                // an index past the column limit of the workbook's format.
                if (index < 0) throw new ArgumentOutOfRangeException("index");
                WorksheetCell cell;
                if (!cells.TryGetValue(index, out cell)) cells[index] = cell = new WorksheetCell();
                return cell;
            }
        }

        internal IEnumerable<KeyValuePair<int, WorksheetCell>> Used { get { return cells; } }
    }

    public class WorksheetRow
    {
        private readonly WorksheetCellCollection cells = new WorksheetCellCollection();

        internal WorksheetRow(int index) { Index = index; }

        internal int Index { get; private set; }

        public WorksheetCellCollection Cells { get { return cells; } }
    }

    public class WorksheetRowCollection
    {
        private readonly SortedDictionary<int, WorksheetRow> rows = new SortedDictionary<int, WorksheetRow>();

        /// <summary>The row at an index (made on first use).</summary>
        public WorksheetRow this[int index]
        {
            get
            {
                // Only a negative row index throws in this stub; Infragistics also throws for an
                // index past the row limit of the workbook's format.
                if (index < 0) throw new ArgumentOutOfRangeException("index");
                WorksheetRow row;
                if (!rows.TryGetValue(index, out row)) rows[index] = row = new WorksheetRow(index);
                return row;
            }
        }

        internal IEnumerable<WorksheetRow> Used { get { return rows.Values; } }
    }

    public class Worksheet
    {
        private readonly WorksheetRowCollection rows = new WorksheetRowCollection();

        internal Worksheet(string name) { Name = name; }

        internal string Name { get; private set; }

        public WorksheetRowCollection Rows { get { return rows; } }
    }

    public class WorksheetCollection : KeyedSubObjectsCollectionBase<Worksheet>
    {
        protected override string KeyOf(Worksheet item)
        {
            return item.Name;
        }

        /// <summary>
        /// Any name is accepted here, duplicate or not, and names are only adjusted when Save runs;
        /// Infragistics throws when the name is invalid or already used by another worksheet.
        /// </summary>
        public Worksheet Add(string name)
        {
            return Add(new Worksheet(name));
        }
    }

    /// <summary>A workbook of worksheets; Save writes it as SpreadsheetML 2003 XML.</summary>
    public class Workbook
    {
        private readonly WorksheetCollection worksheets = new WorksheetCollection();

        public WorksheetCollection Worksheets { get { return worksheets; } }

        public void Save(string fileName)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var styles = new Dictionary<string, string>();
            var formatsOf = new Dictionary<string, CellFormat>();
            foreach (Worksheet sheet in worksheets)
                foreach (WorksheetRow row in sheet.Rows.Used)
                    foreach (KeyValuePair<int, WorksheetCell> pair in row.Cells.Used)
                    {
                        CellFormat format = EffectiveFormat(pair.Value);
                        if (format == null) continue;
                        string key = format.StyleKey;
                        if (!styles.ContainsKey(key))
                        {
                            styles[key] = "s" + (styles.Count + 1).ToString(CultureInfo.InvariantCulture);
                            formatsOf[key] = format;
                        }
                    }

            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(fileName, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement(string.Empty, "Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                w.WriteStartElement(string.Empty, "Styles", ss);
                w.WriteStartElement(string.Empty, "Style", ss);
                w.WriteAttributeString("ss", "ID", ss, "Default");
                w.WriteAttributeString("ss", "Name", ss, "Normal");
                w.WriteEndElement();
                foreach (KeyValuePair<string, string> style in styles)
                {
                    CellFormat format = formatsOf[style.Key];
                    w.WriteStartElement(string.Empty, "Style", ss);
                    w.WriteAttributeString("ss", "ID", ss, style.Value);
                    w.WriteStartElement(string.Empty, "Font", ss);
                    if (!format.Font.Color.IsEmpty)
                        w.WriteAttributeString("ss", "Color", ss, "#" + (format.Font.Color.ToArgb() & 0xFFFFFF).ToString("X6", CultureInfo.InvariantCulture));
                    if (format.Font.Height > 0)
                        w.WriteAttributeString("ss", "Size", ss, (format.Font.Height / 20.0).ToString(CultureInfo.InvariantCulture));
                    if (format.Font.Bold) w.WriteAttributeString("ss", "Bold", ss, "1");
                    w.WriteEndElement();
                    if (!string.IsNullOrEmpty(format.FormatString))
                    {
                        w.WriteStartElement(string.Empty, "NumberFormat", ss);
                        w.WriteAttributeString("ss", "Format", ss, format.FormatString);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                var usedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (Worksheet sheet in worksheets)
                {
                    w.WriteStartElement(string.Empty, "Worksheet", ss);
                    w.WriteAttributeString("ss", "Name", ss, SheetName(sheet.Name, usedNames));
                    w.WriteStartElement(string.Empty, "Table", ss);
                    foreach (WorksheetRow row in sheet.Rows.Used)
                    {
                        w.WriteStartElement(string.Empty, "Row", ss);
                        w.WriteAttributeString("ss", "Index", ss, (row.Index + 1).ToString(CultureInfo.InvariantCulture));
                        foreach (KeyValuePair<int, WorksheetCell> pair in row.Cells.Used)
                        {
                            WorksheetCell cell = pair.Value;
                            CellFormat format = EffectiveFormat(cell);
                            if (cell.Value == null && format == null) continue;
                            w.WriteStartElement(string.Empty, "Cell", ss);
                            w.WriteAttributeString("ss", "Index", ss, (pair.Key + 1).ToString(CultureInfo.InvariantCulture));
                            if (format != null) w.WriteAttributeString("ss", "StyleID", ss, styles[format.StyleKey]);
                            if (cell.Value != null)
                            {
                                string type, text;
                                DataOf(cell.Value, out type, out text);
                                w.WriteStartElement(string.Empty, "Data", ss);
                                w.WriteAttributeString("ss", "Type", ss, type);
                                w.WriteString(text);
                                w.WriteEndElement();
                            }
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        /// <summary>The cell's format; dates without one get a date format, else they show as numbers.</summary>
        private static CellFormat EffectiveFormat(WorksheetCell cell)
        {
            CellFormat format = cell.HasFormat ? cell.CellFormat : null;
            bool plain = format == null || (format.Font.Color.IsEmpty && format.Font.Height == 0 && !format.Font.Bold &&
                string.IsNullOrEmpty(format.FormatString));
            if (cell.Value is DateTime && (format == null || string.IsNullOrEmpty(format.FormatString)))
            {
                var dated = new CellFormat();
                if (format != null)
                {
                    dated.Font.Color = format.Font.Color;
                    dated.Font.Height = format.Font.Height;
                    dated.Font.Bold = format.Font.Bold;
                }
                dated.FormatString = "General Date";
                return dated;
            }
            return plain ? null : format;
        }

        private static void DataOf(object value, out string type, out string text)
        {
            if (value is DateTime)
            {
                type = "DateTime";
                text = ((DateTime)value).ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture);
                return;
            }
            if (value is bool)
            {
                type = "Boolean";
                text = (bool)value ? "1" : "0";
                return;
            }
            if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint ||
                value is long || value is ulong || value is float || value is double || value is decimal)
            {
                type = "Number";
                text = Convert.ToString(value, CultureInfo.InvariantCulture);
                return;
            }
            type = "String";
            text = Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Excel's rules: at most 31 characters, none of : \ / ? * [ ], unique.</summary>
        private static string SheetName(string name, HashSet<string> used)
        {
            var sb = new StringBuilder();
            foreach (char ch in name ?? string.Empty)
                sb.Append(":\\/?*[]".IndexOf(ch) >= 0 ? '_' : ch);
            string result = sb.Length == 0 ? "Sheet" : sb.ToString();
            if (result.Length > 31) result = result.Substring(0, 31);
            string candidate = result;
            for (int i = 2; used.Contains(candidate); i++)
            {
                string suffix = " (" + i.ToString(CultureInfo.InvariantCulture) + ")";
                candidate = (result.Length + suffix.Length > 31 ? result.Substring(0, 31 - suffix.Length) : result) + suffix;
            }
            used.Add(candidate);
            return candidate;
        }
    }
}
