/*
 * Static data-access helpers. Each one opens a DbExecutor in a using block, runs one stored
 * procedure or SQL text, and hands back DataTables, and the executor is disposed as soon as the
 * call returns. Most calls send the current request language as @lang through the lg property,
 * while the three GetItem methods and GetDataHangHoa take the language as an argument instead.
 * Both report forms in this folder use GetCodeName_TheVip to fill their card combo box.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Data;
using TalriRo;
using PrineVo;
using TalriRoData;

namespace S07_KhuyenMai
{
    public static class BillKhuyenMai
    {
        /// <summary>
        /// Read afresh on every access, so each query uses the language of the current
        /// GlobalRequest at the moment of the call.
        /// </summary>
        private static string lg
        {
            get { return GlobalRequest.Request.Language; }
        }

        public static DataTable LayChuongTrinhKM(DateTime Ngay)
        {
            using (DbExecutor db = new DbExecutor())
            {
                // The date goes through DateUtils.SqlValue and is sent as NVarChar, so the
                // procedure receives it as text, not as a date type.
                return db.ExecProc_ReturnTable("S07F_LayChuongTrinhKM",
                    "@Ngay", SqlDbType.NVarChar, DateUtils.SqlValue(Ngay),
                    "@lang", SqlDbType.NVarChar, lg);
            }
        }

        public static DataTable GetCodeName_LoaiTheVip()
        {
            using (DbExecutor db = new DbExecutor())
            {
                return db.ExecProc_ReturnTable("GetCodeName_LoaiTheVip");
            }
        }

        /// <summary>
        /// Type defaults to 0, and both report forms call this with no argument, so they get the
        /// Type 0 list.
        /// </summary>
        public static DataTable GetCodeName_TheVip(int Type = 0)
        {
            using (DbExecutor db = new DbExecutor())
            {
                return db.ExecProc_ReturnTable("S07S_GetCodeName_TheVip",
                    "@Type", SqlDbType.Int, Type,
                    "@lang", SqlDbType.NVarChar, lg);
            }
        }

        public static DataTable GetList_TheVip()
        {
            using (DbExecutor db = new DbExecutor())
            {
                // isnull turns a NULL SuDung into 0, so only rows whose SuDung is exactly 1 come
                // back; NULL and every other value are left out.
                return db.ExecQuery_ReturnTable("select * from S07T_TheVip where isnull(SuDung,0) = 1");
            }
        }

        /// <summary>
        /// Both ref tables are replaced, not merged. dtInfo comes from the shared info procedure
        /// and dtItem from this variant's item procedure, run in that order on one executor. The
        /// two sibling methods below differ only in which item procedure fills dtItem.
        /// </summary>
        public static void GetItemKhuyenMaiHoaDon(ref DataTable dtInfo, ref DataTable dtItem, string ID1, string lang)
        {
            using (DbExecutor db = new DbExecutor())
            {
                dtInfo = db.ExecProc_ReturnTable("S07S_GetDataInfo_KhuyenMai",
                    "@ID1", SqlDbType.NVarChar, ID1);
                dtItem = db.ExecProc_ReturnTable("S07S_GetDataItem_KhuyenMaiHoaDon",
                    "@ID1", SqlDbType.NVarChar, ID1,
                    "@lang", SqlDbType.NVarChar, lang);
            }
        }

        public static void GetItemKhuyenMaiMaHang(ref DataTable dtInfo, ref DataTable dtItem, string ID1, string lang)
        {
            using (DbExecutor db = new DbExecutor())
            {
                dtInfo = db.ExecProc_ReturnTable("S07S_GetDataInfo_KhuyenMai",
                    "@ID1", SqlDbType.NVarChar, ID1);
                dtItem = db.ExecProc_ReturnTable("S07S_GetDataItem_KhuyenMaiMaHang",
                    "@ID1", SqlDbType.NVarChar, ID1,
                    "@lang", SqlDbType.NVarChar, lang);
            }
        }

        public static void GetItemKhuyenMaiHangTangHang(ref DataTable dtInfo, ref DataTable dtItem, string ID1, string lang)
        {
            using (DbExecutor db = new DbExecutor())
            {
                dtInfo = db.ExecProc_ReturnTable("S07S_GetDataInfo_KhuyenMai",
                    "@ID1", SqlDbType.NVarChar, ID1);
                dtItem = db.ExecProc_ReturnTable("S07S_GetDataItem_KhuyenMaiTangHang",
                    "@ID1", SqlDbType.NVarChar, ID1,
                    "@lang", SqlDbType.NVarChar, lang);
            }
        }

        public static DataTable GetDataHangHoa(string KhoHang, string lang, int Type)
        {
            using (DbExecutor db = new DbExecutor())
            {
                // The language here is the caller's argument, not lg, and Type is passed through
                // unchanged.
                return db.ExecProc_ReturnTable("S00S_GetDataHangHoa",
                    "@KhoHang", SqlDbType.NVarChar, KhoHang,
                    "@lang", SqlDbType.NVarChar, lang,
                    "@Type", SqlDbType.Int, Type);
            }
        }

        public static DataTable GetHangHoaByNhomHang(string NhomHang)
        {
            using (DbExecutor db = new DbExecutor())
            {
                return db.ExecProc_ReturnTable("S07S_GetHangHoaByNhomHang",
                    "@NhomHang", SqlDbType.NVarChar, NhomHang,
                    "@lang", SqlDbType.NVarChar, lg);
            }
        }

        public static DataTable GetDataMucChietKhau()
        {
            using (DbExecutor db = new DbExecutor())
            {
                // Plain query with no filter, so every row of the table is returned.
                return db.ExecQuery_ReturnTable("Select * from S07T_KhaiBaoMucChietKhau");
            }
        }
    }
}
