namespace IXTARIX.Model
{
    /// <summary>
    /// Hash keys and column names of the challan, bank and declaration-list models; each holds
    /// its own name.
    /// </summary>
    public static class Key
    {
        public const string ChallanYrlDtlID = "ChallanYrlDtlID";
        public const string BankID = "BankID";
        public const string BankCode = "BankCode";
        public const string BankName = "BankName";
        public const string AccountBankNo = "AccountBankNo";
        public const string BSRCode = "BSRCode";
        public const string BankAddress = "BankAddress";
        public const string CodeConcernedPerson = "CodeConcernedPerson";
        public const string ConcernedPersonBank = "ConcernedPersonBank";
        public const string PanCardNo = "PanCardNo";
        public const string PayScaleEmpID = "PayScaleEmpID";
        public const string DeclarationListID = "DeclarationListID";
        public const string ReportDate = "ReportDate";
    }
}
