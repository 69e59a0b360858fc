/*
 * Builds a sales-detail report from the stored procedure S10S_BC_ChiTietHangBanTheoKhuVuc. On
 * load, LoadData fills the date range, the item and employee pickers, and the hour and minute
 * lists. GetList turns the current filters into one procedure call, and three actions use it: F6
 * shows the result in the grid with subtotals, F8 exports it to xlsx, and F9 sends it to the
 * report viewer. The hour and minute pickers can only be edited while the time-search checkbox is
 * ticked.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using S00_DanhMuc;
using PrineVo;
using PrineVo.Views;
using SydaraExport;

namespace S10_BaoCao
{
    /// <summary>
    /// The grid g, the date pickers, the toolbar buttons and tlslbl4 are used here but declared in
    /// AdalineFormBangKe; this class adds only the filter controls below.
    /// </summary>
    public class S10F_BCChiTietHangBanTheoKhuVuc : AdalineFormBangKe
    {
        private PrineVo.AdalineComboBox cboMaKH;
        private PrineVo.AdalineComboBox cboMaNV;
        /// <summary>
        /// The four hour and minute pickers hold "Code" strings that GetList converts to integers.
        /// </summary>
        private System.Windows.Forms.ComboBox cboPhutDen;
        private System.Windows.Forms.ComboBox cboGioDen;
        private System.Windows.Forms.ComboBox cboPhutTu;
        private System.Windows.Forms.ComboBox cboGioTu;
        private System.Windows.Forms.CheckBox chkTimKiemTheoGio;
        private PrineVo.AdalineComboBox cboMaHang;

        private void S10F_BCChiTietHangBanTheoKhuVuc_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves the grid layout under the same key that FormatGrid loads with SetFormatGrid,
            // so the two keys must stay identical.
            this.g.SaveFormatGrid("S10F_BCChiTietHangBanTheoKhuVuc.g");
        }
        private void S10F_BCChiTietHangBanTheoKhuVuc_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
        }
        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            // Only the controls' enabled state changes. GetList still sends all four time values
            // and uses the checkbox as a 1/0 flag.
            this.cboGioTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboGioDen.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutDen.Enabled = this.chkTimKiemTheoGio.Checked;
        }

        #region Khởi tạo

        public S10F_BCChiTietHangBanTheoKhuVuc()
            : base()
        {
            InitializeComponent();
            this.tlslbl4.Visible = false;
        }
        #endregion Khởi tạo

        #region Events

        /// <summary>
        /// A shortcut key runs its handler only when the matching button is both enabled and
        /// visible, so hiding a button also turns off its key.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                if (this.btnF6.Enabled && this.btnF6.Visible)
                    btnF6_Click(null, null);
            }
            if (e.KeyCode == Keys.F8)
            {
                if (this.btnF8.Enabled && this.btnF8.Visible)
                    btnF8_Click(null, null);
            }
            if (e.KeyCode == Keys.F9)
            {
                if (this.btnF9.Enabled && this.btnF9.Visible)
                    btnF9_Click(null, null);
            }
        }
        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dtData = GetList();
            // An empty result writes no file and shows no message.
            if (dtData.Rows.Count == 0)
                return;
            XlsxExporter.DoExportBaoCao("S10F_BCChiTietHangBanTheoKhuVuc.xlsx",dtData,
                this.dtpTuNgay.Value, this.dtpDenNgay.Value);
        }
        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        #endregion Events
        #region Functions
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw stays off while the data source is replaced and formatted, so the grid is
                // not repainted after every change.
                g.Redraw = false;

                g.DataSource = GetList();
                FormatGrid();

                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        private void LoadData()
        {
            // The default range runs from midnight on the first of the current month to now;
            // opening the form on day 17 gives day 1 through day 17.
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDenNgay.Value = DateTime.Now;
            this.cboMaHang.aaInsertRowNull = true;
            this.cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa();

            this.cboMaNV.aaInsertRowNull = true;
            this.cboMaNV.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            // The picker is disabled when the global flag is off, but GetList still sends whatever
            // value it holds.
            this.cboMaNV.Enabled = GlobalRequest.Request.xemBCTheoNVLapPhieu;


            DataTable dtGioTu = new DataTable();
            DataUtil.AddColumn(dtGioTu, "Code", null);
            DataUtil.AddColumn(dtGioTu, "Name", null);

            DataTable dtPhutTu = new DataTable();
            DataUtil.AddColumn(dtPhutTu, "Code", null);
            DataUtil.AddColumn(dtPhutTu, "Name", null);



            // The do-while runs for i = 0 to 23 and adds 24 hour rows whose Code and Name are the
            // same text.
            int i = 0;
            do
            {
                DataRow dr = dtGioTu.NewRow();
                dr["Code"] = i.ToString();
                dr["Name"] = i.ToString();
                dtGioTu.Rows.Add(dr);

                i++;
            }
            while (i <= 23);

            cboGioTu.DataSource = dtGioTu;
            cboGioTu.DisplayMember = "Name";
            cboGioTu.ValueMember = "Code";

            // The second picker gets a copy of the table. Two combos bound to one source share a
            // currency manager, so choosing in one would move the other.
            cboGioDen.DataSource = dtGioTu.Copy();
            cboGioDen.DisplayMember = "Name";
            cboGioDen.ValueMember = "Code";

            i = 0;
            //phut dung buoc nhay 5
            do
            {
                DataRow dr = dtPhutTu.NewRow();
                dr["Code"] = i.ToString();
                dr["Name"] = i.ToString();
                dtPhutTu.Rows.Add(dr);

                // Minutes step by 5, giving 0, 5, …, 55, twelve rows in all. The loop stops when i
                // reaches 60, so a time such as 10:07 cannot be chosen.
                i = i + 5;
            }
            while (i <= 55);

            cboPhutTu.DataSource = dtPhutTu;
            cboPhutTu.ValueMember = "Code";
            cboPhutTu.DisplayMember = "Name";

            cboPhutDen.DataSource = dtPhutTu.Copy();
            cboPhutDen.ValueMember = "Code";
            cboPhutDen.DisplayMember = "Name";

            // When Checked is already false, setting it raises no CheckedChanged, so the enabled
            // states are set directly below.
            chkTimKiemTheoGio.Checked = false;
            cboGioTu.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutTu.Enabled = chkTimKiemTheoGio.Checked;
            cboGioDen.Enabled = chkTimKiemTheoGio.Checked;
            cboPhutDen.Enabled = chkTimKiemTheoGio.Checked;
        }
        private DataTable GetList()
        {
            // SelectedValue is the row's "Code" string. Convert.ToInt32 parses it, and turns a
            // null value (nothing selected) into 0.
            int gioTu = Convert.ToInt32(cboGioTu.SelectedValue);
            int phutTu = Convert.ToInt32(cboPhutTu.SelectedValue);
            int gioDen = Convert.ToInt32(cboGioDen.SelectedValue);
            int phutDen = Convert.ToInt32(cboPhutDen.SelectedValue);

            // All four time parameters are always passed. The procedure gets @TimKiemTheoGio as 1
            // or 0 to decide whether to use them.
            return Db.ProcReturnTable("S10S_BC_ChiTietHangBanTheoKhuVuc",
              "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
              "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
              "@MaHang", SqlDbType.NVarChar, cboMaHang.SelectedValue,
              "@lang", SqlDbType.NVarChar, this.lg,
              "@NVLapPhieu", SqlDbType.NVarChar, this.cboMaNV.SelectedValue,
              "@TimKiemTheoGio", SqlDbType.BigInt, this.chkTimKiemTheoGio.Checked ? 1 : 0,
              "@GioTu", SqlDbType.Int, gioTu,
              "@PhutTu", SqlDbType.Int, phutTu,
              "@GioDen", SqlDbType.Int, gioDen,
              "@PhutDen", SqlDbType.Int, phutDen
              );
        }

        private void FormatGrid()
        {
            try
            {
                this.g.SetFormatGrid("S10F_BCChiTietHangBanTheoKhuVuc.g", 3);

                // Groups on MaHang with MaKV as an extra key and sums the quantity, amount,
                // discount, tax and total columns. LoadSubTotals then adds those rows to the grid.
                g.SubTotalSumOn("MaHang", "MaHang", new List<string> { "MaKV" },
                    new List<string> { "SoLuong","ThanhTien", "CK", "CKTienHang", "CKHoaDon", "TienThue", "Total" });


                g.LoadSubTotals();

                //merge cells
                for (int colIndex = g.Cols.Fixed; colIndex <= g.Cols.Count - 1; colIndex++)
                {
                    // Every non-fixed column allows merging, so equal adjacent cells can be shown
                    // as one.
                    g.Cols[colIndex].AllowMerging = true;
                }

                // For each node row, TenHang takes the TenKV value of the row just below it, so
                // the group row shows that label.
                for (int iRow = g.Rows.Fixed; iRow <= g.Rows.Count - 1; iRow++)
                {
                    if (g.Rows[iRow].IsNode && g.Rows[iRow].IsNode)
                        g[iRow, "TenHang"] = g[iRow + 1, "TenKV"];
                }
                // Columns 1 and 2 are hidden after formatting, regardless of the saved layout.
                g.Cols[1].Visible = false;
                g.Cols[2].Visible = false;
            }
            catch (Exception ex)
            {
                // Formatting errors are only logged, so the grid keeps its data even if the layout
                // or subtotals fail.
                Msg.LogError(ex);
            }
        }

        private void PrintBC()
        {
            // Queries the database again with the current filters instead of reading the grid, and
            // the report is built even when no rows come back.
            DataTable dt = GetList();
            DataTable dtFind = new DataTable();
            DataSet dsReport = new DataSet();

            // The report receives its tables under the names dtInfo, dtFind and ThamSo, so a
            // rename changes what the report can bind to.
            dt.TableName = "dtInfo";

            #region Table
            DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
            DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));
            DataRow drF = dtFind.NewRow();
            drF["TuNgay"] = this.dtpTuNgay.Value;
            drF["DenNgay"] = this.dtpDenNgay.Value;
            dtFind.Rows.Add(drF);
            dtFind.TableName = "dtFind";

            // A one-row table carries the system date and number formats, so the printout uses the
            // same settings as the rest of the program.
            DataTable dtFormat = new DataTable();
            DataUtil.AddColumn(dtFormat, "FormatDate");
            DataUtil.AddColumn(dtFormat, "FormatNumReport");
            DataRow drFormat = dtFormat.NewRow();
            drFormat["FormatDate"] = ThamSoHeThong.FormatDate;
            drFormat["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
            dtFormat.Rows.Add(drFormat);
            dtFormat.TableName = "ThamSo";

            dsReport.Tables.Add(dt);
            dsReport.Tables.Add(dtFind);
            dsReport.Tables.Add(dtFormat);
            #endregion Table

            // The report window is opened with Show, so this form stays usable while it is open.
            new POSReport.frmReport(dsReport, "S10F_BCChiTietHangBanTheoKhuVuc").Show();
        }
        #endregion Functions
        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not during finalization,
            // and the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BCChiTietHangBanTheoKhuVuc));
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboMaNV = new PrineVo.AdalineComboBox();
            this.cboPhutDen = new System.Windows.Forms.ComboBox();
            this.cboGioDen = new System.Windows.Forms.ComboBox();
            this.cboPhutTu = new System.Windows.Forms.ComboBox();
            this.cboGioTu = new System.Windows.Forms.ComboBox();
            this.chkTimKiemTheoGio = new System.Windows.Forms.CheckBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Size = new System.Drawing.Size(1196, 38);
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
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Controls.Add(this.cboMaNV);
            this.pnlFilter.Controls.Add(this.cboPhutDen);
            this.pnlFilter.Controls.Add(this.cboGioDen);
            this.pnlFilter.Controls.Add(this.cboPhutTu);
            this.pnlFilter.Controls.Add(this.cboGioTu);
            this.pnlFilter.Controls.Add(this.chkTimKiemTheoGio);
            this.pnlFilter.Location = new System.Drawing.Point(0, 95);
            // 
            // txtTimKiem.CustomButton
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
            this.cboMaKH.Location = new System.Drawing.Point(398, 19);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(425, 25);
            this.cboMaKH.TabIndex = 110;
            this.cboMaKH.Visible = false;
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 100;
            this.cboMaNV.aaLabel = "NV bán hàng";
            this.cboMaNV.aaLabelWidth = 100;
            this.cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Location = new System.Drawing.Point(398, 53);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(425, 25);
            this.cboMaNV.TabIndex = 109;
            // 
            // cboPhutDen
            // 
            this.cboPhutDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutDen.FormattingEnabled = true;
            this.cboPhutDen.Location = new System.Drawing.Point(315, 80);
            this.cboPhutDen.Name = "cboPhutDen";
            this.cboPhutDen.Size = new System.Drawing.Size(59, 24);
            this.cboPhutDen.TabIndex = 105;
            // 
            // cboGioDen
            // 
            this.cboGioDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioDen.FormattingEnabled = true;
            this.cboGioDen.Location = new System.Drawing.Point(246, 80);
            this.cboGioDen.Name = "cboGioDen";
            this.cboGioDen.Size = new System.Drawing.Size(63, 24);
            this.cboGioDen.TabIndex = 104;
            // 
            // cboPhutTu
            // 
            this.cboPhutTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutTu.FormattingEnabled = true;
            this.cboPhutTu.Location = new System.Drawing.Point(315, 46);
            this.cboPhutTu.Name = "cboPhutTu";
            this.cboPhutTu.Size = new System.Drawing.Size(59, 24);
            this.cboPhutTu.TabIndex = 103;
            // 
            // cboGioTu
            // 
            this.cboGioTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioTu.FormattingEnabled = true;
            this.cboGioTu.Location = new System.Drawing.Point(246, 46);
            this.cboGioTu.Name = "cboGioTu";
            this.cboGioTu.Size = new System.Drawing.Size(63, 24);
            this.cboGioTu.TabIndex = 102;
            // 
            // chkTimKiemTheoGio
            // 
            this.chkTimKiemTheoGio.AutoSize = true;
            this.chkTimKiemTheoGio.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkTimKiemTheoGio.Location = new System.Drawing.Point(244, 16);
            this.chkTimKiemTheoGio.Name = "chkTimKiemTheoGio";
            this.chkTimKiemTheoGio.Size = new System.Drawing.Size(132, 20);
            this.chkTimKiemTheoGio.TabIndex = 106;
            this.chkTimKiemTheoGio.Text = "Tìm kiếm theo giờ";
            this.chkTimKiemTheoGio.UseVisualStyleBackColor = true;
            this.chkTimKiemTheoGio.CheckedChanged += new System.EventHandler(this.chkTimKiemTheoGio_CheckedChanged);
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hóa";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Location = new System.Drawing.Point(398, 87);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(425, 25);
            this.cboMaHang.TabIndex = 109;
            // 
            // S10F_BCChiTietHangBanTheoKhuVuc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BCChiTietHangBanTheoKhuVuc";
            this.Text = "S10F_BCChiTietHangBanTheoKhuVuc";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BCChiTietHangBanTheoKhuVuc_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BCChiTietHangBanTheoKhuVuc_Load);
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
        #endregion Designer
    }
}
