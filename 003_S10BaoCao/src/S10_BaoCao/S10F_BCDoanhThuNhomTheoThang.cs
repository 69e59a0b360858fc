/*
 * Builds a monthly revenue report from a date range, keeping only the month and year of each end.
 * F6 shows the result in the grid, F8 exports it to an Excel file and F9 opens a print preview.
 * GetList is the only path to the stored procedure, so each of these actions runs a fresh query.
 * The four decimal fields are refreshed from the pickers inside GetList before every call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using System.Data.SqlClient;
using System.Data;
using TalriRo;
using SydaraExport;

namespace S10_BaoCao
{
    public partial class S10F_BCDoanhThuNhomTheoThang : AdalineFormBangKe
    {
        #region Variable and RaiseEvent Form
        // Biến toàn cục
        private decimal numThang01;
        private decimal numThang02;
        private decimal numNam01;
        private decimal numNam02;
        // Event ghi lại format custom trên lưới
        private void S10F_BCDoanhThuNhomTheoThang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // This key must match the one FormatGrid loads, or a saved layout will never be
            // reapplied.
            g.SaveFormatGrid("S10F_BCDoanhThuNhomTheoThang.g");
        }
        // Event load Form
        private void S10F_BCDoanhThuNhomTheoThang_Load(object sender, EventArgs e)
        {
            g.GrantTotalSumOn("TienHang", "TienThue", "TienCK", "PhiPhucVu", "TongTien");
            UISetting.SetControl(this);

            tlslbl4.Visible = false;//control of Export to Excel.

            // The default range runs from the first day of the current month to now.
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDenNgay.Value = DateTime.Now;
            // GetList recomputes these fields from the pickers before each query, so the values
            // set here are only the starting state.
            numThang01 = Convert.ToDecimal(dtpTuNgay.Value.Month);
            numThang02 = Convert.ToDecimal(dtpDenNgay.Value.Month);
            numNam01 = Convert.ToDecimal(dtpTuNgay.Value.Year);
            numNam02 = Convert.ToDecimal(dtpDenNgay.Value.Year);
        }
        #endregion

        public S10F_BCDoanhThuNhomTheoThang()
        {
            InitializeComponent();
        }

        #region Hotkey
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Each hotkey fires only while its button is enabled and visible. F2, F3 and F5 are
            // hidden in the designer and have no hotkey here.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
                btnF9_Click(null, null);
        }
        #endregion

        #region Event Control
        //// Event Button
        private void btnF8_Click(object sender, EventArgs e) // Xuat Exel
        {
            DataTable dt = this.GetList();
            // An empty result ends the export with no file and no message.
            if (dt.Rows.Count <= 0)
            {
                return;
            }

            //2.Export
            XlsxExporter.DoExportBaoCao("S10F_BCDoanhThuNhomTheoThang.xlsx",
                                                        dt, dtpTuNgay.Value, dtpDenNgay.Value, null);

        }
        private void btnF9_Click(object sender, EventArgs e) // Print Preview
        {
            PrintBC();
        }
        private void btnF6_Click(object sender, EventArgs e) // Display Grid
        {
            try
            {
                // Repainting is switched off while the data source and saved format are applied,
                // so the grid does not redraw between the two steps.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex) { Msg.CommonError(ex); }
        }
        //// Method
        private DataTable GetList()
        {
            //Gán giá trị ban đầu trước khi thực hiện Proc.
            numThang01 = Convert.ToDecimal(dtpTuNgay.Value.Month);
            // Day and time of each picker are dropped. For example, a range from the 15th of month
            // 3 to the 2nd of month 6 of one year sends @TuThang 3 and @DenThang 6, so the
            // procedure sees whole months.
            numThang02 = Convert.ToDecimal(dtpDenNgay.Value.Month);
            numNam01 = Convert.ToDecimal(dtpTuNgay.Value.Year);
            numNam02 = Convert.ToDecimal(dtpDenNgay.Value.Year);
            //
            return Db.ProcReturnTable("S10S_BCDoanhThuNhomTheoThang",
                                    "@TuThang", SqlDbType.Int, numThang01,
                                    "@TuNam", SqlDbType.Int, numNam01,
                                    "@DenThang", SqlDbType.Int, numThang02,
                                    "@DenNam", SqlDbType.Int, numNam02);
        }
        private void FormatGrid()
        {
            // Loads the layout saved under the same key used by the aaSaveFormatGrids handler.
            g.SetFormatGrid("S10F_BCDoanhThuNhomTheoThang.g", 3);
        }
        private void PrintBC()
        {
            try
            {
                // Printing runs its own query rather than reusing the grid's data source.
                DataTable dtPrint = GetList();
                DataTable dtFind = new DataTable();
                DataSet ds = new DataSet();
                // DataTable Join
                dtPrint.TableName = "dtInfo";
                // DataTable Hiện User Tìm Kiếm
                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow dr = dtFind.NewRow();
                dtFind.Rows.Add(dr);
                dtFind.TableName = "dtFind";
                // DataTable định dạng ngày tháng
                DataTable dtDate = new DataTable();
                DataUtil.AddColumn(dtDate, "FormatDate");
                DataUtil.AddColumn(dtDate, "FormatNumReport");
                DataRow drDate = dtDate.NewRow();
                drDate["FormatDate"] = ThamSoHeThong.FormatDate;
                drDate["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtDate.Rows.Add(drDate);
                dtDate.TableName = "ThamSo";

                // The table names dtInfo, dtFind and ThamSo are what tell the three tables apart
                // inside the DataSet passed to the report form.
                ds.Tables.Add(dtPrint);
                ds.Tables.Add(dtFind);
                ds.Tables.Add(dtDate);

                POSReport.frmReport f = new POSReport.frmReport(ds, "S10F_BCDoanhThuNhomTheoThang");
                f.Show();
            }
            catch (Exception ex) { Msg.CommonError(ex); }
        }
        #endregion
    }
}
