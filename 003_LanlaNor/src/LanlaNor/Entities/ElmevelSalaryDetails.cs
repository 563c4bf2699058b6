namespace LanlaNor.Entities
{
    using EvvaNex;

    /// <summary>
    /// One computed line of a salary, linked to its header through mMainID; the value is stored as
    /// text of up to 30 characters, and position sets its order within the header.
    /// </summary>
    public class ElmevelSalaryDetails : ElmevelDatabaseEntitiesClass
    {
        public ElmevelSalaryDetails() : base()
        {
            fileds = new ElmevelEntitiyFields[] 
                { 
                    new ElmevelEntitiyFields("mID", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mMainID", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mName", ElmevelDatabaseFieldTypes.VARCHAR, 25, "")
                    ,new ElmevelEntitiyFields("mValue", ElmevelDatabaseFieldTypes.VARCHAR, 30, "")
                    ,new ElmevelEntitiyFields("mPosition", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                };
        }
    }
}
