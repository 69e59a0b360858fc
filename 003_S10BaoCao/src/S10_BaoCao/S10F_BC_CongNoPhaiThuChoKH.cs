/*
 * Builds a report grid from the S10S_BC_CongNoPhaiThuChoKH stored procedure, filtered by a from/to
 * date range and the customer picked in cboMaKH. On load, the combo is filled and a grand-total
 * row is set up. F6 queries the procedure and binds the result to the grid. F9 runs the same query
 * again and hands it to a report window. Double-clicking a row opens S10F_BC_CongNoPhaiThuChiTiet
 * for that row over the same dates.
 */
using Views = PrineVo.Views;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using MetroFramework.Controls;
using System;
using System.Data;
using System.Windows.Forms;

namespace S10_BaoCao
{
    public partial class S10F_BC_CongNoPhaiThuChoKH : AdalineFormBangKe
    {
        private void S10F_BC_CongNoPhaiThuChoKH_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // The key here matches the one FormatGrid loads with, so a layout saved from this grid
            // is the one restored after each F6.
            g.SaveFormatGrid("S10F_BC_CongNoPhaiThuChoKH.g");
        }      

        /// <summary>
        /// LoadData runs before UISetting.SetControl, so the combo already has its data source when
        /// the form's controls are set up. The total row is keyed on MaKH and sums only the four
        /// listed columns.
        /// </summary>
        private void S10F_BC_CongNoPhaiThuChoKH_Load(object sender, EventArgs e)
        {           
            LoadData();
            UISetting.SetControl(this);
            g.GrandTotal("MaKH");
            g.GrantTotalSumOn(new string[] { "DuDK", "PSTang", "PSGiam", "DuCK" });
        }


        public S10F_BC_CongNoPhaiThuChoKH()
        {
            InitializeComponent();
            this.tlslbl4.Visible = false;
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A shortcut fires only while its button is both enabled and visible, so hiding or
            // disabling a button also turns off its key.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }
        private void btnF8_Click(object sender, EventArgs e)
        {
            
        }
        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Painting is paused while the data source is replaced and the saved format is
                // reapplied, and resumes only after both are done.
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
        void LoadData()
        {
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhachHang();
        }
        DataTable GetList()
        {

            // Both dates go as their SqlValue under NVarChar, and cboMaKH.SelectedValue is passed
            // unchanged. lg comes from the base form.
            return Db.ProcReturnTable("S10S_BC_CongNoPhaiThuChoKH"
                         , "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue
                         , "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue
                         , "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue
                         , "@lang", SqlDbType.NVarChar, lg);
        }
        void FormatGrid()
        {
            g.SetFormatGrid("S10F_BC_CongNoPhaiThuChoKH.g", 3);
        }

        void PrintBC()
        {
            try
            {
                // The procedure is queried again here rather than read from the grid, so the
                // printout follows the current filters even if F6 was never pressed.
                DataTable dtInfo = GetList();

                DataTable dtFind = new DataTable();
                DataSet dsPrint = new DataSet();


                dtInfo.TableName = "dtInfo";

                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow drFind = dtFind.NewRow();
                drFind["TuNgay"] = dtpTuNgay.Value;
                drFind["DenNgay"] = dtpDenNgay.Value;

                dtFind.Rows.Add(drFind);
                dtFind.TableName = "dtFind";

                // bảng tham số
                DataTable dtThamSo = new DataTable();
                DataUtil.AddColumn(dtThamSo, "FormatDate", null);
                DataUtil.AddColumn(dtThamSo, "FormatNumReport", null);

                DataRow dr1 = dtThamSo.NewRow();

                dr1["FormatDate"] = ThamSoHeThong.FormatDate;
                dr1["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtThamSo.Rows.Add(dr1);
                dtThamSo.TableName = "ThamSo";

                // The three tables are added under the names dtInfo, dtFind and ThamSo set above.
                // The report window receives the data set with those names.
                dsPrint.Tables.Add(dtInfo);
                dsPrint.Tables.Add(dtFind);
                dsPrint.Tables.Add(dtThamSo);
                new POSReport.frmReport(dsPrint, "S10F_BC_CongNoPhaiThuChoKH", "", "").Show();
                
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }

            
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (g == null)
                return;

            // The grid's ID column is set to MaKH before g.ID is read. That value goes to the
            // detail form with the same date range.
            g.Options.ColID = "MaKH";
            Views.Forms.Show(new S10F_BC_CongNoPhaiThuChiTiet(g.ID, dtpTuNgay.Value, dtpDenNgay.Value));
        }

 

    }
}
