using System.Data;

namespace DorneLix.Entity
{
    /// <summary>
    /// طبقه تفضیلات فیش
    /// </summary>
    public class DorneLixDetail
    {
        /// <summary>
        /// شماره
        /// </summary>
        public long mID { get; set; }

        /// <summary>
        /// شماره فیش
        /// </summary>
        public long mMainID { get; set; }

        /// <summary>
        /// نام وضعیت
        /// </summary>
        public string mItemName { get; set; }

        /// <summary>
        /// وضعیت
        /// </summary>
        public PositionTypes mPosition { get; set; }

        /// <summary>
        /// مقدار
        /// </summary>
        public decimal mItemValue { get; set; }

        /// <summary>
        /// اثر روی حقوق
        /// </summary>
        public EffectOnSalaryTypes mEffectOnSalary { get; set; }

        /// <summary>
        /// خواندن تفضیلات فیش حقوق از پایگاه داده
        /// </summary>
        public DorneLixDetail(IDataReader inReader)
        {
            mID = catalyzer.StringToInt(inReader["mID"].ToString(), 0);
            mMainID = catalyzer.StringToInt(inReader["mMainID"].ToString(), 0);
            mItemName = inReader["mItemName"].ToString();
            // An enum cast does not check the value, so a stored number outside the members below
            // still gives an unnamed PositionTypes.
            mPosition = (PositionTypes)catalyzer.StringToInt(inReader["mPosition"].ToString(), 0);
            mEffectOnSalary = (EffectOnSalaryTypes)catalyzer.StringToInt(inReader["mEffectOnSalary"].ToString(), 0);
            // Unlike the fields above, decimal.Parse throws on an empty (NULL) or non-numeric
            // value, and it parses with the current culture.
            mItemValue = decimal.Parse(inReader["mItemValue"].ToString());
        }

        /// <summary>
        /// وضعیت فیش حقوق
        /// </summary>
        public enum PositionTypes
        {
            /// <summary>
            /// These numbers are what the mPosition column stores; renumbering them changes the
            /// meaning of existing rows.
            /// </summary>
            Infornation = 0,
            Karkard = 1,
            Ezafat = 2,
            Kosorat = 3
        }

        /// <summary>
        /// اثر روی حقوق
        /// </summary>
        public enum EffectOnSalaryTypes
        {
            /// <summary>
            /// Stored in mEffectOnSalary as 0 or 1; keep the numbers fixed.
            /// </summary>
            Posetive = 0,
            Nagetive = 1
        }

        /// <summary>
        /// ایجاد اسم تفضیلات حقوق        
        /// </summary>
        public DorneLixDetail()
        {

        }

        /// <summary>
        /// IDs stay 0 and mEffectOnSalary stays Posetive, its zero value.
        /// </summary>
        public DorneLixDetail(string inName, decimal inValue, PositionTypes inPosition)
        {
            this.mItemName = inName;
            this.mItemValue = inValue;
            this.mPosition = inPosition;
        }

        public override string ToString()
        {
            // The value prints in the current culture, e.g. name X with value 12.50 gives
            // "X=12.50".
            return string.Format("{0}={1}", this.mItemName, this.mItemValue);
        }
    }
}
