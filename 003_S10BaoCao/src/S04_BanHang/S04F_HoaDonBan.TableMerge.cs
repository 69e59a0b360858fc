/*
 * Merges the open bill of the selected table into the bill of a target table, and also picks a
 * free default table, reloads a saved bill into the form, applies tiered quantity promotions and
 * totals promotional quantities. GopBan copies the current item and return lines, then reloads
 * dtInfo, dtItem, dtReturnInfo and dtReturnItem for the target through BillBanHang. It can reprice
 * the copied lines for the target area, folds them in with MergeTable, rebinds the grids, deletes
 * the source temp bill, logs the move and points iTableRow/iTableCol at the target cell. The
 * methods share those form-level tables, the drItem and dtKhuyenMaiTangHang fields and the
 * isChuyenGop flag.
 */
#region

using System;
using System.Data;
using System.Globalization;
using System.Drawing.Design;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using FastReport;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Bill_Modules.Bill_BanHang;

#endregion

namespace S04_BanHang
{
    /// <summary>
    /// Bán hàng
    /// </summary>
    public partial class S04F_HoaDonBan : Form
    {
        #region Phương Thức Nghiệp Vụ

        /// <summary>
        /// Gộp bàn
        /// </summary>
        private void GopBan()
        {
            // An empty target list ends the merge silently, with no warning, unlike the checks
            // below.
            if (cboBanChuyen.aaDataSource.Rows.Count == 0) //Kiểm tra đã chọn bàn chuyển gộp chưa
            {
                return;
            }

            // The chosen code must match a Code row in the combo's own list; a typed or stale
            // value gives zero matches and a warning.
            if (cboBanChuyen.aaDataSource.Select("Code='" + cboBanChuyen.aaValueCode + "'")
                .Length == 0) // Kiểm tra bàn trong hệ thống với bàn được chọn
            {
                Msg.Warning("Bàn chọn để chuyển - gộp không hợp lệ!");
                return;
            }

            // Both the target area and the target table must be non-blank after trimming; a blank
            // in either one stops the merge before any data is touched.
            if (cboKhuVucChuyen.aaValueCode.ToString().Trim().Length == 0 ||
                cboBanChuyen.aaValueCode.ToString().Trim().Length == 0) //Kiểm tra bàn chọn để chuyển đi có hợp lệ
            {
                Msg.Warning("Khu vực - bàn không được để trống!");
                return;
            }

            // The old table is read before the target bill is loaded into the controls.
            string sMaBanCu = txtMaBan.Text, sMaKVCu = txtMaKV.Text, sMaBanChuyen, sMaKVChuyen;

            // Lấy lại danh sách món của bàn đang chọn ban đầu
            if (lblKhuVucChon.Text != Convert.ToString(cboKhuVucChuyen.aaValueCode)) //Dữ liệu tính từ bàn trước
            {
                // Copies are needed because the reload below replaces dtItem, dtReturnInfo and
                // dtReturnItem by ref, and these copies are then the only source of the old
                // table's lines.
                DataTable dtItemNutTmp = dtItem.Copy();
                DataTable dtReturnInfoNutTmp = dtReturnInfo.Copy();
                DataTable dtReturnItemNutTmp = dtReturnItem.Copy();

                // After this call the form tables hold the target table's bill, so dtInfo below is
                // the target's header, not the source's.
                BillBanHang.GetData_SaleInvoice_Temp(Convert.ToString(cboBanChuyen.aaValueCode),
                    Convert.ToString(cboKhuVucChuyen.aaValueCode),
                    lg, ref dtInfo, ref dtItem, ref dtReturnInfo, ref dtReturnItem);

                // Any single item whose price differs in the new area sets isChange, and the loop
                // stops at the first one found.
                bool isChange = false;
                foreach (DataRow dr in
                    dtItemNutTmp.Rows)
                {
                    // The hour and minute used for pricing come from the target header's Field3
                    // only when ThoiDiemLayGiaBan is 0, dtInfo has a row and Field3 is a date;
                    // otherwise the current time is used. For example, Field3 at 19:45 prices with
                    // hour 19 and minute 45.
                    double dGiaBan = Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]),
                        Convert.ToString(cboKhuVucChuyen.aaValueCode),
                        (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan ==
                         0) //Nếu giá bán lấy theo giờ vào bàn
                            ? dtInfo.Rows.Count > 0
                                  ? Information.IsDate(dtInfo.Rows[0]["Field3"])
                                        ? Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour
                                        : DateTime.Now.Hour
                                  : DateTime.Now.Hour
                            : DateTime.Now.Hour, (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                                                     ? dtInfo.Rows.Count > 0
                                                           ? Information.IsDate(dtInfo.Rows[0]["Field3"])
                                                                 ? Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute
                                                                 : DateTime.Now.Minute
                                                           : DateTime.Now.Minute
                                                     : DateTime.Now.Minute), 0);

