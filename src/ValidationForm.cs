/*
 * Validates a salary information file chosen by the user and shows its errors in a grid, in
 * English or Arabic. A Validate click disables the inputs and starts the background worker, whose
 * DoWork runs validateFile. That method fills the shared result list with ErrorResult entries for
 * the file name, the header row and every record row. RunWorkerCompleted then binds that list to
 * the grid and re-enables the inputs. Error texts come from a CSV table that GetErrorsFile loads
 * for the current language and GetError searches by code; changing language reloads that table and
 * rewrites the texts already shown, and Export writes the list to a CSV file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ClientValidationTool.Business;
using ClientValidationTool.Lookups;
using ClientValidationTool.Properties;
using System.IO;
using System.Reflection;
using System.Linq;

namespace ClientValidationTool
{
    public partial class ValidationForm : Form
    {
        /// <summary>
        /// Rows of the error text table: field 0 is the numeric error code as text and field 1 is
        /// its description. GetError scans it. It is replaced only when GetErrorsFile finds the
        /// table file for the current language.
        /// </summary>
        List<List<string>> _errorsCoulmentList;
        // language = 1 (arabic) , 2 (english)
        int _CurrentLanguage;

        #region CTR
        /// <summary>
        /// InitializeComponent builds the controls and wires the click and worker events; the
        /// language and the error texts are set up later, in OnLoad.
        /// </summary>
        public ValidationForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Name of the last validated file without its extension. validateFile sets it before
        /// splitting the name, and btnExport_Click builds the suggested export name
        /// ERRORS_&lt;name&gt;.csv from it.
        /// </summary>
        string fileName = "";
        /// <summary>
        /// Value 1 stands for Arabic and 2 for English; both are compared against CurrentLanguage
        /// throughout the form.
        /// </summary>
        internal const int arabicLanguage = 1;
        const int englishLanguage = 2;
        /// <summary>
        /// Errors of the latest run. validateFile replaces it at the start of each run and appends
        /// to it while the worker runs; RunWorkerCompleted binds it and btnExport_Click writes it
        /// out, so both see only the last run's errors.
        /// </summary>
        List<ErrorResult> result = new List<ErrorResult>();
        /// <summary>
        /// Last non-digit character found in the header's sequence number field. btnChangeLanguage
        /// puts it back into the InvalidDelimiter text when the texts are rebuilt in the other
        /// language.
        /// </summary>
        string invalidDelimiter = "";

        #region Properteis
        /// <summary>
        /// Every text choice reads this value, but not always the same way: GetErrorsFile,
        /// validateFile's messages and btnChangeLanguage treat only 2 as English, so any other
        /// value gives Arabic there, while GetErrorSource treats only 1 as Arabic.
        /// </summary>
        public int CurrentLanguage
        {
            get { return _CurrentLanguage; }
            set { _CurrentLanguage = value; }
        }
        #endregion

        /// <summary>
        /// English is set before GetErrorsFile runs, because the language selects which error table
        /// file is read.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //Set default language = 2 (english) (arabic=1,english=2) ----> _CurrentLanguage = 2
            CurrentLanguage = englishLanguage;
            toolTip1.SetToolTip(btnChangeLanguage, "العربية");

            // relation between (gdvError.datasource) list and (gdvError.Bind list)
            gdvErrors.AutoGenerateColumns = false;

            GetErrorsFile();

        }

        /// <summary>
        /// Loads the error texts for the current language. When the file is missing, a message in
        /// that language is shown and the method returns, so the table loaded earlier, if any, is
        /// kept.
        /// </summary>
        private void GetErrorsFile()
        {
            // The errors file lies in the folder of the executable and is chosen by the current
            // language.
            string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // For example, with CurrentLanguage 2 the path ends in validationErrors.csv; with 1,
            // or any other value, it ends in validationErrors_ar.csv.
            location = Path.Combine(location, CurrentLanguage == englishLanguage ? "validationErrors.csv" : "validationErrors_ar.csv");
            if (!File.Exists(location))
            {
                if (CurrentLanguage == englishLanguage)
                    MessageBox.Show("Validation errors file not exist", "File not exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 else 
                    MessageBox.Show("خطأ أثناء التدقيق - الملف غير موجود", "الملف غير موجود", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                return;
            }
            // Each parsed line becomes one list of fields, which GetError matches by field 0.
            _errorsCoulmentList = CSVReader.GetDataTabletFromCSVFile(location);
        }

     

        #region Events

     
        /// <summary>
        /// Only an OK result copies the chosen path into the text box; cancelling keeps the path
        /// typed or chosen before. The dialog offers .csv files, but validateFile still checks the
        /// extension itself.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            DialogResult dlgResut = openFileDialog1.ShowDialog();
            if (dlgResut == System.Windows.Forms.DialogResult.OK)
                txtFilePath.Text = openFileDialog1.FileName;
        }
        /// <summary>
        /// Starts a run. Every input that could change the path, the language or the results is
        /// disabled here and re-enabled in backgroundWorker1_RunWorkerCompleted. Disabling Validate
        /// also keeps a second click from calling RunWorkerAsync while the worker is busy, which
        /// BackgroundWorker rejects with an exception.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            // hidden export button
            btnExport.Visible = false;
            pbLoading.Visible = true;
            btnBrowse.Enabled = false;
            btnValidate.Enabled = false;
            btnExport.Enabled = false;
            txtFilePath.Enabled = false;
            btnChangeLanguage.Enabled = false;
            // Clearing the data source empties the grid, so the previous file's errors are not
            // shown during the run.
            gdvErrors.DataSource = null;
            // The work itself runs in backgroundWorker1_DoWork, so this handler returns at once.
            backgroundWorker1.RunWorkerAsync();
        }
        /// <summary>
        /// Runs the whole check inside DoWork and reports through the result list rather than a
        /// return value. Checks run in a fixed order: path, extension, file name parts, reading the
        /// rows, the header row (the second parsed row), the record rows from the fourth parsed row
        /// on, then the salary sum. Most failures add an error and continue. A few add an error and
        /// throw, which ends the run with the errors found so far. The outer catch shows exception
        /// details only when no error was recorded.
        /// </summary>
        private void validateFile()
        {
            try
            {

                // A fresh list for each run, so errors of a previous file are never mixed in.
                result = new List<ErrorResult>();
                tsErrorsCountNumber.Text = "0";
                string msg = "";
                string title = "";

                // A blank or missing path shows a message and returns with an empty list, so the
                // completion handler binds nothing and Export stays hidden.
                if (string.IsNullOrWhiteSpace(txtFilePath.Text))
                {
                    if (CurrentLanguage == englishLanguage)
                    {
                        msg = "Please select a file to validate";
                        title = "File not found";
                    }
                    else
                    {
                        msg = "الرجاء اختيار ملف للتحقق منه";
                        title = "لا يوجد ملف";
                    }
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (!System.IO.File.Exists(txtFilePath.Text))
                {
                    if (CurrentLanguage == englishLanguage)
                    {
                        msg = "The file path inserted not found";
                        title = "File not found";
                    }
                    else
                    {
                        msg = "مكان الملف الذي تم ادخاله غير موجود";
                        title = "لا يوجد ملف";
                    }
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                #region Lookup
                // Pattern passed to IBANValidator for the header and employee IBANs: four capital
                // letters followed by 21 capitals or digits, 25 characters in all.
                string IBANRegularExpress = @"[A-Z]{4}[A-Z0-9]{21}";
                #endregion 

                FileInfo f = new FileInfo(txtFilePath.Text);
                #region File Should be CSV
                // Case is ignored, so data.Csv passes. A wrong extension is recorded, but the run
                // goes on and still tries to read the file as CSV.
                if (f.Extension.ToUpper() != ".CSV".ToUpper())
                {
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileShouldBeCSV, GetError((int)CSVErrors.FileShouldBeCSV)));
                }
                #endregion

                //f.Name -> SIF_1102219_DOXB_20150114_0848.csv
                fileName = f.Name.Replace(f.Extension, "");
                List<List<string>> lstRows;
                #region Empty File
                try
                {
                    // A file with no parsed rows gets EmptyRecord and the run ends there. Errors
                    // recorded earlier, such as a wrong extension, stay in the list.
                    lstRows = CSVReader.GetDataTabletFromCSVFile(txtFilePath.Text);

                    if (lstRows.Count == 0)
                    {
                        result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.EmptyRecord, GetError((int)CSVErrors.EmptyRecord)));
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A read failure is recorded with the file name appended, and the exception is
                    // passed on. Because result now holds this entry, the outer catch stays silent
                    // and the error appears in the grid.
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.ErrorReading, GetError((int)CSVErrors.ErrorReading) + fileName));
                    throw ex;
                }
                #endregion
                // The name must split on underscores into exactly five parts: prefix, sequence
                // number, bank short name, date as yyyyMMdd and time as HHmm. For example,
                // SIF_1234567_ABC_20150114_0848 gives five parts, while SIF_1234567_ABC_20150114
                // gives four and is reported.
                string[] fileNameParts = fileName.Split('_');
                #region If The File Name Is Not In Correct Format

                if (fileNameParts.Length != 5)
                {
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileNameFormat, GetError((int)CSVErrors.FileNameFormat) + fileName));
                    // Throwing ends the run, because every later check reads the five name parts.
                    // The outer catch shows nothing, since FileNameFormat is already recorded.
                    throw new Exception();
                }

                #endregion

                #region Get File Name Elements

                string fileNamePrifix = fileNameParts[0];
                string fileNamefileSequenceNumber = fileNameParts[1];
                string fileBankShortName = fileNameParts[2];
                string fileNameFileDate = fileNameParts[3];
                string fileNamefileTime = fileNameParts[4];

                #endregion

                #region File Name Validation

                #region file name prefix should be SIF
                // Compared in upper case, so sif and Sif both pass.
                if (!fileNamePrifix.ToUpper().Equals("SIF"))
                {
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FilePrefix, GetError((int)CSVErrors.FilePrefix) + fileNamePrifix));
                }
                #endregion

                #region File Sequence Should be equal to FileHeaderFileSequenceNumber
                // The sequence part must have 7 or 8 characters and, read as a number, be at least
                // 1000000. For example, 0123456 has 7 characters but parses to 123456 and is
                // reported. 12345AB fails int.Parse and gets FileSequenceFileFormat instead.
                if (fileNamefileSequenceNumber.Length != 8 && fileNamefileSequenceNumber.Length != 7)
                {
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.SifNumber, GetError((int)CSVErrors.SifNumber) + fileNamefileSequenceNumber));
                }
                else
                {
                    try
                    {
                        int sifNumber = int.Parse(fileNamefileSequenceNumber);
                        if (sifNumber < 1000000)
                        {
                            result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.SifNumber, GetError((int)CSVErrors.SifNumber) + fileNamefileSequenceNumber));
                        }
                    }
                    catch (Exception ex)
                    {
                        result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileSequenceFileFormat, GetError((int)CSVErrors.FileSequenceFileFormat) + fileNamefileSequenceNumber));
                    }
                }
                #endregion

                #region file name bank not found
                Agent fileBank = null;
                // The bank part must be 3 or 4 characters long. A 4-character part is trimmed, so
                // ABC with a trailing space becomes ABC. The trimmed value is used for the lookup,
                // for the payer bank comparison and for the record keys below.
                if (fileBankShortName.Length == 3 || fileBankShortName.Length == 4)
                {
                    if (fileBankShortName.Length == 4)
                        fileBankShortName = fileBankShortName.Trim();

                    // Agent names are matched ignoring case. No match records BankName with the
                    // whole file name appended.
                    fileBank = LookupsList.AgentList.Find(a => a.Name.ToUpper() == fileBankShortName.ToUpper());
                    if (fileBank == null)
                        result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.BankName, GetError((int)CSVErrors.BankName) + fileName));
                }
                else
                {
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.BankNameFormat, GetError((int)CSVErrors.BankNameFormat) + fileName));
                }
                #endregion

                #region File Name Format

                // Set when the date or time part is malformed. It skips the ParseExact below and,
                // later, the header date comparison, since both need a well-formed date.
                bool fileNameFormat = false;
                try
                {
                    #region check fileDate element and validation
                    // The date part is read as yyyyMMdd: characters 4 and 5 are the month, and 6
                    // and 7 are the day, so 20150114 gives month 01 and day 14. The range checks
                    // ignore month lengths, so 20150230 passes them and fails in ParseExact below.
                    // Non-digits make int.Parse throw, which lands in the catch as
                    // FileNameFormatInvalid.
                    if (fileNameFileDate.Length != 8)
                    {
                        result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileDateFormat, GetError((int)CSVErrors.FileDateFormat) + fileNameFileDate));
                        fileNameFormat = true;
                    }
                    else
                    {
                        #region check file Date
                        //Check if file Month between (1-12) and if Month Day between (1-31)
                        if (int.Parse(fileNameFileDate.Substring(4, 2)) > 12 || int.Parse(fileNameFileDate.Substring(4, 2)) < 1)
                        {
                            result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileDateMonth, GetError((int)CSVErrors.FileDateMonth) + fileNameFileDate.Substring(4, 2)));
                            fileNameFormat = true;
                        }
                        if (int.Parse(fileNameFileDate.Substring(6, 2)) > 31 || int.Parse(fileNameFileDate.Substring(6, 2)) < 1)
                        {
                            result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileDateDay, GetError((int)CSVErrors.FileDateDay)));
                            fileNameFormat = true;
                        }
                        #endregion
                    }
                    #endregion
                    #region check fileTime element and validation
                    if (fileNamefileTime.Length != 4)
                    {
                        result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.InvalidTimeFormat, GetError((int)CSVErrors.InvalidTimeFormat) + fileNamefileTime));
                        fileNameFormat = true;
                    }
                    else
                    {
                        #region Check Time first two digits of time between (0-24)
                        // Hours up to 24 pass this check, but ParseExact's HH accepts only 00 to
                        // 23. A time of 2400 therefore ends in the catch as FileNameFormatInvalid.
                        if (int.Parse(fileNamefileTime.Substring(0, 2)) > 24)
                        {
                            result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileTimeHours, GetError((int)CSVErrors.FileTimeHours) + fileNamefileTime.Substring(0, 2)));
                            fileNameFormat = true;
                        }
                        #endregion

                        #region Check Time  last digits of time between (0-59)
                        // Substring(2) takes the last two characters, the minutes; a time of 0875
                        // reports 75.
                        if (int.Parse(fileNamefileTime.Substring(2)) > 59)
                        {
                            result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileTimeMintues, GetError((int)CSVErrors.FileTimeMintues) + fileNamefileTime.Substring(2)));
                            fileNameFormat = true;
                        }
                        #endregion
                    }
                    #endregion
                    #region file name is valid
                    if (!fileNameFormat)
                    {
                        // Reached only when every part passed its own check. Date and time are
                        // joined, for example into 201501140848, and parsed with the invariant
                        // culture, so the result does not depend on the machine's settings.
                        DateTime dt = DateTime.ParseExact(fileNameFileDate + fileNamefileTime, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture);

                        #region check file year
                        // File Date not smaller than 2014
                        if (dt.Year < 2014)
                        {
                            result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileDateYear, GetError((int)CSVErrors.FileDateYear) + dt.Year.ToString()));
                        }
                        #endregion
                    }
                    #endregion

                }
                catch (Exception ex)
                {
                    // Any parse failure in this block is reported once, with the whole file name,
                    // in place of the specific check.
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)CSVErrors.FileNameFormatInvalid, GetError((int)CSVErrors.FileNameFormatInvalid) + fileName));
                }
                #endregion




               #endregion

                #region Validation Of Header Record

                #region file header record not found
                // The header is the second parsed row, so fewer than two rows means there is no
                // header. The run ends here because every header check reads headerRow.
                if (lstRows.Count <= 1)
                {
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)SIFErrors.HeaderRecordNotFound, GetError((int)SIFErrors.HeaderRecordNotFound)));
                    throw new Exception();
                }
                #endregion

                #region get first row information
                // Index 0 is not read anywhere in this method. Index 1 is the header, index 2 is
                // skipped, and records start at index 3.
                List<string> headerRow = lstRows[1];
                #endregion

                #region header record element mismatch
                // An empty header row ends the run the same way as a missing one.
                if (headerRow.Count == 0)
                {
                    result.Add(new ErrorResult(ErrorSource.File, "", (int)SIFErrors.HeaderRecordNotFound, GetError((int)SIFErrors.HeaderRecordNotFound)));
                    throw new Exception();
                }
                #endregion

                #region number of element in row should be ten
                // A header with more than ten fields is reported the same way, and the fields
                // after the tenth are never read.
                if (headerRow.Count != 10)
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderRecordMismatch, GetError((int)SIFErrors.HeaderRecordMismatch) + headerRow.Count));
                    // Missing fields are read as blank, so the checks below report them and the
                    // records are still checked.
                    while (headerRow.Count < 10) headerRow.Add("");
                }
                #endregion
                string headerFileSequenceNumber = headerRow[0].Trim();
                #region check SIF number has byte order
                if (headerFileSequenceNumber.Length > 0)
                {
                    // 65279 is U+FEFF, the byte order mark, which can stay at the start of the
                    // first field. It is removed so the length and number checks see only the
                    // value.
                    int firstCharacter = headerFileSequenceNumber[0];
                    if (firstCharacter == 65279) // skip bite order mark
                    {
                        headerFileSequenceNumber = headerFileSequenceNumber.Substring(1);
                    }
                }
                #endregion

                #region the first element of header no must be 7 or 8 digits

                // On a wrong length, the first character that is not a digit is reported as an
                // invalid delimiter, with a comma as the second format argument. For
                // 1234567;20150114 that character is ;, and it is also stored in invalidDelimiter
                // for btnChangeLanguage. SifNumberSize is added whether or not such a character
                // was found.
                if (headerFileSequenceNumber.Length != 8 && headerFileSequenceNumber.Length != 7)
                {
                    for (int i = 0; i < headerFileSequenceNumber.Length; i++)
                    {
                        int intV = 0;
                        if (!int.TryParse(headerFileSequenceNumber[i].ToString(), out intV))
                        {
                            invalidDelimiter = headerFileSequenceNumber[i].ToString();
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.InvalidDelimiter, String.Format(GetError((int)SIFErrors.InvalidDelimiter), headerFileSequenceNumber[i].ToString(), ",")));
                            break;
                        }
                    }
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.SifNumberSize, GetError((int)SIFErrors.SifNumberSize)));
                }
                else
                {
                    try
                    {
                        int i = 0;
                        // A 7 or 8 character header number must parse and equal the file name's
                        // sequence number. A header value of 1234567 matches a name part of
                        // 01234567, since both parse to the same value. If the name part is not
                        // numeric, int.Parse throws and the catch reports SifNumberFormat with the
                        // header value.
                        bool canParse = int.TryParse(headerFileSequenceNumber, out i);
                        if (!canParse) result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.SifNumberFormat, GetError((int)SIFErrors.SifNumberFormat) + headerFileSequenceNumber));
                        else if (int.Parse(fileNamefileSequenceNumber) != i)
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.SifNumberFormat, GetError((int)SIFErrors.SifNumberFormat)));


                    }
                    catch (Exception ex)
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.SifNumberFormat, GetError((int)SIFErrors.SifNumberFormat) + headerFileSequenceNumber));
                    }
                }
                #endregion


                #region The Scond element of header file creation date must be not empty
                // The creation date must be present and 8 characters long after trimming. Only
                // then is it parsed, and only when the file name date was well formed.
                if (String.IsNullOrWhiteSpace(headerRow[1]) || headerRow[1].Trim().Length == 0)
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderCreationDate, GetError((int)SIFErrors.HeaderCreationDate)));
                }
                #endregion

                #region check format of second element in header row
                else if (!String.IsNullOrWhiteSpace(headerRow[1]) && headerRow[1].Trim().Length != 8)
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderCreationDate, GetError((int)SIFErrors.HeaderCreationDate)));
                }
                #endregion

                #region validate the second element in header of file creation date
                else
                {
                    try
                    {
                        if (!fileNameFormat)
                        {
                            // Both dates are parsed as yyyyMMdd, so an impossible header date such
                            // as 20150230 lands in the catch. The equality test then compares the
                            // name's date with the header field as text.
                            DateTime t = DateTime.ParseExact(fileNameFileDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                            DateTime dt = DateTime.ParseExact(headerRow[1].Trim(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);

                            #region file date mustbe equal header file creation date
                            if (!fileNameFileDate.Equals(headerRow[1]))
                            {
                                result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderCreationDate, GetError((int)SIFErrors.HeaderCreationDate)));
                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderCreationDate, GetError((int)SIFErrors.HeaderCreationDate) + headerRow[1].Trim()));
                    }



                }
                #endregion

                #region The Third element of header file creation time must be not empty
                // The creation time follows the same steps as the date: present, 4 characters
                // after trimming, equal to the file name time, and valid as HHmm together with the
                // header date.
                if (String.IsNullOrWhiteSpace(headerRow[2]) || headerRow[2].Trim().Length == 0)
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderCreationTime, GetError((int)SIFErrors.HeaderCreationTime)));
                }
                #endregion

                #region check format of third element in header row
                else if (!String.IsNullOrWhiteSpace(headerRow[2]) && headerRow[2].Trim().Length != 4)
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderCreationTime, GetError((int)SIFErrors.HeaderCreationTime)));
                }
                #endregion

                #region validate the third element in header of file creation time
                else
                {
                    try
                    {
                        if (!fileNamefileTime.Equals(headerRow[2]))
                        {
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderCreationTime, GetError((int)SIFErrors.HeaderCreationTime)));
                        }
                        // Parsing date and time together rejects a time such as 2460. A failure
                        // here is reported under HeaderCreationDate, with the time appended.
                        DateTime dt = DateTime.ParseExact(headerRow[1].Trim() + headerRow[2].Trim(), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderCreationDate, GetError((int)SIFErrors.HeaderCreationDate) + headerRow[2].Trim()));
                    }



                }
                #endregion

                #region Payer QID Validation
                //4th & 5th Cols
                if (String.IsNullOrWhiteSpace(headerRow[3]) && String.IsNullOrWhiteSpace(headerRow[4]))
                {
                    // Exactly one of field 3 (CRN) and field 4 (QID) must be filled: both blank
                    // gives HeaderPayerMutual and both filled gives HeaderPayerOnly. Each filled
                    // field is still checked below, so filling both can add further errors.
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerMutual, GetError((int)SIFErrors.HeaderPayerMutual)));
                }
                else if (!String.IsNullOrWhiteSpace(headerRow[3]) && !String.IsNullOrWhiteSpace(headerRow[4]))
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerOnly, GetError((int)SIFErrors.HeaderPayerOnly)));
                }
                #endregion

                #region Payer CRN Number validations
                if (!String.IsNullOrWhiteSpace(headerRow[3]))
                {
                    // A CRN must be 7 or 8 characters after trimming and must parse as a long.
                    // 12345AB has the right length but fails the parse, so it gets
                    // HeaderPayerCRNString.
                    if (headerRow[3].Trim().Length != 7 && headerRow[3].Trim().Length != 8)
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerCRN, GetError((int)SIFErrors.HeaderPayerCRN)));
                    }
                    else
                    {
                        try
                        {
                            long.Parse(headerRow[3].Trim());

                        }
                        catch (Exception)
                        {
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerCRNString, GetError((int)SIFErrors.HeaderPayerCRNString)));
                        }

                    }
                }
                #endregion

                #region Payer QID Number Validations
                if (!String.IsNullOrWhiteSpace(headerRow[4]))
                {
                    // A QID must be exactly 11 characters and parse as a long, which holds any
                    // 11-digit value. A value that fails the parse gets HeaderPayerQIDString.
                    if (headerRow[4].Trim().Length != 11)
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerQID, GetError((int)SIFErrors.HeaderPayerQID)));
                    }
                    else
                    {
                        try
                        {
                            long.Parse(headerRow[4].Trim());

                        }
                        catch (Exception)
                        {
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerQIDString, GetError((int)SIFErrors.HeaderPayerQIDString)));
                        }

                    }
                }
                #endregion

                #region Payer Bank enitiy exist or not
                Agent agent = null;
                // The length test uses the untrimmed field, so 3 characters, or 4 that may end in
                // a space, are accepted. A blank field becomes empty and fails as a wrong format.
                // agent stays null when the bank is unknown, which later skips the IBANValidator
                // call.
                string strPayerBankName = String.IsNullOrWhiteSpace(headerRow[5]) ? "" : headerRow[5];
                if (strPayerBankName.Length != 3 && strPayerBankName.Length != 4)
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerBankNameFormat, GetError((int)SIFErrors.HeaderPayerBankNameFormat)));
                }
                else
                {
                    if (strPayerBankName.Length == 4) strPayerBankName = strPayerBankName.Trim();
                    agent = LookupsList.AgentList.Find(a => a.Name.ToUpper() == strPayerBankName.ToUpper());

                    // A known bank must also have a BIC. When the header IBAN is filled, its
                    // trimmed text must contain the BIC's first four characters somewhere.
                    if (agent == null)
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerBankName, GetError((int)SIFErrors.HeaderPayerBankName)));
                    else if (agent.BIC == null)
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerBankName, GetError((int)SIFErrors.HeaderPayerBankName)));
                    else if  (!String.IsNullOrWhiteSpace(headerRow[6])  && !headerRow[6].Trim().Contains(agent.BIC.Substring(0, 4)))
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerBankBIC, GetError((int)SIFErrors.HeaderPayerBankBIC)));

                    // The payer bank must be the bank named in the file name, compared ignoring
                    // case; a mismatch is reported with HeaderPayerBankNameFormat.
                    if (!strPayerBankName.ToUpper().Equals(fileBankShortName.ToUpper()))
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerBankNameFormat, GetError((int)SIFErrors.HeaderPayerBankNameFormat)));
                    }
                }
                #endregion

                #region Payer IBAN Validations
                string ibanError = "";
                IBANValidator.IBAN_VALIDATION_ERROR_CODE ibanErrorCode;
                // The header IBAN checks stop at the first failure, in this order: blank, a length
                // other than 29, a prefix other than QA, then IBANValidator with the bank's BIC.
                // The last step runs only when the payer bank was found.
                if (String.IsNullOrWhiteSpace(headerRow[6]))
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerIBAN, GetError((int)SIFErrors.HeaderPayerIBAN)));
                }
                else if (headerRow[6].Trim().Length != 29)
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerIBANLength, GetError((int)SIFErrors.HeaderPayerIBANLength)));
                }
                else if (!headerRow[6].Trim().StartsWith("QA"))
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerIBANPrefix, GetError((int)SIFErrors.HeaderPayerIBANPrefix)));
                }
                else if (agent != null && !IBANValidator.Validate(headerRow[6].Trim(), agent.BIC, IBANRegularExpress, "QA", 29, out ibanErrorCode, out ibanError))
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPayerIBANDefferent, GetError((int)SIFErrors.HeaderPayerIBANDefferent)));
                }
                #endregion

                #region Payment Month Validation
                // The payment month is six characters in yyyyMM form, and its year must be 2014 or
                // later. 201313 fails ParseExact and gets HeaderPaymentMonthInvalid.
                if (String.IsNullOrWhiteSpace(headerRow[7]))
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPaymentMonth, GetError((int)SIFErrors.HeaderPaymentMonth)));
                }
                else if (headerRow[7].Trim().Length != 6)
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPaymentMonthFormat, GetError((int)SIFErrors.HeaderPaymentMonthFormat)));
                }
                else
                {
                    try
                    {
                        DateTime salDate = DateTime.ParseExact(headerRow[7].Trim(), "yyyyMM", System.Globalization.CultureInfo.InvariantCulture);
                        if (salDate.Year < 2014)
                        {
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPaymentMonthError, GetError((int)SIFErrors.HeaderPaymentMonthError)));
                        }
                    }
                    catch (Exception ex)
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderPaymentMonthInvalid, GetError((int)SIFErrors.HeaderPaymentMonthInvalid)));
                    }
                }


                #endregion

                #region Total Amount Validation
                // Stays 0 when the total is blank or not numeric, so the later sum comparison then
                // measures the rows against 0.
                decimal totalAmount = 0;
                if (String.IsNullOrWhiteSpace(headerRow[8]))
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderTotalAmount, GetError((int)SIFErrors.HeaderTotalAmount)));
                }
                else
                {
                    try
                    {
                        // decimal.Parse uses the machine's current culture. A negative total is
                        // reported. The scale check counts the digits written after the point:
                        // 1500.125 has scale 3 and is reported, while 1500.5 has scale 1 and
                        // passes.
                        totalAmount = decimal.Parse(headerRow[8].Trim());
                        if (totalAmount < 0)
                        {
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderTotalAmountValue, GetError((int)SIFErrors.HeaderTotalAmountValue) + headerRow[8].Trim()));
                        }

                        System.Data.SqlTypes.SqlDecimal dec = System.Data.SqlTypes.SqlDecimal.Parse(headerRow[8].Trim());
                        if (dec.Scale > 2)
                        {
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderTotalAmountDecimal, GetError((int)SIFErrors.HeaderTotalAmountDecimal) + headerRow[8].Trim()));
                        }



                    }
                    catch (Exception ex)
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderTotalAmountNumeric, GetError((int)SIFErrors.HeaderTotalAmountNumeric) + headerRow[8].Trim()));
                    }



                }
                #endregion

                #region Records Count Validation
                if (String.IsNullOrWhiteSpace(headerRow[9]))
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderRecordCount, GetError((int)SIFErrors.HeaderRecordCount)));
                }
                else
                {
                    int recordsCount = 0;
                    try
                    {
                        recordsCount = int.Parse(headerRow[9].Trim());
                        // The record count must equal the parsed rows after the first three. For
                        // example, 8 parsed rows mean 5 records are expected.
                        if (recordsCount != lstRows.Count - 3)
                        {
                            result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderRecordCountValue, GetError((int)SIFErrors.HeaderRecordCountValue)));
                        }
                    }
                    catch (Exception ex)
                    {
                        result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderRecordCountInteger, GetError((int)SIFErrors.HeaderRecordCountInteger)));
                    }
                }
                #endregion

                #endregion


                #region Records Validations
                // Prefix of each record's key, built from the file name parts. For
                // SIF_1234567_ABC_20150114_0848 and record ID 12, the key is
                // SIF1234567ABC201501140848-12. The prefix is SIF even when the file's prefix is
                // written in lower case.
                string uniqueKeybase = "SIF" + fileNamefileSequenceNumber + fileBankShortName + fileNameFileDate + fileNamefileTime + "-";
                // Set by any record with fewer than 15 fields; it turns off the header sum check
                // below.
                bool shortRowFound = false;
                // Record IDs seen so far, kept as numbers, so 007 and 7 count as duplicates.
                List<int> recordIDS = new List<int>();
                decimal totalFromEachRow = 0;
                // With three rows or fewer there is no record, and the else branch reports
                // RecordsNotFound under the header source.
                if (lstRows.Count > 3)
                {
                    // An empty first record row is reported under the file source as a missing
                    // header record, and then no row is checked.
                    if (lstRows[3].Count == 0)
                    {
                        result.Add(new ErrorResult(ErrorSource.File, "", (int)SIFErrors.HeaderRecordNotFound, GetError((int)SIFErrors.HeaderRecordNotFound)));
                    }
                    else
                    {
                        List<string> lstCardNumber = new List<string>();
                        List<long> lstEmployeeQID = new List<long>();
                        for (int i = 3; i < lstRows.Count; i++)
                        {
                            // uniqueKey stays empty when the ID is blank, so that row's errors
                            // show no record ID.
                            string uniqueKey = "";
                            // One-based position among the parsed rows, used only in the blank-ID
                            // message.
                            int rowNumber = i + 1;
                            List<string> row = lstRows[i];

                            #region Record ID Validation
                            if (String.IsNullOrWhiteSpace(row[0]))
                            {
                                result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.RecordIDEmpty, GetError((int)SIFErrors.RecordIDEmpty) + rowNumber));
                            }
                            else if (row[0].Trim().Length > 6)
                            {
                                // IDs longer than six characters still get a key, so the row's
                                // later errors can still be told apart.
                                uniqueKey = uniqueKeybase + row[0].Trim();
                                result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.RecordIDLength, GetError((int)SIFErrors.RecordIDLength) + row[0]));
                            }
                            else
                            {
                                uniqueKey = uniqueKeybase + row[0].Trim();
                                try
                                {
                                    // The ID must parse as an int. A repeated value is reported on
                                    // its second and later rows, and the first row with it stays
                                    // clean.
                                    int recordIdValue = int.Parse(row[0].Trim());
                                    if (recordIDS.Exists(r => r == recordIdValue))
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.RecordIDDuplicate, GetError((int)SIFErrors.RecordIDDuplicate)));
                                    }
                                    else
                                    {
                                        recordIDS.Add(recordIdValue);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.RecordIDFormat, GetError((int)SIFErrors.RecordIDFormat)));
                                }
                            }
                            #endregion

                            #region number of records in each row
                            // A row needs at least 15 fields, indices 0 to 14. A shorter row is
                            // reported once, and none of its other fields are checked.
                            if (row.Count < 15)
                            {
                                shortRowFound = true;
                                result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.RecordMismatch, GetError((int)SIFErrors.RecordMismatch) + row.Count.ToString()));
                            }
                            #endregion
                           else
                            {

                                #region Employee QID Validation

                                // Exactly one of field 1 (QID) and field 2 (card number) must be
                                // filled. Both blank or both filled adds one error and skips the
                                // checks on both fields.
                                if (String.IsNullOrWhiteSpace(row[1]) && String.IsNullOrWhiteSpace(row[2]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeEID, GetError((int)SIFErrors.EmployeeEID)));
                                }
                                else if (!String.IsNullOrWhiteSpace(row[1]) && !String.IsNullOrWhiteSpace(row[2]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeEIDOnly, GetError((int)SIFErrors.EmployeeEIDOnly)));
                                }
                                else
                                {

                                #region Employee QID Number validations
                                if (!String.IsNullOrWhiteSpace(row[1]))
                                {
                                    // A QID must be 11 characters after trimming and must parse as
                                    // a long.
                                    if (row[1].Trim().Length != 11)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeQIDFormat, GetError((int)SIFErrors.EmployeeQIDFormat)));
                                    }
                                    else
                                    {
                                        try
                                        {
                                            long employeeQID = long.Parse(row[1].Trim());
                                            // lstEmployeeQID holds the employee QIDs seen so far, so
                                            // the second occurrence of a QID is the one reported
                                            // as a duplicate.
                                            if (lstEmployeeQID.Exists(q => q == employeeQID))
                                            {
                                                result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeQIDDuplecate, GetError((int)SIFErrors.EmployeeQIDDuplecate)));
                                            }
                                            else
                                            {
                                                lstEmployeeQID.Add(employeeQID);
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeQIDFormatNumber, GetError((int)SIFErrors.EmployeeQIDFormatNumber) + row[1]));
                                        }

                                    }
                                }
                                #endregion

                                #region Employee CardNumber Validations
                                if (!String.IsNullOrWhiteSpace(row[2]))
                                {
                                    // Length 12 and content are checked separately, so one card
                                    // number can get both errors. It is still recorded for the
                                    // duplicate test even when invalid.
                                    if (row[2].Trim().Length != 12)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeCardNumberLength, GetError((int)SIFErrors.EmployeeCardNumberLength) + row[2]));
                                    }
                                    if (!ValidateStringContent(row[2]))
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeCardNumberContent, GetError((int)SIFErrors.EmployeeCardNumberContent) + row[2]));
                                    }
                                    // lstCardNumber holds the trimmed card numbers seen so far, so a
                                    // repeat is caught even when its spacing differs.
                                    if (lstCardNumber.Exists(q => q == row[2].Trim()))
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeCardNumberDuplecate, GetError((int)SIFErrors.EmployeeCardNumberDuplecate)));
                                    }
                                    else
                                    {
                                        lstCardNumber.Add(row[2].Trim());
                                    }
                                }
                                #endregion
                                }
                                #endregion

                                #region Employee Name Validation

                                // Holds the employee's bank once found; the IBAN validation below
                                // calls IBANValidator only when it is not null.
                                Agent employeeAgent = null;

                                if (String.IsNullOrWhiteSpace(row[3]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeName, GetError((int)SIFErrors.EmployeeName)));
                                }
                                else
                                {
                                    // Names longer than 70 characters after trimming and names
                                    // with unbalanced quotes are reported independently, so one
                                    // name can get both errors.
                                    if (row[3].Trim().Length > 70)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeNameLength, GetError((int)SIFErrors.EmployeeNameLength) + row[3]));

                                    }
                                    if (!ValidateStringContent(row[3]))
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeNameContent, GetError((int)SIFErrors.EmployeeNameContent) + row[3]));
                                    }
                                }

                                #region Employee Bank Enttiy Validation
                                // Same length rule as the payer bank: 3 characters, or 4 that are
                                // then trimmed to drop a trailing space. Blank values and other
                                // lengths get separate errors.
                                string employeeBankName = String.IsNullOrWhiteSpace(row[4]) ? "" : row[4];
                                if (employeeBankName.Length != 3 && employeeBankName.Length != 4)
                                {
                                    if (employeeBankName.Length == 0)
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeBankNameEmpty, GetError((int)SIFErrors.EmployeeBankNameEmpty)));
                                    else
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeBankNameFormat, GetError((int)SIFErrors.EmployeeBankNameFormat) + row[4]));
                                }
                                else
                                {
                                    if (employeeBankName.Length == 4) employeeBankName = employeeBankName.Trim();
                                    employeeAgent = LookupsList.AgentList.Find(a => a.Name.ToUpper() == employeeBankName.ToUpper());
                                    // A bank without a BIC is reported with the payer bank code
                                    // HeaderPayerBankName. When the employee's bank differs from
                                    // the payer bank, the IBAN in field 5 must contain the first
                                    // four characters of that bank's BIC.
                                    if (employeeAgent == null)
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeBankName, GetError((int)SIFErrors.EmployeeBankName) + row[4]));

                                    else if (employeeAgent.BIC ==null)
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.HeaderPayerBankName, GetError((int)SIFErrors.HeaderPayerBankName) + row[4]));

                                    else if (!employeeBankName.ToUpper().Equals(strPayerBankName.ToUpper()) && row[5] != null && !row[5].Trim().Contains(employeeAgent.BIC.Substring(0, 4)) )
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeBankNameDefferent, GetError((int)SIFErrors.EmployeeBankNameDefferent) + row[4]));
                                        
                                }
                                #endregion

                                #region IBAN Validations
                                ibanError = "";
                                // The IBAN rules depend on whether the employee uses the payer's
                                // bank. At another bank the IBAN must be 29 characters, start with
                                // QA, and pass IBANValidator when the bank was found. At the
                                // payer's bank it must only be present and at most 29 characters.
                                // For example, a 20-character IBAN passes at the payer's bank but
                                // gets EmployeeIBANLength at any other.
                                bool defferntBank = employeeBankName.ToUpper().Equals(strPayerBankName.ToUpper()) ? false : true;

                                if (defferntBank)
                                {
                                    if (row[5] == null || (row[5] != null && String.IsNullOrWhiteSpace(row[5].Trim())))
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeIBAN, GetError((int)SIFErrors.EmployeeIBAN)));
                                    else if (row[5].Trim().Length != 29)
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeIBANLength, GetError((int)SIFErrors.EmployeeIBANLength) + row[5]));
                                    else if (!row[5].Trim().StartsWith("QA"))
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeIBANPrefix, GetError((int)SIFErrors.EmployeeIBANPrefix) + row[5]));
                                    else if (employeeAgent != null && !IBANValidator.Validate(row[5].Trim(), employeeAgent.BIC, IBANRegularExpress, "QA", 29, out ibanErrorCode, out ibanError))
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeIBANPrefix, GetError((int)SIFErrors.EmployeeIBANPrefix) + row[5]));

                                    else
                                    {
                                        if (String.IsNullOrWhiteSpace(row[5]))
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeIBAN, GetError((int)SIFErrors.EmployeeIBAN)));
                                        if (row[5].Trim().Length > 29)
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeIBANPrefix, GetError((int)SIFErrors.EmployeeIBANPrefix) + row[5]));
                                    }

                                }
                                else if (row[5] == null || (row[5] != null && String.IsNullOrWhiteSpace(row[5].Trim())))
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeIBAN, GetError((int)SIFErrors.EmployeeIBAN)));
                                else if (row[5].Trim().Length > 29)
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeIBANLengthAllSameBank, GetError((int)SIFErrors.EmployeeIBANLengthAllSameBank) + row[5]));
                               #endregion

                               #endregion

                                #region Check Record Status (B,M)
                                // The status must be one character, either B or M, ignoring case.
                                // The two tests are separate: a blank field gets both RecordStatus
                                // and RecordStatusValue, XY also gets both, and X gets only
                                // RecordStatusValue.
                                if (!String.IsNullOrWhiteSpace(row[6]) && row[6].Trim().Length != 1 || String.IsNullOrWhiteSpace(row[6]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.RecordStatus, GetError((int)SIFErrors.RecordStatus)));

                                }
                                if (row[6] != null && !row[6].Trim().ToUpper().Equals("B") && !row[6].Trim().ToUpper().Equals("M"))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.RecordStatusValue, GetError((int)SIFErrors.RecordStatusValue) + row[6]));

                                }
                                #endregion  

                                #region Days Count Validation
                                // Days must be at most three characters, parse as an int, and not
                                // be negative. -0 parses to 0 but is still reported because of its
                                // leading minus. 1000 is four characters long and gets
                                // EmployeeDaysCountDigit.
                                if (String.IsNullOrWhiteSpace(row[7]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeDaysCount, GetError((int)SIFErrors.EmployeeDaysCount)));
                                }
                                else if (!String.IsNullOrWhiteSpace(row[7]) && row[7].Trim().Length > 3)
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeDaysCountDigit, GetError((int)SIFErrors.EmployeeDaysCountDigit)));
                                }
                                else
                                {
                                    int daysCount = 0;
                                    try
                                    {
                                        daysCount = int.Parse(row[7].Trim());
                                        if (daysCount < 0 || daysCount == 0 && row[7].Trim().StartsWith("-"))
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeDaysCountValue, GetError((int)SIFErrors.EmployeeDaysCountValue) + row[7].Trim()));
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeDaysCountInteger, GetError((int)SIFErrors.EmployeeDaysCountInteger) + row[7].Trim()));
                                    }

                                }
                                #endregion

                                #region Fixed Salary Validation
                                decimal fixedSalary = 0;
                                if (String.IsNullOrWhiteSpace(row[8]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeFixedSalary, GetError((int)SIFErrors.EmployeeFixedSalary)));
                                }
                                else
                                {
                                    try
                                    {
                                        // Zero is allowed for the fixed salary, but -0 is reported
                                        // through its leading minus.
                                        fixedSalary = decimal.Parse(row[8].Trim());
                                        if (fixedSalary < 0 || fixedSalary == 0 && row[8].Trim().StartsWith("-"))
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeFixedSalaryValue, GetError((int)SIFErrors.EmployeeFixedSalaryValue)));
                                        }
                                        // SqlDecimal.Parse keeps the digits written after the
                                        // point, so 2500.125 has scale 3 and is reported, while
                                        // 2500.10 passes.
                                        System.Data.SqlTypes.SqlDecimal dec = System.Data.SqlTypes.SqlDecimal.Parse(row[8].Trim());
                                        if (dec.Scale > 2)
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeFixedSalaryDecimal, GetError((int)SIFErrors.EmployeeFixedSalaryDecimal)));
                                        }
                                        // Only fixed salaries feed totalFromEachRow, and only
                                        // after both parses succeed. Negative or over-precise
                                        // values are reported and still added. For example, fixed
                                        // salaries of 1000 and 2000.50 make a sum of 3000.50,
                                        // which the header total must equal.
                                        totalFromEachRow += fixedSalary;
                                    }
                                    catch (Exception ex)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeFixedSalaryNumeric, GetError((int)SIFErrors.EmployeeFixedSalaryNumeric)));
                                    }
                                }
                                #endregion

                                #region Variable Salary Validation
                                decimal variableSalary = 0;
                                if (String.IsNullOrWhiteSpace(row[9]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeVariableSalary, GetError((int)SIFErrors.EmployeeVariableSalary)));
                                }
                                else
                                {
                                    try
                                    {
                                        variableSalary = decimal.Parse(row[9].Trim());
                                        // Unlike the fixed salary, zero is reported here too, so
                                        // the variable salary must be greater than 0: both 0 and
                                        // 0.00 get EmployeeVariableSalaryValue.
                                        if (variableSalary < 0 || variableSalary == 0 || (variableSalary == 0 && row[9].Trim().StartsWith("-")))
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeVariableSalaryValue, GetError((int)SIFErrors.EmployeeVariableSalaryValue)));
                                        }
                                        System.Data.SqlTypes.SqlDecimal dec = System.Data.SqlTypes.SqlDecimal.Parse(row[9].Trim());
                                        if (dec.Scale > 2)
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeVariableSalaryDecimal, GetError((int)SIFErrors.EmployeeVariableSalaryDecimal) + row[9].Trim()));
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeVariableSalaryNumeric, GetError((int)SIFErrors.EmployeeVariableSalaryNumeric) + row[9].Trim()));
                                    }
                                }
                                #endregion

                                #region Leave Days Count
                                if (String.IsNullOrWhiteSpace(row[10]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeLeaveDaysCount, GetError((int)SIFErrors.EmployeeLeaveDaysCount)));
                                }
                                else
                                {
                                    decimal leaveDays = 0;
                                    try
                                    {
                                        // Leave days may be fractional but must not be negative or
                                        // above 999. The scale comes from the parsed decimal,
                                        // which keeps the digits written after the point, so 1.500
                                        // counts as scale 3 and is reported.
                                        leaveDays = decimal.Parse(row[10].Trim());
                                        if (leaveDays < 0 || (leaveDays == 0 && row[10].Trim().StartsWith("-")))
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeLeaveDaysCountValue, GetError((int)SIFErrors.EmployeeLeaveDaysCountValue) + row[10].Trim()));
                                        }
                                        if (leaveDays > 999)
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeLeaveDaysCountDigit, GetError((int)SIFErrors.EmployeeLeaveDaysCountDigit) + row[10].Trim()));
                                        }

                                        System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal(leaveDays);
                                        if (dec.Scale > 2)
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeLeaveDaysCountDecimal, GetError((int)SIFErrors.EmployeeLeaveDaysCountDecimal) + row[10].Trim()));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeLeaveDaysCountInteger, GetError((int)SIFErrors.EmployeeLeaveDaysCountInteger) + row[10].Trim()));
                                    }
                                }
                                #endregion

                                #region Regular OT Hours
                                decimal regularOTHours = 0;
                                if (String.IsNullOrWhiteSpace(row[11]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeRegularOTHours, GetError((int)SIFErrors.EmployeeRegularOTHours)));
                                }
                                else
                                {
                                    try
                                    {
                                        // Regular overtime follows the same rule as leave days,
                                        // without the upper limit of 999.
                                        regularOTHours = decimal.Parse(row[11].Trim());
                                        if (regularOTHours < 0 || (regularOTHours == 0 && row[11].Trim().StartsWith("-")))
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeRegularOTHoursValue, GetError((int)SIFErrors.EmployeeRegularOTHoursValue) + row[11].Trim()));
                                        }
                                        System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal(regularOTHours);
                                        if (dec.Scale > 2)
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeRegularOTHoursDecimal, GetError((int)SIFErrors.EmployeeRegularOTHoursDecimal) + row[11].Trim()));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeRegularOTHoursNumeric, GetError((int)SIFErrors.EmployeeRegularOTHoursNumeric) + row[11].Trim()));
                                    }
                                }
                                #endregion

                                #region Holiday OT Hours
                                decimal holidayOTHours = 0;
                                if (String.IsNullOrWhiteSpace(row[12]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeHolidaysOTHours, GetError((int)SIFErrors.EmployeeHolidaysOTHours)));
                                }
                                else
                                {
                                    try
                                    {
                                        holidayOTHours = decimal.Parse(row[12].Trim());
                                        if (holidayOTHours < 0 || (holidayOTHours == 0 && row[12].Trim().StartsWith("-")))
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeHolidaysOTHoursValue, GetError((int)SIFErrors.EmployeeHolidaysOTHoursValue) + row[12].Trim()));
                                        }
                                        System.Data.SqlTypes.SqlDecimal dec = System.Data.SqlTypes.SqlDecimal.Parse(row[12].Trim());
                                        if (dec.Scale > 2)
                                        {
                                            result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeHolidaysOTHoursDecimal, GetError((int)SIFErrors.EmployeeHolidaysOTHoursDecimal) + row[12].Trim()));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeHolidaysOTHoursNumeric, GetError((int)SIFErrors.EmployeeHolidaysOTHoursNumeric) + row[12].Trim()));
                                    }
                                }
                                #endregion




                                #region Any description
                                // The description is optional. When present, it must be at most 50
                                // characters after trimming, and only a short enough value is
                                // checked for balanced quotes. The notes below follow the same
                                // rule with a limit of 300.
                                if (!String.IsNullOrWhiteSpace(row[13]))
                                {
                                    if (row[13].Trim().Length > 50)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeDescription, GetError((int)SIFErrors.EmployeeDescription)));
                                    }
                                    else if (!ValidateStringContent(row[13]))
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeDescriptionContent, GetError((int)SIFErrors.EmployeeDescriptionContent)));

                                    }

                                }
                                #endregion

                                #region Notes
                                if (!String.IsNullOrWhiteSpace(row[14]))
                                {
                                    if (row[14].Trim().Length > 300)
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeNotes, GetError((int)SIFErrors.EmployeeNotes)));
                                    }
                                    else if (!ValidateStringContent(row[14]))
                                    {
                                        result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeNotesContent, GetError((int)SIFErrors.EmployeeNotesContent) + row[14]));
                                    }
                                }
                                #endregion

                                #region Agent Employee Number
                                // Fields 15 and 16 may be absent, but when present they must be
                                // blank; any value there is reported.
                                if (row.Count >= 16 && !String.IsNullOrWhiteSpace(row[15]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeAgentNo, GetError((int)SIFErrors.EmployeeAgentNo)));
                                }
                                #endregion

                                #region Profile ID
                                if (row.Count >= 17 && !String.IsNullOrWhiteSpace(row[16]))
                                {
                                    result.Add(new ErrorResult(ErrorSource.Record, uniqueKey, (int)SIFErrors.EmployeeProfileID, GetError((int)SIFErrors.EmployeeProfileID)));
                                }
                                #endregion
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.RecordsNotFound, GetError((int)SIFErrors.RecordsNotFound)));
                }
                #endregion

                #region Total From Header Row not equal To total from each Row

                // A row with fewer than 15 fields never adds its fixed salary to totalFromEachRow.
                // shortRowFound therefore turns the sum check off whenever any row was short, so a
                // short row is not reported a second time as a total mismatch.
                if (totalFromEachRow.CompareTo(totalAmount) != 0 && !shortRowFound)
                {
                    // The comparison is by value, so a header total of 3000.00 matches rows
                    // summing to 3000.
                    result.Add(new ErrorResult(ErrorSource.Header, "", (int)SIFErrors.HeaderSumOfRows, GetError((int)SIFErrors.HeaderSumOfRows)));
                }
                #endregion

                // With no error at all, a success message is shown. The empty list is still bound
                // afterwards, which sets the count to 0 and hides Export.
                if (result.Count == 0)
                {
                    if (CurrentLanguage == englishLanguage)
                    {
                        msg = "The selected file doesn't have any error";
                        title = "Success";
                    }
                    else
                    {
                        msg = "الملف الذي تم اختياره لا يحتوي على أخطاء";
                        title = "نجاح";
                    }
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            catch (Exception ex)
            {
                // Recorded errors already explain why the run stopped, including runs ended on
                // purpose with throw, so details are shown only when the list is empty.
                if (result.Count == 0) //any exception in un defined error
                    MessageBox.Show(ex.Message + @"----------------" + Environment.NewLine + ex.StackTrace + Environment.NewLine + @"----------------" + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }


        }

        /// <summary>
        /// Returns the table text for a code followed by one space, so callers can append a detail
        /// directly. The first row whose field 0 equals the code as text wins, and an unknown code
        /// gives an empty string. For example, code 105 with a row 105,Invalid name gives Invalid
        /// name followed by a space.
        /// </summary>
        private string GetError(int code)
        {
            string errorDes = "";
            foreach (var err in _errorsCoulmentList)
            {
                if (err[0].Equals(code.ToString()))
                {
                    errorDes = err[1] + " ";
                    break;
                }
            }
            return errorDes;
        }

        /// <summary>
        /// Writes the last run's errors in the order they were found, not the grid's sorted order.
        /// Each error is one line of quoted fields: source, record key, code and description, each
        /// followed by a comma. The record key is written only for the record source, and a single
        /// space otherwise. The suggested name is ERRORS_ plus the validated file name, and an
        /// existing file is overwritten using Encoding.Default.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            StringBuilder strErrorFile = new StringBuilder();
            foreach (var r in result)
            {
                AppendString(strErrorFile, r.Source);

                // Source holds the text BindResults set in the language of that moment, so both
                // the English and the Arabic label are tested.
                if (r.Source == "Record" || r.Source == "سجل")
                    AppendString(strErrorFile, r.RecordId);
                else AppendString(strErrorFile, " ");
                AppendString(strErrorFile, r.ErrorCode.ToString());
                AppendString(strErrorFile, r.ErrorDescription);

                strErrorFile.Append(Environment.NewLine);
            }
            saveFileDialog1.FileName = "ERRORS_" + fileName + ".csv";
            DialogResult dlgResut = saveFileDialog1.ShowDialog();
            if (dlgResut == System.Windows.Forms.DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false, Encoding.Default))
                {
                    sw.Write(strErrorFile.ToString());
                    sw.Flush();
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Doubles each quote, wraps the field in quotes and ends it with a comma.
        /// </summary>
        static string AppendString(StringBuilder strErrorFile, string item)
        {
            // A null item is written as an empty quoted field. For ab"c the builder receives
            // "ab""c" followed by a comma.
            var safeValue = item ?? "";
            safeValue = safeValue.Replace("\"", "\"\"");
            strErrorFile.Append("\"").Append(safeValue).Append("\",");
            return safeValue;
        }

        /// <summary>
        /// Sorts a copy of the list by SourceId, so grid rows are grouped by source while the field
        /// keeps the found order for export; OrderBy is stable, so each group keeps its found order
        /// too. Source texts are set on the same objects through result, the list the completion
        /// handler passes in. The columns pick properties by DataPropertyName, and Export is shown
        /// only when there is something to export.
        /// </summary>
        private void BindResults(List<ErrorResult> results)
        {
            results = results.OrderBy(d => d.SourceId).ToList();
            tsErrorsCountNumber.Text = results.Count.ToString();
            result.ForEach(r => r.Source = GetErrorSource(r.SourceId));
            gdvErrors.DataSource = results;
            btnExport.Visible = results.Count > 0;


        }
        #region ChangeLang
        /// <summary>
        /// Switches every visible text, the layout direction and the language value, then reloads
        /// the error table and rewrites the rows already shown. Column headers are set by index, so
        /// they depend on the grid's column order: source, record ID, code, description, then the
        /// hidden SourceId.
        /// </summary>
        private void btnChangeLanguage_Click(object sender, EventArgs e)
        {
            #region Change Language texts
            if (CurrentLanguage == englishLanguage)
            {
                tsErrorsCount.Text = "عدد الأخطاء :";
                lblUploadFile.Text = "تحميل الملف";
                lblValidationResults.Text = "نتائج التدقيق";
                btnBrowse.Text = "إظهار";
                btnExport.Text = "تصدير";
                btnValidate.Text = "تدقيق";
                Text = "::: نظام ضمان رواتب وأجورالعاملين - نموذج تدقيق ملف الرواتب والأجورالخاصة بالعاملين :::";
                btnChangeLanguage.Text = "E";
                toolTip1.SetToolTip(btnChangeLanguage, "English");
                toolTip1.SetToolTip(pictureBox2, "عن البرنامج");


                gdvErrors.Columns[0].HeaderText = "مصدر الخطأ";
                gdvErrors.Columns[1].HeaderText = "رقم السجل";
                gdvErrors.Columns[2].HeaderText = "رمز الخطأ";
                gdvErrors.Columns[3].HeaderText = "وصف الخطأ";

                //set current language arabic 1
                CurrentLanguage = arabicLanguage;
                // Mirrors the form for Arabic; RightToLeftLayout also flips the positions of the
                // controls.
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                RightToLeftLayout = true;

            }
            else
            {
                tsErrorsCount.Text = "Errors Count :";
                lblUploadFile.Text = "Upload File";
                lblValidationResults.Text = "Validation Results";
                btnBrowse.Text = "Browse";
                btnExport.Text = "Export";
                btnValidate.Text = "Validate";
                Text = "::: WPS - SIF Validation Tool  :::";
                btnChangeLanguage.Text = "ع";
                toolTip1.SetToolTip(btnChangeLanguage, "العربية");
                toolTip1.SetToolTip(pictureBox2, "About");

                gdvErrors.Columns[0].HeaderText = "Error Source";
                gdvErrors.Columns[1].HeaderText = "Record ID";
                gdvErrors.Columns[2].HeaderText = "Error Code";
                gdvErrors.Columns[3].HeaderText = "Error Description";

                //set current language english 2
                CurrentLanguage = englishLanguage;
                RightToLeft = System.Windows.Forms.RightToLeft.No;
                RightToLeftLayout = false;

            }
            #endregion

            // The errors file is reloaded so that GetError returns text in the new language before
            // the grid rows are rewritten. The previous texts are kept to find each row's detail.
            List<List<string>> previousErrors = _errorsCoulmentList;
            GetErrorsFile();

            #region change language for Text that retrun from db inside result set(Errors)
            if (gdvErrors.Rows.Count > 0)
            {
                for (int i = 0; i < gdvErrors.Rows.Count; i++)
                {
                    // Cell 2 of each row holds the error code as text, which is parsed back to
                    // look up the new text.
                    string errorCodeValue = gdvErrors.Rows[i].Cells[2].FormattedValue.ToString();
                    string errorMsg = GetError(Int32.Parse(errorCodeValue));
                    // The delimiter text is rebuilt from the stored character rather than
                    // recovered from the old cell.
                    if (errorCodeValue == ((int)SIFErrors.InvalidDelimiter).ToString())
                        errorMsg = string.Format(errorMsg, invalidDelimiter, ",");

                    string errorDescription = gdvErrors.Rows[i].Cells[3].Value.ToString();
                    // The detail appended after the previous description and GetError's trailing
                    // space is kept unchanged. Only the description in front of it is replaced
                    // with the new language. A formatted InvalidDelimiter text, shorter than its
                    // description, has no detail.
                    int detailStart = previousErrors.Find(err => err[0].Equals(errorCodeValue))[1].Length + 1;
                    // For example, an old description Bad name has 8 characters, which gives a
                    // detailStart of 9. A cell Bad name ABC then keeps ABC, and the new text is
                    // put in front of it.
                    string errorDetail = errorDescription.Length > detailStart ? errorDescription.Substring(detailStart) : "";
                    gdvErrors.Rows[i].Cells[3].Value = errorMsg + errorDetail;

                    // Cell 4 is the hidden SourceId column; its number gives the source label in
                    // the new language.
                    string sourceId = gdvErrors.Rows[i].Cells[4].Value.ToString();
                    gdvErrors.Rows[i].Cells[0].Value = GetErrorSource(int.Parse(sourceId));
                }
            }
            #endregion



        }

        /// <summary>
        /// Maps the numeric source to a File, Header or Record label: Arabic when the language is
        /// 1, English otherwise. Enum.Parse accepts a number that matches no member, and such a
        /// value returns an empty string.
        /// </summary>
        private string GetErrorSource(int sourceId)
        {
            string errorSource = "";
            ErrorSource s = (ErrorSource)Enum.Parse(typeof(ErrorSource), sourceId.ToString());

            if (s == ErrorSource.File)
                errorSource = CurrentLanguage == arabicLanguage ? "ملف" : "File";
            else if (s == ErrorSource.Header)
                errorSource = CurrentLanguage == arabicLanguage ? "عنوان" : "Header";
            else if (s == ErrorSource.Record)
                errorSource = CurrentLanguage == arabicLanguage ? "سجل" : "Record";

            return errorSource;

        }
        #endregion
        #region backround worker events
        /// <summary>
        /// Runs on a thread pool thread. Any exception that escapes validateFile is shown here, so
        /// the worker completes without an error and RunWorkerCompleted binds whatever result
        /// holds.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                validateFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Raised after DoWork ends, on the thread that started the worker. It binds the list and
        /// re-enables the controls disabled in btnValidate_Click. Export is enabled again but stays
        /// hidden unless BindResults found errors.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BindResults(result);
            pbLoading.Visible = false;
            btnBrowse.Enabled = true;
            btnValidate.Enabled = true;
            btnExport.Enabled = true;
            btnChangeLanguage.Enabled = true;
            txtFilePath.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Blank text fails. Text that contains quotes fails when its quotes are unbalanced: exactly
        /// one quote or an odd number of them. Example: a"b fails, "ab" passes, a"b"c" fails.
        /// </summary>
        private bool ValidateStringContent(string content)
        {
            if (String.IsNullOrWhiteSpace(content)) return false;
            // Quotes are looked for in the trimmed text and counted in the whole text. Trimming
            // removes only white space, so both see the same quotes.
            if (content.Trim().Contains("\""))
            {
                if (content.IndexOf("\"") == content.LastIndexOf("\"")) return false;
                int count = content.ToCharArray().Count(s => s == '"');
                if (count % 2 != 0)
                    return false;
            }
            return true;

        }
        #endregion

        /// <summary>
        /// Opens the About window modally and passes it the current language.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            About aboutForm = new About(this.CurrentLanguage);
            aboutForm.ShowDialog();
        }


    }
}
