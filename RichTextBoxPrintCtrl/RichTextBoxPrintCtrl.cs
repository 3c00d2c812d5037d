using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RichTextBoxPrintCtrl
{
    /// <summary>
    /// A RichTextBox that can print its text page by page. The text is laid out here with
    /// Graphics.MeasureString and drawn with DrawString in the control's font and fore color
    /// (plain text: the rich formatting is not printed), wrapped at word boundaries within the
    /// page margins.
    /// </summary>
    public class RichTextBoxPrintCtrl : System.Windows.Forms.RichTextBox
    {
        /// <summary>
        /// Prints (or, with measureOnly, only measures) the characters from charFrom up to charTo
        /// that fit on the page of e, inside e.MarginBounds, and returns the index of the first
        /// character not printed: charTo or more when the text is done.
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e, bool measureOnly)
        {
            string strText = this.Text;
            int iEnd = Math.Min(charTo, strText.Length);
            int iPos = Math.Max(charFrom, 0);
            Graphics g = e.Graphics;
            RectangleF rcPage = e.MarginBounds;
            float fLineHeight = this.Font.GetHeight(g);
            float fTop = rcPage.Top;

            using (StringFormat sf = new StringFormat(StringFormat.GenericTypographic))
            using (Brush brText = new SolidBrush(this.ForeColor))
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
                float fTab = g.MeasureString("        ", this.Font, PointF.Empty, sf).Width;
                sf.SetTabStops(0f, new float[] { fTab > 0 ? fTab : 32f });

                // At least one line is placed on every page, so a page that is too small for a
                // line still moves the printing on.
                bool bFirstLine = true;
                while (iPos < iEnd && (bFirstLine || fTop + fLineHeight <= rcPage.Bottom))
                {
                    bFirstLine = false;
                    int iLineEnd = strText.IndexOf('\n', iPos);
                    if (iLineEnd < 0 || iLineEnd > iEnd)
                        iLineEnd = iEnd;
                    int iLength = FitLength(g, strText, iPos, iLineEnd - iPos, rcPage.Width, sf);
                    if (!measureOnly && iLength > 0)
                    {
                        string strLine = strText.Substring(iPos, iLength).TrimEnd('\r');
                        GraphicsState gs = g.Save();
                        if (IsMonoPrinterGraphics(g))
                            g.ScaleTransform(MonoPrinterTextScale, MonoPrinterTextScale);
                        g.DrawString(strLine, this.Font, brText, rcPage.Left, fTop, sf);
                        g.Restore(gs);
                    }
                    iPos += iLength;
                    // The end of a paragraph takes its line break with it.
                    if (iPos == iLineEnd && iLineEnd < iEnd && strText[iLineEnd] == '\n')
                        iPos++;
                    fTop += fLineHeight;
                }
            }
            return iPos;
        }

        /// <summary>
        /// Mono draws text on a printer page (its PostScript surface) 100/72 times too large and
        /// too far from the page origin, while lines and measurements are right; a scale of 72/100
        /// around the text puts it where it was measured. Such a page reports an empty visible
        /// clip, which a preview page or a Windows printer page does not.
        /// </summary>
        private const float MonoPrinterTextScale = 0.72f;

        private static bool IsMonoPrinterGraphics(Graphics g)
        {
            return Type.GetType("Mono.Runtime") != null && g.IsVisibleClipEmpty;
        }

        /// <summary>
        /// How many characters of the paragraph piece text[start, start + length) fit on one line
        /// of the given width: the whole piece when it fits, else up to the last space that fits
        /// (the space is taken), else as many characters as fit (at least one).
        /// </summary>
        private int FitLength(Graphics g, string text, int start, int length, float width, StringFormat sf)
        {
            if (length <= 0)
                return 0;
            if (LineWidth(g, text, start, length, sf) <= width)
                return length;
            int iLow = 1;
            int iHigh = length;
            while (iLow < iHigh)
            {
                int iMid = (iLow + iHigh + 1) / 2;
                if (LineWidth(g, text, start, iMid, sf) <= width)
                    iLow = iMid;
                else
                    iHigh = iMid - 1;
            }
            int iSpace = text.LastIndexOf(' ', start + iLow - 1, iLow);
            if (iSpace > start)
                return iSpace - start + 1;
            return iLow;
        }

        private float LineWidth(Graphics g, string text, int start, int length, StringFormat sf)
        {
            string strPiece = text.Substring(start, length).TrimEnd('\r', ' ');
            if (strPiece.Length == 0)
                return 0f;
            return g.MeasureString(strPiece, this.Font, PointF.Empty, sf).Width;
        }
    }
}
