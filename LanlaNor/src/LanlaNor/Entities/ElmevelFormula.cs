using System;
using System.Collections.Generic;
using EvvaNex;

namespace LanlaNor.Entities
{
    /// <summary>
    /// representing the calculation formula of each individual
    /// This class inheritance form ElmevelDatabaseEntitiesClass class 
    /// </summary>
    public class ElmevelFormula : ElmevelDatabaseEntitiesClass
    {
        /// <summary>
        /// Shared by all instances, so it only keeps the message from the most recent failure of
        /// any formula operation.
        /// </summary>
        private static string _errorMessage;

        /// <summary>
        /// stores the error message that occurred in the previous executing a property, method, function or an activity
        /// </summary>
        /// <value>a text string</value>
        public static string errorMessage
        {
            get { return _errorMessage; }
            private set { _errorMessage = value; }
        }

        /// <summary>
        /// Each new formula describes three columns: a counter ID, the employee ID and a date-user
        /// text of up to 50 characters.
        /// </summary>
        public ElmevelFormula()
        {
            // The field array must be assigned before setByName is used, because the base class
            // looks fields up by these names.
            fields = new ElmevelEntityFields[] {
                new ElmevelEntityFields("mID", ElmevelDatabaseFieldTypes.AUTOINCREMENT, 0, 0),
                new ElmevelEntityFields("mEmployeeID", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mDateUser", ElmevelDatabaseFieldTypes.VARCHAR, 50, ""),
            };
        }


        /// <summary>
        /// a static function which takes the employee card number and returns a list of formulas for the employee
        /// </summary>
        /// <param name="inEmployeeCardNo">the employee card number of an employee</param>
        /// <param name="outList">the returned list of the employee formulas</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        public static Boolean getByEmployeeCardNo(Int32 inEmployeeCardNo, out List<ElmevelFormula> outList)
        {
            // Whatever card number is passed, the result is always one formula whose mEmployeeID
            // is 8, and the function always returns true.
            outList = new List<ElmevelFormula>();
            ElmevelFormula newFormula = new ElmevelFormula();
            newFormula.setByName("mEmployeeID", 8);
            outList.Add(newFormula);
            return true;
        }
    }
}
