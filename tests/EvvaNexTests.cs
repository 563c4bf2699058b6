using System.Data;
using System.IO;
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
                var employee = new ElmevelEmployee { cardNo = 7, employeeNo = 70, name = "Ali", family = "O'Hara" };
                Assert.True(dao.createTable(employee), dao.errorMessage);
                Assert.True(dao.insert(employee), dao.errorMessage);
                employee.name = "Reza";
                Assert.True(dao.edit(employee), dao.errorMessage);
                DataTable rows;
                Assert.True(dao.select("mCardNo=7", "", out rows), dao.errorMessage);
                var read = new ElmevelEmployee();
                read.fillFromDataRow(rows.Rows[0]);
                Assert.Equal(new object[] { 7, 70L, "Reza", "O'Hara" }, new object[] { read.cardNo, read.employeeNo, read.name, read.family });
                Assert.True(dao.delete(employee), dao.errorMessage);
                Assert.True(dao.select("", "", out rows));
                Assert.Equal(0, rows.Rows.Count);
            }
        }
    }

    static class TestDatabase
    {
        public static ElmevelDatabase Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dornelix-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return new ElmevelDatabase("ElmevelDatabase.mdb", dir, ElmevelDatabaseTypes.ASCCESS);
        }
    }
}
