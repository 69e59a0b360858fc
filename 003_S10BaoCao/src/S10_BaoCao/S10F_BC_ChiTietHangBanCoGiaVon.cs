/*
 * Produces a sales-detail report with cost. Each run re-queries the stored procedure
 * S10S_BC_ChiTietHangBanCoGiaVon through GetList, using the date range, the customer, warehouse,
 * item and staff combos, and an optional hour/minute window. F6 binds the result to grid g and
 * adds subtotal rows. F8 exports the same query to xlsx. F9 packs it with the dates and format
 * settings into a DataSet for POSReport.frmReport. The shortcut keys and the buttons share the
 * same handlers.
 */
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using S00_DanhMuc;
using SydaraExport;
using PrineVo.GlobalRequest;
namespace S10_BaoCao
{
    public partial class S10F_BC_ChiTietHangBanCoGiaVon : PrineVo.AdalineFormBangKe
    {
        public S10F_BC_ChiTietHangBanCoGiaVon()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the base toolbar label already exists when it is
            // hidden.
            this.tlslbl4.Visible = false;
        }
        private void S10F_BC_ChiTietHangBanCoGiaVon_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves the grid layout under the same key that FormatGrid reloads with SetFormatGrid,
            // so a user's column settings carry over between runs.
            g.SaveFormatGrid("S10F_BC_ChiTietHangBanCoGiaVon.g");
        }
        private void S10F_BC_ChiTietHangBanCoGiaVon_Load(object sender, EventArgs e)
        {
            // LoadData fills every filter combo before UISetting.SetControl is applied to the
            // form.
            LoadData();
            UISetting.SetControl(this, null);
        }
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A key acts only if its button is both enabled and visible. btnF2, btnF3 and btnF5
            // are hidden in the designer and have no key here.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled&& btnF6.Visible) { btnF6_Click(null, null); }
            if (e.KeyCode == Keys.F8 && btnF8.Enabled&& btnF8.Visible) { btnF8_Click(null, null); }
            if (e.KeyCode == Keys.F9 && btnF9.Enabled&& btnF9.Visible) { btnF9_Click(null, null); }
        }
        #region [ === EXPORT EXCEL === ]
        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dt = GetList();
            // An empty result returns quietly, with no file and no message.
            if (dt.Rows.Count <= 0) return;
            XlsxExporter.DoExportBaoCao("S10F_BC_ChiTietHangBanCoGiaVon.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }
        #endregion
        #region [BUTTON METHOD]
        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw is turned off while binding and subtotalling, then turned back on.
                // StartEdittingGrid(1, 1) places the cursor after formatting.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion
        #region [METHOD]

        /// <summary>
        /// Load chung lên form nhập
        /// </summary>
        private void LoadData()
        {
            // Each lookup combo gets its code/name list from BillDanhMuc.
            cboMaKH.aaInsertRowNull = true;
            this.cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();

            cboMaKho.aaInsertRowNull = true;
            this.cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();

            cboMaHang.aaInsertRowNull = true;
            this.cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa();

            cboNVLapPhieu.aaInsertRowNull = true;
            this.cboNVLapPhieu.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            // The staff filter can be changed only when Request.xemBCTheoNVLapPhieu is true.
            cboNVLapPhieu.Enabled = Request.xemBCTheoNVLapPhieu;

            DataTable dtGio = new DataTable();
            DataUtil.AddColumn(dtGio, "Code");
            DataUtil.AddColumn(dtGio, "Name");
            DataTable dtPhut = new DataTable();
            DataUtil.AddColumn(dtPhut, "Code");
            DataUtil.AddColumn(dtPhut, "Name");
            // Builds 24 rows for hours 0 to 23. Code and Name are the same text, so GetList can
            // turn SelectedValue back into an int with Convert.ToInt32.
            for (int i = 0; i <= 23; i++)
            {
                DataRow r = dtGio.NewRow();
                r["Code"] = i.ToString();
                r["Name"] = i.ToString();
                dtGio.Rows.Add(r);
            }
            cboGioTu.DataSource = dtGio;
            cboGioTu.DisplayMember = "Name";
            cboGioTu.ValueMember = "Code";
            // Copy() gives the "to" combo its own table. Two combos bound to one DataTable on a
            // form share a CurrencyManager, so picking an hour in one would move the other.
            cboGioDen.DataSource = dtGio.Copy();
            cboGioDen.DisplayMember = "Name";
            cboGioDen.ValueMember = "Code";

            // Steps by 5, giving 12 rows: 0, 5, …, 55. A minute such as 07 cannot be chosen.
            for (int i = 0; i <= 55; i += 5)
            {
                DataRow r = dtPhut.NewRow();
                r["Code"] = i.ToString();
                r["Name"] = i.ToString();
                dtPhut.Rows.Add(r);
            }
            cboPhutTu.DataSource = dtPhut;
            cboPhutTu.ValueMember = "Code";
            cboPhutTu.DisplayMember = "Name";
            cboPhutDen.DataSource = dtPhut.Copy();
            cboPhutDen.ValueMember = "Code";
            cboPhutDen.DisplayMember = "Name";

            // Enables the combos directly, because setting Checked to false raises no
            // CheckedChanged if it is already false.
            chkTimKiemTheoGio.Checked = false;
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }
        /// <summary>
        /// Keeps all four time combos in step with the checkbox.
        /// </summary>
        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }
        DataTable GetList()
        {
            
            // The hour and minute values are sent even when the box is unchecked, and
            // @TimKiemTheoGio carries the box state. For example, 14 and 30 in the "from" combos
            // become @GioTu = 14 and @PhutTu = 30.
            var t = "S10S_BC_ChiTietHangBanCoGiaVon".ProcReturnTable(
               "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
               "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
               "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
               "@MaKho", SqlDbType.NVarChar, cboMaKho.SelectedValue,
               "@MaHang", SqlDbType.NVarChar, cboMaHang.SelectedValue,
               "@lang", SqlDbType.NVarChar, base.lg,
               "@NVLapPhieu", SqlDbType.NVarChar, cboNVLapPhieu.SelectedValue,
               "@TimKiemTheoGio", SqlDbType.BigInt, chkTimKiemTheoGio.Checked,
               "@GioTu", SqlDbType.Int, Convert.ToInt32(cboGioTu.SelectedValue),
                "@PhutTu", SqlDbType.Int, Convert.ToInt32(cboPhutTu.SelectedValue),
               "@GioDen", SqlDbType.Int, Convert.ToInt32(cboGioDen.SelectedValue),
               "@PhutDen", SqlDbType.Int, Convert.ToInt32(cboPhutDen.SelectedValue)
             );
            return t;
        }
        void FormatGrid()
        {
            try
            {
                // Uses the same layout key as the save handler.
                g.SetFormatGrid("S10F_BC_ChiTietHangBanCoGiaVon.g", 3);

                // Lists the seven amount columns to be summed on subtotal rows. LoadSubTotals then
                // inserts those rows into the bound grid.
                g.SubTotalSumOn("MaHang", "MaHang",
                    new List<string> { "NhomHang" },
                    new List<string> { 
                        "SoLuong", "TienVon", "DoanhThu",
                        "ChietKhau","ChietKhau2","ThueGTGT","TongTien"});
                g.LoadSubTotals();

                //Merge
                int FIRST_COL = g.Cols.Fixed;
                // Turns on merging for every non-fixed column, so equal adjacent cells can join
                // visually.
                int LAST_COL = g.Cols.Count - 1;
                for (int i = FIRST_COL; i <= LAST_COL; i++)
                {
                    g.Cols[i].AllowMerging = true;
                }
                int first_row = g.Rows.Fixed;
                int last_row = g.Rows.Count - 1;
                // A node (subtotal) row takes TenNHom from the row below it into its TenHang cell.
                // For example, a node at row 5 shows row 6's group name.
                for (int i = first_row; i <= last_row; i++)
                {
                    if (g.Rows[i].IsNode)
                        g[i, "TenHang"] = g[i + 1, "TenNHom"];
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the grid keeps the data already bound, even if it
                // was partly formatted.
                Msg.LogError(ex);
            }

        }
        #endregion

        #region [IN BAO CAO]
        void PrintBC()
        {
            try
            {
                // The report is given three tables named dtInfo (query rows), dtFind (one row of
                // dates) and ThamSo (one row of format strings).
                DataTable dt = GetList();
                DataTable dtTTShow = new DataTable();
                DataSet dsBC = new DataSet();

                dt.TableName = "dtInfo";

                DataUtil.AddColumn(dtTTShow, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtTTShow, "DenNgay", Type.GetType("System.DateTime"));

                DataRow r2 = dtTTShow.NewRow();
                r2["TuNgay"] = dtpTuNgay.Value;
                r2["DenNgay"] = dtpDenNgay.Value;
                dtTTShow.Rows.Add(r2);
                dtTTShow.TableName = "dtFind";

                DataTable dtConvertInBaoCao = new DataTable();
                DataUtil.AddColumn(dtConvertInBaoCao, "FormatDate");
                DataUtil.AddColumn(dtConvertInBaoCao, "FormatNumReport");
                DataRow r3 = dtConvertInBaoCao.NewRow();
                // Date and number formats come from ThamSoHeThong, so the printout follows the
                // system settings.
                r3["FormatDate"] = ThamSoHeThong.FormatDate;
                r3["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtConvertInBaoCao.Rows.Add(r3);
                dtConvertInBaoCao.TableName = "ThamSo";

                dsBC.Tables.Add(dt);
                dsBC.Tables.Add(dtTTShow);
                dsBC.Tables.Add(dtConvertInBaoCao);
                // The report window is opened with Show, not ShowDialog, so the form stays usable.
                new POSReport.frmReport(dsBC, "S10F_BC_ChiTietHangBanCoGiaVon", "", "").Show();
            }
            catch { }
        }
        #endregion
    }
}
