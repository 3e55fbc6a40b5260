using System;
using System.IO;

namespace GST_TOOL
{
    // The log of the program: every message is appended, with a timestamp, to a file in the
    // temp folder beside the settings file that Form2 keeps there.
    public class Form1
    {
        private static readonly object log_lock = new object();

        public static void Log_info(string message)
        {
            try
            {
                lock (log_lock)
                {
                    File.AppendAllText(Path.GetTempPath() + "/zenvatia_gst.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
