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
