/*
 * Shows a stock detail ledger for a date range, filtered by warehouse and item. GetList runs the
 * stored query with these filters, and each action calls it again. F6 binds the rows into grid g,
 * F8 writes an xlsx file, and F9 packs the rows with the date range and format settings for
 * frmReport. The grid layout is saved and reloaded under one shared key.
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
    public partial class S10F_BC_SoChiTietHangHoa : AdalineFormBangKe
    {
        /// <summary>
        /// Built and placed in pnlFilter by InitializeComponent; their selected values go to
        /// GetList.
        /// </summary>
        private AdalineComboBox cboMaHang;
        private AdalineComboBox cboMaKho;

        /// <summary>
        /// Uses the same key as FormatGrid, so the saved column layout is what F6 applies.
        /// </summary>
        private void S10F_BC_SoChiTietHangHoa_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_SoChiTietHangHoa.g");
        }

        /// <summary>
        /// Fills both pickers, then sets up the totals row before any data is bound.
        /// </summary>
        private void S10F_BC_SoChiTietHangHoa_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
            g.GrandTotal("MaHang");
            // Opening, in and out quantities and amounts are summed (the closing ones are running
            // balances); the totals row label sits in MaHang.
            g.GrantTotalSumOn("SLDK", "TienDK", "SLNhap", "TienNhap", "SLXuat", "TienXuat");
        }

        IContainer components = null;

        /// <summary>
        /// tlslbl4 is hidden only after InitializeComponent has run.
        /// </summary>
        public S10F_BC_SoChiTietHangHoa()
        {
            InitializeComponent();
            this.tlslbl4.Visible = false;
        }

        /// <summary>
        /// F6, F8 and F9 run their handlers only while the matching button is enabled and visible.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && this.btnF6.Enabled && this.btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && this.btnF8.Enabled && this.btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && this.btnF9.Enabled && this.btnF9.Visible) btnF9_Click(null, null);
        }

        /// <summary>
        /// An empty result exports nothing and shows no message.
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            var dt = GetList();
            if (dt.Rows.Count <= 0) return;

            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_SoChiTietHangHoa.xlsx", dt, this.dtpTuNgay.Value, this.dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        /// <summary>
        /// Redraw is off during binding and formatting; errors go to the common error message.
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
        /// Both pickers get aaInsertRowNull before their lists are assigned; items come from the
        /// goods and materials list.
        /// </summary>
        void LoadData()
        {
            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();
            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_NVL();
        }

        /// <summary>
        /// Warehouse and item go as NVarChar from SelectedValue, dates from SqlValue, and language
        /// from lg.
        /// </summary>
        DataTable GetList()
        {
            return Db.ProcReturnTable("S10S_BC_SoChiTietHangHoa",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@MaKho", SqlDbType.NVarChar, cboMaKho.SelectedValue,
                "@MaHang", SqlDbType.NVarChar, cboMaHang.SelectedValue,
                "@lang", SqlDbType.NVarChar, this.lg
            );
        }

        void FormatGrid()
        {
            g.SetFormatGrid("S10F_BC_SoChiTietHangHoa.g");
        }

        #region PrintBC
        /// <summary>
        /// Same three-table layout as the journal report: dtInfo rows, one dtFind date-range row,
        /// one ThamSo format row. The report opens even when there are no rows.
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
                new frmReport(ds, "S10F_BC_SoChiTietHangHoa", "", "").Show();
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }

        #endregion
    }
}
