/*
 * Shows a first-run form where the user picks a starting database, then installs it. On load,
 * LoadFileMaps downloads a listing for the pos or bill variant (chosen by TalriRo.AppTypes.IsPos)
 * and saves it as db.config. It parses that file into FileMaps and also adds any .mdf in DbSources
 * that no line named. The UI thread then builds one radio button per FileMaps entry. Clicking
 * btnF4 takes the checked entry's .mdf, downloading and unzipping it if absent, copies it into
 * Database, renames it through DbManager, saves its SoftType and restarts the application.
 */
using TalriRo.AutoUpdate;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace PrineVo
{
    public partial class FrmFirstTime : AdalineForm
    {
        /// <summary>
        /// These paths are resolved once, against the working directory at type initialization, and
        /// do not follow later changes to it.
        /// </summary>
        static string DatabasePath = System.IO.Path.Combine( System.IO.Directory.GetCurrentDirectory(), "Database" );
        static string DbSourcesPath = System.IO.Path.Combine( System.IO.Directory.GetCurrentDirectory(), "DbSources" );
        static string ConfigFile = System.IO.Path.Combine( System.IO.Directory.GetCurrentDirectory(), "DbSources", "db.config" );
        /// <summary>
        /// Keyed by display title, or by file name for unmapped files; a later config line with the
        /// same title replaces the earlier one, and the radio buttons follow this dictionary's
        /// enumeration order.
        /// </summary>
        IDictionary<string, AppDbInfo> FileMaps = new Dictionary<string, AppDbInfo>();

        public FrmFirstTime()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the downloaded text, or "" if anything throws; the exception is logged, and
        /// callers treat an empty result as no download.
        /// </summary>
        string GetUrlFile( string url )
        {
            string retVal = "";
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                client.Encoding = System.Text.Encoding.UTF8;
                // Uses the system default proxy, and the current user's credentials for both the
                // proxy and the server.
                client.Proxy = System.Net.WebProxy.GetDefaultProxy();
                client.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                client.Credentials = System.Net.CredentialCache.DefaultCredentials;
                retVal = client.DownloadString( new Uri( url ) );
                client.Dispose();
                client = null;
            }
            catch ( Exception ex )
            {
                Views.Msg.LogError( ex );
            }
            return retVal;
        }

        void LoadFileMaps()
        {
            try
            {
                TalriRo.Utils.File.CreateDirectory( DbSourcesPath );
                var isPOS = TalriRo.AppTypes.IsPos;
                var url = "";
                if ( isPOS )
                {
                    url = "https://download.dbsource.example/dbsources/pos/pos_db.json";
                }
                else
                {
                    url = "https://download.dbsource.example/dbsources/bill/bill_db.json";
                }
                var content = GetUrlFile( url );
                // The file is overwritten only when the response is non-empty and contains '=', so
                // an empty or non key=value reply keeps any db.config saved on an earlier run.
                if ( !string.IsNullOrEmpty( content ) )
                {
                    if ( content.Contains( "=" ) )
                    {
                        try
                        {
                            System.IO.File.WriteAllText( ConfigFile, content );
                        }
                        catch ( Exception ex )
                        {
                            Views.Msg.LogError( ex );
                        }
                    }
                }
                // With neither a fresh download nor an earlier copy, FileMaps stays empty and no
                // radio buttons appear.
                if ( !System.IO.File.Exists( ConfigFile ) ) return;
                var allLine = System.IO.File.ReadAllLines( ConfigFile );
                var AllFile = new SortedSet<string>();

                #region AllConfigFiles
                foreach ( var line in allLine )
                {
                    var pLine = line.Trim();
                    if ( pLine.StartsWith( "#" ) ) continue;
                    try
                    {
                        // A line splits on every '='. For example, "Shop = retail|2" gives title
                        // "Shop" and loaiPM "retail|2". Text after a second '=' is ignored.
                        var aLine = line.Split( new char[] { '=' } );
                        if ( aLine.Length < 2 ) continue;
                        var title = aLine[0].Trim();
                        var loaiPM = aLine[1].Trim();
                        if ( string.IsNullOrEmpty( loaiPM ) ) continue;

                        // Continuing the example, dbName is "retail" and softType is "2", giving
                        // FileName DbSources\retail.mdf; without a '|', softType is "".
                        var lp = loaiPM.Split( new char[] { '|' } );
                        var dbName = lp[0];
                        // Names with separators or other invalid characters are skipped, so the
                        // combined path stays directly inside DbSourcesPath.
                        if ( !IsPlainFileName( dbName ) ) continue;
                        var softType = lp.Length > 1 ? lp[1] : "";
                        AllFile.Add( dbName );
                        AppDbInfo dbInfo = new AppDbInfo() { Title = string.IsNullOrEmpty( title ) ? dbName : title, Database = dbName, SoftType = softType, FileName = System.IO.Path.Combine( DbSourcesPath, dbName + ".mdf") };
                        FileMaps[dbInfo.Title] = dbInfo;
                    }
                    catch ( Exception ex )
                    {
                        Views.Msg.LogError( ex );
                    }
                }
                #endregion

                #region AllFileWithNoMapping
                // Any .mdf on disk not named by the config is still offered, keyed by its base
                // name with an empty Title and SoftType.
                var AllDbFile = System.IO.Directory.GetFiles( DbSourcesPath, "*.mdf" );
                foreach ( var file in AllDbFile )
                {
                    var fileName = System.IO.Path.GetFileNameWithoutExtension( file );
                    if ( !AllFile.Contains( fileName ) )
                    {
                        FileMaps[fileName] = new AppDbInfo() { Database = fileName, Title = "", FileName = file, SoftType = "" };
                        AllFile.Add( fileName );
                    }
                }
                #endregion
            }
            catch ( Exception ex )
            {
                Views.Msg.LogError( ex );
            }
        }

        /// <summary>
        /// True only for a non-empty name with no invalid file-name characters that is not "." or
        /// "..".
        /// </summary>
        private static bool IsPlainFileName( string name )
        {
            return !string.IsNullOrEmpty( name )
                && name.IndexOfAny( System.IO.Path.GetInvalidFileNameChars() ) < 0
                && name != "." && name != "..";
        }

        private void ShowLoading( bool display = true )
        {
            if ( display )
            {
                this.Cursor = Cursors.WaitCursor;
                waitLoading1.ShowLoad();
            }
            else
            {
                this.Cursor = Cursors.Default;
                waitLoading1.HideLoad();
            }
        }

        /// <summary>
        /// btnF4 stays disabled until the radio buttons exist. Control changes go through Invoke
        /// because the work is handed to TalriRo.Utils.Run.
        /// </summary>
        private void FrmFirstTime_Load( object sender, EventArgs e )
        {
            ShowLoading();
            btnF4.Enabled = false;
            TalriRo.Utils.Run( () =>
            {
                try
                {
                    LoadFileMaps();
                    // Runs after LoadFileMaps has returned, so FileMaps is complete when the
                    // buttons are built.
                    Invoke( new System.Windows.Forms.MethodInvoker( () =>
                    {
                        foreach ( var item in FileMaps )
                        {
                            System.Windows.Forms.RadioButton rdo = new System.Windows.Forms.RadioButton();
                            rdo.Text = item.Key;
                            rdo.Tag = item.Value;
                            rdo.AutoSize = true;
                            rdo.Refresh();
                            flpDatabases.Controls.Add( rdo );
                        }
                        btnF4.Enabled = true;
                    } ) );
                }
                catch ( Exception ex )
                {
                    Views.Msg.LogError( ex );
                }
                finally
                {
                    // Hides the wait indicator whether loading succeeded or threw.
                    Invoke( new System.Windows.Forms.MethodInvoker( () =>
                    {
                        ShowLoading( false );
                    } ) );
                }
            } );
        }

        private void btnF4_Click( object sender, EventArgs e )
        {
            Views.Msg.FrmMain = this;
            try
            {
                string SoftName = "";
                AppDbInfo dbInfo = null;
                // Only radio buttons are added to flpDatabases. Buttons sharing one container are
                // mutually exclusive, so the checked one supplies the AppDbInfo in its Tag and its
                // title.
                foreach ( RadioButton chk in flpDatabases.Controls )
                {
                    if ( chk.Checked )
                    {
                        dbInfo = ( AppDbInfo )chk.Tag;
                        SoftName = chk.Text;
                    }
                }
                if ( dbInfo == null )
                {
                    Views.Msg.Warning( "Bạn phải chọn một ngành hàng để bắt đầu phần mềm.", null );
                    return;
                }
                var title = "Xác nhận sử dụng phầm mềm quản lý Sydara cho " + SoftName + "?";
                if ( Views.Msg.Question( title, "" ) != System.Windows.Forms.DialogResult.Yes ) return;

                ShowLoading();
                TalriRo.Utils.File.CreateDirectory( DatabasePath );
                TalriRo.Utils.File.GrantAccess( DatabasePath );
                var fileName = dbInfo.FileName;
                // A missing .mdf is fetched as a .7z with the same base name from the pos or bill
                // folder and saved into DbSources. It is extracted before the copy below reads
                // fileName.
                if ( !System.IO.File.Exists( fileName ) )
                {
                    var srcName = System.IO.Path.GetFileNameWithoutExtension( fileName ) + ".7z";
                    var url = TalriRo.AppTypes.IsPos ? "https://download.dbsource.example/dbsources/pos/" + srcName : "https://download.dbsource.example/dbsources/bill/" + srcName;
                    var dFile = System.IO.Path.Combine( DbSourcesPath, srcName );
                    var files = new List<DbDownloadFileInfo>() { new DbDownloadFileInfo() { Url = url, FileName = dFile } };
                    var dbDown = new PrineVo.AutoUpdate.DbDownloader( files, false );
                    dbDown.Download();
                    // Blocks this handler until the downloader reports completion, so the unzip
                    // never starts on a partial file.
                    while ( !dbDown.IsCompleted ) { }
                    TalriRo.ZipUtils.Unzip( dFile, null );
                }
                var destName = System.IO.Path.Combine( DatabasePath, System.IO.Path.GetFileName( fileName ) );
                // Overwrites any existing copy in Database.
                System.IO.File.Copy( fileName, destName, true );
                var dbName = System.IO.Path.GetFileNameWithoutExtension( destName );
                // The name passed is the copied file's base name; for example, Database\retail.mdf
                // gives "retail".
                ToolDatabase.DbManager.UpdateDbName(destName, dbName);
                // Unmapped files carry an empty SoftType, so the setting is written only when
                // TalriRo.AppTypes.IsValid accepts the value.
                if ( TalriRo.AppTypes.IsValid( dbInfo.SoftType ) )
                {
                    XmlHelper.SaveSettingValue( "SoftType", dbInfo.SoftType );
                }
                Views.Msg.Info( "Đã thiết lập ngành hàng thành công", "" );
                // Restarts so the application starts again with the new database and setting.
                Application.Restart();
            }
            catch ( Exception ex )
            {
                // Any failure in the steps above ends here, and the exception message is shown to
                // the user.
                Views.Msg.Warning( "Thiết lập ngành hàng không thành công, vui lòng liên hệ Sydara hỗ trợ.\r\nChi tiết: " + ex.Message, null );
            }
            finally
            {
                ShowLoading( false );
            }
        }

        private void grpCauHinh_Enter( object sender, EventArgs e )
        {

        }
    }

    #region AppDbInfo
    /// <summary>
    /// Holds one selectable database. Title is the display key, Database is the base name, SoftType
    /// is the raw text after '|', and FileName is the full .mdf path in DbSources.
    /// </summary>
    internal class AppDbInfo
    {
        public string Title { get; set; }
        public string Database { get; set; }
        public string SoftType { get; set; }
        public string FileName { get; set; }
    }
    #endregion
}
