/*
 * A report screen built on AdalineFormBangKe that filters by date range, optional customer,
 * warehouse and product, and optionally an hour and minute window, then shows, exports or prints
 * the rows from stored procedure S10S_BC_TraMon. Load fills the filter combos first, so GetList
 * can read their selected values. GetList turns the current filters into one procedure call, and
 * F6 (grid with ID2 subtotals), F8 (xlsx export) and F9 (report window) each call it again, so
 * each action reflects the filters at the moment it runs. The F6, F8 and F9 keys reach the same
 * handlers as the buttons, and the grid layout is saved and restored under the key
 * "S10F_BC_TraMon.g".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PrineVo;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using PrineVo.Views;
using MetroFramework.Controls;
using S00_DanhMuc;

namespace S10_BaoCao
{
    public class S10F_BC_TraMon : AdalineFormBangKe
    {
        /// <summary>
        /// Hour and minute pickers for the optional time window; they stay disabled until
        /// chkTimKiemTheoGio is checked.
        /// </summary>
        private ComboBox cboPhutDen;
        private ComboBox cboGioDen;
        private ComboBox cboPhutTu;
        private ComboBox cboGioTu;
        private CheckBox chkTimKiemTheoGio;
        private AdalineComboBox cboMaKH;
        private AdalineComboBox cboMaKho;
        private AdalineComboBox cboMaHang;

        /// <summary>
        /// Uses the same key that FormatGrid passes to SetFormatGrid, so a saved column layout is
        /// the one restored on the next load.
        /// </summary>
        private void S10F_BC_TraMon_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_TraMon.g");
        }

        private void S10F_BC_TraMon_Load(object sender, EventArgs e)
        {
            // The combos are filled before UISetting.SetControl runs on the form.
            LoadData();
            UISetting.SetControl(this);
        }

        /// <summary>
        /// Keeps the four time pickers enabled exactly while the box is checked.
        /// </summary>
        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }
        #region Generated Code
        //Generated Code

        //required by the Designer
        private System.ComponentModel.IContainer components = null;

        public S10F_BC_TraMon()
        {
            InitializeComponent();

            // The inherited toolbar label tlslbl4 is hidden for this screen.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_TraMon));
            this.cboPhutDen = new System.Windows.Forms.ComboBox();
            this.cboGioDen = new System.Windows.Forms.ComboBox();
            this.cboPhutTu = new System.Windows.Forms.ComboBox();
            this.cboGioTu = new System.Windows.Forms.ComboBox();
            this.chkTimKiemTheoGio = new System.Windows.Forms.CheckBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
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
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Controls.Add(this.cboMaKho);
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Controls.Add(this.cboPhutDen);
            this.pnlFilter.Controls.Add(this.cboGioDen);
            this.pnlFilter.Controls.Add(this.cboPhutTu);
            this.pnlFilter.Controls.Add(this.cboGioTu);
            this.pnlFilter.Controls.Add(this.chkTimKiemTheoGio);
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
            // cboPhutDen
            // 
            this.cboPhutDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutDen.FormattingEnabled = true;
            this.cboPhutDen.Location = new System.Drawing.Point(269, 72);
            this.cboPhutDen.Name = "cboPhutDen";
            this.cboPhutDen.Size = new System.Drawing.Size(59, 24);
            this.cboPhutDen.TabIndex = 123;
            // 
            // cboGioDen
            // 
            this.cboGioDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioDen.FormattingEnabled = true;
            this.cboGioDen.Location = new System.Drawing.Point(200, 71);
            this.cboGioDen.Name = "cboGioDen";
            this.cboGioDen.Size = new System.Drawing.Size(63, 24);
            this.cboGioDen.TabIndex = 122;
            // 
            // cboPhutTu
            // 
            this.cboPhutTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutTu.FormattingEnabled = true;
            this.cboPhutTu.Location = new System.Drawing.Point(269, 41);
            this.cboPhutTu.Name = "cboPhutTu";
            this.cboPhutTu.Size = new System.Drawing.Size(59, 24);
            this.cboPhutTu.TabIndex = 121;
            // 
            // cboGioTu
            // 
            this.cboGioTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioTu.FormattingEnabled = true;
            this.cboGioTu.Location = new System.Drawing.Point(200, 41);
            this.cboGioTu.Name = "cboGioTu";
            this.cboGioTu.Size = new System.Drawing.Size(63, 24);
            this.cboGioTu.TabIndex = 120;
            // 
            // chkTimKiemTheoGio
            // 
            this.chkTimKiemTheoGio.AutoSize = true;
            this.chkTimKiemTheoGio.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTimKiemTheoGio.Location = new System.Drawing.Point(200, 16);
            this.chkTimKiemTheoGio.Name = "chkTimKiemTheoGio";
            this.chkTimKiemTheoGio.Size = new System.Drawing.Size(123, 19);
            this.chkTimKiemTheoGio.TabIndex = 124;
            this.chkTimKiemTheoGio.Text = "Tìm kiếm theo giờ";
            this.chkTimKiemTheoGio.UseVisualStyleBackColor = true;
            this.chkTimKiemTheoGio.CheckedChanged += new System.EventHandler(this.chkTimKiemTheoGio_CheckedChanged);
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Location = new System.Drawing.Point(381, 11);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 125;
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Kho hàng";
            this.cboMaKho.aaLabelWidth = 100;
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Location = new System.Drawing.Point(381, 45);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(451, 25);
            this.cboMaKho.TabIndex = 126;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hóa";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Location = new System.Drawing.Point(381, 76);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(451, 25);
            this.cboMaHang.TabIndex = 127;
            // 
            // S10F_BC_TraMon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_TraMon";
            this.Text = "S10F_BC_TraMon";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_TraMon_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_TraMon_Load);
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
        #region Event Handler
        /// <summary>
        /// A key acts only when its button is both enabled and visible. Handlers are called with
        /// null sender and args, so they must not use either.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F6) && (btnF6.Enabled & btnF6.Visible)) btnF6_Click(null, null);
            if ((e.KeyCode == Keys.F8) && (btnF8.Enabled & btnF8.Visible)) btnF8_Click(null, null);
            if ((e.KeyCode == Keys.F9) && (btnF9.Enabled & btnF9.Visible)) btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dtExport = GetList();
            // An empty result stops here, so no file is written for a query with no rows.
            if (dtExport.Rows.Count == 0)
                return;
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_TraMon.xlsx", dtExport, dtpTuNgay.Value, dtpDenNgay.Value);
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
        #region Private method
        private void LoadData()
        {
            // Each filter combo gets a null row, which lets the user leave customer, warehouse or
            // product unselected.
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();

            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();

            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa_ThanhPham();

            DataTable dtGioTu = new DataTable();
            DataUtil.AddColumn(dtGioTu, "Code");
            DataUtil.AddColumn(dtGioTu, "Name");

            DataTable dtPhutTu = new DataTable();
            DataUtil.AddColumn(dtPhutTu, "Code");
            DataUtil.AddColumn(dtPhutTu, "Name");

            // Builds 24 hour rows, 0 through 23, with Code and Name both set to the number as a
            // string.
            int i = 0;
            do {
                DataRow r = dtGioTu.NewRow();
                r["Code"] = i.ToString();
                r["Name"] = i.ToString();
                dtGioTu.Rows.Add(r);
                i++;
            } while (i <= 23);
            cboGioTu.DataSource = dtGioTu;
            cboGioTu.DisplayMember = "Name";     // DisplayMember property
            cboGioTu.ValueMember = "Code";     // ValueMember property

            // Copy gives the "to" combo its own table. Binding both combos to one DataTable would
            // share a currency manager, and picking a "from" hour would also move the "to" hour.
            cboGioDen.DataSource = dtGioTu.Copy();
            cboGioDen.DisplayMember = "Name";     // DisplayMember property
            cboGioDen.ValueMember = "Code";     // ValueMember property

            // Builds minute rows in steps of 5: 0, 5, ... 55, which is 12 rows. After 55 the
            // counter becomes 60 and the loop stops.
            i = 0;
            do {
                DataRow r = dtPhutTu.NewRow();
                r["Code"] = i.ToString();
                r["Name"] = i.ToString();
                dtPhutTu.Rows.Add(r);
                i = i + 5;
            } while (i <= 55);
            cboPhutTu.DataSource = dtPhutTu;
            cboPhutTu.ValueMember = "Code";     // ValueMember property
            cboPhutTu.DisplayMember = "Name";     // DisplayMember property

            cboPhutDen.DataSource = dtPhutTu.Copy();
            cboPhutDen.ValueMember = "Code";     // ValueMember property
            cboPhutDen.DisplayMember = "Name";     // DisplayMember property

            // Setting Checked to false does not raise CheckedChanged if the box is already
            // unchecked, so the pickers are disabled explicitly here.
            chkTimKiemTheoGio.Checked = false;
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }

        private DataTable GetList()
        {
            int GioTu = Convert.ToInt32(cboGioTu.SelectedValue);
            int PhutTu = Convert.ToInt32(cboPhutTu.SelectedValue);
            int GioDen = Convert.ToInt32(cboGioDen.SelectedValue);
            int PhutDen = Convert.ToInt32(cboPhutDen.SelectedValue);
            
            return Db.ProcReturnTable("S10S_BC_TraMon"
                , new object[]
                    { "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                     "@DenNgay",SqlDbType.NVarChar, dtpDenNgay.SqlValue ,
                     "@MaKH",SqlDbType.NVarChar, cboMaKH.SelectedValue ,
                     "@MaKho",SqlDbType.NVarChar, cboMaKho.SelectedValue ,
                     "@MaHang",SqlDbType.NVarChar, cboMaHang.SelectedValue ,
                     "@lang",SqlDbType.NVarChar, lg ,
                     "@TimKiemTheoGio", SqlDbType.BigInt, chkTimKiemTheoGio.Checked ,
                     "@GioTu", SqlDbType.Int, GioTu ,
                     "@PhutTu", SqlDbType.Int, PhutTu ,
                     "@GioDen", SqlDbType.Int, GioDen ,
                     "@PhutDen", SqlDbType.Int, PhutDen
                    });
        }

        private void FormatGrid()
        {
            try
            {
                //Format cột grid
                g.SetFormatGrid("S10F_BC_TraMon.g", 3);
                // Groups subtotals on ID2 and sums SoLuong and TongTien, so the procedure's result
                // must contain these columns.
                g.SubTotalSumOn("ID2", "ID2", new List<string> { "ID2" }, new List<string> { "SoLuong", "TongTien" });

                g.LoadSubTotals();
                // Cells may merge only in columns the grid allows.
                g.AllowMerging = AllowMergingEnum.RestrictCols;
            }
            catch (System.Exception ex)
            {
                // Formatting errors are reported and the grid keeps the data already bound to it.
                Msg.LoadDataError(ex);
            }
        }
        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw is switched off while the data is rebound and formatted, and switched on
                // again only after FormatGrid.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        private void PrintBC()
        {
            try
            {
                // The report gets three tables: dtInfo holds the query rows, dtFind holds a single
                // row with the date range, and ThamSo holds a single row with the system date and
                // number formats.
                DataTable dtPrint = new DataTable();
                DataSet dsPrint = new DataSet();

                DataTable dtInfo = GetList();
                dtInfo.TableName = "dtInfo";

                DataUtil.AddColumn(dtPrint, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dtPrint, "DenNgay", Type.GetType("System.DateTime"));
                DataRow rowFind = dtPrint.NewRow();
                rowFind["TuNgay"] = dtpTuNgay.Value;
                rowFind["DenNgay"] = dtpDenNgay.Value;
                dtPrint.Rows.Add(rowFind);
                dtPrint.TableName = "dtFind";

                DataTable dtThamSo = new DataTable();
                DataUtil.AddColumn(dtThamSo, "FormatDate");
                DataUtil.AddColumn(dtThamSo, "FormatNumReport");
                DataRow rowThamSo = dtThamSo.NewRow();
                rowThamSo["FormatDate"] = ThamSoHeThong.FormatDate;
                rowThamSo["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtThamSo.Rows.Add(rowThamSo);
                dtThamSo.TableName = "ThamSo";

                dsPrint.Tables.Add(dtInfo);
                dsPrint.Tables.Add(dtPrint); 
                dsPrint.Tables.Add(dtThamSo);

                // The report window is opened modeless with report name S10F_BC_TraMon and an
                // empty third argument.
                POSReport.frmReport frmReportSP = new POSReport.frmReport(dsPrint, "S10F_BC_TraMon", "");
                frmReportSP.Show();
            }
            catch (System.Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion
    }
}
