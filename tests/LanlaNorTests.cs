using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using EvvaNex;
using LanlaNor;
using LanlaNor.Entities;
using LanlaNor.Model;
using TordaVex;
using Xunit;

namespace DorneLix.Tests
{
    public class LanlaNorTests
    {
        /// <summary>
        /// Unlike the payroll import, this layout has an overtime column and no month duration.
        /// </summary>
        private const string header = "employeeNo\tcardNo\tname\tfamily\tyear\tmonth\tovertime\tlate\tabsenceDays";

        /// <summary>
        /// The lines are written as given, so the header is passed in by each test.
        /// </summary>
        private static string writeFile(params string[] inLines)
        {
            string path = Path.Combine(TestDatabase.NewFolder(), "month.lwte");
            File.WriteAllLines(path, inLines);
            return path;
        }

        private static BindingList<ElmevelWorkingTime> read(string inPath)
        {
            BindingList<ElmevelWorkingTime> list;
            Assert.True(ElmevelImportExport.ElmevelImportWorkingTime(inPath, ElmevelImportExport.ElmevelImportFromTypes.ElmevelWorkingTime, out list), ElmevelImportExport.errorMessage);
            return list;
        }

        private static ElmevelDatabase createTables()
        {
            var db = TestDatabase.Create();
            using (var dao = new ElmevelDAO("LtblEmployees", db)) dao.createTable(new ElmevelEmployee());
            using (var dao = new ElmevelDAO("LtblWorkingTimes", db)) dao.createTable(new ElmevelWorkingTime());
            return db;
        }

        [Fact]
        public void ReadWorkingTimesAreSavedWithTheirEmployeesAndEditedOnTheNextSave()
        {
            var db = createTables();
            var file = read(writeFile(header, "101\t1\tAli\tRezaei\t1403\t7\t10:00\t01:30\t1", "102\t2\tSara\tKarimi\t1403\t7\t04:00\t00:00\t0", "101\t1\tAli\tRezaei\t1403\t8\t00:00\t00:00\t0"));
            // errorMessage is static and may be left set by an earlier test.
            ElmevelEmployee.errorMessage = null;
            Assert.True(ElmevelManager.saveReadedWorkingTime(file, db, "1403/08/01 tester"));
            Assert.Null(ElmevelEmployee.errorMessage);
            // Saving the same card and month again edits the stored row: one row remains, with 12
            // h and the second user stamp.
            file[0].overtime = TimeSpan.FromHours(12);
            Assert.True(ElmevelManager.saveReadedWorkingTime(file, db, "1403/08/02 tester"));

            BindingList<ElmevelEmployee> employees;
            Assert.True(ElmevelEmployee.list(out employees, db), ElmevelEmployee.errorMessage);
            // Ali appears in two rows but is stored as one employee.
            Assert.Equal(new[] { "Ali Rezaei", "Sara Karimi" }, new[] { employees[0].name + " " + employees[0].family, employees[1].name + " " + employees[1].family });
            BindingList<ElmevelWorkingTime> times;
            Assert.True(ElmevelWorkingTime.list(1, 1403, 7, out times, db), ElmevelWorkingTime.errorMessage);
            Assert.Single(times);
            // employeeNo comes back as a long; a late time of 01:30 is 90 minutes.
            Assert.Equal(new object[] { 101L, TimeSpan.FromHours(12), TimeSpan.FromMinutes(90), 1, "1403/08/02 tester" },
                new object[] { times[0].employeeNo, times[0].overtime, times[0].late, times[0].absenceDays, times[0].getByName("mDateUser").value });
            Assert.True(ElmevelWorkingTime.delete(times[0], db), ElmevelWorkingTime.errorMessage);
            ElmevelWorkingTime.list(1, 1403, 7, out times, db);
            Assert.Empty(times);
        }

        [Fact]
        public void ImportMatchesCellsByHeaderAndFailsOnAShortRowOrAMissingFile()
        {
            // Unknown columns are ignored and missing ones keep defaults; year "soon" gives 1300,
            // and the late time that does not parse gives zero.
            var list = read(writeFile("cardNo\tunknown\tname\tyear\tlate", "5\tx\tReza\tsoon\tnot a time"));
            Assert.Equal(new object[] { 5, "Reza", "", 1300, 0, TimeSpan.Zero, TimeSpan.Zero },
                new object[] { list[0].cardNo, list[0].name, list[0].family, list[0].year, list[0].month, list[0].late, list[0].overtime });

            BindingList<ElmevelWorkingTime> none;
            Assert.False(ElmevelImportExport.ElmevelImportWorkingTime(writeFile(header, "101\t1\tAli"), ElmevelImportExport.ElmevelImportFromTypes.ElmevelWorkingTime, out none));
            // The message names the step that failed: the fill for a short row, the reading for a
            // missing file.
            Assert.Contains(".fill)", ElmevelImportExport.errorMessage);
            Assert.False(ElmevelImportExport.ElmevelImportWorkingTime(Path.Combine(TestDatabase.NewFolder(), "missing.lwte"), ElmevelImportExport.ElmevelImportFromTypes.ElmevelWorkingTime, out none));
            Assert.Contains(".reading)", ElmevelImportExport.errorMessage);
        }

