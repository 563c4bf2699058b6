/*
 * Holds a row of the same shape, an ID, a title and whole-number tax and insurance settings, read
 * by column name from the current reader row.
 */
using System.Data;

namespace DorneLix.Entity
{
    public class LKasrEzafeParameter
    {
        public int mID { get; set; }
        public string mTitle { get; set; }
        public int mTax { get; set; }
        public int mInsurance { get; set; }

        /// <summary>
        /// Empty instance: the title is null and the numbers are 0.
        /// </summary>
        public LKasrEzafeParameter()
        {

        }

        /// <summary>
        /// Each number goes through int.TryParse, which gives 0 for empty or non-numeric text, so
        /// one bad cell does not stop the row from loading.
        /// </summary>
        public LKasrEzafeParameter(IDataReader inDataReader)
        {
            int number = 0;
            int.TryParse(inDataReader["mID"].ToString(), out number);
            mID = number;
            mTitle = inDataReader["mTitle"].ToString();
            number = 0;
            int.TryParse(inDataReader["mTax"].ToString(), out number);
            mTax = number;
            number = 0;
            int.TryParse(inDataReader["mInsurance"].ToString(), out number);
            mInsurance = number;
        }


    }
}
