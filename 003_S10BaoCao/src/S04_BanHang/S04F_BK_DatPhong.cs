/*
 * Lists room bookings with filters and lets the user open, export or cancel them. On load, four
 * lookup tables fill the customer, staff, area and room filter combos; then GetList queries
 * bookings for the date range and the selected codes, and DoDLVaoLuoi binds the result to grid g.
 * Toolbar buttons and F-keys refresh the list, export it, open a booking's invoice detail, open
 * the booking entry form and cancel a booking. The dtFind and dtExcel fields hold the last query
 * result that the grid and the export read.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using Views = PrineVo.Views;
using System;
using System.Data;
using System.Windows.Forms;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using S00_DanhMuc;

namespace S04_BanHang
{
    public partial class S04F_BK_DatPhong : AdalineFormBangKe
    {
        /// <summary>
        /// Grid source set by GetList; after a successful query it is the same table as dtExcel.
        /// </summary>
        private DataTable dtFind;
        /// <summary>
        /// Table handed to the Excel export in btnF8_Click.
        /// </summary>
        private DataTable dtExcel;

        public S04F_BK_DatPhong()
        {
            InitializeComponent();
        }
        #region LƯỚI
        private void S04_BK_DatPhong_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves the grid layout under the same key that FormatGrid reads back.
            g.SaveFormatGrid("S04F_BK_DatPhong.g");
        }
        #endregion
        private void S04_BK_DatPhong_Load(object sender, EventArgs e)
        {
            // Combos are filled first because GetList, reached through btnF6_Click, reads their
            // selected codes.
            LoadData();
            btnF6_Click(null, null);
            UISetting.SetControl(this);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A key acts only when its button is enabled and visible, so a hidden or disabled
            // action can't be reached from the keyboard.
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
                btnF2_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
                btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            // The list is queried again with the current filters, so the file follows the filters
            // rather than whatever the grid shows.
            GetList(1);
            // No file is written when the query returns no rows.
            if (dtExcel.Rows.Count == 0) return;
            SydaraExport.XlsxExporter.DoExportBaoCao("S04F_BK_DatPhong.xlsx", dtExcel, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                string IDTuTang = g.ID;
                // Nothing opens when no grid row is selected.
                if (string.IsNullOrEmpty(IDTuTang)) return;
                Views.Forms.Show(new S04F_ChiTietHoaDonBan(Convert.ToString(g[g.Row, "IdTuTang"])));
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            string MaKhuVuc = "";
            string MaBan = "";
            // The entry form gets empty area and table codes, so it opens with no table chosen.
            S04_BanHang.ThuNgan.FrmDatPhong frm = new S04_BanHang.ThuNgan.FrmDatPhong();

            frm.MaKhuVuc = MaKhuVuc;
            frm.MaBan = MaBan;
            
            // The list is refreshed when the entry form closes.
            frm.FormClosed += Frm_FormClosed;
            Views.Forms.Show(frm);
        }

        private void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The list is queried again, so a booking made in the entry form is shown.
            GetList();
            DoDLVaoLuoi();
        }
        private void btnF9_Click(object sender, EventArgs e)
        {
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh: query with the current filters, then rebind the grid.
                GetList();
                DoDLVaoLuoi();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        #region METHODS
        private void LoadData()
        {
            try
            {
                cbcTime.Text = "Chọn thời gian !";
                // Default range runs from now to 31 December of the current year.
                dtpTuNgay.Value = DateTime.Now;
                dtpDenNgay.Value = new DateTime(DateTime.Now.Year, 12, 31);
                DataTable dtKhuVuc = BillDanhMuc.GetCodeName_KhuVuc();
                DataRow row03 = dtKhuVuc.NewRow();
                // A blank Code/Name row at index 0 lets each combo be left with an empty code; the
                // same step is done for all four lookups.
                row03["Code"] = "";
                row03["Name"] = ""; 
                dtKhuVuc.Rows.InsertAt(row03, 0);
                cboKhuVuc.aaDataSource = dtKhuVuc;

                DataTable dtMaNV = BillDanhMuc.GetCodeName_NhanVien();
                DataRow row01 = dtMaNV.NewRow();
                row01["Code"] = "";
                row01["Name"] = ""; 
                dtMaNV.Rows.InsertAt(row01, 0);
                cboMaNVLap.aaDataSource = dtMaNV;
                // The staff filter can be changed only when the user's request settings allow
                // viewing reports by staff member.
                cboMaNVLap.Enabled = GlobalRequest.Request.xemBCTheoNVLapPhieu;

                DataTable dtMaKH = BillDanhMuc.GetCodeName_KhachHang();
                DataRow row02 = dtMaKH.NewRow();
                row02["Code"] = "";
                row02["Name"] = "";
                dtMaKH.Rows.InsertAt(row02, 0);
                cboMaKH.aaDataSource = dtMaKH;
                DataTable dtPhong = BillDanhMuc.GetCodeName_Phong();
                DataRow row = dtPhong.NewRow();
                row["Code"] = "";
                row["Name"] = "";
                dtPhong.Rows.InsertAt(row, 0);
                cboPhong.aaDataSource = dtPhong;
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        private void GetList(int Type = 0)
        {
            try
            {
                string MaNV = Convert.ToString(cboMaNVLap.aaValueCode);
                string MaKhach = Convert.ToString(cboMaKH.aaValueCode);
                DateTime TuNgay = dtpTuNgay.Value;
                DateTime DenNgay = dtpDenNgay.Value;
                string maKV = Convert.ToString(cboKhuVuc.aaValueCode);
                string maP = Convert.ToString(cboPhong.aaValueCode);
                // Both branches run the same query, and the result is stored in both dtFind and
                // dtExcel.
                if (Type == 0)
                    dtExcel = dtFind = BillBanHang.GetList_DatPhong(TuNgay, DenNgay, MaKhach, MaNV, maKV, maP);
                else if (Type == 1)
                    dtExcel = dtFind = BillBanHang.GetList_DatPhong(TuNgay, DenNgay, MaKhach, MaNV, maKV, maP);
            }
            catch (Exception ex)
            {
                // On failure the error is reported and the fields keep their previous tables.
                Msg.LoadDataError(ex);
            }
        }

        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw is off while binding and formatting, so the grid repaints once at the
                // end.
                g.Redraw = false;
                g.DataSource = dtFind;

                FormatGrid();
                
                g.Redraw = true;
                // With no rows, editing is not started; otherwise it starts at row 1, column 1.
                if (dtFind.Rows.Count <= 0) return;
                g.StartEdittingGrid(1, 1);
            }
            catch { }
        }

      

        private void FormatGrid()
        {
            // Reapplies the layout saved under this form's grid key.
            g.SetFormatGrid("S04F_BK_DatPhong.g", 3);
        }

        #endregion

        private void txtMaPhieu_Validated(object sender, EventArgs e)
        {
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string IDTuTang = g.GetValueString("IDTuTang", "");
                // Row 0 is treated as not a booking row; a row without an IDTuTang also opens
                // nothing.
                if (g.Row <= 0 || string.IsNullOrEmpty(IDTuTang)) return;
                // The entry form is opened on this booking's area code (MaKV) and table code
                // (MaBan).
                string MaKhuVuc = g.GetValueString("MaKV", "");
                string MaBan = g.GetValueString("MaBan", "");
                S04_BanHang.ThuNgan.FrmDatPhong frm = new S04_BanHang.ThuNgan.FrmDatPhong();
                frm.MaKhuVuc = MaKhuVuc;
                frm.MaBan = MaBan;
                frm.FormClosed += Frm_FormClosed;
                Views.Forms.Show(frm);
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        #region Delete
        private void Delete(string IDTuTang)
        {
            using (var cnn = new DbExecutor())
            {
                try
                {
                    cnn.BeginTransaction();
                    // Cancelling is a status change: the row stays in S04T_DATPHONG with TrangThai
                    // set to 1 (DA_HUY). On failure the transaction is rolled back and the exception
                    // rethrown, so btnF5 reports it through Msg.DeleteError.
                    cnn.ExecNonQuery("Update S04T_DATPHONG set TrangThai = 1 where IDTuTang=@IDTuTang"
                        , new object[] { "IDTuTang", SqlDbType.NVarChar, IDTuTang });
                    cnn.Commit();
                }
                catch (Exception)
                {
                    cnn.Rollback();
                    throw;
                }
            }
       }
        #endregion

        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation shows the IDTuTang of the current grid row, and answering No
                // stops before anything changes.
                if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "IDTuTang"] + " ?") == DialogResult.No) return;
                Delete(Convert.ToString(g[g.Row, "IDTuTang"]));
                // Success is reported only after Delete returns without an exception.
                Msg.DeleteOk();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }
    }
}
