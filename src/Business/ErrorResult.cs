namespace ClientValidationTool.Business
{
    /// <summary>
    /// One error found in a SIF file, as the grid shows it and the export writes it.
    /// </summary>
    public class ErrorResult
    {
        #region CTR
        public ErrorResult(ErrorSource source, string recordId, int errorCode, string errorDescription)
        {
            Source = source.ToString();
            SourceId = (int)source;
            RecordId = recordId;
            ErrorCode = errorCode;
            ErrorDescription = errorDescription;
        }
        #endregion

        #region Properteis
        public string Source { get; set; }
        public string RecordId { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public int SourceId { get; set; }
        #endregion
    }
}
