/*
 * Brings the schema up to date at start: the employees' table is created from its entity through
 * ElmevelDAO when missing, then each CREATE TABLE statement in _tables runs when a count query on
 * its table fails. Existing tables are left as they are, so a column added to a statement here
 * does not reach a table that already exists. Each failure is logged through Current.logError and
 * the loop goes on to the next table.
 */
using System;
using System.Data;
using EvvaNex;
using DorneLix.Model;
using LanlaNor.Entities;

namespace DorneLix.Core
{
    /// <summary>
    /// Brings the database up to what the program's DAOs use.
    /// </summary>
    public static class ElmevelDatabase
    {
        /// <summary>
        /// The twelve duration columns of the main salary table, each a text of up to 20
        /// characters.
        /// </summary>
        private const string times = "mShiftDuration VARCHAR(20), mWorkDuration VARCHAR(20), mOverBefore VARCHAR(20), mOverTime VARCHAR(20), mOverHoliday VARCHAR(20), mOverMission VARCHAR(20), mNightWork VARCHAR(20), mLate VARCHAR(20), mEarly VARCHAR(20), mDeduction VARCHAR(20), mLateAllowed VARCHAR(20), mMissionHourly VARCHAR(20)";

        private static readonly string[] _tables =
        {
            "CREATE TABLE LtbdorneLixMain (mID AUTOINCREMENT PRIMARY KEY, mCardNo LONG, mName VARCHAR(50), mFamily VARCHAR(50), mYear LONG, mMonth LONG, " + times + ", mMissionDaily LONG, mAbsence LONG, mSumAdd DOUBLE, mSumSub DOUBLE, mSumPay DOUBLE, mComment VARCHAR(255))",
            "CREATE TABLE LtbdorneLixDetail (mID AUTOINCREMENT PRIMARY KEY, mMainID LONG, mItemName VARCHAR(50), mItemValue DOUBLE, mEffectOnSalary LONG, mPosition LONG)",
            "CREATE TABLE LtblZarayeb (mCardNo LONG PRIMARY KEY, mYear LONG, mMonth LONG, mBaseSalary LONG, mOverBefore LONG, mOverTime LONG, mOverHoliday LONG, mOverMission LONG, mNightWork LONG, mLate LONG, mEarly LONG, mDeduction LONG, mLateAllowed LONG, mMissionHourly LONG, mMissionDaily LONG, mAbsence LONG)",
            "CREATE TABLE LtblKasrEzafeParameter (mID LONG PRIMARY KEY, mTitle VARCHAR(50), mTax LONG, mInsurance LONG)",
            "CREATE TABLE LtblKargoziniParameter (mID LONG PRIMARY KEY, mTitle VARCHAR(50), mTax LONG, mInsurance LONG)",
            "CREATE TABLE LtblDBSettings (mID LONG PRIMARY KEY, mCode VARCHAR(255))"
        };

        /// <summary>
        /// Creates each table that is missing; the employees' table from LanlaNor's entity.
        /// </summary>
        public static void alterDatabase()
        {
            DataTable table;
            using (ElmevelDAO dao = new ElmevelDAO("LtblEmployees", Current.database))
            {
                // A select on the condition 1=0 matches no row and succeeds only when the table
                // exists, so createTable runs only after it fails.
                if (!dao.select("1=0", "", out table) && !dao.createTable(new ElmevelEmployee()))
                    Current.logError(typeof(ElmevelDatabase), "create LtblEmployees", new Exception(dao.errorMessage));
            }
            foreach (string create in _tables)
            {
                // The table name is the third space-separated word, so each statement must begin
                // with exactly "CREATE TABLE name ".
                string name = create.Split(' ')[2];
                using (ElmevelDBWorker worker = new ElmevelDBWorker())
                {
                    if (!worker.ExecuteReader("SELECT COUNT(*) FROM " + name, out table) && !worker.ExecuteNonQuery(create))
                        Current.logError(typeof(ElmevelDatabase), "create " + name, new Exception(worker.errorMessage));
                }
            }
        }
    }
}
