/*
 * Holds one plate well: its identifier is split into a one-character row and an integer column,
 * alongside two float readings and a content label that printMe writes to the console.
 */
using System;

namespace BelbeRel
{
    class Well
    {
        public string wellId;
        public string rowNr;
        public int colNr;
        public float fam;
        public float rox;
        public string content;


        public Well(string wellid)
        {
            wellId = wellid;
            rowNr = wellId.Substring(0, 1); // Uzmi slovo iz ćelije
            // For "B12" this gives row "B" and column 12; a non-numeric remainder makes
            // Int32.Parse throw.
            colNr = Int32.Parse(wellId.Remove(0,1)); // Uzmi broj iz ćelije

        }

        public void printMe()
        {
            string logMessage = "Well print: " + wellId +
                ", " + rowNr +
                ", " + colNr.ToString() +
                ", " + content +
                ", " + fam.ToString() +
                ", " + rox.ToString() + ".";
            Console.WriteLine(logMessage);
        }
    }
}
