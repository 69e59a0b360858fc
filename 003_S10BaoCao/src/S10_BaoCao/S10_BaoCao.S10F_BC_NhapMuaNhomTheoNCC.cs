/*
 * Shows a grid report filled by the stored procedure S10S_BC_NhapMuaNhomTheoNCC, filtered by a
 * date range and three combo boxes that are loaded from BillDanhMuc when the form loads. F6 binds
 * the result to the grid g, and FormatGrid then adds subtotal rows grouped by MaKH. F8 exports to
 * an xlsx file and F9 opens frmReport. Each of the three actions calls GetList again, so none
 * depends on an earlier F6, and each reads the filter controls as they are at that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using POSReport;
using S00_DanhMuc;

namespace S10_BaoCao
{
    public class S10F_BC_NhapMuaNhomTheoNCC : AdalineFormBangKe
    {
        private System.ComponentModel.IContainer components = null;

        public S10F_BC_NhapMuaNhomTheoNCC()
        {
            InitializeComponent();
            tlslbl4.Visible = false;
        }

        /// <summary>
        /// A key is forwarded only when its button is both enabled and visible, so a hidden or
        /// disabled action cannot be reached from the keyboard. The handlers get a null sender and
        /// null args, which none of them reads.
        /// </summary>
        void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
                btnF9_Click(null, null);
        }
        private void S10F_BC_NhapMuaNhomTheoNCC_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_NhapMuaNhomTheoNCC.g");
        }
        #region Events

        /// <summary>
        /// Exports a fresh query result rather than what the grid shows, so the subtotal rows added
        /// by FormatGrid are not in the file. An empty result returns before any file is written.
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dtExport = this.GetList();
            if (dtExport.Rows.Count == 0) return;

            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_NhapMuaNhomTheoNCC.xlsx", dtExport, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw is off while the grid is bound and while FormatGrid inserts subtotal rows
                // and sets merging, so the grid repaints once when it is turned back on.
                g.Redraw = false;
                g.DataSource = GetList();
                this.FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        #region Functions
        private AdalineComboBox cboMaKH;
        private AdalineComboBox cboMaKho;
        private AdalineComboBox cboMaHang;

        private void S10F_BC_NhapMuaNhomTheoNCC_Load(object sender, EventArgs e)
        {
            LoadData();
            PrineVo.UISetting.SetControl(this);
        }

        private void LoadData()
        {
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_NhaCungCap();

            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();

            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa_NVL();
        }

        private DataTable GetList()
        {
            // Every argument is passed as NVarChar, including the dates, which go as SqlValue, and
            // the language, which goes as lg.
            DataTable dt = Db.ProcReturnTable("S10S_BC_NhapMuaNhomTheoNCC",
                                              "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                                              "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                                              "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
                                              "@MaKho", SqlDbType.NVarChar, cboMaKho.SelectedValue,
                                              "@MaHang", SqlDbType.NVarChar, cboMaHang.SelectedValue,
                                              "@lang", SqlDbType.NVarChar, lg);
            return dt;
        }
        private void FormatGrid()
        {
            try
            {
                g.SetFormatGrid("S10F_BC_NhapMuaNhomTheoNCC.g", 3);

                // Adds one subtotal row per MaKH group, summing ChiPhi and ThanhTien. The node
                // rows exist only after LoadSubTotals, so the labelling loop below must run after
                // it.
                g.SubTotalSumOn("MaHang", "MaHang", new List<string>() { "MaKH" }, new List<string>() { "ChiPhi", "ThanhTien" });
                g.LoadSubTotals();
                g.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
                for (int c = g.Cols.Fixed; c <= g.Cols.Count - 1; c++)
                {
                    g.Cols[c].AllowMerging = true;
                }
                for (int r = g.Rows.Fixed; r <= g.Rows.Count - 1; r++)
                {
                    // A node row is followed by the first detail row of its group, so the TenKH
                    // read from row r + 1 labels the subtotal row through its TenHang cell.
                    if (g.Rows[r].IsNode)
                        g[r, "TenHang"] = g[r + 1, "TenKH"];
                }
            }
            catch (Exception ex)
            {
                // Formatting errors are only logged, so the caller still turns Redraw back on and
                // the bound data stays on screen.
                Msg.LogError(ex);
            }

        }
        /// <summary>
        /// Runs the query again and builds three named tables: the result as dtInfo, a one-row
        /// dtFind holding the date range as DateTime values, and a one-row ThamSo holding the
        /// system date and number formats. These go to frmReport in one DataSet.
        /// </summary>
        void PrintBC()
        {
            try
            {
                DataTable dtInfo = GetList();
                DataTable dtFind = new DataTable();
                DataSet ds = new DataSet();
                dtInfo.TableName = "dtInfo";

                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));

                DataRow r1 = dtFind.NewRow();
                r1["TuNgay"] = dtpTuNgay.Value;
                r1["DenNgay"] = dtpDenNgay.Value;
                dtFind.Rows.Add(r1);
                dtFind.TableName = "dtFind";

                DataTable dtTs = new DataTable();
                DataUtil.AddColumn(dtTs, "FormatDate", null);
                DataUtil.AddColumn(dtTs, "FormatNumReport", null);

                DataRow r2 = dtTs.NewRow();
                r2["FormatDate"] = ThamSoHeThong.FormatDate;
                r2["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtTs.Rows.Add(r2);
                dtTs.TableName = "ThamSo";

                ds.Tables.Add(dtInfo);
                ds.Tables.Add(dtFind);
                ds.Tables.Add(dtTs);
                var r = new frmReport(ds, "S10F_BC_NhapMuaNhomTheoNCC");
                r.Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_NhapMuaNhomTheoNCC));
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.cboMaKho = new PrineVo.AdalineComboBox();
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
            this.pnlFilter.Controls.Add(this.cboMaKho);
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Controls.Add(this.cboMaKH);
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
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Location = new System.Drawing.Point(335, 24);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 100;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Mã hàng";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Location = new System.Drawing.Point(335, 54);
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
            this.cboMaKho.Location = new System.Drawing.Point(335, 84);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(451, 25);
            this.cboMaKho.TabIndex = 100;
            // 
            // S10F_BC_NhapMuaNhomTheoNCC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_NhapMuaNhomTheoNCC";
            this.Text = "S10F_BC_NhapMuaNhomTheoNCC";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_NhapMuaNhomTheoNCC_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_NhapMuaNhomTheoNCC_Load);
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
