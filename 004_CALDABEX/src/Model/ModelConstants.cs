// Names the module's code reads from classes that the first commit does not hold. Each constant
// holds its own name, so a key written and read under one name still meets; the SQL text, column
// names and messages that such names stood for are not in the source and are not rebuilt. Where a
// name stands for a data-access class that ObjectFactory creates, it holds that class's name
// (CALDABEX.Model.DAO.<DBType>.<name>, DBType "MsSql").
namespace CALDABEX.Model
{
    /// <summary>Keys, process codes, messages and data-access class names of the TDS models.</summary>
    public static class Resource
    {
        public const string G_ACTUALMODE = "G_ACTUALMODE";
        public const string G_BOTH = "G_BOTH";
        public const string G_EMPCODE = "G_EMPCODE";
        public const string G_EMPLOYEE = "G_EMPLOYEE";
        public const string G_EMPNAME = "G_EMPNAME";
        public const string G_INDEXPROCESS = "G_INDEXPROCESS";
        public const string G_NAMEOFMODULE = "G_NAMEOFMODULE";
        public const string G_OLDVIEW = "G_OLDVIEW";
        public const string G_PARENTSORT = "G_PARENTSORT";
        public const string G_PARENTSORT2 = "G_PARENTSORT2";
        public const string G_PARENTSORTFILTER = "G_PARENTSORTFILTER";
        public const string G_POINT = "G_POINT";
        public const string G_PROJVIEW = "G_PROJVIEW";
        public const string G_PSORT = "G_PSORT";
        public const string G_PSORT3 = "G_PSORT3";
        public const string G_SAVE = "G_SAVE";
        public const string G_SAVENOT = "G_SAVENOT";
        public const string G_SAVESUCCESSFULL = "G_SAVESUCCESSFULL";
        public const string G_SYS = "G_SYS";
        public const string G_TABLE_IT_TRANSACTION_DETAILS = "G_TABLE_IT_TRANSACTION_DETAILS";
        public const string G_TDSGROUP = "G_TDSGROUP";
        public const string G_UPDATEFAILED = "G_UPDATEFAILED";
        public const string M_TDSGRATUITYCALCULATORDAO = "TDSGratuityCalculator";
        public const string M_TDSHEADINFORMATIONDAO = "TDSHeadInformation";
        public const string M_TDSINFORMATIONMONTHLYDAO = "TDSInformationMonthly";
        public const string M_TDSINVESTMENTDAO = "TDSInvestment";
        public const string M_TDSLEAVEENCASHMENTCALCULATORDAO = "TDSLeaveEncashmentCalculator";
        public const string M_TDSPROJECTIONDAO = "TDSProjection";
        public const string M_TDSPROVISIONNODAO = "TDSProvisionNo";
        public const string M_TDSSAVEPROJECTIONDAO = "TDSProjection";
    }

    /// <summary>Data-access class of the investment declarations.</summary>
    public static class IDAO
    {
        public const string TDSINVESTMENT_DAO = "TDSInvestment";
    }

    /// <summary>Data-access classes that the employee filter, print and TDS functions create.</summary>
    public static class DataBases
    {
        public const string HR = "HR";
        public const string TDS = "EmployeeFilter";
        public const string TDSPrint = "Print";
    }

    /// <summary>Hash keys and table names of the employee filter.</summary>
    public static class HSConstants
    {
        public const string ObjectToCreate = "ObjectToCreate";
        public const string dtCheckedPaycode = "dtCheckedPaycode";
    }

    /// <summary>Messages of the filter and print models.</summary>
    public static class HRMessages
    {
        public const string MsgFetchDataFailure = "MsgFetchDataFailure";
    }

    /// <summary>Operation codes passed under QueryConstants.ManipulationType.</summary>
    public static class ManipulationType
    {
        public const string GenerateExl = "GenerateExl";
        public const string GetConfigData = "GetConfigData";
        public const string GetConfigData2 = "GetConfigData2";
        public const string GetStringData = "GetStringData";
        public const string Select = "Select";
        public const string SelectDataSet = "SelectDataSet";
    }

    /// <summary>Service codes passed under QueryConstants.ServiceType.</summary>
    public static class ServiceTypes
    {
        public const string Normal = "Normal";
    }

    /// <summary>Table names given to the filter data set.</summary>
    public static class MasterTableNames
    {
        public const string dbo_Company = "dbo_Company";
        public const string dbo_Locations = "dbo_Locations";
    }

    /// <summary>Table and column names of the horizontal declaration print.</summary>
    public static class Database
    {
        public const string m_colAPPTDSTYPECODE = "m_colAPPTDSTYPECODE";
        public const string m_tableAPPTDS = "m_tableAPPTDS";
        public const string m_tableAPPTDSAMOUNT = "m_tableAPPTDSAMOUNT";
    }

    /// <summary>Operation codes and session keys of the TDS print and return jobs.</summary>
    public static class TDSConstants
    {
        public const string Form24Page2 = "Form24Page2";
        public const string Form24Q = "Form24Q";
        public const string GenerateExcelReport = "GenerateExcelReport";
        public const string GenerateFormulae = "GenerateFormulae";
        public const string TDSProcessReturn = "TDSProcessReturn";
        public const string TDSSchema = "TDSSchema";
        public const string TDSSessionValue = "TDSSessionValue";
    }

    /// <summary>Module names compared with Users.ModuleName.</summary>
    public static class ApplicationModules
    {
        public const string AttOnLine = "AttOnLine";
        public const string ESS = "ESS";
        public const string ESSManager = "ESSManager";
        public const string EasyPrintManager = "EasyPrintManager";
        public const string WorkForce = "WorkForce";
    }

    /// <summary>Messages of the TDS models.</summary>
    public static class Messages
    {
        public const string m_stringCreateCompletedSuccessfully = "m_stringCreateCompletedSuccessfully";
        public const string m_stringDeleteCompletedSuccessfully = "m_stringDeleteCompletedSuccessfully";
        public const string m_stringMenuTDSdeclaration = "m_stringMenuTDSdeclaration";
        public const string m_stringModule = "m_stringModule";
        public const string m_stringOperationFailed = "m_stringOperationFailed";
        public const string m_stringUpdateCompletedSuccessfully = "m_stringUpdateCompletedSuccessfully";
        public const string str76 = "str76";
    }
}
