/*
 * Shows a stock report per item from BillBaoCao.S10S_BC_NhapXuatTon, filtered by a date range, a
 * warehouse code, an item code and the chkCoCK checkbox. F6 copies the dates and codes into
 * fields, runs the query into dtDuLieu and binds a copy of it, dtFind, to the grid, where
 * FormatGrid adds subtotals by NhomHang. F8 reruns F6 and then exports dtDuLieu. F9 prints
 * dtDuLieu with the fields saved by the last F6 and does not query again. Double-clicking a row
 * opens S10F_BC_TheKho for that row's MaHang.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using S00_DanhMuc;
using PrineVo;
using PrineVo.Views;
using POSReport;
using SydaraExport;

namespace S10_BaoCao
{
    public class S10F_BC_NhapXuatTon : AdalineFormBangKe
    {
        private System.ComponentModel.IContainer components = null;

        public S10F_BC_NhapXuatTon()
        {
            InitializeComponent();
            tlslbl4.Visible = false;
        }

        #region Events
        void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
                btnF9_Click(null, null);
        }
        private void S10F_BC_NhapXuatTon_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_NhapXuatTon.g");
        }
        #endregion

        #region Events

        private void btnF8_Click(object sender, EventArgs e)
        {
            // Refreshes first, so the file matches the current filters. dtDuLieu stays null when
            // no query has ever succeeded, and an empty result writes no file.
            btnF6_Click(sender, e);
            if (dtDuLieu == null || dtDuLieu.Rows.Count <= 0) return;

            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_NhapXuatTon.xlsx", dtDuLieu, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter values are snapshotted here, and GetList and PrintBC read these
                // fields rather than the controls, so changing a combo has no effect until the
                // next F6. chkCoCK is not snapshotted; GetList reads it live.
                dTuNgay = dtpTuNgay.Value;
                dDenNgay = dtpDenNgay.Value;
                strMaHang = Convert.ToString(cboMaHang.aaValueCode);
                strMaKho = Convert.ToString(cboMaKho.aaValueCode);
                dtDuLieu = GetList();
                // The grid gets a copy, which leaves dtDuLieu as returned by the query for export
                // and printing.
                dtFind = dtDuLieu.Copy();
                this.DoDLVaoLuoi();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        /// <summary>
        /// These are the filter snapshot and the result tables set by btnF6_Click. Before the first
        /// F6 they hold default values and null.
        /// </summary>
        DateTime dTuNgay;
        DateTime dDenNgay;
        string strMaHang;
        string strMaKho;
        DataTable dtFind;
        DataTable dtDuLieu;
        private AdalineComboBox cboMaHang;
        private AdalineComboBox cboMaKho;
        private CheckBox chkCoCK;
        private void S10F_BC_NhapXuatTon_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
        }

        private void LoadData()
        {
            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();
            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa_NVL();
        }

        private DataTable GetList()
        {
            return BillBaoCao.S10S_BC_NhapXuatTon(strMaKho, strMaHang, chkCoCK.Checked, dTuNgay, dDenNgay);
        }

        private void FormatGrid()
        {
            try
            {
                g.SetFormatGrid("S10F_BC_NhapXuatTon.g", 3);


                // Adds one subtotal row per NhomHang group, summing twelve quantity and amount
                // columns. The node rows exist only after LoadSubTotals, so the labelling loop
                // must follow it.
                g.SubTotalSumOn("MaHang", "MaHang", new List<string>() { "NhomHang" },
                                new List<string>()
                                    {
                                        "SLDK", "TienDK", "SLNhap", "TienNhap", "SLXuat", "TienXuat", "SLTon", "TienTon",
                                        "SLNhapKK", "TienNhapKK", "SLXuatKK", "TienXuatKK"
                                    });
                g.LoadSubTotals();


                g.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
                for (int c = g.Cols.Fixed; c <= g.Cols.Count - 1; c++)
                {
                    g.Cols[c].AllowMerging = true;
                }
                for (int r = g.Rows.Fixed; r <= g.Rows.Count - 1; r++)
                {
                    // The TenNhom value from the row after the node, which is its group's first
                    // detail row, labels the subtotal row.
                    if (g.Rows[r].IsNode)
                        g[r, "TenHang"] = g[r + 1, "TenNhom"];
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }

        }
        private void DoDLVaoLuoi()
        {
            try
            {
                g.Redraw = false;
                g.DataSource = dtFind;
                this.FormatGrid();
                g.Redraw = true;
                // Editing starts only when the copy has rows.
                if (dtFind.Rows.Count > 0)
                    g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        void PrintBC()
        {
            try
            {
                // Prints the last F6 result and its filter snapshot, not the current values of the
                // controls.
                DataSet ds = BillBaoCao.S10S_BC_NhapXuatTon_GetDs(dtDuLieu, strMaKho, dTuNgay, dDenNgay);
                var r = new frmReport(ds, "S10F_BC_NhapXuatTon");
                r.Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (g == null) return;

                // The item code comes from the current grid row and the dates come from the F6
                // snapshot, but the warehouse code is read live from cboMaKho rather than from
                // strMaKho.
                Forms.Show(new S10F_BC_TheKho(Convert.ToString(g[g.Row, "MaHang"]), dTuNgay, dDenNgay, Convert.ToString(cboMaKho.aaValueCode)));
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_NhapXuatTon));
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.chkCoCK = new System.Windows.Forms.CheckBox();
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
            this.pnlFilter.Controls.Add(this.chkCoCK);
            this.pnlFilter.Controls.Add(this.cboMaKho);
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Location = new System.Drawing.Point(0, 93);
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
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Mã hàng";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Location = new System.Drawing.Point(335, 24);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(451, 25);
            this.cboMaHang.TabIndex = 100;
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Mã kho";
            this.cboMaKho.aaLabelWidth = 100;
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Location = new System.Drawing.Point(335, 54);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(451, 25);
            this.cboMaKho.TabIndex = 100;
            // 
            // chkCoCK
            // 
            this.chkCoCK.AutoSize = true;
            this.chkCoCK.Checked = true;
            this.chkCoCK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCoCK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkCoCK.Location = new System.Drawing.Point(349, 90);
            this.chkCoCK.Name = "chkCoCK";
            this.chkCoCK.Size = new System.Drawing.Size(204, 21);
            this.chkCoCK.TabIndex = 101;
            this.chkCoCK.Text = "Có lấy trong phiếu chuyển kho";
            this.chkCoCK.UseVisualStyleBackColor = true;
            // 
            // S10F_BC_NhapXuatTon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_NhapXuatTon";
            this.Text = "S10F_BC_NhapXuatTon";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_NhapXuatTon_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_NhapXuatTon_Load);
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
    }
}
