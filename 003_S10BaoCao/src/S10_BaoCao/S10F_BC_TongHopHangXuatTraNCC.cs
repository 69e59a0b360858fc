/*
 * Builds a filtered summary form with export. Load fills three combo filters and sets up totals on
 * g. F6 binds the result of GetList to g, F8 exports a fresh result to an xlsx file, and F9 builds
 * a three-table DataSet for a report window. Each of the three actions calls GetList itself, so
 * each uses the filter values current when it runs. The layout name stored by the save handler is
 * the one FormatGrid reapplies after each bind.
 */
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace S10_BaoCao
{
    public partial class S10F_BC_TongHopHangXuatTraNCC : AdalineFormBangKe
    {

        public S10F_BC_TongHopHangXuatTraNCC()
        {
            InitializeComponent();
        }
        #region Event

        private void S10F_BC_TongHopHangXuatTraNCC_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_TongHopHangXuatTraNCC.g");
        }
        private void S10F_BC_TongHopHangXuatTraNCC_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
            // Totals are set up once at Load, before any data is bound. The column names are
            // passed as strings, so they are tied to the column names GetList returns.
            g.GrandTotal("MaHang");
            g.GrantTotalSumOn(new string[] { "SoLuong", "ThanhTien" });
        }
        #endregion
        #region System

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key acts only when its button is enabled and visible. The handlers get null
            // sender and args, which they never read.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            // Runs the query again rather than reading g. With zero rows it returns with no file
            // and no message. Otherwise the rows go to DoExportBaoCao with the file name and both
            // picker dates.
            DataTable temp = GetList();
            if (temp.Rows.Count == 0)
            {
                return;
            }
            else 
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_TongHopHangXuatTraNCC.xlsx", temp, dtpTuNgay.Value, dtpDenNgay.Value);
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
            // Each combo gets aaInsertRowNull before its data source. The selection then feeds the
            // same-named parameter in GetList.
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhaCungCap();

            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();

            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_NVL();
        }

        private DataTable GetList()
        {
            // Sends name, SqlDbType and value triples, all typed NVarChar, the dates included as
            // SqlValue. Grid, export and print each call this separately.
            return Db.ProcReturnTable("S10S_BC_TongHopHangXuatTraNCC",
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
            // Uses the name the save handler writes, so a saved layout is reapplied after each
            // bind.
            g.SetFormatGrid("S10F_BC_TongHopHangXuatTraNCC.g", 3);
        }
        #endregion
        #region Methods:DoDLVaoLuoi
        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw is off while the new rows are bound and the layout applied, and is back
                // on before StartEdittingGrid.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1,1);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion
        #region Methods:Print
        private void PrintBC()
        {
            try
            {
                // Assembles dtInfo from a fresh query, dtFind with one row of the picker dates as
                // DateTime, and ThamSo with one row of the system date and number formats.
                DataTable FindData = new DataTable();
                DataSet dts = new DataSet();
                DataTable temp = GetList();
                temp.TableName = "dtInfo";
                DataUtil.AddColumn(FindData, "TuNgay", System.Type.GetType("System.DateTime"));
                DataUtil.AddColumn(FindData, "DenNgay", System.Type.GetType("System.DateTime"));

                DataRow rFind = FindData.NewRow();
                // The report gets the pickers' Value, whereas GetList sent their SqlValue as
                // NVarChar.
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

                // Table names are set beforehand, so the DataSet holds them as dtInfo, dtFind and
                // ThamSo.
                dts.Tables.Add(temp);
                dts.Tables.Add(FindData);
                dts.Tables.Add(ptThamSo);
                // The window opens without blocking. Any exception from the query or the table
                // building is shown through Msg.CommonError instead.
                POSReport.frmReport frm = new POSReport.frmReport(dts, "S10F_BC_TongHopHangXuatTraNCC", "", "");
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
