using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using EvvaNex;
using LanlaNor;
using LanlaNor.Entities;

namespace LanlaNor.Entities
{
    /// <summary>
    /// representing LtblWorkingTimes Class in MSAccess Database which contains the working time information of each individual for a month of a year 
    /// This class inheritance form ElmevelDatabaseEntitiesClass class 
    /// </summary>
    public class ElmevelWorkingTime : ElmevelDatabaseEntitiesClass
    {
        /// <summary>
        /// Every DAO call in this class targets this Access table.
        /// </summary>
        private const String TableName = "LtblWorkingTimes";
        private static String _errorMessage;

        /// <summary>
        /// stores the error message that occurred in the previous executing a property, method, function or an activity
        /// </summary>
        /// <value>a text string</value>
        public static String errorMessage
        {
            get { return _errorMessage; }
            private set { _errorMessage = value; }
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public ElmevelWorkingTime()
        {
            // Every value is a column: the properties read and write these fields.
            fields = new ElmevelEntityFields[] {
                new ElmevelEntityFields("mID", ElmevelDatabaseFieldTypes.AUTOINCREMENT, 0, 0),
                new ElmevelEntityFields("mEmployeeNo", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mCardNo", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mName", ElmevelDatabaseFieldTypes.VARCHAR, 30, ""),
                new ElmevelEntityFields("mFamily", ElmevelDatabaseFieldTypes.VARCHAR, 30, ""),
                new ElmevelEntityFields("mYear", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mMonth", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mMonthWorkingDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mMonthPresentDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mMonthDuration", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mWorkingDuration", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mNightWorking", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mOverBefore", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mOverHoliday", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mOverMission", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mOvertime", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mOverForbidden", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mTotalOverTime", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mLate", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mEarlyGo", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mDeduction", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mLateAllowed", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mTotalDeduction", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mAbsenceDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mMissionHours", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mMissionDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mVacationBedoneHoghoghDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mVacationEstehghaghiDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mVacationEstelajiDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mVacationHours", ElmevelDatabaseFieldTypes.VARCHAR, 30, TimeSpan.Zero),
                new ElmevelEntityFields("mVacationSayerDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mVacationTashvighiDays", ElmevelDatabaseFieldTypes.LONG, 0, 0),
                new ElmevelEntityFields("mDateUser", ElmevelDatabaseFieldTypes.VARCHAR, 50, ""),
            };
        }

        /// <summary>
        /// a constructor which constructs working time with some input parameters
        /// </summary>
        /// <param name="inParams">a string list of name of values</param>
        /// <param name="inValues">a string list of values</param>
        public ElmevelWorkingTime(String[] inParams, String[] inValues) : this()
        {
            // The header drives the loop, so the header length sets how many cells are read from
            // each row. Example: with 5 header names, cells 0 to 4 are read.
            for (Int32 i = 0; i < inParams.Length ; i++)
            {
                // Column names are matched exactly and case-sensitively, and unknown headers are
                // ignored. A property whose column is missing keeps its default: 0, an empty
                // text or TimeSpan.Zero.
                switch (inParams[i])
                {
                    case "employeeNo":
                        // 0 is the value given for unparsable input.
                        employeeNo = ElmevelConvertor.safeToLong(inValues[i],0);
                        break;
                    case "cardNo":
                        cardNo = ElmevelConvertor.safeToInt(inValues[i],0);
                        break;
                    case "name":
                        name = inValues[i];
                        break;
                    case "family":
                        family = inValues[i];
                        break;
                    case "year":
                        // An unparsable year falls back to 1300 and an unparsable month to 1, not
                        // to 0.
                        year = ElmevelConvertor.safeToInt(inValues[i], 1300);
                        break;
                    case "month":
                        month = ElmevelConvertor.safeToInt(inValues[i], 1);
                        break;
                    case "monthWorkingDays":
                        monthWorkingDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                    case "monthPresentDays":
                        monthPresentDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                    case "monthDuration":
                        // An empty or unparsable duration reads as zero, as the getters do.
                        monthDuration = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "workingDuration":
                        workingDuration = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "nightWorking":
                        nightWorking = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "overBefore":
                        overBefore = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "overHoliday":
                        overHoliday = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "overMission":
                        overMission = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "overtime":
                        overtime = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "overForbidden":
                        overForbidden = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "totalOverTime":
                        totalOverTime = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "late":
                        late = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "earlyGo":
                        earlyGo = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "deduction":
                        deduction = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "lateAllowed":
                        lateAllowed = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "totalDeduction":
                        totalDeduction = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "absenceDays":
                        absenceDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                    case "missionHours":
                        missionHours = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "missionDays":
                        missionDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                    case "vacationBedoneHoghoghDays":
                        vacationBedoneHoghoghDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                    case "vacationEstehghaghiDays":
                        vacationEstehghaghiDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                    case "vacationEstelajiDays":
                        vacationEstelajiDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                    case "vacationHours":
                        vacationHours = ElmevelConvertor.safeToTime(inValues[i], TimeSpan.Zero);
                        break;
                    case "vacationSayerDays":
                        vacationSayerDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                    case "vacationTashvighiDays":
                        vacationTashvighiDays = ElmevelConvertor.safeToInt(inValues[i], 0);
                        break;
                }
            }
        }

        /// <summary>
        /// represents a unique number associated with this class. typically we use it as ID in database
        /// </summary>
        public long ID
        {
            get { return ElmevelSafeConverters.StringToLong(getByName("mID").value.ToString(), -1); }
            set { setByName("mID", value); }
        }

        /// <summary>
        /// represents the unique employee number which in combination with a year, month properties
        /// </summary>
        /// <value>an Int64 number</value>
        public long employeeNo
        {
            get { return ElmevelSafeConverters.StringToLong(getByName("mEmployeeNo").value.ToString(), -1); }
            set { setByName("mEmployeeNo", value); }
        }

        /// <summary>
        /// represents the unique employee card number which in combination with a year, month properties
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 cardNo
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mCardNo").value.ToString(), -1); }
            set { setByName("mCardNo", value); }
        }

        /// <summary>
        /// represents the first name of an employee
        /// </summary>
        /// <value>an string</value>
        public String name
        {
            get { return getByName("mName").value.ToString(); }
            set { setByName("mName", value); }
        }

        /// <summary>
        /// represents the last name of an employee
        /// </summary>
        /// <value>an string</value>
        public String family
        {
            get { return getByName("mFamily").value.ToString(); }
            set { setByName("mFamily", value); }
        }

        /// <summary>
        /// represents the year of working time content
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 year
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mYear").value.ToString(), -1); }
            set { setByName("mYear", value); }
        }

