/*
 * Builds a PDF with one page per patient key, in the sorted key order, and then saves and opens
 * it. Each page is drawn top-down with a running vertical position that every row advances. The
 * page holds a letterhead from the conclusion form's company fields and logo, a patient block, a
 * two-column result table, optional signature blocks and a justified disclaimer fixed to the page
 * bottom. All form data is read from Program.conclForm while drawing, and patient data from the
 * dictionary's lists by index.
 */
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BelbeRel
{
    class PDFMaker
    {
        /// <summary>
        /// Each list in patients must hold at least nine entries. Going by the labels drawn beside
        /// them, index 0 is the name, 1 the birth date and 2 the sex. Indexes 3/4 are the sample,
        /// 5/6 the material, 7 the receipt date and 8 the result text. A shorter list throws while
        /// drawing, outside the try block, so nothing is saved.
        /// </summary>
        public void makePDF(SortedDictionary<string, List<string>> patients, string filePath)
        {
            PdfDocument pdf = new PdfDocument();
            pdf.Info.Title = "Заключение по выявлению мутации в гене BRAF методом ПЦР.";
            // Fonts are created once and shared by all pages: 14pt for the title and signatures,
            // 10pt for the patient block and 9pt for the letterhead.
            XFont font = new XFont("Times New Roman", 14, XFontStyleEx.Regular);
            XFont bfont = new XFont("Times New Roman", 14, XFontStyleEx.Bold);
            XFont smallfont = new XFont("Times New Roman", 10, XFontStyleEx.Regular);
            XFont bsmallfont = new XFont("Times New Roman", 10, XFontStyleEx.Bold);
            XFont extrasmallfont = new XFont("Times New Roman", 9, XFontStyleEx.Regular);
            XFont bextrasmallfont = new XFont("Times New Roman", 9, XFontStyleEx.Bold);
            foreach (var p in patients.Keys)
            {
                // indent is the y coordinate in points and restarts at 37 on every page. The left
                // margin of 31 and the right margin of 48 are used for every horizontal extent
                // below.
                int indent = 37;
                PdfPage page = pdf.AddPage();
                XGraphics graph = XGraphics.FromPdfPage(page);
                // Only non-empty company fields are kept, with prefixes added for phone, e-mail
                // and licence. Their order here is their drawing order.
                List<string> compText = new List<string>();
                if (Program.conclForm.companyNameTB.Text != "") compText.Add(Program.conclForm.companyNameTB.Text);
                if (Program.conclForm.companyAdressTB.Text != "") compText.Add(Program.conclForm.companyAdressTB.Text);
                if (Program.conclForm.companyTelTB.Text != "") compText.Add("тел./факс: " + Program.conclForm.companyTelTB.Text);
                if (Program.conclForm.companyMailTB.Text != "") compText.Add("e-mail: " + Program.conclForm.companyMailTB.Text);
                if (Program.conclForm.companySiteTB.Text != "") compText.Add(Program.conclForm.companySiteTB.Text);
                if (Program.conclForm.companyLicenceTB.Text != "") compText.Add("Лицензия " + Program.conclForm.companyLicenceTB.Text);
                int companyTextTop = indent;
                int companyTextLeft = 31;
                double maxWidth = 0;
                int imageHeight, imageWidth;
                string path = Program.conclForm.compLogoPath;
                foreach (string str in compText)
                {
                    // The widest letterhead line is measured so the whole block can be
                    // right-aligned.
                    XSize size = graph.MeasureString(str, extrasmallfont);
                    if (size.Width > maxWidth) maxWidth = size.Width;
                }
                // companyTextLeft is the horizontal start of the company block, set so the widest
                // line ends 48 points from the right edge. For example, a 595-point page with a
                // widest line of 200 gives 595 - 48 - 200 = 347.
                companyTextLeft = (int)(double)page.Width - 48 - (int)maxWidth;
                // The cast truncates the line step before multiplying. If the 9pt line height were
                // 10, each step is 15, and four lines give 60. With no company lines the height is
                // 0 and is raised to the 60-point minimum.
                imageHeight = (int)(extrasmallfont.Height * 1.5) * compText.Count();
                if (imageHeight < 60) imageHeight = 60;

                // An empty logo path skips the image. Otherwise the logo is scaled to the header
                // height, keeping its aspect ratio: a 200 by 100 point image in a 60-point header
                // is drawn 120 wide at the left margin.
                if (path != "")
                {
                    if (System.IO.File.Exists(path))
                    {
                        using (XImage logo = XImage.FromFile(path))
                        {
                            imageWidth = (int)(imageHeight * logo.PointWidth / logo.PointHeight);
                            graph.DrawImage(logo, 31, indent, imageWidth, imageHeight);
                        }
                    }
                    else
                    {
                        // Returning here abandons the whole document, including pages already
                        // drawn for earlier patients. Nothing is saved.
                        MessageBox.Show("Не найден файл логотипа, укажите путь через диалоговое окно.");
                        return;
                    }
                }
                // The first baseline sits one line step below the header top. Any line containing
                // the licence word is drawn bold, whichever field it came from.
                int tmpIndent = companyTextTop;
                tmpIndent += (int)(extrasmallfont.Height * 1.5);
                foreach (string str in compText)
                {
                    if (!str.Contains("Лицензия"))
                    {
                        graph.DrawString(str, extrasmallfont, XBrushes.Black, companyTextLeft, tmpIndent);
                        tmpIndent += (int)(extrasmallfont.Height * 1.5);
                    }
                    else
                    {
                        graph.DrawString(str, bextrasmallfont, XBrushes.Black, companyTextLeft, tmpIndent);
                        tmpIndent += (int)(bextrasmallfont.Height * 1.5);
                    }
                }
                // The separator is placed by the header height, not by the text, 5 points below it
                // and spanning the content width.
                indent += imageHeight + 5;
                graph.DrawLine(new XPen(XColors.DarkGray, 1), 31, indent, page.Width - 48, indent);
                indent += 20;
                string str1 = "Результат исследования методом ПЦР";
                // The title is centred in a box spanning the content width.
                graph.DrawString(str1, bfont, XBrushes.Black, new XRect(31, indent, page.Width - 31 - 48, 15), XStringFormats.Center);
                indent += (int)(bfont.Height * 1.5) + 20;



                // Values start 20 points after the width of the name label. The receipt-date row
                // uses its own, wider offset because its label is longer than the others.
                int columnWidth = 20;
                int rightColumn = 31 + (int)(graph.MeasureString("Ф.И.О. пациента:", smallfont)).Width + columnWidth;
                int rightShift = (int)(graph.MeasureString("Пол", smallfont)).Width + columnWidth;
                int rightShiftSpe = 31 + (int)(graph.MeasureString("Дата поступления биологического образца:", smallfont)).Width + columnWidth;

                graph.DrawString("Ф.И.О. пациента:", smallfont, XBrushes.Black, 31, indent);
                graph.DrawString(patients[p][0], bsmallfont, XBrushes.Black, rightColumn, indent);
                indent += (int)(smallfont.Height * 1.5);

                graph.DrawString("Дата рождения:", smallfont, XBrushes.Black, 31, indent);
                graph.DrawString(patients[p][1], bsmallfont, XBrushes.Black, rightColumn, indent);
                // The sex field is placed after the measured width of the birth date plus the same
                // 20-point gap.
                int rightShiftBir = (int)(graph.MeasureString(patients[p][1], smallfont)).Width + columnWidth;
                graph.DrawString("Пол:", smallfont, XBrushes.Black, rightColumn + rightShiftBir, indent);
                graph.DrawString(patients[p][2], bsmallfont, XBrushes.Black, rightColumn + rightShiftBir + rightShift, indent);
                indent += (int)(smallfont.Height * 1.5);

                // Optional rows are drawn, and advance indent, only when their form field is
                // non-empty.
                if (Program.conclForm.LPUTB.Text != "")
                {
                    graph.DrawString("ЛПУ:", smallfont, XBrushes.Black, 31, indent);
                    graph.DrawString(Program.conclForm.LPUTB.Text, smallfont, XBrushes.Black, rightColumn, indent);
                    indent += (int)(smallfont.Height * 1.5);
                }

                graph.DrawString("Дата поступления биологического образца:", smallfont, XBrushes.Black, 31, indent);
                graph.DrawString(patients[p][7], smallfont, XBrushes.Black, rightShiftSpe, indent);
                indent += (int)(smallfont.Height * 1.5);

                graph.DrawString("Образец:", smallfont, XBrushes.Black, 31, indent);
                graph.DrawString("№" + patients[p][3] + " (" + patients[p][4] + ")", smallfont, XBrushes.Black, rightColumn, indent);
                indent += (int)(smallfont.Height * 1.5);

                graph.DrawString("Материал:", smallfont, XBrushes.Black, 31, indent);
                graph.DrawString("№" + patients[p][5] + " (" + patients[p][6] + ")", smallfont, XBrushes.Black, rightColumn, indent);
                indent += (int)(smallfont.Height * 1.5);


                if (Program.conclForm.equipmentTB.Text != "")
                {
                    graph.DrawString("Оборудование:", smallfont, XBrushes.Black, 31, indent);
                    graph.DrawString(Program.conclForm.equipmentTB.Text, smallfont, XBrushes.Black, rightColumn, indent);
                    indent += (int)(smallfont.Height * 1.5);
                }
                if (Program.conclForm.testSystemTB.Text != "")
                {
                    graph.DrawString("Тест-система:", smallfont, XBrushes.Black, 31, indent);
                    graph.DrawString(Program.conclForm.testSystemTB.Text, smallfont, XBrushes.Black, rightColumn, indent);
                    indent += (int)(smallfont.Height * 1.5);
                }

                // The result defaults to the doubtful value. It uses case-insensitive substring
                // checks on entry 8. The negative check runs second, so a text containing both
                // words yields the negative result.
                string res = "Сомнительный";
                if (patients[p][8].IndexOf("положительный", 0, StringComparison.CurrentCultureIgnoreCase) != -1) res = "Выявлено";
                if (patients[p][8].IndexOf("отрицательный", 0, StringComparison.CurrentCultureIgnoreCase) != -1) res = "Не выявлено";

                // The table has two equal columns splitting the content width. Only the header row
                // gets a gray fill.
                int rectangleWidth = (int)(page.Width - 31 - 48) / 2;
                int rectangleHeight = (int)(smallfont.Height * 1.5);

                XRect rect = new XRect(31, indent, rectangleWidth, rectangleHeight);
                graph.DrawRectangle(XBrushes.LightGray, rect);
                graph.DrawString("Наименование исследования", bsmallfont, XBrushes.Black, rect, XStringFormats.Center);

                XRect rect1 = new XRect(31 + rectangleWidth, indent, rectangleWidth, rectangleHeight);
                graph.DrawRectangle(XBrushes.LightGray, rect1);
                graph.DrawString("Результат", bsmallfont, XBrushes.Black, rect1, XStringFormats.Center);
                indent += (int)(smallfont.Height * 1.5);


                XRect rect2 = new XRect(31, indent, rectangleWidth, rectangleHeight);
                graph.DrawString("Мутация V600E/D/K в гене BRAF", smallfont, XBrushes.Black, rect2, XStringFormats.Center);

                XRect rect3 = new XRect(31 + rectangleWidth, indent, rectangleWidth, rectangleHeight);
                graph.DrawString(res, smallfont, XBrushes.Black, rect3, XStringFormats.Center);
                // The extra 20 points leave a gap between the table and the date line.
                indent += (int)(smallfont.Height * 1.5) + 20;

                // The format prints the day without a leading zero, a two-digit month and a
                // four-digit year.
                graph.DrawString("Дата: " + Program.conclForm.todayDTP.Value.ToString("d.MM.yyyy"), smallfont, XBrushes.Black, 31, indent);
                indent += (int)(smallfont.Height * 1.5) + 20;

                // Each filled signature block puts two position lines at the left and a signature
                // line with the name right-aligned to the right margin in 14pt. It then advances
                // by five small-font line heights.
                if (Program.conclForm.doc1NameTB.Text != "")
                {
                    graph.DrawString(Program.conclForm.doc1PosTB1.Text, smallfont, XBrushes.Black, 31, indent);
                    graph.DrawString(Program.conclForm.doc1PosTB2.Text, smallfont, XBrushes.Black, 31, indent + smallfont.Height * 1.5);
                    string str = "____________________/" + Program.conclForm.doc1NameTB.Text;
                    int rightShiftChief = (int)graph.MeasureString(str, font).Width;
                    graph.DrawString(str, font, XBrushes.Black, page.Width - 48 - rightShiftChief, indent);
                    indent += smallfont.Height * 5;
                }

                // The second and third signature blocks repeat the first and appear only if their
                // name field is filled.
                if (Program.conclForm.doc2NameTB.Text != "")
                {
                    graph.DrawString(Program.conclForm.doc2PosTB1.Text, smallfont, XBrushes.Black, 31, indent);
                    graph.DrawString(Program.conclForm.doc2PosTB2.Text, smallfont, XBrushes.Black, 31, indent + smallfont.Height * 1.5);
                    string str = "____________________/" + Program.conclForm.doc2NameTB.Text;
                    int rightShiftChief = (int)graph.MeasureString(str, font).Width;
                    graph.DrawString(str, font, XBrushes.Black, page.Width - 48 - rightShiftChief, indent);
                    indent += smallfont.Height * 5;
                }

                if (Program.conclForm.doc3NameTB.Text != "")
                {
                    graph.DrawString(Program.conclForm.doc3PosTB1.Text, smallfont, XBrushes.Black, 31, indent);
                    graph.DrawString(Program.conclForm.doc3PosTB2.Text, smallfont, XBrushes.Black, 31, indent + smallfont.Height * 1.5);
                    string str = "____________________/" + Program.conclForm.doc3NameTB.Text;
                    int rightShiftChief = (int)graph.MeasureString(str, font).Width;
                    graph.DrawString(str, font, XBrushes.Black, page.Width - 48 - rightShiftChief, indent);
                    indent += smallfont.Height * 5;
                }

                string disclaimer = Program.conclForm.disclaimerTB.Text;
                XFont fontdisclaimer = new XFont("Times New Roman", 7, XFontStyleEx.Regular);
                // The disclaimer's line count is estimated by greedy wrapping on single spaces.
                // When the accumulated text exceeds the content width, a new line starts with the
                // current word. An empty disclaimer still counts one line.
                string[] disclaimerstring = disclaimer.Split(' ');
                string disclaimerWords = "";
                int disclaimerCount = 1;
                foreach (string disclaimerWord in disclaimerstring)
                {
                    disclaimerWords += disclaimerWord + " ";
                    if (graph.MeasureString(disclaimerWords, fontdisclaimer).Width > page.Width - 31 - 48)
                    {
                        disclaimerWords = disclaimerWord + " ";
                        disclaimerCount++;
                    }
                }
                int disclaimerBottom = 30;
                // The box height comes from that estimate, so the box's bottom edge lands 30
                // points above the page bottom. Longer disclaimers grow upward.
                int dHeight = fontdisclaimer.Height * disclaimerCount;
                XRect recdis = new XRect(31, page.Height - dHeight - disclaimerBottom, page.Width - 31 - 48, dHeight);

                // The formatter re-wraps the text itself with justified alignment inside the
                // estimated box.
                XTextFormatter tf = new XTextFormatter(graph);
                tf.Alignment = XParagraphAlignment.Justify;
                tf.DrawString(disclaimer, fontdisclaimer, XBrushes.Black, recdis, XStringFormats.TopLeft);


                // A thin rule marks the bottom edge of the disclaimer box.
                graph.DrawLine(new XPen(XColors.Black, 0.5), 31, page.Height - disclaimerBottom, page.Width - 48, page.Height - disclaimerBottom);
            }

            // Saving happens once, after every page is drawn. Errors from saving or from opening
            // the file only show their message; they are not rethrown.
            try
            {
                pdf.Save(filePath);
                Process.Start(filePath);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }
    }
}
