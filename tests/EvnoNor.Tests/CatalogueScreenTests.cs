/*
 * Drives catalogue forms through ScreenDriver, then reads the database directly to check what was
 * saved. Each test creates fixtures under random codes, sets fields and invokes click handlers,
 * asserts on stored rows, and cleans up in a finally block; the item test also restores the item
 * counter, and the price list test drops the column its save adds. Scalar is the shared
 * one-parameter query helper.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrineVo;
using Xunit;

namespace EvnoNor.Tests
{
    [Collection("Setting.xml")]
    public class CatalogueScreenTests
    {
        private static object Scalar(string sql, string code)
        {
            return Db.QueryScalar(sql, "@Ma", SqlDbType.NVarChar, code);
        }

        [Fact]
        public void ItemCardAddsWithCounterCodeAndPriceEditsAndDeletesSoftly()
        {
            // Saving a new item advances this counter; the value read here is written back in
            // finally so numbering is left as it was found.
            object soID1 = Db.QueryScalar("select SoID1 from sys_Counter where MaCounter = 'HangHoa'");
            string nhom = "T_NH" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.QueryNonQuery("insert into S00T_NhomHang (MaNhom, TenNhom_V) values (@Ma, 'Nhóm thử')", "@Ma", SqlDbType.NVarChar, nhom);
            // Filled from the form once the save generates a code; finally uses it to remove the
            // item rows.
            string code = "";
            try
            {
                using (new MsgAnswer())
                {
                    // As the menu "Thêm mới Hàng hóa" opens it.
                    using (S00_DanhMuc.S00F_HangHoa f = new S00_DanhMuc.S00F_HangHoa())
                    {
                        f.Show();
                        ScreenDriver.Field<AdaTextBox>(f, "txtTenHang_V").Text = "Phở thử";
                        ScreenDriver.Field<AdalineComboBox>(f, "cboNhomHang").aaValueCode = nhom;
                        // Sets the BG01 price in grid row 1 to 45000; the save stores it in
                        // S00T_BangGia under the new item's code.
                        ScreenDriver.Field<AdaGrid>(f, "gPrice")[1, "BG01"] = 45000m;
                        f.AdalineSaveData();
                        code = ScreenDriver.Field<AdaTextBox>(f, "txtMaHang").Text;
                        // The code is generated by the save, so only its prefix can be checked.
                        Assert.StartsWith("HH", code);
                        Assert.Equal("Phở thử", Scalar("select TenHang_V from S00T_HangHoa where MaHang = @Ma", code));
                        Assert.Equal(45000m, Convert.ToDecimal(Scalar("select BG01 from S00T_BangGia where MaHang = @Ma", code)));

                        // After btnF2_Click the next save updates the same code: the price becomes
                        // 50000 and checking radNVL stores LoaiHH 2.
                        ScreenDriver.Click(f, "btnF2_Click");
                        ScreenDriver.Field<AdaGrid>(f, "gPrice")[1, "BG01"] = 50000m;
                        ScreenDriver.Field<RadioButton>(f, "radNVL").Checked = true;
                        f.AdalineSaveData();
                        Assert.Equal(50000m, Convert.ToDecimal(Scalar("select BG01 from S00T_BangGia where MaHang = @Ma", code)));
                        Assert.Equal(2, Convert.ToInt32(Scalar("select LoaiHH from S00T_HangHoa where MaHang = @Ma", code)));
                        f.Close();
                    }

                    // As the item list opens it; its delete reports the code back to the list.
                    using (S00_DanhMuc.S00F_HangHoa f = new S00_DanhMuc.S00F_HangHoa(0, code))
                    {
                        string reloaded = null;
                        // Only delete notifications are captured, so reloaded stays null unless
                        // btnF5_Click reports a delete.
                        f.aaReload += (isDelete, isUpdate, c) => { if (isDelete) reloaded = c; };
                        f.Show();
                        ScreenDriver.Click(f, "btnF5_Click");
                        Assert.Equal(code, reloaded);
                    }
                }
                // The row survives with SuDung 0, so the delete is soft; finally removes the row
                // itself.
                Assert.Equal(0, Convert.ToInt32(Scalar("select SuDung from S00T_HangHoa where MaHang = @Ma", code)));
            }
            finally
            {
                Db.QueryNonQuery("delete from S00T_HangHoa where MaHang = @Ma", "@Ma", SqlDbType.NVarChar, code);
                Db.QueryNonQuery("delete from S00T_BangGia where MaHang = @Ma", "@Ma", SqlDbType.NVarChar, code);
                Db.QueryNonQuery("delete from S00T_NhomHang where MaNhom = @Ma", "@Ma", SqlDbType.NVarChar, nhom);
                Db.QueryNonQuery("update sys_Counter set SoID1 = @So where MaCounter = 'HangHoa'", "@So", SqlDbType.BigInt, soID1);
            }
        }

        [Fact]
        public void NewPriceListAddsItsColumnAndItsPricesAreSaved()
        {
            string maBG = "T_BG" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            string maHang = "T_HH" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.QueryNonQuery("insert into S00T_HangHoa (MaHang, TenHang_V) values (@Ma, 'Món thử')", "@Ma", SqlDbType.NVarChar, maHang);
            try
            {
                using (new MsgAnswer())
                using (S00_DanhMuc.S00F_BangGia f = new S00_DanhMuc.S00F_BangGia())
                {
                    f.Show();
                    AdaGrid gh = ScreenDriver.Field<AdaGrid>(f, "gDMBangGia");
                    // The new price list is typed into the grid's last row.
                    int nr = gh.Rows.Count - 1;
                    gh[nr, "MaBG"] = maBG;
                    gh[nr, "TenBG_V"] = "Giá thử";
                    ScreenDriver.Click(f, "btnF4_Click");

                    AdaGrid g = ScreenDriver.Field<AdaGrid>(f, "g");
                    // Saving a price list adds a column named by its code to the item price grid
                    // g.
                    Assert.True(g.Cols.Contains(maBG));
                    // Scans data rows only, starting after the fixed rows; First throws if the
                    // seeded item is absent.
                    int row = Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).First(r => Convert.ToString(g[r, "MaHang"]) == maHang);
                    g[row, maBG] = 30000m;
                    ScreenDriver.Click(f, "btnF4_Click");
                    f.Close();
                }
                Assert.Equal("Giá thử", Scalar("select TenBG_V from S00T_DMBangGia where MaBG = @Ma", maBG));
                // The price column is named by the list code, so it is backtick-quoted and spliced
                // into the SQL rather than bound as a parameter.
                Assert.Equal(30000m, Convert.ToDecimal(Db.QueryScalar("select `" + maBG + "` from S00T_BangGia where MaHang = @Ma", "@Ma", SqlDbType.NVarChar, maHang)));
            }
            finally
            {
                Db.QueryNonQuery("delete from S00T_DMBangGia where MaBG = @Ma", "@Ma", SqlDbType.NVarChar, maBG);
                // IF EXISTS lets cleanup run even when no column was added.
                Db.QueryNonQuery("ALTER TABLE S00T_BangGia DROP COLUMN IF EXISTS `" + maBG + "`");
                Db.QueryNonQuery("delete from S00T_HangHoa where MaHang = @Ma", "@Ma", SqlDbType.NVarChar, maHang);
                Db.QueryNonQuery("delete from S00T_BangGia where MaHang = @Ma", "@Ma", SqlDbType.NVarChar, maHang);
            }
        }

        [Fact]
        public void ChangedCustomerCodeIsCarriedIntoItsVouchers()
        {
            string cu = "T_KH" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            string moi = cu + "X";
            Db.QueryNonQuery("insert into S00T_KhachHang (MaKH, TenKH_V, SuDung, LoaiKH) values (@Ma, 'Khách thử', 1, 4)", "@Ma", SqlDbType.NVarChar, cu);
            // One parameter fills ID1, ID2 and MaKH; ID1 is not renamed, so the voucher is still
            // found by the old code afterwards and its MaKH must then hold the new one.
            Db.QueryNonQuery("insert into S05T_ThuChiTien (ID1, ID2, ThuChi, MaKH) values (@Ma, @Ma, 'Thu', @Ma)", "@Ma", SqlDbType.NVarChar, cu);
            try
            {
                using (new MsgAnswer())
                using (Bill_Modules.Bill_DanhMuc.S02F_DoiMaDanhMuc f = new Bill_Modules.Bill_DanhMuc.S02F_DoiMaDanhMuc())
                {
                    f.Show();
                    ScreenDriver.Field<RadioButton>(f, "radKhachHang").Checked = true;
                    ScreenDriver.Field<AdalineComboBox>(f, "cboMaCu").aaValueCode = cu;
                    ScreenDriver.Field<AdaTextBox>(f, "txtMaMoi").Text = moi;
                    ScreenDriver.Click(f, "btnF4_Click");
                    f.Close();
                }
                // One row under the new code and none under the old means the customer was
                // renamed, not copied.
                Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from S00T_KhachHang where MaKH = @Ma", moi)));
                Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from S00T_KhachHang where MaKH = @Ma", cu)));
                Assert.Equal(moi, Scalar("select MaKH from S05T_ThuChiTien where ID1 = @Ma", cu));
            }
            finally
            {
                Db.QueryNonQuery("delete from S05T_ThuChiTien where ID1 = @Ma", "@Ma", SqlDbType.NVarChar, cu);
                // Both codes are deleted because either one may remain, depending on how far the
                // test got.
                Db.QueryNonQuery("delete from S00T_KhachHang where MaKH in (@Ma, @Moi)", "@Ma", SqlDbType.NVarChar, cu, "@Moi", SqlDbType.NVarChar, moi);
            }
        }
    }
}
