using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;

namespace ClientValidationTool.Business
{
    /// <summary>
    /// Reads a comma-delimited file into its lines, each the list of its fields.
    /// </summary>
    public static class CSVReader
    {
        /// <summary>
        /// A field in double quotes may hold commas and doubled quotes. Values are not trimmed,
        /// and a malformed line throws a MalformedLineException.
        /// </summary>
        public static List<List<string>> GetDataTabletFromCSVFile(string path)
        {
            List<List<string>> rows = new List<List<string>>();
            using (TextFieldParser parser = new TextFieldParser(path))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = false;
                while (!parser.EndOfData)
                {
                    rows.Add(new List<string>(parser.ReadFields()));
                }
            }
            return rows;
        }
    }
}
