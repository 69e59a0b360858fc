/*
 * Runs a payables-by-document report from the filter controls. GetList is the only path to data:
 * it passes the date range, combo value, voucher and invoice numbers, display flag and a report
 * type to S10S_BC_CongNoPhaiTra_TheoChungTu. F6 loads type 0 into g and applies the saved format,
 * F8 exports type 0 to xlsx, and F9 sends type 1 with the dates and system formats to a report
 * window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using System.Data.SqlClient;
using PrineVo.Views;
using SydaraExport;
namespace S10_BaoCao
{
    public partial class S10F_BC_CongNoPhaiTraTheoChungTu : AdalineFormBangKe
    {
        public S10F_BC_CongNoPhaiTraTheoChungTu()
        {
            InitializeComponent();
            tlslbl4.Visible = false;
        }
        #region event click button

        /// <summary>
        /// Saves under the same key that FormatGrid reads back, so the two strings must stay
        /// identical.
        /// </summary>
        private void S10F_BC_CongNoPhaiTraTheoChungTu_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_CongNoPhaiTraTheoChungTu.g");
        }

        private void S10F_BC_CongNoPhaiTraTheoChungTu_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
        }
        /// <summary>
        /// The handlers get null sender and args, which none of them reads; the Enabled and Visible
        /// checks stop a key from running a hidden or disabled button.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
                btnF9_Click(null, null);

        }
        /// <summary>
        /// An empty result returns before the exporter is called, with no message. Any exception,
        /// such as a non-numeric display flag from GetList, goes to Msg.CommonError.
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable tbl = GetList(0);
                if (tbl.Rows.Count == 0) return;
                XlsxExporter.DoExportBaoCao("S10F_BC_CongNoPhaiTraTheoChungTu.xlsx", tbl, dtpTuNgay.Value, dtpDenNgay.Value, null);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            DoDLVaoLuoi();
        }

        #endregion

        #region load data Date

        private void LoadData()
        {
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhaCungCap();
        }

        /// <summary>
        /// TypeBC 0 serves the F6 list and the export, and 1 serves printing. Empty number boxes
        /// send empty strings. The flag text goes through Convert.ToInt32, so "" or "abc" throws
        /// FormatException before the procedure runs, while "0" or "1" follow the hint in
        /// lbldienGiai.
        /// </summary>
        private DataTable GetList(int TypeBC)
        {
            return Db.ProcReturnTable("S10S_BC_CongNoPhaiTra_TheoChungTu",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
                "@SoPhieuNhap", SqlDbType.NVarChar, txtSoPhieu.Text,
                "@SoHoaDon", SqlDbType.NVarChar, txtSoHoaDon.Text,
                "@HienthiHDdaTT", SqlDbType.Int, Convert.ToInt32(txtHienThiHD.Text),
                "@lang", SqlDbType.NVarChar, lg,
                "@TypeBC", SqlDbType.Int, TypeBC
                );
        }

        #endregion

        #region format grid && do du lieu vao luoi

        private void FormatGrid()
        {
            g.SetFormatGrid("S10F_BC_CongNoPhaiTraTheoChungTu.g", 3);
        }

        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw stays off until the format is applied, so the grid does not paint the
                // unformatted columns first. An exception turns it back on and is shown.
                g.Redraw = false;
                g.DataSource = GetList(0);
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                g.Redraw = true;
                Msg.CommonError(ex);
            }
        }

        #endregion

        #region Print & Review

        /// <summary>
        /// Sets the names dtInfo, dtFind and ThamSo before the tables join the DataSet. dtFind and
        /// ThamSo each hold one row. Unlike F8, an empty result still opens the report.
        /// </summary>
        private void PrintBC()
        {
            try
            {
                DataTable tblTuDBranch = new DataTable();
                DataSet ds = new DataSet();
                DataTable dt = GetList(1);
                dt.TableName = "dtInfo";

                DataUtil.AddColumn(tblTuDBranch, "TuNgay", System.Type.GetType("System.DateTime"));
                DataUtil.AddColumn(tblTuDBranch, "DenNgay", System.Type.GetType("System.DateTime"));
                DataRow r;

                r = tblTuDBranch.NewRow();
                r["TuNgay"] = dtpTuNgay.Value;
                r["DenNgay"] = dtpDenNgay.Value;
                tblTuDBranch.Rows.Add(r);
                tblTuDBranch.TableName = "dtFind";

                DataTable tblThamSo = new DataTable();
                DataUtil.AddColumn(tblThamSo, "FormatDate", null);
                DataUtil.AddColumn(tblThamSo, "FormatNumReport", null);
                r = tblThamSo.NewRow();
                r["FormatDate"] = ThamSoHeThong.FormatDate;
                r["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                tblThamSo.Rows.Add(r);

                tblThamSo.TableName = "ThamSo";
                ds.Tables.Add(dt);
                ds.Tables.Add(tblTuDBranch);
                ds.Tables.Add(tblThamSo); 
                POSReport.frmReport frm = new POSReport.frmReport(ds, "S10F_BC_CongNoPhaiTraTheoChungTu", "","");
                frm.Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        #endregion
    }
}
