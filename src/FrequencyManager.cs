/*
 * Holds a fixed table of five frequency bands, with ranges in MHz, and answers lookups against it.
 * A frequency maps to its band's Ndiv, Reg2 and TxExpand, and a Reg2 value maps back to Ndiv. A
 * frequency can also be checked for validity, or all ranges listed as text. All methods are static
 * and scan the same array in order, so the first matching entry wins.
 */
using System.Collections.Generic;

namespace LX_NanoRadio
{
    public struct FrequencyBand
    {
        public string Band { get; set; }
        public int MinFrequency { get; set; }
        public int MaxFrequency { get; set; }
        public int Ndiv { get; set; }
        public int Reg2 { get; set; }
        public int TxExpand { get; set; }
    }
    
    public class FrequencyManager
    {
        /// <summary>
        /// Band3 (43–57) and Band4 (35–46) overlap, so a frequency such as 45 matches Band3 first.
        /// Gaps such as 33, 100 or anything below 24 match no band.
        /// </summary>
        private static FrequencyBand[] frequencyBands = new FrequencyBand[]
        {
            new FrequencyBand { Band = "Band1", MinFrequency = 384, MaxFrequency = 512, Ndiv = 4, Reg2 = 0, TxExpand = 0 },
            new FrequencyBand { Band = "Band2", MinFrequency = 128, MaxFrequency = 170, Ndiv = 12, Reg2 = 1, TxExpand = 2 },
            new FrequencyBand { Band = "Band3", MinFrequency = 43, MaxFrequency = 57, Ndiv = 36, Reg2 = 4, TxExpand = 8 },
            new FrequencyBand { Band = "Band4", MinFrequency = 35, MaxFrequency = 46, Ndiv = 44, Reg2 = 5, TxExpand = 10 },
            new FrequencyBand { Band = "Band5", MinFrequency = 24, MaxFrequency = 32, Ndiv = 64, Reg2 = 6, TxExpand = 15 }
        };
        
        /// <summary>
        /// Both bounds are inclusive, so 384 and 512 both fall in Band1. The method returns null
        /// when no band contains the frequency.
        /// </summary>
        public static (int Ndiv, int Reg2, int TxExpand)? GetInfoByFreq(double frequency)
        {
            foreach (var band in frequencyBands)
            {
                if (frequency >= band.MinFrequency && frequency <= band.MaxFrequency)
                {
                    return (band.Ndiv, band.Reg2, band.TxExpand);
                }
            }
            return null;
        }
        
        /// <summary>
        /// Each Reg2 in the table is distinct, so at most one band matches. A value not in the
        /// table, such as 2, gives null.
        /// </summary>
        public static int? GetNdivByReg2(int reg2)
        {
            foreach (var band in frequencyBands)
            {
                if (band.Reg2 == reg2)
                {
                    return band.Ndiv;
                }
            }
            return null;
        }
        
        public static bool IsValidFreq(double frequency)
        {
            foreach (var band in frequencyBands)
            {
                if (frequency >= band.MinFrequency && frequency <= band.MaxFrequency)
                {
                    return true;
                }
            }
            return false;
        }
        
        public static string GetInfo()
        {
            var infoLines = new List<string>();
            foreach (var band in frequencyBands)
            {
                infoLines.Add($"{band.Band}: {band.MinFrequency}MHz~{band.MaxFrequency}MHz");
            }
            // Lines are separated by "\n" only, with no trailing newline.
            return string.Join("\n", infoLines);
        }
    }
}
