/*
 * Event handlers and printing routines for the sales bill form. They act on one open bill held in
 * the shared tables dtInfo, dtItem, dtReturnInfo and dtReturnItem, with its key in ID1. Choosing a
 * promotion either sets the bill discount or adds free gift lines to dtItem. Picking a table
 * either starts a new bill or loads the existing one. Split and move dialogs send their results
 * back through reload events. After promotion or timing changes, the handlers call TinhTien, then
 * LuuHoaDon_Tmp, then LuuHoaDon_Tmp_AfterSave, in that order. The kitchen and return tickets are
 * built with FastReport, once for each printer returned for the bill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using TalriRo;
using PrineVo;
using PrineVo.Views;

using FastReport;
using S00_DanhMuc;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Bill_Modules.Bill_BanHang;

namespace S04_BanHang
{
	public partial class S04F_HoaDonBanKS : MetroFramework.Forms.MetroForm
	{
		
		// Methods
        private void sfCTKM_aaItemSelected(System.Data.DataRow dr, bool Multi)
        {
            // Applies the promotion row picked in the promotion list, branching on LoaiKMai. A
            // whole-bill promotion sets the discount from the stored procedure's result, and a
            // gift promotion merges free lines into dtItem.
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(dr["LoaiKMai"], "KMHoaDon", false)))
            {
                // SoTien is txtTienHang with commas removed and then parsed, falling back to 0;
                // for example "1,250,000" becomes 1250000.
                System.Data.DataTable dtAfterCK = PrineVo.Db.ProcReturnTable(
                    "S07S_TinhChietKhauHoaDon",
                    new object[] {
                        "@MaKM", System.Data.SqlDbType.NVarChar, dr["ID1"],
                        "@SoTien", System.Data.SqlDbType.Float, Strings.Format(TalriRo.Fields.ToDouble(this.txtTienHang.Text.Replace(",", ""), 0.0), "")
                    }
                );
                // The result is applied only when exactly one row comes back. Any other count
                // leaves the discount fields alone, but the totals are still recomputed and saved
                // at the end.
                if (dtAfterCK.Rows.Count == 1)
                {
                    // When STCK is false the result is a percentage in CK. chkSTTien is cleared,
                    // and txtCK_Leave is called directly so that the same recalculation runs as
                    // when the user leaves the box.
                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(dtAfterCK.Rows[0]["STCK"], false, false)))
                    {
                        this.txtCK.Text = Convert.ToString(dtAfterCK.Rows[0]["CK"]);
                        this.chkSTTien.Checked = false;
                        this.txtCK_Leave(null, null);
                    }
                    else if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(dtAfterCK.Rows[0]["STCK"], true, false)))
                    {
                        // When STCK is true the result is a fixed amount in TienCK. chkSTTien is
                        // checked, and txtTienCK_Leave runs the matching recalculation.
                        this.txtTienCK.Text = Convert.ToString(dtAfterCK.Rows[0]["TienCK"]);
                        this.chkSTTien.Checked = true;
                        this.txtTienCK_Leave(null, null);
                    }
                }
            }
            else if (!Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(dr["LoaiKMai"], "KMMaHang", false)) && Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(dr["LoaiKMai"], "KMTangHang", false)))
            {
                // For a gift promotion, the gift list is emptied so it is rebuilt from scratch
                // each time the promotion is chosen.
                this.dtKhuyenMaiTangHang.Clear();
                // dtItem1 keeps dtItem's columns but holds one row per MaHang, with SoLuong summed
                // over non-promotional lines only. For example, two paid lines of item A with 2
                // and 3 give a single row A = 5. An item present only as promotional lines gets no
                // row.
                System.Data.DataTable dtItem1 = this.dtItem.Clone();
                foreach (System.Data.DataRow rowTallyItem in this.dtItem.Rows)
                {
                    // Looking up dtItem1 first makes each MaHang tallied once, even when it
                    // appears on several lines.
                    if (dtItem1.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("MaHang = '", rowTallyItem["MaHang"]), "'"))).Length == 0)
                    {
                        System.Data.DataRow[] arrTallyItem3 = this.dtItem.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("MaHang = '", rowTallyItem["MaHang"]), "' and KhuyenMai = False")));
                        if (arrTallyItem3.Length != 0)
                        {
                            double doubleItemSoLuong = 0;
                            checked { int num3 = 0; int num4 = arrTallyItem3.Length - 1; int b = num3; for (; b <= num4; ++b) {
                                doubleItemSoLuong = TalriRo.Fields.ToDouble(Operators.AddObject(doubleItemSoLuong, arrTallyItem3[b]["SoLuong"]), 0.0);
                            } }
                            System.Data.DataRow rowT = dtItem1.NewRow();
                            rowT["MaHang"] = rowTallyItem["MaHang"];
                            rowT["SoLuong"] = doubleItemSoLuong;
                            dtItem1.Rows.Add(rowT);
                        }
                    }
                }
                // Each rule row carries a group number NhomKM and a KMai flag.
                System.Data.DataTable dtKMaiItem = PrineVo.Db.ProcReturnTable(
                    "S07S_LayChietKhauHangTangHang",
                    new object[] { "@MaKM", System.Data.SqlDbType.NVarChar, dr["ID1"] }
                );
                System.Data.DataTable dtNotKM = dtKMaiItem.Clone();
                System.Data.DataTable dtKM = dtKMaiItem.Clone();
                foreach (System.Data.DataRow r in dtKMaiItem.Rows)
                {
                    // A group is worked out only while dtKhuyenMaiTangHang has no row with its
                    // NhomKM. dtNotKM and dtKM are cleared and refilled for each group.
                    if (this.dtKhuyenMaiTangHang.Select(Conversions.ToString(Operators.ConcatenateObject("NhomKM = ", r["NhomKM"]))).Length == 0)
                    {
                        dtNotKM.Clear();
                        dtKM.Clear();
                        // KMai False rows go to dtNotKM and KMai True rows go to dtKM. ItemArray
                        // copies the values, because a DataRow cannot be added to a second table.
                        System.Data.DataRow[] arrNotKM = dtKMaiItem.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("NhomKM = ", r["NhomKM"]), " and KMai = False")));
                        checked { int num3 = 0; int num4 = arrNotKM.Length - 1; int b = num3; for (; b <= num4; ++b) {
                            dtNotKM.Rows.Add(arrNotKM[b].ItemArray);
                        } }
                        System.Data.DataRow[] arrKM = dtKMaiItem.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("NhomKM = ", r["NhomKM"]), " and KMai = True")));
                        checked { int num3 = 0; int num4 = arrKM.Length - 1; int b = num3; for (; b <= num4; ++b) {
                            dtKM.Rows.Add(arrKM[b].ItemArray);
                        } }
                        // The per-item tally is passed by ref, together with the two row sets and
                        // the group number.
                        TinhToanKhuyenMaiTangHang(ref dtItem1, dtNotKM, dtKM, Convert.ToInt32(r["NhomKM"]));
                    }
                }
                // Each gift row is merged into dtItem. Deleted and detached rows are skipped
                // because reading their current fields would throw.
                foreach (System.Data.DataRow dr2 in this.dtKhuyenMaiTangHang.Rows)
                {
                    if (!Operators.ConditionalCompareObjectEqual(dr2.RowState, System.Data.DataRowState.Deleted, false) && !Operators.ConditionalCompareObjectEqual(dr2.RowState, System.Data.DataRowState.Detached, false))
                    {
                        // An active promotional line has KhuyenMai True and TrangThai 0. If the
                        // item has none, a new line is built.
                        if (this.dtItem.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("MaHang = '", dr2["MaHang"]), "' and KhuyenMai=True and TrangThai = 0"))).Length == 0)
                        {
                            System.Data.DataRow r = this.dtItem.NewRow();
                            r["MaHang"] = dr2["MaHang"];
                            r["TenHang"] = dr2["TenHang"];
                            r["DVT"] = dr2["DVT"];
                            // The quantity is the gift row's SoLuong minus the value
                            // TinhTongSLDaKhuyenMai returns for the item.
                            r["SoLuong"] = Operators.SubtractObject(dr2["SoLuong"], this.TinhTongSLDaKhuyenMai(Convert.ToString(dr2["MaHang"])));
                            // When ThoiDiemLayGiaBan is 0, the price is looked up for the hour and
                            // minute stored in dtInfo's Field3 if it holds a date, otherwise for
                            // the current time. For any other setting, the current time is used.
                            r["GiaBan"] = Interaction.IIf(Bill_Modules.Bill_BanHang.BillThamSo.ThoiDiemLayGiaBan == 0, BillBanHang.GetPrice(dr2["MaHang"].ToString(), this.txtMaKV.Text, (Information.IsDate(this.dtInfo.Rows[0]["Field3"]) ? Convert.ToDateTime(this.dtInfo.Rows[0]["Field3"]).Hour : DateTime.Now.Hour), (Information.IsDate(this.dtInfo.Rows[0]["Field3"]) ? Convert.ToDateTime(this.dtInfo.Rows[0]["Field3"]).Minute : DateTime.Now.Minute)), BillBanHang.GetPrice(dr2["MaHang"].ToString(), this.txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute));
                            r["GiaTruoc"] = 0;
                            r["GiaVon"] = 0;
                            r["KhuyenMai"] = true;
                            // The line is fully discounted: CK is 100, TienCK equals TienHang and
                            // ThanhTien is 0. For example, 2 × 30000 gives TienHang 60000, TienCK
                            // 60000 and nothing charged.
                            r["TienHang"] = Operators.MultiplyObject(r["SoLuong"], r["GiaBan"]);
                            r["CK"] = 100;
                            r["TienCK"] = Operators.MultiplyObject(r["SoLuong"], r["GiaBan"]);
                            r["CK2"] = 0;
                            r["TienCK2"] = 0;
                            r["ThanhTien"] = 0;
                            r["MaKho"] = "KBH";
                            r["TrangThai"] = 0;
                            r["STTien"] = 0;
                            r["STCK"] = false;
                            // SoLuongDaThemVao records the whole gift quantity, but only in this
                            // new-line branch.
                            dr2["SoLuongDaThemVao"] = dr2["SoLuong"];
                            this.dtItem.Rows.Add(r);
                            // A line whose quantity works out to 0 is added and then removed
                            // again, so it never stays in dtItem.
                            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(r["SoLuong"], 0, false)))
                                this.dtItem.Rows.Remove(r);
                        }
                        else
                        {
                            // Otherwise the first matching promotional line is raised by the same
                            // difference, and SoLuongDaThemVao is left unchanged.
                            System.Data.DataRow r2 = this.dtItem.Rows[this.dtItem.Rows.IndexOf(this.dtItem.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("MaHang = '", dr2["MaHang"]), "' and KhuyenMai=True and TrangThai = 0")))[0])];
                            r2["SoLuong"] = Operators.AddObject(r2["SoLuong"], Operators.SubtractObject(dr2["SoLuong"], this.TinhTongSLDaKhuyenMai(Convert.ToString(dr2["MaHang"]))));
                        }
                    }
                }
            }
            // This runs for every promotion type, including types neither branch handles. The
            // totals are recomputed from the current check boxes before the temporary bill is
            // saved.
            this.TinhTien(this.chkSTTien.Checked, this.chkSTTienPVu.Checked);
            this.LuuHoaDon_Tmp(false, null);
            this.LuuHoaDon_Tmp_AfterSave(true);
        }
		
		/// <summary>
		/// This handler only ever raises flagChonBanNhanh; it never lowers it.
		/// </summary>
		private void txtChonBan_aaKeyDown(object sender, KeyEventArgs e)
		{
			this.flagChonBanNhanh = true;
		}
		
		private void txtChonBan_aaKeyUp(object sender, KeyEventArgs e)
		{
			// Acts only on Enter, and only while txtDishID is not focused. Focus then moves to
			// txtDishID so dishes can be entered next.
			if (e.KeyCode != Keys.Return || this.txtDishID.Focused)
				return;
			this.txtDishID.Focus();
			// The booked-table list is filtered by aaValueName as the area and aaValueCode as the
			// table. No match means the table has no open bill.
			System.Data.DataRow[] arrTableInfo = BillBanHang.GetList_BanDaDat().Select("MaKV = '" + this.txtChonBan.aaValueName + "' and MaBan = '" + this.txtChonBan.aaValueCode + "'");
			if (arrTableInfo.Length == 0)
			{
				// Starts an empty bill and copies the table and area from the picker.
				this.NewMode();
				this.txtMaBan.Text = this.txtChonBan.aaValueCode;
				this.txtMaKV.Text = this.txtChonBan.aaValueName;
				this.txtAreaName.Text = this.txtChonBan.aaField3;
				this.Label6.Text = this.txtMaBan.Text + " - " + this.txtAreaName.Text;
				// Timing is offered only when TinhGioKhiChonBan and isTinhTienGio are both 1 and
				// the user answers Yes. The start time becomes now, the check box is locked, and
				// the bill is recalculated and saved at once.
				if (Bill_Modules.Bill_BanHang.BillThamSo.TinhGioKhiChonBan == 1 & Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1 && Msg.Question("Bạn có muốn tính giờ cho bàn vừa chọn?", "") == System.Windows.Forms.DialogResult.Yes)
				{
					this.chkTinhGio.Checked = true;
					this.chkTinhGio.Enabled = false;
					this.dtpNgayVao.Value = System.DateTime.Now;
					this.txtGioVao.Text = Conversions.ToString(System.DateTime.Now.Hour);
					this.txtPhutVao.Text = Conversions.ToString(System.DateTime.Now.Minute);
					this.lblNgayGioVao.Text = "Ngày giờ vào: " + this.dtpNgayVao.Value.ToString("dd/MM/yyyy") + "   " + this.txtGioVao.Text + ":" + this.txtPhutVao.Text;
					this.TinhTien(this.chkSTTien.Checked, this.chkSTTienPVu.Checked);
					this.LuuHoaDon_Tmp(false, null);
					this.LuuHoaDon_Tmp_AfterSave(false);
				}
			}
			else
			{
				// For an occupied table, the bill with that ID1 is loaded into the four shared
				// tables. If no header row comes back, the form is left as it is.
				this.GetData(Convert.ToString(arrTableInfo[0]["ID1"]), ref this.dtInfo, ref this.dtItem, ref this.dtReturnInfo, ref this.dtReturnItem, false);
				if (this.dtInfo.Rows.Count <= 0)
					return;
				this.Mode = Status_Form.S04_S04F01_Bill_Edit;
				this.SetDataControl();
				this.txtAreaName.Text = this.txtChonBan.aaField3;
				this.txtTienTraLai.Text = "0";
				this.SetColorTable(this.iTableRow, this.iTableCol, this.GetTrangThaiBan(), "", "");
				// At status 2, the state the table-split link refuses as already printed for
				// payment, the service-fee and discount inputs copy LnkSuaCKSauKhiInHD's enabled
				// state. Otherwise they are enabled.
				if (TalriRo.Fields.ToDouble(this.txtTrangThai.Text, 0.0) == 2.0)
				{
					this.txtPhiPhucVu.Enabled = this.LnkSuaCKSauKhiInHD.Enabled;
					this.txtTienPhiPhucVu.Enabled = this.LnkSuaCKSauKhiInHD.Enabled;
					this.txtCK.Enabled = this.LnkSuaCKSauKhiInHD.Enabled;
					this.txtTienCK.Enabled = this.LnkSuaCKSauKhiInHD.Enabled;
				}
				else
				{
					this.txtPhiPhucVu.Enabled = true;
					this.txtTienPhiPhucVu.Enabled = true;
					this.txtCK.Enabled = true;
					this.txtTienCK.Enabled = true;
				}
				// With time charging on, this shows the start time and locks the timing box. At
				// status 2, SetEnableControl turns the form's controls off.
				if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
				{
					this.lblNgayGioVao.Text = "Ngày giờ vào: " + this.dtpNgayVao.Value.ToString("dd/MM/yyyy") + " " + this.txtGioVao.Text + ":" + this.txtPhutVao.Text;
					this.chkTinhGio.Enabled = false;
					if (TalriRo.Fields.ToDouble(this.txtTrangThai.Text, 0.0) == 2.0)
						this.SetEnableControl(false, this);
					else
						this.SetEnableControl(true, this);
				}
				// Redraw is off while the grid is rebound and formatted, so it repaints only once.
				this.gItem.Redraw = false;
				this.gItem.DataSource = this.dtItem;
				this.FormatGrid_Item();
				this.FormatGrid_Return();
				this.gItem.Redraw = true;
				this.Label6.Text = this.txtMaBan.Text + " - " + this.txtAreaName.Text;
			}
		}
		
		private void LnkTachBill_LinkClicked(object sender, System.EventArgs e)
		{
			// A split needs a loaded header and at least one item line.
			if ((this.dtInfo.Rows.Count == 0) || (this.dtItem.Rows.Count == 0))
				return;
			// Pending edits are saved first, because the dialog receives only the bill keys, area
			// and table, not the in-memory tables.
			if (Operators.CompareString(this.ID1, "", false) != 0 && this.dtInfo.Rows.Count > 0 & (this.dtItem.Rows.Count > 0 | this.dtReturnItem.Rows.Count > 0 | this.chkTinhGio.Checked))
			{
				this.LuuHoaDon_Tmp(false, null);
				this.LuuHoaDon_Tmp_AfterSave(false);
			}
			var f = new S04F_TachBill02(this.ID1, this.ID2, this.txtMaKV.Text, this.txtMaBan.Text);
			// The dialog reports back through aaReloadChungTu, which is handled below.
			f.aaReloadChungTu += new S04F_TachBill02.aaReloadChungTuEventHandler(this.aaReloadChungTu_aaReloadChungTu);
			f.ShowDialog();
		}
		
		private void aaReloadChungTu_aaReloadChungTu(string MaPhieu, string MaKV, string MaBan, bool isTachBill)
		{
			// Reacts only to split results. bReloadCT is raised only for the duration of a
			// gTable_MouseDown call made with null arguments.
			if (!isTachBill)
				return;
			this.bReloadCT = true;
			this.gTable_MouseDown(null, null);
			this.bReloadCT = false;
		}
		
		private void LnkSuaPhieuTT_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The finally block restores the cursor even when WriteXML_PhieuThanhToan throws.
				this.Cursor = Cursors.WaitCursor;
				this.WriteXML_PhieuThanhToan(true);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		private void cboMaKH_aaClickAddNew(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the customer form without blocking. Its refresh event reloads the combo.
				// Exceptions while opening are swallowed, so a failure shows nothing.
				var f = new S00_DanhMuc.S00F_KhachHang("", "KH");
				f.aaRefreshKhachHang += new S00_DanhMuc.S00F_KhachHang.aaRefreshKhachHangEventHandler(this._aaRefreshKhachHang_aaRefreshKhachHang);
				f.Show();
			}
			catch (Exception)
			{
			}
		}
		
		private void _aaRefreshKhachHang_aaRefreshKhachHang()
		{
			// Replaces the combo's whole source with a fresh customer code and name list.
			this.cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();
		}
		
		private void LnkSuaPhieuTraMon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Passing true makes WriteXML_PhieuTraMon open the report designer instead of
			// printing.
			this.WriteXML_PhieuTraMon(true);
		}
		
		private void LnkSuaPhieuCheBien_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the kitchen-ticket designer. The returned flag is ignored here.
			this.WriteXML_PhieuCheBien(true);
		}
		
		private void lnkTachGopBan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Moving or splitting needs item lines, a chosen area and table, and a header whose
			// TrangThai is not 2.
			if (this.dtItem.Rows.Count == 0)
				return;
			if ((Operators.CompareString(this.txtMaKV.Text, "", false) == 0) | (Operators.CompareString(this.txtMaBan.Text, "", false) == 0))
			{
				Msg.Warning("Bạn chưa chọn bàn. Click vào lưới khu vực - bàn để chọn bàn cần chuyển.");
				return;
			}
			if (Operators.ConditionalCompareObjectEqual(this.dtInfo.Rows[0]["TrangThai"], 2, false))
			{
				Msg.Warning("Bàn đã in thanh toán, không được phép tách món/tách bàn.");
				return;
			}
			// The dialog receives the item discount table along with the area, table and bill key.
			var fTachBan = new S04F_TachBan(this.dtChietKhauHangHoa, this.txtMaKV.Text, this.txtMaBan.Text, this.ID1);
			fTachBan.aaReloadChungTu += new S04F_TachBan.aaReloadChungTuEventHandler(this.fTachBan_aaReloadChungTu);
			fTachBan.ShowDialog();
		}
		
		private void fTachBan_aaReloadChungTu(string MaPhieu, string MaPhieu2, string MaKV, string TenKV, string MaBan)
		{
			// A non-empty MaPhieu2 is loaded first, then MaPhieu, both into the same fields, so
			// the form ends up showing MaPhieu.
			if (Operators.CompareString(MaPhieu2, "", false) != 0)
				this.GetData(MaPhieu2, ref this.dtInfo, ref this.dtItem, ref this.dtReturnInfo, ref this.dtReturnItem, true);
			this.GetData(MaPhieu, ref this.dtInfo, ref this.dtItem, ref this.dtReturnInfo, ref this.dtReturnItem, true);
			if (this.dtInfo.Rows.Count > 0)
			{
				this.Mode = Status_Form.S04_S04F01_Bill_Edit;
				this.SetDataControl();
				this.txtAreaName.Text = TenKV;
				this.txtTienTraLai.Text = "0";
				this.SetColorTable(this.iTableRow, this.iTableCol, this.GetTrangThaiBan(), "", "");
				if (TalriRo.Fields.ToDouble(this.txtTrangThai.Text, 0.0) == 2.0)
				{
					this.txtPhiPhucVu.Enabled = this.LnkSuaCKSauKhiInHD.Enabled;
					this.txtTienPhiPhucVu.Enabled = this.LnkSuaCKSauKhiInHD.Enabled;
					this.txtCK.Enabled = this.LnkSuaCKSauKhiInHD.Enabled;
					this.txtTienCK.Enabled = this.LnkSuaCKSauKhiInHD.Enabled;
				}
				else
				{
					this.txtPhiPhucVu.Enabled = true;
					this.txtTienPhiPhucVu.Enabled = true;
					this.txtCK.Enabled = true;
					this.txtTienCK.Enabled = true;
				}
				if (Bill_Modules.Bill_BanHang.BillThamSo.isTinhTienGio == 1)
				{
					this.lblNgayGioVao.Text = "Ngày giờ vào: " + this.dtpNgayVao.Value.ToString("dd/MM/yyyy") + " " + this.txtGioVao.Text + ":" + this.txtPhutVao.Text;
					this.chkTinhGio.Enabled = false;
					if (TalriRo.Fields.ToDouble(this.txtTrangThai.Text, 0.0) == 2.0)
						this.SetEnableControl(false, this);
					else
						this.SetEnableControl(true, this);
				}
				// Unlike the table-picker path, chkTinhGio is disabled whatever isTinhTienGio is.
				this.chkTinhGio.Enabled = false;
				this.gItem.Redraw = false;
				this.gItem.DataSource = this.dtItem;
				this.FormatGrid_Item();
				this.FormatGrid_Return();
				this.gItem.Redraw = true;
				this.Label6.Text = this.txtMaBan.Text + " - " + this.txtAreaName.Text;
			}
			// The refresh runs even when the reload returned no header row.
			this.LnkRefresh_LinkClicked(null, null);
		}
		
		/// <summary>
		/// Prints or designs the kitchen ticket for each printer listed for the bill. It returns
		/// true when at least one printer had lines for this bill.
		/// </summary>
		public bool WriteXML_PhieuCheBien(bool EditPhieu = false)
		{
			try
			{
				bool tmpFlag;
				tmpFlag = false;
				bool dataFlag;
				dataFlag = false;
				// A printer row with a null MayIn stops the whole run: a warning is shown, the
				// item-group form opens modally, and false is returned. Printers earlier in the
				// list may already have printed by then.
				System.Data.DataTable dtMayIn = BillBanHang.GetListPrinter(this.ID1);
				this.Cursor = Cursors.WaitCursor;
				System.Data.DataTable dsCompanyInfo = PrineVo.DbFuncs.GetCompanyInfo();
				foreach (System.Data.DataRow drMayIn in dtMayIn.Rows)
				{
					if (Information.IsDBNull(drMayIn["MayIn"]))
					{
						Msg.Warning("Bạn cần thiết lập máy in cho nhóm món!");
						this.Cursor = Cursors.Default;
						var fNhomHang = new S00_DanhMuc.S00F_NhomHang();
						fNhomHang.ShowDialog();
						return false;
					}
					// Mode 0 returns the ticket header. A MayIn column is added, and row 0 gets
					// the text after the last backslash, so "\\SRV\Bep" becomes "Bep". Row 0 must
					// exist.
					System.Data.DataTable dtCheBien_PrTmp = BillBanHang.GetData_InCheBien(this.ID1, this.lg, 0, "");
					dtCheBien_PrTmp.Columns.Add("MayIn");
					dtCheBien_PrTmp.Rows[0]["MayIn"] = NewLateBinding.LateIndexGet(NewLateBinding.LateGet(drMayIn["MayIn"], null, "Split", new object[] { "\\" }, null, null, null), new object[] { Operators.SubtractObject(NewLateBinding.LateGet(NewLateBinding.LateGet(drMayIn["MayIn"], null, "Split", new object[] { "\\" }, null, null, null), null, "Length", new object[0], null, null, null), 1) }, null);
					// Mode 1, filtered by the full printer name, gives that printer's lines. A
					// printer with no lines is skipped.
					System.Data.DataTable dtMayIn_PrTmp = BillBanHang.GetData_InCheBien(this.ID1, this.lg, 1, Conversions.ToString(drMayIn["MayIn"]));
					// The table is named "Company" for the report data source. A copy is added
					// because a DataTable can belong to only one DataSet, and this table is reused
					// for every printer.
					dsCompanyInfo.TableName = "Company";
					if (dtMayIn_PrTmp.Rows.Count > 0)
					{
						tmpFlag = true;
						System.Data.DataSet ds = new System.Data.DataSet();
						ds.Clear();
						ds.Tables.Add(dtCheBien_PrTmp);
						ds.Tables.Add(dtMayIn_PrTmp);
						ds.Tables.Add(dsCompanyInfo.Copy());
						var rpt = new FastReport.Report();
						// In edit mode the designer opens once for each printer that has lines,
						// with every data source enabled.
						if (EditPhieu)
						{
							string rptFile;
							rptFile = PrineVo.ReportUtils.GetReportFile("rptPhieuCheBien.frx");
							rpt.Load(rptFile);
							rpt.RegisterData(ds);
							checked
							{
								int loops2 = 0;
								int loops1 = ds.Tables.Count - 1;
								int i2 = loops2;
								for (; i2 <= loops1; ++i2) {
									rpt.GetDataSource(ds.Tables[i2].TableName).Enabled = true;
								}
							}
							rpt.Design();
						}
						else
						{
							checked
							{
								int loops3 = 1;
								// Prints SoLanInCheBien copies to this printer with no dialog,
								// reloading the template and re-registering the data for each
								// copy. A value below 1 prints nothing, but tmpFlag is still true.
								int loops4 = Bill_Modules.Bill_BanHang.BillThamSo.SoLanInCheBien;
								int i3 = loops3;
								for (; i3 <= loops4; ++i3) {
								
									string rptFile;
									rptFile = PrineVo.ReportUtils.GetReportFile("rptPhieuCheBien.frx");
									rpt.Load(rptFile);
									rpt.RegisterData(ds);
									int loops5 = 0;
									int loops6 = ds.Tables.Count - 1;
									int i4 = loops5;
									for (; i4 <= loops6; ++i4) {
										rpt.GetDataSource(ds.Tables[i4].TableName).Enabled = true;
									}
									rpt.PrintSettings.Printer = drMayIn["MayIn"].ToString();
									rpt.PrintSettings.ShowDialog = false;
									rpt.Print();
									// dataFlag is shared by all printers, so the counter goes up
									// once per call. Two printers with two copies each still add
									// only 1.
									if (!dataFlag)
									{
										txtSoLanInCheBien.Text = Conversions.ToString(Conversions.ToInteger(txtSoLanInCheBien.Text) + 1);
										dataFlag = true;
									}
								}
							}
						}
					}
				}
				this.Cursor = Cursors.Default;
				// False here means no printer had any lines to print.
				return tmpFlag;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		public void WriteXML_PhieuTraMon(bool EditPhieu)
		{
			// Works like the kitchen ticket, but for returned dishes. A null printer breaks the
			// loop without returning a value, and the header gets no MayIn column. The copy count
			// is SoLanInTraMon, and no counter or cursor is changed.
			System.Data.DataTable dtMayIn = BillBanHang.GetListPrinter(this.ID1);
			System.Data.DataTable dsCompanyInfo = PrineVo.DbFuncs.GetCompanyInfo();
			foreach (System.Data.DataRow drMayIn in dtMayIn.Rows)
			{
				if (Information.IsDBNull(drMayIn["MayIn"]))
				{
					Msg.Warning("Bạn cần thiết lập máy in cho nhóm món!");
					var fNhomHang = new S00_DanhMuc.S00F_NhomHang();
					fNhomHang.ShowDialog();
					break;
				}
				System.Data.DataTable dtTraMon_PrTmp = BillBanHang.GetReport_HoaDonBan_TraHang(this.ID1, this.lg, 0, "");
				System.Data.DataTable dtMayIn_PrTmp = BillBanHang.GetReport_HoaDonBan_TraHang(this.ID1, this.lg, 1, Conversions.ToString(drMayIn["MayIn"]));
				// Named "Company" and added as a copy, for the same reasons as in the kitchen
				// ticket.
				dsCompanyInfo.TableName = "Company";
				if (dtMayIn_PrTmp.Rows.Count > 0)
				{
					System.Data.DataSet ds = new System.Data.DataSet();
					ds.Tables.Add(dtTraMon_PrTmp);
					ds.Tables.Add(dtMayIn_PrTmp);
					ds.Tables.Add(dsCompanyInfo.Copy());
					var rpt = new FastReport.Report();
					if (EditPhieu)
					{
						string rptFile;
						rptFile = PrineVo.ReportUtils.GetReportFile("rptTraMon.frx");
						rpt.Load(rptFile);
						rpt.RegisterData(ds);
						checked
						{
							int loops1 = 0;
							int loops2 = ds.Tables.Count - 1;
							int i1 = loops1;
							for (; i1 <= loops2; ++i1) {
								rpt.GetDataSource(ds.Tables[i1].TableName).Enabled = true;
							}
						}
						rpt.Design();
					}
					else
					{
						checked
						{
							int loops3 = 1;
							// Prints SoLanInTraMon copies to this printer. The template is
							// reloaded, data is registered and sources are enabled for each copy.
							int loops4 = Bill_Modules.Bill_BanHang.BillThamSo.SoLanInTraMon;
							int i3 = loops3;
							for (; i3 <= loops4; ++i3) {
								string rptFile;
								rptFile = PrineVo.ReportUtils.GetReportFile("rptTraMon.frx");
								rpt.Load(rptFile);
								rpt.RegisterData(ds);
								int loops5 = 0;
								int loops6 = ds.Tables.Count - 1;
								int i4 = loops5;
								for (; i4 <= loops6; ++i4) {
									rpt.GetDataSource(ds.Tables[i4].TableName).Enabled = true;
								}
								rpt.PrintSettings.Printer = drMayIn["MayIn"].ToString();
								rpt.PrintSettings.ShowDialog = false;
								rpt.Print();
							}
						}
					}
				}
			}
		}
	}
}
