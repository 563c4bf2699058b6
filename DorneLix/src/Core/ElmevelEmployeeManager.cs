using System.ComponentModel;
using LanlaNor.Entities;

namespace DorneLix.Core
{
    /// <summary>
    /// The employees list that the main window shows, read again after each import.
    /// </summary>
    public static class ElmevelEmployeeManager
    {
        public static BindingList<ElmevelEmployee> employees { get; private set; } = new BindingList<ElmevelEmployee>();

        public static bool refresh()
        {
            BindingList<ElmevelEmployee> list;
            if (!ElmevelEmployee.list(out list, Current.database))
            {
                Current.logError(typeof(ElmevelEmployeeManager), "refresh", new System.Exception(ElmevelEmployee.errorMessage));
                return false;
            }
            employees = list;
            return true;
        }
    }
}
