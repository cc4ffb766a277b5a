using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp;
using PdfSharp.Pdf;

namespace BelbeRel
{
    /// <summary>
    /// Renders a two-column table (sample, result) with the calculation date above it, continued
    /// on further pages when it is long, then opens the saved file.
    /// </summary>
    internal class SummaryPrinter
    {
        /// <summary>
        /// Each inner list is one table row. Cell i is drawn under header i, so rows are expected
        /// to hold two cells. An empty list gives a header-only table.
        /// </summary>
        public void printSummary(List<List<string>> resultsList, string filePath)
        {
            // Create a new PDF document
            PdfDocument document = new PdfDocument();

            // Set the document information
            document.Info.Title = "Печать разведения образцов.";

            // Add a new page with A4 size and portrait orientation
            PdfPage page = document.AddPage();
            page.Orientation = PageOrientation.Portrait;

            // Create an XGraphics object to draw on the page
            XGraphics gfx = XGraphics.FromPdfPage(page);

            // Create the fonts
            XFont fontTitle = new XFont("Times New Roman", 10, XFontStyleEx.Bold);
            XFont fontRows = new XFont("Times New Roman", 8, XFontStyleEx.Regular);
            XFont fontHeader = new XFont("Times New Roman", 8, XFontStyleEx.Bold);

            // The date format omits the leading zero on the day, e.g. 5.03.2024.
            gfx.DrawString("Дата обсчета результатов исследования: " + System.DateTime.Now.ToString("d.MM.yyyy"),
                                fontTitle,
                                XBrushes.Black,
                                new XRect(
                                    31,
                                    30,
                                    (double)page.Width / 2,
                                    (int)(fontHeader.Height * 1.5)),
                                XStringFormats.CenterLeft);

            // Consider the height of the title
            int nextY = 30 + fontTitle.Height * 2;

            // Calculate cell width
            int cellWidth = (int)(((double)page.Width - 31 - 48) / 2);
            // The cell width splits the space between the 31 and 48 point margins in two. On a 595
            // point wide page that is (595-31-48)/2 = 258.
            int cellHeight = fontHeader.Height * 2;

            // Draw the headers

            List<String> headers = new List<string>() {
                "Образец",
                "Результат"
            };

            for (int i = 0; i < headers.Count(); i++)
            {
                XRect rect = new XRect(31 + i * cellWidth, nextY, cellWidth, cellHeight);
                gfx.DrawRectangle(new XPen(XColors.Black, 0.5), rect);
                gfx.DrawString(headers[i], fontHeader, XBrushes.Black, rect, XStringFormats.Center);
            }

            // Draw the rows and columns
            int rowIndex = 1;
            foreach (List<string> row in resultsList)
            {
                // A row that would cross the 30-point bottom margin starts a new page at the top.
                if (nextY + (rowIndex + 1) * cellHeight > page.Height.Point - 30)
                {
                    page = document.AddPage();
                    page.Orientation = PageOrientation.Portrait;
                    gfx = XGraphics.FromPdfPage(page);
                    nextY = 30;
                    rowIndex = 0;
                }
                for (int i = 0; i < row.Count(); i++)
                {
                    // rowIndex starts at 1, so the first result row sits one cell height below the
                    // header row.
                    XRect rect = new XRect(31 + i * cellWidth, nextY + rowIndex * cellHeight, cellWidth, cellHeight);
                    gfx.DrawRectangle(new XPen(XColors.Black, 0.5), rect);
                    gfx.DrawString(row[i], fontRows, XBrushes.Black, rect, XStringFormats.Center);
                }
                rowIndex++;
            }

            // Save the PDF document
            try
            {
                // Both saving and opening the file are guarded. A locked file or a missing viewer
                // is shown as a message, not thrown.
                document.Save(filePath);

                // Start the PDF file
                Process.Start(filePath);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
