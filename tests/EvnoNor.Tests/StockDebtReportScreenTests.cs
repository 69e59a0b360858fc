/*
 * Checks the report screens of the purchase, debt, stock and cash modules against vouchers seeded
 * by the fixture. Each test goes through Load, which opens a menu item's form, sets the period,
 * applies the filters and presses F6. It then hands the still-open form to a reader before closing
 * it. The fixture is built once and shared by every test in the class, and the Setting.xml
 * collection keeps these tests from running in parallel with other classes in that collection.
 * Text turns grid and table cells into the strings the expected values are written in.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EvnoNor.Modules;
using PrineVo;
using PrineVo.Controls.Panel.Model;
using TalriRo.Home;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// The vouchers of StockDebtCashFixture plus a cash fund ZTTM with a receipt and a payment, for
    /// the cash book.
    /// </summary>
    public class StockDebtScreenFixture : StockDebtCashFixture
    {
        /// <summary>
        /// Adds a cash fund with an opening value of 500 for 2031, then a receipt of 70 and a
        /// payment of 20 in December, so the cash book case expects 500 + 70 = 570, then 570 − 20 =
        /// 550.
        /// </summary>
        public StockDebtScreenFixture()
        {
            Db.QueryNonQuery("insert into S00T_HinhThucTT(Ma, Ten_V, Loai) values ('ZTTM', 'Quỹ ZT', 'TM')");
            Db.QueryNonQuery("insert into S00T_DKTien(Nam, MaHTTToan, NgayNhap, GiaTri) values (2031, 'ZTTM', '2031-01-01', 500)");
            Db.QueryNonQuery("insert into S05T_ThuChiTien(ID1, ID2, ThuChi, LoaiPhieu, HinhThuc, NgayHT, TongTien, TongThanhToan, Huy) values " +
                             "('ZTPT5', 'ZTT5', 'Thu', 'TTK', 'ZTTM', '2031-12-02', 70, 70, 0), ('ZTPC5', 'ZTC5', 'Chi', 'CTK', 'ZTTM', '2031-12-03', 20, 20, 0)");
        }
    }

    [Collection("Setting.xml")]
    public class StockDebtReportScreenTests : IClassFixture<StockDebtScreenFixture>
    {
        // Opens the menu item as the program does, sets the period December 2031 and the filters
        // ("control=value;..."), presses F6 and returns what the grid shows.
        static DataTable Load(SydaraModType module, string key, string filters)
        {
            // The default reader takes the DataTable bound to the grid field g, so the cast fails
            // for a screen whose grid is bound to anything else.
            return Load(module, key, filters, f => (DataTable)ScreenDriver.Field<AdaGrid>(f, "g").DataSource);
        }

        static T Load<T>(SydaraModType module, string key, string filters, Func<Form, T> read)
        {
            new ModuleConfig().Load();
            var screen = ScreenManager.Get(module);
            // Searches the top, bottom and right item lists in that order; First throws when no
            // item has the key, which fails the test at once.
            var item = screen.TopItems.Concat(screen.BottomItems).Concat(screen.RightItems).First(i => i.Key == key);
            // Both the MsgAnswer and the form are disposed when the block ends, even when a step
            // or the reader throws.
            using (new MsgAnswer())
            using (Form f = item.Factory())
            {
                f.Show();
                ScreenDriver.Field<AdaDateTimePicker>(f, "dtpTuNgay").Value = new DateTime(2031, 12, 1);
                ScreenDriver.Field<AdaDateTimePicker>(f, "dtpDenNgay").Value = new DateTime(2031, 12, 31);
                // Filters are ';'-separated name=value pairs, and empty pieces are dropped, so an
                // empty string sets nothing. Example: "cboMaKH=ZTKH;txtHienThiHD=1" gives
                // (cboMaKH, ZTKH) and (txtHienThiHD, 1). Only the first two parts of a pair are
                // used, so a value containing '=' would be cut short.
                foreach (string[] p in filters.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Split('=')))
                {
                    object c = ScreenDriver.Field<object>(f, p[0]);
                    // Combo boxes take the value as a code through aaValueCode; any other field is
                    // cast to Control and gets it as Text, so a field that is neither throws an
                    // invalid cast.
                    if (c is AdalineComboBox)
                        ((AdalineComboBox)c).aaValueCode = p[1];
                    else
                        ((Control)c).Text = p[1];
                }
                ScreenDriver.Click(f, "btnF6_Click");
                // The reader runs after F6 and before Close, so it sees the loaded form and may
                // press further buttons on it.
                T t = read(f);
                f.Close();
                return t;
            }
        }

        /// <summary>
        /// Numbers print with at most two decimals in the invariant culture: 1100m gives "1100",
        /// -220 gives "-220", and 2780 / 26 = 106.923… gives "106.92". Other values go through
        /// Convert.ToString, which turns null and DBNull into "", as the blank cells of totals rows
        /// need.
        /// </summary>
        static string Text(object v)
        {
            if (v is decimal || v is double || v is int || v is long)
                return Convert.ToDecimal(v).ToString("0.##", CultureInfo.InvariantCulture);
            return Convert.ToString(v);
        }

        /// <summary>
        /// Each case gives the expected rows with columns joined by spaces and rows by " | ". The
        /// balances chain: the debt detail opens at 1500, +200 gives 1700, −400 gives 1300. The
        /// payables detail runs 2600 + 1100 = 3700, −220 = 3480, −1000 = 2480. The stock card runs
        /// 40, 32, 36, 32, 30, 29, 30, and the stock summary gives 30 + 10 − 14 = 26.
        /// </summary>
        [Theory]
        [InlineData(SydaraModType.MuaHang, "lblS310_BCTHHangNhapMua", "cboMaKH=ZTNCC", "MaHang,SoLuong,ThanhTien", "ZTNVL 10 1100")]
        [InlineData(SydaraModType.MuaHang, "lblS311_BCMuaHangNhomNCC", "cboMaKH=ZTNCC", "MaKH,MaHang,SoLuong,ChiPhi,ThanhTien", "ZTNCC ZTNVL 10 0 1100")]
        [InlineData(SydaraModType.MuaHang, "lblS312_BCSoChiTietMuaHang", "cboMaKH=ZTNCC", "SoPhieuNhap,LoaiCT,TongTien", "ZTMH2 HDMH 1100 | ZTTH1 TraHangNCC -220")]
        [InlineData(SydaraModType.MuaHang, "lblS313_THHangXuatTra", "cboMaKH=ZTNCC", "MaHang,SoLuong,DonGia,ThanhTien", "ZTNVL 2 110 220")]
        [InlineData(SydaraModType.MuaHang, "lblS314_BCTinhHinhTHDDH", "cboMaKH=ZTNCC", "MaDDH,SLDat,SLThucHien,SLHThanh", "ZTDH1 15 10 5")]
        [InlineData(SydaraModType.CongNo, "lblS220_BCCongNoPhaiThuKH", "cboMaKH=ZTKH", "MaKH,DuDK,PSTang,PSGiam,DuCK", "ZTKH 1500 200 400 1300")]
        [InlineData(SydaraModType.CongNo, "lblS222_CongNoPhaiThuNhomKH", "cboNhomKH=ZTNK", "MaNhom,MaKH,DuDK,DuCK", "ZTNK ZTKH 1500 1300")]
        [InlineData(SydaraModType.CongNo, "lblS223_CongNoPThuTheoChungTu", "cboMaKH=ZTKH;txtHienThiHD=1", "ID1,TienHD,TienTT,TienCL", "ZTHD1 200 0 200")]
        [InlineData(SydaraModType.CongNo, "lblS221_BCCongNoPhaiThuCTiet", "cboMaKH=ZTKH", "SoCT,PSTang,PSGiam,SoDu", "ZTB1 200 0 1700 | ZTT1 0 400 1300")]
        [InlineData(SydaraModType.CongNo, "lblS320_BCCongNoPhaiTraChoNCC", "cboMaKH=ZTNCC", "MaKH,DuDK,PSTang,PSGiam,DuCK", "ZTNCC 2600 1100 1220 2480")]
        [InlineData(SydaraModType.CongNo, "lblS321_BCCongNoPhaiTraCTiet", "cboMaNCC=ZTNCC", "SoCT,PSTang,PSGiam,SoDu", "ZTMH2 1100 0 3700 | ZTTH1 0 220 3480 | ZTC1 0 1000 2480")]
        [InlineData(SydaraModType.CongNo, "lblS322_BCCongNoPhaiTraCTu", "cboMaKH=ZTNCC;txtHienThiHD=1", "ID1,TienHD,TienTT,TienCL", "ZTHDMH2 880 0 880")]
        [InlineData(SydaraModType.CongNo, "lblS323_CongNoPhaiTraNhomNCC", "cboNhomKH=ZTNN", "MaNhom,MaKH,DuDK,DuCK", "ZTNN ZTNCC 2600 2480")]
        [InlineData(SydaraModType.Kho, "lblS407_BCNhapXuatTon", "cboMaHang=ZTNVL;cboMaKho=ZTK1", "MaHang,SLDK,SLNhap,SLXuat,SLTon,TienTon", "ZTNVL 30 10 14 26 2780")]
        [InlineData(SydaraModType.Kho, "lblS408_BCTonKho", "cboMaHang=ZTNVL", "MaKho,SLTon,GiaTB,TienTon", "ZTK1 26 106.92 2780 | ZTK2 4 100 400")]
        [InlineData(SydaraModType.Kho, "lblS409_TheKho", "cboMaHang=ZTNVL", "SoCT,SLNhap,SLXuat,SLTon",
                    "ZTMH2 10 0 40 | ZTXK1 0 8 32 | ZTCK1 4 0 36 | ZTCK1 0 4 32 | ZTTH1 0 2 30 | ZTB1 0 1 29 | ZTNK1 1 0 30")]
        [InlineData(SydaraModType.Kho, "lblS410_SoChiTietHH", "cboMaHang=ZTNVL;cboMaKho=ZTK2", "LoaiCT,SLNhap,SLXuat,SLTon,TienTon", "DauKy 0 0 0 0 | PCK 4 0 4 400 | HDBLe 0 1 3 300 | PNK_HH 1 0 4 400")]
        [InlineData(SydaraModType.ThuChi, "lblS110_SoQuyTienMat", "cboHinhThuc=ZTTM", "SoCT,PSNo,PSCo,SoDu", "ZTT5 70 0 570 | ZTC5 0 20 550")]
        [InlineData(SydaraModType.ThuChi, "lblS111_SoQuyNganHang", "cboHinhThuc=ZTNH", "SoCT,PSNo,PSCo,SoDu", "ZTT1 400 0 10400 | ZTC1 0 1000 9400 | ZTC2 0 250 9150")]
        [InlineData(SydaraModType.ThuChi, "lblS703_THChiPhiDoanhNghiep", "cboMaPhi=ZTCP", "MaPhi,ThanhTien", "ZTCP 250")]
        public void Report_screen_loads_the_period_of_the_test_vouchers(SydaraModType module, string key, string filters, string columns, string expected)
        {
            DataTable t = Load(module, key, filters);
            string[] cols = columns.Split(',');
            // Rows are compared in grid order, so a change in the report's sort alone fails the
            // case.
            Assert.Equal(expected, string.Join(" | ", t.Rows.Cast<DataRow>().Select(r => string.Join(" ", cols.Select(c => Text(r[c]))))));
        }

        [Fact]
        public void Payables_detail_closing_balance_is_the_opening_plus_the_movement()
        {
            // The closing balance field must equal the last running balance of the detail rows:
            // 2600 + 1100 − 1220 = 2480.
            Assert.Equal("2480", Load(SydaraModType.CongNo, "lblS321_BCCongNoPhaiTraCTiet", "cboMaNCC=ZTNCC", f => ScreenDriver.Field<Control>(f, "tlstxt1").Text));
        }

        [Fact]
        public void Stock_card_printed_after_another_warehouse_is_chosen_prints_that_warehouses_balances()
        {
            // The warehouse is changed after F6 has loaded the card, and F9 is pressed without
            // loading again, so the printed header must follow the newly chosen ZTK2.
            DataTable find = Load(SydaraModType.Kho, "lblS409_TheKho", "cboMaHang=ZTNVL", f =>
            {
                ScreenDriver.Field<AdalineComboBox>(f, "cboMaKho").aaValueCode = "ZTK2";
                ScreenDriver.Click(f, "btnF9_Click");
                // F9 leaves a report form open; the last frmReport among the open forms is taken,
                // its dtFind table read, and the form closed.
                var report = Application.OpenForms.OfType<POSReport.frmReport>().Last();
                DataTable t = ScreenDriver.Field<DataSet>(report, "data").Tables["dtFind"];
                report.Close();
                return t;
            });
            // ZTK2 opens the month at 0 and ends at 4 (+4 in, −1 out, +1 in), matching the
            // lblS410_SoChiTietHH case above.
            Assert.Equal("0 4", Text(find.Rows[0]["TonDK"]) + " " + Text(find.Rows[0]["TonCK"]));
        }

        // The totals row (the grid's last row) adds the movement column and leaves the running balance blank.
        [Theory]
        [InlineData(SydaraModType.ThuChi, "lblS111_SoQuyNganHang", "cboHinhThuc=ZTNH", "PSNo,SoDu", "400 ")]
        [InlineData(SydaraModType.Kho, "lblS410_SoChiTietHH", "cboMaHang=ZTNVL;cboMaKho=ZTK2", "SLNhap,SLTon,TienTon", "5  ")]
        public void Totals_row_adds_the_movements_but_not_the_running_balance(SydaraModType module, string key, string filters, string columns, string expected)
        {
            // The reader indexes the grid itself rather than its bound table, because the totals
            // row is read from g's last row.
            Assert.Equal(expected, Load(module, key, filters, f =>
            {
                AdaGrid g = ScreenDriver.Field<AdaGrid>(f, "g");
                // Blank cells give "", so "400 " is PSNo 400 with an empty SoDu, and "5  " is
                // SLNhap 4 + 1 = 5 with SLTon and TienTon empty.
                return string.Join(" ", columns.Split(',').Select(c => Text(g[g.Rows.Count - 1, c])));
            }));
        }
    }
}
