/*
 * Holds the shared state of a plate-based PCR analysis program and the steps that turn it into
 * results, reports and saved files. Main sets defaults in application settings, builds a 96-well
 * layout keyed A01 to H12, and runs Form1. The forms then call the static methods here to edit the
 * layout, where each well maps to a source name and an option, to load or save it, and to attach a
 * plate file that CSVReader parses into plateWells. processPlates merges replicate wells, checks
 * the ПКО and ОКО wells against thresholds, grades each sample and passes semicolon-separated rows
 * to Form1. The conclusion methods move that data through ConclusionForm, a sectioned text file,
 * application settings and PDFMaker.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;

namespace BelbeRel
{
    /// <summary>
    /// Every member is static, so each form reads and writes the same fields. The call order
    /// matters: setPlatePath must fill plateWells before processPlates runs, and processPlates must
    /// fill the results grid before openConclusionForm reads it.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Maps a sample name to its detail list (nine strings when created in openConclusionForm).
        /// The sorted order fixes the order of the patient lines in saveConclusion and the order
        /// savePatients walks. processPlates and loadConclusion clear it, and openConclusionForm
        /// and saveConclusionForm replace it outright.
        /// </summary>
        static private SortedDictionary<string, List<string>> patients = new SortedDictionary<string, List<string>>();
        /// <summary>
        /// Maps a well id such as "A01" to a two-item list: [0] is the source or sample name and
        /// [1] is the option, and "" marks an unset value. Every method here indexes both items, so
        /// each value must keep at least two entries. The returned dictionaries of the set methods
        /// share these same List instances.
        /// </summary>
        public static Dictionary<string, List<string>> plateLayout = new Dictionary<string, List<string>>();
        /// <summary>
        /// Path of the plate file last attached through setPlatePath. Nothing in this class reads
        /// it back.
        /// </summary>
        public static string platePath = "";
        /// <summary>
        /// Output rows of processPlates, one string per control or sample with fields joined by
        /// ";". Form1.fillResultsTable receives this list.
        /// </summary>
        static private List<string> results = new List<string>();
        /// <summary>
        /// Flat list of conclusion-form values at fixed positions, written by saveConclusionForm
        /// and by loadConclusion. The same list object is handed to each new ConclusionForm.
        /// </summary>
        static private List<string> conclusionSave = new List<string>();
        static Form1 mainForm;
        public static ConclusionForm conclForm;
        /// <summary>
        /// 0 selects the single-reaction mode. Any other value selects the mode that pairs a "К"
        /// reaction with a "V600mut" reaction for each sample and control.
        /// </summary>
        public static int pcrType = 0;
        /// <summary>
        /// Parsed wells of the attached plate file, keyed by the same ids as plateLayout.
        /// processPlates reads rox and fam from it for every well whose layout has a source.
        /// </summary>
        public static Dictionary<string, Well> plateWells = new Dictionary<string, Well>();
        /// <summary>
        /// Upper limit for the combined ROX Ct of the ОКО wells in both modes. A value above it
        /// fails the ROX check.
        /// </summary>
        public static float QCroxK = 24;
        /// <summary>
        /// Upper limit for the combined FAM Ct of "ПКО" in mode 0 and of "ПКО;К" in the other mode.
        /// A value of 0 also fails.
        /// </summary>
        public static float QCfamK = 20;
        /// <summary>
        /// Upper limit for the combined FAM Ct of "ПКО;V600mut". It is used only in the paired
        /// mode.
        /// </summary>
        public static float QCfamAC = 24;
        /// <summary>
        /// Highest mutation-minus-control delta Ct that still counts as passing or positive in the
        /// paired mode. It is also printed as a column in every paired-mode row.
        /// </summary>
        public static float TO = 6.4f;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // PDFsharp finds no system fonts outside Windows; this resolver serves its built-in fonts for any family.
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();

            // Mono stores a setting never assigned as empty on Save, so the built-in note is assigned first.
            Properties.Settings.Default.disclaimer = Properties.Settings.Default.disclaimer;
            // Each collection that is still null gets an empty one, saved at once, so savePatients
            // can call Contains and Add on it without null checks.
            if (Properties.Settings.Default.SavedSolutions == null)
            {
                Properties.Settings.Default.SavedSolutions = new StringCollection();
                Properties.Settings.Default.Save();
            }
            if (Properties.Settings.Default.PatientsData == null)
            {
                Properties.Settings.Default.PatientsData = new StringCollection();
                Properties.Settings.Default.Save();
            }
            if (Properties.Settings.Default.PatientsIDs == null)
            {
                Properties.Settings.Default.PatientsIDs = new StringCollection();
                Properties.Settings.Default.Save();
            }
            if (Properties.Settings.Default.resultsTableSettings == null)
            {
                // A default of twelve "true"/"false" strings is stored only when no value exists
                // yet. The order of the entries is the stored order.
                StringCollection resultsTableSettings = new StringCollection();
                resultsTableSettings.Add("true");
                resultsTableSettings.Add("false");
                resultsTableSettings.Add("false");
                resultsTableSettings.Add("true");
                resultsTableSettings.Add("true");
                resultsTableSettings.Add("false");
                resultsTableSettings.Add("false");
                resultsTableSettings.Add("true");
                resultsTableSettings.Add("true");
                resultsTableSettings.Add("true");
                resultsTableSettings.Add("false");
                resultsTableSettings.Add("true");
                Properties.Settings.Default.resultsTableSettings = resultsTableSettings;
                Properties.Settings.Default.Save();
            }
            // Form1 is built before the loop below fills plateLayout, so its constructor sees an
            // empty layout.
            mainForm = new Form1();
            string[] letters = new string[] { "A", "B", "C", "D", "E", "F", "G", "H" };

            foreach (string letter in letters)
            {
                // Twelve columns per row letter give 8 × 12 = 96 wells. Each starts as ["", ""],
                // meaning no source and no option.
                for (int i = 1; i < 13; i++)
                {
                    // Column numbers below 10 are zero-padded so ids have three characters. For
                    // example, letter "C" with i = 7 gives "C07", and with i = 12 gives "C12".
                    // Plate and layout files must use the same form, or lookups by id miss.
                    if (i < 10)
                        plateLayout[letter + "0" + i.ToString()] = new List<string>() { "", "" };
                    else
                        plateLayout[letter + i.ToString()] = new List<string>() { "", "" };
                }
            }
            Application.Run(mainForm);
        }

        /// <summary>
        /// Replaces plateLayout with the contents of a layout file that has one "id,source,option"
        /// line per well.
        /// </summary>
        public static void loadPlatesLayout(string filePath)
        {
            // The old layout is cleared before reading. After a failure, plateLayout holds only
            // the lines read before the error, not the 96 blank wells.
            plateLayout.Clear();
            try
            {
                using (StreamReader layoutSr = new StreamReader(filePath))
                {
                    while (!layoutSr.EndOfStream)
                    {
                        var line = layoutSr.ReadLine();
                        // A line with fewer than three comma fields throws
                        // IndexOutOfRangeException, and a repeated id makes Add throw. Both are
                        // caught below. Fields after the third are ignored.
                        var values = line.Split(',');
                        plateLayout.Add(values[0], new List<string>() { values[1], values[2] });
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the file name without its extension followed by the exception message. The
                // method then returns normally.
                MessageBox.Show("Не удалось загрузить шаблон " + Path.GetFileNameWithoutExtension(filePath) + ". " + ex.Message);
            }
        }

        /// <summary>
        /// Writes plateLayout in the "id,source,option" form that loadPlatesLayout reads. There is
        /// no try/catch here, so IO exceptions reach the caller.
        /// </summary>
        public static void savePlateLayoutToPath(String filePath)
        {
            using (StreamWriter layoutSr = new StreamWriter(filePath))
            {
                foreach (var key in plateLayout.Keys)
                {
                    // Reading splits on every comma, so a source or option containing a comma does
                    // not come back as the same three fields.
                    layoutSr.WriteLine(key + "," + plateLayout[key][0] + "," + plateLayout[key][1]);
                }
            }
        }

        /// <summary>
        /// Sets the option of each listed well and returns those wells mapped to their live layout
        /// lists. An id missing from plateLayout throws KeyNotFoundException, and the same id
        /// listed twice makes returnCells.Add throw.
        /// </summary>
        public static Dictionary<string, List<string>> setOptionForCells(string optionName, List<string> cellIds)
        {
            Dictionary<string, List<string>> returnCells = new Dictionary<string, List<string>>();

            foreach (string cellId in cellIds)
            {
                // In mode 0 the option text is stored as given and later becomes part of the
                // sample key, for example "S1" with option "1:10" gives "S1;1:10".
                if (pcrType == 0)
                {
                    plateLayout[cellId][1] = optionName;
                    returnCells.Add(cellId, plateLayout[cellId]);
                }
                else
                {
                    // In the paired mode only the two recognised names change the option, stored
                    // as "К" or "V600mut", which processPlates looks for. Any other name leaves
                    // the option as it was, yet the cell is still returned.
                    if (optionName == "Контрольная")
                        plateLayout[cellId][1] = "К";
                    if (optionName == "V600mut")
                        plateLayout[cellId][1] = "V600mut";
                    returnCells.Add(cellId, plateLayout[cellId]);
                }
            }
            return returnCells;
        }

        /// <summary>
        /// Sets the source name of each listed well and returns the changed wells. Unknown or
        /// repeated ids throw, as in setOptionForCells.
        /// </summary>
        public static Dictionary<string, List<string>> setSourceForCells(string sourceName, List<string> cellIds)
        {
            Dictionary<string, List<string>> returnCells = new Dictionary<string, List<string>>();

            foreach (var cellId in cellIds)
            {
                plateLayout[cellId][0] = sourceName;
                // In mode 0 processPlates looks up the controls by the bare keys "ПКО" and "ОКО".
                // Clearing their option keeps an option from being appended to those keys.
                if (pcrType == 0)
                    if (sourceName == "ПКО" || sourceName == "ОКО")
                        plateLayout[cellId][1] = "";
                returnCells.Add(cellId, plateLayout[cellId]);

            }
            return returnCells;
        }

        /// <summary>
        /// Renames every well whose source equals oldName and returns only those wells. With
        /// oldName "" every blank well is renamed.
        /// </summary>
        public static Dictionary<string, List<string>> renameSource(string oldName, string newName)
        {
            Dictionary<string, List<string>> returnCells = new Dictionary<string, List<string>>();
            foreach (string cellId in plateLayout.Keys)
            {
                if (plateLayout[cellId][0] == oldName)
                {
                    plateLayout[cellId][0] = newName;
                    returnCells.Add(cellId, plateLayout[cellId]);
                }
            }
            return returnCells;
        }
        /// <summary>
        /// Resets both the source and the option of each listed well to "". processPlates skips
        /// wells whose source is "".
        /// </summary>
        public static Dictionary<string, List<string>> setBlankCells(List<string> cellIds)
        {
            Dictionary<string, List<string>> returnCells = new Dictionary<string, List<string>>();

            foreach (string cellId in cellIds)
            {
                plateLayout[cellId][0] = "";
                plateLayout[cellId][1] = "";
                returnCells.Add(cellId, plateLayout[cellId]);
            }
            return returnCells;
        }

        /// <summary>
        /// Attaches a plate file and rebuilds the layout from the well contents it holds, then
        /// refreshes the form's cells.
        /// </summary>
        public static void setPlatePath(string filePath)
        {
            platePath = filePath;
            CSVReader csvReader = new CSVReader();
            // plateWells is replaced as a whole by the reader's result. Wells in the file whose
            // ids are not layout keys are never consulted.
            plateWells = csvReader.readFile(platePath);

            foreach (var key in plateLayout.Keys)
            {
                if (plateWells.ContainsKey(key))
                {
                    Well well = plateWells[key];
                    // The well content is split on commas into source and option, for example
                    // "S1,К" sets source "S1" and option "К".
                    string[] values = well.content.Split(',');
                    plateLayout[key][0] = values[0];
                    // With no comma the option keeps its previous value; it is not cleared.
                    if (values.Length > 1)
                        plateLayout[key][1] = values[1];
                }
                else
                {
                    // Layout wells absent from the file are blanked, so processPlates does not
                    // look them up in plateWells.
                    plateLayout[key][0] = "";
                    plateLayout[key][1] = "";
                }
            }
            mainForm.updateCellsData(plateLayout);
        }

        /// <summary>
        /// Builds the results rows and an overall status line from plateLayout and plateWells, then
        /// hands both to the form. Any layout well with a source must also be a key in plateWells,
        /// or the lookup throws KeyNotFoundException.
        /// </summary>
        public static void processPlates()
        {
            // Clearing patients drops conclusion details gathered for an earlier run.
            results.Clear();
            patients.Clear();
            String resultString = "";
            // Each key is a source name, or a source name plus ";" plus the option. The value
            // holds six items: [0] ROX of the first replicate, [1] FAM of the first, [2] ROX of
            // the second, [3] FAM of the second, [4] combined ROX and [5] combined FAM. [2] to [5]
            // stay null until a second replicate appears; for single wells, [4] and [5] are later
            // copied from [0] and [1].
            Dictionary<string, List<float?>> wellValues = new Dictionary<string, List<float?>>();
            List<string> splittedResult = new List<string>();
            string resultLine = "";
            // Combined FAM Ct of the ПКО well or wells. It is the reference for the ОКО check and
            // for sample deltas, and 0 means undetermined.
            float ctONE = 0;
            bool positiveControlPassed = false;
            bool negativeControlPassed = false;

            if (pcrType == 0)
            {
                foreach (var well in plateLayout.Keys)
                {
                    string layoutContent = plateLayout[well][0];
                    string layoutOption = plateLayout[well][1];
                    if (layoutContent != "")
                    {
                        // A missing well id throws KeyNotFoundException.
                        Well resultWell = plateWells[well];
                        // Wells with the same source and option share one entry. Two wells of "S1"
                        // with option "1:10" both go to "S1;1:10" as replicates.
                        if (layoutOption != "")
                            layoutContent = layoutContent + ";" + layoutOption;
                        // The first replicate fills [0] and [1]. Every later one overwrites [2]
                        // and [3], so with three replicates the combined values come from the
                        // first and the last.
                        if (!wellValues.ContainsKey(layoutContent))
                        {
                            //add ROX
                            wellValues.Add(layoutContent, new List<float?>() { resultWell.rox, resultWell.fam, null, null, null, null });
                        }
                        else
                        {
                            //add ROX
                            wellValues[layoutContent][2] = resultWell.rox;
                            // When exactly one replicate is 0, the sum equals the non-zero value,
                            // so that replicate stands alone. For example, 0 and 25 give 25, while
                            // 24 and 26 average to 25. If both are 0 the result is 0.
                            if (wellValues[layoutContent][0] == 0 ^ wellValues[layoutContent][2] == 0)
                            {
                                wellValues[layoutContent][4] = wellValues[layoutContent][0] + wellValues[layoutContent][2];
                            }
                            else
                            {
                                wellValues[layoutContent][4] = (wellValues[layoutContent][0] + wellValues[layoutContent][2]) / 2;
                            }
                            //add FAM
                            wellValues[layoutContent][3] = resultWell.fam;
                            if (wellValues[layoutContent][1] == 0 ^ wellValues[layoutContent][3] == 0)
                            {
                                wellValues[layoutContent][5] = wellValues[layoutContent][1] + wellValues[layoutContent][3];
                            }
                            else
                            {
                                wellValues[layoutContent][5] = (wellValues[layoutContent][1] + wellValues[layoutContent][3]) / 2;
                            }
                        }
                    }
                }
                // Row fields are: name, "-", the FAM Ct or Cts, the average or "-", "-", and the
                // verdict.
                if (wellValues.ContainsKey("ПКО"))
                {
                    resultLine = "ПКО;-;" + string.Format("{0:0.0}", wellValues["ПКО"][1]);
                    // With a single well, the combined slots are copied from the first replicate
                    // so the checks below read [4] and [5] in every case.
                    if (wellValues["ПКО"][3] == null)
                    {
                        resultLine += ";-;-;";
                        wellValues["ПКО"][5] = wellValues["ПКО"][1]; //FAM
                        wellValues["ПКО"][4] = wellValues["ПКО"][0]; //ROX
                    }
                    else
                    {
                        //если есть независимо ROx и на этапе усреднения один из них 0, то не делим на 2, а берем макс
                        if (wellValues["ПКО"][1] == 0 ^ wellValues["ПКО"][3] == 0)
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ПКО"][3]) + ";-;-;";
                        else
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ПКО"][3]) + ";" + string.Format("{0:0.0}", wellValues["ПКО"][5]) + ";-;";
                    }
                    // ctONE uses the combined FAM. When one replicate is 0, that is the non-zero
                    // one.
                    ctONE = (float)wellValues["ПКО"][5];
                    // Passes only when the combined FAM is non-zero and at most QCfamK. With 20, a
                    // value of 18.5 passes while 21 or 0 fails.
                    if (wellValues["ПКО"][5] == 0 || wellValues["ПКО"][5] > QCfamK)
                    {
                        resultLine += "Не прошел;";
                    }
                    else
                    {
                        resultLine += "Прошел;";
                        positiveControlPassed = true;
                    }
                    // The control entry is removed so the sample loop below does not grade it as a
                    // sample.
                    wellValues.Remove("ПКО");
                }
                else
                {
                    // Notes gathered in resultString later follow the "Данные не пригодны!"
                    // prefix.
                    resultString += "ПКО не найден!";
                }
                if (resultLine != "")
                    results.Add(resultLine);
                //ОКО - оценка качества образцов
                resultLine = "";
                // The ОКО row has the same column layout as the ПКО row, with the verdict covering
                // ROX and FAM.
                if (wellValues.ContainsKey("ОКО"))
                {
                    resultLine = "ОКО;-;" + string.Format("{0:0.0}", wellValues["ОКО"][1]);
                    if (wellValues["ОКО"][3] == null)
                    {
                        resultLine += ";-;-;";
                        wellValues["ОКО"][5] = wellValues["ОКО"][1]; //FAM
                        wellValues["ОКО"][4] = wellValues["ОКО"][0]; //ROX
                    }
                    else
                    {
                        //если есть независимо ROx и на этапе усреднения один из них 0, то не делим на 2, а берем макс
                        if (wellValues["ОКО"][1] == 0 ^ wellValues["ОКО"][3] == 0)
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ОКО"][3]) + ";-;-;";
                        else
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ОКО"][3]) + ";" + string.Format("{0:0.0}", wellValues["ОКО"][5]) + ";-;";
                    }
                    // negativeControlPassed becomes true only when the combined ROX is at most
                    // QCroxK. The FAM checks below can then reset it.
                    if (wellValues["ОКО"][4] > QCroxK)
                        resultLine += "Не прошел по ROX (CtROX=" + wellValues["ОКО"][4] + ") ";
                    else
                    {
                        negativeControlPassed = true;
                        resultLine += "Прошел по ROX ";
                    }
                    // A FAM Ct of 0 passes the FAM check. A non-zero FAM fails when it lies within
                    // six cycles after ctONE: with ctONE 18, an ОКО FAM of 24 fails and 24.5
                    // passes.
                    if (wellValues["ОКО"][5] == 0)
                    {
                        resultLine += " и прошел по FAM;";
                    }
                    else
                    {
                        if (ctONE != 0)
                        {
                            if (wellValues["ОКО"][5] <= ctONE + 6)
                            {
                                negativeControlPassed = false;
                                resultLine += " и не прошел по FAM;";
                            }
                            else
                            {
                                resultLine += " и прошел по FAM;";
                            }

                        }
                        else
                        {
                            // Without a ПКО Ct the FAM check cannot run, so the control counts as
                            // failed.
                            negativeControlPassed = false;
                            resultLine += "и не проверен по FAM (Ct ПКО не определено);";
                        }
                    }
                    wellValues.Remove("ОКО");
                }
                else
                    resultString += "ОКО не найден!";

                if (resultLine != "")
                    results.Add(resultLine);

                // Both controls must pass; a missing control leaves its flag false.
                if (positiveControlPassed && negativeControlPassed)
                    resultString += "Данные пригодны. Контроли пройдены.";
                else
                {
                    // Insert puts the verdict before any "не найден" notes, for example "Данные не
                    // пригодны!ОКО не найден!".
                    if (resultString != "")
                        resultString = resultString.Insert(0, "Данные не пригодны!");
                    else
                        resultString = "Данные не пригодны!";
                }

                // Per sample name, holds the fields of the dilution row with the smallest delta
                // among rows graded sufficient.
                var optimumSample = new Dictionary<string, List<string>>();
                var sampleName = "";
                // Only sample keys remain here, because both control keys were removed above.
                foreach (string key in wellValues.Keys)
                {
                    splittedResult.Clear();
                    splittedResult.Add(key);
                    // Keys without ";" have no option, so they get a fixed row with dashes in
                    // place of values.
                    if (key.Contains(";"))
                    {
                        if (wellValues[key][3] == null)
                        {
                            splittedResult.Add(string.Format("{0:0.0}", wellValues[key][1]));
                            splittedResult.Add("-");
                            wellValues[key][5] = wellValues[key][1]; //FAM
                            wellValues[key][4] = wellValues[key][0]; //ROX
                        }
                        else
                        {
                            if (wellValues[key][1] == 0 ^ wellValues[key][3] == 0)
                                splittedResult.AddRange(new[] { string.Format("{0:0.0}", wellValues[key][1]), "-" });
                            else
                            {
                                splittedResult.Add(string.Format("{0:0.0}", wellValues[key][1]) + " | " + string.Format("{0:0.0}", wellValues[key][3]));
                                splittedResult.Add(string.Format("{0:0.0}", wellValues[key][5]));
                            }
                        }

                        // A non-zero combined FAM is graded against ctONE. A zero FAM is explained
                        // below by whether ROX was detected.
                        if (wellValues[key][5] != 0)
                        {
                            if (ctONE != 0)
                            {
                                // The delta is the sample FAM minus ctONE. The band is ctONE ± 4:
                                // with ctONE 20, FAM 15 needs dilution, FAM 25 is not enough, and
                                // FAM 22 (delta 2.0) is sufficient.
                                splittedResult.Add(string.Format("{0:0.0}", wellValues[key][5] - ctONE));
                                if (wellValues[key][5] < ctONE - 4)
                                    splittedResult.Add("Необходимо развести образец");
                                else if (wellValues[key][5] > ctONE + 4)
                                    splittedResult.Add("Концентрация ДНК не достаточна");
                                else
                                {
                                    splittedResult.Add("Концентрация ДНК достаточна");
                                    // The sample name is the key text before the first ";", so
                                    // "S1;1:10" and "S1;1:100" compete as dilutions of "S1".
                                    sampleName = key.Substring(0, key.IndexOf(";"));
                                    if (!optimumSample.ContainsKey(sampleName))
                                    {
                                        optimumSample.Add(sampleName, new List<string>(splittedResult));
                                    }
                                    else
                                    {
                                        // Item [3] is the delta in every branch that reaches here,
                                        // so the dilution whose FAM lies closest above ctONE, or
                                        // furthest below it, is kept. On equal deltas the first
                                        // one stays.
                                        if (float.Parse(optimumSample[sampleName][3]) > float.Parse(splittedResult[3]))
                                            optimumSample[sampleName] = new List<string>(splittedResult);
                                    }
                                }
                            }
                            else
                            {
                                splittedResult.Add("-");
                                splittedResult.Add("Качество образца не оценено (Сt ПКО не определено)");
                            }
                        }
                        else
                        {
                            splittedResult.Add("-");
                            // With FAM 0, a non-zero ROX and a zero ROX lead to different
                            // messages.
                            if (wellValues[key][4] != 0)
                                splittedResult.Add("Нет ДНК человека пригодной для анализа");
                            else
                                splittedResult.Add("Много ингибиторов ПЦР");
                        }

                    }
                    else
                    {
                        // This one item holds four "-" fields, keeping the column count of the
                        // other rows.
                        splittedResult.Add("Не указано разведение;-;-;-;-");
                    }

                    results.Add(string.Join(";", splittedResult));
                }

                foreach (var value in optimumSample.Values)
                {
                    string resStr = string.Join(";", value);
                    // The saved field list is the same list that was joined into the row, so
                    // IndexOf finds the row. Replace turns "достаточна" into "оптимальна" in that
                    // row.
                    int id = results.IndexOf(resStr);
                    results[id] = results[id].Replace("достаточна", "оптимальна");
                }
                Console.WriteLine(resultString);
                foreach (string row in results)
                {
                    Console.WriteLine(row);
                }
            }
            else
            {
                // Paired mode: each sample and control is expected to appear twice, as "name;К"
                // and "name;V600mut".
                wellValues.Clear();
                // Builds the same six-slot entries as mode 0, with the same rules for combining
                // replicates.
                foreach (var well in plateLayout.Keys) //fill wellValues with Cts
                {
                    var layoutContent = plateLayout[well][0]; //sample name
                    var layoutOption = plateLayout[well][1]; //К, V600mut
                    if (layoutContent != "")
                    {
                        Well resultWell = plateWells[well];
                        if (layoutOption != "")
                            layoutContent = layoutContent + ";" + layoutOption;
                        if (!wellValues.ContainsKey(layoutContent))
                        {
                            //add ROX
                            wellValues.Add(layoutContent, new List<float?>() { resultWell.rox, resultWell.fam, null, null, null, null });
                        }
                        else
                        {
                            //add ROX
                            wellValues[layoutContent][2] = resultWell.rox;
                            if (wellValues[layoutContent][0] == 0 ^ wellValues[layoutContent][2] == 0)
                            {
                                wellValues[layoutContent][4] = wellValues[layoutContent][0] + wellValues[layoutContent][2];
                            }
                            else
                            {
                                wellValues[layoutContent][4] = (wellValues[layoutContent][0] + wellValues[layoutContent][2]) / 2;
                            }
                            //add FAM
                            wellValues[layoutContent][3] = resultWell.fam;
                            if (wellValues[layoutContent][1] == 0 ^ wellValues[layoutContent][3] == 0)
                            {
                                wellValues[layoutContent][5] = wellValues[layoutContent][1] + wellValues[layoutContent][3];
                            }
                            else
                            {
                                wellValues[layoutContent][5] = (wellValues[layoutContent][1] + wellValues[layoutContent][3]) / 2;
                            }
                        }
                    }
                }

                ctONE = 0;
                // Only the ПКО;К check can set positiveControlPassed to true; the ПКО;V600mut
                // check can only clear it.
                positiveControlPassed = false;

                var ctOneK = 0f; //Ct FAM of the first positive control well, control PCR
                var ctTwoK = 0f; //Ct FAM of the second positive control well, control PCR

                resultLine = "ПКО;";
                if (wellValues.ContainsKey("ПКО;К"))
                {
                    // Slot [1] is read before any defaulting, so ctOneK is always the first
                    // replicate's FAM.
                    ctOneK = (float)wellValues["ПКО;К"][1];
                    resultLine += string.Format("{0:0.0}", wellValues["ПКО;К"][1]);
                    if (wellValues["ПКО;К"][3] == null)
                    {
                        resultLine += ";-;-;";
                        wellValues["ПКО;К"][5] = wellValues["ПКО;К"][1]; //FAM
                        wellValues["ПКО;К"][4] = wellValues["ПКО;К"][0]; //ROX
                    }
                    else
                    {
                        if (wellValues["ПКО;К"][1] == 0 ^ wellValues["ПКО;К"][3] == 0)
                        {
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ПКО;К"][3]) + ";-;-;";
                            // ctTwoK keeps the second well's FAM even when that is 0. The delta
                            // code below ignores a zero ctTwoK, so that replicate simply drops
                            // out.
                            ctTwoK = (float)wellValues["ПКО;К"][3];
                        }
                        else
                        {
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ПКО;К"][3]) + ";" + string.Format("{0:0.0}", wellValues["ПКО;К"][5]) + ";-;";
                            // The second replicate's FAM is kept separately so each V600mut
                            // replicate can be compared with its own control replicate.
                            ctTwoK = (float)wellValues["ПКО;К"][3];
                        }
                    }
                    ctONE = (float)wellValues["ПКО;К"][5];
                    // A combined FAM of 0 fails without a threshold check. Otherwise it must be at
                    // most QCfamK to pass.
                    if (ctONE != 0)
                    {
                        if (ctONE > QCfamK)
                        {
                            resultLine += "Не прошел;возможны ошибки постановки ПЦР, наличие ингибиторов, деградация ПЦР смеси и/или деградация ПКО";
                        }
                        else
                        {
                            positiveControlPassed = true;
                            resultLine += "Прошел;";
                        }
                    }
                    else
                        resultLine += "Не прошел;Ct ПКО не определено";
                    // Removal keeps the control out of the sample loops further down.
                    wellValues.Remove("ПКО;К");
                }
                else
                {
                    // Without ПКО;К, ctONE stays 0, so every later check that needs ctONE reports
                    // it as undetermined.
                    resultLine += "-;-;-;Не найден;";
                }

                float? deltaQCMT = default; //delta Ct of the positive control, V600mut vs control PCR
                // Per-replicate deltas, each V600mut FAM minus the matching control FAM. Either
                // stays null when one side is 0.
                float? deltaQCFirst = default;
                float? deltaQCSecond = default;

                if (wellValues.ContainsKey("ПКО;V600mut"))
                {
                    resultLine += ";" + string.Format("{0:0.0}", wellValues["ПКО;V600mut"][1]);

                    if (wellValues["ПКО;V600mut"][3] == null)
                    {
                        wellValues["ПКО;V600mut"][5] = wellValues["ПКО;V600mut"][1]; //FAM
                        wellValues["ПКО;V600mut"][4] = wellValues["ПКО;V600mut"][0]; //ROX
                        resultLine += ";";
                        // A single V600mut well is compared with the first control replicate only.
                        if (wellValues["ПКО;V600mut"][1] != 0 && ctOneK != 0)
                        {
                            deltaQCMT = (float)wellValues["ПКО;V600mut"][1] - ctOneK;
                            resultLine += string.Format("{0:0.0}", deltaQCMT);
                        }
                        else
                            resultLine += "-";
                    }
                    else
                    {
                        resultLine += " | " + string.Format("{0:0.0}", wellValues["ПКО;V600mut"][3]) + ";";
                        // With two V600mut wells, each one is compared with its own control
                        // replicate: first with ctOneK, second with ctTwoK.
                        if (ctOneK != 0 && wellValues["ПКО;V600mut"][1] != 0)
                        {
                            deltaQCFirst = (float)wellValues["ПКО;V600mut"][1] - ctOneK;
                            resultLine += string.Format("{0:0.0}", deltaQCFirst);
                        }
                        else
                            resultLine += "-";

                        if (ctTwoK != 0 && wellValues["ПКО;V600mut"][3] != 0)
                        {
                            deltaQCSecond = (float)wellValues["ПКО;V600mut"][3] - ctTwoK;
                            resultLine += " | " + string.Format("{0:0.0}", deltaQCSecond);
                            // The two deltas are averaged, or the one available delta is used. For
                            // example, ctOneK 18, ctTwoK 19, V600mut 22 and 24 give deltas 4.0 and
                            // 5.0, so deltaQCMT is 4.5, which is at most TO.
                            if (deltaQCFirst.HasValue)
                                deltaQCMT = (deltaQCFirst.Value + deltaQCSecond.Value) / 2f;
                            else
                                deltaQCMT = deltaQCSecond.Value;
                        }
                        else
                        {
                            if (deltaQCFirst.HasValue)
                                deltaQCMT = deltaQCFirst.Value;
                        }
                    }
                    // TO is printed as its own column so the row shows the threshold it was judged
                    // against.
                    resultLine += ";" + TO.ToString() + ";";
                    if (wellValues["ПКО;V600mut"][5] == 0)
                    {
                        resultLine += "Не прошел;Ct FAM не определено";
                        positiveControlPassed = false;
                    }
                    else
                    {
                        // Checks apply in order: a zero FAM, then a FAM above QCfamAC, then the
                        // delta. Only when all three pass is the control accepted.
                        if (wellValues["ПКО;V600mut"][5] > QCfamAC)
                        {
                            resultLine += "Не прошел;возможны ошибки постановки ПЦР, наличие ингибиторов, деградация ПЦР смеси и/или деградация ПКО";
                            positiveControlPassed = false;
                        }
                        else if (deltaQCMT > TO || deltaQCMT == null)
                        {
                            // A null deltaQCMT fails the control. The > comparison alone gives
                            // false for null, so the explicit null test is what rejects it.
                            resultLine += "Не прошел;Дельта Ct больше ТО или не определено";
                            positiveControlPassed = false;
                        }
                        else
                        {
                            resultLine += "Прошел;";
                        }
                    }
                    wellValues.Remove("ПКО;V600mut");
                }
                else
                {
                    // A missing ПКО;V600mut well fails the positive control even when ПКО;К
                    // passed.
                    resultLine += ";-;-;-;Не найден;";
                    positiveControlPassed = false;
                }
                if (resultLine != "")
                    results.Add(resultLine);

                // Both ОКО reactions are written into this one row, the К part first and then the
                // V600mut part.
                resultLine = "ОКО;";
                negativeControlPassed = false;
                // negativeControlNote starts as ";" and gains text only on a ROX failure.
                // Comparing it with ";" therefore tells whether a separator is needed before the
                // contamination note.
                var negativeControlNote = ";";
                if (wellValues.ContainsKey("ОКО;К"))
                {
                    resultLine += string.Format("{0:0.0}", wellValues["ОКО;К"][1]);
                    if (wellValues["ОКО;К"][3] == null)
                    {
                        resultLine += ";-;-;";
                        wellValues["ОКО;К"][5] = wellValues["ОКО;К"][1]; //FAM
                        wellValues["ОКО;К"][4] = wellValues["ОКО;К"][0]; //ROX
                    }
                    else
                    {
                        if (wellValues["ОКО;К"][1] == 0 ^ wellValues["ОКО;К"][3] == 0)
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ОКО;К"][3]) + ";-;-;";
                        else
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ОКО;К"][3]) + ";" + string.Format("{0:0.0}", wellValues["ОКО;К"][5]) + ";-;";
                    }
                    // The ROX rule is the same as in mode 0: a combined ROX above QCroxK fails.
                    // The failure reason is kept in negativeControlNote so it follows the FAM
                    // verdict.
                    if (wellValues["ОКО;К"][4] > QCroxK)
                    {
                        resultLine += "Не прошел по ROX (Ctrox=" + wellValues["ОКО;К"][4] + "), ";
                        negativeControlNote += "возможно наличие ингибиторов или ошибки постановки ПЦР";
                    }
                    else
                    {
                        // This is the only place the flag becomes true. Every failing ОКО check
                        // after it clears it.
                        negativeControlPassed = true;
                        resultLine += "Прошел по ROX, ";
                    }
                    // A zero FAM passes. The entry is removed here, and removing it again below
                    // does nothing.
                    if (wellValues["ОКО;К"][5] == 0)
                    {
                        wellValues.Remove("ОКО;К");
                        resultLine += "прошел по FAM" + negativeControlNote;
                    }
                    else
                    {
                        if (ctONE != 0)
                        {
                            // The limit is ctONE + 6: with ctONE 18, an ОКО;К FAM of 24 fails and
                            // 24.5 passes.
                            if (wellValues["ОКО;К"][5] <= ctONE + 6)
                            {
                                resultLine += "не прошел по FAM";
                                if (negativeControlNote == ";")
                                    resultLine += negativeControlNote + "возможна контаминация";
                                else
                                    resultLine += negativeControlNote + ", возможна контаминация";
                                negativeControlPassed = false;
                            }
                            else
                            {
                                resultLine += "прошел контроль по FAM" + negativeControlNote;
                            }
                        }
                        else
                        {
                            // Without a ПКО Ct the FAM check cannot run, so this control is not
                            // accepted.
                            negativeControlPassed = false;
                            resultLine += "не проверен по FAM" + negativeControlNote + "Ct ПКО не определено";
                        }
                    }
                    wellValues.Remove("ОКО;К");
                }
                else
                {
                    resultLine += "-;-;-;Не найден;";
                    negativeControlPassed = false;
                }

                // The note is reset so a ROX failure of ОКО;К is not repeated in the V600mut part.
                negativeControlNote = ";";
                if (wellValues.ContainsKey("ОКО;V600mut"))
                {
                    resultLine += ";" + string.Format("{0:0.0}", wellValues["ОКО;V600mut"][1]);
                    if (wellValues["ОКО;V600mut"][3] == null)
                    {
                        wellValues["ОКО;V600mut"][5] = wellValues["ОКО;V600mut"][1]; //FAM
                        wellValues["ОКО;V600mut"][4] = wellValues["ОКО;V600mut"][0]; //ROX
                        resultLine += ";-;-;";
                    }
                    else
                    {
                        if (wellValues["ОКО;V600mut"][1] == 0 ^ wellValues["ОКО;V600mut"][3] == 0)
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ОКО;V600mut"][3]) + ";-;-;";
                        else
                            resultLine += " | " + string.Format("{0:0.0}", wellValues["ОКО;V600mut"][3]) + ";" + string.Format("{0:0.0}", wellValues["ОКО;V600mut"][5]) + ";-;";
                    }
                    // A ROX failure here clears the flag even if ОКО;К passed, so both ОКО
                    // reactions must pass.
                    if (wellValues["ОКО;V600mut"][4] > QCroxK)
                    {
                        resultLine += "Не прошел по ROX (CtROX=" + wellValues["ОКО;V600mut"][4] + "), ";
                        negativeControlNote += "возможно наличие ингибиторов или ошибки постановки ПЦР";
                        negativeControlPassed = false;
                    }
                    else
                    {
                        resultLine += "Прошел по ROX, ";
                    }
                    if (wellValues["ОКО;V600mut"][5] == 0)
                    {
                        resultLine += "прошел по FAM" + negativeControlNote;
                    }
                    else
                    {
                        if (ctONE != 0)
                        {
                            // The same ctONE + 6 limit as for ОКО;К applies to the V600mut
                            // reaction.
                            if (wellValues["ОКО;V600mut"][5] <= ctONE + 6)
                            {
                                resultLine += "не прошел по FAM";
                                if (negativeControlNote == ";")
                                    resultLine += negativeControlNote + "возможна контаминация";
                                else
                                    resultLine += negativeControlNote + ", возможна контаминация";
                                negativeControlPassed = false;
                            }
                            else
                            {
                                resultLine += "прошел по FAM" + negativeControlNote;
                            }
                        }
                        else
                        {
                            resultLine += "не проверен по FAM" + negativeControlNote + "Ct ПКО не определено)";
                        }
                    }
                    wellValues.Remove("ОКО;V600mut");
                }
                else
                {
                    // A missing ОКО;V600mut well fails the negative control.
                    resultLine += ";-;-;-;Не найден;";
                    negativeControlPassed = false;
                }

                if (resultLine != "")
                    results.Add(resultLine);
                // Both ПКО reactions (positiveControlPassed) and both ОКО reactions
                // (negativeControlPassed) must pass. Any missing control forces "not usable".
                if (positiveControlPassed && negativeControlPassed)
                    resultString += "Данные пригодны.";
                else
                {
                    if (resultString != "")
                        resultString = resultString.Insert(0, "Данные не пригодны!");
                    else
                        resultString = "Данные не пригодны!";
                }

                // Only the status line is printed here; the rows are printed after all sample rows
                // are added.
                Console.WriteLine(resultString);

                // Maps a sample name to the joined fields of its control reaction. The next loop
                // appends the mutation fields to these.
                var optimumSample = new Dictionary<string, string>();
                splittedResult.Clear();
                var sampleName = "";
                // Records, per sample, whether the control FAM fell inside the ctONE ± 4 band.
                // Only such samples get a mutation verdict.
                var controlAmountSufficient = new Dictionary<string, bool>();

                foreach (string key in wellValues.Keys)
                {
                    splittedResult.Clear();
                    // Only ";К" keys start a sample row here; the matching ";V600mut" entry is
                    // read in the next loop. controlAmountSufficient.Add throws if two control keys
                    // share the text before the first ";".
                    if (key.Contains(";К"))
                    {
                        // The sample name is the text before the first ";", for example "S1" from
                        // "S1;К".
                        sampleName = key.Substring(0, key.IndexOf(";"));
                        controlAmountSufficient.Add(sampleName, false);

                        if (wellValues[key][3] == null)
                        {
                            splittedResult.Add(string.Format("{0:0.0}", wellValues[key][1]));
                            wellValues[key][5] = wellValues[key][1]; //FAM
                            wellValues[key][4] = wellValues[key][0]; //ROX
                            splittedResult.Add("-");
                        }
                        else
                        {
                            // In the one-zero case the ";-" stays in the same list item, so the
                            // joined text still has one field for the FAMs and one for the
                            // average.
                            if (wellValues[key][1] == 0 ^ wellValues[key][3] == 0)
                                splittedResult.Add(string.Format("{0:0.0}", wellValues[key][1]) + " | " + string.Format("{0:0.0}", wellValues[key][3]) + ";-");
                            else
                            {
                                splittedResult.Add(string.Format("{0:0.0}", wellValues[key][1]) + " | " + string.Format("{0:0.0}", wellValues[key][3]));
                                splittedResult.Add(string.Format("{0:0.0}", wellValues[key][5]));
                            }
                        }
                        // Grading needs both a non-zero control FAM and a non-zero ctONE. Either
                        // being 0 gives "Нет результата".
                        if (wellValues[key][5] != 0 && ctONE != 0)
                        {
                            splittedResult.Add(string.Format("{0:0.0}", wellValues[key][5] - ctONE));
                            // The same bands as mode 0: with ctONE 20, a control FAM of 15 needs
                            // dilution, 25 is not enough, and 22 is sufficient.
                            if (wellValues[key][5] < ctONE - 4)
                                splittedResult.Add("Необходимо развести образец;");
                            else if (wellValues[key][5] > ctONE + 4)
                                splittedResult.Add("Концентрация ДНК не достаточна;необходимо провести повторный анализ, начиная с этапа выделения ДНК из срезов FFPE опухолевой ткани");
                            else
                            {
                                // A verdict without a note ends in ";", so every control part has
                                // the same number of fields.
                                splittedResult.Add("Концентрация ДНК достаточна;");
                                controlAmountSufficient[sampleName] = true;
                            }
                        }
                        else
                        {
                            splittedResult.Add("-");
                            splittedResult.Add("Нет результата;Ctс или Ct ПКО не определено");
                        }
                        // The trailing ";" separates the control fields from the mutation fields
                        // appended in the next loop.
                        optimumSample.Add(sampleName, string.Join(";", splittedResult) + ";");
                    }
                }

                // Each sample with a control reaction gets exactly one row: name, control fields,
                // then mutation fields.
                foreach (var pair in optimumSample)
                {
                    splittedResult.Clear();
                    if (wellValues.ContainsKey(pair.Key + ";V600mut"))
                    {
                        var mutValues = wellValues[pair.Key + ";V600mut"];
                        // The lookup assumes the key has the exact form name + ";К", the same form
                        // the control loop saw.
                        var controlValues = wellValues[pair.Key + ";К"];
                        // deltaKM uses the first replicates and deltaKT the second ones. Each
                        // stays null when its control replicate is 0.
                        float? deltaKM = default;
                        float? deltaKT = default;

                        // controlAmountSufficient is true only when the sample's control FAM lies
                        // within ctONE ± 4. Any other sample gets no mutation verdict.
                        if (controlAmountSufficient[pair.Key])
                        {
                            // A single V600mut well: the delta is its FAM minus the first control
                            // FAM. Positive means non-zero and at most TO. With control 22 and TO
                            // 6.4, V600mut 27 (delta 5.0) is positive, 30 (delta 8.0) is negative,
                            // and 0 is negative.
                            if (mutValues[3] == null)
                            {
                                splittedResult.Add(string.Format("{0:0.0}", mutValues[1]));
                                deltaKM = (float)mutValues[1] - (float)controlValues[1];
                                if (mutValues[1] != 0 && deltaKM <= TO)
                                {
                                    splittedResult.Add(string.Format("{0:0.0}", deltaKM));
                                    splittedResult.Add(TO.ToString());
                                    splittedResult.Add("Положительный;;");
                                }
                                else if (mutValues[1] == 0)
                                {
                                    splittedResult.Add("-;" + TO.ToString());
                                    splittedResult.Add("Отрицательный; не содержит мутацию V600E в гене BRAF или концентрация мутантного аллеля менее предела обнаружения;");
                                }
                                else
                                {
                                    splittedResult.Add(string.Format("{0:0.0}", deltaKM));
                                    splittedResult.Add(TO.ToString());
                                    splittedResult.Add("Отрицательный;не содержит мутацию V600E в гене BRAF или концентрация мутантного аллеля менее предела обнаружения;");
                                }
                            }
                            else
                            {
                                // With two V600mut wells, both FAMs are shown, and the verdict
                                // depends on how many replicates are non-zero.
                                splittedResult.Add(string.Format("{0:0.0}", mutValues[1]) + " | " + string.Format("{0:0.0}", mutValues[3]));
                                if (mutValues[1] != 0 && mutValues[3] != 0)
                                {
                                    // A single control well: only the first V600mut replicate is
                                    // compared with it.
                                    if (controlValues[3] == null)
                                    {
                                        if (controlValues[1] != 0)
                                        {
                                            deltaKM = (float)mutValues[1] - (float)controlValues[1];
                                            splittedResult.Add(string.Format("{0:0.0}", deltaKM) + ";" + TO.ToString());
                                            if (deltaKM <= TO)
                                                splittedResult.Add("Положительный;;");
                                            else
                                                splittedResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения;");
                                        }
                                        else
                                        {
                                            splittedResult.Add("-;" + TO.ToString());
                                            splittedResult.Add("Нет результата;Ctс не определено");
                                        }
                                    }
                                    else
                                    {
                                        // Two control wells: each V600mut replicate is compared
                                        // with the control replicate at the same position.
                                        if (controlValues[1] != 0)
                                            deltaKM = (float)mutValues[1] - (float)controlValues[1];
                                        if (controlValues[3] != 0)
                                            deltaKT = (float)mutValues[3] - (float)controlValues[3];

                                        if (deltaKM.HasValue && deltaKT.HasValue)
                                        {
                                            splittedResult.Add(string.Format("{0:0.0}", deltaKM) + " | " + string.Format("{0:0.0}", deltaKT));
                                            splittedResult.Add(TO.ToString());
                                            // Both deltas at most TO gives "Положительный",
                                            // exactly one gives "Сомнительный", and neither gives
                                            // "Отрицательный". For example, control 22 and 23 with
                                            // V600mut 27 and 31 give 5.0 and 8.0, so the result is
                                            // "Сомнительный" when TO is 6.4.
                                            if (deltaKM <= TO && deltaKT <= TO)
                                                splittedResult.Add("Положительный;;");
                                            else if ((deltaKM <= TO) ^ (deltaKT <= TO))
                                                splittedResult.Add("Сомнительный;");
                                            else
                                                splittedResult.Add("Отрицательный;не содержит мутацию V600E в гене BRAF или концентрация мутантного аллеля менее предела обнаружения;");
                                        }
                                        else if (deltaKM.HasValue && !deltaKT.HasValue)
                                        {
                                            splittedResult.Add(string.Format("{0:0.0}", deltaKM) + ";" + TO.ToString());
                                            if (deltaKM <= TO)
                                                splittedResult.Add("Положительный;;");
                                            else
                                                splittedResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения;");
                                        }
                                        else if (!deltaKM.HasValue && deltaKT.HasValue)
                                        {
                                            splittedResult.Add(string.Format("{0:0.0}", deltaKT) + ";" + TO.ToString());
                                            if (deltaKT <= TO)
                                                splittedResult.Add("Положительный;;");
                                            else
                                                splittedResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения;");
                                        }
                                        else
                                        {
                                            splittedResult.Add("-;" + TO.ToString());
                                            splittedResult.Add("Нет результата; Ctc не определено");
                                        }
                                    }
                                }
                                else
                                {
                                    // When only one V600mut replicate has a FAM, its delta uses
                                    // the matching control replicate, or the other one if that is
                                    // 0. Even a delta at most TO yields only "Сомнительный".
                                    if (mutValues[1] == 0 ^ mutValues[3] == 0)
                                    {
                                        if (mutValues[1] != 0)
                                        {
                                            if (controlValues[1] != 0)
                                                deltaKM = (float)mutValues[1] - (float)controlValues[1];
                                            else if (controlValues[3] != 0)
                                                deltaKM = (float)mutValues[1] - (float)controlValues[3];
                                        }
                                        else
                                        {
                                            if (controlValues[3] != 0)
                                                deltaKM = (float)mutValues[3] - (float)controlValues[3];
                                            else if (controlValues[1] != 0)
                                                deltaKM = (float)mutValues[3] - (float)controlValues[1];
                                        }
                                        splittedResult.Add(string.Format("{0:0.0}", deltaKM) + ";" + TO.ToString());
                                        if (deltaKM <= TO)
                                            splittedResult.Add("Сомнительный;");
                                        else
                                            splittedResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения;");
                                    }
                                    else
                                    {
                                        // Both V600mut replicates at 0 count as negative.
                                        splittedResult.Add("-;" + TO.ToString());
                                        splittedResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения;");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a sufficient control, the V600mut Cts are still shown. Two
                            // values appear only when the control had two replicates.
                            if (controlValues[3] != null)
                                splittedResult.Add(string.Format("{0:0.0}", mutValues[1]) + " | " + string.Format("{0:0.0}", mutValues[3]));
                            else
                                splittedResult.Add(string.Format("{0:0.0}", mutValues[1]));
                            splittedResult.Add("-;" + TO.ToString() + ";Нет результата;В контрольной ПЦР непригодная концентрация ДНК");
                        }
                        // Both of the sample's entries are removed. The loop below therefore sees
                        // only V600mut entries that had no control reaction.
                        wellValues.Remove(pair.Key + ";V600mut");
                    }
                    else
                    {
                        splittedResult.Add("-;-;" + TO.ToString() + ";Не найден;Проверьте верно ли указан тип ПЦР для этого образца");
                    }
                    results.Add(pair.Key + ";" + pair.Value + string.Join(";", splittedResult));
                    wellValues.Remove(pair.Key + ";К");
                }

                // Each V600mut entry left over gets a row whose control part reads "Не найден" and
                // a verdict of "Не может быть оценен".
                foreach (var key in wellValues.Keys)
                {
                    if (key.Contains(";V600mut"))
                    {
                        var mutSampleName = key.Substring(0, key.IndexOf(";"));
                        // A null [3] means a single V600mut well, so one Ct is shown; otherwise
                        // both are shown.
                        if (wellValues[mutSampleName + ";V600mut"][3] == null)
                            results.Add(mutSampleName + ";-;-;-;Не найден;;" + string.Format("{0:0.0}", wellValues[mutSampleName + ";V600mut"][1]) + ";-;" + TO.ToString() + ";Не может быть оценен;Не определено Ctс");
                        else
                            results.Add(mutSampleName + ";-;-;-;Не найден;;" + string.Format("{0:0.0}", wellValues[mutSampleName + ";V600mut"][1]) + " | " + string.Format("{0:0.0}", wellValues[mutSampleName + ";V600mut"][3]) + ";-;" + TO.ToString() + ";Не может быть оценен;Не определено Ctс");
                    }
                }
                foreach (string row in results)
                    Console.WriteLine(row);
            }
            // Both modes end here, passing the status line and the rows to the form's results
            // table.
            mainForm.fillResultsTable(resultString, results);
        }

        /// <summary>
        /// Opens the conclusion form for the rows checked in the results grid. This happens only in
        /// the paired mode.
        /// </summary>
        public static void openConclusionForm()
        {
            if (pcrType != 0)
            {
                Dictionary<string, List<string>> patientsNames = new Dictionary<string, List<string>>();
                foreach (DataGridViewRow row in mainForm.resultsDataGridView.Rows)
                {
                    // Control rows are skipped, and a checked sample name is added only once.
                    if (row.Cells[0].Value.ToString() != "ПКО" && row.Cells[0].Value.ToString() != "ОКО")
                    {
                        // Column 11 holds the selection checkbox. An unset value counts as
                        // unchecked.
                        if (row.Cells[11].Value != null)
                        {
                            if (Convert.ToBoolean(row.Cells[11].Value))
                            {
                                if (!patientsNames.Keys.Contains(row.Cells[0].Value.ToString()))
                                {
                                    // A new patient gets nine fields with fixed defaults at [4]
                                    // and [6], and the value of column 9 at [8].
                                    patientsNames.Add(row.Cells[0].Value.ToString(), new List<string>() { "", "", "", "", "фиксированная формалином и залитая парафином ткань опухоли", "", "Блок ткани в парафине", "", row.Cells[9].Value.ToString() });
                                }
                            }
                        }
                    }

                }

                // The loop walks a copy of the keys, so values in patientsNames can be replaced
                // inside it.
                var patientsNamesTemp = new List<string>(patientsNames.Keys);
                foreach (var name in patientsNamesTemp)
                {
                    // Details already entered for a name are kept instead of the defaults.
                    if (patients.Keys.Contains(name))
                        patientsNames[name] = new List<string>(patients[name]);
                }
                // patients now holds exactly the checked names, so earlier names that are no
                // longer checked drop out.
                patients = new SortedDictionary<string, List<string>>(patientsNames);
                // The selection dialog appears only for two or more patients. Closing it without
                // OK opens no conclusion form.
                if (patients.Count > 1)
                {
                    var p = new ChoosePatientsForm(patients);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        foreach (CheckBox c in p.checkBoxList)
                        {
                            // Checkbox text is used as the patient name, so it must match the
                            // dictionary keys.
                            if (!c.Checked)
                                patients.Remove(c.Text);
                        }
                        // conclusionSave is passed as the same list, so the form can reuse values
                        // from an earlier save or load.
                        conclForm = new ConclusionForm(patients, conclusionSave);
                        conclForm.ShowDialog();
                    }
                }
                else
                {
                    // With zero or one patient the form opens directly, without a choice.
                    conclForm = new ConclusionForm(patients, conclusionSave);
                    conclForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// saveConclusionForm replaces patients with the form's samples and fills the form fields,
        /// so saveConclusion, savePatients and makePDF must run after it.
        /// </summary>
        public static void printPDF(string filePath)
        {
            saveConclusionForm(); //save "programm-wide company details" again 
            // The conclusion file is written only when the form's save checkbox is checked; it
            // goes to the form's cclPath.
            if (conclForm.saveCclCB.Checked)
            {
                saveConclusion();
            }
            // Patients are stored in settings before the form reloads its saved-patient list.
            savePatients();
            conclForm.updateSavedPatients();
            // The PDF receives the patients dictionary that saveConclusionForm just took from the
            // form.
            PDFMaker myPdfMaker = new PDFMaker();
            myPdfMaker.makePDF(patients, filePath);
        }

        /// <summary>
        /// Writes three sections that loadConclusion reads back. The first is the validity text and
        /// one line per grid row, ending with "End of results". The second is the conclusionSave
        /// values, ending with "End of form". The third is one "name^field|field|…" line per
        /// patient.
        /// </summary>
        public static void saveConclusion()
        {
            using (StreamWriter conclusionSr = new StreamWriter(conclForm.cclPath))
            {
                conclusionSr.WriteLine(mainForm.returnResultsValidityLabelText());
                foreach (DataGridViewRow row in mainForm.resultsDataGridView.Rows)
                {
                    var resultRow = "";
                    // Every cell but the last is written followed by ";". The checkbox state is
                    // then appended as "true" or "false".
                    for (int i = 0; i < row.Cells.Count - 1; i++)
                        resultRow += row.Cells[i].Value.ToString() + ";";
                    // Column 11 must be a checkbox cell, or the cast throws. An empty value is
                    // written as "false".
                    var checkBoxCell = (DataGridViewCheckBoxCell)row.Cells[11];
                    if (checkBoxCell.Value != null)
                    {
                        if (Convert.ToBoolean(checkBoxCell.Value))
                            resultRow += "true";
                        else
                            resultRow += "false";
                    }
                    else
                        resultRow += "false";
                    conclusionSr.WriteLine(resultRow);
                }
                conclusionSr.WriteLine("End of results");
                foreach (var entry in conclusionSave)
                {
                    conclusionSr.WriteLine(entry);
                }
                conclusionSr.WriteLine("End of form");
                foreach (string key in patients.Keys)
                {
                    // The name comes before "^", and the details are joined with "|".
                    // loadConclusion splits on these same two characters.
                    conclusionSr.WriteLine(key + "^" + string.Join("|", patients[key]));
                }
            }
        }
        /// <summary>
        /// Fills conclusionSave in a fixed order. [0] to [5] are the company fields, [6] the logo
        /// file name or "", [7] the date, [8] to [10] LPU, equipment and test system, [11] to [19]
        /// three doctor triples of name and two position lines, and [20] the disclaimer.
        /// </summary>
        public static void saveConclusionForm()
        {
            conclusionSave.Clear();
            conclusionSave.AddRange(new string[] { conclForm.companyNameTB.Text, conclForm.companyAdressTB.Text,
                                        conclForm.companyTelTB.Text, conclForm.companyMailTB.Text,
                                        conclForm.companySiteTB.Text, conclForm.companyLicenceTB.Text });
            // Only the logo's file name is stored. The file itself is placed in the Resources
            // folder under the application's base directory.
            if (File.Exists(conclForm.compLogoPath))
            {
                // If a file with that name already exists there, it is kept and referenced as it
                // is, without copying.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "/Resources/" + Path.GetFileName(conclForm.compLogoPath)))
                {
                    conclusionSave.Add(Path.GetFileName(conclForm.compLogoPath));
                }
                else
                {
                    try
                    {
                        File.Copy(conclForm.compLogoPath, AppDomain.CurrentDomain.BaseDirectory + "/Resources/" + Path.GetFileName(conclForm.compLogoPath));
                        conclusionSave.Add(Path.GetFileName(conclForm.compLogoPath));
                    }
                    catch (System.IO.IOException)
                    {
                        // On an IOException while copying, no name is added, so the padding below
                        // stores "" instead.
                        MessageBox.Show("Не удалось скопировать файл логотипа в директорию программы для сохранения шаблона");
                    }
                }
            }
            // This keeps the date at [7] whether or not a logo name was added.
            if (conclusionSave.Count < 7) conclusionSave.Add("");
            // The date is written as day, two-digit month and four-digit year, separated by dots.
            conclusionSave.AddRange(new string[] { conclForm.todayDTP.Value.ToString("d.MM.yyyy"), conclForm.LPUTB.Text,
                                        conclForm.equipmentTB.Text, conclForm.testSystemTB.Text });

            conclusionSave.AddRange(new string[] { conclForm.doc1NameTB.Text, conclForm.doc1PosTB1.Text, conclForm.doc1PosTB2.Text,
                                        conclForm.doc2NameTB.Text, conclForm.doc2PosTB1.Text, conclForm.doc2PosTB2.Text,
                                        conclForm.doc3NameTB.Text, conclForm.doc3PosTB1.Text, conclForm.doc3PosTB2.Text});
            conclusionSave.Add(conclForm.disclaimerTB.Text);
            // The form's sample dictionary replaces patients. saveConclusion, savePatients and
            // makePDF all read this new dictionary.
            patients = conclForm.returnSamplesDict();

        }
        /// <summary>
        /// Reads a file written by saveConclusion. conclForm must already exist, since the loaded
        /// values are passed to it at the end.
        /// </summary>
        public static void loadConclusion(string filePath)
        {
            patients.Clear();
            // The form reads the results section itself. The loop below only collects the form
            // lines and the patient lines.
            mainForm.loadResults(filePath);
            using (StreamReader conclusionSr = new StreamReader(filePath)) 
            {
                // Lines before "End of results" are skipped, lines up to "End of form" go to
                // conclusionSave, and later lines are patients.
                var resultsSection = true;
                var conclusionSection = false;
                conclusionSave.Clear();
                while (!conclusionSr.EndOfStream)
                {
                    var line = conclusionSr.ReadLine();
                    if (!resultsSection)
                    {
                        if (conclusionSection)
                            conclusionSave.Add(line);
                        else
                        {
                            // A patient line must contain "^". Without it IndexOf returns -1 and
                            // Substring throws.
                            var sampleName = line.Substring(0, line.IndexOf("^"));
                            var sampleDetails = line.Substring(line.IndexOf("^") + 1).Split('|');
                            // Repeated names in the file make Add throw, since patients is cleared
                            // only at the start.
                            patients.Add(sampleName, new List<string>(sampleDetails));
                        }
                    }
                    // The flags change after the line is handled, so each marker line is handled
                    // under the section that precedes it.
                    if (line == "End of results")
                    {
                        resultsSection = false;
                        conclusionSection = true;
                    }
                    if (line == "End of form")
                        conclusionSection = false;
                }
                // Form fields are loaded only if the file had form lines. The samples are always
                // passed on.
                if (conclusionSave.Count > 0)
                    conclForm.loadData(conclusionSave);
                conclForm.loadSamples(patients);
            }
        }
        /// <summary>
        /// Adds each patient with a name to the saved patients in application settings, unless
        /// their key is already stored.
        /// </summary>
        public static void savePatients()
        {
            StringCollection patientsIDs = Properties.Settings.Default.PatientsIDs;
            StringCollection patientsData = Properties.Settings.Default.PatientsData;
            foreach (var val in patients.Keys)
            {
                // An empty [0] skips the patient.
                if (patients[val][0] != "")
                {
                    // The key is the first word of [0], a space, and the last four characters of
                    // [1]. For example, [0] "X Y" and [1] "ABC12345" give "X 2345".
                    string name = patients[val][0].Split(' ')[0];
                    // [1] must have at least four characters, or Substring throws.
                    string id = patients[val][1].Substring(patients[val][1].Length - 4);
                    var pat = name + " " + id;
                    // IDs and data are appended together, so the entry at each index of
                    // PatientsIDs belongs to the same index of PatientsData.
                    if (!patientsIDs.Contains(pat) && name != "")
                    {
                        patientsIDs.Add(pat);
                        patientsData.Add(string.Join("|", patients[val]));
                    }
                }
            }

            // The collections are assigned back and saved, so the added entries are kept in the
            // stored settings.
            Properties.Settings.Default.PatientsIDs = patientsIDs;
            Properties.Settings.Default.PatientsData = patientsData;
            Properties.Settings.Default.Save();
        }

        public static void printPlatesLayout()
        {
            // Hands the current layout, with its source and option per well, to LayoutPrinter.
            LayoutPrinter printer = new LayoutPrinter();
            printer.printLayout(plateLayout);
        }
    }
}
