// Stand-in for the Infragistics control library (not the real library): the print document with
// header and footer bands, and the print preview dialog (a real PrintPreviewDialog), written from
// this program's callers only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    public enum ZoomMode { WholePage, PageWidth }

    /// <summary>The texts of a header or footer band; "\n" starts a new line.</summary>
    public class HeaderFooterSettings
    {
        public string TextLeft { get; set; }
        public string TextCenter { get; set; }
        public string TextRight { get; set; }

        internal bool IsEmpty
        {
            get { return string.IsNullOrEmpty(TextLeft) && string.IsNullOrEmpty(TextCenter) && string.IsNullOrEmpty(TextRight); }
        }

        internal int LineCount
        {
            get { return Math.Max(Lines(TextLeft), Math.Max(Lines(TextCenter), Lines(TextRight))); }
        }

        private static int Lines(string text)
        {
            return string.IsNullOrEmpty(text) ? 0 : text.Split('\n').Length;
        }
    }

    /// <summary>
    /// Raised for each page before it is printed. RectInsideMargins is the area the page content
    /// goes in (inside the margins, without the header and footer bands); RectInsideBorders is the
    /// whole page. The same two rectangles are the MarginBounds and PageBounds of the PrintPage
    /// event that follows.
    /// </summary>
    public class PagePrintingEventArgs : EventArgs
    {
        internal PagePrintingEventArgs(PrintDocument document, Graphics graphics, PageSettings pageSettings,
            Rectangle rectInsideBorders, Rectangle rectInsideMargins)
        {
            Document = document;
            Graphics = graphics;
            PageSettings = pageSettings;
            RectInsideBorders = rectInsideBorders;
            RectInsideMargins = rectInsideMargins;
        }

        public PrintDocument Document { get; private set; }
        public Graphics Graphics { get; private set; }
        public PageSettings PageSettings { get; private set; }
        public Rectangle RectInsideBorders { get; private set; }
        public Rectangle RectInsideMargins { get; private set; }
    }

    public delegate void PagePrintingEventHandler(object sender, PagePrintingEventArgs e);

    /// <summary>Raised just before a header or footer band is drawn; its texts may still change.</summary>
    public class HeaderFooterPrintingEventArgs : EventArgs
    {
    }

    public delegate void HeaderFooterPrintingEventHandler(object sender, HeaderFooterPrintingEventArgs e);

    /// <summary>Raised when printing is asked for from the preview dialog; Cancel stops it.</summary>
    public class PrintingEventArgs : CancelEventArgs
    {
    }

    public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);

    public class PageSetupDialogDisplayingEventArgs : CancelEventArgs
    {
    }

    public delegate void PageSetupDialogDisplayingEventHandler(object sender, PageSetupDialogDisplayingEventArgs e);

    /// <summary>
    /// A PrintDocument that numbers its pages and draws a header and a footer band inside the
    /// margins. Per page: PagePrinting, PageHeaderPrinting and the header, PrintPage (with
    /// MarginBounds = the content area), PrintPageContent, PageFooterPrinting and the footer.
    /// </summary>
    public class UltraPrintDocument : PrintDocument
    {
        private const int BandGap = 8;

        private readonly HeaderFooterSettings header = new HeaderFooterSettings();
        private readonly HeaderFooterSettings footer = new HeaderFooterSettings();
        private int pageNumber;

        public UltraPrintDocument()
        {
        }

        public UltraPrintDocument(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public HeaderFooterSettings Header { get { return header; } }

        public HeaderFooterSettings Footer { get { return footer; } }

        /// <summary>The number of the page being printed, from 1.</summary>
        public int PageNumber { get { return pageNumber; } }

        public event PagePrintingEventHandler PagePrinting;
        public event HeaderFooterPrintingEventHandler PageHeaderPrinting;
        public event HeaderFooterPrintingEventHandler PageFooterPrinting;

        /// <summary>Set by the preview dialog while it shows this document.</summary>
        internal UltraPrintPreviewDialog PreviewDialog { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // A print started from the preview dialog's Print button goes through the dialog's
            // Printing event first; cancelling it stops the print before anything else runs.
            if (PreviewDialog != null && !IsPreviewRun() && !PreviewDialog.RaisePrinting())
            {
                e.Cancel = true;
                return;
            }
            pageNumber = 0;
            base.OnBeginPrint(e);
        }

        private bool IsPreviewRun()
        {
            PrintController controller = PrintController;
            return controller != null && controller.IsPreview;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            pageNumber++;
            Graphics g = e.Graphics;
            Rectangle inside = e.MarginBounds;
            Rectangle content = ContentArea(g, inside);

            PagePrinting?.Invoke(this, new PagePrintingEventArgs(this, g, e.PageSettings, e.PageBounds, content));
            // The page printing handlers may have changed the header or footer texts.
            content = ContentArea(g, inside);

            if (!header.IsEmpty || PageHeaderPrinting != null)
            {
                PageHeaderPrinting?.Invoke(this, new HeaderFooterPrintingEventArgs());
                DrawBand(g, header, new Rectangle(inside.Left, inside.Top, inside.Width, BandHeight(g, header)));
            }

            var pageArgs = new PrintPageEventArgs(g, content, e.PageBounds, e.PageSettings);
            pageArgs.HasMorePages = e.HasMorePages;
            base.OnPrintPage(pageArgs);
            e.HasMorePages = pageArgs.HasMorePages;
            e.Cancel = pageArgs.Cancel;

            PrintPageContent(e, content);

            if (!footer.IsEmpty || PageFooterPrinting != null)
            {
                PageFooterPrinting?.Invoke(this, new HeaderFooterPrintingEventArgs());
                int h = BandHeight(g, footer);
                DrawBand(g, footer, new Rectangle(inside.Left, inside.Bottom - h, inside.Width, h));
            }
        }

        /// <summary>
        /// Draws the page's own content into the area between the header and the footer. Derived
        /// documents print here and set e.HasMorePages; this one prints nothing, leaving
        /// e.HasMorePages as the PrintPage handlers set it.
        /// </summary>
        protected virtual void PrintPageContent(PrintPageEventArgs e, Rectangle area)
        {
        }

        /// <summary>The font of the header and footer texts.</summary>
        private static Font BandFont { get { return SystemFonts.DefaultFont; } }

        private Rectangle ContentArea(Graphics g, Rectangle inside)
        {
            int top = inside.Top, bottom = inside.Bottom;
            if (!header.IsEmpty) top += BandHeight(g, header) + BandGap;
            if (!footer.IsEmpty) bottom -= BandHeight(g, footer) + BandGap;
            if (bottom < top) bottom = top;
            return new Rectangle(inside.Left, top, inside.Width, bottom - top);
        }

        private int BandHeight(Graphics g, HeaderFooterSettings band)
        {
            return (int)Math.Ceiling(BandFont.GetHeight(g) * band.LineCount);
        }

        private void DrawBand(Graphics g, HeaderFooterSettings band, Rectangle rect)
        {
            if (band.IsEmpty || rect.Width <= 0 || rect.Height <= 0) return;
            DrawText(g, band.TextLeft, rect, StringAlignment.Near);
            DrawText(g, band.TextCenter, rect, StringAlignment.Center);
            DrawText(g, band.TextRight, rect, StringAlignment.Far);
        }

        private void DrawText(Graphics g, string text, Rectangle rect, StringAlignment alignment)
        {
            if (string.IsNullOrEmpty(text)) return;
            using (var format = new StringFormat())
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Near;
                if (Type.GetType("Mono.Runtime") != null && g.IsVisibleClipEmpty)
                {
                    // A Mono printer page (the only page with an empty visible clip) draws no text
                    // inside a layout rectangle and other text 100/72 too large and too far out:
                    // the text goes to its start point under a 72/100 scale.
                    float width = g.MeasureString(text, BandFont).Width;
                    float x = alignment == StringAlignment.Near ? rect.Left
                        : alignment == StringAlignment.Center ? rect.Left + (rect.Width - width) / 2 : rect.Right - width;
                    System.Drawing.Drawing2D.GraphicsState state = g.Save();
                    g.ScaleTransform(0.72f, 0.72f);
                    g.DrawString(text, BandFont, Brushes.Black, x, rect.Top);
                    g.Restore(state);
                    return;
                }
                g.DrawString(text, BandFont, Brushes.Black, rect, format);
            }
        }
    }

    public class PreviewSettings
    {
        public ZoomMode ZoomMode { get; set; }
    }

    /// <summary>
    /// Shows its document in a System.Windows.Forms.PrintPreviewDialog. Printing from the preview
    /// raises Printing first (for an UltraPrintDocument), and a cancelled Printing prints nothing.
    /// </summary>
    public class UltraPrintPreviewDialog : Component
    {
        private readonly PreviewSettings previewSettings = new PreviewSettings();
        private PrintPreviewDialog dialog;

        public UltraPrintPreviewDialog()
        {
        }

        public UltraPrintPreviewDialog(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public PrintDocument Document { get; set; }

        public string Name { get; set; }

        public PreviewSettings PreviewSettings { get { return previewSettings; } }

        public Infragistics.Win.UltraWinToolbars.ToolbarStyle Style { get; set; }

        public event PrintingEventHandler Printing;

        public event PageSetupDialogDisplayingEventHandler PageSetupDialogDisplaying;

        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            PrintDocument document = Document;
            var ultraDocument = document as UltraPrintDocument;
            // The preview swaps in its own print controller; the document gets its own back
            // afterwards, so a later Print() prints instead of previewing again.
            PrintController documentController = document == null ? null : document.PrintController;
            using (dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                dialog.Text = "Print Preview";
                dialog.ShowIcon = false;
                Rectangle screen = Screen.PrimaryScreen.WorkingArea;
                dialog.Size = new Size(Math.Min(900, screen.Width), Math.Min(750, screen.Height));
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.Shown += delegate { ApplyZoom(); };
                dialog.Resize += delegate { ApplyZoom(); };
                // Mono's preview dialog has a tool bar whose Print button (tagged 0) does not
                // print; it is made to print here. The framework's own dialog prints by itself.
                foreach (Control c in dialog.Controls)
                {
                    var bar = c as ToolBar;
                    if (bar == null) continue;
                    bar.ButtonClick += (sender, e) =>
                    {
                        if (e.Button.Tag is int && (int)e.Button.Tag == 0) PrintFromPreview(documentController);
                    };
                }
                if (ultraDocument != null) ultraDocument.PreviewDialog = this;
                try
                {
                    return owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
                }
                finally
                {
                    if (ultraDocument != null) ultraDocument.PreviewDialog = null;
                    if (document != null && documentController != null) document.PrintController = documentController;
                    dialog = null;
                }
            }
        }

        private void PrintFromPreview(PrintController printController)
        {
            PrintDocument document = dialog == null ? null : dialog.Document;
            if (document == null) return;
            PrintController previewController = document.PrintController;
            try
            {
                if (printController != null) document.PrintController = printController;
                document.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(dialog, "The document could not be printed: " + ex.Message, "Print",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                document.PrintController = previewController;
            }
        }

        /// <summary>Builds the preview pages again (after the page range or printer changed).</summary>
        public void Refresh()
        {
            if (dialog != null) dialog.PrintPreviewControl.InvalidatePreview();
        }

        /// <summary>Raises Printing; false when a handler cancelled it.</summary>
        internal bool RaisePrinting()
        {
            var e = new PrintingEventArgs();
            Printing?.Invoke(this, e);
            return !e.Cancel;
        }

        private void ApplyZoom()
        {
            // Without a valid printer the page size is unknown (the preview shows the error).
            if (dialog == null || Document == null || !Document.PrinterSettings.IsValid) return;
            PrintPreviewControl preview = dialog.PrintPreviewControl;
            if (previewSettings.ZoomMode == ZoomMode.PageWidth)
            {
                PageSettings page = Document.DefaultPageSettings;
                int width = page.Landscape ? page.PaperSize.Height : page.PaperSize.Width;
                float dpi;
                using (Graphics g = preview.CreateGraphics()) dpi = g.DpiX;
                double pageWidth = width / 100.0 * dpi;
                if (pageWidth > 0 && preview.ClientSize.Width > 40)
                    preview.Zoom = (preview.ClientSize.Width - 40) / pageWidth;
            }
            else
            {
                preview.AutoZoom = true;
            }
        }
    }
}
