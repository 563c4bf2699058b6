using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using EvvaNex;
using LanlaNor;
using LanlaNor.Entities;
using TordaVex;

// LanlaNor and TordaVex in one run, in the current folder: a working-time file read, its working
// times and employees saved, both lists read back, and a settings file written and read back.
static class Program
{
    static void Main()
    {
        File.WriteAllText("month.lwte",
            "employeeNo\tcardNo\tname\tfamily\tyear\tmonth\tworkingDuration\tovertime\tlate\tabsenceDays\n" +
            "101\t1\tAli\tRezaei\t1403\t7\t7.02:30\t10:00\t01:30\t1\n" +
            "102\t2\tSara\tKarimi\t1403\t7\t7.12:00\t04:00\t00:00\t0\n");
        BindingList<ElmevelWorkingTime> read;
        if (!ElmevelImportExport.ElmevelImportWorkingTime("month.lwte", ElmevelImportExport.ElmevelImportFromTypes.ElmevelWorkingTime, out read))
        {
            Console.WriteLine("read failed: " + ElmevelImportExport.errorMessage);
            return;
        }
        Console.WriteLine("read working times: " + read.Count);

        File.Delete("Example.mdb");
        var database = new ElmevelDatabase("Example.mdb", ".", ElmevelDatabaseTypes.ASCCESS);
        using (var dao = new ElmevelDAO("LtblEmployees", database)) dao.createTable(new ElmevelEmployee());
        using (var dao = new ElmevelDAO("LtblWorkingTimes", database)) dao.createTable(new ElmevelWorkingTime());
        Console.WriteLine("saved: " + ElmevelManager.saveReadedWorkingTime(read, database, "1403/08/01 example"));

        BindingList<ElmevelEmployee> employees;
        ElmevelEmployee.list(out employees, database);
        foreach (ElmevelEmployee employee in employees)
        {
            BindingList<ElmevelWorkingTime> times;
            ElmevelWorkingTime.list(employee.cardNo, 1403, 7, out times, database);
            foreach (ElmevelWorkingTime time in times)
                Console.WriteLine("card {0}: {1} {2}, worked {3}, overtime {4}, late {5}, absent {6} day(s)",
                    employee.cardNo, employee.name, employee.family, time.workingDuration, time.overtime, time.late, time.absenceDays);
        }

        var settings = new ElmevelSettingFileItems("database");
        settings.items.Add("connection", database.connectionString);
        ElmevelSettingFiles.write("settings.ini", new List<ElmevelSettingFileItems> { settings });
        List<ElmevelSettingFileItems> readBack;
        ElmevelSettingFiles.read("settings.ini", out readBack);
        Console.WriteLine("setting [{0}] connection = {1}", readBack[0].category, readBack[0].items["connection"]);
    }
}
