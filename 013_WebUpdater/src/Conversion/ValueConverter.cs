using System;
using System.Text;
using System.Web.UI;
using System.IO;
using System.Security.Cryptography;

namespace Conversion
{
    public class ValueConverter
    {

        /// <summary>
        /// Constructor of class ValueConverter.
        /// </summary>
        public ValueConverter()
        { 
        }

        /// <summary>
        /// Checks whether a object is empty.
        /// </summary>
        /// <param name="o">Object to check.</param>
        public static bool IsEmpty(object o)
        {
            if (o == null)
            {
                return true;
            }
            if (o.ToString() == "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether an object is empty or holds only white space.
        /// </summary>
        /// <param name="o">Object to check.</param>
        public static bool IsBlank(object o)
        {
            return o == null || o == DBNull.Value || o.ToString().Trim() == "";
        }

        /// <summary>
        /// Converts an object to a boolean.
        /// </summary>
        /// <param name="bl">Object to convert.</param>
        public static bool Bool(object bl)
        {
            if (bl == null) return false;

            bool i = false; bool.TryParse(bl.ToString(), out i);
            // A numeric 1 also counts as true, so "1" and "True" both give true while "0", "2" and
            // "yes" give false.
            if (Int(bl) == 1) return true;

            return i;
        }

        /// <summary>
        /// Converts an object to a decimal.
        /// </summary>
        /// <param name="dec">Object to convert.</param>
        public static decimal Dec(object dec)
        {
            // A value that parses as boolean true becomes 1.00 (100 scaled by 2 decimal places),
            // matching the 1 returned by Dbl and Int.
            if (innerBool(dec)) return new decimal(100, 0, 0, false, Convert.ToByte(2));

            string sdec = (dec == null ? "0" : dec.ToString());
            // TryParse overwrites this initial value, so unparsable input yields 0, not 0.0 with
            // scale 1.
            decimal i = new decimal(0, 0, 0, false, Convert.ToByte(1));
            decimal.TryParse(sdec, out i);
            return i;
        }

        /// <summary>
        /// Converts an object to a double.
        /// </summary>
        /// <param name="dbl">Object to convert.</param>
        public static double Dbl(object dbl)
        {
            if (innerBool(dbl)) return 1.0;

            string sdec = (dbl == null ? "0" : dbl.ToString());            
            double i = 0.0;
            double.TryParse(sdec, out i);
            return i;
        }
        /// <summary>
        /// Converts an object to an integer.
        /// </summary>
        /// <param name="dbl">Object to convert.</param>
        public static int Int(object dbl)
        {
            string sdec = (dbl == null ? "0" : dbl.ToString());            
            int i = 0;
            int.TryParse(sdec, out i);
            // Checked after parsing so "true" gives 1; anything unparsable or out of range gives
            // 0.
            if (innerBool(dbl)) return 1;
            return i;
        }
        /// <summary>
        /// Converts an object to an Short integer.
        /// </summary>
        /// <param name="sh">Object to convert.</param>
        public static short Short(object sh)
        {
            string sdec = (sh == null ? "0" : sh.ToString());
            short i = 0;
            short.TryParse(sdec, out i);
            if (innerBool(sh)) return 1;
            return i;
        }

        /// <summary>
        /// Converts an object to a float; like Dbl, a boolean true gives 1.
        /// </summary>
        /// <param name="flt">Object to convert.</param>
        public static float Flt(object flt)
        {
            return (float)Dbl(flt);
        }

        private static bool innerBool(object obj)
        {
            if (obj == null) return false;
            bool innerb = false; bool.TryParse(obj.ToString(), out innerb);
            return innerb;
        }

        /// <summary>
        /// Converts an object to a string.
        /// </summary>
        /// <param name="str">Object to convert.</param>
        public static string Str(object str)
        {
            if(str!= null)
                return str.ToString();
            return "";
        }

        /// <summary>
        /// Converts to a string (as well as checking that it is safe for a database) then returns it.
        /// </summary>
        /// <param name="str">Object to convert.</param>
        public static string StrDBSafe(object str)
        {
            // Doubles single quotes so the value can sit inside a SQL string literal, e.g. O'Neil
            // becomes O''Neil.
            if (str != null) return str.ToString().Replace("'", "''");
            return "";
        }

        public static string DBInt(object i)
        {
            // Null, empty and "0" all map to the SQL literal null, so a real zero can never be
            // written through this method.
            if (i != null && i.ToString() != "" && i.ToString() != "0") return i.ToString();
            return "null";
        }

        public static string DBStr(object i)
        {
            // Same null rules as DBInt, but the value is quoted and its single quotes doubled.
            if (i != null && i.ToString() != "" && i.ToString() != "0") return "'" + i.ToString().Replace("'", "''") + "'";
            return "null";
        }
        /// <summary>
        /// Converts to and returns a DateTime object.
        /// </summary>
        /// <param name="dt">Object to convert.</param>
        public static DateTime Date(object dt)
        {
            // Null gives the current time, but an unparsable string gives DateTime.MinValue
            // because TryParse resets the out value.
            DateTime odt = DateTime.Now;
            if (dt == null)
                return odt;
            DateTime.TryParse(dt.ToString(), out odt);
            return odt;
        }

        /// <summary>
        /// Joins an array with commas.
        /// </summary>
        /// <param name="arr">Array to join.</param>
        public static string Join(string[] arr)
        {
            string docs = "";
            if (arr.Length > 0)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    docs += arr[i] + ",";
                }
                // Drops the trailing comma, e.g. {"a","b"} gives "a,b"; an empty array gives "".
                docs = docs.Substring(0, docs.LastIndexOf(','));
            }
            else
            {
                docs = "";
            }
            return docs;
        }

