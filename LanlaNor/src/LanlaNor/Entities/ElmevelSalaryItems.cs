/*
 * Declares the four fields of a salary item row: mID, mName, mPosition and mInfluence.
 */
namespace LanlaNor.Entities
{
    using EvvaNex;

    public class ElmevelSalaryItems : ElmevelDatabaseEntitiesClass
    {
        public ElmevelSalaryItems() : base()
        {
            // mID is a plain LONG, not AUTOINCREMENT as in the detail lines, so the id comes from
            // whoever fills the item.
            fields = new ElmevelEntityFields[] 
                { 
                    new ElmevelEntityFields("mID", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mName", ElmevelDatabaseFieldTypes.VARCHAR, 25, "")
                    ,new ElmevelEntityFields("mPosition", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mInfluence", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                };
        } 
    }
}
