/*
 * Builds a receivables report by document from a stored procedure, filtered by date range,
 * customer, document number, invoice number and a numeric display flag. Load fills the customer
 * list, then applies shared UI settings. The F6, F8 and F9 actions all go through GetList, which
 * reads the filter controls at call time: F6 binds the rows to the grid, F8 exports them to an
 * xlsx file and F9 passes them with the date range and format settings to a report window. The
 * grid layout is saved and reloaded under one shared key string.
 */
using PrineVo;
using PrineVo.Views;
using SydaraExport;
using C1.Win.C1FlexGrid;
using S00_DanhMuc;
using System;
using System.Data;
using System.Windows.Forms;
using POSReport;

namespace S10_BaoCao
{
    public partial class S10F_BC_CongNoPhaiThuTheoChungTu : AdalineFormBangKe
    {
        #region Form event

        public S10F_BC_CongNoPhaiThuTheoChungTu()
        {

            tlslbl4.Visible = false;

            InitializeComponent();
        }

        /// <summary>
        /// A key acts only when its button is both enabled and visible, so hiding a button also
        /// turns off its shortcut; the handlers get null sender and args.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            #region Command.
            if (e.KeyCode == Keys.F6 && this.btnF6.Enabled && this.btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && this.btnF8.Enabled && this.btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && this.btnF9.Enabled && this.btnF9.Visible)
                btnF9_Click(null, null);
            #endregion
        }

        /// <summary>
        /// The key must match the one FormatGrid loads, or the saved layout is not found.
        /// </summary>
        private void S10F_BC_CongNoPhaiThuTheoChungTu_aaSaveFormatGrids(object sender, EventArgs e)
        {
            this.g.SaveFormatGrid("S10F_BC_CongNoPhaiThuTheoChungTu.g");
        }

        private void S10F_BC_CongNoPhaiThuTheoChungTu_Load(object sender, EventArgs e)
        {
            LoadData();

            // Set các control trên form
            UISetting.SetControl(this);
        }
        #endregion

        #region Control event

        private void btnF8_Click(object sender, EventArgs e)
        {
            try
            {
                // Report type 0 is used for both the grid and the export; an empty result ends the
                // export silently, with no file and no message.
                DataTable dt = GetList(0);
                if (dt.Rows.Count <= 0)
                    return;

                XlsxExporter.DoExportBaoCao("S10F_BC_CongNoPhaiThuTheoChungTu.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            this.PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redrawing is paused while the data source and saved format are applied, so the
                // grid repaints once at the end.
                g.Redraw = false;
                g.DataSource = GetList(0);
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

        #region Method

        private void LoadData()
        {

            #region Customer
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();
            #endregion

            //Hiển thị hóa đơn đã thanh toán
            // 0: hiển thị hóa đơn đã thanh toán xong 
            // 1: Hiển thị tất cả hóa đơn

        }

        private DataTable GetList(int TypeBC)
        {

            // Convert.ToString turns a null code into an empty string, so the procedure gets ""
            // when no customer is chosen.
            string MaKH = Convert.ToString(cboMaKH.aaValueCode);
            string SoPhieuNhap = txtSoPhieu.Text;
            string SoHoaDon = txtSoHoaDon.Text;
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, such as "",
            // which each caller's catch reports through Msg.CommonError; "1" gives 1.
            int HienthiHDdaTT = Convert.ToInt32(txtHienThiHD.Text);
            // Both dates go as NVarChar from SqlValue; lg passes the current language.
            return Db.ProcReturnTable("S10S_BC_CongNoPhaiThu_TheoChungTu",
                                      "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                                      "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                                      "@MaKH", SqlDbType.NVarChar, MaKH,
                                      "@SoPhieuNhap", SqlDbType.NVarChar, SoPhieuNhap,
                                      "@SoHoaDon", SqlDbType.NVarChar, SoHoaDon,
                                      "@HienthiHDdaTT", SqlDbType.Int, HienthiHDdaTT,
                                      "@TypeBC", SqlDbType.Int, TypeBC,
                                      "@lang", SqlDbType.NVarChar, lg);
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S10F_BC_CongNoPhaiThuTheoChungTu.g", 3);
        }

        private void PrintBC()
        {

            try
            {
                DataTable dt = new DataTable();
                DataSet ds = new DataSet();

                // Type 1 selects the print variant of the rows.
                DataTable dtInFo = GetList(1);
                dtInFo.TableName = "dtInfo";

                
                //Bảng Thông tin tham số từ form khi người dùng chọn
                DataUtil.AddColumn(dt, "TuNgay", typeof (DateTime));
                DataUtil.AddColumn(dt, "DenNgay", typeof (DateTime));

                // A single row holds the chosen date range for the report header.
                DataRow dr = dt.NewRow();
                dr["TuNgay"] = dtpTuNgay.Value;
                dr["DenNgay"] = dtpDenNgay.Value;
                dt.Rows.Add(dr);
                dt.TableName = "dtFind";
               

                //bảng quy định định dạng hiển thị số trên form
                DataTable dtFormat = new DataTable();
                DataUtil.AddColumn(dtFormat, "FormatDate");
                DataUtil.AddColumn(dtFormat, "FormatNumReport");

                DataRow drFormat = dtFormat.NewRow();
                drFormat["FormatDate"] = ThamSoHeThong.FormatDate;
                drFormat["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtFormat.Rows.Add(drFormat);
                dtFormat.TableName = "ThamSo";
                
                // add tất cả datable trong ds để truyền qua frmReport
                ds.Tables.Add(dtInFo);
                ds.Tables.Add(dt);
                ds.Tables.Add(dtFormat);

                frmReport frm = new frmReport(ds, "S10F_BC_CongNoPhaiThuTheoChungTu", "", "");
                // Show opens the report without blocking this form.
                frm.Show();

            }
            catch (Exception exception)
            {
                Msg.CommonError(exception);
            }

        }
        #endregion

    }
}
