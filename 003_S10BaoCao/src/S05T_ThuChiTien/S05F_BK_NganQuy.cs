/*
 * Lists fund-transfer vouchers for a date range with optional voucher, fund and staff filters, and
 * lets the user open, add, cancel and export them. F6 copies the filter controls into the str
 * fields and binds the resulting dtFind to the grid. F8 calls the same procedure with those stored
 * values and Loai 1, filling dtExcel, so an export repeats the last search's filters while the
 * dates are read live. One voucher form is held in aaChungTuReload, and its aaReload callback
 * keeps the list in step after a cancel or save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using SydaraExport;
using TalriRo;
using EvnoNor.Bill_ThuChi;

namespace S05T_ThuChiTien
{
    /// <summary>
    /// Purpose: Bảng kê phiếu chuyển ngân quỹ (S05T_QuanLyNganQuy)
    /// </summary>
    public partial class S05F_BK_NganQuy : AdalineFormBangKe
    {
        #region Variable
        /// <summary>
        /// Filter values captured by btnF6_Click; they stay null until the first search.
        /// </summary>
        string strMaPhieu;
        string strNganQuy;
        string strMaNV;
        DataTable dtFind;
        DataTable dtExcel;
        /// <summary>
        /// The voucher form opened last, whose aaReload is wired to aaChungTuReload_aaReload.
        /// </summary>
        S05F_QuanLyNganQuy aaChungTuReload;
        #endregion

        public S05F_BK_NganQuy()
        {
            InitializeComponent();
        }

        #region CallForm Events
        /// <summary>
        /// An empty maPhieu is passed straight to the voucher form; F3 opens a new voucher this
        /// way.
        /// </summary>
        private void ShowDetail(string maPhieu = "")
        {
            // Only one voucher form is kept open from this list.
            Forms.Dispose(aaChungTuReload);
            aaChungTuReload = new S05F_QuanLyNganQuy(maPhieu);
            aaChungTuReload.aaReload += aaChungTuReload_aaReload;
            Forms.Show(aaChungTuReload);
        }

        private void S05F_BK_NganQuy_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S05F_BK_NganQuy.g");
        }

        private void S05F_BK_NganQuy_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
            // Grand total row keyed on ID2 that sums SoTienChi; the grid stays empty until F6 is
            // pressed.
            g.GrandTotal("ID2");
            g.GrantTotalSumOn("SoTienChi");
        }
        #endregion

        #region Private Methods
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
                btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible)
                btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
        }

        /// <summary>
        /// Xuất Excel
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            // GetList(1) stores its result in dtExcel, which is checked right after; an empty
            // result skips the export.
            GetList(1);
            if (dtExcel.Rows.Count == 0)
                return;

            XlsxExporter.DoExportBaoCao("S05F_BK_NganQuy.xlsx", dtExcel, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns when no data row is selected (Row 0 or below) or the row has no ID1.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "")
                    return;

                ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private void DoDLVaoLuoi()
        {
            // Redraw is off while the table is bound and the saved layout is applied; editing
            // starts on cell (1,1) only when there is at least one row.
            g.Redraw = false;
            g.DataSource = dtFind;
            FormatGrid();
            g.Redraw = true;
            if (dtFind.Rows.Count > 0)
                g.StartEdittingGrid(1, 1);
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Controls are copied into fields here so that a later export uses these same
                // values.
                strMaPhieu = txtMaPhieu.Text;
                strNganQuy = Convert.ToString(cboNganQuy.aaValueCode);
                strMaNV = Convert.ToString(cboMaNV.aaValueCode);

                GetList();
                DoDLVaoLuoi();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void LoadData()
        {
            // The default range runs from the first of the current month to now, e.g. on the 17th
            // it covers days 1 to 17.
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDenNgay.Value = DateTime.Now;

            // The blank rows leave the staff and fund filters unset.
            cboMaNV.aaInsertRowNull = true;
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            cboNganQuy.aaInsertRowNull = true;
            cboNganQuy.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT();
        }

        /// <summary>
        /// Loai 0 fills the grid table, Loai 1 the export table.
        /// </summary>
        private void GetList(int Loai = 0)
        {
            // Both modes call S05S_GetList_NganQuy with the same filters and differ only in @Loai;
            // the result goes to dtFind for 0 and to dtExcel for any other value.
            DataTable dtReturn = Db.ProcReturnTable("S05S_GetList_NganQuy",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@MaPhieu", SqlDbType.NVarChar, strMaPhieu,
                "@NganQuy", SqlDbType.NVarChar, strNganQuy,
                "@MaNV", SqlDbType.NVarChar, strMaNV,
                "@lang", SqlDbType.NVarChar, lg,
                "@Loai", SqlDbType.Int, Loai);

            if (Loai == 0)
                dtFind = dtReturn;
            else
                dtExcel = dtReturn;
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S05F_BK_NganQuy.g", 3);
        }
        #endregion

        #region gEvents
        private void g_DoubleClick(object sender, EventArgs e)
        {
            btnF2_Click(null, null);
        }
        #endregion

        #region Event Callback
        /// <summary>
        /// A cancelled voucher leaves the list; a saved one reruns the last search.
        /// </summary>
        void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            if (isDelete)
            {
                if (dtFind == null)
                    return;
                // Matches ID1 with quotes doubled and a null code treated as ""; an absent row
                // changes nothing, and removing from dtFind drops the row from the grid bound to
                // it.
                var node = dtFind.Select("ID1 = '" + (Code ?? "").Replace("'", "''") + "'");
                if (node.Length == 0)
                    return;

                dtFind.Rows.Remove(node[0]);
            }
            else if (isUpdate)
            {
                // btnF6_Click reads the filter controls again, so a save refreshes with whatever
                // filters are showing at that moment.
                btnF6_Click(null, null);
            }
        }
        #endregion

        private void btnF5_Click(object sender, EventArgs e)
        {
            // ID1 of the current row; with no ID nothing happens.
            string id = g.GetValueString("ID1");
            if (String.IsNullOrEmpty(id))
                return;

            // A locked voucher cannot be cancelled, as on the voucher form.
            if (Fields.ToBool(g[g.Row, "KhoaSo"], false))
            {
                Msg.Warning("Chứng từ đã khóa sổ, không thể hủy.");
                return;
            }

            // The confirmation shows the row's ID2.
            if (Msg.ConfirmDelete(g.GetValueString("ID2")) != DialogResult.Yes)
                return;

            // Cancelling marks the row with Huy=1, as the voucher form does.
            Db.ExecTran(db => db.ExecNonQuery("Update S05T_QuanLyNganQuy set Huy=1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, id),
                ex => Msg.DeleteError(ex),
                () =>
                {
                    // After the update, DeleteOk is shown and the reload callback with isDelete
                    // true drops the cancelled row from dtFind.
                    Msg.DeleteOk();
                    aaChungTuReload_aaReload(true, false, id);
                });
        }
    }
}
