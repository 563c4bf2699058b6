using System.Data;

namespace DorneLix.Entity
{
    public class LKargoziniParameter
    {
        public int mID { get; set; }
        public string mTitle { get; set; }
        public int mTax { get; set; }
        public int mInsurance { get; set; }

        public LKargoziniParameter(IDataReader inDataReader)
        {
            int id = 0;
            int.TryParse(inDataReader["mID"].ToString(), out id);
            mID = id;
            mTitle = inDataReader["mTitle"].ToString();
            id = 0;
            int.TryParse(inDataReader["mTax"].ToString(), out id);
            mTax = id;
            id = 0;
            int.TryParse(inDataReader["mInsurance"].ToString(), out id);
            mInsurance = id;
        }
        public LKargoziniParameter()
        { 

        }
    }
}
