using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace EasyPay.Model
{
    /// <summary>
    /// The data-access class that the TDS modules' ObjectFactory gives for the key "DAO": runs the
    /// stored procedure named under "@SP_NAME" with the dictionary's other entries as its
    /// parameters (each name with "@" before it) and gives back its first result set; null, with
    /// the error text, when the database gives none (as DAL.MSDataTier does). The modules'
    /// Core.UsersReload, projection and tax planning pages load the user's TAN registration
    /// through it.
    /// </summary>
    public class StoredProcedureDao : BaseDao
    {
        public override DataTable SelectData(object o, out string result)
        {
            result = string.Empty;
            HybridDictionary hsh = o as HybridDictionary;
            if (hsh == null) return null;
            try
            {
                using (SqlConnection conn = new SqlConnection(DAL.DBConnStrings.GetConnStr()))
                using (SqlCommand cmd = new SqlCommand(Conversion.C.Str(hsh["@SP_NAME"]), conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    foreach (DictionaryEntry de in hsh)
                    {
                        if (Conversion.C.Str(de.Key) != "@SP_NAME")
                            cmd.Parameters.AddWithValue("@" + de.Key, de.Value ?? DBNull.Value);
                    }
                    DataTable dt = new DataTable();
                    new SqlDataAdapter(cmd).Fill(dt);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
                return null;
            }
        }
    }
}
