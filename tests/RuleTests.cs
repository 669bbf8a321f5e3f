/*
 * Checks the validation rules one at a time: each case edits a valid SIF file to break one rule
 * and expects that rule's code listed under its source. One form serves the whole fixture, so only
 * the recorded messages are cleared before each test, while each validation replaces the grid's
 * list.
 */
using System;
using System.IO;
using System.Linq;
using ClientValidationTool.Business;
using NUnit.Framework;

namespace ClientValidationTool.Tests
{
    /// <summary>
    /// The rules of the file name, the header and the records, and the messages of a run, each
    /// through a file that breaks one rule of an otherwise valid SIF file.
    /// </summary>
    [TestFixture]
    public class RuleTests
    {
        FormDriver driver;

        [TestFixtureSetUp]
        public void Start()
        {
            driver = new FormDriver();
        }

        [TestFixtureTearDown]
        public void Close()
        {
            driver.Dispose();
        }

        [SetUp]
        public void ClearMessages()
        {
            driver.Messages.Clear();
        }

        /// <summary>
        /// Validates the file and asserts that it lists the code under the source.
        /// </summary>
        void AssertListed(string path, Enum code, string source)
        {
            driver.Validate(path);
            // Only presence is checked, so other errors the change causes may be listed as well;
            // the first row with the code must have the expected source.
            CollectionAssert.Contains(driver.ListedCodes, Convert.ToInt32(code));
            Assert.AreEqual(source, driver.Listed.First(r => r.ErrorCode == Convert.ToInt32(code)).Source);
        }

        /// <summary>
        /// Each name changes one part of an otherwise well-formed name: the .txt extension; a
        /// missing time part, reported as a format error; a leading zero or eleven digits in the
        /// number; a letter in it, reported as a sequence format; XYZ, shaped right but not a
        /// listed bank, and QN, shaped wrong; a seven-digit date, month 13, day 32; a three-digit
        /// time, hour 25, minute 60; and February 31, within the month and day ranges but no real
        /// date, so it gets its own code.
        /// </summary>
        [TestCase("SIF_1234567_QNB_20150114_0848.txt", CSVErrors.FileShouldBeCSV)]
        [TestCase("SIF_1234567_QNB_20150114.csv", CSVErrors.FileNameFormat)]
        [TestCase("SIX_1234567_QNB_20150114_0848.csv", CSVErrors.FilePrefix)]
        [TestCase("SIF_0123456_QNB_20150114_0848.csv", CSVErrors.SifNumber)]
        [TestCase("SIF_12345678901_QNB_20150114_0848.csv", CSVErrors.SifNumber)]
        [TestCase("SIF_12345X7_QNB_20150114_0848.csv", CSVErrors.FileSequenceFileFormat)]
        [TestCase("SIF_1234567_XYZ_20150114_0848.csv", CSVErrors.BankName)]
        [TestCase("SIF_1234567_QN_20150114_0848.csv", CSVErrors.BankNameFormat)]
        [TestCase("SIF_1234567_QNB_2015011_0848.csv", CSVErrors.FileDateFormat)]
        [TestCase("SIF_1234567_QNB_20151314_0848.csv", CSVErrors.FileDateMonth)]
        [TestCase("SIF_1234567_QNB_20150132_0848.csv", CSVErrors.FileDateDay)]
        [TestCase("SIF_1234567_QNB_20150114_848.csv", CSVErrors.InvalidTimeFormat)]
        [TestCase("SIF_1234567_QNB_20150114_2548.csv", CSVErrors.FileTimeHours)]
        [TestCase("SIF_1234567_QNB_20150114_0860.csv", CSVErrors.FileTimeMintues)]
        [TestCase("SIF_1234567_QNB_20150231_0848.csv", CSVErrors.FileNameFormatInvalid)]
        public void FileNameRules(string name, CSVErrors code)
        {
            AssertListed(new SifFile().Write(name), code, "File");
        }

