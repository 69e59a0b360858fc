using System;
using System.Data;
using PrineVo;
using TalriRo;

namespace S10_BaoCao
{
    internal sealed class BillBaoCao
    {
        /// <summary>
        /// Read on each call, so reports follow the current request's language.
        /// </summary>
        private static string lg
        {
            get { return PrineVo.GlobalRequest.Request.Language; }
        }

        #region Thông tin danh mục
        public static DataTable GetInfoKhachHang(object MaKH)
        {
            return Db.QueryReturnTable("select MaKH, case when @lang in ('', 'v', 'vi') then TenKH_V else isnull(nullif(TenKH_E, ''), TenKH_V) end as TenKH, DiaChi, DienThoai, NhomKH from S00T_KhachHang where MaKH = @MaKH",
                                       "@lang", SqlDbType.NVarChar, lg ?? "",
                                       "@MaKH", SqlDbType.NVarChar, Convert.ToString(MaKH));
        }

        public static DataTable GetInfoHangHoa(object MaHang)
        {
            return Db.QueryReturnTable("select MaHang, case when @lang in ('', 'v', 'vi') then TenHang_V else isnull(nullif(TenHang_E, ''), TenHang_V) end as TenHang, DVT, NhomHang from S00T_HangHoa where MaHang = @MaHang",
                                       "@lang", SqlDbType.NVarChar, lg ?? "",
                                       "@MaHang", SqlDbType.NVarChar, Convert.ToString(MaHang));
        }

        public static DataTable GetInfoKhoHang(object MaKho)
        {
            DataTable dt = Db.QueryReturnTable("select MaKho, case when @lang in ('', 'v', 'vi') then TenKho_V else isnull(nullif(TenKho_E, ''), TenKho_V) end as TenKho from S00T_DMKho where MaKho = @MaKho",
                                       "@lang", SqlDbType.NVarChar, lg ?? "",
                                       "@MaKho", SqlDbType.NVarChar, Convert.ToString(MaKho));
            // Mã kho trống là mọi kho: một dòng tên trống (nhãn Kho hàng của Thẻ kho).
            if (dt.Rows.Count == 0 && Convert.ToString(MaKho) == "")
                dt.Rows.Add("", "");
            return dt;
        }
        #endregion

        #region Báo cáo bán hàng
        public static DataTable S10F_BCChiTietHangBanTheoNhomHang(string MaKH, string MaKho, string MaHang, DateTime TuNgay, DateTime DenNgay,
                                                                  string NVLapPhieu, bool TimKiemTheoGio, int GioTu, int GioDen, int PhutTu, int PhutDen)
        {
            return Db.ProcReturnTable("S10S_BCChiTietHangBanTheoNhomHang",
                                      "@MaKH", SqlDbType.NVarChar, MaKH,
                                      "@MaKho", SqlDbType.NVarChar, MaKho,
                                      "@MaHang", SqlDbType.NVarChar, MaHang,
                                      "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(TuNgay),
                                      "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(DenNgay),
                                      "@NVLapPhieu", SqlDbType.NVarChar, NVLapPhieu,
                                      "@TimKiemTheoGio", SqlDbType.BigInt, TimKiemTheoGio,
                                      "@GioTu", SqlDbType.Int, GioTu,
                                      "@GioDen", SqlDbType.Int, GioDen,
                                      "@PhutTu", SqlDbType.Int, PhutTu,
                                      "@PhutDen", SqlDbType.Int, PhutDen,
                                      "@lang", SqlDbType.NVarChar, lg);
        }

        public static DataSet S10F_BCChiTietHangBanTheoNhomHang_GetDs(DataTable dtDuLieu, DateTime TuNgay, DateTime DenNgay)
        {
            return GetDsBaoCao(dtDuLieu, TuNgay, DenNgay);
        }

        public static DataTable S10F_BC_ChiTietBanHangPTLaiLo(string MaKH, string MaKho, string MaHang, string NVLapPhieu, bool TimKiemTheoGio,
                                                              int GioTu, int PhutTu, int GioDen, int PhutDen, DateTime TuNgay, DateTime DenNgay)
        {
            return Db.ProcReturnTable("S10S_BC_ChiTietBanHangPTLaiLo",
                                      "@MaKH", SqlDbType.NVarChar, MaKH,
                                      "@MaKho", SqlDbType.NVarChar, MaKho,
                                      "@MaHang", SqlDbType.NVarChar, MaHang,
                                      "@NVLapPhieu", SqlDbType.NVarChar, NVLapPhieu,
                                      "@TimKiemTheoGio", SqlDbType.BigInt, TimKiemTheoGio,
                                      "@GioTu", SqlDbType.Int, GioTu,
                                      "@PhutTu", SqlDbType.Int, PhutTu,
                                      "@GioDen", SqlDbType.Int, GioDen,
                                      "@PhutDen", SqlDbType.Int, PhutDen,
                                      "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(TuNgay),
                                      "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(DenNgay),
                                      "@lang", SqlDbType.NVarChar, lg);
        }

