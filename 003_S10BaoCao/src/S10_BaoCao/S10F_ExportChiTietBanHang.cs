/*
 * An export screen built on AdalineFormBangKe that loads sale-detail rows from stored procedure
 * S10S_ExportChiTietHoaDonBanHang for a date range and language. F6 shows the rows in the grid and
 * F8 writes them to an xlsx file. Both actions call GetList again, and the grid layout is saved
 * and restored under "S10F_ExportChiTietBanHang.g".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PrineVo;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using PrineVo.Views;
using MetroFramework.Controls;

namespace S10_BaoCao
{
    public class S10F_ExportChiTietBanHang : AdalineFormBangKe
    {
        private void S10F_ExportChiTietBanHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_ExportChiTietBanHang.g");
        }

        private void S10F_ExportChiTietBanHang_Load(object sender, EventArgs e)
        {
            // The filter panel is toggled on load, and both dates start at the current time, so
            // the default range is today.
            pnlFilter.Toggle();
            UISetting.SetControl(this);
            dtpTuNgay.Value = DateTime.Now;
            dtpDenNgay.Value = DateTime.Now;
        }
        #region Generated Code
        //Generated Code

        //required by the Designer
        private System.ComponentModel.IContainer components = null;

        public S10F_ExportChiTietBanHang()
        {
            InitializeComponent();

            tlslbl4.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_ExportChiTietBanHang));
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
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
            this.pnlFilter.Location = new System.Drawing.Point(0, 98);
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
            // S10F_ExportChiTietBanHang
            // 
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_ExportChiTietBanHang";
            this.Text = "S10F_ExportChiTietBanHang";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_ExportChiTietBanHang_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_ExportChiTietBanHang_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.pnlToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Event Handler
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key works only while its button is enabled and visible; the handlers get null
            // arguments.
            if ((e.KeyCode == Keys.F8) && (btnF8.Enabled & btnF8.Visible)) btnF8_Click(null, null);
            if ((e.KeyCode == Keys.F6) && (btnF6.Enabled & btnF6.Visible)) btnF6_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dtExport = GetList();
            // When the procedure returns no rows, no export file is produced.
            if (dtExport.Rows.Count == 0)
                return;
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_ExportChiTietBanHang.xlsx", dtExport, dtpTuNgay.Value, dtpDenNgay.Value);
        }
        #endregion
        #region Private method
        /// <summary>
        /// Unlike the other screen, this handler has no try/catch around the query, so a failing
        /// call is not handled here.
        /// </summary>
        private void btnF6_Click(object sender, EventArgs e)
        {
            g.Redraw = false;
            g.DataSource = GetList();
            FormatGrid();
            g.Redraw = true;
        }

        private DataTable GetList()
        {
            // Only the date range and the inherited language value lg are sent, so this export has
            // no customer, product or time filters.
            return Db.ProcReturnTable("S10S_ExportChiTietHoaDonBanHang"
                , new object[]
                    { "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                     "@DenNgay",SqlDbType.NVarChar, dtpDenNgay.SqlValue ,
                     "@lang",SqlDbType.NVarChar, lg 
                    });
        }

        /// <summary>
        /// Reapplies the layout saved by the aaSaveFormatGrids handler under the same key. No
        /// subtotals are set up here.
        /// </summary>
        private void FormatGrid()
        {
            //Format cột grid
            g.SetFormatGrid("S10F_ExportChiTietBanHang.g", 3);
        }
        #endregion
    }
}
