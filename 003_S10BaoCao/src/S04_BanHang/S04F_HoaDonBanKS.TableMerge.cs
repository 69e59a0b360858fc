/*
 * Moves a table's open sales bill onto another table, picks a free table by default, reloads the
 * selected table's bill, applies "buy N get gifts" promotions and adds or removes menu items. Most
 * methods read and replace the same form-wide tables dtInfo, dtItem, dtReturnInfo and
 * dtReturnItem, which the bill loaders fill by ref. GopBan snapshots the current item and return
 * rows, loads the target table's temporary bill into those shared tables, and folds the snapshot
 * back in through MergeTable. It then deletes the source table's temporary bill, writes a move log
 * and relocates the highlighted cell in gTable. ChooseMenu may fall back to
 * ChonBanMacDinhTheoHeThong when no table is chosen, then changes the quantity, recalculates with
 * TinhTien and saves with LuuHoaDon_Tmp followed by LuuHoaDon_Tmp_AfterSave.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using FastReport;
using MetroFramework.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Bill_Modules.Bill_BanHang;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using PrineVo.Views;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS : MetroForm
    {
        /// <summary>
        /// Merges the bill of the table shown in pnlChuyenGop's labels into the table picked in its
        /// combos; afterwards the form shows the combined bill of the target table and isChuyenGop
        /// is true.
        /// </summary>
        private void GopBan()
        {
            // The combo's data source is used as a DataTable; an empty table list ends the merge
            // without any message.
            DataTable dtTable = this.pnlChuyenGop.cboBanChuyen.DataSource;
            if (dtTable.Rows.Count == 0)
                return;
            // Confirms the picked table code exists in the combo's own list before anything is
            // loaded or changed.
            var tempRow = dtTable.Select("Code='" + this.pnlChuyenGop.cboBanChuyen.aaValueCode + "'");

            //Bàn được chọn không có, return hàm, ngược lại tiếp tục sự kiện
            if (tempRow.Length==0)
            {
                PrineVo.Views.Msg.Warning("Bàn chọn để chuyển - gộp không hợp lệ!");
                return;
            }

            // Both the target area and the target table code must be non-blank after trimming.
            if (this.pnlChuyenGop.cboKhuVucChuyen.aaValueCode.ToString().Trim().Length == 0 || this.pnlChuyenGop.cboBanChuyen.aaValueCode.ToString().Trim().Length == 0)
            {
                PrineVo.Views.Msg.Warning("Khu vực - bàn không được để trống!");
                return;
            }

            //Xử lý gộp (the old room is read before the target bill is loaded into the controls)
            string Table_ChuyenGop = txtMaBan.Text;
            // Together with Table_ChuyenGop this keeps the source position for the
            // GhiLogChuyenGopBan call, since the text boxes are overwritten later.
            string KV_ChuyenGop = txtMaKV.Text;
            string Table_SauGop;
            // Both branches below assign Table_SauGop and KV_SauGop. The first runs when the
            // source area label differs from the chosen target area, and only it re-checks prices
            // and carries return headers over.
            string KV_SauGop;
            //Nếu chuyển gộp sang bàn khác
            if (!this.pnlChuyenGop.lblKhuVucChon.Text.Equals(this.pnlChuyenGop.cboKhuVucChuyen.aaValueCode))
            {
                //Lưu lại thông tin order trên bàn ban đầu
                DataTable dtItemTempCK = dtItem.Copy();

                //Lưu lại thông tin Trả lại trên bàn ban đầu
                DataTable dtReturnInfoTempCK = dtReturnInfo.Copy();
                // These copies are needed because GetData_SaleInvoice_Temp replaces the shared
                // tables by ref; without them the source order and returns would be lost.
                DataTable dtReturnItemTempCK = dtReturnItem.Copy();

                //Load dữ liệu bàn trả về
                BillBanHang.GetData_SaleInvoice_Temp(Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), lg, ref dtInfo, ref dtItem, ref dtReturnInfo, ref dtReturnItem);

                //Hỏi user có muốn tính giá theo khu vực mới hay không
                bool flag_BanDoiKhuVuc = false;
                // Looks for the first source item whose price in the target area differs from its
                // current GiaBan; one mismatch is enough to ask the user.
                foreach (DataRow dr in dtItemTempCK.Rows)
                {
                    double temp;
                    // With ThoiDiemLayGiaBan 0, the price uses the hour and minute in the target
                    // bill's Field3 when it holds a date. In every other case the current time is
                    // used. dtInfo here is already the target table's header.
                    if (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                    {
                        if (dtInfo.Rows.Count > 0)
                        {
                            if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                            {
                                temp = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute));
                            }
                            else
                            {
                                temp = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                            }
                        }
                        else
                        {
                            temp = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                        }
                    }
                    else
                    {
                        temp = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                    }

                    // Example: an item sold at 20000 that costs 25000 in the new area sets the
                    // flag and stops the scan.
                    if (Operators.ConditionalCompareObjectNotEqual(temp, dr["GiaBan"], false))
                    {
                        flag_BanDoiKhuVuc = true;
                        break;
                    }
                }

                if (flag_BanDoiKhuVuc)
                {
                    // Answering anything but Yes keeps the old prices on all source rows.
                    if (PrineVo.Views.Msg.Question("Bạn có muốn tính giá theo khu vực mới?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        foreach (DataRow dr in dtItemTempCK.Rows)
                        {
                            double Gia;
                            if (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                            {
                                if (dtInfo.Rows.Count > 0)
                                {
                                    if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                                    {
                                        Gia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute));
                                    }
                                    else
                                    {
                                        Gia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                                    }
                                }
                                else
                                {
                                    Gia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                                }
                            }
                            else
                            {
                                Gia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(dr["MaHang"]), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute));
                            }
                            // Example: new price 25000, SoLuong 2, CK 10 gives TienHang 50000,
                            // TienCK 5000 and ThanhTien 45000. Only the price, discount amount and
                            // line total are written to the row.
                            dr["GiaBan"] = Gia;
                            double TienHang = TalriRo.Fields.ToDouble(Operators.MultiplyObject(dr["GiaBan"], dr["SoLuong"]));
                            dr["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(TienHang, dr["CK"]), 100);
                            dr["ThanhTien"] = Operators.SubtractObject(TienHang, dr["TienCK"]);
                        }
                    }
                }

                // Fills the form controls from the target table's loaded data before the source
                // rows are merged into it.
                SetDataControl();

                //Merge dữ liệu vào bảng
                MergeTable(ref dtItem, dtItemTempCK);
                // Source rows that match an existing target row are summed into it, and the rest
                // are appended (see MergeTable).
                MergeTable(ref dtReturnItem, dtReturnItemTempCK);

                //Nếu dữ liệu bàn trả về ko có hàng trả và đã có hàng trả từ bàn ban đầu thì thêm vào
                if (dtReturnItem.Rows.Count > 0 && dtReturnInfo.Rows.Count == 0)
                {
                    // The first source return header is copied only when return lines now exist
                    // but the target had no return header. It is re-keyed to ID1 and to the
                    // current area and table text boxes.
                    if (dtReturnInfoTempCK.Rows.Count > 0)
                    {
                        DataRow newRow = dtReturnInfo.NewRow();
                        newRow.ItemArray = dtReturnInfoTempCK.Rows[0].ItemArray;
                        newRow["ID1"] = ID1;
                        newRow["MaKV"] = txtMaKV.Text;
                        newRow["MaBan"] = txtMaBan.Text;
                        dtReturnInfo.Rows.Add(newRow);
                    }
                }

                //Lưu lại log chuyển - gộp bàn
                Table_SauGop = Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode);
                // The target codes are recorded for the log before the text boxes are switched to
                // the target table and area.
                KV_SauGop = Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode);

                txtMaBan.Text = Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode);
                txtMaKV.Text = Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode);
                txtAreaName.Text = Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueName);
            }
            else
            {
                //Lưu lại thông tin order trên bàn ban đầu
                DataTable dtItemTempCK = dtItem.Copy();

                //Lưu lại thông tin Trả lại trên bàn ban đầu
                DataTable dtReturnItemTempCK = dtReturnItem.Copy();

                //Load dữ liệu bàn trả về
                BillBanHang.GetData_SaleInvoice_Temp(Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode), Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), lg, ref dtInfo, ref dtItem, ref dtReturnInfo, ref dtReturnItem);

                // Same-area path: there is no price check and no return header copy, and the area
                // text boxes are left as loaded.
                SetDataControl();

                //Merge dữ liệu vào bảng
                MergeTable(ref dtItem, dtItemTempCK);
                MergeTable(ref dtReturnItem, dtReturnItemTempCK);

                //Lưu lại log chuyển - gộp bàn
                Table_SauGop = Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode);
                // The area is read from txtMaKV because, in this branch, the chosen target area
                // equals the source area label.
                KV_SauGop = txtMaKV.Text;

                txtMaBan.Text = Convert.ToString(pnlChuyenGop.cboBanChuyen.aaValueCode);
            }
            // Header label in the form "table - area name".
            Label6.Text = txtMaBan.Text + @" - " + txtAreaName.Text;
            LoadLoaiThue();

            //Fill data vào grid
            gItem.Redraw = false;
            // Redraw is turned off while rebinding and formatting, so the grid repaints once.
            gItem.DataSource = dtItem;
            FormatGrid_Item();
            FormatGrid_Return();
            gItem.Redraw = true;

            //Xóa datatable 
            BillBanHang.Delete_SaleInvoiceTemp(this.pnlChuyenGop.lblKhuVucChon.Text, this.pnlChuyenGop.lblBanChon.Text);

            // The source temporary bill, identified by the pnlChuyenGop labels, was deleted just
            // before this; the log entry is written with the action name "GopBan".
            BillBanHang.GhiLogChuyenGopBan(ID1, ID2, Table_ChuyenGop, KV_ChuyenGop, Table_SauGop, KV_SauGop, "GopBan", null);

            //Set lại encho bàn trên lưới
            SetColorTable(iTableRow, iTableCol, -1, "", "");
            // The old cell's color is reset with state -1 before this point. The search then looks
            // for the target table among non-node rows whose MaKV matches, scanning table columns
            // from index 3.
            for (int i = gTable.Rows.Fixed; i <= gTable.Rows.Count - 1; i++)
            {
                //Kiểm tra xem có bị null hay ko.
                if (!gTable.Rows[i].IsNode && !Information.IsDBNull(gTable[i, "MaKV"]) && StringType.StrCmp(Convert.ToString(gTable[i, "MaKV"]), string.Empty, false) != 0 && Operators.ConditionalCompareObjectEqual(gTable[i, "MaKV"], txtMaKV.Text, false))
                {
                    for (int j = 3; j <= gTable.Cols.Count - 1; j++)
                    {
                        //Kiểm tra xem có bị null hay ko.
                        if (!Information.IsDBNull(gTable[i, j]) && StringType.StrCmp(Convert.ToString(gTable[i, j]), string.Empty, false) != 0 && Operators.ConditionalCompareObjectEqual(gTable[i, j], txtMaBan.Text, false))
                        {
                            // Remembers the target cell so later SetColorTable calls color the
                            // merged table.
                            iTableRow = i;
                            iTableCol = j;

                            //Kết thúc vòng lặp
                            this.isChuyenGop = true;
                            return;
                        }
                    }
                }
            }

            // Also set when the target table is not found in the grid, so callers see the merge as
            // done either way.
            this.isChuyenGop = true;
        }

        /// <summary>
        /// Adds every row of dtTemp into dtMerge. A row with the same MaHang, TrangThai, GiaBan and
        /// TienCK gets the quantity added; any other row is appended.
        /// </summary>
        private void MergeTable(ref DataTable dtMerge, DataTable dtTemp)
        {
            //DataTable dtMerge có trong dtTemp ko ---> Cộng dồn dữ liệu
            //Nếu ko có thì thêm vào dòng
            foreach (DataRow dr in dtTemp.Rows)
            {
                //Lọc xem dòng có hàng trên 2 bàn cùng 1 MaHang, Trạng Thái,Giá bán,CK
                DataRow[] _dtMerge = dtMerge.Select("MaHang = '" + dr["MaHang"] + "' and TrangThai = " + dr["TrangThai"].ToString() +
                                                            " and GiaBan =" + Convert.ToString(dr["GiaBan"], CultureInfo.InvariantCulture) + " and TienCK = " + Convert.ToString(dr["TienCK"], CultureInfo.InvariantCulture) + "");

                // Only the first match is updated. The match uses the TienCK stored before
                // summing, so two lines of one item at different quantities stay separate unless
                // their discount amounts are equal.
                if (_dtMerge.Length > 0)
                {
                    int i = dtMerge.Rows.IndexOf(_dtMerge[0]);
                    dtMerge.Rows[i]["SoLuong"] = Operators.AddObject(dtMerge.Rows[i]["SoLuong"], dr["SoLuong"]);
                    // Example: an existing row 2 × 30000 with CK 5 plus an incoming SoLuong 1
                    // gives SoLuong 3, TienHang 90000, TienCK 4500 and ThanhTien 85500.
                    dtMerge.Rows[i]["TienHang"] = Operators.MultiplyObject(dtMerge.Rows[i]["SoLuong"], dtMerge.Rows[i]["GiaBan"]);
                    dtMerge.Rows[i]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dtMerge.Rows[i]["TienHang"], dtMerge.Rows[i]["CK"]), 100);
                    dtMerge.Rows[i]["ThanhTien"] = Operators.SubtractObject(dtMerge.Rows[i]["TienHang"], dtMerge.Rows[i]["TienCK"]);
                }
                else
                {
                    // New rows reuse the form-level drItem. ID 0 marks the row as new, and ID1
                    // ties it to the current bill.
                    drItem = dtMerge.NewRow();
                    drItem.ItemArray = dr.ItemArray;
                    drItem["ID"] = 0;
                    drItem["ID1"] = ID1;
                    dtMerge.Rows.Add(drItem);
                }
            }
        }

        /// <summary>
        /// Picks the first table, in GetListKhuVuc_Ban order, whose MaBan does not appear in the
        /// booked list. If all tables are booked, the three codes stay empty strings.
        /// </summary>
        private void ChonBanMacDinhTheoHeThong()
        {
            DataTable dtItemTemp = BillBanHang.GetList_BanDaDat();
            string MaBanTemp = "";
            string MaKVTemp = "";
            string TenKVTemp = "";
            DataTable dtTable = BillBanHang.GetListKhuVuc_Ban();
            foreach (DataRow dr in dtTable.Rows)
            {
                if (dtItemTemp.Select("MaBan = '" + Convert.ToString(dr["MaBan"]) + "'").Length == 0)
                {
                    MaBanTemp = Convert.ToString(dr["MaBan"]);
                    MaKVTemp = Convert.ToString(dr["MaKV"]);
                    TenKVTemp = Convert.ToString(dr["TenKV"]);
                    break;
                }
            }

            // NewMode runs before the chosen codes are written, so the text boxes keep the picked
            // table.
            NewMode();

            txtMaBan.Text = MaBanTemp;
            txtMaKV.Text = MaKVTemp;
            txtAreaName.Text = TenKVTemp;

            Label6.Text = txtMaBan.Text + " - " + txtAreaName.Text;

            //Check thu tiền giờ và kiểu tính tiền giờ được thiết lập ở thiết lập
            if ((Bill_Modules.Bill_BanHang.BillThamSo.TinhGioKhiChonBan == 1 && Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1))
            {
                // Asked only when both the choose-table timing setting and hourly charging are 1.
                if (PrineVo.Views.Msg.Question("Bạn có muốn tính giờ cho bàn vừa chọn?") == DialogResult.Yes)
                {
                    //Xử lý thu tiền giờ hay ko?
                    this.chkTinhGio.Checked = true;
                    // The timing box is locked once timing starts, with the entry date and time
                    // set to now.
                    this.chkTinhGio.Enabled = false;
                    this.dtpNgayVao.Value = DateTime.Now;
                    this.txtGioVao.Text = Convert.ToString(DateTime.Now.Hour);
                    this.txtPhutVao.Text = Convert.ToString(DateTime.Now.Minute);
                    lblNgayGioVao.Text = "Ngày giờ vào: " + this.dtpNgayVao.Value.ToString("dd/MM/yyyy") + "   " + txtGioVao.Text + ":" + txtPhutVao.Text;
                    // Totals are recalculated before both saves, so the stored temporary bill
                    // includes the new start time.
                    TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                    LuuHoaDon_Tmp(false);
                    LuuHoaDon_Tmp_AfterSave(false);
                }
            }
        }

        /// <summary>
        /// Reloads the bill MaPhieu into the shared tables. A header row puts the form into EDIT
        /// mode and refreshes all controls and grids.
        /// </summary>
        private void LayLaiDuLieuBanDangChon(string MaPhieu)
        {
            GetData(MaPhieu, ref dtInfo, ref dtItem, ref dtReturnInfo, ref dtReturnItem, false);

            if (dtInfo.Rows.Count > 0)
            {
                Mode = Status_Form.EDIT;

                //Hiển thị lên control
                SetDataControl();

                // The change amount is always reset when the bill is reloaded.
                txtTienTraLai.Text = "0";

                SetColorTable(iTableRow, iTableCol, GetTrangThaiBan(), "", "");

                // TrangThai 2 makes the service fee and discount fields editable only when
                // LnkSuaCKSauKhiInHD is enabled; any other status enables them.
                if (TalriRo.Fields.ToDouble(this.txtTrangThai.Text) == 2)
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
                

                // With hourly charging on, a status of 2 disables the form's controls and any
                // other status enables them.
                if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
                {
                    lblNgayGioVao.Text = "Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + " " + txtGioVao.Text + ":" + txtPhutVao.Text;
                    chkTinhGio.Enabled = false;
                    if (TalriRo.Fields.ToDouble(this.txtTrangThai.Text) == 2)
                    {
                        //thanh toán rồi thì koc cho sửa gì cả
                        SetEnableControl(false, this);
                    }
                    else
                    {
                        SetEnableControl(true, this);
                    }
                }

                // The timing box stays disabled for every loaded bill, whatever the setting.
                chkTinhGio.Enabled = false;

                //Fill grid
                gItem.Redraw = false;
                gItem.DataSource = dtItem;
                FormatGrid_Item();
                FormatGrid_Return();
                gItem.Redraw = true;
                Label6.Text = txtMaBan.Text + " - " + txtAreaName.Text;
            }
            else if (Mode != Status_Form.EDIT && txtMaBan.Text != "")
            {
                // Phòng trống đang nhập mới: giữ lại dòng hóa đơn mới như khi chọn phòng.
                drInfo = dtInfo.NewRow();
                // This branch runs only when no header was found, the form is not in EDIT mode and
                // a table code is set.
                dtInfo.Rows.Add(drInfo);
            }
        }


        /// <summary>
        /// Applies one promotion group as many times as the order allows. Each round every dtNhomKM
        /// item must have a dtItemTemp row with at least its required SoLuong. The round subtracts
        /// those quantities and adds the dtHangKM gifts to the form's dtKhuyenMaiTangHang. The loop
        /// ends only through the return once any required item falls short.
        /// </summary>
        private void TinhToanKhuyenMaiTangHang(ref DataTable dtItemTemp, DataTable dtNhomKM, DataTable dtHangKM, int NhomKM)
        {
            //Nếu số lượng ko đủ tính khuyến mãi thì dừng lại
            bool flag = true;

            while (flag)
            {
                //Xử lý trừ đi số lượng khuyến mãi trong phần bán hàng và hiển thị hàng tặng trong khuyến mãi
                string _MaHang = "";
                string _SoLuong = "";

                //Lưu lại dòng vào string
                foreach (DataRow drNhomKM in dtNhomKM.Rows)
                {
                    if (dtItemTemp.Select("MaHang = '" + drNhomKM["MaHang"] + "' and SoLuong >= " + drNhomKM["SoLuong"]).Length == 0)
                    {
                        flag = false;
                        return;
                    }
                    else
                    {
                        // The first row that meets the requirement is used, and its row index is
                        // stored as text in the comma list.
                        int index = dtItemTemp.Rows.IndexOf(dtItemTemp.Select("MaHang = '" + drNhomKM["MaHang"] + "' and SoLuong >= " + drNhomKM["SoLuong"])[0]);
                        _MaHang = _MaHang + index.ToString() + ",";
                        _SoLuong = _SoLuong + drNhomKM["SoLuong"].ToString() + ",";
                    }
                }

                //Xóa dấu phẩy ở cuối chuỗi
                string stringMaHang = _MaHang.Substring(0, _MaHang.Length - 1);
                // The trailing comma is dropped before splitting, so the index list and the
                // quantity list stay the same length and pair up by position.
                string stringSoLuong = _SoLuong.Substring(0, _SoLuong.Length - 1);

                //Split dau phẩy
                string[] arrayMaHang = stringMaHang.Split(',');
                string[] arraySoLuong = stringSoLuong.Split(',');

                //Trừ đi số lượng đủ mua hàng khuyến mãi
                for (int i = 0; i <= arrayMaHang.Length - 1; i++)
                {
                    // Example: a group needing 2 of an item with SoLuong 5 runs twice (5 to 3 to
                    // 1) and stops on the third check, so the gifts are added twice.
                    dtItemTemp.Rows[Convert.ToInt32(arrayMaHang[i])]["SoLuong"] = TalriRo.Fields.ToDouble(dtItemTemp.Rows[Convert.ToInt32(arrayMaHang[i])]["SoLuong"]) - TalriRo.Fields.ToDouble(arraySoLuong[i]);
                }

                //Kiểm tra và add hàng mua kèm khuyến mãi vào datatable
                foreach (DataRow drHangKM in dtHangKM.Rows)
                {
                    //Không tồn tại trong datatable thì add mới hoặc update lại số lượng
                    if (dtKhuyenMaiTangHang.Select("MaHang = '" + drHangKM["MaHang"] + "'").Length == 0)
                    {
                        //Khởi tạo dòng mới
                        DataRow dr2 = dtKhuyenMaiTangHang.NewRow();
                        // A new gift row takes this group number; an existing row with the same
                        // MaHang is increased instead, whatever its NhomKM.
                        dr2["NhomKM"] = NhomKM;
                        dr2["MaHang"] = drHangKM["MaHang"];
                        dr2["TenHang"] = drHangKM["TenHang"];
                        dr2["DVT"] = drHangKM["DVT"];
                        dr2["SoLuong"] = TalriRo.Fields.ToDouble(drHangKM["SoLuong"]);
                        dtKhuyenMaiTangHang.Rows.Add(dr2);
                    }
                    else
                    {
                        int idr = dtKhuyenMaiTangHang.Rows.IndexOf(dtKhuyenMaiTangHang.Select("MaHang = '" + drHangKM["MaHang"] + "'")[0]);
                        DataRow drTemp = dtKhuyenMaiTangHang.Rows[idr];
                        //Tồn tại và tăng số lượng trực tiếp
                        drTemp["SoLuong"] = Operators.AddObject(drTemp["SoLuong"],TalriRo.Fields.ToDouble(drHangKM["SoLuong"]));
                    }
                }
            }
        }

        /// <summary>
        /// Sums SoLuong over dtItem rows whose MaHang matches case-insensitively and whose
        /// KhuyenMai is true. Deleted and detached rows are skipped because their current values
        /// cannot be read.
        /// </summary>
        private double TinhTongSLDaKhuyenMai(string MaHang)
        {
            double iResult = 0;
            foreach (DataRow dr in this.dtItem.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                {
                    if (Convert.ToBoolean(dr["MaHang"].ToString().ToLower() == MaHang.ToLower() && Operators.ConditionalCompareObjectEqual(dr["KhuyenMai"], true, false)))
                        iResult = TalriRo.Fields.ToDouble(Operators.AddObject(iResult, dr["SoLuong"]));
                }
            }
            return iResult;
        }

        /// <summary>
        /// Applies the quantity in txtQty for the selected menu item to the current bill; the
        /// hourly-charge codes TienGio and TienGio2 are ignored here.
        /// </summary>
        private void ChooseMenu()
        {
            string MaHang = this.txtDishID.aaValueCode;
            if (StringUtils.IsEqual("TienGio", MaHang) || StringUtils.IsEqual("TienGio2", MaHang))
            {

            }
            else
            {
                // With no bill or table chosen, the setting ChonBanMacDinh set to 1 picks a free
                // table; any other value warns and stops.
                if (string.IsNullOrEmpty(this.ID1) || txtMaKV.IsEmpty || txtMaBan.IsEmpty)
                {
                    if (BillThamSo.ChonBanMacDinh == 1)
                    {
                        ChonBanMacDinhTheoHeThong();
                    }
                    else
                    {
                        Msg.Warning("Bạn chưa chọn bàn, nhấp chuột vào bàn để chọn!");
                        return;
                    }
                }
                double iQty = TalriRo.Fields.ToDouble(txtQty.Text);
                // Stops silently when the item code is empty, is not in dtNhomHangHangHoa, or the
                // quantity is 0.
                if (!(!this.txtDishID.IsEmpty && this.dtNhomHangHangHoa.Select("MaHang='" + MaHang + "'").Length != 0) || iQty == 0.0)
                {
                    return;
                }
                // ID1 is checked again after the default-table step, before any line is changed.
                if (string.IsNullOrEmpty(this.ID1))
                {
                    Msg.Warning("Bạn chưa chọn bàn, nhấp chuột vào bàn để chọn.");
                    return;
                }
                else
                {
                    // A negative quantity goes to GiamSLMon, and a false result ends the method
                    // without saving.
                    if (iQty < 0.0)
                    {
                        bool noError = this.GiamSLMon(MaHang);
                        if (!noError)
                            return;
                    }
                    else if (iQty > 0.0)
                        this.TangSLMon(MaHang);
                    // After the change, totals are recalculated and the temporary bill is saved;
                    // this call passes true to the after-save step, unlike the default-table path.
                    this.TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                    this.LuuHoaDon_Tmp(false);
                    this.LuuHoaDon_Tmp_AfterSave(true);
                    // When no items, no returns and no timing remain, the bill is deleted and the
                    // form resets to one blank header row, a default label and an uncolored table
                    // cell.
                    if (dtItem.Rows.Count == 0 & dtReturnItem.Rows.Count == 0 & !this.chkTinhGio.Checked)
                    {
                        this.DeleteHoaDonBan(this.ID1);
                        this.dtInfo.Rows.Clear();
                        this.dtItem.Rows.Clear();
                        this.dtReturnInfo.Rows.Clear();
                        this.dtReturnItem.Rows.Clear();
                        this.gItem.DataSource = this.dtItem;
                        this.FormatGrid_Item();
                        this.FormatGrid_Return();
                        this.drInfo = this.dtInfo.NewRow();
                        this.dtInfo.Rows.Add(this.drInfo);
                        this.RefreshDataControl();
                        this.Label6.Text = "PHÒNG - KHU VỰC";
                        this.SetColorTable(this.iTableRow, this.iTableCol, -1, "", "");
                    }
                    // After a quick table pick, the view is refreshed and the flag is cleared so
                    // the refresh happens only once.
                    if (!this.flagChonBanNhanh)
                        return;
                    LnkRefresh_LinkClicked(null, null);
                    this.flagChonBanNhanh = false;
                    return;
                }
            }
        }
    }
}
