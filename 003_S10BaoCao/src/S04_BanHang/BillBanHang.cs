/*
 * Static database helpers for a sales screen: they read prices, open temporary sale and return
 * records, bookings, printers and report data, and they delete or save temporary and booking
 * records. Nearly every method makes one call, either to a stored procedure or to a query through
 * the static Db helpers, and returns the DataTable, scalar or text it gets. Methods that write
 * several statements open one executor, begin a transaction, commit, and on any exception roll
 * back and rethrow, so callers see either all changes or none. Several methods take the language
 * from the global request rather than a parameter. Ref DataTable arguments are first emptied and
 * then replaced by new tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using TalriRo;

namespace S04_BanHang
{
    sealed class BillBanHang
    {

        /// <summary>
        /// Report file name used as the default payment slip; it is a mutable public static, so any
        /// caller can change it for every later reader.
        /// </summary>
        public static string PhieuTTMacDinh = "rptPhieuThanhToan.frx";

        private static string lg { get { return PrineVo.GlobalRequest.Request.Language; } }

        /// <summary>
        /// User name of the current request, read again on each access.
        /// </summary>
        public static string strNVDangNhap { get { return PrineVo.GlobalRequest.Request.User; } }

        #region Group : GetPrice
        /// <summary>
        /// Returns the first column of the first row from the price procedure as an untyped object;
        /// callers must convert it themselves.
        /// </summary>
        public static object GetPrice(string DishID, string AreaID, int Hour, int Min)
        {
            DataTable r = new DataTable();
            // The same warning and the value 0 result both when no row comes back and when the
            // call throws, so a caller cannot tell an unset price from a failed query by the
            // return value alone.
            try
            {
                r = Db.ProcReturnTable("S00S_GetDonGia_HangHoa",
                      "@AreaID", SqlDbType.NVarChar, AreaID
                    , "@hour", SqlDbType.Int, Hour
                    , "@min", SqlDbType.Int, Min
                    , "@DishID", SqlDbType.NVarChar, DishID
                    );

                if (r.Rows.Count > 0)
                {
                    return r.Rows[0][0];
                }
                else
                {
                    Msg.Warning(@"Bạn chưa thiết lập thời điểm giá bán vui lòng kiểm tra lại");
                    return 0;
                }
            }
            catch
            {
                Msg.Warning(@"Bạn chưa thiết lập thời điểm giá bán vui lòng kiểm tra lại");
                return 0;
            }
        }
        #endregion

        #region Group : Temporary

        #region Danh sách hàng bán
        /// <summary>
        /// Removes both temporary records for one ID1 in a single transaction: if either delete
        /// fails, the rollback keeps the item rows and header row together.
        /// </summary>
        public static void DeleteSaleInvoice(string ID1)
        {
            using (var db = Db.NewExecutor())
            {
                try
                {
                    db.BeginTransaction();

                    // Item rows are deleted before the header row that shares their ID1.
                    db.ExecNonQuery("delete S04T_HOADONBAN_ITEM_tmp where ID1=@ID1", "@ID1", SqlDbType.NVarChar, ID1);
                    db.ExecNonQuery("delete S04T_HOADONBAN_INFO_tmp where ID1=@ID1", "@ID1", SqlDbType.NVarChar, ID1);

                    db.Commit();
                }
                catch
                {
                    db.Rollback();
                    throw;
                }
            }
        }
        #endregion

        #region Check Table Is Order [Kiểm tra bàn có đang đặt]
        public static bool CheckTableIsOrder(string MaKV, string MaBan)
        {
            // Note the function takes the table code first and the area code second, the reverse
            // of this method's parameter order.
            DataTable dt = Db.QueryReturnTable("select dbo.S00F_KiemTraBanDangDat(@MaBan,@MaKV)",
                                               "@MaBan", SqlDbType.NVarChar, MaBan,
                                               "@MaKV", SqlDbType.NVarChar, MaKV);
            if (dt.Rows.Count > 0)
            {
                // ToBool is given false as the fallback, and an empty result also gives false, so
                // only a positive answer from the function makes this true.
                return dt.Rows[0][0].ToBool(false);
            }
            else
                return false;
        }
        #endregion

        #region Get data sales - [Lấy dữ liệu bán hàng]
        /// <summary>
        /// Loads the open sale and the open return for one table and area into four tables. When a
        /// table ends up with several open headers, it first removes the extra ones that have no
        /// item rows.
        /// </summary>
        public static void GetData_SaleInvoice_Temp(string TableID, string AreaID, string lang,
                                        ref DataTable dtInfo, ref DataTable dtItem,
                                        ref DataTable dtReturn_Info, ref DataTable dtReturn_Item)
        {
            // The caller's existing table objects are emptied here before the refs are pointed at
            // new tables, so any other reference to the old objects now sees no rows.
            dtInfo.Rows.Clear(); dtItem.Rows.Clear();
            dtReturn_Info.Rows.Clear();
            dtReturn_Item.Rows.Clear();

            // The four reads run on one executor but outside any transaction; a transaction starts
            // only in the cleanup below.
            using (var db = Db.NewExecutor())
            {
                dtInfo = db.ExecProc_ReturnTable("S00S_GetData_HoaDonBan_Info_Temp"
                                            , "@TableID", SqlDbType.NVarChar, TableID
                                            , "@AreaID", SqlDbType.NVarChar, AreaID
                                        );

                dtItem = db.ExecProc_ReturnTable("CF01S_GetData_HoaDonBan_Item_Temp"
                                            , "@TableID", SqlDbType.NVarChar, TableID
                                            , "@AreaID", SqlDbType.NVarChar, AreaID
                                            , "@lang", SqlDbType.NVarChar, lang
                                        );

                dtReturn_Item = db.ExecProc_ReturnTable("CF01S_GetData_KHTraHang_Item_Temp"
                                            , "@TableID", SqlDbType.NVarChar, TableID
                                            , "@AreaID", SqlDbType.NVarChar, AreaID
                                            , "@lang", SqlDbType.NVarChar, lang
                                            );


                dtReturn_Info = db.ExecProc_ReturnTable("S00S_GetData_KHTraHang_Info_Temp"
                                            , "@TableID", SqlDbType.NVarChar, TableID
                                            , "@AreaID", SqlDbType.NVarChar, AreaID
                                            );

                // Cleanup only runs when the sale or the returns header query gives back more than
                // one row; otherwise every table is returned exactly as first read.
                if (dtReturn_Info.Rows.Count > 1 || dtInfo.Rows.Count > 1)
                {
                    if (dtInfo.Rows.Count > 1)
                    {
                        try
                        {
                            // Deletes only the headers for this table and area whose ID1 has no
                            // row in the item table. For example, with headers A and B where only
                            // A has items, B is removed and the re-read gives one row. If both
                            // have items, nothing is deleted and dtInfo still holds two rows.
                            var str = "delete dbo.S04T_HOADONBAN_INFO_tmp where MaBan=@MaBan and MaKV=@MaKV and ID1 " +
                                "not in (select distinct a.ID1 from S04T_HOADONBAN_INFO_tmp a, dbo.S04T_HOADONBAN_ITEM_tmp b " +
                                "where a.ID1=b.ID1 and a.MaBan=@MaBan and a.MaKV=@MaKV)";
                            db.BeginTransaction();
                            // Parameters are given by name, so their order here, area before
                            // table, does not have to match the SQL text.
                            db.ExecNonQuery(str, "@MaKV", SqlDbType.NVarChar, AreaID, "@MaBan", SqlDbType.NVarChar, TableID);
                            // The header list is read again inside the same transaction, so dtInfo
                            // reflects the delete before the commit.
                            dtInfo = db.ExecProc_ReturnTable("S00S_GetData_HoaDonBan_Info_Temp"
                                            , "@TableID", SqlDbType.NVarChar, TableID
                                            , "@AreaID", SqlDbType.NVarChar, AreaID
                                        );
                            db.Commit();
                        }
                        catch (Exception)
                        {
                            // On failure the delete is undone and the exception leaves the method,
                            // so the returns cleanup below does not run.
                            db.Rollback();
                            throw;
                        }
                    }

                    // This if has no braces and governs only the try block that follows. It runs
                    // after the sales cleanup has committed, in a separate transaction on the same
                    // executor.
                    if (dtReturn_Info.Rows.Count > 1)
                    try
                    {
                        // Same rule as the sales cleanup, applied to the return headers and their
                        // item rows.
                        var str = "delete dbo.S04T_PhieuTraHangKH_INFO_tmp where MaBan=@MaBan and MaKV=@MaKV and ID1 " +
                                "not in (select distinct a.ID1 from S04T_PhieuTraHangKH_INFO_tmp a, dbo.S04T_PhieuTraHangKH_ITEM_tmp b " +
                                "where a.ID1=b.ID1 and a.MaBan=@MaBan and a.MaKV=@MaKV)";
                        db.BeginTransaction();
                        db.ExecNonQuery(str, "@MaKV", SqlDbType.NVarChar, AreaID, "@MaBan", SqlDbType.NVarChar, TableID);

                        dtReturn_Info = db.ExecProc_ReturnTable("S00S_GetData_KHTraHang_Info_Temp"
                                            , "@TableID", SqlDbType.NVarChar, TableID
                                            , "@AreaID", SqlDbType.NVarChar, AreaID
                                            );

                        db.Commit();
                    }
                    catch
                    {
                        db.Rollback();
                        throw;
                    }
                }
            }
        }
        #endregion 


        #endregion

        #region Lấy List đặt phòng
        public static DataTable GetList_DatPhong(DateTime TuNgay, DateTime DenNgay, string MaKH, string MaNV, string KhuVuc, string Phong, string lang = "v",int type = 0)
        {
            return Db.ProcReturnTable("S04S_GetList_DatPhong",
                                      "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(TuNgay),
                                      "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(DenNgay),
                                      "@MaKH", SqlDbType.NVarChar, MaKH,
                                      "@MaNV", SqlDbType.NVarChar, MaNV,
                                      "@KhuVuc", SqlDbType.NVarChar, KhuVuc,
                                      "@Phong", SqlDbType.NVarChar, Phong,
                                      "@lang", SqlDbType.NVarChar, lang,
                                      "@Loai", SqlDbType.Int, type);
        }
        #endregion

        #region Lấy List đặt phòng
        public static DataTable GetList_DatPhongTH(DateTime TuNgay, DateTime DenNgay, string KhuVuc, string lang = "v", int type = 0)
        {
            return Db.ProcReturnTable("S04S_GetList_DatPhongTH",
                                      "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(TuNgay),
                                      "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(DenNgay),
                                      "@KhuVuc", SqlDbType.NVarChar, KhuVuc,
                                      "@lang", SqlDbType.NVarChar, lang,
                                      "@Loai", SqlDbType.Int, type);
        }
        #endregion

        #region Get list table - [Lấy dữ liệu khu vực bàn]
        /// <summary>
        /// Unlike the methods around it, the language comes from the request, not from a parameter.
        /// </summary>
        public static DataTable GetCodeName_AreaID(int Type)
        {
            return Db.ProcReturnTable("S00S_GetCodeName_KhuVuc_Chuyen_Doi"
                                    , "@Type", SqlDbType.Int, Type
                                    , "@lang", SqlDbType.NVarChar, lg);
        }

        public static DataTable GetCodeName_TableID(string AreaID, string AreaChon, string TableChon, int Type)
        {
            return Db.ProcReturnTable("S00S_GetCodeName_Table_Chuyen_Gop"
                                    , "@AreaID", SqlDbType.NVarChar, AreaID
                                    , "@AreaChon", SqlDbType.NVarChar, AreaChon
                                    , "@TableChon", SqlDbType.NVarChar, TableChon
                                    , "@Type", SqlDbType.Int, Type
                                    , "@lang", SqlDbType.NVarChar, lg);
        }
        #endregion

        #region GetListKhuVuc_Ban [Lấy dữ liệu khu vực bàn]
        public static DataTable GetListKhuVuc_Ban()
        {
            // Inner join: a table whose area code has no match in S00T_KhuVuc is left out. Rows
            // are ordered by the area's STTu, and TenKV_V is returned under the column name TenKV.
            return Db.QueryReturnTable("Select a.MaKV,TenKV = b.TenKV_V,a.MaBan from S00T_Ban a,S00T_KhuVuc b where a.MaKV = b.MaKV order by b.STTu ");
        }
        #endregion

        #region Lay may in [GetPrinter_Area]
        public static string GetPrinter_Area(string AreaID)
        {
            // Returns the scalar function's value as text, or an empty string when no row comes
            // back.
            DataTable dt = Db.QueryReturnTable("select dbo.S00F_GetMayIn_KhuVuc(@AreaID)", "@AreaID", SqlDbType.NVarChar, AreaID);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToText();
            }
            else
                return "";
        }
        #endregion

        #region Lay du lieu bao cao
        /// <summary>
        /// Reprint defaults to 0. Type is declared an int but sent as NVarChar, so the procedure
        /// gets its text form.
        /// </summary>
        public static DataTable Getdata_Report(string ID, string lang, int Type, int Reprint = 0)
        {
            return Db.ProcReturnTable("S00S_GetReport_HoaDonBan",
                                        "@ID1", SqlDbType.NVarChar, ID
                                      , "@lang", SqlDbType.NVarChar, lang
                                      , "@Type", SqlDbType.NVarChar, Type
                                      , "@Reprint", SqlDbType.Int, Reprint);
        }

        public static DataTable Getdata_Report_Reprint(string ID, string lang, int Type)
        {
            return Db.ProcReturnTable("S00S_GetReport_HoaDonBan_RePrint",
                                        "@ID1", SqlDbType.NVarChar, ID
                                      , "@lang", SqlDbType.NVarChar, lang
                                      , "@Type", SqlDbType.NVarChar, Type);
        }

        /// <summary>
        /// The printer code is passed through so the procedure can filter by printer.
        /// </summary>
        public static DataTable GetData_InCheBien(string ID, string lang, int Type, string Printer)
        {
            return Db.ProcReturnTable("S00S_GetReport_InCheBien",
                                        "@ID1", SqlDbType.NVarChar, ID
                                      , "@lang", SqlDbType.NVarChar, lang
                                      , "@Type", SqlDbType.Int, Type
                                      , "@Printer", SqlDbType.NVarChar, Printer);
        }
        #endregion

        #region Hoàn trả [GetReport_HoaDonBan_TraHang]
        public static DataTable GetReport_HoaDonBan_TraHang(string ID, string lang, int Type, string Printer)
        {
            return Db.ProcReturnTable("S00S_GetReport_HoaDonBan_TraHang",
                                        "@ID1", SqlDbType.NVarChar, ID
                                        , "@lang", SqlDbType.NVarChar, lang
                                        , "@Type", SqlDbType.NVarChar, Type
                                        , "@Printer", SqlDbType.NVarChar, Printer
                                    );
        }
        #endregion

        #region [GetPriceCol]
        /// <summary>
        /// Reads every column and row of the price-list table with no filter; GetPriceName below
        /// runs the same select on the same table.
        /// </summary>
        public static DataTable GetPriceCol()
        {
            return Db.QueryReturnTable("Select * from S00T_DMBangGia");
        }
        #endregion

        #region [GetList_BanDaDat] - Bàn đã đặt
        public static DataTable GetList_BanDaDat()
        {
            // Runs the procedure as query text with no parameters.
            return Db.QueryReturnTable("exec S00S_GetList_BanDaDat");
        }
        #endregion

        #region List may in che bien
        public static DataTable GetListPrinter(string MaCT)
        {
            return Db.ProcReturnTable("S04S_GetMayInCheBien", "@MaPhieu", SqlDbType.NVarChar, MaCT);
        }

        #endregion

        #region Delete_SaleInvoiceTemp
        /// <summary>
        /// The whole delete is a single procedure call, wrapped in a transaction so an exception
        /// inside it rolls back and is rethrown.
        /// </summary>
        public static void Delete_SaleInvoiceTemp(string AreaID, string TableID)
        {
            using (var db = Db.NewExecutor())
            {
                try
                {
                    db.BeginTransaction();

                    db.ExecProc_NonQuery("Delete_SaleInvoiceTemp",
                        "@AreaID", SqlDbType.NVarChar, AreaID,
                        "@TableID", SqlDbType.NVarChar, TableID);

                    db.Commit();
                }
                catch
                {
                    db.Rollback();
                    throw;
                }
            }
        }
        #endregion

        #region [GetPriceName] - Lấy tên bảng giá
        public static DataTable GetPriceName()
        {
            return Db.QueryReturnTable("select * from dbo.S00T_DMBangGia");
        }
        #endregion

        #region [GetListPrice] - Lấy các loại giá
        public static DataTable GetListPrice(string DishID, string lang)
        {
            return Db.ProcReturnTable("S00S_GetListBangGia_HangHoa", "@MaHang", SqlDbType.NVarChar, DishID, "@lang", SqlDbType.NVarChar, lang);
        }
        #endregion

        #region Lay du lieu ban si
        /// <summary>
        /// Same pattern as the temporary sale loader: the caller's tables are emptied, then the
        /// refs are replaced by the header and item results for ID1.
        /// </summary>
        public static void GetItemHoaDonBanSi(ref DataTable dtInfo, ref DataTable dtItem,
                                              string ID1, string lang)
        {
            dtInfo.Rows.Clear(); dtItem.Rows.Clear();


            using (var db = Db.NewExecutor())
            {
                dtInfo = db.ExecProc_ReturnTable("S04S_GetHoaDonBanSiInfo", 
                    "@ID1", SqlDbType.NVarChar, ID1
                    );

                dtItem = db.ExecProc_ReturnTable("S04S_GetHoaDonBanSiItem",
                    "@ID1", SqlDbType.NVarChar, ID1
                    , "@lang", SqlDbType.NVarChar, lang
                    );

            }
        }
        #endregion

        #region LayThongTinMayInCheBien

        public static DataTable LayThongTinMayInCheBien(string strMaMayIn)
        {
            // TOP 1 with no ORDER BY: if several rows share this ID1, any one of them may come
            // back. No match gives an empty table.
            return Db.QueryReturnTable("Select top 1 * from S00T_ThietLapInCheBien where ID1= @ID1", "@ID1", SqlDbType.NVarChar, strMaMayIn);
        }

        #endregion

        #region Group : Get List Product

        /// <summary>
        /// Type goes to the procedure as an int alongside the warehouse code and language.
        /// </summary>
        public static DataTable GetDataHangHoa(string KhoHang, string lang, int Type)
        {
            return Db.ProcReturnTable("S00S_GetDataHangHoa",
                                        "@KhoHang", SqlDbType.NVarChar, KhoHang
                                        , "@lang", SqlDbType.NVarChar, lang
                                        , "@Type", SqlDbType.Int, Type
                                        );

        }

        #endregion

        #region Group : rptNhanhT5

        public static DataTable GetReport_Fast(DateTime Ngay, string NVLapPhieu, int Type)
        {
            // The date is sent as text from DateUtils.SqlValue; NVLapPhieu is passed as
            // @NVThuNgan.
            return Db.ProcReturnTable("CF01S_GetReport_Fast",
                                      "@Ngay", SqlDbType.NVarChar, DateUtils.SqlValue(Ngay),
                                      "@NVThuNgan", SqlDbType.NVarChar, NVLapPhieu,
                                      "@Type", SqlDbType.Int, Type);
        }
        #endregion

        #region Group : frmChuyenGopHang

        #region Chử viết tắt Ban  , Id Bàn
        public static DataTable GetCodeNameKhuBuc_Ban_TextSearch()
        {
            // Left join with the SuDung check inside the ON clause: every row of S00T_Ban is
            // returned, but Field3 is null when the area is missing or its SuDung is not 1.
            return Db.QueryReturnTable("select  Code = a.MaBan,Name = a.MaKV,Field3 = TenKV_V from dbo.S00T_Ban a left outer join dbo.S00T_KhuVuc b on a.MaKV = b.MaKV and isnull(b.SuDung,0) = 1");
        }
        #endregion

        #region Method supports

        #region Lưu lịch sử chuyển gộp bàn
        /// <summary>
        /// With no executor, the log is written by its own call. When the caller passes db, the
        /// write goes through that executor, and so through any transaction the caller has open on
        /// it, which ties it to that transaction's commit or rollback.
        /// </summary>
        public static void GhiLogChuyenGopBan(string ID1, string ID2, string MaBanCu, string KhuVucCu, string MaBanMoi, string KhuVucMoi, string Loai, DbExecutor db = null)
        {
            if (db == null)
            {
                Db.ProcNonQuery("S04S_GhiLogChuyenGopBan",
                                "@ID1", SqlDbType.NVarChar, ID1
                              , "@ID2", SqlDbType.NVarChar, ID2
                              , "@MaBanCu", SqlDbType.NVarChar, MaBanCu
                              , "@KhuVucCu", SqlDbType.NVarChar, KhuVucCu
                              , "@MaBanMoi", SqlDbType.NVarChar, MaBanMoi
                              , "@KhuVucMoi", SqlDbType.NVarChar, KhuVucMoi
                              , "@Loai", SqlDbType.NVarChar, Loai
                              , "@lang", SqlDbType.NVarChar, lg
                              );
            }
            else
            {
                db.ExecProc_NonQuery("S04S_GhiLogChuyenGopBan",
                                "@ID1", SqlDbType.NVarChar, ID1
                              , "@ID2", SqlDbType.NVarChar, ID2
                              , "@MaBanCu", SqlDbType.NVarChar, MaBanCu
                              , "@KhuVucCu", SqlDbType.NVarChar, KhuVucCu
                              , "@MaBanMoi", SqlDbType.NVarChar, MaBanMoi
                              , "@KhuVucMoi", SqlDbType.NVarChar, KhuVucMoi
                              , "@Loai", SqlDbType.NVarChar, Loai
                              , "@lang", SqlDbType.NVarChar, lg
                              );
            }
        }
        #endregion

        #endregion

        #endregion

        #region List nhân viên lập phiếu - [GetDataNhanVienLapPhieu]
        public static DataTable GetDataNhanVienLapPhieu()
        {
            return Db.ProcReturnTable("S00S_GetDataNhanVienLapPhieu", "@lang", SqlDbType.NVarChar, lg);
        }
        #endregion

        #region Group : Ngày giờ lập

        /// <summary>
        /// Reads the entry date, hour and minute of a temporary sale header into the ref arguments,
        /// then fills a zero hour or minute from the stored date.
        /// </summary>
        public static void LayThoiDiemVao(string ID, ref DateTime NgayVao, ref int GioVao, ref int PhutVao)
        {
            // Uses a directly constructed DbExecutor; the three reads are separate TOP 1 queries
            // with no ORDER BY against the same ID1.
            using (var db = new DbExecutor())
            {
                NgayVao = db.ExecQuery_Scalar("Select top 1 NgayVao1 from S04T_HOADONBAN_INFO_tmp where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, ID).ToDateTime();
                GioVao = db.ExecQuery_Scalar("Select top 1 GioVao from S04T_HOADONBAN_INFO_tmp where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, ID).ToInt(0);
                PhutVao = db.ExecQuery_Scalar("Select top 1 PhutVao from S04T_HOADONBAN_INFO_tmp where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, ID).ToInt(0);
            }
            // Fires only when GioVao is 0 and the stored date's hour is not 0. For example,
            // NgayVao1 at 14:35 with GioVao 0 and PhutVao 0 gives 14 and 35. A stored hour of 0 is
            // therefore replaced whenever the date carries another hour.
            if (GioVao != NgayVao.Hour && GioVao == 0)
            {
                GioVao = NgayVao.Hour;
            }


            // Same rule for minutes, checked separately, so a stored hour can be kept while a zero
            // minute is filled in.
            if (PhutVao != NgayVao.Minute && PhutVao == 0)
            {
                PhutVao = NgayVao.Minute;
            }


        }
        public static DataTable TinhTienGio(string KhuVuc, string MaMon, DateTime NgayVao, int GioVao, int PhutVao, DateTime NgayRa, int GioRa, int PhutRa, int cachTinh = 0)
        {
            if (AppTypes.IsHotel)
            {
                return PrineVo.Db.ProcReturnTable("S00S_TinhTienGio", "@AreaID", SqlDbType.NVarChar, KhuVuc
                                                                , "@DishID", SqlDbType.NVarChar, MaMon
                                                                , "@NgayVao", SqlDbType.NVarChar, DateUtils.SqlValue(NgayVao)
                                                                , "@GioVao", SqlDbType.Int, GioVao
                                                                , "@PhutVao", SqlDbType.Int, PhutVao
                                                                , "@NgayRa", SqlDbType.NVarChar, DateUtils.SqlValue(NgayRa)
                                                                , "@GioRa", SqlDbType.Int, GioRa
                                                                , "@PhutRa", SqlDbType.Int, PhutRa
                                                                , "@CachTinh", SqlDbType.Int, cachTinh);
            }
            else
            {
                return PrineVo.Db.ProcReturnTable("S00S_TinhTienGio", "@AreaID", SqlDbType.NVarChar, KhuVuc
                                                                , "@DishID", SqlDbType.NVarChar, MaMon
                                                                , "@NgayVao", SqlDbType.NVarChar, DateUtils.SqlValue(NgayVao)
                                                                , "@GioVao", SqlDbType.Int, GioVao
                                                                , "@PhutVao", SqlDbType.Int, PhutVao
                                                                , "@NgayRa", SqlDbType.NVarChar, DateUtils.SqlValue(NgayRa)
                                                                , "@GioRa", SqlDbType.Int, GioRa
                                                                , "@PhutRa", SqlDbType.Int, PhutRa);
            }
            
        }
        /// <summary>
        /// Fixed code for the hourly charge; the table-returning overload below uses the same code.
        /// </summary>
        public static string LayMaTinhGio()
        {
            return "TienGio";
        }
        /// <summary>
        /// Builds a one-row, two-column table pairing the code from the parameterless overload with
        /// fixed display text.
        /// </summary>
        public static DataTable LayMaTinhGio(string lang)
        {
            DataTable dt = new DataTable();
            dt.AddColumn("MaGio");
            dt.AddColumn("TenGio");
            DataRow dr = dt.NewRow();
            dr["MaGio"] = "TienGio";
            dr["TenGio"] = "Tiền giờ";
            dt.Rows.Add(dr);
            return dt;
        }
        #endregion End

        #region Group : Vip

        public static DataTable GetInfoTheVip()
        {
            return Db.ProcReturnTable("S07S_GetInfo_TheVip");
        }
        public static DataTable LayThongTin_TheVip()
        {
            return Db.ProcReturnTable("S07S_LayThongTin_TheVip");
        }

        public static DateTime LayNgayHeThong()
        {
            // The time comes from the database server's clock, not the client's, so it stays
            // consistent with the times the server records.
            return (DateTime)Db.QueryScalar("Select getdate()");
        }
        #endregion


        #region Đặt phòng

        public static DataTable GetTinhTrangDatPhong()
        {
            // Counts booking rows per area and table whose TrangThai is 0; tables with no such
            // rows do not appear.
            return Db.QueryReturnTable("select MaKV, MaBan, COUNT(*) DatPhong from S04T_DATPHONG where TrangThai = @TrangThai group by MaKV,MaBan","@TrangThai",SqlDbType.BigInt,0);
        }

        public static DataTable GetDatPhongByMaBan(string maKV, string maBan, int trangThai)
        {
            // NgayLap must equal the value DateUtils.SqlValue makes from the current local time,
            // so only bookings whose NgayLap matches that value are returned.
            var query =
                @"select * from S04T_DATPHONG
                               where MaKV=@MaKV and MaBan=@MaBan and TrangThai=@TrangThai and NgayLap = @NgayLap
                               order by NgayLap";
            // The caller picks the status; GetTinhTrangDatPhong uses 0 for the same table.
            return Db.QueryReturnTable(query, "@MaKV", SqlDbType.NVarChar, maKV, "@MaBan", SqlDbType.NVarChar, maBan,
                                       "@TrangThai", SqlDbType.Int, trangThai,"@NgayLap",SqlDbType.NVarChar, DateUtils.SqlValue(DateTime.Now) 
                );
        }

        /// <summary>
        /// The select text tells Db.QueryUpdateTable which rows to write dtInfo against: the whole
        /// table when id is zero or negative, otherwise only the row with that IDTuTang.
        /// </summary>
        public static void SaveDatPhong(long id, DataTable dtInfo)
        {
            if (id <= 0)
                Db.QueryUpdateTable("select * from S04T_DATPHONG", dtInfo);
            else
            {
                Db.QueryUpdateTable("select * from S04T_DATPHONG where IDTuTang = @IDTuTang", dtInfo, "@IDTuTang", SqlDbType.BigInt, id);
            }
        }

        /// <summary>
        /// hàm lấy ngày đến hạn của phòng
        /// </summary>
        public static DateTime GetMaxNgayRaDatPhong(string maKV, string maBan)
        {
            // Takes the later of two values: the latest NgayRa among bookings with TrangThai 0,
            // and the latest NgayVao among temporary sale headers for the same area and table. MAX
            // skips nulls, so if only one side has rows its value wins. For example, a booking
            // ending on day 12 and a sale opened on day 10 give day 12.
            var query = @"SELECT TOP(1) max(a.NgayRa)
                            FROM  
                                (SELECT max(NgayRa) AS NgayRa from S04T_DATPHONG where TrangThai = 0 and MaKV = @MaKV and MaBan = @MaBan
                                union all
                                select max(NgayVao) AS NgayRa from dbo.S04T_HOADONBAN_INFO_tmp 
                                WHERE MaKV = @MaKV and MaBan = @MaBan) a
                        ";
            // ToDateTime converts the scalar; when neither source has a row, MAX yields null and
            // the result is whatever ToDateTime gives for null.
            return Db.QueryScalar(query, "@MaKV", SqlDbType.NVarChar, maKV, "@MaBan", SqlDbType.NVarChar, maBan).ToDateTime();
        }

        #endregion
    }
}
