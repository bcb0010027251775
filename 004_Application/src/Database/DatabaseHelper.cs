/*
 * Builds the full paths of the local SQLite database file and of the identifier text file, both
 * inside one subfolder of the current user's local application data folder. GetDatabasePath also
 * creates that subfolder when it is missing, so a caller can open the database file straight away.
 * GetIdentifierPath only joins strings and relies on the folder already existing when the file is
 * written. Any exception is written to the debug output and the error log and then swallowed, so
 * each method returns an empty string on failure instead of throwing.
 */
using Domain;
using System;
using System.Diagnostics;
using System.IO;

namespace Application.Database
{
    public static class DatabaseHelper
    {
        public static string GetDatabasePath()
        {
            // Stays empty if any step below throws, which is the only failure signal callers
            // receive.
            string databasePath = "";
            string databaseName = "IntegrationToolDB.sqlite";
            try
            {
                string databaseDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string path = Path.Combine(databaseDirectory, "SiteLinkIntegrationTool");
                // Directory.CreateDirectory also succeeds on an existing folder; the check only
                // skips the call in the common case.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path); // Try creating the directory
                }
                databasePath = Path.Combine(path, databaseName);
            }
            catch (FileNotFoundException e)
            {
                Debug.WriteLine(e.Message);
                Constants.log.Error("GetDatabasePath() -> File not found exception -> " + e.Message);
            }
            catch (DirectoryNotFoundException e)
            {
                Debug.WriteLine(e.Message);
                Constants.log.Error("GetDatabasePath() -> Directory not found exception -> " + e.Message);
            }
            catch (IOException e)
            {
                Debug.WriteLine(e.Message);
                Constants.log.Error("GetDatabasePath() -> SystemIO exception thrown -> " + e.Message);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Constants.log.Error("GetDatabasePath() -> Exception thrown -> " + e.Message);
            }

            return databasePath;
        }

        public static string GetIdentifierPath()
        {
            string databasePath = "";
            try
            {
                string databaseDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // Path.Combine with three parts joins folder, subfolder and file name with the
                // platform separator; nothing is created or checked on disk here.
                databasePath = Path.Combine(databaseDirectory, "SiteLinkIntegrationTool", "IntegrationToolKey.txt");
            }
            catch (FileNotFoundException e)
            {
                Debug.WriteLine(e.Message);
                Constants.log.Error("GetDatabasePath() -> File not found exception -> " + e.Message);
            }
            catch (DirectoryNotFoundException e)
            {
                Debug.WriteLine(e.Message);
                Constants.log.Error("GetDatabasePath() -> Directory not found exception -> " + e.Message);
            }
            catch (IOException e)
            {
                Debug.WriteLine(e.Message);
                Constants.log.Error("GetDatabasePath() -> SystemIO exception thrown -> " + e.Message);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Constants.log.Error("GetDatabasePath() -> Exception thrown -> " + e.Message);
            }
            return databasePath;
        }
    }
}
