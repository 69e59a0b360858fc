/*
 * Shows a customer's receivables detail for a date range. F6 queries the ledger rows through a
 * stored procedure, reads the opening balance from a scalar SQL function, and derives the closing
 * balance shown in tlstxt1. F8 and F9 first rerun that refresh, then export the rows to an Excel
 * file or print them through a report form. The second constructor opens the form for a given
 * customer and period, and Type and MaKHMoForm carry that request into Load, which selects the
 * customer and runs the query once. g_DoubleClick opens the receipt form for rows of certain
 * voucher types.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using SydaraExport;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic.CompilerServices;

namespace S10_BaoCao
{
    public partial class S10F_BC_CongNoPhaiThuChiTiet : AdalineFormBangKe
    {
        /// <summary>
        /// Saves the grid layout under the same key that FormatGrid reads back, so the user's
        /// column changes are restored the next time the form opens.
        /// </summary>
        private void S10F_BC_CongNoPhaiThuChiTiet_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // luu format gridCT
            g.SaveFormatGrid("S10F_BC_CongNoPhaiThuChiTiet.g");
        }

        private void S10F_BC_CongNoPhaiThuChiTiet_Load(object sender, EventArgs e)
        {
            // LoadData rebinds the customer list and selects its first entry, which overwrites any
            // value the second constructor set, so the requested customer is reapplied from
            // MaKHMoForm right after.
            LoadData();
            if (Type == 1) cboMaKH.SelectedValue = MaKHMoForm;
            UISetting.SetControl(this, null);
            // load lai neu ton tai du lieu ngay trong man hinh
            if (Type != 1) return;
            // This runs only for a form opened with a preset customer and dates: it sets up grid
            // totals and runs the query once. Type is then cleared so later loads behave as a
            // plain form.
            g.GrandTotal("SoCT");
            g.GrantTotalSumOn("PSTang", "PSGiam");
            btnF6.PerformClick();
            Type = 0;
        }

        #region Declare
        /// <summary>
        /// Type is 1 from the parameterised constructor until Load has run its automatic first
        /// query, and 0 otherwise.
        /// </summary>
        private int Type;
        private string MaKHMoForm;

        public S10F_BC_CongNoPhaiThuChiTiet()
        {
            this.Type = 0;
            tlslbl4.Visible = false;
            InitializeComponent();
            tlslbl4.Text = "Mã khách hàng: ";
            tlslbl1.Visible = true;
            tlslbl1.Text = "Tên Khách hàng: ";

            tlslbl3.Visible = true;
            tlslbl3.Text = "Số tiền còn lại phải thu";
            tlstxt1.Visible = true;

        }
        /// <summary>
        /// The combo value set in this constructor is replaced when Load rebinds the list, which is
        /// why the code is also kept in MaKHMoForm.
        /// </summary>
        public S10F_BC_CongNoPhaiThuChiTiet(string strMaKH_, DateTime dTuNgay_, DateTime dDenNgay_)
        {
            this.Type = 0;
            tlslbl4.Visible = false;
            InitializeComponent();
            tlslbl4.Text = "Mã khách hàng: ";
            tlslbl1.Visible = true;
            tlslbl1.Text="Tên Khách hàng: ";

            tlslbl3.Visible = true;
            tlslbl3.Text = "Số tiền còn lại phải thu";
            tlstxt1.Visible = true;

            cboMaKH.SelectedValue = strMaKH_;
            dtpTuNgay.Value = dTuNgay_;
            dtpDenNgay.Value = dDenNgay_;
            this.MaKHMoForm = strMaKH_;
            this.Type = 1;
        }
        #endregion
        #region  Events

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcut keys call the same handlers as the buttons, but only when the button is
            // both enabled and visible.
            if (e.KeyCode == Keys.F6) if (btnF6.Enabled & btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8) if (btnF8.Enabled & btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9) if (btnF9.Enabled & btnF9.Visible) btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            // Refreshes the grid and balances first, so txtDauKy matches the current customer and
            // dates. The rows are then queried again for the export.
            btnF6_Click(sender, e);

            var dt = GetList();
            // An empty result exports nothing.
            if (dt.Rows.Count == 0) return;

            XlsxExporter.DoExportBaoCao("S10F_BC_CongNoPhaiThuChiTiet.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value
            , (exporter, dtExp) => 
            {
                // The callback adds the customer name and opening balance as extra columns and
                // fills them on the first row only.
                DataUtil.AddColumn(dtExp, "TenKH", null);
                DataUtil.AddColumn(dtExp, "TienDK", typeof(double));
                CoreCols.SetValue("TenKH", dtExp.Rows[0], cboMaKH.aaValueName);
                CoreCols.SetValue("TienDK", dtExp.Rows[0], LayTienDK());
            });
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            // PrintBC reads txtDauKy and tlstxt1, which only the F6 handler fills with current
            // values, so the refresh has to run first.
            btnF6_Click(sender, e);
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            // An empty customer code stops the query with a warning.
            if (Operators.ConditionalCompareObjectEqual(cboMaKH.aaValueCode, "", false))
            {
                Msg.Warning("Chưa chọn Khách hàng.");
                return;
            }
            try
            {
                txtDauKy.Text = Convert.ToString(LayTienDK());
                double dSoTangMua = 0, dSoGiamMua = 0;
                DataTable dt = GetList();
                if (dt.Rows.Count > 0)
                {
                    dSoTangMua = DataUtil.Sum_Col(dt, "PSTang", "");
                    dSoGiamMua = DataUtil.Sum_Col(dt,"PSGiam", "");
                }
                // Closing balance is opening plus increases minus decreases. For example, an
                // opening of 1,000 with PSTang totals of 500 and PSGiam totals of 300 gives 1,200.
                // With no rows, the closing balance equals the opening balance.
                tlstxt1.Text = Convert.ToString(Fields.ToDouble(Convert.ToDecimal(txtDauKy.Text)) + dSoTangMua - dSoGiamMua);

                // sinh ra so du de hien thi ra form 
                g.Redraw = false;
                // Repainting stays off while the new rows are bound and the saved layout is
                // applied, and is turned back on afterwards.
                g.DataSource = dt;
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1, (char)0);

                // An empty lookup result makes Rows[0] throw, and the catch reports it through
                // Msg.CommonError.
                DataTable dtinfo = BillBaoCao.GetInfoKhachHang((cboMaKH.SelectedValue));
                lblMaKhach.Text = "Mã khách hàng: " + cboMaKH.SelectedValue;
                lblTenKhach.Text = "Tên khách hàng: " + Convert.ToString(dtinfo.Rows[0]["TenKH"]);

            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void LoadData()
        {
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhachHang();
            cboMaKH.SelectFirstItem();
        }
        #endregion

        #region Methods
        private DataTable GetList()
        {
            // Each call runs the stored procedure anew with the current dates, customer and
            // language. F8 and F9 therefore query twice: once inside F6 and once by their own
            // call.
            DataTable dt = Db.ProcReturnTable("S10S_BC_CongNoPhaiThuChiTiet",
                    "@TuNgay", System.Data.SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                    "@DenNgay", System.Data.SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                    "@MaKH", System.Data.SqlDbType.NVarChar, cboMaKH.SelectedValue,
                    "@lang", System.Data.SqlDbType.NVarChar, lg);
            return dt;
        }

        private double LayTienDK()
        {
            // Single quotes are doubled because the values are spliced into a SQL string literal,
            // so a code such as O'Hara becomes O''Hara.
            string sMaKH = Convert.ToString(cboMaKH.SelectedValue).Replace("'", "''");
            string sTuNgay = Convert.ToString(dtpTuNgay.SqlValue).Replace("'", "''");
            string sSql = "select dbo.S10F_LayCongNoDK_PhaiThu('" + sMaKH + "','" + sTuNgay + "')";
            DataTable dt = Db.QueryReturnTable(sSql);
            // If the query returns no row, the opening balance is 0.
            if (dt.Rows.Count > 0)
                return Fields.ToDouble(dt.Rows[0][0]);
            else
                return 0;
        }

        private void FormatGrid()
        {
            try
            {
                // Uses the key written by the aaSaveFormatGrids handler.
                g.SetFormatGrid("S10F_BC_CongNoPhaiThuChiTiet.g", SKey.INT);
                g.AllowMerging = AllowMergingEnum.RestrictCols;
                // Merging is restricted to columns, and only the last row is allowed to merge.
                g.Rows[g.Rows.Count - 1].AllowMerging = true;
            }
            catch (Exception ee)
            {
                Msg.LoadDataError(ee);
            }
        }

        private void PrintBC()
        {
            try
            {
                DataTable dt = GetList();
                DataTable dtInfo = new DataTable();

                DataSet DS = new DataSet();
                // The ledger rows, the single header row and the format settings go into one
                // DataSet as tables named dtInfo, dtFind and ThamSo respectively.
                dt.TableName = "dtInfo";

                DataUtil.AddColumn(dtInfo, "TuNgay", System.Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtInfo, "DenNgay", System.Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtInfo, "TienDK", typeof(double));
                DataUtil.AddColumn(dtInfo, "TienCK", typeof(double));
                DataUtil.AddColumn(dtInfo, "MaKH", null);
                DataUtil.AddColumn(dtInfo, "TenKH", null);

                System.Data.DataRow dr = dtInfo.NewRow();
                dr["TuNgay"] = dtpTuNgay.Value;
                dr["DenNgay"] = dtpDenNgay.Value;
                // These parse the text that F6 wrote into the two boxes. TenKH receives the label
                // text including its caption prefix.
                dr["TienDK"] = Convert.ToDecimal(txtDauKy.Text);
                dr["TienCK"] = Convert.ToDecimal(tlstxt1.Text);
                dr["MaKH"] = cboMaKH.SelectedValue;
                dr["TenKH"] = lblTenKhach.Text;

                dtInfo.Rows.Add(dr);
                dtInfo.TableName = "dtFind";
                DataTable dtThamSo = new DataTable();
                DataUtil.AddColumn(dtThamSo, "FormatDate", null);
                DataUtil.AddColumn(dtThamSo, "FormatNumReport", null);
                DataRow Tdr = dtThamSo.NewRow();
                Tdr["FormatDate"] = ThamSoHeThong.FormatDate;
                Tdr["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtThamSo.Rows.Add(Tdr);
                dtThamSo.TableName = "ThamSo";
                DS.Tables.Add(dt);
                DS.Tables.Add(dtInfo); 
                DS.Tables.Add(dtThamSo);

                new POSReport.frmReport(DS, "S10F_BC_CongNoPhaiThuChiTiet", "", "").Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (g == null) return;
            // ID1 identifies the voucher and LoaiCT gives its type. Only the three listed types
            // open the receipt form, which receives the second item returned by GetHinhThucTT.
            var ma = Fields.ToText(g[g.Row, "ID1"], "");
            var type = Fields.ToText(g[g.Row, "LoaiCT"], "");

            if(type.Match("TCN", "TKH", "TTK"))
            {
                Forms.Show(new S05T_ThuChiTien.S05F_PhieuThuTien(ma, DbFuncs.GetHinhThucTT(ma).Item2));
            }
        }
    }
}
