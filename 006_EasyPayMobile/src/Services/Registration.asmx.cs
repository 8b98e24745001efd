/*
 * Answers mobile app update checks by comparing the client's file and app versions with install
 * and update descriptors downloaded from a fixed update location. On Android, app versions up to
 * 29 (or exactly "2.9") read plain key=value text files; newer ones read XML and fall back to the
 * text files if any XML step throws. The iOS path reads only the XML files, under an iOS element.
 * Each descriptor yields a VersionMatch, and the install and update results are combined into a
 * VersionController that the web methods write out as JSON.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Util;
using System.Web.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using EasyPay;
using EasyPay.Model;
using EasyPay.View;
using System.Net;
using System.Xml;
using System.Web.Script.Serialization;
using System.Web.Script.Services;


namespace EasyPayMobile.Services
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Registration : System.Web.Services.WebService
    {
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }


        /// <summary>
        /// Writes the result of CheckVersionInternal to the response as plain JSON.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void CheckVersion(string file_version_install, string apk_version,string file_version_update)
        {

            VersionController rs_Array = CheckVersionInternal(file_version_install, apk_version, file_version_update);

            var ser = new JavaScriptSerializer();
            Context.Response.Write(ser.Serialize(rs_Array));
        }

      
        public VersionController CheckVersionInternal(string file_version_install, string apk_version, string file_version_update)
        {
            VersionController rs_Array = new VersionController();
            string url = "http://mobile.appupdates.example/easypay/hrm_app/download/";

            // Picks the descriptor format. For example, apk_version "25" takes the text branch,
            // while "30" takes the XML branch.
            if (Conversion.C.Int(apk_version) <= 29 || apk_version == "2.9")
            {
                byte[] installData = GetDownloadPath(url + "install_version.txt");
                string installText = System.Text.Encoding.UTF8.GetString(installData);
                rs_Array.vm_install = CheckVersionFromFile(installText, file_version_install, apk_version);

                byte[] updateData = GetDownloadPath(url + "update_version.txt");
                string updateText = System.Text.Encoding.UTF8.GetString(updateData);
                rs_Array.vm_update = CheckVersionFromFile(updateText, file_version_update, apk_version);
            }
            else
            {
                string strUrl = "";
                // A failure in either XML load or parse reruns both checks from the text files.
                // That replaces a vm_install that may already be set, so both results come from
                // the same format.
                try
                {
                    strUrl = url + "install_version.xml";
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.Load(strUrl);
                    rs_Array.vm_install = CheckVersionFromFileXML(xdoc, file_version_install, apk_version);

                    strUrl = url + "update_version.xml";
                    xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.Load(strUrl);
                    rs_Array.vm_update = CheckVersionFromFileXML(xdoc, file_version_update, apk_version);
                }
                catch (Exception)
                {
                    byte[] installData = GetDownloadPath(url + "install_version.txt");
                    string installText = System.Text.Encoding.UTF8.GetString(installData);
                    rs_Array.vm_install = CheckVersionFromFile(installText, file_version_install, apk_version);

                    byte[] updateData = GetDownloadPath(url + "update_version.txt");
                    string updateText = System.Text.Encoding.UTF8.GetString(updateData);
                    rs_Array.vm_update = CheckVersionFromFile(updateText, file_version_update, apk_version);
                }
            }
            return rs_Array;
        }

        /// <summary>
        /// Returns the downloaded bytes, or an empty array on any failure. An empty array decodes
        /// to an empty string, which CheckVersionFromFile turns into a VersionMatch holding only
        /// defaults.
        /// </summary>
        private byte[] GetDownloadPath(string url)
        {
            try
            {
                using (var client = new WebClient())
                {
                    return client.DownloadData(url);
                }
            }
            catch (Exception ex)
            {
                return new byte[0];
            }
        }


        /// <summary>
        /// Reads fileversion, the ver attribute of apkversion, and filepath under /appconfig. Flags
        /// are set only when the server value is strictly greater: a server file version of 12
        /// against a client's 10 sets IsOldVersion_file and latestVersionNumber_file "12". An
        /// apkversion node without ver throws, which in CheckVersionInternal triggers the text
        /// fallback.
        /// </summary>
        public VersionMatch CheckVersionFromFileXML(XmlDocument xdoc, string file_version, string apk_version)
        {
            VersionMatch rs = new VersionMatch();
            XmlNode xNode = xdoc.SelectSingleNode("/appconfig/fileversion");
            if (xNode != null && Conversion.C.Int(xNode.InnerText.Trim()) > Conversion.C.Int(file_version.Trim()))
            {
                rs.IsOldVersion_file = true;
                rs.latestVersionNumber_file = Conversion.C.Str(Conversion.C.Int(xNode.InnerText.Trim()));
            }

            xNode = xdoc.SelectSingleNode("/appconfig/apkversion");
            if (xNode != null && Conversion.C.Int(xNode.Attributes["ver"].Value) > Conversion.C.Int(apk_version))
            {
                rs.IsOldVersion_apk = true;
            }

            xNode = xdoc.SelectSingleNode("/appconfig/filepath");
            if (xNode != null)
            {
                rs.filepath = xNode.InnerText;
            }

            return rs;
        }

        /// <summary>
        /// Matches each line by substring, so a line is read for every key it contains.
        /// file_version values are compared with int.Parse, so a non-numeric value on either side
        /// throws. apk_version is compared as a string for any difference, so "2.9" against "3.0"
        /// sets IsOldVersion_apk. Spaces are removed from version values but kept in filepath.
        /// </summary>
        public VersionMatch CheckVersionFromFile(string resultData,string file_version,string apk_version)
        {
            string[] reader = resultData.Split('\n');
            VersionMatch rs = new VersionMatch();
            for (int i = 0; i < reader.Length; i++)
            {
                if (reader[i].Contains("file_version"))
                {
                    string file_version_updated = reader[i].Replace("\r", "").Replace("\n", "").Replace(" ", "").Replace("file_version=", "").Trim();
                    int apk_file_version = int.Parse(file_version.Trim());
                    int web_file_version = int.Parse(file_version_updated);
                    if (apk_file_version < web_file_version)
                    {

                        rs.IsOldVersion_file = true;
                        rs.latestVersionNumber_file = file_version_updated;
                    }

                }


                if (reader[i].Contains("filepath"))
                {
                    rs.filepath = reader[i].Replace("\r", "").Replace("\n", "").Replace("filepath=", "");

                }

                if (reader[i].Contains("apk_version"))
                {

                    string apk_version_updated = reader[i].Replace("\r", "").Replace("\n", "").Replace(" ", "").Replace("apk_version=", "").Trim();
                    if (apk_version != apk_version_updated)
                    {
                        rs.IsOldVersion_apk = true;
                    }
                }
 
            }


            return rs;

        }

        /// <summary>
        /// Writes the iOS check result to the response as plain JSON.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void CheckVersion_iOS(string file_version_install, string apk_version, string file_version_update)
        {

            VersionController rs_Array = CheckVersionInternal_iOS(file_version_install, apk_version, file_version_update);

            var ser = new JavaScriptSerializer();
            Context.Response.Write(ser.Serialize(rs_Array));
        }

        /// <summary>
        /// There is no text fallback here. Any exception is swallowed and leaves the remaining
        /// fields null; for example, a failed update_version.xml load returns with vm_install set
        /// and vm_update null.
        /// </summary>
        public VersionController CheckVersionInternal_iOS(string file_version_install, string apk_version, string file_version_update)
        {
            VersionController rs_Array = new VersionController();
            string url = "http://mobile.appupdates.example/easypay/hrm_app/download/";



            try
            {

                string strUrl_ins = url + "install_version.xml";
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(strUrl_ins);
                rs_Array.vm_install = CheckVersionFromFileXML_iOS(xdoc, file_version_install, apk_version);

                strUrl_ins = url + "update_version.xml";
                xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(strUrl_ins);
                rs_Array.vm_update = CheckVersionFromFileXML_iOS(xdoc, file_version_update, apk_version);


            }
            catch (Exception ex) { }
            return rs_Array;
        }

        /// <summary>
        /// Uses the same comparison rules as CheckVersionFromFileXML, but reads the nodes under
        /// /appconfig/iOS.
        /// </summary>
        public VersionMatch CheckVersionFromFileXML_iOS(XmlDocument xdoc, string file_version, string apk_version)
        {
            VersionMatch rs = new VersionMatch();
            XmlNode xNode = xdoc.SelectSingleNode("/appconfig/iOS/fileversion");
            if (xNode != null && Conversion.C.Int(xNode.InnerText.Trim()) > Conversion.C.Int(file_version.Trim()))
            {
                rs.IsOldVersion_file = true;
                rs.latestVersionNumber_file = Conversion.C.Str(Conversion.C.Int(xNode.InnerText.Trim()));
            }

            xNode = xdoc.SelectSingleNode("/appconfig/iOS/apkversion");
            if (xNode != null && Conversion.C.Int(xNode.Attributes["ver"].Value) > Conversion.C.Int(apk_version))
            {
                rs.IsOldVersion_apk = true;
            }

            xNode = xdoc.SelectSingleNode("/appconfig/iOS/filepath");
            if (xNode != null)
            {
                rs.filepath = xNode.InnerText;
            }

            return rs;
        }

        

        
    }

   

    /// <summary>
    /// This is the object serialized to the client. vm_install and vm_update are public fields,
    /// which JavaScriptSerializer includes along with properties, and they stay null if their check
    /// never ran.
    /// </summary>
    public class VersionController
    {
        public string DemoTest { get; set; }

        public VersionMatch vm_install;
        public VersionMatch vm_update;
    }

    /// <summary>
    /// Default values mean no newer version is known: both flags false and both strings null.
    /// latestVersionNumber_file is only ever set together with IsOldVersion_file.
    /// </summary>
    public class VersionMatch
    {
        public bool IsOldVersion_file { get; set; }
        public string latestVersionNumber_file { get; set; }

        public string filepath { get; set; }



        public bool IsOldVersion_apk { get; set; }
    }
}
