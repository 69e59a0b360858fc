/*
 * Shows one supplier's payable ledger for a date range and lets the user open, export or print it.
 * Load fills the supplier combo, restores any supplier passed to the constructor and sets up grid
 * totals. btnF6_Click gets the opening balance from a SQL scalar function and the ledger rows from
 * a stored procedure, then shows the closing balance and binds the grid. btnF9_Click runs
 * btnF6_Click first, because PrintBC reads the balances that btnF6_Click writes as text into
 * txtDauKy and tlstxt1. Double-clicking a row opens the source document's form, chosen by its
 * LoaiCT value.
 */
using PrineVo;
using C1.Win.C1FlexGrid;
using System;
using System.Data;
using System.Windows.Forms;
using SydaraExport;
using TalriRo;
using PrineVo.Views;
using POSReport;

namespace S10_BaoCao
{
    public partial class S10F_BC_CongNoPhaiTraChiTiet : PrineVo.AdalineFormBangKe
    {
        /// <summary>
        /// Default constructor; it only sets the toolbar captions and shows tlstxt1, which later
        /// holds the closing balance.
        /// </summary>
        public S10F_BC_CongNoPhaiTraChiTiet()
        {
            InitializeComponent();
            tlslbl4.Text = "Mã khách hàng: ";
            tlslbl1.Visible = true;
            tlslbl1.Text = "Tên Khách hàng: ";
            tlslbl3.Visible = true;
            tlslbl3.Text = "Số tiền còn lại phải trả";
            tlstxt1.Visible = true;

        }
        /// <summary>
        /// Opens the form preset to a supplier code and date range; the code is also kept in
        /// MaNCCMoForm.
        /// </summary>
        public S10F_BC_CongNoPhaiTraChiTiet(string strMaKH_,DateTime dTuNgay_, DateTime dDenNgay_)
        {
            InitializeComponent();
            tlslbl4.Text = "Mã khách hàng: ";
            tlslbl1.Visible = true;
            tlslbl1.Text = "Tên khách hàng: ";
            tlslbl3.Visible = true;
            tlslbl3.Text = "Phải trả cuối kỳ";
            tlstxt1.Visible = true;
            // Load later rebinds the combo and selects its first item, so this selection is
            // applied again there from MaNCCMoForm.
            cboMaNCC.SelectedValue = strMaKH_;
            dtpTuNgay.Value = dTuNgay_;
            dtpDenNgay.Value = dDenNgay_;
            this.MaNCCMoForm = strMaKH_;
        }

        /// <summary>
        /// Null with the default constructor, and then Load keeps the first supplier selected.
        /// </summary>
        private string MaNCCMoForm;

        #region override method
        private void S10F_BC_CongNoPhaiTraChiTiet_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves the layout under Name + ".g", which with the designer's Name is the same key
            // FormatGrid loads.
            g.SaveFormatGrid(this.Name + ".g");
        }

        private void S10F_BC_CongNoPhaiTraChiTiet_Load(object sender, EventArgs e)
        {
            // Order matters: LoadData selects the first supplier, and only then is the preset
            // supplier put back.
            LoadData();
            if (MaNCCMoForm != null) cboMaNCC.SelectedValue = MaNCCMoForm;
            UISetting.SetControl(this);
            // The PSTang and PSGiam columns named here are the same increase and decrease columns
            // that btnF6_Click sums.
            g.GrandTotal("SoCT");
            g.GrantTotalSumOn("PSTang", "PSGiam");
        }

        #endregion

