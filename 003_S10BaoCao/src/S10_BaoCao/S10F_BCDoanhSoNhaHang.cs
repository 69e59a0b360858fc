/*
 * Runs the restaurant sales report by calling the stored procedure S10S_BCDoanhSoNhaHang with the
 * date range, staff filters, a grouping code, an optional hour and minute window and a walk-in
 * customer flag. Load fills the filter combos and reads the TinhTienGio system setting. F6 shows
 * the result in the grid with subtotals, F8 exports it to an xlsx template and F9 sends it to a
 * report viewer, and each of these runs the query again through GetList. GetList stores the
 * filters in fields, and FormatGrid, the export, printing and layout saving read them afterwards,
 * so GetList must run first.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using SydaraExport;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using System.Data;
using C1.Win.C1FlexGrid.Util;

namespace S10_BaoCao
{
    public partial class S10F_BCDoanhSoNhaHang : PrineVo.AdalineFormBangKe
    {
        #region Initialization & Dispose
        public S10F_BCDoanhSoNhaHang()
        {
            isTinhTienGio = 0;
            InitializeComponent();
            tlslbl4.Visible = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// These fields hold the filter values that the last GetList call sent. PrintBC reads the
        /// two dates after calling GetList, so it prints exactly the range that was queried.
        /// </summary>
        private DateTime dTuNgay;
        private DateTime dDenNgay;
        private string strMaNV;
        private string strNVPhucVu;
        /// <summary>
        /// Grouping code from the last query: 0 staff who made the bill, 1 serving staff, 2 area, 3
        /// payment type, 4 customer. It picks the grid layout key, the export template and the
        /// group captions, and it reflects the radio choice at query time, not the current radio
        /// state.
        /// </summary>
        private int LoaiBaoCao = 0;
        private bool bTimKiemTheoGio;
        private int iGioTu;
        private int iPhutTu;
        private int iGioDen;
        private int iPhutDen;
        private bool bKhachLe;
        /// <summary>
        /// 0 hides the TienGio column in FormatGrid, and any other value shows it.
        /// </summary>
        private int isTinhTienGio = 0;
        #endregion

        #region Controls over-ride
        /// <summary>
        /// A shortcut fires only while its button is enabled and visible, so the keyboard offers no
        /// more than the toolbar does.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F6) && btnF6.Enabled && btnF6.Visible) { btnF6_Click(null, null); }
            if ((e.KeyCode == Keys.F8) && btnF8.Enabled && btnF8.Visible) { btnF8_Click(null, null); }
            if ((e.KeyCode == Keys.F9) && btnF9.Enabled && btnF9.Visible) { btnF9_Click(null, null); }
        }
        #endregion

        #region Events
        /// <summary>
        /// Uses the same layout keys that FormatGrid loads, so each grouping keeps its own saved
        /// column layout. A code outside 0–4 saves nothing.
        /// </summary>
        private void S10F_BCDoanhSoNhaHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            if(this.LoaiBaoCao==0) g.SaveFormatGrid("S10F_BCDoanhSoNhaHang.g");
            else if (this.LoaiBaoCao == 1) g.SaveFormatGrid("S10F_BCDoanhSoNhaHang.gNVPhucVu");
            else if (this.LoaiBaoCao == 2) g.SaveFormatGrid("S10F_BCDoanhSoNhaHang.gKhuVuc");
            else if (this.LoaiBaoCao == 3) g.SaveFormatGrid("S10F_BCDoanhSoNhaHang.gHinhThucTT");
            else if (this.LoaiBaoCao == 4) g.SaveFormatGrid("S10F_BCDoanhSoNhaHang.gKhachHang");
        }

        private void S10F_BCDoanhSoNhaHang_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
        }
        /// <summary>
        /// The four time combos can be edited only while hour filtering is on. GetList still sends
        /// their values, together with the flag.
        /// </summary>
        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }
        #endregion

        #region Methods over

        #endregion
        #region Button Events
        private void btnF8_Click(object sender, EventArgs e)
        {
            // Runs the query again instead of reading the grid, so the export uses the current
            // filters even if F6 was not pressed. An empty result exports nothing.
            DataTable dt = GetList();
            if (dt.Rows.Count == 0) { return; }
            if (this.LoaiBaoCao == 0)
            {
                XlsxExporter.DoExportBaoCao("S10F_BCDoanhSoNhaHang.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value,null);
            }
            else if (this.LoaiBaoCao == 1)
            {
                XlsxExporter.DoExportBaoCao("S10F_BCDoanhSoNhaHang_PhucVu.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value,null);
            }
            else if (this.LoaiBaoCao == 2)
            {
                XlsxExporter.DoExportBaoCao("S10F_BCDoanhSoNhaHang_KhuVuc.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value,null);
            }
            else if (this.LoaiBaoCao == 4)
            {
                XlsxExporter.DoExportBaoCao("S10F_BCDoanhSoNhaHang_KhachHang.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value, null);
            }
            else
            {
                XlsxExporter.DoExportBaoCao("S10F_BCDoanhSoNhaHang_HTTToan.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value, null);
            }
        }
        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw is turned off while rebinding and formatting, so the grid paints once
                // with the final layout.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1, '\0');
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        private void LoadData()
        {
            // If the setting row is missing, isTinhTienGio stays 0 and the TienGio column stays
            // hidden.
            DataTable dttsHeThong= Db.QueryReturnTable("Select * from S00T_HeThong where MaTS = 'TinhTienGio'");
            if (dttsHeThong.Rows.Count > 0)
                isTinhTienGio = Convert.ToInt32(dttsHeThong.Rows[0]["GiaTri"]);

            cboMaNV.aaInsertRowNull = true;
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            // The bill-staff filter can be changed only when the request's xemBCTheoNVLapPhieu
            // permission allows it.
            cboMaNV.Enabled = GlobalRequest.Request.xemBCTheoNVLapPhieu;
            cboNVPhucVu.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            DataTable dt = new DataTable();
            DataUtil.AddColumn(dt, "Code");
            DataUtil.AddColumn(dt, "Name");
            DataTable dt1 = new DataTable();
            DataUtil.AddColumn(dt1, "Code");
            DataUtil.AddColumn(dt1, "Name");
            // Hours 0 to 23 each use the same text for code and display. cboGioDen is bound to a
            // copy so the two combos do not share one binding position, where picking a value in
            // one would move the other.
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

            cboGioDen.DataSource = dt.Copy();
            cboGioDen.DisplayMember = "Name";
            cboGioDen.ValueMember = "Code";

            // Minutes go in steps of 5 (0, 5, … 55), 12 entries, so the latest selectable time is
            // 23:55.
            for (int i = 0; i <= 55; i = i + 5)
            {
                DataRow dr = dt1.NewRow();
                dr["Code"] = i.ToString();
                dr["Name"] = i.ToString();
                dt1.Rows.Add(dr);
            }
            cboPhutTu.DataSource = dt1;
            cboPhutTu.ValueMember = "Code";
            cboPhutTu.DisplayMember = "Name";
            cboPhutDen.DataSource = dt1.Copy();
            cboPhutDen.ValueMember = "Code";
            cboPhutDen.DisplayMember = "Name";
            // The checkbox starts unchecked, so setting it to false raises no CheckedChanged
            // event; the combos are therefore disabled directly here.
            chkTimKiemTheoGio.Checked = false;
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }
        private DataTable GetList()
        {
            // The radio buttons are checked in this order and the first checked one wins.
            // radKhachHang is checked by the designer, so the default is 4. If none is checked,
            // the code stays 0.
            int iLoai = 0;
            if(radNVLapPhieu.Checked == true) iLoai =  0;
            else if(radNVPhucVu.Checked == true) iLoai =  1;
            else if(radKhuVuc.Checked == true) iLoai =  2;
            else if (radHinhThucTT.Checked == true) iLoai = 3;
            else if (radKhachHang.Checked == true) iLoai = 4;
          


            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            strMaNV = Convert.ToString(cboMaNV.aaValueCode);
            strNVPhucVu = Convert.ToString(cboNVPhucVu.aaValueCode);
            LoaiBaoCao = iLoai;
            bKhachLe = chkKhachLe.Checked;
            bTimKiemTheoGio = chkTimKiemTheoGio.Checked;
            // SelectedValue is the text code, for example "9" and "30" become 9 and 30. These
            // values are sent even when hour filtering is off.
            iGioTu = Convert.ToInt32(cboGioTu.SelectedValue);
            iPhutTu = Convert.ToInt32(cboPhutTu.SelectedValue);
            iGioDen = Convert.ToInt32(cboGioDen.SelectedValue);
            iPhutDen = Convert.ToInt32(cboPhutDen.SelectedValue);
            return Db.ProcReturnTable("S10S_BCDoanhSoNhaHang",
                   new object[] { "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                                  "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                                  "@MaNV", SqlDbType.NVarChar, strMaNV,
                                  "@MaNVPhucVu", SqlDbType.NVarChar, strNVPhucVu,
                                  "@Type",SqlDbType.Int,LoaiBaoCao,
                                  "@lang",SqlDbType.NVarChar,lg,
                                  "@TimKiemTheoGio",SqlDbType.BigInt,bTimKiemTheoGio,
                                  "@GioTu",SqlDbType.Int,iGioTu,
                                  "@PhutTu",SqlDbType.Int,iPhutTu,
                                  "@GioDen",SqlDbType.Int,iGioDen,
                                  "@PhutDen",SqlDbType.Int,iPhutDen,
                                  "@KhachLe",SqlDbType.Bit,bKhachLe});

        }
        /// <summary>
        /// Loads the saved layout for the current grouping, sets the TienGio column's visibility,
        /// builds subtotal rows, lets columns merge and then writes a caption into each group row.
        /// Errors are logged rather than shown to the user.
        /// </summary>
        private void FormatGrid()
        {
            try
            {
                if (this.LoaiBaoCao == 0) g.SetFormatGrid("S10F_BCDoanhSoNhaHang.g", 3);
                else if (this.LoaiBaoCao == 1) g.SetFormatGrid("S10F_BCDoanhSoNhaHang.gNVPhucVu", 3);
                else if (this.LoaiBaoCao == 2) g.SetFormatGrid("S10F_BCDoanhSoNhaHang.gKhuVuc", 3);
                else if (this.LoaiBaoCao == 3) g.SetFormatGrid("S10F_BCDoanhSoNhaHang.gHinhThucTT", 3);
                else if (this.LoaiBaoCao == 4) g.SetFormatGrid("S10F_BCDoanhSoNhaHang.gKhachHang", 3);

                if (isTinhTienGio == 0)
                    g.Cols["TienGio"].Visible = false;
                else
                    g.Cols["TienGio"].Visible = true;
                // Adds subtotal sums of TongTien, TienGio and TienHang, with the grouping driven
                // by the named KhuVuc, MaHD and ThuNgan columns. LoadSubTotals then inserts the
                // node rows that the loop below labels.
                g.SubTotalSumOn("KhuVuc", "MaHD", new List<string>() { "ThuNgan" }, new List<string>() { "TongTien", "TienGio", "TienHang" });
                g.LoadSubTotals();
                g.AllowMerging = AllowMergingEnum.RestrictCols;
                for (int c = g.Cols.Fixed; c <= g.Cols.Count - 1; c++)
                {
                    g.Cols[c].AllowMerging = true;
                }
                // A node row takes its caption from row i + 1, the first data row under it. For
                // example, with code 0, ThuNgan "T1" and TenThuNgan "Thu ngan 1" give "T1 - Thu
                // ngan 1" in MaHD. Code 4 joins with "-" and no spaces.
                for (int i = g.Rows.Fixed; i <= g.Rows.Count - 1; i++)
                {
                    if (g.Rows[i].IsNode)
                    {
                        if(this.LoaiBaoCao == 0) g[i, "MaHD"] = g[i + 1, "ThuNgan"] + " - " + g[i + 1, "TenThuNgan"];
                        else  if(this.LoaiBaoCao == 1) g[i, "KhuVuc"] = g[i + 1, "PhucVu"] + " - " + g[i + 1, "TenPhucVu"];
                        else if(this.LoaiBaoCao == 2) g[i, "MaHD"] = g[i + 1, "TenKhuVuc"];
                        else if (this.LoaiBaoCao == 3) g[i, "KhuVuc"] =  g[i + 1, "TenLoaiThanhToan"];
                        else if (this.LoaiBaoCao == 4) g[i, "MaHD"] = g[i + 1, "KhachHang"]+"-"+ g[i + 1, "TenKH"];

                    }
                }
            }
            catch (Exception ex) { Msg.LogError(ex); }
        }
        /// <summary>
        /// Builds a DataSet with three tables and opens it in the report viewer under the name
        /// S10F_BCDoanhSoNhaHang: dtInfo holds the query rows, dtFind holds one row with the
        /// queried date range, and ThamSo holds the system date and number formats.
        /// </summary>
        private void PrintBC()
        {
            try
            {
                DataTable dt = GetList();
                DataTable dtFind = new DataTable();
                DataSet dsData = new DataSet();
                dt.TableName = "dtInfo";
                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow drtemp = dtFind.NewRow();
                // dTuNgay and dDenNgay were just set by the GetList call above, so the printed
                // range matches the data.
                drtemp["TuNgay"] = dTuNgay;
                drtemp["DenNgay"] = dDenNgay;
                dtFind.Rows.Add(drtemp);
                dtFind.TableName = "dtFind";

                DataTable dtFormat = new DataTable();
                dsData.Tables.Add(dt);
                dsData.Tables.Add(dtFind);

                DataUtil.AddColumn(dtFormat, "FormatDate");
                DataUtil.AddColumn(dtFormat, "FormatNumReport");
                DataRow drFormat = dtFormat.NewRow();
                drFormat["FormatDate"] = ThamSoHeThong.FormatDate;
                drFormat["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtFormat.Rows.Add(drFormat);
                dtFormat.TableName = "ThamSo";
                dsData.Tables.Add(dtFormat);
                new POSReport.frmReport(dsData, "S10F_BCDoanhSoNhaHang", "", "").Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion
    }
}
