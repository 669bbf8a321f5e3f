using System.Collections.Generic;

namespace ClientValidationTool.Lookups
{
    /// <summary>
    /// The lists the validation looks names up in.
    /// </summary>
    public static class LookupsList
    {
        /// <summary>
        /// The banks in Qatar, by short name and BIC.
        /// </summary>
        public static List<Agent> AgentList = new List<Agent>
        {
            new Agent { Name = "QNB", BIC = "QNBAQAQA" },
            new Agent { Name = "CBQ", BIC = "CBQAQAQA" },
            new Agent { Name = "DHB", BIC = "DOHBQAQA" },
            new Agent { Name = "ABQ", BIC = "ABQQQAQA" },
            new Agent { Name = "QIB", BIC = "QISBQAQA" },
            new Agent { Name = "QIIB", BIC = "QIIBQAQA" },
            new Agent { Name = "MAR", BIC = "MAFRQAQA" },
            new Agent { Name = "KCB", BIC = "KLJIQAQA" },
            new Agent { Name = "IBQ", BIC = "IBOQQAQA" },
            new Agent { Name = "BRWA", BIC = "BRWAQAQA" },
            new Agent { Name = "QDB", BIC = "QDBQQAQA" },
            new Agent { Name = "HSBC", BIC = "BBMEQAQX" },
            new Agent { Name = "SCB", BIC = "SCBLQAQX" },
            new Agent { Name = "MSQ", BIC = "MSHQQAQA" },
            new Agent { Name = "ARB", BIC = "ARABQAQA" },
            new Agent { Name = "BNP", BIC = "BNPAQAQA" },
            new Agent { Name = "UBL", BIC = "UNILQAQA" },
            new Agent { Name = "BSI", BIC = "BSIRQAQA" }
        };
    }
}
