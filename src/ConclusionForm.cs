/*
 * Provides a Windows Forms window for editing everything printed on a conclusion: the
 * organization, up to three signing doctors, a note text, general test data and per-sample patient
 * fields. The constructor builds the controls, restyles them with fonts loaded from the Resources
 * folder, and puts a stretched image behind each text box. It then fills in defaults, restores an
 * earlier conclusion when one is passed, and fills the sample and saved-patient lists. The static
 * samples dictionary holds nine strings per sample key, and selectedSample names the sample shown
 * in the patient fields. saveSampleData copies those fields back before a sample switch, print,
 * conclusion load or close, and printing and conclusion loading are handed to Program.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelbeRel.Properties;

namespace BelbeRel
{
    public class ConclusionForm : Form
    {
        /// <summary>
        /// These collections are static, so every instance of the form shares them.
        /// ListBox_DrawItem reads normalFont and boldFont each time it paints, so the constructor
        /// must fill them before either list box is drawn.
        /// </summary>
        private static PrivateFontCollection normalFont = new PrivateFontCollection();
        private static PrivateFontCollection semiboldFont = new PrivateFontCollection();
        private static PrivateFontCollection boldFont = new PrivateFontCollection();
        private Label mainHeaderLabel;
        private Label compDataHeaderLabel;
        private Label compNameLabel;
        private Label compAdressLabel;
        private Label compTelLabel;
        private Label compMailLabel;
        private Label compSiteLabel;
        private Label compLicenseLabel;
        private Label logoLabel;
        public TextBox companyNameTB;
        public TextBox companyAdressTB;
        public TextBox companyTelTB;
        public TextBox companyMailTB;
        public TextBox companySiteTB;
        public TextBox companyLicenceTB;
        public Label companyLogoLabel;
        private Button chooseLogoButton;
        private Label patDataHeaderLabel;
        private Label pat1NameLabel;
        private Label pat1BirthdayLabel;
        private Label pat1SampleNrLabel;
        public TextBox pat1NameTB;
        public TextBox pat1SampleNrTB;
        private Label dateLabel;
        private Label docDataHeaderLabel;
        private Label doc1NameLabel;
        private Label doc1PosLabel;
        public TextBox doc1NameTB;
        public TextBox doc1PosTB1;
        public TextBox doc1PosTB2;
        private Label doc2NameLabel;
        private Label doc2PosLabel;
        public TextBox doc2NameTB;
        public TextBox doc2PosTB1;
        public TextBox doc2PosTB2;
        private Button printButton;
        private Button loadFormButton;
        private Button saveFormButton;
        private Label pat1SexLabel;
        public ComboBox pat1SexCB;
        private Label doc3PosLabel;
        private Label doc3NameLabel;
        public TextBox doc3NameTB;
        public TextBox doc3PosTB1;
        public TextBox doc3PosTB2;
        private Panel docPanel;
        private Panel patPanel;
        private Panel compPanel;
        private Panel mainPanel;
        private Label testSystemLabel;
        private Label equipmentLabel;
        private Label remarksLabel;
        public TextBox testSystemTB;
        public TextBox equipmentTB;
        public DateTimePicker todayDTP;
        public TextBox pat1SampleTypeTB;
        private Label pat1SampleTypeLabel;
        public DateTimePicker pat1BirthdayDTP;
        private Button saveDisclaimerButton;
        public TextBox disclaimerTB;
        private Button clearDocsButton;
        private Button clearPatsButton;
        private Button clearOrgButton;
        private Button clearAllButton;
        /// <summary>
        /// Holds the full path of the logo, or "" when there is no logo. saveFormButton_Click
        /// writes only the file name, and loadData and loadFormButton_Click rebuild the full path
        /// under the Resources folder of the base directory.
        /// </summary>
        public string compLogoPath = "";
        private Button chooseCclPathButton;
        private Label cclPathLabel;
        public CheckBox saveCclCB;
        private Button loadCclButton;
        private ListBox managePatsListBox;
        private Label managePatsHeaderLabel;
        /// <summary>
        /// Holds the target file for the saved conclusion. The constructor sets a timestamped
        /// default, chooseCclPathButton_Click replaces it, and drawCCLPathLabel shows it in
        /// shortened form.
        /// </summary>
        public string cclPath = "";
        public DateTimePicker pat1SampleInDTP;
        private Label pat1SampleInLabel;
        private Button removeLogoButton;
        private PictureBox managePatsLBBack;
        private PictureBox disclaimerTBBack;
        private PictureBox pat1SexCBBack;
        public TextBox LPUTB;
        private Label LPULabel;
        private ListBox samplesListBox;
        private PictureBox samplesLBBack;
        /// <summary>
        /// Maps each sample key to a list of nine strings in this order: name, birthday, sex,
        /// sample number, sample type, material number, material type, sample-in date and result.
        /// The dictionary is sorted, so the samples list box shows keys in key order. loadSamples
        /// replaces the whole dictionary, and returnSamplesDict hands out the current one.
        /// </summary>
        private static SortedDictionary<String, List<String>> samples = new SortedDictionary<String, List<String>>();
        /// <summary>
        /// Holds the key whose data is shown in the patient fields. saveSampleData writes the
        /// fields back only when this value is a key of samples.
        /// </summary>
        private static String selectedSample = "";
        public TextBox pat1MaterialTypeTB;
        private Label pat1MaterialTypeLabel;
        private Label pat1MaterialNrLabel;
        public TextBox pat1MaterialNrTB;
        public TextBox pat1ResultTB;
        private Label pat1ResultLabel;
        private Button deletePatButton;
        private Label disclaimerLabel;
        private IContainer components = null;

        /// <summary>
        /// patients becomes the sample dictionary through loadSamples. conclusionSave is restored
        /// through loadData only when it has entries. InitializeComponent must run first, because
        /// every later step reads or moves controls it creates.
        /// </summary>
        public ConclusionForm(SortedDictionary<String, List<String>> patients, List<String> conclusionSave)
        {
            InitializeComponent();

            // размеры шрифтов для полей ввода и заголовков
            int fontSizeInput = 10;
            // Sizes are in points. Field labels and text boxes use fontSizeInput, panel headers
            // use fontSizeHeader, date pickers use one point less, and cclPathLabel uses two
            // points less.
            int fontSizeHeader = 12;

            // Шрифты
            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "/Resources/SourceSansPro-Regular.ttf");
            semiboldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "/Resources/SourceSansPro-SemiBold.ttf");
            boldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "/Resources/SourceSansPro-Bold.ttf");

            // ОРГАНИЗАЦИЯ
            // Текстбоксы
            foreach (Control c in compPanel.Controls)
            {
                // Each text box gets a PictureBox that is 14 px wider and 4 px taller, shifted 7
                // px left and 2 px up, so the stretched image frames the box on all sides. For
                // example, a 200×14 box at (136, 42) gets a 214×18 background at (129, 40).
                if (c is TextBox)
                {
                    c.Font = new Font(normalFont.Families[0], fontSizeInput);
                    c.ForeColor = Color.FromArgb(33, 35, 38);
                    PictureBox textboxBack = new PictureBox();
                    textboxBack.BackColor = Color.Transparent;
                    textboxBack.BackgroundImage = Resources.concl_TB_back;
                    textboxBack.BackgroundImageLayout = ImageLayout.Stretch;
                    textboxBack.Size = new Size(c.Size.Width + 14, c.Size.Height + 4);
                    textboxBack.Location = new Point(c.Location.X - 7, c.Location.Y - 2);
                    compPanel.Controls.Add(textboxBack);
                    // BringToFront keeps the text box above the PictureBox just added for it, so
                    // the image stays behind the text box as a border.
                    c.BringToFront();
                }
            }
            // Лейблы
            compDataHeaderLabel.Font = new Font(semiboldFont.Families[0], fontSizeHeader);
            // The header is centred horizontally: x = panel width / 2 − label width / 2, using
            // integer division. The label is AutoSize, so its width already reflects the new font.
            // With the designer sizes, 349 / 2 − 171 / 2 = 174 − 85 = 89.
            compDataHeaderLabel.Location = new Point(compPanel.Width / 2 - compDataHeaderLabel.Width / 2, compDataHeaderLabel.Location.Y);

            compNameLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            // Each label is centred vertically on its text box: y = box top + box height / 2 −
            // label height / 2. For companyNameTB at y 42 with height 14 and a 15 px label, this
            // gives 42 + 7 − 7 = 42.
            compNameLabel.Location = new Point(compNameLabel.Location.X, companyNameTB.Location.Y + companyNameTB.Height / 2 - compNameLabel.Height / 2);
            compAdressLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            compAdressLabel.Location = new Point(compAdressLabel.Location.X, companyAdressTB.Location.Y + companyAdressTB.Height / 2 - compAdressLabel.Height / 2);
            compTelLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            compTelLabel.Location = new Point(compTelLabel.Location.X, companyTelTB.Location.Y + companyTelTB.Height / 2 - compTelLabel.Height / 2);
            compMailLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            compMailLabel.Location = new Point(compMailLabel.Location.X, companyMailTB.Location.Y + companyMailTB.Height / 2 - compMailLabel.Height / 2);
            compSiteLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            compSiteLabel.Location = new Point(compSiteLabel.Location.X, companySiteTB.Location.Y + companySiteTB.Height / 2 - compSiteLabel.Height / 2);
            compLicenseLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            compLicenseLabel.Location = new Point(compLicenseLabel.Location.X, companyLicenceTB.Location.Y + companyLicenceTB.Height / 2 - compLicenseLabel.Height / 2);
            logoLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            // Neither logo label has a text box, so both are centred on the row of
            // removeLogoButton instead.
            logoLabel.Location = new Point(logoLabel.Location.X, removeLogoButton.Location.Y + removeLogoButton.Height / 2 - logoLabel.Height / 2);
            companyLogoLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            companyLogoLabel.Location = new Point(companyLogoLabel.Location.X, removeLogoButton.Location.Y + removeLogoButton.Height / 2 - companyLogoLabel.Height / 2);
            // Значения
            companyNameTB.Text = "ООО \"Медтест\"";
            companyAdressTB.Text = "000000, г. Примерный, ул. Тестовая 1, офис 1";
            companyTelTB.Text = "8 (000) 000-00-00";
            companyMailTB.Text = "info@lab.example";
            companySiteTB.Text = "www.lab.example";
            companyLicenceTB.Text = "№ ЛО-00-00-000000 от 01.01.2020г.";
            // compLogoPath and companyLogoLabel are kept in step here and in every other place
            // that changes the logo.
            compLogoPath = AppDomain.CurrentDomain.BaseDirectory + "/Resources/Raltaro_logo.png";
            companyLogoLabel.Text = Path.GetFileName(compLogoPath);
            
            // ПОДПИСЫВАЮЩИЙ ВРАЧ
            // Текстбоксы
            foreach (Control d in docPanel.Controls)
            {
                // disclaimerTB is multiline and already sits on disclaimerTBBack, so it gets no
                // generated background.
                if (d is TextBox && d != disclaimerTB)
                {
                    d.Font = new Font(normalFont.Families[0], fontSizeInput);
                    d.ForeColor = Color.FromArgb(33, 35, 38);
                    PictureBox textboxBack = new PictureBox();
                    textboxBack.BackColor = Color.Transparent;
                    textboxBack.BackgroundImage = Resources.concl_TB_back;
                    textboxBack.BackgroundImageLayout = ImageLayout.Stretch;
                    textboxBack.Size = new Size(d.Size.Width + 14, d.Size.Height + 4);
                    textboxBack.Location = new Point(d.Location.X - 7, d.Location.Y - 2);
                    docPanel.Controls.Add(textboxBack);
                    d.BringToFront();
                }
            }
            // Лейблы
            docDataHeaderLabel.Font = new Font(semiboldFont.Families[0], fontSizeHeader);
            docDataHeaderLabel.Location = new Point(docPanel.Width / 2 - docDataHeaderLabel.Width / 2, docDataHeaderLabel.Location.Y);

            doc1NameLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            doc1NameLabel.Location = new Point(doc1NameLabel.Location.X, doc1NameTB.Location.Y + doc1NameTB.Height / 2 - doc1NameLabel.Height / 2);
            doc1PosLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            doc1PosLabel.Location = new Point(doc1PosLabel.Location.X, doc1PosTB1.Location.Y + doc1PosTB1.Height / 2 - doc1PosLabel.Height / 2);

            doc2NameLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            doc2NameLabel.Location = new Point(doc2NameLabel.Location.X, doc2NameTB.Location.Y + doc2NameTB.Height / 2 - doc2NameLabel.Height / 2);
            doc2PosLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            doc2PosLabel.Location = new Point(doc2PosLabel.Location.X, doc2PosTB1.Location.Y + doc2PosTB1.Height / 2 - doc2PosLabel.Height / 2);

            doc3NameLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            doc3NameLabel.Location = new Point(doc3NameLabel.Location.X, doc3NameTB.Location.Y + doc3NameTB.Height / 2 - doc3NameLabel.Height / 2);
            doc3PosLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            doc3PosLabel.Location = new Point(doc3PosLabel.Location.X, doc3PosTB1.Location.Y + doc3PosTB1.Height / 2 - doc3PosLabel.Height / 2);
            // The note header gets the same header font and horizontal centring as the panel
            // headers.
            disclaimerLabel.Font = new Font(semiboldFont.Families[0], fontSizeHeader);
            disclaimerLabel.Location = new Point(docPanel.Width / 2 - disclaimerLabel.Width / 2, disclaimerLabel.Location.Y);

            // ЗАКЛЮЧЕНИЕ
            // Текстбоксы
            foreach (Control c in mainPanel.Controls)
            {
                if (c is TextBox && c != disclaimerTB)
                {
                    c.Font = new Font(normalFont.Families[0], fontSizeInput);
                    c.ForeColor = Color.FromArgb(33, 35, 38);
                    PictureBox textboxBack = new PictureBox();
                    textboxBack.BackColor = Color.Transparent;
                    textboxBack.BackgroundImage = Resources.concl_TB_back;
                    textboxBack.BackgroundImageLayout = ImageLayout.Stretch;
                    textboxBack.Size = new Size(c.Size.Width + 14, c.Size.Height + 4);
                    textboxBack.Location = new Point(c.Location.X - 7, c.Location.Y - 2);
                    mainPanel.Controls.Add(textboxBack);
                    c.BringToFront();
                }
            }

            // Лейблы
            mainHeaderLabel.Font = new Font(semiboldFont.Families[0], fontSizeHeader);
            // The +10 moves the main header 10 px right of true centre.
            mainHeaderLabel.Location = new Point(mainPanel.Width / 2 - mainHeaderLabel.Width / 2 + 10, mainHeaderLabel.Location.Y);
            dateLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            dateLabel.Location = new Point(dateLabel.Location.X, todayDTP.Location.Y + todayDTP.Height / 2 - dateLabel.Height / 2);
            todayDTP.Font = new Font(normalFont.Families[0], fontSizeInput - 1);
            LPULabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            LPULabel.Location = new Point(LPULabel.Location.X, LPUTB.Location.Y + LPUTB.Height / 2 - LPULabel.Height / 2);

            remarksLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            // remarksLabel has no text box of its own. Its y comes from the centre of
            // compMailLabel, a position relative to compPanel, applied here in mainPanel
            // coordinates. Both labels start at y 106 in the designer.
            remarksLabel.Location = new Point(remarksLabel.Location.X, compMailLabel.Location.Y + compMailLabel.Height / 2 - remarksLabel.Height / 2);
            equipmentLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            equipmentLabel.Location = new Point(equipmentLabel.Location.X, equipmentTB.Location.Y + equipmentTB.Height / 2 - equipmentLabel.Height / 2);
            testSystemLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            testSystemLabel.Location = new Point(testSystemLabel.Location.X, testSystemTB.Location.Y + testSystemTB.Height / 2 - testSystemLabel.Height / 2);
            // Кнопки
            saveCclCB.Font = new Font(normalFont.Families[0], fontSizeInput);
            cclPathLabel.Font = new Font(normalFont.Families[0], fontSizeInput-2);
            // cclPathLabel is centred vertically on the folder button beside it.
            cclPathLabel.Location = new Point(cclPathLabel.Location.X, chooseCclPathButton.Location.Y + chooseCclPathButton.Height / 2 - cclPathLabel.Height / 2);

            // Значения
            disclaimerTB.Font = new Font(normalFont.Families[0], fontSizeInput);

            // ПАЦИЕНТ
            // Текстбоксы
            foreach (Control p in patPanel.Controls)
            {
                // The patient panel loop also restyles date pickers and the combo box. Neither
                // gets a generated background; the combo box uses pat1SexCBBack, which is
                // positioned further down.
                if (p is TextBox)
                {
                    p.Font = new Font(normalFont.Families[0], fontSizeInput);
                    p.ForeColor = Color.FromArgb(33, 35, 38);
                    PictureBox textboxBack = new PictureBox();
                    textboxBack.BackColor = Color.Transparent;
                    textboxBack.BackgroundImage = Resources.concl_TB_back;
                    textboxBack.BackgroundImageLayout = ImageLayout.Stretch;
                    textboxBack.Size = new Size(p.Size.Width + 14, p.Size.Height + 4);
                    textboxBack.Location = new Point(p.Location.X - 7, p.Location.Y - 2);
                    patPanel.Controls.Add(textboxBack);
                    p.BringToFront();
                }

                if (p is DateTimePicker)
                {
                    p.Font = new Font(normalFont.Families[0], fontSizeInput - 1);
                }

                if (p is ComboBox)
                {
                    p.Font = new Font(normalFont.Families[0], fontSizeInput);
                }
            }
            // Лейблы
            patDataHeaderLabel.Font = new Font(semiboldFont.Families[0], fontSizeHeader);
            patDataHeaderLabel.Location = new Point(patPanel.Width / 2 - patDataHeaderLabel.Width / 2, patDataHeaderLabel.Location.Y);

            pat1NameLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            pat1NameLabel.Location = new Point(pat1NameLabel.Location.X, pat1NameTB.Location.Y + pat1NameTB.Height / 2 - pat1NameLabel.Height / 2);
            pat1BirthdayLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            pat1BirthdayLabel.Location = new Point(pat1BirthdayLabel.Location.X, pat1BirthdayDTP.Location.Y + pat1BirthdayDTP.Height / 2 - pat1BirthdayLabel.Height / 2);
            pat1SexLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            pat1SexLabel.Location = new Point(pat1SexLabel.Location.X, pat1SexCB.Location.Y + pat1SexCB.Height / 2 - pat1SexLabel.Height / 2);
            pat1SampleNrLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            pat1SampleNrLabel.Location = new Point(pat1SampleNrLabel.Location.X, pat1SampleNrTB.Location.Y + pat1SampleNrTB.Height / 2 - pat1SampleNrLabel.Height / 2);
            pat1SampleTypeLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            pat1SampleTypeLabel.Location = new Point(pat1SampleTypeLabel.Location.X, pat1SampleTypeTB.Location.Y + pat1SampleTypeTB.Height / 2 - pat1SampleTypeLabel.Height / 2);
            pat1MaterialNrLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            pat1MaterialNrLabel.Location = new Point(pat1MaterialNrLabel.Location.X, pat1MaterialNrTB.Location.Y + pat1MaterialNrTB.Height / 2 - pat1MaterialNrLabel.Height / 2);
            pat1MaterialTypeLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            pat1MaterialTypeLabel.Location = new Point(pat1MaterialTypeLabel.Location.X, pat1MaterialTypeTB.Location.Y + pat1MaterialTypeTB.Height / 2 - pat1MaterialTypeLabel.Height / 2);
            pat1SampleInLabel.Font = new Font(normalFont.Families[0], fontSizeInput);
            pat1SampleInLabel.Location = new Point(pat1SampleInLabel.Location.X, pat1SampleInDTP.Location.Y + pat1SampleInDTP.Height / 2 - pat1SampleInLabel.Height / 2);

            // Значения
            pat1SexCBBack.Location = new Point(pat1SexCB.Location.X - 7, pat1SexCB.Location.Y - 1);
            pat1SexCBBack.Size = new Size(pat1SexCB.Size.Width + 14, pat1SexCB.Size.Height + 4);
            // The combo box keeps its default editable style. The loaders set Text directly, so
            // any string can appear, not only these two items.
            pat1SexCB.Items.AddRange(new object[] { "Муж.", "Жен." });
            // Заголовки
            managePatsHeaderLabel.Font = new Font(semiboldFont.Families[0], fontSizeHeader);
            managePatsHeaderLabel.Location = new Point(patPanel.Width / 2 - managePatsHeaderLabel.Width / 2, managePatsHeaderLabel.Location.Y);
            // Листбоксы
            managePatsListBox.Font = new Font(normalFont.Families[0], fontSizeInput);
            // With OwnerDrawFixed, ListBox_DrawItem paints every item, using the 15 px ItemHeight
            // set in InitializeComponent.
            managePatsListBox.DrawMode = DrawMode.OwnerDrawFixed;
            managePatsLBBack.Location = new Point(managePatsListBox.Location.X - 7, managePatsListBox.Location.Y - 1);
            managePatsLBBack.Size = new Size(managePatsListBox.Size.Width + 14, managePatsListBox.Size.Height + 2);
            samplesListBox.Font = new Font(normalFont.Families[0], fontSizeInput);
            samplesListBox.DrawMode = DrawMode.OwnerDrawFixed;
            samplesLBBack.Location = new Point(samplesListBox.Location.X - 7, samplesListBox.Location.Y - 1);
            samplesLBBack.Size = new Size(samplesListBox.Size.Width + 14, samplesListBox.Size.Height + 2);

            // Подгрузка данных о прошлом заключении
            if (conclusionSave.Count > 0) loadData(conclusionSave);

            // Формирование листбоксов
            loadSamples(patients);
            updateSavedPatients();
            // This runs after loadData, so the disclaimer saved in settings replaces the note
            // restored from index 20 of conclusionSave.
            disclaimerTB.Text = Properties.Settings.Default.disclaimer;
            disclaimerTB.ScrollBars = ScrollBars.Vertical;
            disclaimerTB.AcceptsReturn = true;
            saveCclCB.Checked = true;
            // The default file name is the date as yyyyMMdd, an underscore and the time as HHmm,
            // so it changes once a minute. There is no separator after BaseDirectory.
            cclPath = AppDomain.CurrentDomain.BaseDirectory + "SavedConclusions/" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".ccl";
            // This call must come after cclPathLabel gets its font, because drawCCLPathLabel
            // measures the text with that font.
            drawCCLPathLabel();
        }

        /// <summary>
        /// Returns the live static dictionary itself. Callers see whatever saveSampleData has
        /// written into it so far.
        /// </summary>
        public SortedDictionary<String, List<String>> returnSamplesDict()
        {
            return samples;
        }

        // Отрисовка элементов списка вручную
        // Раскрашиваем элемент в зависимости от того, выбран он или нет
        private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 arrives when there is no item to draw, so nothing is painted.
            if (e.Index == -1) return;

            ListBox lb = (ListBox)sender;

            // Если элемент выбран
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // For a selected item, the event args are rebuilt with the Selected bit cleared by
                // XOR. DrawBackground then fills with the light blue passed here instead of the
                // system highlight colour. The text itself is drawn below with the bold family,
                // not DefaultFont.
                e = new DrawItemEventArgs(e.Graphics,
                                          Control.DefaultFont,
                                          e.Bounds,
                                          e.Index,
                                          e.State ^ DrawItemState.Selected,
                                          e.ForeColor,
                                          Color.FromArgb(184, 222, 255));
                e.DrawBackground();
                // A new 10-point font is created and disposed on every draw. The bold family is
                // used with FontStyle.Bold for selected items and the regular family for all
                // others.
                using (Font font = new Font(boldFont.Families[0], 10f, FontStyle.Bold))
                    e.Graphics.DrawString(lb.Items[e.Index].ToString(),
                                          font,
                                          Brushes.Black,
                                          e.Bounds);
            }

            // Если не выбран
            else
            {
                e.DrawBackground();
                using (Font font = new Font(normalFont.Families[0], 10f))
                    e.Graphics.DrawString(lb.Items[e.Index].ToString(),
                                          font,
                                          Brushes.Black,
                                          e.Bounds);
            }
            // The focus rectangle is drawn in both branches, after the text.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Shortens cclPath from the front so the file name at the end stays visible in the
        /// fixed-width label. It must be called again after each change to cclPath.
        /// </summary>
        private void drawCCLPathLabel()
        {
            String showedCclPath = cclPath;
            Size textSize = TextRenderer.MeasureText(showedCclPath, cclPathLabel.Font);
            int cutLength = 3;
            // Trims the path from the front, one character per pass, behind "...", until it fits
            // the label. For "C:\a\b.ccl" the first try is "...a\b.ccl". The label must fit "..."
            // plus some tail; once cutLength passes the path length, Substring throws
            // ArgumentOutOfRangeException.
            while (textSize.Width > cclPathLabel.Width)
            {
                showedCclPath = "..." + cclPath.Substring(cutLength);
                cutLength++;
                textSize = TextRenderer.MeasureText(showedCclPath, cclPathLabel.Font);
            }
            cclPathLabel.Text = showedCclPath;
        }

        public void updateSavedPatients()
        {
            // The settings collection is copied into an array so AddRange can take it. List order
            // follows settings order, and each position matches the same position in PatientsData.
            StringCollection patientsIds = Properties.Settings.Default.PatientsIDs;
            String[] patientsIdsArr = new String[patientsIds.Count];
            patientsIds.CopyTo(patientsIdsArr, 0);
            managePatsListBox.Items.Clear();
            managePatsListBox.Items.AddRange(patientsIdsArr);
        }

        /// <summary>
        /// conclSave must have at least 21 entries. Indexes 0–5 are organization fields, 6 is the
        /// logo file name, 7 the date, 8 the LPU field, 9 equipment, 10 the test system, 11–19 the
        /// three doctors (name and two position lines each), and 20 the note.
        /// </summary>
        public void loadData(List<String> conclSave)
        {
            companyNameTB.Text = conclSave[0];
            companyAdressTB.Text = conclSave[1];
            companyTelTB.Text = conclSave[2];
            companyMailTB.Text = conclSave[3];
            companySiteTB.Text = conclSave[4];
            companyLicenceTB.Text = conclSave[5];
            compLogoPath = conclSave[6];
            // A stored name is rebuilt into a full path under Resources. An empty name stays
            // empty, and Path.GetFileName("") then leaves the label blank.
            if (compLogoPath != "") compLogoPath = AppDomain.CurrentDomain.BaseDirectory + "/Resources/" + compLogoPath;
            companyLogoLabel.Text = Path.GetFileName(compLogoPath);

            // DateTime.Parse uses the current culture and throws FormatException for text it
            // cannot read.
            todayDTP.Value = DateTime.Parse(conclSave[7]);
            LPUTB.Text = conclSave[8];
            equipmentTB.Text = conclSave[9];
            testSystemTB.Text = conclSave[10];
            doc1NameTB.Text = conclSave[11];
            doc1PosTB1.Text = conclSave[12];
            doc1PosTB2.Text = conclSave[13];

            doc2NameTB.Text = conclSave[14];
            doc2PosTB1.Text = conclSave[15];
            doc2PosTB2.Text = conclSave[16];

            doc3NameTB.Text = conclSave[17];
            doc3PosTB1.Text = conclSave[18];
            doc3PosTB2.Text = conclSave[19];

            disclaimerTB.Text = conclSave[20];
        }

        public void loadSamples(SortedDictionary<string, List<string>> patients)
        {
            // The copy has its own key set but shares the value lists. saveSampleData replaces
            // entries with new lists, so later edits do not reach the caller's dictionary.
            samples = new SortedDictionary<String, List<String>>(patients);
            // The key is reset before the list is cleared and reselected. Otherwise
            // saveSampleData, which the selection handler calls first, could write the old fields
            // into the new dictionary under the previous key.
            selectedSample = "";
            samplesListBox.Items.Clear();
            samplesListBox.Items.AddRange(samples.Keys.ToArray());
            // Selecting index 0 shows the first sample. An empty dictionary leaves the patient
            // fields as they are.
            if (samplesListBox.Items.Count > 0) samplesListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The visible patient fields are stored in samples before control passes to
        /// Program.saveConclusionForm, so the saved state includes the latest edits.
        /// </summary>
        private void conclForm_Closing(Object sender, FormClosingEventArgs e)
        {
            saveSampleData();
            Program.saveConclusionForm();
        }

        private void chooseLogoButton_Click(Object sender, EventArgs e)
        {
            // With Multiselect off, FirstOrDefault gives the single chosen file. Cancelling leaves
            // the current logo unchanged.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Изображения|*.bmp; *.png; *.jpeg; *.gif";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                compLogoPath = ofd.FileNames.FirstOrDefault();
                companyLogoLabel.Text = Path.GetFileName(compLogoPath);
            }
        }

        /// <summary>
        /// An empty path means no logo. The label goes back to its "choose a file" prompt text.
        /// </summary>
        private void removeLogoButton_Click(Object sender, EventArgs e)
        {
            compLogoPath = "";
            companyLogoLabel.Text = "Выберите файл";
        }

        private void saveFormButton_Click(Object sender, EventArgs e)
        {
            // The .frm file holds 15 lines: six organization fields, then name and two position
            // lines for each of three doctors. A 16th line with the logo file name follows only
            // when a logo is written.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedForms/";
            sfd.Filter = "Формы заключения, .frm |*.frm";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                String file = sfd.FileName;
                using (StreamWriter sw = new StreamWriter(file))
                {
                    sw.WriteLine(companyNameTB.Text);
                    sw.WriteLine(companyAdressTB.Text);
                    sw.WriteLine(companyTelTB.Text);
                    sw.WriteLine(companyMailTB.Text);
                    sw.WriteLine(companySiteTB.Text);
                    sw.WriteLine(companyLicenceTB.Text);
                    sw.WriteLine(doc1NameTB.Text);
                    sw.WriteLine(doc1PosTB1.Text);
                    sw.WriteLine(doc1PosTB2.Text);
                    sw.WriteLine(doc2NameTB.Text);
                    sw.WriteLine(doc2PosTB1.Text);
                    sw.WriteLine(doc2PosTB2.Text);
                    sw.WriteLine(doc3NameTB.Text);
                    sw.WriteLine(doc3PosTB1.Text);
                    sw.WriteLine(doc3PosTB2.Text);
                    // File.Exists("") is false, so a form with no logo gets no 16th line.
                    if (File.Exists(compLogoPath))
                    {
                        // If Resources already holds a file with this name, nothing is copied and
                        // only the name is written. A later load then uses the file already in
                        // Resources.
                        if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "/Resources/" + Path.GetFileName(compLogoPath)))
                        {
                            sw.WriteLine(Path.GetFileName(compLogoPath));
                        }
                        else
                        {
                            // On an IOException during the copy, the exception goes to the console
                            // and no logo line is written, so the saved form has no logo.
                            try
                            {
                                File.Copy(compLogoPath, AppDomain.CurrentDomain.BaseDirectory + "/Resources/" + Path.GetFileName(compLogoPath));
                                sw.WriteLine(Path.GetFileName(compLogoPath));
                            }
                            catch (IOException iox)
                            {
                                Console.WriteLine(iox);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads lines in the order saveFormButton_Click writes them. Each loop pass reads one full
        /// record, so a file written by that method is used up in a single pass.
        /// </summary>
        private void loadFormButton_Click(Object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedForms/";
            ofd.Filter = "Формы заключения, .frm |*.frm";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (StreamReader sr = new StreamReader(ofd.FileNames.FirstOrDefault()))
                {
                    while (!sr.EndOfStream)
                    {
                        companyNameTB.Text = sr.ReadLine();
                        companyAdressTB.Text = sr.ReadLine();
                        companyTelTB.Text = sr.ReadLine();
                        companyMailTB.Text = sr.ReadLine();
                        companySiteTB.Text = sr.ReadLine();
                        companyLicenceTB.Text = sr.ReadLine();

                        doc1NameTB.Text = sr.ReadLine();
                        doc1PosTB1.Text = sr.ReadLine();
                        doc1PosTB2.Text = sr.ReadLine();

                        doc2NameTB.Text = sr.ReadLine();
                        doc2PosTB1.Text = sr.ReadLine();
                        doc2PosTB2.Text = sr.ReadLine();

                        doc3NameTB.Text = sr.ReadLine();
                        doc3PosTB1.Text = sr.ReadLine();
                        doc3PosTB2.Text = sr.ReadLine();

                        // A file saved without a logo ends before this line, so no logo is set.
                        compLogoPath = sr.ReadLine() ?? "";
                        // The logo path is rebuilt the same way loadData does it.
                        if (compLogoPath != "") compLogoPath = AppDomain.CurrentDomain.BaseDirectory + "/Resources/" + compLogoPath;
                        companyLogoLabel.Text = Path.GetFileName(compLogoPath);
                    }
                }
            }
        }

        private void printButton_Click(Object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The last folder is offered only if it still exists. Otherwise the dialog picks its
            // own starting folder.
            if (Directory.Exists(Settings.Default.ConclusionLastPath)) sfd.InitialDirectory = Settings.Default.ConclusionLastPath;
            sfd.Filter = "Документы PDF |*.pdf";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The folder is saved to settings before printing, so it is remembered even if
                // printing fails.
                Settings.Default.ConclusionLastPath = Path.GetDirectoryName(sfd.FileName);
                Settings.Default.Save();
                // The visible patient fields are stored in samples before Program.printPDF runs.
                saveSampleData();
                Program.printPDF(sfd.FileName);
            }
        }

        private void loadCclButton_Click(Object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedConclusions/";
            ofd.Filter = "Заключения, .ccl |*.ccl";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The visible fields are stored first, before Program.loadConclusion takes over
                // with the chosen file.
                saveSampleData();
                Program.loadConclusion(ofd.FileNames.FirstOrDefault());
            }
        }

        /// <summary>
        /// Only sets cclPath and refreshes its label; no file is written here.
        /// </summary>
        private void chooseCclPathButton_Click(Object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedConclusions/";
            sfd.Filter = "Заключения, .ccl |*.ccl";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                cclPath = sfd.FileName;
                drawCCLPathLabel();
            }
        }

        /// <summary>
        /// Saves the note text to settings. The constructor and clearDocs read it back from there.
        /// </summary>
        private void saveDisclaimerButton_Click(Object sender, EventArgs e)
        {
            Properties.Settings.Default.disclaimer = disclaimerTB.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The PatientsData entry at the ID's index is a '|'-separated record: name, birthday, sex,
        /// sample number, sample type, material number, material type and sample-in date. The
        /// result field is not touched. Unlike the samples handler, this uses DateTime.Parse, which
        /// throws on unreadable dates.
        /// </summary>
        private void managePatsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (managePatsListBox.SelectedItem == null) return;
            StringCollection patIds = Properties.Settings.Default.PatientsIDs;
            StringCollection patDatas = Properties.Settings.Default.PatientsData;
            if(patIds.Contains(managePatsListBox.SelectedItem.ToString()))
            {
                String[] data = patDatas[patIds.IndexOf(managePatsListBox.SelectedItem.ToString())].Split('|');
                pat1NameTB.Text = data[0];
                pat1BirthdayDTP.Value = DateTime.Parse(data[1]);
                pat1SexCB.Text = data[2];
                pat1SampleNrTB.Text = data[3];
                pat1SampleTypeTB.Text = data[4];
                pat1MaterialNrTB.Text = data[5];
                pat1MaterialTypeTB.Text = data[6];
                pat1SampleInDTP.Value = DateTime.Parse(data[7]);
            }
        }

        /// <summary>
        /// saveSampleData must run before selectedSample changes, so the fields are written under
        /// the old key. In the other order, the old sample's data would be stored under the new
        /// key. Dates use TryParse, so an unreadable date leaves the picker unchanged.
        /// </summary>
        private void samplesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveSampleData();
            if (samplesListBox.SelectedItem == null) return;
            selectedSample = samplesListBox.SelectedItem.ToString();
            List<String> saveData = samples[selectedSample];
            pat1NameTB.Text = saveData[0];
            DateTime pat1Birthday;
            if (DateTime.TryParse(saveData[1], out pat1Birthday)) pat1BirthdayDTP.Value = pat1Birthday;
            pat1SexCB.Text = saveData[2];
            pat1SampleNrTB.Text = saveData[3];
            pat1SampleTypeTB.Text = saveData[4];
            pat1MaterialNrTB.Text = saveData[5];
            pat1MaterialTypeTB.Text = saveData[6];
            DateTime pat1SampleIn;
            if (DateTime.TryParse(saveData[7], out pat1SampleIn)) pat1SampleInDTP.Value = pat1SampleIn;
            pat1ResultTB.Text = saveData[8];
        }

        /// <summary>
        /// Replaces the entry with a new list in the order that samplesListBox_SelectedIndexChanged
        /// reads. Dates are written as "d.MM.yyyy", so day 5 of March becomes "5.03." plus the
        /// four-digit year.
        /// </summary>
        private void saveSampleData()
        {
            if (samples.Keys.Contains(selectedSample))
            {
                samples[selectedSample] = new List<String>
                {
                    pat1NameTB.Text,
                    pat1BirthdayDTP.Value.ToString("d.MM.yyyy"),
                    pat1SexCB.Text,
                    pat1SampleNrTB.Text,
                    pat1SampleTypeTB.Text,
                    pat1MaterialNrTB.Text,
                    pat1MaterialTypeTB.Text,
                    pat1SampleInDTP.Value.ToString("d.MM.yyyy"),
                    pat1ResultTB.Text
                };
            }
        }

        /// <summary>
        /// The data entry is removed at the ID's index before the ID itself, so the two collections
        /// stay aligned; in the other order the index would be lost. Both collections are then
        /// written back and saved, and the list is rebuilt.
        /// </summary>
        private void deletePatButton_Click(object sender, EventArgs e)
        {
            if (managePatsListBox.SelectedItem == null) return;
            StringCollection patIds = Properties.Settings.Default.PatientsIDs;
            StringCollection patDatas = Properties.Settings.Default.PatientsData;
            if (patIds.Contains(managePatsListBox.SelectedItem.ToString()))
            {
                patDatas.RemoveAt(patIds.IndexOf(managePatsListBox.SelectedItem.ToString()));
                patIds.Remove(managePatsListBox.SelectedItem.ToString());
            }
            Properties.Settings.Default.PatientsIDs = patIds;
            Properties.Settings.Default.PatientsData = patDatas;
            Properties.Settings.Default.Save();
            updateSavedPatients();
        }

        private void clearOrgButton_Click(object sender, EventArgs e)
        {
            clearOrg();
        }

        /// <summary>
        /// Empties the organization fields and sets the logo to none.
        /// </summary>
        private void clearOrg()
        {
            companyNameTB.Text = "";
            companyAdressTB.Text = "";
            companyTelTB.Text = "";
            companyMailTB.Text = "";
            companySiteTB.Text = "";
            companyLicenceTB.Text = "";
            compLogoPath = "";
            companyLogoLabel.Text = "Выберите файл";
        }

        private void clearDocsButton_Click(object sender, EventArgs e)
        {
            clearDocs();
        }

        private void clearDocs()
        {
            doc1NameTB.Text = "";
            doc1PosTB1.Text = "";
            doc1PosTB2.Text = "";
            doc2NameTB.Text = "";
            doc2PosTB1.Text = "";
            doc2PosTB2.Text = "";
            doc3NameTB.Text = "";
            doc3PosTB1.Text = "";
            doc3PosTB2.Text = "";
            // The note goes back to the value saved in settings, not to an empty string.
            disclaimerTB.Text = Properties.Settings.Default.disclaimer;
        }

        private void clearPatsButton_Click(object sender, EventArgs e)
        {
            clearPats();
        }

        /// <summary>
        /// Restores the designer defaults for sample type and material type, and sets both dates to
        /// now. pat1ResultTB is not cleared. samples is not changed until the next saveSampleData.
        /// </summary>
        private void clearPats()
        {
            pat1NameTB.Text = "";
            pat1BirthdayDTP.Value = DateTime.Now;
            pat1SexCB.Text = "";
            pat1SampleNrTB.Text = "";
            pat1SampleTypeTB.Text = "фиксированная формалином и залитая парафином ткань опухоли";
            pat1MaterialNrTB.Text = "";
            pat1MaterialTypeTB.Text = "Блок ткани в парафине";
            pat1SampleInDTP.Value = DateTime.Now;
        }

        /// <summary>
        /// Runs the three panel clears, then resets the main panel fields. cclPath and saveCclCB
        /// keep their values.
        /// </summary>
        private void clearAllButton_Click(object sender, EventArgs e)
        {
            clearOrg();
            clearDocs();
            clearPats();
            todayDTP.Value = DateTime.Now;
            LPUTB.Text = "";
            equipmentTB.Text = "";
            testSystemTB.Text = "";
        }

        /// <summary>
        /// Disposes the components container if one exists, then lets the base Form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its designer position and style, and wires the event
        /// handlers. Layout is suspended while controls are added and resumed at the end.
        /// fieldColor is the same light blue that ListBox_DrawItem uses for selected items.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager formResources = new ComponentResourceManager(typeof(ConclusionForm));
            Color fieldColor = Color.FromArgb(184, 222, 255);
            patPanel = new Panel();
            deletePatButton = new Button();
            managePatsHeaderLabel = new Label();
            pat1ResultTB = new TextBox();
            pat1ResultLabel = new Label();
            managePatsListBox = new ListBox();
            managePatsLBBack = new PictureBox();
            samplesListBox = new ListBox();
            samplesLBBack = new PictureBox();
            pat1MaterialTypeTB = new TextBox();
            pat1MaterialTypeLabel = new Label();
            pat1MaterialNrLabel = new Label();
            pat1MaterialNrTB = new TextBox();
            pat1SampleInDTP = new DateTimePicker();
            pat1SampleInLabel = new Label();
            clearPatsButton = new Button();
            pat1BirthdayDTP = new DateTimePicker();
            pat1SampleTypeTB = new TextBox();
            pat1SampleTypeLabel = new Label();
            patDataHeaderLabel = new Label();
            pat1NameLabel = new Label();
            pat1SexCB = new ComboBox();
            pat1SexCBBack = new PictureBox();
            pat1BirthdayLabel = new Label();
            pat1SexLabel = new Label();
            pat1SampleNrLabel = new Label();
            pat1SampleNrTB = new TextBox();
            pat1NameTB = new TextBox();
            mainPanel = new Panel();
            LPUTB = new TextBox();
            LPULabel = new Label();
            chooseCclPathButton = new Button();
            cclPathLabel = new Label();
            saveCclCB = new CheckBox();
            loadCclButton = new Button();
            clearAllButton = new Button();
            todayDTP = new DateTimePicker();
            testSystemTB = new TextBox();
            equipmentTB = new TextBox();
            testSystemLabel = new Label();
            equipmentLabel = new Label();
            remarksLabel = new Label();
            dateLabel = new Label();
            printButton = new Button();
            mainHeaderLabel = new Label();
            compPanel = new Panel();
            removeLogoButton = new Button();
            clearOrgButton = new Button();
            companyLogoLabel = new Label();
            compDataHeaderLabel = new Label();
            compNameLabel = new Label();
            compAdressLabel = new Label();
            compTelLabel = new Label();
            compMailLabel = new Label();
            compSiteLabel = new Label();
            compLicenseLabel = new Label();
            chooseLogoButton = new Button();
            logoLabel = new Label();
            saveFormButton = new Button();
            companyNameTB = new TextBox();
            companyLicenceTB = new TextBox();
            loadFormButton = new Button();
            companyAdressTB = new TextBox();
            companySiteTB = new TextBox();
            companyTelTB = new TextBox();
            companyMailTB = new TextBox();
            docPanel = new Panel();
            disclaimerLabel = new Label();
            clearDocsButton = new Button();
            saveDisclaimerButton = new Button();
            disclaimerTB = new TextBox();
            disclaimerTBBack = new PictureBox();
            docDataHeaderLabel = new Label();
            doc3PosTB2 = new TextBox();
            doc1NameLabel = new Label();
            doc3PosTB1 = new TextBox();
            doc2NameLabel = new Label();
            doc3NameTB = new TextBox();
            doc1PosLabel = new Label();
            doc3PosLabel = new Label();
            doc2PosLabel = new Label();
            doc3NameLabel = new Label();
            doc1NameTB = new TextBox();
            doc1PosTB1 = new TextBox();
            doc2NameTB = new TextBox();
            doc1PosTB2 = new TextBox();
            doc2PosTB1 = new TextBox();
            doc2PosTB2 = new TextBox();
            patPanel.SuspendLayout();
            ((ISupportInitialize)managePatsLBBack).BeginInit();
            ((ISupportInitialize)samplesLBBack).BeginInit();
            ((ISupportInitialize)pat1SexCBBack).BeginInit();
            mainPanel.SuspendLayout();
            compPanel.SuspendLayout();
            docPanel.SuspendLayout();
            ((ISupportInitialize)disclaimerTBBack).BeginInit();
            SuspendLayout();

            // patPanel
            patPanel.BackColor = Color.Gainsboro;
            patPanel.BackgroundImage = Resources.concl_back_doc;
            patPanel.BackgroundImageLayout = ImageLayout.Stretch;
            patPanel.Controls.Add(deletePatButton);
            patPanel.Controls.Add(managePatsHeaderLabel);
            patPanel.Controls.Add(pat1ResultTB);
            patPanel.Controls.Add(pat1ResultLabel);
            patPanel.Controls.Add(managePatsListBox);
            patPanel.Controls.Add(managePatsLBBack);
            patPanel.Controls.Add(samplesListBox);
            patPanel.Controls.Add(samplesLBBack);
            patPanel.Controls.Add(pat1MaterialTypeTB);
            patPanel.Controls.Add(pat1MaterialTypeLabel);
            patPanel.Controls.Add(pat1MaterialNrLabel);
            patPanel.Controls.Add(pat1MaterialNrTB);
            patPanel.Controls.Add(pat1SampleInDTP);
            patPanel.Controls.Add(pat1SampleInLabel);
            patPanel.Controls.Add(clearPatsButton);
            patPanel.Controls.Add(pat1BirthdayDTP);
            patPanel.Controls.Add(pat1SampleTypeTB);
            patPanel.Controls.Add(pat1SampleTypeLabel);
            patPanel.Controls.Add(patDataHeaderLabel);
            patPanel.Controls.Add(pat1NameLabel);
            patPanel.Controls.Add(pat1SexCB);
            patPanel.Controls.Add(pat1SexCBBack);
            patPanel.Controls.Add(pat1BirthdayLabel);
            patPanel.Controls.Add(pat1SexLabel);
            patPanel.Controls.Add(pat1SampleNrLabel);
            patPanel.Controls.Add(pat1SampleNrTB);
            patPanel.Controls.Add(pat1NameTB);
            patPanel.Location = new Point(361, 6);
            patPanel.Name = "patPanel";
            patPanel.Size = new Size(353, 526);
            patPanel.TabIndex = 100;

            // deletePatButton
            deletePatButton.BackColor = Color.Transparent;
            deletePatButton.BackgroundImage = Resources.button_concl_delete;
            deletePatButton.BackgroundImageLayout = ImageLayout.Stretch;
            deletePatButton.FlatAppearance.BorderSize = 0;
            deletePatButton.FlatStyle = FlatStyle.Flat;
            deletePatButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            deletePatButton.ForeColor = Color.White;
            deletePatButton.Location = new Point(48, 181);
            deletePatButton.Name = "deletePatButton";
            deletePatButton.Size = new Size(75, 25);
            deletePatButton.TabIndex = 103;
            deletePatButton.TabStop = false;
            deletePatButton.UseVisualStyleBackColor = false;
            deletePatButton.Click += deletePatButton_Click;

            // managePatsHeaderLabel
            managePatsHeaderLabel.AutoSize = true;
            managePatsHeaderLabel.BackColor = Color.Transparent;
            managePatsHeaderLabel.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            managePatsHeaderLabel.Location = new Point(38, 150);
            managePatsHeaderLabel.Name = "managePatsHeaderLabel";
            managePatsHeaderLabel.Size = new Size(172, 17);
            managePatsHeaderLabel.TabIndex = 100;
            managePatsHeaderLabel.Text = "Сохраненные пациенты";

            // pat1ResultTB
            pat1ResultTB.BackColor = fieldColor;
            pat1ResultTB.BorderStyle = BorderStyle.None;
            pat1ResultTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1ResultTB.Location = new Point(136, 500);
            pat1ResultTB.Name = "pat1ResultTB";
            pat1ResultTB.ReadOnly = true;
            pat1ResultTB.Size = new Size(203, 14);
            pat1ResultTB.TabIndex = 109;
            pat1ResultTB.Text = "Положительный";

            // pat1ResultLabel
            pat1ResultLabel.AutoSize = true;
            pat1ResultLabel.BackColor = Color.Transparent;
            pat1ResultLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1ResultLabel.Location = new Point(6, 498);
            pat1ResultLabel.Name = "pat1ResultLabel";
            pat1ResultLabel.Size = new Size(65, 15);
            pat1ResultLabel.TabIndex = 110;
            pat1ResultLabel.Text = "Результат:";

            // managePatsListBox
            managePatsListBox.BackColor = fieldColor;
            managePatsListBox.BorderStyle = BorderStyle.None;
            managePatsListBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            managePatsListBox.FormattingEnabled = true;
            managePatsListBox.ItemHeight = 15;
            managePatsListBox.Location = new Point(136, 183);
            managePatsListBox.Name = "managePatsListBox";
            managePatsListBox.Size = new Size(203, 75);
            managePatsListBox.TabIndex = 41;
            managePatsListBox.TabStop = false;
            managePatsListBox.DrawItem += ListBox_DrawItem;
            managePatsListBox.SelectedIndexChanged += managePatsListBox_SelectedIndexChanged;

            // managePatsLBBack
            managePatsLBBack.BackColor = Color.Transparent;
            managePatsLBBack.BackgroundImage = Resources.listBox_background_3;
            managePatsLBBack.BackgroundImageLayout = ImageLayout.Stretch;
            managePatsLBBack.Location = new Point(129, 181);
            managePatsLBBack.Name = "managePatsLBBack";
            managePatsLBBack.Size = new Size(217, 74);
            managePatsLBBack.TabIndex = 35;
            managePatsLBBack.TabStop = false;

            // samplesListBox
            samplesListBox.BackColor = fieldColor;
            samplesListBox.BorderStyle = BorderStyle.None;
            samplesListBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            samplesListBox.FormattingEnabled = true;
            samplesListBox.ItemHeight = 15;
            samplesListBox.Location = new Point(136, 48);
            samplesListBox.Name = "samplesListBox";
            samplesListBox.Size = new Size(203, 75);
            samplesListBox.TabIndex = 106;
            samplesListBox.TabStop = false;
            samplesListBox.DrawItem += ListBox_DrawItem;
            samplesListBox.SelectedIndexChanged += samplesListBox_SelectedIndexChanged;

            // samplesLBBack
            samplesLBBack.BackColor = Color.Transparent;
            samplesLBBack.BackgroundImage = Resources.listBox_background_3;
            samplesLBBack.BackgroundImageLayout = ImageLayout.Stretch;
            samplesLBBack.Location = new Point(129, 46);
            samplesLBBack.Name = "samplesLBBack";
            samplesLBBack.Size = new Size(217, 74);
            samplesLBBack.TabIndex = 105;
            samplesLBBack.TabStop = false;

            // pat1MaterialTypeTB
            pat1MaterialTypeTB.BackColor = fieldColor;
            pat1MaterialTypeTB.BorderStyle = BorderStyle.None;
            pat1MaterialTypeTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1MaterialTypeTB.Location = new Point(136, 445);
            pat1MaterialTypeTB.Name = "pat1MaterialTypeTB";
            pat1MaterialTypeTB.Size = new Size(203, 14);
            pat1MaterialTypeTB.TabIndex = 102;
            pat1MaterialTypeTB.Text = "Блок ткани в парафине";

            // pat1MaterialTypeLabel
            pat1MaterialTypeLabel.AutoSize = true;
            pat1MaterialTypeLabel.BackColor = Color.Transparent;
            pat1MaterialTypeLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1MaterialTypeLabel.Location = new Point(6, 443);
            pat1MaterialTypeLabel.Name = "pat1MaterialTypeLabel";
            pat1MaterialTypeLabel.Size = new Size(98, 15);
            pat1MaterialTypeLabel.TabIndex = 103;
            pat1MaterialTypeLabel.Text = "Вид материала:";

            // pat1MaterialNrLabel
            pat1MaterialNrLabel.AutoSize = true;
            pat1MaterialNrLabel.BackColor = Color.Transparent;
            pat1MaterialNrLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1MaterialNrLabel.Location = new Point(6, 419);
            pat1MaterialNrLabel.Name = "pat1MaterialNrLabel";
            pat1MaterialNrLabel.Size = new Size(86, 15);
            pat1MaterialNrLabel.TabIndex = 104;
            pat1MaterialNrLabel.Text = "№ материала";

            // pat1MaterialNrTB
            pat1MaterialNrTB.BackColor = fieldColor;
            pat1MaterialNrTB.BorderStyle = BorderStyle.None;
            pat1MaterialNrTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1MaterialNrTB.Location = new Point(136, 421);
            pat1MaterialNrTB.Name = "pat1MaterialNrTB";
            pat1MaterialNrTB.Size = new Size(203, 14);
            pat1MaterialNrTB.TabIndex = 101;

            // pat1SampleInDTP
            pat1SampleInDTP.CalendarFont = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1SampleInDTP.Location = new Point(217, 472);
            pat1SampleInDTP.Name = "pat1SampleInDTP";
            pat1SampleInDTP.Size = new Size(127, 20);
            pat1SampleInDTP.TabIndex = 20;

            // pat1SampleInLabel
            pat1SampleInLabel.AutoSize = true;
            pat1SampleInLabel.BackColor = Color.Transparent;
            pat1SampleInLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1SampleInLabel.Location = new Point(6, 473);
            pat1SampleInLabel.Name = "pat1SampleInLabel";
            pat1SampleInLabel.Size = new Size(160, 15);
            pat1SampleInLabel.TabIndex = 100;
            pat1SampleInLabel.Text = "Дата поступления образца";

            // clearPatsButton
            clearPatsButton.BackColor = Color.Transparent;
            clearPatsButton.BackgroundImage = (Image)formResources.GetObject("clearPatsButton.BackgroundImage");
            clearPatsButton.BackgroundImageLayout = ImageLayout.Stretch;
            clearPatsButton.FlatAppearance.BorderSize = 0;
            clearPatsButton.FlatStyle = FlatStyle.Flat;
            clearPatsButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            clearPatsButton.ForeColor = Color.White;
            clearPatsButton.Location = new Point(6, 6);
            clearPatsButton.Name = "clearPatsButton";
            clearPatsButton.Size = new Size(75, 25);
            clearPatsButton.TabIndex = 23;
            clearPatsButton.TabStop = false;
            clearPatsButton.UseVisualStyleBackColor = false;
            clearPatsButton.Click += clearPatsButton_Click;

            // pat1BirthdayDTP
            pat1BirthdayDTP.CalendarFont = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1BirthdayDTP.Location = new Point(214, 314);
            pat1BirthdayDTP.Name = "pat1BirthdayDTP";
            pat1BirthdayDTP.Size = new Size(130, 20);
            pat1BirthdayDTP.TabIndex = 15;

            // pat1SampleTypeTB
            pat1SampleTypeTB.BackColor = fieldColor;
            pat1SampleTypeTB.BorderStyle = BorderStyle.None;
            pat1SampleTypeTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1SampleTypeTB.Location = new Point(136, 399);
            pat1SampleTypeTB.Name = "pat1SampleTypeTB";
            pat1SampleTypeTB.Size = new Size(203, 14);
            pat1SampleTypeTB.TabIndex = 18;
            pat1SampleTypeTB.Text = "фиксированная формалином и залитая парафином ткань опухоли";

            // pat1SampleTypeLabel
            pat1SampleTypeLabel.AutoSize = true;
            pat1SampleTypeLabel.BackColor = Color.Transparent;
            pat1SampleTypeLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1SampleTypeLabel.Location = new Point(6, 397);
            pat1SampleTypeLabel.Name = "pat1SampleTypeLabel";
            pat1SampleTypeLabel.Size = new Size(83, 15);
            pat1SampleTypeLabel.TabIndex = 100;
            pat1SampleTypeLabel.Text = "Вид образца:";

            // patDataHeaderLabel
            patDataHeaderLabel.AutoSize = true;
            patDataHeaderLabel.BackColor = Color.Transparent;
            patDataHeaderLabel.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            patDataHeaderLabel.Location = new Point(117, 7);
            patDataHeaderLabel.Name = "patDataHeaderLabel";
            patDataHeaderLabel.Size = new Size(148, 17);
            patDataHeaderLabel.TabIndex = 100;
            patDataHeaderLabel.Text = "Данные о пациентах";

            // pat1NameLabel
            pat1NameLabel.AutoSize = true;
            pat1NameLabel.BackColor = Color.Transparent;
            pat1NameLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1NameLabel.Location = new Point(6, 287);
            pat1NameLabel.Name = "pat1NameLabel";
            pat1NameLabel.Size = new Size(103, 15);
            pat1NameLabel.TabIndex = 100;
            pat1NameLabel.Text = "Ф.И.О. пациента:";

            // pat1SexCB
            pat1SexCB.BackColor = Color.White;
            pat1SexCB.FlatStyle = FlatStyle.Flat;
            pat1SexCB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1SexCB.FormattingEnabled = true;
            pat1SexCB.Location = new Point(136, 343);
            pat1SexCB.Name = "pat1SexCB";
            pat1SexCB.Size = new Size(96, 23);
            pat1SexCB.TabIndex = 16;

            // pat1SexCBBack
            pat1SexCBBack.BackColor = Color.Transparent;
            pat1SexCBBack.BackgroundImage = Resources.concl_CB_back_small;
            pat1SexCBBack.BackgroundImageLayout = ImageLayout.Stretch;
            pat1SexCBBack.Location = new Point(129, 343);
            pat1SexCBBack.Name = "pat1SexCBBack";
            pat1SexCBBack.Size = new Size(110, 27);
            pat1SexCBBack.TabIndex = 39;
            pat1SexCBBack.TabStop = false;

            // pat1BirthdayLabel
            pat1BirthdayLabel.AutoSize = true;
            pat1BirthdayLabel.BackColor = Color.Transparent;
            pat1BirthdayLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1BirthdayLabel.Location = new Point(6, 317);
            pat1BirthdayLabel.Name = "pat1BirthdayLabel";
            pat1BirthdayLabel.Size = new Size(98, 15);
            pat1BirthdayLabel.TabIndex = 100;
            pat1BirthdayLabel.Text = "Дата рождения:";

            // pat1SexLabel
            pat1SexLabel.AutoSize = true;
            pat1SexLabel.BackColor = Color.Transparent;
            pat1SexLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1SexLabel.Location = new Point(6, 347);
            pat1SexLabel.Name = "pat1SexLabel";
            pat1SexLabel.Size = new Size(33, 15);
            pat1SexLabel.TabIndex = 100;
            pat1SexLabel.Text = "Пол:";

            // pat1SampleNrLabel
            pat1SampleNrLabel.AutoSize = true;
            pat1SampleNrLabel.BackColor = Color.Transparent;
            pat1SampleNrLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1SampleNrLabel.Location = new Point(6, 373);
            pat1SampleNrLabel.Name = "pat1SampleNrLabel";
            pat1SampleNrLabel.Size = new Size(74, 15);
            pat1SampleNrLabel.TabIndex = 100;
            pat1SampleNrLabel.Text = "№ образца:";

            // pat1SampleNrTB
            pat1SampleNrTB.BackColor = fieldColor;
            pat1SampleNrTB.BorderStyle = BorderStyle.None;
            pat1SampleNrTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1SampleNrTB.Location = new Point(136, 375);
            pat1SampleNrTB.Name = "pat1SampleNrTB";
            pat1SampleNrTB.Size = new Size(203, 14);
            pat1SampleNrTB.TabIndex = 17;

            // pat1NameTB
            pat1NameTB.BackColor = fieldColor;
            pat1NameTB.BorderStyle = BorderStyle.None;
            pat1NameTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            pat1NameTB.Location = new Point(136, 287);
            pat1NameTB.Name = "pat1NameTB";
            pat1NameTB.Size = new Size(203, 14);
            pat1NameTB.TabIndex = 13;

            // mainPanel
            mainPanel.BackColor = Color.Transparent;
            mainPanel.BackgroundImage = Resources.concl_back_comp;
            mainPanel.BackgroundImageLayout = ImageLayout.Stretch;
            mainPanel.Controls.Add(LPUTB);
            mainPanel.Controls.Add(LPULabel);
            mainPanel.Controls.Add(chooseCclPathButton);
            mainPanel.Controls.Add(cclPathLabel);
            mainPanel.Controls.Add(saveCclCB);
            mainPanel.Controls.Add(loadCclButton);
            mainPanel.Controls.Add(clearAllButton);
            mainPanel.Controls.Add(todayDTP);
            mainPanel.Controls.Add(testSystemTB);
            mainPanel.Controls.Add(equipmentTB);
            mainPanel.Controls.Add(testSystemLabel);
            mainPanel.Controls.Add(equipmentLabel);
            mainPanel.Controls.Add(remarksLabel);
            mainPanel.Controls.Add(dateLabel);
            mainPanel.Controls.Add(printButton);
            mainPanel.Controls.Add(mainHeaderLabel);
            mainPanel.Location = new Point(6, 6);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new Size(349, 260);
            mainPanel.TabIndex = 100;

            // LPUTB
            LPUTB.BackColor = fieldColor;
            LPUTB.BorderStyle = BorderStyle.None;
            LPUTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            LPUTB.Location = new Point(136, 70);
            LPUTB.Name = "LPUTB";
            LPUTB.Size = new Size(200, 14);
            LPUTB.TabIndex = 101;

            // LPULabel
            LPULabel.AutoSize = true;
            LPULabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            LPULabel.Location = new Point(6, 64);
            LPULabel.Name = "LPULabel";
            LPULabel.Size = new Size(35, 15);
            LPULabel.TabIndex = 102;
            LPULabel.Text = "ЛПУ:";

            // chooseCclPathButton
            chooseCclPathButton.BackColor = Color.Transparent;
            chooseCclPathButton.BackgroundImage = Resources.button_concl_directory;
            chooseCclPathButton.BackgroundImageLayout = ImageLayout.Stretch;
            chooseCclPathButton.FlatAppearance.BorderSize = 0;
            chooseCclPathButton.FlatStyle = FlatStyle.Flat;
            chooseCclPathButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            chooseCclPathButton.ForeColor = Color.White;
            chooseCclPathButton.Location = new Point(318, 229);
            chooseCclPathButton.Name = "chooseCclPathButton";
            chooseCclPathButton.Size = new Size(25, 25);
            chooseCclPathButton.TabIndex = 100;
            chooseCclPathButton.TabStop = false;
            chooseCclPathButton.UseVisualStyleBackColor = false;
            chooseCclPathButton.Click += chooseCclPathButton_Click;

            // cclPathLabel
            cclPathLabel.Location = new Point(6, 233);
            cclPathLabel.Name = "cclPathLabel";
            cclPathLabel.Size = new Size(306, 17);
            cclPathLabel.TabIndex = 100;
            cclPathLabel.Text = "label1";
            cclPathLabel.TextAlign = ContentAlignment.TopRight;

            // saveCclCB
            saveCclCB.AutoSize = true;
            saveCclCB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            saveCclCB.Location = new Point(6, 208);
            saveCclCB.Name = "saveCclCB";
            saveCclCB.Size = new Size(156, 19);
            saveCclCB.TabIndex = 11;
            saveCclCB.Text = "сохранить заключение";
            saveCclCB.UseVisualStyleBackColor = true;

            // loadCclButton
            loadCclButton.BackColor = Color.Transparent;
            loadCclButton.BackgroundImage = Resources.button_concl_load;
            loadCclButton.BackgroundImageLayout = ImageLayout.Stretch;
            loadCclButton.FlatAppearance.BorderSize = 0;
            loadCclButton.FlatStyle = FlatStyle.Flat;
            loadCclButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            loadCclButton.ForeColor = Color.White;
            loadCclButton.Location = new Point(6, 177);
            loadCclButton.Name = "loadCclButton";
            loadCclButton.Size = new Size(140, 25);
            loadCclButton.TabIndex = 100;
            loadCclButton.TabStop = false;
            loadCclButton.UseVisualStyleBackColor = false;
            loadCclButton.Click += loadCclButton_Click;

            // clearAllButton
            clearAllButton.BackColor = Color.Transparent;
            clearAllButton.BackgroundImage = Resources.button_concl_clear_all;
            clearAllButton.BackgroundImageLayout = ImageLayout.Stretch;
            clearAllButton.FlatAppearance.BorderSize = 0;
            clearAllButton.FlatStyle = FlatStyle.Flat;
            clearAllButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            clearAllButton.ForeColor = Color.White;
            clearAllButton.Location = new Point(6, 6);
            clearAllButton.Name = "clearAllButton";
            clearAllButton.Size = new Size(100, 25);
            clearAllButton.TabIndex = 100;
            clearAllButton.TabStop = false;
            clearAllButton.UseVisualStyleBackColor = false;
            clearAllButton.Click += clearAllButton_Click;

            // todayDTP
            todayDTP.CalendarFont = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            todayDTP.CalendarMonthBackground = Color.White;
            todayDTP.Location = new Point(214, 37);
            todayDTP.Name = "todayDTP";
            todayDTP.Size = new Size(130, 20);
            todayDTP.TabIndex = 7;

            // testSystemTB
            testSystemTB.BackColor = fieldColor;
            testSystemTB.BorderStyle = BorderStyle.None;
            testSystemTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            testSystemTB.Location = new Point(136, 152);
            testSystemTB.Name = "testSystemTB";
            testSystemTB.Size = new Size(200, 14);
            testSystemTB.TabIndex = 10;

            // equipmentTB
            equipmentTB.BackColor = fieldColor;
            equipmentTB.BorderStyle = BorderStyle.None;
            equipmentTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            equipmentTB.Location = new Point(136, 130);
            equipmentTB.Name = "equipmentTB";
            equipmentTB.Size = new Size(200, 14);
            equipmentTB.TabIndex = 9;

            // testSystemLabel
            testSystemLabel.AutoSize = true;
            testSystemLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            testSystemLabel.Location = new Point(6, 143);
            testSystemLabel.Name = "testSystemLabel";
            testSystemLabel.Size = new Size(85, 15);
            testSystemLabel.TabIndex = 100;
            testSystemLabel.Text = "Тест-система:";

            // equipmentLabel
            equipmentLabel.AutoSize = true;
            equipmentLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            equipmentLabel.Location = new Point(6, 124);
            equipmentLabel.Name = "equipmentLabel";
            equipmentLabel.Size = new Size(93, 15);
            equipmentLabel.TabIndex = 100;
            equipmentLabel.Text = "Оборудование:";

            // remarksLabel
            remarksLabel.AutoSize = true;
            remarksLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            remarksLabel.Location = new Point(6, 106);
            remarksLabel.Name = "remarksLabel";
            remarksLabel.Size = new Size(83, 15);
            remarksLabel.TabIndex = 100;
            remarksLabel.Text = "Примечания:";

            // dateLabel
            dateLabel.AutoSize = true;
            dateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            dateLabel.Location = new Point(6, 41);
            dateLabel.Name = "dateLabel";
            dateLabel.Size = new Size(37, 15);
            dateLabel.TabIndex = 100;
            dateLabel.Text = "Дата:";

            // printButton
            printButton.BackColor = Color.Transparent;
            printButton.BackgroundImage = Resources.button_concl_print;
            printButton.BackgroundImageLayout = ImageLayout.Stretch;
            printButton.FlatAppearance.BorderSize = 0;
            printButton.FlatStyle = FlatStyle.Flat;
            printButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            printButton.ForeColor = Color.White;
            printButton.Location = new Point(203, 177);
            printButton.Name = "printButton";
            printButton.Size = new Size(140, 25);
            printButton.TabIndex = 100;
            printButton.TabStop = false;
            printButton.UseVisualStyleBackColor = false;
            printButton.Click += printButton_Click;

            // mainHeaderLabel
            mainHeaderLabel.AutoSize = true;
            mainHeaderLabel.BackColor = Color.Transparent;
            mainHeaderLabel.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            mainHeaderLabel.Location = new Point(115, 10);
            mainHeaderLabel.Name = "mainHeaderLabel";
            mainHeaderLabel.Size = new Size(142, 17);
            mainHeaderLabel.TabIndex = 100;
            mainHeaderLabel.Text = "Печать заключения";

            // compPanel
            compPanel.BackColor = Color.Transparent;
            compPanel.BackgroundImage = Resources.concl_back_comp;
            compPanel.BackgroundImageLayout = ImageLayout.Stretch;
            compPanel.Controls.Add(removeLogoButton);
            compPanel.Controls.Add(clearOrgButton);
            compPanel.Controls.Add(companyLogoLabel);
            compPanel.Controls.Add(compDataHeaderLabel);
            compPanel.Controls.Add(compNameLabel);
            compPanel.Controls.Add(compAdressLabel);
            compPanel.Controls.Add(compTelLabel);
            compPanel.Controls.Add(compMailLabel);
            compPanel.Controls.Add(compSiteLabel);
            compPanel.Controls.Add(compLicenseLabel);
            compPanel.Controls.Add(chooseLogoButton);
            compPanel.Controls.Add(logoLabel);
            compPanel.Controls.Add(saveFormButton);
            compPanel.Controls.Add(companyNameTB);
            compPanel.Controls.Add(companyLicenceTB);
            compPanel.Controls.Add(loadFormButton);
            compPanel.Controls.Add(companyAdressTB);
            compPanel.Controls.Add(companySiteTB);
            compPanel.Controls.Add(companyTelTB);
            compPanel.Controls.Add(companyMailTB);
            compPanel.Location = new Point(6, 272);
            compPanel.Name = "compPanel";
            compPanel.Size = new Size(349, 260);
            compPanel.TabIndex = 100;

            // removeLogoButton
            removeLogoButton.BackColor = Color.Transparent;
            removeLogoButton.BackgroundImage = (Image)formResources.GetObject("removeLogoButton.BackgroundImage");
            removeLogoButton.BackgroundImageLayout = ImageLayout.Stretch;
            removeLogoButton.FlatAppearance.BorderSize = 0;
            removeLogoButton.FlatStyle = FlatStyle.Flat;
            removeLogoButton.Location = new Point(129, 177);
            removeLogoButton.Name = "removeLogoButton";
            removeLogoButton.Size = new Size(20, 20);
            removeLogoButton.TabIndex = 100;
            removeLogoButton.TabStop = false;
            removeLogoButton.UseVisualStyleBackColor = false;
            removeLogoButton.Click += removeLogoButton_Click;

            // clearOrgButton
            clearOrgButton.BackColor = Color.Transparent;
            clearOrgButton.BackgroundImage = (Image)formResources.GetObject("clearOrgButton.BackgroundImage");
            clearOrgButton.BackgroundImageLayout = ImageLayout.Stretch;
            clearOrgButton.FlatAppearance.BorderSize = 0;
            clearOrgButton.FlatStyle = FlatStyle.Flat;
            clearOrgButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            clearOrgButton.ForeColor = Color.White;
            clearOrgButton.Location = new Point(6, 6);
            clearOrgButton.Name = "clearOrgButton";
            clearOrgButton.Size = new Size(75, 25);
            clearOrgButton.TabIndex = 100;
            clearOrgButton.TabStop = false;
            clearOrgButton.UseVisualStyleBackColor = false;
            clearOrgButton.Click += clearOrgButton_Click;

            // companyLogoLabel
            companyLogoLabel.AutoSize = true;
            companyLogoLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            companyLogoLabel.Location = new Point(153, 175);
            companyLogoLabel.Name = "companyLogoLabel";
            companyLogoLabel.Size = new Size(97, 15);
            companyLogoLabel.TabIndex = 100;
            companyLogoLabel.Text = "Выберите файл";

            // compDataHeaderLabel
            compDataHeaderLabel.AutoSize = true;
            compDataHeaderLabel.BackColor = Color.Transparent;
            compDataHeaderLabel.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            compDataHeaderLabel.Location = new Point(96, 10);
            compDataHeaderLabel.Name = "compDataHeaderLabel";
            compDataHeaderLabel.Size = new Size(171, 17);
            compDataHeaderLabel.TabIndex = 100;
            compDataHeaderLabel.Text = "Данные об организации";

            // compNameLabel
            compNameLabel.AutoSize = true;
            compNameLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            compNameLabel.Location = new Point(6, 40);
            compNameLabel.Name = "compNameLabel";
            compNameLabel.Size = new Size(111, 15);
            compNameLabel.TabIndex = 100;
            compNameLabel.Text = "Полное название:";

            // compAdressLabel
            compAdressLabel.AutoSize = true;
            compAdressLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            compAdressLabel.Location = new Point(6, 62);
            compAdressLabel.Name = "compAdressLabel";
            compAdressLabel.Size = new Size(44, 15);
            compAdressLabel.TabIndex = 100;
            compAdressLabel.Text = "Адрес:";

            // compTelLabel
            compTelLabel.AutoSize = true;
            compTelLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            compTelLabel.Location = new Point(6, 84);
            compTelLabel.Name = "compTelLabel";
            compTelLabel.Size = new Size(64, 15);
            compTelLabel.TabIndex = 100;
            compTelLabel.Text = "Тел./Факс:";

            // compMailLabel
            compMailLabel.AutoSize = true;
            compMailLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            compMailLabel.Location = new Point(6, 106);
            compMailLabel.Name = "compMailLabel";
            compMailLabel.Size = new Size(45, 15);
            compMailLabel.TabIndex = 100;
            compMailLabel.Text = "e-mail:";

            // compSiteLabel
            compSiteLabel.AutoSize = true;
            compSiteLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            compSiteLabel.Location = new Point(6, 128);
            compSiteLabel.Name = "compSiteLabel";
            compSiteLabel.Size = new Size(57, 15);
            compSiteLabel.TabIndex = 100;
            compSiteLabel.Text = "Вебсайт:";

            // compLicenseLabel
            compLicenseLabel.AutoSize = true;
            compLicenseLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            compLicenseLabel.Location = new Point(6, 150);
            compLicenseLabel.Name = "compLicenseLabel";
            compLicenseLabel.Size = new Size(82, 15);
            compLicenseLabel.TabIndex = 100;
            compLicenseLabel.Text = "Лицензия №:";

            // chooseLogoButton
            chooseLogoButton.BackColor = Color.Transparent;
            chooseLogoButton.BackgroundImage = Resources.button_concl_choose;
            chooseLogoButton.BackgroundImageLayout = ImageLayout.Stretch;
            chooseLogoButton.FlatAppearance.BorderSize = 0;
            chooseLogoButton.FlatStyle = FlatStyle.Flat;
            chooseLogoButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            chooseLogoButton.ForeColor = Color.White;
            chooseLogoButton.Location = new Point(6, 198);
            chooseLogoButton.Name = "chooseLogoButton";
            chooseLogoButton.Size = new Size(75, 25);
            chooseLogoButton.TabIndex = 100;
            chooseLogoButton.TabStop = false;
            chooseLogoButton.UseVisualStyleBackColor = false;
            chooseLogoButton.Click += chooseLogoButton_Click;

            // logoLabel
            logoLabel.AutoSize = true;
            logoLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            logoLabel.Location = new Point(6, 175);
            logoLabel.Name = "logoLabel";
            logoLabel.Size = new Size(55, 15);
            logoLabel.TabIndex = 100;
            logoLabel.Text = "Логотип:";

            // saveFormButton
            saveFormButton.BackColor = Color.Transparent;
            saveFormButton.BackgroundImage = Resources.button_concl_save_form;
            saveFormButton.BackgroundImageLayout = ImageLayout.Stretch;
            saveFormButton.FlatAppearance.BorderSize = 0;
            saveFormButton.FlatStyle = FlatStyle.Flat;
            saveFormButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            saveFormButton.ForeColor = Color.White;
            saveFormButton.Location = new Point(203, 229);
            saveFormButton.Name = "saveFormButton";
            saveFormButton.Size = new Size(140, 25);
            saveFormButton.TabIndex = 100;
            saveFormButton.TabStop = false;
            saveFormButton.UseVisualStyleBackColor = false;
            saveFormButton.Click += saveFormButton_Click;

            // companyNameTB
            companyNameTB.BackColor = fieldColor;
            companyNameTB.BorderStyle = BorderStyle.None;
            companyNameTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            companyNameTB.Location = new Point(136, 42);
            companyNameTB.Name = "companyNameTB";
            companyNameTB.Size = new Size(200, 14);
            companyNameTB.TabIndex = 0;

            // companyLicenceTB
            companyLicenceTB.BackColor = fieldColor;
            companyLicenceTB.BorderStyle = BorderStyle.None;
            companyLicenceTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            companyLicenceTB.Location = new Point(136, 152);
            companyLicenceTB.Name = "companyLicenceTB";
            companyLicenceTB.Size = new Size(200, 14);
            companyLicenceTB.TabIndex = 5;

            // loadFormButton
            loadFormButton.BackColor = Color.Transparent;
            loadFormButton.BackgroundImage = Resources.button_concl_load_form;
            loadFormButton.BackgroundImageLayout = ImageLayout.Stretch;
            loadFormButton.FlatAppearance.BorderSize = 0;
            loadFormButton.FlatStyle = FlatStyle.Flat;
            loadFormButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            loadFormButton.ForeColor = Color.White;
            loadFormButton.Location = new Point(203, 198);
            loadFormButton.Name = "loadFormButton";
            loadFormButton.Size = new Size(140, 25);
            loadFormButton.TabIndex = 100;
            loadFormButton.TabStop = false;
            loadFormButton.UseVisualStyleBackColor = false;
            loadFormButton.Click += loadFormButton_Click;

            // companyAdressTB
            companyAdressTB.BackColor = fieldColor;
            companyAdressTB.BorderStyle = BorderStyle.None;
            companyAdressTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            companyAdressTB.Location = new Point(136, 64);
            companyAdressTB.Name = "companyAdressTB";
            companyAdressTB.Size = new Size(200, 14);
            companyAdressTB.TabIndex = 1;

            // companySiteTB
            companySiteTB.BackColor = fieldColor;
            companySiteTB.BorderStyle = BorderStyle.None;
            companySiteTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            companySiteTB.Location = new Point(136, 130);
            companySiteTB.Name = "companySiteTB";
            companySiteTB.Size = new Size(200, 14);
            companySiteTB.TabIndex = 4;

            // companyTelTB
            companyTelTB.BackColor = fieldColor;
            companyTelTB.BorderStyle = BorderStyle.None;
            companyTelTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            companyTelTB.Location = new Point(136, 86);
            companyTelTB.Name = "companyTelTB";
            companyTelTB.Size = new Size(200, 14);
            companyTelTB.TabIndex = 2;

            // companyMailTB
            companyMailTB.BackColor = fieldColor;
            companyMailTB.BorderStyle = BorderStyle.None;
            companyMailTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            companyMailTB.Location = new Point(136, 108);
            companyMailTB.Name = "companyMailTB";
            companyMailTB.Size = new Size(200, 14);
            companyMailTB.TabIndex = 3;

            // docPanel
            docPanel.BackColor = Color.Gainsboro;
            docPanel.BackgroundImage = Resources.concl_back_doc;
            docPanel.BackgroundImageLayout = ImageLayout.Stretch;
            docPanel.Controls.Add(disclaimerLabel);
            docPanel.Controls.Add(clearDocsButton);
            docPanel.Controls.Add(saveDisclaimerButton);
            docPanel.Controls.Add(disclaimerTB);
            docPanel.Controls.Add(disclaimerTBBack);
            docPanel.Controls.Add(docDataHeaderLabel);
            docPanel.Controls.Add(doc3PosTB2);
            docPanel.Controls.Add(doc1NameLabel);
            docPanel.Controls.Add(doc3PosTB1);
            docPanel.Controls.Add(doc2NameLabel);
            docPanel.Controls.Add(doc3NameTB);
            docPanel.Controls.Add(doc1PosLabel);
            docPanel.Controls.Add(doc3PosLabel);
            docPanel.Controls.Add(doc2PosLabel);
            docPanel.Controls.Add(doc3NameLabel);
            docPanel.Controls.Add(doc1NameTB);
            docPanel.Controls.Add(doc1PosTB1);
            docPanel.Controls.Add(doc2NameTB);
            docPanel.Controls.Add(doc1PosTB2);
            docPanel.Controls.Add(doc2PosTB1);
            docPanel.Controls.Add(doc2PosTB2);
            docPanel.Location = new Point(720, 6);
            docPanel.Name = "docPanel";
            docPanel.Size = new Size(324, 526);
            docPanel.TabIndex = 100;

            // disclaimerLabel
            disclaimerLabel.AutoSize = true;
            disclaimerLabel.BackColor = Color.Transparent;
            disclaimerLabel.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            disclaimerLabel.Location = new Point(107, 282);
            disclaimerLabel.Name = "disclaimerLabel";
            disclaimerLabel.Size = new Size(92, 17);
            disclaimerLabel.TabIndex = 101;
            disclaimerLabel.Text = "Примечание";

            // clearDocsButton
            clearDocsButton.BackColor = Color.Transparent;
            clearDocsButton.BackgroundImage = (Image)formResources.GetObject("clearDocsButton.BackgroundImage");
            clearDocsButton.BackgroundImageLayout = ImageLayout.Stretch;
            clearDocsButton.FlatAppearance.BorderSize = 0;
            clearDocsButton.FlatStyle = FlatStyle.Flat;
            clearDocsButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            clearDocsButton.ForeColor = Color.White;
            clearDocsButton.Location = new Point(6, 6);
            clearDocsButton.Name = "clearDocsButton";
            clearDocsButton.Size = new Size(75, 25);
            clearDocsButton.TabIndex = 8;
            clearDocsButton.TabStop = false;
            clearDocsButton.UseVisualStyleBackColor = false;
            clearDocsButton.Click += clearDocsButton_Click;

            // saveDisclaimerButton
            saveDisclaimerButton.BackColor = Color.Transparent;
            saveDisclaimerButton.BackgroundImage = Resources.button_concl_save_disclaimer;
            saveDisclaimerButton.BackgroundImageLayout = ImageLayout.Stretch;
            saveDisclaimerButton.FlatAppearance.BorderSize = 0;
            saveDisclaimerButton.FlatStyle = FlatStyle.Flat;
            saveDisclaimerButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            saveDisclaimerButton.ForeColor = Color.Violet;
            saveDisclaimerButton.Location = new Point(178, 492);
            saveDisclaimerButton.Name = "saveDisclaimerButton";
            saveDisclaimerButton.Size = new Size(140, 25);
            saveDisclaimerButton.TabIndex = 100;
            saveDisclaimerButton.TabStop = false;
            saveDisclaimerButton.UseVisualStyleBackColor = false;
            saveDisclaimerButton.Click += saveDisclaimerButton_Click;

            // disclaimerTB
            disclaimerTB.BackColor = fieldColor;
            disclaimerTB.BorderStyle = BorderStyle.None;
            disclaimerTB.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            disclaimerTB.Location = new Point(13, 311);
            disclaimerTB.Multiline = true;
            disclaimerTB.Name = "disclaimerTB";
            disclaimerTB.Size = new Size(298, 175);
            disclaimerTB.TabIndex = 40;

            // disclaimerTBBack
            disclaimerTBBack.BackColor = Color.Transparent;
            disclaimerTBBack.BackgroundImage = Resources.listBox_background_8;
            disclaimerTBBack.BackgroundImageLayout = ImageLayout.Stretch;
            disclaimerTBBack.Location = new Point(6, 309);
            disclaimerTBBack.Name = "disclaimerTBBack";
            disclaimerTBBack.Size = new Size(312, 180);
            disclaimerTBBack.TabIndex = 36;
            disclaimerTBBack.TabStop = false;

            // docDataHeaderLabel
            docDataHeaderLabel.AutoSize = true;
            docDataHeaderLabel.BackColor = Color.Transparent;
            docDataHeaderLabel.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            docDataHeaderLabel.Location = new Point(118, 10);
            docDataHeaderLabel.Name = "docDataHeaderLabel";
            docDataHeaderLabel.Size = new Size(124, 17);
            docDataHeaderLabel.TabIndex = 100;
            docDataHeaderLabel.Text = "Данные о врачах";

            // doc3PosTB2
            doc3PosTB2.BackColor = fieldColor;
            doc3PosTB2.BorderStyle = BorderStyle.None;
            doc3PosTB2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc3PosTB2.Location = new Point(111, 238);
            doc3PosTB2.Name = "doc3PosTB2";
            doc3PosTB2.Size = new Size(200, 14);
            doc3PosTB2.TabIndex = 39;

            // doc1NameLabel
            doc1NameLabel.AutoSize = true;
            doc1NameLabel.BackColor = Color.Transparent;
            doc1NameLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc1NameLabel.Location = new Point(6, 45);
            doc1NameLabel.Name = "doc1NameLabel";
            doc1NameLabel.Size = new Size(82, 15);
            doc1NameLabel.TabIndex = 100;
            doc1NameLabel.Text = "Ф.И.О. врача:";

            // doc3PosTB1
            doc3PosTB1.BackColor = fieldColor;
            doc3PosTB1.BorderStyle = BorderStyle.None;
            doc3PosTB1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc3PosTB1.Location = new Point(111, 216);
            doc3PosTB1.Name = "doc3PosTB1";
            doc3PosTB1.Size = new Size(200, 14);
            doc3PosTB1.TabIndex = 38;

            // doc2NameLabel
            doc2NameLabel.AutoSize = true;
            doc2NameLabel.BackColor = Color.Transparent;
            doc2NameLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc2NameLabel.Location = new Point(6, 121);
            doc2NameLabel.Name = "doc2NameLabel";
            doc2NameLabel.Size = new Size(82, 15);
            doc2NameLabel.TabIndex = 100;
            doc2NameLabel.Text = "Ф.И.О. врача:";

            // doc3NameTB
            doc3NameTB.BackColor = fieldColor;
            doc3NameTB.BorderStyle = BorderStyle.None;
            doc3NameTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc3NameTB.Location = new Point(111, 194);
            doc3NameTB.Name = "doc3NameTB";
            doc3NameTB.Size = new Size(200, 14);
            doc3NameTB.TabIndex = 37;

            // doc1PosLabel
            doc1PosLabel.AutoSize = true;
            doc1PosLabel.BackColor = Color.Transparent;
            doc1PosLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc1PosLabel.Location = new Point(6, 66);
            doc1PosLabel.Name = "doc1PosLabel";
            doc1PosLabel.Size = new Size(73, 15);
            doc1PosLabel.TabIndex = 100;
            doc1PosLabel.Text = "Должность:";

            // doc3PosLabel
            doc3PosLabel.AutoSize = true;
            doc3PosLabel.BackColor = Color.Transparent;
            doc3PosLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc3PosLabel.Location = new Point(6, 216);
            doc3PosLabel.Name = "doc3PosLabel";
            doc3PosLabel.Size = new Size(73, 15);
            doc3PosLabel.TabIndex = 100;
            doc3PosLabel.Text = "Должность:";

            // doc2PosLabel
            doc2PosLabel.AutoSize = true;
            doc2PosLabel.BackColor = Color.Transparent;
            doc2PosLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc2PosLabel.Location = new Point(6, 142);
            doc2PosLabel.Name = "doc2PosLabel";
            doc2PosLabel.Size = new Size(73, 15);
            doc2PosLabel.TabIndex = 100;
            doc2PosLabel.Text = "Должность:";

            // doc3NameLabel
            doc3NameLabel.AutoSize = true;
            doc3NameLabel.BackColor = Color.Transparent;
            doc3NameLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc3NameLabel.Location = new Point(6, 195);
            doc3NameLabel.Name = "doc3NameLabel";
            doc3NameLabel.Size = new Size(82, 15);
            doc3NameLabel.TabIndex = 100;
            doc3NameLabel.Text = "Ф.И.О. врача:";

            // doc1NameTB
            doc1NameTB.BackColor = fieldColor;
            doc1NameTB.BorderStyle = BorderStyle.None;
            doc1NameTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc1NameTB.Location = new Point(110, 42);
            doc1NameTB.Name = "doc1NameTB";
            doc1NameTB.Size = new Size(200, 14);
            doc1NameTB.TabIndex = 31;

            // doc1PosTB1
            doc1PosTB1.BackColor = fieldColor;
            doc1PosTB1.BorderStyle = BorderStyle.None;
            doc1PosTB1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc1PosTB1.Location = new Point(110, 64);
            doc1PosTB1.Name = "doc1PosTB1";
            doc1PosTB1.Size = new Size(200, 14);
            doc1PosTB1.TabIndex = 32;

            // doc2NameTB
            doc2NameTB.BackColor = fieldColor;
            doc2NameTB.BorderStyle = BorderStyle.None;
            doc2NameTB.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc2NameTB.Location = new Point(110, 118);
            doc2NameTB.Name = "doc2NameTB";
            doc2NameTB.Size = new Size(200, 14);
            doc2NameTB.TabIndex = 34;

            // doc1PosTB2
            doc1PosTB2.BackColor = fieldColor;
            doc1PosTB2.BorderStyle = BorderStyle.None;
            doc1PosTB2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc1PosTB2.Location = new Point(110, 86);
            doc1PosTB2.Name = "doc1PosTB2";
            doc1PosTB2.Size = new Size(200, 14);
            doc1PosTB2.TabIndex = 33;
            doc1PosTB2.Text = "Врач КДЛ";

            // doc2PosTB1
            doc2PosTB1.BackColor = fieldColor;
            doc2PosTB1.BorderStyle = BorderStyle.None;
            doc2PosTB1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc2PosTB1.Location = new Point(110, 140);
            doc2PosTB1.Name = "doc2PosTB1";
            doc2PosTB1.Size = new Size(200, 14);
            doc2PosTB1.TabIndex = 35;

            // doc2PosTB2
            doc2PosTB2.BackColor = fieldColor;
            doc2PosTB2.BorderStyle = BorderStyle.None;
            doc2PosTB2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            doc2PosTB2.Location = new Point(110, 162);
            doc2PosTB2.Name = "doc2PosTB2";
            doc2PosTB2.Size = new Size(200, 14);
            doc2PosTB2.TabIndex = 36;
            doc2PosTB2.Text = "Врач КДЛ";

            // ConclusionForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(208, 225, 242);
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(1051, 537);
            Controls.Add(patPanel);
            Controls.Add(mainPanel);
            Controls.Add(compPanel);
            Controls.Add(docPanel);
            MaximizeBox = false;
            MinimumSize = new Size(1067, 576);
            Name = "ConclusionForm";
            Text = "Печать заключения";
            FormClosing += conclForm_Closing;
            patPanel.ResumeLayout(false);
            patPanel.PerformLayout();
            ((ISupportInitialize)managePatsLBBack).EndInit();
            ((ISupportInitialize)samplesLBBack).EndInit();
            ((ISupportInitialize)pat1SexCBBack).EndInit();
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            compPanel.ResumeLayout(false);
            compPanel.PerformLayout();
            docPanel.ResumeLayout(false);
            docPanel.PerformLayout();
            ((ISupportInitialize)disclaimerTBBack).EndInit();
            ResumeLayout(false);
        }
    }
}
