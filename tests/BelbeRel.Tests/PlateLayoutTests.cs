/*
 * Drives the plate window as a user would: selecting grid cells, naming samples through the
 * add-source form, setting options, renaming, clearing, and saving then reloading a layout. Each
 * check reads Program.plateLayout, where a well maps to its source and option, or the grid text,
 * so a change that reaches only one of them fails. Every modal answer is registered with App.When
 * before the click that opens it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelbeRel;
using Xunit;

namespace BelbeRel.Tests
{
    [Collection("app")]
    public class PlateLayoutTests
    {
        /// <summary>
        /// Maps a well id to a grid cell by the letter's place in A-H and the number less one, so
        /// C07 selects row 2, column 6.
        /// </summary>
        static void Select(params string[] ids)
        {
            App.Plate.ClearSelection();
            foreach (string id in ids)
                App.Plate.Rows["ABCDEFGH".IndexOf(id[0])].Cells[int.Parse(id.Substring(1)) - 1].Selected = true;
        }

        static string View(string id)
        {
            object v = App.Plate.Rows["ABCDEFGH".IndexOf(id[0])].Cells[int.Parse(id.Substring(1)) - 1].Value;
            // An empty cell reads as an empty string, and the line break in a filled cell becomes
            // a bar, so a source over an option reads as X1|V600mut.
            return v == null ? "" : v.ToString().Replace("\r", "").Replace("\n", "|");
        }

        [Fact]
        public void NamesGoWellByWellOnMoreAndToTheRestOnDone()
        {
            App.Run(() =>
            {
                App.Open(1, App.Export("empty.csv"));
                // Selected out of order: the names are expected to follow well order B01, B02,
                // B03, not the order of selection.
                Select("B02", "B01", "B03");
                App.When<AddSourceForm>(f =>
                {
                    f.sourceNameTB.Text = "X1";
                    f.moreButton.PerformClick();
                    Assert.Equal("", f.sourceNameTB.Text);
                    f.sourceNameTB.Text = "X2";
                    f.moreButton.PerformClick();
                    // After the second name the more button is hidden, so the third name goes in
                    // through done.
                    Assert.False(f.moreButton.Visible);
                    f.sourceNameTB.Text = "X3";
                    App.Click(f, "doneButton");
                });
                App.Click(App.Form, "addSourceButton");
                Assert.Equal(new[] { "X1", "X2", "X3" }, new[] { "B01", "B02", "B03" }.Select(id => Program.plateLayout[id][0]));

                Select("B01", "B02");
                ((ComboBox)App.Field(App.Form, "optionComboBox")).SelectedItem = "V600mut";
                App.Click(App.Form, "setOptionButton");
                Assert.Equal("V600mut", Program.plateLayout["B02"][1]);
                Assert.Equal("X1|V600mut", View("B01"));
                Assert.Equal("X3", View("B03"));

                ((RadioButton)App.Field(App.Form, "qualityTypeRB")).Checked = true;
                Select("B03");
                ((ComboBox)App.Field(App.Form, "optionComboBox")).Text = "1:10";
                App.Click(App.Form, "setOptionButton");
                Assert.Equal("X3|1:10", View("B03"));

                App.When<AddSourceForm>(f => { f.sourceNameTB.Text = "Y3"; App.Click(f, "doneButton"); });
                App.Click(App.Form, "renameButton");
                Assert.Equal("Y3|1:10", View("B03"));
                // Clear acts on the current selection, still B03 from the rename.
                App.Click(App.Form, "clearCellsButton");
                Assert.Equal(new[] { "", "" }, Program.plateLayout["B03"]);
                Assert.Equal("", View("B03"));
            });
        }

        [Fact]
        public void EmptyNameIsRefusedAndTheFormStaysOpen()
        {
            string message = null;
            App.Run(() =>
            {
                App.Open(1, App.Export("empty.csv"));
                Select("C01", "C02");
                App.When<AddSourceForm>(f =>
                {
                    App.WhenMessage(m => message = m);
                    App.Click(f, "doneButton");
                    // The empty name is refused while the form stays visible; it is closed here so
                    // that the add-source click can return.
                    Assert.True(AddSourceForm.msgBoxShowing);
                    Assert.True(f.Visible);
                    f.Close();
                });
                App.Click(App.Form, "addSourceButton");
                Assert.Equal("", Program.plateLayout["C01"][0]);
            });
            Assert.Equal("Название образца не может быть пустым", message);
        }

        [Fact]
        public void ExportAndSavedLayoutFillThePlateAlike()
        {
            string layout = Path.Combine(App.Dir, "layout.csv");
            App.Run(() =>
            {
                // In the quality type, the D07 content S9,1/4 splits into source and option, while
                // A01 has no comma and keeps only a source.
                App.Open(0, App.Export("plate.csv", "A01|ПКО|18|20", "D07|S9,1/4|20|21"));
                Assert.Equal("S9|1/4", View("D07"));
                // Copies each list as well as the dictionary, so the snapshot stays as it was
                // whatever later steps do to the layout.
                Dictionary<string, List<string>> saved = Program.plateLayout.ToDictionary(p => p.Key, p => new List<string>(p.Value));
                App.AnswerFileDialog(layout);
                App.Click(App.Form, "saveLayoutButton");

                // The grid is redrawn from the layout by hand here, since the check that follows
                // reads the grid.
                Program.setBlankCells(new List<string>() { "D07" });
                App.Form.updateCellsData(Program.plateLayout);
                Assert.Equal("", View("D07"));
                App.AnswerFileDialog(layout);
                App.Click(App.Form, "loadLayoutButton");
                Assert.Equal(saved, Program.plateLayout);
                Assert.Equal("S9|1/4", View("D07"));
                Assert.Equal("ПКО", View("A01"));
            });
        }
    }
}
