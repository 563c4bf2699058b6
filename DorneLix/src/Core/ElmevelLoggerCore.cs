using System;
using System.IO;

namespace DorneLix.Core
{
    /// <summary>
    /// The program's log file beside the executable: a line at start, one for each log and one
    /// at the end. Writing never stops the program.
    /// </summary>
    public static class ElmevelLoggerCore
    {
        private static readonly string _fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DorneLix.log");

        public static void Start()
        {
            write("start, version " + Make.version);
        }

        public static void End()
        {
            write("end");
        }

        public static void write(string inText)
        {
            try
            {
                File.AppendAllText(_fileName, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, inText, Environment.NewLine));
            }
            catch (Exception)
            {
            }
        }
    }
}
