/*
 * Shows a purchase journal for a date range, filtered by a partner picked from the supplier list,
 * a slip number and an invoice number. GetList is the only query path, and each action calls it
 * again. F6 binds the rows into grid g with the saved layout, F8 writes them to an xlsx file, and
 * F9 adds the date range and format settings and sends them to the report viewer. Double-clicking
 * a row opens that row's source document.
 */
using Views = PrineVo.Views;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using POSReport;

namespace S10_BaoCao
{
    public partial class S10F_BC_NhatKyMuaHang : AdalineFormBangKe
    {
        /// <summary>
        /// Created and placed in pnlFilter by InitializeComponent; their values feed GetList.
        /// </summary>
        private AdaTextBox txtSoPhieu;
        private AdaTextBox txtSoHoaDon;
        private AdalineComboBox cboMaKH;

        /// <summary>
        /// Saves the layout under the same key that FormatGrid reads back, so column changes carry
        /// over to the next query.
        /// </summary>
        private void S10F_BC_NhatKyMuaHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_NhatKyMuaHang.g");
        }

        /// <summary>
        /// Fills the picker first, then sets up the totals row with four money columns summed; the
        /// grid stays empty until F6.
        /// </summary>
        private void S10F_BC_NhatKyMuaHang_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
            g.GrandTotal("SoPhieuNhap");
            g.GrantTotalSumOn("TienHang", "Thue", "ChiPhi", "TongTien");
        }

        IContainer components = null;
        public S10F_BC_NhatKyMuaHang()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each key runs its button's handler only while that button is enabled and visible; the
        /// handlers ignore their arguments, so null is passed.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && this.btnF6.Enabled && this.btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && this.btnF8.Enabled && this.btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && this.btnF9.Enabled && this.btnF9.Visible) btnF9_Click(null, null);
        }

        /// <summary>
        /// Queries again instead of reading the grid, so the file follows the current filters; an
        /// empty result ends here with no file and no message.
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            var dt = GetList();
            if (dt.Rows.Count == 0) return;

            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_NhatKyMuaHang.xlsx", dt, this.dtpTuNgay.Value, this.dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        /// <summary>
        /// Redraw stays off while the source is swapped and the saved layout applied, so the grid
        /// paints once.
        /// </summary>
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// aaInsertRowNull is set before the list is assigned.
        /// </summary>
        void LoadData()
        {
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhaCungCap();
        }

        DataTable GetList()
        {
            return Db.ProcReturnTable("S10S_BC_NhatKyMuaHang",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
                "@SoPhieu", SqlDbType.NVarChar, this.txtSoPhieu.Text,
                "@SoHoaDon", SqlDbType.NVarChar, this.txtSoHoaDon.Text,
                "@lang", SqlDbType.NVarChar, this.lg
            );
        }

        void FormatGrid()
        {
            g.SetFormatGrid("S10F_BC_NhatKyMuaHang.g");
        }

        #region PrintBC
        /// <summary>
        /// Sends frmReport three tables: dtInfo with the rows, dtFind with one date-range row, and
        /// ThamSo with one row of date and number formats. Unlike F8, an empty result still opens
        /// the report.
        /// </summary>
        void PrintBC()
        {
            try
            {
                var dt = GetList();

                DataTable dtFind = new DataTable();
                var ds = new DataSet();
                dt.TableName = "dtInfo";
                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow dr;
                dr = dtFind.NewRow();
                dr["TuNgay"] = this.dtpTuNgay.Value;
                dr["DenNgay"] = this.dtpDenNgay.Value;
                dtFind.Rows.Add(dr);
                dtFind.TableName = "dtFind";
                DataTable dtParam = new DataTable();
                DataUtil.AddColumn(dtParam, "FormatDate", null);
                DataUtil.AddColumn(dtParam, "FormatNumReport", null);
                DataRow dr1;
                dr1 = dtParam.NewRow();
                dr1["FormatDate"] = ThamSoHeThong.FormatDate;
                dr1["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtParam.Rows.Add(dr1);
                dtParam.TableName = "ThamSo";
                ds.Tables.Add(dt);
                ds.Tables.Add(dtFind);
                ds.Tables.Add(dtParam);
                new frmReport(ds, "S10F_BC_NhatKyMuaHang", "", "").Show();
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Compares LoaiCT case-insensitively. HDMH opens the purchase invoice form and TraHangNCC
        /// the supplier return form, each given ID1 as text; any other type does nothing.
        /// </summary>
        private void g_DoubleClick(object sender, EventArgs e)
        {
            // Any exception from reading the cell or opening a form is dropped with no message.
            try
            {

                if (g == null) return;
                if (g[g.Row, "LoaiCT"].ToString().ToLower() == "HDMH".ToLower())
                {
                    Views.Forms.Show(new S03_MuaHang.S03F_HoaDonMuaHang(Convert.ToString( g[g.Row, "ID1"]  ) ));
                }
                else if (g[g.Row, "LoaiCT"].ToString().ToLower() == "TraHangNCC".ToLower())
                {
                    Views.Forms.Show(new S03_MuaHang.S03F_PhieuTraHangNCC(Convert.ToString( g[g.Row, "ID1"]  ) ));
                }
            }
            catch { }
        }
    }
}
