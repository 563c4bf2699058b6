/*
 * Base for table entities: subclasses fill the public fields array, whose first element serves as
 * the key, and values are read and written by field name. fillFromDataRow copies a DataRow's
 * columns into the fields by matching names.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace EvvaNex
{
    public enum ElmevelDatabaseFieldTypes
    {
        BIT = 0,
        DATETIME = 1,
        SHORT = 2,
        LONG = 3,
        VARCHAR = 4,
        AUTOINCREMENT = 5
    }

    public abstract class ElmevelDatabaseEntitiesClass
    {
        /// <summary>
        /// Throws if fields is null or empty.
        /// </summary>
        public ElmevelEntityFields identifier { get { return fields[0]; } }
        public string errorMessage { get; private set; }

        public ElmevelEntityFields[] fields = null;

        public void setByName(string inName, object inValue)
        {
            // Names are compared exactly, case included; the first match wins, and an unknown name
            // throws instead of returning.
            foreach (var item in fields) if (item.name.Equals(inName))
            {
                item.value = inValue;
                return;
            }
            throw 
                new Exception("(ElmevelDatabaseEntitiesClass.set) field not found. name: " + inName);
        }
        public ElmevelEntityFields getByName(string inName)
        {
            foreach(var item in fields) if (item.name.Equals(inName)) return item;
            throw 
                new Exception("(ElmevelDatabaseEntitiesClass.get) field not found. name: " + inName);
        }

        public bool fillFromDataRow(DataRow inRow)
        {
            try
            {
                // Stops at the first column the row lacks, so fields before it keep their new
                // values and the entity can be left partly filled when false is returned.
                foreach (var item in fields) item.value = inRow[item.name];
                return true;
            }
            catch (Exception ex) 
            {
                errorMessage = String.Format("({0}) {1}", this, ex.Message);
                return false;
            }            
        }
    }
}
