/*
 * Runs whole analyses through the main window from generated exports and checks the results table,
 * the validity label, the table-settings form, the conclusion form with its PDF, .ccl and form
 * files, and the summary, dilution and layout PDFs. QualityRun and BrafRun build the two standard
 * plates, one per PCR type, with controls in row A and samples below, and several tests start from
 * them. PDFs are read back with PdfPig; files at fixed paths are deleted first so a copy left by
 * an earlier run cannot pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelbeRel;
using BelbeRel.Properties;
using UglyToad.PdfPig;
using Xunit;

namespace BelbeRel.Tests
{
    [Collection("app")]
    public class RunTests
    {
        /// <summary>
        /// One decimal in the current culture, the form the results table shows, so 1.8 gives 1,8
        /// or 1.8 as the culture decides.
        /// </summary>
        static string F(double x) { return x.ToString("0.0"); }

        static void QualityRun()
        {
            // Each string is well|content|FAM Ct|ROX Ct; an empty FAM Ct, as for the negative
            // control A03 and for S3, is read as 0.
            App.Open(0, App.Export("quality.csv", "A01|ПКО|18|20", "A02|ПКО|18|20", "A03|ОКО||22",
                "B01|S1,1/2|12|20", "B02|S1,1/10|17|20", "B03|S1,1/20|19|20", "B04|S2,1|25|20", "B05|S3,1||21"));
            App.Click(App.Form, "runButton");
        }

        static void BrafRun()
        {
            // Each BRAF sample has two К wells and two V600mut wells: P1 has V600mut Ct 24 and 25,
            // P2 none, P3 24 and 28, which the test below expects to give positive, negative and
            // doubtful.
            App.Open(1, App.Export("braf.csv", "A01|ПКО,К|18|20", "A02|ПКО,К|18.4|20", "A03|ПКО,V600mut|22|20", "A04|ПКО,V600mut|23.2|20",
                "A05|ОКО,К||20", "A06|ОКО,V600mut||20",
                "B01|P1,К|20|20", "B02|P1,К|20|20", "B03|P1,V600mut|24|20", "B04|P1,V600mut|25|20",
                "B05|P2,К|20|20", "B06|P2,К|20|20", "B07|P2,V600mut||20", "B08|P2,V600mut||20",
                "C01|P3,К|20|20", "C02|P3,К|20|20", "C03|P3,V600mut|24|20", "C04|P3,V600mut|28|20"));
            App.Click(App.Form, "runButton");
        }

        [Fact]
        public void QualityRunJudgesControlsAndDnaAmount()
        {
            App.Run(() =>
            {
                QualityRun();
                Assert.Equal("Данные пригодны. Контроли пройдены.", App.Form.returnResultsValidityLabelText());
                // Seven rows: the two controls, then S1 at 1/2, 1/10 and 1/20, S2 and S3.
                Assert.Equal(7, App.Form.resultsDataGridView.Rows.Count);
                Assert.Equal(new[] { "ПКО", "-", F(18) + " | " + F(18), F(18), "-", "Прошел", "", "", "", "", "", "False" }, App.Row(0));
                Assert.Equal("Прошел по ROX  и прошел по FAM", App.Row(1)[5]);
                // The fifth value, -6, is the sample's Ct 12 less the positive control's 18.
                Assert.Equal(new[] { "S1", "1/2", F(12), "-", F(-6), "Необходимо развести образец" }, App.Row(2).Take(6));
                Assert.Equal("Концентрация ДНК оптимальна", App.Row(3)[5]);
                Assert.Equal("Концентрация ДНК достаточна", App.Row(4)[5]);
                Assert.Equal("Концентрация ДНК не достаточна", App.Row(5)[5]);
                Assert.Equal("Нет ДНК человека пригодной для анализа", App.Row(6)[5]);
                Assert.Equal("Ct FAM", App.Form.resultsDataGridView.Columns[2].HeaderText);
                Assert.False(App.Form.resultsDataGridView.Columns[6].Visible);

                // One empty FAM replicate: the other well counts alone, and both dilutions are compared.
                App.Open(0, App.Export("replicate.csv", "A01|ПКО|18|20", "A02|ОКО||22",
                    "B01|S4,1/2|19|20", "B02|S4,1/2||20", "B03|S4,1/4|20|20"));
                App.Click(App.Form, "runButton");
                // Worked: Ct 19 from B01, less the positive control's 18, gives the 1.0 shown.
                Assert.Equal(new[] { "S4", "1/2", F(19), "-", F(1), "Концентрация ДНК оптимальна" }, App.Row(2).Take(6));
                Assert.Equal("Концентрация ДНК достаточна", App.Row(3)[5]);
            });
        }

        [Fact]
        public void BrafRunGivesPositiveNegativeAndDoubtful()
        {
            App.Run(() =>
            {
                BrafRun();
                Assert.Equal("Данные пригодны.", App.Form.returnResultsValidityLabelText());
                // Five rows: both controls, then one row each for P1, P2 and P3, covering both of
                // their reactions.
                Assert.Equal(5, App.Form.resultsDataGridView.Rows.Count);
                Assert.Equal("Прошел", App.Row(0)[4]);
                Assert.Equal("Прошел", App.Row(0)[9]);
                // P1: К Ct 20 twice; V600mut Ct 24 and 25 stand 4 and 5 above the К value of 20;
                // 6.4 is written by plain float ToString, not by F.
                Assert.Equal(new[] { "P1", F(20) + " | " + F(20), F(20), F(1.8), "Концентрация ДНК достаточна", "",
                    F(24) + " | " + F(25), F(4) + " | " + F(5), 6.4f.ToString(), "Положительный", "", "False" }, App.Row(2));
                Assert.Equal("Отрицательный", App.Row(3)[9]);
                Assert.Equal("Сомнительный", App.Row(4)[9]);
                Assert.Equal("Результат (V600mut)", App.Form.resultsDataGridView.Columns[9].HeaderText);
            });
        }

        [Fact]
        public void MissingControlsMakeTheRunUnusable()
        {
            App.Run(() =>
            {
                App.Open(0, App.Export("nocontrols.csv", "B01|S1,1/2|18|20"));
                App.Click(App.Form, "runButton");
                // Each missing control appends its own text straight after the unusable notice,
                // with no separator.
                Assert.Equal("Данные не пригодны!ПКО не найден!ОКО не найден!", App.Form.returnResultsValidityLabelText());
                // With no positive control Ct, the sample row gives that reason in place of a
                // quality verdict.
                Assert.Equal("Качество образца не оценено (Сt ПКО не определено)", App.Row(0)[5]);
            });
        }

        [Fact]
        public void TableSettingsHideTheUncheckedColumns()
        {
            App.Run(() =>
            {
                BrafRun();
                App.When<resultsTableSettingsForm>(f =>
                {
                    ((CheckBox)App.Field(f, "ctkCheckBox")).Checked = false;
                    ((CheckBox)App.Field(f, "resV600mutCheckBox")).Checked = true;
                    App.Click(f, "doneButton");
                });
                App.Click(App.Form, "tableSettingsButton");
                // The BRAF table has twelve columns, as the twelve values of row 2 show, and the
                // saved settings keep eleven.
                Assert.Equal(11, Settings.Default.resultsTableSettings.Count);
                Assert.False(App.Form.resultsDataGridView.Columns[1].Visible);
                Assert.True(App.Form.resultsDataGridView.Columns[9].Visible);
                Assert.True(App.Form.resultsDataGridView.Columns[11].Visible);
            });
        }

        [Fact]
        public void ConclusionIsPrintedSavedAndLoadedBack()
        {
            string pdf = Path.Combine(App.Dir, "conclusion.pdf");
            string ccl = Path.Combine(App.Dir, "run.ccl");
            File.Delete(pdf);
            App.Run(() =>
            {
                BrafRun();
                // Marks P1 and P3 in the last column; these are the two samples the conclusion
                // form returns below.
                App.Form.resultsDataGridView.Rows[2].Cells[11].Value = true;
                App.Form.resultsDataGridView.Rows[4].Cells[11].Value = true;
                // Snapshot of all five rows after marking, to compare with the table rebuilt from
                // the .ccl file.
                List<List<string>> rows = Enumerable.Range(0, 5).Select(App.Row).ToList();
                // Registered before the conclusion click; this answer and the one below fire in
                // turn inside the modal loops that click opens.
                App.When<ChoosePatientsForm>(f => f.DialogResult = DialogResult.OK);
                // Read back what Program.Main saved, as the next start does.
                Settings.Default.Reload();
                // The disclaimer's default value is the text a new conclusion form is expected to
                // show.
                string note = (string)Settings.Default.Properties["disclaimer"].DefaultValue;
                App.When<ConclusionForm>(f =>
                {
                    Assert.Equal(note, f.disclaimerTB.Text);
                    // Nothing else in this test writes run.ccl, so the print below must leave it
                    // at this path for the load further on.
                    f.cclPath = ccl;
                    f.pat1NameTB.Text = "Иванов Иван";
                    App.AnswerFileDialog(pdf);
                    App.WhenPdfOpens();
                    App.Click(f, "printButton");
                    using (PdfDocument doc = PdfDocument.Open(pdf))
                    {
                        // Two pages, with the first nine characters of the disclaimer found on
                        // page one.
                        Assert.Equal(2, doc.NumberOfPages);
                        Assert.Contains(note.Substring(0, 9), doc.GetPage(1).Text);
                    }
                    // Printing stores the patient's surname with the current year in the saved
                    // patient IDs.
                    Assert.Contains("Иванов " + DateTime.Now.Year, Settings.Default.PatientsIDs.Cast<string>());

                    // Empties the results table so the rows compared next can only come from the
                    // .ccl file.
                    App.Form.fillResultsTable("", new List<string>());
                    App.AnswerFileDialog(ccl);
                    App.Click(f, "loadCclButton");
                    Assert.Equal(rows, Enumerable.Range(0, App.Form.resultsDataGridView.Rows.Count).Select(App.Row));
                    Assert.Equal("Данные пригодны.", App.Form.returnResultsValidityLabelText());
                    var samples = f.returnSamplesDict();
                    // Only the marked samples come back, in table order; entry 0 holds the
                    // patient's name and entry 8 the V600mut result.
                    Assert.Equal(new[] { "P1", "P3" }, samples.Keys);
                    Assert.Equal("Иванов Иван", samples["P1"][0]);
                    Assert.Equal("Сомнительный", samples["P3"][8]);

                    // A form saved without a logo loads back without one.
                    string frm = Path.Combine(App.Dir, "nologo.frm");
                    App.Click(f, "removeLogoButton");
                    f.companyNameTB.Text = "Лаборатория";
                    App.AnswerFileDialog(frm);
                    App.Click(f, "saveFormButton");
                    // The company name is blanked between save and load so the assertion can only
                    // pass through the load.
                    f.companyNameTB.Text = "";
                    App.AnswerFileDialog(frm);
                    App.Click(f, "loadFormButton");
                    Assert.Equal("Лаборатория", f.companyNameTB.Text);
                    Assert.Equal("", f.compLogoPath);
                    // Closing the conclusion form ends its modal loop so the conclusion click, and
                    // App.Run, can finish.
                    f.Close();
                });
                App.Click(App.Form, "conclusionButton");
            });
        }

        [Fact]
        public void SummaryAndDilutionArePrinted()
        {
            string summary = Path.Combine(App.Dir, "summary.pdf");
            // The dilution print is read from this fixed path with no file dialog answered;
            // deleting it first ensures the file read below is new.
            string solution = AppDomain.CurrentDomain.BaseDirectory + "/Resources/solutionPrint.pdf";
            File.Delete(summary);
            File.Delete(solution);
            // Enough samples to dilute for a second page of both tables.
            string[] wells = new[] { "A01|ПКО|18|20", "A02|ПКО|18|20", "A03|ОКО||22", "B01|S1,1/2|12|20", "B04|S2,1|25|20" }
                .Concat(Enumerable.Range(0, 72).Select(i => "CDEFGH"[i / 12] + (i % 12 + 1).ToString("00") + "|D" + (i + 1) + ",1/2|12|20")).ToArray();
            App.Run(() =>
            {
                // The 72 generated wells fill C01 to H12 with samples D1 to D72, each at 1/2 with
                // FAM Ct 12: i / 12 picks the row letter and i % 12 + 1 the column, so i = 71
                // gives H12 holding D72.
                App.Open(0, App.Export("full.csv", wells));
                App.Click(App.Form, "runButton");
                App.AnswerFileDialog(summary);
                App.WhenPdfOpens();
                App.Click(App.Form, "printSummaryButton");
                App.When<SolutionCalcFrom>(f =>
                {
                    // S1 at 1/2 appears exactly once among the dilution rows.
                    Label[] row = f.Controls.OfType<Label>().Where(l => l.Text == "S1 1/2").ToArray();
                    Assert.Single(row);
                    Assert.Contains(f.Controls.OfType<Label>(), l => l.Text == 128f.ToString("0.00"));
                    // A decimal comma in the total volume: 12,5 µl over a factor of 128.
                    ((TextBox)App.Field(f, "totalVolumeTB")).Text = "12,5";
                    App.Click(f, "processButton");
                    // 12.5 / 128 = 0.0977, which the two-decimal format rounds to 0.10 in column 3
                    // of the first row.
                    Assert.Equal(0.1f.ToString("0.00"), ((List<List<Label>>)App.Field(f, "solutionTable"))[0][3].Text);
                    App.WhenPdfOpens();
                    // The print handler is a MouseClick handler, which PerformClick does not
                    // raise, so it is called by reflection with null sender and arguments.
                    typeof(SolutionCalcFrom).GetMethod("printButton_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
                    f.Close();
                });
                App.Click(App.Form, "solutionButton");
            });
            // S2 and the concentration text are on page one, while the last generated sample, D72,
            // lands on the final page.
            using (PdfDocument doc = PdfDocument.Open(summary))
            {
                Assert.Contains("S2", doc.GetPage(1).Text);
                Assert.Contains("Концентрация", doc.GetPage(1).Text);
                Assert.DoesNotContain("D72", doc.GetPage(1).Text);
                Assert.Contains("D72", doc.GetPage(doc.NumberOfPages).Text);
            }
            using (PdfDocument doc = PdfDocument.Open(solution))
            {
                // The dilution table likewise carries D72 at 1/2 past its first page.
                Assert.DoesNotContain("D72 1/2", doc.GetPage(1).Text);
                Assert.Contains("D72 1/2", doc.GetPage(doc.NumberOfPages).Text);
            }
        }

        [Fact]
        public void LayoutIsPrintedWithItsSamples()
        {
            // The fixed path LayoutPrinter writes; deleted first so the test reads a file this run
            // made.
            string pdf = AppDomain.CurrentDomain.BaseDirectory + "/Resources/layoutPrint.pdf";
            File.Delete(pdf);
            App.Run(() =>
            {
                // H12, the last cell of the grid, must print both source and option, and the title
                // carries the export's file name.
                App.Open(0, App.Export("layoutprint.csv", "A01|ПКО|18|20", "H12|Sample12,1/8|20|21"));
                App.WhenPdfOpens();
                App.Click(App.Form, "printLayoutButton");
            });
            using (PdfDocument doc = PdfDocument.Open(pdf))
            {
                // All 96 wells fit on one page.
                Assert.Equal(1, doc.NumberOfPages);
                string text = doc.GetPage(1).Text;
                Assert.Contains("ПКО", text);
                Assert.Contains("Sample12", text);
                Assert.Contains("1/8", text);
                Assert.Contains("layoutprint.csv", text);
            }
        }
    }
}
