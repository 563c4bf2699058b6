/*
 * Persists a salary header and its detail lines through two static DAOs. insert writes the header,
 * reads back the highest header mID into each line's mMainID, then inserts the lines; edit and
 * delete handle the header and then each in-memory line, gathering every failure into
 * errorMessage. select rebuilds headers with their lines.
 */
namespace LanlaNor.Model
{
    using System;
    using System.Collections.Generic;
    using EvvaNex;
    using LanlaNor.Entities;
    using System.Data;

    /// <summary>
    /// Saves a salary header to LtbdorneLixMain and its detail lines to LtbdorneLixDetail; initialize
    /// must run first or every call throws on the null DAOs.
    /// </summary>
    public static class ElmevelSalaryDAO
    {
        #region Private members

        private const string CLASS_NAME = "ElmevelSalaryDAO";

        /// <summary>
        /// Set only by initialize and reused by every later call, so all calls go to the database
        /// given last.
        /// </summary>
        private static ElmevelDAO _mainDAO = null;
        private static ElmevelDAO _detailDAO = null;

        #endregion

        public static string errorMessage { get; private set; }

        public static void initialize(ElmevelDatabase inDatabase)
        {
            _mainDAO = new ElmevelDAO("LtbdorneLixMain", inDatabase);
            _detailDAO = new ElmevelDAO("LtbdorneLixDetail", inDatabase);
        }

        #region CRUD Methods

        public static bool insert(ElmevelSalaryMain inSalary)
        {
            DataTable lDataTable;
            // If the header insert fails, the message is set and the loop below still inserts each
            // line with whatever mMainID it already holds.
            if (!_mainDAO.insert(inSalary))
                errorMessage = String.Format("({0}){1}", CLASS_NAME, _mainDAO.errorMessage);
            else
            {
                // Cleared so the line loop can append to it; a leftover message from an earlier
                // call would otherwise turn this call into a failure.
                errorMessage = "";
                // The database numbers the header; its mID then links the lines to it.
                if (_mainDAO.select("mID=(SELECT MAX(mID) FROM LtbdorneLixMain)", "", out lDataTable) && lDataTable.Rows.Count > 0)
                {
                    // mID is written first and identifier.value read back, so the lines get the
                    // new key: a highest mID of 57 gives each line mMainID 57.
                    inSalary.setByName("mID", lDataTable.Rows[0]["mID"]);
                    foreach (ElmevelSalaryDetails item in inSalary.detail)
                        item.setByName("mMainID", inSalary.identifier.value);
                }
            }

            foreach (ElmevelSalaryDetails item in inSalary.detail)
            {
                if (!_detailDAO.insert(item))
                {
                    errorMessage += String.Format("\n({0}){1}", CLASS_NAME, _detailDAO.errorMessage);
                }
            }


            // Example: header saved and two of three lines failing leave two newline-led messages,
            // so false is returned even though some rows were written.
            if (errorMessage.Length > 0) return false;

            return true;
        }

        public static bool edit(ElmevelSalaryMain inSalary)
        {
            if (!_mainDAO.edit(inSalary))
                errorMessage = String.Format("({0}){1}", CLASS_NAME, _mainDAO.errorMessage);
            else
                errorMessage = "";

            foreach (ElmevelSalaryDetails item in inSalary.detail)
            {
                if (!_detailDAO.edit(item))
                {
                    errorMessage += String.Format("\n({0}){1}", CLASS_NAME, _detailDAO.errorMessage);
                }
            }


            if (errorMessage.Length > 0) return false;

            return true;
        }

        public static bool delete(ElmevelSalaryMain inSalary)
        {
            // Only the lines held in inSalary.detail are deleted, after the header, and each is
            // tried even if the header delete failed.
            if (!_mainDAO.delete(inSalary))
                errorMessage = String.Format("({0}){1}", CLASS_NAME, _mainDAO.errorMessage);
            else
                errorMessage = "";

            foreach (ElmevelSalaryDetails item in inSalary.detail)
            {
                if (!_detailDAO.delete(item))
                {
                    errorMessage += String.Format("\n({0}){1}", CLASS_NAME, _detailDAO.errorMessage);
                }
            }


            if (errorMessage.Length > 0) return false;

            return true;
        }

        /// <summary>
        /// Fills the headers, each with its detail lines.
        /// </summary>
        public static bool select(string inWHERE, string inORDER, out List<ElmevelSalaryMain> outList)
        {
            outList = null;

            DataTable lDataTable;

            if (!_mainDAO.select(inWHERE, inORDER, out lDataTable))
            {
                errorMessage = String.Format("({0}){1}", CLASS_NAME, _mainDAO.errorMessage);
                return false;
            }

            outList = new List<ElmevelSalaryMain>();

            ElmevelSalaryMain lMain;
            foreach (DataRow dr in lDataTable.Rows)
            {
                lMain = new ElmevelSalaryMain();
                lMain.fillFromDataRow(dr);
                DataTable lDetails;
                // Lines are fetched per header, keyed by its mID with 0 as the fallback, and
                // ordered by mID.
                if (!_detailDAO.select(String.Format("mMainID={0}", lMain.identifier.ToLong(0)), "mID", out lDetails))
                {
                    // On this failure outList keeps the headers already added, though false is
                    // returned.
                    errorMessage = String.Format("({0}){1}", CLASS_NAME, _detailDAO.errorMessage);
                    return false;
                }
                foreach (DataRow detailRow in lDetails.Rows)
                {
                    ElmevelSalaryDetails item = new ElmevelSalaryDetails();
                    item.fillFromDataRow(detailRow);
                    lMain.detail.Add(item);
                }
                outList.Add(lMain);
            }

            return true;
        }

        #endregion
    }
}
