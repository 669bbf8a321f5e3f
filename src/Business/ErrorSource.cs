namespace ClientValidationTool.Business
{
    /// <summary>
    /// Where an error was found. The numbers give the order in which the grid groups the errors.
    /// </summary>
    public enum ErrorSource
    {
        File = 1,
        Header = 2,
        Record = 3
    }
}
