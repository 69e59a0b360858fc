/*
 * Reports stock on hand up to a chosen date for an optional warehouse and item, lets the user type
 * counted quantities, and turns ticked differences into draft stock receipt or issue slips. On
 * load the two combo boxes are filled and grid totals set up; F6 fills grid g through GetList, and
 * F9 runs the same query again to build a three-table DataSet for the report viewer. Editing
 * SLKiemKho recomputes SLChenhLech, which btnF3 and btnF5 read together with the KiemKe tick
 * column to copy rows into slip tables from GetData_PNK and GetData_PXK. The slip buttons work on
 * whatever rows g.Table holds, so the grid is normally loaded with F6 first.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using PrineVo.Views;
using System.Data;
using Microsoft.VisualBasic;

namespace S10_BaoCao
{
    public partial class S10F_BC_TonKho : AdalineFormBangKe
    {
        public S10F_BC_TonKho()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer setup cannot leave tlslbl4 visible.
            tlslbl4.Visible = false;
        }

        #region Control Event
        /// <summary>
        /// Maps F6, F8 and F9 to their button handlers only while that button is enabled and
        /// visible, so a hidden or disabled action cannot be reached from the keyboard; the
        /// handlers ignore the null sender and args.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
            {
                btnF6_Click(null, null);
            }

            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
            {
                btnF8_Click(null, null);
            }

            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
            {
                btnF9_Click(null, null);
            }
        }

        #region Button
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
                // Redraw is off while the data source is replaced and the saved format applied,
                // and is turned back on only after both steps.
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

        #endregion

        #endregion
        /// <summary>
        /// Hàm load data ban đầu
        /// </summary>
        private void LoadData()
        {
            // Only the end date is set to today; the from-date picker is not read by GetList.
            dtpDenNgay.Value = DateTime.Now;
            // Set before aaDataSource is assigned so the setting is already in place when the list
            // is bound.
            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();
            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_NVL();
        }

        /// <summary>
        /// Hàm load data lên lưới
        /// </summary>
        private DataTable GetList()
        {

            // Shared by the F6 grid load and PrintBC, so both use the filter values as they stand
            // at the moment of the call.
            return Db.ProcReturnTable(
                        "S10S_BC_TonKho",
                        "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                        "@MaKho", SqlDbType.NVarChar, cboMaKho.SelectedValue,
                        "@MaHang", SqlDbType.NVarChar, cboMaHang.SelectedValue,
                        "@lang", SqlDbType.NVarChar, lg
                        );
        }

        /// <summary>
        /// Load lại format
        /// </summary>
        private void FormatGrid()
        {
            // The key must match the one used by SaveFormatGrid in
            // S10F_BC_TonKho_aaSaveFormatGrids, or saved layouts are not found.
            g.SetFormatGrid("S10F_BC_TonKho.g", 3);
        }

        /// <summary>
        /// In - Tieu de
        /// </summary>
        private void PrintBC()
        {
            try
            {
                // Queried again rather than read from g, so counted quantities typed into the grid
                // do not reach the printout.
                DataTable dt = GetList();

                DataTable dtFind = new DataTable();
                var ds = new DataSet();

                // The names dtInfo, dtFind and ThamSo identify the tables inside the DataSet
                // handed to frmReport together with the name S10F_BC_TonKho.
                dt.TableName = "dtInfo";

                DataTable dtInfoCuaHang = BillBaoCao.GetInfoKhoHang(cboMaKho.SelectedValue);
                // Typed as DateTime so dtpDenNgay.Value is stored as a date rather than text.
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "MaKho");
                DataUtil.AddColumn(dtFind, "TenKho");
                DataRow dr = dtFind.NewRow();
                dr["DenNgay"] = dtpDenNgay.Value;
                dr["MaKho"] = cboMaKho.SelectedValue;
                // When no warehouse info row comes back, TenKho is an empty string; otherwise the
                // first row's TenKho is used.
                dr["TenKho"] = dtInfoCuaHang.Rows.Count <= 0 ? "" : dtInfoCuaHang.Rows[0]["TenKho"];

                dtFind.Rows.Add(dr);
                dtFind.TableName = "dtFind";

                DataTable dtThamSo = new DataTable();
                DataUtil.AddColumn(dtThamSo, "FormatDate");
                DataUtil.AddColumn(dtThamSo, "FormatNumReport");
                DataRow drNew = dtThamSo.NewRow();
                // Passes the system date and number formats in their own table so the report can
                // format values with them.
                drNew["FormatDate"] = ThamSoHeThong.FormatDate;
                drNew["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtThamSo.Rows.Add(drNew);
                dtThamSo.TableName = "ThamSo";

                ds.Tables.Add(dt);
                ds.Tables.Add(dtFind);
                ds.Tables.Add(dtThamSo);

                new POSReport.frmReport(ds, "S10F_BC_TonKho").Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Lấy data phiếu nhập kho
        /// </summary>
        private DataTable GetData_PNK()
        {

            // btnF3 appends its receipt lines to whatever table this returns.
            return Db.ProcReturnTable(
                        "S01S_GetDataItem_PhieuNhapKho",
                        "@ID1", SqlDbType.NVarChar, "Nothing1234",
                        "@lang", SqlDbType.NVarChar, lg
                        );
        }

        /// <summary>
        /// Lấy data phiếu xuất kho
        /// </summary>
        private DataTable GetData_PXK()
        {

            // btnF5 appends its issue lines to whatever table this returns.
            return Db.ProcReturnTable(
                        "S01S_GetDataItem_PhieuXuatKho",
                        "@ID1", SqlDbType.NVarChar, "Nothing1234",
                        "@lang", SqlDbType.NVarChar, lg
                        );
        }

    

        private void g_AfterEdit(object sender, RowColEventArgs e)
        {
            // Row 0 is the grid's header row, so edits there are ignored.
            if (g.Row <= 0)
                return;

            // Compared case-insensitively, so the column name's casing does not matter.
            if (g.Cols[g.Col].Name.ToLower() == "SLKiemKho".ToLower())
            {
                try
                {
                    // Example: SLKiemKho 8 and SLTon 10 give SLChenhLech -2, which btnF5 later
                    // turns into an issue of 2. If either cell cannot be converted, the error is
                    // logged and SLChenhLech keeps its old value.
                    g[g.Row, "SLChenhLech"] = Convert.ToDecimal(g[g.Row, "SLKiemKho"]) - Convert.ToDecimal(g[g.Row, "SLTon"]);
                }
                catch (Exception ex)
                {
                    Msg.LogError(ex);
                }
            }
        }

        private void chkCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes to the bound DataTable; deleted or detached rows are skipped because
                // their fields cannot be set.
                foreach (DataRow dr in g.Table.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted
                    && dr.RowState != DataRowState.Detached)
                        dr["KiemKe"] = chkCheckAll.Checked;
                }
            }
            catch { }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = GetData_PNK();
                foreach (DataRow dr in g.Table.Rows)
                {
                    // Only ticked rows with a positive difference become receipt lines; the DBNull
                    // checks come first so Convert never sees a null. Example: counted 12, on hand
                    // 10, difference 2, receipt of 2.
                    if (!Information.IsDBNull(dr["SLChenhLech"])
                        && !Information.IsDBNull(dr["KiemKe"])
                        && Convert.ToDecimal(dr["SLChenhLech"]) > 0 && Convert.ToBoolean(dr["KiemKe"]))
                    {
                        DataRow newRow = dt.NewRow();

                        newRow["MaHang"] = dr["MaHang"];
                        newRow["TenHang"] = dr["TenHang"];
                        newRow["DVT"] = dr["DVT"];
                        // Warehouse comes from the combo at click time, not from the grid row.
                        newRow["MaKho"] = cboMaKho.SelectedValue;
                        newRow["TenKho"] = cboMaKho.aaValueName;
                        newRow["SoLuong"] = dr["SLChenhLech"];
                        newRow["GiaVon"] = dr["GiaTB"];
                        // A null GiaVon counts as 0; example: 2 units at a GiaTB of 15000 gives
                        // 30000.
                        newRow["ThanhTien"] = Convert.ToDecimal(newRow["SoLuong"]) * (Information.IsDBNull(newRow["GiaVon"]) ? 0 : Convert.ToDecimal(newRow["GiaVon"]));
                        newRow["GhiChu"] = "";
                        newRow["LoaiNX"] = 0;
                        newRow["STTien"] = 0;
                        newRow["Huy"] = 0;

                        dt.Rows.Add(newRow);
                    }
                }
                // The slip form opens even when no row qualified.
                new S01_Kho.S01F_PhieuNhapKho(dt).Show();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = GetData_PXK();
                try
                {
                    foreach (DataRow dr in g.Table.Rows)
                    {
                        // Mirror of btnF3: only ticked rows with a negative difference become
                        // issue lines.
                        if (!Information.IsDBNull(dr["SLChenhLech"])
                            && !Information.IsDBNull(dr["KiemKe"])
                            && Convert.ToDecimal(dr["SLChenhLech"]) < 0 && Convert.ToBoolean(dr["KiemKe"]))
                        {
                            DataRow newRow = dt.NewRow();

                            newRow["MaHang"] = dr["MaHang"];
                            newRow["TenHang"] = dr["TenHang"];
                            newRow["DVT"] = dr["DVT"];
                            newRow["MaKho"] = cboMaKho.SelectedValue;
                            newRow["TenKho"] = cboMaKho.aaValueName;
                            // Negated so the slip holds a positive quantity: a difference of -2
                            // becomes 2.
                            newRow["SoLuong"] = (-1) * Convert.ToDecimal(dr["SLChenhLech"]);
                            // Unit cost here is TienTon divided by SLTon rather than GiaTB;
                            // example: 300000 over 10 units gives 30000.
                            newRow["GiaVon"] = Convert.ToDecimal(dr["TienTon"]) / Convert.ToDecimal(dr["SLTon"]);
                            newRow["ThanhTien"] = Convert.ToDecimal(newRow["SoLuong"]) * (Information.IsDBNull(newRow["GiaVon"]) ? 0 : Convert.ToDecimal(newRow["GiaVon"]));
                            newRow["GhiChu"] = "";
                            newRow["LoaiNX"] = 0;
                            newRow["STTien"] = 0;
                            newRow["Huy"] = 0;

                            dt.Rows.Add(newRow);
                        }
                    }
                }
                finally {}
                new S01_Kho.S01F_PhieuXuatKho(dt).Show();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void S10F_BC_TonKho_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_TonKho.g");
        }

        private void S10F_BC_TonKho_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
            // Totals row setup, with SLTon and TienTon summed on the next line.
            g.GrandTotal("MaHang");
            g.GrantTotalSumOn("SLTon", "TienTon");
        }

    }
}
