using System;
using System.Data;
using TalriRoData;

namespace PrineVo
{
    /// <summary>
    /// Truy vấn/thủ tục một lần và giao dịch trao DbExecutor cho một hàm. Lỗi không có onError thì
    /// được ném lại cho nơi gọi hiển thị.
    /// </summary>
    public static class Db
    {
        public static DbExecutor NewExecutor()
        {
            return new DbExecutor();
        }

        /// <summary>Thủ tục theo tên (hoặc một câu SQL) với các bộ ba (tên, SqlDbType, giá trị).</summary>
        public static DataTable ProcReturnTable(this string procOrSql, params object[] args)
        {
            using (var db = new DbExecutor())
            {
                return db.ExecProc_ReturnTable(procOrSql, args);
            }
        }

        public static void ProcNonQuery(string proc, params object[] args)
        {
            using (var db = new DbExecutor())
            {
                db.ExecProc_NonQuery(proc, args);
            }
        }

        public static DataTable QueryReturnTable(string sql, params object[] args)
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable(sql, args);
            }
        }

        public static object QueryScalar(string sql, params object[] args)
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_Scalar(sql, args);
            }
        }

        public static void QueryNonQuery(string sql, params object[] args)
        {
            using (var db = new DbExecutor())
            {
                db.ExecNonQuery(sql, args);
            }
        }

        public static void QueryUpdateTable(string selectSql, DataTable table, params object[] args)
        {
            using (var db = new DbExecutor())
            {
                db.UpdateTable(selectSql, table, args);
            }
        }

        public static void UpdateTran(string selectSql, DataTable table)
        {
            ExecTran(db => db.UpdateTable(selectSql, table));
        }

        /// <summary>Một executor, không giao dịch.</summary>
        public static void ExeNoTran(Action<DbExecutor> work)
        {
            using (var db = new DbExecutor())
            {
                work(db);
            }
        }

        /// <summary>
        /// Chạy work trong một giao dịch: thành công thì commit rồi gọi onSuccess; lỗi thì rollback
        /// rồi gọi onError, hoặc ném lại lỗi khi không có onError.
        /// </summary>
        public static void ExecTran(Action<DbExecutor> work, Action<Exception> onError = null, Action onSuccess = null)
        {
            try
            {
                using (var db = new DbExecutor())
                {
                    db.BeginTransaction();
                    try
                    {
                        work(db);
                        db.Commit();
                    }
                    catch
                    {
                        db.Rollback();
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                if (onError == null) throw;
                onError(ex);
                return;
            }
            if (onSuccess != null) onSuccess();
        }

        public static void ExecTranError(Action<DbExecutor> work, Action<Exception> onError = null)
        {
            ExecTran(work, onError);
        }
    }
}