        /// <summary>
        /// Serializes an object to a file at a specific path.
        /// </summary>
        /// <param name="path">Path to serialize object to.</param>
        /// <param name="obj">Object to serialize.</param>
        public static void Serialize(string path, object obj)
        {
            try
            {
                LosFormatter formatter = new LosFormatter();
                StringWriter objectWriter = new StringWriter();
                formatter.Serialize(objectWriter, obj);
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                StreamWriter sw = new StreamWriter(fs);
                sw.Write(objectWriter.ToString());
                sw.Flush();
                fs.Close();
                objectWriter.Close();
            }
            catch  { throw; }
        }

        /// <summary>
        /// Serializes an object and returns the serialized string.
        /// </summary>
        /// <param name="obj">Object to serialize.</param>
        public static string Serialize(object obj)
        {
            try
            {
                LosFormatter formatter = new LosFormatter();
                StringWriter objectWriter = new StringWriter();
                formatter.Serialize(objectWriter, obj);

                return objectWriter.ToString();
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Deserializes an object at the specific path.
        /// </summary>
        /// <param name="path">Path to deserialize from.</param>
        public static object Deserialize(string path)
        {

            // On failure a plain new object is returned rather than null, so callers must check
            // the type of the result.
            object oItem = new object();
            try
            {
                LosFormatter formatter = new LosFormatter();
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs);
                oItem = formatter.Deserialize(sr.BaseStream);
                sr.Close();
                fs.Close();
            }
            catch (Exception) { }
            return oItem;

        }

        /// <summary>
        /// Deserializes an object using a serialized string.
        /// </summary>
        /// <param name="data">Data to deserialize.</param>
        public static object Deserialize(object data)
        {
           object oItem = new object();
           try
            {
                LosFormatter formatter = new LosFormatter();

                oItem = formatter.Deserialize(ValueConverter.Str(data));
            }
            catch (Exception) { }
            return oItem;
        }

        /// <summary>
        /// Encrypts a string.
        /// </summary>
        /// <param name="input">String to encrypt.</param>
        public static string Encrypt(string input)
        {
            string temp = input;
            // ASCII encoding turns any non-ASCII character into '?', so such text does not survive
            // a round trip.
            byte[] inputInBytes = System.Text.Encoding.ASCII.GetBytes(temp);
            RijndaelManaged rm = new RijndaelManaged();
            byte[] salt = System.Text.Encoding.ASCII.GetBytes("<ENCRYPTION_SALT>");
            Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes("<ENCRYPTION_PASSWORD>", salt);

            // Key and IV come from the same derived byte stream in this order; reordering the
            // calls changes both and breaks existing ciphertext.
            rm.Key = rfc.GetBytes(rm.KeySize / 8);
            rm.IV = rfc.GetBytes(rm.BlockSize / 8);

            byte[] output = rm.CreateEncryptor().TransformFinalBlock(inputInBytes, 0, inputInBytes.Length);
            // Output layout is IV followed by ciphertext, Base64 encoded; Decrypt splits it at
            // rm.IV.Length (16 bytes for the default block size).
            byte[] outputWithSalt = new byte[output.Length + rm.IV.Length];

            for (int i = 0; i < rm.IV.Length; i++)
                outputWithSalt[i] = rm.IV[i];

            for (int i = 0; i < output.Length; i++)
                outputWithSalt[rm.IV.Length + i] = output[i];

            return Convert.ToBase64String(outputWithSalt);
        }

        /// <summary>
        /// Decrypts an encrypted string.
        /// </summary>
        /// <param name="output">String to decrypt.</param>
        public static string Decrypt(string output)
        {
            string temp = output;
            byte[] outputInBytes = System.Text.Encoding.ASCII.GetBytes(temp);
            RijndaelManaged rm = new RijndaelManaged();
            byte[] salt = System.Text.Encoding.ASCII.GetBytes("<ENCRYPTION_SALT>");
            Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes("<ENCRYPTION_PASSWORD>", salt);

            rm.Key = rfc.GetBytes(rm.KeySize / 8);
            rm.IV = rfc.GetBytes(rm.BlockSize / 8);

            byte[] TheBase64Bytes = Convert.FromBase64String(temp);
            byte[] TheIV = new byte[rm.IV.Length];
            // The first IV-length bytes of the decoded data are the IV; input shorter than that
            // gives a negative array size and throws.
            byte[] TheString = new byte[TheBase64Bytes.Length - rm.IV.Length];

            for (int i = 0; i < TheIV.Length; i++)
                TheIV[i] = TheBase64Bytes[i];

            for (int i = 0; i < TheString.Length; i++)
                TheString[i] = TheBase64Bytes[TheIV.Length + i];

            // The IV read from the data replaces the derived IV; only the key has to come from the
            // password and salt.
            rm.IV = TheIV;

            return System.Text.Encoding.ASCII.GetString(rm.CreateDecryptor().TransformFinalBlock(TheString, 0, TheString .Length));
        }

        /// <summary>
        /// Formats DateTime.
        /// </summary>
        /// <param name="dmy">Date to format (dd/mm/yyyy).</param>
        public static string FormatDate(object dmy)
        {
            string retVal = "";
            string dateString = Str(dmy);
            string[] tokens = dateString.Split('/','-');
            // Reorders day/month/year to year-month-day, e.g. "25/12/2020" becomes "2020-12-25";
            // fewer than three parts throws.
            retVal = tokens[2] + "-" + tokens[1] + "-" + tokens[0];
            
            return retVal;
        }

        /// <summary>
        /// Returns a "plain date" [ddmmyyyy] from a formatted date.
        /// </summary>
        /// <param name="dmy"> Date to format (dd/mm/yyyy || dd-mm-yyyy)</param>
        public static string PlainDate(object dmy)
        {
            string retVal = "";
            string dateString = Str(dmy);
            // Only one separator kind is removed; slashes take priority when both appear.
            if (dateString.Contains("/"))
                retVal = dateString.Replace("/", "");
            else if (dateString.Contains("-"))
                retVal = dateString.Replace("-", "");
            return retVal;
        }

        /// <summary>
        /// Decrypts a query string.
        /// </summary>
        /// <param name="stringToDecrypt">The string to decrypt.</param>
        public static string QSDecrypt(string stringToDecrypt)
        {
            string sKey = "<QS_DECRYPT_KEY>";
            byte[] inputByteArray = new byte[stringToDecrypt.Length + 1];
            byte[] key = { };
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

            try
            {
                // DES needs an 8-byte key, so only the first 8 characters of the key string are
                // used.
                key = System.Text.Encoding.UTF8.GetBytes(sKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                inputByteArray = Convert.FromBase64String(stringToDecrypt);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                return encoding.GetString(ms.ToArray());
            }
            catch (Exception)
            {
                // Errors are passed on to the caller rather than returned as plaintext.
                throw;
            }
        }

        /// <summary>
        /// Encrypts a query string value.
        /// </summary>
        /// <param name="stringToEncrypt">The string to encrypt.</param>
        public static string QSEncrypt(string stringToEncrypt)
        {
            const string sKey = "<QS_ENCRYPT_KEY>";
            byte[] key = { };
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            try
            {
                key = System.Text.Encoding.UTF8.GetBytes(sKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(stringToEncrypt);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }

        /// <summary>
        /// The date and time format of the database literals (yyyy-MM-dd HH:mm:ss).
        /// </summary>
        public const string FULL_DBDATE_TIME = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Encodes a value for a JavaScript string literal (quotes, backslashes, line breaks and
        /// the characters that would close a script block are escaped).
        /// </summary>
        public static string JSEncode(object value)
        {
            return System.Web.HttpUtility.JavaScriptStringEncode(Str(value));
        }

        /// <summary>
        /// The posted value, or where it is empty the value posted under the fallback field name.
        /// </summary>
        public static string JSValue(object value, string fallbackField)
        {
            if (!IsBlank(value)) return Str(value);
            System.Web.HttpContext context = System.Web.HttpContext.Current;
            return context == null ? "" : Str(context.Request.Form[fallbackField]);
        }

        /// <summary>
        /// The English name of a month (1 to 12), or its three-letter short form.
        /// </summary>
        public static string GetMonthName(int month, bool shortName)
        {
            if (month < 1 || month > 12) return "";
            System.Globalization.DateTimeFormatInfo info = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat;
            return shortName ? info.GetAbbreviatedMonthName(month) : info.GetMonthName(month);
        }

        /// <summary>
        /// Minutes as hours and minutes, e.g. 135 gives "02:15".
        /// </summary>
        public static string ConvertMinutesToHHMM(object minutes)
        {
            int total = Int(Math.Round(Dbl(minutes)));
            string sign = total < 0 ? "-" : "";
            total = Math.Abs(total);
            return sign + (total / 60).ToString("00") + ":" + (total % 60).ToString("00");
        }

        /// <summary>
        /// Hours and minutes ("HH:MM", or a plain number of hours) as minutes, e.g. "02:15" gives 135.
        /// </summary>
        public static double ConvertHHMMToMinutes(object hhmm)
        {
            string text = Str(hhmm).Trim();
            if (text.Contains(":"))
            {
                string[] parts = text.Split(':');
                bool negative = parts[0].StartsWith("-");
                double value = Math.Abs(Dbl(parts[0])) * 60 + Dbl(parts[1]);
                return negative ? -value : value;
            }
            return Dbl(text) * 60;
        }

        public static string JsStr(string str)
        {
            // Escapes backslash first so the backslashes added for quotes are not doubled again;
            // newlines become HTML line breaks.
            return str.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\n","<br />");
        }
    }

    /// <summary>
    /// The short name under which most callers use ValueConverter (C.Str, C.Int, ...).
    /// </summary>
    public class C : ValueConverter
    {
    }

    /// <summary>
    /// Extension forms of ValueConverter: value.Str() is ValueConverter.Str(value).
    /// </summary>
    public static class ValueConverterExtensions
    {
        public static string Str(this object value)
        {
            return ValueConverter.Str(value);
        }

        public static int Int(this object value)
        {
            return ValueConverter.Int(value);
        }

        public static bool Bool(this object value)
        {
            return ValueConverter.Bool(value);
        }

        public static bool IsBlank(this object value)
        {
            return ValueConverter.IsBlank(value);
        }
    }
}
