/*
 * Drives the stock screens end to end: receipt, issue and transfer vouchers, recipe cards and
 * their import, the recipe and cost calculations, and the stock count. StockData creates
 * warehouses, items and a supplier under a random tag, and records the counters and open forms
 * when it is built. On Dispose it closes the forms opened since, deletes the rows it and the tests
 * made, and writes the counters back. Each test opens a menu item's form, fills fields and presses
 * function-key buttons through ScreenDriver. It then reads the database back through Vouchers, Ton
 * or direct queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EvnoNor.Modules;
using PrineVo;
using PrineVo.Controls.Panel.Model;
using TalriRo.Home;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Hai kho, hai nguyên liệu, một hàng hóa, một món và một nhà cung cấp với mã riêng cho các màn
    /// hình kho và mua hàng; khi xong thì xóa chúng cùng mọi phiếu của chúng và trả lại các bộ đếm.
    /// </summary>
    internal sealed class StockData : IDisposable
    {
        /// <summary>
        /// Six upper-case hex characters from a new GUID, which every code below carries. For
        /// example, Kho1 is "KA" plus the tag, so each run gets its own codes and Dispose can find
        /// its own rows by them.
        /// </summary>
        public readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        public string Kho1 => "KA" + Tag;
        public string Kho2 => "KB" + Tag;
        public string Nvl1 => "VA" + Tag;
        public string Nvl2 => "VB" + Tag;
        public string Hang => "HA" + Tag;
        public string Mon => "MA" + Tag;
        public string Ncc => "NA" + Tag;
        /// <summary>
        /// Field initializers run before the constructor body, so this snapshot of SoID1 and SoID2
        /// is taken before any voucher is saved. Dispose writes these values back, undoing the
        /// numbering the tests used.
        /// </summary>
        private readonly DataTable counters = Db.QueryReturnTable("select MaCounter, SoID1, SoID2 from sys_Counter");
        /// <summary>
        /// Forms already open at creation; Dispose disposes only forms opened after this list was
        /// taken.
        /// </summary>
        private readonly List<Form> before = Application.OpenForms.Cast<Form>().ToList();

        public StockData()
        {
            Sql("insert into S00T_DMKho (MaKho, TenKho_V, KhoMacDinh) values ('" + Kho1 + "', 'Kho thử A', 0), ('" + Kho2 + "', 'Kho thử B', 0)");
            Sql("insert into S00T_HangHoa (MaHang, TenHang_V, DVT, LoaiHH, SuDung, TinhTonKho, NgayTao) values " +
                "('" + Nvl1 + "', 'NVL thử A', 'kg', 2, 1, 1, NOW()), ('" + Nvl2 + "', 'NVL thử B', 'hộp', 2, 1, 1, NOW()), " +
                "('" + Hang + "', 'Hàng thử', 'lon', 1, 1, 1, NOW()), ('" + Mon + "', 'Món thử', 'ly', 0, 1, 0, NOW())");
            Sql("insert into S00T_KhachHang (MaKH, TenKH_V, DiaChi, SuDung, NgayTao, LoaiKH) values ('" + Ncc + "', 'NCC thử', '1 Phố Thử', 1, NOW(), 2)");
        }

        public static void Sql(string sql)
        {
            Db.QueryNonQuery(sql);
        }

        public static object Scalar(string sql)
        {
            return Db.QueryScalar(sql);
        }

        public static decimal Dec(string sql)
        {
            return Convert.ToDecimal(Db.QueryScalar(sql));
        }

        /// <summary>Stock of an item in a warehouse at the end of today.</summary>
        public static decimal Ton(string hang, string kho)
        {
            // Passes tomorrow's date as yyyy-MM-dd to S10F_TinhSLTonKho_DK, so the opening
            // quantity for tomorrow is the stock after all of today's movements.
            return Dec("select S10F_TinhSLTonKho_DK('" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + "', '" + hang + "', '" + kho + "')");
        }

        /// <summary>The form a menu item of a module creates, shown as the program shows it.</summary>
        public static Form Open(SydaraModType mod, string key)
        {
            return ScreenDriver.OpenMenuItem(mod, key);
        }

        public static T F<T>(object form, string name)
        {
            return ScreenDriver.Field<T>(form, name);
        }

        public static string Text(Form f, string name)
        {
            return F<Control>(f, name).Text;
        }

        /// <summary>Types voucher lines (code, quantity, price) into the last row, the code through the item search.</summary>
        public static void Lines(C1FlexGrid g, string priceCol, params object[] codeQtyPrice)
        {
            // Steps through the arguments three at a time; a count not divisible by three throws
            // IndexOutOfRangeException on the missing quantity or price. The row is read again
            // each pass, so each triple goes into whatever row is last after the previous line.
            // Example: (Nvl1, 10, 150000, Nvl2, 24, 25000) types two lines.
            for (int i = 0; i < codeQtyPrice.Length; i += 3)
            {
                int r = g.Rows.Count - 1;
                // Enter after the code goes through the item search; the tests that call Lines
                // build their MsgAnswer with ScreenDriver.PickSearch.
                ScreenDriver.Type(g, r, "MaHang", (string)codeQtyPrice[i], Keys.Enter);
                ScreenDriver.Type(g, r, "SoLuong", Convert.ToString(codeQtyPrice[i + 1]));
                ScreenDriver.Type(g, r, priceCol, Convert.ToString(codeQtyPrice[i + 2]));
            }
        }

        /// <summary>The grid rows whose column holds the value.</summary>
        public static List<int> Rows(C1FlexGrid g, string col, string value)
        {
            // Scans from the first non-fixed row to the end and compares cell text, so a null cell
            // matches only "". No match gives an empty list, which Single and First then reject.
            return Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).Where(r => Convert.ToString(g[r, col]) == value).ToList();
        }

        public static T Last<T>() where T : Form
        {
            // Returns null when no form of the type is open; callers pass the result straight to
            // F, so a missing form fails there.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public void Dispose()
        {
            // ToList copies the set first, because disposing a form removes it from
            // Application.OpenForms while the loop would still be enumerating it.
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList())
                f.Dispose();
            string hang = "'" + Nvl1 + "','" + Nvl2 + "','" + Hang + "','" + Mon + "'";
            string kho = "'" + Kho1 + "','" + Kho2 + "'";
            // Headers go first: any voucher touching the test warehouses or supplier, or holding a
            // test item. The next statement removes test-item lines and every line left without a
            // header, which catches the remaining lines of the deleted vouchers. Swapping the two
            // statements would leave those lines behind.
            Sql("delete h from S01T_PhieuNXCKho_INFO h where h.KhoNhap in (" + kho + ") or h.KhoXuat in (" + kho + ") or h.MaKH = '" + Ncc + "' " +
                "or exists (select 1 from S01T_PhieuNXCKho_ITEM i where i.ID1 = h.ID1 and i.MaHang in (" + hang + "))");
            Sql("delete i from S01T_PhieuNXCKho_ITEM i where i.MaHang in (" + hang + ") or not exists (select 1 from S01T_PhieuNXCKho_INFO h where h.ID1 = i.ID1)");
            foreach (string t in new[] { "S03T_DonDatHangMua", "S03T_HoaDonMua", "S03T_PhieuTraHangNCC" })
            {
                // Lines are deleted through a join on their header's supplier before the headers
                // are deleted, since afterwards nothing would tie them to the test supplier.
                Sql("delete i from " + t + "_ITEM i join " + t + "_INFO h on h.ID1 = i.ID1 where h.MaKH = '" + Ncc + "'");
                Sql("delete from " + t + "_INFO where MaKH = '" + Ncc + "'");
            }
            // Sale bills are matched only by ID1 starting with "T" plus the tag, the form the
            // tests give the bills they insert.
            Sql("delete from S04T_HOADONBAN_ITEM where ID1 like 'T" + Tag + "%'");
            Sql("delete from S04T_HOADONBAN_INFO where ID1 like 'T" + Tag + "%'");
            Sql("delete from S06T_DinhLuong where MaMon = '" + Mon + "'");
            // Master rows go last, after every voucher, recipe and bill that names them.
            Sql("delete from S00T_HangHoa where MaHang in (" + hang + ")");
            Sql("delete from S00T_DMKho where MaKho in (" + kho + ")");
            Sql("delete from S00T_KhachHang where MaKH = '" + Ncc + "'");
            // Every counter row in the snapshot is written back through parameters, including
            // counters the tests never touched.
            foreach (DataRow r in counters.Rows)
                Db.QueryNonQuery("update sys_Counter set SoID1 = @S1, SoID2 = @S2 where MaCounter = @Ma", "@S1", SqlDbType.BigInt, r["SoID1"],
                                 "@S2", SqlDbType.BigInt, r["SoID2"], "@Ma", SqlDbType.NVarChar, r["MaCounter"]);
        }
    }

    [Collection("Setting.xml")]
    public class StockScreenTests
    {
        /// <summary>
        /// Joins each header to its lines and filters by the where text as given. Each row becomes
        /// its values joined by spaces, with decimals trimmed by "0.####" and nulls printed as "",
        /// so an empty warehouse shows as two spaces. Rows are joined by "; " in MaHang order, and
        /// no match gives "".
        /// </summary>
        private static string Vouchers(string where)
        {
            DataTable t = Db.QueryReturnTable("select h.LoaiNX, h.LoaiCT, h.KhoNhap, h.KhoXuat, h.TongSL, h.TongTien, h.Huy, i.MaHang, i.MaKho, i.SoLuong, i.GiaVon " +
                                              "from S01T_PhieuNXCKho_INFO h join S01T_PhieuNXCKho_ITEM i on i.ID1 = h.ID1 where " + where + " order by i.MaHang");
            return string.Join("; ", t.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0.####") : Convert.ToString(v)))));
        }

        [Fact]
        public void ReceiptSavesHeaderAndLinesWarnsWhenEmptyAndItsListReopensIt()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer(ScreenDriver.PickSearch))
            {
                Form f = StockData.Open(SydaraModType.Kho, "lblS401_PhieuNhapKho");
                // Saving before anything is filled must be refused with the message checked next.
                ScreenDriver.Click(f, "btnF4_Click");
                Assert.Contains(m.Texts, t => t.Contains("Chưa nhập kho hàng"));
                StockData.F<AdalineComboBox>(f, "cboMaKH").aaValueCode = d.Ncc;
                StockData.F<AdalineComboBox>(f, "cboKhoNhap").aaValueCode = d.Kho1;
                StockData.Lines(StockData.F<C1FlexGrid>(f, "g"), "GiaVon", d.Nvl1, 10, 150000, d.Nvl2, 24, 25000);
                ScreenDriver.Click(f, "btnF4_Click");
                // After F4, txtID1 holds the saved voucher's ID1, and every later lookup goes by
                // it.
                string id1 = StockData.Text(f, "txtID1");
                // Header totals come from the lines: TongSL is 10 + 24 = 34, and TongTien is 10 ×
                // 150000 + 24 × 25000 = 2100000.
                Assert.Equal("0 NK " + d.Kho1 + "  34 2100000 False " + d.Nvl1 + " " + d.Kho1 + " 10 150000; " +
                             "0 NK " + d.Kho1 + "  34 2100000 False " + d.Nvl2 + " " + d.Kho1 + " 24 25000", Vouchers("h.ID1 = '" + id1 + "'"));
                f.Close();

                Form bk = StockData.Open(SydaraModType.Kho, "lblS404_BKPhieuNhapKho");
                ScreenDriver.Click(bk, "btnF6_Click");
                C1FlexGrid gb = StockData.F<C1FlexGrid>(bk, "g");
                // Single fails unless exactly one list row carries the new ID1.
                gb.Row = StockData.Rows(gb, "ID1", id1).Single();
                ScreenDriver.Click(bk, "btnF2_Click");
                // F2 on the list opens the selected voucher in a receipt form, taken here as the
                // last of that type open.
                C1FlexGrid g = StockData.F<C1FlexGrid>(StockData.Last<S01_Kho.S01F_PhieuNhapKho>(), "g");
                Assert.Equal(24m, Convert.ToDecimal(g[StockData.Rows(g, "MaHang", d.Nvl2).Single(), "SoLuong"]));
            }
        }

        [Fact]
        public void IssueSavesAndCancelledFromItsListIsLeftOutOfIt()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer(ScreenDriver.PickSearch))
            {
                Form f = StockData.Open(SydaraModType.Kho, "lblS402_PhieuXuatKho");
                StockData.F<AdalineComboBox>(f, "cboMaKH").aaValueCode = d.Ncc;
                StockData.F<AdalineComboBox>(f, "cboKhoXuat").aaValueCode = d.Kho1;
                // Material B is issued at price 0, so the voucher totals 2 × 150000 + 6 × 0 =
                // 300000 for a quantity of 2 + 6 = 8.
                StockData.Lines(StockData.F<C1FlexGrid>(f, "g"), "GiaVon", d.Nvl1, 2, 150000, d.Nvl2, 6, 0);
                ScreenDriver.Click(f, "btnF4_Click");
                string id1 = StockData.Text(f, "txtID1");
                Assert.Equal("1 XK  " + d.Kho1 + " 8 300000 False " + d.Nvl1 + " " + d.Kho1 + " 2 150000; " +
                             "1 XK  " + d.Kho1 + " 8 300000 False " + d.Nvl2 + " " + d.Kho1 + " 6 0", Vouchers("h.ID1 = '" + id1 + "'"));
                // No receipt exists for the fresh material, so the saved issue leaves its stock at
                // −2; missing stock does not block the save.
                Assert.Equal(-2m, StockData.Ton(d.Nvl1, d.Kho1));
                f.Close();

                Form bk = StockData.Open(SydaraModType.Kho, "lblS405_BKPhieuXuatKho");
                ScreenDriver.Click(bk, "btnF6_Click");
                C1FlexGrid gb = StockData.F<C1FlexGrid>(bk, "g");
                gb.Row = StockData.Rows(gb, "ID1", id1).Single();
                // F5 on the list sets Huy to 1 for the selected voucher, and its quantity stops
                // counting, so the stock goes back to 0.
                ScreenDriver.Click(bk, "btnF5_Click");
                Assert.Equal(1, Convert.ToInt32(StockData.Scalar("select Huy from S01T_PhieuNXCKho_INFO where ID1 = '" + id1 + "'")));
                Assert.Equal(0m, StockData.Ton(d.Nvl1, d.Kho1));
                // Reloading refills the same grid object gb, which must then no longer list the
                // cancelled voucher.
                ScreenDriver.Click(bk, "btnF6_Click");
                Assert.Empty(StockData.Rows(gb, "ID1", id1));
            }
        }

        [Fact]
        public void TransferMovesStockBetweenWarehousesAndRefusesTheSameOne()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer(ScreenDriver.PickSearch))
            {
                Form f = StockData.Open(SydaraModType.Kho, "lblS403_PhieuChuyenKho");
                StockData.F<AdalineComboBox>(f, "cboKhoXuat").aaValueCode = d.Kho1;
                // Both sides are set to the same warehouse to hit the refusal first; the lines
                // stay in the grid for the second save.
                StockData.F<AdalineComboBox>(f, "cboKhoNhap").aaValueCode = d.Kho1;
                StockData.Lines(StockData.F<C1FlexGrid>(f, "g"), "GiaVon", d.Nvl1, 3, 150000, d.Nvl2, 10, 25000);
                ScreenDriver.Click(f, "btnF4_Click");
                Assert.Contains(m.Texts, t => t.Contains("Kho nhập và kho xuất không được trùng nhau"));
                // An empty string means no voucher with this source warehouse was saved.
                Assert.Equal("", Vouchers("h.KhoXuat = '" + d.Kho1 + "'"));

                // Only the destination changes before the same form saves again.
                StockData.F<AdalineComboBox>(f, "cboKhoNhap").aaValueCode = d.Kho2;
                ScreenDriver.Click(f, "btnF4_Click");
                // LoaiNX of the saved transfer must be 2.
                Assert.Equal(2, Convert.ToInt32(StockData.Scalar("select LoaiNX from S01T_PhieuNXCKho_INFO where ID1 = '" + StockData.Text(f, "txtID1") + "'")));
                // Each item leaves warehouse A and arrives in B: material A gives −3 and +3, and
                // material B gives −10 and +10.
                Assert.Equal(new[] { -3m, 3m, -10m, 10m },
                             new[] { StockData.Ton(d.Nvl1, d.Kho1), StockData.Ton(d.Nvl1, d.Kho2), StockData.Ton(d.Nvl2, d.Kho1), StockData.Ton(d.Nvl2, d.Kho2) });
            }
        }

        [Fact]
        public void RecipeCardSavesMaterialsRefusesADuplicateAndDeletes()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer())
            {
                Form f = StockData.Open(SydaraModType.Kho, "lblS404_2KBDinhLuong");
                // Fills the material, warehouse A and the quantity, then adds the line to the
                // card; nothing is stored until F4.
                Action<string, string> add = (nvl, dl) =>
                {
                    StockData.F<AdalineComboBox>(f, "cboMaNVL").aaValueCode = nvl;
                    StockData.F<AdalineComboBox>(f, "cboMaKho").aaValueCode = d.Kho1;
                    StockData.F<Control>(f, "txtDinhLuong").Text = dl;
                    ScreenDriver.Click(f, "btnThemNVL_Click");
                };
                // Multiplying by 1e0 turns the decimal quantity into a double so it prints as 0.02
                // rather than padded. With no rows, group_concat returns NULL, which comes back as
                // DBNull.
                string saved = "select group_concat(concat(MaNVL, ' ', MaKho, ' ', DinhLuong * 1e0) order by MaNVL separator '; ') from S06T_DinhLuong where MaMon = '" + d.Mon + "'";
                StockData.F<AdalineComboBox>(f, "cboMaMon").aaValueCode = d.Mon;
                add(d.Nvl1, "0.02");
                add(d.Nvl2, "0.1");
                ScreenDriver.Click(f, "btnF4_Click");
                Assert.Equal(d.Nvl1 + " " + d.Kho1 + " 0.02; " + d.Nvl2 + " " + d.Kho1 + " 0.1", StockData.Scalar(saved));

                // The recipe list opens the double-clicked row's recipe.
                Form bk = StockData.Open(SydaraModType.Kho, "lblS407_1BKKhaiBaoDL");
                ScreenDriver.Click(bk, "btnF6_Click");
                C1FlexGrid list = StockData.F<C1FlexGrid>(bk, "g");
                list.Row = StockData.Rows(list, "MaMon", d.Mon).First();
                // OnDoubleClick is protected on Control, so it is called by reflection to raise
                // the grid's double-click on the selected row.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                // The list keeps the form it opened in its aaReload field, and that form must show
                // the dish of the chosen row.
                Assert.Equal(d.Mon, StockData.F<AdalineComboBox>(StockData.F<Form>(bk, "aaReload"), "cboMaMon").aaValueCode);

                ScreenDriver.Click(f, "btnF2_Click");
                // Material A is added again with another quantity; the save must be refused, and
                // the stored card must keep its first two lines unchanged.
                add(d.Nvl1, "0.03");
                ScreenDriver.Click(f, "btnF4_Click");
                Assert.Contains(m.Texts, t => t.Contains("Mã NVL " + d.Nvl1 + " trùng nhau"));
                Assert.Equal(d.Nvl1 + " " + d.Kho1 + " 0.02; " + d.Nvl2 + " " + d.Kho1 + " 0.1", StockData.Scalar(saved));

                // After F5 the dish has no recipe rows left, so the query gives NULL.
                ScreenDriver.Click(f, "btnF5_Click");
                Assert.Equal(DBNull.Value, StockData.Scalar(saved));
            }
        }

        [Fact]
        public void RecipeImportFromTheRecipeListSavesTheSheetRows()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer())
            {
                // The file name carries the tag so different runs do not share it; the finally
                // block deletes it even when an assertion fails.
                string path = Path.Combine(Path.GetTempPath(), "dinhluong_" + d.Tag + ".xlsx");
                using (var wb = new ClosedXML.Excel.XLWorkbook())
                {
                    var ws = wb.Worksheets.Add("DinhLuong");
                    // A header row, then one row per material for the dish over the same range: A
                    // from warehouse A at 0.025 and B from warehouse B at 0.05.
                    object[][] rows =
                    {
                        new object[] { "MaHang", "MaNVL", "NgayBatDau", "NgayKetThuc", "MaKho", "DinhLuong" },
                        new object[] { d.Mon, d.Nvl1, new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), d.Kho1, 0.025 },
                        new object[] { d.Mon, d.Nvl2, new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), d.Kho2, 0.05 }
                    };
                    // ClosedXML cells are 1-based, hence r + 1 and c + 1.
                    for (int r = 0; r < rows.Length; r++)
                        for (int c = 0; c < rows[r].Length; c++)
                            ws.Cell(r + 1, c + 1).Value = rows[r][c];
                    wb.SaveAs(path);
                }
                try
                {
                    Form bk = StockData.Open(SydaraModType.Kho, "lblS407_1BKKhaiBaoDL");
                    ScreenDriver.Click(bk, "btnF7_Click");
                    Form f = StockData.Last<S06_DinhLuong.S06F_ImportDinhLuong>();
                    StockData.F<Control>(f, "txtDuongDan").Text = path;
                    // The sheet list is loaded from the file into the combo before the sheet is
                    // picked by name.
                    StockData.F<AdalineComboBox>(f, "cboSheet").aaDataSource = SydaraImport.ImportExcel.GetDSSheetExcel(path).Tables[0];
                    StockData.F<AdalineComboBox>(f, "cboSheet").aaValueCode = "DinhLuong";
                    // Reading starts at A1, the header row of the sheet.
                    StockData.F<Control>(f, "txtDocTuViTri").Text = "A1";
                    // The import button fills the form from the sheet, and the F4 after it stores
                    // the rows in S06T_DinhLuong.
                    ScreenDriver.Click(f, "btnImportDuLieu_Click");
                    ScreenDriver.Click(f, "btnF4_Click");
                    DataTable t = Db.QueryReturnTable("select MaNVL, MaKho, DinhLuong, NgayBD, NgayKT from S06T_DinhLuong where MaMon = '" + d.Mon + "' order by MaNVL");
                    // Quantities are formatted with "0.####" and dates as yyyy-MM-dd, so both rows
                    // compare as plain strings in MaNVL order.
                    Assert.Equal(new[] { d.Nvl1 + " " + d.Kho1 + " 0.025 2026-12-01 2026-12-31", d.Nvl2 + " " + d.Kho2 + " 0.05 2026-12-01 2026-12-31" },
                                 t.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + ((decimal)r[2]).ToString("0.####") + " " +
                                                                     ((DateTime)r[3]).ToString("yyyy-MM-dd") + " " + ((DateTime)r[4]).ToString("yyyy-MM-dd")));
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void RecipeCalculationIssuesEachWarehousesMaterialsForTheDaysSalesOnceLeavingCancelledBillsOut()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer())
            {
                DateTime day = new DateTime(2001, 3, 15);
                // Both recipes start in 2001 with NgayKT 1900-01-01, the value the cost test
                // treats as having no end date. A is taken from warehouse A and B from warehouse
                // B.
                StockData.Sql("insert into S06T_DinhLuong (MaMon, MaNVL, MaKho, DinhLuong, NgayBD, NgayKT) values " +
                              "('" + d.Mon + "', '" + d.Nvl1 + "', '" + d.Kho1 + "', 0.02, '2001-01-01', '1900-01-01'), ('" + d.Mon + "', '" + d.Nvl2 + "', '" + d.Kho2 + "', 0.1, '2001-01-01', '1900-01-01')");
                // The second bill is cancelled in its header while its line is not, so leaving its
                // 50 dishes out depends on the header flag.
                StockData.Sql("insert into S04T_HOADONBAN_INFO (ID1, ID2, NgayHT, TongTien, Huy) values ('T" + d.Tag + "1', 'B1', '2001-03-15 09:00', 75000, 0), ('T" + d.Tag + "2', 'B2', '2001-03-15 10:00', 50000, 1)");
                StockData.Sql("insert into S04T_HOADONBAN_ITEM (ID1, MaHang, SoLuong, GiaBan, ThanhTien, Huy) values ('T" + d.Tag + "1', '" + d.Mon + "', 3, 25000, 75000, 0), ('T" + d.Tag + "2', '" + d.Mon + "', 50, 25000, 1250000, 0)");
                Form f = StockData.Open(SydaraModType.Kho, "lblS404_3TinhDinhLuong");
                // Only XDL vouchers dated that day and issued from the two test warehouses are
                // read.
                string xdl = "h.LoaiCT = 'XDL' and h.NgayHT >= '2001-03-15' and h.NgayHT < '2001-03-16' and h.KhoXuat in ('" + d.Kho1 + "', '" + d.Kho2 + "')";
                StockData.F<AdaDateTimePicker>(f, "dtpTuNgay").Value = day;
                StockData.F<AdaDateTimePicker>(f, "dtpDenNgay").Value = day;
                ScreenDriver.Click(f, "btnTinh_Click");
                // One voucher per warehouse: 3 × 0.02 = 0.06 of A from warehouse A, and 3 × 0.1 =
                // 0.3 of B from warehouse B, both without price. Counting the cancelled bill would
                // give 53 × 0.02 = 1.06.
                Assert.Equal("1 XDL  " + d.Kho1 + " 0.06 0 False " + d.Nvl1 + " " + d.Kho1 + " 0.06 0; " +
                             "1 XDL  " + d.Kho2 + " 0.3 0 False " + d.Nvl2 + " " + d.Kho2 + " 0.3 0", Vouchers(xdl));

                // A rerun after the bill changed replaces the vouchers.
                StockData.Sql("update S04T_HOADONBAN_ITEM set SoLuong = 4 where ID1 = 'T" + d.Tag + "1'");
                // With 4 dishes the quantities become 4 × 0.02 = 0.08 and 4 × 0.1 = 0.4. The query
                // still returns exactly two rows, so the first run's vouchers did not stay
                // alongside.
                ScreenDriver.Click(f, "btnTinh_Click");
                Assert.Equal("1 XDL  " + d.Kho1 + " 0.08 0 False " + d.Nvl1 + " " + d.Kho1 + " 0.08 0; " +
                             "1 XDL  " + d.Kho2 + " 0.4 0 False " + d.Nvl2 + " " + d.Kho2 + " 0.4 0", Vouchers(xdl));
            }
        }

        [Fact]
        public void CostCalculationGivesGoodsTheirPurchaseAverageAndDishesTheirRecipeCost()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer())
            {
                // April 2001: receipts of the goods 4 × 1000 and 6 × 1500 (average 1300) and of material A
                // 10 × 100 and 10 × 200 (average 150); the dish takes 0.02 of A with no end date and 0.5 of B
                // under a recipe that ended in March.
                StockData.Sql("insert into S01T_PhieuNXCKho_INFO (ID1, ID2, LoaiNX, LoaiCT, NgayHT, KhoNhap, Huy) values ('T" + d.Tag + "N', 'T', 0, 'NK', '2001-04-02', '" + d.Kho1 + "', 0)");
                // Material B's single receipt at 1000 makes a wrongly applied recipe visible,
                // since 0.5 × 1000 would add 500 to the dish cost.
                StockData.Sql("insert into S01T_PhieuNXCKho_ITEM (ID1, LoaiNX, MaHang, MaKho, SoLuong, GiaVon, ThanhTien, Huy) values " +
                              "('T" + d.Tag + "N', 0, '" + d.Hang + "', '" + d.Kho1 + "', 4, 1000, 4000, 0), ('T" + d.Tag + "N', 0, '" + d.Hang + "', '" + d.Kho1 + "', 6, 1500, 9000, 0), " +
                              "('T" + d.Tag + "N', 0, '" + d.Nvl1 + "', '" + d.Kho1 + "', 10, 100, 1000, 0), ('T" + d.Tag + "N', 0, '" + d.Nvl1 + "', '" + d.Kho1 + "', 10, 200, 2000, 0), " +
                              "('T" + d.Tag + "N', 0, '" + d.Nvl2 + "', '" + d.Kho1 + "', 1, 1000, 1000, 0)");
                StockData.Sql("insert into S06T_DinhLuong (MaMon, MaNVL, MaKho, DinhLuong, NgayBD, NgayKT) values " +
                              "('" + d.Mon + "', '" + d.Nvl1 + "', '" + d.Kho1 + "', 0.02, '2001-01-01', '1900-01-01'), ('" + d.Mon + "', '" + d.Nvl2 + "', '" + d.Kho1 + "', 0.5, '2001-01-01', '2001-03-31')");
                StockData.Sql("insert into S04T_HOADONBAN_INFO (ID1, ID2, NgayHT, Huy) values ('T" + d.Tag + "1', 'B1', '2001-04-10 09:00', 0)");
                StockData.Sql("insert into S04T_HOADONBAN_ITEM (ID1, MaHang, SoLuong, GiaBan, Huy) values ('T" + d.Tag + "1', '" + d.Hang + "', 2, 20000, 0), ('T" + d.Tag + "1', '" + d.Mon + "', 1, 25000, 0)");

                Form f = StockData.Open(SydaraModType.Kho, "lblS404_1TinhGiaVon");
                // The calculation covers year 2001 from month 4 to month 4, the month of the
                // receipts and the bill.
                StockData.F<NumericUpDown>(f, "numNam").Value = 2001;
                StockData.F<NumericUpDown>(f, "numTuThang").Value = 4;
                StockData.F<NumericUpDown>(f, "numDenThang").Value = 4;
                ScreenDriver.Click(f, "btnTinh_Click");
                // Goods take the average purchase price: (4 × 1000 + 6 × 1500) / 10 = 13000 / 10 =
                // 1300.
                Assert.Equal(1300m, StockData.Dec("select GiaVon from S04T_HOADONBAN_ITEM where ID1 = 'T" + d.Tag + "1' and MaHang = '" + d.Hang + "'"));
                // The dish takes its recipe cost: A averages (1000 + 2000) / 20 = 150, and 0.02 ×
                // 150 = 3. The recipe for B ended before April and adds nothing.
                Assert.Equal(3m, StockData.Dec("select GiaVon from S04T_HOADONBAN_ITEM where ID1 = 'T" + d.Tag + "1' and MaHang = '" + d.Mon + "'"));
            }
        }

        [Fact]
        public void CostCalculationBringsEachRepricedVoucherTotalToItsLines()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer())
            {
                // April 2001: receipt 4 × 1000 and 6 × 1500 (average 1300); an issue of 2 + 1 and a transfer of 3, unpriced.
                StockData.Sql("insert into S01T_PhieuNXCKho_INFO (ID1, ID2, LoaiNX, LoaiCT, NgayHT, KhoNhap, KhoXuat, TongTien, Huy) values " +
                              "('T" + d.Tag + "N', 'T', 0, 'NK', '2001-04-02', '" + d.Kho1 + "', null, 13000, 0), ('T" + d.Tag + "X', 'T', 1, 'XK', '2001-04-05', null, '" + d.Kho1 + "', 0, 0), " +
                              "('T" + d.Tag + "C', 'T', 2, 'CK', '2001-04-06', '" + d.Kho2 + "', '" + d.Kho1 + "', 0, 0)");
                StockData.Sql("insert into S01T_PhieuNXCKho_ITEM (ID1, LoaiNX, MaHang, MaKho, SoLuong, GiaVon, ThanhTien, Huy) values " +
                              "('T" + d.Tag + "N', 0, '" + d.Hang + "', '" + d.Kho1 + "', 4, 1000, 4000, 0), ('T" + d.Tag + "N', 0, '" + d.Hang + "', '" + d.Kho1 + "', 6, 1500, 9000, 0), " +
                              "('T" + d.Tag + "X', 1, '" + d.Hang + "', '" + d.Kho1 + "', 2, 0, 0, 0), ('T" + d.Tag + "X', 1, '" + d.Hang + "', '" + d.Kho1 + "', 1, 0, 0, 0), " +
                              "('T" + d.Tag + "C', 2, '" + d.Hang + "', '" + d.Kho1 + "', 3, 0, 0, 0)");
                Form f = StockData.Open(SydaraModType.Kho, "lblS404_1TinhGiaVon");
                StockData.F<NumericUpDown>(f, "numNam").Value = 2001;
                StockData.F<NumericUpDown>(f, "numTuThang").Value = 4;
                StockData.F<NumericUpDown>(f, "numDenThang").Value = 4;
                ScreenDriver.Click(f, "btnTinh_Click");
                // The unpriced lines take the 1300 average, and each header total is summed again
                // from its lines: the issue gives (2 + 1) × 1300 = 3900 and the transfer 3 × 1300
                // = 3900, up from the 0 they were saved with.
                Assert.Equal(3900m, StockData.Dec("select TongTien from S01T_PhieuNXCKho_INFO where ID1 = 'T" + d.Tag + "X'"));
                Assert.Equal(3900m, StockData.Dec("select TongTien from S01T_PhieuNXCKho_INFO where ID1 = 'T" + d.Tag + "C'"));
            }
        }

        [Fact]
        public void StockCountTakesTheCountedQuantityTypedInTheGridOnly()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer())
            {
                // The receipt is dated a day back, so it is part of the current stock the count
                // screen loads.
                StockData.Sql("insert into S01T_PhieuNXCKho_INFO (ID1, ID2, LoaiNX, LoaiCT, NgayHT, KhoNhap, Huy) values ('T" + d.Tag + "N', 'T', 0, 'NK', NOW() - INTERVAL 1 DAY, '" + d.Kho1 + "', 0)");
                StockData.Sql("insert into S01T_PhieuNXCKho_ITEM (ID1, LoaiNX, MaHang, MaKho, SoLuong, GiaVon, ThanhTien, Huy) values ('T" + d.Tag + "N', 0, '" + d.Nvl1 + "', '" + d.Kho1 + "', 10, 100, 1000, 0)");
                Form f = StockData.Open(SydaraModType.Kho, "lblS412_BCKiemKe");
                StockData.F<AdalineComboBox>(f, "cboMaKho").aaValueCode = d.Kho1;
                // The load button on this screen is the handler btnF6_Click_1.
                ScreenDriver.Click(f, "btnF6_Click_1");
                C1FlexGrid g = StockData.F<C1FlexGrid>(f, "g");
                int r = StockData.Rows(g, "MaHang", d.Nvl1).Single();
                ScreenDriver.Type(g, r, "TonTT", "7");
                // ChenhLech is counted minus book: 7 − 10 = −3.
                Assert.Equal(-3m, Convert.ToDecimal(g[r, "ChenhLech"]));
                // Starting an edit on the TonLT column must open no editor, so only TonTT takes
                // typed input.
                g.StartEditing(r, g.Cols["TonLT"].Index);
                Assert.Null(g.Editor);
            }
        }

        [Fact]
        public void StockCountMakesSurplusReceiptAndShortageIssueAfterWhichNothingDiffers()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer())
            {
                // Book stock in warehouse A: material A 10, material B 5; counted A 7, B 8.
                StockData.Sql("insert into S01T_PhieuNXCKho_INFO (ID1, ID2, LoaiNX, LoaiCT, NgayHT, KhoNhap, Huy) values ('T" + d.Tag + "N', 'T', 0, 'NK', NOW() - INTERVAL 1 DAY, '" + d.Kho1 + "', 0)");
                StockData.Sql("insert into S01T_PhieuNXCKho_ITEM (ID1, LoaiNX, MaHang, MaKho, SoLuong, GiaVon, ThanhTien, Huy) values " +
                              "('T" + d.Tag + "N', 0, '" + d.Nvl1 + "', '" + d.Kho1 + "', 10, 100, 1000, 0), ('T" + d.Tag + "N', 0, '" + d.Nvl2 + "', '" + d.Kho1 + "', 5, 100, 500, 0)");
                // Each line of the file holds an item code and its counted quantity, separated by
                // a comma.
                string file = Path.Combine(Path.GetTempPath(), "kiemke_" + d.Tag + ".txt");
                File.WriteAllLines(file, new[] { d.Nvl1 + ",7", d.Nvl2 + ",8" });
                try
                {
                    Form f = StockData.Open(SydaraModType.Kho, "lblS412_BCKiemKe");
                    StockData.F<AdalineComboBox>(f, "cboMaKho").aaValueCode = d.Kho1;
                    ScreenDriver.Click(f, "btnF6_Click_1");
                    // The overload of btnThucHien_Click that takes a string is non-public, so it
                    // is called by reflection with the file path. The vouchers below show the
                    // counts reached the grid.
                    f.GetType().GetMethod("btnThucHien_Click", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null).Invoke(f, new object[] { file });

                    // The receipt button opens a receipt form for the surplus; its supplier and
                    // warehouse are set before saving.
                    ScreenDriver.Click(f, "btnPNK_Click");
                    Form n = StockData.Last<S01_Kho.S01F_PhieuNhapKho>();
                    StockData.F<AdalineComboBox>(n, "cboMaKH").aaValueCode = d.Ncc;
                    StockData.F<AdalineComboBox>(n, "cboKhoNhap").aaValueCode = d.Kho1;
                    ScreenDriver.Click(n, "btnF4_Click");
                    ScreenDriver.Click(f, "btnPXK_Click");
                    Form x = StockData.Last<S01_Kho.S01F_PhieuXuatKho>();
                    StockData.F<AdalineComboBox>(x, "cboMaKH").aaValueCode = d.Ncc;
                    StockData.F<AdalineComboBox>(x, "cboKhoXuat").aaValueCode = d.Kho1;
                    ScreenDriver.Click(x, "btnF4_Click");
                    // Material B was counted at 8 against a book 5, so the receipt carries 8 − 5 =
                    // 3. Material A was counted at 7 against 10, so the issue carries 10 − 7 = 3.
                    // Both are saved at price 0.
                    Assert.Equal("0 NHH " + d.Kho1 + "  3 0 False " + d.Nvl2 + " " + d.Kho1 + " 3 0", Vouchers("h.ID1 = '" + StockData.Text(n, "txtID1") + "'"));
                    Assert.Equal("1 XHH  " + d.Kho1 + " 3 0 False " + d.Nvl1 + " " + d.Kho1 + " 3 0", Vouchers("h.ID1 = '" + StockData.Text(x, "txtID1") + "'"));

                    // After both vouchers, reloading must show each book quantity equal to the
                    // counted one, so no difference remains.
                    ScreenDriver.Click(f, "btnF6_Click_1");
                    C1FlexGrid g = StockData.F<C1FlexGrid>(f, "g");
                    Assert.Equal(7m, Convert.ToDecimal(g[StockData.Rows(g, "MaHang", d.Nvl1).Single(), "TonLT"]));
                    Assert.Equal(8m, Convert.ToDecimal(g[StockData.Rows(g, "MaHang", d.Nvl2).Single(), "TonLT"]));
                }
                finally
                {
                    // The count file is removed even when an assertion fails.
                    File.Delete(file);
                }
            }
        }
    }
}
