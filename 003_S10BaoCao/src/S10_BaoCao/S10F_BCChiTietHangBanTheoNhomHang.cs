/*
 * A filter-and-report form for a sales detail report grouped by item group. On load it fills the
 * lookup combos and the hour/minute pickers. F6 copies the filter controls into fields, runs the
 * query, binds a copy of the result to the grid and adds group subtotals. F8 reruns F6 and exports
 * the result to Excel. F9 prints from the data and dates kept by the most recent F6 run, not from
 * the current controls.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using C1.Win.C1FlexGrid;
using S00_DanhMuc;
using PrineVo.Views;
using POSReport;
using SydaraExport;

namespace S10_BaoCao
{
    public partial class S10F_BCChiTietHangBanTheoNhomHang : AdalineFormBangKe
    {
        /// <summary>
        /// Snapshot of the filter values taken by btnF6_Click; GetList and PrintBC read these
        /// fields rather than the controls.
        /// </summary>
        DateTime dTuNgay, dDenNgay;
        string strMaKH, strMaHang, strMaKho, strNVLapPhieu;
        bool bTimKiemTheoGio;
        int iGioTu, iPhutTu, iGioDen, iPhutDen;
        public S10F_BCChiTietHangBanTheoNhomHang()
        {
            InitializeComponent();
            tlslbl4.Visible = false;
        }

        /// <summary>
        /// A shortcut key fires its handler only while the matching button is both enabled and
        /// visible, so hiding or disabling a button also turns off its key.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }

        /// <summary>
        /// The query is rerun first so the export matches the current filter; an empty or missing
        /// result returns without exporting anything.
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            btnF6_Click(sender, e);

            if (dtDuLieu == null || dtDuLieu.Rows.Count <= 0) return;

            XlsxExporter.DoExportBaoCao("S10F_BCChiTietHangBanTheoNhomHang.xlsx", dtDuLieu, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        /// <summary>
        /// Every field must be set before GetList runs, because GetList passes these fields to the
        /// query. The hour and minute values are read even when the time filter is unchecked;
        /// bTimKiemTheoGio travels with them. A null SelectedValue converts to 0, and "5" converts
        /// to 5.
        /// </summary>
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {

                dTuNgay = dtpTuNgay.Value;
                dDenNgay = dtpDenNgay.Value;
                strMaKH = Convert.ToString(cboMaKH.aaValueCode);
                strMaHang = Convert.ToString(cboMaHang.aaValueCode);
                strMaKho = Convert.ToString(cboMaKho.aaValueCode);
                strNVLapPhieu = Convert.ToString(cboNVLapPhieu.aaValueCode);
                bTimKiemTheoGio = chkTimKiemTheoGio.Checked;
                iGioTu = Convert.ToInt32(cboGioTu.SelectedValue);
                iPhutTu = Convert.ToInt32(cboPhutTu.SelectedValue);
                iGioDen = Convert.ToInt32(cboGioDen.SelectedValue);
                iPhutDen = Convert.ToInt32(cboPhutDen.SelectedValue);



                // The grid is bound to the dtFind copy, while dtDuLieu is kept for export and
                // printing.
                dtDuLieu = GetList();
                //Gan DL vao Find
                dtFind = dtDuLieu.Copy();
                DoDLVaoLuoi();
            }
            catch (Exception Ex)
            {
                // Any failure while reading the filters, querying or binding is reported here.
                Msg.CommonError(Ex);
            }
        }

        void LoadData()
        {
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();
            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();
            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa();
            cboNVLapPhieu.aaInsertRowNull = true;
            cboNVLapPhieu.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            // The staff picker can be used only when the current request's xemBCTheoNVLapPhieu
            // flag is set.
            cboNVLapPhieu.Enabled = GlobalRequest.Request.xemBCTheoNVLapPhieu;

            DataTable dtGio = new DataTable();
            DataUtil.AddColumn(dtGio, "Code");
            DataUtil.AddColumn(dtGio, "Name");

            DataTable dtPhut = new DataTable();
            DataUtil.AddColumn(dtPhut, "Code");
            DataUtil.AddColumn(dtPhut, "Name");

            int i;

            //Gio
            for (i = 0; i <= 23; i++)
            {
                DataRow dr = dtGio.NewRow();
                dr["Code"] = i.ToString();
                dr["Name"] = i.ToString();
                dtGio.Rows.Add(dr);
            }
            cboGioTu.DataSource = dtGio;
            cboGioTu.DisplayMember = "Name";
            cboGioTu.ValueMember = "Code";
            // Each combo gets its own table. Two combos bound to one DataTable would share a
            // position, so choosing a start hour would also move the end hour.
            cboGioDen.DataSource = dtGio.Copy();
            cboGioDen.DisplayMember = "Name";
            cboGioDen.ValueMember = "Code";

            //Phut
            for (i = 0; i <= 55; i += 5)
            {
                DataRow dr = dtPhut.NewRow();
                dr["Code"] = i.ToString();
                dr["Name"] = i.ToString();
                dtPhut.Rows.Add(dr);
            }
            cboPhutTu.DataSource = dtPhut;
            cboPhutTu.ValueMember = "Code";
            cboPhutTu.DisplayMember = "Name";

            cboPhutDen.DataSource = dtPhut.Copy();
            cboPhutDen.ValueMember = "Code";
            cboPhutDen.DisplayMember = "Name";

            // The time pickers start out disabled, matching the unchecked box.
            chkTimKiemTheoGio.Checked = false;
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;

        }

        System.Data.DataTable dtFind;
        System.Data.DataTable dtDuLieu;
        DataTable GetList()
        {
            return BillBaoCao.S10F_BCChiTietHangBanTheoNhomHang(strMaKH, strMaKho, strMaHang, dTuNgay, dDenNgay, strNVLapPhieu, bTimKiemTheoGio, iGioTu, iGioDen, iPhutTu, iPhutDen);
        }

        /// <summary>
        /// The saved column layout is loaded under the same key that the save handler writes.
        /// </summary>
        private void FormatGrid()
        {

            //Format cot
            g.SetFormatGrid("S10F_BCChiTietHangBanTheoNhomHang.g", 3);

            //Thiết lập tổng cộng
            try
            {
                // lstCotCha lists the grouping columns, parent group then group. lstCotSum lists
                // the numeric columns summed at each level.
                List<string> lstCotCha = new List<string>();
                lstCotCha.Add("MaNhomCha");
                lstCotCha.Add("NhomHang");

                List<string> lstCotSum = new List<string>();
                lstCotSum.Add("SoLuong");
                lstCotSum.Add("DoanhThu");
                lstCotSum.Add("ChietKhau");
                lstCotSum.Add("ChietKhau2");
                lstCotSum.Add("TienCKBan");
                lstCotSum.Add("ThueGTGT");
                lstCotSum.Add("TongTien");


                // Subtotals are defined first and then loaded into the grid, in that order.
                g.SubTotalSumOn("MaHang", "MaHang", lstCotCha, lstCotSum);
                g.LoadSubTotals();



                #region Format grid
                //Merge cac cot
                for (int j = g.Cols.Fixed; j <= g.Cols.Count - 1; j++)
                {
                    g.Cols[j].AllowMerging = true;
                }

                // set ten hang
                for (int i = g.Rows.Fixed; i <= g.Rows.Count - 1; i++)
                {
                    if (g.Rows[i].IsNode)
                    {
                        if (g.Rows[i + 1].IsNode)
                            g[i, "TenHang"] = g[i + 2, "TenNhomCha"];
                        else
                            g[i, "TenHang"] = g[i + 1, "TenNhom"];
                    }
                }
                // Grid columns 1 to 4 are hidden.
                g.Cols[1].Visible = false;
                g.Cols[2].Visible = false;
                g.Cols[3].Visible = false;
                g.Cols[4].Visible = false;
                #endregion
            }
            catch (Exception Ex)
            {
                Msg.LoadDataError(Ex);
            }
        }
        private void DoDLVaoLuoi()
        {
            // Drawing is paused during binding and subtotalling and turned back on afterwards.
            // Editing starts at cell (1,1) only when there is at least one row.
            g.Redraw = false;
            g.DataSource = dtFind;
            //Format luoi
            FormatGrid();
            g.Redraw = true;
            //Dong ket khi luoi khong co dong nao?
            if (dtFind.Rows.Count <= 0) return;
            g.StartEdittingGrid(1, 1);
        }

        private void PrintBC()
        {
            // The report dataset uses dtDuLieu and the dates from the last F6 run.
            DataSet dsBC = BillBaoCao.S10F_BCChiTietHangBanTheoNhomHang_GetDs(dtDuLieu, dTuNgay, dDenNgay);
            frmReport frm = new frmReport(dsBC, "S10F_BCChiTietHangBanTheoNhomHang", "", "");
            frm.Show();
        }

        private void S10F_BCChiTietHangBanTheoNhomHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves under the same key that FormatGrid reads.
            g.SaveFormatGrid("S10F_BCChiTietHangBanTheoNhomHang.g");
        }

        private void S10F_BCChiTietHangBanTheoNhomHang_Load(object sender, EventArgs e)
        {
            // The lookup data is loaded before UISetting.SetControl is applied to the form.
            LoadData();
            UISetting.SetControl(this);
        }

        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the four time pickers enabled only while the box is checked.
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }
    }
}