        #region event
        /// <summary>
        /// A shortcut only fires while its button is enabled and visible, and the handler gets null
        /// sender and args.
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
            // Export stops when the procedure returns no rows, because the callback writes into
            // dt_.Rows[0].
            DataTable dt = GetList();
            if (dt.Rows.Count <= 0)
                return;
            XlsxExporter.DoExportBaoCao(this.Name + ".xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value, (exporter, dt_) =>
            {
                DataUtil.AddColumn(dt_, "TenKH", null);
                DataUtil.AddColumn(dt_, "TienDK", typeof(double));
                // The supplier name and opening balance go only into the first row, and LayTienDK
                // queries the database again here.
                CoreCols.SetValue("TenKH", dt_.Rows[0], cboMaNCC.aaValueName);
                CoreCols.SetValue("TienDK", dt_.Rows[0], LayTienDK());
            });
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            // Refreshing first puts current balances into txtDauKy and tlstxt1, which PrintBC
            // parses.
            btnF6_Click(sender, e);
            PrintBC();
        }
        private void btnF6_Click(object sender, EventArgs e)
        {
            if (cboMaNCC.IsEmpty)
            {
                Msg.Warning("Chưa chọn nhà cung cấp.");
                return;
            }
            try
            {
                // The opening balance is kept as text in the hidden txtDauKy and parsed back with
                // Convert.ToDecimal below and in PrintBC.
                txtDauKy.Text = Convert.ToString(LayTienDK());
                double dbTongPSC = 0;
                double dbTongPSD = 0;
                DataTable table = GetList();
                // With no rows both sums stay 0, so the closing balance equals the opening
                // balance.
                if (table.Rows.Count > 0)
                {
                    dbTongPSC = DataUtil.Sum_Col(table, "PSTang", "");
                    dbTongPSD = DataUtil.Sum_Col(table, "PSGiam", "");
                }

                // Closing payable is the opening balance plus increases minus decreases, e.g. 500 +
                // 300 - 200 = 600.
                tlstxt1.Text = Convert.ToString(Fields.ToDouble(Convert.ToDecimal(txtDauKy.Text)) + dbTongPSC - dbTongPSD);
                // Redraw is off while the grid is bound and formatted, then turned back on.
                g.Redraw = false;
                g.DataSource = table;
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1, char.MinValue);


                // Rows[0] throws when the lookup returns nothing; the catch below reports it
                // through Msg.CommonError.
                DataTable tblTenKH = BillBaoCao.GetInfoKhachHang(cboMaNCC.SelectedValue);
                tlslbl4.Text = "Mã khách hàng: " + cboMaNCC.SelectedValue;
                tlslbl1.Text = "Tên khách hàng: " + Convert.ToString(tblTenKH.Rows[0]["TenKH"]);

            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        #endregion
       

        /// <summary>
        /// hàm load dữ liệu lên form.
        /// </summary>
        private void LoadData()
        {
            // Fills the combo from the supplier code/name list and selects its first entry.
            cboMaNCC.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhaCungCap();
            cboMaNCC.SelectFirstItem();
        }
        /// <summary>
        /// Hàm lấy dữ liệu lên list.
        /// </summary>
        private DataTable GetList()
        {
            // The dates go as NVarChar from SqlValue, and the inherited lg is passed as @lang.
            return Db.ProcReturnTable("S10S_BC_CongNoPhaiTraChiTiet",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@MaKH", SqlDbType.NVarChar, cboMaNCC.SelectedValue,
                "@lang", SqlDbType.NVarChar, lg);
        }
        /// <summary>
        /// Reads the single cell returned by the scalar function for the selected supplier and
        /// start date, and returns 0 when no row comes back.
        /// </summary>
        private double LayTienDK()
        {
            string sqlLayCongNoDK = @"select dbo.S10F_LayCongNoDK_PhaiTra(@MaKH, @TuNgay)";
            DataTable dataTable = Db.QueryReturnTable(sqlLayCongNoDK,
                "@MaKH", SqlDbType.NVarChar, cboMaNCC.SelectedValue,
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue);
            if (dataTable.Rows.Count > 0)
                return Fields.ToDouble(dataTable.Rows[0][0]);
            return 0;
        }
        /// <summary>
        /// Hàm format grid
        /// </summary>
        private void FormatGrid()
        {
            try
            {
                // Layout errors are only logged, so the data still shows in the grid without the
                // saved format.
                g.SetFormatGrid("S10F_BC_CongNoPhaiTraChiTiet.g", 3);
                g.AllowMerging = AllowMergingEnum.RestrictCols;
                // Merging is limited to columns that allow it, and the grid's last row is allowed
                // to merge as well.
                g.Rows[g.Rows.Count - 1].AllowMerging = true;
            }

            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        /// <summary>
        /// hàm print báo cáo.
        /// </summary>
        private void PrintBC()
        {
            try
            {
                // Builds a DataSet of three tables named dtInfo (ledger rows), dtFind (one header
                // row) and ThamSo (format settings).
                DataTable dt = GetList();
                DataTable dt2 = new DataTable();
                DataSet ds = new DataSet();
                dt.TableName = "dtInfo";
                DataUtil.AddColumn(dt2, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dt2, "DenNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dt2, "TienDK", Type.GetType("System.Double"));
                DataUtil.AddColumn(dt2, "TienCK", Type.GetType("System.Double"));
                DataUtil.AddColumn(dt2, "MaKH");
                DataUtil.AddColumn(dt2, "TenKH");
                DataRow r = dt2.NewRow();
                r["TuNgay"] = dtpTuNgay.Value;
                r["DenNgay"] = dtpDenNgay.Value;
                // Both balances come from the text that btnF6_Click wrote, not from a new query.
                r["TienDK"] = Convert.ToDecimal(txtDauKy.Text);
                r["TienCK"] = Convert.ToDecimal(tlstxt1.Text);
                r["MaKH"] = cboMaNCC.SelectedValue;
                // TenKH receives the whole label text, including its "Tên khách hàng: " prefix.
                r["TenKH"] = tlslbl1.Text;
                dt2.Rows.Add(r);
                dt2.TableName = "dtFind";

                DataTable dt3 = new DataTable();
                DataUtil.AddColumn(dt3, "FormatDate");
                DataUtil.AddColumn(dt3, "FormatNumReport");
                DataRow thamso = dt3.NewRow();
                // Date and number formats come from the system parameters as a one-row table.
                thamso["FormatDate"] = ThamSoHeThong.FormatDate;
                thamso["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dt3.Rows.Add(thamso);
                dt3.TableName = "ThamSo";
                ds.Tables.Add(dt);
                ds.Tables.Add(dt2);
                ds.Tables.Add(dt3);
                // The report viewer gets the form's Name together with the DataSet.
                new frmReport(ds, this.Name).Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        #region DoubleClick to Ctrl
        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // An empty row ID means there is nothing to open.
                string outChungTu = g.ID;
                if (string.IsNullOrEmpty(outChungTu)) return;
                string s = g.GetValueString("LoaiCT");

                // LoaiCT selects the form to open; a value not listed here opens nothing.
                if (StringUtils.IsEqual("HDMH", s)) //Hóa đơn mua hàng
                    Forms.Show(new S03_MuaHang.S03F_HoaDonMuaHang(outChungTu));
                else if (StringUtils.IsEqual("TraHangNCC", s))// Phiếu trả hàng nhà cung cấp
                    Forms.Show(new S03_MuaHang.S03F_PhieuTraHangNCC(outChungTu));
                else if (StringUtils.IsEqual("CCN", s))// Phiếu chi tiền
                {
                    // The first matching S05T_ThuChiTien row gives HinhThuc; "TM" opens the
                    // voucher in TM mode and any other value opens it as NH.
                    string strHinhThuc = Convert.ToString(Db.QueryScalar("Select top 1 HinhThuc from S05T_ThuChiTien where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, outChungTu));
                    string type = StringUtils.IsEqual("TM", strHinhThuc) ? "TM" : "NH";
                    Forms.Show(new S05T_ThuChiTien.S05F_PhieuChiTien(outChungTu, type, null));
                }
                else if (StringUtils.IsEqual("CKH", s))// Phiếu chi tiền
                {
                    // Same HinhThuc lookup and voucher form as the CCN branch.
                    string strHinhThuc = Convert.ToString(Db.QueryScalar("Select top 1 HinhThuc from S05T_ThuChiTien where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, outChungTu));
                    string type = StringUtils.IsEqual("TM", strHinhThuc) ? "TM" : "NH";
                    Forms.Show(new S05T_ThuChiTien.S05F_PhieuChiTien(outChungTu, type, null));
                }
                else if (StringUtils.IsEqual("CTK", s))// Phiếu chi tiền
                {
                    // Same HinhThuc lookup and voucher form as the CCN branch.
                    string strHinhThuc = Convert.ToString(Db.QueryScalar("Select top 1 HinhThuc from S05T_ThuChiTien where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, outChungTu));
                    string type = StringUtils.IsEqual("TM", strHinhThuc) ? "TM" : "NH";
                    Forms.Show(new S05T_ThuChiTien.S05F_PhieuChiTien(outChungTu, type, null));
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening a document is shown through Msg.CommonError.
                Msg.CommonError(ex);
            }
        }
        #endregion
    }

}
