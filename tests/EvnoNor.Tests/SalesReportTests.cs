/*
 * Checks the sales and management report screens against a small set of bills seeded in the
 * database. The fixture writes the bills before the tests and deletes every row keyed with the ZB
 * prefix at both start and end. Each test opens a screen the way its menu item or module loader
 * creates it and sets the period. It then presses F6 through the screen's own handler and sums a
 * column of the grid's DataTable. Some tests also go on to print, export or clear a warning. Tests
 * that add rows or change a system setting use ZB keys or restore the setting, so the shared
 * fixture data stays as described.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using EvnoNor.Modules;
using PrineVo;
using PrineVo.Common.ImportExport;
using PrineVo.Controls.Panel.Model;
using TalriRo;
using TalriRo.Home;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Hóa đơn bán mẫu (mã ZB…, tháng 3/2033): ZBHD1 (khách ZBKH, 2 món + tiền giờ, chiết khấu 30, thuế 36),
    /// ZBHD2 (khách lẻ, thẻ VIP ZBVIP, phí phục vụ 15, thuế 30), ZBHD3 đã hủy; một lon bia trả lại của ZBHD1;
    /// phiếu chi 50 (và một phiếu chi đã hủy); ZBHD4 (tháng 4/2033, món 60.000 và 50.000, chiết khấu 11.000).
    /// Ghi khi bắt đầu và xóa khi xong.
    /// </summary>
    public class SalesReportFixture : IDisposable
    {
        /// <summary>
        /// Each entry is "table:key column", split by Clean. Item and line tables come before their
        /// header tables, and groups and parents come after the rows that point at them.
        /// </summary>
        static readonly string[] Tables =
        {
            "S04T_HOADONBAN_ITEM:ID1", "S04T_HOADONBAN_INFO:ID1", "S04T_PhieuTraHangKH_ITEM:ID1", "S04T_PhieuTraHangKH_INFO:ID1",
            "S05T_ThuChiTien_TM:ID1", "S05T_ThuChiTien:ID1", "S07T_TheVip:MaThe", "S00T_KhachHang:MaKH", "S00T_NhomKH:MaNhom",
            "S00T_KhuVuc:MaKV", "S00T_HangHoa:MaHang", "S00T_NhomHang:MaNhom", "S00T_NhomHangCha:MaNhomCha"
        };

        public SalesReportFixture()
        {
            // Clearing first means rows left by an earlier run can neither collide with these keys
            // nor inflate the expected totals.
            Clean();
            // The statements run in order, so parent rows such as groups, items, area and customer
            // exist before the bills and lines that name them.
            foreach (string sql in new[]
            {
                "insert into S00T_NhomHangCha(MaNhomCha, TenNhomCha_V) values ('ZBNC', 'Thực đơn ZB')",
                "insert into S00T_NhomHang(MaNhom, TenNhom_V, MaNhomCha, STTu) values ('ZBN1', 'Món chính ZB', 'ZBNC', 1), ('ZBN2', 'Đồ uống ZB', 'ZBNC', 2)",
                "insert into S00T_HangHoa(MaHang, TenHang_V, DVT, NhomHang, LoaiHH) values ('ZBH1', 'Bò lúc lắc ZB', 'dĩa', 'ZBN1', 1), ('ZBH2', 'Bia ZB', 'lon', 'ZBN2', 1)",
                "insert into S00T_KhuVuc(MaKV, TenKV_V, SuDung) values ('ZBKV', 'Sân vườn ZB', 1)",
                "insert into S00T_NhomKH(MaNhom, TenNhom_V) values ('ZBNK', 'Khách quen ZB')",
                // chỉ tiêu doanh số 300: hóa đơn ZBHD1 (396) bật cờ cảnh báo
                "insert into S00T_KhachHang(MaKH, TenKH_V, NhomKH, LoaiKH, SinhNhat, ChiTieuDoanhSo, SuDung) values ('ZBKH', 'Chị Lan ZB', 'ZBNK', 4, '1990-03-15', 300, 1)",
                "insert into S07T_TheVip(MaThe, TenThe_V, SuDung) values ('ZBVIP', 'Thẻ ZB', 1)",
                "insert into S04T_HOADONBAN_INFO(ID1, ID2, NgayHT, MaKV, MaBan, MaKH, MaNVLap, MaTheVip, TienHang, TienCK, TienPhiPhucVu, TienThue, TongTien, Huy) values " +
                "('ZBHD1', 'ZBB1', '2033-03-10 12:00', 'ZBKV', 'B1', 'ZBKH', 'admin', null, 390, 30, 0, 36, 396, 0), " +
                "('ZBHD2', 'ZBB2', '2033-03-11 19:30', 'ZBKV', 'B2', 'KhachLe', 'admin', 'ZBVIP', 300, 0, 15, 30, 345, 0), " +
                "('ZBHD3', 'ZBB3', '2033-03-11 20:00', 'ZBKV', 'B1', 'ZBKH', 'admin', 'ZBVIP', 5000, 0, 0, 0, 5000, 1), " +
                "('ZBHD4', 'ZBB4', '2033-04-05 12:00', 'ZBKV', 'B1', 'KhachLe', 'admin', null, 110000, 11000, 0, 0, 99000, 0)",
                "insert into S04T_HOADONBAN_ITEM(ID1, MaHang, SoLuong, GiaBan, GiaVon, TienHang, TienCK, ThanhTien, MaKho, Huy) values " +
                "('ZBHD1', 'ZBH1', 2, 100, 40, 200, 0, 200, 'KBH', 0), ('ZBHD1', 'ZBH2', 5, 20, 8, 100, 10, 90, 'KBH', 0), ('ZBHD1', 'TienGio', 2, 50, 0, 100, 0, 100, '', 0), " +
                "('ZBHD2', 'ZBH1', 1, 100, 40, 100, 0, 100, 'KBH', 0), ('ZBHD2', 'ZBH2', 10, 20, 8, 200, 0, 200, 'KBH', 0), ('ZBHD3', 'ZBH1', 50, 100, 40, 5000, 0, 5000, 'KBH', 0), " +
                "('ZBHD4', 'ZBH1', 1, 60000, 0, 60000, 0, 60000, 'KBH', 0), ('ZBHD4', 'ZBH2', 1, 50000, 0, 50000, 0, 50000, 'KBH', 0)",
                "insert into S04T_PhieuTraHangKH_INFO(ID1, ID2, NgayHT, MaKH, TongTien, Huy) values ('ZBHD1', 'ZBB1', '2033-03-10 12:00', 'ZBKH', 20, 0)",
                "insert into S04T_PhieuTraHangKH_ITEM(ID1, MaHang, SoLuong, GiaBan, ThanhTien, MaKho, Huy) values ('ZBHD1', 'ZBH2', 1, 20, 20, 'KBH', 0)",
                "insert into S05T_ThuChiTien(ID1, ID2, ThuChi, LoaiPhieu, HinhThuc, NgayHT, TongTien, Huy) values ('ZBPC1', 'ZBC1', 'Chi', 'CTK', 'TM', '2033-03-12', 50, 0), ('ZBPC2', 'ZBC2', 'Chi', 'CTK', 'TM', '2033-03-12', 999, 1)",
                "insert into S05T_ThuChiTien_TM(ID1, ThuChi, MaPhi, TongTien) values ('ZBPC1', 'Chi', 'ZBCP', 50), ('ZBPC2', 'Chi', 'ZBCP', 999)"
            })
                Db.QueryNonQuery(sql);
        }

        static void Clean()
        {
            foreach (string t in Tables)
            {
                string[] p = t.Split(':');
                // The filter matches every seeded key, including rows tests add themselves (ZBHD5,
                // ZBKH2), because they all start with ZB.
                Db.QueryNonQuery("delete from " + p[0] + " where " + p[1] + " like 'ZB%'");
            }
        }

        public void Dispose()
        {
            // Deletes the same rows again so the database is left as it was before the class ran.
            Clean();
        }
    }

    /// <summary>
    /// A named xUnit collection: tests sharing it run one after another, never in parallel.
    /// </summary>
    [Collection("Setting.xml")]
    public class SalesReportTests : IClassFixture<SalesReportFixture>
    {
        /// <summary>
        /// March 2033 takes in ZBHD1 to ZBHD3 and the return and expense slips, and leaves out
        /// ZBHD4, which falls in April.
        /// </summary>
        static readonly DateTime Tu = new DateTime(2033, 3, 1), Den = new DateTime(2033, 3, 31);

        // The form a menu item creates, shown as the program shows it, over March 2033.
        static Form Open(SydaraModType module, string key)
        {
            Form f = ScreenDriver.OpenMenuItem(module, key);
            // Sets the period after the form is shown.
            Ky(f);
            return f;
        }

        static void Ky(Form f)
        {
            ScreenDriver.Field<AdaDateTimePicker>(f, "dtpTuNgay").Value = Tu;
            ScreenDriver.Field<AdaDateTimePicker>(f, "dtpDenNgay").Value = Den;
            // GetField looks only at the form's own type, unlike ScreenDriver.Field. A form
            // without a numNam01 NumericUpDown gets null here, so the year boxes are set only on
            // screens that have both.
            if (f.GetType().GetField("numNam01", BindingFlags.Instance | BindingFlags.NonPublic)?.FieldType == typeof(NumericUpDown))
                ScreenDriver.Field<NumericUpDown>(f, "numNam01").Value = ScreenDriver.Field<NumericUpDown>(f, "numNam02").Value = 2033;
        }

        // F6, then the rows the grid shows.
        static DataTable F6(Form f, string grid = "g")
        {
            // Calls the F6 handler directly with a null sender, as a click would.
            ScreenDriver.Click(f, "btnF6_Click");
            // The grid's DataSource must be a DataTable, or the cast throws.
            return (DataTable)ScreenDriver.Field<AdaGrid>(f, grid).DataSource;
        }

        static decimal Sum(DataTable t, string col)
        {
            // Skips DBNull cells so blank totals don't throw, and an empty table sums to 0.
            return t.Rows.Cast<DataRow>().Where(r => r[col] != DBNull.Value).Sum(r => Convert.ToDecimal(r[col]));
        }

        // One case per menu job: the column's total over the test bills (cancelled ZBHD3 left out).
        [Theory]
        [InlineData(SydaraModType.BanHang, "lblS210_BCChiTietHangBan", "TienVon", 240)]            // 3 x 40 + 15 x 8
        [InlineData(SydaraModType.BanHang, "lblS211_BCChiTietHangPTLaiLo", "LaiGop", 420)]         // 690 - 30 - 240
        [InlineData(SydaraModType.BanHang, "lblS224_BCChiTietHangBanTheoNhomHang", "ThueGTGT", 66)]
        [InlineData(SydaraModType.BanHang, "lblS222_BCBanHangNhomTheoKhuVuc", "Total", 726)]        // 741 less the 15 service fee
        [InlineData(SydaraModType.BanHang, "lblS212_BCBanHangNhomKH", "TienCKHoaDon", 30)]
        [InlineData(SydaraModType.BanHang, "lblS213_SoChiTietHangBan", "TongTien", 741)]
        [InlineData(SydaraModType.BanHang, "lblS214_DoanhSoBH", "TienGio", 100)]
        [InlineData(SydaraModType.BanHang, "lblS215_TongHopBH", "Total", 741)]
        [InlineData(SydaraModType.BanHang, "lblS216_DoanhThuTheoNgay", "10/03/2033", 396)]          // the day's column adds up to its bill
        [InlineData(SydaraModType.BanHang, "lblS217_BCTraMon", "TongTien", 20)]
        [InlineData(SydaraModType.BanHang, "lblS224_BCDoanhThuNhomTheoNgay", "TongTien", 741)]
        [InlineData(SydaraModType.BanHang, "lblS225_BCDoanhThuNhomTheoThang", "TienCK", 30)]
        [InlineData(SydaraModType.BanHang, "lblS226_BCDoanhThuNhomTheoNam", "PhiPhucVu", 15)]
        [InlineData(SydaraModType.BanHang, "lblS226_BCDoanhThuPhong", "SoGio", 2)]
        [InlineData(SydaraModType.BanHang, "lblS228_ExportChiTietBanHang", "TongTien", 741)]
        [InlineData(SydaraModType.BanHang, "lblS226_BCTongHopNhaHang", "TienThue", 66)]             // tax shares add up
        [InlineData(SydaraModType.BanHang, "lblS226_BCTongSoGioHat", "ThanhTien", 100)]
        [InlineData(SydaraModType.BanHang, "lblS229_TongHopDoanhSoKH", "SoTien", 741)]              // S10F_BC_TongHopDoanhSoKH
        [InlineData(SydaraModType.QuanTri, "lblS701_BCChiPhiTheoBP", "TongTien", 345)]              // card ZBVIP
        [InlineData(SydaraModType.QuanTri, "lblS704_BKChungTuTheoMaPhi", "TongTien", 345)]
        public void Report_loads_the_totals_of_the_test_bills(SydaraModType module, string key, string column, double total)
        {
            using (Form f = Open(module, key))
            {
                // Management reports are filtered to card ZBVIP. Only ZBHD2 (345) carries it once
                // the cancelled ZBHD3 is left out.
                if (module == SydaraModType.QuanTri)
                    ScreenDriver.Field<AdalineComboBox>(f, "cboTheVip").aaValueCode = "ZBVIP";
                // InlineData can't carry decimal constants, so the expected total arrives as a
                // double and is cast here.
                Assert.Equal((decimal)total, Sum(F6(f), column));
            }
        }

        // The bill discount is spread over the lines exactly: 6,000 and 5,000, not 6,000.0001.
        [Theory]
        [InlineData("lblS211_BCChiTietHangPTLaiLo", "LaiGop")] // S10 line procedure
        [InlineData("lblS226_BCTongHopNhaHang", "Total")]      // S00S_BaoCaoTongHop
        public void Bill_discount_shares_leave_no_rounding_residue(string key, string column)
        {
            // Opens the screen without Open, so the March period is never set, and April is set
            // instead.
            using (Form f = ScreenDriver.OpenMenuItem(SydaraModType.BanHang, key))
            {
                ScreenDriver.Field<AdaDateTimePicker>(f, "dtpTuNgay").Value = new DateTime(2033, 4, 1);
                ScreenDriver.Field<AdaDateTimePicker>(f, "dtpDenNgay").Value = new DateTime(2033, 4, 30);
                // ZBHD4: 110,000 less 11,000 is 99,000. Its shares are 11,000 × 60/110 = 6,000 and
                // 11,000 × 50/110 = 5,000.
                Assert.Equal(99000m, Sum(F6(f), column));
            }
        }

        // With the hour box off the whole last day counts: a room bill at 23:30 is in.
        [Fact]
        public void Room_revenue_without_the_hour_filter_keeps_the_late_bill()
        {
            // A May bill ending at 23:30 on the 31st. It starts with ZB, so the fixture's cleanup
            // removes it.
            Db.QueryNonQuery("insert into S04T_HOADONBAN_INFO(ID1, ID2, NgayHT, MaKV, MaBan, MaKH, MaNVLap, TienHang, TienCK, TienPhiPhucVu, TienThue, TongTien, Huy) values ('ZBHD5', 'ZBB5', '2033-05-31 23:30', 'ZBKV', 'B1', 'KhachLe', 'admin', 100, 0, 0, 0, 100, 0)");
            // The hour line's quantity 2 is the SoGio the room report must show.
            Db.QueryNonQuery("insert into S04T_HOADONBAN_ITEM(ID1, MaHang, SoLuong, GiaBan, GiaVon, TienHang, TienCK, ThanhTien, MaKho, Huy) values ('ZBHD5', 'TienGio', 2, 50, 0, 100, 0, 100, '', 0)");
            using (Form f = ScreenDriver.OpenMenuItem(SydaraModType.BanHang, "lblS226_BCDoanhThuPhong"))
            {
                ScreenDriver.Field<AdaDateTimePicker>(f, "dtpTuNgay").Value = new DateTime(2033, 5, 1);
                // The end date is the plain day 31/05 with no hour, yet the 23:30 bill must still
                // count.
                ScreenDriver.Field<AdaDateTimePicker>(f, "dtpDenNgay").Value = new DateTime(2033, 5, 31);
                Assert.Equal(2m, Sum(F6(f), "SoGio"));
            }
        }

        [Fact]
        public void Line_shares_of_discount_fee_and_tax_add_up_to_each_bill_and_the_time_filter_keeps_the_evening_bill()
        {
            using (Form f = Open(SydaraModType.BanHang, "lblS228_ExportChiTietBanHang"))
            {
                // Groups the export's lines by bill and sums four columns per bill. With the
                // "0.###" format a whole sum prints as "36", and a share that doesn't add up
                // exactly shows up as extra decimals.
                var bills = F6(f).Rows.Cast<DataRow>().GroupBy(r => r["ID1"].ToString())
                                 .ToDictionary(b => b.Key, b => string.Join(" ", new[] { "CKHoaDon", "PhiPhucVu", "TienThue", "TongTien" }
                                                                      .Select(c => b.Sum(r => Convert.ToDecimal(r[c])).ToString("0.###"))));
                // ZBHD3 is cancelled and ZBHD4 is in April, so only these two bills may appear.
                Assert.Equal(new[] { "ZBHD1", "ZBHD2" }, bills.Keys.OrderBy(k => k));
                // ZBHD1's header: discount 30, no fee, tax 36, total 396. The line shares must add
                // back to exactly these.
                Assert.Equal("30 0 36 396", bills["ZBHD1"]);
                Assert.Equal("0 15 30 345", bills["ZBHD2"]);
            }
            using (Form f = Open(SydaraModType.BanHang, "lblS210_BCChiTietHangBan"))
            {
                // Turning on the hour filter and choosing 18 to 23 keeps ZBHD2 (19:30) and drops
                // ZBHD1 (12:00).
                ScreenDriver.Field<CheckBox>(f, "chkTimKiemTheoGio").Checked = true;
                ScreenDriver.Field<ComboBox>(f, "cboGioTu").SelectedValue = "18";
                ScreenDriver.Field<ComboBox>(f, "cboGioDen").SelectedValue = "23";
                // Expects the evening bill's 345 less its 15 service fee.
                Assert.Equal(345m - 15m, Sum(F6(f), "TongTien"));
            }
        }

        [Fact]
        public void Print_preview_and_Excel_show_what_the_screen_loads()
        {
            // Message boxes raised while printing or exporting are answered automatically, so the
            // handlers return.
            using (new MsgAnswer())
            {
                using (Form f = Open(SydaraModType.BanHang, "lblS211_BCChiTietHangPTLaiLo"))
                {
                    F6(f);
                    // F9 opens the print preview as a separate form.
                    ScreenDriver.Click(f, "btnF9_Click");
                    // Last() takes the newest report form, the one F9 just opened.
                    var report = Application.OpenForms.OfType<POSReport.frmReport>().Last();
                    // The preview's dtInfo table must carry the same 420 gross profit the grid
                    // showed.
                    Assert.Equal(420m, Sum(ScreenDriver.Field<DataSet>(report, "data").Tables["dtInfo"], "LaiGop"));
                    // Closed by hand, since it isn't disposed with the screen.
                    report.Close();
                }
                using (Form f = Open(SydaraModType.BanHang, "lblS216_DoanhThuTheoNgay"))
                {
                    F6(f);
                    ScreenDriver.Click(f, "btnF8_Click");
                    // F8 writes a workbook named after the form into the export folder. Opening it
                    // inside using releases the file afterwards.
                    using (var wb = new XLWorkbook(Path.Combine(ExportUtils.ExportFolder, f.Name + ".xlsx")))
                    {
                        // the day columns' headings stay text, not dates read month first
                        Assert.Contains(wb.Worksheet(1).Row(1).CellsUsed(), c => c.DataType == XLDataType.Text && c.GetString() == "11/03/2033");
                    }
                }
                // grouped by customer, the sales report is exported under its own name
                using (Form f = Open(SydaraModType.BanHang, "lblS214_DoanhSoBH"))
                {
                    string path = Path.Combine(ExportUtils.ExportFolder, "S10F_BCDoanhSoNhaHang_KhachHang.xlsx");
                    // Deleting first means the Exists check below proves this export wrote the
                    // file.
                    File.Delete(path);
                    // Choosing the customer grouping makes F8 use the customer-specific file name.
                    ScreenDriver.Field<RadioButton>(f, "radKhachHang").Checked = true;
                    ScreenDriver.Click(f, "btnF8_Click");
                    Assert.True(File.Exists(path));
                }
            }
        }

        [Fact]
        public void Business_result_profit_is_revenue_less_cost_less_expenses_from_the_menu_and_the_loader()
        {
            // Finds the loader by its full name in the assembly that holds ModuleConfig.
            Type loader = typeof(ModuleConfig).Assembly.GetType("EvnoNor.Modules.ModuleLoader");
            // The true argument lets Activator use a non-public constructor. The loader method
            // takes no arguments and returns the screen.
            var fromLoader = (Form)loader.GetMethod("S10F_BC_KetQuaKinhDoanh").Invoke(Activator.CreateInstance(loader, true), null);
            // Both the menu's form and the loader's form must give the same figures.
            foreach (Form f in new[] { Open(SydaraModType.QuanTri, "lblS702_BCKetQuaKD"), fromLoader })
            {
                using (f)
                {
                    // Only the menu path shows its form, so the loader's form is shown here before
                    // the period is set.
                    f.Show();
                    Ky(f);
                    // Keys the rows by MaSo. A repeated code would make ToDictionary throw.
                    var so = F6(f).Rows.Cast<DataRow>().ToDictionary(r => r["MaSo"].ToString(), r => Convert.ToDecimal(r["SoTien"]));
                    // 690 - 30 + 15 = 675 and 675 - 240 = 435. The 50 is ZBPC1 only, because the
                    // cancelled 999 slip is left out.
                    Assert.Equal(new decimal[] { 690, 30, 15, 675, 240, 435, 50 }, new[] { "01", "02", "03", "10", "11", "20", "21" }.Select(m => so[m]));
                    // Codes 22 and 30 must also be present, or the lookup throws.
                    Assert.Equal(so["20"] - so["21"] - so["22"], so["30"]);
                }
            }
        }

        [Fact]
        public void Reminder_lists_the_birthday_and_the_customer_past_the_sales_target_and_clears_the_warning()
        {
            using (new MsgAnswer())
            using (Form f = Open(SydaraModType.QuanTri, "lblS705_NhacNhoSinhNhat"))
            {
                // Single fails unless exactly one row is for ZBKH, whose birthday, 15 March, falls
                // in the period.
                var sinhNhat = F6(f).Rows.Cast<DataRow>().Single(r => r["MaKH"].ToString() == "ZBKH");
                // The birthday is shown in the report's year, 2033, not the birth year 1990.
                Assert.Equal(new DateTime(2033, 3, 15), Convert.ToDateTime(sinhNhat["NgaySinhNhat"]));
                ScreenDriver.Click(f, "btnSearchDoanhSo_Click");
                // The sales check fills a second grid, gDoanhSo.
                var canhBao = ((DataTable)ScreenDriver.Field<AdaGrid>(f, "gDoanhSo").DataSource).Rows.Cast<DataRow>().Single(r => r["MaKH"].ToString() == "ZBKH");
                // 396 is ZBHD1 alone, with the cancelled 5,000 excluded, and it exceeds the
                // customer's target of 300.
                Assert.Equal(396m, Convert.ToDecimal(canhBao["DoanhSo"]));
                // F4 must reset the customer's warning flag in the database, checked by reading
                // the row back.
                ScreenDriver.Click(f, "btnF4_Click");
                Assert.Equal(0, Convert.ToInt32(Db.QueryScalar("select isCanhBaoDoanhSo from S00T_KhachHang where MaKH = 'ZBKH'")));
            }
        }

        [Fact]
        public void Birthday_check_before_the_reminder_opens_looks_the_set_days_ahead()
        {
            // A customer whose birthday falls two days from today, whatever day the test runs.
            Db.QueryNonQuery("insert into S00T_KhachHang(MaKH, TenKH_V, LoaiKH, SinhNhat, SuDung) values ('ZBKH2', 'Anh Nam ZB', 4, @D, 1)",
                             "@D", SqlDbType.DateTime, DateTime.Today.AddDays(2).AddYears(-30));
            // Keeps the current setting so it can be put back.
            object ngay = Db.QueryScalar("select GiaTri from S00T_HeThong where MaTS = 'NhacNhoSinhNhat'");
            Db.QueryNonQuery("update S00T_HeThong set GiaTri = '3' where MaTS = 'NhacNhoSinhNhat'");
            // Reloads the settings so the new 3-day window is seen by the form.
            ThamSoHeThong.Load();
            try
            {
                // Calls the form's private check by reflection. The birthday is 2 days ahead,
                // inside the 3-day window, so it must return true.
                using (var f = new S10_BaoCao.S10F_NhacNhoSinhNhat())
                    Assert.True((bool)f.GetType().GetMethod("aaKiemTraDanhSachSinhNhat", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null));
            }
            finally
            {
                // Restores the saved value and removes the extra customer even if the assertion
                // failed.
                Db.QueryNonQuery("update S00T_HeThong set GiaTri = @V where MaTS = 'NhacNhoSinhNhat'", "@V", SqlDbType.NVarChar, ngay);
                Db.QueryNonQuery("delete from S00T_KhachHang where MaKH = 'ZBKH2'");
                // Reloads again so later tests see the restored setting.
                ThamSoHeThong.Load();
            }
        }
    }
}
