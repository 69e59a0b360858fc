/*
 * Runs a filtered report query and shows the rows in the inherited grid, with export and print
 * built from the same result. On load it fills the lookup combos and hour/minute lists and sets up
 * grand totals. F6, by button or key, copies every filter control into the fields, fetches rows
 * through BillBaoCao, keeps them in dtDuLieu and binds a copy to the grid. F8 exports dtDuLieu to
 * xlsx, querying first if no query has run yet. F9 builds a report dataset from dtDuLieu and the
 * stored dates and opens it in a viewer.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PrineVo;
using S00_DanhMuc;
using POSReport;
using PrineVo.Views;
using SydaraExport;

namespace S10_BaoCao
{
    public partial class S10F_BC_ChiTietBanHangPTLaiLo : PrineVo.AdalineFormBangKe
    {
        #region variable

        /// <summary>
        /// Filter values as of the last F6 run; GetList and PrintBC read these, so printing follows
        /// the last query rather than what the controls show now.
        /// </summary>
        private DateTime dTuNgay;
        private DateTime dDenNgay;
        private string strMaKH;
        private string strMaHang;
        private string strMaKho;
        private string strNVLapPhieu;
        private bool bTimKiemTheoGio;
        private int iGioTu;
        private int iPhutTu;
        private int iGioDen;
        private int iPhutDen;
        /// <summary>
        /// dtDuLieu is the raw query result used by export and print; dtFind is a DataTable.Copy of
        /// it bound to the grid, so grid edits leave dtDuLieu untouched.
        /// </summary>
        private DataTable dtFind, dtDuLieu;

        #endregion

        public S10F_BC_ChiTietBanHangPTLaiLo()
        {
            InitializeComponent();
            tlslbl4.Visible = false;
        }

        #region event
        private void S10F_BC_ChiTietBanHangPTLaiLo_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves the layout under the form name plus ".g", the same key FormatGrid loads from.
            this.g.SaveFormatGrid(this.Name + ".g");
        }
        #endregion
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A key acts only when its button is both enabled and visible, so a hidden button
            // can't be reached from the keyboard.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible == true)
            {
                btnF6_Click(null, null);
            }
            else if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible == true)
            {
                btnF8_Click(null, null);
            }
            else if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible == true)
            {
                btnF9_Click(null, null);
            }
        }

        #region method
        private void LoadData()
        {
            this.cboMaKH.aaInsertRowNull = true;
            this.cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();

            this.cboMaKho.aaInsertRowNull = true;
            this.cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();

            this.cboMaHang.aaInsertRowNull = true;
            this.cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa();

            this.cboNVLapPhieu.aaInsertRowNull = true;
            this.cboNVLapPhieu.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            // The employee filter can only be changed when
            // GlobalRequest.Request.xemBCTheoNVLapPhieu is true.
            this.cboNVLapPhieu.Enabled = GlobalRequest.Request.xemBCTheoNVLapPhieu;

            #region gio
            DataTable dt = new DataTable();
            DataUtil.AddColumn(dt, "Code", null);
            DataUtil.AddColumn(dt, "Name", null);
            DataTable dtPhut = new DataTable();
            DataUtil.AddColumn(dtPhut, "Code", null);
            DataUtil.AddColumn(dtPhut, "Name", null);
            // Hours 0 to 23, with Code and Name both the number as text.
            for (int i = 0; i <= 23; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Code"] = i.ToString();
                dr["Name"] = i.ToString();
                dt.Rows.Add(dr);
            }

            cboGioTu.DataSource = dt;
            cboGioTu.DisplayMember = "Name";
            cboGioTu.ValueMember = "Code";

            // A copy gives the second combo its own table; in WinForms, two combos bound to one
            // table share a currency manager and would move together.
            cboGioDen.DataSource = dt.Copy();
            cboGioDen.DisplayMember = "Name";
            cboGioDen.ValueMember = "Code";

            // Minutes in steps of five (0, 5, … 55, twelve entries), so a bound such as 10:07
            // can't be chosen.
            for (int i1 = 0; i1 <= 55; i1 = i1 + 5)
            {
                DataRow drPhut = dtPhut.NewRow();
                drPhut["Code"] = i1.ToString();
                drPhut["Name"] = i1.ToString();
                dtPhut.Rows.Add(drPhut);
            }

            cboPhutTu.DataSource = dtPhut;
            cboPhutTu.ValueMember = "Code";
            cboPhutTu.DisplayMember = "Name";

            cboPhutDen.DataSource = dtPhut.Copy();
            cboPhutDen.ValueMember = "Code";
            cboPhutDen.DisplayMember = "Name";

            // The time filter starts off, with its four combos disabled to match.
            chkTimKiemTheoGio.Checked = false;
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;

            #endregion gio
        }

        private DataTable GetList()
        {
            return BillBaoCao.S10F_BC_ChiTietBanHangPTLaiLo(strMaKH, strMaKho, strMaHang, strNVLapPhieu, bTimKiemTheoGio, iGioTu, iPhutTu, iGioDen, iPhutDen, dTuNgay, dDenNgay);
        }

        private void FormatGrid()
        {
            this.g.SetFormatGrid(this.Name + ".g", 3);
        }

        private void DoDLVaoLuoi()
        {
            // Redraw is off while binding and formatting so the grid isn't repainted halfway.
            g.Redraw = false;
            g.DataSource = dtFind;
            FormatGrid();
            g.Redraw = true;

            // Editing starts at cell (1, 1) only when there is at least one row.
            if (dtFind.Rows.Count <= 0)
            {
                return;
            }

            g.StartEdittingGrid(1, 1);
        }

        private void PrintBC()
        {
            DataSet ds = BillBaoCao.S10F_BC_ChiTietBanHangPTLaiLo_GetDs(dtDuLieu, dTuNgay, dDenNgay);

            frmReport _frmView = new frmReport(ds, "S10F_BC_ChiTietBanHangPTLaiLo", "", "");
            _frmView.Show();
        }

        #endregion
        private void S10F_BC_ChiTietBanHangPTLaiLo_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
            // Adds a grand-total row labelled on MaHang that sums SoLuong, DoanhThu, LaiGop and
            // TienVon.
            g.GrandTotal("MaHang");
            g.GrantTotalSumOn("SoLuong", "DoanhThu", "LaiGop", "TienVon");
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            // dtDuLieu is still null if no query has run, or if the query just run failed, since
            // btnF6_Click catches its errors.
            if (dtDuLieu == null)
            {
                btnF6_Click(sender, e);
            }
            if (dtDuLieu == null || dtDuLieu.Rows.Count <= 0)
                return;
            // The export's date range comes from the pickers as they are now, not from the stored
            // dTuNgay and dDenNgay.
            XlsxExporter.DoExportBaoCao("S10F_BC_ChiTietBanHangPTLaiLo.xlsx", dtDuLieu, dtpTuNgay.Value, dtpDenNgay.Value, null);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                dTuNgay = dtpTuNgay.Value;
                dDenNgay = dtpDenNgay.Value;
                strMaKH = Convert.ToString(cboMaKH.aaValueCode);
                strMaHang = Convert.ToString(cboMaHang.aaValueCode);
                strMaKho = Convert.ToString(cboMaKho.aaValueCode);
                strNVLapPhieu = Convert.ToString(cboNVLapPhieu.aaValueCode);
                bTimKiemTheoGio = chkTimKiemTheoGio.Checked;
                // Hours and minutes are read even when the time filter is off; bTimKiemTheoGio is
                // passed along with them. For example, the item "7" converts to 7.
                iGioTu = Convert.ToInt32(cboGioTu.SelectedValue);
                iPhutTu = Convert.ToInt32(cboPhutTu.SelectedValue);
                iGioDen = Convert.ToInt32(cboGioDen.SelectedValue);
                iPhutDen = Convert.ToInt32(cboPhutDen.SelectedValue);

                // If GetList throws, the filter fields are already updated but dtDuLieu and the
                // grid keep the previous result.
                dtDuLieu = GetList();
                dtFind = dtDuLieu.Copy();

                DoDLVaoLuoi();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            cboGioTu.Enabled = this.chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = this.chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = this.chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = this.chkTimKiemTheoGio.Checked;
        }
    }
}
