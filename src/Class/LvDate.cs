/*
 * The text tables of the code converters, read from data\Tile at construction. Each table line
 * holds a one-byte code in characters 0 to 4 ("00 0A") and its text from character 8 to the end;
 * the text \n stands for a line break.
 * Jp22 is Jp2 with 【 and 】 taken out of the texts, since the encoder strips them before matching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CTtoCode.Class
{
    public class LvDate
    {
        public Dictionary<string, int> Jp = ReadTable("data\\Tile\\CT1_J.txt");
        public Dictionary<string, int> Jp2 = ReadTable("data\\Tile\\CT2_J.txt");
        public Dictionary<string, int> Jp22 = new Dictionary<string, int>();
        public Dictionary<string, int> En2 = ReadTable("data\\Tile\\CT2_E.txt");

        public LvDate()
        {
            foreach (var pair in Jp2)
            {
                Jp22.Add(pair.Key.Replace("【", "").Replace("】", ""), pair.Value);
            }
        }

        private static Dictionary<string, int> ReadTable(string cfile)
        {
            var table = new Dictionary<string, int>();
            foreach (var line in File.ReadAllLines(cfile, Encoding.UTF8))
            {
                if (line.Length < 9) continue;
                table.Add(line.Substring(8).Replace("\\n", Environment.NewLine), Convert.ToInt32(line.Substring(0, 5).Replace(" ", ""), 16));
            }
            return table;
        }
    }
}
