/*
 * Builds a filtered summary report form. On Load it fills three combo filters. F6 or its button
 * passes the date range and filter values to Db.ProcReturnTable and binds the result to g. F9 runs
 * the same query again and opens a report window from it. GetList is the only source of rows for
 * both paths, so the grid and the printout each use the filter values current at their own call.
 * The grid layout is saved under one name and reapplied by FormatGrid after every bind.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
namespace S10_BaoCao
{
    public partial class S10F_BC_TongHopHangNhapMua : AdalineFormBangKe
    {
        public S10F_BC_TongHopHangNhapMua()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the label is hidden once the designer setup has
            // finished.
            tlslbl4.Visible = false;
        }
        #region Event

        private void S10F_BC_TongHopHangNhapMua_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Uses the same layout name as FormatGrid, so a layout saved here is the one reapplied
            // after each bind.
            g.SaveFormatGrid("S10F_BC_TongHopHangNhapMua.g");
        }
        private void S10F_BC_TongHopHangNhapMua_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
        }
        #endregion
        #region System

        /// <summary>
        /// A shortcut fires only when its button is both enabled and visible, so hiding or
        /// disabling a button also turns off its key. The handlers receive null sender and args,
        /// which none of them reads.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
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
            DoDLVaoLuoi();
        }
        #endregion
        #region Data
        private void LoadData()
        {
            // Each combo gets aaInsertRowNull before its data source is assigned. Its
            // SelectedValue later feeds the matching parameter in GetList.
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhaCungCap();

            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();

            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_NVL();
        }

        private DataTable GetList()
        {
            // Parameters go as a flat array of name, SqlDbType and value triples. Every one, the
            // dates included, is typed NVarChar, and the dates are sent as SqlValue rather than as
            // DateTime. Each call runs anew, so the grid and the printout can differ if the
            // filters change in between.
            return Db.ProcReturnTable("S10S_BC_TongHopHangNhapMua",
                                     new object[] {
                                        "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                                        "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                                        "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
                                        "@MaKho", SqlDbType.NVarChar, cboMaKho.SelectedValue,
                                        "@MaHang", SqlDbType.NVarChar, cboMaHang.SelectedValue,
                                        "@lang", SqlDbType.NVarChar, lg 
                                     });
        }


        #endregion

        #region Methods : FormatGrid
        private void FormatGrid()
        {
            // Called only after the new data source has been assigned, never before the first
            // bind.
            g.SetFormatGrid("S10F_BC_TongHopHangNhapMua.g", 3);
        }
        #endregion
        #region Methods:DoDLVaoLuoi
        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw stays off while the data source is replaced and the layout is applied,
                // and is turned back on before StartEdittingGrid.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1,1);
            }
            catch (Exception ex)
            {
                // Turns Redraw back on if GetList or FormatGrid throws, so g is not left with
                // drawing off. The error is then passed to Msg.CommonError.
                g.Redraw = true;
                Msg.CommonError(ex);
            }
        }
        #endregion
        #region Methods:Print
        private void PrintBC()
        {
            try
            {
                // Builds three tables for the report: dtInfo with the query rows, dtFind with one
                // row of the two picker dates, and ThamSo with one row of the system format
                // settings.
                DataTable FindData = new DataTable();
                DataSet dts = new DataSet();
                DataTable temp = GetList();
                temp.TableName = "dtInfo";
                DataUtil.AddColumn(FindData, "TuNgay", System.Type.GetType("System.DateTime"));
                DataUtil.AddColumn(FindData, "DenNgay", System.Type.GetType("System.DateTime"));
                DataRow rFind = FindData.NewRow();
                // These are the pickers' Value properties typed as DateTime, while GetList sent
                // SqlValue as NVarChar.
                rFind["TuNgay"] = dtpTuNgay.Value;
                rFind["DenNgay"] = dtpDenNgay.Value;
                FindData.Rows.Add(rFind);
                FindData.TableName = "dtFind";
                DataTable ptThamSo = new DataTable();
                DataUtil.AddColumn(ptThamSo, "FormatDate");
                DataUtil.AddColumn(ptThamSo, "FormatNumReport");
                DataRow rptThamSoIn = ptThamSo.NewRow();
                rptThamSoIn["FormatDate"] = ThamSoHeThong.FormatDate;
                rptThamSoIn["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                ptThamSo.Rows.Add(rptThamSoIn);
                ptThamSo.TableName = "ThamSo";
                // Names are set before the tables are added, so the DataSet holds them as dtInfo,
                // dtFind and ThamSo.
                dts.Tables.Add(temp);
                dts.Tables.Add(FindData);
                dts.Tables.Add(ptThamSo);
                // Show opens the report window without blocking. If any step above throws, the
                // error is reported and no window opens.
                POSReport.frmReport frm = new POSReport.frmReport(dts, "S10F_BC_TongHopHangNhapMua", "", "");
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
