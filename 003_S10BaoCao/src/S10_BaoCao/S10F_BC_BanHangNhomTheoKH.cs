/*
 * Shows a sales report grouped by customer group and customer, filtered by date, customer, item,
 * warehouse, staff member and optionally a time-of-day window. GetList reads every filter into the
 * form's fields and runs one stored procedure, and each action calls it again, so results always
 * match the filters at the moment of the click. F6 binds the result to the grid and FormatGrid
 * adds group and customer subtotals, F8 exports it to an xlsx file, and F9 wraps it with the date
 * range and format settings for a report window. LoadData fills the lookups on Load, and the time
 * combos stay disabled until the checkbox is ticked.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using PrineVo.Views;
using POSReport;

namespace S10_BaoCao
{
    public partial class S10F_BC_BanHangNhomTheoKH : PrineVo.AdalineFormBangKe
    {
        /// <summary>
        /// Set by GetList on every run; PrintBC reads dTuNgay and dDenNgay right after calling
        /// GetList, so that call must come first.
        /// </summary>
        DateTime dTuNgay, dDenNgay;
        string strNhomKH, strMaKH, strMaHang, strMaKho, strNVLapPhieu;
        bool bTimKiemTheoGio;
        int iGioTu, iPhutTu, iGioDen, iPhutDen;

        public S10F_BC_BanHangNhomTheoKH()
        {
            InitializeComponent();
            tlslbl4.Visible = false;
        }

        /// <summary>
        /// Gives F6, F8 and F9 the same effect as their buttons, but only while the button is both
        /// enabled and visible; the handlers get null sender and args, which they do not read.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
                btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            var dt = GetList();
            // An empty result returns quietly, so no file is written and no message is shown.
            if (dt.Rows.Count <= 0) return;

            // Passes the picker values directly rather than the fields GetList saved; both are
            // read during the same click, so they agree.
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_BanHangNhomTheoKH.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Turning Redraw off while rebinding and formatting keeps the grid from repainting
                // after each change; it is switched back on once FormatGrid has run.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;

                g.StartEdittingGrid();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void S10F_BC_BanHangNhomTheoKH_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves the layout under the same key that FormatGrid loads with SetFormatGrid, so the
            // two names must stay identical.
            g.SaveFormatGrid("S10F_BC_BanHangNhomTheoKH.g");
        }

        private void S10F_BC_BanHangNhomTheoKH_Load(object sender, EventArgs e)
        {
            LoadData();
            PrineVo.UISetting.SetControl(this);
        }

        private void LoadData()
        {
            // Every lookup gets aaInsertRowNull before its data source is bound, so each filter
            // can be left unset.
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhachHang();

            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();

            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa();

            cboNhomKH.aaInsertRowNull = true;
            cboNhomKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhomKH();

            cboNVLapPhieu.aaInsertRowNull = true;
            cboNVLapPhieu.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            // The staff filter can only be changed when the global request allows viewing reports
            // by the staff member who made the voucher.
            cboNVLapPhieu.Enabled = PrineVo.GlobalRequest.Request.xemBCTheoNVLapPhieu;

            var tbl = new DataTable();
            DataUtil.AddColumn(tbl, "Code");
            DataUtil.AddColumn(tbl, "Name");
            var tbl1 = new DataTable();
            DataUtil.AddColumn(tbl1, "Code");
            DataUtil.AddColumn(tbl1, "Name");

            // Builds 24 rows for hours 0 to 23, with code and name holding the same text.
            for (int i = 0; i <= 23; i++)
            {
                DataRow dr = tbl.NewRow();
                dr["Code"] = i.ToString();
                dr["Name"] = i.ToString();
                tbl.Rows.Add(dr);
            }
            cboGioTu.DataSource = tbl;
            cboGioTu.DisplayMember = "Name";
            cboGioTu.ValueMember = "Code";
            // Copy gives the "to" combo its own table; two combos bound to one table would share a
            // single current position and move together.
            cboGioDen.DataSource = tbl.Copy();
            cboGioDen.DisplayMember = "Name";
            cboGioDen.ValueMember = "Code";
            // Minutes step by 5, giving 12 rows from 0 to 55, so a time such as 14:07 cannot be
            // picked.
            for (int i = 0; i <= 55; i += 5)
            {
                DataRow dr = tbl1.NewRow();
                dr["Code"] = i.ToString();
                dr["Name"] = i.ToString();
                tbl1.Rows.Add(dr);
            }
            cboPhutTu.DataSource = tbl1;
            cboPhutTu.ValueMember = "Code";
            cboPhutTu.DisplayMember = "Name";
            cboPhutDen.DataSource = tbl1.Copy();
            cboPhutDen.ValueMember = "Code";
            cboPhutDen.DisplayMember = "Name";

            // Setting Checked to false when it is already false raises no CheckedChanged, so the
            // time combos are disabled explicitly here as well.
            chkTimKiemTheoGio.Checked = false;
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }

        private DataTable GetList()
        {
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            strMaKH = Convert.ToString(cboMaKH.aaValueCode);
            strMaHang = Convert.ToString(cboMaHang.aaValueCode);
            strMaKho = Convert.ToString(cboMaKho.aaValueCode);
            strNhomKH = Convert.ToString(cboNhomKH.aaValueCode);
            strNVLapPhieu = Convert.ToString(cboNVLapPhieu.aaValueCode);
            bTimKiemTheoGio = chkTimKiemTheoGio.Checked;
            // Hour and minute values are read even when the checkbox is unticked; Convert.ToInt32
            // turns a selected code such as "14" into 14, and @TimKiemTheoGio carries the checkbox
            // state alongside them.
            iGioTu = Convert.ToInt32(cboGioTu.SelectedValue);
            iPhutTu = Convert.ToInt32(cboPhutTu.SelectedValue);
            iGioDen = Convert.ToInt32(cboGioDen.SelectedValue);
            iPhutDen = Convert.ToInt32(cboPhutDen.SelectedValue);

            return Db.ProcReturnTable("S10S_BC_BanHangNhomTheoKH"
                , "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue
                , "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue
                , "@MaKH", SqlDbType.NVarChar, strMaKH
                , "@MaKho", SqlDbType.NVarChar, strMaKho
                , "@MaHang", SqlDbType.NVarChar, strMaHang
                , "@MaNhom", SqlDbType.NVarChar, strNhomKH
                , "@lang", SqlDbType.NVarChar, lg
                , "@NVLapPhieu", SqlDbType.NVarChar, strNVLapPhieu
                , "@TimKiemTheoGio", SqlDbType.BigInt, bTimKiemTheoGio
                , "@GioTu", SqlDbType.Int, iGioTu
                , "@PhutTu", SqlDbType.Int, iPhutTu
                , "@GioDen", SqlDbType.Int, iGioDen
                , "@PhutDen", SqlDbType.Int, iPhutDen
                );
        }

        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }

        private void FormatGrid()
        {
            try
            {
                g.SetFormatGrid("S10F_BC_BanHangNhomTheoKH.g");

                // Adds subtotal rows grouped first by NhomKH and then by MaKH, summing quantity,
                // revenue, the discount columns, VAT and total.
                g.SubTotalSumOn("MaHang", "MaHang", new List<string>() { "NhomKH", "MaKH" }, new List<string>() { "SoLuong", "DoanhThu", "ChietKhau", "ChietKhau2", "TienCKHoaDon", "ThueGTGT", "TongTien" });
                g.LoadSubTotals();
                g.AllowMerging = AllowMergingEnum.RestrictCols;

                for (int i = g.Cols.Fixed; i <= g.Cols.Count - 1; i++)
                {
                    g.Cols[i].AllowMerging = true;
                }

                // For each subtotal node, if the next row is also a node, this row is a group node
                // followed by a customer node, so it takes TenNhom from the first data row two
                // rows down; otherwise it takes TenKH from the data row just below. For a group
                // node at r, a customer node at r+1 and data at r+2, row r gets TenNhom from r+2
                // and row r+1 gets TenKH from r+2.
                for (int row = g.Rows.Fixed; row <= g.Rows.Count - 1; row++)
                {
                    if (g.Rows[row].IsNode)
                    {
                        if (g.Rows[row + 1].IsNode)
                            g[row, "TenHang"] = g[row + 2, "TenNhom"];
                        else
                            g[row, "TenHang"] = g[row + 1, "TenKH"];
                    }
                }
                // Hides columns 1 to 4 by position, so this depends on the column order produced
                // by the procedure and the saved format.
                g.Cols[1].Visible = false;
                g.Cols[2].Visible = false;
                g.Cols[3].Visible = false;
                g.Cols[4].Visible = false;
            }
            catch (Exception ex)
            {
                // Errors here are only logged, so the grid can appear unformatted without any
                // message to the user.
                Msg.LogError(ex);
            }
        }

        private void PrintBC()
        {
            try
            {
                DataTable dtC1 = GetList();
                DataTable dtFind = new DataTable();
                DataSet dsReport = new DataSet();
                // The names dtInfo, dtFind and ThamSo are the names under which the report
                // receives these tables; renaming one changes what the report gets.
                dtC1.TableName = "dtInfo";
                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow drFind = dtFind.NewRow();
                drFind["TuNgay"] = dTuNgay;
                drFind["DenNgay"] = dDenNgay;
                dtFind.Rows.Add(drFind);
                dtFind.TableName = "dtFind";

                DataTable dtParams = new DataTable();
                DataUtil.AddColumn(dtParams, "FormatDate");
                DataUtil.AddColumn(dtParams, "FormatNumReport");
                DataRow drParams = dtParams.NewRow();
                drParams["FormatDate"] = ThamSoHeThong.FormatDate;
                drParams["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtParams.Rows.Add(drParams);
                dtParams.TableName = "ThamSo";

                dsReport.Tables.Add(dtC1);
                dsReport.Tables.Add(dtFind);
                dsReport.Tables.Add(dtParams);
                // The report window opens non-modally, so the form stays usable while it is shown.
                new frmReport(dsReport, "S10F_BC_BanHangNhomTheoKH", "", "").Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
    }
}
