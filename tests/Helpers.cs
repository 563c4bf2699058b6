using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrireLor;
using DorneLix.Core;
using EvvaNex;
using Xunit;

// Forms and the program's static state are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorneLix.Tests
{
    static class TestDatabase
    {
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dornelix-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static EvvaNex.ElmevelDatabase Create()
        {
            return new EvvaNex.ElmevelDatabase("ElmevelDatabase.mdb", NewFolder(), ElmevelDatabaseTypes.ASCCESS);
        }

        /// <summary>
        /// The program as Main leaves it after a valid activation and a login, on a new database.
        /// </summary>
        public static void StartProgram()
        {
            catalyzer.Check = true;
            Current.database = Create();
            Current.userName = "tester";
            Core.ElmevelDatabase.alterDatabase();
            ElmevelEmployeeManager.refresh();
        }
    }

    /// <summary>
    /// While it lives, hands each form of type T that opens to inAct once, as a person would
    /// answer it.
    /// </summary>
    sealed class WhenShown<T> : IDisposable where T : Form
    {
        public readonly List<T> shown = new List<T>();
        private readonly Timer _timer = new Timer { Interval = 50 };

        public WhenShown(Action<T> inAct)
        {
            _timer.Tick += (sender, e) =>
            {
                foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible && !shown.Contains(f)).ToList())
                {
                    shown.Add(form);
                    inAct(form);
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }

    /// <summary>
    /// Answers each message box with its first button and keeps its text.
    /// </summary>
    static class Messages
    {
        public static WhenShown<frmElmevelMessageDialog> Answer()
        {
            return new WhenShown<frmElmevelMessageDialog>(dialog => dialog.Button1.PerformClick());
        }

        public static string[] texts(this WhenShown<frmElmevelMessageDialog> inAnswerer)
        {
            return inAnswerer.shown.Select(dialog => dialog.lblMainMessage.Text).ToArray();
        }
    }

    static class Ui
    {
        public static T Find<T>(Control inParent, string inName) where T : Control
        {
            return (T)inParent.Controls.Find(inName, true).Single();
        }

        public static void Click(Control inParent, string inText)
        {
            Raise(All(inParent).OfType<ButtonBase>().First(b => b.Text == inText), "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }

        public static IEnumerable<Control> All(Control inParent)
        {
            foreach (Control child in inParent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }

        /// <summary>
        /// Raises a protected On... method, as the window system would.
        /// </summary>
        public static void Raise(Control inControl, string inMethod, EventArgs inArgs)
        {
            typeof(Control).GetMethod(inMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inControl, new object[] { inArgs });
        }
    }
}
