/*
 * Describes where the database file lives and how to reach it: connectionString joins the
 * provider, folder and file name, and createConnectionObject gives the worker classes an
 * OleDbConnection built from it. check, backup, backupFilesList and restore work on the file
 * itself through File and Directory calls, using a relative backup folder and a fixed extension.
 * File-method failures go into the static errorMessage and are reported as false or an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.OleDb;

namespace EvvaNex
{
    public enum ElmevelCheckResults
    {
        NotExist,
        VersionNotMatch,
        Error,
        EmptyDatabase,
        OK
    }

    public enum ElmevelDatabaseTypes
    {
        ASCCESS,
        SQL_SERVER,
        SQL_COMPACT
    }

    /// <summary>
    /// main class of database
    /// </summary>
    public class ElmevelDatabase
    {        
        public string version { get { return _version; } }
        /// <summary>
        /// Static, so it is shared by every instance and the last failure anywhere overwrites it.
        /// </summary>
        public static string errorMessage { get; private set; }
        public string connectionString
        {
            get
            {
                // With name db.mdb and address C:\data this yields Data Source=C:\data\db.mdb
                // after the provider.
                return String.Format
                (
                    @"Provider={0};Data Source={1}\{2}",
                    _dbProvider, _dbAddress, _dbName
                );
            }
        }

        private const string _version = "L920512-develpoer";
        /// <summary>
        /// The initial name and address are replaced by the constructor; the provider and backup
        /// folder keep these values.
        /// </summary>
        private readonly string _dbName = "ElmevelDatabase.mdb";
        private readonly string _dbAddress = "";
        private ElmevelDatabaseTypes _dbType = ElmevelDatabaseTypes.ASCCESS;

        private readonly string _dbProvider = "Microsoft.Jet.OLEDB.4.0";
        /// <summary>
        /// Relative, so backups land in a back folder under the process's current directory.
        /// </summary>
        private readonly string _backupAddress = "back";
        private const string ElmevelBackupExtension = "LBk";        

        public ElmevelDatabase(string inName, string inAddress, ElmevelDatabaseTypes inType)
        {
            _dbName = inName;
            _dbAddress = inAddress;
            _dbType = inType;
        }

        #region Database Commands

        public IDbConnection createConnectionObject()
        {
            return new OleDbConnection(connectionString);
        }

        #endregion

        /// <summary>
        /// Only tests that the file exists, without opening it, so it returns NotExist or OK and
        /// nothing else.
        /// </summary>
        public ElmevelCheckResults check()
        {
            if (!File.Exists(String.Format(@"{0}\{1}", _dbAddress, _dbName))) return ElmevelCheckResults.NotExist;
            else return ElmevelCheckResults.OK;
        }

        /// <summary>
        /// Creates the backup folder when missing and overwrites any earlier backup of the same
        /// name, e.g. name b1 gives back\b1.LBk.
        /// </summary>
        public bool backup(string inBackupName)
        {
            string backupFileName =
                String.Format(@"{0}\{1}.{2}", _backupAddress, inBackupName, ElmevelBackupExtension);
            
            try
            {
                Directory.CreateDirectory(_backupAddress);
                File.Copy(String.Format(@"{0}\{1}", _dbAddress, _dbName), backupFileName, true);
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            return false;
        }
        /// <summary>
        /// The extension check is case-sensitive; paths are sorted and reversed, so b2 comes before
        /// b1, and a missing folder stores the error and returns an empty list.
        /// </summary>
        public List<String> backupFilesList()
        {
            var result = new List<String>();

            try
                {
                foreach (var item in Directory.GetFiles(_backupAddress))
                    if (Path.GetExtension(item) == "." + ElmevelBackupExtension) result.Add(item);
                result.Sort();
                result.Reverse();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            
            return result;
        }
        public bool restore(string inBackupFile)
        {
            try
            {
                // Overwrites the live database file with the given path, as returned by
                // backupFilesList.
                File.Copy(inBackupFile, String.Format(@"{0}\{1}", _dbAddress, _dbName), true);
                return true;
            }
            catch (Exception ex)
            { 
                errorMessage = ex.Message; 
            }
            return false;
        }
    }    
}
