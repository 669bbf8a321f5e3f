namespace ClientValidationTool.Business
{
    /// <summary>
    /// Errors in the file itself and in its name. Each number is a code in the errors files.
    /// </summary>
    public enum CSVErrors
    {
        FileShouldBeCSV = 1,
        EmptyRecord = 2,
        ErrorReading = 3,
        FileNameFormat = 4,
        FilePrefix = 5,
        SifNumber = 6,
        FileSequenceFileFormat = 7,
        BankName = 8,
        BankNameFormat = 9,
        FileDateFormat = 10,
        FileDateMonth = 11,
        FileDateDay = 12,
        InvalidTimeFormat = 13,
        FileTimeHours = 14,
        FileTimeMintues = 15,
        FileDateYear = 16,
        FileNameFormatInvalid = 17
    }
}
