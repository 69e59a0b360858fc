/*
 * Reconciles the stock, debt, cash and purchase stored procedures against a small hand-made
 * dataset. StockDebtCashFixture is created once for the test class by xUnit. Its constructor
 * clears any rows keyed 'ZT%' and inserts 2031 catalogue entries, opening balances and vouchers,
 * some of them cancelled. Dispose clears those rows again. Each test calls a procedure for
 * December 2031 and checks its figures two ways: against totals worked out by hand from the
 * fixture rows, and against the database's opening-balance functions evaluated on 2031-12-01 and
 * 2032-01-01.
 */
using System;
using System.Data;
using System.Linq;
using PrineVo;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Chứng từ mẫu (mã ZT…, năm 2031) cho các báo cáo kho, công nợ, quỹ và các danh sách S05S_;
    /// ghi khi bắt đầu và xóa khi xong.
    /// </summary>
    public class StockDebtCashFixture : IDisposable
    {
        /// <summary>
        /// Each entry is "table:key column". Item tables come before their headers, and catalogue
        /// tables come last, so rows that point at others are removed before the rows they point
        /// at.
        /// </summary>
        static readonly string[] Tables =
        {
            "S00T_DKTonKho:MaHang", "S00T_DKCongNoCT:MaKH", "S00T_DKTien:MaHTTToan",
            "S03T_DonDatHangMua_ITEM:ID1", "S03T_DonDatHangMua_INFO:ID1", "S03T_HoaDonMua_ITEM:ID1", "S03T_HoaDonMua_INFO:ID1",
            "S03T_PhieuTraHangNCC_ITEM:ID1", "S03T_PhieuTraHangNCC_INFO:ID1", "S01T_PhieuNXCKho_ITEM:ID1", "S01T_PhieuNXCKho_INFO:ID1",
            "S04T_HOADONBAN_ITEM:ID1", "S04T_HOADONBAN_INFO:ID1", "S05T_ThuChiTien_CN:ID1", "S05T_ThuChiTien_TM:ID1",
            "S05T_ThuChiTien:ID1", "S00T_BangGia:MaHang", "S00T_HangHoa:MaHang", "S00T_DMKho:MaKho", "S00T_KhachHang:MaKH", "S00T_NhomKH:MaNhom",
            "S00T_HinhThucTT:Ma", "S00T_ChiPhi:MaPhi"
        };

        /// <summary>
        /// Cleaning first removes rows left behind by a run that stopped before Dispose, so the
        /// inserts do not collide with them.
        /// </summary>
        public StockDebtCashFixture()
        {
            Clean();
            // The dataset holds one ingredient, two warehouses, one customer and one supplier.
            // ZTK1 opens the year with 10 units worth 1000. HDMH1 adds 20 units worth 2000 plus
            // 100 of cost before December, which makes the December opening 30 units worth 3100.
            // Cancelled rows (HDMH3, HD4, PT4 and PT4's allocation) carry large or odd amounts, so
            // including any of them would visibly break an expected total.
            Exec("insert into S00T_DMKho(MaKho, TenKho_V) values ('ZTK1', 'Kho ZT1'), ('ZTK2', 'Kho ZT2')",
                 "insert into S00T_HangHoa(MaHang, TenHang_V, DVT, LoaiHH) values ('ZTNVL', 'Thịt bò ZT', 'kg', 2)",
                 "insert into S00T_NhomKH(MaNhom, TenNhom_V) values ('ZTNK', 'Khách ZT'), ('ZTNN', 'NCC ZT')",
                 "insert into S00T_KhachHang(MaKH, TenKH_V, NhomKH, LoaiKH) values ('ZTKH', 'Khách ZT', 'ZTNK', 4), ('ZTNCC', 'NCC ZT', 'ZTNN', 2)",
                 "insert into S00T_HinhThucTT(Ma, Ten_V, Loai) values ('ZTNH', 'Ngân hàng ZT', 'NH')",
                 "insert into S00T_ChiPhi(MaPhi, TenPhi_V) values ('ZTCP', 'Tiền điện ZT')",
                 "insert into S00T_DKTonKho(Nam, MaHang, MaKho, NgayNhap, SoLuong, ThanhTien) values (2031, 'ZTNVL', 'ZTK1', '2031-01-01', 10, 1000)",
                 "insert into S00T_DKCongNoCT(Nam, MaKH, MaCT, LoaiCN, NgayNhap, SoTien) values (2031, 'ZTKH', 'ZTCNDK1', 'PhaiThu', '2031-01-01', 1000), (2031, 'ZTNCC', 'ZTCNDK2', 'PhaiTra', '2031-01-01', 300)",
                 "insert into S00T_DKTien(Nam, MaHTTToan, NgayNhap, GiaTri) values (2031, 'ZTNH', '2031-01-01', 10000)",
                 // mua hàng: HDMH1 trước kỳ, HDMH2 theo đơn ZTDDH1 trong kỳ, HDMH3 đã hủy, trả 2 kg của HDMH2
                 "insert into S03T_DonDatHangMua_INFO(ID1, ID2, NgayLap, MaKH, TongTien) values ('ZTDDH1', 'ZTDH1', '2031-12-01', 'ZTNCC', 1650)",
                 "insert into S03T_DonDatHangMua_ITEM(ID1, MaHang, SoLuong, DonGia, ThanhTien) values ('ZTDDH1', 'ZTNVL', 15, 110, 1650)",
                 "insert into S03T_HoaDonMua_INFO(ID1, ID2, NgayHT, MaKH, MaKho, DonDatHang, TienHang, TienThue, ChiPhi, TongTien, Huy) values " +
                 "('ZTHDMH1', 'ZTMH1', '2031-11-15', 'ZTNCC', 'ZTK1', null, 2000, 200, 100, 2300, 0), ('ZTHDMH2', 'ZTMH2', '2031-12-05', 'ZTNCC', 'ZTK1', 'ZTDDH1', 1100, 0, 0, 1100, 0), " +
                 "('ZTHDMH3', 'ZTMH3', '2031-12-06', 'ZTNCC', 'ZTK1', null, 99999, 0, 0, 99999, 1)",
                 "insert into S03T_HoaDonMua_ITEM(ID1, MaHang, MaKho, SoLuong, DonGia, ThanhTien, ChiPhi, Huy) values " +
                 "('ZTHDMH1', 'ZTNVL', 'ZTK1', 20, 100, 2000, 100, 0), ('ZTHDMH2', 'ZTNVL', 'ZTK1', 10, 110, 1100, 0, 0), ('ZTHDMH3', 'ZTNVL', 'ZTK1', 1000, 100, 99999, 0, 1)",
                 "insert into S03T_PhieuTraHangNCC_INFO(ID1, ID2, NgayHT, MaKH, MaKho, TienHang, TongTien) values ('ZTTRA1', 'ZTTH1', '2031-12-10', 'ZTNCC', 'ZTK1', 220, 220)",
                 "insert into S03T_PhieuTraHangNCC_ITEM(ID1, MaHang, MaKho, SoLuong, DonGia, ThanhTien, MaHDMua) values ('ZTTRA1', 'ZTNVL', 'ZTK1', 2, 110, 220, 'ZTHDMH2')",
                 // kho: xuất 8, chuyển 4 sang ZTK2, nhập thừa kiểm kê 1 ở ZTK2
                 "insert into S01T_PhieuNXCKho_INFO(ID1, ID2, LoaiNX, LoaiCT, NgayHT, KhoNhap, KhoXuat) values " +
                 "('ZTPXK1', 'ZTXK1', 1, 'XK', '2031-12-07', null, 'ZTK1'), ('ZTPCK1', 'ZTCK1', 2, 'CK', '2031-12-09', 'ZTK2', 'ZTK1'), ('ZTNHH1', 'ZTNK1', 0, 'NHH', '2031-12-20', 'ZTK2', null)",
                 "insert into S01T_PhieuNXCKho_ITEM(ID1, LoaiNX, MaHang, MaKho, SoLuong, GiaVon, ThanhTien) values " +
                 "('ZTPXK1', 1, 'ZTNVL', 'ZTK1', 8, 100, 800), ('ZTPCK1', 2, 'ZTNVL', 'ZTK1', 4, 100, 400), ('ZTNHH1', 0, 'ZTNVL', 'ZTK2', 1, 100, 100)",
                 // bán: HD1 nợ 200 trong kỳ, HD2 nợ 500 trước kỳ, HD4 đã hủy
                 "insert into S04T_HOADONBAN_INFO(ID1, ID2, NgayHT, MaKH, TongTien, TamUng, Huy) values " +
                 "('ZTHD1', 'ZTB1', '2031-12-11', 'ZTKH', 300, 100, 0), ('ZTHD2', 'ZTB2', '2031-11-20', 'ZTKH', 500, 0, 0), ('ZTHD4', 'ZTB4', '2031-12-13', 'ZTKH', 7777, 0, 1)",
                 "insert into S04T_HOADONBAN_ITEM(ID1, MaHang, SoLuong, GiaVon, ThanhTien, MaKho) values ('ZTHD1', 'ZTNVL', 1, 100, 300, 'ZTK2'), ('ZTHD4', 'ZTNVL', 50, 100, 5000, 'ZTK2')",
                 // thu chi qua ngân hàng ZTNH; PT4 đã hủy
                 "insert into S05T_ThuChiTien(ID1, ID2, ThuChi, LoaiPhieu, HinhThuc, NgayHT, MaKH, TongTien, TongThanhToan, Huy) values " +
                 "('ZTPT1', 'ZTT1', 'Thu', 'TCN', 'ZTNH', '2031-12-15', 'ZTKH', 400, 400, 0), ('ZTPT4', 'ZTT4', 'Thu', 'TCN', 'ZTNH', '2031-12-16', 'ZTKH', 999, 999, 1), " +
                 "('ZTPC1', 'ZTC1', 'Chi', 'CCN', 'ZTNH', '2031-12-18', 'ZTNCC', 1000, 1000, 0), ('ZTPC2', 'ZTC2', 'Chi', 'CTK', 'ZTNH', '2031-12-19', null, 250, 250, 0)",
                 "insert into S05T_ThuChiTien_CN(ID1, ThuChi, LoaiCT, MaHD, MaHD2, TienTT, Huy) values " +
                 "('ZTPT1', 'Thu', 'HDBH', 'ZTHD2', 'ZTB2', 300, 0), ('ZTPT1', 'Thu', 'CongNoDK', 'ZTCNDK1', 'ZTCNDK1', 100, 0), " +
                 "('ZTPT4', 'Thu', 'HDBH', 'ZTHD1', 'ZTB1', 200, 1), ('ZTPC1', 'Chi', 'HDMH', 'ZTHDMH1', 'ZTMH1', 1000, 0)",
                 "insert into S05T_ThuChiTien_TM(ID1, ThuChi, MaPhi, TongTien) values ('ZTPC2', 'Chi', 'ZTCP', 250)");
        }

        static void Exec(params string[] sqls)
        {
            foreach (string sql in sqls)
                Db.QueryNonQuery(sql);
        }

        static void Clean()
        {
            foreach (string t in Tables)
            {
                string[] p = t.Split(':');
                // Every key in the fixture begins with "ZT", so this pattern deletes only fixture
                // rows.
                Db.QueryNonQuery("delete from " + p[0] + " where " + p[1] + " like 'ZT%'");
            }
        }

        public void Dispose()
        {
            Clean();
        }
    }

    // Setting.xml (the database chosen) is changed by a data-layer test, so these run in its collection.
    [Collection("Setting.xml")]
    public class StockDebtCashReportTests : IClassFixture<StockDebtCashFixture>
    {
        /// <summary>
        /// Arguments are flat triples of parameter name, SqlDbType and value.
        /// </summary>
        static DataTable Proc(string name, params object[] args)
        {
            return Db.ProcReturnTable(name, args);
        }

        static decimal D(DataRow r, string col)
        {
            return Convert.ToDecimal(r[col]);
        }

        /// <summary>
        /// Adds the column over every row of the table.
        /// </summary>
        static decimal Sum(DataTable t, string col)
        {
            return t.Rows.Cast<DataRow>().Sum(r => D(r, col));
        }

        static decimal Scalar(string sql)
        {
            return Convert.ToDecimal(Db.QueryScalar(sql));
        }

        /// <summary>
        /// The reporting period is 1 to 31 December 2031, passed as text parameters.
        /// </summary>
        static readonly object[] Ky = { "@TuNgay", SqlDbType.NVarChar, "2031-12-01", "@DenNgay", SqlDbType.NVarChar, "2031-12-31" };

        /// <summary>
        /// Appends further name/type/value triples after the two period triples.
        /// </summary>
        static object[] KyVa(params object[] more)
        {
            return Ky.Concat(more).ToArray();
        }

        [Fact]
        public void Stock_reports_add_opening_and_movements_up_to_the_closing_balance()
        {
            // An empty @MaKho covers both warehouses, and @CoCK true includes transfers.
            var nxt = Proc("S10S_BC_NhapXuatTon", "@MaKho", SqlDbType.NVarChar, "", "@MaHang", SqlDbType.NVarChar, "ZTNVL",
                           "@CoCK", SqlDbType.Bit, true, "@TuNgay", SqlDbType.NVarChar, "2031-12-01 09:30:00",
                           "@DenNgay", SqlDbType.NVarChar, "2031-12-31 09:30:00", "@lang", SqlDbType.NVarChar, "v").Rows[0];
            // The opening is 30 units worth 3100. Receipts are HDMH2 (10 worth 1100) plus the 4
            // transferred into ZTK2 (400), giving 14 worth 1500. Issues are 8 (800), 4 transferred
            // out (400), 1 sold at cost (100) and 2 returned (220), giving 15 worth 1520. The
            // count surplus adds 1 worth 100. So the closing is 30+14−15+1 = 30 units and
            // 3100+1500−1520+100 = 3180.
            Assert.Equal(new decimal[] { 30, 3100, 14, 1500, 15, 1520, 1, 100, 0, 30, 3180 },
                         new[] { "SLDK", "TienDK", "SLNhap", "TienNhap", "SLXuat", "TienXuat", "SLNhapKK", "TienNhapKK", "SLXuatKK", "SLTon", "TienTon" }.Select(c => D(nxt, c)));

            var ton = Proc("S10S_BC_TonKho", "@DenNgay", SqlDbType.NVarChar, "2031-12-31", "@MaKho", SqlDbType.NVarChar, "ZTK1",
                           "@MaHang", SqlDbType.NVarChar, "ZTNVL", "@lang", SqlDbType.NVarChar, "v").Rows[0];
            // ZTK1 alone ends with 10+20+10−8−4−2 = 26 units worth 1000+2100+1100−800−400−220 =
            // 2780.
            Assert.Equal(26m, D(ton, "SLTon"));
            Assert.Equal(2780m, D(ton, "TienTon"));
            // The average price is 2780/26 = 106.9231 at four decimals.
            Assert.Equal(Math.Round(2780m / 26m, 4), D(ton, "GiaTB"));

            var the = Proc("S10S_BC_TheKho", KyVa("@MaHang", SqlDbType.NVarChar, "ZTNVL", "@MaKho", SqlDbType.NVarChar, "ZTK1", "@lang", SqlDbType.NVarChar, "v"));
            // Only ZTK1's December movements appear: receipt HDMH2, issue, transfer out and
            // return, in date order. The cancelled HDMH3 is absent.
            Assert.Equal(new[] { "HDMH", "PXK", "PCK", "TraHangNCC" }, the.Rows.Cast<DataRow>().Select(r => r["LoaiCT"].ToString()));
            decimal dk = Scalar("select dbo.S10F_TinhSLTonKho_DK('2031-12-01','ZTNVL','ZTK1')");
            Assert.Equal(dk + Sum(the, "SLNhap") - Sum(the, "SLXuat"), D(the.Rows[the.Rows.Count - 1], "SLTon"));
            Assert.Equal(Scalar("select dbo.S10F_TinhSLTonKho_DK('2032-01-01','ZTNVL','ZTK1')"), D(the.Rows[the.Rows.Count - 1], "SLTon"));

            var so = Proc("S10S_BC_SoChiTietHangHoa", KyVa("@MaKho", SqlDbType.NVarChar, "ZTK2", "@MaHang", SqlDbType.NVarChar, "ZTNVL", "@lang", SqlDbType.NVarChar, "v"));
            Assert.Equal("DauKy", so.Rows[0]["LoaiCT"]);
            // ZTK2 opens at zero, then gets +4 from the transfer, −1 from the sale and +1 from the
            // count, ending at 4 units. Its value is 400−100+100 = 400.
            Assert.Equal(4m, D(so.Rows[so.Rows.Count - 1], "SLTon"));
            Assert.Equal(400m, D(so.Rows[so.Rows.Count - 1], "TienTon"));
        }

        [Fact]
        public void Debt_reports_match_the_opening_functions_and_leave_cancelled_vouchers_out()
        {
            var thu = Proc("S10S_BC_CongNoPhaiThuChoKH", KyVa("@MaKH", SqlDbType.NVarChar, "ZTKH", "@lang", SqlDbType.NVarChar, "v")).Rows[0];
            // The opening is 1000 in opening debt plus HD2's 500 from November, which is 1500. The
            // increase is HD1's 300 less the 100 advance, which is 200. The decrease is PT1's 400;
            // PT4 is cancelled. So the closing is 1300.
            Assert.Equal(new decimal[] { 1500, 200, 400, 1300 }, new[] { "DuDK", "PSTang", "PSGiam", "DuCK" }.Select(c => D(thu, c)));
            Assert.Equal(Scalar("select dbo.S10F_LayCongNoDK_PhaiThu('ZTKH','2031-12-01')"), D(thu, "DuDK"));
            Assert.Equal(Scalar("select dbo.S10F_LayCongNoDK_PhaiThu('ZTKH','2032-01-01')"), D(thu, "DuCK"));

            var nhom = Proc("S10S_BC_CongNoPhaiTraTheoNhomNCC", KyVa("@MaKH", SqlDbType.NVarChar, "", "@NhomKH", SqlDbType.NVarChar, "ZTNN", "@lang", SqlDbType.NVarChar, "v"));
            Assert.Single(nhom.Rows);
            // The opening is 300 in opening debt plus HDMH1's 2300, which is 2600. The increase is
            // HDMH2's 1100. The decrease is the 220 return plus the 1000 paid by PC1, which is
            // 1220. So the closing is 2480.
            Assert.Equal(new decimal[] { 2600, 1100, 1220, 2480 }, new[] { "DuDK", "PSTang", "PSGiam", "DuCK" }.Select(c => D(nhom.Rows[0], c)));
            Assert.Equal(Scalar("select dbo.S10F_LayCongNoDK_PhaiTra('ZTNCC','2032-01-01')"), D(nhom.Rows[0], "DuCK"));

            var ct = Proc("S10S_BC_CongNoPhaiThuChiTiet", KyVa("@MaKH", SqlDbType.NVarChar, "ZTKH", "@lang", SqlDbType.NVarChar, "v"));
            Assert.Equal(new[] { "HDBH", "TCN" }, ct.Rows.Cast<DataRow>().Select(r => r["LoaiCT"].ToString()));
            Assert.Equal(1300m, D(ct.Rows[1], "SoDu"));

            var hdThu = Proc("S05S_GetData_HoaDonChoPhieuThu", "@MaKH", SqlDbType.NVarChar, "ZTKH", "@lang", SqlDbType.NVarChar, "v");
            // What remains owed is ZTCNDK1 at 1000−100 and ZTHD2 at 500−300. ZTHD1 stays at 200
            // because only the cancelled PT4 allocated money to it. The cancelled HD4 does not
            // appear.
            Assert.Equal(new[] { "ZTCNDK1:900", "ZTHD2:200", "ZTHD1:200" },
                         hdThu.Rows.Cast<DataRow>().Select(r => r["MaPhieu"] + ":" + D(r, "TienCL").ToString("0")));
            var hdChi = Proc("S05S_GetData_HoaDonChoPhieuChi", "@MaKH", SqlDbType.NVarChar, "ZTNCC", "@lang", SqlDbType.NVarChar, "v");
            // What remains owed is ZTCNDK2 at 300, ZTHDMH1 at 2300−1000 and ZTHDMH2 at 1100−220.
            // The cancelled HDMH3 does not appear.
            Assert.Equal(new[] { "ZTCNDK2:300", "ZTHDMH1:1300", "ZTHDMH2:880" },
                         hdChi.Rows.Cast<DataRow>().Select(r => r["MaPhieu"] + ":" + D(r, "TienCL").ToString("0")));

            var chungTu = Proc("S10S_BC_CongNoPhaiTra_TheoChungTu", "@TuNgay", SqlDbType.NVarChar, "2031-01-01", "@DenNgay", SqlDbType.NVarChar, "2031-12-31",
                               "@MaKH", SqlDbType.NVarChar, "ZTNCC", "@SoPhieuNhap", SqlDbType.NVarChar, "", "@SoHoaDon", SqlDbType.NVarChar, "",
                               "@HienthiHDdaTT", SqlDbType.Int, 1, "@lang", SqlDbType.NVarChar, "v", "@TypeBC", SqlDbType.Int, 0);
            // Over the whole of 2031 only the middle row carries a payment, PC1's 1000. The
            // amounts still owed add up to 300+1300+880 = 2480, which is the same as the
            // supplier's closing balance.
            Assert.Equal(new decimal[] { 0, 1000, 0 }, chungTu.Rows.Cast<DataRow>().Select(r => D(r, "TienTT")));
            Assert.Equal(2480m, Sum(chungTu, "TienCL"));
        }

        [Fact]
        public void Cash_book_runs_from_the_opening_balance_and_purchase_reports_total_the_vouchers()
        {
            var quy = Proc("S10S_SoQuyTienNH", KyVa("@HinhThuc", SqlDbType.NVarChar, "ZTNH", "@lang", SqlDbType.NVarChar, "v"));
            Assert.Equal(new[] { "ZTT1", "ZTC1", "ZTC2" }, quy.Rows.Cast<DataRow>().Select(r => r["SoCT"].ToString()));
            Assert.Equal(Scalar("select dbo.S10F_TonTien_SoQuy('2032-01-01','ZTNH')"), D(quy.Rows[2], "SoDu"));
            // The bank opens at 10000 with no earlier movements. Then +400 (T1), −1000 (C1) and
            // −250 (C2) leave 9150; the cancelled T4 is ignored.
            Assert.Equal(9150m, D(quy.Rows[2], "SoDu"));

            var phi = Proc("S10S_BC_THChiPhiCuaDN", KyVa("@MaPhi", SqlDbType.NVarChar, "ZTCP", "@lang", SqlDbType.NVarChar, "v"));
            Assert.Equal(250m, D(phi.Rows[0], "ThanhTien"));

            var list = Proc("S05S_GetList_PhieuThuTien", KyVa("@LoaiPhieu", SqlDbType.NVarChar, "", "@MaPhieu", SqlDbType.NVarChar, "", "@HinhThuc", SqlDbType.NVarChar, "ZTNH",
                            "@MaNV", SqlDbType.NVarChar, "", "@MaKH", SqlDbType.NVarChar, "", "@LoaiHT", SqlDbType.NVarChar, "NH", "@lang", SqlDbType.NVarChar, "v", "@Loai", SqlDbType.NVarChar, 0));
            // Filtered to bank receipts through ZTNH, the list holds only ZTPT1; ZTPT4 is
            // cancelled.
            Assert.Equal("ZTPT1", Assert.Single(list.Rows.Cast<DataRow>())["ID1"]);

            var nhap = Proc("S10S_BC_TongHopHangNhapMua", KyVa("@MaKH", SqlDbType.NVarChar, "ZTNCC", "@MaKho", SqlDbType.NVarChar, "", "@MaHang", SqlDbType.NVarChar, "", "@lang", SqlDbType.NVarChar, "v"));
            // In December only HDMH2's 10 units are purchased. HDMH1 is earlier and HDMH3 is
            // cancelled.
            Assert.Equal(10m, D(Assert.Single(nhap.Rows.Cast<DataRow>()), "SoLuong"));
            var nk = Proc("S10S_BC_NhatKyMuaHang", KyVa("@MaKH", SqlDbType.NVarChar, "ZTNCC", "@SoPhieu", SqlDbType.NVarChar, "", "@SoHoaDon", SqlDbType.NVarChar, "", "@lang", SqlDbType.NVarChar, "v"));
            // The purchase journal totals 880, which is HDMH2's 1100 less the 220 return.
            Assert.Equal(880m, Sum(nk, "TongTien"));
            var ddh = Proc("S10S_BC_TinhHinhTH_DonHangMua", KyVa("@MaKH", SqlDbType.NVarChar, "ZTNCC", "@MaDDH", SqlDbType.NVarChar, "ZTDH1", "@MaHang", SqlDbType.NVarChar, "", "@lang", SqlDbType.NVarChar, "v")).Rows[0];
            // Order ZTDH1 asked for 15 units, HDMH2 delivered 10, and 5 remain.
            Assert.Equal(new decimal[] { 15, 10, 5 }, new[] { "SLDat", "SLThucHien", "SLHThanh" }.Select(c => D(ddh, c)));
        }
    }
}
