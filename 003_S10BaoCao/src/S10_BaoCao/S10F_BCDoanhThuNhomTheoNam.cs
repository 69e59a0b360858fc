/*
 * Lets the user pick a year range with two numeric selectors and shows, exports or prints the
 * result of a stored procedure for that range. InitializeComponent hides the inherited date
 * pickers and cbcTime and places the year selectors in pnlFilter. Load fixes the summed columns
 * once. F6 binds a fresh query to g, while F8 and F9 each run the query again on their own.
 * Printing adds a ThamSo table carrying the system date and number formats.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using POSReport;

namespace S10_BaoCao
{
    public class S10F_BCDoanhThuNhomTheoNam : AdalineFormBangKe
    {
        private NumericUpDown numNam01;
        private Label lbltunam;
        private Label lblDenNam;
        private NumericUpDown numNam02;
        private void S10F_BCDoanhThuNhomTheoNam_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BCDoanhThuNhomTheoNam.g");
        }

        private void S10F_BCDoanhThuNhomTheoNam_Load(object sender, EventArgs e)
        {
            UISetting.SetControl(this);
            // The summed columns are fixed names, so they must match the column names the
            // procedure returns.
            g.GrantTotalSumOn("TienHang", "TienThue", "TienCK", "PhiPhucVu", "TongTien");
        }

        private IContainer components = null;

        public S10F_BCDoanhThuNhomTheoNam()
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
            // Export queries again rather than reading g. An empty result returns silently with no
            // file written.
            DataTable dt = GetList();
            if (dt.Rows.Count <= 0)
            {
                return;
            }
            // The exporter receives the values of the date pickers, which InitializeComponent
            // hides, not the chosen years.
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BCDoanhThuNhomTheoNam.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception exception)
            {
                // Errors from the query or from binding are shown through Msg.CommonError.
                Msg.CommonError(exception);
            }
        }

        private DataTable GetList()
        {
            // NumericUpDown.Value is a decimal, and it is sent as SqlDbType.Int.
            return Db.ProcReturnTable("S10S_BCDoanhThuNhomTheoNam",
                            "@TuNam", SqlDbType.Int, numNam01.Value,
                            "@DenNam", SqlDbType.Int, numNam02.Value);
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S10F_BCDoanhThuNhomTheoNam.g", 3);
        }

        private void PrintBC()
        {
            try
            {
                DataTable oinfo = GetList();
                DataTable ofind = new DataTable();
                DataSet dsBaoCao = new DataSet();

                oinfo.TableName = "dtInfo";

                // The dtFind row is added without setting either date column, so both hold DBNull.
                DataUtil.AddColumn(ofind, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(ofind, "DenNgay", Type.GetType("System.DateTime"));
                DataRow dr = ofind.NewRow();
                ofind.Rows.Add(dr);
                ofind.TableName = "dtFind"; 
                
                // ThamSoHeThong.FormatDate and FormatNumReport go to the report in a one-row table
                // named ThamSo, alongside dtInfo and dtFind.
                DataTable odtThamSo = new DataTable();
                DataUtil.AddColumn(odtThamSo, "FormatDate");
                DataUtil.AddColumn(odtThamSo, "FormatNumReport");
                DataRow drTS = odtThamSo.NewRow();
                drTS["FormatDate"] = ThamSoHeThong.FormatDate;
                drTS["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                odtThamSo.Rows.Add(drTS);
                odtThamSo.TableName = "ThamSo";

                dsBaoCao.Tables.Add(oinfo);
                dsBaoCao.Tables.Add(ofind);
                dsBaoCao.Tables.Add(odtThamSo);

                frmReport ofrmRp = new POSReport.frmReport(dsBaoCao, "S10F_BCDoanhThuNhomTheoNam", "", "");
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

        /// <summary>
        /// Besides the inherited layout, this creates the two year selectors and their labels
        /// inside pnlFilter. It also hides both date pickers and cbcTime, so the year range is the
        /// only visible filter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(S10F_BCDoanhThuNhomTheoNam));
            this.numNam01 = new System.Windows.Forms.NumericUpDown();
            this.lbltunam = new System.Windows.Forms.Label();
            this.numNam02 = new System.Windows.Forms.NumericUpDown();
            this.lblDenNam = new System.Windows.Forms.Label();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNam01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNam02)).BeginInit();
            this.SuspendLayout();
            // btnF6
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // btnF9
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // btnF8
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // btnF2
            this.btnF2.Visible = false;
            // btnF3
            this.btnF3.Visible = false;
            // g
            this.g.Rows.DefaultSize = 20;
            // btnF5
            this.btnF5.Visible = false;
            // dtpDenNgay
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpDenNgay.Visible = false;
            // dtpTuNgay
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpTuNgay.Visible = false;
            // cbcTime
            this.cbcTime.Visible = false;
            // pnlFilter
            this.pnlFilter.Controls.Add(this.lblDenNam);
            this.pnlFilter.Controls.Add(this.lbltunam);
            this.pnlFilter.Controls.Add(this.numNam02);
            this.pnlFilter.Controls.Add(this.numNam01);
            this.pnlFilter.Location = new System.Drawing.Point(0, 98);
            // txtTimKiem
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // numNam01
            this.numNam01.Font = new System.Drawing.Font("Arial", 9.75F);
            this.numNam01.Location = new System.Drawing.Point(656, 16);
            this.numNam01.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numNam01.Minimum = new decimal(new int[] {
            1970,
            0,
            0,
            0});
            this.numNam01.Name = "numNam01";
            this.numNam01.Size = new System.Drawing.Size(120, 22);
            this.numNam01.TabIndex = 88;
            this.numNam01.Value = new decimal(new int[] {
            1970,
            0,
            0,
            0});
            // lbltunam
            this.lbltunam.AutoSize = true;
            this.lbltunam.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbltunam.Location = new System.Drawing.Point(597, 19);
            this.lbltunam.Name = "lbltunam";
            this.lbltunam.Size = new System.Drawing.Size(53, 16);
            this.lbltunam.TabIndex = 89;
            this.lbltunam.Text = "Từ năm";
            // numNam02
            this.numNam02.Font = new System.Drawing.Font("Arial", 9.75F);
            this.numNam02.Location = new System.Drawing.Point(656, 44);
            this.numNam02.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numNam02.Minimum = new decimal(new int[] {
            1970,
            0,
            0,
            0});
            this.numNam02.Name = "numNam02";
            this.numNam02.Size = new System.Drawing.Size(120, 22);
            this.numNam02.TabIndex = 88;
            this.numNam02.Value = new decimal(new int[] {
            1970,
            0,
            0,
            0});
            // lblDenNam
            this.lblDenNam.AutoSize = true;
            this.lblDenNam.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblDenNam.Location = new System.Drawing.Point(597, 47);
            this.lblDenNam.Name = "lblDenNam";
            this.lblDenNam.Size = new System.Drawing.Size(58, 16);
            this.lblDenNam.TabIndex = 89;
            this.lblDenNam.Text = "đến năm";
            // S10F_BCDoanhThuNhomTheoNam
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BCDoanhThuNhomTheoNam";
            this.Text = "S10F_BCDoanhThuNhomTheoNam";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BCDoanhThuNhomTheoNam_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BCDoanhThuNhomTheoNam_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.numNam01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNam02)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
