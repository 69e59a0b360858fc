using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using TalriRo;
using PrineVo;
using PrineVo.Views;
using Bill_Modules.Bill_BanHang;

using C1.Win.C1FlexGrid;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
        /// <summary>
        /// A left double-click adds the selected dish to the current table's bill. The steps run in
        /// order: price lookup, merge or new line, totals, temporary save, auto-save, then table
        /// highlight. Totals must be recalculated before saving so the stored bill matches its
        /// lines.
        /// </summary>
        private void gDish_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            bool IsChooseTable = false;
            // Check is Left Click
            if (e.Button != MouseButtons.Left)
                return;
             
            // Hide Panel 
            pnlSoLuongTra.Visible = false;

            // Determine the table does not choose
            if (txtID1.Text == "" | txtMaKV.Text == "" | txtMaBan.Text == "")
            {
                // With no invoice, area or table chosen, the system either picks the default table
                // or warns and stops without adding anything.
                if (BillThamSo.ChonBanMacDinh == 1)
                {
                    // Choose default table
                    IsChooseTable = true;
                    ChonBanMacDinhTheoHeThong();
                }
                else
                {
                    Msg.Warning("Bạn chưa chọn bàn, nhấp chuột vào bàn để chọn.", (Exception)null);
                    return;
                }
            }

            // Xử lý khi chọn mặt hàng vào hóa đơn
            if (gDish.Row > 0 && gDish.Rows[gDish.Row].IsNode != true)
            {
                // Row 0 is the header and node rows are group headings, so only a real dish row
                // adds anything.
                string MaHang = Convert.ToString(gDish[gDish.Row, "MaHang"]);

                /****** Nếu mặt hàng có phải là gộp chế biến hay không *************/
                drGoiMonNhanh = dtGoiMonNhanh.Select("MaHang = '" + MaHang + "'");
                // A combo dish has rows in dtGoiMonNhanh. Each component (MaMon) is priced and
                // added as its own line instead of the combo itself.
                if (drGoiMonNhanh.Length > 0)
                {
                    for (int j = 0; j <= drGoiMonNhanh.Length - 1; j++)
                    {
                        string MaNguyenLieu = Convert.ToString(drGoiMonNhanh[j]["MaMon"]);
                        double GiaBan;
                        // Lấy theo mức giá thời điểm xuất hoá đơn
                        if (BillThamSo.ThoiDiemLayGiaBan == 0)
                        {
                            // When ThoiDiemLayGiaBan is 0, the price follows the invoice time in
                            // Field3 if it parses as a date, otherwise the current time. In any
                            // other mode it is always the current time. Prices are looked up by
                            // item, area, hour and minute.
                            if (dtInfo.Rows.Count > 0)
                            {
                                if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                                    GiaBan = Fields.ToDouble(BillBanHang.GetPrice(MaNguyenLieu, txtMaKV.Text, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute), 0);
                                else
                                    GiaBan = Fields.ToDouble(BillBanHang.GetPrice(MaNguyenLieu, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                            }
                            else
                                GiaBan = Fields.ToDouble(BillBanHang.GetPrice(MaNguyenLieu, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                        }
                        // Lấy theo mức giá mỗi thời điểm bán hàng
                        else
                        {
                            GiaBan = Fields.ToDouble(BillBanHang.GetPrice(MaNguyenLieu, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);
                        }

                        // Kiểm tra mặt hàng đã tồn tại trên hoá đơn hay chưa
                        DataRow[] dr = dtItem.Select("MaHang = '" + MaNguyenLieu + "' and TrangThai = 0 and GiaBan = " + GiaBan + " ");
                        // Nếu tồn tại trên hóa đơn thì cộng dồn thêm 1 cho hàng hóa
                        if (dr.Length > 0)
                        {
                            // Only a line with the same code, status 0 and the same unit price is
                            // reused. A line already past status 0, or one priced differently at
                            // another time of day, makes a new line instead. A reused combo
                            // component grows by the combo row's quantity, and a new component
                            // line takes its quantity from the combo row.
                            RowItem = dtItem.Rows.IndexOf(dr[0]);
                            dtItem.Rows[RowItem]["SoLuong"] = Convert.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) + Convert.ToDouble(drGoiMonNhanh[j]["SoLuong"]);
                            double TienHang = Fields.ToDouble(Convert.ToDouble(dtItem.Rows[RowItem]["GiaBan"]) * Convert.ToDouble(dtItem.Rows[RowItem]["SoLuong"]), 0);

                            dtItem.Rows[RowItem]["TienHang"] = TienHang;

                            // With STCK false the percentage is kept and the amount follows it.
                            // For example, 50,000 × 3 = 150,000 at CK 10 gives TienCK 15,000 and
                            // ThanhTien 135,000. With STCK true the amount is kept and the
                            // percentage is worked back: 15,000 on 200,000 gives CK 7.5.
                            if (Convert.ToBoolean(dtItem.Rows[RowItem]["STCK"]) == false)
                            {
                                dtItem.Rows[RowItem]["TienCK"] = (TienHang * Convert.ToDouble(dtItem.Rows[RowItem]["CK"])) / 100;
                            }
                            else
                            {
                                dtItem.Rows[RowItem]["CK"] = (Convert.ToDouble(dtItem.Rows[RowItem]["TienCK"]) * 100) / TienHang;
                            }
                            dtItem.Rows[RowItem]["ThanhTien"] = TienHang - Convert.ToDouble(dtItem.Rows[RowItem]["TienCK"]);
                        }
                        // Nếu chưa tồn tại trên hoá đơn thì thêm mới 1 dòng cho hàng hóa 
                        else
                        {
                            // Mã hóa đơn
                            drItem = dtItem.NewRow();
                            dtItem.Rows.Add(drItem);
                            drItem["ID1"] = txtID1.Text;
                            // Mã, tên hàng hóa
                            drItem["MaHang"] = MaNguyenLieu;
                            // The name is the component's own, or the double-clicked dish's when
                            // the component is not in the dish list.
                            DataRow[] drTenMon = dtNhomHangHangHoa.Select("MaHang = '" + MaNguyenLieu + "'");
                            drItem["TenHang"] = drTenMon.Length != 0 ? drTenMon[0]["TenHang"] : gDish[gDish.Row, "TenHang"];
                            // Số lượng, giá bán
                            drItem["SoLuong"] = drGoiMonNhanh[j]["SoLuong"];
                            drItem["GiaBan"] = GiaBan;
                            // Giá vốn, chiết khấu
                            drItem["GiaTruoc"] = 0;
                            drItem["GiaVon"] = 0;
                            drItem["CK"] = 0;
                            drItem["CK2"] = 0;
                            drItem["TienCK2"] = 0;
                            // Thành tiền
                            double TienHang = Fields.ToDouble(Convert.ToDouble(drItem["GiaBan"]) * Convert.ToDouble(drItem["SoLuong"]), 0);
                            drItem["TienHang"] = TienHang;
                            // CK is still 0 here, so TienCK is 0 and ThanhTien equals TienHang
                            // until a preset discount below overrides them.
                            drItem["TienCK"] = (TienHang * Convert.ToDouble(drItem["CK"])) / 100;
                            drItem["ThanhTien"] = TienHang - Convert.ToDouble(drItem["TienCK"]);
                            // Kho, ghi chú
                            drItem["MaKho"] = "KBH";
                            drItem["GhiChu"] = "";
                            // Trạng thái: chưa chế biến
                            drItem["TrangThai"] = 0;
                            // Không huỷ
                            drItem["Huy"] = 0;
                            // Không khuyến mãi 
                            drItem["KhuyenMai"] = 0;
                            // Không chiết khấu
                            drItem["STTien"] = 0;
                            drItem["STCK"] = 0;
                            // Thiết lập chiết khấu mặt hàng
                            if (dtChietKhauHangHoa != null && dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'").Length == 1)
                            {
                                DataRow[] DR_CK = dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'");
                                // Percentage discount: TienCK = quantity × price × CK / 100, with
                                // DBNull fields counted as 0. For example, 2 × 30,000 at 10 gives
                                // 6,000.
                                if (Convert.ToBoolean(DR_CK[0]["STCK"]) == false) // Chiết khấu từng dòng hàng hóa
                                {
                                    drItem["CK"] = DR_CK[0]["CK"];
                                    drItem["STCK"] = false;
                                    drItem["TienCK"] = Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"])) *
                                                        Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])) *
                                                          Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["CK"]), 0, drItem["CK"])) / 100;
                                }
                                else if (Convert.ToBoolean(DR_CK[0]["STCK"]) == true) // Chiết khấu tiền cho ngoài hàng hóa
                                {
                                    // The percentage is derived only when both the amount and
                                    // quantity × price are non-zero, so CK stays 0 rather than
                                    // dividing by zero. For example, 5,000 off 1 × 40,000 gives CK
                                    // 12.5.
                                    drItem["TienCK"] = DR_CK[0]["TienCK"];
                                    drItem["STCK"] = true;
                                    // Chiết khấu ngoài lưới
                                    if (Convert.ToDouble(drItem["TienCK"]) != 0 &&
                                        (Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"])) *
                                        Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"]))) != 0)
                                        drItem["CK"] = Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"])) * 100 /
                                            (Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"])) *
                                             Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])));
                                }

                                // ThanhTien is recomputed so it reflects the preset discount.
                                // TienHang keeps the value set above.
                                drItem["ThanhTien"] = (Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"])) *
                                                       Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"]))) -
                                                         Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]));
                            }
                        }
                    }
                }
                /**********************************/
                // Nếu mặt hàng không phải là gộp chế biến
                else
                {
                    // This uses the same price-time rule as the combo branch, written as a single
                    // nested conditional.
                    double GiaBan = BillThamSo.ThoiDiemLayGiaBan == 0 ? (dtInfo.Rows.Count <= 0 ? Fields.ToDouble(BillBanHang.GetPrice(MaHang, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0) : (!Information.IsDate(dtInfo.Rows[0]["Field3"]) ? Fields.ToDouble(BillBanHang.GetPrice(MaHang, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0) : Fields.ToDouble(BillBanHang.GetPrice(MaHang, txtMaKV.Text, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute), 0))) : Fields.ToDouble(BillBanHang.GetPrice(MaHang, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0);

                    // Kiểm tra mặt hàng đã tồn tại trên hoá đơn hay chưa
                    DataRow[] dr = dtItem.Select("MaHang = '" + MaHang + "' and TrangThai = 0 and GiaBan = " + GiaBan + " ");
                    // Nếu tồn tại trên hóa đơn thì cộng dồn thêm 1 cho hàng hóa
                    if (dr.Length > 0)
                    {
                        RowItem = dtItem.Rows.IndexOf(dr[0]);
                        dtItem.Rows[RowItem]["SoLuong"] = Convert.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) + 1;
                        double TienHang = Fields.ToDouble(Convert.ToDouble(dtItem.Rows[RowItem]["GiaBan"]) * Convert.ToDouble(dtItem.Rows[RowItem]["SoLuong"]), 0);

                        dtItem.Rows[RowItem]["TienHang"] = TienHang;

                        if (Convert.ToBoolean(dtItem.Rows[RowItem]["STCK"]) == false)
                        {
                            dtItem.Rows[RowItem]["TienCK"] = (TienHang * Convert.ToDouble(dtItem.Rows[RowItem]["CK"])) / 100;
                        }
                        else
                        {
                            dtItem.Rows[RowItem]["CK"] = (Convert.ToDouble(dtItem.Rows[RowItem]["TienCK"]) * 100) / TienHang;
                        }
                        dtItem.Rows[RowItem]["ThanhTien"] = TienHang - Convert.ToDouble(dtItem.Rows[RowItem]["TienCK"]);
                    }
                    // Nếu chưa tồn tại trên hoá đơn thì thêm mới 1 dòng cho hàng hóa 
                    else
                    {
                        // Mã hóa đơn
                        drItem = dtItem.NewRow();
                        dtItem.Rows.Add(drItem);
                        drItem["ID1"] = txtID1.Text;
                        // Mã, tên hàng hóa
                        drItem["MaHang"] = MaHang;
                        drItem["TenHang"] = gDish[gDish.Row, "TenHang"];
                        // Số lượng, giá bán
                        drItem["SoLuong"] = 1;
                        drItem["GiaBan"] = GiaBan;
                        // Giá vốn, chiết khấu
                        drItem["GiaTruoc"] = 0;
                        drItem["GiaVon"] = 0;
                        drItem["CK"] = 0;
                        drItem["CK2"] = 0;
                        drItem["TienCK2"] = 0;
                        // Thành tiền
                        double TienHang = Fields.ToDouble(Convert.ToDouble(drItem["GiaBan"]) * Convert.ToDouble(drItem["SoLuong"]), 0);
                        drItem["TienHang"] = TienHang;
                        drItem["TienCK"] = (TienHang * Convert.ToDouble(drItem["CK"])) / 100;
                        drItem["ThanhTien"] = TienHang - Convert.ToDouble(drItem["TienCK"]);
                        // Kho, ghi chú
                        drItem["MaKho"] = "KBH";
                        drItem["GhiChu"] = "";
                        // Trạng thái: chưa chế biến
                        drItem["TrangThai"] = 0;
                        // Không huỷ
                        drItem["Huy"] = 0;
                        // Không khuyến mãi 
                        drItem["KhuyenMai"] = 0;
                        // Không chiết khấu
                        drItem["STTien"] = 0;
                        drItem["STCK"] = 0;
                        // Thiết lập chiết khấu mặt hàng
                        if (dtChietKhauHangHoa != null && dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'").Length == 1)
                        {
                            DataRow[] DR_CK = dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'");
                            if (Convert.ToBoolean(DR_CK[0]["STCK"]) == false) // Chiết khấu từng dòng hàng hóa
                            {
                                drItem["CK"] = DR_CK[0]["CK"];
                                drItem["STCK"] = false;
                                drItem["TienCK"] = Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"])) *
                                                    Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])) *
                                                      Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["CK"]), 0, drItem["CK"])) / 100;
                            }
                            else if (Convert.ToBoolean(DR_CK[0]["STCK"]) == true) // Chiết khấu tiền cho ngoài hàng hóa
                            {
                                drItem["TienCK"] = DR_CK[0]["TienCK"];
                                drItem["STCK"] = true;
                                // Chiết khấu ngoài lưới
                                if (Convert.ToDouble(drItem["TienCK"]) != 0 && 
                                    (Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"])) *
                                    Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"]))) != 0)
                                    drItem["CK"] = Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"])) * 100 /
                                        (Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"])) *
                                         Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])));
                            }

                            drItem["ThanhTien"] = (Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"])) *
                                                   Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"]))) -
                                                     Convert.ToDouble(Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]));
                        }
                    }
                }

                // Tính tiền
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);

                // Lưu lại hóa đơn tạm trước khi kết khi vào hóa đơn chi tiết
                LuuHoaDon_Tmp(false);

                // Tự động lưu thông tin sau khi bỏ hàng vào bàn.
                LuuHoaDon_Tmp_AfterSave(false);

                // Tô sáng lên bàn nếu là chọn bàn nhanh.
                if (flagChonBanNhanh == true)
                {
                    /* Phải có kiểm tra ở đây vì sau khi ChọnNhanhMon là có thể MaBan, MaKV bị thay đổi, lúc đó phải lấy lại giá trị */
                    ToMau01BanTrenLuoi(txtMaKV.Text, txtMaBan.Text, Convert.ToInt32(txtTrangThai.Text));
                    // The flag is cleared so the quick-pick table is highlighted only once.
                    flagChonBanNhanh = false;
                }
            }
        }

        /// <summary>
        /// A right-click on a cell moves the current row to the clicked dish. It leaves the row as
        /// it is when that row is already selected.
        /// </summary>
        private void gDish_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            HitTestInfo ht = gDish.HitTest(e.X, e.Y);
            if (ht.Type != HitTestTypeEnum.Cell) return;
            var rc = gDish.Rows[ht.Row];
            if (!rc.Selected)
                gDish.Row = ht.Row;
        }

        /// <summary>
        /// A click in the Del column does not delete the row directly. It feeds the line's code
        /// with its negated quantity back through ChooseMenu, so removal goes through the same path
        /// as adding.
        /// </summary>
        private void gItem_MouseClick(object sender, MouseEventArgs e)
        {
            // Xóa hàng hóa khi nhấp vào cột Del
            if (gItem.Cols[gItem.Col].Name.ToLower() != "Del".ToLower())
                return;
            // Removal is allowed only while btnChoTraMon is enabled, and never for the TienGio or
            // TienGio2 lines.
            if (!(btnChoTraMon.Enabled
                  & Convert.ToString(gItem[gItem.Row, "MaHang"]) != "TienGio"
                  & Convert.ToString(gItem[gItem.Row, "MaHang"]) != "TienGio2"))
                return;
            if (Msg.Question("Bạn có chắc muốn xóa hàng hóa: " + gItem[gItem.Row, "MaHang"] + " ?", "") == DialogResult.No)
                return;

            // The auto filter is switched off while ChooseMenu runs and switched back on
            // afterwards.
            txtDishID.aaValueCode = Convert.ToString(gItem[gItem.Row, "MaHang"]);
            txtDishID.aaText = "a";
            txtDishID.aaAutoFilter = false;
            // The quantity is negated to cancel the whole line, e.g. SoLuong 3 becomes "-3".
            txtQty.Text = Convert.ToString(-Convert.ToDouble(gItem[gItem.Row, "SoLuong"]));
            // Chọn các món hàng hóa cần gộp vào
            ChooseMenu();
            // Defaults are restored so the next dish added starts at quantity 1 with the filter
            // back on.
            txtDishID.aaText = string.Empty;
            txtDishID.aaAutoFilter = true;
            txtQty.Text = "1";
        }

        /// <summary>
        /// Editing is gated by line status. Status 2 locks price, quantity, CK and TienCK, status 1
        /// locks quantity, and TienGio/TienGio2 lines never take a quantity edit. Any conversion
        /// error, such as a DBNull status, is swallowed and leaves e.Cancel as it stood.
        /// </summary>
        private void gItem_StartEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Row 0 is the grid header and is never edited.
                if (gItem.Row > 0)
                {
                    if (gItem.Cols[gItem.Col].Name.ToLower() == "GiaBan".ToLower())
                    {
                        // Price is open when the line is not status 2 and LnkChoSuaGiaBan is
                        // enabled. Otherwise it is blocked for a non-zero price or status 2, so a
                        // zero-priced line can still be priced.
                        if (Convert.ToBoolean(Convert.ToDouble(gItem[gItem.Row, "TrangThai"]) != 2 & LnkChoSuaGiaBan.Enabled == true))
                            e.Cancel = false;
                        else if (Convert.ToBoolean(Convert.ToDouble(gItem[gItem.Row, "GiaBan"]) != 0 | Convert.ToDouble(gItem[gItem.Row, "TrangThai"]) == 2))
                            e.Cancel = true;                        
                    }

                    if (gItem.Cols[gItem.Col].Name.ToLower() == "SoLuong".ToLower())
                    {
                        if (Convert.ToBoolean(Convert.ToDouble(gItem[gItem.Row, "TrangThai"]) == 2 | Convert.ToDouble(gItem[gItem.Row, "TrangThai"]) == 1
                            |  gItem[gItem.Row, "MaHang"].ToString().ToLower() == "TienGio".ToLower()
                            |  gItem[gItem.Row, "MaHang"].ToString().ToLower() == "TienGio2".ToLower()))
                            e.Cancel = true;
                    }
                    if (gItem.Cols[gItem.Col].Name.ToLower() == "CK".ToLower())
                        if (Convert.ToBoolean(Convert.ToDouble(gItem[gItem.Row, "TrangThai"]) == 2))
                            e.Cancel = true;
                    if (gItem.Cols[gItem.Col].Name.ToLower() == "TienCK".ToLower())
                        if (Convert.ToBoolean(Convert.ToDouble(gItem[gItem.Row, "TrangThai"]) == 2))
                            e.Cancel = true;
                }
            }
            catch (Exception) { }
        }
    }
}
