// Stand-in for the Infragistics control library (not the real library): UltraGridPrintDocument
// (Infragistics.Win.UltraWinGrid), written from this program's callers only. It prints the shown
// columns and rows of its grid as a table, page after page, fitted to the page width. The rows
// printed are copies of the grid's rows (their layout has IsPrintLayout set) that go through the
// grid's InitializeRow first, where the program may hide some.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Infragistics.Win.Printing;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridPrintDocument : UltraPrintDocument
    {
        private const int CellPadding = 3;

        private List<UltraGridColumn> columns;
        private List<UltraGridRow> rows;
        private int nextRow;

        public UltraGridPrintDocument()
        {
        }

        public UltraGridPrintDocument(IContainer container) : base(container)
        {
        }

        /// <summary>The grid to print.</summary>
        public UltraGrid Grid { get; set; }

        /// <summary>Pages across one printed row may take; the table is always fitted to one.</summary>
        public int FitWidthToPages { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            if (e.Cancel) return;
            nextRow = 0;
            columns = new List<UltraGridColumn>();
            rows = new List<UltraGridRow>();
            if (Grid == null) return;
            UltraGridLayout layout = Grid.DisplayLayout.CloneForOutput(true);
            foreach (UltraGridColumn col in layout.Bands[0].OrderedColumns)
                if (!col.Hidden) columns.Add(col);
            foreach (UltraGridRow row in Grid.CreateOutputRows(layout))
                if (!row.Hidden) rows.Add(row);
        }

        protected override void PrintPageContent(PrintPageEventArgs e, Rectangle area)
        {
            e.HasMorePages = false;
            if (columns == null || columns.Count == 0) return;
            Graphics g = e.Graphics;
            Font font = Grid != null ? Grid.Font : SystemFonts.DefaultFont;
            using (var bold = new Font(font, FontStyle.Bold))
            {
                int total = 0;
                foreach (UltraGridColumn col in columns) total += Math.Max(col.Width, 10);
                float scale = total > area.Width ? (float)area.Width / total : 1f;
                var widths = new float[columns.Count];
                for (int i = 0; i < columns.Count; i++) widths[i] = Math.Max(columns[i].Width, 10) * scale;
                float lineHeight = Math.Max(font.GetHeight(g), bold.GetHeight(g)) + 2 * CellPadding;

                float y = area.Top;
                DrawLine(g, area.Left, y, widths, lineHeight, i => columns[i].Header.Caption, bold, true);
                y += lineHeight;
                while (nextRow < rows.Count)
                {
                    if (y + lineHeight > area.Bottom && y > area.Top + lineHeight)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    UltraGridRow row = rows[nextRow++];
                    DrawLine(g, area.Left, y, widths, lineHeight, i => row.GetCellText(columns[i]), font, false);
                    y += lineHeight;
                }
            }
        }

        private static void DrawLine(Graphics g, float left, float top, float[] widths, float height, Func<int, string> text,
            Font font, bool header)
        {
            float x = left;
            for (int i = 0; i < widths.Length; i++)
            {
                var cell = new RectangleF(x, top, widths[i], height);
                if (header) g.FillRectangle(Brushes.Gainsboro, cell);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                // Mono's printer drops text drawn into a layout rectangle or a clip: the text is cut
                // to the cell's width and drawn at a point.
                string s = text(i) ?? string.Empty;
                while (s.Length > 0 && g.MeasureString(s, font).Width > cell.Width - 2 * CellPadding) s = s.Substring(0, s.Length - 1);
                g.DrawString(s, font, Brushes.Black, cell.X + CellPadding, cell.Y + (cell.Height - font.GetHeight(g)) / 2);
                x += widths[i];
            }
        }
    }
}
