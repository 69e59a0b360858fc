/*
 * Shows supplier payables per supplier, grouped by supplier group, for a date range. Load fills
 * the supplier and group combo boxes. F6 (button or key) runs the stored procedure with the dates,
 * the two combo selections and the language, then binds the result to the grid with per-group
 * subtotals. F8 exports and F9 prints. Each of these actions calls GetList again with the current
 * filter values rather than reusing what the grid shows. Double-clicking a detail row opens the
 * detail report for that supplier.
 */
using PrineVo.Views;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using PrineVo;
using C1.Win.C1FlexGrid;
using S00_DanhMuc;
using POSReport;

namespace S10_BaoCao
{
	/// <summary>
	/// Summary description for S10F_BC_CongNoPhaiTraTheoNhomNCC.
	/// </summary>
	public class S10F_BC_CongNoPhaiTraTheoNhomNCC : AdalineFormBangKe
	{
        private AdalineComboBox cboMaKH;
        private AdalineComboBox cboNhomKH;

        void S10F_BC_CongNoPhaiTraTheoNhomNCC_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_CongNoPhaiTraTheoNhomNCC.g");
        }
        void S10F_BC_CongNoPhaiTraTheoNhomNCC_Load(object sender, EventArgs e)
        {
            LoadData();
			UISetting.SetControl(this);
        }
        private System.ComponentModel.IContainer components = null;
        #region --   CAC HAM SU KIEN      --
 		/// <summary>Creates an instance of the S10F_BC_CongNoPhaiTraTheoNhomNCC class.</summary>
		public S10F_BC_CongNoPhaiTraTheoNhomNCC()
		{
			InitializeComponent();
            // Runs after InitializeComponent, so the designer setup cannot make the label visible
            // again.
            tlslbl4.Visible = false;
		}

