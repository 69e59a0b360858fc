/*
 * Manages local SQL Server instances and their databases: finding and starting instance services,
 * editing the saved connection string, attaching .mdf files, and detaching, backing up, restoring
 * and dropping databases. Static methods read and write the application's saved connection
 * settings through DbConfig and need no instance. Instance methods use the ConnectConfig passed to
 * the constructor for connections and send progress text to the reporter callback. Database names
 * are derived from file names in a folder, so attach, detach, backup and restore all depend on
 * files being named after their databases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceProcess;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;

namespace ToolDatabase
{
    public class DbManager
    {
        /// <summary>
        /// Progress and error sink for the instance methods; it is invoked without a null check, so
        /// the constructor must be given a non-null callback.
        /// </summary>
        Action<string> Reporter;
        /// <summary>
        /// Replaced by the constructor's argument; the default instance exists only so the field is
        /// never null before construction finishes.
        /// </summary>
        public ConnectConfig config = new ConnectConfig();

        public DbManager(ConnectConfig config, Action<string> reporter)
        {
            this.config = config;
            this.Reporter = reporter;
        }

        /// <summary>
        /// Scans Windows services for named SQL Server instances, so a service "MSSQL$SQLEXPRESS"
        /// becomes ".\SQLEXPRESS"; a default instance service without "$" is not listed. When
        /// serverToStart exactly matches a found server that is not running, it tries to start that
        /// one service and waits for it.
        /// </summary>
        public static DbServerResult RetrieveServers(string serverToStart = "", string dbToAttach = "")
        {
            var prefix = "MSSQL$";
            var result = new DbServerResult();
            var sc = ServiceController.GetServices();
            foreach (ServiceController scTemp in sc)
            {
                if (scTemp == null || !scTemp.ServiceName.Contains(prefix))
                {
                    continue;
                }
                var server = ".\\" + scTemp.ServiceName.Replace(prefix, "");
                result.Servers.Add(server);
                // The not-running list is filled before any start attempt, so a service started
                // below still appears in it, and it holds service names rather than the ".\"
                // server form.
                var notRunning = scTemp.Status != ServiceControllerStatus.Running;
                if (notRunning)
                {
                    result.ServersNotRunning.Add(scTemp.ServiceName);
                }
                // Requires both an exact, case-sensitive match on the ".\name" form and a stopped
                // service; an empty serverToStart never starts anything.
                var shouldStart = (!string.IsNullOrEmpty(serverToStart) && server.Equals(serverToStart)) && notRunning;
                if (shouldStart)//Start server
                {
                    try
                    {
                        scTemp.Start();
                        // Waits while the service is still starting, then checks that it reached
                        // Running.
                        scTemp.Refresh();
                        while (scTemp.Status == ServiceControllerStatus.StartPending)
                        {
                            // Polls every 250 ms with a fresh status, since Status is a cached
                            // value that only changes after Refresh; a service that never leaves
                            // StartPending keeps this loop running.
                            System.Threading.Thread.Sleep(250);
                            scTemp.Refresh();
                        }
                        if (scTemp.Status != ServiceControllerStatus.Running)
                        {
                            throw new InvalidOperationException("Service status: " + scTemp.Status);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure does not stop the scan; the message names the service so the
                        // user can start it by hand, and a later failure would overwrite an
                        // earlier one.
                        result.MessageCannotStart = "Không thể khởi động server " + server + ", lý do: " + ex.Message + "\n" + "Vui lòng bật service " + scTemp.ServiceName + "\n" + "Mở: Task Manager => Services" + " => " + scTemp.ServiceName + " => " + "Bấm chuột phải chọn Start hoặc Restart";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Open throws when the server cannot be reached, so a failed connection comes out of this
        /// method as an exception rather than as false.
        /// </summary>
        public static bool IsConnectionOk(ConnectConfig config)
        {
            using (SqlConnection connection = new SqlConnection(config.ServerConnectString()))
            {
                connection.Open();
                return connection.State != ConnectionState.Closed || connection.State != ConnectionState.Broken;
            }
        }

        public static void WriteSetting(string constr)
        {
            TalriRoData.DbConfig.WriteSetting(constr);
        }

        /// <summary>
        /// In .mdf mode the saved connection points at the file and the catalog is cleared;
        /// otherwise only the catalog changes and any file setting is left as it was. The rebuilt
        /// string replaces the saved setting.
        /// </summary>
        public static void UpdateDbName(string fileName, string dbName)
        {
            var isMdf = TalriRoData.DbConfig.IsMdf;
            var scsb = TalriRoData.DbConfig.ConnectionBuilder();
            if (isMdf)
            {
                scsb.AttachDBFilename = fileName;
                scsb.InitialCatalog = "";
            }
            else
            {
                scsb.InitialCatalog = dbName;
            }
            var constr = scsb.ConnectionString;
            TalriRoData.DbConfig.WriteSetting(constr);
        }

        /// <summary>
        /// Only changes the saved data source in .mdf mode; for a named database this method writes
        /// nothing.
        /// </summary>
        public static void UpdateLocalPipe(string pipeName)
        {
            var isMdf = TalriRoData.DbConfig.IsMdf;
            if (isMdf)
            {
                var scsb = TalriRoData.DbConfig.ConnectionBuilder();
                scsb.DataSource = pipeName;
                var constr = scsb.ConnectionString;
                TalriRoData.DbConfig.WriteSetting(constr);
            }
        }

        /// <summary>
        /// Lists the server's databases through SMO, leaving out the four system databases by exact
        /// name match.
        /// </summary>
        public static List<string> RetrieveDatabases(string serverName)
        {
            var server = new Server(serverName);
            var result = new List<string>();
            var systemDbNames = new List<string> { "master", "tempdb", "msdb", "model" };
            foreach (Database db in server.Databases)
            {
                if (!systemDbNames.Contains(db.Name))
                {
                    result.Add(db.Name);
                }
            }
            return result;
        }

        /// <summary>
        /// Kiểm tra xem có phải remote server không
        /// </summary>
        public static bool IsRemote(Action<string> log = null)
        {
            var conBuilder = TalriRoData.DbConfig.ConnectionBuilder();
            //Không phải remote nếu là 1 trong 2 loại sau
            if ((conBuilder.DataSource.Contains("(localdb)") || conBuilder.DataSource.StartsWith("np://")))
            {
                return false;
            }
            var serverRetrieveResult = DbManager.RetrieveServers();
            //Nếu không có danh sách local server thìi sẽ nhận vào remote server
            if (!(serverRetrieveResult.Servers.Count > 0))
            {
                return true;
            }
            return IsRemote(serverRetrieveResult.Servers, conBuilder.DataSource, log);
        }


        /// <summary>
        /// Kiểm tra xem có phải remote server không
        /// </summary>
        public static bool IsRemote(List<string> servers, string server, Action<string> log = null)
        {
            try
            {
                if (server.StartsWith(".\\") || server.StartsWith(Environment.UserDomainName))
                {
                    return false;
                }
                //Kiểm tra trong hệ thống
                if (servers.Contains(server))
                {
                    return false;
                }
                //Đây là remote server
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a null server string, is reported to the optional log and
                // the server is treated as local.
                log?.Invoke("Failed to check remote server." + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Attach local DB
        /// </summary>
        public static string AttachAtStart(List<string> servers, SqlConnectionStringBuilder conBuilder)
        {
            var mdfFiles = new string[] { };
            try
            {
                //Nếu là remote server thì ko attach
                string msgReturn = "";
                // The log callback only runs on the check's exception path, which returns false,
                // so when the server is reported remote msgReturn is still empty and the method
                // returns "".
                if (IsRemote(servers, conBuilder.DataSource, (msg) => { msgReturn = msg; }))
                {
                    return msgReturn;
                }
                //Exists '.mdf'
                if (!string.IsNullOrEmpty(conBuilder.AttachDBFilename) && File.Exists(conBuilder.AttachDBFilename))
                {
                    return "";
                }
                var databases = RetrieveDatabases(conBuilder.DataSource);
                //Attached
                if (databases.Contains(conBuilder.InitialCatalog))
                {
                    return "";
                }
                var attachFolder = Path.Combine(Directory.GetCurrentDirectory(), Config.AttachFolder);
                if (!Directory.Exists(attachFolder))
                {
                    return "Không thể tạo dữ liệu " + conBuilder.InitialCatalog + ". Đường dẫn dữ liệu không tồn tại";
                }
                //Grant access to script folder to let them can be execute
                TalriRo.Utils.File.GrantAccess(attachFolder);
                mdfFiles = Directory.GetFiles(attachFolder, "*.mdf");
                if (mdfFiles == null || mdfFiles.Length == 0)
                {
                    return "Không thể tạo dữ liệu " + conBuilder.InitialCatalog + ". Không có file dữ liệu nào";
                }
                // Copies the connection and clears the catalog so the connection can open even
                // when the target database is not attached yet.
                var serverBuilder = new SqlConnectionStringBuilder(conBuilder.ConnectionString);
                serverBuilder.InitialCatalog = "";
                var constr = serverBuilder.ConnectionString;
                using (SqlConnection con = new SqlConnection(constr))
                {
                    con.Open();
                    //Attach all existing .mdf file
                    using (SqlCommand cmd = new SqlCommand("", con))
                    {
                        try
                        {
                            foreach (var file in mdfFiles)
                            {
                                // Dots become underscores, so "Shop.Main.mdf" is attached as
                                // "Shop_Main".
                                string dbName = Path.GetFileNameWithoutExtension(file).Replace(".", "_");
                                // Parameters are cleared on each pass because @file is only added
                                // on the attach path; without clearing, the next AddWithValue for
                                // @name would add a duplicate parameter.
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@name", dbName);
                                //Check whether this file is exit or not
                                cmd.CommandText = "SELECT COUNT(*) FROM master.dbo.sysdatabases WHERE name=@name";
                                var result = (int)cmd.ExecuteScalar();
                                if (result < 1)
                                {
                                    cmd.Parameters.AddWithValue("@file", file);
                                    // sp_attach_single_file_db attaches only the data file and
                                    // lets the server build a new log, so no .ldf has to sit next
                                    // to the .mdf.
                                    cmd.CommandText = "EXEC sp_attach_single_file_db @dbname = @name, @physname = @file";
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Stops at the first failing file; databases attached earlier in the
                            // loop stay attached.
                            return "Không thể tạo dữ liệu. " + ex.Message;
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                return "Không thể tạo dữ liệu. " + ex.Message;
            }
        }

        /// <summary>
        /// Creates the folder when missing, then grants access in both cases so the server process
        /// can read and write the files placed there.
        /// </summary>
        private void PreFolder(string folder)
        {
            if (!Directory.Exists(folder))
            {
                Reporter("Creating folder...");
                Directory.CreateDirectory(folder);
            }
            TalriRo.Utils.File.GrantAccess(folder);
        }

        /// <summary>
        /// Attaches every .mdf in the folder that has no database of the same derived name yet,
        /// reporting each step. Returns true when the loop completes and false at the first
        /// exception, leaving later files unprocessed.
        /// </summary>
        public bool Attach(string folder)
        {
            PreFolder(folder);
            using (SqlConnection con = new SqlConnection(config.ServerConnectString()))
            {
                using (SqlCommand cmd = new SqlCommand("", con))
                {
                    // Files are listed before connecting; PreFolder has already made sure the
                    // folder exists, so an empty folder gives an empty loop and true.
                    string[] mdfFiles = Directory.GetFiles(folder, "*.mdf");
                    try
                    {
                        con.Open();
                        Reporter("Connected to server " + config.Server + ".");
                        Reporter("Found " + mdfFiles.Length + " mdf files");
                        foreach (string file in mdfFiles)
                        {
                            string dbname = Path.GetFileNameWithoutExtension(file).Replace(".", "_");
                            Reporter("Attach database " + dbname + "...");
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@name", dbname);
                            //Check whether this file is exit or not
                            cmd.CommandText = "SELECT COUNT(*) FROM master.dbo.sysdatabases WHERE name=@name";
                            int result = (int)cmd.ExecuteScalar();
                            if (result < 1)
                            {
                                cmd.Parameters.AddWithValue("@file", file);
                                cmd.CommandText = "EXEC sp_attach_single_file_db @dbname = @name, @physname = @file";
                                cmd.ExecuteNonQuery();
                                Reporter("Database " + dbname + " attached successfully.");
                            }
                            else
                            {
                                Reporter("Database " + dbname + " already exist on server.");
                            }
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Reporter("Error while attach: " + ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Detaches only databases whose names, derived from .mdf file names in the folder as in
        /// Attach, exist on the server; databases without a matching file are left alone. Errors
        /// stop the loop and are only reported.
        /// </summary>
        public void Detach(string folder)
        {
            PreFolder(folder);
            using (SqlConnection con = new SqlConnection(config.ServerConnectString()))
            {
                using (SqlCommand cmd = new SqlCommand("", con))
                {
                    string[] mdfFiles = Directory.GetFiles(folder, "*.mdf");
                    try
                    {
                        con.Open();
                        Reporter("Connected to server " + config.Server + ".");
                        Reporter("Found " + mdfFiles.Length + " mdf files");
                        foreach (string file in mdfFiles)
                        {
                            string dbName = Path.GetFileNameWithoutExtension(file).Replace(".", "_");
                            Reporter("Attach database " + dbName + "...");
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@name", dbName);
                            //Check whether this file is exit or not
                            cmd.CommandText = "SELECT COUNT(*) FROM master.dbo.sysdatabases WHERE name=@name";
                            int result = (int)cmd.ExecuteScalar();
                            if (result < 1)
                            {
                                Reporter("Database " + dbName + " doesn't exist on server.");
                            }
                            else
                            {
                                // @skipchecks 'true' skips the statistics update sp_detach_db
                                // would otherwise run before detaching.
                                cmd.CommandText = "EXEC sp_detach_db @dbname = @name, @skipchecks = 'true'";
                                cmd.ExecuteNonQuery();
                                Reporter("Database " + dbName + " detached successfully.");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Reporter(string.Format("Error while detach:{0}, {1}", ex.Message, ex.StackTrace));
                    }
                }
            }
        }

        /// <summary>
        /// Writes one full backup file per listed database into the folder. The opened
        /// SqlConnection only confirms the server can be reached; the backups themselves go through
        /// a separate SMO Server built from config.Server. The first failing database ends the
        /// loop.
        /// </summary>
        public void Backup(string folder, List<string> databases)
        {
            PreFolder(folder);
            //Prepare bak directory
            using (SqlConnection con = new SqlConnection(config.ServerConnectString()))
            {
                using (SqlCommand cmd = new SqlCommand("", con))
                {
                    try
                    {
                        con.Open();
                        Reporter("Connected to server " + config.Server + ".");
                        Server myServer = new Server(config.Server);
                        foreach (string dbName in databases)
                        {
                            //Create backup
                            Backup source = new Backup();
                            source.Action = BackupActionType.Database;
                            source.Database = dbName;
                            // The folder string is joined directly, so it must end with a path
                            // separator; "C:\bak\" and "Shop" give "C:\bak\Shop.bak".
                            source.Devices.AddDevice(folder + dbName + ".bak", DeviceType.File);
                            source.BackupSetName = dbName + " database Backup";
                            source.BackupSetDescription = dbName + " database - Full Backup";
                            // Initialize overwrites existing backup sets in the file instead of
                            // appending, so each file holds only the latest backup.
                            source.Initialize = true;
                            source.SqlBackup(myServer);
                            Reporter("Database " + dbName + " backup created.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Reporter(string.Format("Error while backup:{0}, {1}", ex.Message, ex.StackTrace));
                    }
                }
            }
        }

        /// <summary>
        /// Restores each .bak file in restoreFolder as a database named after the file, moving its
        /// files into databaseFolder. Restores replace existing databases of the same name, and the
        /// first failure ends the loop.
        /// </summary>
        public void Restore(string databaseFolder, string restoreFolder)
        {
            PreFolder(restoreFolder);
            string[] bakFiles = Directory.GetFiles(restoreFolder, "*.bak");
            if (bakFiles == null || bakFiles.Length == 0)
            {
                Reporter("No backup file, reject restore.");
                return;
            }
            using (SqlConnection con = new SqlConnection(config.ServerConnectString()))
            {
                try
                {
                    con.Open();
                    Server myServer = new Server(config.Server);
                    foreach (string file in bakFiles)
                    {
                        // Unlike attach, dots in the name are kept, so "Shop.Main.bak" restores as
                        // "Shop.Main".
                        string dbName = Path.GetFileNameWithoutExtension(file);
                        Reporter("Restore bak file: " + file);
                        //Restore database
                        Restore restore = new Restore();
                        restore.Action = RestoreActionType.Database;
                        restore.Database = dbName;
                        restore.Devices.AddDevice(file, DeviceType.File);
                        restore.ReplaceDatabase = true;
                        DataTable fileList = restore.ReadFileList(myServer);
                        // Takes the first file-list row as the data file and the second as the
                        // log; "Shop.bak" moves them to databaseFolder\Shop.mdf and
                        // databaseFolder\Shop.ldf. Rows beyond two keep the locations stored in
                        // the backup.
                        if (fileList.Rows.Count > 0)
                        {
                            string MDFLogic = (string)fileList.Rows[0]["LogicalName"]; //DataFile logical file name fetched from Bak File
                            restore.RelocateFiles.Add(new RelocateFile(MDFLogic, Path.Combine(databaseFolder, dbName + ".mdf")));
                        }
                        if (fileList.Rows.Count > 1)
                        {
                            string LDFLogic = (string)fileList.Rows[1]["LogicalName"]; //LogFile logical file name fetched from Bak File
                            restore.RelocateFiles.Add(new RelocateFile(LDFLogic, Path.Combine(databaseFolder, dbName + ".ldf")));
                        }
                        // With NoRecovery false the database is recovered and online once the
                        // restore finishes.
                        restore.NoRecovery = false;
                        restore.SqlRestore(myServer);
                        Reporter("Database " + dbName + " restored.");

                        //update the logical filenames for renamed database as SQL server not updated those internally and still uses database name as logical file name by default
                        if (myServer.Databases[dbName].FileGroups.Count > 0 && myServer.Databases[dbName].FileGroups[0].Files.Count > 0)
                        {
                            myServer.Databases[dbName].FileGroups[0].Files[0].Rename(dbName + "_Data");
                        }
                        if (myServer.Databases[dbName].LogFiles.Count > 0)
                        {
                            myServer.Databases[dbName].LogFiles[0].Rename(dbName + "_Log");
                        }
                        Reporter("Database logical for " + dbName + " updated.");
                    }
                }
                catch (Exception ex)
                {
                    Reporter(string.Format("Error while restore: {0}, {1}", ex.Message, ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// Drops one database by name; errors are reported rather than thrown.
        /// </summary>
        public void Drop(string database)
        {
            using (SqlConnection con = new SqlConnection(config.ServerConnectString()))
            {
                using (SqlCommand cmd = new SqlCommand("", con))
                {
                    try
                    {
                        con.Open();
                        Reporter("Connected to server " + config.Server + ".");
                        Reporter("Drop database " + database + " mdf files");
                        // Names are bracket-quoted with "]" doubled, so "a]b" becomes "[a]]b]" and
                        // cannot close the identifier early; a null name becomes "[]".
                        cmd.CommandText = "drop database [" + (database ?? "").Replace("]", "]]") + "]";
                        cmd.ExecuteNonQuery();
                        Reporter("Drop database successfully");
                    }
                    catch (Exception ex)
                    {
                        Reporter(string.Format("Error while drop database:{0},{1}", ex.Message, ex.StackTrace));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Result of the service scan; Servers holds ".\name" entries usable as data sources, while
    /// ServersNotRunning holds service names.
    /// </summary>
    public class DbServerResult
    {
        public string MessageCannotStart { get; set; }

        public bool IsRemote { get; set; }

        public List<string> Servers = new List<string>();
        public List<string> ServersNotRunning = new List<string>();
    }

    /// <summary>
    /// Connection settings for the instance methods of DbManager; the two builder methods turn them
    /// into connection strings at call time.
    /// </summary>
    public class ConnectConfig
    {
        SqlConnectionStringBuilder conBuilder;
        public string Server { get; set; }

        public string User { get; set; }

        public string Pwd { get; set; }

        public string FileName { get; set; }

        public bool Integrated { get; set; }

        public string Database { get; set; }

        public ConnectConfig()
        {
        }

        public ConnectConfig(SqlConnectionStringBuilder conBuilder)
        {
            this.conBuilder = conBuilder;
        }

        /// <summary>
        /// Builds a server-level connection string with no catalog. A non-empty User wins and uses
        /// SQL authentication; otherwise an existing FileName attaches that file with the
        /// Integrated flag; otherwise Windows authentication is used.
        /// </summary>
        public string ServerConnectString()
        {
            if (!string.IsNullOrEmpty(User))
            {
                // Persist Security Info=True keeps the password readable in the connection's
                // ConnectionString after it opens.
                return "Data Source=" + Server + ";Persist Security Info=True;User Id=" + User + ";Password=" + Pwd + ";";
            }
            else if (!string.IsNullOrEmpty(FileName) && File.Exists(FileName))
            {
                // The bool is formatted as "True" or "False", which the connection string parser
                // accepts for Integrated Security.
                return string.Format("Server={0};Integrated Security={1};AttachDbFileName={2};", Server, Integrated, FileName);
            }
            else
            {
                return "Data Source=" + Server + ";Integrated Security=True;";
            }
        }

        /// <summary>
        /// Same choice as ServerConnectString with the Database value added as the catalog; the
        /// file branch carries no catalog and equals the server string.
        /// </summary>
        public string DatabaseConnectString()
        {
            if (!string.IsNullOrEmpty(User))
            {
                return "Data Source=" + Server + ";Initial Catalog=" + Database + ";Persist Security Info=True;User Id=" + User + ";Password=" + Pwd + ";";
            }
            else if (!string.IsNullOrEmpty(FileName) && File.Exists(FileName))
            {
                return string.Format("Server={0};Integrated Security={1};AttachDbFileName={2};", Server, Integrated, FileName);
            }
            else
            {
                return "Data Source=" + Server + ";Initial Catalog=" + Database + ";Integrated Security=True;";
            }
        }
    }
}
