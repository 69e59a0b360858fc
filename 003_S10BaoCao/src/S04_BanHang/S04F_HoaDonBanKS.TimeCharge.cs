/*
 * Handles the hourly-charge part of a bill form, along with the form's room booking, deposit, tax
 * rate, table transfer and grid-setting handlers. LnkTinhGio_Click works out an exit time from the
 * current clock plus the extra minutes typed by the user, and gets the charge lines from
 * BillBanHang.TinhTienGio. It replaces the "TienGio" lines in dtItem with those lines and applies
 * any per-item discount to them. Most handlers that change the bill then call TinhTien,
 * LuuHoaDon_Tmp and LuuHoaDon_Tmp_AfterSave in that order, so totals are recomputed before the
 * temporary bill is saved. The shared drItem and RowItem fields carry the row being worked on
 * between steps.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TalriRo;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS : MetroFramework.Forms.MetroForm
    {
        // Methods
        private void LnkTinhGio_Click(object sender, EventArgs e)
        {
            DateTime time5;
            int num2;
            int num3;
            // Runs only while hourly charging is on and a bill id is set; otherwise the click does
            // nothing.
            if (this.chkTinhGio.Checked && (Operators.CompareString(this.ID1, "", false) != 0))
            {
                if (this.txtField2.Text.ToDouble(0.0) < 0)
                {
                    PrineVo.Views.Msg.Warning("Phút thêm không được < 0.", null);
                    return;
                }
                time5 = default(DateTime);
                num2 = 0;
                num3 = 0;
                // Fills the three ref values, which go to TinhTienGio in the same positions as the
                // exit date, hour and minute worked out below.
                BillBanHang.LayThoiDiemVao(this.ID1, ref time5, ref num2, ref num3);
                this.dtpNgayRa.Value = DateTime.Now;
                this.txtGioRa.Text = Convert.ToString(DateTime.Now.Hour);
                // The extra minutes are added to the current minute without carrying yet; the next
                // lines normalise the result. Example: at 22:50 with 80 extra minutes, minute =
                // 130, hour = 22 + 130/60 = 24, the date moves 24/24 = 1 day ahead, the hour
                // becomes 24 % 24 = 0 and the minute 130 % 60 = 10, which gives 00:10 the next
                // day.
                var phut = Convert.ToString(checked(DateTime.Now.Minute + Convert.ToInt32(this.txtField2.Text.ToDouble(0.0))));
                this.txtPhutRa.Text = phut;
                // Integer division carries whole hours out of the minute total before the minute
                // is reduced modulo 60 on a later line.
                this.txtGioRa.Text = Convert.ToString(checked(Convert.ToInt32(this.txtGioRa.Text) + (Convert.ToInt32(this.txtPhutRa.Text) / 60)));
                // Whole days are taken from the hour total by long division before the hour is
                // reduced modulo 24.
                this.dtpNgayRa.Value = this.dtpNgayRa.Value.AddDays(checked((long)Math.Round(this.txtGioRa.Text.ToDouble(0.0))) / 24L);
                this.txtGioRa.Text = Convert.ToString(Convert.ToInt32(this.txtGioRa.Text) % 24);
                this.txtPhutRa.Text = Convert.ToString(Convert.ToInt32(this.txtPhutRa.Text) % 60);

                var loaiThue = this.GetLoaiThue();

                DataTable dr = BillBanHang.TinhTienGio(this.txtMaKV.Text, BillBanHang.LayMaTinhGio(), time5, num2, num3,
                    this.dtpNgayRa.Value, Convert.ToInt32(this.txtGioRa.Text), Convert.ToInt32(this.txtPhutRa.Text), loaiThue);
                // Old "TienGio" lines are removed first, so repeated clicks replace the charge
                // instead of adding to it. Lines marked "TienGio2" are left alone. Select skips
                // rows already marked deleted.
                DataRow[] rowArray = this.dtItem.Select("MaHang = 'TienGio'");
                var num = 0;
                var num2x = checked(rowArray.Length - 1);
                for (var i = num; i <= num2x; i = checked(i + 1))
                {
                    // The index is looked up again on each pass because deleting a newly added row
                    // detaches it and shifts the positions of the rows after it.
                    this.RowItem = this.dtItem.Rows.IndexOf(rowArray[i]);
                    this.dtItem.Rows[this.RowItem].Delete();
                }
                var num3x = 0.0;
                var num4 = 0.0;
                if (dr.Rows.Count > 0)
                {
                    // Each returned row becomes one "TienGio" item line, mapping TenGio, SoGio,
                    // DonGia and SoTien onto the item name, quantity, price and amounts. Discounts
                    // start at zero.
                    foreach (DataRow row in dr.Rows)
                    {
                        this.drItem = this.dtItem.NewRow();
                        this.drItem["MaHang"] = "TienGio";
                        this.drItem["TenHang"] = RuntimeHelpers.GetObjectValue(row["TenGio"]);
                        this.drItem["SoLuong"] = RuntimeHelpers.GetObjectValue(row["SoGio"]);
                        this.drItem["GiaBan"] = RuntimeHelpers.GetObjectValue(row["DonGia"]);
                        this.drItem["CK"] = 0;
                        this.drItem["TienCK"] = 0;
                        this.drItem["TienHang"] = RuntimeHelpers.GetObjectValue(row["SoTien"]);
                        this.drItem["ThanhTien"] = RuntimeHelpers.GetObjectValue(row["SoTien"]);
                        this.drItem["GhiChu"] = RuntimeHelpers.GetObjectValue(row["GhiChu"]);
                        this.drItem["TrangThai"] = this.txtTrangThai.Text;
                        this.drItem["ID"] = 0;
                        this.drItem["ID1"] = this.ID1;
                        this.drItem["Huy"] = 0;
                        this.drItem["GiaTruoc"] = 0;
                        this.drItem["GiaVon"] = 0;
                        this.drItem["KhuyenMai"] = 0;
                        this.drItem["CK2"] = 0;
                        this.drItem["TienCK2"] = 0;
                        this.drItem["MaKho"] = "KBH";
                        this.drItem["STTien"] = 0;
                        this.drItem["STCK"] = 0;
                        this.drItem["KhuVuc"] = this.txtMaKV.Text;
                        this.drItem["Ban"] = this.txtMaBan.Text;
                        this.drItem["NgayVao"] = this.dtpNgayVao1.Value;
                        // The entry hour and minute come from txtGioVao1 and txtPhutVao1, which
                        // the Validated handlers below copy from the visible entry boxes.
                        this.drItem["GioVao"] = this.txtGioVao1.Text;
                        this.drItem["PhutVao"] = this.txtPhutVao1.Text;
                        this.drItem["NgayRa"] = DateTime.Now;
                        this.drItem["GioRa"] = DateTime.Now.Hour;
                        this.drItem["PhutRa"] = DateTime.Now.Minute;
                        // The row is added before any discount is set. Because drItem still points
                        // to the added row, the discount edits below go straight into the table.
                        this.dtItem.Rows.Add(this.drItem);
                        num3x += this.drItem.ToRowDouble("ThanhTien", 0.0);
                        num4 += this.drItem.ToRowDouble("SoLuong", 0.0);
                        // A discount applies only when exactly one discount row matches the line's
                        // MaMon. With none or with several matches, the line keeps its
                        // undiscounted ThanhTien.
                        if ((this.dtChietKhauHangHoa != null) && (this.dtChietKhauHangHoa.Select("MaHang = '" + RuntimeHelpers.GetObjectValue(row["MaMon"]) + "'").Length == 1))
                        {
                            DataRow[] rowArray2 = this.dtChietKhauHangHoa.Select("MaHang = '" + RuntimeHelpers.GetObjectValue(row["MaMon"]) + "'");
                            // Percent mode: TienCK = quantity × price × CK / 100. For example, 2
                            // hours × 50000 at CK 10 gives 10000. DBNull values count as 0.
                            if (Operators.ConditionalCompareObjectEqual(rowArray2[0]["STCK"], false, false))
                            {
                                this.drItem["CK"] = rowArray2[0]["CK"];
                                this.drItem["STCK"] = false;
                                this.drItem["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(Operators.MultiplyObject(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["SoLuong"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["SoLuong"]))), RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["GiaBan"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["GiaBan"])))), RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["CK"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["CK"])))), 100);
                            }
                            else if (Operators.ConditionalCompareObjectEqual(rowArray2[0]["STCK"], true, false))
                            {
                                // Amount mode: the fixed discount is copied and CK is worked back
                                // as TienCK × 100 / (quantity × price). For example, 10000 × 100 /
                                // 100000 = 10. The check first rules out a zero discount or a zero
                                // gross amount, which avoids dividing by zero.
                                this.drItem["TienCK"] = rowArray2[0]["TienCK"];
                                this.drItem["STCK"] = true;
                                if (Operators.ConditionalCompareObjectNotEqual(this.drItem["TienCK"], 0, false) && (Operators.ConditionalCompareObjectNotEqual(Operators.MultiplyObject(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["SoLuong"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["SoLuong"]))), RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["GiaBan"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["GiaBan"])))), 0, false)))
                                {
                                    this.drItem["CK"] = Operators.DivideObject(Operators.MultiplyObject(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["TienCK"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["TienCK"]))), 100), Operators.MultiplyObject(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["SoLuong"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["SoLuong"]))), RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["GiaBan"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["GiaBan"])))));
                                }
                            }
                            // The net amount is quantity × price minus the discount, so 100000 −
                            // 10000 = 90000 for the examples above.
                            this.drItem["ThanhTien"] = Operators.SubtractObject(Operators.MultiplyObject(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["SoLuong"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["SoLuong"]))), RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["GiaBan"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["GiaBan"])))), RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(this.drItem["TienCK"]), 0, RuntimeHelpers.GetObjectValue(this.drItem["TienCK"]))));
                        }
                    }
                    // The hour and amount boxes are refreshed only when the calculation returned
                    // rows. With none, the old lines are still deleted but the boxes keep their
                    // earlier values.
                    this.TinhTongSoGioVaTienGio();
                }
                this.TinhTien(this.chkSTTien.Checked, this.chkSTTienPVu.Checked);
                this.LuuHoaDon_Tmp(false, null);
                this.LuuHoaDon_Tmp_AfterSave(false);
            }
        }

        /// <summary>
        /// Sums the quantity and net amount of every live "TienGio" or "TienGio2" line, matched
        /// without regard to case, into the hours box and both charge boxes.
        /// </summary>
        private void TinhTongSoGioVaTienGio()
        {
            var num = 0.0;
            var num2 = 0.0;
            foreach (DataRow row in this.dtItem.Rows)
            {
                // The row state is checked before MaHang is read, because reading a deleted row's
                // current values throws.
                if (((row.RowState != DataRowState.Deleted) & (row.RowState != DataRowState.Detached)) && ((Operators.CompareString(row["MaHang"].ToString().ToLower(), "TienGio".ToLower(), false) == 0) || (Operators.CompareString(row["MaHang"].ToString().ToLower(), "TienGio2".ToLower(), false) == 0)))
                {
                    num = num + row.ToRowDouble("SoLuong", 0.0);
                    num2 = num2 + row.ToRowDouble("ThanhTien", 0.0);
                }
            }
            this.txtSoGio.Text = Convert.ToString(num);
            this.txtTienGioold.Text = Convert.ToString(num2);
            this.txtTienGio.Text = Convert.ToString(num2);
        }

        /// <summary>
        /// Cancels hourly charging after a confirmation; any answer except No goes ahead. The
        /// option is turned off and re-enabled, the entry, hour, extra-minute and old-amount boxes
        /// are zeroed, and only the "TienGio" lines are deleted before the totals are recomputed
        /// and saved.
        /// </summary>
        private void LnkChoXoaTienGio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.chkTinhGio.Checked && (PrineVo.Views.Msg.Question("Bạn có chắc muốn xóa tính tiền giờ?", "") != DialogResult.No))
            {
                this.chkTinhGio.Checked = false;
                this.chkTinhGio.Enabled = true;
                this.txtGioVao.Text = "0";
                this.txtPhutVao.Text = "0";
                this.txtSoGio.Text = "0";
                this.txtField2.Text = "0";
                this.txtTienGioold.Text = "0";
                DataRow[] rowArray = this.dtItem.Select("MaHang = 'TienGio'");
                var num = 0;
                var num2 = checked(rowArray.Length - 1);
                for (var i = num; i <= num2; i = checked(i + 1))
                {
                    // The index is looked up again on each pass for the same reason as in
                    // LnkTinhGio_Click: detached rows shift later positions.
                    this.RowItem = this.dtItem.Rows.IndexOf(rowArray[i]);
                    this.dtItem.Rows[this.RowItem].Delete();
                }

                this.TinhTien(this.chkSTTien.Checked, this.chkSTTienPVu.Checked);
                this.LuuHoaDon_Tmp(false, null);
                this.LuuHoaDon_Tmp_AfterSave(false);
            }
        }

        private void txtGioVao_Validated(object sender, EventArgs e)
        {
            // Keeps the hidden entry-hour box in step with the visible one, because the charge
            // lines read the hidden box.
            this.txtGioVao1.Text = this.txtGioVao.Text;
        }

        private void txtPhutVao_Validated(object sender, EventArgs e)
        {
            this.txtPhutVao1.Text = this.txtPhutVao.Text;
        }

        private void cboMaKH_aaItemSelected(object sender, EventArgs e)
        {
            // The customer is not saved while a table is being selected, or when the bill id box
            // is empty.
            if (!this.isSelectTable && !this.txtID1.IsEmpty)
            {
                this.OnSaveKhachHang();
            }
        }
        private void LnkCauHinhReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var f = new S04F_CauHinhPhieuThanhToan();
            // The dialog's reload event updates the default payment-slip report. ShowDialog blocks
            // until the dialog closes.
            f.aaReloadPhieuThanhToan += this._aaReloadPhieuThanhToan_aaReloadPhieuThanhToan;
            f.ShowDialog();
        }

        private void _aaReloadPhieuThanhToan_aaReloadPhieuThanhToan()
        {
            // Picks one report file flagged as default and not a copy, with NULL flags counting as
            // 0. With no ORDER BY, which of several matching rows comes back is not fixed.
            var sql = @"select top 1 FileReport
from dbo.sys_CauHinhPhieuThanhToan
where isnull(DefaultFlg,0) = 1
and isnull(BanSao,0) = 0";
            // If the query returns null, Convert.ToString stores an empty string.
            Bill_Modules.Bill_BanHang.BillThamSo.PhieuTTMacDinh = Convert.ToString(PrineVo.Db.QueryScalar(sql));
        }

        private void btnDatPhong_Click(object sender, EventArgs e)
        {
            var tbl = "";
            var tb = "";
            try
            {
                // Errors reading the current grid cell are swallowed, and the booking form then
                // opens with empty area and table codes.
                tbl = Convert.ToString(this.gTable[this.gTable.Row, "MaKV"]);
                tb = Convert.ToString(this.gTable[this.gTable.Row, this.gTable.Col]);
            }
            catch (Exception ex) { }
            var frm = new S04_BanHang.ThuNgan.FrmDatPhong();
            frm.MaKhuVuc = tbl;
            frm.MaBan = tb;
            // The booking form is not modal. Closing it refreshes this form through the refresh
            // link handler, which gets null arguments.
            frm.FormClosed += Frm_FormClosed;
            PrineVo.Views.Forms.Show(frm);
        }

        private void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            LnkRefresh_LinkClicked(null, null);
        }

        private void cboNVPVu_aaItemSelected(object sender, EventArgs e)
        {
            this.OnSaveKhachHang();
        }

        private void txtSoKhachHang_Leave(object sender, EventArgs e)
        {
            this.OnSaveKhachHang();
        }

        private void txtDienThoai_Leave(object sender, EventArgs e)
        {
            try
            {
                // The customer is saved only when the phone number differs from the loaded info
                // row. Any exception, such as a missing info row, is ignored.
                if (!this.drInfo.ToRowText("DienThoai", "").Equals(this.txtDienThoai.Text))
                {
                    this.OnSaveKhachHang();
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Moves or merges the current table, depending on the radio choice in the transfer panel.
        /// </summary>
        private void lnkThucHienChuyenBan_LinkClicked(object sender, EventArgs e)
        {
            // check in - nhưng đã in thanh toán => không cho chuyển / gộp
            if (dtItem.Select("TrangThai = 2").Length > 0)
            {
                PrineVo.Views.Msg.Warning("Bàn đã in thanh toán, không được phép chuyển - gộp bàn!", null);
                return;
            }
            popupChuyenGop.Close();
            this.txtMaBan.Focus();
            if (this.pnlChuyenGop.radChuyenBan.Checked)
            {
                this.ChuyenBan();
            }
            else
            {
                this.GopBan();
            }
            this.TinhTien(this.chkSTTien.Checked, this.chkSTTienPVu.Checked);
            this.LuuHoaDon_Tmp(false, null);
            this.LuuHoaDon_Tmp_AfterSave(false);
            // When isChuyenGop is set, the current grid cell is recoloured and the flag is
            // cleared, so the next transfer starts clean.
            if (this.isChuyenGop)
            {
                this.SetColorTable(this.gTable.Row, this.gTable.Col, -1, "", "");
                this.isChuyenGop = false;
            }
        }

        private void radLoaiThueGio_Click(object sender, EventArgs e)
        {
            OnRadClick();
        }
        private void radLoaiThueDem_Click(object sender, EventArgs e)
        {
            OnRadClick();
        }
        private void radLoaiThueNgay_Click(object sender, EventArgs e)
        {
            OnRadClick();
        }
        private void radLoaiThueAuto_Click(object sender, EventArgs e)
        {
            OnRadClick();
        }
        /// <summary>
        /// Shared by all four rental-type options. A confirmation is asked only when hourly
        /// charging is not yet on.
        /// </summary>
        private void OnRadClick()
        {
            if (!this.chkTinhGio.Checked)
            {
                var msg = PrineVo.Views.Msg.Question("Bạn có muốn check in hay không?", "");
                if (msg == DialogResult.No) return;
            }
            // BatDauTinhGio takes no argument, so it gets the rental type from its own reading of
            // the controls. It is called once for each of the four options that is checked.
            if (this.radLoaiThueGio.Checked) this.BatDauTinhGio();
            if (this.radLoaiThueDem.Checked) this.BatDauTinhGio();
            if (this.radLoaiThueNgay.Checked) this.BatDauTinhGio();
            if (this.radLoaiThueAuto.Checked) this.BatDauTinhGio();
        }

        private void lblKhachDua_Click(object sender, EventArgs e)
        {
            // A "-" in Label6 means the table is not checked in, so no deposit can be taken.
            if (this.Label6.Text.Trim() == "-")
            {
                PrineVo.Views.Msg.Info("Bàn chưa được check in !", "");
                return;
            }
            var MaKV = gTable.GetValueString("MaKV", "");
            if (string.IsNullOrEmpty(MaKV)) return;
            // The cast throws if the cell holds a value that is not a string.
            var MaBan = (string)this.gTable[this.gTable.Row, this.gTable.Col];
            var f = new Bill_Modules.Bill_BanHang.ThuNgan.S04F_DatCoc();
            f.SoHD = this.ID1;
            f.MaKH = this.cboMaKH.SelectedValue;
            f.MaKV = MaKV;
            f.MaBan = MaBan;
            f.DiaChi = drInfo["DiaChi"].ToText("");
            f.DienThoai = drInfo["DienThoai"].ToText("");
            // The deposit dialog is modal and reports its total through TongTienCoc, which writes
            // the total into txtField4.
            f.TongTienCoc += Frm_TongTienCoc;
            f.ShowDialog();
        }

        private void Frm_TongTienCoc(double tongTien)
        {
            // The double becomes text with the default formatting of the current culture.
            this.txtField4.Text = tongTien + "";
        }

        private string GetThueSuat()
        {
            // Falls back to "0" when no tax rate is selected.
            return this.cboThueSuat.SelectedValue == null ? "0" : this.cboThueSuat.SelectedValue.ToString();
        }

        private void cboThueSuat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing while the form is loading or when nothing is selected, so setting the
            // combo box during load does not trigger a recalculation and save.
            if (cboThueSuat.SelectedValue == null || this.Loading) return;
            
            this.TinhTien(this.chkSTTien.Checked, this.chkSTTienPVu.Checked);
            this.LuuHoaDon_Tmp(false, null);
            this.LuuHoaDon_Tmp_AfterSave(false);
        }

        private void LnkTraMon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void LnkChoInLaiPhieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void LnkChoSuaNgayVaoTienGio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void TlsThietLapNgonNgu_Click(object sender, EventArgs e)
        {
            PrineVo.UISetting.ShowFrmLangSetting(this, null);
        }

        private void TlsThietLapLuoi_Click(object sender, EventArgs e)
        {
            PrineVo.UISetting.ShowFrmGridSetting(this, gItem.Options.GridName);
        }

        private void TlsLuuDinhDangLuoi_Click(object sender, EventArgs e)
        {
            // Saves the column layouts of both the item grid and the dish grid.
            this.gItem.SaveFormatGrid("");
            this.gDish.SaveFormatGrid("");
        }

        private void TxtPhutVao_aaTextChanged(object sender, EventArgs e)
        {
            
        }

        private void label7_Click(object sender, EventArgs e)
        {
            // Each click toggles whether the hourly-charge details panel is shown.
            this.pnlThongTinTienGio.Visible = !this.pnlThongTinTienGio.Visible;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, and only if it was
            // created, before the base form cleans up.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
