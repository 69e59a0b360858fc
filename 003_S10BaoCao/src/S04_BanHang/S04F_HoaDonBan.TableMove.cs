/*
 * Moves the open bill on this sales form from its current table to the table chosen in
 * cboKhuVucChuyen and cboBanChuyen. ChuyenBan first checks the target. If the area changes, it can
 * re-price the item rows in dtItem for the new area and add TienGio2 rows for time used in the old
 * area, and only then does it switch txtMaBan, txtMaKV and the labels. It then logs the move,
 * clears the old cell in gTable, finds the new table's cell and colours it by the bill's status.
 * Along the way it reads and writes the form fields iTableRow, iTableCol, drItem, isFindTable and
 * isChuyenGop.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {

        /// <summary>
        /// Reads the target from the two combos and the current table from txtMaBan, txtMaKV and
        /// lblKhuVucChon, then updates dtItem, the form fields and the gTable colours in place.
        /// </summary>
        private void ChuyenBan()
        {
            // An empty table list for the target area ends the move without any message.
            if (cboBanChuyen.aaDataSource.Rows.Count == 0)
                return;

            // The chosen code must match a Code row in the combo's own data; if it does not, the
            // user is warned and nothing changes.
            if (cboBanChuyen.aaDataSource.Select("Code='" + cboBanChuyen.aaValueCode + "'").Length == 0)
            {
                PrineVo.Views.Msg.Warning("Bàn chọn để chuyển - gộp không hợp lệ!");
                return;
            }

            // Both target area and target table must be non-blank after trimming. This runs after
            // the lookup above, so it catches a blank code only when the data source holds a row
            // whose Code is blank.
            if (cboKhuVucChuyen.aaValueCode.ToString().Trim().Length == 0 || cboBanChuyen.aaValueCode.ToString().Trim().Length == 0)
            {
                PrineVo.Views.Msg.Warning("Khu vực - bàn không được để trống!");
                return;
            }

            // These four values are captured before the text boxes are overwritten, so that the
            // log call below records both the old and the new location.
            string banCu;
            string khuVucCu;
            string banMoi;
            string khuVucMoi;
            //Nếu chuyển từ khu 1 sang khu 2
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(lblKhuVucChon.Text, cboKhuVucChuyen.aaValueCode, false))
            {
                //Nếu có sự thay đổi giá bán ở cả 2 khu thì hỏi có đồng ý tính giá bán = khu mới không?
                bool isChangePrice = false;
                // First pass, read-only: it only decides whether any price in the new area
                // differs, so the user is asked at most once.
                foreach (System.Data.DataRow itemRow in dtItem.Rows)
                {
                    // Time-charge rows (TienGio, TienGio2, compared case-insensitively) are
                    // skipped because their price comes from the time calculation, not from
                    // GetPrice.
                    if (!itemRow["MaHang"].ToString().ToLower().Equals("TienGio".ToLower()) &
                        !itemRow["MaHang"].ToString().ToLower().Equals("TienGio2".ToLower()))
                    {
                        double price;
                        // When ThoiDiemLayGiaBan is 0, the time of day used for the price comes
                        // from Field3 of the first dtInfo row. If that row is missing or Field3 is
                        // not a date, the current hour and minute are used. Any other setting
                        // always uses the current time.
                        if (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                        {
                            //Nếu là ngày thì bắt đầu tính giờ, phút để lấy giá bán
                            if (dtInfo.Rows.Count > 0)
                            {
                                // IsDate is false for DBNull or unparsable text, so those cases
                                // fall through to the current time.
                                if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                                    price = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(itemRow["MaHang"]), Convert.ToString(cboKhuVucChuyen.aaValueCode), Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute), 0);
                                else
                                    price = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(itemRow["MaHang"]), Convert.ToString(cboKhuVucChuyen.aaValueCode), new System.DateTime?(DateTime.Now).Value.Hour, DateTime.Now.Minute), 0);
                            }
                            else
                                price = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(itemRow["MaHang"]), Convert.ToString(cboKhuVucChuyen.aaValueCode), new System.DateTime?(DateTime.Now).Value.Hour, DateTime.Now.Minute), 0);
                        }
                        else
                            price = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(itemRow["MaHang"]), Convert.ToString(cboKhuVucChuyen.aaValueCode), new System.DateTime?(DateTime.Now).Value.Hour, DateTime.Now.Minute), 0);

                        // Compares the new-area price with the stored GiaBan. The first row that
                        // differs sets the flag and stops the scan.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(price, itemRow["GiaBan"], false))
                        {
                            isChangePrice = true;
                            break;
                        }
                    }
                }

                //Nếu có sự thay đổi giá bán ở cả 2 khu thì hỏi có đồng ý tính giá bán = khu mới không?
                if (isChangePrice)
                {
                    // Only if the user answers Yes are prices rewritten. On No, the bill keeps its
                    // old prices, but the area and table still change below.
                    if (PrineVo.Views.Msg.Question("Bạn có muốn tính giá theo khu vực mới?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Second pass repeats the same price rule and writes it back. Rows whose
                        // price did not change are recomputed too, which leaves their amounts the
                        // same.
                        foreach (System.Data.DataRow dr in dtItem.Rows)
                        {
                            if (!dr["MaHang"].ToString().ToLower().Equals("TienGio".ToLower()) &
                                !dr["MaHang"].ToString().ToLower().Equals("TienGio2".ToLower()))
                            {
                                if (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                                {
                                    //Nếu là ngày thì bắt dầu tính giờ, phút để lấy giá bán
                                    if (dtInfo.Rows.Count > 0)
                                    {
                                        if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                                            dr["GiaBan"] = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(cboKhuVucChuyen.aaValueCode), Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute), 0);
                                        else
                                            dr["GiaBan"] = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(cboKhuVucChuyen.aaValueCode), new System.DateTime?(DateTime.Now).Value.Hour, DateTime.Now.Minute), 0);
                                    }
                                    else
                                        dr["GiaBan"] = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(cboKhuVucChuyen.aaValueCode), new System.DateTime?(DateTime.Now).Value.Hour, DateTime.Now.Minute), 0);
                                }
                                else
                                    dr["GiaBan"] = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(cboKhuVucChuyen.aaValueCode), new System.DateTime?(DateTime.Now).Value.Hour, DateTime.Now.Minute), 0);

                                // Example: GiaBan 20000, SoLuong 3, CK 10 gives a line amount of
                                // 60000. TienCK is then 6000 and ThanhTien is 54000.
                                double tienHang = TalriRo.Fields.ToDouble(Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(dr["GiaBan"], dr["SoLuong"]), 0);
                                dr["TienHang"] = tienHang;
                                // CK is a percentage of TienHang. The subtraction below uses the
                                // TienCK value just stored in the row.
                                dr["TienCK"] = Microsoft.VisualBasic.CompilerServices.Operators.DivideObject(Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(tienHang, dr["CK"]), 100);
                                dr["ThanhTien"] = Microsoft.VisualBasic.CompilerServices.Operators.SubtractObject(tienHang, dr["TienCK"]);
                            }
                        }
                    }
                }

                //Nếu bàn chuyển từ khu có khung giờ ra khu khu thì kiểm tra và tính lấy tiền giờ
                if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1 && chkTinhGio.Checked)
                {
                    // Charges time in the area being left. txtMaKV still holds the old area here
                    // because it is only overwritten further down. The start is dtpNgayVao1 plus
                    // txtGioVao1/txtPhutVao1, which Convert.ToInt32 must be able to parse, and the
                    // end is now.
                    System.Data.DataTable dtTienGio = BillBanHang.TinhTienGio(txtMaKV.Text, BillBanHang.LayMaTinhGio(), dtpNgayVao1.Value, Convert.ToInt32(txtGioVao1.Text), Convert.ToInt32(txtPhutVao1.Text), DateTime.Now, new System.DateTime?(DateTime.Now).Value.Hour, DateTime.Now.Minute, 0);
                    if (dtTienGio.Rows.Count > 0)
                    {
                        // Each row of the time result becomes one TienGio2 item row. Its quantity
                        // is SoGio, its unit price is DonGia, and its TienHang is taken directly
                        // from SoTien rather than recalculated.
                        foreach (System.Data.DataRow drGio in dtTienGio.Rows)
                        {
                            // drItem is a form-level field, so after this loop it still refers to
                            // the last row added.
                            drItem = dtItem.NewRow();
                            drItem["MaHang"] = "TienGio2";
                            drItem["TenHang"] = drGio["TenGio"];
                            drItem["SoLuong"] = drGio["SoGio"];
                            drItem["GiaBan"] = drGio["DonGia"];
                            drItem["CK"] = 0;
                            drItem["TienCK"] = 0;
                            drItem["TienHang"] = drGio["SoTien"];
                            drItem["ThanhTien"] = Microsoft.VisualBasic.CompilerServices.Operators.SubtractObject(drItem["TienHang"], drItem["TienCK"]);
                            drItem["GhiChu"] = drGio["GhiChu"];
                            drItem["TrangThai"] = 0;
                            drItem["ID"] = 0;
                            drItem["ID1"] = txtID1.Text;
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
                            drItem["GioRa"] = new System.DateTime?(DateTime.Now).Value.Hour;
                            drItem["PhutRa"] = new System.DateTime?(DateTime.Now).Value.Minute;
                            //Nếu có hàng giảm chiết khấu
                            if ((dtChietKhauHangHoa != null) && (((dtChietKhauHangHoa.Select(Convert.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject("MaHang = '", drItem["MaHang"]), "'"))).Length == 1))))
                            {
                                System.Data.DataRow[] dataRowArray = dtChietKhauHangHoa.Select(Convert.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject("MaHang = '", drItem["MaHang"]), "'")));

                                // STCK false means CK is a percentage. Example: SoLuong 2, GiaBan
                                // 25000, CK 10 gives TienCK 2*25000*10/100 = 5000. DBNull values
                                // count as 0.
                                if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(dataRowArray[0]["STCK"], false, false))
                                {
                                    drItem["CK"] = dataRowArray[0]["CK"];
                                    drItem["STCK"] = false;
                                    drItem["TienCK"] = Microsoft.VisualBasic.CompilerServices.Operators.DivideObject(Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["CK"]), 0, drItem["CK"])), 100);
                                }
                                else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(dataRowArray[0]["STCK"], true, false))
                                {
                                    // STCK true means TienCK is a fixed amount, and CK is worked
                                    // back from it. Example: TienCK 5000 on 2*25000 = 50000 gives
                                    // CK 10. The back-calculation is skipped when TienCK or
                                    // SoLuong*GiaBan is 0, so it never divides by zero.
                                    drItem["TienCK"] = dataRowArray[0]["TienCK"];
                                    drItem["STCK"] = true;
                                    if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(drItem["TienCK"], 0, false) && Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), 0, false))
                                        drItem["CK"] = Microsoft.VisualBasic.CompilerServices.Operators.DivideObject(Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]), 100), Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])));
                                }

                                // ThanhTien is recomputed from SoLuong*GiaBan minus TienCK. It
                                // replaces the value set earlier from TienHang, which only holds
                                // when no discount row matched.
                                drItem["ThanhTien"] = Microsoft.VisualBasic.CompilerServices.Operators.SubtractObject(Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]));
                            }
                            dtItem.Rows.Add(drItem);
                        }

                        // After the totals are refreshed, the entry date and time are reset to
                        // now. A later time calculation that starts from these fields then counts
                        // from the moment of the move, and time already billed is not charged
                        // again.
                        TinhTongSoGioVaTienGio();
                        dtpNgayVao1.Value = DateTime.Now;
                        txtGioVao1.Text = Convert.ToString(new System.DateTime?(DateTime.Now).Value.Hour);
                        txtPhutVao1.Text = Convert.ToString(new System.DateTime?(DateTime.Now).Value.Minute);
                    }
                }
                // The old values are captured here, before the assignments below overwrite them.
                banCu = txtMaBan.Text;
                khuVucCu = txtMaKV.Text;
                banMoi = Convert.ToString(cboBanChuyen.aaValueCode);
                khuVucMoi = Convert.ToString(cboKhuVucChuyen.aaValueCode);
                //Gán giá trị KV và Bàn vào Form
                txtMaBan.Text = Convert.ToString(cboBanChuyen.aaValueCode);
                txtMaKV.Text = Convert.ToString(cboKhuVucChuyen.aaValueCode);
                // The area name comes from the combo's SelectedName so that txtAreaName and the
                // label match the new area.
                txtAreaName.Text = Convert.ToString(cboKhuVucChuyen.SelectedName);
                lblCurrentBanKhuVuc.Text = txtMaBan.Text + " - " + txtAreaName.Text;
            }
            else
            {
                // Within the same area, prices and time charges are left untouched. Only the table
                // changes, and the logged old and new area are the same.
                banCu = txtMaBan.Text;
                khuVucCu = txtMaKV.Text;
                banMoi = Convert.ToString(cboBanChuyen.aaValueCode);
                khuVucMoi = txtMaKV.Text;
                txtMaBan.Text = Convert.ToString(cboBanChuyen.aaValueCode);
                lblCurrentBanKhuVuc.Text = txtMaBan.Text + " - " + txtAreaName.Text;
            }
            // iTableRow and iTableCol still point at the old table's cell at this point, so this
            // clears that cell with status -1 before the search below moves them.
            SetColorTable(iTableRow, iTableCol, -1);
            // Records the move as "ChuyenBan" with the bill ids and the old and new table and
            // area.
            BillBanHang.GhiLogChuyenGopBan(txtID1.Text, txtID2.Text, banCu, khuVucCu, banMoi, khuVucMoi, "ChuyenBan", null);
            isFindTable = false;
            int firstRow = gTable.Rows.Fixed;
            int lastRow = gTable.Rows.Count - 1;

            int col;

            // Scans the non-fixed rows of gTable for a row that is not a node, whose MaKV equals
            // the current area, and which has a cell from column 3 onward equal to the current
            // table code.
            for (int i = firstRow; i <= lastRow; i++)
            {
                if (!gTable.Rows[i].IsNode && !Information.IsDBNull(gTable[i, "MaKV"]) && (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(gTable[i, "MaKV"], string.Empty, false) && Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(gTable[i, "MaKV"], txtMaKV.Text, false)))
                {
                    col = 3;
                    int lastCol = gTable.Cols.Count - 1;
                    for (int j = col; j <= lastCol; j++)
                    {
                        if (!Information.IsDBNull(gTable[i, j]) && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(gTable[i, j].ToString(), string.Empty, false) != 0 && Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(gTable[i, j], txtMaBan.Text, false))
                        {
                            // The first match updates the shared cell coordinates and ends both
                            // loops. isFindTable is reset right after, so it is false again when
                            // the method returns. If nothing matches, iTableRow and iTableCol keep
                            // their old values.
                            iTableRow = i;
                            iTableCol = j;
                            isFindTable = true;
                            break;
                        }
                    }
                    if (isFindTable)
                    {
                        isFindTable = false;
                        break;
                    }
                }
            }

            // Any item row with TrangThai 1 or 2 gives the new cell status 1; a bill with neither,
            // or with no rows, gives 0.
            int trangThai = 0;
            foreach (System.Data.DataRow statusRow in dtItem.Rows)
            {
                if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(statusRow["TrangThai"], 1, false))
                {
                    trangThai = 1;
                    break;
                }
                else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(statusRow["TrangThai"], 2, false))
                {
                    trangThai = 1;
                    break;
                }
            }
            SetColorTable(iTableRow, iTableCol, trangThai);
            // Sets isChuyenGop to record that a transfer happened on this form.
            isChuyenGop = true;
        }
    }
}
