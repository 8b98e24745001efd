/*
 * Declares data access operations that take an untyped object and report an outcome text through
 * an out string alongside any return value. One group covers create, update, save, load and
 * delete; the other runs manual database work returning integers, tables, data sets, strings,
 * objects, a DSReports set or an existence flag. Msg and ExceptionMsg carry message texts.
 */
using System.Data;
using EasyPay.Dataset;

namespace EasyPay.Model.DAO
{
    public interface IDao
    {
        void Create(object obj, out string result);
        void Update(object obj, out string result);
        void Save(object obj, out string result);
        object Load(object obj, out string result);
        void Delete(object obj, out string result);

        #region For Manual Database Executions

        int InsertData(object o, out string result);
        int DeleteData(object o, out string result);
        DataTable SelectData(object o, out string result);
        DataSet ReturnDataSet(object o, out string result);
        DataSet SelectDataSet(object o, out string result);
        int UpdateData(object o, out string result);
        string GetStringData(object o, out string result);
        object SelectObject(object o, out string result);
        /// <summary>
        /// Unlike the other query methods, this one returns nothing and works on a DataSet the
        /// caller passes in.
        /// </summary>
        void FillDataSet(DataSet ds, object o, out string result);
        DSReports SelectdsReports(object o, out string result);
        bool CheckRecordExist(object o, out string result);

        #endregion

        string Msg { get; set; }
        string ExceptionMsg { get; set; }
    }
}