        [Fact]
        public void EmployeesAreEditedAndDeletedAndABadCardNumberReadsAsMinusOne()
        {
            var db = createTables();
            var employee = new ElmevelEmployee { cardNo = 9, name = "Ali" };
            Assert.True(ElmevelEmployee.insert(employee, db, "now"), ElmevelEmployee.errorMessage);
            // After the insert the ID equals the card number.
            Assert.Equal(9L, employee.ID);
            employee.family = "Amini";
            Assert.True(ElmevelEmployee.edit(employee, db, "later"), ElmevelEmployee.errorMessage);
            BindingList<ElmevelEmployee> list;
            ElmevelEmployee.list(out list, db);
            Assert.Equal("Amini", list[0].family);
            Assert.True(ElmevelEmployee.delete(employee, db), ElmevelEmployee.errorMessage);
            ElmevelEmployee.list(out list, db);
            Assert.Empty(list);

            // A card number that does not parse is stored as -1.
            employee.setByName("mCardNo", "x");
            Assert.Equal(-1, employee.cardNo);
        }

        [Fact]
        public void SalaryRecordsAreStoredWithTheirLines()
        {
            var db = TestDatabase.Create();
            using (var dao = new ElmevelDAO("LtbdorneLixMain", db)) dao.createTable(new ElmevelSalaryMain());
            using (var dao = new ElmevelDAO("LtbdorneLixDetail", db)) dao.createTable(new ElmevelSalaryDetails());
            // Initialized after both tables exist.
            ElmevelSalaryDAO.initialize(db);
            var wt = read(writeFile(header, "101\t1\tAli\tRezaei\t1403\t7\t10:00\t01:30\t1"))[0];
            ElmevelSalaryMain main;
            // calculate builds the record from the working time; its lines are added by hand here.
            Assert.True(ElmevelManager.calculate(wt, out main));
            foreach (string name in new[] { "base", "overtime" })
            {
                var line = new ElmevelSalaryDetails();
                line.setByName("mItemName", name);
                main.detail.Add(line);
            }
            Assert.True(ElmevelSalaryDAO.insert(main), ElmevelSalaryDAO.errorMessage);

            List<ElmevelSalaryMain> stored;
            Assert.True(ElmevelSalaryDAO.select("mCardNo=1", "", out stored), ElmevelSalaryDAO.errorMessage);
            // mYear comes back as a long and mLate as the text 01:30:00.
            Assert.Equal(new object[] { "Ali", 1403L, "01:30:00" }, new[] { stored[0].getByName("mName").value, stored[0].getByName("mYear").value, stored[0].getByName("mLate").value });
            Assert.Equal(new object[] { "base", "overtime" }, new[] { stored[0].detail[0].getByName("mItemName").value, stored[0].detail[1].getByName("mItemName").value });

            // Set as an int, read back as a long.
            stored[0].detail[1].setByName("mItemValue", 200);
            Assert.True(ElmevelSalaryDAO.edit(stored[0]), ElmevelSalaryDAO.errorMessage);
            ElmevelSalaryDAO.select("", "", out stored);
            Assert.Equal(200L, stored[0].detail[1].getByName("mItemValue").value);
            Assert.True(ElmevelSalaryDAO.delete(stored[0]), ElmevelSalaryDAO.errorMessage);
            ElmevelSalaryDAO.select("", "", out stored);
            Assert.Empty(stored);

            // The database import stores each month's salary, and the employee of both once.
            using (var dao = new ElmevelDAO("LtblEmployees", db)) dao.createTable(new ElmevelEmployee());
            ElmevelEmployee.errorMessage = null;
            Assert.True(ElmevelImportExport.ElmevelImportWorkingTime(writeFile(header, "101\t1\tAli\tRezaei\t1403\t7\t10:00\t01:30\t1", "101\t1\tAli\tRezaei\t1403\t8\t00:00\t00:00\t0"),
                ElmevelImportExport.ElmevelImportFromTypes.ElmevelWorkingTime, db, "now"), ElmevelImportExport.errorMessage);
            Assert.Null(ElmevelEmployee.errorMessage);
            ElmevelSalaryDAO.select("", "mMonth", out stored);
            // Ordered by month: one salary record each for months 7 and 8.
            Assert.Equal(new object[] { 7L, 8L }, new[] { stored[0].getByName("mMonth").value, stored[1].getByName("mMonth").value });
        }

        [Fact]
        public void SettingsAreWrittenAndReadBackWithAnEqualsSignInAValue()
        {
            string path = Path.Combine(TestDatabase.NewFolder(), "settings.ini");
            var window = new ElmevelSettingFileItems("window");
            window.items.Add("left", "10");
            var database = new ElmevelSettingFileItems("database");
            // The value holds "=" and ";" and must come back whole.
            database.items.Add("connection", "Provider=Jet;Data Source=a.mdb");
            Assert.True(ElmevelSettingFiles.write(path, new List<ElmevelSettingFileItems> { window, database }), ElmevelSettingFiles.errorMessage);

            List<ElmevelSettingFileItems> list;
            Assert.True(ElmevelSettingFiles.read(path, out list), ElmevelSettingFiles.errorMessage);
            Assert.Equal(new[] { "window", "database" }, new[] { list[0].category, list[1].category });
            Assert.Equal(new[] { "10", "Provider=Jet;Data Source=a.mdb" }, new[] { list[0].items["left"], list[1].items["connection"] });
        }
    }
}
