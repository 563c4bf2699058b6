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

        /// <summary>
        /// A header failure does not stop the detail inserts; errors are collected one per line,
        /// and any non-empty message makes the result false. Nothing is rolled back, so a partial
        /// save stays in the database.
        /// </summary>
        public static bool insert(ElmevelSalaryMain inSalary)
        {
            if (!_mainDAO.insert(inSalary))
                errorMessage = String.Format("({0}){1}", CLASS_NAME, _mainDAO.errorMessage);
            else
                errorMessage = "";

            foreach (ElmevelSalaryDetails item in inSalary.detail)
            {
                if (!_detailDAO.insert(item))
                {
                    // The leading newline keeps each detail error on its own line after the header
                    // error.
                    errorMessage += String.Format("\n({0}){1}", CLASS_NAME, _detailDAO.errorMessage);
                }
            }


            if (errorMessage.Length > 0) return false;

            return true;
        }

        /// <summary>
        /// Only existing detail lines are edited; lines added to the list after the first save are
        /// not inserted here.
        /// </summary>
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

        /// <summary>
        /// Details are deleted after the header, each attempted even when an earlier delete failed.
        /// </summary>
        public static bool delete(ElmevelSalaryMain inSalary)
        {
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
        /// Fills header rows only; the detail list of each header is not loaded here.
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
                outList.Add(lMain);
            }

            return true;
        }

        #endregion
    }
}