        /// <summary>
        /// Each change is "field=value" on the header; the comma here adds an eleventh field. The
        /// cases show its rules: SIF number, date and time must equal the file name's; the payer is
        /// given by exactly one of fields 3 (seven digits) and 4 (eleven digits); the bank must be
        /// listed and its BIC must match the payer IBAN, which is checked for presence, length, QA
        /// prefix and check digits; the payment month is six digits, 201301 being too early and
        /// month 13 out of range; total and count must be present, numeric and not negative, the
        /// total with at most two decimals, the count equal to the records.
        /// </summary>
        [TestCase(SIFErrors.HeaderRecordMismatch, "9=2,extra")]
        [TestCase(SIFErrors.SifNumberFormat, "0=1234568")]
        [TestCase(SIFErrors.HeaderCreationDate, "1=20150115")]
        [TestCase(SIFErrors.HeaderCreationTime, "2=0849")]
        [TestCase(SIFErrors.HeaderPayerMutual, "3=")]
        [TestCase(SIFErrors.HeaderPayerOnly, "4=28463400009")]
        [TestCase(SIFErrors.HeaderPayerCRN, "3=123456")]
        [TestCase(SIFErrors.HeaderPayerCRNString, "3=12345X7")]
        [TestCase(SIFErrors.HeaderPayerQID, "3=", "4=2846340000")]
        [TestCase(SIFErrors.HeaderPayerQIDString, "3=", "4=2846340000X")]
        [TestCase(SIFErrors.HeaderPayerBankNameFormat, "5=QNBXX")]
        [TestCase(SIFErrors.HeaderPayerBankName, "5=XYZ")]
        [TestCase(SIFErrors.HeaderPayerBankBIC, "5=CBQ")]
        [TestCase(SIFErrors.HeaderPayerIBAN, "6=")]
        [TestCase(SIFErrors.HeaderPayerIBANLength, "6=QA93QNBA00000000000012345678")]
        [TestCase(SIFErrors.HeaderPayerIBANPrefix, "6=XA93QNBA000000000000123456789")]
        [TestCase(SIFErrors.HeaderPayerIBANDefferent, "6=QA94QNBA000000000000123456789")]
        [TestCase(SIFErrors.HeaderPaymentMonth, "7=")]
        [TestCase(SIFErrors.HeaderPaymentMonthFormat, "7=20151")]
        [TestCase(SIFErrors.HeaderPaymentMonthError, "7=201301")]
        [TestCase(SIFErrors.HeaderPaymentMonthInvalid, "7=201513")]
        [TestCase(SIFErrors.HeaderTotalAmount, "8=")]
        [TestCase(SIFErrors.HeaderTotalAmountValue, "8=-8500.00")]
        [TestCase(SIFErrors.HeaderTotalAmountDecimal, "8=8500.001")]
        [TestCase(SIFErrors.HeaderTotalAmountNumeric, "8=abc")]
        [TestCase(SIFErrors.HeaderRecordCount, "9=")]
        [TestCase(SIFErrors.HeaderRecordCountValue, "9=3")]
        [TestCase(SIFErrors.HeaderRecordCountInteger, "9=two")]
        public void HeaderRules(SIFErrors code, params string[] changes)
        {
            SifFile sif = new SifFile();
            foreach (string change in changes)
            {
                string[] parts = change.Split(new[] { '=' }, 2);
                // Split at the first '=' only, so the value keeps any later '='; an empty value
                // blanks the field.
                sif.Header[int.Parse(parts[0])] = parts[1];
            }
            AssertListed(sif.Write(), code, "Header");
        }

