using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace BelbeRel
{
    /// <summary>
    /// Draws the 96-well layout on one page, a header row 01-12 and a header column A-H, each
    /// cell showing the well's source and option, then saves and opens the file.
    /// </summary>
    class LayoutPrinter
    {
        public void printLayout(Dictionary<string, List<string>> plateLayout)
        {
            // A fixed path, overwritten on every print, as for the dilution print.
            string pdfPath = AppDomain.CurrentDomain.BaseDirectory + "/Resources/layoutPrint.pdf";
            PdfDocument pdf = new PdfDocument();
            pdf.Info.Title = "Печать раскладки планшета.";
            PdfPage page = pdf.AddPage();
            page.Orientation = PageOrientation.Landscape;
            XGraphics gfx = XGraphics.FromPdfPage(page);

            XFont titleFont = new XFont("Times New Roman", 10, XFontStyleEx.Bold);
            XFont textFont = new XFont("Times New Roman", 7, XFontStyleEx.Regular);
            XFont headerFont = new XFont("Times New Roman", 8, XFontStyleEx.Bold);

            gfx.DrawString("Раскладка планшета. Постановка " + Path.GetFileName(Program.platePath) + " от " + DateTime.Now.ToString("d.MM.yyyy"),
                titleFont, XBrushes.Black, new XRect(31, 30, page.Width - 31 - 48, titleFont.Height * 1.5), XStringFormats.CenterLeft);
            int Yoffset = 30 + titleFont.Height * 2;
            // A narrow header column, then twelve equal columns across the usable width.
            int hw = 20;
            int w = (int)((page.Width - 31 - 48 - hw) / 12);
            int h = textFont.Height * 4;
            string[] letters = new string[] { "A", "B", "C", "D", "E", "F", "G", "H" };

            for (int col = 1; col < 13; col++)
            {
                XRect r = new XRect(31 + hw + (col - 1) * w, Yoffset, w, headerFont.Height * 2);
                gfx.DrawRectangle(new XPen(XColors.Black, 0.5), r);
                gfx.DrawString(col.ToString("00"), headerFont, XBrushes.Black, r, XStringFormats.Center);
            }
            int rowY = Yoffset + headerFont.Height * 2;
            foreach (string letter in letters)
            {
                XRect hr = new XRect(31, rowY, hw, h);
                gfx.DrawRectangle(new XPen(XColors.Black, 0.5), hr);
                gfx.DrawString(letter, headerFont, XBrushes.Black, hr, XStringFormats.Center);
                for (int col = 1; col < 13; col++)
                {
                    XRect r = new XRect(31 + hw + (col - 1) * w, rowY, w, h);
                    gfx.DrawRectangle(new XPen(XColors.Black, 0.5), r);
                    List<string> cell;
                    if (!plateLayout.TryGetValue(letter + col.ToString("00"), out cell))
                        continue;
                    // The source sits above the middle of the cell and the option below it.
                    gfx.DrawString(cell[0], textFont, XBrushes.Black, new XRect(r.X, r.Y, w, h / 2), XStringFormats.Center);
                    if (cell[1] != "")
                        gfx.DrawString(cell[1], textFont, XBrushes.Black, new XRect(r.X, r.Y + h / 2, w, h / 2), XStringFormats.Center);
                }
                rowY += h;
            }

            try
            {
                pdf.Save(pdfPath);
                Process.Start(pdfPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
