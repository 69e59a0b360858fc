/*
 * Shows receivable debt per customer, subtotaled by customer group, for a date range and optional
 * customer and group filters. On Load, LoadData fills the two filter combos. The F6 button shows
 * the results in the grid, F8 exports them to an xlsx file and F9 opens them in a report viewer.
 * Each of these calls GetList again, so each one runs the stored procedure with the filter values
 * current at that moment. Double-clicking a customer row opens the detail form for that customer
 * over the same dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo.Views;
using PrineVo;
using POSReport;
using S00_DanhMuc;

namespace S10_BaoCao
{
    public class S10F_BC_CongNoPhaiThuTheoNhomKH : AdalineFormBangKe
    {

        private AdalineComboBox cboMaKH;
        private AdalineComboBox cboNhomKH;

        private void S10F_BC_CongNoPhaiThuTheoNhomKH_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // This key must match the one FormatGrid passes to SetFormatGrid, or the saved layout
            // will not be loaded again.
            g.SaveFormatGrid("S10F_BC_CongNoPhaiThuTheoNhomKH.g");
        }

        private void S10F_BC_CongNoPhaiThuTheoNhomKH_Load(object sender, EventArgs e)
        {
            // The combos are given their data before UISetting.SetControl runs over the form.
            LoadData();
            UISetting.SetControl(this);
        }
        #region khoi tao
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
		/// Constructor
		/// </summary>
		public S10F_BC_CongNoPhaiThuTheoNhomKH() : base()
		{
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            tlslbl4.Visible = false;
		}
            

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A hotkey acts only while its button is both enabled and visible. Hiding a button
            // therefore also turns off its key. The handlers ignore sender and args, so passing
            // null is fine.
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }
        #endregion

		#region event
        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dtbData = GetList();
            // When the procedure returns no rows, nothing is exported.
            if (dtbData.Rows.Count <= 0) return;
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_CongNoPhaiThuTheoNhomKH.xlsx", dtbData, dtpTuNgay.Value, dtpDenNgay.Value, null);
        }

		#region
        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Painting is paused while the data source is replaced and the subtotals and
                // merges are built.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid();

            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
       
        #endregion
        #region Phương thức
        /// <summary>
        /// Lấy dữ liệu cho combo khách hàng và nhóm khách hàng
        /// </summary>
        private void LoadData()
        {
            // The null-row flag is set on each combo before its data source is assigned.
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();
            cboNhomKH.aaInsertRowNull = true;
            cboNhomKH.aaDataSource = BillDanhMuc.GetCodeName_NhomKH();
        }
        /// <summary>
        /// Lấy danh sách theo nhóm khách hàng
        /// </summary>
        private DataTable GetList()
        {
            // Every parameter is sent as NVarChar, including the dates, which come from each
            // picker's SqlValue. lg passes the UI language.
            return Db.ProcReturnTable("S10S_BC_CongNoPhaiThuTheoNhomKH",
                                         "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                                         "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                                         "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
                                         "@NhomKH", SqlDbType.NVarChar, cboNhomKH.SelectedValue,
                                         "@lang", SqlDbType.NVarChar, lg);
        }
        /// <summary>
        /// Trạng thái grid
        /// </summary>
        private void FormatGrid()
        {
            try
            {
                // Restores the layout saved by the aaSaveFormatGrids handler under the same key.
                g.SetFormatGrid("S10F_BC_CongNoPhaiThuTheoNhomKH.g", 3);
                // The group code and name are hidden as columns because the grouping shows up in
                // the subtotal rows instead.
                g.Cols["MaNhom"].Visible = false;
                g.Cols["TenNhom"].Visible = false;
                // Adds a subtotal node for each MaNhom value that sums DuDK, PSTang, PSGiam and
                // DuCK.
                g.SubTotalSumOn("MaKH", "MaKH", new List<string> { "MaNhom" }, new List<string> { "DuDK", "PSTang", "PSGiam", "DuCK" });
                g.LoadSubTotals();
                // With RestrictCols, merging happens only in columns whose AllowMerging is true,
                // so the loop below enables it on every non-fixed column.
                g.AllowMerging = AllowMergingEnum.RestrictCols;
                for (int i = g.Cols.Fixed; i <= g.Cols.Count - 1; i++)
                {
                    g.Cols[i].AllowMerging = true;
                }
                // Each subtotal node row shows, in TenKH, the group name taken from the row just
                // below it. For example, a node at row 5 takes row 6's value. This relies on a
                // data row following each node.
                for (int tb = g.Rows.Fixed; tb <= g.Rows.Count - 1; tb++)
                {
                    if (g.Rows[tb].IsNode) g[tb, "TenKH"] = g[tb + 1, "TenNHom"];
                }
            }
            catch (Exception ex)
            {
                // Formatting errors are logged but not shown, so the bound data still appears.
                Msg.LogError(ex);
            }
        }
        /// <summary>
        /// In báo cáo
        /// </summary>
        private void PrintBC()
        {
            try
            {
                DataTable dtbData = GetList();
                DataTable dtbFind = new DataTable();
                DataSet ds = new DataSet();
                // The report receives three named tables: dtInfo holds the data rows, while dtFind
                // and ThamSo each hold a single row.
                dtbData.TableName = "dtInfo";

                // dtFind carries the chosen date range to the report.
                DataUtil.AddColumn(dtbFind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtbFind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow rowInsert = dtbFind.NewRow();
                rowInsert["TuNgay"] = dtpTuNgay.Value;
                rowInsert["DenNgay"] = dtpDenNgay.Value;
                dtbFind.Rows.Add(rowInsert);
                dtbFind.TableName = "dtFind";

                DataTable dtbExcel = new DataTable();
                // ThamSo carries the system date and number formats, so the report formats its
                // values the same way as the rest of the application.
                DataUtil.AddColumn(dtbExcel, "FormatDate", null);
                DataUtil.AddColumn(dtbExcel, "FormatNumReport", null);
                DataRow rowInsert1 = dtbExcel.NewRow();
                rowInsert1["FormatDate"] = ThamSoHeThong.FormatDate;
                rowInsert1["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtbExcel.Rows.Add(rowInsert1);
                dtbExcel.TableName = "ThamSo";

                ds.Tables.Add(dtbData);
                ds.Tables.Add(dtbFind);
                ds.Tables.Add(dtbExcel);
                new frmReport(ds, "S10F_BC_CongNoPhaiThuTheoNhomKH", "", "").Show();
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
                // Subtotal node rows have no single customer, so double-clicking one does nothing.
                if (g == null || g.Rows[g.Row].IsNode) return;
                PrineVo.Views.Forms.Show(
                    new S10F_BC_CongNoPhaiThuChiTiet(Convert.ToString(g[g.Row, "MaKH"]), dtpTuNgay.Value, dtpDenNgay.Value));
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Wires the F6, F8 and F9 buttons, the grid double-click, Load, KeyDown and the
        /// layout-save event to the handlers above. It also hides F2, F3 and F5.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_CongNoPhaiThuTheoNhomKH));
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
            this.pnlFilter.Location = new System.Drawing.Point(0, 103);
            // 
            // txtTimKiem
            // 
            // 
            // 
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
            this.cboMaKH.Location = new System.Drawing.Point(100, 25);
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
            this.cboNhomKH.Location = new System.Drawing.Point(100, 49);
            this.cboNhomKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNhomKH.Name = "cboNhomKH";
            this.cboNhomKH.Size = new System.Drawing.Size(451, 25);
            this.cboNhomKH.TabIndex = 101;
            // 
            // S10F_BC_CongNoPhaiThuTheoNhomKH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_CongNoPhaiThuTheoNhomKH";
            this.Text = "S10F_BC_CongNoPhaiThuTheoNhomKH";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_CongNoPhaiThuTheoNhomKH_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_CongNoPhaiThuTheoNhomKH_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.lblLine, 0);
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
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
