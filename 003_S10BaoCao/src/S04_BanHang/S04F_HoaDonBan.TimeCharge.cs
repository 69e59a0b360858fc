/*
 * Handles the hourly-charge part of the sales invoice form and a set of small UI handlers.
 * LnkTinhGio_Click works out an exit time from the clock plus extra minutes and asks BillBanHang
 * for charge rows between the stored entry time and that exit. It then swaps those rows into
 * dtItem as 'TienGio' lines and applies any matching item discount. TinhTongSoGioVaTienGio sums
 * the hours and money shown in the panel, and LnkChoXoaTienGio_LinkClicked removes the charge
 * again. Both paths finish by recalculating the invoice and saving it temporarily, in that order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using Bill_Modules.Bill_BanHang;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
        /// <summary>
        /// Recomputes the time charge for the open invoice. It does nothing unless time charging is
        /// ticked and the invoice ID is filled.
        /// </summary>
        private void LnkTinhGio_Click(object sender, EventArgs e)
        {
            if (chkTinhGio.Checked && !txtID1.IsEmpty)
            {
                DataTable dt = new DataTable();

                // Extra minutes in txtField2 may be zero but never negative. A negative value
                // would shift the exit time backwards.
                if (txtField2.NumValue < 0)
                {
                    Msg.Warning("Phút thêm không được < 0.");
                    return;
                }

                // These are filled by reference from LayThoiDiemVao below. They hold the entry
                // date-time, minute and second.
                DateTime thoiDiemVaoGio = DateTime.MinValue;
                int phutVaoGio = 0;
                int giayVaoGio = 0;

                // Builds the exit time as now plus the extra minutes, carrying overflow step by
                // step. Example: at 23:50 with 15 extra minutes, minutes become 65 and hours 23 +
                // 65/60 = 24. The date then moves forward 24/24 = 1 day, hours become 24 % 24 = 0
                // and minutes 65 % 60 = 5, giving 00:05 the next day.
                dtpNgayRa.Value = DateTime.Now;
                txtGioRa.Text = Convert.ToString(DateTime.Now.Hour);
                txtPhutRa.Text = Convert.ToString(DateTime.Now.Minute + Convert.ToInt32(txtField2.Text));
                txtGioRa.Text = Convert.ToString(Convert.ToInt32(txtGioRa.Text) + Convert.ToInt32(txtPhutRa.Text) / 60);
                // The carry into days must happen before hours are reduced modulo 24, or the day
                // change is lost.
                dtpNgayRa.Value = dtpNgayRa.Value.AddDays((long)Math.Round(txtGioRa.NumValue) / 24);
                txtGioRa.Text = Convert.ToString(txtGioRa.IntValue % 24);
                txtPhutRa.Text = Convert.ToString(txtPhutRa.IntValue % 60);


                BillBanHang.LayThoiDiemVao(txtID1.Text, ref thoiDiemVaoGio, ref phutVaoGio, ref giayVaoGio);

                // The returned table has one row per charge band, with columns TenGio, SoGio,
                // DonGia, SoTien, GhiChu and MaMon read below.
                DataTable dtTiemGio = BillBanHang.TinhTienGio(txtMaKV.Text, BillBanHang.LayMaTinhGio(), thoiDiemVaoGio, phutVaoGio, giayVaoGio, dtpNgayRa.Value, txtGioRa.IntValue, txtPhutRa.IntValue, 0);

                // Select returns a fixed array, so deleting while looping over it does not skip
                // rows. The index is looked up again for each row because Delete on a row added
                // since the last AcceptChanges removes it from the collection and shifts later
                // indexes.
                DataRow[] dtr = dtItem.Select("MaHang = 'TienGio'");
                for (int i = 0; i < dtr.Length; i++)
                {
                    RowItem = dtItem.Rows.IndexOf(dtr[i]);
                    dtItem.Rows[RowItem].Delete();
                }
                double thanhtien = 0;
                double SoLuong = 0;
                if (dtTiemGio.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtTiemGio.Rows)
                    {
                        // Each charge band becomes one invoice line under the fixed code
                        // 'TienGio', with no discount and no cost yet. Its hour count is the
                        // quantity and its rate is the sale price.
                        drItem = dtItem.NewRow();
                        drItem["MaHang"] = "TienGio";
                        drItem["TenHang"] = dr["TenGio"];
                        drItem["SoLuong"] = dr["SoGio"];
                        drItem["GiaBan"] = dr["DonGia"];

                        drItem["CK"] = 0;
                        drItem["TienCK"] = 0;
                        drItem["TienHang"] = dr["SoTien"];
                        drItem["ThanhTien"] = dr["SoTien"];

                        drItem["GhiChu"] = dr["GhiChu"];
                        drItem["TrangThai"] = txtTrangThai.Text;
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
                        // Exit fields record the actual clock time, not the adjusted exit time
                        // used for the price.
                        drItem["NgayRa"] = DateTime.Now;
                        drItem["GioRa"] = DateTime.Now.Hour;
                        drItem["PhutRa"] = DateTime.Now.Minute;

                        dtItem.Rows.Add(drItem);
                        thanhtien += TalriRo.Fields.ToRowDouble(drItem, "ThanhTien", 0);
                        SoLuong += TalriRo.Fields.ToRowDouble(drItem, "SoLuong", 0);

                        //TRUONG HOP TINH TIEN CK IN TAY THANH TIEN GIO
                        //Kiểm tra mặt hàng có nằm trong bảng chiết khấu hàng hóa hay không, nếu có thì thay giá trị bằng ck
                        if (dtChietKhauHangHoa != null && dtChietKhauHangHoa.Select(string.Format("MaHang = '{0}'", dr["MaMon"])).Length == 1)
                        {
                            DataRow[] foundrowCK = dtChietKhauHangHoa.Select(string.Format("MaHang = '{0}'", dr["MaMon"]));
                            double SoLuongNay = TalriRo.CoreCols.GetDouble("SoLuong", drItem);
                            double GiaBanNay = TalriRo.CoreCols.GetDouble("GiaBan", drItem);
                            double TienCKNay = TalriRo.CoreCols.GetDouble("TienCK", drItem);
                            // STCK false means the discount is a percentage. Example: 2 hours at
                            // 50000 with CK 10 gives TienCK 2 * 50000 * 10 / 100 = 10000.
                            if (!TalriRo.CoreCols.GetBool("STCK", foundrowCK[0]))
                            {
                                drItem["CK"] = foundrowCK[0]["CK"];
                                drItem["STCK"] = false;
                                double cknay = TalriRo.CoreCols.GetDouble("CK", drItem);
                                TienCKNay = SoLuongNay * GiaBanNay * cknay / 100;
                                drItem["TienCK"] = TienCKNay;
                                //Tinh tien ck
                            }
                            else if (TalriRo.CoreCols.GetBool("STCK", foundrowCK[0]))
                            {
                                // STCK true means a fixed discount amount, and CK is derived back
                                // from it. Example: TienCK 20000 on 2 * 50000 gives CK 20. The
                                // zero check avoids dividing by a zero line value.
                                drItem["TienCK"] = foundrowCK[0]["TienCK"];
                                drItem["STCK"] = true;
                                TienCKNay = TalriRo.CoreCols.GetDouble("TienCK", drItem);
                                double cknay = TalriRo.CoreCols.GetDouble("CK", drItem);
                                if (TienCKNay != 0 && SoLuongNay * GiaBanNay != 0)
                                {
                                    drItem["CK"] = TienCKNay * 100 / (SoLuongNay * GiaBanNay);
                                }
                            }
                            // ThanhTien is overwritten after the row was added, so the panel
                            // totals come from TinhTongSoGioVaTienGio, which reads the updated
                            // value.
                            drItem["ThanhTien"] = SoLuongNay * GiaBanNay - TienCKNay;
                        }
                    }

                    TinhTongSoGioVaTienGio();
                }

                // Invoice totals are recalculated before the temporary save so that the saved data
                // includes the new charge lines.
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);

                pnlTienGio.Visible = false;
            }
        }

        /// <summary>
        /// Sums quantity and line total over the live 'TienGio' and 'TienGio2' lines into the
        /// panel's hour and money boxes.
        /// </summary>
        private void TinhTongSoGioVaTienGio()
        {
            double soLuong = 0;
            double thanhTien = 0;

            foreach (DataRow dr in dtItem.Rows)
            {
                // Reading fields of a deleted row throws, so rows removed by the handlers above
                // are skipped.
                if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) continue;
                string MaHang = TalriRo.CoreCols.GetString("MaHang", dr);

                if (TalriRo.CoreCols.Is(MaHang, "TienGio") || TalriRo.CoreCols.Is(MaHang, "TienGio2"))
                {
                    soLuong += TalriRo.Fields.ToRowDouble(dr, "SoLuong", 0);
                    thanhTien += TalriRo.Fields.ToRowDouble(dr, "ThanhTien", 0);
                }
            }

            txtSoGio.Text = Convert.ToString(soLuong);
            txtTienGio.Text = Convert.ToString(thanhTien);
        }

        /// <summary>
        /// Removes the time charge after confirmation. Any answer except No counts as consent. It
        /// clears the panel inputs and deletes 'TienGio' lines, but not 'TienGio2' lines.
        /// </summary>
        private void LnkChoXoaTienGio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (chkTinhGio.Checked && Msg.Question("Bạn có chắc muốn xóa tính tiền giờ?", "") != System.Windows.Forms.DialogResult.No)
            {
                chkTinhGio.Checked = false;
                // Unticking and re-enabling the checkbox lets time charging be started again. Once
                // unticked, LnkTinhGio_Click does nothing.
                chkTinhGio.Enabled = true;
                txtGioVao.Text = "0";
                txtPhutVao.Text = "0";
                txtSoGio.Text = "0";
                txtField2.Text = "0";
                txtTienGio.Text = "0";

                DataRow[] dtr = dtItem.Select("MaHang = 'TienGio'");
                for (int i = 0; i < dtr.Length; i++)
                {
                    RowItem = dtItem.Rows.IndexOf(dtr[i]);
                    dtItem.Rows[RowItem].Delete();
                }

                // Uses the same order as the charge path: recalculate, then save temporarily.
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);

                pnlTienGio.Visible = false;
            }
        }

        private void LinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { }

        private void LinkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlGopBan.Visible = false;
        }

        private void LinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlMoRong.Visible = false;
        }

        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlTraMon.Visible = false;
        }

        private void txtGioVao_Validated(object sender, EventArgs e)
        {
            // The hidden copies txtGioVao1 and txtPhutVao1 are what LnkTinhGio_Click writes into
            // each charge line's GioVao and PhutVao.
            txtGioVao1.Text = txtGioVao.Text;
        }

        private void txtPhutVao_Validated(object sender, EventArgs e)
        {
            txtPhutVao1.Text = txtPhutVao.Text;
        }

        private void cboMaKH_aaItemSelected(object sender, EventArgs e)
        {
            // Fills the customer's phone number from the selected combo entry's third field.
            txtDienThoaiKH.Text = Convert.ToString(cboMaKH.aaField3);
        }

        private void LnkCauHinhReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            S04F_CauHinhPhieuThanhToan fm = new S04F_CauHinhPhieuThanhToan();
            // Subscribes before the modal dialog opens so that a reload raised inside it refreshes
            // the default receipt template.
            fm.aaReloadPhieuThanhToan += new S04F_CauHinhPhieuThanhToan.aaReloadPhieuThanhToanEventHandler(_aaReloadPhieuThanhToan_aaReloadPhieuThanhToan);
            fm.ShowDialog();
        }

        private void _aaReloadPhieuThanhToan_aaReloadPhieuThanhToan()
        {
            // Picks one report flagged as default that is not a copy. If several qualify, TOP 1
            // without ORDER BY picks any one of them.
            string aaQry = "select top 1 FileReport from dbo.sys_CauHinhPhieuThanhToan where isnull(DefaultFlg,0) = 1 and isnull(BanSao,0) = 0";
            BillThamSo.PhieuTTMacDinh = Convert.ToString(Db.QueryScalar(aaQry));
        }

        private void btnInTemLy_Click(object sender, EventArgs e)
        {
            // Shown modeless, owned by this form and centred on it. Start is called only after
            // Show, once the window exists.
            S04F_InLy fm = new S04F_InLy();
            fm.ID1 = txtID1.Text;
            fm.Owner = this;
            fm.StartPosition = FormStartPosition.CenterParent;
            fm.Show();
            fm.Start();
        }

        private void TlsThietLapNgonNgu_Click(object sender, EventArgs e)
        {
            UISetting.ShowFrmLangSetting(this, null);
        }

        private void TlsThietLapLuoi_Click(object sender, EventArgs e)
        {
            UISetting.ShowFrmGridSetting(this, gItem.Options.GridName);
        }

        private void TlsLuuDinhDangLuoi_Click(object sender, EventArgs e)
        {
            // Saves the layout of all three grids, not only the item grid.
            gItem.SaveFormatGrid("");
            gReturn.SaveFormatGrid("");
            gDish.SaveFormatGrid("");
        }

        private void BtnESC_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
