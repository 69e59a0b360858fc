/*
 * Runs a stored procedure for the date range in dtpTuNgay and dtpDenNgay and shows, exports or
 * prints the result. F6 queries, binds the table to g and sets grand-total sums on every returned
 * column except STTu and NoiDung. F8 exports g as it currently stands without querying again. F9
 * runs the same query again and sends it, with the two picker values, to frmReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Common.ImportExport;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using POSReport;

namespace S10_BaoCao
{
    public class S10F_BCDoanhThuNgay : AdalineFormBangKe
    {
        /// <summary>
        /// The key passed here must match the one FormatGrid loads. If they differ, saved layouts
        /// are never picked up again.
        /// </summary>
        private void S10F_BCDoanhThuNgay_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BCDoanhThuNgay.g");
        }

        private void S10F_BCDoanhThuNgay_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
        }

        private IContainer components = null;

        public S10F_BCDoanhThuNgay()
        {
            InitializeComponent();
            tlslbl4.Visible = false;
        }

        /// <summary>
        /// Each key is checked on its own, and it fires only when its button is both enabled and
        /// visible. Hiding a button therefore also turns off its shortcut.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            // This exports whatever g holds from the last F6, so changing the dates without
            // pressing F6 exports the old result.
            ExportUtils.ExportXlsx(g);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            DoDLVaoLuoi();
        }

        private void LoadData()
        {
        }

        private DataTable GetList()
        {
            return Db.ProcReturnTable("S10S_BC_DoanhThuTheoNgay ", 
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@lang", SqlDbType.NVarChar, lg
                );
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S10F_BCDoanhThuNgay.g", 3);
        }

        private void DoDLVaoLuoi()
        {
            try
            {
                DataTable dt = GetList();
                // The columns to sum come from the returned table, not a fixed list. For columns
                // STTu, NoiDung, TienHang and TienThue, only TienHang and TienThue are summed, so
                // new procedure columns are summed automatically.
                g.GrandTotal("NoiDung");
                List<string> lstCols = new List<string>();
                foreach (DataColumn col in dt.Columns)
                {
                    if (StringUtils.Match(col.ColumnName, "STTu", "NoiDung") == false)
                    {
                        lstCols.Add(col.ColumnName);
                    }
                }
                g.GrantTotalSumOn(lstCols.ToArray());
                // Redraw is turned off while the data source and saved format are applied, then
                // turned back on.
                g.Redraw = false;
                g.DataSource = dt;
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception exception)
            {
                // Failures here are logged through Msg.LogError, while PrintBC reports its
                // failures through Msg.CommonError.
                Msg.LogError(exception);
            }
        }

        private void PrintBC()
        {
            try
            {
                // Printing runs the query again instead of reading g, so it follows the current
                // pickers even if F6 was not pressed.
                DataTable oinfo = GetList();
                DataTable ofind = new DataTable();
                DataSet dsBaoCao = new DataSet();

                oinfo.TableName = "dtInfo";

                // dtFind holds one row with the two picker values. frmReport receives the tables
                // under the names dtInfo and dtFind, so renaming them changes what it is given.
                DataUtil.AddColumn(ofind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(ofind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow dr = ofind.NewRow();
                dr["TuNgay"] = dtpTuNgay.Value;
                dr["DenNgay"] = dtpDenNgay.Value;
                ofind.Rows.Add(dr);
                ofind.TableName = "dtFind";

                dsBaoCao.Tables.Add(oinfo);
                dsBaoCao.Tables.Add(ofind);
                frmReport ofrmRp = new POSReport.frmReport(dsBaoCao, "S10F_BCDoanhThuNgay", "", "");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BCDoanhThuNgay));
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
            this.pnlFilter.Location = new System.Drawing.Point(0, 88);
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
            this.Name = "S10F_BCDoanhThuNgay";
            this.Text = "S10F_BCDoanhThuNgay";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BCDoanhThuNgay_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BCDoanhThuNgay_Load);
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
