/*
 * Caches bill-sale settings from two database tables in static dictionaries and exposes them as
 * typed properties. A lookup that misses on an empty cache runs LoadStore, which fills both caches
 * at once, so either getter can populate the other's store. Properties repeat the lookup on every
 * read. PhieuTTMacDinh is read only once, when the class initializes. A missing key yields an
 * empty string or the caller's default.
 */
using TalriRo;
using PrineVo;
using System.Collections.Generic;
using System.Data;

namespace Bill_Modules.Bill_BanHang
{
    public static class BillThamSo
    {
        /// <summary>
        /// Holds settings from S00T_HeThong keyed by MaTS. It must be declared before
        /// PhieuTTMacDinh, because static initializers run in textual order and that field reads
        /// this dictionary.
        /// </summary>
        private static Dictionary<string, string> _StoreTS = new Dictionary<string, string>();
        /// <summary>
        /// Holds default values for the S04F_HoaDonBan form from sys_GiaTriMacDinh, keyed by
        /// KeyCode.
        /// </summary>
        private static Dictionary<string, string> _StoreMD = new Dictionary<string, string>();
        public static int isRefreshTable = 0;
        public static int isAutoRefresh = 0;
        public static long isThoiGanRefresh = 300000;
        public static int isBCKeToan = 0;
        public static int isBCNhanh = 0;
        public static string strFile = "";
        public static string strTemplate = "";
        public static string strThanhTien = "";
        public static string strPhiPhucVu = "";
        public static string strGiamGia = "";
        public static string strTongTienPhaiTra = "";
        public static string strDatCoc = "";
        public static string strConLai = "";
        public static string strThue = "";
        public static bool ChoSuaNgayVaoTienGio = false;
        public static bool InCheBienRoiInThanhToan = false;
        public static bool SuaCKSauKhiInHD = true;
        public static bool ChoInLaiPhieu = true;
        public static int SuaXoaTienGio = 1;
        /// <summary>
        /// Evaluated once during type initialization, so it triggers the first database load. It
        /// keeps that value afterwards, and later changes in S00T_HeThong are not seen here.
        /// </summary>
        public static string PhieuTTMacDinh = GetThamSoString("PhieuTTMacDinh");
        /// <summary>
        /// Only system rows whose Field1 is 1 are taken, with null counted as 0. Rows are stored
        /// through the indexer, so when MaTS or KeyCode repeats, the last row returned wins instead
        /// of throwing.
        /// </summary>
        private static void LoadStore()
        {
            DataTable dt1 = Db.ProcReturnTable("Select * from S00T_HeThong where isnull(Field1,0) = 1");
            DataTable dt2 = Db.ProcReturnTable("Select * from sys_GiaTriMacDinh where FormName = @FormName", "@FormName", SqlDbType.NVarChar, "S04F_HoaDonBan");
            foreach (DataRow dr in dt1.Rows)
            {
                _StoreTS[CoreCols.GetString("MaTS", dr)] = CoreCols.GetString("GiaTri", dr);
            }
            foreach (DataRow dr in dt2.Rows)
            {
                _StoreMD[CoreCols.GetString("KeyCode", dr)] = CoreCols.GetString("GiaTri", dr);
            }
        }
		/// <summary>
		/// Tries MaThamSo first and falls back to mats2; for example, isTinhTienGio asks for
		/// TinhTienGio, then isTinhTienGio. A hit skips the lock. On a miss, the store loads only
		/// if it is still empty, then both lookups run again. A non-empty cache that lacks the key
		/// is not reloaded.
		/// </summary>
		private static string GetThamSoString(string MaThamSo,string mats2 = null)
		{
			if (_StoreTS.ContainsKey(MaThamSo))
			{
				return _StoreTS[MaThamSo].ToString();
			}
			else if (mats2 != null && _StoreTS.ContainsKey(mats2))
			{
				return _StoreTS[mats2].ToString();
			}
			lock (_StoreTS)
			{
				// The count is checked inside the lock, so a caller that waited while another
				// thread loaded finds rows and skips a second query. If no rows come back, the
				// count stays zero and every miss queries again.
				if (!(_StoreTS.Count > 0))
				{
					LoadStore();
				}
			}
            if (_StoreTS.ContainsKey(MaThamSo))
			{
				return _StoreTS[MaThamSo].ToString();
			}
			else if(mats2 != null && _StoreTS.ContainsKey(mats2))
			{
				return _StoreTS[mats2].ToString();
			}
            return "";
		}
        /// <summary>
        /// Uses the same load-on-empty pattern on the form-default cache, with no fallback key.
        /// Misses return defaultValue; ThueSuat, for instance, passes "0".
        /// </summary>
        private static string GetGiaTriMacDinhString(string MaThamSo, string defaultValue = "")
        {
            if (_StoreMD.ContainsKey(MaThamSo))
            {
                return _StoreMD[MaThamSo].ToString();
            }
            lock (_StoreMD)
            {
                if (!(_StoreMD.Count > 0))
                {
                    LoadStore();
                }
            }
            if (_StoreMD.ContainsKey(MaThamSo))
            {
                return _StoreMD[MaThamSo].ToString();
            }
            return defaultValue;

        }
        /// <summary>
        /// A missing key reaches Fields.ToInt as an empty string, with def passed alongside.
        /// </summary>
        public static int GetThamSoInt(string mats,int def = 0, string mats2 = null)
        {
            return Fields.ToInt(GetThamSoString(mats,mats2), def);
        }
        public static int GetGiaTriMacDinhInt(string mats,int def = 0)
        {
            return Fields.ToInt(GetGiaTriMacDinhString(mats), def);
        }
        public static int SoLanInPhieu { get { return GetThamSoInt("SoLanInPhieu"); } }
        public static int SoLanInCheBien { get { return GetThamSoInt("SoLanInCheBien"); } }
        public static int SoLanInTraMon { get { return GetThamSoInt("SoLanInTraMon"); } }
        public static int TinhGioKhiChonBan { get { return GetThamSoInt("TinhGioKhiChonBan"); } }
        public static int LuuPhieuKhiInHD { get { return GetThamSoInt("LuuPhieuKhiInHD"); } }
        public static int ChonBanMacDinh { get { return GetThamSoInt("ChonBanMacDinh"); } }
        public static int GhiNhanCongNo { get { return GetThamSoInt("GhiNhanCongNo"); } }
        public static int GiaTriMacDinhKhachDua { get { return GetThamSoInt("GiaTriMacDinhKhachDua"); } }
        public static int Message_InHoaDon { get { return GetThamSoInt("Message_InHoaDon"); } }
        public static int isTinhTienGio { get { return GetThamSoInt("TinhTienGio",0, "isTinhTienGio"); } }
        public static int DoanhThuTinhDenNgayHomSau { get { return GetThamSoInt("DoanhThuTinhDenNgayHomSau"); } }
        public static int LamTronTongTien { get { return GetThamSoInt("LamTronTongTien"); } }
        public static int GhiNhanTraMon { get { return GetThamSoInt("GhiNhanTraMon"); } }
        public static int GhiNhanDoanhSoUserInHoaDon { get { return GetThamSoInt("GhiNhanDoanhSoUserInHoaDon"); } }
        public static int ShowTraMonTrenCung { get { return GetThamSoInt("ShowTraMonTrenCung"); } }
        /// <summary>
        /// These properties read sys_GiaTriMacDinh defaults instead of system settings. The key can
        /// differ from the property name; for example, GiaTriMacDinhCK reads key CK.
        /// </summary>
        public static int ThoiDiemLayGiaBan { get { return GetGiaTriMacDinhInt("ThoiDiemLayGiaBan"); } }
        public static int GiaTrimacDinhPhutThem { get { return GetGiaTriMacDinhInt("GiaTriMacDinhPhutThem"); } }
        public static int GiaTriMacDinhCK { get { return GetGiaTriMacDinhInt("CK"); } }
        public static string GiaTriMacDinhLoaiTT { get { return GetGiaTriMacDinhString("LoaiThanhToan"); } }
        public static int GiaTriMacDinhPhiPhucVu { get { return GetGiaTriMacDinhInt("PhiPhucVu"); } }
        public static string GiaTriMacDinhThueSuat { get { return GetGiaTriMacDinhString("ThueSuat", "0"); } }
        public static int InBillTruocKhiLuu { get { return GetThamSoInt("InBillTruocKhiLuu"); } }
    }
}
