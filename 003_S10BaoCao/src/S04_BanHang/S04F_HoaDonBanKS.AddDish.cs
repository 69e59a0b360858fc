/*
 * Adds dishes to the open invoice's item table and handles the invoice's main actions: a new blank
 * invoice, the VIP card dialog, the kitchen ticket and the payment bill. TangSLMon prices each
 * dish for a time of day, then merges it into an unprinted row with the same code and price or
 * appends a new row, with any per-item discount applied. The printing handlers call TinhTien and
 * LuuHoaDon_Tmp around the XML writers, then move item states from 0 to 1 (kitchen) or to 2
 * (paid). They also recolour the table cell. All methods share the form's dtInfo header row, the
 * dtItem rows, and the drItem/RowItem cursor that TangSLMon leaves on the last row it touched.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Diagnostics.CodeAnalysis;
using PrineVo;
using C1.Win.C1FlexGrid;
using FastReport.Utils;
using FastReport;
using FastReport.Design;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// mon is either a key of the quick-order table dtGoiMonNhanh, which expands into each dish
        /// listed there with its own quantity, or a single dish code added with the quantity typed
        /// in txtQty.
        /// </summary>
        private void TangSLMon(string mon)
        {
            // Each match carries a component dish in MaMon and its quantity in SoLuong, so one key
            // can add several dishes at once.
            drGoiMonNhanh = dtGoiMonNhanh.Select("MaHang = '" + mon + "'");
            string MaKV = txtMaKV.Text;
            //Bản Gọi Món Nhanh Có dữ liệu
            if (drGoiMonNhanh.Length > 0)
            {
                for (int i = 0; i <= drGoiMonNhanh.Length - 1; i++)
                {
                    string strDishid = Convert.ToString(drGoiMonNhanh[i]["MaMon"]);
                    string mamon = strDishid;
                    double dGia=0;
                    // The price time is the hour and minute of the header's Field3 only when
                    // ThoiDiemLayGiaBan is 0, dtInfo has a row and Field3 reads as a date; every
                    // other case uses the current clock. For example, Field3 at 19:45 leads to
                    // GetPrice(mamon, MaKV, 19, 45).
                    if (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0)
                    {
                        if (dtInfo.Rows.Count > 0)
                        {
                            if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                            {
                                DateTime dNgayTinhGia = Convert.ToDateTime(dtInfo.Rows[0]["Field3"]);
                                int iHour = dNgayTinhGia.Hour;
                                int iMin = dNgayTinhGia.Minute;
                                // Only the hour and minute reach GetPrice, so the date part of
                                // Field3 plays no role in the price.
                                dGia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(mamon, MaKV, iHour,iMin));
                            }
                            else
                            {
                                DateTime dNgayTinhGia = DateTime.Now;
                                int iHour = dNgayTinhGia.Hour;
                                int iMin = dNgayTinhGia.Minute;
                                dGia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(mamon, MaKV, iHour, iMin));
                            }
                        }
                        else
                        {
                            DateTime dNgayTinhGia = DateTime.Now;
                            int iHour = dNgayTinhGia.Hour;
                            int iMin = dNgayTinhGia.Minute;
                            dGia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(mamon, MaKV, iHour, iMin));
                        }

                    }
                    else
                    {
                        DateTime dNgayTinhGia = DateTime.Now;
                        int iHour = dNgayTinhGia.Hour;
                        int iMin = dNgayTinhGia.Minute;
                        dGia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(mamon, MaKV, iHour, iMin));
                    }
                    // Rows merge only on the same code, state 0 and the same price. A dish priced
                    // differently at another time gets its own row, and rows already moved to
                    // state 1 or 2 by the kitchen or payment print never take more quantity.
                    DataRow[] dr = dtItem.Select("MaHang = '" + mamon + "' and TrangThai = 0 and GiaBan = " + dGia + " ");
                    if (dr.Length == 0)
                    {
                        // The row is attached to dtItem before its fields are set, and drItem
                        // keeps pointing at it after the method ends.
                        drItem = dtItem.NewRow();
                        dtItem.Rows.Add(drItem);
                        drItem["ID1"] = ID1;
                        drItem["MaHang"] = mamon;
                        DataRow[] drTenMon = dtNhomHangHangHoa.Select("MaHang = '" + mamon + "'");
                        // The name comes from the dish catalogue; if the code is not found there,
                        // the text of txtDishID is used instead.
                        drItem["TenHang"] = drTenMon.Length != 0 ? Convert.ToString(drTenMon[0]["TenHang"]) : Convert.ToString(txtDishID.aaValueName);
                        // The quantity comes from the quick-order row, not from txtQty.
                        drItem["SoLuong"] = drGoiMonNhanh[i]["SoLuong"];
                        drItem["GiaBan"] = dGia;
                        drItem["GiaTruoc"] = 0;
                        drItem["GiaVon"] = 0;
                        drItem["KhuyenMai"] = 0;
                        // Gross amount is quantity times price, computed late-bound on the boxed
                        // values, e.g. 2 × 35000 = 70000.
                        drItem["TienHang"] = Operators.MultiplyObject(drItem["SoLuong"], drItem["GiaBan"]);
                        drItem["CK"] = 0;
                        drItem["TienCK"] = 0;
                        drItem["CK2"] = 0;
                        drItem["TienCK2"] = 0;
                        // With no discount yet, the net amount equals the gross amount. The
                        // per-item discount block below may lower it.
                        drItem["ThanhTien"] = drItem["TienHang"];
                        drItem["MaKho"] = "KBH";
                        drItem["TrangThai"] = 0;
                        drItem["STTien"] = 0;
                        drItem["STCK"] = 0;
                        drItem["Huy"] = 0;
                        //Tính ck theo hàng hóa
                        if (dtChietKhauHangHoa != null && dtChietKhauHangHoa.Select(string.Format("MaHang = '{0}'", drItem["MaHang"])).Length == 1)
                        {
                            DataRow[] drCKHH = dtChietKhauHangHoa.Select(string.Format("MaHang = '{0}'", drItem["MaHang"]));
                            // STCK false means a percentage discount: CK is copied and TienCK =
                            // SoLuong × GiaBan × CK / 100, with DBNull read as 0. For example, 2 ×
                            // 35000 × 10 / 100 = 7000.
                            if (Operators.ConditionalCompareObjectEqual(drCKHH[0]["STCK"], false, false))
                            {
                                drItem["CK"] = drCKHH[0]["CK"];
                                drItem["STCK"] = false;
                                drItem["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), Interaction.IIf(Information.IsDBNull(drItem["CK"]), 0, drItem["CK"])), 100);
                            }
                            else if (Operators.ConditionalCompareObjectEqual(drCKHH[0]["STCK"], true, false))
                            {
                                drItem["TienCK"] = drCKHH[0]["TienCK"];
                                drItem["STCK"] = true;
                                if (Operators.ConditionalCompareObjectNotEqual(drItem["TienCK"], 0, false) && Operators.ConditionalCompareObjectNotEqual(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), 0, false))
                                    drItem["CK"] = Operators.DivideObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]), 100), Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])));
                            }
                            // Net = gross − TienCK, e.g. 70000 − 7000 = 63000. If STCK in the
                            // discount row is neither false nor true, TienCK stays 0 and the net
                            // equals the gross.
                            drItem["ThanhTien"] = Operators.SubtractObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]));
                        }

                    }
                    else if (dr.Length > 0)
                    {
                        // The first matching row becomes the current row through RowItem and
                        // drItem.
                        RowItem = dtItem.Rows.IndexOf(dr[0]);
                        drItem = dtItem.Rows[RowItem];
                        // The quantity is added to the row, and the discount keeps whichever form
                        // the row already holds. With a percentage, TienCK is recomputed: 3 ×
                        // 35000 = 105000 at 10% gives 10500 off, net 94500. With a fixed amount,
                        // CK is recomputed instead: 7000 on 105000 gives about 6.67%.
                        drItem["SoLuong"] = Operators.AddObject(drItem["SoLuong"], drGoiMonNhanh[i]["SoLuong"]);
                        drItem["TienHang"] = Operators.MultiplyObject(drItem["SoLuong"], drItem["GiaBan"]);
                        if (Operators.ConditionalCompareObjectEqual(drItem["STCK"], false, false))
                            drItem["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(drItem["TienHang"], drItem["CK"]), 100);
                        else
                            drItem["CK"] = Operators.DivideObject(Operators.MultiplyObject(drItem["TienCK"], 100), drItem["TienHang"]);
                        drItem["ThanhTien"] = Operators.SubtractObject(drItem["TienHang"], drItem["TienCK"]);
                    }
                }
            }
            //Bản Gọi Món Nhanh Không có dữ liệu
            else
            {
                // With no quick-order entry, mon itself is priced. The branches are written in the
                // other order but follow the same time rule as above.
                DateTime dNgayTinhGia = DateTime.Now;
                int iHour = dNgayTinhGia.Hour;
                int iMin = dNgayTinhGia.Minute;
                double dGia;
                if (Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan != 0)
                {
                    dGia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(mon, MaKV, iHour, iMin));
                }
                else
                {
                    if (dtInfo.Rows.Count > 0)
                    {
                        if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                        {
                            DateTime dNgayTinhGia1 = Convert.ToDateTime(dtInfo.Rows[0]["Field3"]);
                            int iHour1 = dNgayTinhGia1.Hour;
                            int iMin1 = dNgayTinhGia1.Minute;
                            dGia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(mon, MaKV, iHour1, iMin1));
                        }
                        else
                            dGia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(mon, MaKV, iHour, iMin));

                    }
                    else
                        dGia = TalriRo.Fields.ToDouble(BillBanHang.GetPrice(mon, MaKV, iHour, iMin));
                }

                // Uses the same merge key as the quick-order path: code, state 0 and exact price.
                DataRow[] dr1 = dtItem.Select("MaHang = '" + mon + "' and TrangThai = 0 and GiaBan = " + dGia + " ");
                if (dr1.Length == 0)
                {
                    drItem = dtItem.NewRow();
                    dtItem.Rows.Add(drItem);
                    drItem["ID1"] = ID1;
                    drItem["MaHang"] = mon;
                    // The name always comes from txtDishID here, and the quantity from txtQty.
                    drItem["TenHang"] = txtDishID.aaValueName;
                    drItem["SoLuong"] = TalriRo.Fields.ToDouble(txtQty.Text);
                    drItem["GiaBan"] = dGia;
                    drItem["GiaTruoc"] = 0;
                    drItem["GiaVon"] = 0;
                    drItem["KhuyenMai"] = 0;
                    drItem["TienHang"] = Operators.MultiplyObject(drItem["SoLuong"], drItem["GiaBan"]);
                    drItem["CK"] = 0;
                    drItem["TienCK"] = 0;
                    drItem["CK2"] = 0;
                    drItem["TienCK2"] = 0;
                    drItem["ThanhTien"] = drItem["TienHang"];
                    drItem["MaKho"] = "KBH";
                    drItem["TrangThai"] = 0;
                    drItem["STTien"] = 0;
                    drItem["STCK"] = 0;
                    drItem["Huy"] = 0;
                    //Tính ck theo hàng hóa
                    if (dtChietKhauHangHoa != null && dtChietKhauHangHoa.Select(string.Format("MaHang = '{0}'", drItem["MaHang"])).Length == 1)
                    {
                        DataRow[] drCKHH = dtChietKhauHangHoa.Select(string.Format("MaHang = '{0}'", drItem["MaHang"]));
                        if (Operators.ConditionalCompareObjectEqual(drCKHH[0]["STCK"], false, false))
                        {
                            drItem["CK"] = drCKHH[0]["CK"];
                            drItem["STCK"] = false;
                            drItem["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), Interaction.IIf(Information.IsDBNull(drItem["CK"]), 0, drItem["CK"])), 100);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(drCKHH[0]["STCK"], true, false))
                        {
                            drItem["TienCK"] = drCKHH[0]["TienCK"];
                            drItem["STCK"] = true;
                            if (Operators.ConditionalCompareObjectNotEqual(drItem["TienCK"], 0, false) && Operators.ConditionalCompareObjectNotEqual(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), 0, false))
                                drItem["CK"] = Operators.DivideObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]), 100), Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])));
                        }
                        drItem["ThanhTien"] = Operators.SubtractObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]));
                    }

                }
                else if (dr1.Length > 0)
                {
                    // An existing unprinted row at this price takes the typed quantity, and its
                    // amounts are recomputed as in the quick-order path.
                    RowItem = dtItem.Rows.IndexOf(dr1[0]);
                    drItem = dtItem.Rows[RowItem];
                    drItem["SoLuong"] = Operators.AddObject(drItem["SoLuong"], TalriRo.Fields.ToDouble(txtQty.Text));
                    drItem["TienHang"] = Operators.MultiplyObject(drItem["SoLuong"], drItem["GiaBan"]);
                    if (Operators.ConditionalCompareObjectEqual(drItem["STCK"], false, false))
                    {
                        drItem["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(drItem["TienHang"], drItem["CK"]), 100);
                    }
                    else
                    {
                        drItem["CK"] = Operators.DivideObject(Operators.MultiplyObject(drItem["TienCK"], 100), drItem["TienHang"]);
                    }

                    drItem["ThanhTien"] = Operators.SubtractObject(drItem["TienHang"], drItem["TienCK"]);
                }
            }
        }

        /// <summary>
        /// Returns the karaoke area list straight from a stored procedure that takes no parameters.
        /// </summary>
        public DataTable DanhSachBanKaraoke()
        {
            return PrineVo.Db.ProcReturnTable("S00S_LayDSKhuVucKaraoke");
        }

        /// <summary>
        /// Loads the invoice with the key "Nothing". When no header row comes back, it clears the
        /// controls, switches to PrivateMode, adds a blank header row and draws new IDs through
        /// GetID1 and GetID2.
        /// </summary>
        private void NewMode()
        {
            GetData("Nothing", ref dtInfo, ref dtItem, ref dtReturnInfo, ref dtReturnItem, false);

            if (dtInfo.Rows.Count == 0)
            {
                RefreshDataControl();
                Mode = Status_Form.PrivateMode;
                drInfo = dtInfo.NewRow();
                dtInfo.Rows.Add(drInfo);
                GetID1();
                GetID2();
            }
            // Redraw stays off while the grid is rebound and both grids are formatted, then it is
            // turned back on so the grid repaints once.
            gItem.Redraw = false;
            gItem.DataSource = dtItem;
            FormatGrid_Item();
            FormatGrid_Return();
            gItem.Redraw = true;
            // The caption shows the table code and the area name, joined by " - ".
            Label6.Text = txtMaBan.Text + " - " + txtAreaName.Text;
            ToMauBanTrenLuoi();
        }

        private void btnMoRong_Click(object sender, EventArgs e)
        {
            pnlMoRong.Toggle();
        }

        /// <summary>
        /// Opens the VIP card dialog with the current card, the invoice state and the discount-edit
        /// permission. The dialog reports its choice through FrmTheVip_ppAfterSelectTheVip.
        /// </summary>
        private void btnTheVip_Click(object sender, EventArgs e)
        {
            S04_BanHang.ThuNgan.FrmThongTinTheVip f = new S04_BanHang.ThuNgan.FrmThongTinTheVip();
            f.ppAfterSelectTheVip += new S04_BanHang.ThuNgan.FrmThongTinTheVip.AfterSelectTheVipEventHandler(this.FrmTheVip_ppAfterSelectTheVip);
            f.ppMaTheVip = this.MaTheVip;
            f.ppTrangThai = TalriRo.Fields.ToInt(txtTrangThai.Text);
            f.ppSuaCKSauKhiInHD = LnkSuaCKSauKhiInHD.Enabled;

            // The dialog's top is placed one dialog height above the converted Y of the button
            // location, so its bottom edge sits at that point.
            Point p = this.PointToClient(btnTheVip.Location);
            f.StartPosition = FormStartPosition.Manual;

            f.Left = p.X;
            f.Top = p.Y - f.Height;

            f.ShowDialog();
        }

        /// <summary>
        /// Stores the chosen card and puts its discount into txtCK. It then runs txtCK_Leave so the
        /// same handling as leaving the discount box applies.
        /// </summary>
        void FrmTheVip_ppAfterSelectTheVip(string maTheVip, string mucCK)
        {
            this.MaTheVip = maTheVip;
            txtCK.Text = mucCK;
            txtCK_Leave(null,null);
        }

        /// <summary>
        /// Prints the kitchen ticket for dishes still in state 0. Amounts are recalculated and
        /// saved, and the ticket XML is written before any state changes. If the writer returns
        /// false, no row is marked.
        /// </summary>
        private void btnInCheBien_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtItem.Rows.Count == 0)
                {
                    PrineVo.Views.Msg.Warning("Bạn chưa chọn món, nhấp đôi chuột vào món để chọn!");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                this.TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);

                LuuHoaDon_Tmp();
                LuuHoaDon_Tmp_AfterSave();
                if (!WriteXML_PhieuCheBien()) return;

                bool flag = false;
                try
                {
                    foreach (DataRow dr in dtItem.Rows)
                    {
                        // Deleted and detached rows are skipped because their fields cannot be
                        // read; only state 0 rows move to state 1.
                        if (!(dr.RowState.Equals(DataRowState.Deleted)) && !(dr.RowState.Equals(DataRowState.Detached)) && Operators.ConditionalCompareObjectEqual(dr["TrangThai"], 0, false))
                        {
                            dr["TrangThai"] = 1;
                            flag = true;
                        }
                    }
                }
                finally
                {
                }

                // The header moves from 0 to 1 only if something new was sent; a header already in
                // state 1 or 2 keeps its state.
                if (flag && TalriRo.Fields.ToDouble(txtTrangThai.Text, 0) == 0)
                {
                    txtTrangThai.Text = "1";
                    dtInfo.Rows[0]["TrangThai"] = 1;
                }
                // A table picked through quick selection is recoloured by area and table code, and
                // the flag is cleared. Otherwise the cell at iTableRow and iTableCol is
                // recoloured.
                if (flagChonBanNhanh)
                {
                    ToMau01BanTrenLuoi(txtMaKV.Text, txtMaBan.Text, Convert.ToInt32(txtTrangThai.Text));
                    flagChonBanNhanh = false;
                }
                else
                    SetColorTable(iTableRow, iTableCol, Convert.ToInt32(txtTrangThai.Text), "", "");

                // The second save stores the state 1 values set above.
                this.LuuHoaDon_Tmp();
                this.LuuHoaDon_Tmp_AfterSave();

                Cursor = Cursors.Default;
                txtDishID.Focus();
            }
            catch (Exception exp)
            {
                this.Cursor = Cursors.Default;
                PrineVo.Views.Msg.Warning("Không xuất được phiếu chế biến. Đề nghị vào Danh Mục Nhóm Món để kiểm tra lại dữ liệu hoặc máy in!\r\n", exp);
                return;
            }
        }

        /// <summary>
        /// Prints the payment bill. When LnkInCheBienRoiInThanhToan is enabled, every dish must
        /// already be past state 0, so the kitchen ticket comes first. An invalid area printer
        /// opens the area list instead.
        /// </summary>
        public void btnF9_Click(object sender, EventArgs e)
        {
            if (LnkInCheBienRoiInThanhToan.Enabled && dtItem.Select("TrangThai = 0").Length > 0)
            {
                PrineVo.Views.Msg.Warning("User phải in chế biến trước khi in hóa đơn.");
                return;
            }
            string printer = BillBanHang.GetPrinter_Area(txtMaKV.Text);
            if (!PrineVo.PrinterSetting.IsPrinterValid(printer))
            {
                PrineVo.Views.Msg.Warning("Máy in [" + printer + "] không hiệu lực, đề nghị vào danh mục khu vực kiểm tra lại máy in.");

                S00_DanhMuc.S00F_KhuVuc f = new S00_DanhMuc.S00F_KhuVuc();
                f.ShowDialog();
                return;
            }

            // ExeNoTran supplies dbe; the explicit transaction below covers only the ID2 lookups.
            PrineVo.Db.ExeNoTran(dbe =>
            {
                try
                {
                    //Mặc định NV lập phiếu
                    if (cboMaNVLap.aaValueCode.ToString().Trim().Length == 0)
                    {
                        cboMaNVLap.aaValueCode = PrineVo.GlobalRequest.Request.User;
                    }

                    if (dtItem.Rows.Count == 0)
                        return;
                    // Unless reprinting is enabled, at least one dish must not yet be paid (state
                    // other than 2).
                    if (this.LnkChoInLaiPhieu.Enabled == false && dtItem.Select("TrangThai<>2").Length == 0)
                    {
                        PrineVo.Views.Msg.Warning("Bạn chưa chọn món, nhấp đôi chuột vào món để chọn!");
                        Cursor = Cursors.Default;
                        return;
                    }

                    // txtField1 counts calls that get this far: empty text counts as 0, so ""
                    // becomes "1" and "1" becomes "2". The count rises before the hourly-charge
                    // check, so a call that stops there has already raised it.
                    if (txtField1.Text.Trim().Length == 0)
                        txtField1.Text = "0";
                    txtField1.Text = Convert.ToString(Convert.ToInt32(Interaction.IIf(Information.IsDBNull(txtField1.Text), 0, txtField1.Text)) + 1);

                    // With hourly charging on, a TienGio row must already be in the items.
                    if (chkTinhGio.Checked == true && dtItem.Select("MaHang = 'TienGio'").Length == 0)
                    {
                        PrineVo.Views.Msg.Warning("Bạn chưa tính tiền giờ cho bàn(phòng) đang chọn.");
                        Cursor = Cursors.Default;
                        return;
                    }

                    Cursor = Cursors.WaitCursor;
                    TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);

                    dbe.BeginTransaction();

                    //Nếu hiệ đang xem hóa đơn cũ (TrangThai = 2) thì Không cần lấy ID2 mới để gán => Muốn giữ nguyên ID2.
                    if (Operators.ConditionalCompareObjectNotEqual(dtInfo.Rows[0]["TrangThai"], 2, false))
                    {
                        //Tránh trường hợp 2 máy bán hàng Tính tiền cùng lúc, dẫn đến trùng khóa.

                        for (int i = 0; i <= 5; i++)
                        {
                            GetID2();
                            //1. Kiểm tra Document code đã nhập chưa? Nếu ĐK1 hoặc ĐK 2 false => ID2 đã trùng!
                            //ĐK1
                            DataTable dtCheck1 = dbe.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO_tmp where ID2 = @ID2 and TrangThai = 2",
                                                                           "@ID2", SqlDbType.NVarChar, ID2);
                            if (dtCheck1.Rows.Count > 0)
                            {
                                TangID2();
                            }
                            else if (dtCheck1.Rows.Count == 0)
                            {
                                DataTable dtCheck2 = dbe.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO where ID2 = @ID2", //Tìm kiếm toàn bộ hóa đơn (Đã duyệt và ko duyệt)
                                                                               "@ID2", SqlDbType.NVarChar, ID2);
                                if (dtCheck2.Rows.Count > 0)
                                {
                                    TangID2();
                                }
                                else
                                {
                                    break; //---> Nếu pass 2 đk trên ==> ID2 đúng.
                                }
                            }
                        }//for.
                    }

                    // The commit ends the transaction that covered the lookups; the saves below
                    // run outside it.
                    dbe.Commit();


                    // The invoice is saved with the chosen ID2 before any bill is written.
                    LuuHoaDon_Tmp();



                    if (Bill_Modules.Bill_BanHang.BillThamSo.Message_InHoaDon == 1)
                    {
                        switch (PrineVo.Views.Msg.Question("BẠN CÓ MUỐN IN HÓA ĐƠN ? " +
                                                                 "\r\nChọn Yes: In hóa đơn và lưu." +
                                                                 "\r\nChọn No: Không in hóa đơn và lưu." +
                                                                 "\r\nChọn Cancel: Bỏ qua 2 trường hợp trên.",
                                                                 ""))
                        {
                            // No saves as paid without printing; Cancel, or any other answer,
                            // leaves without saving.
                            case DialogResult.Yes:
                                // If the payment XML cannot be written, the method leaves before
                                // the paid save and the state change.
                                if (!WriteXML_PhieuThanhToan()) return;
                                break;
                            case DialogResult.No:
                                break;
                            default:
                                Cursor = Cursors.Default;
                                return;
                        }
                    }
                    else
                    {
                        if (!WriteXML_PhieuThanhToan()) return;
                    }
                    // The bill time is stamped only once and only if the column exists, so a
                    // reprint keeps the first time.
                    if (dtInfo.Columns.IndexOf("GioInBill") >= 0 && Information.IsDBNull(dtInfo.Rows[0]["GioInBill"]))
                    {
                        dtInfo.Rows[0]["GioInBill"] = DateTime.Now;
                    }
                    // With this setting, sales are credited to the user who prints the bill.
                    if (Bill_Modules.Bill_BanHang.BillThamSo.GhiNhanDoanhSoUserInHoaDon == 1 && Operators.CompareString(BillBanHang.strNVDangNhap, "", false) != 0)
                    {
                        cboMaNVLap.aaValueCode = PrineVo.GlobalRequest.Request.User;
                    }


                    // Saves with the true flag, then runs the after-save step, before the rows are
                    // marked paid.
                    LuuHoaDon_Tmp(true);
                    LuuHoaDon_Tmp_AfterSave();

                    // Every live row, including ones printed earlier, becomes state 2.
                    foreach (DataRow drow in dtItem.Rows)
                    {
                        if (!(drow.RowState.Equals(DataRowState.Deleted)) & !(drow.RowState.Equals(DataRowState.Detached)))
                        {
                            drow["TrangThai"] = 2;
                        }
                    }
                    txtTrangThai.Text = Convert.ToString(2);

                    txtField2.Enabled = false;



                    //Tô màu lại bàn vừa mới thanh toán xong theo yêu cầu Sale.
                    if (flagChonBanNhanh)
                    {
                        ToMau01BanTrenLuoi(txtMaKV.Text, txtMaBan.Text, 2);
                        flagChonBanNhanh = false;
                    }
                    else
                    {
                        this.SetColorTable(iTableRow, iTableCol, 2, "", "");
                    }

                    // Returned-item header rows take the invoice's ID2 so they link to it.
                    foreach (DataRow dr in dtReturnInfo.Rows)
                    {
                        dr["ID2"] = dtInfo.Rows[0]["ID2"];
                    }
                    // This save stores the state 2 values and the ID2 copied into the returns.
                    LuuHoaDon_Tmp();
                    LuuHoaDon_Tmp_AfterSave();

                    // After payment, the surcharge and discount boxes stay editable only while
                    // LnkSuaCKSauKhiInHD is enabled.
                    if (TalriRo.Fields.ToDouble(txtTrangThai.Text) == 2)
                    {
                        //Quy định không cho phép chỉnh sửa Phụ thu, Chiết khấu khi in hóa đơn.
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

                    Cursor = Cursors.Default;
                    txtDishID.Focus();

                    // When LuuPhieuKhiInHD is 1, printing continues straight into btnF4_Click.
                    if (Bill_Modules.Bill_BanHang.BillThamSo.LuuPhieuKhiInHD != 1)
                    {
                        return;
                    }
                    this.btnF4_Click(null, null);
                }
                catch (Exception exp)
                {
                    // A rollback error is reported on its own, so the main payment error is still
                    // shown after it.
                    try
                    { dbe.Rollback(); }
                    catch (Exception exp1)
                    { PrineVo.Views.Msg.LoadDataError(exp1); }
                    Cursor = Cursors.Default;
                    PrineVo.Views.Msg.Error("Không xuất được phiếu thanh toán. Đề nghị vào Danh Mục Khu Vực để kiểm tra lại dữ liệu hoặc máy in!\r\n", exp);
                    return;
                }
            });
        }
    }
}