        void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys only act when the matching button is enabled and visible. The handlers are
            // called with null sender and args, which none of them read.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dt = GetList();
            // An empty result ends here and no export file is written.
            if (dt.Rows.Count == 0) return;
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_CongNoPhaiTraTheoNhomNCC.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            DoDLVaoLuoi();
        }

        #endregion

        #region -- CAC HAM DUNG CHUNG --
        private void LoadData()
        {
            // The values selected in these two combos are sent to GetList as @MaKH and @NhomKH.
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_NhaCungCap();
            cboNhomKH.aaInsertRowNull = true;
            cboNhomKH.aaDataSource = BillDanhMuc.GetCodeName_NhomKH();
        }

        private DataTable GetList()
        {
            // Every parameter is passed as NVarChar, including the two dates taken from SqlValue.
            // F6, F8 and F9 each call this method anew.
            DataTable dt = Db.ProcReturnTable("S10S_BC_CongNoPhaiTraTheoNhomNCC",
                         "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                         "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                         "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
                         "@NhomKH", SqlDbType.NVarChar, cboNhomKH.SelectedValue,
                         "@lang", SqlDbType.NVarChar, this.lg);

            return dt;
        }

        private void FormatGrid()
        {
            try
            {
                // Uses the same key that aaSaveFormatGrids saves under, so a user's saved column
                // layout is restored on each load.
                g.SetFormatGrid("S10F_BC_CongNoPhaiTraTheoNhomNCC.g", 3);
                // Both columns stay in the data after being hidden. MaNhom is the grouping key for
                // the subtotals below, and TenNhom supplies the caption for the group rows.
                g.Cols["MaNhom"].Visible = false;
                g.Cols["TenNhom"].Visible = false;

                //- TinhSubTotal
                g.SubTotalSumOn("MaKH", "MaKH", new List<string>() { "MaNhom" }, new List<string>() { "DuDK", "PSTang", "PSGiam", "DuCK" });
                // Must follow SubTotalSumOn: subtotal rows for DuDK, PSTang, PSGiam and DuCK are
                // inserted per MaNhom group before the merging and captions below are applied.
                g.LoadSubTotals();
                g.AllowMerging = AllowMergingEnum.Spill;

                //- Cho phep ghep o nhom
                for (int i = g.Cols.Fixed; i <= g.Cols.Count - 1; ++i)
                {
                    // Starts at the first non-fixed column, so header columns keep their own merge
                    // setting.
                    g.Cols[i].AllowMerging = true;
                }

                //- Hien cua node
                for (int i = g.Rows.Fixed; i <= g.Rows.Count - 1; ++i)
                {
                    // A subtotal node row gets its caption from the row just below it, which is
                    // the first detail row of that group.
                    if (g.Rows[i].IsNode) g[i, "TenKH"] = g[i + 1, "TenNHom"];
                }
            }
            catch (Exception ex) { Msg.LoadDataError(ex); }
        }

        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw stays off while binding, subtotalling and merging, so the grid repaints
                // once instead of at every step.
                g.Redraw = false;
                DataTable dt = GetList();
                g.DataSource = (object)dt;
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1, '\0');
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void PrintBC()
        {
            try
            {
                // The report reads three named tables: dtInfo holds the query rows, dtFind holds a
                // single row with the date range, and ThamSo holds the date and number formats
                // from ThamSoHeThong.
                DataTable dtFind = new DataTable();
                DataSet ds = new DataSet();

                DataTable dt = GetList();
                dt.TableName = "dtInfo";

                DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow rFind = dtFind.NewRow();
                rFind["TuNgay"] = dtpTuNgay.Value;
                rFind["DenNgay"] = dtpDenNgay.Value;
                dtFind.Rows.Add(rFind);
                dtFind.TableName = "dtFind";

                DataTable dtCaiDat = new DataTable();
                DataUtil.AddColumn(dtCaiDat, "FormatDate");
                DataUtil.AddColumn(dtCaiDat, "FormatNumReport");
                DataRow rCaiDat = dtCaiDat.NewRow();
                rCaiDat["FormatDate"] = ThamSoHeThong.FormatDate;
                rCaiDat["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtCaiDat.Rows.Add(rCaiDat);
                dtCaiDat.TableName = "ThamSo";

                ds.Tables.Add(dt);
                ds.Tables.Add(dtFind);
                ds.Tables.Add(dtCaiDat);

                frmReport frm = new frmReport(ds, "S10F_BC_CongNoPhaiTraTheoNhomNCC", "", "");
                frm.Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Subtotal node rows have no single supplier, so double-clicking them does
                // nothing.
                if (g == null || g.Rows[g.Row].IsNode) return;
                // Passes the row's MaKH and the current picker dates, which may differ from the
                // dates used to load the grid.
                Forms.Show(new S10F_BC_CongNoPhaiTraChiTiet(Convert.ToString(g[g.Row, "MaKH"]), dtpTuNgay.Value, dtpDenNgay.Value));
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region --  Windows Form Designer generated code --
        /// <summary>
        /// Wires F6, F8 and F9 and the grid double-click, hides F2, F3 and F5, and adds both combos
        /// to the filter panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_CongNoPhaiTraTheoNhomNCC));
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboNhomKH = new PrineVo.AdalineComboBox();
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
            this.pnlFilter.Controls.Add(this.cboNhomKH);
            this.pnlFilter.Controls.Add(this.cboMaKH);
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
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Location = new System.Drawing.Point(162, 19);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 100;
            // 
            // cboNhomKH
            // 
            this.cboNhomKH.aaCodeWidth = 100;
            this.cboNhomKH.aaLabel = "Nhóm KH";
            this.cboNhomKH.aaLabelWidth = 100;
            this.cboNhomKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNhomKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomKH.Location = new System.Drawing.Point(162, 49);
            this.cboNhomKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNhomKH.Name = "cboNhomKH";
            this.cboNhomKH.Size = new System.Drawing.Size(451, 25);
            this.cboNhomKH.TabIndex = 100;
            // 
            // S10F_BC_CongNoPhaiTraTheoNhomNCC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_CongNoPhaiTraTheoNhomNCC";
            this.Text = "S10F_BC_CongNoPhaiTraTheoNhomNCC";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_CongNoPhaiTraTheoNhomNCC_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_CongNoPhaiTraTheoNhomNCC_Load);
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
