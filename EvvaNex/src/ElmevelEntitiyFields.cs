namespace EvvaNex
{
    public class ElmevelEntitiyFields
    {
        public string name { get; set; }
        public ElmevelDatabaseFieldTypes type { get; set; }
        public object value { get; set; }
        public byte lenght { get; set; }
        public bool isQuotationNeed { get; set; }

        public ElmevelEntitiyFields(string inName, 
                                    ElmevelDatabaseFieldTypes intype,
                                    byte inLenght, object inDefaultValue)
        {
            name = inName;
            type = intype;
            value = inDefaultValue;
            lenght = inLenght;

            if (type == ElmevelDatabaseFieldTypes.VARCHAR || type == ElmevelDatabaseFieldTypes.DATETIME)
                isQuotationNeed = true;
            else isQuotationNeed = false;
        }

        public int ToInt(int inDefault)
        {
            int result = inDefault;
            if (!System.Int32.TryParse(value.ToString(), out result)) result = inDefault;
            return result;
        }
        public long ToLong(long inDefault)
        {
            long result = inDefault;
            if (!System.Int64.TryParse(value.ToString(), out result)) result = inDefault;
            return result;
        }

        public override string ToString()
        {
            return string.Format("{0} {1} = '{2}'", type, name, value);
        }
    }
}
