// Keys of the model hashes that the module's models read from classes that are not part of this
// source, written from their callers: each holds its own name, except the two DAO keys that the
// models hand to ObjectFactory (TDSFields.TDSDAO and GetPrint name the EmployeeFilter and Print
// DAOs, whose members those branches call).
namespace IXTARIX.Model
{
    /// <summary>
    /// Each key is a nested static class whose only member is the const C. Callers therefore write
    /// TDSFields.ActionType.C, and the class name itself is never a string.
    /// </summary>
    public static class TDSFields
    {
        public static class ActionType { public const string C = "ActionType"; }
        public static class GetTDSValue { public const string C = "GetTDSValue"; }
        /// <summary>
        /// The member name and the text differ here. Searching stored keys for the word TDSDAO
        /// finds nothing, because TDSDAO.C reads EmployeeFilter.
        /// </summary>
        public static class TDSDAO { public const string C = "EmployeeFilter"; }
        public static class DAOName { public const string C = "DAOName"; }
        public static class GetPrint { public const string C = "Print"; }
        /// <summary>
        /// The table keys run Table0, Table1, Table2, Table3, Table5, Table6 and Table7. No Table4
        /// member is declared, so a loop that builds key names from 0 to 7 would produce one key
        /// that no constant here names.
        /// </summary>
        public static class Table0 { public const string C = "Table0"; }
        public static class Table1 { public const string C = "Table1"; }
        public static class Table2 { public const string C = "Table2"; }
        public static class Table3 { public const string C = "Table3"; }
        public static class Table5 { public const string C = "Table5"; }
        public static class Table6 { public const string C = "Table6"; }
        public static class Table7 { public const string C = "Table7"; }
        public static class TypeCode { public const string C = "TypeCode"; }
        public static class SessionKey { public const string C = "SessionKey"; }
        public static class PrintDataActiocType { public const string C = "PrintDataActiocType"; }
        public static class ArchivedPrintDataActionType { public const string C = "ArchivedPrintDataActionType"; }
        public static class Session { public const string C = "Session"; }
        public static class GetFEilds { public const string C = "GetFEilds"; }
        public static class GetuserPrefrence { public const string C = "GetuserPrefrence"; }
        public static class GetDeducteeForm16 { public const string C = "GetDeducteeForm16"; }
        public static class GetDeducteeFormNo16_B { public const string C = "GetDeducteeFormNo16_B"; }
        public static class GetDeducteeNMMRCertificate { public const string C = "GetDeducteeNMMRCertificate"; }
    }

    /// <summary>
    /// These keys follow the same nested-class pattern as TDSFields, with the text in each class's
    /// C.
    /// </summary>
    public static class EasyPayFields
    {
        public static class ActionCode { public const string C = "ActionCode"; }
        public static class SelectCode { public const string C = "SelectCode"; }
        public static class InvalidMessageCode { public const string C = "InvalidMessageCode"; }
    }

    /// <summary>
    /// TAN_NUMBER and UnionColumns.TANNum are different texts. Data written under one column name
    /// is not found under the other, so copying between these two shapes needs an explicit mapping.
    /// </summary>
    public static class PersonnelColumns
    {
        public const string NAME_WITH_INITIALS = "NAME_WITH_INITIALS";
        public const string TAN_NUMBER = "TAN_NUMBER";
    }

    /// <summary>
    /// Name_With_Initial and NameWithInitial differ only by underscores, yet they are distinct
    /// keys. A reader has to use the same one the writer used.
    /// </summary>
    public static class OfficialFields
    {
        public const string Name = "Name";
        public const string Name_With_Initial = "Name_With_Initial";
        public const string NameWithInitial = "NameWithInitial";
    }

    /// <summary>
    /// PersonnelName and Initials have no same-text counterpart in PersonnelColumns.
    /// NAME_WITH_INITIALS is a single separate text.
    /// </summary>
    public static class UnionColumns
    {
        public const string PersonnelName = "PersonnelName";
        public const string Initials = "Initials";
        public const string TANNum = "TANNum";
        public const string PMNumber = "PMNumber";
    }
}