                    // The new price is compared exactly with the stored GiaBan, so any difference
                    // at all counts as a change.
                    if (dGiaBan != Fields.ToDouble(dr["GiaBan"], 0))
                    {
                        isChange = true;
                        break;
                    }
                }

                if (isChange)
                {
                    // Answering No keeps the old prices, so those lines can only join target lines
                    // with the same GiaBan in MergeTable.
                    if (Msg.Question("Bạn có muốn tính giá theo khu vực mới?", "") == DialogResult.Yes)
                    {
                        foreach (DataRow dr in
                            dtItemNutTmp.Rows)
                        {
                            // Repricing writes into the copied source lines, not into the target's
                            // dtItem, so only the moved items get the new area's prices.
                            dr["GiaBan"] = Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]),
                                Convert.ToString(cboKhuVucChuyen.aaValueCode),
                                (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan ==
                                 0) //Nếu giá bán lấy theo giờ vào bàn
                                    ? dtInfo.Rows.Count > 0
                                          ? Information.IsDate(dtInfo.Rows[0]["Field3"])
                                                ? Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour
                                                : DateTime.Now.Hour
                                          : DateTime.Now.Hour
                                    : DateTime.Now.Hour, (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                                                             ? dtInfo.Rows.Count > 0
                                                                   ? Information.IsDate(dtInfo.Rows[0]["Field3"])
                                                                         ? Convert.ToDateTime(dtInfo.Rows[0]["Field3"])
                                                                               .Minute
                                                                         : DateTime.Now.Minute
                                                                   : DateTime.Now.Minute
                                                             : DateTime.Now.Minute), 0);

