/*
 * Maps one employee row of the LtblEmployees table onto named fields held by the base entity
 * class, and offers static list, insert, edit and delete calls that each open a DAO on that table
 * for a single operation. An employee can be built from a working-time record by copying its card
 * number, employee number, name and family. Typed properties read the stored values back through
 * their text form. The CRUD calls report failure through a false return plus the shared static
 * errorMessage.
 */
namespace LanlaNor.Entities
{
    using System;
    using EvvaNex;
    using System.ComponentModel;

    public class ElmevelEmployee : ElmevelDatabaseEntitiesClass
    {
        #region Constructors

        public ElmevelEmployee() : base()
        {
            // The card number comes first: it is the row's key, which the ID property reads and
            // writes. Family defaults to the placeholder text when no value is given.
            fields = new ElmevelEntityFields[] 
                { 
                    new ElmevelEntityFields("mCardNo", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mEmployeeNo", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mName", ElmevelDatabaseFieldTypes.VARCHAR, 30, "")
                    ,new ElmevelEntityFields("mFamily", ElmevelDatabaseFieldTypes.VARCHAR, 30, "-ناشناس-")
                    ,new ElmevelEntityFields("mDateUser", ElmevelDatabaseFieldTypes.VARCHAR, 50, "")
                };
        }

        /// <summary>
        /// پر کردن فرد از اطلاعات خوانده شده یک تردد
        /// </summary>
        public ElmevelEmployee(ElmevelWorkingTime inWorkTime) : this()
        {
            // mDateUser is not copied here; it keeps its empty default until insert or edit stamps
            // it.
            setByName("mCardNo", inWorkTime.cardNo);
            setByName("mEmployeeNo", inWorkTime.employeeNo);
            setByName("mName", inWorkTime.name);
            setByName("mFamily", inWorkTime.family);
        }

        #endregion

        #region CRUD methods

        public static bool list(out BindingList<ElmevelEmployee> outList, ElmevelDatabase inDatabase)
        {
            // Cleared first, so a caller gets null rather than a partial list whenever false is
            // returned; the result must be checked before the list is used.
            outList = null;

            try
            {
                // A new DAO per call, disposed by the using block even when an early return or an
                // exception leaves it.
                using (ElmevelDAO dao = new ElmevelDAO(TableName, inDatabase))
                {
                    System.Data.DataTable lDT;

                    if (!dao.select("", "", out lDT))
                    {
                        errorMessage = String.Format("({0}){1}", typeof(ElmevelEmployee), dao.errorMessage);
                        return false;
                    }

                    outList = new BindingList<ElmevelEmployee>();
                    ElmevelEmployee lTemp;

                    foreach (System.Data.DataRow dr in lDT.Rows)
                    {
                        lTemp = new ElmevelEmployee();
                        lTemp.fillFromDataRow(dr);
                        outList.Add(lTemp);
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                errorMessage = String.Format("({0}) {1}", typeof(ElmevelEmployee), ex.Message);
                return false;
            }
        }

        public static bool insert(ElmevelEmployee inItem, ElmevelDatabase inDatabase, string inDateUser)
        {
            try
            {
                using (ElmevelDAO dao = new ElmevelDAO(TableName, inDatabase))
                {
                    // تاریخ تغییر را به روز میکنیم
                    inItem.setByName("mDateUser", inDateUser);

                    // The date stamp has already been written into the caller's object, so it
                    // stays changed even when the insert fails.
                    if (!dao.insert(inItem))
                    {
                        errorMessage = String.Format("({0}){1}", typeof(ElmevelEmployee), dao.errorMessage);
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                errorMessage = String.Format("({0}) {1}", typeof(ElmevelEmployee), ex.Message);
                return false;
            }
        }

        public static bool edit(ElmevelEmployee inItem, ElmevelDatabase inDatabase, string inDateUser)
        {
            try
            {
                using (ElmevelDAO dao = new ElmevelDAO(TableName, inDatabase))
                {
                    // تاریخ تغییر را به روز میکنیم
                    inItem.setByName("mDateUser", inDateUser);

                    // As with insert, the stamp stays on inItem whether or not the edit succeeds.
                    if (!dao.edit(inItem))
                    {
                        errorMessage = String.Format("({0}){1}", typeof(ElmevelEmployee), dao.errorMessage);
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                errorMessage = String.Format("({0}) {1}", typeof(ElmevelEmployee), ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlike insert and edit, delete does not touch mDateUser.
        /// </summary>
        public static bool delete(ElmevelEmployee inItem, ElmevelDatabase inDatabase)
        {
            try
            {
                using (ElmevelDAO dao = new ElmevelDAO(TableName, inDatabase))
                {
                    if (!dao.delete(inItem))
                    {
                        errorMessage = String.Format("({0}){1}", typeof(ElmevelEmployee), dao.errorMessage);
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                errorMessage = String.Format("({0}) {1}", typeof(ElmevelEmployee), ex.Message);
                return false;
            }
        } 

        #endregion
        #region Getters and Setters

        /// <summary>
        /// The row's key, the card number; falls back to -1 when the stored value is not a number.
        /// </summary>
        public Int64 ID
        {
            get { return ElmevelSafeConverters.StringToLong(identifier.value.ToString(), -1); }
            // Setting ID writes the key field directly, so it changes the card number too.
            set { identifier.value = value; }
        }

        public string name
        {
            get { return getByName("mName").value.ToString(); }
            set { setByName("mName", value); }
        }

        public string family
        {
            get { return getByName("mFamily").value.ToString(); }
            set { setByName("mFamily", value); }
        }

        public Int64 employeeNo
        {
            // Read through the text form and converted, so a value that does not convert comes
            // back as -1.
            get { return ElmevelSafeConverters.StringToLong(getByName("mEmployeeNo").value.ToString(), -1); }
            set { setByName("mEmployeeNo", value); }
        }

        public int cardNo
        {
            // Stored as a LONG column but read as int, with -1 as the fallback; ElmevelManager
            // matches employees on this value, so two rows whose card numbers both fall back to -1
            // would count as the same employee.
            get { return ElmevelSafeConverters.StringToInt(getByName("mCardNo").value.ToString(), -1); }
            set { setByName("mCardNo", value); }
        } 
        #endregion

        #region Private members

        /// <summary>
        /// Every CRUD method opens its DAO on this table.
        /// </summary>
        private const string TableName = "LtblEmployees";

        /// <summary>
        /// Static, so one message is shared by all employees and calls; each failure overwrites it
        /// and success never clears it, so it is only meaningful right after a false return.
        /// </summary>
        public static string errorMessage { get; set; }

        #endregion
    }
}
