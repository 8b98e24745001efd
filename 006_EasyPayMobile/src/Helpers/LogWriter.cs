using System;
using System.IO;

namespace EasyPayMobile
{
    /// <summary>
    /// Trace log of the mobile services: the constructor writes its first message and each
    /// LogWrite appends one time-stamped line to App_Data/log.txt under the application folder.
    /// A failure to write is ignored, so logging never breaks a service call.
    /// </summary>
    public class LogWriter
    {
        private static readonly object sync = new object();

        public LogWriter(string logMessage)
        {
            LogWrite(logMessage);
        }

        public void LogWrite(string logMessage)
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                Directory.CreateDirectory(folder);
                lock (sync)
                {
                    File.AppendAllText(Path.Combine(folder, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " : " + logMessage + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
