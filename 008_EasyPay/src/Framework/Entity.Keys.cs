// The keys, modes and statement names that the bank and binding DAOs read as Entity.X, beside the
// Entity DAO of the same name: each constant holds its own name (the original texts are not known).
namespace EasyPay.Model.DAO.MsSql
{
    public partial class Entity
    {
        /// <summary>
        /// These constants join the partial class Entity, so they are reached as
        /// Entity.BindingSystemID and so on. A member with the same name declared in another part
        /// of Entity would cause a duplicate-definition build error.
        /// </summary>
        public const string BindingSystemID = "BindingSystemID";
        public const string CRUDMode = "CRUDMode";
        public const string ColExCompanyID = "ColExCompanyID";
        public const string ColIdentifier = "ColIdentifier";
        public const string DayDate = "DayDate";
        /// <summary>
        /// Delete and Delete2, like Save, Save2 and SaveC further down, hold different texts. Each
        /// therefore names its own mode or statement, and none can be used in place of another.
        /// </summary>
        public const string Delete = "Delete";
        public const string Delete2 = "Delete2";
        public const string EmployeeID = "EmployeeID";
        public const string Fill = "Fill";
        public const string FillCombo = "FillCombo";
        public const string FillComboRel = "FillComboRel";
        public const string ID = "ID";
        public const string IDC = "IDC";
        public const string InFlagA = "InFlagA";
        public const string InFlagB = "InFlagB";
        public const string InTime = "InTime";
        public const string JID = "JID";
        public const string KeyParam = "KeyParam";
        public const string LunchInTime = "LunchInTime";
        public const string OutFlagA = "OutFlagA";
        public const string OutFlagB = "OutFlagB";
        public const string OutTime = "OutTime";
        public const string PNR = "PNR";
        public const string SColFK = "SColFK";
        public const string SColPK = "SColPK";
        public const string SPFillBank = "SPFillBank";
        public const string SPFillBankRel = "SPFillBankRel";
        public const string SPFillBankStatement = "SPFillBankStatement";
        public const string SPFillBankStatementRel = "SPFillBankStatementRel";
        public const string SPFillBindConfig = "SPFillBindConfig";
        public const string Save = "Save";
        public const string Save2 = "Save2";
        public const string SaveC = "SaveC";
        public const string ShiftCode = "ShiftCode";
        /// <summary>
        /// The first letter is lower case here, so the value is "qryType", which a case-sensitive
        /// comparison does not treat as equal to "QryType".
        /// </summary>
        public const string qryType = "qryType";
    }
}
