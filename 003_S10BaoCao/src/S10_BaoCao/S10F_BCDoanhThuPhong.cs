/*
 * Builds a revenue report by room over a date range, with an optional time-of-day window. The form
 * Load handler fills the hour and minute lists and sets the default dates. F6 copies the filter
 * controls into private fields and fills the grid through GetList. F9 prints through PrintBC,
 * which reads those same fields, so a print reflects the filters captured by the last F6 rather
 * than the pickers' current values. Before any F6, the fields still hold their type defaults.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using SydaraExport;
using System.Windows.Forms;

namespace S10_BaoCao
{
    public partial class S10F_BCDoanhThuPhong : AdalineFormBangKe
    {
        #region Variable and RaiseEvent Form
        // biến toàn cục
        private DateTime dTuNgay;
        /// <summary>
        /// These fields are written only in btnF6_Click and read by GetList and PrintBC.
        /// </summary>
        private DateTime dDenNgay;
        private string strKhuVuc;
        private Int32 iGioTu;
        private Int32 iPhutTu;
        private Int32 iGioDen;
        private Int32 iPhutDen;

        // Event ghi lại format custom trên lưới
        private void S10F_BCDoanhThuPhong_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BCDoanhThuPhong.g");
        }
        // Event load Form
        private void S10F_BCDoanhThuPhong_Load(object sender, EventArgs e)
        {
            // LoadData binds the combo boxes and sets the default dates before the shared UI
            // settings are applied.
            LoadData();
            UISetting.SetControl(this);

            g.GrandTotal("MaKV");
            g.GrantTotalSumOn(new string[] { "TongTien" });
        }
        #endregion

        public S10F_BCDoanhThuPhong()
        {
            InitializeComponent();
            tlslbl4.Visible = false;//control of Export to Excel.
            
        }

        #region Hotkey
        /// <summary>
        /// Each hotkey fires only while its button is enabled and visible. F8's handler does
        /// nothing, so that key has no effect.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            //From Toolbar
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
        }
        private void btnF9_Click(object sender, EventArgs e) // Print Preview
        {
            // PrintBC queries with the filters stored by the last display, not with the pickers'
            // current values.
            PrintBC();
        }
        private void btnF6_Click(object sender, EventArgs e) // Display Grid
        {
            try
            {
                //Lấy các điều kiện lọc gán lại.
                dTuNgay = dtpTuNgay.Value;
                dDenNgay = dtpDenNgay.Value;
                // These read SelectedValue only when the hour check box is on; otherwise the
                // whole day is sent to the procedure.
                if (chkTimKiemTheoGio.Checked)
                {
                    // Convert.ToInt32 turns a null SelectedValue into 0, so a list with nothing
                    // selected sends hour or minute 0.
                    iGioTu = Convert.ToInt32(cboGioTu.SelectedValue);
                    iPhutTu = Convert.ToInt32(cboPhutTu.SelectedValue);
                    iGioDen = Convert.ToInt32(cboGioDen.SelectedValue);
                    iPhutDen = Convert.ToInt32(cboPhutDen.SelectedValue);
                }
                else
                {
                    // With the box unticked, the window is 0:00 to 23:59 on every day of the
                    // range. With it ticked, the finest end time on offer is 23:55, because the
                    // minute lists step by 5.
                    iGioTu = 0;
                    iPhutTu = 0;
                    iGioDen = 23;
                    iPhutDen = 59;
                }
                // The area combo is hidden in the designer, but its code is still sent as @KhuVuc.
                strKhuVuc = Convert.ToString(cboKhuVuc.aaValueCode);


                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex) { Msg.CommonError(ex); }
        }

        /// <summary>
        /// These controls are created, placed on pnlFilter and wired up in InitializeComponent.
        /// </summary>
        private AdalineComboBox cboKhuVuc;
        private System.Windows.Forms.ComboBox cboPhutDen;
        private System.Windows.Forms.ComboBox cboGioDen;
        private System.Windows.Forms.ComboBox cboPhutTu;
        private System.Windows.Forms.ComboBox cboGioTu;
        private System.Windows.Forms.CheckBox chkTimKiemTheoGio;

        #endregion


        #region Method

        private void LoadData()
        {
            //datetimepicker
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDenNgay.Value = DateTime.Now;
            //-----------ComboBox------------
            //MaKhuVuc            
            cboKhuVuc.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhuVuc();

            //Tạo 2 bảng giờ sẽ bind lên Combobox
            DataTable dtSoGio = new DataTable();
            // The start and end lists get separate tables made with Copy. Combo boxes bound to the
            // same DataTable share one currency position, so choosing a start hour would also move
            // the end hour.
            DataTable dtSoGioJump5 = new DataTable();
            DataTable dtSoPhut = new DataTable();
            DataTable dtSoPhutJump5 = new DataTable();
            DataUtil.AddColumn(dtSoGio, "Code");
            DataUtil.AddColumn(dtSoGio, "Name");
           
            DataUtil.AddColumn(dtSoPhut, "Code");
            DataUtil.AddColumn(dtSoPhut, "Name");
            //mặc định ban đầu
            for (int i = 0; i <= 23;i++)//23 =>24Hours
            {
                // Adds 24 rows, for hours 0 to 23, with the same value as code and display text.
                DataRow drSoGio = dtSoGio.NewRow();
                drSoGio["Code"] = i;
                drSoGio["Name"] = i;
                dtSoGio.Rows.Add(drSoGio);
            }
            //Copy table sang table jump
            dtSoGioJump5 = dtSoGio.Copy();

            for (int i = 0; i <= 55; i=i+5)//i=i+5: Tăng 5
            {
                // Adds 12 rows: 0, 5, 10 and so on up to 55.
                DataRow drSoPhut = dtSoPhut.NewRow();
                drSoPhut["Code"] = i;
                drSoPhut["Name"] = i;
                dtSoPhut.Rows.Add(drSoPhut);
            }
            //Copy table sang table jump
            dtSoPhutJump5 = dtSoPhut.Copy();
            //Binding to control for ComboBox
            cboGioTu.DataSource = dtSoGio;
            cboGioTu.DisplayMember = "Name";
            cboGioTu.ValueMember = "Code";

            cboGioDen.DataSource = dtSoGioJump5;
            cboGioDen.DisplayMember = "Name";
            cboGioDen.ValueMember = "Code";

            cboPhutTu.DataSource = dtSoPhut;
            cboPhutTu.DisplayMember = "Name";
            cboPhutTu.ValueMember = "Code";

            cboPhutDen.DataSource = dtSoPhutJump5;
            cboPhutDen.DisplayMember = "Name";
            cboPhutDen.ValueMember = "Code";
            //Default
            cboGioDen.SelectedValue = 23;

        }
        private DataTable GetList()
        {
            // Dates go to the procedure as text produced by DateUtils.SqlValue, while the hours
            // and minutes go as separate integers, and lg is passed as @lang.
            return Db.ProcReturnTable("S10S_BaoCaoDoanhThuTheoPhong",
                                                            "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(dTuNgay),
                                                            "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(dDenNgay),
                                                            "@GioTu", SqlDbType.Int, iGioTu,
                                                            "@PhutTu", SqlDbType.Int, iPhutTu,
                                                            "@GioDen", SqlDbType.Int, iGioDen,
                                                            "@PhutDen", SqlDbType.Int, iPhutDen,
                                                            "@KhuVuc", SqlDbType.NVarChar, strKhuVuc,
                                                            "@lang", SqlDbType.NVarChar, lg);
        }
        private void FormatGrid()
        {
            //Lay dinh dang da luu tu trc vao
            g.SetFormatGrid("S10F_BCDoanhThuPhong.g", 3);
            // With RestrictRows, adjacent equal cells merge vertically only where the cells to
            // their left also merge. Any error while setting this up is only logged, so the grid
            // still shows its data without merging.
            try
            {
                //Merge Cell
                g.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
                // Merging is enabled on every scrollable column, from the first non-fixed column
                // to the last.
                for (int j = g.Cols.Fixed; j <= g.Cols.Count - 1; j++)
                {
                    g.Cols[j].AllowMerging = true;
                }
            }
            catch (Exception ex) { Msg.LogError(ex); }
        }
        private void PrintBC()
        {
            try
            {
                DataTable dtPrint = GetList();
                DataTable dtFind = new DataTable();
                DataSet ds = new DataSet();
                // DataTable Join
                dtPrint.TableName = "dtInfo";
                // DataTable Hiện User Tìm Kiếm
                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow dr = dtFind.NewRow();
                #region
                // The dtFind row carries the captured date range, so the printed header matches
                // the data GetList returned for the same fields.
                dr["TuNgay"] = dTuNgay;
                dr["DenNgay"] = dDenNgay;
                dtFind.Rows.Add(dr);
                dtFind.TableName = "dtFind";
                #endregion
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

                POSReport.frmReport f = new POSReport.frmReport(ds, "S10F_BCDoanhThuPhong");
                f.Show();
            }
            catch (Exception ex) { Msg.CommonError(ex); }
        }
        #endregion

        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the combo boxes, and the whole day is then sent instead.
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }
    }
}
