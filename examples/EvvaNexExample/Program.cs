using System;
using System.Data;
using System.IO;
using EvvaNex;

// EvvaNex in one run, in the current folder: a table made from an entity, the entity's CRUD
// through ElmevelDAO, a row through ElmevelTableWorkers, then check, backup, the backup list and
// restore.
class ExampleItem : ElmevelDatabaseEntitiesClass
{
    public ExampleItem()
    {
        fields = new[]
        {
            new ElmevelEntityFields("mID", ElmevelDatabaseFieldTypes.AUTOINCREMENT, 0, 0),
            new ElmevelEntityFields("mTitle", ElmevelDatabaseFieldTypes.VARCHAR, 30, ""),
            new ElmevelEntityFields("mAmount", ElmevelDatabaseFieldTypes.LONG, 0, 0)
        };
    }
}

static class Program
{
    static void Main()
    {
        File.Delete("Example.mdb");
        var database = new ElmevelDatabase("Example.mdb", ".", ElmevelDatabaseTypes.ASCCESS);
        using (var dao = new ElmevelDAO("LtblItems", database))
        {
            var item = new ExampleItem();
            Console.WriteLine("create table: " + dao.createTable(item));
            item.setByName("mTitle", "first");
            item.setByName("mAmount", 10);
            Console.WriteLine("insert: " + dao.insert(item));
            print(dao, "after insert");
            DataTable rows;
            dao.select("mTitle='first'", "", out rows);
            item.fillFromDataRow(rows.Rows[0]);
            item.setByName("mAmount", 25);
            Console.WriteLine("edit: " + dao.edit(item));
            print(dao, "after edit");

            using (var worker = new ElmevelTableWorkers("LtblItems", database))
            {
                worker.fieldsAdd("mTitle", "second");
                worker.fieldsAdd("mAmount", 7L);
                Console.WriteLine("table worker insert: " + worker.insert());
            }
            print(dao, "after table worker insert");
            Console.WriteLine("delete first: " + dao.delete(item));
            print(dao, "after delete");
        }

        Console.WriteLine("check: " + database.check());
        Console.WriteLine("backup: " + database.backup("example-" + DateTime.Now.ToString("yyyyMMddHHmmss")));
        foreach (string backup in database.backupFilesList())
            Console.WriteLine("backup file: " + backup);
        using (var worker = new ElmevelTableWorkers("LtblItems", database))
            Console.WriteLine("table worker delete all: " + worker.delete(""));
        using (var dao = new ElmevelDAO("LtblItems", database))
        {
            print(dao, "before restore");
            Console.WriteLine("restore: " + database.restore(database.backupFilesList()[0]));
            print(dao, "after restore");
        }
    }

    static void print(ElmevelDAO inDao, string inWhen)
    {
        DataTable rows;
        inDao.select("", "mID", out rows);
        Console.WriteLine(inWhen + ":");
        foreach (DataRow row in rows.Rows)
            Console.WriteLine("  " + string.Join(", ", row.ItemArray));
    }
}
