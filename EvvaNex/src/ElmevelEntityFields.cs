/*
 * Holds one column's name, type, length and current value, and decides from the type whether the
 * value must be written as quoted text.
 */
namespace EvvaNex
{
    public class ElmevelEntityFields
    {
        public string name { get; set; }
        public ElmevelDatabaseFieldTypes type { get; set; }
        public object value { get; set; }
        public byte length { get; set; }
        public bool isQuotationNeed { get; set; }

        public ElmevelEntityFields(string inName, 
                                   ElmevelDatabaseFieldTypes inType,
                                   byte inLength, object inDefaultValue)
        {
            name = inName;
            type = inType;
            value = inDefaultValue;
            length = inLength;

            // Only VARCHAR and DATETIME values are quoted; every other type is written as a bare
            // literal.
            if (type == ElmevelDatabaseFieldTypes.VARCHAR || type == ElmevelDatabaseFieldTypes.DATETIME)
                isQuotationNeed = true;
            else isQuotationNeed = false;
        }

        public int ToInt(int inDefault)
        {
            int result = inDefault;
            // value.ToString throws when value is null; otherwise "42" gives 42 and "4.5" or "abc"
            // give the default.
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
            // A VARCHAR field title holding abc prints as VARCHAR title = 'abc'.
            return string.Format("{0} {1} = '{2}'", type, name, value);
        }
    }
}