        /// <summary>
        /// The header is one field, so the nine missing fields are reported blank and the records
        /// are still summed.
        /// </summary>
        [Test]
        public void HeaderWithAnotherDelimiterNamesIt()
        {
            SifFile sif = new SifFile();
            // All ten header fields become one field joined by ';'.
            sif.Header = new[] { string.Join(";", sif.Header) };
            driver.Validate(sif.Write());
            // In listed order: the field count and delimiter errors, then the first field, now the
            // whole joined text, failing the SIF number size, then one error per blank field, then
            // the records' sum against the missing total.
            SIFErrors[] codes = { SIFErrors.HeaderRecordMismatch, SIFErrors.InvalidDelimiter, SIFErrors.SifNumberSize, SIFErrors.HeaderCreationDate, SIFErrors.HeaderCreationTime, SIFErrors.HeaderPayerMutual, SIFErrors.HeaderPayerBankNameFormat, SIFErrors.HeaderPayerIBAN, SIFErrors.HeaderPaymentMonth, SIFErrors.HeaderTotalAmount, SIFErrors.HeaderRecordCount, SIFErrors.HeaderSumOfRows };
            Assert.AreEqual(codes.Select(c => (int)c), driver.ListedCodes);
            Assert.AreEqual("The header uses ';' as the delimiter instead of ',' ", driver.Listed[1].ErrorDescription);
        }

