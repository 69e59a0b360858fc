/*
 * Handles the dish-picking grid and the bill-lines grid of a sales form. A left double-click on a
 * dish in gDish adds that dish to the dtItem bill lines, or adds each component listed for it in
 * dtGoiMonNhanh. Each addition either merges into an open line with the same code and price or
 * appends a new line carrying the item's configured discount; totals are then recomputed and the
 * temporary bill saved. A right mouse press on gDish makes the pressed row current. In gItem, a
 * click in the Del column removes a line by sending its negative quantity through ChooseMenu, and
 * StartEdit blocks edits of price, quantity and discount cells by line status and code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Adds the double-clicked dish to the current bill. A bill and table must be chosen first;
        /// when the default-table setting is 1, one is chosen automatically instead of warning.
        /// Lines are matched on MaHang, TrangThai 0 and the looked-up price, so the same dish at a
        /// different price opens a separate line.
        /// </summary>
        private void gDish_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // The | operators evaluate all three tests, and any one that is empty counts as no
            // table chosen.
            if (string.IsNullOrEmpty(ID1) |
                txtMaKV.Text == "" |
                txtMaBan.Text == "")
            {
                if (Bill_Modules.Bill_BanHang.BillThamSo.ChonBanMacDinh == 1)
                {
                    ChonBanMacDinhTheoHeThong();
                }
                else
                {
                    Msg.Warning("Bạn chưa chọn bàn, nhấp chuột vào bàn để chọn.", null);
                    return;
                }
            }

            // Row 0 is the header and node rows are group headings, so neither stands for a dish.
            // The || operator skips Rows[gDish.Row] when Row is 0 or less.
            if (gDish.Row <= 0 ||
                gDish.Rows[gDish.Row].IsNode)
            {
                return;
            }

            // trueMaMon is the clicked dish's code, used both to find set components and, when
            // there are none, as the line's code.
            var trueMaMon = Convert.ToString(gDish[gDish.Row, "MaHang"]);
            // Rows of dtGoiMonNhanh for this code are the components of a set; an empty result
            // sends the dish itself down the else branch.
            drGoiMonNhanh = dtGoiMonNhanh.Select("MaHang = '" + trueMaMon + "'");

            if (drGoiMonNhanh.Length > 0)
            {
                for (var i = 0; i <= drGoiMonNhanh.Length - 1; i++)
                {
                    var maMon = Convert.ToString(drGoiMonNhanh[i]["MaMon"]);
                    double giaBan;
                    // Price time: when ThoiDiemLayGiaBan is 0 and the first dtInfo row holds a
                    // date in Field3, that date's hour and minute go to GetPrice; every other case
                    // uses the current clock. For example, Field3 at 18:30 prices the component as
                    // at 18:30 even when it is ordered at 19:05.
                    if (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                    {
                        if (dtInfo.Rows.Count > 0)
                        {
                            if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                            {
                                giaBan = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(maMon, txtMaKV.Text, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute), 0);
                            }
                            else
                            {
                                giaBan = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(maMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                            }
                        }
                        else
                        {
                            giaBan = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(maMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                        }
                    }
                    else
                    {
                        giaBan = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(maMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                    }
                    // Only an open line (TrangThai 0) with the same code and the same price is
                    // merged into; lines at another status or price stay untouched and a new one
                    // is made.
                    var drcMatHangGoiMon = dtItem.Select("MaHang = '" + maMon + "' and TrangThai = 0 and GiaBan = " + giaBan.ToString() + " ");
                    if (drcMatHangGoiMon.Length > 0)
                    {
                        RowItem = dtItem.Rows.IndexOf(drcMatHangGoiMon[0]);
                        // A merge adds the SoLuong that the set-menu component itself carries to
                        // the row's quantity.
                        dtItem.Rows[RowItem]["SoLuong"] = Convert.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) + Convert.ToDouble(drGoiMonNhanh[i]["SoLuong"]);
                        var tienhang1 = TalriRo.Fields.ToDouble(Convert.ToDouble(dtItem.Rows[RowItem]["GiaBan"]) * Convert.ToDouble(dtItem.Rows[RowItem]["SoLuong"]), 0);
                        dtItem.Rows[RowItem]["TienHang"] = tienhang1;
                        // STCK chooses which discount figure stays fixed: false keeps the
                        // percentage CK and recomputes TienCK, true keeps the amount TienCK and
                        // re-derives CK. Example: GiaBan 50000, SoLuong 2 plus 1 gives TienHang
                        // 150000; CK 10 gives TienCK 15000 and ThanhTien 135000, while a fixed
                        // TienCK 20000 instead gives CK 13.33.
                        if (!Convert.ToBoolean(dtItem.Rows[RowItem]["STCK"]))
                        {
                            dtItem.Rows[RowItem]["TienCK"] = (tienhang1 * Convert.ToDouble(dtItem.Rows[RowItem]["CK"])) / 100;
                        }
                        else
                        {
                            dtItem.Rows[RowItem]["CK"] = (Convert.ToDouble(dtItem.Rows[RowItem]["TienCK"]) * 100) / tienhang1;
                        }
                        dtItem.Rows[RowItem]["ThanhTien"] = tienhang1 - Convert.ToDouble(dtItem.Rows[RowItem]["TienCK"]);
                        // The component is merged, so no new row is made for it.
                        continue;
                    }
                    // The row joins dtItem before its fields are filled, so it is already in the
                    // table while the values below are written.
                    drItem = dtItem.NewRow();
                    dtItem.Rows.Add(drItem);

                    drItem["ID1"] = ID1;
                    drItem["MaHang"] = maMon;
                    // TenHang is the component's own, or the clicked grid row's when the component
                    // is not in the dish list.
                    DataRow[] drTenMon = dtNhomHangHangHoa.Select("MaHang = '" + maMon + "'");
                    // When the component has no dish-list entry, it takes the name of the clicked
                    // set row.
                    drItem["TenHang"] = drTenMon.Length != 0 ? drTenMon[0]["TenHang"] : gDish[gDish.Row, "TenHang"];
                    drItem["SoLuong"] = drGoiMonNhanh[i]["SoLuong"];
                    drItem["GiaBan"] = giaBan;
                    // New lines start with no discount and zero cost and previous price; only a
                    // matching dtChietKhauHangHoa entry replaces the discount below.
                    drItem["GiaTruoc"] = 0;
                    drItem["GiaVon"] = 0;
                    drItem["CK"] = 0;
                    drItem["CK2"] = 0;
                    drItem["TienCK2"] = 0;

                    // With CK at 0 here, TienCK is 0 and ThanhTien equals TienHang until an item
                    // discount is applied.
                    var tienHang = TalriRo.Fields.ToDouble(Convert.ToDouble(drItem["GiaBan"]) * Convert.ToDouble(drItem["SoLuong"]), 0);
                    drItem["TienHang"] = tienHang;
                    drItem["TienCK"] = (tienHang * Convert.ToDouble(drItem["CK"])) / 100;
                    drItem["ThanhTien"] = tienHang - Convert.ToDouble(drItem["TienCK"]);

                    drItem["MaKho"] = "KBH";
                    drItem["GhiChu"] = "";
                    drItem["TrangThai"] = 0;
                    drItem["Huy"] = 0;
                    drItem["KhuyenMai"] = 0;
                    drItem["STTien"] = 0;
                    drItem["STCK"] = 0;
                    // An item discount is applied only when exactly one dtChietKhauHangHoa row
                    // matches the code; no match or several matches leave the line undiscounted.
                    if (dtChietKhauHangHoa != null)
                    {
                        if (dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'").Length == 1)
                        {
                            var drCk = dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'");
                            // Percentage mode: TienCK = SoLuong × GiaBan × CK / 100, with any
                            // DBNull field taken as 0. For example, quantity 2 at 30000 with CK 5
                            // gives TienCK 3000.
                            if (!Convert.ToBoolean(drCk[0]["STCK"]))
                            {
                                drItem["CK"] = drCk[0]["CK"];
                                drItem["STCK"] = false;
                                drItem["TienCK"] = (Information.IsDBNull(drItem["SoLuong"]) ? 0 : Convert.ToDouble(drItem["SoLuong"]))
                                    * (Information.IsDBNull(drItem["GiaBan"]) ? 0 : Convert.ToDouble(drItem["GiaBan"]))
                                    * (Information.IsDBNull(drItem["CK"]) ? 0 : Convert.ToDouble(drItem["CK"])) / 100;
                            }
                            else if (Convert.ToBoolean(drCk[0]["STCK"]))
                            {
                                // Amount mode: the fixed TienCK is copied, and CK is derived only
                                // when both that amount and SoLuong × GiaBan are non-zero, which
                                // keeps the division away from zero. For example, TienCK 6000 on 2
                                // × 30000 gives CK 10.
                                drItem["TienCK"] = drCk[0]["TienCK"];
                                drItem["STCK"] = true;
                                if ((Information.IsDBNull(drItem["TienCK"]) ? 0 : Convert.ToDouble(drItem["TienCK"])) != 0 && (Information.IsDBNull(drItem["SoLuong"]) ? 0 : Convert.ToDouble(drItem["SoLuong"])) * (Information.IsDBNull(drItem["GiaBan"]) ? 0 : Convert.ToDouble(drItem["GiaBan"])) != 0)
                                    drItem["CK"] = (Information.IsDBNull(drItem["TienCK"]) ? 0 : Convert.ToDouble(drItem["TienCK"])) * 100 / ((Information.IsDBNull(drItem["SoLuong"]) ? 0 : Convert.ToDouble(drItem["SoLuong"])) * (Information.IsDBNull(drItem["GiaBan"]) ? 0 : Convert.ToDouble(drItem["GiaBan"])))
                                        ;
                            }

                            // ThanhTien is recomputed from the raw fields with DBNull as 0;
                            // TienHang keeps the value set above.
                            drItem["ThanhTien"] = (Information.IsDBNull(drItem["SoLuong"]) ? 0 : Convert.ToDouble(drItem["SoLuong"])) * (Information.IsDBNull(drItem["GiaBan"]) ? 0 : Convert.ToDouble(drItem["GiaBan"])) - (Information.IsDBNull(drItem["TienCK"]) ? 0 : Convert.ToDouble(drItem["TienCK"]))
                                ;
                        }
                    }
                }
            }
            else
            {
                // A dish with no set components: its price time follows the same rules as for
                // components.
                double giaBan;
                if (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                {
                    if (dtInfo.Rows.Count > 0)
                    {
                        if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                        {
                            giaBan = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(trueMaMon, txtMaKV.Text, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute), 0);
                        }
                        else
                        {
                            giaBan = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(trueMaMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                        }
                    }
                    else
                    {
                        giaBan = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(trueMaMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                    }
                }
                else
                {
                    giaBan = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(trueMaMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                }
                // Same match as for components: open status, same code, same price.
                var drMon = dtItem.Select("MaHang = '" + trueMaMon + "' and TrangThai = 0 and GiaBan = " + giaBan.ToString() + " ");
                if (drMon.Length > 0)
                {
                    RowItem = dtItem.Rows.IndexOf(drMon[0]);
                    // Each double-click on a dish already on a matching open line adds exactly 1
                    // to that line's quantity, then its amounts are recomputed with the same STCK
                    // rule as above.
                    dtItem.Rows[RowItem]["SoLuong"] = Convert.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) + 1;
                    var tienhang = TalriRo.Fields.ToDouble(Convert.ToDouble(dtItem.Rows[RowItem]["GiaBan"]) * Convert.ToDouble(dtItem.Rows[RowItem]["SoLuong"]), 0);
                    dtItem.Rows[RowItem]["TienHang"] = tienhang;
                    if (!Convert.ToBoolean(dtItem.Rows[RowItem]["STCK"]))
                    {
                        dtItem.Rows[RowItem]["TienCK"] = (tienhang * Convert.ToDouble(dtItem.Rows[RowItem]["CK"])) / 100;
                    }
                    else
                    {
                        dtItem.Rows[RowItem]["CK"] = (Convert.ToDouble(dtItem.Rows[RowItem]["TienCK"]) * 100) / tienhang;
                    }
                    dtItem.Rows[RowItem]["ThanhTien"] = tienhang - Convert.ToDouble(dtItem.Rows[RowItem]["TienCK"]);
                }
                else
                {
                    // A new line for a single dish starts at quantity 1 and takes its name from
                    // the clicked grid row.
                    drItem = dtItem.NewRow();
                    dtItem.Rows.Add(drItem);

                    drItem["ID1"] = ID1;
                    drItem["MaHang"] = trueMaMon;
                    drItem["TenHang"] = gDish[gDish.Row, "TenHang"];
                    drItem["SoLuong"] = 1;
                    drItem["GiaBan"] = giaBan;
                    drItem["GiaTruoc"] = 0;
                    drItem["GiaVon"] = 0;
                    drItem["CK"] = 0;
                    drItem["CK2"] = 0;
                    drItem["TienCK2"] = 0;

                    var tienHang = TalriRo.Fields.ToDouble(Convert.ToDouble(drItem["GiaBan"]) * Convert.ToDouble(drItem["SoLuong"]), 0);
                    drItem["TienHang"] = tienHang;
                    drItem["TienCK"] = (tienHang * Convert.ToDouble(drItem["CK"])) / 100;
                    drItem["ThanhTien"] = tienHang - Convert.ToDouble(drItem["TienCK"]);

                    drItem["MaKho"] = "KBH";
                    drItem["GhiChu"] = "";
                    drItem["TrangThai"] = 0;
                    drItem["Huy"] = 0;
                    drItem["KhuyenMai"] = 0;
                    drItem["STTien"] = 0;
                    drItem["STCK"] = 0;
                    // The item discount follows the same single-match, percentage-or-amount rules
                    // as for set components.
                    if (dtChietKhauHangHoa != null)
                    {
                        if (dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'").Length == 1)
                        {
                            var drCk =
                                dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'");
                            if (!Convert.ToBoolean(drCk[0]["STCK"]))
                            {
                                drItem["CK"] = drCk[0]["CK"];
                                drItem["STCK"] = false;
                                drItem["TienCK"] = ((Information.IsDBNull(drItem["SoLuong"]) ? 0 : Convert.ToDouble(drItem["SoLuong"]))
                                                    *
                                                    (Information.IsDBNull(drItem["GiaBan"]) ? 0 : Convert.ToDouble(drItem["GiaBan"]))
                                                    *
                                                    (Information.IsDBNull(drItem["CK"]) ? 0 : Convert.ToDouble(drItem["CK"]))) / 100;
                            }
                            else
                                if (Convert.ToBoolean(drCk[0]["STCK"]))
                            {
                                drItem["TienCK"] = drCk[0]["TienCK"];
                                drItem["STCK"] = true;
                                if ((Information.IsDBNull(drItem["TienCK"]) ? 0 : Convert.ToDouble(drItem["TienCK"])) != 0 &&
                                      (Information.IsDBNull(drItem["SoLuong"]) ? 0 : Convert.ToDouble(drItem["SoLuong"])) *
                                      (Information.IsDBNull(drItem["GiaBan"]) ? 0 : Convert.ToDouble(drItem["GiaBan"])) != 0)
                                    drItem["CK"] = ((Information.IsDBNull(drItem["TienCK"]) ? 0 : Convert.ToDouble(drItem["TienCK"])) * 100 /
                                                    ((Information.IsDBNull(drItem["SoLuong"])
                                                        ? 0
                                                        : Convert.ToDouble(drItem["SoLuong"])) *
                                                    (Information.IsDBNull(drItem["GiaBan"])
                                                        ? 0
                                                        : Convert.ToDouble(drItem["GiaBan"]))));
                            }
                            drItem["ThanhTien"] = (Information.IsDBNull(drItem["SoLuong"]) ? 0 : Convert.ToDouble(drItem["SoLuong"])) * (Information.IsDBNull(drItem["GiaBan"]) ? 0 : Convert.ToDouble(drItem["GiaBan"])) - (Information.IsDBNull(drItem["TienCK"]) ? 0 : Convert.ToDouble(drItem["TienCK"]))
                                ;
                        }
                    }
                }
            }

            // After dtItem changes, bill totals are recomputed with the two checkbox settings
            // before the temporary bill is saved, so the save sees the new totals.
            TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            LuuHoaDon_Tmp(false, null);
            LuuHoaDon_Tmp_AfterSave(false);

            // When flagChonBanNhanh is set, the table's cell on the table grid is recoloured with
            // the txtTrangThai status parsed as an integer, and the flag is cleared so this
            // happens once.
            if (!flagChonBanNhanh) return;
            ToMau01BanTrenLuoi(txtMaKV.Text, txtMaBan.Text, Convert.ToInt32(txtTrangThai.Text));
            flagChonBanNhanh = false;
        }

        /// <summary>
        /// A right press on a gDish cell makes that row current unless it is already selected, so
        /// an existing selection is kept. Presses on headers, empty space or with other buttons
        /// change nothing.
        /// </summary>
        private void gDish_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            var hti = gDish.HitTest(e.X, e.Y);
            if (hti.Type != HitTestTypeEnum.Cell)
                return;
            if (gDish.Rows[hti.Row].Selected)
                return;
            gDish.Row = hti.Row;
        }

        /// <summary>
        /// Removes a bill line when its Del cell is clicked, after a yes/no confirmation naming the
        /// line's code.
        /// </summary>
        private void gItem_MouseClick(object sender, MouseEventArgs e)
        {
            string gridColName = gItem.Cols[gItem.Col].Name.ToLower();
            string maHang = gItem.GetValueString("MaHang", "");
            // Removal needs the Del column, btnChoTraMon enabled, and a code other than TienGio or
            // TienGio2; lines with those two codes are never removed here. The & operators
            // evaluate every test.
            if (StringUtils.IsEqual("Del", gridColName) & btnChoTraMon.Enabled & !StringUtils.IsEqual("TienGio", maHang)
                & !StringUtils.IsEqual("TienGio2", maHang))
            {
                if (Msg.Question("Bạn có chắc muốn xóa hàng hóa: " + maHang + " ?", "") ==
                    DialogResult.No)
                {
                    return;
                }
                else
                {
                    // Removal goes through ChooseMenu as an order of the negated quantity: a line
                    // with SoLuong 3 is sent as -3. The dish code is set with aaText "a" and auto
                    // filter off for the call; afterwards the entry is left with empty text, auto
                    // filter on and quantity "1".
                    txtDishID.aaValueCode = maHang;
                    txtDishID.aaText = "a";
                    txtDishID.aaAutoFilter = false;
                    txtQty.Text = (-TalriRo.Fields.ToInt(gItem[gItem.Row, "SoLuong"], 0)).ToString();
                    ChooseMenu();
                    txtDishID.aaText = string.Empty;
                    txtDishID.aaAutoFilter = true;
                    txtQty.Text = "1";
                }
            }
        }

        /// <summary>
        /// Cancels cell edits in gItem by column, line status TrangThai and code; header row 0 is
        /// never checked.
        /// </summary>
        private void gItem_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Any exception, for example from a null MaHang cell, ends the checks and leaves
            // e.Cancel as already set.
            try
            {
                if (gItem.Row <= 0) return;
#pragma warning disable 0618
                // Price edits are blocked once the price is non-zero or the line has TrangThai 2,
                // so only a zero price on a line of another status can be typed in.
                if (gItem.Cols[gItem.Col].Name.ToLower() == "GiaBan".ToLower())
                {
                    if (TalriRo.Fields.ToDouble(gItem[gItem.Row, "GiaBan"], 0) != 0 |
                         TalriRo.Fields.ToDouble(gItem[gItem.Row, "TrangThai"], 0) == 2)
                    {
                        e.Cancel = true;
                    }
                }
#pragma warning restore 0618

#pragma warning disable 0618
                // Quantity edits are blocked for TrangThai 1 or 2 and for TienGio and TienGio2
                // lines. The | operators evaluate every test, so MaHang is read even when the
                // status already decides.
                if (gItem.Cols[gItem.Col].Name.ToLower() == "SoLuong".ToLower() &&
                    (TalriRo.Fields.ToDouble(gItem[gItem.Row, "TrangThai"], 0) == 2 |
                     TalriRo.Fields.ToDouble(gItem[gItem.Row, "TrangThai"], 0) == 1 |
                     gItem[gItem.Row, "MaHang"].ToString().ToLower() == "TienGio".ToLower() |
                     gItem[gItem.Row, "MaHang"].ToString().ToLower() == "TienGio2".ToLower())
                    )
                {
                    e.Cancel = true;
                }
#pragma warning restore 0618

#pragma warning disable 0618
                // The percentage discount is locked only for TrangThai 2 lines.
                if (gItem.Cols[gItem.Col].Name.ToLower() == "CK".ToLower() &&
                    TalriRo.Fields.ToDouble(gItem[gItem.Row, "TrangThai"], 0) == 2)
                {
                    e.Cancel = true;
                }
#pragma warning restore 0618

                // Inverted test: the method returns unless the column is TienCK and the status is
                // 2; only that case reaches the cancel below.
                if (gItem.Cols[gItem.Col].Name.ToLower() != "TienCK".ToLower() | TalriRo.Fields.ToDouble(gItem[gItem.Row, "TrangThai"], 0) != 2)
                {
                    return;
                }
                e.Cancel = true;
            }
            catch { }
        }
    }
}
