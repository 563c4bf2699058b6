/*
 * Program-wide settings: a version string, the selected database kind from dataBaseTypes, an
 * assignable company display name, and an empty insertDefaultData hook.
 */
using System;

namespace DorneLix
{
    static class Make
    {

        public const string version = "318";
        public const dataBaseTypes dataBaseType = dataBaseTypes.ACCESS;

        public static void insertDefaultData() { }

        #region DataBase Type
        public enum dataBaseTypes
        {
            ACCESS,
            SQL_COMPACT,
            SQL_SERVER,
        }
        #endregion

        #region CompanyName

        public static string CompanyName = "حقوق و دستمزد نمونه";

        #endregion
    }
}
