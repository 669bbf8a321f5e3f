/*
 * Drives the form as a user would, one job per test, on a new ValidationForm built before each
 * test and disposed after it, so no list, language or recorded message is shared. Results are read
 * from the grid's list, the status counter, the recorded message boxes and private methods called
 * by reflection.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClientValidationTool.Business;
using NUnit.Framework;

namespace ClientValidationTool.Tests
{
    /// <summary>
    /// One test a job of the user: start, browse, validate, export, switch language, about.
    /// </summary>
    [TestFixture]
    public class JobTests
    {
        FormDriver driver;

        [SetUp]
        public void Start()
        {
            driver = new FormDriver();
        }

        [TearDown]
        public void Close()
        {
            driver.Dispose();
        }

        /// <summary>
        /// A name fault (year 2013), a header fault (total is not the sum of the records) and two
        /// record faults (unbalanced quote in a name, a wrong status).
        /// </summary>
        static string WriteFaultyFile()
        {
            SifFile sif = new SifFile();
            // The header date matches the date in the name, so the old year is reported once, by
            // the file name rule, and not also as a header date mismatch.
            sif.Header[1] = "20130114";
            sif.Header[8] = "9000.00";
            sif.Records[0][3] = "Ali \"Sam";
            sif.Records[1][6] = "X";
            return sif.Write("SIF_1234567_QNB_20130114_0848.csv");
        }

        [Test]
        public void StartOpensInEnglishWithTheErrorsFileLoaded()
        {
            CollectionAssert.IsEmpty(driver.Messages);
            Assert.AreEqual(2, driver.Form.CurrentLanguage);
            Assert.AreEqual("::: WPS - SIF Validation Tool  :::", driver.Form.Text);
            Assert.AreEqual(RightToLeft.No, driver.Form.RightToLeft);
            // The message for a code comes back through the private GetError, which shows the
            // English errors were loaded at start.
            Assert.AreEqual("The file must be a CSV file (.csv) ", driver.Call("GetError", (int)CSVErrors.FileShouldBeCSV));
        }

        [Test]
        public void BrowsePutsTheChosenFileInThePathBox()
        {
            string path = new SifFile().Write();
            // The timer types the path into the dialog and presses its open button while the
            // Browse click waits on the dialog.
            driver.AnswerFileDialog("openFileDialog1", path, driver.Get<Button>("btnBrowse").PerformClick);
            Assert.AreEqual(path, driver.Get<TextBox>("txtFilePath").Text);
        }

        [Test]
        public void ValidateListsTheErrorsGroupedBySourceAndSaysWhenThereAreNone()
        {
            driver.Validate(WriteFaultyFile());
            Assert.AreEqual(new[] { (int)CSVErrors.FileDateYear, (int)SIFErrors.HeaderSumOfRows, (int)SIFErrors.EmployeeNameContent, (int)SIFErrors.RecordStatusValue }, driver.ListedCodes);
            Assert.AreEqual(new[] { "File", "Header", "Record", "Record" }, driver.Listed.Select(r => r.Source).ToArray());
            Assert.AreEqual("The year in the file name must be 2014 or later. Found: 2013", driver.Listed[0].ErrorDescription);
            // A record id is the file name without underscores or extension, a dash and the
            // record's position from 1: the status fault in the second record gives -2.
            Assert.AreEqual("SIF1234567QNB201301140848-2", driver.Listed[3].RecordId);
            Assert.AreEqual("4", driver.Get<ToolStripStatusLabel>("tsErrorsCountNumber").Text);
            Assert.IsTrue(driver.Get<Button>("btnExport").Visible);
            CollectionAssert.IsEmpty(driver.Messages);

            // Validating a clean file replaces the earlier list with an empty one, zeroes the
            // counter, hides Export and shows one Success box.
            driver.Validate(new SifFile().Write());
            CollectionAssert.IsEmpty(driver.Listed);
            Assert.AreEqual("0", driver.Get<ToolStripStatusLabel>("tsErrorsCountNumber").Text);
            Assert.IsFalse(driver.Get<Button>("btnExport").Visible);
            Assert.AreEqual(new[] { "Success: The selected file doesn't have any error" }, driver.Messages);
        }

        [Test]
        public void ExportWritesOneCsvRowPerError()
        {
            driver.Validate(WriteFaultyFile());
            string exported = Path.Combine(SifFile.Folder, "exported.csv");
            File.Delete(exported);
            driver.AnswerFileDialog("saveFileDialog1", exported, driver.Get<Button>("btnExport").PerformClick);

            var rows = CSVReader.GetDataTabletFromCSVFile(exported);
            Assert.AreEqual(4, rows.Count);
            // There is one row per listed error and no title row, but the order need not follow
            // the grid: the first record's name fault is the second row, with five fields, the
            // last empty; hence the order-free comparison below.
            Assert.AreEqual(new[] { "Record", "SIF1234567QNB201301140848-1", "147", "The employee name must not hold unbalanced double quotes. Found: Ali \"Sam", "" }, rows[1]);
            CollectionAssert.AreEquivalent(driver.ListedCodes.Select(c => c.ToString()), rows.Select(r => r[2]));
        }

        [Test]
        public void SwitchLanguageTranslatesTheFormAndTheListedErrors()
        {
            driver.Validate(WriteFaultyFile());
            string english = driver.Listed[0].ErrorDescription;
            driver.Click("btnChangeLanguage");
            Assert.AreEqual(1, driver.Form.CurrentLanguage);
            Assert.AreEqual(RightToLeft.Yes, driver.Form.RightToLeft);
            Assert.IsTrue(driver.Form.RightToLeftLayout);
            Assert.AreEqual("ملف", driver.Listed[0].Source);
            Assert.AreEqual("سجل", driver.Listed[3].Source);
            string arabic = driver.Listed[0].ErrorDescription;
            // A listed description is the current language's message for its code followed by the
            // value found, here the year 2013.
            Assert.AreEqual(driver.Call("GetError", (int)CSVErrors.FileDateYear) + "2013", arabic);
            // At least one character lies in the Arabic Unicode block, so the description is not
            // left in English.
            Assert.IsTrue(arabic.Any(c => c >= '\u0600' && c <= '\u06FF'), arabic);

            driver.Click("btnChangeLanguage");
            Assert.AreEqual(RightToLeft.No, driver.Form.RightToLeft);
            Assert.AreEqual("File", driver.Listed[0].Source);
            Assert.AreEqual(english, driver.Listed[0].ErrorDescription);
        }

        [Test]
        public void AboutOpensInTheCurrentLanguage()
        {
            PictureBox info = driver.Get<PictureBox>("pictureBox2");
            // pictureBox2 has no PerformClick, so its Click is raised directly, and the dialog
            // that opens is caught and closed.
            Form about = driver.CatchDialog(() => RaiseClick(info));
            Assert.AreEqual("About", about.Text);

            driver.Click("btnChangeLanguage");
            about = driver.CatchDialog(() => RaiseClick(info));
            // CatchDialog returns any new visible form, so the type check makes sure it is the
            // About dialog.
            Assert.IsInstanceOf<About>(about);
            Assert.AreEqual("عن البرنامج", about.Text);
            Assert.AreEqual(RightToLeft.Yes, about.RightToLeft);
        }

        /// <summary>
        /// Clicks a control that has no PerformClick, through its Click event.
        /// </summary>
        static void RaiseClick(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { System.EventArgs.Empty });
        }
    }
}
