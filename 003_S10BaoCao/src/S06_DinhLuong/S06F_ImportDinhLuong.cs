/*
 * Reads rows from a chosen Excel sheet, shows them in the grid and copies selected columns into a
 * table with the layout of the S06S_GetListDinhLuongImport result, which F4 then writes to
 * S06T_DinhLuong inside a transaction. Browse picks the file and fills the sheet list, the import
 * button reads the sheet and builds dtItem2, and F4 saves dtItem2, so the import must run before
 * saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;

namespace S06_DinhLuong
{
    public partial class S06F_ImportDinhLuong : AdalineForm
    {
        public S06F_ImportDinhLuong()
        {
            InitializeComponent();
            dtItem = new DataTable();
        }

        void GetData()
        {
            // The procedure result is used only for its columns; clearing its rows leaves the grid
            // showing empty headers until an import.
            dtItem = Db.ProcReturnTable("S06S_GetListDinhLuongImport");
            dtItem.Rows.Clear();
            g.Redraw = false;
            g.DataSource = dtItem;
            g.Redraw = true;
        }

        private void S06F_ImportDinhLuong_Load(object sender, EventArgs e)
        {
            try
            {
                // The start cell defaults to a global import setting, with null shown as empty.
                txtDocTuViTri.Text = GlobalEnv.Import.Bill_DinhLuong ?? "";
                GetData();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.FilterIndex = 1;
                openFileDialog.Filter = "File Excel Excel|*.xls";
                openFileDialog.DefaultExt = "xls";
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtDuongDan.Text = openFileDialog.FileName;
                }

                // A cancelled dialog keeps any earlier path, so the sheet list is reloaded from
                // that path; with no path at all nothing is loaded.
                if (txtDuongDan.Text.Trim().Length == 0)
                    return;

                cboSheet.aaDataSource = SydaraImport.ImportExcel.GetDSSheetExcel(txtDuongDan.Text).Tables[0];
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        DataTable dtItem2;
        private void btnImportDuLieu_Click(object sender, EventArgs e)
        {
            #region kiem tra objImport
            if (cboSheet.IsEmpty)
            {
                Msg.Warning("Bạn chưa chọn sheet Excel cần import.");
                return;
            }
            if (String.IsNullOrEmpty(txtDocTuViTri.Text))
            {
                Msg.Warning("Bạn chưa chọn vùng excel cần import.");
                return;
            }
            #endregion
            string xlsxPath = txtDuongDan.Text;
            string sheetName = cboSheet.SelectedValue;
            DataTable tbl = null;

            try
            {
                int lastRow = SydaraImport.ImportExcel.GetLastRow(xlsxPath, sheetName);
                // A start cell "A2" and a last row of 150 give the range string "A2:150".
                string strExcelRange = txtDocTuViTri.Text + ":" + lastRow.ToString();
                DataSet ds = SydaraImport.ImportExcel.GetSheetData(xlsxPath, sheetName, strExcelRange);
                tbl = ds.Tables[0];
                tbl.TableName = "TableImport";

                g.Redraw = false;
                g.DataSource = tbl;
                g.Redraw = true;
            }
            catch (Exception ex)
            {
                Msg.Warning("Định dạng file import không đúng, vui lòng kiểm tra lại.", ex);
            }

            try
            {
                // A fresh table is fetched on each import, so rows from an earlier import are
                // dropped rather than saved twice.
                dtItem2 = Db.ProcReturnTable("S06S_GetListDinhLuongImport");
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }

            try
            {
                // When reading the sheet failed, tbl is still null and this loop throws into the
                // catch below.
                foreach (DataRow r1 in tbl.Rows)
                {
                    // The sheet's MaHang, NgayBatDau and NgayKetThuc columns map to MaMon, NgayBD
                    // and NgayKT; any missing sheet column throws.
                    DataRow r2=dtItem2.NewRow();
                    r2["MaMon"] = r1["MaHang"];
                    r2["MaNVL"] = r1["MaNVL"];
                    r2["NgayBD"] = r1["NgayBatDau"];
                    r2["NgayKT"] = r1["NgayKetThuc"];
                    r2["MaKho"] = r1["MaKho"];
                    r2["DinhLuong"] = r1["DinhLuong"];
                    dtItem2.Rows.Add(r2);
                }
            }
            catch (Exception ex)
            {
                // Clearing stops a partly copied set of rows from being saved by F4.
                if (dtItem2 != null)
                    dtItem2.Rows.Clear();
                Msg.Warning("Định dạng file import không đúng, vui lòng kiểm tra lại.", ex);
            }
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            
            bool failed = false;
            // The error callback sets failed, so the success message appears only when the
            // transaction raised no error.
            Db.ExecTranError(db =>
            {
                db.UpdateTable("Select * from S06T_DinhLuong", dtItem2);
            }, ex => { failed = true; Msg.CommonError(ex); }
                );
            if (!failed)
                Msg.SaveOk();
        }
    }
}