        /// <summary>
        /// Each change is "field=value" in the first record, or "record:field=value"; a value
        /// may hold commas to add fields, and "fields=N" cuts the record to N fields.
        /// </summary>
        [TestCase(SIFErrors.RecordIDEmpty, "0=")]
        [TestCase(SIFErrors.RecordIDLength, "0=1234567")]
        [TestCase(SIFErrors.RecordIDFormat, "0=A1")]
        [TestCase(SIFErrors.RecordIDDuplicate, "1:0=01")]
        [TestCase(SIFErrors.RecordMismatch, "fields=14")]
        [TestCase(SIFErrors.EmployeeEID, "1=")]
        [TestCase(SIFErrors.EmployeeEIDOnly, "2=ABC123456789")]
        [TestCase(SIFErrors.EmployeeQIDFormat, "1=2846340000")]
        [TestCase(SIFErrors.EmployeeQIDDuplecate, "1:1=28463400001")]
        [TestCase(SIFErrors.EmployeeQIDFormatNumber, "1=2846340000X")]
        [TestCase(SIFErrors.EmployeeCardNumberLength, "1=", "2=ABC12345678")]
        [TestCase(SIFErrors.EmployeeCardNumberContent, "1=", "2=ABC\"12345678")]
        [TestCase(SIFErrors.EmployeeCardNumberDuplecate, "1=", "2=ABC123456789", "1:1=", "1:2= ABC123456789")]
        [TestCase(SIFErrors.EmployeeName, "3=")]
        [TestCase(SIFErrors.EmployeeBankNameEmpty, "4=")]
        [TestCase(SIFErrors.EmployeeBankNameFormat, "4=QNBXX")]
        [TestCase(SIFErrors.EmployeeBankName, "4=XYZ")]
        [TestCase(SIFErrors.EmployeeBankNameDefferent, "4=CBQ")]
        [TestCase(SIFErrors.EmployeeIBAN, "5=")]
        [TestCase(SIFErrors.EmployeeIBAN, "1:5=")]
        [TestCase(SIFErrors.EmployeeIBANLengthAllSameBank, "5=QA45QNBA0000000000009876543210")]
        [TestCase(SIFErrors.EmployeeIBANLength, "1:5=QA09CBQA00000000000055555555")]
        [TestCase(SIFErrors.EmployeeIBANPrefix, "1:5=XA09CBQA000000000000555555555")]
        [TestCase(SIFErrors.EmployeeIBANPrefix, "1:5=QA08CBQA000000000000555555555")]
        [TestCase(SIFErrors.RecordStatus, "6=BM")]
        [TestCase(SIFErrors.EmployeeDaysCount, "7=")]
        [TestCase(SIFErrors.EmployeeDaysCountDigit, "7=1000")]
        [TestCase(SIFErrors.EmployeeDaysCountValue, "7=-0")]
        [TestCase(SIFErrors.EmployeeDaysCountInteger, "7=1.5")]
        [TestCase(SIFErrors.EmployeeFixedSalary, "8=")]
        [TestCase(SIFErrors.EmployeeFixedSalaryValue, "8=-5000.00")]
        [TestCase(SIFErrors.EmployeeFixedSalaryDecimal, "8=5000.001")]
        [TestCase(SIFErrors.EmployeeFixedSalaryNumeric, "8=abc")]
        [TestCase(SIFErrors.EmployeeVariableSalary, "9=")]
        [TestCase(SIFErrors.EmployeeVariableSalaryValue, "9=0")]
        [TestCase(SIFErrors.EmployeeVariableSalaryDecimal, "9=1.001")]
        [TestCase(SIFErrors.EmployeeVariableSalaryNumeric, "9=x")]
        [TestCase(SIFErrors.EmployeeLeaveDaysCount, "10=")]
        [TestCase(SIFErrors.EmployeeLeaveDaysCountValue, "10=-1")]
        [TestCase(SIFErrors.EmployeeLeaveDaysCountDigit, "10=1000")]
        [TestCase(SIFErrors.EmployeeLeaveDaysCountDecimal, "10=5.000")]
        [TestCase(SIFErrors.EmployeeLeaveDaysCountInteger, "10=x")]
        [TestCase(SIFErrors.EmployeeRegularOTHours, "11=")]
        [TestCase(SIFErrors.EmployeeRegularOTHoursValue, "11=-1")]
        [TestCase(SIFErrors.EmployeeRegularOTHoursDecimal, "11=1.001")]
        [TestCase(SIFErrors.EmployeeRegularOTHoursNumeric, "11=x")]
        [TestCase(SIFErrors.EmployeeHolidaysOTHours, "12=")]
        [TestCase(SIFErrors.EmployeeHolidaysOTHoursValue, "12=-1")]
        [TestCase(SIFErrors.EmployeeHolidaysOTHoursDecimal, "12=1.001")]
        [TestCase(SIFErrors.EmployeeHolidaysOTHoursNumeric, "12=x")]
        [TestCase(SIFErrors.EmployeeDescriptionContent, "13=a\"b")]
        [TestCase(SIFErrors.EmployeeNotesContent, "14=a\"b")]
        [TestCase(SIFErrors.EmployeeAgentNo, "14=,X")]
        [TestCase(SIFErrors.EmployeeProfileID, "14=,,X")]
        public void RecordRules(SIFErrors code, params string[] changes)
        {
            // Starts from a valid file of at least two records with fields 0 to 14; fields 15 and
            // 16 are reached only through commas in field 14, as the agent number and profile id
            // cases do.
            SifFile sif = new SifFile();
            foreach (string change in changes)
            {
                string[] parts = change.Split(new[] { '=' }, 2);
                string[] place = parts[0].Split(':');
                // A "record:field" place picks that record; a bare field index edits the first
                // record.
                string[] record = sif.Records[place.Length == 2 ? int.Parse(place[0]) : 0];
                // The "fields" key resizes the first record, so a smaller count drops trailing
                // fields, as the field count case does with 14.
                if (parts[0] == "fields")
                    Array.Resize(ref sif.Records[0], int.Parse(parts[1]));
                else
                    record[int.Parse(place.Last())] = parts[1];
            }
            // Some cases compare records: a second record reusing the first's id, QID or card
            // number, even with a leading space, is a duplicate; and a too-long IBAN in the first
            // record and a too-short one in the second, which is at another bank, are reported
            // under different codes.
            AssertListed(sif.Write(), code, "Record");
        }

