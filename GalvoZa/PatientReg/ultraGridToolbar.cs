/*
 * Runs export, print, find and copy actions for one UltraGrid from a small toolbar that places
 * itself just above that grid's top-right corner. Assigning ultraGridBinding hooks the grid's Move
 * and Resize events, so the control repositions on each change while IsAutoPositioning is true.
 * Tool clicks and shortcut keys reach utbmMain_ToolClick, which calls ExportUG, PrintUG, FindInUG
 * or CopySelectedRows. Export and print attach Grid_InitializeRow to the grid for the length of
 * the operation, which hides unselected rows in the export or print layout, and detach it
 * afterwards. Copy builds an HTML table of the selected rows and puts it on the clipboard in the
 * HTML clipboard format, with byte offsets in a header.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Printing;

using Infragistics.Excel;

namespace GalvoZa.PatientReg
{
    public partial class ultraGridToolbar : UserControl
    {
        /// <summary>
        /// The grid every action reads; null until ultraGridBinding is assigned, and only that
        /// setter changes it, so its Move/Resize hooks always follow the current grid.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid m_ultraGrid;
        /// <summary>
        /// Defaults to true; turning it on later does not move the control until the next grid
        /// Move, Resize or rebinding.
        /// </summary>
        private bool m_bIsAutoPositioning = true;

        /// <summary>
        /// Created on the first Find click and reused afterwards, so one search dialog serves every
        /// later search.
        /// </summary>
        private DSearchInfo m_searchForm = null;


        /// <summary>
        /// Placed in brackets at the end of the first worksheet row of a headed export.
        /// </summary>
        private string m_UserInitials = "";
        /// <summary>
        /// Written alone into the second worksheet row of a headed export.
        /// </summary>
        private string m_ExcelExportDocumentTitle = "";
        /// <summary>
        /// When non-empty, replaces the default confidentiality text at the start of the first
        /// export row.
        /// </summary>
        private string m_ExcelExportConfHeader = "";

        /// <summary>
        /// True puts exported grid data at worksheet row 0 with no header lines; false leaves rows
        /// 0 and 1 for the header and starts the data at row 2.
        /// </summary>
        private bool m_PreventHeader = false;

        public ultraGridToolbar()
        {
            InitializeComponent();
        }

        #region Public Properties
        /// <summary>
        /// Shown from the preview's Printing event so the user can pick a printer and page range;
        /// EndPrint resets it after each job.
        /// </summary>
        private System.Windows.Forms.PrintDialog dlgPrint;

        public bool IsAutoPositioning
        {
            get
            {
                return m_bIsAutoPositioning;
            }
            set
            {
                m_bIsAutoPositioning = value;
            }
        }

        public string UserInitials
        {
            get
            {
                return m_UserInitials;
            }
            set
            {
                m_UserInitials = value;
            }
        }

        public string ExcelExportDocumentTitle
        {
            get
            {
                return m_ExcelExportDocumentTitle;
            }
            set
            {
                m_ExcelExportDocumentTitle = value;
            }
        }

        public string ExcelExportConfHeader
        {
            get
            {
                return m_ExcelExportConfHeader;
            }
            set
            {
                m_ExcelExportConfHeader = value;
            }
        }

        public bool PreventHeader
        {
            get
            {
                return m_PreventHeader;
            }
            set
            {
                m_PreventHeader = value;
            }
        }
        #endregion

        #region Public Controls and Containments
        /// <summary>
        /// Gives outside code the toolbar manager itself, including the tools the designer creates
        /// hidden and disabled.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarManager
        {
            get
            {
                return utbmMain;
            }
        }

        public System.Windows.Forms.ImageList ImageList
        {
            get
            {
                return imageList1;
            }
        }

        public UltraGridExcelExporter ExcelExporter
        {
            get
            {
                return ultraGridExcelExporter1;
            }
        }

        public UltraGridPrintDocument PrintDocument
        {
            get
            {
                return ultraGridPrintDocument1;
            }
        }

        public UltraPrintPreviewDialog PrintPreview
        {
            get
            {
                return ultraPrintPreviewDialog1;
            }
        }
        #endregion Public Controls

        #region Toolbar General Methods
        /// <summary>
        /// the ultraGridBinding field / property allows someone to attach and detach to the data grid.
        /// For instance, setting this to null will allow someone to use this component toolbar for any
        /// other UltraGrid they want.
        /// </summary>
        public UltraGrid ultraGridBinding
        {
            get
            {
                return m_ultraGrid;
            }
            // The old grid is unhooked before the field changes, so a toolbar that is rebound
            // stops following its previous grid; assigning null leaves it attached to none.
            set
            {
                if (m_ultraGrid != null)
                {
                    // A new delegate removes the earlier one because delegates compare equal by
                    // target and method.
                    m_ultraGrid.Move -= new System.EventHandler(this.ultraGrid_MoveResize);
                    m_ultraGrid.Resize -= new System.EventHandler(this.ultraGrid_MoveResize);
                }

                m_ultraGrid = value;

                if (m_ultraGrid != null)
                {
                    //catch the move event of the ultraGridBinding so we know where to move this toolbar to
                    m_ultraGrid.Move += new System.EventHandler(this.ultraGrid_MoveResize);
                    m_ultraGrid.Resize += new System.EventHandler(this.ultraGrid_MoveResize);

                    // Positions at once on binding instead of waiting for the grid's first move or
                    // resize.
                    if (this.IsAutoPositioning)
                    {
                        MoveToDefaultPos();
                    }
                }
            }
        }

        /// <summary>
        /// This event should ALWAYS fire after the form is shown, BEFORE the first paint operation (show event has the same issue).  
        /// This gives the grid the necessary time to define its size before the move operation happens.
        /// </summary>
        private void ultraGrid_MoveResize(object sender, System.EventArgs e)
        {
            // Move and Resize share this handler because either one shifts the grid's top edge or
            // right edge.
            this.MoveToDefaultPos();
        }

        /// <summary>
        /// Moves the toolbar to its default position of right floater
        /// </summary>
        public void MoveToDefaultPos()
        {
            // Does nothing when no grid is bound or auto-positioning is off, so a host can place
            // the control manually.
            if (ultraGridBinding != null && IsAutoPositioning)
            {
                // With the grid at Top 100, Right 600 and this control at its designer width 189,
                // the control goes to Top 76, Left 411: 24 pixels above the grid, flush with its
                // right edge.
                this.Top = ultraGridBinding.Top - 24;
                this.Left = ultraGridBinding.Right - this.Width;
            }
        }
        #endregion Toolbar General Methods

        #region ToolClick Event Handling
        /// <summary>
        /// Determines the action to take when the user clicks one of the toolbar items
        /// </summary>
        public void utbmMain_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The keys are the ButtonTool keys set in the designer, so renaming a tool key there
            // needs the same change here.
            switch (e.Tool.Key)
            {
                case "Export":
                    {
                        this.ExportUG();
                        break;
                    }

                case "Print":
                    {
                        this.PrintUG();
                        break;
                    }

                case "Find":
                    {
                        this.FindInUG();
                        break;
                    }

                case "Copy Selected Rows":
                    {
                        this.CopySelectedRows();
                        break;
                    }


                // Mail Merge, Reset View, Glossary and Refresh clicks end here with no action.
                case "Mail Merge":
                    {
                        break;
                    }

                case "Reset View":
                    {
                        break;
                    }

                case "Glossary":
                    {
                        break;
                    }
                case "Refresh":
                    {
                        break;
                    }

                // Any key not listed is shown in a message box titled "Key".
                default:
                    {
                        MessageBox.Show(e.Tool.Key, "Key");
                        break;
                    }
            }
        }

        public void ExportUG()
        {
            // An unbound grid or one with no visible rows ends the export after a warning, before
            // any dialog or file is opened.
            if (ultraGridBinding == null || ultraGridBinding.Rows.VisibleRowCount == 0)
            {
                DialogResult dr;
                dr = MessageBox.Show("No data to export to Excel.", "RPMS Patient Registration",
                                     System.Windows.Forms.MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                return;
            }
            else
            {
                DialogResult dr;
                // Only a Yes answer to the confidentiality warning goes on to the save dialog.
                dr =
                    MessageBox.Show("You are preparing to export confidential patient data from the RPMS server to a local computer.  Please be aware of your site's policies about storing patient data.\n\nDo you wish to continue? ", "RPMS Patient Registration",
                                     System.Windows.Forms.MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Warning);
                if (dr != DialogResult.Yes)
                {
                    return;
                }
            }
            // Cancelling the save dialog leaves the grid untouched, because the row hook is added
            // only inside this branch.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // While attached, Grid_InitializeRow hides unselected rows in the export layout,
                // so the file holds only the user's selection; it is removed after both branches.
                ultraGridBinding.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(Grid_InitializeRow);

                Workbook workbook = new Workbook();
                // Each export is a new single-sheet workbook saved to the chosen path.
                Worksheet worksheet = workbook.Worksheets.Add("EXPORTED GRID DATA");
                if (m_PreventHeader)
                {
                    try
                    {
                        // Writes the grid starting at the sheet's first row and column; any
                        // failure in export or save is shown to the user rather than thrown.
                        this.ultraGridExcelExporter1.Export(ultraGridBinding, worksheet, 0, 0);
                        workbook.Save(saveFileDialog1.FileName);
                        MessageBox.Show("Excel export file has been created.",
                                        "Export Panel");
                    }
                    catch (Exception E)
                    {
                        MessageBox.Show("A problem was encountered while attempting to save the export file: \n" + E.Message,
                                        "Error creating Excel export",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }

                }
                else
                {
                    //
                    // add header and spacing lines
                    //
                    worksheet.Rows[0].Cells[0].CellFormat.Font.Color = Color.Red;
                    // Row 0 gets a larger red font so the confidentiality line stands out above
                    // the data.
                    worksheet.Rows[0].Cells[0].CellFormat.Font.Height = 250;
                    // The line reads either the custom header or the default text, followed by " -
                    // [" plus the current time in MM/dd/yyyy hh:mm tt format, then "] - [" plus
                    // UserInitials and "]".
                    if (ExcelExportConfHeader.ToString() != "")
                        worksheet.Rows[0].Cells[0].Value = ExcelExportConfHeader.ToString() + " - [" +
                                 System.DateTime.Now.ToString("MM/dd/yyyy hh:mm tt") + "] - [" + this.UserInitials + "]";
                    else
                        worksheet.Rows[0].Cells[0].Value = "CONFIDENTIAL PATIENT INFORMATION - [" +
                                                            System.DateTime.Now.ToString("MM/dd/yyyy hh:mm tt") + "] - [" + this.UserInitials + "]";

                    worksheet.Rows[1].Cells[0].CellFormat.Font.Height = 250;
                    // The document title sits in row 1 at the same font height as row 0.
                    worksheet.Rows[1].Cells[0].Value = ExcelExportDocumentTitle;

                    try
                    {
                        // Starting at row 2 keeps the two header lines above the grid's column
                        // headers and data.
                        this.ultraGridExcelExporter1.Export(ultraGridBinding, worksheet, 2, 0);
                        workbook.Save(saveFileDialog1.FileName);

                        MessageBox.Show("Excel export file has been created.",
                                        "Export Panel");
                    }
                    catch (Exception E)
                    {
                        MessageBox.Show("A problem was encountered while attempting to save the export file: \n" + E.Message,
                                        "Error creating Excel export",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }



                // unhook post change to grid
                ultraGridBinding.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_InitializeRow);
            }

        }

        public void PrintUG()
        {
            try
            {
                // Same empty-grid guard as export: no print document or preview is set up when
                // there is nothing visible.
                if (ultraGridBinding == null || ultraGridBinding.Rows.VisibleRowCount == 0)
                {
                    DialogResult dr;
                    dr = MessageBox.Show("No data to print.", "RPMS Patient Registration",
                                         System.Windows.Forms.MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                    return;
                }
                // Attached before the preview opens, so both the preview pages and any printing
                // started from the preview show only selected rows.
                ultraGridBinding.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(Grid_InitializeRow);
                // Rebinding on every call lets the same print document serve whichever grid is
                // bound at the moment.
                ultraGridPrintDocument1.Grid = ultraGridBinding;

                // Margins are in hundredths of an inch, so 75 on each side gives
                // three-quarter-inch margins.
                ultraGridPrintDocument1.DefaultPageSettings.Margins.Top = 75;
                ultraGridPrintDocument1.DefaultPageSettings.Margins.Left = 75;
                ultraGridPrintDocument1.DefaultPageSettings.Margins.Bottom = 75;
                ultraGridPrintDocument1.DefaultPageSettings.Margins.Right = 75;

                // set up print preview dialog
                ultraPrintPreviewDialog1.Document = ultraGridPrintDocument1;
                // open the print preview
                ultraPrintPreviewDialog1.ShowDialog(this);

                // unhook post change to grid
                ultraGridBinding.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_InitializeRow);
            }
            catch(Exception E)
            {
                 MessageBox.Show("A problem was encountered while attempting to print the data grid: \n" + E.Message,
                                        "Error printing grid",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Determines how to set the Hidden property of the row depending on whether or not the
        /// GridRow is Selected or not, which is not a default behavior of the regular grid row....
        /// </summary>
        private void Grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            //Print out the selected rows when printing, since UG doesn't do this
            if (e.Row.Band.Layout.IsPrintLayout || e.Row.Band.Layout.IsExportLayout)
            {
                // Maps the print or export copy of a row back to the on-screen row, whose Selected
                // flag holds the user's selection.
                UltraGridRow dataRow = ultraGridBinding.GetRowFromPrintRow(e.Row);  // get the matching dataitem
                // Rows in the normal display layout never reach this line, so the visible grid
                // keeps all its rows.
                e.Row.Hidden = (dataRow.Selected) ? false : true;  // hide the row if not selected
            }
        }

        /// <summary>
        /// The bound grid is passed as it is at each click, so rebinding the toolbar moves later
        /// searches to the new grid.
        /// </summary>
        public void FindInUG()
        {

            if (m_searchForm == null)
            {
                m_searchForm = new DSearchInfo();
            }

            m_searchForm.ShowMe(ultraGridBinding);
        }

        public void CopySelectedRows()
        {
            CopySelectedRowsTab();
        }

        /// <summary>
        /// Creates an HTML representation of the selected rows in all the displayed columns
        /// and copies it to the clipboard.
        /// </summary> 
        public void CopySelectedRowsTab()
        {
            // With no grid bound, the clipboard is left unchanged.
            if (ultraGridBinding == null)
                return;
            StringBuilder sbOutputString = new StringBuilder();
            // start table
            sbOutputString.Append("<table>");

            // Add the header columns first...
            sbOutputString.Append("<tr>");

            // One slot for each column in the band, indexed by on-screen position; hidden columns
            // leave null slots, which both loops below skip.
            UltraGridColumn[] columns = new UltraGridColumn[ultraGridBinding.Rows.Band.Columns.Count];
            // In grouped layouts each group's positions are offset by the visible columns of
            // earlier groups: if the first group has 3 visible columns, a second-group column at
            // VisiblePosition 1 goes to slot 4.
            if (ultraGridBinding.Rows.Band.Groups.Count > 0)// grouped columns
            {
                int iStartPos = 0;
                foreach (UltraGridGroup group in ultraGridBinding.Rows.Band.Groups)
                {
                    int iColCount = 0;
                    foreach (UltraGridColumn column in group.Columns)
                    {
                        if (!column.Hidden)
                        {
                            columns[iStartPos + column.Header.VisiblePosition] = column;
                            iColCount++;
                        }
                    }
                    iStartPos += iColCount;
                }
            }
            else// only non-grouped columns
            {
                foreach (UltraGridColumn column in ultraGridBinding.Rows.Band.Columns)
                {
                    if (!column.Hidden)
                        columns[column.Header.VisiblePosition] = column;
                }
            }

            // If they have a caption set, use them (otherwise, use the column name).
            for (int colCounter = 0; colCounter <= columns.GetUpperBound(0); colCounter++)
            {
                UltraGridColumn currentColumn = columns[colCounter];
                if (currentColumn != null && !currentColumn.Hidden)
                {
                    // A blank caption falls back to MapBlankColHdr on the column key, matching the
                    // header handling in Excel export.
                    string output = currentColumn.Header.Caption.ToString();
                    if (output == String.Empty)
                    {
                        output = ultraGridUtilities.MapBlankColHdr(currentColumn.Key.ToString());
                    }
                    sbOutputString.AppendFormat("<td><B>{0}</B></td>", output);
                }
            }

            // ...close row
            sbOutputString.Append("</tr>");

            // Iterate through the rows in the grid.
            UltraGridRow[] rows = ultraGridBinding.Rows.GetFilteredInNonGroupByRows();
            // Walks the rows that pass the grid's filters, leaving out group-by rows, and keeps
            // only the selected ones, so filtered-out selections are not copied.
            for (int rowCounter = 0; rowCounter < rows.Length; rowCounter++)
            {
                UltraGridRow currentRow = rows[rowCounter];
                if (currentRow == null || !currentRow.Selected)
                    continue;
                // open row
                sbOutputString.Append("<tr>");
                for (int colCounter = 0; colCounter <= columns.GetUpperBound(0); colCounter++)
                {
                    UltraGridColumn currentColumn = columns[colCounter];
                    if (currentColumn != null && !currentColumn.Hidden)
                    {
                        // Date columns are formatted here rather than taken from cell text: the
                        // column's own Format is used if set, otherwise DateTimeDispFormat, and an
                        // empty value gives an empty cell.
                        if (currentColumn.DataType == typeof(DateTime))
                        {
                            if (ultraGridUtilities.UGCToStr(currentRow, currentColumn.Key) != "")
                            {
                                if (currentColumn.Format != "")
                                    sbOutputString.AppendFormat("<td>{0}</td>", ((DateTime)currentRow.GetCellValue(currentColumn)).ToString(currentColumn.Format));
                                else
                                    sbOutputString.AppendFormat("<td>{0}</td>", ((DateTime)currentRow.GetCellValue(currentColumn)).ToString(ultraGridUtilities.DateTimeDispFormat()));
                            }
                            else
                            {
                                sbOutputString.AppendFormat("<td>{0}</td>", String.Empty);
                            }
                        }
                        else
                        {
                            // We use the CellText and not the actual cell data.
                            sbOutputString.AppendFormat("<td>{0}</td>", currentRow.GetCellText(currentColumn));
                        }
                    }
                }
                // close row;
                sbOutputString.Append("</tr>");

            }
            // close table
            sbOutputString.Append("</table>");

            CopyHtmlToClipBoard(sbOutputString.ToString());
        }


        /// <summary>
        /// Wraps an HTML fragment in the HTML clipboard format: a text block of byte offsets, then
        /// a full HTML page with the fragment between StartFragment and EndFragment markers.
        /// </summary>
        public static void CopyHtmlToClipBoard(string strHTML)
        {
            Encoding enc = Encoding.UTF8;
            string strMarkerBlock = "Version:0.9\r\nStartHTML:{0:000000}\r\nEndHTML:{1:000000}\r\nStartFragment:{2:000000}\r\nEndFragment:{3:000000}\r\n";
            string strHeader = "<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + enc.WebName + "\">\r\n<title>HTML clipboard</title>\r\n</head>\r\n<body>\r\n<!--StartFragment-->";

            string strFooter = "<!--EndFragment-->\r\n</body>\r\n</html>\r\n";

            // Formatting the marker block with zeros measures its byte length; with six-digit
            // fields, the filled-in block is the same length while every offset stays below one
            // million.
            string strPreFragment = string.Format(strMarkerBlock, 0, 0, 0, 0);
            int intPreFragLen = enc.GetByteCount(strPreFragment);
            int intHeaderLen = enc.GetByteCount(strHeader);
            // Offsets count UTF-8 bytes, not characters, so non-ASCII text in the table still gets
            // correct positions.
            int intHTMLLen = enc.GetByteCount(strHTML);
            int intFooterLen = enc.GetByteCount(strFooter);

            string strClipboardData;
            // The marker block is 89 bytes and the header 153, so StartHTML is 89 and
            // StartFragment 242; a 100-byte table gives EndFragment 342, and the 38-byte footer
            // gives EndHTML 380.
            strClipboardData = string.Format(strMarkerBlock,
                   intPreFragLen,
                   intPreFragLen + intHeaderLen + intHTMLLen + intFooterLen,
                   intPreFragLen + intHeaderLen,
                   intPreFragLen + intHeaderLen + intHTMLLen)
               + strHeader + strHTML + strFooter;

            DataObject cbData = new DataObject();
            // Stored as a stream of the encoded bytes so the offsets above match what clipboard
            // readers see.
            cbData.SetData(DataFormats.Html, new System.IO.MemoryStream(enc.GetBytes(strClipboardData)));
            // Passing true keeps the data on the clipboard after this application exits.
            Clipboard.SetDataObject(cbData, true);
        }

        #endregion ToolClick Event Handling

        #region Other events
        private void ultraGridPrintDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void ultraGridPrintDocument1_PageFooterPrinting(object sender, Infragistics.Win.Printing.HeaderFooterPrintingEventArgs e)
        {
        }


        /// <summary>
        /// This event handles the shortcut keys (which are global) and checks specifically as
        /// to which grid has focus.  This is done because the PrintPreview dialog catches CTRL-P
        /// even though its just for printing the current grid.
        /// </summary>
        private void utbmMain_BeforeShortcutKeyProcessed(object sender, BeforeShortcutKeyProcessedEventArgs e)
        {
            // ContainsFocus counts the grid and its child controls, so with several toolbars on
            // one form only the one whose grid holds focus acts on Ctrl+P and the others.
            if (ultraGridBinding == null || !ultraGridBinding.ContainsFocus)
                e.Cancel = true;
        }

        private void ultraGridExcelExporter1_InitializeColumn(object sender, InitializeColumnEventArgs e)
        {
            // Only DateTime columns get an Excel format: a column using the date-only display
            // format gets the Excel date format, and any other format, including none, gets the
            // Excel date-time format.
            if (e.Column.DataType == typeof(DateTime))
            {
                if (e.Column.Format == ultraGridUtilities.DateDispFormat())
                {
                    e.ExcelFormatStr = ultraGridUtilities.DateDispFormatExcel();
                }
                else
                {
                    e.ExcelFormatStr = ultraGridUtilities.DateTimeDispFormatExcel();
                }
            }
        }

        private void ultraGridExcelExporter1_HeaderCellExporting(object sender, HeaderCellExportingEventArgs e)
        {
            // Sets the Caption on the header passed in, using the same blank-header mapping as the
            // clipboard copy.
            if (e.GridHeader.Caption.ToString() == String.Empty)
            {
                e.GridHeader.Caption = ultraGridUtilities.MapBlankColHdr(e.GridHeader.Column.Key.ToString());
            }
        }

        private void ultraGridExcelExporter1_CellExported(object sender, CellExportedEventArgs e)
        {
            if (e.GridRow != null && e.GridColumn != null)
            {
                // Covers cells that have a value but show no text, as a value list can leave;
                // unless the list is set to display text, the raw value's string is written into
                // the cell just exported so it is not left blank.
                if (e.GridRow.GetCellValue(e.GridColumn) != null && e.GridRow.GetCellText(e.GridColumn) == "")
                {
                    if (e.GridRow.Cells[e.GridColumn].ValueListResolved != null && !e.GridRow.Cells[e.GridColumn].ValueListResolved.ShouldDisplayText)
                    {
                        string str = e.GridRow.GetCellValue(e.GridColumn).ToString();
                        e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex].Value = str;
                    }
                }
            }

        }

        private void ultraPrintPreviewDialog1_Printing(object sender, Infragistics.Win.Printing.PrintingEventArgs e)
        {
            System.Windows.Forms.DialogResult result;
            // The dialog edits the settings of the document the preview is printing, so its
            // printer and page-range choices apply to that job.
            dlgPrint.Document = ultraPrintPreviewDialog1.Document;
            result = dlgPrint.ShowDialog();

            // Anything other than OK cancels printing from the preview.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
            }
            else
                e.Cancel = true;
        }

        private void ultraGridPrintDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // After each job the page range goes back to all pages, so a range picked for one
            // print does not carry into the next.
            dlgPrint.PrinterSettings.FromPage = 1;
            dlgPrint.PrinterSettings.ToPage = 1;
            dlgPrint.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
            // A new PrintDocument starts with the system default printer, so this resets the
            // dialog's printer choice too.
            System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
            dlgPrint.PrinterSettings.PrinterName = doc.PrinterSettings.PrinterName;
        }

        private void ultraGridPrintDocument1_PagePrinting(object sender, Infragistics.Win.Printing.PagePrintingEventArgs e)
        {
            int someOffset = 0;
            // When the user printed a page range, the footer number is offset so it matches the
            // page's place in the whole document.
            if (e.Document.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
            {
                // FromPage 3 gives an offset of 2, so PageNumber 1 is footed "Page 3"; a FromPage
                // of 0 is clamped to an offset of 0.
                someOffset = e.Document.PrinterSettings.FromPage - 1;
                if (someOffset < 0)
                    someOffset = 0;
            }

            // The two leading newlines push the page number down two lines within the right side
            // of the footer.
            this.ultraGridPrintDocument1.Footer.TextRight = "\n\nPage " + (this.ultraGridPrintDocument1.PageNumber + someOffset).ToString();


        }

        private void ultraPrintPreviewDialog1_PageSetupDialogDisplaying(object sender, Infragistics.Win.Printing.PageSetupDialogDisplayingEventArgs e)
        {

        }

        #endregion Other events
    }
}
