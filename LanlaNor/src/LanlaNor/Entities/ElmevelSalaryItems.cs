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
                    new ElmevelEntitiyFields("mID", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mName", ElmevelDatabaseFieldTypes.VARCHAR, 25, "")
                    ,new ElmevelEntitiyFields("mPosition", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mInfluence", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                };
        } 
    }
}
