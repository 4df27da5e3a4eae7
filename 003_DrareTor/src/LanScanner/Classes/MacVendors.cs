using System;
using System.Collections.Generic;
using System.IO;

namespace LanScanner.Classes
{
    class MacVendors
    {
        /// <summary>
        /// Maps uppercase colon-separated OUI prefixes to vendor names. LoadOui adds to and
        /// overrides these entries.
        /// </summary>
        public static readonly Dictionary<string, string> OuiDb = new()
        {
            { "00:1A:79", "Hikvision" },
            { "AC:CC:8E", "Hikvision" },
            { "44:19:B6", "Dahua" },
            { "3C:EF:8C", "Dahua" },
            { "00:12:1C", "Hikvision" },
            { "00:23:63", "Hikvision" },
            { "64:DB:8B", "Hikvision" },
            { "BC:51:FE", "Hikvision" },
            { "4C:11:BF", "Dahua" },
            { "A0:BD:1D", "Dahua" },
            { "F4:F5:D8", "TP-Link" },
            { "C8:3A:35", "Xiaomi" },
            { "DC:A6:32", "Samsung" },
            { "FC:FB:FB", "Apple" },
            { "00:1B:63", "Sony" }
        };
        /// <summary>
        /// Reads tab-separated lines marked "(hex)". The first column is the dash-separated prefix,
        /// converted to colon form, and the third column is the vendor. Later lines overwrite
        /// earlier ones for the same prefix. A missing file leaves the table unchanged, and read
        /// errors are logged rather than thrown.
        /// </summary>
        public static void LoadOui(string path)
        {
            try
            {
                if (File.Exists(path))
                {


                    foreach (var line in File.ReadLines(path))
                    {
                        if (line.Contains("(hex)"))
                        {
                            var parts = line.Split('\t');
                            // Lines with fewer than three tab-separated columns are skipped.
                            if (parts.Length >= 3)
                            {
                                // IEEE's first column holds "(hex)" after the prefix
                                var mac = parts[0].Trim().Split(' ')[0].Replace("-", ":");
                                var vendor = parts[2].Trim();

                                OuiDb[mac] = vendor;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Add("Error while loading OUI : " + ex.Message);
            }
        }
    }
}
