using System;
using System.Globalization;
using System.Windows.Forms;
using EvvaNex;

namespace DorneLix.Core
{
    /// <summary>
    /// What the whole program shares: the database, the operator who logged in, and the log.
    /// </summary>
    public static class Current
    {
        public static EvvaNex.ElmevelDatabase database { get; internal set; }
        public static string userName { get; set; }

        /// <summary>
        /// The Persian date and the operator, stamped on what the program stores.
        /// </summary>
        public static string dateUser
        {
            get
            {
                PersianCalendar ps = new PersianCalendar();
                DateTime now = DateTime.Now;
                return string.Format("{0}/{1:D2}/{2:D2} {3}", ps.GetYear(now), ps.GetMonth(now), ps.GetDayOfMonth(now), userName);
            }
        }

        public static void initialize()
        {
            database = new EvvaNex.ElmevelDatabase("ElmevelDatabase.mdb", Application.StartupPath, ElmevelDatabaseTypes.ASCCESS);
        }

        public static void log(object inSender, string inMessage)
        {
            ElmevelLoggerCore.write(string.Format("({0}) [{1}] {2}", inSender, userName, inMessage));
        }

        public static void logError(object inSender, string inMessage, Exception inError)
        {
            ElmevelLoggerCore.write(string.Format("({0}) [{1}] ERROR {2}: {3}", inSender, userName, inMessage, inError.Message));
        }
    }
}