        [Test]
        public void TextLongerThanItsLimitFails()
        {
            SifFile sif = new SifFile();
            // Each text is exactly its limit: 70 for the name, 50 for the description, 300 for the
            // notes; at the limit nothing is listed.
            sif.Records[0][3] = new string('a', 70);
            sif.Records[0][13] = new string('b', 50);
            sif.Records[0][14] = new string('c', 300);
            driver.Validate(sif.Write());
            CollectionAssert.IsEmpty(driver.Listed);

            // One more character each makes all three fail, listed in field order.
            sif.Records[0][3] += "a";
            sif.Records[0][13] += "b";
            sif.Records[0][14] += "c";
            driver.Validate(sif.Write());
            Assert.AreEqual(new[] { (int)SIFErrors.EmployeeNameLength, (int)SIFErrors.EmployeeDescription, (int)SIFErrors.EmployeeNotes }, driver.ListedCodes);
        }

        [Test]
        public void FileWithoutHeaderOrRecordsGetsOneError()
        {
            string path = Path.Combine(SifFile.Folder, SifFile.ValidName);
            // A file with no lines at all gets only the empty-file error.
            File.WriteAllText(path, "");
            driver.Validate(path);
            Assert.AreEqual(new[] { (int)CSVErrors.EmptyRecord }, driver.ListedCodes);

            // One line is taken as the title line, leaving no header record.
            File.WriteAllText(path, "Header titles\n");
            driver.Validate(path);
            Assert.AreEqual(new[] { (int)SIFErrors.HeaderRecordNotFound }, driver.ListedCodes);

            SifFile sif = new SifFile();
            // Total and count are zeroed so that a file of titles and header alone fails only for
            // its missing records.
            sif.Header[8] = "0";
            sif.Header[9] = "0";
            sif.Records = new string[0][];
            driver.Validate(sif.Write());
            Assert.AreEqual(new[] { (int)SIFErrors.RecordsNotFound }, driver.ListedCodes);
        }

        [Test]
        public void UnreadableFileIsNamedInItsError()
        {
            // A good file is validated first, so the error below must replace its list, and its
            // Success box is cleared.
            driver.Validate(new SifFile().Write());
            driver.Messages.Clear();
            string path = Path.Combine(SifFile.Folder, "SIF_7654321_CBQ_20150114_0848.csv");
            // The second line opens a quote that never closes, so reading throws; the run lists
            // one error naming the file without its extension and shows no message box.
            File.WriteAllText(path, "titles\n\"1234567,20150114\n");
            driver.Validate(path);
            Assert.AreEqual(new[] { (int)CSVErrors.ErrorReading }, driver.ListedCodes);
            Assert.AreEqual("The file could not be read: SIF_7654321_CBQ_20150114_0848", driver.Listed[0].ErrorDescription);
            CollectionAssert.IsEmpty(driver.Messages);
        }

        [Test]
        public void EmptyOrMissingPathIsToldAndListsNothing()
        {
            // A blank path and a path to no file each show a File not found box with its own text
            // and list nothing.
            driver.Validate(" ");
            driver.Validate(Path.Combine(SifFile.Folder, "missing.csv"));
            Assert.AreEqual(new[] { "File not found: Please select a file to validate", "File not found: The file path inserted not found" }, driver.Messages);
            CollectionAssert.IsEmpty(driver.Listed);
        }

        /// <summary>
        /// Content is valid when its double quotes pair up: two or none pass, one or three fail,
        /// and a blank string fails too.
        /// </summary>
        [TestCase("Ali \"Sam\" Omar", true)]
        [TestCase("Ali Omar", true)]
        [TestCase("Ali \"Sam Omar", false)]
        [TestCase("Ali \"S\"am\" Omar", false)]
        [TestCase(" ", false)]
        public void StringContentNeedsBalancedQuotes(string content, bool valid)
        {
            // ValidateStringContent is private, so it is called by reflection and returns a boxed
            // bool.
            Assert.AreEqual(valid, driver.Call("ValidateStringContent", content));
        }
    }
}
