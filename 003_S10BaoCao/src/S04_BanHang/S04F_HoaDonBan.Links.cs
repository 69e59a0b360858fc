/*
 * Event handlers for the sales-invoice form that react to link clicks, lookups and field edits on
 * the open table's bill. They share the form's DataTables dtInfo (bill header), dtItem (sold
 * lines) and dtReturnItem (returned lines). Many handlers end with the same steps: TinhTien with
 * the two checkbox flags, then LuuHoaDon_Tmp, then LuuHoaDon_Tmp_AfterSave. Table transfer and
 * merge run in order: lnkChuyenGopBan_Click opens the panel, radChuyenBan_Click and
 * cboKhuVucChuyen_aaItemSelected fill the area and table lists, and
 * lnkThucHienChuyenBan_LinkClicked carries out the move. Child dialogs report back through events
 * that reload lookup lists or reload the bill.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using Bill_Modules.Bill_BanHang;
using S04_BanHang.ThuNgan;
using S00_DanhMuc;
using C1.Win.C1FlexGrid.Util;
#endregion

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
        #region txtTienPhiPhucVu_Leave
        /// <summary>
        /// Turns the typed service-fee amount into a percentage of the goods total, e.g. fee 50,000
        /// on goods 1,000,000 gives 50000*100/1000000 = 5.
        /// </summary>
        private void txtTienPhiPhucVu_Leave(object sender, EventArgs e)
        {
            try
            {
                // A zero goods total yields an infinite double, which Convert.ToDecimal rejects
                // with an exception, and an empty goods text fails to parse; both land in the
                // catch.
                txtPhiPhucVu.Text = Convert.ToString(Convert.ToDecimal((Fields.ToDouble(txtTienPhiPhucVu.Text,0)*100)/ Fields.ToDouble(Convert.ToDecimal(txtTienHang.Text), 0)));
                // Checking this box makes the second flag passed to TinhTien true for the
                // recalculation that follows.
                chkSTTienPVu.Checked = true;
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);
            }
            catch (Exception ex1)
            {
                // On failure only the percentage is reset to "0"; totals are not recomputed and
                // nothing is saved.
                txtPhiPhucVu.Text = "0";
                Msg.LogError(ex1);
            }
        }
        #endregion
        #region

        /// <summary>
        /// Prints the return slip, marks every live returned line with Field1 = 3, saves the bill
        /// and closes the return panel.
        /// </summary>
        private void LinkLabel3_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing runs first, so if it throws, the catch shows the warning and no line is
                // marked or saved.
                WriteXML_PhieuTraMon(false);
                foreach (DataRow r in dtReturnItem.Rows)
                {
                    // Deleted rows cannot have their values read or written, so they are skipped.
                    if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached)
                        r["Field1"] = 3;
                }
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);
             
                pnlTraMon.Visible = false;
            }
            catch (Exception ex1)
            {
                Msg.Warning("Không xuất được phiếu. Đề nghị kiểm tra lại dữ liệu hoặc máy in!\r\n", ex1);
            }
        }
        #endregion

        #region

        /// <summary>
        /// The callback is attached before the modal ShowDialog so it can fire while the dialog is
        /// open.
        /// </summary>
        private void lnkTaoMonNhanh_LinkClicked(object sender, EventArgs e)
        {
            S04_BanHang.ThuNgan.FrmTaoMonNhanh f = new S04_BanHang.ThuNgan.FrmTaoMonNhanh();
            f.AfterTaoMonNhanh += Frm_AfterTaoMonNhanh;
            f.ShowDialog();
        }

        /// <summary>
        /// Only a successful creation reloads the goods list and the dish lookup's data, so the new
        /// dish can be picked at once.
        /// </summary>
        private void Frm_AfterTaoMonNhanh(bool success)
        {
            if (success)
            {
                KhoiTaoDanhSachHangHoa();
                txtDishID.aaLoadData = BillDanhMuc.GetCodeName_HangHoa_ThanhPham();

            }
        }
        #endregion

        #region

        /// <summary>
        /// Toggles the transfer/merge panel: a first click validates and opens it with filled
        /// lists, a click while it is open hides it.
        /// </summary>
        private void lnkChuyenGopBan_Click(object sender, EventArgs e)
        {
            // Nothing happens for an empty bill unless it is billed by time.
            if (dtItem.Rows.Count == 0 && !chkTinhGio.Checked) return;
            if (!pnlGopBan.Visible)
            {
                // The non-short-circuit | evaluates both text checks; either one empty blocks the
                // action.
                if (txtMaKV.Text == "" | txtMaBan.Text == "")
                {
                    Msg.Warning(@"Bạn chưa chọn bàn. Click vào lưới khu vực - bàn để chọn bàn cần chuyển.");
                    return;
                }
                // Any line with TrangThai 2 blocks the move, and the message ties that status to a
                // printed bill.
                if (dtItem.Select("TrangThai = 2").Length > 0)
                {
                    Msg.Warning("Bàn đã in thanh toán, không được phép chuyển gộp bàn.");
                    return;
                }

                // Centres the panel on the form, e.g. form width 1000 and panel width 400 give x =
                // 500 - 200 = 300.
                pnlGopBan.Location = new Point(Convert.ToInt32(Math.Round(Width / 2.0 - pnlGopBan.Width / 2.0)),
                    Convert.ToInt32(Math.Round(Height / 2.0 - pnlGopBan.Height / 2.0)));
                pnlGopBan.Visible = true;
                pnlGopBan.BringToFront();
                lblKhuVucChon.Text = txtMaKV.Text;
                lblBanChon.Text = txtMaBan.Text;
                // Transfer loads areas with GetCodeName_AreaID(0), merge with
                // GetCodeName_AreaID(1); the table list is then filled for the first area.
                if (radChuyenBan.Checked)
                {
                    cboKhuVucChuyen.aaDataSource = BillBanHang.GetCodeName_AreaID(0);
                    // SelectFirstItem is only called when the area list has rows.
                    if (cboKhuVucChuyen.DataSource.Rows.Count != 0)
                    {
                        cboKhuVucChuyen.SelectFirstItem();
                    }
                    cboKhuVucChuyen_aaItemSelected(null, null);
                }
                else
                {
                    // With neither option checked the panel stays open but its lists are not
                    // refilled.
                    if (!rabGopBan.Checked)
                    {
                        return;
                    }
                    cboKhuVucChuyen.aaDataSource = BillBanHang.GetCodeName_AreaID(1);
                    if (cboKhuVucChuyen.DataSource.Rows.Count != 0)
                    {
                        cboKhuVucChuyen.SelectFirstItem();
                    }
                    cboKhuVucChuyen_aaItemSelected(null, null);
                }
                return;
            }
            // Reached only when the panel was already visible.
            pnlGopBan.Visible = false;
        }

        #endregion

        #region

        /// <summary>
        /// Fills the target-table list for the chosen area, passing the current area and table and
        /// 0 for transfer or 1 for merge, and selects the first table.
        /// </summary>
        private void cboKhuVucChuyen_aaItemSelected(object sender, EventArgs e)
        {
            // Other handlers call this directly with null arguments, so only the radio state and
            // the combo values matter.
            if (radChuyenBan.Checked)
            {
                cboBanChuyen.aaDataSource = BillBanHang.GetCodeName_TableID(Convert.ToString(cboKhuVucChuyen.aaValueCode),
                    txtMaKV.Text, txtMaBan.Text, 0);
                cboBanChuyen.SelectFirstItem();
                return;
            }
            cboBanChuyen.aaDataSource = BillBanHang.GetCodeName_TableID(Convert.ToString(cboKhuVucChuyen.aaValueCode),
                txtMaKV.Text, txtMaBan.Text, 1);
            cboBanChuyen.SelectFirstItem();
        }
        #endregion

        #region

        /// <summary>
        /// Switching between transfer and merge reloads the area list with the matching flag and
        /// refreshes the table list for the first area.
        /// </summary>
        private void radChuyenBan_Click(object sender, EventArgs e)
        {
            if (radChuyenBan.Checked)
            {
                cboKhuVucChuyen.aaDataSource = BillBanHang.GetCodeName_AreaID(0);
                cboKhuVucChuyen.SelectFirstItem();
                cboKhuVucChuyen_aaItemSelected(null, null);
                return;
            }
            // When neither option is checked the lists are left unchanged.
            if (!rabGopBan.Checked)
            {
                return;
            }
            cboKhuVucChuyen.aaDataSource = BillBanHang.GetCodeName_AreaID(1);
            cboKhuVucChuyen.SelectFirstItem();
            cboKhuVucChuyen_aaItemSelected(null, null);
        }
        #endregion

        #region

        /// <summary>
        /// Executes the transfer or merge chosen on the panel, then recomputes, saves and closes
        /// it.
        /// </summary>
        private void lnkThucHienChuyenBan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same printed-bill guard as when the panel opened, applied again when the move runs.
            if (dtItem.Select("TrangThai = 2").Length > 0)
            {
                Msg.Warning("Bàn đã in thanh toán, không được phép chuyển - gộp bàn!");
                return;
            }
            txtMaBan.Focus();
            if (radChuyenBan.Checked)
            {
                ChuyenBan();
            }
            else
            {
                GopBan();
            }
            // Totals are recomputed and the bill saved after ChuyenBan or GopBan has changed the
            // data.
            TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            LuuHoaDon_Tmp(false);
            LuuHoaDon_Tmp_AfterSave(false);
            pnlGopBan.Visible = false;
            pnlGopBan.BringToFront();
            // When isChuyenGop is false the table grid cell is not recoloured.
            if (!isChuyenGop)
            {
                return;
            }
            // The cell at gTable's current row and column is recoloured with status -1 before the
            // flag is cleared.
            SetColorTable(gTable.Row, gTable.Col, -1);
            isChuyenGop = false;
        }
        #endregion

        #region

        /// <summary>
        /// Reloads the selected bill by txtID1, then rebuilds the area list, then recolours the
        /// tables on the grid.
        /// </summary>
        private void LnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LayLaiDuLieuBanDangChon(txtID1.Text);
            KhoiTaoKhuVuc();
            ToMauBanTrenLuoi();
        }
        #endregion

        #region

        /// <summary>
        /// Applies the chosen promotion: KMHoaDon sets an invoice-level discount, KMTangHang adds
        /// free items to dtItem; any other type only recomputes and saves.
        /// </summary>
        private void sfCTKM_aaItemSelected(DataRow dr, bool Multi)
        {
            #region Chiet kháu hỏa don
            if (Convert.ToString(dr["LoaiKMai"]) == "KMHoaDon")
            {
                // The goods total is sent with thousands separators removed; the procedure returns
                // the discount for this promotion and amount.
                DataTable t = Db.ProcReturnTable("S07S_TinhChietKhauHoaDon",
                   "@MaKM", SqlDbType.NVarChar, dr["ID1"],
                    "@SoTien", SqlDbType.Float, Microsoft.VisualBasic.Strings.Format(Fields.ToDouble(txtTienHang.Text.Replace(",", ""), 0), ""));
                // The discount is applied only when exactly one row comes back.
                if (t.Rows.Count == 1)
                {
                    // STCK false means a percentage in CK, true means an amount in TienCK; the
                    // matching Leave handler then runs as if the user had typed it. A null STCK
                    // matches neither branch.
                    if (Equals(t.Rows[0]["STCK"], false))
                    {

                        txtCK.Text = Convert.ToString(t.Rows[0]["CK"]);
                        chkSTTien.Checked = false;
                        txtCK_Leave(null, null);
                    }
                    else if (Equals(t.Rows[0]["STCK"], true))
                    {
                        txtTienCK.Text = Convert.ToString(t.Rows[0]["TienCK"]);
                        chkSTTien.Checked = true;
                        txtTienCK_Leave(null, null);
                    }
                }
            }
            #endregion

            #region khuyến mại tặng hàng
            else if (Convert.ToString(dr["LoaiKMai"]) == "KMTangHang")
            {
                // dt69 takes dtItem's schema and gets one row per goods code, holding the summed
                // quantity of its non-promotional lines; e.g. two paid lines of one code with 2
                // and 3 give 5.
                dtKhuyenMaiTangHang.Clear();
                DataTable dt69 = dtItem.Clone();

                foreach (DataRow dr1 in dtItem.Rows)
                {
                    // A code already totalled is skipped, so each code is summed once even when it
                    // appears on several lines.
                    if (dt69.Select("MaHang = '" + dr1["MaHang"] + "'").Length == 0)
                    {
                        DataRow[] r = dtItem.Select("MaHang = '" + dr1["MaHang"] + "'" + " and KhuyenMai = False");
                        // Codes that appear only on promotional lines get no row in dt69.
                        if (r.Length > 0)
                        {
                            double sum = 0;
                            for (int j = 0; j <= r.Length - 1; j++)
                            {
                                sum = Fields.ToDouble(sum + Fields.ToDouble(r[j]["SoLuong"], 0),0);
                            }

                            DataRow dr2 = dt69.NewRow();
                            dr2["MaHang"] = dr1["MaHang"];
                            dr2["SoLuong"] = sum;
                            dt69.Rows.Add(dr2);
                        }

                    }
                }
                // The promotion's rows are grouped by NhomKM; each group is split into condition
                // rows (KMai False) and gift rows (KMai True) and handed to
                // TinhToanKhuyenMaiTangHang together with dt69 by reference.
                DataTable dtChietKhau = Db.ProcReturnTable("S07S_LayChietKhauHangTangHang","@MaKM",SqlDbType.NVarChar,dr["ID1"]);
                DataTable dtLayDieuKienCK = dtChietKhau.Clone();
                DataTable dtLayDieuKienKM = dtChietKhau.Clone();
                foreach (DataRow dr1 in dtChietKhau.Rows)
                {
                    // dtKhuyenMaiTangHang was cleared above, so once a group has produced rows,
                    // further rows of the same group do not rerun it.
                    if (dtKhuyenMaiTangHang.Select("NhomKM = " + dr1["NhomKM"]).Length == 0)
                    {
                        // The two scratch tables are reused for each group and must be emptied
                        // first.
                        dtLayDieuKienCK.Clear();
                        dtLayDieuKienKM.Clear();
                        DataRow[] r = dtChietKhau.Select("NhomKM = " + dr1["NhomKM"] + " and KMai = False");
                        // Values are copied through ItemArray because a DataRow cannot belong to
                        // two tables.
                        for (int i11 = 0; i11 <= r.Length - 1; i11++)
                            dtLayDieuKienCK.Rows.Add(r[i11].ItemArray);
                        DataRow[] r1 = dtChietKhau.Select("NhomKM = " + dr1["NhomKM"] + " and KMai = True");
                        for (int i = 0; i <= r1.Length - 1; i++)
                            dtLayDieuKienKM.Rows.Add(r1[i].ItemArray);

                        TinhToanKhuyenMaiTangHang(ref dt69, dtLayDieuKienCK, dtLayDieuKienKM, Convert.ToInt32(dr1["NhomKM"]));
                    }
                }
                // Each gift row is merged into the bill: a new line if no open promotional line
                // exists for that code, otherwise the open line's quantity grows.
                foreach (DataRow dr1 in dtKhuyenMaiTangHang.Rows)
                {
                    if (dr1.RowState != DataRowState.Deleted && dr1.RowState != DataRowState.Detached)
                    {
                        #region Thêm hàng tặng vào bill
                        // Only lines with KhuyenMai True and TrangThai 0 count as existing, so
                        // gift lines in any other status get a new line beside them.
                        if (dtItem.Select("MaHang = '" + dr1["MaHang"] + "' and KhuyenMai=True and TrangThai = 0").Length == 0)
                        {
                            DataRow dr2 = dtItem.NewRow();
                            dr2["MaHang"] = dr1["MaHang"];
                            dr2["TenHang"] = dr1["TenHang"];
                            dr2["DVT"] = dr1["DVT"];
                            // Quantity is the granted amount minus what TinhTongSLDaKhuyenMai
                            // reports as already given, e.g. 3 granted and 1 given adds 2.
                            dr2["SoLuong"] = Fields.ToDouble(dr1["SoLuong"], 0) - Fields.ToDouble(TinhTongSLDaKhuyenMai(Convert.ToString(dr1["MaHang"])), 0);

                            // With ThoiDiemLayGiaBan 0 the price uses the hour and minute of
                            // dtInfo's Field3 when it holds a date, otherwise the current time;
                            // any other value always uses the current time.
                            dr2["GiaBan"] = ((Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0) // Theo vào giờ
                                ? BillBanHang.GetPrice(dr1["MaHang"].ToString(), txtMaKV.Text, 
                                    Convert.ToInt32(
                                        Microsoft.VisualBasic.Information.IsDate(dtInfo.Rows[0]["Field3"]) ? Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour : System.DateTime.Now.Hour
                                        ), 
                                    Convert.ToInt32(
                                        Microsoft.VisualBasic.Information.IsDate(dtInfo.Rows[0]["Field3"]) ? Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute : System.DateTime.Now.Minute
                                        ))
                                : BillBanHang.GetPrice(dr1["MaHang"].ToString(), txtMaKV.Text, System.DateTime.Now.Hour, System.DateTime.Now.Minute));

                            // The free line keeps its price but is fully discounted: CK 100 and
                            // TienCK equal to TienHang, so ThanhTien is 0; e.g. 2 × 30,000 gives
                            // TienHang 60,000, TienCK 60,000, payable 0.
                            dr2["GiaTruoc"] = 0;
                            dr2["GiaVon"] = 0;
                            dr2["KhuyenMai"] = true;
                            dr2["TienHang"] = Fields.ToDouble(dr2["SoLuong"], 0) * Fields.ToDouble(dr2["GiaBan"], 0);
                            dr2["CK"] = 100;
                            dr2["TienCK"] = Fields.ToDouble(dr2["SoLuong"], 0) * Fields.ToDouble(dr2["GiaBan"], 0);
                            dr2["CK2"] = 0;
                            dr2["TienCK2"] = 0;
                            dr2["ThanhTien"] = 0;
                            dr2["MaKho"] = "KBH";
                            dr2["TrangThai"] = 0;
                            dr2["STTien"] = 0;
                            dr2["STCK"] = false;
                            // The source gift row records the full granted quantity as added.
                            dr1["SoLuongDaThemVao"] = dr1["SoLuong"];
                            dtItem.Rows.Add(dr2);
                            // A zero-quantity line is added and removed at once, so it never stays
                            // on the bill, though SoLuongDaThemVao is already set.
                            if (Fields.ToDouble(dr2["SoLuong"], 0) == 0) dtItem.Rows.Remove(dr2);
                        }
                        else
                        {
                            // The first open promotional line for that code is fetched and the
                            // same remaining difference is added to its quantity.
                            DataRow dr2 = dtItem.Rows[dtItem.Rows.IndexOf(dtItem.Select("MaHang = '" + dr1["MaHang"] + "' and KhuyenMai=True and TrangThai = 0")[0])];
                            dr2["SoLuong"] = Fields.ToDouble(dr2["SoLuong"], 0) +
                                (Fields.ToDouble(dr1["SoLuong"], 0) - Fields.ToDouble(TinhTongSLDaKhuyenMai(Convert.ToString(dr1["MaHang"])), 0));
                        }
                        #endregion
                    }
                }
            }
            #endregion
            TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            LuuHoaDon_Tmp(false);
            // Unlike the other handlers here, this save passes true to LuuHoaDon_Tmp_AfterSave.
            LuuHoaDon_Tmp_AfterSave(true);
        }


        #endregion

        #region

        private void txtChonBan_aaKeyDown(object sender, KeyEventArgs e)
        {
            // Any key press in the quick table box sets flagChonBanNhanh.
            flagChonBanNhanh = true;
        }

        /// <summary>
        /// Enter in the quick table box opens the chosen table: aaValueName is matched as the area
        /// and aaValueCode as the table against the booked-table list.
        /// </summary>
        private void txtChonBan_aaKeyUp(object sender, KeyEventArgs e)
        {
            // Ignored unless the key is Enter and the dish box is not yet focused; focus moves
            // there before the lookup.
            if (e.KeyCode != Keys.Return || txtDishID.Focused) return;
            txtDishID.Focus();
            DataRow[] myBans = BillBanHang.GetList_BanDaDat().Select("MaKV = '" + txtChonBan.aaValueName + "' and MaBan = '" + txtChonBan.aaValueCode + "'");
            // No booked bill for that table starts a new one bound to the table.
            if (myBans.Length == 0)
            {
                NewMode();
                txtMaBan.Text = txtChonBan.aaValueCode;
                txtMaKV.Text = txtChonBan.aaValueName;
                txtAreaName.Text = txtChonBan.aaField3;
                lblCurrentBanKhuVuc.Text = txtMaBan.Text + " - " + txtAreaName.Text;
                // Time billing is offered only when TinhGioKhiChonBan and isTinhTienGio are both
                // 1; otherwise, or if the user declines, the method returns without saving.
                if (!(Bill_Modules.Bill_BanHang.BillThamSo.TinhGioKhiChonBan == 1 & Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1) ||
                    Msg.Question("Bạn có muốn tính giờ cho bàn vừa chọn?", "") != DialogResult.Yes) return;
                chkTinhGio.Checked = true;
                chkTinhGio.Enabled = false;
                // Entry date, hour and minute are all taken from the current time, and the box is
                // locked so billing by time can't be switched off.
                dtpNgayVao.Value = System.DateTime.Now;
                txtGioVao.Text = Convert.ToString(System.DateTime.Now.Hour);
                txtPhutVao.Text = Convert.ToString(System.DateTime.Now.Minute);
                lblNgayGioVao.Text = (("Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + "   " + txtGioVao.Text) + ":") + txtPhutVao.Text;
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);
            }
            else
            {
                // An existing bill is loaded by its ID1; if no header row comes back nothing else
                // changes.
                GetData(Convert.ToString(myBans[0]["ID1"]), false);
                if (dtInfo.Rows.Count <= 0) return;
                Mode = Status_Form.Edit;
                SetDataControl();
                txtAreaName.Text = txtChonBan.aaField3;
                txtTienTraLai.Text = "0";
                SetColorTable(iTableRow,iTableCol, Convert.ToInt32(drInfo["TrangThai"]));
                // Status 2 locks the fee and discount fields, leaving them editable only when
                // LnkSuaCKSauKhiInHD is enabled; other statuses unlock them.
                if (Fields.ToDouble(txtTrangThai.Text, 0) == 2)//KHóa
                {
                    txtPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtTienPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtTienCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                }
                else //Mở khóa
                {
                    txtPhiPhucVu.Enabled = true;
                    txtTienPhiPhucVu.Enabled = true;
                    txtCK.Enabled = true;
                    txtTienCK.Enabled = true;
                }
                #region Tính giờ
                // With time billing on, status 2 disables the form's controls through
                // SetEnableControl and any other status enables them.
                if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
                {
                    lblNgayGioVao.Text = (("Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + " " + txtGioVao.Text) + ":") + txtPhutVao.Text;
                    chkTinhGio.Enabled = false;
                    if (Fields.ToDouble(txtTrangThai.Text, 0) == 2)// Khóa bàn
                        SetEnableControl(false, this);
                    else //Mở khóa
                        SetEnableControl(true, this);
                }
                #endregion
                // Redraw is off while both grids are rebound and formatted, so they repaint once
                // at the end.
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
        #endregion

        #region

        /// <summary>
        /// Opens the split-bill dialog for the current bill, after saving it.
        /// </summary>
        private void LnkTachBill_LinkClicked(object sender, EventArgs e)
        {
            if (dtInfo.Rows.Count == 0 | dtItem.Rows.Count == 0) return;
            #region Luu cac bill trước khi tách, trat hàng
            // Saves first because the dialog gets only IDs, area and table, not the in-memory
            // tables; a bill billed by time is saved even with no lines.
            if (txtID1.Text != "" && dtInfo.Rows.Count > 0 & (dtItem.Rows.Count > 0 | dtReturnItem.Rows.Count>0 | chkTinhGio.Checked))
            {
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);
            }
            #endregion


            S04F_TachBill02 f = new S04F_TachBill02(txtID1.Text, txtID2.Text, txtMaKV.Text, txtMaBan.Text);
            f.aaReloadChungTu += aaReloadChungTu_aaReloadChungTu;
            f.ShowDialog();
        }
        /// <summary>
        /// After a split the grid handler is rerun with bReloadCT set, and the flag is cleared
        /// right after.
        /// </summary>
        private void aaReloadChungTu_aaReloadChungTu(string MaPhieu, string MaKV, string MaBan, bool isTachBill)
        {
            // Closing without a split leaves the form unchanged.
            if (!isTachBill) return;

            bReloadCT = true;
            gTable_MouseDown(null, null);
            bReloadCT = false;
        }


        #endregion

        #region

        /// <summary>
        /// Reprints the payment slip with a wait cursor; finally restores the cursor even if
        /// printing throws, and the exception still propagates.
        /// </summary>
        private void LnkSuaPhieuTT_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                WriteXML_PhieuThanhToan(true);
                Cursor = Cursors.Default;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region

        /// <summary>
        /// Opens the customer form modelessly for a new customer; its refresh event reloads
        /// cboMaKH's list. Errors opening it are silently ignored.
        /// </summary>
        private void cboMaKH_aaClickAddNew(object sender, EventArgs e)
        {
            try
            {
                S00F_KhachHang f = new S00F_KhachHang("", "KH");
                f.aaRefreshKhachHang += _aaRefreshKhachHang_aaRefreshKhachHang;
                f.Show();
            }
            catch
            {
            }
        }

        private void _aaRefreshKhachHang_aaRefreshKhachHang()
        {
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhachHang();
        }
        #endregion

        #region

        /// <summary>
        /// Reprints the return slip, passing true.
        /// </summary>
        private void LnkSuaPhieuTraMon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WriteXML_PhieuTraMon(true);
        }
        #endregion

        #region

        /// <summary>
        /// Reprints the kitchen slip, passing true.
        /// </summary>
        private void LnkSuaPhieuCheBien_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WriteXML_PhieuCheBien(true);
        }
        #endregion

        #region

        /// <summary>
        /// Opens the split-table dialog; the printed-bill guard reads TrangThai from dtInfo's first
        /// row, not from the lines.
        /// </summary>
        private void lnkTachGopBan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dtItem.Rows.Count == 0) return;
            if (txtMaKV.Text == "" | txtMaBan.Text == "")
            {
                Msg.Warning(@"Bạn chưa chọn bàn. Click vào lưới khu vực - bàn để chọn bàn cần chuyển.");
                return;
            }
            // Assumes dtInfo has a row whenever dtItem has lines.
            if (Fields.ToDouble(dtInfo.Rows[0]["TrangThai"], 0) == 2)
            {
                Msg.Warning("Bàn đã in thanh toán, không được phép tách món/tách bàn.");
                return;
            }
            S04F_TachBan f = new S04F_TachBan(dtChietKhauHangHoa, txtMaKV.Text, txtMaBan.Text, txtID1.Text);
            f.aaReloadChungTu += fTachBan_aaReloadChungTu;
            f.ShowDialog();
        }

        /// <summary>
        /// Reloads the second bill when the dialog returns one, otherwise the first, and then
        /// repeats the same edit-mode setup as opening a table.
        /// </summary>
        private void fTachBan_aaReloadChungTu(string MaPhieu, string MaPhieu2, string MaKV, string TenKV, string MaBan)
        {
            if (MaPhieu2 != "")
            {
                GetData(MaPhieu2, true);
            }
            else
            {
                GetData(MaPhieu, true);
            }
            // The screen setup runs only when a header row was loaded, but the refresh at the end
            // always runs.
            if (dtInfo.Rows.Count > 0)
            {
                Mode = Status_Form.Edit;
                SetDataControl();
                txtAreaName.Text = TenKV;
                txtTienTraLai.Text = "0";
                SetColorTable(iTableRow, iTableCol, Convert.ToInt32(drInfo["TrangThai"]));
                if (Fields.ToDouble(txtTrangThai.Text, 0) == 2)//KHóa
                {
                    txtPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtTienPhiPhucVu.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                    txtTienCK.Enabled = LnkSuaCKSauKhiInHD.Enabled;
                }
                else //Mở khóa
                {
                    txtPhiPhucVu.Enabled = true;
                    txtTienPhiPhucVu.Enabled = true;
                    txtCK.Enabled = true;
                    txtTienCK.Enabled = true;
                }
                #region Tính giờ
                if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
                {
                    lblNgayGioVao.Text = (("Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + " " + txtGioVao.Text) + ":") + txtPhutVao.Text;
                    chkTinhGio.Enabled = false;
                    if (Fields.ToDouble(txtTrangThai.Text, 0) == 2)// Khóa bàn
                        SetEnableControl(false, this);
                    else //Mở khóa
                        SetEnableControl(true, this);
                }
                #endregion
                // The time-billing box is disabled here whether or not time billing is on.
                chkTinhGio.Enabled = false;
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
            // The final refresh reloads the bill by txtID1 and recolours both tables involved on
            // the grid.
            LnkRefresh_LinkClicked(null,null);
        }
        #endregion
    }
}
