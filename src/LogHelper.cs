using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using System.IO;
using Office = Microsoft.Office.Core;
using word = Microsoft.Office.Interop.Word;

namespace dravevio
{
    /// <summary>
    /// Static helper that appends each message to a per-day text file under a logs folder beside
    /// the application's base directory, so all calls on one day share one file.
    /// </summary>
    public class LogHelper
    {
        /// 写出日志文件
        public static void WriteLog(string msg)
        {
            string logFolder = "";
            // Declared outside the try so the IOException handler can retry against the same dated
            // path.
            string logFile = "";
            try
            {
                logFolder = AppDomain.CurrentDomain.BaseDirectory + @"\logs" + @"\";

                //log日志文件名称不尽相同
                logFile = logFolder + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                // The folder is created on the first write of a run if absent; later calls skip
                // this.
                if (!Directory.Exists(logFolder))
                {
                    Directory.CreateDirectory(logFolder);                
                }
                //写入日志文件
                using (StreamWriter f = File.AppendText(logFile))
                {
                    // Each entry is a message line, a timestamp line, a separator and a blank
                    // line.
                    f.WriteLine("消息：" + msg);
                    // The spaces in the format string appear literally in the timestamp.
                    f.WriteLine("时间：" + DateTime.Now.ToString("yyyy - MM - dd HH: mm:ss: fff:ffffff"));
                    f.WriteLine("**************************************************");
                    f.WriteLine();
                    f.Flush();
                    f.Close();
                    f.Dispose();
                }
            }
            catch (IOException ex)
            {
                // 文件被占用时再写一次；仍被占用则放弃这条日志，不抛给调用方
                try
                {
                    // Only IOException triggers this retry; other exceptions, such as
                    // UnauthorizedAccessException, reach the caller.
                    using (StreamWriter f = File.AppendText(logFile))
                    {
                        f.WriteLine("消息：" + msg);
                        // Records why the first attempt failed.
                        f.WriteLine("异常：" + ex.Message);
                        f.WriteLine("时间：" + DateTime.Now.ToString("yyyy - MM - dd HH: mm:ss: fff:ffffff"));
                        f.WriteLine("**************************************************");
                        f.WriteLine();
                        f.Flush();
                        f.Close();
                        f.Dispose();
                    }
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