                            // Amounts are recomputed from the new price, e.g. GiaBan 50000,
                            // SoLuong 2, CK 10 gives TienHang 100000, TienCK 10000 and ThanhTien
                            // 90000.
                            double dTienHang =
                                Fields.ToDouble(Operators.MultiplyObject(dr["GiaBan"], dr["SoLuong"]), 0);
                            dr["TienHang"] = dTienHang;
                            dr["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dTienHang,
                                                                      dr["CK"]), 100);
                            dr["ThanhTien"] = Operators.SubtractObject(dTienHang, dr["TienCK"]);
                        }
                    }
                }

                // Controls are filled from the target's data before merging, so the txtID1,
                // txtMaKV and txtMaBan values that MergeTable and the return header use below come
                // from the target bill.
                SetDataControl();

                //-- Gộp danh sách bàn
                MergeTable(ref dtItem, dtItemNutTmp);

                //-- Gộp danh sách trả lại
                MergeTable(ref dtReturnItem, dtReturnItemNutTmp);
                // When the merged return list has rows but the target had no return header and the
                // source had one, the source header is reused.
                if (dtReturnItem.Rows.Count > 0 && dtReturnInfo.Rows.Count == 0 && dtReturnInfoNutTmp.Rows.Count > 0)
                    // gán thông số thu khách khác cho bill
                {
                    // The copied header keeps all source values except ID1, MaKV and MaBan, which
                    // are overwritten with the current text boxes so the header points to the
                    // target bill.
                    DataRow drRowNew = dtReturnInfo.NewRow();
                    drRowNew.ItemArray = dtReturnInfoNutTmp.Rows[0].ItemArray;
                    drRowNew["ID1"] = txtID1.Text;
                    drRowNew["MaKV"] = txtMaKV.Text;
                    drRowNew["MaBan"] = txtMaBan.Text;
                    dtReturnInfo.Rows.Add(drRowNew);
                }

                // The destination codes are captured before the text boxes are switched to
                // them, so the move log records both sides.
                sMaBanChuyen = Convert.ToString(cboBanChuyen.aaValueCode);
                sMaKVChuyen = Convert.ToString(cboKhuVucChuyen.aaValueCode);

                txtMaBan.Text = Convert.ToString(cboBanChuyen.aaValueCode);
                txtMaKV.Text = Convert.ToString(cboKhuVucChuyen.aaValueCode);
                txtAreaName.Text = Convert.ToString(cboKhuVucChuyen.aaValueName);
            }
            else
            {
                // Same-area path: no repricing is offered, so the copied lines keep their prices
                // and only the table changes.
                DataTable dtItemNutTmp = dtItem.Copy();
                DataTable dtReturnItemNutTmp = dtReturnItem.Copy();

                // As in the other branch, the copies above are made before this reload overwrites
                // the form tables.
                BillBanHang.GetData_SaleInvoice_Temp(Convert.ToString(cboBanChuyen.aaValueCode),
                    Convert.ToString(cboKhuVucChuyen.aaValueCode),
                    lg, ref dtInfo, ref dtItem, ref dtReturnInfo, ref dtReturnItem);

                SetDataControl();
                MergeTable(ref dtItem, dtItemNutTmp);
                MergeTable(ref dtReturnItem, dtReturnItemNutTmp);

                // The area code is read from txtMaKV after SetDataControl has run, and txtMaKV is
                // not reassigned in this branch.
                sMaBanChuyen = Convert.ToString(cboBanChuyen.aaValueCode);
                sMaKVChuyen = txtMaKV.Text;

                txtMaBan.Text = Convert.ToString(cboBanChuyen.aaValueCode);
            }
            // Both branches have updated txtMaBan by this point, so the caption shows the target
            // table.
            lblCurrentBanKhuVuc.Text = txtMaBan.Text + " - " + txtAreaName.Text;

            // Redraw is switched off while both grids are rebound and formatted, then switched
            // back on, so each grid repaints once.
            gItem.Redraw = false;
            gReturn.Redraw = false;
            gItem.DataSource = dtItem;
            gReturn.DataSource = dtReturnItem;
            FormatGrid_Item();
            FormatGrid_Return();
            gItem.Redraw = true;
            gReturn.Redraw = true;
            // The labels still name the table selected at the start, so its temp bill is deleted;
            // its lines were copied into the merged tables before the reload.
            BillBanHang.Delete_SaleInvoiceTemp(lblKhuVucChon.Text, lblBanChon.Text);
            // sMaBanCu and sMaKVCu were read at the top, before any control changed, so the log
            // records the source and the target of the merge.
            BillBanHang.GhiLogChuyenGopBan(txtID1.Text, txtID2.Text, sMaBanCu, sMaKVCu, sMaBanChuyen, sMaKVChuyen, "GopBan", null);
            // iTableRow and iTableCol still point to the source cell here, because the search
            // below moves them only afterwards.
            SetColorTable(iTableRow, iTableCol, -1);

            //--Tìm vị trí bàn đang xử lý
            for (int i = gTable.Rows.Fixed; i <= gTable.Rows.Count - 1; i++)
            {
                // Only non-node rows with a non-empty MaKV equal to the target area are searched
                // for the target table.
                if (!gTable.Rows[i].IsNode && !Information.IsDBNull(gTable[i, "MaKV"]) &&
                    Operators.CompareString(gTable[i, "MaKV"].ToString(), string.Empty, false) != 0 &&
                    Operators.ConditionalCompareObjectEqual(gTable[i, "MaKV"], txtMaKV.Text, false))
                {
                    // Cells from column index 3 onward are compared with the table code; empty or
                    // DBNull cells are skipped.
                    for (int j = 3; j <= gTable.Cols.Count - 1; j++)
                    {
                        if (!Information.IsDBNull(gTable[i, j]) &&
                            Operators.CompareString(gTable[i, j].ToString(), string.Empty, false) != 0)
                        {
                            // The first matching cell becomes the current table position, and the
                            // method returns at once.
                            if (Operators.ConditionalCompareObjectEqual(gTable[i, j], txtMaBan.Text, false))
                            {
                                iTableRow = i;
                                iTableCol = j;
                                // The merge is done, so isChuyenGop is set here as it is below.
                                isChuyenGop = true;
                                return;
                            }
                        }
                    }
                }
            }

            // When no cell matches, iTableRow and iTableCol keep their old values, but the merge
            // still counts as done.
            isChuyenGop = true;
        }

        /// <summary>
        /// Gộp danh sách bàn chính vào danh sách của bàn chuyển đến
        /// </summary>
        /// <param name="dtMerge"></param>
        /// <param name="dtTemp"></param>
        private void MergeTable(ref DataTable dtMerge, DataTable dtTemp)
        {
            // Each source row either adds its quantity to a matching target row or is appended as
            // a new row, so the target table only grows or changes quantities.
            foreach (DataRow dr in
                dtTemp.Rows)
            {
                // Rows are merged only when item, state, price and discount amount all match. The
                // filter is built by string concatenation, so a quote in MaHang changes the
                // expression; GiaBan and TienCK are written in the invariant culture.
                DataRow[] drExists =
                    dtMerge.Select("MaHang = '" + dr["MaHang"] + "' and TrangThai = " + dr["TrangThai"].ToString() +
                                   " and GiaBan =" + Convert.ToString(dr["GiaBan"], CultureInfo.InvariantCulture) + " and TienCK = " + Convert.ToString(dr["TienCK"], CultureInfo.InvariantCulture) +
                                   "");

                // Only the first match is updated. With CK of 0 both TienCK values are 0, so lines
                // of any quantity can match; with a nonzero CK the discount amounts must be equal
                // as well.
                if (drExists.Length > 0)
                {
                    // The row index is looked up again so that the updates below go through
                    // dtMerge.Rows for the matched row.
                    int iViTri = dtMerge.Rows.IndexOf(drExists[0]);
                    dtMerge.Rows[iViTri]["SoLuong"] = Operators.AddObject(dtMerge.Rows[iViTri]["SoLuong"],
                                                                         dr["SoLuong"]);

                    dtMerge.Rows[iViTri]["TienHang"] = Operators.MultiplyObject(dtMerge.Rows[iViTri]["SoLuong"],
                                                                               dtMerge.Rows[iViTri]["GiaBan"]);

                    // TienCK is recomputed from the new TienHang and the row's CK percentage, e.g.
                    // SoLuong 3 at 20000 with CK 5 gives TienHang 60000, TienCK 3000 and ThanhTien
                    // 57000.
                    dtMerge.Rows[iViTri]["TienCK"] = Operators.DivideObject(
                        Operators.MultiplyObject(dtMerge.Rows[iViTri]["TienHang"], dtMerge.Rows[iViTri]["CK"]), 100);

                    dtMerge.Rows[iViTri]["ThanhTien"] = Operators.SubtractObject(dtMerge.Rows[iViTri]["TienHang"],
                                                                                dtMerge.Rows[iViTri]["TienCK"]);
                }
                else
                {
                    // drItem is a form-level field, so after the merge it still refers to the last
                    // appended row.
                    drItem = dtMerge.NewRow();
                    drItem.ItemArray = dr.ItemArray;
                    // The copied row gets ID 0 and the current bill's ID1, the same txtID1 value
                    // the return header receives in GopBan.
                    drItem["ID"] = 0;
                    drItem["ID1"] = txtID1.Text;
                    dtMerge.Rows.Add(drItem);
                }
            }
        }

        /// <summary>
        /// Chọn bàn mặc định
        /// </summary>
        private void ChonBanMacDinhTheoHeThong()
        {
            // The default is the first table in GetListKhuVuc_Ban's order whose MaBan does not
            // appear in the booked list.
            DataTable dtBanDaDat = BillBanHang.GetList_BanDaDat();
            string sMaBan = "";
            string sMaKV = "";
            string sTenKV = "";

            // Tìm bàn mặc định
            DataTable dtBan = BillBanHang.GetListKhuVuc_Ban();
            foreach (DataRow dr in
                dtBan.Rows)
            {
                // If every table is booked, all three codes stay empty strings and the form still
                // enters new mode with blank table and area.
                if (dtBanDaDat.Select("MaBan = '" + dr["MaBan"] + "'").Length == 0)
                {
                    sMaBan = Convert.ToString(dr["MaBan"]);
                    sMaKV = Convert.ToString(dr["MaKV"]);
                    sTenKV = Convert.ToString(dr["TenKV"]);
                    break;
                }
            }

            // NewMode runs before the table and area boxes are filled, so the chosen codes are set
            // on the fresh bill.
            NewMode();
            txtMaBan.Text = sMaBan;
            txtMaKV.Text = sMaKV;
            txtAreaName.Text = sTenKV;
            lblCurrentBanKhuVuc.Text = txtMaBan.Text + " - " + txtAreaName.Text;


            // Both settings must equal 1 before the user is asked about time billing; otherwise
            // the new bill starts without a start time.
            if (Bill_Modules.Bill_BanHang.BillThamSo.TinhGioKhiChonBan == 1
                & Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
            {
                if (Msg.Question("Bạn có muốn tính giờ cho bàn vừa chọn?") == DialogResult.Yes)
                {
                    chkTinhGio.Checked = true;
                    chkTinhGio.Enabled = false;
                    dtpNgayVao.Value = DateTime.Now;
                    // The start hour and minute are taken from the clock at the moment the user
                    // confirms, and the checkbox is locked so timing cannot be switched off here.
                    txtGioVao.Text = Convert.ToString(DateTime.Now.Hour);
                    txtPhutVao.Text = Convert.ToString(DateTime.Now.Minute);
                    lblNgayGioVao.Text = "Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + "   " +
                                        txtGioVao.Text + ":" + txtPhutVao.Text;
                    // Totals are computed first, then the temp bill is saved, then
                    // LuuHoaDon_Tmp_AfterSave runs, both with false.
                    TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                    LuuHoaDon_Tmp(false);
                    LuuHoaDon_Tmp_AfterSave(false);
                }
            }
        }

        /// <summary>
        /// Hàm lấy lại dữ liệu bàn đang chọn
        /// </summary>
        /// <param name="MaPhieu"></param>
        private void LayLaiDuLieuBanDangChon(string MaPhieu)
        {
            // If GetData leaves dtInfo empty, the method changes nothing else on the form.
            GetData(MaPhieu, false);

            // The rest runs only when a header row exists, which drInfo["TrangThai"] below also
            // relies on.
            if (dtInfo.Rows.Count > 0)
            {
                Mode = Status_Form.View;
                SetDataControl();
                txtTienTraLai.Text = "0";
                // The current table cell is recolored with the bill's TrangThai read from drInfo.
                SetColorTable(iTableRow, iTableCol, Convert.ToInt32(drInfo["TrangThai"]));

                // For TrangThai 2 the service fee and discount boxes follow whether
                // LnkSuaCKSauKhiInHD is enabled; for any other state they are always editable.
                if (Fields.ToDouble(txtTrangThai.Text, 0) == 2)
                {
                    txtPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtTienPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtTienCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                }
                else
                {
                    txtPhiPhucVu.Enabled = true;
                    txtTienPhiPhucVu.Enabled = true;
                    txtCK.Enabled = true;
                    txtTienCK.Enabled = true;
                }


                // Only with isTinhTienGio set to 1 is the start-time label shown and the whole
                // form enabled or disabled by state, disabled for TrangThai 2.
                if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
                {
                    lblNgayGioVao.Text = "Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + " " +
                                        txtGioVao.Text + ":" + txtPhutVao.Text;
                    chkTinhGio.Enabled = false;

                    if (Fields.ToDouble(txtTrangThai.Text, 0) == 2)
                        SetEnableControl(false, this);
                    else
                        SetEnableControl(true, this);
                }

                // The time-billing checkbox ends up disabled whatever the settings or state.
                chkTinhGio.Enabled = false;

                // The grids are rebound to the freshly loaded tables with painting suspended, as
                // in GopBan.
                gItem.Redraw = false;
                gReturn.Redraw = false;
                gItem.DataSource = dtItem;
                FormatGrid_Item();
                gReturn.DataSource = dtReturnItem;
                FormatGrid_Return();
                gItem.Redraw = true;
                gReturn.Redraw = true;

                lblCurrentBanKhuVuc.Text = txtMaBan.Text + " - " + txtAreaName.Text;
            }
        }

        /// <summary>
        /// Tính toán các mặt hàng có khuyến mãi số lượng theo tầng
        /// </summary>
        /// <param name="dtItemTemp"></param>
        /// <param name="dtNhomKM"></param>
        private void TinhToanKhuyenMaiTangHang(ref DataTable dtItemTemp, DataTable dtNhomKM, DataTable dtHangKM,
                                              int NhomKM)
        {
            //-- Xử lý danh sách nhóm khuyến mãi
            bool isExists = true;
            // Each pass that finds every tier item in enough quantity deducts one set and adds one
            // set of gifts; the first pass that finds any tier item short ends the loop. For
            // example, tier A×2 and B×1 against items A 5 and B 3 runs two full passes, leaving A
            // 1 and B 1.
            while (isExists)
            {
                //-- Kiểm tra mặt hàng phổ biến với số lương lớn hơn hoặc bằng với số lượng khuyến mãi
                string sIndRecrodFit = "";
                string sQtyRecrodFit = "";
                foreach (DataRow drRowItemKMTmp in
                    dtNhomKM.Rows) //---Vòng thứ nhất - KIếm tra mặt hàng tầng hiện tại
                {
                    // A tier item fits only if some line with the same MaHang has SoLuong at least
                    // the tier's SoLuong.
                    if (dtItemTemp.Select("MaHang = '" + drRowItemKMTmp["MaHang"] + "' and SoLuong >= " +
                                         drRowItemKMTmp["SoLuong"]).Length == 0)
                    {
                        isExists = false;
                        
                        break;
                    }

                    // The first fitting row's index is kept so its quantity can be reduced after
                    // all tier items have been checked.
                    int iIndItemFit =
                        dtItemTemp.Rows.IndexOf(dtItemTemp.Select("MaHang = '" + drRowItemKMTmp["MaHang"] +
                                                                 "' and SoLuong >= " +
                                                                 drRowItemKMTmp["SoLuong"])[0]);

                    sIndRecrodFit += (iIndItemFit) + ",";
                    sQtyRecrodFit += drRowItemKMTmp["SoLuong"].ToString() + ",";
                }

                // Quantities are deducted only when every tier item fitted, so a partial pass
                // leaves dtItemTemp unchanged.
                if (isExists)
                {
                    //-- Trừ số lượng tương ứng với các mặt hàng được xác định ở trên
                    string sIndFit, sQtyFit;
                    // The trailing comma is removed from each list before splitting, so the index
                    // and quantity arrays have the same length and order.
                    sIndFit = sIndRecrodFit.Substring(0, sIndRecrodFit.Length - 1);
                    sQtyFit = sQtyRecrodFit.Substring(0, sQtyRecrodFit.Length - 1);

                    string[] arrIndexFit = sIndFit.Split(new char[] {','});
                    string[] arrQtyFit = sQtyFit.Split(new char[] {','});

                    // The deductions write into the rows of dtItemTemp, so the caller's table
                    // shows the reduced quantities after the call.
                    for (int i = 0; i <= arrIndexFit.Length-1; i++)
                    {
                        dtItemTemp.Rows[Convert.ToInt32(arrIndexFit[i])]["SoLuong"] =
                            Fields.ToDouble(dtItemTemp.Rows[Convert.ToInt32(arrIndexFit[i])]["SoLuong"], 0) -
                            Fields.ToDouble(arrQtyFit[i], 0);
                    }

                    //-- Kiểm tra hàng khuyến mãi tồn tại rồi thì bỏ qua thêm mới, nếu số lượng mới lớn hơn thì cập nhật
                    foreach (DataRow dr in dtHangKM.Rows)
                    {
                        // A gift item not yet in dtKhuyenMaiTangHang is added with the group
                        // number NhomKM and its quantity from dtHangKM.
                        if (
                            dtKhuyenMaiTangHang.Select("MaHang = '" + dr["MaHang"] + "'").Length == 0)
                        {
                            DataRow drNew = dtKhuyenMaiTangHang.NewRow();
                            drNew["NhomKM"] = NhomKM;
                            drNew["MaHang"] = dr["MaHang"];
                            drNew["TenHang"] = dr["TenHang"];
                            drNew["DVT"] = dr["DVT"];
                            drNew["SoLuong"] = Fields.ToDouble(dr["SoLuong"], 0);

                            dtKhuyenMaiTangHang.Rows.Add(drNew);
                        }
                        else
                        {
                            // An existing gift row keeps its NhomKM and gains this pass's
                            // quantity, so two passes with gift C×1 leave C at 2.
                            DataRow drNew =
                                dtKhuyenMaiTangHang.Rows[
                                    dtKhuyenMaiTangHang.Rows.IndexOf(
                                        dtKhuyenMaiTangHang.Select("MaHang = '" + dr["MaHang"] + "'")[0])];
                            drNew["SoLuong"] = Operators.AddObject(drNew["SoLuong"], Fields.ToDouble(dr["SoLuong"], 0));

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums SoLuong over every line in dtItem whose MaHang matches case-insensitively and whose
        /// KhuyenMai is true, returning 0 when none match.
        /// </summary>
        private double TinhTongSLDaKhuyenMai(string MaHang)
        {
            double iTongKhuyenMai = 0;

            foreach (DataRow dr in dtItem.Rows)
            {
                // Deleted and detached rows are tested first and && stops there, because reading
                // field values from a deleted DataRow throws. For example, promo lines A×2 and a×1
                // plus a non-promo A×3 total 3.
                if (dr.RowState != DataRowState.Deleted & dr.RowState != DataRowState.Detached && (Convert.ToBoolean(
                                                                                                      Operators
                                                                                                          .AndObject(
                                                                                                              Operators
                                                                                                                  .CompareObjectEqual(
                                                                                                                      dr[
                                                                                                                          "MaHang"]
                                                                                                                          .ToString(
                                                                                                                          )
                                                                                                                          .ToLower(),
                                                                                                                      MaHang.
                                                                                                                          ToLower
                                                                                                                          (),
                                                                                                                      false),
                                                                                                              Operators
                                                                                                                  .CompareObjectEqual(
                                                                                                                      dr[
                                                                                                                          "KhuyenMai"
                                                                                                                      ],
                                                                                                                      true,
                                                                                                                      false
                                                                                                                      ))))
                    )
                    iTongKhuyenMai = Fields.ToDouble(Operators.AddObject(iTongKhuyenMai, dr["SoLuong"]), 0);
            }

            // Rows with the same MaHang but KhuyenMai not true add nothing to the total.
            return iTongKhuyenMai;
        }

        #endregion
    }
}