        /// <summary>
        /// represents the month of working time content
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 month
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mMonth").value.ToString(), -1); }
            set { setByName("mMonth", value); }
        }

        /// <summary>
        /// represents the number of working days of an employee for the year, month 
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 monthWorkingDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mMonthWorkingDays").value.ToString(), -1); }
            set { setByName("mMonthWorkingDays", value); }
        }

        /// <summary>
        /// represents the number of presence days of an employee for the year, month 
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 monthPresentDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mMonthPresentDays").value.ToString(), -1); }
            set { setByName("mMonthPresentDays", value); }
        }

        /// <summary>
        /// represents the total duration of presence of the employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan monthDuration
        {
            get { return ElmevelConvertor.safeToTime(getByName("mMonthDuration").value.ToString(), TimeSpan.Zero); }
            set { setByName("mMonthDuration", value); }
        }

        /// <summary>
        /// represents the total duration of working time of the employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan workingDuration
        {
            get { return ElmevelConvertor.safeToTime(getByName("mWorkingDuration").value.ToString(), TimeSpan.Zero); }
            set { setByName("mWorkingDuration", value); }
        }

        /// <summary>
        /// represents the total duration of working time during the night  of  employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan nightWorking
        {
            get { return ElmevelConvertor.safeToTime(getByName("mNightWorking").value.ToString(), TimeSpan.Zero); }
            set { setByName("mNightWorking", value); }
        }

        /// <summary>
        /// represents the total duration of over time before working time of  employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan overBefore
        {
            get { return ElmevelConvertor.safeToTime(getByName("mOverBefore").value.ToString(), TimeSpan.Zero); }
            set { setByName("mOverBefore", value); }
        }

        /// <summary>
        /// represents the total duration of over time during holiday of the  employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan overHoliday
        {
            get { return ElmevelConvertor.safeToTime(getByName("mOverHoliday").value.ToString(), TimeSpan.Zero); }
            set { setByName("mOverHoliday", value); }
        }

        /// <summary>
        /// represents the total duration of over time for the work related to a mission of an employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan overMission
        {
            get { return ElmevelConvertor.safeToTime(getByName("mOverMission").value.ToString(), TimeSpan.Zero); }
            set { setByName("mOverMission", value); }
        }

        /// <summary>
        /// represents the total duration of over time of  employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan overtime
        {
            get { return ElmevelConvertor.safeToTime(getByName("mOvertime").value.ToString(), TimeSpan.Zero); }
            set { setByName("mOvertime", value); }
        }

        /// <summary>
        /// represents the total duration of economics illegal working time of an employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan overForbidden
        {
            get { return ElmevelConvertor.safeToTime(getByName("mOverForbidden").value.ToString(), TimeSpan.Zero); }
            set { setByName("mOverForbidden", value); }
        }

        /// <summary>
        /// represents the total duration of overtime working time of the employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan totalOverTime
        {
            get { return ElmevelConvertor.safeToTime(getByName("mTotalOverTime").value.ToString(), TimeSpan.Zero); }
            set { setByName("mTotalOverTime", value); }
        }

        /// <summary>
        /// represents the total duration of late time of the employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan late
        {
            get { return ElmevelConvertor.safeToTime(getByName("mLate").value.ToString(), TimeSpan.Zero); }
            set { setByName("mLate", value); }
        }

        /// <summary>
        /// represents the total duration of earlyGo time of the employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan earlyGo
        {
            get { return ElmevelConvertor.safeToTime(getByName("mEarlyGo").value.ToString(), TimeSpan.Zero); }
            set { setByName("mEarlyGo", value); }
        }

        /// <summary>
        /// represents the total duration of salary deduction value of  the employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan deduction
        {
            get { return ElmevelConvertor.safeToTime(getByName("mDeduction").value.ToString(), TimeSpan.Zero); }
            set { setByName("mDeduction", value); }
        }

        /// <summary>
        /// represents the total duration of allowed late time of the employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan lateAllowed
        {
            get { return ElmevelConvertor.safeToTime(getByName("mLateAllowed").value.ToString(), TimeSpan.Zero); }
            set { setByName("mLateAllowed", value); }
        }

        /// <summary>
        /// represents the total duration of sum of deducted time which is caused by lateAllowed time of an employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan totalDeduction
        {
            get { return ElmevelConvertor.safeToTime(getByName("mTotalDeduction").value.ToString(), TimeSpan.Zero); }
            set { setByName("mTotalDeduction", value); }
        }

        /// <summary>
        /// represents absense days of  employee for the year, month
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 absenceDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mAbsenceDays").value.ToString(), -1); }
            set { setByName("mAbsenceDays", value); }
        }

        /// <summary>
        /// represents the total duration of mission hours of the employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan missionHours
        {
            get { return ElmevelConvertor.safeToTime(getByName("mMissionHours").value.ToString(), TimeSpan.Zero); }
            set { setByName("mMissionHours", value); }
        }

        /// <summary>
        /// represents days of mission of the employee for the year, month
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 missionDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mMissionDays").value.ToString(), -1); }
            set { setByName("mMissionDays", value); }
        }

        /// <summary>
        /// represents the number of Vocations without pay of the employee for the year, month 
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 vacationBedoneHoghoghDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mVacationBedoneHoghoghDays").value.ToString(), -1); }
            set { setByName("mVacationBedoneHoghoghDays", value); }
        }

        /// <summary>
        /// represents the number of deserved Vocations of  employee for the year, month 
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 vacationEstehghaghiDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mVacationEstehghaghiDays").value.ToString(), -1); }
            set { setByName("mVacationEstehghaghiDays", value); }
        }

        /// <summary>
        /// represents the number of deservedSick  Vocations of  employee for the year, month 
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 vacationEstelajiDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mVacationEstelajiDays").value.ToString(), -1); }
            set { setByName("mVacationEstelajiDays", value); }
        }

        /// <summary>
        /// represents the total duration of Vocation hours of employee for the year, month
        /// </summary>
        /// <value>a TimeSpan object</value>
        public TimeSpan vacationHours
        {
            get { return ElmevelConvertor.safeToTime(getByName("mVacationHours").value.ToString(), TimeSpan.Zero); }
            set { setByName("mVacationHours", value); }
        }

        /// <summary>
        /// represents the number of other Vocations of employee for the year, month 
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 vacationSayerDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mVacationSayerDays").value.ToString(), -1); }
            set { setByName("mVacationSayerDays", value); }
        }

        /// <summary>
        /// represents the number of rewarded Vocations of employee for the year, month 
        /// </summary>
        /// <value>an Int32 number</value>
        public Int32 vacationTashvighiDays
        {
            get { return ElmevelSafeConverters.StringToInt(getByName("mVacationTashvighiDays").value.ToString(), -1); }
            set { setByName("mVacationTashvighiDays", value); }
        }

        /// <summary>
        /// a function that gets the year, month of working time a returns a list of working times from database
        /// </summary>
        /// <param name="inCardNo">the card number of an employee</param>
        /// <param name="inYear">year</param>
        /// <param name="inMonth">month</param>
        /// <param name="outList">returned working time list</param>
        /// <param name="inDatabase">the database to provide working time information</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        public static Boolean list(Int32 inCardNo, Int32 inYear, Int32 inMonth, out BindingList<ElmevelWorkingTime> outList, ElmevelDatabase inDatabase)
        {
            outList = null;
            try
            {
                using (ElmevelDAO dao = new ElmevelDAO(TableName, inDatabase))
                {
                    DataTable dataTable;
                    // The filter is built by string formatting, but the arguments are integers, so
                    // the text only ever holds digits and a minus sign.
                    if (!dao.select(String.Format("(mCardNo={0} AND mYear={1} AND mMonth={2})", inCardNo, inYear, inMonth), "",
                        out dataTable))
                    {
                        // The DAO's own message is copied here because a false return does not
                        // throw.
                        _errorMessage = String.Format("({0}){1}", typeof(ElmevelWorkingTime), dao.errorMessage);
                        return false;
                    }
                    outList = new BindingList<ElmevelWorkingTime>();
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        ElmevelWorkingTime elmevelWorkingTime = new ElmevelWorkingTime();
                        elmevelWorkingTime.fillFromDataRow(dataRow);
                        outList.Add(elmevelWorkingTime);
                    }
                    return true;
                }
            }
            catch (Exception exception)
            {
                _errorMessage = String.Format("({0}) {1}", typeof(ElmevelWorkingTime), exception.Message);
                return false;
            }
        }

        /// <summary>
        /// a procedure which provides inserting working time item in to working time list of the database
        /// </summary>
        /// <param name="inItem">the working time item to be inserted in database</param>
        /// <param name="inDatabase">the database to manage this insertion</param>
        /// <param name="inDateUser">the user string which shows date of this insernting activity</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        public static Boolean insert(ElmevelWorkingTime inItem, ElmevelDatabase inDatabase,String inDateUser)
        {
            try
            {
                using (ElmevelDAO dao = new ElmevelDAO(TableName, inDatabase))
                {
                    // The date-user text is written into the entity itself, so the caller's object
                    // is changed even when the insert fails.
                    inItem.setByName("mDateUser", inDateUser);
                    if (!dao.insert(inItem))
                    {
                        _errorMessage = String.Format("({0}){1}", typeof(ElmevelWorkingTime), dao.errorMessage);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception exception)
            {
                _errorMessage = String.Format("({0}) {1}", typeof(ElmevelWorkingTime), exception.Message);
                return false;
            }
        }

        /// <summary>
        /// a procedure which provides editing working time item in to working time list of the database
        /// </summary>
        /// <param name="inItem">the working time item which is going to be edited</param>
        /// <param name="inDatabase">the database to manage this editing</param>
        /// <param name="inDateUser">the user string which shows date of this editing activity</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        public static Boolean edit(ElmevelWorkingTime inItem, ElmevelDatabase inDatabase,String inDateUser)
        {
            try
            {
                using (ElmevelDAO dao = new ElmevelDAO(TableName, inDatabase))
                {
                    // The caller's object is changed here too, before the edit is attempted.
                    inItem.setByName("mDateUser", inDateUser);
                    if (!dao.edit(inItem))
                    {
                        _errorMessage = String.Format("({0}){1}", typeof(ElmevelWorkingTime), dao.errorMessage);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception exception)
            {
                _errorMessage = String.Format("({0}) {1}", typeof(ElmevelWorkingTime), exception.Message);
                return false;
            }
        }

        /// <summary>
        /// a procedure which provides deleting a working time item from working time list of the database
        /// </summary>
        /// <param name="inItem">the working time item which is going to be deleted</param>
        /// <param name="inDatabase">the database to manage this deletion</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        public static Boolean delete(ElmevelWorkingTime inItem, ElmevelDatabase inDatabase)
        {
            try
            {
                using (ElmevelDAO dao = new ElmevelDAO(TableName, inDatabase))
                {
                    if (!dao.delete(inItem))
                    {
                        _errorMessage = String.Format("({0}){1}", typeof(ElmevelWorkingTime), dao.errorMessage);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception exception)
            {
                _errorMessage = String.Format("({0}) {1}", typeof(ElmevelWorkingTime), exception.Message);
                return false;
            }
        }

        /// <summary>
        /// accessory  internal function which provides returning the working time item ccording to thye card number and
        /// time of working time
        /// </summary>
        /// <param name="inCardNo">card number of the employee</param>
        /// <param name="inYear">year of working time</param>
        /// <param name="inMonth">month of working time</param>
        /// <param name="outItem">the found working time item</param>
        /// <param name="inDatabase">the database to provide working time information</param>
        /// <returns>a true/false value determines success/failure of the function</returns>
        internal static Boolean getByDate(Int32 inCardNo,Int32 inYear,Int32 inMonth, out ElmevelWorkingTime outItem,ElmevelDatabase inDatabase)
        {
            BindingList<ElmevelWorkingTime> outList;
            // The success flag is ignored; a null list alone shows failure, and in that case the
            // error message from list is kept.
            list(inCardNo, inYear, inMonth, out outList, inDatabase);

            outItem = null;

            if (outList == null)return false;
            if (outList.Count > 0)
            {
                // When several rows match the card, year and month, only the first returned row is
                // used.
                outItem = outList[0];
                return true;
            }
            _errorMessage = String.Format("({0}) {1}", typeof(ElmevelWorkingTime), "item not found");
            return false;
        }
    }
}
