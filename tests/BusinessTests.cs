/*
 * Tests the comma-delimited reader and the IBAN validator directly, without a form. Each IBAN case
 * breaks one check of an IBAN that otherwise passes, so the code returned shows that the checks
 * run in order and stop at the first failure.
 */
using System.IO;
using ClientValidationTool.Business;
using NUnit.Framework;

namespace ClientValidationTool.Tests
{
    [TestFixture]
    public class BusinessTests
    {
        [Test]
        public void CSVReaderKeepsQuotedFieldsWholeAndValuesUntrimmed()
        {
            string path = Path.Combine(SifFile.Folder, "quoted.csv");
            Directory.CreateDirectory(SifFile.Folder);
            // The first row holds a quoted comma, doubled quotes and spaces around f; the blank
            // line between the rows yields no row, hence two rows.
            File.WriteAllText(path, "a,\"b,c\",\"d \"\"e\"\"\", f \n\n1,2\n");
            var rows = CSVReader.GetDataTabletFromCSVFile(path);
            Assert.AreEqual(2, rows.Count);
            Assert.AreEqual(new[] { "a", "b,c", "d \"e\"", " f " }, rows[0]);
            Assert.AreEqual(new[] { "1", "2" }, rows[1]);

            // The quote is never closed, so reading must throw.
            File.WriteAllText(path, "a,\"b\n");
            Assert.Catch(() => CSVReader.GetDataTabletFromCSVFile(path));
        }

        /// <summary>
        /// Four letters then 21 letters or digits, which with QA and two check digits makes the 29
        /// characters passed as the length.
        /// </summary>
        const string Pattern = "[A-Z]{4}[A-Z0-9]{21}";

        /// <summary>
        /// The first case passes; the rest break one check each: 28 characters, an XA prefix, a
        /// digit among the four bank letters, another bank's BIC, a three-letter or null BIC,
        /// swapped check digits, and a hyphen in the check digits, which only the MOD 97 step
        /// rejects because the pattern sees only what follows them.
        /// </summary>
        [TestCase("QA93QNBA000000000000123456789", "QNBAQAQA", IBANValidator.IBAN_VALIDATION_ERROR_CODE.NONE)]
        [TestCase("QA93QNBA00000000000012345678", "QNBAQAQA", IBANValidator.IBAN_VALIDATION_ERROR_CODE.INVALID_LENGTH)]
        [TestCase("XA93QNBA000000000000123456789", "QNBAQAQA", IBANValidator.IBAN_VALIDATION_ERROR_CODE.INVALID_COUNTRY_CODE)]
        [TestCase("QA93QNB1000000000000123456789", "QNBAQAQA", IBANValidator.IBAN_VALIDATION_ERROR_CODE.INVALID_PATTERN)]
        [TestCase("QA93QNBA000000000000123456789", "CBQAQAQA", IBANValidator.IBAN_VALIDATION_ERROR_CODE.INVALID_BANK_CODE)]
        [TestCase("QA93QNBA000000000000123456789", "QNB", IBANValidator.IBAN_VALIDATION_ERROR_CODE.INVALID_BANK_CODE)]
        [TestCase("QA93QNBA000000000000123456789", null, IBANValidator.IBAN_VALIDATION_ERROR_CODE.INVALID_BANK_CODE)]
        [TestCase("QA39QNBA000000000000123456789", "QNBAQAQA", IBANValidator.IBAN_VALIDATION_ERROR_CODE.INVALID_CHECK_DIGITS)]
        [TestCase("QA9-QNBA000000000000123456789", "QNBAQAQA", IBANValidator.IBAN_VALIDATION_ERROR_CODE.INVALID_CHECK_DIGITS)]
        public void IBANValidatorFailsAtTheFirstCheckThatDoesNotHold(string iban, string bic, IBANValidator.IBAN_VALIDATION_ERROR_CODE expected)
        {
            IBANValidator.IBAN_VALIDATION_ERROR_CODE code;
            string message;
            bool valid = IBANValidator.Validate(iban, bic, Pattern, "QA", 29, out code, out message);
            Assert.AreEqual(expected, code);
            Assert.AreEqual(expected == IBANValidator.IBAN_VALIDATION_ERROR_CODE.NONE, valid);
            Assert.AreEqual(valid, message == "");
        }
    }
}
