/*
 * Moves the bill open on this form to the table picked in pnlChuyenGop; the method belongs to the
 * partial S04F_HoaDonBanKS form. ChuyenBan first validates the pick. When the area changes, it can
 * reprice the rows of dtItem for the new area and close out the running time charge as TienGio2
 * rows, before it overwrites txtMaKV, txtMaBan and the Label6 caption. It then recolors the old
 * grid cell, writes a log entry through BillBanHang.GhiLogChuyenGopBan, finds the new table in
 * gTable and colors that cell by item status. It shares form-level state such as dtItem, dtInfo,
 * drItem, ID1, ID2, iTableRow, iTableCol, isFindTable and isChuyenGop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MetroFramework.Forms;
using Microsoft.VisualBasic;
using PrineVo;
using PrineVo.Views;
using Bill_Modules.Bill_BanHang;
using Bill_Modules.Bill_BanHang.ThuNgan;
using TalriRo;

namespace S04_BanHang {
    public partial class S04F_HoaDonBanKS : MetroForm {

        /// <summary>
        /// The steps run in a fixed order. Repricing and the time charge read the old area from
        /// txtMaKV, and the old cell is recolored from iTableRow/iTableCol. Both happen before
        /// those values are overwritten with the new table's.
        /// </summary>
        private void ChuyenBan() {
            
            // An empty table list does nothing and shows no message. Otherwise the chosen code
            // must match exactly one or more Code rows in the combo's own data source before the
            // empty-value check runs.
            if (pnlChuyenGop.cboBanChuyen.DataSource.Rows.Count == 0) {
            } else if (pnlChuyenGop.cboBanChuyen.DataSource.Select("Code='" + pnlChuyenGop.cboBanChuyen.aaValueCode + "'").Length == 0) {
                Msg.Warning("Bàn chọn để chuyển - gộp không hợp lệ!");
            } else if (pnlChuyenGop.cboKhuVucChuyen.aaValueCode.ToString().Trim().Length == 0 || pnlChuyenGop.cboBanChuyen.aaValueCode.ToString().Trim().Length == 0) {
                Msg.Warning("Khu vực - bàn không được để trống!");
            } else {
                string sKhuVuc;
                string sBan;
                string sKhuVucMoi;
                string sMaBanMoi;
                checked {
                    // Repricing and the time charge happen only when the chosen area differs from
                    // lblKhuVucChon. Picking another table in the same area goes to the else
                    // branch, which changes only the table code.
                    if (pnlChuyenGop.lblKhuVucChon.Text != Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode)) {
                        bool isChangePrice = false;
                        // This first pass only detects whether any price would change, and stops
                        // at the first difference. Rows coded TienGio and TienGio2 (compared
                        // case-insensitively) are time charges and are never repriced.
                        foreach (DataRow item in dtItem.Rows) {
                            if (item["MaHang"].ToString().ToLower() != "TienGio".ToLower() && item["MaHang"].ToString().ToLower() != "TienGio2".ToLower()) {
                                double gb;
                                // The price time comes from dtInfo's Field3 only when
                                // ThoiDiemLayGiaBan is 0, dtInfo has a row and Field3 parses as a
                                // date. Every other case uses the current clock hour and minute.
                                if (BillThamSo.ThoiDiemLayGiaBan == 0) {
                                    if (dtInfo.Rows.Count > 0) {
                                        if (Information.IsDate(dtInfo.Rows[0]["Field3"])) {
                                            gb = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(item["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute));
                                        } else {
                                            gb = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(item["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                                        }
                                    } else {
                                        gb = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(item["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                                    }
                                } else {
                                    gb = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(item["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                                }
                                // Any single mismatch between the new-area price and the stored
                                // GiaBan is enough to offer repricing.
                                if (gb != Convert.ToDouble(item["GiaBan"])) {
                                    isChangePrice = true;
                                    break;
                                }
                            }
                        }
                        // The user is asked only when a price would actually differ. Answering No
                        // keeps all the old prices, but the move still goes ahead.
                        if (isChangePrice &&
                            Msg.Question("Bạn có muốn tính giá theo khu vực mới?") == DialogResult.Yes) {
                            foreach (DataRow item in dtItem.Rows) {
                                if (item["MaHang"].ToString().ToLower() != "TienGio".ToLower() && item["MaHang"].ToString().ToLower() != "TienGio2".ToLower()) {
                                    
                                    // This second pass repeats the same price lookup for every
                                    // non-time row, because the first pass stopped at the first
                                    // mismatch.
                                    double gb;
                                    if (BillThamSo.ThoiDiemLayGiaBan == 0) {
                                        if (dtInfo.Rows.Count > 0) {
                                            if (Information.IsDate(dtInfo.Rows[0]["Field3"])) {
                                                gb = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(item["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute));
                                            } else {
                                                gb = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(item["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                                            }
                                        } else {
                                            gb = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(item["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                                        }
                                    } else {
                                        gb = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(item["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                                    }
                                    item["GiaBan"] = gb;
                                    // Amounts are rebuilt from the new price. For example, GiaBan
                                    // 20000, SoLuong 3 and CK 10 give 60000, then TienCK 6000,
                                    // then ThanhTien 54000. TienHang is not updated here.
                                    double dbThanhTien = TalriRo.Fields.ToDouble(Convert.ToDouble(item["GiaBan"]) * Convert.ToDouble(item["SoLuong"]));
                                    item["TienCK"] = dbThanhTien * Convert.ToDouble(item["CK"]) / 100;
                                    item["ThanhTien"] = dbThanhTien - Convert.ToDouble(item["TienCK"]);
                                }
                            }
                        }
                        // Tinh tien gio
                        if (BillThamSo.isTinhTienGio == 1 && chkTinhGio.Checked) {
                            // The time charge uses the old area still held in txtMaKV. The entry
                            // time comes from dtpNgayVao1 with the hour and minute text boxes,
                            // which must hold integer text for Convert.ToInt32. The exit time is
                            // now.
                            int iLoaiThue = GetLoaiThue();
                            DataTable dtTienGio = BillBanHang.TinhTienGio(txtMaKV.Text, //Khu vực
                                BillBanHang.LayMaTinhGio(),
                                dtpNgayVao1.Value, //Ngày vào
                                Convert.ToInt32(txtGioVao1.Text), //Giờ vào
                                Convert.ToInt32(txtPhutVao1.Text), //Phút vào
                                DateTime.Now, //Ngày ra
                                DateTime.Now.Hour, //Giờ ra
                                DateTime.Now.Minute, //Phút ra
                                iLoaiThue //Loại thuế mặc định
                            );
                            if (dtTienGio.Rows.Count > 0) {
                                foreach (DataRow dr in dtTienGio.Rows) {
                                    // drItem is a form field, not a local, and it is reassigned
                                    // for each returned time row. Each time row is appended as an
                                    // item coded TienGio2, with zero discount and ThanhTien equal
                                    // to TienHang.
                                    drItem = dtItem.NewRow();
                                    drItem["MaHang"] = "TienGio2";
                                    drItem["TenHang"] = dr["TenGio"];
                                    drItem["SoLuong"] = dr["SoGio"];
                                    drItem["GiaBan"] = dr["DonGia"];
                                    drItem["CK"] = 0;
                                    drItem["TienCK"] = 0;
                                    drItem["TienHang"] = dr["SoTien"];
                                    drItem["ThanhTien"] = Convert.ToDouble(drItem["TienHang"]) - Convert.ToDouble(drItem["TienCK"]);
                                    drItem["GhiChu"] = dr["GhiChu"];
                                    drItem["TrangThai"] = 0;
                                    drItem["ID"] = 0;
                                    drItem["ID1"] = ID1;
                                    drItem["Huy"] = 0;
                                    drItem["GiaTruoc"] = 0;
                                    drItem["GiaVon"] = 0;
                                    drItem["KhuyenMai"] = 0;
                                    drItem["CK2"] = 0;
                                    drItem["TienCK2"] = 0;
                                    drItem["MaKho"] = "KBH";
                                    drItem["STTien"] = 0;
                                    drItem["STCK"] = 0;
                                    drItem["KhuVuc"] = txtMaKV.Text;
                                    drItem["Ban"] = txtMaBan.Text;
                                    drItem["NgayVao"] = dtpNgayVao1.Value;
                                    drItem["GioVao"] = txtGioVao1.Text;
                                    drItem["PhutVao"] = txtPhutVao1.Text;
                                    drItem["NgayRa"] = DateTime.Now;
                                    drItem["GioRa"] = DateTime.Now.Hour;
                                    drItem["PhutRa"] = DateTime.Now.Minute;
                                    // ChietKhauMatHang
                                    if (dtChietKhauHangHoa != null && dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'").Length == 1) {
                                        // A discount override applies only when exactly one row in
                                        // dtChietKhauHangHoa has MaHang TienGio2. With no match,
                                        // the zero discount set above stands.
                                        DataRow[] drRow = dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'");
                                        // When STCK is false, CK is a percentage, so TienCK =
                                        // SoLuong * GiaBan * CK / 100. For example, 2 hours at
                                        // 50000 with CK 10 give 10000. Any DBNull operand counts
                                        // as 0.
                                        if (Convert.ToBoolean(drRow[0]["STCK"]) == false) {
                                            drItem["CK"] = drRow[0]["CK"];
                                            drItem["STCK"] = false;
                                            drItem["TienCK"] = (Information.IsDBNull(drItem["SoLuong"])
                                                                   ? 0
                                                                   : Convert.ToDouble(drItem["SoLuong"])) *
                                                               (Information.IsDBNull(drItem["GiaBan"])
                                                                   ? 0
                                                                   : Convert.ToDouble(drItem["GiaBan"])) *
                                                               (Information.IsDBNull(drItem["CK"]) ? 0 : Convert.ToDouble(drItem["CK"])) / 100;
                                        } else if (Convert.ToBoolean(drRow[0]["STCK"]) == true) {
                                            // When STCK is true, TienCK is a fixed amount and CK
                                            // is derived from it. For example, TienCK 10000 on 2 *
                                            // 50000 gives CK 10. The division is skipped when
                                            // TienCK is 0 or SoLuong * GiaBan is 0, which avoids
                                            // dividing by zero.
                                            drItem["TienCK"] = drRow[0]["TienCK"];
                                            drItem["STCK"] = true;
                                            if (Convert.ToDouble(drItem["TienCK"]) != 0 &&
                                                (Information.IsDBNull(drItem["SoLuong"])
                                                    ? 0
                                                    : Convert.ToDouble(drItem["SoLuong"])) *
                                                (Information.IsDBNull(drItem["GiaBan"])
                                                    ? 0
                                                    : Convert.ToDouble(drItem["GiaBan"])) !=
                                                0)
                                                drItem["CK"] = (Information.IsDBNull(drItem["TienCK"])
                                                                   ? 0
                                                                   : Convert.ToDouble(drItem["TienCK"])) * 100 /
                                                               ((Information.IsDBNull(drItem["SoLuong"])
                                                                   ? 0
                                                                   : Convert.ToDouble(drItem["SoLuong"]))
                                                               * (Information.IsDBNull(drItem["GiaBan"])
                                                                   ? 0
                                                                   : Convert.ToDouble(drItem["GiaBan"])));
                                        }
                                        // ThanhTien is recomputed as SoLuong * GiaBan - TienCK,
                                        // which replaces the TienHang-based value set earlier
                                        // whenever a discount row matched.
                                        drItem["ThanhTien"] = (Information.IsDBNull(drItem["SoLuong"])
                                                                  ? 0
                                                                  : Convert.ToDouble(drItem["SoLuong"])) *
                                                              (Information.IsDBNull(drItem["GiaBan"])
                                                                  ? 0
                                                                  : Convert.ToDouble(drItem["GiaBan"])) -
                                                              (Information.IsDBNull(drItem["TienCK"])
                                                                  ? 0
                                                                  : Convert.ToDouble(drItem["TienCK"]));
                                    }
                                    dtItem.Rows.Add(drItem);
                                }
                                // Totals are refreshed after all time rows are added. Resetting
                                // the entry date and time to now starts the next time charge at
                                // the move, so time already billed is not charged twice. The reset
                                // happens only when TinhTienGio returned rows.
                                TinhTongSoGioVaTienGio();
                                dtpNgayVao1.Value = DateTime.Now;
                                txtGioVao1.Text = DateTime.Now.Hour.ToString();
                                txtPhutVao1.Text = DateTime.Now.Minute.ToString();
                            }
                        }
                        // The old table and area codes and the two chosen codes are captured
                        // before the text boxes are overwritten, so the log call receives both old
                        // and new values in this argument order.
                        sKhuVuc = txtMaBan.Text;
                        sBan = txtMaKV.Text;
                        sKhuVucMoi = Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode);
                        sMaBanMoi = Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode);
                        txtMaBan.Text = Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode);
                        txtMaKV.Text = Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode);
                        // The area name is taken from the combo's display name, and the header
                        // label shows table code then area name.
                        txtAreaName.Text = Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueName);
                        Label6.Text = txtMaBan.Text + @" - " + txtAreaName.Text; 
                    } else {
                        sKhuVuc = txtMaBan.Text;
                        sBan = txtMaKV.Text;
                        sKhuVucMoi = Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode);
                        // In the same-area case, the fourth log value is the unchanged area code
                        // from txtMaKV, and txtAreaName is left as is.
                        sMaBanMoi = txtMaKV.Text;
                        txtMaBan.Text = Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode);
                        Label6.Text = txtMaBan.Text + @" - " + txtAreaName.Text;
                    }
                    // A status of -1 recolors the cell still addressed by iTableRow/iTableCol,
                    // which is the old table, since the search below has not yet moved them.
                    SetColorTable(iTableRow, iTableCol, -1);
                    BillBanHang.GhiLogChuyenGopBan(ID1, ID2, sKhuVuc, sBan, sKhuVucMoi, sMaBanMoi, "ChuyenBan", null);
                    isFindTable = false;
                    // The search scans non-node rows from the first non-fixed row whose MaKV
                    // equals the new area. It then checks columns from index 3 onward for a cell
                    // equal to the new table code.
                    for (int X = gTable.Rows.Fixed; X <= gTable.Rows.Count - 1; X++) {
                        if (!gTable.Rows[X].IsNode && !Information.IsDBNull(gTable[X, "MaKV"])) {
                            if (Convert.ToString(gTable[X, "MaKV"]) != string.Empty && Convert.ToString(gTable[X, "MaKV"]) == txtMaKV.Text) {
                                for (int Y = 3; Y <= gTable.Cols.Count - 1; Y++)
                                {
                                    if (
                                        !Information.IsDBNull(gTable[X, Y]) &&
                                        gTable[X, Y].ToString() !=
                                        String.Empty && gTable[X, Y].ToString() == txtMaBan.Text) {
                                        // On a match, the coordinates are stored and isFindTable
                                        // resets to false before the outer break, so the flag is
                                        // always false after the loop. If nothing matches,
                                        // iTableRow/iTableCol keep the old cell.
                                        iTableRow = X;
                                        iTableCol = Y;
                                        isFindTable = true;
                                        break;
                                    }
                                }
                                if (isFindTable) {
                                    isFindTable = false;
                                    break;
                                }
                            }
                        }
                    }
                    // The new cell's status is 1 when any item row has TrangThai 1 or 2, and 0
                    // otherwise, including when dtItem is empty.
                    byte SanSangPhucVu = 0;
                    foreach (DataRow dr in dtItem.Rows) {
                        if (Convert.ToInt32(dr["TrangThai"]) == 1) {
                            SanSangPhucVu = 1;
                            break;
                        }
                        if (Convert.ToInt32(dr["TrangThai"]) == 2) {
                            SanSangPhucVu = 1;
                            break;
                        }
                    }
                    SetColorTable(iTableRow, iTableCol, SanSangPhucVu);
                    // Set only after a move completes; none of the warning branches sets it.
                    isChuyenGop = true;
                }
            }
        }
        
    }
}
