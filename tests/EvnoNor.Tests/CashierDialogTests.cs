/*
 * Drives two cashier dialogs against the database: each test inserts rows under fresh codes, opens
 * the real form, invokes click handlers through ScreenDriver, checks the callback or the stored
 * rows, and deletes its rows in finally. The VIP test gathers callback arguments in a list shared
 * with Open; the handover test swaps the global request user and restores it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PrineVo;
using S04_BanHang.ThuNgan;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so they don't interleave on the shared
    /// database and global user.
    /// </summary>
    [Collection("Setting.xml")]
    public class CashierDialogTests
    {
        private static string NewCode(string prefix)
        {
            // Appends the first 8 hex digits of a new GUID, uppercased, so "T_VIP" yields a
            // 13-character code that won't clash with existing rows.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        [Fact]
        public void VipCardCallsBackWithItsDiscountUnlessThePrintedBillIsLocked()
        {
            string fixedCard = NewCode("T_VIP");
            string expired = NewCode("T_VIP");
            // Only the first card is still valid; the second has already expired and has a
            // different discount, so a callback from it would show up as a wrong entry.
            Db.QueryNonQuery("insert into S07T_TheVip (MaThe, TenKH, NgayPhatHanh, NgayHetHan, DiemTichLuy, MucChietKhau, SuDung) values (@Ma, N'Khách thử', '2020-01-01', '2099-12-31', 0, 12.5, 1)", "@Ma", SqlDbType.NVarChar, fixedCard);
            Db.QueryNonQuery("insert into S07T_TheVip (MaThe, TenKH, NgayPhatHanh, NgayHetHan, DiemTichLuy, MucChietKhau, SuDung) values (@Ma, N'Thẻ cũ', '2020-01-01', '2021-01-01', 0, 7, 1)", "@Ma", SqlDbType.NVarChar, expired);
            try
            {
                using (new MsgAnswer())
                {
                    var got = new List<string>();
                    // Open bill: the chosen card comes back with its discount.
                    using (var f = Open(fixedCard, 1, false, got))
                    {
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                    // Convert.ToString writes 12.5 with the current culture's decimal separator.
                    Assert.Equal(new[] { fixedCard + "|" + Convert.ToString(12.5) }, got);

                    // Expired card, or a printed bill without the right to change the discount: no callback.
                    got.Clear();
                    using (var f = Open(expired, 1, false, got))
                    {
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                    // State 2 without the right to change the discount afterwards must block the
                    // callback even for the valid card.
                    using (var f = Open(fixedCard, 2, false, got))
                    {
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                    Assert.Empty(got);

                    using (var f = Open(fixedCard, 2, true, got))
                    {
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                    // got was empty just before, so one entry shows that granting the right
                    // restores the callback.
                    Assert.Single(got);
                }
            }
            finally
            {
                Db.QueryNonQuery("delete from S07T_TheVip where MaThe in (@Ma, @Ma2)", "@Ma", SqlDbType.NVarChar, fixedCard, "@Ma2", SqlDbType.NVarChar, expired);
            }
        }

        /// <summary>
        /// Each callback appends "code|discount" to got, which callers read after the form is
        /// disposed.
        /// </summary>
        private static FrmThongTinTheVip Open(string maThe, int trangThai, bool suaCK, List<string> got)
        {
            // As the cashier screens open it.
            var f = new FrmThongTinTheVip();
            f.ppAfterSelectTheVip += (ma, ck) => got.Add(ma + "|" + ck);
            f.ppMaTheVip = maThe;
            f.ppTrangThai = trangThai;
            f.ppSuaCKSauKhiInHD = suaCK;
            // Properties and the handler are all set before Show, in the order the cashier screens
            // use.
            f.Show();
            return f;
        }

        [Fact]
        public void ShiftHandoverMovesTheCashiersOpenBillsToTheNextCashier()
        {
            // Saved here and written back in finally so later tests see the original user.
            string user = PrineVo.GlobalRequest.Request.User;
            string current = NewCode("T_NV");
            string next = NewCode("T_NV");
            string id1 = NewCode("T_HD");
            string id2 = NewCode("T_HD");
            // Both bills are open (state 1): one belongs to the current cashier and one already to
            // the next, whose owner must stay unchanged.
            Db.QueryNonQuery("insert into S04T_HOADONBAN_INFO_tmp (ID1, MaKV, MaBan, MaNVLap, TrangThai) values (@ID1, 'T_KV', 'T_B1', @NV, 1)", "@ID1", SqlDbType.NVarChar, id1, "@NV", SqlDbType.NVarChar, current);
            Db.QueryNonQuery("insert into S04T_HOADONBAN_INFO_tmp (ID1, MaKV, MaBan, MaNVLap, TrangThai) values (@ID1, 'T_KV', 'T_B2', @NV, 1)", "@ID1", SqlDbType.NVarChar, id2, "@NV", SqlDbType.NVarChar, next);
            try
            {
                PrineVo.GlobalRequest.Request.User = current;
                using (new MsgAnswer())
                using (var f = new FrmGiaoCa())
                {
                    f.Show();
                    // The current-shift box must preselect the user set above.
                    Assert.Equal(current, ScreenDriver.Field<AdalineComboBox>(f, "cboCaLamViecHienTai").aaValueCode);
                    ScreenDriver.Field<AdalineComboBox>(f, "cboCaLamViecTiepTheo").aaValueCode = next;
                    ScreenDriver.Click(f, "btnGiaoCa_Click");
                }
                Assert.Equal(next, Db.QueryScalar("select MaNVLap from S04T_HOADONBAN_INFO_tmp where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, id1));
                Assert.Equal(next, Db.QueryScalar("select MaNVLap from S04T_HOADONBAN_INFO_tmp where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, id2));
            }
            finally
            {
                PrineVo.GlobalRequest.Request.User = user;
                Db.QueryNonQuery("delete from S04T_HOADONBAN_INFO_tmp where ID1 in (@ID1, @ID2)", "@ID1", SqlDbType.NVarChar, id1, "@ID2", SqlDbType.NVarChar, id2);
            }
        }
    }
}
