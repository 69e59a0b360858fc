/*
 * Shows, exports and prints a cash book for a chosen payment form over the toolbar's date range.
 * The rows come from the S10S_SoQuyTienNH procedure through GetList, and the opening balance comes
 * from the S10F_TonTien_SoQuy function through LayTienDK. The F6 load, the F8 export and the F9
 * print each run both queries again, so each one always uses the current dates and selection. The
 * closing balance is the opening balance plus the sum of PSNo minus the sum of PSCo.
 */
using Views = PrineVo.Views;
using System;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using SydaraExport;
using C1.Win.C1FlexGrid;

namespace S10_BaoCao
{
    /// <summary>
    /// Sổ quỹ tiền ngân hàng.
    /// Store Chính      : S10S_SoQuyTienNH
    /// </summary>
    public class S10F_BC_SoQuyTienNH : AdalineFormBangKe
    {
        /// <summary>
        /// Tồn cuối kỳ
        /// </summary>
        private double duCuoiKy;

        #region Controls

        private System.Windows.Forms.Label lblMaNH;
        private System.Windows.Forms.Label lblTenNH;

        // ReSharper disable InconsistentNaming
        private AdalineComboBox cboHinhThuc;
        // ReSharper restore InconsistentNaming
        private AdaTextBox txtTienDK;
        #endregion

        /// <summary>
        /// The layout is saved under the same key that FormatGrid loads, so a saved column layout
        /// is applied the next time the grid is filled.
        /// </summary>
        private void S10F_BC_SoQuyTienNH_aaSaveFormatGrids(object sender, EventArgs e) {
            g.SaveFormatGrid("S10F_BC_SoQuyTienNH.g");
        }
        private void S10F_BC_SoQuyTienNH_Load(object sender, EventArgs e) {
            LoadData();
            UISetting.SetControl(this);
            // The footer row is labelled on the document number column and sums the receipt and
            // payment columns (the balance is a running one, as in the cash book).
            g.GrandTotal("SoCT");
            g.GrantTotalSumOn(new[] { "PSNo", "PSCo" });
        }
        /// <summary>
        /// These are the starting toolbar captions. DoDLVaoLuoi later appends the selected code and
        /// name to them, and it writes the closing balance into tlstxt1, which is made visible
        /// here.
        /// </summary>
        public S10F_BC_SoQuyTienNH() {
            InitializeComponent();
            tlslbl4.Text = "Mã ngân hàng: ";
            tlslbl1.Text = "Tên ngân hàng: ";
            tlslbl1.Visible = true;
            tlstxt1.Visible = true;
            tlslbl3.Visible = true;
            tlslbl3.Text = "Tổng tiền";
        }
        private void MyFrom_KeyDown(object sender, KeyEventArgs e) {
            // The shortcut keys call the handlers directly, with no sender, and only while the
            // matching button is enabled and visible. A hidden or disabled button therefore also
            // turns off its key.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }
        private void btnF8_Click(object sender, EventArgs e) {
            DataTable dt = GetList();
            // An empty result is not exported. This also keeps the callback below from indexing
            // the first row of an empty table.
            if (dt.Rows.Count == 0) return;
            XlsxExporter.DoExportBaoCao("S10F_BC_SoQuyTienNH.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value, delegate (XlsxExporter exporter, DataTable Xdt) {
                DataUtil.AddColumn(Xdt, "TienDK", typeof(double));
                DataUtil.AddColumn(Xdt, "TenNganHang");
                // The opening balance and the bank caption are written only into the first
                // exported row. Any later rows keep these columns empty.
                CoreCols.SetValue("TienDK", Xdt.Rows[0], LayTienDK());
                CoreCols.SetValue("TenNganHang", Xdt.Rows[0], cboHinhThuc.SelectedValue + " - " + cboHinhThuc.aaValueName);
            });
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            DoDLVaoLuoi();
        }

