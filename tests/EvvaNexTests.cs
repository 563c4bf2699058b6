using System.Data;
using System.IO;
using System.Linq;
using EvvaNex;
using LanlaNor.Entities;
using Xunit;

namespace DorneLix.Tests
{
    public class EvvaNexTests
    {
        [Fact]
        public void EntityTableAndCrudThroughTheDao()
        {
            var db = TestDatabase.Create();
            using (var dao = new ElmevelDAO("LtblEmployees", db))
            {
                // The apostrophe in the family name has to survive the SQL round trip.
                var employee = new ElmevelEmployee { cardNo = 7, employeeNo = 70, name = "Ali", family = "O'Hara" };
                Assert.True(dao.createTable(employee), dao.errorMessage);
                Assert.True(dao.insert(employee), dao.errorMessage);
                employee.name = "Reza";
                Assert.True(dao.edit(employee), dao.errorMessage);
                DataTable rows;
                Assert.True(dao.select("mCardNo=7", "", out rows), dao.errorMessage);
                var read = new ElmevelEmployee();
                read.fillFromDataRow(rows.Rows[0]);
                // employeeNo is read back as a long, cardNo as an int.
                Assert.Equal(new object[] { 7, 70L, "Reza", "O'Hara" }, new object[] { read.cardNo, read.employeeNo, read.name, read.family });
                Assert.True(dao.delete(employee), dao.errorMessage);
                // An empty filter selects every row.
                Assert.True(dao.select("", "", out rows));
                Assert.Equal(0, rows.Rows.Count);
            }
        }

        [Fact]
        public void ParameterRowsThroughTheTableWorker()
        {
            var db = TestDatabase.Create();
            using (var dao = new ElmevelDAO("LtblEmployees", db))
                dao.createTable(new ElmevelEmployee());
            using (var worker = new ElmevelTableWorkers("LtblEmployees", db))
            {
                // This insert's result is not checked, so a null errorMessage stands for success.
                worker.insert(new ElmevelEmployee { cardNo = 3, employeeNo = 30, name = "Ali", family = "Amini" }.fields);
                Assert.Null(worker.errorMessage);
                // The field list is emptied first; the edit below then changes only mName.
                worker.fieldsClear(null, null);
                worker.fieldsAdd("mCardNo", 4L);
                worker.fieldsAdd("mEmployeeNo", 40L);
                worker.fieldsAdd("mName", "Sara");
                worker.fieldsAdd("mFamily", "Karimi");
                worker.fieldsAdd("mDateUser", "");
                Assert.True(worker.insert(), worker.errorMessage);
                worker.fieldsClear(null, null);
                worker.fieldsAdd("mName", "Mina");
                Assert.True(worker.edit("mCardNo=4"), worker.errorMessage);
                DataTable rows;
                // Ordered by card number, so card 3 comes before card 4.
                Assert.True(worker.select("", "mCardNo", out rows), worker.errorMessage);
                Assert.Equal(new[] { "Ali", "Mina" }, new[] { rows.Rows[0]["mName"], rows.Rows[1]["mName"] });
                Assert.True(worker.delete("mCardNo=3"), worker.errorMessage);
                worker.select("", "", out rows);
                Assert.Equal(1, rows.Rows.Count);
            }
        }

        [Fact]
        public void CheckBackupListAndRestore()
        {
            var db = TestDatabase.Create();
            // NotExist until a table is created, OK after.
            Assert.Equal(ElmevelCheckResults.NotExist, db.check());
            // The backups go to "back" under the working folder, emptied so only this test's files
            // are listed.
            if (Directory.Exists("back")) Directory.Delete("back", true);
            using (var dao = new ElmevelDAO("LtblEmployees", db))
            {
                dao.createTable(new ElmevelEmployee());
                Assert.Equal(ElmevelCheckResults.OK, db.check());
                dao.insert(new ElmevelEmployee { cardNo = 1 });
                Assert.True(db.backup("test-1"), ElmevelDatabase.errorMessage);
                dao.insert(new ElmevelEmployee { cardNo = 2 });
                Assert.True(db.backup("test-2"), ElmevelDatabase.errorMessage);
                File.WriteAllText(Path.Combine("back", "other.txt"), "");

                var list = db.backupFilesList();
                // Only .LBk files are listed, the newest first; list[1] is test-1, taken with one
                // row.
                Assert.Equal(new[] { "test-2.LBk", "test-1.LBk" }, list.Select(Path.GetFileName));
                Assert.True(db.restore(list[1]), ElmevelDatabase.errorMessage);
                DataTable rows;
                dao.select("", "", out rows);
                Assert.Equal(1, rows.Rows.Count);
                // A backup file that does not exist gives false.
                Assert.False(db.restore(Path.Combine("back", "missing.LBk")));
            }
        }
    }
}
