using System.Data.SqlClient;
using System.IO;
using MySqlConnector;
using PrineVo;

namespace TalriRoData
{
    /// <summary>
    /// Chuỗi kết nối (dạng SQL Server) lưu trong Setting.xml; MariaDB đứng thay SQL Server.
    /// </summary>
    public static class DbConfig
    {
        const string SettingKey = "ConnectionString";
        const string DefaultConnectionString = "Data Source=127.0.0.1,3310;Initial Catalog=EvnoNor;User ID=sa;Password=sa";

        public static SqlConnectionStringBuilder ConnectionBuilder()
        {
            var constr = XmlHelper.GetSettingValue(SettingKey);
            return new SqlConnectionStringBuilder(string.IsNullOrEmpty(constr) ? DefaultConnectionString : constr);
        }

        public static void WriteSetting(string connectionString)
        {
            XmlHelper.SaveSettingValue(SettingKey, connectionString);
        }

        /// <summary>Chuỗi kết nối chỉ tới một file .mdf (AttachDBFilename).</summary>
        public static bool IsMdf
        {
            get { return !string.IsNullOrEmpty(ConnectionBuilder().AttachDBFilename); }
        }

        /// <summary>
        /// Chuyển chuỗi kết nối SQL Server sang MariaDB: Data Source "host,port" (hoặc ".\instance"),
        /// Initial Catalog, User ID, Password. MariaDB không gắn được file .mdf nên dùng tên catalog,
        /// hoặc tên file khi catalog trống.
        /// </summary>
        internal static string MySqlConnectionString()
        {
            var scsb = ConnectionBuilder();
            var source = scsb.DataSource ?? "";
            var mcsb = new MySqlConnectionStringBuilder();
            var comma = source.IndexOf(',');
            if (comma >= 0)
            {
                mcsb.Port = uint.Parse(source.Substring(comma + 1).Trim());
                source = source.Substring(0, comma);
            }
            var slash = source.IndexOf('\\');
            if (slash >= 0) source = source.Substring(0, slash);
            source = source.Trim();
            mcsb.Server = source == "" || source == "." || source == "(local)" ? "127.0.0.1" : source;
            mcsb.Database = !string.IsNullOrEmpty(scsb.InitialCatalog) || string.IsNullOrEmpty(scsb.AttachDBFilename)
                ? scsb.InitialCatalog
                : Path.GetFileNameWithoutExtension(scsb.AttachDBFilename);
            mcsb.UserID = scsb.UserID;
            mcsb.Password = scsb.Password;
            mcsb.CharacterSet = "utf8mb4";
            mcsb.AllowUserVariables = true;
            mcsb.IgnoreCommandTransaction = true;
            mcsb.ConvertZeroDateTime = true;
            // Máy chủ chạy với NO_BACKSLASH_ESCAPES (chuỗi như T-SQL).
            mcsb.NoBackslashEscapes = true;
            return mcsb.ConnectionString;
        }
    }
}
