/*
 * Main window that shows a 96-well plate grid and a 12-column results table, and hands most
 * actions to static Program methods. Plate edits (naming samples, setting options, clearing wells,
 * loading layouts) come back from Program as maps from well id to [source, option], which
 * updateCellsData writes into the grid. Program.pcrType is state shared with Program: the radio
 * buttons set it, and it picks the option list, whether dilution is enabled, the results headers
 * and visible columns, and which cell the summary reads. Results arrive as ';'-separated strings
 * through fillResultsTable or loadResults. The summary and dilution buttons read the table cells
 * back as strings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelbeRel.Properties;

namespace BelbeRel
{
    /// <summary>
    /// Main window: the 96-well plate layout with its files, the PCR type, the run and its results
    /// table, and the way to the summary, dilution and conclusion.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Static, so every Form1 shares one collection; the constructor adds the bundled font file
        /// to it and uses its first family for the grids and label.
        /// </summary>
        private static PrivateFontCollection normalFont = new PrivateFontCollection();
        /// <summary>
        /// Index in this array is the plate grid row index, so "C07" maps to row 2 and row 2 maps
        /// back to "C".
        /// </summary>
        private static string[] letters = new string[] { "A", "B", "C", "D", "E", "F", "G", "H" };

        private Panel leftPanel;
        private RadioButton qualityTypeRB;
        private RadioButton brafTypeRB;
        private Button openFileButton;
        private Button addSourceButton;
        private ComboBox optionComboBox;
        private Button setOptionButton;
        private Button renameButton;
        private Button clearCellsButton;
        private Button loadLayoutButton;
        private Button saveLayoutButton;
        private Button printLayoutButton;
        private Button runButton;
        private Button tableSettingsButton;
        private Button conclusionButton;
        private Button printSummaryButton;
        private Button solutionButton;
        private DataGridView plateDataGridView;
        private Label resultsValidityLabel;
        public DataGridView resultsDataGridView;
        private IContainer components = null;

        public Form1()
        {
            InitializeComponent();
            // Families[0] below needs this file to hold at least one font family.
            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "/Resources/SourceSansPro-Regular.ttf");
            plateDataGridView.Font = new Font(normalFont.Families[0], 9);
            resultsDataGridView.Font = new Font(normalFont.Families[0], 9);
            resultsValidityLabel.Font = new Font(normalFont.Families[0], 12);

            // The plate: rows A-H by columns 01-12, as Program.Main keys the layout.
            for (int i = 1; i < 13; i++)
                plateDataGridView.Columns.Add(i.ToString("00"), i.ToString("00"));
            // Row i is labeled letters[i], which updateCellsData and selectedCellIds rely on to
            // turn ids into cells and back.
            foreach (string letter in letters)
                plateDataGridView.Rows[plateDataGridView.Rows.Add()].HeaderCell.Value = letter;
            plateDataGridView.ClearSelection();

            qualityTypeRB.Checked = Program.pcrType == 0;
            brafTypeRB.Checked = Program.pcrType != 0;
            // Called directly because setting Checked raises no event when the value does not
            // change (for type 1, qualityTypeRB stays unchecked), and only qualityTypeRB has the
            // handler attached.
            pcrTypeRB_CheckedChanged(null, null);
            // Sets headers and visible columns for the current type before any results are shown.
            setResultsColumns();
        }

        /// <summary>
        /// Shows source and option of each given well; ids not on the plate are skipped.
        /// </summary>
        public void updateCellsData(Dictionary<string, List<string>> cells)
        {
            foreach (var cell in cells)
            {
                // Key is a letter and a column number: "B10" gives row 1 and column 10, written to
                // Cells[9]; a letter outside A-H or a column outside 1-12 is skipped.
                int row = Array.IndexOf(letters, cell.Key.Substring(0, 1));
                int col;
                if (row < 0 || !int.TryParse(cell.Key.Substring(1), out col) || col < 1 || col > 12)
                    continue;
                // Value[0] is the source and Value[1] the option; a non-empty option goes on a
                // second line of the cell.
                plateDataGridView.Rows[row].Cells[col - 1].Value = cell.Value[1] == "" ? cell.Value[0] : cell.Value[0] + Environment.NewLine + cell.Value[1];
            }
        }

        /// <summary>
        /// Ids of the selected wells in plate order (A01, A02 ... H12).
        /// </summary>
        private List<string> selectedCellIds()
        {
            List<string> ids = new List<string>();
            // SelectedCells follows the order the user selected in, not plate order.
            foreach (DataGridViewCell cell in plateDataGridView.SelectedCells)
                ids.Add(letters[cell.RowIndex] + (cell.ColumnIndex + 1).ToString("00"));
            // Ordinal sort gives plate order because columns are zero-padded: "A02" sorts before
            // "A10", and A12 before C03.
            ids.Sort(StringComparer.Ordinal);
            return ids;
        }

        private void pcrTypeRB_CheckedChanged(object sender, EventArgs e)
        {
            // Only qualityTypeRB has this handler, but it fires when that button is checked or
            // unchecked, so either choice reaches here.
            Program.pcrType = brafTypeRB.Checked ? 1 : 0;
            // Type 1 offers the two reactions; type 0 takes the dilution as typed.
            optionComboBox.Items.Clear();
            // Clears the previous type's text so an old dilution or reaction name is not applied
            // under the new type.
            optionComboBox.Text = "";
            if (Program.pcrType != 0)
            {
                optionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                optionComboBox.Items.AddRange(new object[] { "Контрольная", "V600mut" });
                // Type 1 starts with the first reaction chosen, so the box is never empty in that
                // type.
                optionComboBox.SelectedIndex = 0;
            }
            else
                optionComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            // Dilution reads type 0 columns (dilution, Ctc-Ct(ПКО), result), so it is offered only
            // in that type.
            solutionButton.Enabled = Program.pcrType == 0;
        }

        private void openFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The last folder is reused only while it still exists.
            if (Directory.Exists(Settings.Default.CSVLastPath)) ofd.InitialDirectory = Settings.Default.CSVLastPath;
            ofd.Filter = "Экспорт планшета|*.csv;*.txt|Все файлы|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.CSVLastPath = Path.GetDirectoryName(ofd.FileName);
                Settings.Default.Save();
                Program.setPlatePath(ofd.FileName);
            }
        }

        /// <summary>
        /// "More" gives the typed name to the next selected well and clears the box; "done" gives
        /// it to all the wells left.
        /// </summary>
        private void addSourceButton_Click(object sender, EventArgs e)
        {
            // The list is captured by the More handler below, which removes each well it names, so
            // OK names only the wells still in it.
            List<string> cells = selectedCellIds();
            if (cells.Count == 0) return;
            AddSourceForm addForm = sourceForm("Введите название образца");
            // With one well left, More is hidden because OK covers it. Example: A01, A02, A03
            // selected; "S1" then More names A01; "S2" then OK names A02 and A03.
            addForm.moreButton.Visible = cells.Count > 1;
            addForm.moreButton.Click += (s, a) =>
            {
                // More does not close the form, so the FormClosing check never sees this press and
                // the name is checked here.
                if (!sourceNameAccepted(addForm)) return;
                updateCellsData(Program.setSourceForCells(addForm.sourceNameTB.Text, cells.GetRange(0, 1)));
                cells.RemoveAt(0);
                addForm.sourceNameTB.Clear();
                addForm.moreButton.Visible = cells.Count > 1;
            };
            if (addForm.ShowDialog() == DialogResult.OK)
                updateCellsData(Program.setSourceForCells(addForm.sourceNameTB.Text, cells));
        }

        private void renameButton_Click(object sender, EventArgs e)
        {
            List<string> cells = selectedCellIds();
            if (cells.Count == 0) return;
            // The old name is the source of the first selected well in plate order; that well
            // needs an entry in Program.plateLayout.
            string oldName = Program.plateLayout[cells[0]][0];
            AddSourceForm renameForm = sourceForm("Введите новое название образца");
            renameForm.moreButton.Visible = false;
            renameForm.sourceNameTB.Text = oldName;
            if (renameForm.ShowDialog() == DialogResult.OK)
                updateCellsData(Program.renameSource(oldName, renameForm.sourceNameTB.Text));
        }

        /// <summary>
        /// A name form that stays open when "done" is pressed with an empty name.
        /// </summary>
        private AddSourceForm sourceForm(string header)
        {
            AddSourceForm form = new AddSourceForm(header);
            // Only a close with OK is checked; cancelling or closing the window passes an empty
            // name through unchecked.
            form.FormClosing += (s, a) => { if (form.DialogResult == DialogResult.OK && !sourceNameAccepted(form)) a.Cancel = true; };
            return form;
        }

        /// <summary>
        /// Refuses an empty name. The flag makes the form swallow the Enter that closes the box.
        /// </summary>
        private bool sourceNameAccepted(AddSourceForm form)
        {
            if (form.sourceNameTB.Text != "") return true;
            form.setMsgBoxShowing();
            MessageBox.Show("Название образца не может быть пустым");
            return false;
        }

        private void setOptionButton_Click(object sender, EventArgs e)
        {
            // The option text goes as shown: a chosen reaction in type 1, free typed text in type
            // 0.
            updateCellsData(Program.setOptionForCells(optionComboBox.Text, selectedCellIds()));
        }

        private void clearCellsButton_Click(object sender, EventArgs e)
        {
            updateCellsData(Program.setBlankCells(selectedCellIds()));
        }

        private void loadLayoutButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Шаблоны планшета|*.csv|Все файлы|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Program.loadPlatesLayout(ofd.FileName);
                // updateCellsData writes only wells present in the map, so without this wipe a
                // well absent from the loaded layout would keep its old text.
                foreach (DataGridViewRow row in plateDataGridView.Rows)
                    foreach (DataGridViewCell cell in row.Cells)
                        cell.Value = "";
                updateCellsData(Program.plateLayout);
            }
        }

        private void saveLayoutButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Шаблоны планшета|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
                Program.savePlateLayoutToPath(sfd.FileName);
        }

        private void printLayoutButton_Click(object sender, EventArgs e)
        {
            Program.printPlatesLayout();
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            Program.processPlates();
        }

        /// <summary>
        /// Each row is split on ';' into cells 0-10; missing fields are "" and extra ones dropped.
        /// The checkbox starts unset.
        /// </summary>
        public void fillResultsTable(string resultString, List<string> results)
        {
            resultsValidityLabel.Text = resultString;
            // Headers and visibility are reset first, since the type may have changed since the
            // last run.
            setResultsColumns();
            resultsDataGridView.Rows.Clear();
            foreach (string result in results)
            {
                string[] values = result.Split(';');
                // Example: "S1;10;25.3" fills cells 0-2, leaves cells 3-10 as "" and the checkbox
                // unset.
                addResultRow(values, values.Length, false);
            }
        }

        /// <summary>
        /// Cells 0-10 from the first fields, "" past them; cell 11 is the conclusion checkbox.
        /// </summary>
        private void addResultRow(string[] values, int fields, bool taken)
        {
            // Twelve entries match the 11 text columns and the checkbox column built in
            // InitializeComponent.
            object[] row = new object[12];
            for (int i = 0; i < 11; i++)
                row[i] = i < fields ? values[i] : "";
            row[11] = taken;
            resultsDataGridView.Rows.Add(row);
        }

        public string returnResultsValidityLabelText()
        {
            return resultsValidityLabel.Text;
        }

        /// <summary>
        /// Reads the validity line and the result rows of a .ccl file written by
        /// Program.saveConclusion, up to "End of results".
        /// </summary>
        public void loadResults(string filePath)
        {
            setResultsColumns();
            resultsDataGridView.Rows.Clear();
            using (StreamReader resultsSr = new StreamReader(filePath))
            {
                // The first line is the validity text; the rows follow it.
                resultsValidityLabel.Text = resultsSr.ReadLine();
                string line;
                // A file without the "End of results" line is read to its end.
                while ((line = resultsSr.ReadLine()) != null && line != "End of results")
                {
                    string[] values = line.Split(';');
                    // The last field is the checkbox flag and is kept out of the text cells; only
                    // the exact text "true" ticks it, and any other value leaves it unset.
                    addResultRow(values, values.Length - 1, values[values.Length - 1] == "true");
                }
            }
        }

        /// <summary>
        /// Titles follow the PCR type. In type 1 the stored settings say which columns show, for
        /// as many entries as they hold; type 0 shows its first six columns only.
        /// </summary>
        private void setResultsColumns()
        {
            string[] headers;
            if (Program.pcrType != 0)
                headers = new string[] { "Образец", "Ctc", "Средний Ctc", "Ctc-Ct(ПКО)", "Результат (К)", "Комментарий", "Ct (V600mut)", "Дельта", "Точка отсечения", "Результат (V600mut)", "Комментарий", "В заключение" };
            else
                headers = new string[] { "Образец", "Разведение", "Ct FAM", "Средний Ct", "Ctc-Ct(ПКО)", "Результат", "", "", "", "", "", "" };
            // Stored as strings, one per column; each must convert to a boolean, so "False" hides
            // a column.
            StringCollection settings = Settings.Default.resultsTableSettings;
            for (int i = 0; i < 12; i++)
            {
                resultsDataGridView.Columns[i].HeaderText = headers[i];
                if (Program.pcrType != 0)
                    resultsDataGridView.Columns[i].Visible = settings == null || i >= settings.Count || Convert.ToBoolean(settings[i]);
                else
                    resultsDataGridView.Columns[i].Visible = i < 6;
            }
        }

        private void tableSettingsButton_Click(object sender, EventArgs e)
        {
            // Visibility is reapplied only when the settings dialog closes with OK.
            if (new resultsTableSettingsForm().ShowDialog() == DialogResult.OK)
                setResultsColumns();
        }

        private void conclusionButton_Click(object sender, EventArgs e)
        {
            Program.openConclusionForm();
        }

        /// <summary>
        /// One row [sample, result] per table row; the result is cell 5 in type 0 and 9 in type 1.
        /// </summary>
        private void printSummaryButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Документы PDF |*.pdf";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Column 5 is "Результат" in type 0 and column 9 is "Результат (V600mut)" in type
                // 1.
                int resultCol = Program.pcrType == 0 ? 5 : 9;
                List<List<string>> rows = new List<List<string>>();
                foreach (DataGridViewRow row in resultsDataGridView.Rows)
                    rows.Add(new List<string>() { row.Cells[0].Value.ToString(), row.Cells[resultCol].Value.ToString() });
                new SummaryPrinter().printSummary(rows, sfd.FileName);
            }
        }

        /// <summary>
        /// Samples to dilute, each as [sample, dilution, Ctc-Ct(ПКО)].
        /// </summary>
        private void solutionButton_Click(object sender, EventArgs e)
        {
            List<List<string>> data = new List<List<string>>();
            foreach (DataGridViewRow row in resultsDataGridView.Rows)
            {
                // Matches the result text of type 0 rows; the button is enabled only in type 0.
                if (row.Cells[5].Value.ToString().Contains("Необходимо развести образец"))
                    data.Add(new List<string>() { row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString(), row.Cells[4].Value.ToString() });
            }
            new SolutionCalcFrom(data).ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The results table gets 11 read-only, unsortable text columns and then one checkbox
        /// column, the only editable one; setResultsColumns and addResultRow expect exactly these
        /// 12 in this order. Only qualityTypeRB has its CheckedChanged handler attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.leftPanel = new Panel();
            this.qualityTypeRB = new RadioButton();
            this.brafTypeRB = new RadioButton();
            this.openFileButton = new Button();
            this.addSourceButton = new Button();
            this.optionComboBox = new ComboBox();
            this.setOptionButton = new Button();
            this.renameButton = new Button();
            this.clearCellsButton = new Button();
            this.loadLayoutButton = new Button();
            this.saveLayoutButton = new Button();
            this.printLayoutButton = new Button();
            this.runButton = new Button();
            this.tableSettingsButton = new Button();
            this.conclusionButton = new Button();
            this.printSummaryButton = new Button();
            this.solutionButton = new Button();
            this.plateDataGridView = new DataGridView();
            this.resultsValidityLabel = new Label();
            this.resultsDataGridView = new DataGridView();
            this.leftPanel.SuspendLayout();
            ((ISupportInitialize)(this.plateDataGridView)).BeginInit();
            ((ISupportInitialize)(this.resultsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // leftPanel
            // 
            this.leftPanel.BackgroundImage = Resources.left_panel_background;
            this.leftPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.leftPanel.Controls.Add(this.qualityTypeRB);
            this.leftPanel.Controls.Add(this.brafTypeRB);
            this.leftPanel.Controls.Add(this.openFileButton);
            this.leftPanel.Controls.Add(this.addSourceButton);
            this.leftPanel.Controls.Add(this.optionComboBox);
            this.leftPanel.Controls.Add(this.setOptionButton);
            this.leftPanel.Controls.Add(this.renameButton);
            this.leftPanel.Controls.Add(this.clearCellsButton);
            this.leftPanel.Controls.Add(this.loadLayoutButton);
            this.leftPanel.Controls.Add(this.saveLayoutButton);
            this.leftPanel.Controls.Add(this.printLayoutButton);
            this.leftPanel.Controls.Add(this.runButton);
            this.leftPanel.Controls.Add(this.tableSettingsButton);
            this.leftPanel.Controls.Add(this.conclusionButton);
            this.leftPanel.Controls.Add(this.printSummaryButton);
            this.leftPanel.Controls.Add(this.solutionButton);
            this.leftPanel.Dock = DockStyle.Left;
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new Size(170, 700);
            this.leftPanel.TabIndex = 0;
            // 
            // qualityTypeRB
            // 
            this.qualityTypeRB.AutoSize = true;
            this.qualityTypeRB.BackColor = Color.Transparent;
            this.qualityTypeRB.Location = new Point(12, 12);
            this.qualityTypeRB.Name = "qualityTypeRB";
            this.qualityTypeRB.TabIndex = 0;
            this.qualityTypeRB.Text = "Качество ДНК";
            this.qualityTypeRB.CheckedChanged += new EventHandler(this.pcrTypeRB_CheckedChanged);
            // 
            // brafTypeRB
            // 
            this.brafTypeRB.AutoSize = true;
            this.brafTypeRB.BackColor = Color.Transparent;
            this.brafTypeRB.Location = new Point(12, 36);
            this.brafTypeRB.Name = "brafTypeRB";
            this.brafTypeRB.TabIndex = 1;
            this.brafTypeRB.Text = "BRAF V600";
            // 
            // openFileButton
            // 
            this.openFileButton.BackgroundImage = Resources.button_open_file;
            this.openFileButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.openFileButton.FlatAppearance.BorderSize = 0;
            this.openFileButton.FlatStyle = FlatStyle.Flat;
            this.openFileButton.Location = new Point(12, 66);
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.Size = new Size(145, 28);
            this.openFileButton.TabIndex = 2;
            this.openFileButton.Text = "Открыть экспорт";
            this.openFileButton.Click += new EventHandler(this.openFileButton_Click);
            // 
            // addSourceButton
            // 
            this.addSourceButton.BackgroundImage = Resources.button_add;
            this.addSourceButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.addSourceButton.FlatAppearance.BorderSize = 0;
            this.addSourceButton.FlatStyle = FlatStyle.Flat;
            this.addSourceButton.Location = new Point(12, 106);
            this.addSourceButton.Name = "addSourceButton";
            this.addSourceButton.Size = new Size(145, 28);
            this.addSourceButton.TabIndex = 3;
            this.addSourceButton.Text = "Добавить образец";
            this.addSourceButton.Click += new EventHandler(this.addSourceButton_Click);
            // 
            // optionComboBox
            // 
            this.optionComboBox.Location = new Point(12, 142);
            this.optionComboBox.Name = "optionComboBox";
            this.optionComboBox.Size = new Size(145, 21);
            this.optionComboBox.TabIndex = 4;
            // 
            // setOptionButton
            // 
            this.setOptionButton.BackgroundImage = Resources.button_OK;
            this.setOptionButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.setOptionButton.FlatAppearance.BorderSize = 0;
            this.setOptionButton.FlatStyle = FlatStyle.Flat;
            this.setOptionButton.Location = new Point(12, 170);
            this.setOptionButton.Name = "setOptionButton";
            this.setOptionButton.Size = new Size(145, 28);
            this.setOptionButton.TabIndex = 5;
            this.setOptionButton.Text = "Задать опцию";
            this.setOptionButton.Click += new EventHandler(this.setOptionButton_Click);
            // 
            // renameButton
            // 
            this.renameButton.BackgroundImage = Resources.button_rename;
            this.renameButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.renameButton.FlatAppearance.BorderSize = 0;
            this.renameButton.FlatStyle = FlatStyle.Flat;
            this.renameButton.Location = new Point(12, 206);
            this.renameButton.Name = "renameButton";
            this.renameButton.Size = new Size(145, 28);
            this.renameButton.TabIndex = 6;
            this.renameButton.Text = "Переименовать";
            this.renameButton.Click += new EventHandler(this.renameButton_Click);
            // 
            // clearCellsButton
            // 
            this.clearCellsButton.BackgroundImage = Resources.button_remove;
            this.clearCellsButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.clearCellsButton.FlatAppearance.BorderSize = 0;
            this.clearCellsButton.FlatStyle = FlatStyle.Flat;
            this.clearCellsButton.Location = new Point(12, 242);
            this.clearCellsButton.Name = "clearCellsButton";
            this.clearCellsButton.Size = new Size(145, 28);
            this.clearCellsButton.TabIndex = 7;
            this.clearCellsButton.Text = "Очистить лунки";
            this.clearCellsButton.Click += new EventHandler(this.clearCellsButton_Click);
            // 
            // loadLayoutButton
            // 
            this.loadLayoutButton.BackgroundImage = Resources.button_load_layout;
            this.loadLayoutButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.loadLayoutButton.FlatAppearance.BorderSize = 0;
            this.loadLayoutButton.FlatStyle = FlatStyle.Flat;
            this.loadLayoutButton.Location = new Point(12, 290);
            this.loadLayoutButton.Name = "loadLayoutButton";
            this.loadLayoutButton.Size = new Size(145, 28);
            this.loadLayoutButton.TabIndex = 8;
            this.loadLayoutButton.Text = "Загрузить шаблон";
            this.loadLayoutButton.Click += new EventHandler(this.loadLayoutButton_Click);
            // 
            // saveLayoutButton
            // 
            this.saveLayoutButton.BackgroundImage = Resources.button_save_layout;
            this.saveLayoutButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.saveLayoutButton.FlatAppearance.BorderSize = 0;
            this.saveLayoutButton.FlatStyle = FlatStyle.Flat;
            this.saveLayoutButton.Location = new Point(12, 326);
            this.saveLayoutButton.Name = "saveLayoutButton";
            this.saveLayoutButton.Size = new Size(145, 28);
            this.saveLayoutButton.TabIndex = 9;
            this.saveLayoutButton.Text = "Сохранить шаблон";
            this.saveLayoutButton.Click += new EventHandler(this.saveLayoutButton_Click);
            // 
            // printLayoutButton
            // 
            this.printLayoutButton.BackgroundImage = Resources.button_print;
            this.printLayoutButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.printLayoutButton.FlatAppearance.BorderSize = 0;
            this.printLayoutButton.FlatStyle = FlatStyle.Flat;
            this.printLayoutButton.Location = new Point(12, 362);
            this.printLayoutButton.Name = "printLayoutButton";
            this.printLayoutButton.Size = new Size(145, 28);
            this.printLayoutButton.TabIndex = 10;
            this.printLayoutButton.Text = "Печать шаблона";
            this.printLayoutButton.Click += new EventHandler(this.printLayoutButton_Click);
            // 
            // runButton
            // 
            this.runButton.BackgroundImage = Resources.button_run;
            this.runButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.runButton.FlatAppearance.BorderSize = 0;
            this.runButton.FlatStyle = FlatStyle.Flat;
            this.runButton.Location = new Point(12, 410);
            this.runButton.Name = "runButton";
            this.runButton.Size = new Size(145, 28);
            this.runButton.TabIndex = 11;
            this.runButton.Text = "Обсчитать";
            this.runButton.Click += new EventHandler(this.runButton_Click);
            // 
            // tableSettingsButton
            // 
            this.tableSettingsButton.BackgroundImage = Resources.button_setup_table;
            this.tableSettingsButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.tableSettingsButton.FlatAppearance.BorderSize = 0;
            this.tableSettingsButton.FlatStyle = FlatStyle.Flat;
            this.tableSettingsButton.Location = new Point(12, 446);
            this.tableSettingsButton.Name = "tableSettingsButton";
            this.tableSettingsButton.Size = new Size(145, 28);
            this.tableSettingsButton.TabIndex = 12;
            this.tableSettingsButton.Text = "Настройка таблицы";
            this.tableSettingsButton.Click += new EventHandler(this.tableSettingsButton_Click);
            // 
            // conclusionButton
            // 
            this.conclusionButton.BackgroundImage = Resources.button_make_conclusion;
            this.conclusionButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.conclusionButton.FlatAppearance.BorderSize = 0;
            this.conclusionButton.FlatStyle = FlatStyle.Flat;
            this.conclusionButton.Location = new Point(12, 482);
            this.conclusionButton.Name = "conclusionButton";
            this.conclusionButton.Size = new Size(145, 28);
            this.conclusionButton.TabIndex = 13;
            this.conclusionButton.Text = "Заключение";
            this.conclusionButton.Click += new EventHandler(this.conclusionButton_Click);
            // 
            // printSummaryButton
            // 
            this.printSummaryButton.BackgroundImage = Resources.button_print_summary;
            this.printSummaryButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.printSummaryButton.FlatAppearance.BorderSize = 0;
            this.printSummaryButton.FlatStyle = FlatStyle.Flat;
            this.printSummaryButton.Location = new Point(12, 518);
            this.printSummaryButton.Name = "printSummaryButton";
            this.printSummaryButton.Size = new Size(145, 28);
            this.printSummaryButton.TabIndex = 14;
            this.printSummaryButton.Text = "Печать сводки";
            this.printSummaryButton.Click += new EventHandler(this.printSummaryButton_Click);
            // 
            // solutionButton
            // 
            this.solutionButton.BackgroundImage = Resources.button_solution;
            this.solutionButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.solutionButton.FlatAppearance.BorderSize = 0;
            this.solutionButton.FlatStyle = FlatStyle.Flat;
            this.solutionButton.Location = new Point(12, 554);
            this.solutionButton.Name = "solutionButton";
            this.solutionButton.Size = new Size(145, 28);
            this.solutionButton.TabIndex = 15;
            this.solutionButton.Text = "Разведение";
            this.solutionButton.Click += new EventHandler(this.solutionButton_Click);
            // 
            // plateDataGridView
            // 
            this.plateDataGridView.AllowUserToAddRows = false;
            this.plateDataGridView.AllowUserToDeleteRows = false;
            this.plateDataGridView.AllowUserToResizeRows = false;
            this.plateDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.plateDataGridView.BackgroundColor = Color.FromArgb(219, 238, 255);
            this.plateDataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.plateDataGridView.Location = new Point(180, 10);
            this.plateDataGridView.Name = "plateDataGridView";
            this.plateDataGridView.ReadOnly = true;
            this.plateDataGridView.RowHeadersWidth = 40;
            this.plateDataGridView.RowTemplate.Height = 32;
            this.plateDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.plateDataGridView.Size = new Size(810, 290);
            this.plateDataGridView.TabIndex = 1;
            // 
            // resultsValidityLabel
            // 
            this.resultsValidityLabel.AutoSize = true;
            this.resultsValidityLabel.ForeColor = Color.FromArgb(33, 35, 38);
            this.resultsValidityLabel.Location = new Point(180, 310);
            this.resultsValidityLabel.Name = "resultsValidityLabel";
            this.resultsValidityLabel.TabIndex = 2;
            // 
            // resultsDataGridView
            // 
            this.resultsDataGridView.AllowUserToAddRows = false;
            this.resultsDataGridView.AllowUserToDeleteRows = false;
            this.resultsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.resultsDataGridView.BackgroundColor = Color.FromArgb(219, 238, 255);
            this.resultsDataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.resultsDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int i = 0; i < 11; i++)
                this.resultsDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            this.resultsDataGridView.Columns.Add(new DataGridViewCheckBoxColumn());
            this.resultsDataGridView.Location = new Point(180, 340);
            this.resultsDataGridView.Name = "resultsDataGridView";
            this.resultsDataGridView.RowHeadersVisible = false;
            this.resultsDataGridView.Size = new Size(810, 350);
            this.resultsDataGridView.TabIndex = 3;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(219, 238, 255);
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.resultsDataGridView);
            this.Controls.Add(this.resultsValidityLabel);
            this.Controls.Add(this.plateDataGridView);
            this.Controls.Add(this.leftPanel);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BelbeRel";
            this.leftPanel.ResumeLayout(false);
            this.leftPanel.PerformLayout();
            ((ISupportInitialize)(this.plateDataGridView)).EndInit();
            ((ISupportInitialize)(this.resultsDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
