/*
 * Drives the sales-invoice form's buttons, hotkeys and field events, moving each order through
 * kitchen slip, bill and final save. Items carry a TrangThai that goes from 0 to 1 when the
 * kitchen slip is printed and to 2 when the bill is printed, and the header row in dtInfo follows
 * the same values. Almost every handler first recalculates totals with TinhTien and then saves a
 * temporary copy with LuuHoaDon_Tmp(false) followed by LuuHoaDon_Tmp_AfterSave. btnF9_Click checks
 * the order, reserves a free ID2 inside a database transaction, prints, copies the temporary data
 * to the main tables and recolours the table. btnF4_Click sets the advance amount, validates,
 * saves for good and clears the table selection.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using TalriRo;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using S04_BanHang.ThuNgan;
using FastReport;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
        #region " FUNCTION "
        /// <summary>
        /// Returns the karaoke area list exactly as the stored procedure S00S_LayDSKhuVucKaraoke
        /// gives it, with no filtering here.
        /// </summary>
        public DataTable DanhSachBanKaraoke()
        {
            return Db.ProcReturnTable("S00S_LayDSKhuVucKaraoke");
        }
        private void NewMode()
        {
            // Loads the invoice for the "Nothing" key. A new header row is built only when that
            // load leaves dtInfo empty.
            GetData("Nothing", false);
            // With no existing header, the form switches to Create mode and adds one new row
            // carrying fresh ID1 and ID2 values, so later code can read dtInfo.Rows[0].
            if (dtInfo.Rows.Count == 0)
            {
                RefreshDataControl();
                Mode = Status_Form.Create;
                drInfo = dtInfo.NewRow();
                GetID1();
                GetID2();
                dtInfo.Rows.Add(drInfo);
            }

            // Drawing is paused on both grids while their data sources are swapped and formatted,
            // then turned back on, so each grid repaints once.
            gItem.Redraw = false;
            gReturn.Redraw = false;
            gItem.DataSource = dtItem;
            FormatGrid_Item();
            gReturn.DataSource = dtReturnItem;
            FormatGrid_Return();
            gItem.Redraw = true;
            gReturn.Redraw = true;

            // The header label shows the table code and area name joined by " - ".
            lblCurrentBanKhuVuc.Text = txtMaBan.Text + " - " + txtAreaName.Text;
            ToMauBanTrenLuoi();
        }

        #endregion " FUNCTION "

        #region " Control's Event "

        private void btnMoRong_Click(object sender, EventArgs e)
        {
            // Toggles the extra-options panel and centres it on the form. With a form width of
            // 1000 and a panel width of 400, X = 500 - 200 = 300.
            pnlMoRong.Visible = !pnlMoRong.Visible;
            pnlMoRong.Location = new Point((int)Math.Round(Width / 2.0 - pnlMoRong.Width / 2.0d), (int)Math.Round(Height / 2.0 - pnlMoRong.Height / 2.0d));
            pnlMoRong.BringToFront();
        }

        private void btnTheVip_Click(object sender, EventArgs e)
        {
            // Opens the VIP card form without blocking. The chosen card comes back through
            // FrmTheVip_ppAfterSelectTheVip, and the current order status and
            // edit-discount-after-bill permission are passed in first.
            FrmThongTinTheVip frm = new FrmThongTinTheVip();
            frm.ppAfterSelectTheVip += new FrmThongTinTheVip.AfterSelectTheVipEventHandler(FrmTheVip_ppAfterSelectTheVip);
            frm.ppMaTheVip = MaTheVip;
            frm.ppTrangThai = Fields.ToInt(txtTrangThai.Text, 0);
            frm.ppSuaCKSauKhiInHD = LnkSuaCKSauKhiInHD.Enabled;
            Point p = PointToClient(this.btnTheVip.Location);
            frm.StartPosition = FormStartPosition.Manual;
            // Centres the popup horizontally on point p and puts its bottom edge at p.Y, so it
            // opens above that point.
            frm.Left = p.X - frm.Width / 2;
            frm.Top = p.Y - frm.Height;
            frm.Show();
        }

        private void FrmTheVip_ppAfterSelectTheVip(string maTheVip, string mucCK)
        {
            MaTheVip = maTheVip;
            // The selected card's discount level goes into txtCK. Calling txtCK_Leave then
            // recalculates and saves, as if the user had typed the value and left the field.
            txtCK.Text = mucCK;
            txtCK_Leave(null, null);
        }

        private void btnInCheBien_Click(object sender, EventArgs e)
        {
            // Stops with a warning when no item has been chosen.
            if (dtItem.Rows.Count == 0) { Msg.Warning("Bạn chưa chọn món, nhấp đôi chuột vào món để chọn!"); return; }

            try
            {
                Cursor = Cursors.WaitCursor;

                //Tinh cac somary
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);

                // Saves the temporary copy before the kitchen slip is written. If
                // WriteXML_PhieuCheBien returns false, the method returns before any item statuses
                // change.
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave();
                if (WriteXML_PhieuCheBien() == false) return;

                //S1: Cập nhật các món trên grid
                Boolean flagInCheBien = false;
                // Every live item still at status 0 goes to 1 (sent to kitchen). Rows that are
                // Deleted or Detached are skipped because their fields cannot be read.
                foreach (DataRow dr in dtItem.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached && Operators.ConditionalCompareObjectEqual(dr["TrangThai"], 0, false))
                    {
                        dr["TrangThai"] = 1;
                        flagInCheBien = true;
                    }
                }
                // The header moves from 0 to 1 only when at least one item changed here and the
                // header was still 0. A header already at 1 or 2 is left alone.
                if ((flagInCheBien) && (Fields.ToDouble(txtTrangThai.Text, 0) == 0))
                {
                    txtTrangThai.Text = "1";
                    dtInfo.Rows[0]["TrangThai"] = 1;
                }

                //S2: Cập nhật màn hình
                if (flagChonBanNhanh == true)
                {
                    // A table picked through the quick-select path is recoloured by area and table
                    // code, and the flag is reset. Otherwise the grid cell at iTableRow, iTableCol
                    // is recoloured.
                    ToMau01BanTrenLuoi(txtMaKV.Text, txtMaBan.Text, Convert.ToInt32(txtTrangThai.Text));
                    flagChonBanNhanh = false;
                }
                else
                {
                    SetColorTable(iTableRow, iTableCol, Convert.ToInt32(txtTrangThai.Text));
                }

                // Saves again so the new status 1 values reach the temporary tables.
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave();

                Cursor = Cursors.Default;
                txtDishID.Focus();
            }
            catch (Exception ex)
            {
                // Any failure restores the cursor and shows one warning that includes the
                // exception.
                Cursor = Cursors.Default;
                Msg.Warning("Không xuất được phiếu chế biến. Đề nghị vào Danh Mục Nhóm Món để kiểm tra lại dữ liệu hoặc máy in!\r\n", ex);
            }
        }

        #region "tooltip hoteky cac hotkey"

        public void btnF9_Click(object sender, EventArgs e)
        {
            // When this setting is on, the bill cannot be printed while any item is still at
            // status 0.
            if (LnkInCheBienRoiInThanhToan.Enabled == true)
            {
                DataRow[] foundRows2;
                foundRows2 = (dtItem.Select("TrangThai = 0"));
                if (foundRows2.Length != 0)
                {
                    Msg.Warning("User phải in chế biến trước khi in hóa đơn.");
                    return;
                }
            }

            // Kiem tra may in
            string strPrinter = BillBanHang.GetPrinter_Area(txtMaKV.Text);
            // The bill printer comes from the order's area. If it is not valid, the area catalog
            // opens as a dialog and printing is abandoned.
            if (!PrinterSetting.IsPrinterValid(strPrinter))
            {
                Msg.Warning("Máy in [" + strPrinter + "] không hiệu lực, đề nghị vào danh mục khu vực kiểm tra lại máy in.");
                (new S00_DanhMuc.S00F_KhuVuc()).ShowDialog();
                return;
            }

            //Neu chua co nhan vien lap => lay nhan vien dang nhap
            if (cboMaNVLap.aaValueCode.ToString().Trim().Length == 0)
                cboMaNVLap.aaValueCode = GlobalRequest.Request.EmpID;

            // Kiem tra so rows
            if (dtItem.Rows.Count == 0) return;

            // Neu dang o chế độ in lai theo is moi
            if (LnkChoInLaiPhieu.Enabled == false)
            {
                DataRow[] foundRows;
                // Unless reprint mode is on, at least one item must not yet be billed (status
                // other than 2). Otherwise there is nothing new to print.
                foundRows = dtItem.Select("TrangThai<>2");
                if (foundRows.Length == 0)
                {
                    Msg.Warning("Bạn chưa chọn món, nhấp đôi chuột vào món để chọn!");
                    Cursor = Cursors.Default;
                    return;
                }
            }

            // dem in
            if (txtField1.Text.Trim().Length == 0) txtField1.Text = "0";
            txtField1.Text = Convert.ToString(Convert.ToInt32(Interaction.IIf(Information.IsDBNull(txtField1.Text), 0, txtField1.Text)) + 1);

            // With hourly billing on, the order must already hold a 'TienGio' item before the bill
            // can be printed.
            if (chkTinhGio.Checked)
            {
                DataRow[] foundRows1;
                foundRows1 = dtItem.Select("MaHang = 'TienGio'");
                if (foundRows1.Length == 0)
                {
                    Msg.Warning("Bạn chưa tính tiền giờ cho bàn(phòng) đang chọn.");
                    Cursor = Cursors.Default;
                    return;
                }
            }

            txtField1.Text = Convert.ToString(Convert.ToInt32(Interaction.IIf(Information.IsDBNull(txtField1.Text), 0, txtField1.Text)) + 1);

            // Da kiẻm tra hết các trường hợp rồi. Không còn gì nữa
            Cursor = Cursors.WaitCursor;

            //Tinh cac somary
            TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);

            // The transaction covers only the ID2 lookups below and is committed before any saving
            // begins.
            using (DbExecutor dt = Db.NewExecutor())
            {
                try
                {
                    dt.BeginTransaction();

                    //S0 kiem tra ID2 hien hanh
                    if (Operators.ConditionalCompareObjectNotEqual(dtInfo.Rows[0]["TrangThai"], 2, false))
                    {
                        int n = 0;
                        // On each pass GetID2 refreshes txtID2. A clash calls TangID2 with the
                        // open executor and tries again, and a free value breaks out. The loop
                        // ends after at most six passes, when n reaches 6.
                        do
                        {
                            GetID2();
                            DataTable tbl = dt.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO_tmp where ID2 = @ID2 and TrangThai = 2", "@ID2", System.Data.SqlDbType.NVarChar, txtID2.Text);
                            if (tbl.Rows.Count > 0) { TangID2(dt); }
                            else
                            {
                                if (tbl.Rows.Count == 0)
                                {
                                    DataTable tbl2 = dt.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO where ID2 = @ID2", "@ID2", System.Data.SqlDbType.NVarChar, txtID2.Text);
                                    if (tbl2.Rows.Count > 0) { TangID2(dt); }
                                    else
                                        break;
                                }
                            }
                            n++;
                        }
                        while (!(n > 5));
                    }

                    dt.Commit();

                    //S1: Ghi tam thong tin hien tai vao tmp
                    LuuHoaDon_Tmp(false);

                    //S2: Xuat hoa don
                    if (Bill_Modules.Bill_BanHang.BillThamSo.Message_InHoaDon == 1)
                    {
                        // When Message_InHoaDon is 1 the user chooses. Yes prints, No skips
                        // printing but still saves below, and Cancel stops. Without that setting
                        // the bill always prints.
                        switch (Msg.Question("BẠN CÓ MUỐN IN HÓA ĐƠN ? " +
                                "\r\nChọn Yes: In hóa đơn và lưu." +
                                "\r\nChọn No: Không in hóa đơn và lưu." +
                                "\r\nChọn Cancel: Bỏ qua 2 trường hợp trên.", ""))
                        {
                            case DialogResult.Yes:
                                // If writing the bill fails, the method returns at once and the
                                // steps that mark the order as billed do not run.
                                if (WriteXML_PhieuThanhToan() == false) return;
                                break;
                            case DialogResult.Cancel:
                                Cursor = Cursors.Default;
                                return;
                        }
                    }
                    else
                    {
                        if (WriteXML_PhieuThanhToan() == false)  return;
                    }

                    //S3: Ghi nhan thoi diem in bill
                    if (dtInfo.Columns.IndexOf("GioInBill") >= 0 && Information.IsDBNull(dtInfo.Rows[0]["GioInBill"]))
                        dtInfo.Rows[0]["GioInBill"] = DateTime.Now;

                    //S4: Ghi nhan doanh so User in hoa don. Neu thu ngan in hoa don
                    if ((Bill_Modules.Bill_BanHang.BillThamSo.GhiNhanDoanhSoUserInHoaDon == 1) && (Operators.CompareString(BillBanHang.strNVDangNhap, "", false) != 0))
                    {
                        cboMaNVLap.aaValueCode = BillBanHang.strNVDangNhap;
                    }

                    //S5: Do nội dung TMP sang tới các Table chính
                    LuuHoaDon_Tmp(true);

                    //S6: Cập nhật các món trên grid
                    LuuHoaDon_Tmp_AfterSave();
                    // After the move to the main tables, every live item is marked billed (2). The
                    // form status becomes 2 and txtField2 is locked.
                    foreach (DataRow dr in dtItem.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                            dr["TrangThai"] = 2;
                    }
                    txtTrangThai.Text = Convert.ToString(2);
                    txtField2.Enabled = false;

                    //S7: Cập nhật màn hình
                    if (flagChonBanNhanh == true)
                    {
                        // Recolours the table as billed, by the same quick-select or grid-cell
                        // rule used for the kitchen slip.
                        ToMau01BanTrenLuoi(txtMaKV.Text, txtMaBan.Text, 2);
                        flagChonBanNhanh = false;
                    }
                    else
                    {
                        SetColorTable(iTableRow, iTableCol, 2);
                    }

                    // Cap nhat ID2 cho cac bill tra ve
                    foreach (DataRow dr in dtReturnInfo.Rows)
                    {
                        // Returned-item headers take the invoice's ID2 so they stay linked to the
                        // bill just printed.
                        dr["ID2"] = dtInfo.Rows[0]["ID2"];
                    }

                    LuuHoaDon_Tmp(false);
                    LuuHoaDon_Tmp_AfterSave();

                    // Once billed, the service-fee and discount fields stay editable only when the
                    // edit-after-bill permission link is enabled.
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
                    Cursor = Cursors.Default;
                    txtDishID.Focus();

                    // Luu phieu khi in hoa don
                    if (Bill_Modules.Bill_BanHang.BillThamSo.LuuPhieuKhiInHD == 1)
                        this.btnF4_Click(null, null);
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Rollback errors are only logged, so the user still sees the original
                        // error message below.
                        dt.Rollback();
                    }
                    catch (Exception exRollback)
                    {
                        Msg.LogError(exRollback);
                    }
                    Cursor = Cursors.Default;
                    Msg.Error("Không xuất được phiếu thanh toán. Đề nghị vào Danh Mục Khu Vực để kiểm tra lại dữ liệu hoặc máy in!\r\n", ex);
                }
            }
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            // Sets the advance amount. With GhiNhanCongNo at 0 it is the full total. Otherwise it
            // is the cash given, capped at the total: a total of 300000 with 200000 given gives
            // 200000. If no cash was entered, txtTamUng keeps its value.
            if (Bill_Modules.Bill_BanHang.BillThamSo.GhiNhanCongNo == 0)
            {
                txtTamUng.Text = txtTongTien.Text;
            }
            else if ((txtField4.Text.Length > 0) & Fields.ToDouble(txtField4.Text, 0d) >= Fields.ToDouble(txtTongTien.Text, 0d))
            {
                txtTamUng.Text = txtTongTien.Text;
            }
            else if ((txtField4.Text.Length > 0) & Fields.ToDouble(txtField4.Text, 0d) < Fields.ToDouble(txtTongTien.Text, 0d))
            {
                txtTamUng.Text = txtField4.Text;
            }

            string strMess;
            // CheckDataBeforeToSave returns an empty string when the data is valid. Any other text
            // is shown and blocks the save.
            strMess = CheckDataBeforeToSave();
            if (Operators.CompareString(strMess, "", false) != 0)
            {
                Msg.Warning(strMess);
                return;
            }

            //Neu luu truoc khi thanh toan

            if (cboMaNVLap.aaValueCode.ToString().Trim().Length == 0)
            {
                cboMaNVLap.aaValueCode = BillBanHang.strNVDangNhap;
                dtInfo.Rows[0]["MaNVLap"] = BillBanHang.strNVDangNhap;
            }

            Cursor = Cursors.WaitCursor;

            //Tinh cac somary
            TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            // Stamps the save time and writes the advance amount. An empty payment type becomes
            // "TM" and an empty customer becomes "KhachLe", on the sale header and on the first
            // return header if there is one.
            dtInfo.Rows[0]["GioLuuPhieu"] = DateTime.Now;
            dtInfo.Rows[0]["KhoaSo"] = false;
            dtInfo.Rows[0]["TamUng"] = txtTamUng.Text;
            if (dtInfo.Rows[0]["LoaiThanhToan"].ToString().Trim().Length == 0) dtInfo.Rows[0]["LoaiThanhToan"] = "TM";
            if (dtInfo.Rows[0]["MaKH"].ToString().Trim().Length == 0) dtInfo.Rows[0]["MaKH"] = "KhachLe";
            if (dtReturnInfo.Rows.Count > 0)
                if (dtReturnInfo.Rows[0]["MaKH"].ToString().Trim().Length == 0) dtReturnInfo.Rows[0]["MaKH"] = "KhachLe";

            // After the final save the form is refreshed and the table and area are cleared, ready
            // for the next order.
            LuuHoaDon();
            LnkRefresh_LinkClicked(null, null);
            txtMaKV.Text = "";
            txtMaBan.Text = "";
            lblCurrentBanKhuVuc.Text = "-";
            Cursor = Cursors.Default;
            txtDishID.Focus();
        }

        private void btnKMai_Click(object sender, EventArgs e)
        {
            // Once any item is billed, choosing a promotion needs the edit-after-bill permission.
            if (dtItem.Select("TrangThai = 2").Length != 0 && !LnkSuaCKSauKhiInHD.Enabled)
            {
                Msg.Warning("User đăng nhập không đủ quyền \r\n  để chiết khấu sau khi bàn đã in hóa đơn.");
                return;
            }

            if (dtCTKM.Rows.Count == 0)
            {
                Msg.Warning("Rất tiếc, không có chương trình khuyến mãi trong thời điểm hiện tại.");
                return;
            }

            FormSearch sfCTKM = new FormSearch();
            sfCTKM.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(sfCTKM_aaItemSelected);
            // Captions and widths are pipe-separated and matched by position. A width of 0 hides
            // the ID1 and promotion-type columns. When there is exactly one promotion, its ID1 is
            // preselected, and the pick is handled in sfCTKM_aaItemSelected.
            sfCTKM.A_LoadInfo(dtCTKM, "Ưu tiên|ID1|Mã KM|Tên KM|Ngày BD|Đến hết ngày|Loại KM|Tên loại KM", "70|0|100|150|100|100|0|250", "CHON CHUONG TRINH KHUYEN MAI", Convert.ToString(Interaction.IIf(dtCTKM.Rows.Count == 1, dtCTKM.Rows[0]["ID1"], "")), "ID1|ID2|TenKM|TenLoaiKM");
            sfCTKM.ShowDialog();
            txtDishID.Focus();
        }

        public void btnF8_Click(object sender, EventArgs e)
        {
            try
            {
                if (Msg.Question("Bạn có muốn xuất báo cáo nhanh không?") == DialogResult.No) return;
                DataSet ds = new DataSet();
                DataTable tblCompany = DbFuncs.GetCompanyInfo();

                // phan nay de tinh toan doanh thu
                DataTable tbl11 = BillBanHang.GetReport_Fast(DateTime.Now, BillBanHang.strNVDangNhap, 0);
                DataTable tbl12;
                tbl12 = (BillBanHang.GetReport_Fast(DateTime.Now, BillBanHang.strNVDangNhap, 1));
                if (tbl12.Rows.Count == 0)
                {
                    Msg.Warning("Không có dữ liệu xuất báo cáo.");
                    return;
                }
                // An empty revenue table gets one blank row so the report still has an Info record
                // to bind.
                if (tbl11.Rows.Count == 0)
                {
                    DataRow dr = tbl11.NewRow();
                    tbl11.Rows.Add(dr);
                }

                // The table names "Info" and "DiaChi" must match the data source names in
                // rptGetReport_Fast.frx, because GetDataSource looks them up by name.
                tbl11.TableName = "Info";
                tblCompany.TableName = "DiaChi";

                ds.Tables.Add(tbl11);
                ds.Tables.Add(tblCompany);

                // Tạo báo cáo
                Report rpt = new Report();
                string filename = ReportUtils.GetReportFile("rptGetReport_Fast.frx");
                rpt.Load(filename);

                // chú ý phải add dữ liệu vào lại theo đúng các biến.
                rpt.RegisterData(ds);
                // Each registered table is enabled by name so the report template can use it. The
                // print dialog is shown before printing.
                for (int i = 0; i <= ds.Tables.Count - 1; i++)
                {
                    rpt.GetDataSource(ds.Tables[i].TableName).Enabled = true;
                }

                rpt.PrintSettings.ShowDialog = true;
                rpt.Print();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        #endregion "tooltip hoteky cac hotkey"

        private void btnGomNhom_Click(object sender, EventArgs e)
        {
            // Collapses every group node in the dish grid, starting after the fixed header rows.
            // Plain rows are left as they are.
            for (int i = gDish.Rows.Fixed; i <= gDish.Rows.Count - 1; i++)
            {
                Row r = gDish.Rows[i];
                if (r.IsNode) r.Node.Expanded = false;
            }
        }

        private void btnHienThiMon_Click(object sender, EventArgs e)
        {
            // Expands every group node in the dish grid, the reverse of btnGomNhom_Click.
            for (int i = gDish.Rows.Fixed; i <= gDish.Rows.Count - 1; i++)
            {
                Row r = gDish.Rows[i];
                if (r.IsNode) r.Node.Expanded = true;
            }
        }

        private void btnKetCa_Click(object sender, EventArgs e)
        {           //Ket chuyen ca lam viec
            (new S04F_KetChuyenCaLamViec(this)).ShowDialog();
        }

        /// <summary>
        /// On close, an open invoice that has items, returns or hourly billing is saved to the
        /// temporary tables. Errors are only logged, so closing is never blocked.
        /// </summary>
        private void S04F_HoaDonBan02_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Operators.CompareString(txtID1.Text, "", false) != 0)
                {
                    if (dtInfo.Rows.Count > 0 && (dtItem.Rows.Count > 0 || dtReturnItem.Rows.Count > 0 || chkTinhGio.Checked))
                    {
                        LuuHoaDon_Tmp(false);
                        LuuHoaDon_Tmp_AfterSave();
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void S04F_HoaDonBan02_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F3 returns early, so it does not also trigger the plain F3 kitchen-slip hotkey
            // below.
            if (e.Alt && e.KeyCode == Keys.F3)      // Chon mon
            {
                txtDishID.Focus();
                return;
            }

            // Each hotkey runs its handler only while the matching button is visible and enabled,
            // the same as clicking it. The keys are all different, so one key press runs at most
            // one handler.
            if (e.KeyCode == Keys.F3 && btnInCheBien.Visible && btnInCheBien.Enabled)    //In che bien
            {
                btnInCheBien.Focus();
                btnInCheBien_Click(null, null);
            }

            if (e.KeyCode == Keys.F5 && LnkRefresh.Visible && LnkRefresh.Enabled)      //Thoat sau khi luu
            {
                LnkRefresh.Focus();
                LnkRefresh_LinkClicked(null, null);
            }

            if (e.KeyCode == Keys.F8 && btnF8.Visible && btnF8.Enabled)
            {
                btnF8.Focus();
                btnF8_Click(null, null);
            }

            if (e.KeyCode == Keys.F9 && btnF9.Visible && btnF9.Enabled)
            {
                btnF9.Focus();
                btnF9_Click(null, null);
            }

            if (e.KeyCode == Keys.F4 && btnF4.Visible && btnF4.Enabled)      //Luu khong thoat
            {
                btnF4.Focus();
                btnF4_Click(null, null);
            }

            if (e.KeyCode == Keys.F2 && btnMoRong.Visible && btnMoRong.Enabled)
            {
                btnMoRong.Focus();
                btnMoRong_Click(null, null);
            }

            if (e.KeyCode == Keys.F6 && btnTheVip.Visible && btnTheVip.Enabled)
            {
                btnTheVip.Focus();
                btnTheVip_Click(null, null);
            }

            if (e.KeyCode == Keys.F7 && btnKMai.Enabled && btnKMai.Visible)
            {
                btnKMai.Focus();
                btnKMai_Click(null, null);
            }

            // F12 clears the table-picker box and moves focus to it.
            if (e.KeyCode == Keys.F12)
            {
                txtChonBan.aaText = "";
                txtChonBan.Focus();
            }
        }

        private void S04F_HoaDonBan02_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadData runs before NewMode prepares the empty invoice. Errors are logged, not
                // shown, so the form still opens.
                LoadData();
                NewMode();
                lblUser.Text = GlobalRequest.Request.DisplayUser;
                if (AppTypes.IsKara)
                {
                    grpLayoutGoiMonNhanh.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        #endregion " Control's Event "

        #region "tra mon an"

        private void lnkTraMon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Toggles the item-return panel and centres it on the form, in the same way as
                // btnMoRong_Click.
                pnlTraMon.Visible = !pnlTraMon.Visible;
                pnlTraMon.Location = new Point((int)Math.Round(Width / 2.0 - pnlTraMon.Width / 2.0d), (int)Math.Round(Height / 2.0 - pnlTraMon.Height / 2.0d));
                pnlTraMon.BringToFront();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }

        }
        #endregion

        private void lnkLuuThongTin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                pnlMoRong.Visible = false;
                // Hides the extra panel, then saves only when an invoice ID exists and there are
                // items or hourly billing is on.
                if (Operators.CompareString(txtID1.Text, "", false) != 0 && dtInfo.Rows.Count > 0 && (dtItem.Rows.Count > 0 || chkTinhGio.Checked))
                {
                    TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                    LuuHoaDon_Tmp(false);
                    LuuHoaDon_Tmp_AfterSave();
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void txtQty_aaKeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the chosen dish with ChooseMenu on key-down. The matching key-up handler
            // then clears the inputs, so the add always sees the entered values first.
            if (e.KeyCode != Keys.Return) return;
            ChooseMenu();
        }

        private void txtQty_aaKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return) return;
                // Resets the dish picker and sets the quantity back to 1, ready for the next
                // entry.
                txtDishID.aaText = "";
                txtDishID.aaValueCode = "";
                txtDishID.aaValueName = "";
                txtQty.Text = "1";
                txtDishID.Focus();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void txtCK_Leave(object sender, EventArgs e)
        {
            try
            {
                // Editing the discount percent clears chkSTTien, while editing the discount amount
                // sets it. TinhTien receives this flag.
                chkSTTien.Checked = false;
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void txtTienCK_Leave(object sender, EventArgs e)
        {
            try
            {
                // Turns the discount amount into a percent of the goods total: 50000 of 200000
                // gives 25. A goods total of zero or non-numeric text throws, and txtCK is then
                // reset to 0.
                txtCK.Text = Convert.ToString(decimal.Divide(decimal.Multiply(Convert.ToDecimal(txtTienCK.Text), 100), Convert.ToDecimal(txtTienHang.Text)));
                chkSTTien.Checked = true;
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave();
            }
            catch (Exception ex)
            {
                txtCK.Text = "0";
                Msg.LogError(ex);
            }
        }

        private void cboThueSuat_aaItemChanged(object sender, EventArgs e)
        {
            // Recalculates only when the selected tax rate differs from the one stored in the
            // header, read with a default of 0. An unchanged pick saves nothing.
            if (dtInfo == null || dtInfo.Rows.Count <= 0) return;
            var thueSuat = CoreCols.GetInt("ThueSuat", dtInfo.Rows[0], 0);
            if (Fields.ToInt(cboThueSuat.aaValueName, 0) == thueSuat) return;

            TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            LuuHoaDon_Tmp(false);
            LuuHoaDon_Tmp_AfterSave();
        }

        private void txtTienKhachDua_aaTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Cash above the total produces change and caps the advance at the total: 500000
                // given against 320000 gives 180000 change. Otherwise change is 0 and the advance
                // equals the cash text as typed.
                if ((txtField4.Text.Length > 0) && (Operators.CompareString(txtField4.Text, "0", false) != 0) && (Fields.ToDouble(txtField4.Text, 0d) > Fields.ToDouble(txtTongTien.Text, 0d)))
                {
                    txtTienTraLai.Text = Convert.ToString(Fields.ToDouble(txtField4.Text, 0d) - Fields.ToDouble(txtTongTien.Text, 0d));
                    txtTamUng.Text = txtTongTien.Text;
                }
                else
                {
                    txtTienTraLai.Text = "0";
                    txtTamUng.Text = txtField4.Text;
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void txtPhiPhucVu_Leave(object sender, EventArgs e)
        {
            try
            {
                // Editing the service-fee percent clears chkSTTienPVu before recalculating and
                // saving, as txtCK_Leave does for the discount.
                chkSTTienPVu.Checked = false;
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
    }
}
