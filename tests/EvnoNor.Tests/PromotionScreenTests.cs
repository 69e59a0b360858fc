/*
 * Drives the promotion and VIP-card screens end to end against a real database, and checks what
 * they write and the stored procedures and point bookkeeping behind them. PromotionFixture is
 * created once for the class. It records the ID counters the saves advance, clears rows whose keys
 * or names start with ZK, and seeds three goods and one group. Its Dispose clears those rows again
 * and writes the counters back. Tests open forms through ScreenDriver, fill controls or bound
 * tables, and run button and edit handlers by name. They then read the results back with Db, and
 * the rows they create carry ZK at the start of a code or promotion name so Clean can find them.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bill_Modules.Bill_KhuyenMai;
using C1.Win.C1FlexGrid;
using EvnoNor.Modules;
using PrineVo;
using PrineVo.Controls.Panel.Model;
using S07_KhuyenMai;
using TalriRo.Home;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Hàng, loại thẻ, thẻ VIP, khuyến mãi và hóa đơn mẫu (mã ZK…) cho các màn hình khuyến mãi; các
    /// bộ đếm được trả lại như cũ khi xong.
    /// </summary>
    public class PromotionFixture : IDisposable
    {
        /// <summary>
        /// Counter codes read at setup and restored in Dispose, so saves that draw new IDs leave
        /// sys_Counter as it was.
        /// </summary>
        static readonly string[] Counters = { "TheVip", "KMHoaDon", "KMMaHang", "KMTangHang" };
        /// <summary>
        /// Snapshot of the matching sys_Counter rows. A code absent from sys_Counter has no row
        /// here and is not restored.
        /// </summary>
        readonly DataTable counters;

        public PromotionFixture()
        {
            // The codes are joined into a quoted in list,
            // ('TheVip','KMHoaDon','KMMaHang','KMTangHang'), and read before Clean or any test
            // touches the data.
            counters = Db.QueryReturnTable("select MaCounter, SoID1, SoID2 from sys_Counter where MaCounter in ('" + string.Join("','", Counters) + "')");
            // Clean runs first so ZK rows left by a run that never reached Dispose cannot clash
            // with the inserts below.
            Clean();
            Db.QueryNonQuery("insert into S00T_NhomHang(MaNhom, TenNhom_V) values ('ZKN', 'Bánh ZK')");
            // ZKH1 and ZKH2 have no group, and ZKH3 is the only good in ZKN, which the group quick
            // pick test relies on. These names are what the item form shows when a promotion is
            // reopened.
            Db.QueryNonQuery("insert into S00T_HangHoa(MaHang, TenHang_V, DVT, NhomHang, SuDung) values ('ZKH1', 'Cà phê ZK', 'Ly', null, 1), ('ZKH2', 'Trà ZK', 'Ly', null, 1), ('ZKH3', 'Bánh ZK', 'Cái', 'ZKN', 1)");
        }

        /// <summary>
        /// Deletes every row the tests may leave, matched by ZK at the start of a code or name. It
        /// is static so it can run both before seeding and at teardown.
        /// </summary>
        public static void Clean()
        {
            // Promotions saved through a form get a generated ID1, so their lines are found
            // through the ZK promotion name rather than by ID.
            const string km = "select ID1 from S07T_KhuyenMai where TenKM_V like 'ZK%'";
            // Order matters: the line tables are cleared while their parent S07T_KhuyenMai rows
            // still exist, because the km subquery finds nothing once those are deleted. The goods
            // and the group go last.
            foreach (string sql in new[]
            {
                "delete from S07T_KhuyenMai_HoaDon where ID1 in (" + km + ") or ID1 like 'ZK%'",
                "delete from S07T_KhuyenMai_MaHang where ID1 in (" + km + ") or ID1 like 'ZK%'",
                "delete from S07T_KhuyenMai_TangHang where ID1 in (" + km + ") or ID1 like 'ZK%'",
                "delete from S07T_KhuyenMai where TenKM_V like 'ZK%' or ID1 like 'ZK%'",
                "delete from S04T_PhieuTraHangKH_INFO where MaTheVip like 'ZK%'", "delete from S04T_HOADONBAN_INFO where ID1 like 'ZK%'",
                "delete from S07T_TheVip where MaThe like 'ZK%'", "delete from S07T_KhaiBaoMucChietKhau where MaLoaiThe like 'ZK%'",
                "delete from S07T_LoaiTheVip where MaLoaiThe like 'ZK%'", "delete from S00T_HangHoa where MaHang like 'ZK%'", "delete from S00T_NhomHang where MaNhom like 'ZK%'"
            })
                Db.QueryNonQuery(sql);
        }

        public void Dispose()
        {
            Clean();
            // Each saved counter gets its original SoID1 and SoID2 back, passed as BigInt
            // parameters.
            foreach (DataRow r in counters.Rows)
                Db.QueryNonQuery("update sys_Counter set SoID1 = @S1, SoID2 = @S2 where MaCounter = @Ma", "@S1", SqlDbType.BigInt, r["SoID1"],
                                 "@S2", SqlDbType.BigInt, r["SoID2"], "@Ma", SqlDbType.NVarChar, r["MaCounter"]);
        }
    }

    /// <summary>
    /// Being in the Setting.xml collection makes xUnit run these tests one after another with the
    /// other classes in that collection. IClassFixture gives all tests one PromotionFixture, built
    /// before the first test and disposed after the last.
    /// </summary>
    [Collection("Setting.xml")]
    public class PromotionScreenTests : IClassFixture<PromotionFixture>
    {
        // The form a menu item creates, shown as the program shows it.
        static Form Open(SydaraModType module, string key)
        {
            return ScreenDriver.OpenMenuItem(module, key);
        }

        /// <summary>
        /// Reads a control or field of a form by its member name through ScreenDriver.
        /// </summary>
        static T F<T>(object form, string name)
        {
            return ScreenDriver.Field<T>(form, name);
        }

        static object Scalar(string sql, string code)
        {
            return Db.QueryScalar(sql, "@Ma", SqlDbType.NVarChar, code);
        }

        // A cell typed in the grid: the value, then the form's AfterEdit.
        static void Edit(Form f, int row, string col, object value)
        {
            // Grid row numbers count the header as row 0, so the tests' row 1 is the first row of
            // the bound table.
            AdaGrid g = F<AdaGrid>(f, "g");
            g[row, col] = value;
            g.Row = row;
            // Writing a cell from code is not a user edit, so the private g_AfterEdit handler is
            // called by reflection with the same row and column index. If the handler is renamed,
            // GetMethod returns null and the call throws. An exception inside the handler arrives
            // wrapped in TargetInvocationException.
            f.GetType().GetMethod("g_AfterEdit", BindingFlags.Instance | BindingFlags.NonPublic)
             .Invoke(f, new object[] { g, new RowColEventArgs(row, g.Cols[col].Index) });
        }

        /// <summary>
        /// Loads a list screen through its F6 handler and returns one column of the grid's bound
        /// table as strings; DBNull becomes an empty string.
        /// </summary>
        static string[] Column(Form list, string col)
        {
            ScreenDriver.Click(list, "btnF6_Click");
            var t = (DataTable)F<AdaGrid>(list, "g").DataSource;
            return t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[col])).ToArray();
        }

        /// <summary>
        /// Inserts a card that is in use, with DiemTichLuy at 0, HeSoQuyDoiDiem_SoDiem at 1 and an
        /// expiry far ahead, so the list and point tests start from a known card.
        /// </summary>
        static void Card(string ma, string tenKH, double heSo, double macDinh)
        {
            Db.QueryNonQuery("insert into S07T_TheVip(MaThe, TenThe_V, TenKH, NgayTao, NgayPhatHanh, NgayHetHan, HeSoQuyDoiDiem, HeSoQuyDoiDiem_SoDiem, SoDiemMacDinh, DiemTichLuy, SuDung) "
                             + "values (@Ma, 'Thẻ ZK', @Ten, now(), now(), '2099-12-31', @HeSo, 1, @MD, 0, 1)",
                             "@Ma", SqlDbType.NVarChar, ma, "@Ten", SqlDbType.NVarChar, tenKH, "@HeSo", SqlDbType.Float, heSo, "@MD", SqlDbType.Float, macDinh);
        }

        /// <summary>
        /// Inserts a sales bill for a card with ID2 equal to ID1, no discount, and TienHang equal
        /// to TongTien. A huy of 1 makes it a cancelled bill, which the report and point tests
        /// expect to be ignored.
        /// </summary>
        static void Bill(string id1, string maThe, double tongTien, int huy)
        {
            Db.QueryNonQuery("insert into S04T_HOADONBAN_INFO(ID1, ID2, NgayHT, TienHang, TienCK, TongTien, MaTheVip, Huy) values (@ID, @ID, now(), @T, 0, @T, @The, @Huy)",
                             "@ID", SqlDbType.NVarChar, id1, "@T", SqlDbType.Float, tongTien, "@The", SqlDbType.NVarChar, maThe, "@Huy", SqlDbType.Int, huy);
        }

        /// <summary>
        /// Current DiemTichLuy of a card; the point tests read it after each bill change.
        /// </summary>
        static double Diem(string maThe)
        {
            return Convert.ToDouble(Scalar("select DiemTichLuy from S07T_TheVip where MaThe = @Ma", maThe));
        }

        [Fact]
        public void CardTypesAndVipCardSaveAndTheCardDeletes()
        {
            // MsgAnswer wraps each screen session, and the refusal test reads the message texts it
            // collects.
            using (new MsgAnswer())
            {
                Form types = Open(SydaraModType.KhuyenMai, "lblS601_1LoaiTheVip");
                DataTable dt = (DataTable)F<AdaGrid>(types, "g").DataSource;
                // A code containing a space is expected to be refused, so after F4 nothing is
                // stored under ZK 1.
                dt.Rows.Add("ZK 1", "Thẻ sai");
                ScreenDriver.Click(types, "btnF4_Click");
                Assert.Null(Scalar("select TenLoaiThe from S07T_LoaiTheVip where MaLoaiThe = @Ma", "ZK 1"));
                // The refused row stays in the grid, so changing its code and saving again stores
                // it with the name typed the first time.
                dt.Rows[dt.Rows.Count - 1]["MaLoaiThe"] = "ZKVANG";
                dt.Rows.Add("ZKBAC", "Thẻ bạc ZK");
                ScreenDriver.Click(types, "btnF4_Click");
                types.Close();
                Assert.Equal("Thẻ sai", Scalar("select TenLoaiThe from S07T_LoaiTheVip where MaLoaiThe = @Ma", "ZKVANG"));
                Assert.Equal("Thẻ bạc ZK", Scalar("select TenLoaiThe from S07T_LoaiTheVip where MaLoaiThe = @Ma", "ZKBAC"));

                Form card = Open(SydaraModType.KhuyenMai, "lblS601_TheVIP");
                F<AdaTextBox>(card, "txtMaThe").Text = "ZKV1";
                F<AdaTextBox>(card, "txtTenThe_V").Text = "Thẻ vàng ZK";
                F<AdaTextBox>(card, "txtTenKH").Text = "Nguyễn Văn ZK";
                F<AdaTextBox>(card, "txtHeSoQuyDoiDiem").Text = "10000";
                ScreenDriver.Click(card, "btnF4_Click");
                card.Close();
                Assert.Equal("Nguyễn Văn ZK", Scalar("select TenKH from S07T_TheVip where MaThe = @Ma", "ZKV1"));
                Assert.Equal(10000.0, Convert.ToDouble(Scalar("select HeSoQuyDoiDiem from S07T_TheVip where MaThe = @Ma", "ZKV1")));

                // Constructing S07F_TheVip with a code loads that card. F5 on it removes the row
                // outright, as the null check after the block shows.
                using (S07F_TheVip reopened = new S07F_TheVip("ZKV1"))
                {
                    reopened.Show();
                    Assert.Equal("Thẻ vàng ZK", F<AdaTextBox>(reopened, "txtTenThe_V").Text);
                    ScreenDriver.Click(reopened, "btnF5_Click");
                }
                Assert.Null(Scalar("select MaThe from S07T_TheVip where MaThe = @Ma", "ZKV1"));
            }
        }

        [Fact]
        public void DiscountLevelsSavePerCardType()
        {
            // The level rows below use these two MaLoaiThe codes.
            Db.QueryNonQuery("insert into S07T_LoaiTheVip(MaLoaiThe, TenLoaiThe) values ('ZKL1', 'Loại ZK 1'), ('ZKL2', 'Loại ZK 2')");
            using (new MsgAnswer())
            {
                Form f = Open(SydaraModType.KhuyenMai, "lblS602_KMChietKhau");
                DataTable dt = (DataTable)F<AdaGrid>(f, "g").DataSource;
                // Per the checks below, the fourth value lands in DenGiaTri and the fifth in
                // ChietKhau. ZKL1 therefore runs from 0 to 1000 at 5, and ZKL2 from 1000 to 5000
                // at 10.
                dt.Rows.Add("ZKL1", "Loại ZK 1", 0, 1000, 5);
                dt.Rows.Add("ZKL2", "Loại ZK 2", 1000, 5000, 10);
                ScreenDriver.Click(f, "btnF4_Click");
                f.Close();
            }
            Assert.Equal(5m, Convert.ToDecimal(Scalar("select ChietKhau from S07T_KhaiBaoMucChietKhau where MaLoaiThe = @Ma", "ZKL1")));
            Assert.Equal(5000.0, Convert.ToDouble(Scalar("select DenGiaTri from S07T_KhaiBaoMucChietKhau where MaLoaiThe = @Ma", "ZKL2")));
        }

        [Fact]
        public void InvoicePromotionSavesBandsWithAmountFlagReopensAndCancels()
        {
            string id1;
            using (new MsgAnswer())
            {
                Form f = Open(SydaraModType.KhuyenMai, "lblS604_KMTheoHD");
                F<AdaTextBox>(f, "txtID2").Text = "ZKHD1";
                F<AdaTextBox>(f, "txtTenKM_V").Text = "ZK hóa đơn";
                DataTable dt = F<DataTable>(f, "dtItem");
                // Two blank rows go into the bound table first, and Edit then fills them as grid
                // rows 1 and 2 so AfterEdit runs for every cell.
                dt.Rows.Add(dt.NewRow());
                dt.Rows.Add(dt.NewRow());
                Edit(f, 1, "TuGiaTri", 100000);
                Edit(f, 1, "DenGiaTri", 300000);
                Edit(f, 1, "CK", 5);
                // Band 1 has a percent and a TienCK of 0, while band 2 below has only a TienCK of
                // 50000. The save is expected to store STCK 0 and 1 respectively, so STCK follows
                // whether an amount was entered.
                Edit(f, 1, "TienCK", 0);
                Edit(f, 2, "TuGiaTri", 300000);
                Edit(f, 2, "TienCK", 50000);
                ScreenDriver.Click(f, "btnF4_Click");
                // After saving, txtID1 holds the generated key, which is used both to read the
                // lines back and to reopen the promotion.
                id1 = F<AdaTextBox>(f, "txtID1").Text;
                f.Close();
            }
            Assert.Equal(new[] { "100000:0", "300000:1" }, Db.QueryReturnTable("select TuGiaTri, STCK from S07T_KhuyenMai_HoaDon where ID1 = @Ma order by TuGiaTri", "@Ma", SqlDbType.NVarChar, id1)
                .Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0]) + ":" + Convert.ToInt32(r[1])).ToArray());

            using (new MsgAnswer())
            using (S07F_KhuyenMaiHoaDon f = new S07F_KhuyenMaiHoaDon(id1))
            {
                f.Show();
                Assert.Equal("ZK hóa đơn", F<AdaTextBox>(f, "txtTenKM_V").Text);
                Assert.Equal(2, F<DataTable>(f, "dtItem").Rows.Count);
                // F5 on a reopened promotion cancels it: the header row stays with Huy set to 1.
                ScreenDriver.Click(f, "btnF5_Click");
            }
            Assert.Equal(1, Convert.ToInt32(Scalar("select Huy from S07T_KhuyenMai where ID1 = @Ma", id1)));
        }

        [Fact]
        public void InvoicePromotionWithoutNameAndLinesIsRefusedWithItsReasons()
        {
            // Counting all promotions before and after proves the refused save inserted nothing.
            long before = Convert.ToInt64(Db.QueryScalar("select count(*) from S07T_KhuyenMai"));
            using (var msg = new MsgAnswer())
            {
                Form f = Open(SydaraModType.KhuyenMai, "lblS604_KMTheoHD");
                ScreenDriver.Click(f, "btnF4_Click");
                f.Close();
                // Both reasons arrive in the first message text, so the form gathers every problem
                // before reporting.
                string text = msg.Texts[0];
                Assert.Contains("Chưa nhập tên khuyến mãi.", text);
                Assert.Contains("Lưới dữ liệu không có chi tiết.", text);
            }
            Assert.Equal(before, Convert.ToInt64(Db.QueryScalar("select count(*) from S07T_KhuyenMai")));
        }

        [Theory]
        [InlineData("lblS604_KMTheoHD")]
        [InlineData("lblS605_KMTheoHangHoa")]
        [InlineData("lblS603_KMTangHang")]
        public void SavedPromotionCodeIsCountedSoTheNextNewOneGetsAnother(string key)
        {
            using (new MsgAnswer())
            {
                Form f = Open(SydaraModType.KhuyenMai, key);
                // A new form proposes an ID2 before anything is typed.
                string proposed = F<AdaTextBox>(f, "txtID2").Text;
                F<AdaTextBox>(f, "txtTenKM_V").Text = "ZK mã đề xuất";
                // The free-item form gets its line through quick pick with group 1 and ZKH1, while
                // the other two forms get one grid row.
                if (key == "lblS603_KMTangHang")
                {
                    F<AdaTextBox>(f, "txtNhomKM").Text = "1";
                    F<AdalineComboBox>(f, "cboMaHang").aaValueCode = "ZKH1";
                    ScreenDriver.Click(f, "btnChonNhanh_Click");
                }
                else
                {
                    DataTable dt = F<DataTable>(f, "dtItem");
                    dt.Rows.Add(dt.NewRow());
                    // The cast to object gives both arms of the conditional one type. The invoice
                    // form gets a TuGiaTri of 0 and the item form the good ZKH1.
                    Edit(f, 1, key == "lblS604_KMTheoHD" ? "TuGiaTri" : "MaHang", key == "lblS604_KMTheoHD" ? (object)0 : "ZKH1");
                    Edit(f, 1, "CK", 5);
                }
                ScreenDriver.Click(f, "btnF4_Click");
                // The stored ID2 must equal the proposal, and after F3 the new form must propose a
                // different code, showing the counter moved on.
                Assert.Equal(proposed, Scalar("select ID2 from S07T_KhuyenMai where ID1 = @Ma", F<AdaTextBox>(f, "txtID1").Text));
                ScreenDriver.Click(f, "btnF3_Click");
                Assert.NotEqual(proposed, F<AdaTextBox>(f, "txtID2").Text);
                f.Close();
            }
        }

        [Fact]
        public void NewVipCardStartsBlankAfterASavedOne()
        {
            using (new MsgAnswer())
            {
                Form card = Open(SydaraModType.KhuyenMai, "lblS601_TheVIP");
                F<AdaTextBox>(card, "txtMaThe").Text = "ZKV7";
                F<AdaTextBox>(card, "txtTenThe_V").Text = "Thẻ ZK";
                F<AdaTextBox>(card, "txtTenKH").Text = "Khách ZK";
                F<AdaTextBox>(card, "txtDiaChi").Text = "Huế";
                F<AdaTextBox>(card, "txtDienThoai").Text = "0907";
                F<AdaDateTimePicker>(card, "dtpSinhNhat").Value = new DateTime(1990, 5, 1);
                ScreenDriver.Click(card, "btnF4_Click");
                ScreenDriver.Click(card, "btnF3_Click");
                // Concatenating the three fields checks in one assert that all of them are blank.
                Assert.Equal("", F<AdaTextBox>(card, "txtTenKH").Text + F<AdaTextBox>(card, "txtDiaChi").Text + F<AdaTextBox>(card, "txtDienThoai").Text);
                Assert.True(F<AdaDateTimePicker>(card, "dtpSinhNhat").IsEmpty);
                // A fresh card starts with chkSuDung checked.
                Assert.True(F<AdaCheckBox>(card, "chkSuDung").Checked);
                card.Close();
            }
        }

        [Fact]
        public void ItemPromotionSavesLinesReopensAndCancels()
        {
            string id1;
            using (new MsgAnswer())
            {
                Form f = Open(SydaraModType.KhuyenMai, "lblS605_KMTheoHangHoa");
                F<AdaTextBox>(f, "txtID2").Text = "ZKMH1";
                F<AdaTextBox>(f, "txtTenKM_V").Text = "ZK mã hàng";
                DataTable dt = F<DataTable>(f, "dtItem");
                dt.Rows.Add(dt.NewRow());
                dt.Rows.Add(dt.NewRow());
                Edit(f, 1, "MaHang", "ZKH1");
                // ZKH1 takes 10 percent with no amount and ZKH2 an amount of 3000, so the saved
                // STCK is expected to be 0 and 1.
                Edit(f, 1, "TienCK", 0);
                Edit(f, 1, "CK", 10);
                Edit(f, 2, "MaHang", "ZKH2");
                Edit(f, 2, "TienCK", 3000);
                Edit(f, 2, "SoLuong", 1);
                ScreenDriver.Click(f, "btnF4_Click");
                id1 = F<AdaTextBox>(f, "txtID1").Text;
                f.Close();
            }
            Assert.Equal(new[] { "ZKH1:0", "ZKH2:1" }, Db.QueryReturnTable("select MaHang, STCK from S07T_KhuyenMai_MaHang where ID1 = @Ma order by MaHang", "@Ma", SqlDbType.NVarChar, id1)
                .Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToInt32(r[1])).ToArray());

            using (new MsgAnswer())
            using (S07F_KhuyenMaiMaHang f = new S07F_KhuyenMaiMaHang(id1))
            {
                f.Show();
                // Reopening fills TenHang from the goods the fixture inserted, in line order.
                Assert.Equal(new[] { "Cà phê ZK", "Trà ZK" }, F<DataTable>(f, "dtItem").Rows.Cast<DataRow>().Select(r => Convert.ToString(r["TenHang"])).ToArray());
                ScreenDriver.Click(f, "btnF5_Click");
            }
            Assert.Equal(1, Convert.ToInt32(Scalar("select Huy from S07T_KhuyenMai where ID1 = @Ma", id1)));
        }

        [Fact]
        public void ItemPromotionQuickPickByGroupWithAnEmptyAmountAddsPercentLines()
        {
            using (new MsgAnswer())
            {
                Form f = Open(SydaraModType.KhuyenMai, "lblS605_KMTheoHangHoa");
                F<AdaTextBox>(f, "txtCK").Text = "5";
                // An empty amount box is expected to give a TienCK of 0 and an STCK of false, so
                // the added lines are percent lines.
                F<AdaTextBox>(f, "txtTienCK").Text = "";
                F<AdalineComboBox>(f, "cboNhomHang").aaValueCode = "ZKN";
                ScreenDriver.Click(f, "btnChonNhanh_Click");
                // Only ZKH3 is in group ZKN, so exactly one line appears, and it takes CK 5 from
                // txtCK.
                Assert.Equal(new[] { "ZKH3:5:0:False" }, F<DataTable>(f, "dtItem").Rows.Cast<DataRow>()
                    .Select(r => r["MaHang"] + ":" + Convert.ToDouble(r["CK"]) + ":" + Convert.ToDouble(r["TienCK"]) + ":" + r["STCK"]).ToArray());
                f.Close();
            }
        }

        [Fact]
        public void FreeItemPromotionAddsLinesByQuickPickReopensAndCancels()
        {
            string id1;
            using (new MsgAnswer())
            {
                Form f = Open(SydaraModType.KhuyenMai, "lblS603_KMTangHang");
                F<AdaTextBox>(f, "txtID2").Text = "ZKTH1";
                F<AdaTextBox>(f, "txtTenKM_V").Text = "ZK tặng hàng";
                // Each tuple holds a group, a good and the chkHangKM state. Groups 1 and 2 each
                // get one good with the box clear and one with it set.
                foreach (var line in new[] { Tuple.Create("1", "ZKH1", false), Tuple.Create("1", "ZKH3", true), Tuple.Create("2", "ZKH2", false), Tuple.Create("2", "ZKH1", true) })
                {
                    F<AdaTextBox>(f, "txtNhomKM").Text = line.Item1;
                    F<AdalineComboBox>(f, "cboMaHang").aaValueCode = line.Item2;
                    F<AdaCheckBox>(f, "chkHangKM").Checked = line.Item3;
                    ScreenDriver.Click(f, "btnChonNhanh_Click");
                }
                // Quick pick lines are expected to start at SoLuong 1. The first line is raised to
                // 2 in the table before saving.
                F<DataTable>(f, "dtItem").Rows[0]["SoLuong"] = 2;
                ScreenDriver.Click(f, "btnF4_Click");
                id1 = F<AdaTextBox>(f, "txtID1").Text;
                f.Close();
            }
            // Ordering by ID checks that lines are stored in the order picked, with KMai 1 where
            // chkHangKM was set.
            Assert.Equal(new[] { "1:ZKH1:2:0", "1:ZKH3:1:1", "2:ZKH2:1:0", "2:ZKH1:1:1" },
                Db.QueryReturnTable("select NhomKM, MaHang, SoLuong, KMai from S07T_KhuyenMai_TangHang where ID1 = @Ma order by ID", "@Ma", SqlDbType.NVarChar, id1)
                  .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToDouble(r[2]) + ":" + Convert.ToInt32(r[3])).ToArray());

            using (new MsgAnswer())
            using (S07F_KhuyenMaiHangTangHang f = new S07F_KhuyenMaiHangTangHang(id1))
            {
                f.Show();
                Assert.Equal(4, F<DataTable>(f, "dtItem").Rows.Count);
                ScreenDriver.Click(f, "btnF5_Click");
            }
            Assert.Equal(1, Convert.ToInt32(Scalar("select Huy from S07T_KhuyenMai where ID1 = @Ma", id1)));
        }

        [Fact]
        public void VipCardListShowsCardsInUse()
        {
            Card("ZKL01", "Khách danh sách ZK", 1000, 0);
            using (new MsgAnswer())
            {
                Form list = Open(SydaraModType.KhuyenMai, "lblS606_DSTheVip");
                // The card inserted with SuDung 1 must appear in the list after loading.
                Assert.Contains("ZKL01", Column(list, "MaThe"));
                list.Close();
            }
        }

        [Fact]
        public void PromotionListLeavesCancelledOnesOut()
        {
            // Two promotions are inserted directly; only the second has Huy 1.
            Db.QueryNonQuery("insert into S07T_KhuyenMai(ID1, ID2, LoaiKMai, TenKM_V, NgayBatDau, NgayKetThuc, KetThuc, Huy) values "
                             + "('ZKBK1', 'ZKBK1', 'KMHoaDon', 'ZK bảng kê', now(), now(), 0, 0), ('ZKBK2', 'ZKBK2', 'KMMaHang', 'ZK đã hủy', now(), now(), 0, 1)");
            using (new MsgAnswer())
            {
                Form list = Open(SydaraModType.KhuyenMai, "lblS607_DSKhuyenMai");
                string[] ids = Column(list, "ID1");
                list.Close();
                Assert.Contains("ZKBK1", ids);
                Assert.DoesNotContain("ZKBK2", ids);
            }
        }

        [Fact]
        public void PointsExchangeWritesVoucherAndSpendsPoints()
        {
            // The card has a HeSoQuyDoiDiem of 500, a SoDiemMacDinh of 300 and no earned points.
            Card("ZKD1", "Khách đổi điểm ZK", 500, 300);
            using (new MsgAnswer())
            {
                Form f = Open(SydaraModType.KhuyenMai, "lblS608_DoiDiem");
                F<AdalineComboBox>(f, "cboTheVip").aaValueCode = "ZKD1";
                // The selection handler is invoked by reflection rather than relying on
                // aaValueCode to raise it. The total shown is then expected to be 300.
                f.GetType().GetMethod("cboTheVip_aaItemSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                Assert.Equal("300", F<AdaTextBox>(f, "txtTongDiemTichLuy").Text);
                f.GetType().GetMethod("btnDoiDiem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                Assert.Equal("100", F<AdaTextBox>(f, "txtTongDiemTichLuy").Text);
                f.Close();
            }
            // Expected trace: 200 points are spent (300 shown, then 100), and the voucher is worth
            // 200 × 500 = 100000. DiemTichLuy, which started at 0, ends at -200.
            Assert.Equal(100000.0, Convert.ToDouble(Scalar("select TongTien from S04T_PhieuTraHangKH_INFO where MaTheVip = @Ma", "ZKD1")));
            Assert.Equal(-200.0, Diem("ZKD1"));
        }

        [Fact]
        public void VipSalesReportsFromBothMenusAndTheDetail()
        {
            // The rate is 10000 per point, with two paid bills of 120000 and 80000 and one
            // cancelled bill of 500000.
            Card("ZKR1", "Khách báo cáo ZK", 10000, 0);
            Bill("ZKRB1", "ZKR1", 120000, 0);
            Bill("ZKRB2", "ZKR1", 80000, 0);
            Bill("ZKRB3", "ZKR1", 500000, 1);
            using (new MsgAnswer())
            {
                // The same report is opened from the promotion menu and from the sales menu, and
                // both must give the same single row.
                foreach (var item in new[] { Tuple.Create(SydaraModType.KhuyenMai, "lblS07F_BCDoanhSoTheVip"), Tuple.Create(SydaraModType.BanHang, "lblS219_BCDoanhSoTheVip") })
                {
                    Form f = Open(item.Item1, item.Item2);
                    F<AdalineComboBox>(f, "cboTheVip").aaValueCode = "ZKR1";
                    ScreenDriver.Click(f, "btnF6_Click");
                    DataRow r = ((DataTable)F<AdaGrid>(f, "g").DataSource).Rows.Cast<DataRow>().Single();
                    f.Close();
                    // Expected: 2 bills, 200000 in total, and 20 points from 200000 / 10000. The
                    // cancelled 500000 bill counts in none of them.
                    Assert.Equal(2, Convert.ToInt32(r["SoHoaDon"]));
                    Assert.Equal(200000m, Convert.ToDecimal(r["TongTien"]));
                    Assert.Equal(20.0, Convert.ToDouble(r["TongDiem"]));
                }

                Form d = Open(SydaraModType.KhuyenMai, "lblS07F_BCDoanhSoTheVipChiTiet");
                F<AdalineComboBox>(d, "cboTheVip").aaValueCode = "ZKR1";
                ScreenDriver.Click(d, "btnF6_Click");
                // The detail IDs are sorted here because the grid's row order is not part of the
                // check.
                Assert.Equal(new[] { "ZKRB1", "ZKRB2" }, ((DataTable)F<AdaGrid>(d, "g").DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ID1"])).OrderBy(s => s).ToArray());
                d.Close();
            }
        }

        [Fact]
        public void InvoiceDiscountBandIsChosenByBillAmount()
        {
            // The bands are inserted directly: 100000 to 300000 at 5 percent, and from 300000 with
            // DenGiaTri 0 and a fixed 50000. Both rows store STCK 0.
            Db.QueryNonQuery("insert into S07T_KhuyenMai(ID1, ID2, LoaiKMai, TenKM_V, Huy) values ('ZKB1', 'ZKB1', 'KMHoaDon', 'ZK bậc', 0)");
            Db.QueryNonQuery("insert into S07T_KhuyenMai_HoaDon(ID1, ID2, TuGiaTri, DenGiaTri, CK, STCK, TienCK, Huy) values "
                             + "('ZKB1', 'ZKB1', 100000, 300000, 5, 0, 0, 0), ('ZKB1', 'ZKB1', 300000, 0, 0, 0, 50000, 0)");
            // Gives TienCK:STCK of the first row the procedure returns for an amount, or - when it
            // returns no row.
            Func<double, string> band = soTien =>
            {
                DataTable t = Db.ProcReturnTable("S07S_TinhChietKhauHoaDon", "@MaKM", SqlDbType.NVarChar, "ZKB1", "@SoTien", SqlDbType.Float, soTien);
                return t.Rows.Count == 0 ? "-" : Convert.ToDouble(t.Rows[0]["TienCK"]) + ":" + Convert.ToBoolean(t.Rows[0]["STCK"]);
            };
            // 99999 is below every band. 200000 falls in the first band, and 5 percent gives
            // 10000. 300000 already takes the second band, so a lower bound is inclusive and an
            // upper bound exclusive. 2000000 still matches because DenGiaTri 0 leaves that band
            // open. STCK comes back true for the amount band although it was stored as 0.
            Assert.Equal("-", band(99999));
            Assert.Equal("10000:False", band(200000));
            Assert.Equal("50000:True", band(300000));
            Assert.Equal("50000:True", band(2000000));
        }

        [Fact]
        public void ItemDiscountKindAndFreeItemGroupsComeFromTheLines()
        {
            Db.QueryNonQuery("insert into S07T_KhuyenMai(ID1, ID2, LoaiKMai, TenKM_V, Huy) values ('ZKI1', 'ZKI1', 'KMMaHang', 'ZK hàng', 0), ('ZKT1', 'ZKT1', 'KMTangHang', 'ZK tặng', 0)");
            Db.QueryNonQuery("insert into S07T_KhuyenMai_MaHang(ID1, ID2, MaHang, SoLuong, CK, STCK, TienCK, Huy) values "
                             + "('ZKI1', 'ZKI1', 'ZKH1', 1, 10, 0, 0, 0), ('ZKI1', 'ZKI1', 'ZKH2', 1, 0, 0, 3000, 0), ('ZKI1', 'ZKI1', 'ZKH3', 1, 20, 0, 0, 1)");
            Db.QueryNonQuery("insert into S07T_KhuyenMai_TangHang(ID1, ID2, NhomKM, MaHang, SoLuong, KMai, Huy) values "
                             + "('ZKT1', 'ZKT1', 1, 'ZKH1', 2, 0, 0), ('ZKT1', 'ZKT1', 1, 'ZKH3', 1, 1, 0), ('ZKT1', 'ZKT1', 2, 'ZKH2', 1, 1, 0)");

            // ZKH3's line has Huy 1 and is left out. ZKH2 comes back with STCK true from its
            // TienCK of 3000, although it was stored as 0.
            Assert.Equal(new[] { "ZKH1:10:False:0", "ZKH2:0:True:3000" },
                Db.ProcReturnTable("S07S_LayChietKhauHangHoa", "@MaKM", SqlDbType.NVarChar, "ZKI1").Rows.Cast<DataRow>()
                  .Select(r => r["MaHang"] + ":" + Convert.ToDouble(r["CK"]) + ":" + Convert.ToBoolean(r["STCK"]) + ":" + Convert.ToDouble(r["TienCK"])).ToArray());
            // Group 2 has nothing to buy, so it gives nothing.
            Assert.Equal(new[] { "1:ZKH1:2:False", "1:ZKH3:1:True" },
                Db.ProcReturnTable("S07S_LayChietKhauHangTangHang", "@MaKM", SqlDbType.NVarChar, "ZKT1").Rows.Cast<DataRow>()
                  .Select(r => r["NhomKM"] + ":" + r["MaHang"] + ":" + Convert.ToDouble(r["SoLuong"]) + ":" + Convert.ToBoolean(r["KMai"])).ToArray());
        }

        [Fact]
        public void PaidBillEarnsPointsAndCancellingOrDeletingTakesThemBack()
        {
            Card("ZKP1", "Khách điểm ZK", 10000, 0);
            // At a rate of 10000, the 125000 bill is expected to give 12 points: 12.5 with the
            // fraction dropped.
            Bill("ZKPB1", "ZKP1", 125000, 0);
            Assert.Equal(12.0, Diem("ZKP1"));
            // A bill inserted already cancelled adds nothing.
            Bill("ZKPB2", "ZKP1", 30000, 1);
            Assert.Equal(12.0, Diem("ZKP1"));
            // Cancelling ZKPB1 takes its 12 points back.
            Db.QueryNonQuery("update S04T_HOADONBAN_INFO set Huy = 1 where ID1 = 'ZKPB1'");
            Assert.Equal(0.0, Diem("ZKP1"));
            // Un-cancelling ZKPB2 adds 30000 / 10000 = 3 points.
            Db.QueryNonQuery("update S04T_HOADONBAN_INFO set Huy = 0 where ID1 = 'ZKPB2'");
            Assert.Equal(3.0, Diem("ZKP1"));
            // Deleting the now-paid ZKPB2 removes its 3 points again.
            Db.QueryNonQuery("delete from S04T_HOADONBAN_INFO where ID1 = 'ZKPB2'");
            Assert.Equal(0.0, Diem("ZKP1"));
        }
    }
}
