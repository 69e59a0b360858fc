/*
 * Lists goods records in a grid, filtered by code, name, group, goods type and a three-state
 * in-use box, and lets the user open, add, delete, export or import them. GetList turns the filter
 * controls into one stored-procedure call; btnF6 fills the grid with its type 0 result and btnF8
 * writes its type 1 result to an xlsx file. Detail forms opened by ShowDetail call back into
 * aaHangHoaReload_aaReload, which either drops a deleted row locally or reloads the whole list. On
 * load, the group combo and end date are set first, then the first query runs and the filter panel
 * is toggled.
 */
using Views = PrineVo.Views;
using System;
using System.Data;
using System.Windows.Forms;

using SydaraExport;
using TalriRo;
using PrineVo;

using Bill_Modules.Bill_DanhMuc;

namespace S00_DanhMuc
{
    public partial class S00F_BK_HangHoa : AdalineFormBangKe
    {
        /// <summary>
        /// Overwritten by every GetList call, so they hold the inputs of the last query; iLoaiHH is
        /// a string of pipe-terminated type codes, not a number.
        /// </summary>
        private string strMaHang, iLoaiHH, strTenHang, strNhomHang;
        private DateTime dTuNgay, dDenNgay;
        private bool bSuDung;
        public S00F_BK_HangHoa()
        {
            this.FilterByYear = true;
            InitializeComponent();
        }

        #region Options

        void S00F_BK_HangHoa_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S00F_BK_HangHoa.g"); //<-- lưu lại định dạng lưới <S00F_BK_HangHoa.g>
        }

        #endregion Options

        private void LoadData()
        {
            // Replaces the fixed designer value of the end date with the current time before the
            // first query reads it.
            dtpDenNgay.Value = DateTime.Now;

            this.cboNhomHang.aaInsertRowNull = true;
            this.cboNhomHang.aaDataSource = BillDanhMuc.GetCodeName_NhomHang();
        }

        private void S00F_BK_HangHoa_Load(object sender, EventArgs e)
        {
            // Must run before btnF6_Click, because GetList reads the group combo and the end date
            // that LoadData sets.
            LoadData();
            UISetting.SetControl(this, null);
            this.btnF6_Click(sender, e);
            this.pnlFilter.Toggle();
        }

