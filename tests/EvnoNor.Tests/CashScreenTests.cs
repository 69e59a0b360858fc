/*
 * Drives the ThuChi cash and bank screens end to end against the database. CashScreenFixture seeds
 * partners, expense codes, funds, opening balances and open sale and purchase invoices, all with
 * codes starting with ZC. It also snapshots the five voucher counters before any test saves a
 * voucher. Each test opens a screen through ScreenDriver, fills its combos, text boxes and grid
 * tables, and clicks toolbar handlers by name (F4 save, F5 cancel, F6 refresh, F9 print, F2 open,
 * F3 add). It then checks the stored rows with SQL, stored procedures or the list screens. All
 * tests in the class share one fixture, so its rows are created once and removed after the last
 * test.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EvnoNor.Modules;
using PrineVo;
using PrineVo.Controls.Panel.Model;
using TalriRo;
using TalriRo.Home;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Đối tác, hóa đơn còn nợ và quỹ mẫu (mã ZC…) cho các màn hình thu chi; các bộ đếm phiếu được
    /// trả lại như cũ khi xong.
    /// </summary>
    public class CashScreenFixture : IDisposable
    {
        /// <summary>
        /// Counters the voucher screens advance when they save. Dispose writes their SoID1 and
        /// SoID2 back, so test runs leave voucher numbering where it was.
        /// </summary>
        static readonly string[] Counters = { "PhieuThuTien", "PhieuThuNganHang", "PhieuChiTien", "PhieuChiNganHang", "ChiNganQuy" };
        readonly DataTable counters;

        public CashScreenFixture()
        {
            // The names are joined into a quoted IN list, e.g.
            // ('PhieuThuTien','PhieuThuNganHang',…). This is read before Clean and the inserts, so
            // the snapshot holds the values from before this fixture ran.
            counters = Db.QueryReturnTable("select MaCounter, SoID1, SoID2 from sys_Counter where MaCounter in ('" + string.Join("','", Counters) + "')");
            // Removes ZC rows left by a run that never reached Dispose, so the inserts below start
            // from no ZC rows.
            Clean();
            // Amounts the tests rely on: fund ZCQTM opens with 1000. ZCNCC has an opening payable
            // of 400 and purchase ZCHDM1 of 1100. Sale bill ZCHD1 owes 500, and ZCHD2 owes 300
            // less a 100 advance, i.e. 200.
            foreach (string sql in new[]
            {
                "insert into S00T_KhachHang(MaKH, TenKH_V, DiaChi, LoaiKH) values ('ZCKH', 'Khách ZC', '1 Lê Lợi', 4), ('ZCNCC', 'NCC ZC', '2 Trần Phú', 2)",
                "insert into S00T_ChiPhi(MaPhi, TenPhi_V) values ('ZCCP1', 'Tiền điện ZC'), ('ZCCP2', 'Tiền nước ZC')",
                "insert into S00T_HinhThucTT(Ma, Ten_V, Loai) values ('ZCQTM', 'Quỹ ZC', 'TM'), ('ZCQNH', 'Ngân hàng ZC', 'NH')",
                "insert into S00T_DKTien(Nam, MaHTTToan, NgayNhap, GiaTri) values (2000, 'ZCQTM', '2000-01-01', 1000)",
                "insert into S00T_DKCongNoCT(Nam, MaKH, MaCT, LoaiCN, NgayNhap, SoTien) values (2000, 'ZCNCC', 'ZCDK1', 'PhaiTra', '2000-01-01', 400)",
                "insert into S04T_HOADONBAN_INFO(ID1, ID2, NgayHT, MaKH, TongTien, TamUng, Huy) values ('ZCHD1', 'ZCB1', '2000-02-01', 'ZCKH', 500, 0, 0), ('ZCHD2', 'ZCB2', '2000-02-02', 'ZCKH', 300, 100, 0)",
                "insert into S03T_HoaDonMua_INFO(ID1, ID2, NgayHT, MaKH, TienHang, TongTien, Huy) values ('ZCHDM1', 'ZCM1', '2000-02-03', 'ZCNCC', 1000, 1100, 0)"
            })
                Db.QueryNonQuery(sql);
        }

        static void Clean()
        {
            // Saved vouchers get their ID1 from the counters, not a ZC prefix, so they are found
            // through the partner code instead.
            const string vouchers = "select ID1 from S05T_ThuChiTien where MaKH like 'ZC%'";
            // Detail rows go first, because they are located through the header table's ID1;
            // deleting the headers first would leave this subquery matching nothing.
            foreach (string t in new[] { "S05T_ThuChiTien_CN", "S05T_ThuChiTien_TM", "S05T_ThuChiTien_KH" })
                Db.QueryNonQuery("delete from " + t + " where ID1 in (" + vouchers + ")");
            // Rows that refer to funds, expense codes and partners (vouchers, transfers,
            // depreciation, opening balances, invoices) are deleted before those codes themselves.
            foreach (string sql in new[]
            {
                "delete from S05T_ThuChiTien where MaKH like 'ZC%'", "delete from S05T_QuanLyNganQuy where ChiTuNganQuy like 'ZC%'",
                "delete from S05T_KhauHaoTS where MaTS like 'ZC%'", "delete from S00T_DKTien where MaHTTToan like 'ZC%'",
                "delete from S00T_DKCongNoCT where MaKH like 'ZC%'", "delete from S04T_HOADONBAN_INFO where ID1 like 'ZC%'",
                "delete from S03T_HoaDonMua_INFO where ID1 like 'ZC%'", "delete from S00T_HinhThucTT where Ma like 'ZC%'",
                "delete from S00T_ChiPhi where MaPhi like 'ZC%'", "delete from S00T_KhachHang where MaKH like 'ZC%'"
            })
                Db.QueryNonQuery(sql);
        }

        public void Dispose()
        {
            Clean();
            // Restores each snapshotted counter. Parameters are passed as name, SQL type and value
            // triples.
            foreach (DataRow r in counters.Rows)
                Db.QueryNonQuery("update sys_Counter set SoID1 = @S1, SoID2 = @S2 where MaCounter = @Ma", "@S1", SqlDbType.BigInt, r["SoID1"],
                                 "@S2", SqlDbType.BigInt, r["SoID2"], "@Ma", SqlDbType.NVarChar, r["MaCounter"]);
        }
    }

    /// <summary>
    /// The xUnit collection named Setting.xml keeps this class from running in parallel with other
    /// classes in that collection.
    /// </summary>
    [Collection("Setting.xml")]
    public class CashScreenTests : IClassFixture<CashScreenFixture>
    {
        // The form a ThuChi menu item creates, shown as the program shows it.
        static Form Open(string key)
        {
            // Opens a ThuChi menu entry by its label key through ScreenDriver.
            return ScreenDriver.OpenMenuItem(SydaraModType.ThuChi, key);
        }

        static T F<T>(object form, string name)
        {
            // Reads a member of the form by name through ScreenDriver.Field, which lets tests
            // reach the form's controls and variables.
            return ScreenDriver.Field<T>(form, name);
        }

        static void Set(object form, string combo, string code)
        {
            // Selects by code through aaValueCode; an empty code is passed at one point to leave
            // the method unchosen.
            F<AdalineComboBox>(form, combo).aaValueCode = code;
        }

        // Open invoices as "MaPhieu:TienCL".
        static string[] Owed(string proc, string maKH)
        {
            // Calls the procedure with language "v" and formats each remaining amount with "0",
            // e.g. 100.00 becomes "ZCHD2:100".
            return Db.ProcReturnTable(proc, "@MaKH", SqlDbType.NVarChar, maKH, "@lang", SqlDbType.NVarChar, "v").Rows.Cast<DataRow>()
                     .Select(r => r["MaPhieu"] + ":" + Convert.ToDecimal(r["TienCL"]).ToString("0")).ToArray();
        }

        // Presses F6 on a list and returns the ID1 column.
        static string[] ListIds(Form list)
        {
            // DataSource is read after the F6 click, so the IDs reflect the refreshed list.
            ScreenDriver.Click(list, "btnF6_Click");
            var t = (DataTable)F<AdaGrid>(list, "g").DataSource;
            return t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ID1"])).ToArray();
        }

        static decimal Scalar(string sql, string id)
        {
            return Convert.ToDecimal(Db.QueryScalar(sql, "@ID", SqlDbType.NVarChar, id));
        }

        // Lines entered in the expense grid (code, amount), as after the code search.
        static void ExpenseLines(Form f, params object[] lines)
        {
            var t = (DataTable)F<AdaGrid>(f, "gTM").DataSource;
            // Items are taken in pairs (code, amount), so the array must hold an even number of
            // items.
            for (int i = 0; i < lines.Length; i += 2)
            {
                DataRow r = t.NewRow();
                r["MaPhi"] = lines[i];
                r["TongTien"] = lines[i + 1];
                t.Rows.Add(r);
            }
        }

        // Debt voucher: all open invoices of the partner, amount spread over them, saved (F4).
        static string SaveDebtVoucher(Form f, string loaiPhieu, string maKH, decimal tien)
        {
            // Steps follow the screen's flow: voucher type, then partner, then select all open
            // invoices, type the amount, spread it, refresh, and save. The ID shown after saving
            // is returned.
            Set(f, "cboLoaiPhieu", loaiPhieu);
            Set(f, "cboMaKH", maKH);
            ScreenDriver.Click(f, "btnChonTatCaHoaDon_Click");
            F<AdaTextBox>(f, "txtTienPhanBo").Text = tien.ToString();
            ScreenDriver.Click(f, "btnPhanBoTien_Click");
            ScreenDriver.Click(f, "btnRefresh_Click");
            ScreenDriver.Click(f, "btnF4_Click");
            return F<AdaTextBox>(f, "txtID1").Text;
        }

        [Fact]
        public void Receipt_settles_two_sale_bills_reopens_from_its_list_prints_and_cancels()
        {
            using (new MsgAnswer())
            {
                string id;
                using (Form f = Open("lblS101_PhieuThuTien"))
                {
                    // 600 over the partner's debts: 500 clears ZCHD1 and 100 goes to ZCHD2, which
                    // owed 200.
                    id = SaveDebtVoucher(f, "TCN", "ZCKH", 600);
                    ScreenDriver.Click(f, "btnF9_Click");
                    // Last() takes the most recently opened report form, the one F9 just showed.
                    var report = Application.OpenForms.OfType<POSReport.frmReport>().Last();
                    Assert.Equal(id, ((DataSet)F<DataSet>(report, "data")).Tables["dtInfo"].Rows[0]["ID1"]);
                    report.Close();
                }
                Assert.StartsWith("TT", id);
                Assert.Equal(600m, Scalar("select TongThanhToan from S05T_ThuChiTien where ID1 = @ID and ThuChi = 'Thu' and HinhThuc = 'TM'", id));
                // 500 pays the first bill, the remaining 100 part of the second (owed 300 - 100 advance).
                Assert.Equal(new[] { "ZCHD2:100" }, Owed("S05S_GetData_HoaDonChoPhieuThu", "ZCKH"));

                using (Form list = Open("lblS105_BKPhieuThuTien"))
                {
                    var g = F<AdaGrid>(list, "g");
                    // Grid rows count the fixed rows first, so the list position of the ID is
                    // shifted by Rows.Fixed.
                    g.Row = Array.IndexOf(ListIds(list), id) + g.Rows.Fixed;
                    ScreenDriver.Click(list, "btnF2_Click");
                    var detail = F<Form>(list, "aaChungTuReload");
                    var lines = (DataTable)F<AdaGrid>(detail, "gCN").DataSource;
                    Assert.Equal(new[] { "ZCHD1:500", "ZCHD2:100" }, lines.Rows.Cast<DataRow>().Select(r => r["MaHD"] + ":" + Convert.ToDecimal(r["TienTT"]).ToString("0")));
                    ScreenDriver.Click(detail, "btnF5_Click");
                    // After F5 on the reopened voucher, a fresh list no longer shows it.
                    Assert.DoesNotContain(id, ListIds(list));
                }
                // min(Huy) equal to 1 means every debt line of the voucher is marked cancelled.
                Assert.Equal(1m, Scalar("select min(Huy) from S05T_ThuChiTien_CN where ID1 = @ID", id));
                // Cancelling puts both bills back at their seeded amounts owed, 500 and 200.
                Assert.Equal(new[] { "ZCHD1:500", "ZCHD2:200" }, Owed("S05S_GetData_HoaDonChoPhieuThu", "ZCKH"));
            }
        }

        [Fact]
        public void Payment_settles_purchase_debts_and_toolbar_payment_books_expenses()
        {
            using (new MsgAnswer())
            {
                string idCN, idTK;
                using (Form f = Open("lblS102_PhieuChiTien"))
                {
                    // 700 clears the 400 opening debt, then pays 300 of the 1100 purchase invoice,
                    // leaving 800 owed.
                    idCN = SaveDebtVoucher(f, "CCN", "ZCNCC", 700);
                }
                // The opening debt (400) first, then 300 of the purchase invoice (1,100).
                Assert.Equal(new[] { "ZCHDM1:800" }, Owed("S05S_GetData_HoaDonChoPhieuChi", "ZCNCC"));

                // Created directly rather than from the menu; the test checks that it then starts
                // on voucher type CTK.
                using (Form f = App.modLoader.S05F_PhieuChiTien())
                {
                    f.Show();
                    Assert.Equal("CTK", F<AdalineComboBox>(f, "cboLoaiPhieu").aaValueCode);
                    Set(f, "cboMaKH", "ZCNCC");
                    ExpenseLines(f, "ZCCP1", 120m, "ZCCP2", 35m);
                    ScreenDriver.Click(f, "btnF4_Click");
                    idTK = F<AdaTextBox>(f, "txtID1").Text;
                }
                // The header total is the sum of the two expense lines, 120 + 35 = 155.
                Assert.Equal(155m, Scalar("select TongTien from S05T_ThuChiTien where ID1 = @ID and ThuChi = 'Chi' and LoaiPhieu = 'CTK'", idTK));
                Assert.Equal(2m, Scalar("select count(*) from S05T_ThuChiTien_TM where ID1 = @ID", idTK));

                using (Form list = Open("lblS106_BKPhieuChiTien"))
                {
                    // Assert.Subset takes the larger set first, so both saved IDs must appear in
                    // the list.
                    Assert.Subset(ListIds(list).ToHashSet(), new[] { idCN, idTK }.ToHashSet());
                }
                using (Form list = Open("lblS05F_BK_CTTien"))
                {
                    Assert.Equal("Bảng kê chứng từ thu chi", ScreenManager.Get(SydaraModType.ThuChi).RightItems.First(i => i.Key == "lblS05F_BK_CTTien").Caption);
                    Assert.Subset(ListIds(list).ToHashSet(), new[] { idCN, idTK }.ToHashSet());
                }
            }
        }

        [Fact]
        public void Voucher_list_add_opens_the_voucher_of_the_chosen_type_and_method()
        {
            using (new MsgAnswer())
            using (Form list = Open("lblS05F_BK_CTTien"))
            {
                Set(list, "cboLoaiPhieu", "CTK");
                // ZCQNH is seeded with Loai 'NH', which the opened payment screen is expected to
                // hold in strHinhThuc.
                Set(list, "cboHinhThuc", "ZCQNH");
                ScreenDriver.Click(list, "btnF3_Click");
                using (Form pay = Application.OpenForms.OfType<S05T_ThuChiTien.S05F_PhieuChiTien>().Last())
                {
                    Assert.Equal("CTK", F<AdalineComboBox>(pay, "cboLoaiPhieu").aaValueCode);
                    Assert.Equal("NH", F<string>(pay, "strHinhThuc"));
                }
                Set(list, "cboLoaiPhieu", "TCN");
                // With no method chosen, the receipt opened from the list is expected to fall back
                // to TM.
                Set(list, "cboHinhThuc", "");
                ScreenDriver.Click(list, "btnF3_Click");
                using (Form receipt = Application.OpenForms.OfType<S05T_ThuChiTien.S05F_PhieuThuTien>().Last())
                {
                    Assert.Equal("TCN", F<AdalineComboBox>(receipt, "cboLoaiPhieu").aaValueCode);
                    Assert.Equal("TM", F<AdalineComboBox>(receipt, "cboHinhThuc").aaValueCode);
                }
            }
        }

        [Fact]
        public void Bank_notes_are_numbered_apart_and_listed_only_under_bank()
        {
            using (new MsgAnswer())
            {
                string idThu, idChi;
                using (Form f = Open("lblS103_GiayBaoCo"))
                {
                    Set(f, "cboHinhThuc", "ZCQNH");
                    Set(f, "cboMaKH", "ZCKH");
                    ExpenseLines(f, "ZCCP1", 200m, "ZCCP2", 50m);
                    ScreenDriver.Click(f, "btnF4_Click");
                    idThu = F<AdaTextBox>(f, "txtID1").Text;
                }
                using (Form f = Open("lblS104_GiayBaoNo"))
                {
                    Set(f, "cboHinhThuc", "ZCQNH");
                    Set(f, "cboMaKH", "ZCNCC");
                    ExpenseLines(f, "ZCCP1", 30m, "ZCCP2", 20m);
                    ScreenDriver.Click(f, "btnF4_Click");
                    idChi = F<AdaTextBox>(f, "txtID1").Text;
                }
                // Bank notes carry prefixes TN and CN, unlike the cash receipt's TT.
                Assert.StartsWith("TN", idThu);
                Assert.StartsWith("CN", idChi);
                using (Form bank = Open("lblS107_BKGiayBaoCo"))
                using (Form cash = Open("lblS105_BKPhieuThuTien"))
                {
                    Assert.Contains(idThu, ListIds(bank));
                    Assert.DoesNotContain(idThu, ListIds(cash));
                }
                using (Form bank = Open("lblS108_BKGiayBaoNo"))
                using (Form cash = Open("lblS106_BKPhieuChiTien"))
                {
                    Assert.Contains(idChi, ListIds(bank));
                    Assert.DoesNotContain(idChi, ListIds(cash));
                }
                // Bank book: 250 in, 50 out.
                Assert.Equal(200m, Convert.ToDecimal(Db.QueryScalar("select dbo.S10F_TonTien_SoQuy(@Ngay, 'ZCQNH')", "@Ngay", SqlDbType.NVarChar, DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"))));
            }
        }

        [Fact]
        public void Fund_transfer_checks_the_balance_moves_it_and_cancelling_restores_it()
        {
            // Balances are read at tomorrow's date, which lies after anything saved today.
            string tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            Func<string, decimal> balance = fund => Convert.ToDecimal(Db.QueryScalar("select dbo.S10F_TonTien_SoQuy(@Ngay, @HT)",
                "@Ngay", SqlDbType.NVarChar, tomorrow, "@HT", SqlDbType.NVarChar, fund));
            using (new MsgAnswer())
            {
                string id;
                using (Form f = Open("lblS109_NganQuy"))
                {
                    Set(f, "cboChiTuNganQuy", "ZCQTM");
                    Set(f, "cboChiDenNganQuy", "ZCQNH");
                    // The source fund's balance is shown as soon as it is picked: the seeded
                    // opening 1000.
                    Assert.Equal(1000d, F<AdaTextBox>(f, "txtTienNganQuy").GetDouble());
                    // More than the fund holds: refused, nothing saved.
                    F<AdaTextBox>(f, "txtSoTienChi").Text = "1500";
                    ScreenDriver.Click(f, "btnF4_Click");
                    // 1500 exceeds the 1000 available, so the save must store no transfer row.
                    Assert.Equal(0, Convert.ToInt32(Db.QueryScalar("select count(*) from S05T_QuanLyNganQuy where ChiTuNganQuy = 'ZCQTM'")));
                    F<AdaTextBox>(f, "txtSoTienChi").Text = "400";
                    ScreenDriver.Click(f, "btnF4_Click");
                    id = F<AdaTextBox>(f, "txtID1").Text;
                }
                // 400 moves from the cash fund to the bank fund: 1000 − 400 = 600 and 0 + 400 =
                // 400.
                Assert.Equal(new[] { 600m, 400m }, new[] { balance("ZCQTM"), balance("ZCQNH") });
                using (Form list = Open("lblS110_BK_NganQuy"))
                {
                    Assert.Contains(id, ListIds(list));
                }
                // Reopened by its ID and cancelled with F5; both balances must return to 1000 and
                // 0.
                using (Form f = new EvnoNor.Bill_ThuChi.S05F_QuanLyNganQuy(id))
                {
                    f.Show();
                    ScreenDriver.Click(f, "btnF5_Click");
                }
                Assert.Equal(new[] { 1000m, 0m }, new[] { balance("ZCQTM"), balance("ZCQNH") });
            }
        }

        [Fact]
        public void Depreciation_rows_get_end_date_and_monthly_amount_and_are_saved()
        {
            using (new MsgAnswer())
            {
                using (Form f = Open("lblS120_KhauHaoTSCD"))
                {
                    var g = F<AdaGrid>(f, "g");
                    var t = (DataTable)g.DataSource;
                    // Writing to the DataTable does not call g_AfterEdit, so the test calls the
                    // private handler through reflection.
                    MethodInfo afterEdit = f.GetType().GetMethod("g_AfterEdit", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Typed in the grid's order: start date while the months are still 0, then months and cost.
                    Action<DataRow, string, object> edit = (r, col, v) =>
                    {
                        r[col] = v;
                        // Moves the grid cursor to the edited cell (table index plus fixed rows)
                        // before calling the handler with that row and column.
                        g.Row = g.Rows.Fixed + t.Rows.IndexOf(r);
                        g.Col = g.Cols[col].Index;
                        afterEdit.Invoke(f, new object[] { g, new RowColEventArgs(g.Row, g.Col) });
                    };
                    foreach (object[] ts in new[] { new object[] { "ZCTS1", "Máy lạnh ZC", 12, 1200 }, new object[] { "ZCTS2", "Tủ đông ZC", 24, 4800 } })
                    {
                        DataRow r = t.NewRow();
                        r["MaTS"] = ts[0];
                        r["TenTS_V"] = ts[1];
                        // Months and cost start at 0, so the row already has numbers when the
                        // start date is edited first.
                        r["SoThang"] = 0;
                        r["TongTien"] = 0;
                        t.Rows.Add(r);
                        edit(r, "NgayBD", DateTime.Today);
                        edit(r, "SoThang", ts[2]);
                        edit(r, "TongTien", ts[3]);
                    }
                    // Saves, then reloads the list with F6, so the checks read rows back from the
                    // database.
                    ScreenDriver.Click(f, "btnF4_Click");
                    ScreenDriver.Click(f, "btnF6_Click");
                    var saved = ((DataTable)g.DataSource).Rows.Cast<DataRow>().Where(r => r["MaTS"].ToString().StartsWith("ZC")).ToList();
                    // Monthly amount is cost divided by months: 1200 / 12 = 100 and 4800 / 24 =
                    // 200.
                    Assert.Equal(new[] { 100m, 200m }, saved.Select(r => Convert.ToDecimal(r["TienKhauHao"])));
                    // End date is the start date plus the months: for the second asset, today plus
                    // 24 months.
                    Assert.Equal(DateTime.Today.AddMonths(24), Convert.ToDateTime(saved[1]["NgayKT"]));
                }
            }
        }
    }
}
