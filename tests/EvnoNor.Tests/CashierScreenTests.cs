/*
 * Sets up a throwaway dining area with its tables, goods and prices, then drives the cashier
 * screen through its private event handlers to check that bills, payments, table moves, splits,
 * discounts and hotel or karaoke features reach the database. CashierScreenFixture builds this
 * data once for the class and removes it in Dispose, where it also puts the invoice counters back.
 * Each test opens a screen built for one SoftType through Create or Open and acts on it with
 * PickTable, DoubleClickDish, TypeDish and MoveTo. Each dialog the screen raises is handed to a
 * MsgAnswer callback, which answers or closes it. The Bill, Lines and direct queries then read
 * back what was stored.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EvnoNor.Modules;
using PrineVo;
using S04_BanHang;
using TalriRo;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Khu vực ZQKV (máy in xem trước, bảng giá BG01 cả ngày), bàn ZQB1..ZQB3 và hai món ZQM1 (10 000),
    /// ZQM2 (25 000) cho màn hình thu ngân; bộ đếm hóa đơn trả lại như cũ khi xong.
    /// </summary>
    public class CashierScreenFixture : IDisposable
    {
        /// <summary>
        /// Invoice counter rows captured before any test runs, so Dispose can write the same values
        /// back after the tests have issued real invoice numbers.
        /// </summary>
        readonly DataTable counters, dayCounters;

        /// <summary>
        /// xUnit builds one instance for the whole test class before its first test and disposes it
        /// after the last, so every table and dish here is shared by all tests.
        /// </summary>
        public CashierScreenFixture()
        {
            counters = Db.QueryReturnTable("select MaCounter, SoID1, SoID2 from sys_Counter where MaCounter in ('HDBanLe', 'PhieuThuTien')");
            // Only day counters from yesterday onward are kept, the same window Dispose deletes
            // and refills, so older days are never touched.
            dayCounters = Db.QueryReturnTable("select MaCounter, Ngay, SoID2 from sys_CounterNgay where Ngay >= curdate() - interval 1 day");
            // Runs before any insert so that rows left by an earlier run that stopped midway do
            // not cause duplicate keys.
            Clean();
            // The area's printer is the first entry of the installed printer list.
            string printer = AdalineSetting.LayDSMayIn()[0].ToString();
            Db.QueryNonQuery("insert into S00T_KhuVuc(MaKV, TenKV_V, STTu, SuDung, MayIn) values ('ZQKV', 'Khu ZQ', 99, 1, @P)", "@P", SqlDbType.NVarChar, printer);
            // Creates 30 tables, ZQB1 to ZQB30, so most tests get a table of their own and do not
            // see each other's bills. The second area ZQK2 uses its own price list ZQBG, whose
            // prices sit in a ZQBG column of S00T_BangGia. Any price rows already present for ZQ
            // goods are cleared before the single insert, which gives ZQM1 10000 and ZQM2 25000 in
            // BG01, and 8000 and 20000 in ZQBG.
            foreach (string sql in new[]
            {
                "insert into S00T_Ban(MaKV, MaBan) values " + string.Join(", ", Enumerable.Range(1, 30).Select(i => "('ZQKV', 'ZQB" + i + "')")),
                "insert into S00T_LienKetBG(MaKV, MaThoiDiem, MaBG) values ('ZQKV', 'TD01', 'BG01')",
                "insert into S00T_KhuVuc(MaKV, TenKV_V, STTu, SuDung, MayIn) values ('ZQK2', 'Khu ZQ2', 98, 1, '" + printer + "')",
                "insert into S00T_Ban(MaKV, MaBan) values ('ZQK2', 'ZQ2B1')",
                "call S00S_Insert_DMBangGia('ZQBG', 'Giá ZQ2', '', 99)",
                "insert into S00T_LienKetBG(MaKV, MaThoiDiem, MaBG) values ('ZQK2', 'TD01', 'ZQBG')",
                "insert into S00T_NhomHang(MaNhom, TenNhom_V, STTu) values ('ZQN', 'Nhóm ZQ', 99)",
                "insert into S00T_HangHoa(MaHang, TenHang_V, DVT, NhomHang, LoaiHH, CachTinhGiaVon, STTu, SuDung, TinhTonKho, HienThi, NgayTao) values " +
                    "('ZQM1', 'Cà phê ZQ', 'Ly', 'ZQN', 0, 'TB', 1, 1, 0, 1, NOW()), ('ZQM2', 'Bánh ZQ', 'Cái', 'ZQN', 0, 'TB', 2, 1, 0, 1, NOW())",
                "delete from S00T_BangGia where MaHang like 'ZQ%'",
                "insert into S00T_BangGia(MaHang, BG01, ZQBG) values ('ZQM1', 10000, 8000), ('ZQM2', 25000, 20000)"
            })
                Db.QueryNonQuery(sql);
        }

        /// <summary>
        /// Removes everything the tests can leave behind for areas ZQKV and ZQK2: finished and open
        /// bills, the move and merge log, cash slips, bookings, hourly rates, goods, tables, areas
        /// and the ZQBG price list.
        /// </summary>
        public static void Clean()
        {
            // Item rows are found through their bill header, so each item delete must run while
            // its header still exists; the order of the list below keeps this.
            const string bills = "select ID1 from S04T_HOADONBAN_INFO where MaKV in ('ZQKV', 'ZQK2')";
            const string tmp = "select ID1 from S04T_HOADONBAN_INFO_tmp where MaKV in ('ZQKV', 'ZQK2')";
            // The price-list row and its column are removed last, after the S00T_BangGia rows that
            // use it.
            foreach (string sql in new[]
            {
                "delete from S04T_HOADONBAN_ITEM where ID1 in (" + bills + ")", "delete from S04T_HOADONBAN_INFO where MaKV in ('ZQKV', 'ZQK2')",
                "delete from S04T_HOADONBAN_ITEM_tmp where ID1 in (" + tmp + ")", "delete from S04T_HOADONBAN_INFO_tmp where MaKV in ('ZQKV', 'ZQK2')",
                "delete from S04T_LogChuyenGopBan where KhuVucCu = 'ZQKV'",
                "delete from S05T_ThuChiTien_TM where Field4 = 'ZQKV'", "delete from S05T_ThuChiTien where Field4 = 'ZQKV'",
                "delete from S04T_DATPHONG where MaKV = 'ZQKV'", "delete from S00T_KhachHang where MaKH = 'ZQKH'",
                "delete from S00T_ThietLapTienGioNgayThuong where MaKV = 'ZQKV'", "delete from S00T_ThietLapTienGioNgayLe_CuoiTuan where MaKV = 'ZQKV'",
                "delete from S00T_BangGia where MaHang like 'ZQ%'", "delete from S00T_HangHoa where MaHang like 'ZQ%'",
                "delete from S00T_NhomHang where MaNhom = 'ZQN'", "delete from S00T_LienKetBG where MaKV in ('ZQKV', 'ZQK2')",
                "delete from S00T_Ban where MaKV in ('ZQKV', 'ZQK2')", "delete from S00T_KhuVuc where MaKV in ('ZQKV', 'ZQK2')",
                "delete from S00T_DMBangGia where MaBG = 'ZQBG'", "alter table S00T_BangGia drop column if exists ZQBG"
            })
                Db.QueryNonQuery(sql);
        }

        /// <summary>
        /// Cleans first and then restores the counters. Saved values are written back even when
        /// tests consumed several invoice numbers.
        /// </summary>
        public void Dispose()
        {
            Clean();
            // Only counters that existed at capture time are restored; this updates existing rows
            // and does not recreate missing ones.
            foreach (DataRow r in counters.Rows)
                Db.QueryNonQuery("update sys_Counter set SoID1 = @ID1, SoID2 = @ID2 where MaCounter = @Ma",
                    "@ID1", SqlDbType.Int, r["SoID1"], "@ID2", SqlDbType.Int, r["SoID2"], "@Ma", SqlDbType.NVarChar, r["MaCounter"]);
            // Số hóa đơn theo ngày: trả lại như cũ.
            Db.QueryNonQuery("delete from sys_CounterNgay where Ngay >= curdate() - interval 1 day");
            // Rows captured before the tests are inserted again with their original values, which
            // undoes any numbers issued today.
            foreach (DataRow r in dayCounters.Rows)
                Db.QueryNonQuery("insert into sys_CounterNgay(MaCounter, Ngay, SoID2) values (@Ma, @Ngay, @So)",
                    "@Ma", SqlDbType.NVarChar, r["MaCounter"], "@Ngay", SqlDbType.DateTime, r["Ngay"], "@So", SqlDbType.BigInt, r["SoID2"]);
        }
    }

    /// <summary>
    /// xUnit runs tests in the same named collection one at a time. Create rewrites the SoftType
    /// entry of the settings file, so test classes sharing this name never change it at the same
    /// time.
    /// </summary>
    [Collection("Setting.xml")]
    public class CashierScreenTests : IClassFixture<CashierScreenFixture>
    {
        /// <summary>Màn hình thu ngân như nút "Thu ngân" tạo ra (theo SoftType).</summary>
        static Form Create(string softType = "BILL")
        {
            // A missing value is read as null and later restored as "BILL".
            string old = XmlHelper.GetSettingValue("SoftType");
            try
            {
                // The setting must be saved before ModuleConfig and the system parameters are
                // reloaded, because the form the loader returns depends on them. For example,
                // "HOTEL" yields S04F_HoaDonBanKS.
                XmlHelper.SaveSettingValue("SoftType", softType);
                new ModuleConfig().Load();
                ThamSoHeThong.Load();
                return App.modLoader.S04F_HoaDonBan();
            }
            finally
            {
                // Runs even when building the form throws. The form already built keeps the
                // configuration loaded for softType.
                XmlHelper.SaveSettingValue("SoftType", old ?? "BILL");
            }
        }

        /// <summary>
        /// Showing the form and pumping the message queue lets its load handlers fill the table,
        /// dish and item grids before a test reads them.
        /// </summary>
        static Form Open(string softType = "BILL")
        {
            Form f = Create(softType);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Reaches private event handlers by name through reflection. A name that is not found
        /// makes GetMethod return null and the call fail with NullReferenceException. Exceptions
        /// thrown by the handler arrive wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>
        /// One shared left single click at point 0,0, passed to every mouse handler that is invoked
        /// by hand.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        /// <summary>Chọn bàn như nhấp chuột vào ô bàn trên lưới bàn.</summary>
        static void PickTable(Form f, string maBan)
        {
            // Scans every cell from row 1 and column 1, skipping row and column 0. A cell matches
            // only when its text is the table code and its row's MaKV is ZQKV, so same-named
            // tables in other areas are ignored.
            var g = ScreenDriver.Field<AdaGrid>(f, "gTable");
            for (int r = 1; r < g.Rows.Count; r++)
                for (int c = 1; c < g.Cols.Count; c++)
                    if (Convert.ToString(g[r, c]) == maBan && Convert.ToString(g[r, "MaKV"]) == "ZQKV")
                    {
                        // The grid cursor is placed on the found cell before the mouse handler
                        // runs, since the handler is given no position of its own.
                        g.Row = r; g.Col = c;
                        Call(f, "gTable_MouseDown", null, Left);
                        Application.DoEvents();
                        return;
                    }
            // Reached only when no cell matched, for example a table code that the fixture never
            // created.
            throw new InvalidOperationException("Không thấy bàn " + maBan);
        }

        /// <summary>Nhấp đôi vào món trên lưới món.</summary>
        static void DoubleClickDish(Form f, string maHang)
        {
            var g = ScreenDriver.Field<AdaGrid>(f, "gDish");
            // Rows are searched from 1. First throws InvalidOperationException when the dish is
            // not in the grid.
            int r = Enumerable.Range(1, g.Rows.Count - 1).First(i => Convert.ToString(g[i, "MaHang"]) == maHang);
            g.Row = r;
            Call(f, "gDish_MouseDoubleClick", null, Left);
        }

        /// <summary>Gõ mã món, số lượng rồi Enter.</summary>
        static void TypeDish(Form f, string maHang, string qty)
        {
            var box = ScreenDriver.Field<AdaAutoCompleteTextBox>(f, "txtDishID");
            // The autocomplete box keeps its input in an inner TextBox named txt. Enter is sent to
            // that box's own key handler to choose the dish, and only then are the quantity and
            // its Enter sent.
            ScreenDriver.Field<TextBox>(box, "txt").Text = maHang;
            Call(box, "Txt_KeyDown", null, new KeyEventArgs(Keys.Return));
            ScreenDriver.Field<AdaTextBox>(f, "txtQty").Text = qty;
            Call(f, "txtQty_aaKeyDown", null, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Only the table code is passed as a parameter; the table name is joined into the SQL
        /// text. Passing "S04T_HOADONBAN_INFO_tmp" reads open bills instead of finished ones.
        /// </summary>
        static DataTable Bill(string maBan, string table = "S04T_HOADONBAN_INFO")
        {
            return Db.QueryReturnTable("select * from " + table + " where MaKV = 'ZQKV' and MaBan = @B", "@B", SqlDbType.NVarChar, maBan);
        }

        /// <summary>
        /// The usual MsgAnswer callback, which closes any dialog it is given without answering it.
        /// </summary>
        static void CloseDialogs(Form f)
        {
            f.Close();
        }

        static string[] Lines(string maBan)
        {
            // Reads the open lines of one ZQKV table as "MaHang|quantity|TrangThai". Quantity goes
            // through double, so 1.0 prints as "1". Sorting by code and then by status gives
            // assertions a fixed order, for example "ZQM2|1|0" before "ZQM2|1|2".
            return Db.QueryReturnTable("select i.MaHang, i.SoLuong, i.TrangThai from S04T_HOADONBAN_ITEM_tmp i join S04T_HOADONBAN_INFO_tmp h on h.ID1 = i.ID1 " +
                "where h.MaKV = 'ZQKV' and h.MaBan = @B order by i.MaHang, i.TrangThai", "@B", SqlDbType.NVarChar, maBan)
                .Rows.Cast<DataRow>().Select(r => r[0] + "|" + Convert.ToDouble(r[1]) + "|" + r[2]).ToArray();
        }

        [Fact]
        public void Bill_add_dishes_print_and_pay_saves_the_total()
        {
            using (var msg = new MsgAnswer(CloseDialogs))
            using (Form f = Open())
            {
                // The day's invoice number that the next payment should take.
                string before = ModCounter.GetCounterNgay("HDBanLe", DateTime.Now);
                PickTable(f, "ZQB1");
                DoubleClickDish(f, "ZQM1");
                TypeDish(f, "ZQM2", "2");
                Call(f, "btnF9_Click", null, EventArgs.Empty);
                Call(f, "btnF4_Click", null, EventArgs.Empty);

                DataTable info = Bill("ZQB1");
                Assert.Single(info.Rows);
                // ZQM1 once at 10000 plus ZQM2 twice at 25000 gives 10000 + 50000 = 60000.
                Assert.Equal(60000m, Convert.ToDecimal(info.Rows[0]["TongTien"]));
                Assert.Equal(2, Convert.ToInt32(info.Rows[0]["TrangThai"]));
                // Once paid, the bill is gone from the open-bill table and exists only as a
                // finished bill.
                Assert.Empty(Bill("ZQB1", "S04T_HOADONBAN_INFO_tmp").Rows);
                // The day's next number, and the counter moved on.
                Assert.Equal(before, info.Rows[0]["ID2"]);
                // The counter has moved on, so a second payment would not reuse the number.
                Assert.NotEqual(before, ModCounter.GetCounterNgay("HDBanLe", DateTime.Now));
                Assert.Equal(new[] { "ZQM1|1", "ZQM2|2" }, Db.QueryReturnTable("select MaHang, SoLuong from S04T_HOADONBAN_ITEM where ID1 = @ID1 order by MaHang",
                    "@ID1", SqlDbType.NVarChar, info.Rows[0]["ID1"]).Rows.Cast<DataRow>().Select(r => r[0] + "|" + Convert.ToDouble(r[1])));
                Assert.Equal("Lưu dữ liệu thành công.", Assert.Single(msg.Texts).Trim());
            }
        }

        [Fact]
        public void Line_discount_percent_changes_the_bill_total()
        {
            using (new MsgAnswer(CloseDialogs))
            using (Form f = Open())
            {
                // ZQB30 has only ZQM2 at 25000, so a 10% line discount leaves 25000 × 0.9 = 22500.
                PickTable(f, "ZQB30");
                DoubleClickDish(f, "ZQM2");
                var g = ScreenDriver.Field<AdaGrid>(f, "gItem");
                g.Row = 1;
                g.Col = g.Cols["CK"].Index;
                g[1, "CK"] = 10;
                // The handler is invoked by hand because the cell value is set in code.
                Call(f, "gItem_AfterEdit", g, new RowColEventArgs(g.Row, g.Col));
                Assert.Equal(22500d, ScreenDriver.Field<AdaTextBox>(f, "txtTongTien").NumValue);
            }
        }

        [Fact]
        public void Bill_mistakes_are_refused_with_their_messages()
        {
            using (var msg = new MsgAnswer(CloseDialogs))
            using (Form f = Open())
            {
                PickTable(f, "ZQB2");
                // The first attempt is paying with no dish on the bill; the second pays with a
                // dish but before F9 has printed the payment slip.
                Call(f, "btnF4_Click", null, EventArgs.Empty);
                Assert.StartsWith("Bạn chưa chọn món", Assert.Single(msg.Texts).Trim());
                // Cleared so that the next Assert.Single sees only the message of the second
                // attempt.
                msg.Texts.Clear();
                DoubleClickDish(f, "ZQM1");
                Call(f, "btnF4_Click", null, EventArgs.Empty);
                Assert.Equal("Bạn chưa in phiếu thanh toán!", Assert.Single(msg.Texts).Trim());
                // Neither refusal saved a finished bill.
                Assert.Empty(Bill("ZQB2").Rows);
            }
        }

        [Fact]
        public void Vip_card_discounts_the_bill_and_earns_points()
        {
            // Card with 5 points, rate 1000 and discount level 10. Assertions below expect 10% off
            // and one point per 1000 paid.
            Db.QueryNonQuery("insert into S07T_TheVip(MaThe, TenKH, NgayPhatHanh, NgayHetHan, DiemTichLuy, HeSoQuyDoiDiem, MucChietKhau, SuDung) " +
                "values ('ZQVIP', 'Khách ZQ', '2020-01-01', '2099-12-31', 5, 1000, 10, 1)");
            try
            {
                using (var msg = new MsgAnswer(CloseDialogs))
                using (Form f = Open())
                {
                    PickTable(f, "ZQB3");
                    TypeDish(f, "ZQM2", "2");
                    Call(f, "btnTheVip_Click", null, EventArgs.Empty);
                    // The card dialog is taken from the open forms by type name; First throws if
                    // it did not open.
                    Form card = Application.OpenForms.Cast<Form>().First(x => x.GetType().Name == "FrmThongTinTheVip");
                    ScreenDriver.Field<AdalineComboBox>(card, "cboMaTheVip").aaValueCode = "ZQVIP";
                    Call(card, "btnF4_Click", null, EventArgs.Empty);
                    // The card stays with the bill when its table is picked again.
                    PickTable(f, "ZQB4");
                    PickTable(f, "ZQB3");
                    Call(f, "btnF9_Click", null, EventArgs.Empty);
                    Call(f, "btnF4_Click", null, EventArgs.Empty);
                    PickTable(f, "ZQB4");
                    DoubleClickDish(f, "ZQM1");
                    Call(f, "btnF9_Click", null, EventArgs.Empty);
                    Call(f, "btnF4_Click", null, EventArgs.Empty);
                }
                // Read after the screen has closed, so what was saved is checked and not what is
                // on screen.
                DataRow vip = Bill("ZQB3").Rows[0];
                Assert.Equal("ZQVIP", vip["MaTheVip"]);
                // Two ZQM2 make 50000. 10% off is 5000, leaving 45000, which earns 45000 / 1000 =
                // 45 points on top of the 5 already on the card.
                Assert.Equal(5000m, Convert.ToDecimal(vip["TienCK"]));
                Assert.Equal(45000m, Convert.ToDecimal(vip["TongTien"]));
                Assert.Equal(5 + 45, Convert.ToDouble(Db.QueryScalar("select DiemTichLuy from S07T_TheVip where MaThe = 'ZQVIP'")));
                // ZQB4 was paid after ZQB3 without a card, so the card did not carry over to the
                // next bill.
                Assert.Equal(DBNull.Value, Bill("ZQB4").Rows[0]["MaTheVip"]);
            }
            finally
            {
                Db.QueryNonQuery("delete from S07T_TheVip where MaThe = 'ZQVIP'");
            }
        }

        [Fact]
        public void New_customer_from_the_cashier_opens_a_blank_card_that_saves()
        {
            try
            {
                using (new MsgAnswer(CloseDialogs))
                using (Form f = Open())
                {
                    // The add-new action of the customer box opens a customer form. Last picks the
                    // most recently opened one if several are open.
                    Call(f, "cboMaKH_aaClickAddNew", null, EventArgs.Empty);
                    Form card = Application.OpenForms.Cast<Form>().Last(x => x.GetType().Name == "S00F_KhachHang");
                    var ma = ScreenDriver.Field<AdaTextBox>(card, "txtMaKH");
                    ma.Text = "ZQKH";
                    ScreenDriver.Field<AdaTextBox>(card, "txtTenKH_V").Text = "Khách mới ZQ";
                    Assert.True(ScreenDriver.Field<AdaTextBox>(card, "txtTenKH_V").Enabled);
                    Call(card, "btnF4_Click", null, EventArgs.Empty);
                    card.Close();
                }
                // Looks the customer up by name and not by the typed code, so the check holds
                // whatever code the form finally stores.
                Assert.Equal("Khách mới ZQ", Db.QueryScalar("select TenKH_V from S00T_KhachHang where MaKH = (select max(MaKH) from S00T_KhachHang where TenKH_V = 'Khách mới ZQ')"));
            }
            finally
            {
                // Removed by name for the same reason; Clean only deletes code ZQKH.
                Db.QueryNonQuery("delete from S00T_KhachHang where TenKH_V = 'Khách mới ZQ'");
            }
        }

        [Fact]
        public void Karaoke_hourly_charge_needs_a_table()
        {
            using (var msg = new MsgAnswer(CloseDialogs))
            using (Form f = Open("KARA"))
            {
                // Counts open bills across all areas, so any bill created by the refused click
                // would show up.
                long before = Convert.ToInt64(Db.QueryScalar("select count(*) from S04T_HOADONBAN_INFO_tmp"));
                ScreenDriver.Field<CheckBox>(f, "chkTinhGio").Checked = true;
                Call(f, "chkTinhGio_Click", null, EventArgs.Empty);
                Assert.StartsWith("Bạn chưa chọn phòng", Assert.Single(msg.Texts).Trim());
                // Asserts the count is unchanged.
                Assert.Equal(before, Convert.ToInt64(Db.QueryScalar("select count(*) from S04T_HOADONBAN_INFO_tmp")));
            }
        }

        [Fact]
        public void Cup_label_button_prints_the_bill_lines()
        {
            using (var msg = new MsgAnswer(CloseDialogs))
            using (Form f = Open())
            {
                PickTable(f, "ZQB29");
                DoubleClickDish(f, "ZQM1");
                // PerformClick goes through the real button, so its Click wiring is checked as
                // well as the handler.
                ScreenDriver.Field<Button>(f, "btnInTemLy").PerformClick();
                Form labels = Application.OpenForms.Cast<Form>().Last(x => x.GetType().Name == "S04F_InLy");
                // The label form must be built for the same bill ID1 that the cashier screen
                // shows.
                Assert.Equal(ScreenDriver.Field<AdaTextBox>(f, "txtID1").Text, labels.GetType().GetProperty("ID1").GetValue(labels));
                labels.Close();
            }
        }

        /// <summary>Mở khung chuyển/gộp bàn, chọn bàn đích và thực hiện.</summary>
        static void MoveTo(Form f, string maBan, bool gop, string maKV = "ZQKV")
        {
            // The radio button picks between moving (radChuyenBan) and merging (rabGopBan) before
            // the panel opens.
            ScreenDriver.Field<RadioButton>(f, gop ? "rabGopBan" : "radChuyenBan").Checked = true;
            Call(f, "lnkChuyenGopBan_Click", null, EventArgs.Empty);
            // The area's ItemSelected handler runs before the table is chosen so that the table
            // list belongs to that area.
            ScreenDriver.Field<AdalineComboBox>(f, "cboKhuVucChuyen").aaValueCode = maKV;
            Call(f, "cboKhuVucChuyen_aaItemSelected", null, EventArgs.Empty);
            ScreenDriver.Field<AdalineComboBox>(f, "cboBanChuyen").aaValueCode = maBan;
            Call(f, "lnkThucHienChuyenBan_LinkClicked", null, null);
        }

        [Fact]
        public void Move_and_merge_tables_carry_the_lines_but_not_a_printed_table()
        {
            using (var msg = new MsgAnswer(CloseDialogs))
            using (Form f = Open())
            {
                PickTable(f, "ZQB5");
                DoubleClickDish(f, "ZQM1");
                // ZQB5 holds one ZQM1 and moves to ZQB6. After the move, ZQB5 has no open lines
                // and the screen now shows ZQB6.
                MoveTo(f, "ZQB6", false);
                Assert.StartsWith("ZQB6 - ", ScreenDriver.Field<Label>(f, "lblCurrentBanKhuVuc").Text);
                Assert.Empty(Lines("ZQB5"));
                Assert.Equal(new[] { "ZQM1|1|0" }, Lines("ZQB6"));

                PickTable(f, "ZQB7");
                TypeDish(f, "ZQM1", "2");
                PickTable(f, "ZQB6");
                MoveTo(f, "ZQB7", true);
                Assert.Empty(Lines("ZQB6"));
                // Merging ZQB6 (one ZQM1) into ZQB7 (two ZQM1) gives a single line of 1 + 2 = 3.
                Assert.Equal(new[] { "ZQM1|3|0" }, Lines("ZQB7"));

                Call(f, "btnF9_Click", null, EventArgs.Empty);
                // Cleared after printing, so only the refusal to move a printed table is counted.
                msg.Texts.Clear();
                Call(f, "lnkChuyenGopBan_Click", null, EventArgs.Empty);
                Assert.Equal("Bàn đã in thanh toán, không được phép chuyển gộp bàn.", Assert.Single(msg.Texts).Trim());
            }
        }

        [Fact]
        public void Move_and_merge_into_another_price_area_reprice_the_goods_amount()
        {
            using (var msg = new MsgAnswer(CloseDialogs))
            using (Form f = Open())
            {
                PickTable(f, "ZQB17");
                TypeDish(f, "ZQM1", "2");
                MoveTo(f, "ZQ2B1", false, "ZQK2");
                PickTable(f, "ZQB18");
                TypeDish(f, "ZQM2", "1");
                MoveTo(f, "ZQ2B1", true, "ZQK2");
            }
            // Lines and Bill only read ZQKV, so this query reads the ZQK2 lines directly.
            DataTable lines = Db.QueryReturnTable("select i.MaHang, i.GiaBan, i.SoLuong, i.TienHang from S04T_HOADONBAN_ITEM_tmp i join S04T_HOADONBAN_INFO_tmp h on h.ID1 = i.ID1 where h.MaKV = 'ZQK2' order by i.MaHang");
            // Both dishes take ZQBG prices in the new area: 2 × 8000 = 16000 and 1 × 20000 =
            // 20000, not the BG01 prices 10000 and 25000.
            Assert.Equal(new[] { "ZQM1 8000 2 16000", "ZQM2 20000 1 20000" }, lines.Rows.Cast<DataRow>().Select(r =>
                r[0] + " " + Convert.ToDouble(r[1]) + " " + Convert.ToDouble(r[2]) + " " + Convert.ToDouble(r[3])));
        }

        [Fact]
        public void Merge_log_records_the_table_merged_away()
        {
            using (var msg = new MsgAnswer(CloseDialogs))
            using (Form f = Open())
            {
                PickTable(f, "ZQB20");
                DoubleClickDish(f, "ZQM2");
                PickTable(f, "ZQB19");
                DoubleClickDish(f, "ZQM1");
                MoveTo(f, "ZQB20", true);
                Assert.StartsWith("ZQB20 - ", ScreenDriver.Field<Label>(f, "lblCurrentBanKhuVuc").Text);
            }
            // The log row of type GopBan records ZQB19 as the old table and ZQB20 as the new one.
            Assert.Equal("ZQB19 ZQKV ZQB20 ZQKV", Db.QueryScalar("select concat_ws(' ', MaBanCu, KhuVucCu, MaBanMoi, KhuVucMoi) from S04T_LogChuyenGopBan where MaBanMoi = 'ZQB20' and Loai = 'GopBan'"));
        }

        [Fact]
        public void Split_bill_prints_the_moved_unit_and_leaves_the_rest_open()
        {
            // Set the first time the split dialog appears, so the scripted steps run once. Every
            // later dialog is only closed.
            bool split = false;
            using (var msg = new MsgAnswer(d =>
            {
                // Any other dialog, or the split dialog a second time, is closed unanswered.
                if (d.GetType().Name != "S04F_TachBill02" || split)
                {
                    d.Close();
                    return;
                }
                split = true;
                ScreenDriver.Field<AdaGrid>(d, "gLeft").Row = 1;
                Call(d, "btlLeft_Click", null, EventArgs.Empty);
                Call(d, "btnF9_Click", null, EventArgs.Empty);
                d.Close();
            }))
            using (Form f = Open())
            {
                PickTable(f, "ZQB8");
                TypeDish(f, "ZQM2", "2");
                Call(f, "LnkTachBill_LinkClicked", null, EventArgs.Empty);
                Assert.True(split);
                // Two ZQM2 were split into one unit left open with status 0 and one unit with
                // status 2. The sort by status puts the open one first.
                Assert.Equal(new[] { "ZQM2|1|0", "ZQM2|1|2" }, Lines("ZQB8"));
            }
        }

        [Fact]
        public void Split_table_moves_one_unit_to_a_new_bill_on_the_other_table()
        {
            // Only the table-split dialog is scripted: target ZQKV and ZQB15, move row 1 once,
            // then save. Every dialog, this one included, is closed afterwards.
            using (var msg = new MsgAnswer(d =>
            {
                if (d.GetType().Name == "S04F_TachBan")
                {
                    ScreenDriver.Field<AdalineComboBox>(d, "cboMaKV02").aaValueCode = "ZQKV";
                    Call(d, "cboMaKV02_aaItemSelected", null, EventArgs.Empty);
                    ScreenDriver.Field<AdalineComboBox>(d, "cboMaBan02").aaValueCode = "ZQB15";
                    Call(d, "cboMaBan02_aaItemSelected", null, EventArgs.Empty);
                    ScreenDriver.Field<AdaGrid>(d, "gLeft").Row = 1;
                    Call(d, "btlLeft_Click", null, EventArgs.Empty);
                    Call(d, "btnF4_Click", null, EventArgs.Empty);
                }
                d.Close();
            }))
            using (Form f = Open())
            {
                PickTable(f, "ZQB13");
                TypeDish(f, "ZQM2", "2");
                Call(f, "lnkTachGopBan_LinkClicked", null, null);
                Assert.Equal(new[] { "ZQM2|1|0" }, Lines("ZQB13"));
                Assert.Equal(new[] { "ZQM2|1|0" }, Lines("ZQB15"));
                // The new bill on ZQB15 holds one ZQM2, so its total is 25000.
                Assert.Equal(25000m, Convert.ToDecimal(Bill("ZQB15", "S04T_HOADONBAN_INFO_tmp").Rows[0]["TongTien"]));
            }
        }

        [Fact]
        public void Quick_shift_report_shows_todays_paid_bills()
        {
            using (var msg = new MsgAnswer(CloseDialogs))
            using (Form f = Open())
            {
                PickTable(f, "ZQB14");
                DoubleClickDish(f, "ZQM1");
                Call(f, "btnF9_Click", null, EventArgs.Empty);
                Call(f, "btnF4_Click", null, EventArgs.Empty);
                Call(f, "btnF8_Click", null, EventArgs.Empty);
                // The preview is found by its Name property and not its type. Last picks the
                // newest one.
                Form preview = Application.OpenForms.Cast<Form>().Last(x => x.Name == "FastReportPreview");
                // The first row of the grid's source table holds the report's totals.
                DataRow shown = ((DataTable)FindGrid(preview).DataSource).Rows[0];
                Assert.Contains("rptGetReport_Fast.frx", preview.Text);
                preview.Close();
                // The expected values are all of today's uncancelled bills made by user admin,
                // including those from other tests.
                DataTable info = Db.QueryReturnTable("select count(*) as SoHoaDon, sum(TongTien) as TongTien from S04T_HOADONBAN_INFO where Huy = 0 and NgayHT >= curdate() and MaNVLap = 'admin'");
                Assert.Equal(Convert.ToDecimal(info.Rows[0]["TongTien"]), Convert.ToDecimal(shown["TongTien"]));
                Assert.Equal(Convert.ToInt64(info.Rows[0]["SoHoaDon"]), Convert.ToInt64(shown["SoHoaDon"]));
            }
        }

        static DataGridView FindGrid(Control c)
        {
            // Depth-first search: the control itself if it is a DataGridView, otherwise the first
            // match among its children in order. Select is lazy, so the search stops at the first
            // grid found. Returns null when there is none.
            return c as DataGridView ?? c.Controls.Cast<Control>().Select(FindGrid).FirstOrDefault(g => g != null);
        }

        [Fact]
        public void Payment_slip_template_saved_from_the_settings_panel_becomes_the_default()
        {
            // Report files and default flags are kept so that the finally block can put them back
            // after the template is made the default.
            DataTable reports = Db.QueryReturnTable("select LoaiBaoCao, FileReport from sys_Report where LoaiBaoCao in ('S04F_HoaDonBan', 'S04F_ChiTietHoaDonBan')");
            DataTable flags = Db.QueryReturnTable("select ReportID, BanSao, DefaultFlg from sys_CauHinhPhieuThanhToan");
            Db.QueryNonQuery("delete from sys_CauHinhPhieuThanhToan where ReportID = 'ZQMau'");
            Db.QueryNonQuery("insert into sys_CauHinhPhieuThanhToan(ReportID, BanSao, NameDisplay, FileReport, DefaultFlg) values ('ZQMau', 0, 'Mẫu ZQ', 'rptZQ.frx', 0)");
            try
            {
                bool saved = false;
                using (var msg = new MsgAnswer(d =>
                {
                    // Only the first dialog gets the scripted choice; later calls return at once
                    // without closing anything.
                    if (saved)
                        return;
                    saved = true;
                    // Sau nhịp đồng hồ này, để nhịp sau trả lời thông báo "Lưu dữ liệu thành công".
                    d.BeginInvoke(new Action(() =>
                    {
                        ScreenDriver.Field<AdalineComboBox>(d, "cboPhieuThanhToan").aaValueCode = "ZQMau";
                        Call(d, "btnF4_Click", null, EventArgs.Empty);
                        d.Close();
                    }));
                }))
                using (Form f = Open())
                {
                    // The settings link sits in the extra panel, so the panel is opened and
                    // checked visible first.
                    Call(f, "btnMoRong_Click", null, EventArgs.Empty);
                    Assert.True(ScreenDriver.Field<Control>(f, "pnlMoRong").Visible);
                    Call(f, "LnkCauHinhReport_LinkClicked", null, null);
                    Assert.Equal("rptZQ.frx", Bill_Modules.Bill_BanHang.BillThamSo.PhieuTTMacDinh);
                    Assert.Equal("rptZQ.frx", Db.QueryScalar("select FileReport from sys_Report where LoaiBaoCao = 'S04F_HoaDonBan'"));
                    // The template has no copy row, so the reprint keeps its layout.
                    Assert.Equal(reports.Select("LoaiBaoCao = 'S04F_ChiTietHoaDonBan'")[0]["FileReport"], Db.QueryScalar("select FileReport from sys_Report where LoaiBaoCao = 'S04F_ChiTietHoaDonBan'"));
                    // After the save, ZQMau is the only default template.
                    Assert.Equal(0L, Convert.ToInt64(Db.QueryScalar("select count(*) from sys_CauHinhPhieuThanhToan where DefaultFlg = 1 and ReportID <> 'ZQMau'")));
                }
            }
            finally
            {
                // Default flags are restored per ReportID and BanSao pair, and then the report
                // files.
                Db.QueryNonQuery("delete from sys_CauHinhPhieuThanhToan where ReportID = 'ZQMau'");
                foreach (DataRow r in flags.Rows)
                    Db.QueryNonQuery("update sys_CauHinhPhieuThanhToan set DefaultFlg = @F where ReportID = @R and BanSao = @B",
                        "@F", SqlDbType.Int, r["DefaultFlg"], "@R", SqlDbType.NVarChar, r["ReportID"], "@B", SqlDbType.Int, r["BanSao"]);
                foreach (DataRow r in reports.Rows)
                    Db.QueryNonQuery("update sys_Report set FileReport = @F where LoaiBaoCao = @L", "@F", SqlDbType.NVarChar, r["FileReport"], "@L", SqlDbType.NVarChar, r["LoaiBaoCao"]);
                // The static default is read again from whichever BanSao 0 row is now the default,
                // taking one row if several match.
                Bill_Modules.Bill_BanHang.BillThamSo.PhieuTTMacDinh = Convert.ToString(Db.QueryScalar("select FileReport from sys_CauHinhPhieuThanhToan where DefaultFlg = 1 and BanSao = 0 limit 1"));
            }
        }

        [Fact]
        public void Bill_promotion_gives_its_discount_on_the_goods()
        {
            // A bill promotion valid from yesterday to tomorrow with CK 5 and value range 0 to 0.
            Db.QueryNonQuery("insert into S07T_KhuyenMai(ID1, ID2, LoaiKMai, TenKM_V, NgayBatDau, NgayKetThuc, KetThuc, Huy) values ('ZQKM', 'ZQKM', 'KMHoaDon', 'KM ZQ', now() - interval 1 day, now() + interval 1 day, 0, 0)");
            Db.QueryNonQuery("insert into S07T_KhuyenMai_HoaDon(ID1, ID2, TuGiaTri, DenGiaTri, CK, STCK, TienCK, Huy) values ('ZQKM', 'ZQKM', 0, 0, 5, 0, 0, 0)");
            try
            {
                // Every dialog gets a search pick and is then closed.
                using (var msg = new MsgAnswer(d => { ScreenDriver.PickSearch(d); d.Close(); }))
                using (Form f = Open())
                {
                    PickTable(f, "ZQB9");
                    TypeDish(f, "ZQM2", "2");
                    Call(f, "btnKMai_Click", null, EventArgs.Empty);
                    DataRow h = Bill("ZQB9", "S04T_HOADONBAN_INFO_tmp").Rows[0];
                    // Two ZQM2 give goods of 50000, and 5% of that is 2500.
                    Assert.Equal(50000m, Convert.ToDecimal(h["TienHang"]));
                    Assert.Equal(2500m, Convert.ToDecimal(h["TienCK"]));
                }
            }
            finally
            {
                Db.QueryNonQuery("delete from S07T_KhuyenMai_HoaDon where ID1 = 'ZQKM'");
                Db.QueryNonQuery("delete from S07T_KhuyenMai where ID1 = 'ZQKM'");
            }
        }
    
        [Fact]
        public void Karaoke_hourly_charge_gives_one_line_per_band()
        {
            // Khách vào 90 phút trước; hai khung giờ gặp nhau ở đầu giờ tròn đầu tiên sau giờ vào ít nhất 15 phút.
            DateTime vao = DateTime.Now.AddMinutes(-90);
            // h is the hour after the one that holds check-in time + 15 minutes, so h:00 lies
            // between check-in + 15 and now − 15 minutes. For example, at 10:40 check-in is 09:10,
            // 09:25 gives h = 10, and the stay splits into 50 minutes before 10:00 and 40 minutes
            // after.
            int h = (vao.AddMinutes(15).Hour + 1) % 24;
            object old = Db.QueryScalar("select GiaTri from S00T_HeThong where MaTS = 'TinhTienGio'");
            // The same two bands go in both the weekday and the weekend/holiday tables, so the
            // test does not depend on today's date. Band one starts 3 hours before h and band two
            // ends 2 hours after it, which covers the whole stay. The % 24 keeps every hour within
            // 0 to 23 near midnight.
            foreach (string t in new[] { "S00T_ThietLapTienGioNgayThuong", "S00T_ThietLapTienGioNgayLe_CuoiTuan" })
                Db.QueryNonQuery("insert into " + t + "(MaKV, TuGio1, DenGio1, DonGia1, TuGio2, DenGio2, DonGia2) values ('ZQKV', @T1, @H, 60000, @H, @D2, 90000)",
                    "@T1", SqlDbType.Int, (h + 21) % 24, "@H", SqlDbType.Int, h, "@D2", SqlDbType.Int, (h + 2) % 24);
            // Turns hourly charging on. The old value saved above is written back in finally.
            Db.QueryNonQuery("update S00T_HeThong set GiaTri = '1' where MaTS = 'TinhTienGio'");
            try
            {
                using (var msg = new MsgAnswer(CloseDialogs))
                using (Form f = Open("KARA"))
                {
                    PickTable(f, "ZQB10");
                    Call(f, "chkTinhGio_Click", null, EventArgs.Empty);
                    // Starting the hourly charge stamps check-in as now, so the stored time is
                    // moved back 90 minutes before the charge is worked out.
                    Db.QueryNonQuery("update S04T_HOADONBAN_INFO_tmp set NgayVao1 = @V, GioVao = @G, PhutVao = @P where MaKV = 'ZQKV' and MaBan = 'ZQB10'",
                        "@V", SqlDbType.DateTime, vao, "@G", SqlDbType.Int, vao.Hour, "@P", SqlDbType.Int, vao.Minute);
                    ScreenDriver.Field<AdaTextBox>(f, "txtField2").Text = "0";
                    Call(f, "LnkTinhGio_Click", null, EventArgs.Empty);
                    // Only hourly lines are taken, sorted by unit price, so the cheaper band comes
                    // first.
                    DataRow[] lines = ScreenDriver.Field<DataTable>(f, "dtItem").Select("MaHang = 'TienGio'", "GiaBan");
                    Assert.Equal(new[] { 60000d, 90000d }, lines.Select(r => Convert.ToDouble(r["GiaBan"])));
                    // Total hours are 1.5 to one decimal place, whatever the split between the
                    // bands.
                    Assert.Equal(1.5, lines.Sum(r => Convert.ToDouble(r["SoLuong"])), 1);
                    // Each line's amount equals its price times its hours, to the unit.
                    Assert.All(lines, r => Assert.Equal(Convert.ToDouble(r["GiaBan"]) * Convert.ToDouble(r["SoLuong"]), Convert.ToDouble(r["ThanhTien"]), 0));
                }
            }
            finally
            {
                Db.QueryNonQuery("update S00T_HeThong set GiaTri = @G where MaTS = 'TinhTienGio'", "@G", SqlDbType.NVarChar, Convert.ToString(old));
            }
        }

        [Fact]
        public void Hotel_deposit_and_booking_are_saved()
        {
            // paid marks that the deposit dialog was answered once. amountOpen records whether its
            // amount box could be edited after F3.
            bool paid = false, amountOpen = false;
            using (var msg = new MsgAnswer(d =>
            {
                if (d.GetType().Name != "S04F_DatCoc" || paid)
                {
                    d.Close();
                    return;
                }
                // The F3 and F4 buttons are read from the dialog's base type, because reflection
                // on the derived type does not return private fields declared in a base class.
                paid = true;
                // Sau nhịp đồng hồ này, để nhịp sau trả lời thông báo "Đặt cọc thành công".
                d.BeginInvoke(new Action(() =>
                {
                    ((Button)d.GetType().BaseType.GetField("btnF3", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(d)).PerformClick();
                    amountOpen = !ScreenDriver.Field<AdaTextBox>(d, "txtTienCoc").aaReadOnly;
                    ScreenDriver.Field<AdaTextBox>(d, "txtTienCoc").Text = "200000";
                    ((Button)d.GetType().BaseType.GetField("btnF4", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(d)).PerformClick();
                    d.Close();
                }));
            }))
            using (Form f = Open("HOTEL"))
            {
                // With SoftType HOTEL the loader builds the hotel variant of the cashier screen.
                Assert.Equal("S04F_HoaDonBanKS", f.GetType().Name);
                PickTable(f, "ZQB11");
                ScreenDriver.Field<RadioButton>(f, "radLoaiThueGio").Checked = true;
                Call(f, "radLoaiThueGio_Click", null, EventArgs.Empty);
                Call(f, "lblKhachDua_Click", null, EventArgs.Empty);
                Assert.True(paid);
                Assert.True(amountOpen);
                string id1 = Convert.ToString(Bill("ZQB11", "S04T_HOADONBAN_INFO_tmp").Rows[0]["ID1"]);
                // Single throws unless exactly one cash slip exists for ZQKV. The slip has type
                // TTK, refers to the open bill through Field2 and carries the 200000 deposit.
                DataRow coc = Db.QueryReturnTable("select * from S05T_ThuChiTien where Field4 = 'ZQKV'").Rows.Cast<DataRow>().Single();
                Assert.Equal("TTK", coc["LoaiPhieu"]);
                Assert.Equal(id1, coc["Field2"]);
                Assert.Equal(200000m, Convert.ToDecimal(coc["TongTien"]));

                PickTable(f, "ZQB12");
                Call(f, "btnDatPhong_Click", null, EventArgs.Empty);
                Form booking = Application.OpenForms.Cast<Form>().First(x => x.GetType().Name == "FrmDatPhong");
                ScreenDriver.Field<AdaTextBox>(booking, "txtMaKH").Text = "ZQKH";
                ScreenDriver.Field<AdaTextBox>(booking, "txtKhachHoTen").Text = "Khách đặt ZQ";
                ScreenDriver.Field<AdaTextBox>(booking, "txtTienCoc").Text = "300000";
                // The out date is three days ahead and the in date two, for a one-night booking.
                ScreenDriver.Field<AdaDateTimePicker>(booking, "dtpNgayRa").Value = DateTime.Today.AddDays(3);
                ScreenDriver.Field<AdaDateTimePicker>(booking, "dtpNgayVao").Value = DateTime.Today.AddDays(2);
                Call(booking, "btnF4_Click", null, EventArgs.Empty);
                // The saved booking is edited and saved again, not refused as a clash with itself.
                ScreenDriver.Field<AdaTextBox>(booking, "txtTienCoc").Text = "350000";
                Call(booking, "btnF4_Click", null, EventArgs.Empty);
                booking.Close();
                // Assert that no "already booked" message appeared during either save.
                Assert.DoesNotContain(msg.Texts, t => t.Contains("đã được đặt trước"));
                DataRow dp = Db.QueryReturnTable("select * from S04T_DATPHONG where MaKV = 'ZQKV' and MaBan = 'ZQB12'").Rows.Cast<DataRow>().Single();
                Assert.Equal("ZQB12", dp["MaBan"]);
                Assert.Equal(350000m, Convert.ToDecimal(dp["TienCoc"]));
            }
        }

        static void Book(string maBan, string maKH)
        {
            // Inserts a booking with status 0, in now and out a day later, for the given table and
            // customer.
            Db.QueryNonQuery("insert into S04T_DATPHONG(MaKV, MaBan, MaKH, KhachHoTen, NgayLap, NgayHT, NgayVao, NgayRa, TrangThai) values ('ZQKV', @B, @KH, 'Khách đặt ZQ', NOW(), NOW(), NOW(), NOW() + interval 1 day, 0)",
                "@B", SqlDbType.NVarChar, maBan, "@KH", SqlDbType.NVarChar, maKH);
        }

        /// <summary>Nhận phòng theo giờ như chọn "Ở Theo Giờ" rồi trả lời Có.</summary>
        static void CheckInByHour(Form f, string maBan)
        {
            // The MsgAnswer in use answers the check-in question raised by the radio button's
            // handler.
            PickTable(f, maBan);
            ScreenDriver.Field<RadioButton>(f, "radLoaiThueGio").Checked = true;
            Call(f, "radLoaiThueGio_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void Hotel_room_reopens_whole_with_its_rental_type_and_check_in_time()
        {
            using (new MsgAnswer(CloseDialogs))
            using (Form f = Open("HOTEL"))
            {
                CheckInByHour(f, "ZQB21");
                DataRow saved = Bill("ZQB21", "S04T_HOADONBAN_INFO_tmp").Rows[0];
                // The screen's loaded header is the same bill that was saved.
                Assert.Equal(Convert.ToString(saved["ID1"]), Convert.ToString(ScreenDriver.Field<DataTable>(f, "dtInfo").Rows[0]["ID1"]));
                // The saved ID1 ends with "_" and the row's IDTuTang value.
                Assert.EndsWith("_" + saved["IDTuTang"], Convert.ToString(saved["ID1"]));
                PickTable(f, "ZQB22");
                PickTable(f, "ZQB21");
                // After leaving and returning, the check-in label is rebuilt from the stored
                // Field3 time in dd/MM/yyyy HH:mm form, and the by-hour option is still chosen.
                Assert.Equal("Giờ vào: " + Convert.ToDateTime(Bill("ZQB21", "S04T_HOADONBAN_INFO_tmp").Rows[0]["Field3"]).ToString("dd/MM/yyyy HH:mm"),
                    ScreenDriver.Field<Control>(f, "lblGioVao").Text);
                Assert.True(ScreenDriver.Field<RadioButton>(f, "radLoaiThueGio").Checked);
                Assert.StartsWith("ZQB21 - ", ScreenDriver.Field<Control>(f, "Label6").Text);
            }
        }

        [Fact]
        public void Hotel_empty_room_after_a_checked_in_one_starts_blank_and_is_not_saved()
        {
            using (new MsgAnswer(CloseDialogs))
            using (Form f = Open("HOTEL"))
            {
                CheckInByHour(f, "ZQB23");
                PickTable(f, "ZQB24");
                // The empty room opens with hourly charging off, even though the previous room had
                // it on.
                Assert.False(ScreenDriver.Field<CheckBox>(f, "chkTinhGio").Checked);
                PickTable(f, "ZQB25");
                // Leaving the empty room saved no open bill for it.
                Assert.Empty(Bill("ZQB24", "S04T_HOADONBAN_INFO_tmp").Rows);
            }
        }

        [Fact]
        public void Hotel_booked_room_checks_in_from_its_booking()
        {
            // Only the booking dialog is answered: the first time, the handler choosing the
            // booking is scheduled. Other dialogs are closed, and later booking dialogs are left
            // alone.
            bool picked = false;
            using (new MsgAnswer(d =>
            {
                if (d.GetType().Name != "FrmDatPhong")
                    d.Close();
                else if (!picked)
                {
                    picked = true;
                    d.BeginInvoke(new Action(() => Call(d, "btnChonDatPhong_Click", null, EventArgs.Empty)));
                }
            }))
            using (Form f = Open("HOTEL"))
            {
                // The table is picked before the customer and booking exist. The check-in must
                // therefore find the booking from the database and not from lists loaded earlier.
                PickTable(f, "ZQB16");
                // The booking and its new customer come after the screen has loaded its lists.
                Db.QueryNonQuery("insert into S00T_KhachHang(MaKH, TenKH_V, LoaiKH, SuDung) values ('ZQKH', 'Khách đặt ZQ', 4, 1)");
                Book("ZQB16", "ZQKH");
                ScreenDriver.Field<CheckBox>(f, "chkTinhGio").Checked = true;
                Call(f, "chkTinhGio_Click", null, EventArgs.Empty);
            }
            Assert.True(picked);
            DataRow bill = Bill("ZQB16", "S04T_HOADONBAN_INFO_tmp").Rows.Cast<DataRow>().Single();
            Assert.Equal("ZQKH", bill["MaKH"]);
            Assert.Equal(1, Convert.ToInt32(bill["TinhGio"]));
            // Checking in moved the booking from status 0 to 2.
            Assert.Equal(2, Convert.ToInt32(Db.QueryScalar("select TrangThai from S04T_DATPHONG where MaKV = 'ZQKV' and MaBan = 'ZQB16'")));
        }

        [Fact]
        public void Booking_list_delete_cancels_the_booking()
        {
            // The booking uses customer KhachLe, and the grid row is found by table ZQB26.
            Book("ZQB26", "KhachLe");
            using (new MsgAnswer(CloseDialogs))
            using (var f = new S04F_BK_DatPhong())
            {
                f.Show();
                // F6 runs before the grid is read, and then the row for ZQB26 is selected.
                Call(f, "btnF6_Click", null, EventArgs.Empty);
                var g = ScreenDriver.Field<AdaGrid>(f, "g");
                // First throws if ZQB26 is not listed.
                g.Row = Enumerable.Range(1, g.Rows.Count - 1).First(r => Convert.ToString(g[r, "MaBan"]) == "ZQB26");
                Call(f, "btnF5_Click", null, EventArgs.Empty);
            }
            // Deleting from the list keeps the booking row and sets its status to 1 rather than
            // removing it.
            Assert.Equal(1, Convert.ToInt32(Db.QueryScalar("select TrangThai from S04T_DATPHONG where MaKV = 'ZQKV' and MaBan = 'ZQB26'")));
        }

        [Fact]
        public void Hotel_bill_is_kept_under_the_cashier_and_a_merge_logs_the_old_room_and_keeps_the_target_rental_type()
        {
            using (new MsgAnswer(CloseDialogs))
            using (Form f = Open("HOTEL"))
            {
                CheckInByHour(f, "ZQB27");
                // The open bill is recorded under the logged-in user.
                Assert.Equal(PrineVo.GlobalRequest.Request.User, Bill("ZQB27", "S04T_HOADONBAN_INFO_tmp").Rows[0]["MaNVLap"]);
                PickTable(f, "ZQB28");
                ScreenDriver.Field<RadioButton>(f, "radLoaiThueNgay").Checked = true;
                Call(f, "radLoaiThueNgay_Click", null, EventArgs.Empty);
                PickTable(f, "ZQB27");
                // The hotel screen's move/merge panel is its own control, so its public fields are
                // used directly instead of through MoveTo.
                var pnl = ScreenDriver.Field<S04F_HoaDonBanKS_ChuyenGopPhong>(f, "pnlChuyenGop");
                pnl.rabGopBan.Checked = true;
                Call(f, "lnkChuyenGopBan_Click", null, EventArgs.Empty);
                pnl.cboKhuVucChuyen.aaValueCode = "ZQKV";
                Call(f, "cboKhuVucChuyen_aaItemSelected", null, EventArgs.Empty);
                pnl.cboBanChuyen.aaValueCode = "ZQB28";
                Call(f, "lnkThucHienChuyenBan_LinkClicked", null, EventArgs.Empty);
                Assert.StartsWith("ZQB28 - ", ScreenDriver.Field<Control>(f, "Label6").Text);
                Assert.True(ScreenDriver.Field<RadioButton>(f, "radLoaiThueNgay").Checked);
            }
            // After the merge, the target bill's MaNVKD is 3 and the log records ZQB27 merged into
            // ZQB28.
            Assert.Equal(3, Convert.ToInt32(Bill("ZQB28", "S04T_HOADONBAN_INFO_tmp").Rows[0]["MaNVKD"]));
            Assert.Equal("ZQB27 ZQKV ZQB28 ZQKV", Db.QueryScalar("select concat_ws(' ', MaBanCu, KhuVucCu, MaBanMoi, KhuVucMoi) from S04T_LogChuyenGopBan where MaBanMoi = 'ZQB28' and Loai = 'GopBan'"));
        }

        [Fact]
        public void Cashier_totals_fit_in_the_main_window_tab()
        {
            // The static hosting hooks and the main-window reference are kept so the finally block
            // can restore them once the main window has been used.
            Action<Form> host = PrineVo.Views.Forms.Host;
            Action<string, Control> hostUC = PrineVo.Views.Forms.HostUC;
            var msgMain = PrineVo.Views.Msg.FrmMain;
            try
            {
                using (new MsgAnswer(CloseDialogs))
                using (var main = new TalriRo.Home.FrmMain())
                {
                    // Maximised on the 1366x900 screen the program is run on (Xvfb here has no window manager).
                    main.WindowState = FormWindowState.Normal;
                    // Fixed bounds give the same layout on every run.
                    main.Bounds = new System.Drawing.Rectangle(0, 0, 1366, 900);
                    main.Show();
                    Form f = Create();
                    main.ShowForm(f);
                    Application.DoEvents();
                    Control totals = ScreenDriver.Field<Control>(f, "pnlLayoutTongCong");
                    // The totals panel must end inside the hosted form. The message shows both
                    // widths when it does not.
                    Assert.True(totals.Right <= f.ClientSize.Width, totals.Right + " > " + f.ClientSize.Width);
                }
            }
            finally
            {
                // Restored even when the assertion fails, so later tests open forms on their own
                // as before.
                PrineVo.Views.Forms.Host = host;
                PrineVo.Views.Forms.HostUC = hostUC;
                PrineVo.Views.Msg.FrmMain = msgMain;
            }
        }
    }
}
