namespace LanlaNor.Entities
{
    using EvvaNex;

    /// <summary>
    /// Salary item definition with a name up to 25 characters, a position and an influence value.
    /// </summary>
    public class ElmevelSalaryItems : ElmevelDatabaseEntitiesClass
    {
        public ElmevelSalaryItems() : base()
        {
            fileds = new ElmevelEntitiyFields[] 
                { 
                    new ElmevelEntitiyFields("mID", ElmevelDatabaseFieldTypes.Long, 0, 0)
                    ,new ElmevelEntitiyFields("mName", ElmevelDatabaseFieldTypes.Text, 25, "")
                    ,new ElmevelEntitiyFields("mPosition", ElmevelDatabaseFieldTypes.Integer, 0, 0)
                    ,new ElmevelEntitiyFields("mInfluence", ElmevelDatabaseFieldTypes.Integer, 0, 0)
                };
        } 
    }
}
