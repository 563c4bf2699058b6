using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using EvvaNex;
using LanlaNor.Entities;
using LanlaNor.Model;

namespace LanlaNor
{
    /// <summary>
    /// helper class which used to import/export various data adata
    /// </summary>
    public static class ElmevelImportExport
    {
        /// <summary>
        /// Shared static state: it holds only the message of the last failure, and a later success
        /// does not clear it.
        /// </summary>
        private static String _errorMessage;

        /// <summary>
        /// stores the error message that occurred in the previous executing a property, method, function or an activity
        /// </summary>
        /// <value>a text string</value>
        public static String errorMessage
        {
            get { return _errorMessage; }
            private set { _errorMessage = value; }
        }

        /// <summary>
        /// enumeration determines which format has been used to import for creating a working time object
        /// </summary>
        public enum ElmevelImportFromTypes
        {
            //future improvement sources can be added here
            ElmevelWorkingTime
        }

        /// <summary>
        /// function which imports working time information from an input file(specific format) and create a list
        /// </summary>
        /// <param name="inPath">input path of the file</param>
        /// <param name="inType">importing format</param>
        /// <param name="outList">return list of working time</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        public static Boolean ElmevelImportWorkingTime(String inPath, ElmevelImportFromTypes inType,out BindingList<ElmevelWorkingTime> outList)
        {
            // The import type is not checked here; every call goes through the working-time
            // reader.
            outList = null;
            if (!ElmevelImportFromElmevelWorkingTime(inPath, out outList))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// function which imports working time information from an input file(specific format) and create a list and then insert in the database
        /// </summary>
        /// <param name="inPath">input path of the file</param>
        /// <param name="inType">importing format</param>
        /// <param name="inElmevelDatabase">the database provider</param>
        /// <param name="inDateUser">date user string</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        public static Boolean ElmevelImportWorkingTime(String inPath, ElmevelImportFromTypes inType, ElmevelDatabase inElmevelDatabase,String inDateUser)
        {
            // If reading fails, the error text is already in errorMessage and nothing has been
            // written to the database.
            BindingList<ElmevelWorkingTime> elmevelImports = null;
            if (!ElmevelImportFromElmevelWorkingTime(inPath, out elmevelImports))
            {
                return false;
            }

            List<ElmevelEmployee> list = new List<ElmevelEmployee>();

            foreach (ElmevelWorkingTime workingTime in elmevelImports)
            {
                // Every imported row produces one employee candidate, so several rows with the
                // same card number give repeats in this list; the insert loop below skips them.
                list.Add(new ElmevelEmployee(workingTime));
            }

             
            //obtaining the current list of employees from the databsae
            BindingList<ElmevelEmployee> employeeList = null;
            // The return value is ignored, so if listing fails employeeList may be null and the
            // loop below will throw.
            ElmevelEmployee.list(out employeeList, inElmevelDatabase);

            //foreach employee in list
            foreach (ElmevelEmployee srcEmployee in list)
            {
                // The flag ends up true only when no database employee has the same card number;
                // only those employees get inserted.
                Boolean isNew = true;
                //check for employee
                foreach (ElmevelEmployee desEmployee in employeeList)
                {

                    // Matching is done on card number alone; name and employee number are not
                    // compared.
                    if (srcEmployee.cardNo == desEmployee.cardNo)
                    {
                        isNew = false;
                        break;
                    }
                }

                //if not found => insert
                if (isNew)
                {
                    ElmevelEmployee.insert(srcEmployee, inElmevelDatabase, inDateUser);
                    employeeList.Add(srcEmployee);
                }
            }

            //calculation phase
            ElmevelSalaryDAO.initialize(inElmevelDatabase);
            foreach (ElmevelWorkingTime workingTime in elmevelImports)
            {
                // Salary calculation runs for every imported row, including rows whose employee
                // already existed.
                ElmevelSalaryMain salaryMain;
                // Each salary is stored; the first that fails ends the import with its message.
                ElmevelManager.calculate(workingTime,out salaryMain);
                if (!ElmevelSalaryDAO.insert(salaryMain))
                {
                    _errorMessage = ElmevelSalaryDAO.errorMessage;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// function which imports working time information from an input file(specific format) and create a bindinglist
        /// </summary>
        /// <param name="inPath">input path of the file</param>
        /// <param name="outList">return list of working time</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        private static Boolean ElmevelImportFromElmevelWorkingTime(String inPath, out BindingList<ElmevelWorkingTime> outList)
        {

            // Holds the header row; its names are matched against each data row by column
            // position.
            String[] inColumnValues = null;

            List<String[]> list = new List<String[]>();

            outList = null;

            //read file
            try
            {
                // Any I/O failure, including a missing file, is caught below and reported with the
                // "reading" tag.
                using (StreamReader sr = new StreamReader(inPath))
                {
                    // read header
                    inColumnValues = sr.ReadLine().Split('\t');

                    //read value
                    list = new List<String[]>();
                    String s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                        // Every line after the header is kept, including blank ones, which become
                        // single-element arrays.
                        list.Add(s.Split('\t'));
                    }

                }
            }
            catch (Exception exception)
            {
                _errorMessage = String.Format("({0}.{1}) {2}", typeof(ElmevelImportExport), "reading",
                    exception.Message);
                return false;
            }

            //covert to working time object
            try
            {
                // A conversion failure on any row discards the whole import and returns false with
                // the "fill" tag.
                outList = new BindingList<ElmevelWorkingTime>();
                foreach (String[] strings in list)
                {
                    // A row with fewer cells than the header throws IndexOutOfRange inside the
                    // constructor and fails the whole file.
                    outList.Add(new ElmevelWorkingTime(inColumnValues, strings));
                }
            }
            catch (Exception exception)
            {
                _errorMessage = String.Format("({0}.{1}) {2}", typeof(ElmevelImportExport), "fill",
                    exception.Message);
                return false;
            }
            return true;
        }
    }
}
