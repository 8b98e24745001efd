using System.Collections.Specialized;

namespace EasyPay.Model
{
    /// <summary>
    /// Base of the models (M_*). A model reads its request from Hash, works through a DAO and
    /// leaves its outcome in DataSource, Message, ExcMessage, ErrorCode and ResultType, which the
    /// controller hands back to the page. The outcome members are fields because the models pass
    /// them as out arguments to the DAOs; IModel reads them through the explicit members below.
    /// A model that does not handle one of the IModel operations inherits the empty one here.
    /// </summary>
    public class ModelBase : IModel
    {
        /// <summary>The same types as EasyPay.Enums, reached from a model as Enums.X.</summary>
        public class Enums : EasyPay.Enums { }

        public HybridDictionary Hash;
        public object DataSource;
        public string Message = string.Empty;
        public string ExcMessage = string.Empty;
        public string ErrorCode = string.Empty;
        public Enums.Result ResultType = Enums.Result.Success;

        /// <summary>
        /// The request keys, actions and message keys that the models read from their base; each holds its own name (the original texts are not known).
        /// </summary>
        protected readonly string _Action = "_Action";
        protected readonly string _CRUDMode = "_CRUDMode";
        protected readonly string DML = "DML";
        protected readonly string SAVE = "SAVE";
        protected readonly string GET = "GET";
        protected readonly string EXCEPTION_MESSAGE = "EXCEPTION_MESSAGE";
        protected readonly string ALERT_ADD_SUCESS = "ALERT_ADD_SUCESS";
        protected readonly string ALERT_UPDATE_SUCCESS = "ALERT_UPDATE_SUCCESS";
        protected readonly string ALERT_DELETE_SUCESS = "ALERT_DELETE_SUCESS";
        protected readonly string ALERT_ALLREADY_LINKED_RECORD = "ALERT_ALLREADY_LINKED_RECORD";
        protected readonly string ALERT_APPLICANT_STATUS_UPDATE_SUCCESS = "ALERT_APPLICANT_STATUS_UPDATE_SUCCESS";
        protected readonly string RECORD_ALREADY_EXISTS = "RECORD_ALREADY_EXISTS";
        protected readonly string DUPLICATE_PASSPORT = "DUPLICATE_PASSPORT";
        protected readonly string XML_SELECT = "XML_SELECT";
        protected readonly string UPDATE_CV = "UPDATE_CV";
        protected readonly string UPDATE_APPLICANT_FOR_AGENT = "UPDATE_APPLICANT_FOR_AGENT";
        protected readonly string FIND_RESUME = "FIND_RESUME";
        protected readonly string DELETE_SPEC_AND_LANG = "DELETE_SPEC_AND_LANG";
        protected readonly string DELETE_RAW_DATA = "DELETE_RAW_DATA";
        protected readonly string DELETE_JOB_DATA = "DELETE_JOB_DATA";
        protected readonly string Cms_Function = "Cms_Function";
        protected readonly string Cms_Mode = "Cms_Mode";
        protected readonly string Cms_PKID = "Cms_PKID";
        protected readonly string SProcTableScreenData = "SProcTableScreenData";
        protected readonly string BussLayerStoreProcClass = "BussLayerStoreProcClass";
        protected readonly string ERROR = "ERROR";
        protected readonly string EModelMSgForDeleteOK = "EModelMSgForDeleteOK";
        protected readonly string EModelMSgForAlreadyUsed = "EModelMSgForAlreadyUsed";
        protected readonly string EModelMSgForSaveOK = "EModelMSgForSaveOK";
        protected readonly string EModelMsgAlreadyExist = "EModelMsgAlreadyExist";
        protected readonly string EModelMsgForUpdateOK = "EModelMsgForUpdateOK";
        protected readonly string EventNull = "EventNull";
        protected readonly string EventType = "EventType";
        protected readonly string KeyCRUDMode = "KeyCRUDMode";
        protected readonly string MessageDataBaseException = "MessageDataBaseException";
        protected readonly string MessageDeleted = "MessageDeleted";
        protected readonly string SavedSucessfully = "SavedSucessfully";
        protected readonly string UpdatedSucessfully = "UpdatedSucessfully";
        protected readonly string Application_Key = "Application_Key";
        protected readonly string VirtualPathRecruitmentFolder = "VirtualPathRecruitmentFolder";

        /// <summary>The session of the request the model serves.</summary>
        protected System.Web.SessionState.HttpSessionState Session
        {
            get { return System.Web.HttpContext.Current.Session; }
        }

        /// <summary>The message keys a model reads as ModelName.MessageText.X; each holds its own name.</summary>
        public static class MessageText
        {
            public const string IDEXISTS = "IDEXISTS";
            public const string IDNOTEXISTS = "IDNOTEXISTS";
            public const string DUPEXISTS = "DUPEXISTS";
        }

        public ModelBase()
        {
        }

        public virtual void Create(object obj) { }
        public virtual void Update(object obj) { }
        public virtual void Save(object obj) { }
        public virtual void Load(object obj) { }
        public virtual void Delete(object obj) { }

        object IModel.DataSource { get { return DataSource; } }
        string IModel.Message { get { return Message; } }
        string IModel.ExceptionMsg { get { return ExcMessage; } }
        string IModel.ErrorCode { get { return ErrorCode; } }
        EasyPay.Enums.Result IModel.ResultType { get { return ResultType; } set { ResultType = value; } }
    }
}