        /// <summary>
        /// Each shortcut runs its button's handler only when that button is enabled and visible, so
        /// hiding a button also turns off its key.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
                this.btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible)
                this.btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                this.btnF6_Click(null, null);
            if (e.KeyCode == Keys.F7 && btnF7.Enabled && btnF7.Visible)
                this.btnF7_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                this.btnF8_Click(null, null);
        }
        private void btnF7_Click(object sender, EventArgs e)
        {
            new S02F_ImportData().Show();
        }
        #region Grid methods

        #region Sự kiện - Fix cùng với S00F_TonKho

        private void btnF8_Click(object sender, EventArgs e)
        {
            // Type 1 asks the procedure for the export form of the list; with no rows, no file is
            // created.
            DataTable xxx = GetList(1);
            if (xxx == null || xxx.Rows.Count == 0)
                return;

            XlsxExporter excel = new XlsxExporter("DanhMucBanHang.xlsx", 1, false);

            DataTable dt = DbFuncs.GetCompanyInfo();

            excel.ExportCompany(dt);
            excel.ExportItems(xxx, true);
            excel.Save(true);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            string maHang = CoreCols.GetString("MaHang", g);

            // Skips the call when there is no code, no current row, or the current row is a group
            // node made by the grouping in FormatGrid.
            if (string.IsNullOrEmpty(maHang) || g.Rows[g.Row] == null || g.Rows[g.Row].IsNode)
                return;
            ShowDetail(maHang);
        }

        private S00F_HangHoa aaReload;
        private void ShowDetail(string maHang = "")
        {
            // Disposes any detail form still open, so only one exists at a time and only its
            // reload event is wired.
            Views.Forms.Dispose(aaReload);
            aaReload = new S00F_HangHoa(0, maHang);
            aaReload.aaReload += aaHangHoaReload_aaReload;   //<----- Reload
            aaReload.Owner = this;
            Views.Forms.Show(aaReload);
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // An empty code opens the detail form with no item selected.
            ShowDetail();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            g.Redraw = false;
            g.DataSource = GetList(0);
            FormatGrid();
            g.Redraw = true;
            g.StartEdittingGrid(1, 1);
            // The handler is called directly because setting CheckState to Checked raises no
            // change event when the box is already Checked, and the filter must be reapplied to
            // the new data either way.
            chkSuDung.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSuDung_CheckStateChanged(null, null);
        }
        #endregion

        #region Fix cùng với S00F_TonKho

        private DataTable GetList(int Type = 0)
        {
            // Example: Thành phẩm and Nguyên vật liệu checked gives "0|2|"; with none checked the
            // string stays empty.
            string strLoaiHH = "";
            if (chkThanhPham.Checked)
                strLoaiHH += "0|";
            if (chkHangHoa.Checked)
                strLoaiHH += "1|";
            if (chkNVL.Checked)
                strLoaiHH += "2|";

            #region Load dữ liệu biến
            strMaHang = this.txtMaHang.Text;
            iLoaiHH = strLoaiHH;
            strTenHang = this.txtTenHang.Text;
            strNhomHang = Convert.ToString(this.cboNhomHang.aaValueCode);
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            bSuDung = chkSuDung.Checked;
            #endregion

            DataTable dt = Db.ProcReturnTable("S00S_GetList_HangHoa",
                        "@MaHang", SqlDbType.NVarChar, strMaHang,
                        "@TenHang", SqlDbType.NVarChar, strTenHang,
                        "@NhomHang", SqlDbType.NVarChar, strNhomHang,
                        "@LoaiHH", SqlDbType.NVarChar, iLoaiHH,
                        "@TuNgay", SqlDbType.NVarChar, this.dtpTuNgay.SqlValue,
                        "@DenNgay", SqlDbType.NVarChar, this.dtpDenNgay.SqlValue,
                        "@SuDung", SqlDbType.Bit, bSuDung,
                        "@lang", SqlDbType.NVarChar, this.lg,
                        "@Type", SqlDbType.Int, Type
                        );
            return dt;
        }

        #endregion

        #region FormatGrid
        private void FormatGrid()
        {
            // Grouping runs before the saved layout is applied, and Num is hidden after it, so a
            // saved layout cannot show that column.
            g.Options.GroupOns("MaHang", "TenNhom");
            g.Options.HideColumns("NhomHang", "TenNhom");

            g.SetFormatGrid("S00F_BK_HangHoa.g");
            g.Cols["Num"].Visible = false;
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (btnF2.Enabled && btnF2.Visible)
            {
                this.btnF2.PerformClick();
            }
        }

        #endregion FormatGrid

        #endregion

        #region Load form khi load lại hàng hoá

        void aaHangHoaReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            try
            {
                if (isDelete)
                {
                    DataTable dt = g.Table;
                    // Single quotes are doubled so a code such as A'B becomes 'A''B' in the filter
                    // expression; only the first matching row is removed.
                    DataRow[] drs = dt.Select("MaHang = '" + (Code ?? "").Replace("'", "''") + "'");
                    if (drs.Length == 0)
                        return;
                    dt.Rows.Remove(drs[0]);
                }
                else
                {
                    // Any update or insert reloads the full list through the F6 handler, which
                    // also resets the in-use filter to Checked.
                    btnF6.PerformClick();  //Load lại hàng hoá
                }
            }
            catch { }
        }

        //Xoá hàng hoá
        private void btnF5_Click(object sender, EventArgs e)
        {
            string msg = CoreCols.GetString("MaHang", g);
            if (Views.Msg.Question("Bạn có chắc muốn xoá: " + msg + "?") != DialogResult.Yes)
                return;
            try
            {
                BillDanhMuc.HangHoaDelete(msg);
                Views.Msg.DeleteOk();
                // Reuses the reload handler with isDelete set, so the deleted row is removed from
                // the grid without querying again.
                aaHangHoaReload_aaReload(true, false, msg);
            }
            catch (Exception ex)
            {
                Views.Msg.DeleteError(ex);
            }
        }

        private void txtMaHang_aaValidated(object sender, EventArgs e)
        {

        }
        #endregion

        private void chkSuDung_CheckStateChanged(object sender, EventArgs e)
        {
            // Reapplies the in-use filter to the rows already in the grid for the current
            // three-way state.
            DataUtil.FilterSuDung(g, chkSuDung.CheckState);
        }
    }
}
