using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using Ionic.Zip;

namespace EasyPay.Core
{
    /// <summary>
    /// The print and mail run of the TDS modules: a run id, the run's files (each report DataSet the
    /// request holds, written out under the run's folder), a zip of those files, and the table of
    /// what is to be mailed.
    /// </summary>
    public class PrintMailUtility
    {
        public PrintMailUtility()
        {
        }

        /// <summary>A new id for one print or mail run.</summary>
        public static string GetUniqueID()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff") + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Writes every DataSet of the request that holds rows to an XML file in the run's folder
        /// (hash["FilePath"], under the application's folder); ht maps each file's name to its path.
        /// </summary>
        public static void StoreReportLogic(HybridDictionary hash, out Hashtable ht)
        {
            ht = new Hashtable();
            string folder = RunFolder(hash);
            foreach (DictionaryEntry entry in hash)
            {
                DataSet data = entry.Value as DataSet;
                if (data == null || !HasRows(data)) continue;
                string name = Convert.ToString(entry.Key) + ".xml";
                string path = Path.Combine(folder, name);
                data.WriteXml(path, XmlWriteMode.WriteSchema);
                ht[name] = path;
            }
        }

        /// <summary>
        /// Zips the files of hash["ht"] (the first count of them, or all when count is larger) into
        /// one file in the run's folder and returns its path; joinAll puts them in one folder of the zip.
        /// </summary>
        public static string CreatePaySlipsZip(HybridDictionary hash, int count, bool joinAll, bool deleteFiles)
        {
            Hashtable files = hash["ht"] as Hashtable ?? new Hashtable();
            string path = Path.Combine(RunFolder(hash), GetUniqueID() + ".zip");
            using (ZipFile zip = new ZipFile())
            {
                int added = 0;
                foreach (DictionaryEntry entry in files)
                {
                    if (added == count) break;
                    string file = Convert.ToString(entry.Value);
                    if (!File.Exists(file)) continue;
                    zip.AddFile(file, joinAll ? "PaySlips" : string.Empty);
                    added++;
                }
                zip.Save(path);
            }
            if (deleteFiles)
            {
                foreach (DictionaryEntry entry in files)
                {
                    File.Delete(Convert.ToString(entry.Value));
                }
            }
            return path;
        }

        /// <summary>The table of what is to be mailed: one row (Name, FilePath) per file of hash["ht"].</summary>
        public static void DispatchDataRoutine(HybridDictionary hash, out DataTable dt)
        {
            dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("FilePath", typeof(string));
            Hashtable files = hash["ht"] as Hashtable;
            if (files == null) return;
            foreach (DictionaryEntry entry in files)
            {
                dt.Rows.Add(Convert.ToString(entry.Key), Convert.ToString(entry.Value));
            }
        }

        private static bool HasRows(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                if (table.Rows.Count > 0) return true;
            }
            return false;
        }

        private static string RunFolder(HybridDictionary hash)
        {
            string name = Convert.ToString(hash["FilePath"]);
            string root = System.Web.Hosting.HostingEnvironment.IsHosted
                ? System.Web.Hosting.HostingEnvironment.MapPath("~/")
                : AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(root, string.IsNullOrEmpty(name) ? "UserData" : name);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
