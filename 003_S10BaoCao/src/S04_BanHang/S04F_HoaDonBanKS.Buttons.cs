/*
 * Code-behind for a sales bill form, covering its buttons, shortcut keys, field-leave handlers and
 * the popup for moving or merging tables. Most edits follow one pattern: change a field, recompute
 * the totals with TinhTien, then keep the open bill with LuuHoaDon_Tmp followed by
 * LuuHoaDon_Tmp_AfterSave(false). F4 is the final payment: it checks the data, fills defaults into
 * the first rows of dtInfo and dtReturnInfo, saves with LuuHoaDon and reloads the screen. Several
 * handlers read ID1, dtInfo, dtItem and dtReturnItem, so they depend on a table already being
 * loaded into the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Custom.AdalineDropdown;
using PrineVo.Views;
using Bill_Modules.Bill_BanHang;
using Bill_Modules.Bill_BanHang.ThuNgan;
using FastReport;
using MetroFramework;
using MetroFramework.Forms;
using Microsoft.VisualBasic.CompilerServices;
using S04_BanHang.ThuNgan;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS : MetroForm
    {
        #region "Các sự kiện"

        //
        // Thanh toán cho toàn bộ bàn
        //
        private void btnF4_Click(object sender, System.EventArgs e)
        {
            // When GhiNhanCongNo is 0 the advance always equals the full total. Otherwise the
            // amount in txtField4 caps it: with a total of 500 and 300 given, TamUng becomes 300;
            // with 600 given, it becomes 500. If txtField4 is empty, TamUng keeps its current
            // value.
            if (BillThamSo.GhiNhanCongNo == 0)
            {
                txtTamUng.Text = txtTongTien.Text; // Không ghi nhận nợ
            }
            else if (txtField4.Text.Length > 0 & Fields.ToDouble(txtField4.Text) >= Fields.ToDouble(txtTongTien.Text))
            {
                txtTamUng.Text = txtTongTien.Text;
            }
            else if (txtField4.Text.Length > 0 & Fields.ToDouble(txtField4.Text) < Fields.ToDouble(txtTongTien.Text))
            {
                txtTamUng.Text = txtField4.Text;
            }
            // CheckDataBeforeToSave returns a message, or an empty string if the data is valid.
            // Any message stops the payment before any field of dtInfo is changed.
            var msgCheck = CheckDataBeforeToSave();
            if (!string.IsNullOrEmpty(msgCheck))
            {
                Msg.Warning(msgCheck);
                return;
            }

            // With no creating employee chosen, the logged-in user is written to both the combo
            // and the dtInfo row so that the two stay in step.
            if (cboMaNVLap.aaValueCode.ToString().Trim().Length == 0)
            {
                cboMaNVLap.aaValueCode = BillBanHang.strNVDangNhap;
                dtInfo.Rows[0]["MaNVLap"] = BillBanHang.strNVDangNhap;
            }
            this.Cursor = Cursors.WaitCursor;
            // Totals are recomputed before the row fields below are written, so the saved row
            // holds current amounts.
            TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            dtInfo.Rows[0]["GioLuuPhieu"] = DateTime.Now;
            dtInfo.Rows[0]["KhoaSo"] = false;
            dtInfo.Rows[0]["TamUng"] = txtTamUng.Text;
            // An empty payment type defaults to cash ("TM"), and an empty customer defaults to
            // "KhachLe".
            if (dtInfo.Rows[0]["LoaiThanhToan"].ToString().Trim().Length == 0)
            {
                dtInfo.Rows[0]["LoaiThanhToan"] = "TM"; // Loại thanh toán tiền mặt
            }
            if (dtInfo.Rows[0]["MaKH"].ToString().Trim().Length == 0)
            {
                dtInfo.Rows[0]["MaKH"] = "KhachLe";
            }
            // The return header is filled only if it has a row, because indexing row 0 of an empty
            // table would throw.
            if (dtReturnInfo.Rows.Count > 0 && dtReturnInfo.Rows[0]["MaKH"].ToString().Trim().Length == 0)
            {
                dtReturnInfo.Rows[0]["MaKH"] = "KhachLe";
            }
            LuuHoaDon();
            // After the save the table data, area list and table colours are reloaded, and the
            // area and table selection is cleared for the next bill.
            LnkRefresh_LinkClicked(null, null);
            txtMaKV.Text = "";
            txtMaBan.Text = "";
            Label6.Text = "-";
            this.Cursor = Cursors.Default;
            txtDishID.Focus();

        }

        //
        // Chương trình khuyến mãi
        //
        private void btnKMai_Click(object sender, System.EventArgs e)
        {
            // Rows with TrangThai = 2 have been printed. Once any row is printed, a discount needs
            // LnkSuaCKSauKhiInHD to be enabled, so that link's enabled state acts as the
            // permission check.
            if ((dtItem.Select("TrangThai = 2").Length > 0) & !LnkSuaCKSauKhiInHD.Enabled)
            {
                Msg.Warning("User đăng nhập không đủ quyền \r\n  để chiết khấu sau khi bàn đã in hóa đơn.");
                return;
            }
            if (dtCTKM.Rows.Count == 0)
            {
                Msg.Warning("Rất tiếc, không có chương trình khuyến mãi trong thời điểm hiện tại.");
                return;
            }
            else
            {
                if (dtCTKM.Rows.Count >= 1)
                {
                    FormSearch sfCTKM = new FormSearch();
                    sfCTKM.aaItemSelected += sfCTKM_aaItemSelected;
                    // Widths of 0 hide the ID1 and Loại KM columns. When exactly one promotion
                    // exists, its ID1 is preselected; otherwise nothing is. The chosen row is
                    // handled in sfCTKM_aaItemSelected.
                    sfCTKM.A_LoadInfo(dtCTKM, "Ưu tiên|ID1|Mã KM|Tên KM|Ngày BD|Đến hết ngày|Loại KM|Tên loại KM", "70|0|100|150|100|100|0|250", "CHON CHUONG TRINH KHUYEN MAI", Convert.ToString(Microsoft.VisualBasic.Interaction.IIf(dtCTKM.Rows.Count == 1, dtCTKM.Rows[0]["ID1"], "")), "ID1|ID2|TenKM|TenLoaiKM");
                    sfCTKM.ShowDialog();
                }
                txtDishID.Focus();
            }
        }

        //
        // Báo cáo nhanh
        //
        public void btnF8_Click(object sender, System.EventArgs e)
        {
            if (Msg.Question("Bạn có muốn xuất báo cáo nhanh không?") == DialogResult.No)
                return;
            // Called with flag 1, this query only tests whether there is data. The data printed is
            // fetched again below with flag 0.
            if (BillBanHang.GetReport_Fast(DateTime.Now, BillBanHang.strNVDangNhap, 1).Rows.Count == 0)
            {
                Msg.Warning("Không có dữ liệu xuất báo cáo.");
                return;
            }
            DataSet dtsReport = new DataSet();
            try
            {
                DataTable dt1 = BillBanHang.GetReport_Fast(DateTime.Now, BillBanHang.strNVDangNhap, 0);
                // An empty result gets one blank row, so the report still has a record to print
                // the header and company details on.
                if (dt1.Rows.Count == 0)
                {
                    DataRow newrow = dt1.NewRow();
                    dt1.Rows.Add(newrow);
                }
                // The table names "Info" and "DiaChi" are used to look up the report's data
                // sources by name, so they must match the names in rptGetReport_Fast.frx.
                dt1.TableName = "Info";
                DataTable dt2 = DbFuncs.GetCompanyInfo();
                dt2.TableName = "DiaChi";
                dtsReport.Tables.Add(dt1);
                dtsReport.Tables.Add(dt2);
                Report report = new Report();
                string ReportFile = ReportUtils.GetReportFile("rptGetReport_Fast.frx");
                report.Load(ReportFile);
                report.RegisterData(dtsReport);
                // Each registered table's data source is enabled, because registering the data
                // alone does not make it usable by the report.
                for (int i = 0; i <= dtsReport.Tables.Count - 1; i++)
                {
                    report.GetDataSource(dtsReport.Tables[i].TableName).Enabled = true;
                }
                report.PrintSettings.ShowDialog = true;
                report.Print();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        private void btnGomNhom_Click(object sender, System.EventArgs e)
        {
            int i;
            int loopTo = gDish.Rows.Count - 1;
            // Starts after the fixed header rows and collapses every group node, so only the group
            // lines remain visible.
            for (i = gDish.Rows.Fixed; i <= loopTo; i++)
            {
                C1.Win.C1FlexGrid.Row oRow = gDish.Rows[i];
                if (oRow.IsNode)
                    oRow.Node.Expanded = false;
            }
        }
        private void btnHienThiMon_Click(object sender, System.EventArgs e)
        {
            int i;
            int loopTo = gDish.Rows.Count - 1;
            // The mirror of btnGomNhom_Click: it expands every group node so each dish row shows
            // again.
            for (i = gDish.Rows.Fixed; i <= loopTo; i++)
            {
                C1.Win.C1FlexGrid.Row oRow = gDish.Rows[i];
                if (oRow.IsNode)
                    oRow.Node.Expanded = true;
            }
        }
        private void btnKetCa_Click(object sender, System.EventArgs e)
        {
            FrmGiaoCa frm = new FrmGiaoCa();
            frm.ShowDialog();
        }

        private void S04F_HoaDonBan02_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // An open bill is saved as temporary when the window closes, but only if a bill is
                // loaded (ID1 set, a dtInfo row) and it has items, returned items or hourly
                // charging. The close itself is never cancelled, even if the save fails.
                if ((Operators.CompareString(ID1, "", false) != 0) & dtInfo.Rows.Count > 0 & (dtItem.Rows.Count > 0 | dtReturnItem.Rows.Count > 0 | chkTinhGio.Checked))
                {
                    LuuHoaDon_Tmp();
                    LuuHoaDon_Tmp_AfterSave(false);
                }
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void S04F_HoaDonBan02_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F3 only returns focus to dish entry. Every other shortcut runs only if its
            // control is visible and enabled, just as a mouse click would need.
            if (e.Alt & e.KeyCode == Keys.F3)
            {
                txtDishID.Focus();
            }
            else
            {
                if (e.KeyCode == Keys.F3)
                {
                    if (btnDatPhong.Visible & btnDatPhong.Enabled)
                    {
                        // Each shortcut moves focus before running its handler. This lets the
                        // control being left raise its Leave handler (such as txtCK_Leave) first,
                        // so the action works on up-to-date totals. F3 checks btnDatPhong but runs
                        // btnInCheBien_Click.
                        btnDatPhong.Focus();
                        btnInCheBien_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.F5)
                {
                    if (LnkRefresh.Visible & LnkRefresh.Enabled)
                    {
                        LnkRefresh.Focus();
                        LnkRefresh_LinkClicked(null, null);
                    }
                }
                if (e.KeyCode == Keys.F8)
                {
                    if (btnF8.Visible & btnF8.Enabled)
                    {
                        btnF8.Focus();
                        btnF8_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.F9)
                {
                    if (btnF9.Visible & btnF9.Enabled)
                    {
                        btnF9.Focus();
                        btnF9_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.F4)
                {
                    if (btnF4.Visible & btnF4.Enabled)
                    {
                        btnF4.Focus();
                        btnF4_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.F2)
                {
                    if (btnMoRong.Visible & btnMoRong.Enabled)
                    {
                        btnMoRong.Focus();
                        btnMoRong_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.F6)
                {
                    if (btnTheVip.Visible & btnTheVip.Enabled)
                    {
                        btnTheVip.Focus();
                        btnTheVip_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.F7)
                {
                    if (btnKMai.Enabled & btnKMai.Visible)
                    {
                        this.btnKMai.Focus();
                        btnKMai_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.F12)
                {
                    // F12 clears the table picker and focuses it so a new table code can be typed.
                    txtChonBan.aaText = "";
                    txtChonBan.Focus();
                }
            }
        }

        private void S04F_HoaDonBanKS_Load(object sender, EventArgs e)
        {
            try
            {
                // Loading stays true for the whole setup, and the finally block resets it even if
                // loading fails.
                Loading = true;
                // Handlers and the move/merge popup are created before LoadData and NewMode run.
                // Each call to InitPanelMoRong adds another subscription to every event it wires.
                InitPanelMoRong();
                LoadData();
                NewMode();

                lblUser.Text = PrineVo.GlobalRequest.Request.DisplayUser;
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
            finally
            {
                Loading = false;
            }
        }

        private void InitPanelMoRong()
        {
            txtGioVao.Validated += txtGioVao_Validated;
            txtPhutVao.Validated += txtPhutVao_Validated;
            LnkSuaPhieuCheBien.LinkClicked += LnkSuaPhieuCheBien_LinkClicked;
            LnkCauHinhReport.LinkClicked += LnkCauHinhReport_LinkClicked;
            LnkSuaPhieuTraMon.LinkClicked += LnkSuaPhieuTraMon_LinkClicked;
            LnkSuaPhieuTT.LinkClicked += LnkSuaPhieuTT_LinkClicked;
            lnkLuuThongTin.LinkClicked += lnkLuuThongTin_LinkClicked;
            
            pnlChuyenGop = new S04F_HoaDonBanKS_ChuyenGopPhong();
            popupChuyenGop = new PopupEditor(pnlChuyenGop);
            pnlChuyenGop.btnClose.Click += delegate { popupChuyenGop.Close(); };
            // Both radio buttons share radChuyenBan_Click, which checks which one is selected.
            pnlChuyenGop.radChuyenBan.Click += radChuyenBan_Click;
            pnlChuyenGop.rabGopBan.Click += radChuyenBan_Click;
            pnlChuyenGop.cboKhuVucChuyen.aaItemChanged += cboKhuVucChuyen_aaItemSelected;
            pnlChuyenGop.lnkThucHienChuyenBan.Click += lnkThucHienChuyenBan_LinkClicked;
        }

        //
        // Lưu thông tin bàn 
        //
        private void lnkLuuThongTin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // & binds tighter than |, so this reads: ID1 set and (dtInfo has rows with items,
                // or dtInfo has rows with hourly charging). Unlike the closing handler, returned
                // items alone do not trigger a save, and totals are recomputed first.
                if (((Operators.CompareString(ID1, "", false) != 0) & (dtInfo.Rows.Count > 0 & dtItem.Rows.Count > 0 | dtInfo.Rows.Count > 0 & chkTinhGio.Checked)))
                {
                    TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                    LuuHoaDon_Tmp();
                    LuuHoaDon_Tmp_AfterSave(false);
                }
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void txtQty_aaKeyDown(object sender, KeyEventArgs e)
        {
            // On KeyDown, Enter adds the chosen dish. KeyUp then clears the inputs, so the dish is
            // read before it is reset.
            if (e.KeyCode == Keys.Return)
            {
                ChooseMenu();
            }
        }

        private void txtQty_aaKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Code, value and name are all cleared so no stale selection carries over.
                    // Quantity goes back to 1 for the next entry.
                    txtDishID.aaText = "";
                    txtDishID.aaValueCode = "";
                    txtDishID.aaValueName = "";

                    txtQty.Text = "1";
                    txtDishID.Focus();
                }
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void txtCK_Leave(object sender, EventArgs e)
        {
            try
            {
                // This handler and txtTienCK_Leave set chkSTTien in opposite ways, so the flag
                // passed to TinhTien records whether the percentage or the amount was edited last.
                chkSTTien.Checked = false;
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp();
                LuuHoaDon_Tmp_AfterSave(false);
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void txtTienCK_Leave(object sender, EventArgs e)
        {
            try
            {
                // Converts a discount amount into a percentage of the goods total. For example,
                // 50,000 on goods of 200,000 gives 25. If the goods total is zero or the text is
                // not a number, an exception is thrown; the catch block then resets the percentage
                // to 0 and skips the recalculation and save.
                txtCK.Text = Convert.ToString(Convert.ToDecimal(txtTienCK.Text) * 100m / Convert.ToDecimal(txtTienHang.Text));
                chkSTTien.Checked = true;
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp();
                LuuHoaDon_Tmp_AfterSave(false);
            }
            catch (Exception ex)
            {
                txtCK.Text = "0";
                Msg.LoadDataError(ex);
            }
        }

        private void txtTienKhachDua_aaTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Change is returned only when more than the total is given: with a total of 450
                // and 500 given, change is 50 and TamUng is 450. Otherwise change is 0 and TamUng
                // takes the amount given as it stands, even when it is empty.
                if ((txtField4.Text.Length > 0 & Operators.CompareString(txtField4.Text, "0", false) != 0) & Fields.ToDouble(txtField4.Text) > Fields.ToDouble(txtTongTien.Text))
                {
                    txtTienTraLai.Text = System.Convert.ToString(Fields.ToDouble(txtField4.Text) - Fields.ToDouble(txtTongTien.Text));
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
                Msg.LoadDataError(ex);
            }
        }

        private void txtPhiPhucVu_Leave(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void txtTienPhiPhucVu_Leave(object sender, EventArgs e)
        {
            try
            {
                // Converts the service fee amount into a percentage, or 0 if the goods total is
                // not positive. For example, 20,000 on 400,000 gives 5. Setting chkSTTienPVu marks
                // that the amount was entered rather than the percentage.
                txtPhiPhucVu.NumValue = txtTienHang.NumValue <= 0 ? 0 : (txtTienPhiPhucVu.NumValue * 100) / txtTienHang.NumValue;
                chkSTTienPVu.Checked = true;
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp();
                LuuHoaDon_Tmp_AfterSave(false);
            }
            catch (Exception ex)
            {
                txtPhiPhucVu.Text = "0";
                Msg.LoadDataError(ex);
            }
        }
        // Xuất phiếu trả món
        private void LinkLabel3_Click(object sender, EventArgs e)
        {
            try
            {
                // The return slip is written first, and only then are the returned rows marked
                // with Field1 = 3 and saved. A failure while writing leaves the rows unmarked.
                WriteXML_PhieuTraMon(false);
                foreach (DataRow rItem in dtReturnItem.Rows)
                {
                    // Deleted and detached rows are skipped because their fields cannot be
                    // written.
                    if (rItem.RowState != DataRowState.Deleted & rItem.RowState != DataRowState.Detached)
                        rItem["Field1"] = 3;
                }
                LuuHoaDon_Tmp();
                LuuHoaDon_Tmp_AfterSave(false);
            }
            catch (Exception ex)
            {
                Msg.Warning("Không xuất được phiếu. Đề nghị kiểm tra lại dữ liệu hoặc máy in!\r\n", ex);
            }
        }
        private void lnkTaoMonNhanh_LinkClicked(object sender, EventArgs e)
        {
            var f = new FrmTaoMonNhanh();
            f.AfterTaoMonNhanh += Frm_AfterTaoMonNhanh;
            f.ShowDialog();
        }
        private void Frm_AfterTaoMonNhanh(bool success)
        {
            // On success the goods list and the dish lookup data are reloaded, so the new dish can
            // be picked right away.
            if (success)
            {
                KhoiTaoDanhSachHangHoa();
                this.txtDishID.aaLoadData = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_ThanhPham();
            }
        }
        private void lnkChuyenGopBan_Click(object sender, EventArgs e)
        {
            // Nothing to move: there are no items and no hourly charging.
            if (dtItem.Rows.Count == 0 && !chkTinhGio.Checked)
            {
                return;
            }

            // Clicking the link again while the popup is open closes it, so the link toggles the
            // popup.
            if (popupChuyenGop.Visible)
            {
                popupChuyenGop.Close();
                return;
            }

            if (Operators.CompareString(txtMaKV.Text, "", false) == 0 | Operators.CompareString(txtMaBan.Text, "", false) == 0)
            {
                Msg.Warning("Bạn chưa chọn bàn. Click vào lưới khu vực - bàn để chọn bàn cần chuyển.");
                return;
            }

            // Once any item is printed for payment (TrangThai = 2), moving or merging is refused.
            if (dtItem.Select("TrangThai = 2").Length > 0)
            {
                Msg.Warning("Bàn đã in thanh toán, không được phép chuyển gộp bàn.");
                return;
            }
            popupChuyenGop.Show(lnkChuyenGopBan);
            pnlChuyenGop.lblKhuVucChon.Text = txtMaKV.Text;
            pnlChuyenGop.lblBanChon.Text = txtMaBan.Text;
            if (pnlChuyenGop.radChuyenBan.Checked)
            {
                // Moving lists areas with mode 0 and merging with mode 1. After the first area is
                // selected, the table list is filled by hand, because it is not filled on its own
                // here.
                var dtAreaMove = BillBanHang.GetCodeName_AreaID(0);
                pnlChuyenGop.cboKhuVucChuyen.DataSource = dtAreaMove;
                pnlChuyenGop.cboKhuVucChuyen.SelectFirstItem();
                cboKhuVucChuyen_aaItemSelected(null, null);
            }
            else if (pnlChuyenGop.rabGopBan.Checked)
            {
                var dtAreaMove = BillBanHang.GetCodeName_AreaID(1);
                pnlChuyenGop.cboKhuVucChuyen.DataSource = dtAreaMove;
                pnlChuyenGop.cboKhuVucChuyen.SelectFirstItem();
                cboKhuVucChuyen_aaItemSelected(null, null);
            }

        }

        private void cboKhuVucChuyen_aaItemSelected(object sender, EventArgs e)
        {
            if (pnlChuyenGop.radChuyenBan.Checked)
            {
                // The current area and table are passed along with the mode when asking for target
                // tables. The first table is selected so a target is always set.
                var dtTablesMove = BillBanHang.GetCodeName_TableID(Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), this.txtMaKV.Text, this.txtMaBan.Text, 0);
                pnlChuyenGop.cboBanChuyen.DataSource = dtTablesMove;
                pnlChuyenGop.cboBanChuyen.SelectFirstItem();
            }
            else
            {
                DataTable dtTablesMove = BillBanHang.GetCodeName_TableID(Convert.ToString(pnlChuyenGop.cboKhuVucChuyen.aaValueCode), this.txtMaKV.Text, this.txtMaBan.Text, 1);
                pnlChuyenGop.cboBanChuyen.DataSource = dtTablesMove;
                pnlChuyenGop.cboBanChuyen.SelectFirstItem();
            }
        }
        private void radChuyenBan_Click(object sender, EventArgs e)
        {
            // Rebuilds the area list and table list whenever the user switches between moving and
            // merging, using the same mode values as lnkChuyenGopBan_Click.
            if (pnlChuyenGop.radChuyenBan.Checked)
            {
                var dtAreaMove = BillBanHang.GetCodeName_AreaID(0);
                pnlChuyenGop.cboKhuVucChuyen.DataSource = dtAreaMove;
                pnlChuyenGop.cboKhuVucChuyen.SelectFirstItem();
                cboKhuVucChuyen_aaItemSelected(null, null);
            }
            else if (pnlChuyenGop.rabGopBan.Checked)
            {
                var dtAreaMove = BillBanHang.GetCodeName_AreaID(1);
                pnlChuyenGop.cboKhuVucChuyen.DataSource = dtAreaMove;
                pnlChuyenGop.cboKhuVucChuyen.SelectFirstItem();
                cboKhuVucChuyen_aaItemSelected(null, null);
            }
        }

        private void LnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reloads the selected table by ID1, then rebuilds the area grid and recolours the
            // tables, in that order, so the colours reflect the reloaded data.
            LayLaiDuLieuBanDangChon(ID1);
            KhoiTaoKhuVuc();
            ToMauBanTrenLuoi();
        }
        #endregion

    }
}
