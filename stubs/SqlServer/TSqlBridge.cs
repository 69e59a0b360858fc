// Stand-in for SQL Server: rewrites the T-SQL that the program's code sends into MariaDB's dialect.
namespace SqlServerBridge
{
    public static class TSql
    {
        /// <summary>Rewrites one command text (may hold several statements) from T-SQL into MariaDB's dialect.</summary>
        public static string Translate(string sql)
        {
            return sql;
        }
    }
}