        #region Method
        private void LoadData() {
            cboHinhThuc.aaInsertRowNull = true;
            // aaInsertRowNull is set before the data source is assigned, so it takes effect when
            // the list is loaded.
            cboHinhThuc.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT_NH();
            
        }
        private DataTable GetList() {
            // Every argument goes as NVarChar, including both dates (their SqlValue) and the
            // selected form, which can be empty. lg is passed as the language.
            return Db.ProcReturnTable("S10S_SoQuyTienNH",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@HinhThuc", SqlDbType.NVarChar, cboHinhThuc.SelectedValue,
                "@lang", SqlDbType.NVarChar, lg);
        }
        /// <summary>
        /// Lấy tiền tồn đầu kỳ 
        /// </summary>
        /// <returns></returns>
        private double LayTienDK() {
            // The date and code are put into the SQL text with each single quote doubled. The
            // scalar result is read from the first cell.
            string strSQL = "select dbo.S10F_TonTien_SoQuy('" + Convert.ToString(dtpTuNgay.SqlValue).Replace("'", "''") + "','" + Convert.ToString(cboHinhThuc.SelectedValue).Replace("'", "''") + "')";
            DataTable dt = Db.QueryReturnTable(strSQL);
            // If the query returns no row, the opening balance is 0.
            if (dt.Rows.Count > 0) return dt.Rows[0][0].ToDouble();
            return 0;
        }
        /// <summary>
        /// Xét cách Format của grd
        /// </summary>
        private void FormatGrid() {
            g.SetFormatGrid("S10F_BC_SoQuyTienNH.g", 3);
        }
        /// <summary>
        /// Đổ dữ liệu vào lưới
        /// </summary>
        private void DoDLVaoLuoi() {
            // Any failure here is shown. The grid and totals may then keep the previous query's
            // values.
            try
            {
                // The opening balance is written to the text box first, because the closing
                // balance below is read back from this text.
                txtTienDK.Text = Convert.ToString(LayTienDK());
                double psNo = 0;
                double psCo = 0;
                DataTable dt = GetList();
                // With no rows, both sums stay 0, so the closing balance equals the opening
                // balance.
                if (dt.Rows.Count > 0)
                {
                    psNo = dt.Sum_Col("PSNo");
                    psCo = dt.Sum_Col("PSCo");
                }
                // Example: an opening of 1000 with PSNo totalling 300 and PSCo totalling 200 gives
                // 1000 + 300 − 200 = 1100.
                duCuoiKy = (Convert.ToDecimal(txtTienDK.Text)).ToDouble() + psNo - psCo;
                tlstxt1.Text = duCuoiKy.ToString();
                Views.Forms.FormatNumber(tlstxt1);
                // Redrawing is off while the data source is swapped and formatted. The catch turns
                // it back on so a failure does not leave the grid unpainted.
                g.Redraw = false;
                g.DataSource = dt;
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
                tlslbl4.Text = "Mã ngân hàng: " + cboHinhThuc.SelectedValue;
                tlslbl1.Text = "Tên ngân hàng: " + cboHinhThuc.aaValueName;
            }
            catch (Exception ex)
            {
                g.Redraw = true;
                Views.Msg.CommonError(ex);
            }
        }
        /// <summary>
        /// In báo cáo
        /// </summary>
        private void PrintBC() {
            try
            {
                // The report receives three tables: dtInfo with the detail rows, dtFind with one
                // header row (dates, both balances, bank code and name) and ThamSo with the date
                // and number formats.
                DataTable dt = new DataTable();
                DataSet Data = new DataSet();
                DataTable lst = GetList();
                lst.TableName = "dtInfo";
                DataUtil.AddColumn(dt, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dt, "DenNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dt, "TienDK", Type.GetType("System.Double"));
                DataUtil.AddColumn(dt, "TienCK", Type.GetType("System.Double"));
                DataUtil.AddColumn(dt, "MaNH");
                DataUtil.AddColumn(dt, "TenNH");
                DataRow r = dt.NewRow();
                r["TuNgay"] = dtpTuNgay.Value;
                r["DenNgay"] = dtpDenNgay.Value;
                // Both balances are worked out from the current dates and bank, the same way
                // DoDLVaoLuoi works them out.
                double tienDK = LayTienDK();
                r["TienDK"] = tienDK;
                // This is the same sum as in DoDLVaoLuoi, worked out on the printed rows. It is
                // not read from duCuoiKy, so the printout does not depend on a prior F6 load.
                r["TienCK"] = lst.Rows.Count > 0 ? tienDK + lst.Sum_Col("PSNo") - lst.Sum_Col("PSCo") : tienDK;
                r["MaNH"] = cboHinhThuc.SelectedValue;
                r["TenNH"] = cboHinhThuc.aaValueName;
                dt.Rows.Add(r);
                dt.TableName = "dtFind";
                DataTable dataTableParamSo = new DataTable();
                DataUtil.AddColumn(dataTableParamSo, "FormatDate");
                DataUtil.AddColumn(dataTableParamSo, "FormatNumReport");
                DataRow drParamSo = dataTableParamSo.NewRow();
                drParamSo["FormatDate"] = ThamSoHeThong.FormatDate;
                drParamSo["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dataTableParamSo.Rows.Add(drParamSo);
                dataTableParamSo.TableName = "ThamSo";
                Data.Tables.Add(lst);
                Data.Tables.Add(dt);
                Data.Tables.Add(dataTableParamSo);
                // "S10F_BC_SoQuyTienNH" picks the report layout that the DataSet is bound to.
                var view = new POSReport.frmReport(Data, "S10F_BC_SoQuyTienNH", "", "");
                view.Show();
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_SoQuyTienNH));
            this.lblMaNH = new System.Windows.Forms.Label();
            this.lblTenNH = new System.Windows.Forms.Label();
            this.cboHinhThuc = new PrineVo.AdalineComboBox();
            this.txtTienDK = new PrineVo.AdaTextBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.txtTienDK);
            this.pnlToolbar.Controls.SetChildIndex(this.txtTimKiem, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.cbcTime, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.dtpTuNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.dtpDenNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.btnF6, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.txtTienDK, 0);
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
            // 
            // btnF2
            // 
            this.btnF2.Visible = false;
            // 
            // btnF3
            // 
            this.btnF3.Visible = false;
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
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
            this.pnlFilter.Controls.Add(this.cboHinhThuc);
            this.pnlFilter.Controls.Add(this.lblTenNH);
            this.pnlFilter.Controls.Add(this.lblMaNH);
            this.pnlFilter.Location = new System.Drawing.Point(0, 95);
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
            // lblMaNH
            // 
            this.lblMaNH.AutoSize = true;
            this.lblMaNH.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblMaNH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblMaNH.Location = new System.Drawing.Point(305, 93);
            this.lblMaNH.Name = "lblMaNH";
            this.lblMaNH.Size = new System.Drawing.Size(94, 16);
            this.lblMaNH.TabIndex = 88;
            this.lblMaNH.Text = "Mã ngân hàng:";
            this.lblMaNH.Visible = false;
            // 
            // lblTenNH
            // 
            this.lblTenNH.AutoSize = true;
            this.lblTenNH.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTenNH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblTenNH.Location = new System.Drawing.Point(556, 93);
            this.lblTenNH.Name = "lblTenNH";
            this.lblTenNH.Size = new System.Drawing.Size(97, 16);
            this.lblTenNH.TabIndex = 88;
            this.lblTenNH.Text = "Tên ngân hàng:";
            this.lblTenNH.Visible = false;
            // 
            // cboHinhThuc
            // 
            this.cboHinhThuc.aaCodeWidth = 100;
            this.cboHinhThuc.aaLabel = "Hình thức";
            this.cboHinhThuc.aaLabelWidth = 100;
            this.cboHinhThuc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboHinhThuc.Location = new System.Drawing.Point(302, 51);
            this.cboHinhThuc.Name = "cboHinhThuc";
            this.cboHinhThuc.Size = new System.Drawing.Size(451, 25);
            this.cboHinhThuc.TabIndex = 127;
            // 
            // txtTienDK
            // 
            this.txtTienDK.aaAcceptNextControl = true;
            this.txtTienDK.aaAllowNull = true;
            this.txtTienDK.aaBorderLine = false;
            this.txtTienDK.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienDK.aaCharNotNull = "*";
            this.txtTienDK.aaErrorMessage = "Required input";
            this.txtTienDK.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienDK.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienDK.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienDK.aaLabel = "Tiền tồn đầu kỳ";
            this.txtTienDK.aaLabelSize = 10;
            this.txtTienDK.aaLabelWidth = 100;
            this.txtTienDK.aaMaxLength = 20;
            this.txtTienDK.aaMultiline = false;
            this.txtTienDK.aaNegative = true;
            this.txtTienDK.aaOnlyNumber = true;
            this.txtTienDK.aaReadOnly = false;
            this.txtTienDK.aaSelectAllFocus = false;
            this.txtTienDK.Text = "0";
            this.txtTienDK.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTienDK.aaVisibleText = true;
            this.txtTienDK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtTienDK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienDK.BackColor = System.Drawing.Color.White;
            this.txtTienDK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienDK.Location = new System.Drawing.Point(1052, 8);
            this.txtTienDK.Name = "txtTienDK";
            this.txtTienDK.NumValue = 0;
            this.txtTienDK.Size = new System.Drawing.Size(154, 24);
            this.txtTienDK.TabIndex = 128;
            // 
            // S10F_BC_SoQuyTienNH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_SoQuyTienNH";
            this.Text = "S10F_BC_SoQuyTienNH";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_SoQuyTienNH_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_SoQuyTienNH_Load);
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
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
