using System;
using System.IO;
using System.Linq;

namespace ClientValidationTool.Tests
{
    /// <summary>
    /// Writes SIF files to a temporary folder: by default one that validates with no error, with
    /// a payer at QNB and two employees, one at QNB and one at CBQ.
    /// </summary>
    public class SifFile
    {
        public const string ValidName = "SIF_1234567_QNB_20150114_0848.csv";

        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "ClientValidationTool.Tests");

        public string[] Header = { "1234567", "20150114", "0848", "7654321", "", "QNB", "QA93QNBA000000000000123456789", "201501", "8500.00", "2" };

        public string[][] Records =
        {
            new[] { "1", "28463400001", "", "Ali Hassan", "QNB", "QA45QNBA000000000000987654321", "M", "30", "5000.00", "250.00", "0", "0", "0", "", "" },
            new[] { "2", "28463400002", "", "Sara Omar", "CBQ", "QA09CBQA000000000000555555555", "B", "30", "3500.00", "100.00", "2", "0", "0", "Salary", "January" }
        };

        /// <summary>
        /// Writes the title rows, the header and the records, fields joined by commas as they
        /// stand, and returns the path.
        /// </summary>
        public string Write(string name = ValidName)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            File.WriteAllLines(path, new[] { "Header titles", string.Join(",", Header), "Record titles" }
                .Concat(Records.Select(r => string.Join(",", r))));
            return path;
        }
    }
}
