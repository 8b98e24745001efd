using System.Data;
using System.Data.SqlClient;
using EasyPay.Dataset;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Base of the DAOs. Each DAO implements the IDao operations it serves; every other operation
    /// falls back to the one here, which does nothing and reports through its result an empty
    /// text (nothing done: no rows, no data, no record).
    /// </summary>
    public class BaseDao : IDao
    {
        /// <summary>The same types as EasyPay.Enums, reached from a DAO as Enums.X.</summary>
        public class Enums : EasyPay.Enums { }

        public string Msg { get; set; }
        public string ExceptionMsg { get; set; }

        public BaseDao()
        {
            Msg = string.Empty;
            ExceptionMsg = string.Empty;
        }

        public virtual void Create(object obj, out string result) { result = string.Empty; }
        public virtual void Update(object obj, out string result) { result = string.Empty; }
        public virtual void Save(object obj, out string result) { result = string.Empty; }
        public virtual object Load(object obj, out string result) { result = string.Empty; return null; }
        public virtual void Delete(object obj, out string result) { result = string.Empty; }
        public virtual int InsertData(object o, out string result) { result = string.Empty; return 0; }
        public virtual int DeleteData(object o, out string result) { result = string.Empty; return 0; }
        public virtual DataTable SelectData(object o, out string result) { result = string.Empty; return null; }
        public virtual DataSet ReturnDataSet(object o, out string result) { result = string.Empty; return null; }
        public virtual DataSet SelectDataSet(object o, out string result) { result = string.Empty; return null; }
        public virtual int UpdateData(object o, out string result) { result = string.Empty; return 0; }
        public virtual string GetStringData(object o, out string result) { result = string.Empty; return string.Empty; }
        public virtual object SelectObject(object o, out string result) { result = string.Empty; return null; }
        public virtual void FillDataSet(DataSet ds, object o, out string result) { result = string.Empty; }
        public virtual DSReports SelectdsReports(object o, out string result) { result = string.Empty; return null; }
        public virtual bool CheckRecordExist(object o, out string result) { result = string.Empty; return false; }

        /// <summary>
        /// Runs a query and merges its result sets into the given DataSet: the n-th result set
        /// fills the DataSet's table of the same name as the query's n-th table ("Table",
        /// "Table1", ...), which is created where the DataSet does not have it. Errors are kept
        /// in ExceptionMsg.
        /// </summary>
        protected void FillDataset<T>(ref T ds, string sql) where T : DataSet
        {
            string error;
            DataSet result = new DAL.MSDataTier().ExecuteDataSet(sql, out error);
            ExceptionMsg = error;
            if (result != null)
            {
                ds.Merge(result, false, MissingSchemaAction.Add);
            }
        }
    }
}
