/*
 * Builds a per-item stock movement report form. The filter combos pick an item and a store. F6
 * fills the grid from the stored procedure S10S_BC_TheKho and shows an opening quantity from a
 * database function. F8 exports the same rows to a workbook, and F9 refills the grid and then
 * opens a printed report. The fields slNhap and slXuat are shared state: FormatGrid sets them from
 * the grid and PrintBC reads them, so printing relies on the F6 fill that btnF9_Click runs first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using PrineVo;
using TalriRo;

using PrineVo.Views;
using C1.Win.C1FlexGrid;
using SydaraExport;
using System.Text;
using S00_DanhMuc;


namespace S10_BaoCao
{
    public class S10F_BC_TheKho : AdalineFormBangKe
    {
        /// <summary>
        /// Total of SLNhap over the grid rows. FormatGrid sets it and PrintBC reads it; it stays 0
        /// until the first F6 fill.
        /// </summary>
        double slNhap = 0;
        /// <summary>
        /// Total of SLXuat over the grid rows, set and read the same way as slNhap.
        /// </summary>
        double slXuat = 0;
        AdalineComboBox cboMaKho;
        AdalineComboBox cboMaHang;
        /// <summary>
        /// Holds the opening quantity from TonDauKy as text. It is not read-only, and FormatGrid
        /// and PrintBC parse whatever it holds when they run.
        /// </summary>
        private AdaTextBox txtTonDK;

        #region Load
        /// <summary>
        /// Saves the grid layout under the same key, S10F_BC_TheKho.g, that FormatGrid applies, so
        /// saved column settings return on the next fill.
        /// </summary>
        private void S10F_BC_TheKho_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_TheKho.g");
        }
        #endregion
        #region private void S10F_BC_TheKho_Load(object sender, EventArgs e)
        /// <summary>
        /// Fills both combo lists before UISetting.SetControl runs on the form.
        /// </summary>
        private void S10F_BC_TheKho_Load(object sender, EventArgs e)
        {
            LoadData();
            PrineVo.UISetting.SetControl(this, null);
        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        public S10F_BC_TheKho()
        {
            InitializeComponent();
            tlslbl1.Visible = true;
            tlslbl2.Visible = true;
            tlslbl4.Text = "Kho hàng: " ;
            tlslbl1.Text = "Mã hàng: ";
            tlslbl2.Text = "Tên hàng: " ;
        }
        /// <summary>
        /// Sets the filters before Load fills the combo lists in LoadData. It does not fill the
        /// grid or set the toolbar label captions; the user still presses F6.
        /// </summary>
        public S10F_BC_TheKho(string strMaHang_, DateTime dTuNgay_, DateTime dDenNgay_, string maKho)
        {
            InitializeComponent();
            cboMaHang.SelectedValue = strMaHang_;
            cboMaKho.SelectedValue = maKho;
            dtpTuNgay.Value = dTuNgay_;
            dtpDenNgay.Value = dDenNgay_;
            tlslbl1.Visible = true;
            tlslbl2.Visible = true;
        }
        #region EVENT

        /// <summary>
        /// Each key triggers its button only when that button is both enabled and visible, so
        /// hidden buttons cannot be reached from the keyboard.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F6) && (btnF6.Enabled && btnF6.Visible))
                btnF6_Click(null, null);
            if ((e.KeyCode == Keys.F8) && (btnF8.Enabled && btnF8.Visible))
                btnF8_Click(null, null);
            if ((e.KeyCode == Keys.F9) && (btnF9.Enabled && btnF9.Visible))
                btnF9_Click(null, null);
        }
        private void btnF8_Click(object sender, EventArgs e)
        {
            // Runs the procedure again instead of reading the grid, so the export follows the
            // current filters even without F6. An empty result exports nothing.
            DataTable dt = GetList();
            if (dt.Rows.Count == 0) return;
            XlsxExporter.DoExportBaoCao("S10F_BC_TheKho.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value, (exporter, dtExport) =>
            {
                DataUtil.AddColumn(dtExport, "TenHang");
                DataUtil.AddColumn(dtExport, "TenKho");
                // Item and store display names are written into the first exported row only.
                CoreCols.SetValue("TenHang", dtExport.Rows[0], cboMaHang.aaValueName);
                CoreCols.SetValue("TenKho", dtExport.Rows[0], cboMaKho.aaValueName);
            });
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            // Refreshes the grid first so slNhap, slXuat and txtTonDK match the filters that
            // PrintBC uses.
            btnF6_Click(sender, e);
            PrintBC();
        }
        private void btnF6_Click(object sender, EventArgs e)
        {
            // A missing item stops here with a warning; a store is not required at this point.
            if (cboMaHang.IsEmpty)
            {
                Msg.Warning("Chưa chọn hàng hoá.", null);
                return;
            }
            try
            {
                // The opening quantity is set before the grid fill because FormatGrid reads
                // txtTonDK to compute the closing row.
                txtTonDK.Text = Convert.ToString(TonDauKy());
                // Redraw is off around the data source change and formatting, so the grid repaints
                // once.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);

                DataTable dtHangHoa = BillBaoCao.GetInfoHangHoa(cboMaHang.SelectedValue);
                DataTable dtKhoHang = BillBaoCao.GetInfoKhoHang(cboMaKho.SelectedValue);
                tlslbl1.Text = "Mã hàng: " + cboMaHang.SelectedValue;
                // Rows[0] is read without a count check, so an item code with no info row throws
                // into the catch below. The store label instead falls back to an empty name.
                tlslbl2.Text = "Tên hàng: " + Convert.ToString(dtHangHoa.Rows[0]["TenHang"]);
                tlslbl4.Text = "Kho hàng :" + (dtKhoHang.Rows.Count > 0 ? Convert.ToString(dtKhoHang.Rows[0]["TenKho"]) : "");
            }
            catch (Exception err) { Msg.CommonError(err); }
        }

        #endregion
        #region Private
        /// <summary>
        /// Both combos get an inserted null row so a choice can be left blank.
        /// </summary>
        void LoadData()
        {
            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();
            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_NVL();
        }
        private DataTable GetList()
        {
            // All five parameters are sent as NVarChar, with the dates passed as the pickers'
            // SqlValue text and lg passed as @lang.
            return Db.ProcReturnTable("S10S_BC_TheKho"
               , "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue
               , "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue
               , "@MaHang", SqlDbType.NVarChar, cboMaHang.SelectedValue                                
               , "@MaKho", SqlDbType.NVarChar, cboMaKho.SelectedValue       
              , "@lang", SqlDbType.NVarChar, lg);
                                
        }
        private double TonDauKy()
        {
            // Single quotes are doubled because the values are concatenated into SQL string
            // literals. A null selection becomes an empty string.
            string maHang = Convert.ToString(cboMaHang.SelectedValue).Replace("'", "''");
            string maKho = Convert.ToString(cboMaKho.SelectedValue).Replace("'", "''");
            string strSQL = "select dbo.S10F_TinhSLTonKho_DK('" + dtpTuNgay.SqlValue + "','" + maHang + "','" + maKho + "')";
            DataTable dtGia = Db.QueryReturnTable(strSQL);
            // Only the first cell of the result is used, with 0 as the fallback argument. No rows
            // also yields 0.
            if (dtGia.Rows.Count > 0)
                return Fields.ToDouble(dtGia.Rows[0][0], 0);
            return 0;
        }
        private void FormatGrid()
        {
            try
            {
                 DataTable dt = g.Table ;
                slNhap = DataUtil.Sum_Col(dt, "SLNhap", "");   
                slXuat = DataUtil.Sum_Col(dt, "SLXuat", "");
                // The last grid row receives the closing quantity: the opening plus total SLNhap
                // minus total SLXuat, as printed in TonCK.
                g.SetValue(g.Rows.Count - 1, "SLTon", Fields.ToDouble(txtTonDK.Text, 0) + slNhap - slXuat);
                // Applies the layout saved by the aaSaveFormatGrids handler. Errors in this method
                // are only logged, so the grid keeps its data even if formatting fails.
                g.SetFormatGrid("S10F_BC_TheKho.g",3);
            }
            catch (Exception err) { Msg.LogError(err); }
        }
        private void PrintBC()
        {
            try
            {
                // Fetches the rows again for the report's dtInfo table instead of reusing the
                // grid's table.
                DataTable dtGrid = GetList();
                DataTable dtFind = new DataTable();
                DataSet ds = new DataSet();
                dtGrid.TableName = "dtInfo";

                DataTable dt = BillBaoCao.GetInfoKhoHang(cboMaKho.SelectedValue);
                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "MaKho");
                DataUtil.AddColumn(dtFind, "TenKho");
                DataUtil.AddColumn(dtFind, "MaHang");
                DataUtil.AddColumn(dtFind, "TenHang");
                DataUtil.AddColumn(dtFind, "TonDK", Type.GetType("System.Double"));
                DataUtil.AddColumn(dtFind, "TonCK", Type.GetType("System.Double"));

                DataRow drFind = dtFind.NewRow();
                drFind["TuNgay"] = dtpTuNgay.Value;
                drFind["DenNgay"] = dtpDenNgay.Value;
                drFind["MaKho"] = cboMaKho.SelectedValue;
                // TenKho and TenHang take the toolbar label texts set by F6, prefixes included.
                // For example, the item field holds "Tên hàng: " followed by the name.
                drFind["TenKho"] = this.tlslbl4.Text;
                drFind["MaHang"] = cboMaHang.SelectedValue;
                drFind["TenHang"] = tlslbl2.Text;
                // TonDK takes the raw text of txtTonDK, which the DataTable converts to the Double
                // column type.
                drFind["TonDK"] = txtTonDK.Text;
                // Closing balance is opening plus the net movement summed by the last grid fill,
                // e.g. opening 30, in 120, out 45 gives 105. F9 runs F6 first, so slNhap and
                // slXuat come from the same filters as the printed rows.
                drFind["TonCK"] = Fields.ToDouble(Convert.ToDecimal(txtTonDK.Text), 0) + slNhap - slXuat;

                dtFind.Rows.Add(drFind);

                dtFind.TableName = "dtFind";

                // ThamSo carries the system date and number formats as one row for the report.
                DataTable dtNg = new DataTable();
                DataUtil.AddColumn(dtNg, "FormatDate");
                DataUtil.AddColumn(dtNg, "FormatNumReport");
                DataRow drNg = dtNg.NewRow();
                drNg["FormatDate"] = ThamSoHeThong.FormatDate;
                drNg["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtNg.Rows.Add(drNg);
                dtNg.TableName = "ThamSo";
                ds.Tables.Add(dtGrid);
                ds.Tables.Add(dtFind);
                ds.Tables.Add(dtNg);
                // The report receives three tables by name (dtInfo, dtFind and ThamSo) and opens
                // as a modeless window.
                new POSReport.frmReport(ds, "S10F_BC_TheKho", "", "").Show();
            }
            catch (Exception err) { Msg.CommonError(err); }
        }
        #endregion
        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (g == null) return;
            // The voucher type comes from LoaiCT in the current row and is passed to the drilldown
            // together with g.ID.
            string ma = CoreCols.GetString("LoaiCT", g);
            string therow = g.ID;
            Bill_Modules.BillDrilldown.Show(ma, therow);
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose; the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer
        /// <summary>
        /// Adds the store and item combos to the filter panel and the opening quantity box to the
        /// toolbar. It wires the F6, F8 and F9 buttons, the grid double-click and the key handler,
        /// and hides F2, F3 and F5.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_TheKho));
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.txtTonDK = new PrineVo.AdaTextBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.txtTonDK);
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // btnF8
            // 
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            this.btnF2.Visible = false;
            this.btnF3.Visible = false;
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // btnF5
            // 
            this.btnF5.Visible = false;
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.cboMaKho);
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Location = new System.Drawing.Point(0, 91);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(236, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Mã kho";
            this.cboMaKho.aaLabelWidth = 100;
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Location = new System.Drawing.Point(383, 23);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(451, 25);
            this.cboMaKho.TabIndex = 105;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Mã hàng";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Location = new System.Drawing.Point(383, 52);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(451, 25);
            this.cboMaHang.TabIndex = 106;
            // 
            // txtTonDK
            // 
            this.txtTonDK.aaAcceptNextControl = true;
            this.txtTonDK.aaAllowNull = true;
            this.txtTonDK.aaBorderLine = false;
            this.txtTonDK.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTonDK.aaCharNotNull = "*";
            this.txtTonDK.aaErrorMessage = "Required input";
            this.txtTonDK.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTonDK.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTonDK.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTonDK.aaLabel = "Tồn đầu";
            this.txtTonDK.aaLabelSize = 10;
            this.txtTonDK.aaLabelWidth = 65;
            this.txtTonDK.aaMaxLength = 20;
            this.txtTonDK.aaMultiline = false;
            this.txtTonDK.aaNegative = true;
            this.txtTonDK.aaOnlyNumber = true;
            this.txtTonDK.aaReadOnly = false;
            this.txtTonDK.aaSelectAllFocus = false;
            this.txtTonDK.Text = "0";
            this.txtTonDK.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTonDK.aaVisibleText = true;
            this.txtTonDK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTonDK.BackColor = System.Drawing.Color.White;
            this.txtTonDK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTonDK.Location = new System.Drawing.Point(1053, 9);
            this.txtTonDK.Name = "txtTonDK";
            this.txtTonDK.NumValue = 0;
            this.txtTonDK.Size = new System.Drawing.Size(157, 24);
            this.txtTonDK.TabIndex = 107;
            this.txtTonDK.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // S10F_BC_TheKho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_TheKho";
            this.Text = "S10F_BC_TheKho";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_TheKho_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_TheKho_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF8, 0);
            this.Controls.SetChildIndex(this.pnlToolbar, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnMoRong, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
