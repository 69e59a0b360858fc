/*
 * Drives the purchasing screens end to end against the database: purchase order, purchase invoice
 * and supplier return. Each test sets up fixture data through StockData, opens a screen and
 * presses its buttons through ScreenDriver, while a MsgAnswer handler answers the dialogs that
 * appear. It then reads the stored rows back with Lines or direct queries. Each save is checked
 * against the INFO and ITEM rows, and each cancel against the Huy flag, the stock balance from
 * StockData.Ton, or the order quantities still open.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using PrineVo.Controls.Panel.Model;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// xUnit runs tests in the same collection one after another, so these tests never run in
    /// parallel with others that share this collection.
    /// </summary>
    [Collection("Setting.xml")]
    public class PurchaseScreenTests
    {
        /// <summary>
        /// Flattens the rows for one document into a single string so a test can compare it with
        /// one literal. Values in a row are joined by spaces and rows by "; ", in the order of the
        /// first selected column.
        /// </summary>
        private static string Lines(string table, string id1, string cols)
        {
            DataTable t = Db.QueryReturnTable("select " + cols + " from " + table + " where ID1 = '" + id1 + "' order by 1");
            // Decimals are printed with "0.####", so a stored 624000.0000 becomes "624000". Other
            // values go through Convert.ToString, which gives "False" for a false flag.
            return string.Join("; ", t.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0.####") : Convert.ToString(v)))));
        }

        [Fact]
        public void PurchaseOrderSavesWithTotalsAndIsCancelledFromItsList()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer(ScreenDriver.PickSearch))
            {
                // m.Texts gathers the message texts shown while this block runs. The first save,
                // made before any goods are entered, must be refused.
                Form f = StockData.Open(SydaraModType.MuaHang, "lblS301_DonDatHangMua");
                ScreenDriver.Click(f, "btnF4_Click");
                Assert.Contains(m.Texts, t => t.Contains("Chưa nhập hàng hoá"));
                StockData.F<AdalineComboBox>(f, "cboMaKH").aaValueCode = d.Ncc;
                // Two lines give 48 × 11000 = 528000 and 24 × 4000 = 96000, so the expected
                // TienHang and TongTien are both 624000.
                StockData.Lines(StockData.F<C1FlexGrid>(f, "g"), "DonGia", d.Hang, 48, 11000, d.Nvl1, 24, 4000);
                ScreenDriver.Click(f, "btnF4_Click");
                string id1 = StockData.Text(f, "txtID1");
                Assert.Equal(d.Ncc + " 624000 624000 False", Lines("S03T_DonDatHangMua_INFO", id1, "MaKH, TienHang, TongTien, Huy"));
                Assert.Equal(d.Hang + " 48 11000 528000; " + d.Nvl1 + " 24 4000 96000", Lines("S03T_DonDatHangMua_ITEM", id1, "MaHang, SoLuong, DonGia, ThanhTien"));
                // Every line deleted from the saved order: it is refused as an order without goods.
                ScreenDriver.Click(f, "btnF2_Click");
                foreach (DataRow r in StockData.F<DataTable>(f, "dtItem").Rows)
                    r.Delete();
                // Clearing m.Texts first ensures the check below matches only the refusal from
                // this second save, not the earlier one.
                m.Texts.Clear();
                ScreenDriver.Click(f, "btnF4_Click");
                Assert.Contains(m.Texts, t => t.Contains("Chưa nhập hàng hoá"));
                // The refused save must leave both stored item lines untouched.
                Assert.Equal(d.Hang + " 48 11000 528000; " + d.Nvl1 + " 24 4000 96000", Lines("S03T_DonDatHangMua_ITEM", id1, "MaHang, SoLuong, DonGia, ThanhTien"));
                f.Close();

                // On the order list, F6 loads the rows, a row is selected by ID1, and F5 sets Huy
                // to 1 on that order.
                Form bk = StockData.Open(SydaraModType.MuaHang, "lblS304_BKDonDathang");
                ScreenDriver.Click(bk, "btnF6_Click");
                C1FlexGrid gb = StockData.F<C1FlexGrid>(bk, "g");
                gb.Row = StockData.Rows(gb, "ID1", id1).Single();
                ScreenDriver.Click(bk, "btnF5_Click");
                Assert.Equal(1, Convert.ToInt32(StockData.Scalar("select Huy from S03T_DonDatHangMua_INFO where ID1 = '" + id1 + "'")));
                // After reloading, the cancelled order must no longer be listed.
                ScreenDriver.Click(bk, "btnF6_Click");
                Assert.Empty(StockData.Rows(gb, "ID1", id1));
            }
        }

        [Fact]
        public void PurchaseInvoiceFromAnOrderReceivesStockAndLeavesTheRestOpenUntilCancelled()
        {
            using (StockData d = new StockData())
            {
                // The order ID is built from d.Tag, and the order is inserted directly as an open
                // order (Huy 0) with the same two lines as the first test.
                string order = "T" + d.Tag + "D";
                StockData.Sql("insert into S03T_DonDatHangMua_INFO (ID1, ID2, NgayLap, NgayGiao, MaKH, TienHang, TongTien, Huy) values ('" + order + "', '" + order + "', NOW(), NOW(), '" + d.Ncc + "', 624000, 624000, 0)");
                StockData.Sql("insert into S03T_DonDatHangMua_ITEM (ID1, MaHang, SoLuong, DonGia, ThanhTien) values ('" + order + "', '" + d.Hang + "', 48, 11000, 528000), ('" + order + "', '" + d.Nvl1 + "', 24, 4000, 96000)");
                // Answers only the order search dialog by choosing every row of this order. Any
                // other dialog is left as it is.
                Action<Form> pick = dlg =>
                {
                    if (!(dlg is EvnoNor.Bill_MuaHang.S03F_Search_DonDatHang))
                        return;
                    C1FlexGrid gs = StockData.F<C1FlexGrid>(dlg, "g");
                    foreach (int r in StockData.Rows(gs, "ID1", order))
                    {
                        gs.Row = r;
                        ScreenDriver.Click(dlg, "btnChon_Click");
                    }
                };
                // Query for the order quantities not yet received. It is run after saving and
                // again after cancelling.
                string remaining = "call S03S_GetData_DonDatHangMua('" + order + "', 'v')";
                using (MsgAnswer m = new MsgAnswer(pick))
                {
                    Form f = StockData.Open(SydaraModType.MuaHang, "lblS302_HoaDonMua");
                    // The search fills the grid with the order's lines. Only 40 of the 48 units of
                    // d.Hang are then received.
                    ScreenDriver.Click(f, "btnTimHD_Click");
                    C1FlexGrid g = StockData.F<C1FlexGrid>(f, "g");
                    ScreenDriver.Type(g, StockData.Rows(g, "MaHang", d.Hang).Single(), "SoLuong", "40");
                    StockData.F<AdalineComboBox>(f, "cboMaKH").aaValueCode = d.Ncc;
                    StockData.F<AdalineComboBox>(f, "cboMaKho").aaValueCode = d.Kho1;
                    ScreenDriver.Click(f, "btnF4_Click");
                    string id1 = StockData.Text(f, "txtID1");
                    // TienHang is 40 × 11000 + 24 × 4000 = 440000 + 96000 = 536000, and the
                    // invoice keeps the order ID in DonDatHang.
                    Assert.Equal(d.Ncc + " " + d.Kho1 + " " + order + " 536000 False", Lines("S03T_HoaDonMua_INFO", id1, "MaKH, MaKho, DonDatHang, TienHang, Huy"));
                    Assert.Equal(d.Hang + " " + d.Kho1 + " 40 11000 440000; " + d.Nvl1 + " " + d.Kho1 + " 24 4000 96000", Lines("S03T_HoaDonMua_ITEM", id1, "MaHang, MaKho, SoLuong, DonGia, ThanhTien"));
                    DataTable rest = Db.QueryReturnTable(remaining);
                    // Only d.Hang stays open, with 48 − 40 = 8 units. The fully received d.Nvl1
                    // line is not returned.
                    Assert.Equal(d.Hang + " 8", string.Join("; ", rest.Rows.Cast<DataRow>().Select(r => r["MaHang"] + " " + ((decimal)r["SoLuong"]).ToString("0.####"))));
                    Assert.Equal(40m, StockData.Ton(d.Hang, d.Kho1));

                    // Cancelling the invoice reopens both order lines and takes the 40 received
                    // units back out of stock, leaving 0.
                    ScreenDriver.Click(f, "btnF5_Click");
                    Assert.Equal(1, Convert.ToInt32(StockData.Scalar("select Huy from S03T_HoaDonMua_INFO where ID1 = '" + id1 + "'")));
                    Assert.Equal(2, Db.QueryReturnTable(remaining).Rows.Count);
                    Assert.Equal(0m, StockData.Ton(d.Hang, d.Kho1));
                }
            }
        }

        [Fact]
        public void ReturnTakesItsPriceAndInvoiceFromAPurchaseAndMovesStockUntilCancelled()
        {
            using (StockData d = new StockData())
            using (MsgAnswer m = new MsgAnswer(ScreenDriver.PickSearch))
            {
                // The purchase invoice dated yesterday puts 10 units of d.Hang into d.Kho1 at
                // 11000. It is the source the return line picks up.
                string hdm = "T" + d.Tag + "M";
                StockData.Sql("insert into S03T_HoaDonMua_INFO (ID1, ID2, NgayHT, MaKH, MaKho, TienHang, TongTien, Huy) values ('" + hdm + "', 'HDM" + d.Tag + "', NOW() - INTERVAL 1 DAY, '" + d.Ncc + "', '" + d.Kho1 + "', 110000, 110000, 0)");
                StockData.Sql("insert into S03T_HoaDonMua_ITEM (ID1, MaHang, MaKho, SoLuong, DonGia, ThanhTien, Huy) values ('" + hdm + "', '" + d.Hang + "', '" + d.Kho1 + "', 10, 11000, 110000, 0)");

                Form f = StockData.Open(SydaraModType.MuaHang, "lblS303_PhieuTraHang");
                StockData.F<AdalineComboBox>(f, "cboMaKH").aaValueCode = d.Ncc;
                StockData.F<AdalineComboBox>(f, "cboMaKho").aaValueCode = d.Kho1;
                C1FlexGrid g = StockData.F<C1FlexGrid>(f, "g");
                // New lines are typed into the last grid row.
                int r = g.Rows.Count - 1;
                ScreenDriver.Type(g, r, "MaHang", d.Hang, Keys.Enter);
                ScreenDriver.Type(g, r, "SoLuong", "3");
                // F12 on the empty price cell opens the search, and PickSearch answers it. The
                // line then takes price 11000 and the invoice ID from the inserted purchase.
                ScreenDriver.Type(g, r, "DonGia", "", Keys.F12);
                // The second line is entered with its own price and no source invoice, so its
                // MaHDMua is blank. This gives the trailing space in the expected string.
                StockData.Lines(g, "DonGia", d.Nvl1, 1, 4000);
                ScreenDriver.Click(f, "btnF4_Click");
                string id1 = StockData.Text(f, "txtID1");
                Assert.Equal(d.Hang + " 3 11000 33000 " + hdm + "; " + d.Nvl1 + " 1 4000 4000 ", Lines("S03T_PhieuTraHangNCC_ITEM", id1, "MaHang, SoLuong, DonGia, ThanhTien, MaHDMua"));
                // Stock falls from 10 to 10 − 3 = 7 after the return is saved.
                Assert.Equal(7m, StockData.Ton(d.Hang, d.Kho1));

                // Cancelling the return marks it Huy 1 and restores the stock to 10.
                ScreenDriver.Click(f, "btnF5_Click");
                Assert.Equal(1, Convert.ToInt32(StockData.Scalar("select Huy from S03T_PhieuTraHangNCC_INFO where ID1 = '" + id1 + "'")));
                Assert.Equal(10m, StockData.Ton(d.Hang, d.Kho1));
            }
        }
    }
}
