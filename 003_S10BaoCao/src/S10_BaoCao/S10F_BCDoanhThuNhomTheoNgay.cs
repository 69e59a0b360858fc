/*
 * Shows, exports and prints the result of BillBaoCao.S10F_BCDoanhThuNhomTheoNgay for a date range
 * that starts on day 1 of the current month and ends now. F6 keeps the query result in dtDuLieu,
 * records the dates used, and binds a copy of the result to g. F8 runs F6 first and exports
 * dtDuLieu. F9 does not query: it builds its DataSet from dtDuLieu and the recorded dates, so it
 * depends on an earlier F6 or F8.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using MetroFramework.Forms;
using POSReport;

namespace S10_BaoCao
{
    public class S10F_BCDoanhThuNhomTheoNgay : AdalineFormBangKe
    {
        /// <summary>
        /// These are set only inside GetList, so printing uses the dates of the last query rather
        /// than the current picker values.
        /// </summary>
        private DateTime dTuNgay, dDenNgay;
        /// <summary>
        /// This is a DataTable.Copy of dtDuLieu and is the table bound to g. Changes made through
        /// the grid therefore do not reach dtDuLieu, which is what export and print use.
        /// </summary>
        private DataTable dtFind;
        private void S10F_BCDoanhThuNhomTheoNgay_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BCDoanhThuNhomTheoNgay.g");
        }

        private void S10F_BCDoanhThuNhomTheoNgay_Load(object sender, EventArgs e)
        {
            pnlFilter.Toggle();
            UISetting.SetControl(this);
            g.GrantTotalSumOn("TienHang", "TienThue", "TienCK", "PhiPhucVu", "TongTien");
            // dtpDenNgay receives DateTime.Now, time of day included.
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDenNgay.Value = DateTime.Now;
        }

        private IContainer components = null;

        public S10F_BCDoanhThuNhomTheoNgay()
        {
            InitializeComponent();
            tlslbl4.Visible = false;
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            // Running F6 first makes the export reflect the current pickers. A null or empty
            // dtDuLieu stops the export with no file written.
            btnF6_Click(sender, e);
            if (dtDuLieu == null || dtDuLieu.Rows.Count <= 0)
            {
                return;
            }
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BCDoanhThuNhomTheoNgay.xlsx", dtDuLieu, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is stored first, then copied, and only the copy is bound.
                dtDuLieu = GetList();
                dtFind = dtDuLieu.Copy();
                DoDLVaoLuoi();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        DataTable dtDuLieu;
        private DataTable GetList()
        {
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            return BillBaoCao.S10F_BCDoanhThuNhomTheoNgay(dTuNgay, dDenNgay);
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S10F_BCDoanhThuNhomTheoNgay.g", 3);
        }

        private void DoDLVaoLuoi()
        {
            g.Redraw = false;
            g.DataSource = dtFind;
            FormatGrid();
            g.Redraw = true;
            // An empty result is still bound and formatted, but StartEdittingGrid is skipped.
            if (dtFind.Rows.Count <= 0)
            {
                return;
            }
            g.StartEdittingGrid(1, 1);
        }

        private void PrintBC()
        {
            try
            {
                // PrintBC passes dtDuLieu, dTuNgay and dDenNgay exactly as the last query left
                // them, so F6 or F8 must have run before F9.
                DataSet dsBaoCao = BillBaoCao.S10F_BCDoanhThuNhomTheoNgay_GetDs(dtDuLieu, dTuNgay, dDenNgay);
                                 
                frmReport ofrmRp = new POSReport.frmReport(dsBaoCao, "S10F_BCDoanhThuNhomTheoNgay", "", "");
                ofrmRp.Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BCDoanhThuNhomTheoNgay));
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            this.btnF2.Visible = false;
            this.btnF3.Visible = false;
            this.g.Rows.DefaultSize = 20;
            this.btnF5.Visible = false;
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.pnlFilter.Location = new System.Drawing.Point(0, 94);
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BCDoanhThuNhomTheoNgay";
            this.Text = "S10F_BCDoanhThuNhomTheoNgay";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BCDoanhThuNhomTheoNgay_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BCDoanhThuNhomTheoNgay_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF8, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnMoRong, 0);
            this.Controls.SetChildIndex(this.pnlToolbar, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.pnlToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
