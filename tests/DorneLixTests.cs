using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BrireLor;
using DorneLix.Core;
using DorneLix.Entity;
using DorneLix.Model;
using DorneLix.Reports;
using DorneLix.View;
using LanlaNor.Entities;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace DorneLix.Tests
{
    public class DorneLixTests
    {
        /// <summary>
        /// Cells are matched to these column names, so the rows below follow this order.
        /// </summary>
        private const string header = "employeeNo\tcardNo\tname\tfamily\tyear\tmonth\tmonthDuration\ttotalOverTime\tlate\tabsenceDays";

        [Fact]
        public void WithoutAValidCodeTheProgramEndsAtTheActivationDialog()
        {
            using (var messages = Messages.Answer())
            using (var login = new WhenShown<frmLogin>(form => form.Close()))
            using (var activation = new WhenShown<frmActive>(form =>
            {
                Assert.Contains(catalyzer.requestCode, Ui.All(form).Select(control => control.Text));
                Ui.All(form).OfType<TextBox>().Single(box => !box.ReadOnly).Text = "AAAA";
                Ui.Click(form, "فعال سازی");
                Ui.Click(form, "خروج");
            }))
            {
                // Main is a non-public static method without parameters, so it is reached by
                // reflection; it returns once the activation dialog is left with its exit button.
                typeof(frmLogin).Assembly.GetType("DorneLix.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.Single(activation.shown);
                Assert.Equal(new[] { "کد فعال سازی برای این کد درخواست معتبر نیست" }, messages.texts());
                Assert.Empty(login.shown);
                Assert.False(catalyzer.Check);
            }
        }

        [Fact]
        public void CatalyzerConversionsAndMonthNames()
        {
            var time = new TimeSpan(1, 2, 5, 0);
            // One day, 2 h and 5 min: counting days into the hours gives 26:05, leaving them out
            // 02:05.
            Assert.Equal(new[] { "26:05", "02:05", "00:00" }, new[] { catalyzer.timespan2TimeString(time, true), catalyzer.timespan2TimeString(time, false), catalyzer.timespan2TimeString(TimeSpan.Zero, true) });
            // Every non-zero value, negative too, counts as true.
            Assert.Equal(new[] { false, true, true }, new[] { catalyzer.IntToBool(0), catalyzer.IntToBool(1), catalyzer.IntToBool(-2) });
            Assert.Equal(new[] { 1, 0 }, new[] { catalyzer.BoolToInt(true), catalyzer.BoolToInt(false) });
            // The second argument is returned when the text is not a number.
            Assert.Equal(new[] { 12, 7 }, new[] { catalyzer.StringToInt("12", 7), catalyzer.StringToInt("x", 7) });
            // A number outside 1 to 12 comes back as its digits.
            Assert.Equal(new[] { "فروردین", "اسفند", "13" }, new[] { catalyzer.getPersianMonthName(1), catalyzer.getPersianMonthName(12), catalyzer.getPersianMonthName(13) });
        }

        [Fact]
        public void LoginRefusesAnEmptyNameThenOpensTheMainWindowWithTheEmployees()
        {
            TestDatabase.StartProgram();
            ElmevelEmployee.insert(new ElmevelEmployee { cardNo = 4, name = "Ali", family = "Amini" }, Current.database, "");
            using (var messages = Messages.Answer())
            using (var login = new frmLogin())
            {
                login.Show();
                Ui.Click(login, "ورود");
                // An empty name keeps the login open; the single message counted below is that
                // refusal.
                Assert.Equal(DialogResult.None, login.DialogResult);
                Ui.All(login).OfType<TextBox>().Single().Text = "operator";
                Ui.Click(login, "ورود");
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Single(messages.shown);
            }
            // The stored user is a date, a space and the typed name.
            Assert.EndsWith(" operator", Current.dateUser);

            // The desktop lists what the manager holds, so it is refreshed after the insert;
            // employeeNo was left at 0.
            ElmevelEmployeeManager.refresh();
            using (var desktop = new frmDesktop1())
            {
                Assert.Equal(Make.CompanyName, desktop.Text);
                ListViewItem row = Ui.All(desktop).OfType<ListView>().Single().Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "4", "0", "Ali", "Amini" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text));
            }
        }

        /// <summary>
        /// Saving shows a message, answered here; a successful save hides the form.
        /// </summary>
        private static void saveForm(Form inForm, Action<Form> inFill)
        {
            using (Messages.Answer())
            using (inForm)
            {
                inForm.Show();
                inFill(inForm);
                Ui.Click(inForm, "ثبت");
                Assert.False(inForm.Visible);
            }
        }

        [Fact]
        public void PersonnelParametersAreSavedAndShownAgain()
        {
            TestDatabase.StartProgram();
            saveForm(new frmKargoziniParameter(), form =>
            {
                for (int i = 1; i <= 9; i++)
                {
                    var input = Ui.Find<ElmevelCustomInput02>(form, "elmevelCustomInput02" + i);
                    input.itemName = "title " + i;
                    // Even inputs are taxed and only the ninth is insured.
                    input.tax = i % 2 == 0;
                    input.insurance = i == 9;
                }
            });
            using (var form = new frmKargoziniParameter())
            {
                var inputs = Enumerable.Range(1, 9).Select(i => Ui.Find<ElmevelCustomInput02>(form, "elmevelCustomInput02" + i)).ToList();
                Assert.Equal(Enumerable.Range(1, 9).Select(i => "title " + i), inputs.Select(input => input.itemName));
                Assert.Equal(new[] { false, true, false, true, false, true, false, true, false }, inputs.Select(input => input.tax));
                Assert.Equal(new[] { false, true }, new[] { inputs[7].insurance, inputs[8].insurance });
            }
        }

        [Fact]
        public void DeductionAndAdditionParametersAreSavedWithRepeatedTitlesNumbered()
        {
            TestDatabase.StartProgram();
            string[] names = { "e1", "e2", "e3", "e4", "e5", "e6", "k1", "k2", "k3", "k4", "k5", "k6" };
            saveForm(new frmKasrEzafeParameter(), form =>
            {
                foreach (string name in names)
                    Ui.Find<ElmevelCustomInput02>(form, "elmevelCustomInput02" + name).itemName = name;
                // Repeated titles get their count appended: the second "e1" is stored as "e12",
                // the third as "e13".
                Ui.Find<ElmevelCustomInput02>(form, "elmevelCustomInput02e2").itemName = "e1";
                Ui.Find<ElmevelCustomInput02>(form, "elmevelCustomInput02k1").itemName = "e1";
                Ui.Find<ElmevelCustomInput02>(form, "elmevelCustomInput02k6").tax = true;
            });
            using (var form = new frmKasrEzafeParameter())
            {
                Assert.Equal(new[] { "e1", "e12", "e3", "e4", "e5", "e6", "e13", "k2", "k3", "k4", "k5", "k6" },
                    names.Select(name => Ui.Find<ElmevelCustomInput02>(form, "elmevelCustomInput02" + name).itemName));
                Assert.True(Ui.Find<ElmevelCustomInput02>(form, "elmevelCustomInput02k6").tax);
            }
        }

        [Fact]
        public void CoefficientsAreEditedForEachEmployee()
        {
            TestDatabase.StartProgram();
            ElmevelEmployee.insert(new ElmevelEmployee { cardNo = 1 }, Current.database, "");
            ElmevelEmployee.insert(new ElmevelEmployee { cardNo = 2 }, Current.database, "");
            ElmevelEmployeeManager.refresh();
            saveForm(new frmZarayeb(), form =>
            {
                DataGridView grid = Ui.Find<DataGridView>(form, "grid");
                Assert.Equal(2, grid.Rows.Count);
                // Row 1 is card 2; card 1 keeps a base salary of 0.
                grid.Rows[1].Cells["mBaseSalary"].Value = 5000;
            });
            List<LZarayeb> stored;
            LDaoZarayebs.list(out stored);
            Assert.Equal(new[] { 1, 2 }, stored.Select(z => z.mCardNo));
            Assert.Equal(new[] { 0, 5000 }, stored.Select(z => z.mBaseSalary));
        }

        private static string writeFile(params string[] inRows)
        {
            string path = Path.Combine(TestDatabase.NewFolder(), "month.lwte");
            File.WriteAllLines(path, new[] { header }.Concat(inRows));
            return path;
        }

        private static DialogResult import(string inPath)
        {
            using (var form = new frmReadFromElmevelWorkingTime { OpenThisFile = inPath })
                return form.ShowDialog();
        }

        [Fact]
        public void AWorkingTimeFileStoresItsEmployeesAndTheirPay()
        {
            TestDatabase.StartProgram();
            // Only card 1 has coefficients, so card 2 is stored with pay 0 and no lines. A
            // negative coefficient is read as ten-millionths of the base salary, as the sums below
            // show.
            LDaoZarayebs.add(new LZarayeb { mCardNo = 1, mBaseSalary = 3000000, mOverTime = 20000, mLate = 30000, mAbsence = -1000000 });
            string file = writeFile("101\t1\tAli\tRezaei\t1403\t7\t7.08:00\t10:00\t01:30\t1", "102\t2\tSara\tKarimi\t1403\t7\t7.08:00\t04:00\t00:00\t0");
            using (var messages = Messages.Answer())
            {
                Assert.Equal(DialogResult.OK, import(file));
                Assert.Equal(new[] { "اطلاعات کارکرد با موفقیت ثبت شد" }, messages.texts());
            }

            Assert.Equal(new[] { "Ali", "Sara" }, ElmevelEmployeeManager.employees.Select(e => e.name));
            List<DorneLixMain> mains;
            LDaoSalaryMain.list(out mains);
            // The records come back with Karimi first, so mains[1] is Ali's.
            Assert.Equal(new[] { "Karimi", "Rezaei" }, mains.Select(m => m.mFamily));
            DorneLixMain ali = mains[1];
            // A month duration of 7.08:00 is 7 x 24 + 8 = 176 hours.
            Assert.Equal(new object[] { 1403, 7, "176:00", "10:00", "01:30", 1 }, new object[] { ali.mYear, ali.mMonth, ali.mShiftDuration, ali.mOverTime, ali.mLate, ali.mAbsence });
            // 3,000,000 base + 10 h x 20,000 added; 1.5 h x 30,000 and one day at 1,000,000 ten-millionths of the base taken off.
            Assert.Equal(new[] { 3200000m, 345000m, 2855000m }, new[] { ali.mSumAdd, ali.mSumSub, ali.mSumPay });
            List<DorneLixDetail> lines;
            LDaoSalaryDetail.list(ali.mID, out lines);
            Assert.Equal(new[] { "حقوق پایه=3000000", "اضافه کار=200000", "تاخیر=45000", "غیبت=300000" }, lines.Select(line => line.ToString()));
            Assert.Equal(new[] { DorneLixDetail.PositionTypes.Karkard, DorneLixDetail.PositionTypes.Ezafat, DorneLixDetail.PositionTypes.Kosorat, DorneLixDetail.PositionTypes.Kosorat }, lines.Select(line => line.mPosition).ToArray());
            // Of the two deductions only the absence line is marked negative.
            Assert.Equal(DorneLixDetail.EffectOnSalaryTypes.Nagetive, lines[3].mEffectOnSalary);

            DorneLixMain sara = mains[0];
            LDaoSalaryDetail.list(sara.mID, out lines);
            Assert.Equal(new[] { 0m, 0m }, new[] { sara.mSumPay, (decimal)lines.Count });
        }

        [Fact]
        public void SavingAMonthAgainEditsItsRecordAndRewritesItsLines()
        {
            TestDatabase.StartProgram();
            LDaoZarayebs.add(new LZarayeb { mCardNo = 3, mBaseSalary = 2000000, mOverBefore = -5000, mMissionDaily = 40000 });
            var wt = new ElmevelWorkingTime { cardNo = 3, year = 1403, month = 8, overBefore = TimeSpan.FromHours(2), missionDays = 3 };
            // The second save of the same card and month must edit its record, and its lines are
            // rewritten: one mission day gives 40,000, not the 120,000 of three.
            Assert.True(LanlaNorLocal.SaveSalaryMainData(wt), LanlaNorLocal.errorMessage);
            wt.missionDays = 1;
            Assert.True(LanlaNorLocal.SaveSalaryMainData(wt), LanlaNorLocal.errorMessage);

            List<DorneLixMain> mains;
            LDaoSalaryMain.list(out mains);
            List<DorneLixDetail> lines;
            LDaoSalaryDetail.list(mains.Single().mID, out lines);
            // 2 h at 5,000 ten-millionths of 2,000,000 an hour; one mission day at 40,000.
            Assert.Equal(new[] { "حقوق پایه=2000000", "اضافه کار قبل از وقت=2000", "ماموریت روزانه=40000" }, lines.Select(line => line.ToString()));
            // 2,000,000 + 2,000 + 40,000 = 2,042,000.
            Assert.Equal(2042000m, mains[0].mSumPay);
        }

        [Fact]
        public void AFileWithAShortRowIsReportedAndNothingIsStored()
        {
            TestDatabase.StartProgram();
            using (var messages = Messages.Answer())
            {
                // Reading fails before anything is stored; the refresh reads the database again to
                // prove it.
                Assert.NotEqual(DialogResult.OK, import(writeFile("101\t1\tAli")));
                Assert.Equal(new[] { "اشکال در خواندن اطلاعات کارکرد" }, messages.texts());
            }
            ElmevelEmployeeManager.refresh();
            Assert.Empty(ElmevelEmployeeManager.employees);
        }

        [Fact]
        public void AStoredRecordAndItsLinesReachThePayslipsDataSources()
        {
            TestDatabase.StartProgram();
            LDaoSalaryMain.add(new DorneLixMain { mCardNo = 5, mName = "Ali", mFamily = "Amini", mYear = 1403, mMonth = 7, mSumAdd = 100, mSumPay = 100 });
            DorneLixMain main;
            // Read back to learn the ID the add gave the record, which the lines refer to.
            LDaoSalaryMain.getByCardNo(5, 1403, 7, out main);
            foreach (string name in new[] { "one", "two" })
                LDaoSalaryDetail.add(new DorneLixDetail(name, 50, DorneLixDetail.PositionTypes.Ezafat) { mMainID = main.mID });

            var report = new ElmevelPayslipReport();
            var progress = new List<string>();
            report.ElmevelProgress += (sender, e) => progress.Add(e.currentValue + "/" + e.totalValue + " " + e.comment);
            var local = new LocalReport();
            report.set(local);

            // One progress event per record, counted from 0.
            Assert.Equal(new[] { "0/1 Ali Amini" }, progress);
            Assert.Equal("Amini", ((List<DorneLixMain>)local.DataSources[0].Value).Single().mFamily);
            Assert.Equal(new[] { "one=50", "two=50" }, ((List<DorneLixDetail>)local.DataSources[1].Value).Select(line => line.ToString()));
            // The definition names the same data sets, each field a property of its rows.
            XNamespace rdl = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
            var dataSets = XDocument.Load(local.ReportPath).Descendants(rdl + "DataSet").ToList();
            Assert.Equal(local.DataSources.Select(source => source.Name), dataSets.Select(set => (string)set.Attribute("Name")));
            Type[] rowTypes = { typeof(DorneLixMain), typeof(DorneLixDetail) };
            // The data sets come in the order of rowTypes: records first, then their lines.
            for (int i = 0; i < rowTypes.Length; i++)
                Assert.All(dataSets[i].Descendants(rdl + "DataField"), field => Assert.NotNull(rowTypes[i].GetProperty(field.Value)));
        }
    }
}
