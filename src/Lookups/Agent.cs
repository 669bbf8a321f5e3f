namespace ClientValidationTool.Lookups
{
    /// <summary>
    /// A bank that a SIF file can name: its short name and its BIC.
    /// </summary>
    public class Agent
    {
        #region Properteis
        public string Name { get; set; }
        public string BIC { get; set; }
        #endregion
    }
}
