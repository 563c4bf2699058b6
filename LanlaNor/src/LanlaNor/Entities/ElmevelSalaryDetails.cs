namespace LanlaNor.Entities
{
    using EvvaNex;

    /// <summary>
    /// One computed line of a salary in LtbdorneLixDetail, linked to its header through mMainID;
    /// the effect says whether it adds to or subtracts from the pay, and position groups it.
    /// </summary>
    public class ElmevelSalaryDetails : ElmevelDatabaseEntitiesClass
    {
        public ElmevelSalaryDetails() : base()
        {
            fileds = new ElmevelEntitiyFields[] 
                { 
                    new ElmevelEntitiyFields("mID", ElmevelDatabaseFieldTypes.AUTOINCREMENT, 0, 0)
                    ,new ElmevelEntitiyFields("mMainID", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mItemName", ElmevelDatabaseFieldTypes.VARCHAR, 50, "")
                    ,new ElmevelEntitiyFields("mItemValue", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mEffectOnSalary", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mPosition", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                };
        }
    }
}
