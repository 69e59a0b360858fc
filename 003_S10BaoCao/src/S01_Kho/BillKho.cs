/*
 * Static helpers that run stored procedures through DbExecutor. The two report methods return a
 * DataTable for a document ID and type, and also pass the current request language. The
 * calculation method runs a per-day procedure either on an executor the caller supplies or on one
 * it creates and disposes itself.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using PrineVo;
using System.Data;
using TalriRo;
using TalriRoData;

namespace S01_Kho
{
    internal sealed class BillKho
    {
        /// <summary>
        /// Read on every access, so each report call uses the language of the current request at
        /// that moment.
        /// </summary>
        public static string lg
        {
            get { return GlobalRequest.Request.Language; }
        }
        //REPORT
        //---------------------------------------
        //Phiếu xuất kho
        public static DataTable GetReport_PhieuXuatKho(string ID1, int Type)
        {
            // The executor is disposed once the table has been returned.
            using (DbExecutor db = new DbExecutor())
            {
                return db.ExecProc_ReturnTable("S01S_GetReport_PhieuXuatKho", "ID1", ID1, "@lang", lg, "@Type", Type);
            }
        }
        public static void TinhDinhLuong(DateTime Ngay, DbExecutor db = null)
        {
            // A supplied executor is only used, not disposed, so the call runs on the caller's
            // connection and stays under the caller's control.
            if (db != null)
            {
                db.ExecProc_NoReturn("S06S_TinhDinhLuong", "@Ngay", DateUtils.SqlValue(Ngay));
            }
            else
            {
                using (db = new DbExecutor())
                {
                    db.ExecProc_NoReturn("S06S_TinhDinhLuong", "@Ngay", DateUtils.SqlValue(Ngay));
                }
            }
        }
        //Phiếu chuyển kho
        public static DataTable GetReport_PhieuChuyenKho(string ID1, int Type)
        {
            using (DbExecutor db = new DbExecutor())
            {
                return db.ExecProc_ReturnTable("S01S_GetReport_PhieuChuyenKho", "ID1", ID1, "@lang", lg, "@Type", Type);
            }
        }
    }
}
