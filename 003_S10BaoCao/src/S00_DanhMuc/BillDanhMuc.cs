/*
 * Serves catalog lookups and a few catalog writes as static helpers. Most methods open a
 * DbExecutor, run one stored procedure or query with the current request language bound as @lang,
 * and return the resulting DataTable of code and name rows for lists and combo boxes. The language
 * is read through lg on every call, so each query uses whatever language the current request
 * carries. Beyond the lookups, a few methods return a single value (VIP discount, VIP check, one
 * field) or fill combo boxes. Others change data: CreateKhachHang loads by key, appends a row and
 * saves it back, HangHoaDelete clears an item's dependent rows inside a transaction and flags the
 * item out of use, and KhachHangDelete only flags the customer.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using TalriRo;
using TalriRoData;
using PrineVo;
using System;
using System.Collections.Generic;
using System.Data;

namespace S00_DanhMuc
{
    public class BillDanhMuc
    {
        /// <summary>
        /// Evaluated on each access rather than stored, so a language change between requests is
        /// picked up; it can be null, which is why most callers pass lg ?? "".
        /// </summary>
        private static string lg => GlobalRequest.Request.Language;

        public static DataTable GetCodeName_NhomHang()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_NhomHang @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_NhomHangCha()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_NhomHangCha @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_PPTinhGiaVon()
        {
            using (var db = new DbExecutor())
            {
                // Calls a SYS_ prefixed procedure, unlike the S00S_ procedures around it, with the
                // same single language parameter.
                return db.ExecQuery_ReturnTable("SYS_GetCodeName_PPTinhGiaVon @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static List<ComboItem> GetCodeNameThueSuat()
        {
            // Reuses the table from GetCodeName_ThueSuat; how its columns map onto ComboItem
            // values is decided by ComboItem.FromTable.
            var dtThue = GetCodeName_ThueSuat();
            return ComboItem.FromTable(dtThue);
        }

        public static DataTable GetCodeName_ThueSuat()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeNhame_ThueSuat @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_TyGia()
        {
            using (var db = new DbExecutor())
            {
                // No parameter is passed, so this list is the same whatever the request language.
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_TyGia");
            }
        }

        public static DataTable GetCodeName_NhomKH()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeNhame_NhomKH @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_ChiPhi()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeNhame_ChiPhi @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_BoPhan()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeNhame_BoPhan @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_KhoHang()
        {
            // The language is written into the SQL text as a quoted literal instead of a bound
            // parameter; each single quote is doubled so the value stays one literal, e.g. a'b
            // becomes 'a''b'.
            return Db.QueryReturnTable("S00S_GetCodeNhame_KhoHang '" + (lg ?? "").Replace("'", "''") + "'");
        }

        public static DataTable GetCodeName_HangHoa()
        {
            // Same literal-building pattern as GetCodeName_KhoHang, run through
            // Db.QueryReturnTable rather than a DbExecutor.
            return Db.QueryReturnTable("S00S_GetCodeName_HangHoa '" + (lg ?? "").Replace("'", "''") + "'");
        }

        public static DataTable GetCodeName_KhachHang()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeNhame_KhachHang @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_Phong()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_Phong @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_NhaCungCap()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeNhame_NhaCungCap @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_NhanVien()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeNhame_NhanVien @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_BangGia()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_BangGia @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetDataInfo_KhachHang(string MaKH)
        {
            using (var db = new DbExecutor())
            {
                // Returns every column of the customer rows matching MaKH; a null code is sent as
                // "", so the query then looks for the empty code.
                return db.ExecQuery_ReturnTable("select * from S00T_KhachHang where MaKH= @MaKH", "@MaKH", SqlDbType.NVarChar, MaKH ?? "");
            }
        }

        public static DataTable GetCodeName_DoiTuong()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeNhame_DoiTuong @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_HinhThucTT()
        {
            using (var db = new DbExecutor())
            {
                // The procedure takes a second argument after the language, passed as a literal in
                // the SQL text: '' here, 'TM' and 'NH' in the next two methods.
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_HinhThucTT @lang,''", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_HinhThucTT_TM()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_HinhThucTT @lang,'TM'", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_HinhThucTT_NH()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_HinhThucTT @lang,'NH'", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_LoaiPhieuTC()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_LoaiPhieuTC @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_LoaiPhieuThu()
        {
            using (var db = new DbExecutor())
            {
                // Same procedure as GetCodeName_LoaiPhieuTC with a second literal argument, 'Thu'
                // here and 'Chi' in GetCodeName_LoaiPhieuChi; the unfiltered call passes only the
                // language.
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_LoaiPhieuTC @lang,'Thu'", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_LoaiPhieuChi()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_LoaiPhieuTC @lang,'Chi'", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_LoaiCN()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_LoaiCN @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_KhoMacDinh()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_KhoMacDinh @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static double LayChietKhau_TheVip(string MaThe)
        {
            using (var db = new DbExecutor())
            {
                // Only the first column of the first row is read; any further rows or columns are
                // ignored.
                var dtTemp = db.ExecQuery_ReturnTable("S00S_LayChietKhau_TheVip @MaThe", "@MaThe", SqlDbType.NVarChar, MaThe ?? "");
                if (dtTemp.Rows.Count > 0)
                {
                    return Fields.ToDouble(dtTemp.Rows[0][0], 0d);
                }
                else
                {
                    // No row also yields 0, so the caller cannot tell an unknown card from a card
                    // with zero discount.
                    return 0;
                }
            }
        }

        public static int KiemTra_TheVip(string MaThe)
        {
            using (var db = new DbExecutor())
            {
                var dtTemp = db.ExecQuery_ReturnTable("S00S_KiemTra_TheVip @MaThe", "@MaThe", SqlDbType.NVarChar, MaThe ?? "");
                if (dtTemp.Rows.Count > 0)
                {
                    // Unlike the discount lookup there is no fallback value here; Convert.ToInt32
                    // on a DBNull cell throws, while no rows gives 0.
                    return Convert.ToInt32(dtTemp.Rows[0][0]);
                }
                else
                {
                    return 0;
                }
            }
        }

        public static DataTable GetCodeName_KhuVuc()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_KhuVuc @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_Table(string MaKV)
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("select * from S00T_Ban where MaKV=@MaKV", "@MaKV", SqlDbType.NVarChar, MaKV);
            }
        }

        public static DataTable GetListBan()
        {
            using (var db = new DbExecutor())
            {
                // ExecProc_ReturnTable takes the procedure name and parameters separately instead
                // of embedding them in SQL text; lg is passed as read, without the ?? "" used
                // elsewhere.
                return db.ExecProc_ReturnTable("S00S_GetList_KhuVuc_Ban", "@lang", SqlDbType.NVarChar, lg);
            }
        }

        public static DataTable GetCodeName_Mon()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_Mon @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_NVL()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_NVL @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_HangHoa_ThanhPham()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_HangHoa_ThanhPham @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_HangHoa_NVL()
        {
            using (var db = new DbExecutor())
            {
                return db.ExecQuery_ReturnTable("S00S_GetCodeName_HangHoa_NVL @lang", "@lang", SqlDbType.NVarChar, lg ?? "");
            }
        }

        public static DataTable GetCodeName_LoaiChungTu(string Nhom)
        {
            using (var db = new DbExecutor())
            {
                // Parameters go in as repeated name, type, value triples, here @Nhom then @lang.
                return db.ExecProc_ReturnTable("S00S_GetCodeName_LoaiChungTu", "@Nhom", SqlDbType.NVarChar, Nhom,
                    "@lang", SqlDbType.NVarChar, lg);
            }
        }

        public static DataTable GetDataHangHoa(string KhoHang, string lang, int Type, string strFilter = "")
        {
            using (var db = new DbExecutor())
            {
                // The language comes from the caller instead of lg, and strFilter is "" when the
                // caller leaves it out; @Type is the only integer parameter.
                return db.ExecProc_ReturnTable("S00S_GetDataHangHoa",
                      "@KhoHang", SqlDbType.NVarChar, KhoHang
                    , "@lang", SqlDbType.NVarChar, lang
                    , "@Type", SqlDbType.Int, Type
                    , "@strFilter", SqlDbType.NVarChar, strFilter);
            }
        }

        public static DataTable GetKhachHang(string strMaKH)
        {
            using (var db = new DbExecutor())
            {
                // Selects the same customer rows as GetDataInfo_KhachHang by MaKH.
                return db.ExecQuery_ReturnTable("select * from .S00T_KhachHang where MaKH=@MaKH", "@MaKH", SqlDbType.NVarChar, strMaKH ?? "");
            }
        }

        public static void CreateKhachHang(string maKH, string hoTen, string dienThoai, string diaChi)
        {
            // The same select text and parameter are handed to UpdateTable below, so the new row
            // is written back against the table and columns this select loaded.
            string sqlSelect = "select * from .S00T_KhachHang where MaKH=@MaKH";
            using (var db = new DbExecutor())
            {
                // Loading by the new code gives a table with the full column set for NewRow; if
                // the code already exists, that row stays in the table and a second row with the
                // same code is added beside it.
                var dt = db.ExecQuery_ReturnTable(sqlSelect, "@MaKH", SqlDbType.NVarChar, maKH ?? "");
                var dr = dt.NewRow();
                // The row is added before its fields are set; the values assigned next are still
                // on it when UpdateTable runs.
                dt.Rows.Add(dr);
                dr["MaKH"] = maKH;
                // One name fills both TenKH_V and TenKH_E.
                dr["TenKH_V"] = hoTen;
                dr["TenKH_E"] = hoTen;
                dr["DienThoai"] = dienThoai;
                dr["DiaChi"] = diaChi;
                // Fixed defaults for a new customer: SuDung 1, the same flag the delete methods
                // set to 0, LoaiKH 4, ChiTieuDoanhSo 0, and NgayTao the local time.
                dr["SuDung"] = 1;
                dr["LoaiKH"] = 4;
                dr["ChiTieuDoanhSo"] = 0;
                dr["NgayTao"] = DateTime.Now;
                db.UpdateTable(sqlSelect, dt, "@MaKH", SqlDbType.NVarChar, maKH ?? "");
            }
        }

        public static void LoadCbo(AdalineComboBox cbo, DataTable dtFillCbo)
        {
            // Sets aaInsertRowNull to true before the table is assigned as aaDataSource; the two
            // LoadCbo helpers below pass their lookup tables through here.
            cbo.aaInsertRowNull = true;
            cbo.aaDataSource = dtFillCbo;
        }

        public static void LoadCboKhachHang(AdalineComboBox cboMaKH)
        {
            LoadCbo(cboMaKH, GetCodeName_KhachHang());
        }

        public static void LoadCboNhanVien(AdalineComboBox cboNV)
        {
            LoadCbo(cboNV, GetCodeName_NhanVien());
        }

        public static string GetOneValue(string field, string table, string where)
        {
            try
            {
                using (DbExecutor db = new DbExecutor())
                {
                    // The field, table and where parts are joined into the SQL text exactly as
                    // given, so any value in where must already be quoted by the caller; the first
                    // value comes back as a string, and Convert.ToString gives "" for null.
                    return Convert.ToString(db.ExecQuery_Scalar("select top(1) " + field + " from " + table + " where " + where));
                }
            }
            catch
            {
                // Any exception also returns "", so a failed query and an empty result look the
                // same to the caller.
                return "";
            }
        }

        public static string GetTenNVFromMaNV(string MaNV)
        {
            // Reads TenKH_V from the customer table by matching MaKH to the MaNV argument, with
            // quotes doubled as in the other literal-built queries; no match gives "".
            return GetOneValue("TenKH_V", "S00T_KhachHang", "MaKH = '" + (MaNV ?? "").Replace("'", "''") + "'");
        }


        public static void HangHoaDelete(string MaHang)
        {
            using (var db = Db.NewExecutor())
            {
                try
                {
                    // The four deletes and the flag update below share one transaction, so they
                    // are committed together or rolled back together.
                    db.BeginTransaction();
                    db.ExecNonQuery("delete S00T_HangHoa_Detail where MaHang=@MaHang", "@MaHang", SqlDbType.NVarChar, MaHang);
                    db.ExecNonQuery("delete S00T_HangHoa_DVT where MaHang=@MaHang", "@MaHang", SqlDbType.NVarChar, MaHang);
                    // Removes bundle rows in which this item is the parent (MaHangCha), not rows
                    // where it is a component.
                    db.ExecNonQuery("delete S00T_HangHoa_MaBo where MaHangCha=@MaHang", "@MaHang", SqlDbType.NVarChar, MaHang);
                    db.ExecNonQuery("delete S00T_DMGiaBan_Item where MaHang=@MaHang", "@MaHang", SqlDbType.NVarChar, MaHang);
                    // The item row stays for the vouchers that hold its code, out of use.
                    db.ExecNonQuery("update S00T_HangHoa set SuDung = 0,TinhTonKho = 0,HienThi = 0 where MaHang=@MaHang", "@MaHang", SqlDbType.NVarChar, MaHang);
                    db.Commit();
                }
                catch
                {
                    db.Rollback();
                    // After the rollback undoes everything, the flag update is run again outside
                    // any transaction so the item is still marked out of use; the exception is not
                    // rethrown, and the caller gets no sign the deletes failed.
                    db.ExecNonQuery("update S00T_HangHoa set SuDung = 0,TinhTonKho = 0,HienThi = 0 where MaHang=@MaHang", "@MaHang", SqlDbType.NVarChar, MaHang);
                }
            }
        }

        public static void KhachHangDelete(string MaKH)
        {
            Db.ExecTran(db =>
            {
                // Only SuDung is set to 0 through Db.ExecTran; no related rows are removed and the
                // customer row stays in the table.
                db.ExecNonQuery("update S00T_KhachHang set SuDung = 0 where MaKH=@MaKH", "@MaKH", SqlDbType.NVarChar, MaKH);
            });
        }
    }
}
