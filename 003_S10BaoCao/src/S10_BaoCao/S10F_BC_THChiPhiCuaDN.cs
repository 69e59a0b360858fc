/*
 * Shows, exports and prints totals from the S10S_BC_THChiPhiCuaDN procedure for the toolbar's date
 * range and an optional code chosen in cboMaPhi. GetList is the single source of rows. F6 binds
 * them to the grid, F8 exports them to an xlsx file and F9 builds a report DataSet from them, and
 * each action queries again with the current filters. The grid footer is labelled on MaPhi and
 * sums ThanhTien.
 */
using Views = PrineVo.Views;
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using SydaraExport;
using C1.Win.C1FlexGrid;

namespace S10_BaoCao
{
    public class S10F_BC_THChiPhiCuaDN : AdalineFormBangKe
    {
        #region Controls

        // ReSharper disable InconsistentNaming
        private AdalineComboBox cboMaPhi;
        // ReSharper restore InconsistentNaming
        #endregion

        private void S10F_BC_THChiPhiCuaDN_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // The key matches the one FormatGrid loads, so a saved layout is reapplied on every
            // F6.
            g.SaveFormatGrid("S10F_BC_THChiPhiCuaDN.g");
        }
        private void S10F_BC_THChiPhiCuaDN_Load(object sender, EventArgs e) {
            LoadData();
            UISetting.SetControl(this);
            g.GrandTotal("MaPhi");
            g.GrantTotalSumOn(new[] { "ThanhTien" });
        }
        public S10F_BC_THChiPhiCuaDN() {
            InitializeComponent();
            // This form hides the tlslbl4 toolbar label.
            tlslbl4.Visible = false;
        }
        private void MyFrom_KeyDown(object sender, KeyEventArgs e) {
            // The shortcut keys call the handlers only while the matching button is enabled and
            // visible.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }
        private void btnF8_Click(object sender, EventArgs e) {
            DataTable dt = GetList();
            // No file is produced when the query returns no rows.
            if (dt.Rows.Count <= 0) return;
            XlsxExporter.DoExportBaoCao("S10F_BC_THChiPhiCuaDN.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e) {
            // Redrawing is off while the new rows are bound and formatted, then turned back on.
            try {
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            } catch (Exception ex) {
                // Errors from the query or from binding are shown in a message instead of being
                // raised.
                Views.Msg.CommonError(ex);
            }
        }

        #region Method
        private void LoadData() {
            // aaInsertRowNull is set before the data source is assigned, so it takes effect when
            // the list is loaded.
            cboMaPhi.aaInsertRowNull = true;
            cboMaPhi.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_ChiPhi();
        }
        private DataTable GetList() {
            // The dates, the code (which may be empty) and lg all go as NVarChar.
            return Db.ProcReturnTable("S10S_BC_THChiPhiCuaDN",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@MaPhi", SqlDbType.NVarChar, cboMaPhi.SelectedValue,
                "@lang", SqlDbType.NVarChar, lg);
        }
        /// <summary>
        /// Xét cách Format của grd
        /// </summary>
        private void FormatGrid() {
            // The layout saved under this key is the one written by the aaSaveFormatGrids handler.
            g.SetFormatGrid("S10F_BC_THChiPhiCuaDN.g", 3);
        }
   
        /// <summary>
        /// In báo cáo
        /// </summary>
        private void PrintBC() {
            // The DataSet holds dtInfo with the detail rows, dtFind with one row holding the date
            // range and ThamSo with the date and number formats. There is no try/catch here, so
            // errors leave through the F9 handler.
            DataTable lst = GetList();
            DataTable dt = new DataTable();
            DataSet Data = new DataSet();
            lst.TableName = "dtInfo";
            DataUtil.AddColumn(dt, "TuNgay", Type.GetType("System.DateTime"));
            DataUtil.AddColumn(dt, "DenNgay", Type.GetType("System.DateTime"));
            DataRow r = dt.NewRow();
            r["TuNgay"] = dtpTuNgay.Value;
            r["DenNgay"] = dtpDenNgay.Value;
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
            // "S10F_BC_THChiPhiCuaDN" picks the report layout that the three named tables are
            // bound to.
            var view = new POSReport.frmReport(Data, "S10F_BC_THChiPhiCuaDN", "", "");
            view.Show();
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
        /// InitializeComponent never assigns this, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_THChiPhiCuaDN));
            this.cboMaPhi = new PrineVo.AdalineComboBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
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
            this.pnlFilter.Controls.Add(this.cboMaPhi);
            this.pnlFilter.Location = new System.Drawing.Point(0, 92);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // 
            // cboMaPhi
            // 
            this.cboMaPhi.aaCodeWidth = 100;
            this.cboMaPhi.aaLabel = "Mã phí";
            this.cboMaPhi.aaLabelWidth = 100;
            this.cboMaPhi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaPhi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaPhi.Location = new System.Drawing.Point(163, 28);
            this.cboMaPhi.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaPhi.Name = "cboMaPhi";
            this.cboMaPhi.Size = new System.Drawing.Size(451, 25);
            this.cboMaPhi.TabIndex = 101;
            // 
            // S10F_BC_THChiPhiCuaDN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_THChiPhiCuaDN";
            this.Text = "S10F_BC_THChiPhiCuaDN";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_THChiPhiCuaDN_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_THChiPhiCuaDN_Load);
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
        #endregion
    }
}
