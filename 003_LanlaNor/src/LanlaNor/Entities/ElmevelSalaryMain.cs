using System;
using System.Collections.Generic;
using EvvaNex;

namespace LanlaNor.Entities
{
    /// <summary>
    /// salary report main class which compose with a list of salary report elements
    /// </summary>
    public class ElmevelSalaryMain : ElmevelDatabaseEntitiesClass
    {
        /// <summary>
        /// a list contains salary report elements
        /// </summary>
        public List<ElmevelSalaryDetails> detail = new List<ElmevelSalaryDetails>();

        /// <summary>
        /// Calling this constructor always throws, with the current application domain's friendly
        /// name as the exception message.
        /// </summary>
        public ElmevelSalaryMain()
        {
            throw new Exception(AppDomain.CurrentDomain.FriendlyName);
        }

        /// <summary>
        /// The detail list starts empty and the loop body adds nothing, so it stays empty for every
        /// formula list passed in.
        /// </summary>
        public ElmevelSalaryMain(ElmevelWorkingTime inWorkingTime, List<ElmevelFormula> inFormulaList)
        {
            foreach (ElmevelFormula formula in inFormulaList)
            {
            }
        }

    }
}
