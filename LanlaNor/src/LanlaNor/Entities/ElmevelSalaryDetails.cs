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
            fields = new ElmevelEntityFields[] 
                { 
                    new ElmevelEntityFields("mID", ElmevelDatabaseFieldTypes.AUTOINCREMENT, 0, 0)
                    ,new ElmevelEntityFields("mMainID", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mItemName", ElmevelDatabaseFieldTypes.VARCHAR, 50, "")
                    ,new ElmevelEntityFields("mItemValue", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mEffectOnSalary", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mPosition", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                };
        }
    }
}
