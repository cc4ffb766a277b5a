using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace BelbeRel
{
    /// <summary>
    /// Reads the plate export: a header line, then one ';'-separated row per well and dye with the
    /// columns Well, Fluor, Content and Ct, found by name. Only FAM and ROX rows are read.
    /// </summary>
    class CSVReader
    {
        public Dictionary<string, Well> readFile(string filePath)
        {
            Dictionary<string, Well> wells = new Dictionary<string, Well>();
            try
            {
                using (StreamReader csvSr = new StreamReader(filePath))
                {
                    List<string> header = new List<string>(csvSr.ReadLine().Split(';'));
                    int wellCol = header.IndexOf("Well");
                    int fluorCol = header.IndexOf("Fluor");
                    int contentCol = header.IndexOf("Content");
                    int ctCol = header.IndexOf("Ct");
                    if (wellCol < 0 || fluorCol < 0 || contentCol < 0 || ctCol < 0)
                        throw new FormatException("В заголовке нет столбцов Well, Fluor, Content и Ct.");

                    while (!csvSr.EndOfStream)
                    {
                        var values = csvSr.ReadLine().Split(';');
                        string fluor = values[fluorCol].Trim().ToUpper();
                        if (fluor != "FAM" && fluor != "ROX")
                            continue;
                        string wellId = values[wellCol].Trim();
                        if (!wells.ContainsKey(wellId))
                            wells.Add(wellId, new Well(wellId));
                        Well well = wells[wellId];
                        well.content = values[contentCol].Trim();
                        // An empty, "NaN" or "N/A" Ct means no signal, which the evaluation reads as 0.
                        float ct;
                        if (!float.TryParse(values[ctCol].Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out ct) || float.IsNaN(ct))
                            ct = 0;
                        if (fluor == "FAM")
                            well.fam = ct;
                        else
                            well.rox = ct;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось загрузить файл " + Path.GetFileNameWithoutExtension(filePath) + ". " + ex.Message);
            }
            return wells;
        }
    }
}