        public static DataSet S10F_BC_ChiTietBanHangPTLaiLo_GetDs(DataTable dtDuLieu, DateTime TuNgay, DateTime DenNgay)
        {
            return GetDsBaoCao(dtDuLieu, TuNgay, DenNgay);
        }

        public static DataTable S10F_BCDoanhThuNhomTheoNgay(DateTime TuNgay, DateTime DenNgay)
        {
            return Db.ProcReturnTable("S10S_BCDoanhThuNhomTheoNgay",
                                      "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(TuNgay),
                                      "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(DenNgay));
        }

        public static DataSet S10F_BCDoanhThuNhomTheoNgay_GetDs(DataTable dtDuLieu, DateTime TuNgay, DateTime DenNgay)
        {
            return GetDsBaoCao(dtDuLieu, TuNgay, DenNgay);
        }

        public static DataTable S10F_BC_KetQuaKinhDoanh(DateTime TuNgay, DateTime DenNgay)
        {
            return Db.ProcReturnTable("S10S_BC_KetQuaKinhDoanh",
                                      "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(TuNgay),
                                      "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(DenNgay),
                                      "@lang", SqlDbType.NVarChar, lg);
        }

        public static DataSet S10F_BC_KetQuaKinhDoanh_GetDs(DataTable dtDuLieu, DateTime TuNgay, DateTime DenNgay)
        {
            return GetDsBaoCao(dtDuLieu, TuNgay, DenNgay);
        }
        #endregion

        #region Báo cáo kho
        public static DataTable S10S_BC_NhapXuatTon(string MaKho, string MaHang, bool CoCK, DateTime TuNgay, DateTime DenNgay)
        {
            return Db.ProcReturnTable("S10S_BC_NhapXuatTon",
                                      "@MaKho", SqlDbType.NVarChar, MaKho,
                                      "@MaHang", SqlDbType.NVarChar, MaHang,
                                      "@CoCK", SqlDbType.Bit, CoCK,
                                      "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(TuNgay),
                                      "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(DenNgay),
                                      "@lang", SqlDbType.NVarChar, lg);
        }

        public static DataSet S10S_BC_NhapXuatTon_GetDs(DataTable dtDuLieu, string MaKho, DateTime TuNgay, DateTime DenNgay)
        {
            DataSet ds = GetDsBaoCao(dtDuLieu, TuNgay, DenNgay);
            DataTable dtFind = ds.Tables["dtFind"];
            DataUtil.AddColumn(dtFind, "MaKho");
            DataUtil.AddColumn(dtFind, "TenKho");
            DataTable dtKho = GetInfoKhoHang(MaKho);
            dtFind.Rows[0]["MaKho"] = MaKho;
            // Empty warehouse = all warehouses: the name stays blank.
            dtFind.Rows[0]["TenKho"] = dtKho.Rows.Count > 0 ? dtKho.Rows[0]["TenKho"] : "";
            return ds;
        }
        #endregion

        /// <summary>
        /// The tables a report layout binds to: dtInfo (a copy of the rows, so the caller's table can be
        /// printed again), dtFind (the period) and ThamSo (date and number formats).
        /// </summary>
        private static DataSet GetDsBaoCao(DataTable dtDuLieu, DateTime TuNgay, DateTime DenNgay)
        {
            DataSet ds = new DataSet();

            DataTable dtInfo = dtDuLieu == null ? new DataTable() : dtDuLieu.Copy();
            dtInfo.TableName = "dtInfo";

            DataTable dtFind = new DataTable("dtFind");
            DataUtil.AddColumn(dtFind, "TuNgay", typeof(DateTime));
            DataUtil.AddColumn(dtFind, "DenNgay", typeof(DateTime));
            DataRow drFind = dtFind.NewRow();
            drFind["TuNgay"] = TuNgay;
            drFind["DenNgay"] = DenNgay;
            dtFind.Rows.Add(drFind);

            DataTable dtThamSo = new DataTable("ThamSo");
            DataUtil.AddColumn(dtThamSo, "FormatDate");
            DataUtil.AddColumn(dtThamSo, "FormatNumReport");
            DataRow drThamSo = dtThamSo.NewRow();
            drThamSo["FormatDate"] = ThamSoHeThong.FormatDate;
            drThamSo["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
            dtThamSo.Rows.Add(drThamSo);

            ds.Tables.Add(dtInfo);
            ds.Tables.Add(dtFind);
            ds.Tables.Add(dtThamSo);
            return ds;
        }
    }
}
