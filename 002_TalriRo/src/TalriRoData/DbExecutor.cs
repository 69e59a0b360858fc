using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace TalriRoData
{
    /// <summary>
    /// Một kết nối (MariaDB đứng thay SQL Server) và một giao dịch tùy chọn. Câu lệnh T-SQL đi qua
    /// SqlServerBridge; tham số là bộ ba (tên, SqlDbType, giá trị) hoặc một object[] chứa chúng.
    /// </summary>
    public class DbExecutor : IDisposable
    {
        /// <summary>Tham số của thủ tục theo thứ tự khai báo, theo "database.thủ tục".</summary>
        static readonly ConcurrentDictionary<string, string[]> procParams = new ConcurrentDictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Cột kiểu DATE của mỗi bảng, theo database (SQL Server so sánh cột date với chuỗi theo ngày).</summary>
        static readonly ConcurrentDictionary<string, IDictionary<string, HashSet<string>>> dateColumns = new ConcurrentDictionary<string, IDictionary<string, HashSet<string>>>(StringComparer.OrdinalIgnoreCase);
        static readonly Regex identifier = new Regex(@"^(dbo\.)?([A-Za-z_][A-Za-z0-9_]*)$", RegexOptions.IgnoreCase);

        MySqlConnection connection;
        MySqlTransaction transaction;

        /// <summary>Executor whose transaction is open on this thread (counters read through it, as SQL Server would make them wait for it).</summary>
        [ThreadStatic] static DbExecutor inTransaction;
        public static DbExecutor InTransaction { get { return inTransaction; } }

        public DbExecutor()
        {
            connection = new MySqlConnection(DbConfig.MySqlConnectionString());
            connection.Open();
        }

        public void BeginTransaction()
        {
            transaction = connection.BeginTransaction();
            inTransaction = this;
        }

        public void Commit()
        {
            transaction.Commit();
            transaction.Dispose();
            transaction = null;
            if (inTransaction == this) inTransaction = null;
        }

        /// <summary>Không có giao dịch đang mở thì không làm gì.</summary>
        public void Rollback()
        {
            if (transaction == null) return;
            try
            {
                transaction.Rollback();
            }
            finally
            {
                transaction.Dispose();
                transaction = null;
                if (inTransaction == this) inTransaction = null;
            }
        }

        public void ExecNonQuery(string sql, params object[] args)
        {
            using (var cmd = TextCommand(sql, args))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public DataTable ExecQuery_ReturnTable(string sql, params object[] args)
        {
            using (var cmd = TextCommand(sql, args))
            {
                return Fill(cmd);
            }
        }

        public object ExecQuery_Scalar(string sql, params object[] args)
        {
            using (var cmd = TextCommand(sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Tên thủ tục gọi theo tên tham số; một câu SQL (không phải tên trơn) thì chạy như câu lệnh.
        /// </summary>
        public DataTable ExecProc_ReturnTable(string proc, params object[] args)
        {
            using (var cmd = ProcCommand(proc, Triples(args)))
            {
                return Fill(cmd);
            }
        }

        public void ExecProc_NonQuery(string proc, params object[] args)
        {
            using (var cmd = ProcCommand(proc, Triples(args)))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void ExecProc_NoReturn(string proc, string name, object value)
        {
            using (var cmd = ProcCommand(proc, new[] { new KeyValuePair<string, object>(name, value ?? DBNull.Value) }))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Ghi các dòng thêm/sửa/xóa của table về bảng của câu SELECT (bảng phải có khóa chính).
        /// Cột tự tăng được bỏ qua khi thêm và nhận lại giá trị mới.
        /// </summary>
        public void UpdateTable(string selectSql, DataTable table, params object[] args)
        {
            using (var select = TextCommand(selectSql, args))
            using (var adapter = new MySqlDataAdapter(select))
            using (var builder = new MySqlCommandBuilder(adapter))
            {
                // Điều kiện WHERE chỉ theo khóa chính.
                builder.ConflictOption = ConflictOption.OverwriteChanges;
                var identity = table.Rows.Cast<DataRow>().Any(r => r.RowState == DataRowState.Added) ? IdentityColumn(select) : null;
                if (identity != null && table.Columns.Contains(identity))
                {
                    adapter.RowUpdated += (s, e) =>
                    {
                        if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue)
                        {
                            e.Row[identity] = ((MySqlCommand)e.Command).LastInsertedId;
                        }
                    };
                }
                adapter.Update(table);
            }
        }

        public void Dispose()
        {
            if (transaction != null) transaction.Dispose();
            if (inTransaction == this) inTransaction = null;
            connection.Dispose();
        }

        MySqlCommand NewCommand(string text)
        {
            var cmd = connection.CreateCommand();
            cmd.CommandText = text;
            cmd.Transaction = transaction;
            return cmd;
        }

        MySqlCommand TextCommand(string sql, object[] args)
        {
            return TextCommand(sql, Triples(args));
        }

        MySqlCommand TextCommand(string sql, IEnumerable<KeyValuePair<string, object>> pars)
        {
            var cmd = NewCommand(SqlServerBridge.TSql.Translate(sql, DateColumns()));
            foreach (var p in pars)
            {
                cmd.Parameters.AddWithValue("@" + p.Key.TrimStart('@'), p.Value);
            }
            return cmd;
        }

        /// <summary>CALL thủ tục với mọi tham số theo thứ tự khai báo; tham số không truyền là NULL.</summary>
        MySqlCommand ProcCommand(string proc, IList<KeyValuePair<string, object>> pars)
        {
            var m = identifier.Match(proc.Trim());
            if (!m.Success)
            {
                return TextCommand(proc, pars);
            }
            var name = m.Groups[2].Value;
            var declared = ProcParams(name);
            var given = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in pars)
            {
                var key = "p_" + p.Key.TrimStart('@');
                if (!declared.Contains(key, StringComparer.OrdinalIgnoreCase))
                {
                    throw new ArgumentException("Thủ tục " + name + " không có tham số @" + p.Key.TrimStart('@'));
                }
                given[key] = p.Value;
            }
            var cmd = NewCommand("CALL `" + name + "`(" + string.Join(", ", declared.Select(d => "@" + d)) + ")");
            foreach (var d in declared)
            {
                object value;
                cmd.Parameters.AddWithValue("@" + d, given.TryGetValue(d, out value) ? value : DBNull.Value);
            }
            return cmd;
        }

        string[] ProcParams(string name)
        {
            return procParams.GetOrAdd(connection.Database + "." + name, key =>
            {
                var list = new List<string>();
                using (var cmd = NewCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' AND PARAMETER_NAME IS NOT NULL ORDER BY ORDINAL_POSITION"))
                {
                    cmd.Parameters.AddWithValue("@name", name);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read()) list.Add(reader.GetString(0));
                    }
                }
                return list.ToArray();
            });
        }

        IDictionary<string, HashSet<string>> DateColumns()
        {
            return dateColumns.GetOrAdd(connection.Database ?? "", key =>
            {
                var map = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = NewCommand("SELECT TABLE_NAME, COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND DATA_TYPE = 'date'"))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        HashSet<string> cols;
                        if (!map.TryGetValue(reader.GetString(0), out cols)) map[reader.GetString(0)] = cols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                        cols.Add(reader.GetString(1));
                    }
                }
                return map;
            });
        }

        /// <summary>Tên cột tự tăng của bảng trong câu SELECT, null nếu không có.</summary>
        static string IdentityColumn(MySqlCommand select)
        {
            using (var reader = select.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
            {
                var schema = reader.GetSchemaTable();
                return schema.Rows.Cast<DataRow>().Where(r => true.Equals(r["IsAutoIncrement"])).Select(r => (string)r["ColumnName"]).FirstOrDefault();
            }
        }

        static DataTable Fill(MySqlCommand cmd)
        {
            var table = new DataTable();
            using (var adapter = new MySqlDataAdapter(cmd))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Đọc các bộ ba (tên, SqlDbType, giá trị), hoặc một object[] chứa chúng, thành cặp tên/giá trị
        /// đã đổi sang kiểu .NET tương ứng với SqlDbType (null thành DBNull).
        /// </summary>
        static List<KeyValuePair<string, object>> Triples(object[] args)
        {
            var list = new List<KeyValuePair<string, object>>();
            if (args == null) return list;
            if (args.Length == 1 && args[0] is object[]) args = (object[])args[0];
            for (int i = 0; i + 1 < args.Length; )
            {
                // Một số lời gọi truyền cặp (tên, giá trị) không có SqlDbType.
                if (args[i + 1] is SqlDbType && i + 2 < args.Length)
                {
                    list.Add(new KeyValuePair<string, object>((string)args[i], ToDbValue((SqlDbType)args[i + 1], args[i + 2])));
                    i += 3;
                }
                else
                {
                    list.Add(new KeyValuePair<string, object>((string)args[i], args[i + 1] ?? DBNull.Value));
                    i += 2;
                }
            }
            return list;
        }

        static object ToDbValue(SqlDbType type, object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            var inv = CultureInfo.InvariantCulture;
            switch (type)
            {
                case SqlDbType.NVarChar:
                case SqlDbType.VarChar:
                case SqlDbType.NChar:
                case SqlDbType.Char:
                case SqlDbType.NText:
                case SqlDbType.Text:
                case SqlDbType.Xml:
                    if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", inv);
                    return Convert.ToString(value, inv);
                case SqlDbType.Bit:
                    if (value is string)
                    {
                        var s = ((string)value).Trim();
                        return s == "1" || s != "0" && bool.Parse(s);
                    }
                    return Convert.ToBoolean(value, inv);
                case SqlDbType.TinyInt:
                case SqlDbType.SmallInt:
                case SqlDbType.Int:
                case SqlDbType.BigInt:
                    return Convert.ToInt64(value, inv);
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney:
                    return Convert.ToDecimal(value, inv);
                case SqlDbType.Float:
                case SqlDbType.Real:
                    return Convert.ToDouble(value, inv);
                case SqlDbType.DateTime:
                case SqlDbType.Date:
                case SqlDbType.SmallDateTime:
                case SqlDbType.DateTime2:
                    // Chuỗi ngày để MariaDB tự đọc.
                    return value is string ? value : Convert.ToDateTime(value, inv);
                case SqlDbType.UniqueIdentifier:
                    return value is string ? new Guid((string)value) : value;
                default:
                    // Image, VarBinary, Binary, ...: giữ nguyên (byte[]).
                    return value;
            }
        }
    }
}
