/*
 * Holds one settings row, an ID and a code text, read from the current reader row or built with
 * fixed defaults.
 */
using System.Data;

namespace DorneLix.Entity
{
    class LDBSetting
    {
        public int ID { get; set; }
        public string Code { get; set; }

        public LDBSetting(IDataReader inDataReader)
        {
            ID = safeRead(inDataReader["mID"].ToString(), 0);
            Code = inDataReader["mCode"].ToString();

        }

        public LDBSetting()
        {
            ID = -1;
            Code = "sample-user 09000000000";
        }

        /// <summary>
        /// int.TryParse is used, so text that is not an integer gives 0 instead of an exception.
        /// </summary>
        private int safeRead(string strValue, int inDefault)
        {
            int retVal = inDefault;
            int.TryParse(strValue, out retVal);
            return retVal;
        }
    }
}
