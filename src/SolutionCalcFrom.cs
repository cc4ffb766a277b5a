/*
 * Builds a dilution table for DNA samples: for each input row it derives a fold dilution from
 * row[2] and a ratio in row[1], then the microlitres of original sample and of water that make up
 * a total volume. The constructor lays the table out as labels and keeps each data row's labels in
 * the static solutionTable. processButton_Click rewrites the volume columns in those labels for a
 * typed total, and printButton_MouseClick reads the same labels back to draw a PDF. Both handlers
 * rely on the constructor having filled solutionTable first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Globalization;
using PdfSharp.Pdf;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Printing;

namespace BelbeRel {
    public class SolutionCalcFrom : Form {

        private Label descLabel;
        private TextBox totalVolumeTB;
        private Button processButton;
        private Button printButton;
        private IContainer components = null;

        private static PrivateFontCollection normalFont = new PrivateFontCollection();
        private static PrivateFontCollection boldFont = new PrivateFontCollection();

        /// <summary>
        /// Each inner list holds one data row's five labels, or none when that row could not be
        /// parsed. The list is static, so every new form clears and refills it, and the handlers
        /// see only the latest form's rows.
        /// </summary>
        private static List<List<Label>> solutionTable = new List<List<Label>>();

        /// <summary>
        /// Each data row is read as row[0] a sample name, row[1] a ratio written as a/b, a:b or a
        /// plain number, and row[2] a number, so every row needs at least three entries.
        /// </summary>
        public SolutionCalcFrom(List<List<string>> data) {
            InitializeComponent();

            solutionTable.Clear();

            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "/Resources/SourceSansPro-Regular.ttf");
            boldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "/Resources/SourceSansPro-Bold.ttf");



            descLabel.Font = new Font(normalFont.Families[0], 12);
            totalVolumeTB.Font = new Font(normalFont.Families[0], 12);
            totalVolumeTB.ForeColor = Color.FromArgb(33, 35, 38);

            // baseHeight is the vertical centre of descLabel; the text box and both buttons are
            // moved so their own centres sit on it.
            int baseHeight = descLabel.Location.Y + (descLabel.Size.Height / 2);
            totalVolumeTB.Location = new Point(totalVolumeTB.Location.X, baseHeight - totalVolumeTB.Size.Height / 2);
            processButton.Location = new Point(processButton.Location.X, baseHeight - processButton.Size.Height / 2);
            printButton.Location = new Point(printButton.Location.X, baseHeight - printButton.Size.Height / 2);


            // The picture is 7 pixels wider on each side and 2 pixels taller above and below than
            // the borderless text box, and BringToFront keeps the text box drawn over it.
            PictureBox totalVolumeBackground = new PictureBox();
            totalVolumeBackground.BackColor = System.Drawing.Color.Transparent;
            totalVolumeBackground.BackgroundImage = global::BelbeRel.Properties.Resources.params_TB_back;
            totalVolumeBackground.BackgroundImageLayout = ImageLayout.Stretch;
            totalVolumeBackground.Size = new Size(totalVolumeTB.Size.Width + 14, totalVolumeTB.Size.Height + 4);
            totalVolumeBackground.Location = new Point(totalVolumeTB.Location.X - 7, totalVolumeTB.Location.Y - 2);
            Controls.Add(totalVolumeBackground);
            totalVolumeTB.BringToFront();
            Console.WriteLine("tbbackground height = " +  totalVolumeBackground.Size.Height.ToString());

            // create table header
            int x = descLabel.Location.X;
            // Cell size comes from the longest header text plus 10 pixels, and every column uses
            // this one width w and height h.
            int h = TextRenderer.MeasureText("мкл ИСХОДНОГО образца", new Font(boldFont.Families[0], 11f, FontStyle.Bold)).Height + 10;
            int w = TextRenderer.MeasureText("мкл ИСХОДНОГО образца", new Font(boldFont.Families[0], 11f, FontStyle.Bold)).Width + 10;

            List<string> headers = new List<string>() { "Образец", "Ctс - Ct(ПКО)", "Разведение, раз", "мкл ИСХОДНОГО образца", "мкл воды" };
            for (int i = 0; i < headers.Count(); i++) {
                Label l = new Label();
                l.Font = new Font(boldFont.Families[0], 11f, FontStyle.Bold);
                // The header row sits one row height below descLabel, and data row p goes at h *
                // (2 + p), directly under it.
                l.Location = new Point(x + i * w, descLabel.Location.Y + h);
                l.Size = new Size(w, h);
                l.Text = headers[i];
                l.TextAlign = ContentAlignment.MiddleCenter;
                Controls.Add(l);
            }

            // fill table
            int p = 0;
            foreach (List<string> row in data) {
                List<Label> solutionRow = new List<Label>();
                Console.WriteLine(String.Join(" - ", row));
                // A comma becomes a dot so both separators parse under the invariant culture. A
                // row whose row[2] fails to parse gets no labels but still adds an empty entry and
                // advances p, leaving a blank row.
                if (float.TryParse(row[2].Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out float dilution)) {
                    dilution = -dilution;

                    int a;
                    int b;
                    float solution = 1.0f;
                    bool result = false;

                    // row[1] becomes a / b for "a/b" or "a:b" when both parts are nonzero
                    // integers, or otherwise is taken as a nonzero number; anything else leaves
                    // result false and the row empty.
                    if (row[1].Contains('/')) {
                        string[] s = row[1].Split('/');
                        if (s.Count() == 2) {
                            if (int.TryParse(s[0], out a) && int.TryParse(s[1], out b)) {
                                if (a != 0 && b != 0) {
                                    Console.WriteLine("a = " + a.ToString() + " b = " + b.ToString());
                                    result = true;
                                    solution = (float)a / b;
                                    Console.WriteLine("=> sol = " + solution.ToString());
                                }
                            }
                        }

                    } else if (row[1].Contains(':')) {
                        string[] s = row[1].Split(':');
                        if (s.Count() == 2) {
                            if (int.TryParse(s[0], out a) && int.TryParse(s[1], out b)) {
                                if (a != 0 && b != 0) {
                                    result = true;
                                    solution = (float)a / b;
                                }
                            }
                        }
                    } else {
                        if (float.TryParse(row[1].Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out solution) && solution != 0)
                            result = true;
                    }


                    if (result) {
                        Console.WriteLine("sol = " + solution.ToString());
                        // The fold dilution is 2 raised to the negated row[2], divided by the
                        // ratio: for row[2] = -3 and row[1] = 2 it is 8 / 2 = 4, giving 100 / 4 =
                        // 25.00 µl of sample and 75.00 µl of water.
                        solution = (float)Math.Pow(2, dilution) / solution;
                        Console.WriteLine("sol new = " + solution.ToString());

                        // Only the sample volume is rounded to two places, and the water volume is
                        // whatever remains of 100.
                        float targetVolume = (float)Math.Round(100.0f / solution, 2);
                        float diluentVolume = 100.0f - targetVolume;

                        // Column 2 shows row[2] as given. Column 3 holds the fold that
                        // processButton_Click later parses back, so its text must stay a plain
                        // number.
                        List<string> rowTexts = new List<string>() { row[0] + " " + row[1], (-dilution).ToString("0.00"), solution.ToString("0.00"), targetVolume.ToString("0.00"), diluentVolume.ToString("0.00") };
                        for (int i = 0; i < rowTexts.Count(); i++) {
                            Label l = new Label();
                            l.Font = new Font(normalFont.Families[0], 10f);
                            l.Location = new Point(x + i * w, descLabel.Location.Y + h * (2 + p));
                            l.Size = new Size(w, h);
                            l.Text = rowTexts[i];
                            l.TextAlign = ContentAlignment.MiddleCenter;
                            Controls.Add(l);
                            solutionRow.Add(l);
                        }
                    }
                }
                solutionTable.Add(solutionRow);
                p++;
            }


            // The width leaves margin x on both sides of the five columns. The height covers
            // descLabel's Y, the one-row offset, the header, p data rows and two further row
            // heights.
            this.Size = new Size(2*x + 5*w, descLabel.Location.Y + h* (4+p));



        }

        /// <summary>
        /// Recomputes the two volume columns of every complete row for the total typed in
        /// totalVolumeTB, reusing the fold shown in column 3. A total that fails to parse shows a
        /// message and changes nothing.
        /// </summary>
        private void processButton_Click(object sender, EventArgs e) {
            // As with the table's values, a comma becomes a dot, so both decimal separators
            // parse under the invariant culture.
            if (float.TryParse(totalVolumeTB.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out float totalVolume)) {
                foreach (List<Label> row in solutionTable) {
                    // Rows left empty by the constructor have no labels to update.
                    if (row.Count < 5)
                        continue;
                    // The fold is parsed with the current culture, which also formatted it, and it
                    // is the value already rounded to two places. With a total of 50 and a fold of
                    // 4.00, the sample becomes 12.50 µl and the water 37.50 µl.
                    float solution = float.Parse(row[2].Text);
                    float targetVolume = (float)Math.Round(totalVolume / solution, 2);
                    float diluentVolume = totalVolume - targetVolume;
                    row[3].Text = targetVolume.ToString("0.00");
                    row[4].Text = diluentVolume.ToString("0.00");
                }
            } else {
                MessageBox.Show("Неверный формат числа");
            }
        }

        /// <summary>
        /// Writes solutionTable as bordered cells to Resources/solutionPrint.pdf under the
        /// application folder, then opens that file.
        /// </summary>
        private void printButton_MouseClick(object sender, MouseEventArgs e) {
            string pdfPath = AppDomain.CurrentDomain.BaseDirectory + "/Resources/solutionPrint.pdf";
            PdfDocument pdf = new PdfDocument();
            pdf.Info.Title = "Печать разведения образцов.";
            PdfPage page = pdf.AddPage();
            page.Orientation = PageOrientation.Portrait;
            XGraphics gfx = XGraphics.FromPdfPage(page);

            XFont titleFont = new XFont("Times New Roman", 10, XFontStyleEx.Bold);
            XFont textFont = new XFont("Times New Roman", 8, XFontStyleEx.Regular);
            XFont headerFont = new XFont("Times New Roman", 8, XFontStyleEx.Bold);

            // The title names the plate file taken from Program.platePath.
            gfx.DrawString("Разведение образцов ДНК. Постановка " + Path.GetFileName(Program.platePath), titleFont, XBrushes.Black,
                new XRect(31, 30, page.Width / 2, ((int)(headerFont.Height * 1.5))), XStringFormats.CenterLeft);
            int Yoffset = 30 + titleFont.Height * 2;
            // Column width again comes from the longest header, here measured in the PDF header
            // font, and each row is twice that font's height.
            int w = (int)gfx.MeasureString("мкл ИСХОДНОГО образца", headerFont).Width + 10;
            int h = headerFont.Height * 2;

            List<string> headers = new List<string>() { "Образец", "Ctc - Ct(ПКО)", "Разведение, раз", "мкл ИСХОДНОГО образца", "мкл воды" };
            for (int i = 0; i < headers.Count(); i++) {
                XRect r = new XRect(31 + i * w, Yoffset, w, h);
                gfx.DrawRectangle(new XPen(XColors.Black, 0.5), r);
                gfx.DrawString(headers[i], headerFont, XBrushes.Black, r, XStringFormats.Center);
            }


            // counter counts row heights below Yoffset and starts at 1 because the header fills
            // row 0 on the first page. Later pages start at 0 and repeat no header.
            int counter = 1;
            foreach (List<Label> row in solutionTable) {
                // A row that would cross the 30-point bottom margin starts a new page at the top.
                if (Yoffset + (counter + 1) * h > page.Height.Point - 30) {
                    page = pdf.AddPage();
                    page.Orientation = PageOrientation.Portrait;
                    gfx = XGraphics.FromPdfPage(page);
                    Yoffset = 30;
                    counter = 0;
                }
                // An empty entry draws no cells but still advances counter, leaving a blank band.
                for (int i = 0; i < row.Count(); i++) {
                    XRect r = new XRect(31 + i * w, Yoffset + counter * h, w, h);
                    gfx.DrawRectangle(new XPen(XColors.Black, 0.5), r);
                    gfx.DrawString(row[i].Text, textFont, XBrushes.Black, r, XStringFormats.Center);
                }
                counter++;
            }

            // An exception from saving or from starting the file is shown in a message box instead
            // of propagating.
            try {
                pdf.Save(pdfPath);
                Process.Start(pdfPath);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// totalVolumeTB starts at 100, the same total the constructor uses for its first volumes,
        /// and printButton stays anchored to the top right.
        /// </summary>
        private void InitializeComponent() {
            this.descLabel = new System.Windows.Forms.Label();
            this.totalVolumeTB = new System.Windows.Forms.TextBox();
            this.processButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // descLabel
            // 
            this.descLabel.AutoSize = true;
            this.descLabel.Location = new System.Drawing.Point(12, 21);
            this.descLabel.Name = "descLabel";
            this.descLabel.Size = new System.Drawing.Size(156, 13);
            this.descLabel.TabIndex = 0;
            this.descLabel.Text = "Введите общий объем в мкл:";
            // 
            // totalVolumeTB
            // 
            this.totalVolumeTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.totalVolumeTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.totalVolumeTB.Location = new System.Drawing.Point(231, 21);
            this.totalVolumeTB.Name = "totalVolumeTB";
            this.totalVolumeTB.Size = new System.Drawing.Size(100, 13);
            this.totalVolumeTB.TabIndex = 1;
            this.totalVolumeTB.Text = "100";
            // 
            // processButton
            // 
            this.processButton.BackColor = System.Drawing.Color.Transparent;
            this.processButton.BackgroundImage = global::BelbeRel.Properties.Resources.button_calculate_solution;
            this.processButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.processButton.FlatAppearance.BorderSize = 0;
            this.processButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.processButton.Location = new System.Drawing.Point(376, 16);
            this.processButton.Name = "processButton";
            this.processButton.Size = new System.Drawing.Size(100, 25);
            this.processButton.TabIndex = 2;
            this.processButton.UseVisualStyleBackColor = false;
            this.processButton.Click += new System.EventHandler(this.processButton_Click);
            // 
            // printButton
            // 
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printButton.BackColor = System.Drawing.Color.Transparent;
            this.printButton.BackgroundImage = global::BelbeRel.Properties.Resources.button_print_summary;
            this.printButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printButton.Location = new System.Drawing.Point(681, 16);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(100, 25);
            this.printButton.TabIndex = 3;
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.printButton_MouseClick);
            // 
            // SolutionCalcFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.processButton);
            this.Controls.Add(this.totalVolumeTB);
            this.Controls.Add(this.descLabel);
            this.Name = "SolutionCalcFrom";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Расчет разведения";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
