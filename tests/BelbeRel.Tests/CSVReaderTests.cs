/*
 * Checks that the export reader turns Ct values written with a comma or a point into floats, reads
 * blank, NaN and N/A as zero and keeps one entry per well; that loading the same path splits each
 * content into source and option for the layout and the grid; and that a header without Ct yields
 * a message and nothing read.
 */
using System.IO;
using BelbeRel;
using Xunit;

namespace BelbeRel.Tests
{
    [Collection("app")]
    public class CSVReaderTests
    {
        [Fact]
        public void ReadsDyesContentAndMissingCtThenFillsLayout()
        {
            string path = Path.Combine(App.Dir, "reader.csv");
            File.WriteAllLines(path, new[] {
                "Well;Fluor;Target;Content;Ct",
                "A01;FAM;BRAF;S1,1/2;17,5",
                "A01;ROX;IC;S1,1/2;20.1",
                "A02;FAM;BRAF;S2;",
                "A02;ROX;IC;S2;NaN",
                "A02;HEX;X;S2;30",
                "A03;FAM;BRAF;S3;N/A" });
            App.Run(() =>
            {
                var wells = new CSVReader().readFile(path);
                // Three wells, A01 to A03: the HEX row for A02 adds no entry of its own.
                Assert.Equal(3, wells.Count);
                Assert.Equal(17.5f, wells["A01"].fam);
                Assert.Equal(20.1f, wells["A01"].rox);
                Assert.Equal("S1,1/2", wells["A01"].content);
                Assert.Equal(0f, wells["A02"].fam);
                Assert.Equal(0f, wells["A02"].rox);
                Assert.Equal(0f, wells["A03"].fam);

                Program.setPlatePath(path);
                Assert.Equal(new[] { "S1", "1/2" }, Program.plateLayout["A01"]);
                Assert.Equal("S2", Program.plateLayout["A02"][0]);
                Assert.Equal(new[] { "", "" }, Program.plateLayout["H12"]);
                // The grid cell puts the option on a second line; carriage returns are dropped so
                // the check holds for either line ending.
                Assert.Equal("S1\n1/2", App.Plate.Rows[0].Cells[0].Value.ToString().Replace("\r", ""));
            });
        }

        [Fact]
        public void HeaderWithoutCtIsReportedAndReadsNothing()
        {
            string path = Path.Combine(App.Dir, "noct.csv");
            File.WriteAllLines(path, new[] { "Well;Fluor;Content", "A01;FAM;S1" });
            string message = null;
            App.Run(() =>
            {
                App.WhenMessage(m => message = m);
                Assert.Empty(new CSVReader().readFile(path));
            });
            Assert.StartsWith("Не удалось загрузить файл noct.", message);
        }
    }
}
