/*
 * Builds a summary report for a date range. The report can be narrowed to one staff code and to an
 * hour-and-minute window. Load fills the staff list and the hour and minute pickers. F6 copies
 * every filter control into fields, sends them to the S00S_BaoCaoTongHop procedure, keeps the
 * result in dtDuLieu and binds a copy of it to g. F8 reruns F6 before exporting dtDuLieu. F9
 * prints dtDuLieu with the dates captured by the last F6 and does not query again.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using MetroFramework;
using MetroFramework.Controls;
using S00_DanhMuc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace S10_BaoCao
{
    public class S10F_BCTongHopNhaHang : AdalineFormBangKe
    {

        #region External members

        /// <summary>
        /// btnF6_Click copies these filter values from the controls. GetList and PrintBC read these
        /// fields, not the controls, so they reflect the last F6 run even if the pickers have
        /// changed since.
        /// </summary>
        private DateTime dTuNgay;

        private DateTime dDenNgay;

        private string strMaNV;

        private bool bTimKiemTheoGio;

        private int iGioTu;

        private int iPhutTu;

        private int iGioDen;

        private int iPhutDen;

        /// <summary>
        /// A copy of dtDuLieu that is given to g as its DataSource. Export and print read dtDuLieu
        /// instead.
        /// </summary>
        private DataTable dtFind;

        private DataTable dtDuLieu;

        private AdalineComboBox cboMaNV;

        /// <summary>
        /// The hour pickers hold 24 entries (0 to 23). The minute pickers hold 12 entries in steps
        /// of five (0 to 55).
        /// </summary>
        private ComboBox cboPhutDen;

        private ComboBox cboGioDen;

        private ComboBox cboPhutTu;

        private ComboBox cboGioTu;

        private CheckBox chkTimKiemTheoGio;

        #endregion
        #region Events

        /// <summary>
        /// Saves g's format under the same key that FormatGrid passes to SetFormatGrid, so renaming
        /// the key means changing both places.
        /// </summary>
        private void S10F_BCTongHopNhaHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            this.g.SaveFormatGrid("S10F_BCTongHopNhaHang.g");
        }

        private void S10F_BCTongHopNhaHang_Load(object sender, EventArgs e)
        {
            this.LoadData();
            UISetting.SetControl(this, null);
        }
        #endregion

        #region Tat ca thu vien
        #region Check enable filter
        /// <summary>
        /// Makes the four time pickers usable only while the time filter is ticked. LoadData sets
        /// the same state directly at start-up.
        /// </summary>
        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            this.cboGioTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboGioDen.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutDen.Enabled = this.chkTimKiemTheoGio.Checked;
        }
        #endregion
        #endregion 

        
        #region Constructor
        public S10F_BCTongHopNhaHang()
        {
            this.InitializeComponent();
            this.tlslbl4.Visible = false;
        }
        #endregion

        #region Key de on phim tat

        /// <summary>
        /// Mot so phim tat nho
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut fires only when its button is both enabled and visible. Null sender
            // and args are passed because none of the handlers reads them.
            if ((e.KeyCode == Keys.F6) && this.btnF6.Enabled && this.btnF6.Visible)
            {
                this.btnF6_Click(null,null);//xu ly clock phim tat
            }
            if ((e.KeyCode == Keys.F8) && this.btnF8.Enabled && this.btnF8.Visible)
            {
                this.btnF8_Click(null,null); //xu ly clock phim tat
            }
            if ((e.KeyCode == Keys.F9) && this.btnF9.Enabled && this.btnF9.Visible)
            {
                this.btnF9_Click(null,null); //xu ly clock phim tat
            }
        }

        #endregion

        #region Xuat excel
        private void btnF8_Click(object sender, EventArgs e)
        {
            // Reruns the query first so the export matches the current filters. If F6 fails, its
            // catch shows the error and dtDuLieu keeps its earlier value, or stays null, which the
            // next check turns into a plain return.
            this.btnF6_Click(sender, e);
            if (this.dtDuLieu == null || !(this.dtDuLieu.Rows.Count > 0))
            {
                return;
            }
            // The period passed to the exporter comes from the date pickers. These equal dTuNgay
            // and dDenNgay because F6 has just copied them.
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BCTongHopNhaHang.xlsx", this.dtDuLieu, this.dtpTuNgay.Value, this.dtpDenNgay.Value, null);
        }

        #endregion

        #region Print report
        private void btnF9_Click(object sender, EventArgs e)
        {
            // Prints without querying again, so the output shows the result of the last F6 rather
            // than the current filter controls.
            this.PrintBC();
        }

        #endregion

        #region Button click
        /// <summary>
        /// NapLoi DuLieu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                this.dTuNgay = this.dtpTuNgay.Value;
                this.dDenNgay = this.dtpDenNgay.Value;
                this.strMaNV = Convert.ToString(this.cboMaNV.aaValueCode);
                this.bTimKiemTheoGio = this.chkTimKiemTheoGio.Checked;
                // SelectedValue is the Code string, so "15" becomes 15. Convert.ToInt32 turns a
                // null selection into 0. These four values are read and sent to the procedure even
                // when the time filter is unticked.
                this.iGioTu = Convert.ToInt32(this.cboGioTu.SelectedValue);
                this.iPhutTu = Convert.ToInt32(this.cboPhutTu.SelectedValue);
                this.iGioDen = Convert.ToInt32(this.cboGioDen.SelectedValue);
                this.iPhutDen = Convert.ToInt32(this.cboPhutDen.SelectedValue);

                this.dtDuLieu = this.GetList();
                // The copy keeps dtDuLieu, which export and print read, apart from the table
                // handed to g.
                this.dtFind = this.dtDuLieu.Copy();
                this.g.Redraw = false;
                this.g.DataSource = this.dtFind;
                this.FormatGrid();
                this.g.Redraw = true;

            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        #endregion

        #region Load Form
        private void LoadData()
        {
            this.cboMaNV.aaInsertRowNull = true;
            this.cboMaNV.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            // The staff filter can be changed only when GlobalRequest.Request.xemBCTheoNVLapPhieu
            // is true. When it is false the box is disabled, but F6 still sends its aaValueCode.
            this.cboMaNV.Enabled = GlobalRequest.Request.xemBCTheoNVLapPhieu;

            DataTable dtGio = new DataTable();
            DataUtil.AddColumn(dtGio, "Code", null);
            DataUtil.AddColumn(dtGio, "Name", null);
            DataTable dtPhut = new DataTable();
            DataUtil.AddColumn(dtPhut, "Code", null);
            DataUtil.AddColumn(dtPhut, "Name", null);

            // Code and Name hold the same text, so the hour shown is also the value F6 converts to
            // int.
            for (int gio = 0; gio <= 23; gio++)
            {
                DataRow rowGio = dtGio.NewRow();
                rowGio["Code"] = gio.ToString();
                rowGio["Name"] = gio.ToString();
                dtGio.Rows.Add(rowGio);
            }
            this.cboGioTu.DataSource = dtGio;
            this.cboGioTu.DisplayMember = "Name";
            this.cboGioTu.ValueMember = "Code";
            // The second picker gets its own copy because two ComboBoxes bound to one DataTable in
            // the same BindingContext share a current position. With one shared table, choosing a
            // from-hour would also move the to-hour.
            this.cboGioDen.DataSource = dtGio.Copy();
            this.cboGioDen.DisplayMember = "Name";
            this.cboGioDen.ValueMember = "Code";

            // Five-minute steps give 0, 5, …, 55, which is twelve rows. A minute that is not a
            // multiple of five cannot be chosen.
            for (int phut = 0; phut <= 55; phut += 5)
            {
                DataRow rowPhut = dtPhut.NewRow();
                rowPhut["Code"] = phut.ToString();
                rowPhut["Name"] = phut.ToString();
                dtPhut.Rows.Add(rowPhut);
            }
            this.cboPhutTu.DataSource = dtPhut;
            this.cboPhutTu.ValueMember = "Code";
            this.cboPhutTu.DisplayMember = "Name";
            this.cboPhutDen.DataSource = dtPhut.Copy();
            this.cboPhutDen.ValueMember = "Code";
            this.cboPhutDen.DisplayMember = "Name";

            // A new CheckBox is already unchecked, and assigning the same value raises no
            // CheckedChanged. The Enabled flags are therefore set directly here instead of through
            // the handler.
            this.chkTimKiemTheoGio.Checked = false;
            this.cboGioTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboGioDen.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutDen.Enabled = this.chkTimKiemTheoGio.Checked;
        }
        #endregion

        #region Lay Danh sach bao cao don
        /// <summary>
        /// Builds the argument array as name, SqlDbType, value triples, nine in all, from the
        /// fields set in btnF6_Click. Both dates go through DateUtils.SqlValue and are typed
        /// NVarChar.
        /// </summary>
        private DataTable GetList()
        {
            return (Db.ProcReturnTable("S00S_BaoCaoTongHop", new object[]
            {
                "@FromDate",
                SqlDbType.NVarChar,
                DateUtils.SqlValue(this.dTuNgay),
                "@ToDate",
                SqlDbType.NVarChar,
                DateUtils.SqlValue(this.dDenNgay),
                "@MaNV",
                SqlDbType.NVarChar,
                this.strMaNV,
                "@lang",
                SqlDbType.NVarChar,
                this.lg,
                "@TimKiemTheoGio",
                SqlDbType.BigInt,
                this.bTimKiemTheoGio,
                "@GioTu",
                SqlDbType.Int,
                this.iGioTu,
                "@PhutTu",
                SqlDbType.Int,
                this.iPhutTu,
                "@GioDen",
                SqlDbType.Int,
                this.iGioDen,
                "@PhutDen",
                SqlDbType.Int,
                this.iPhutDen
            }));
        }

        #endregion

        #region Format Grid
        /// <summary>
        /// Calls SetFormatGrid first, under the same key the save handler writes. It then passes
        /// MaBan and ID2 as the grouping columns and nine value columns, from SoLuong to Total, to
        /// SubTotalSumOn, and calls LoadSubTotals last.
        /// </summary>
        private void FormatGrid()
        {
            this.g.SetFormatGrid("S10F_BCTongHopNhaHang.g", 3);
            this.g.SubTotalSumOn("MaBan", "ID2", new List<string>
            {
                "ID2",
                "MaBan"
            }, new List<string>
            {
                "SoLuong",
                "ThanhTien",
                "CK",
                "CKTienHang",
                "TamTinh",
                "CKBan",
                "PhucVu",
                "TienThue",
                "Total"
            });
            this.g.LoadSubTotals();
        }


        #endregion

        #region Do dl vao luoi
        private void DoDLVaoLuoi()
        {
        }
        #endregion


        #region Print report
        /// <summary>
        /// Assembles a DataSet of three tables for POSReport.frmReport. dtInfo is a copy of
        /// dtDuLieu. dtFind is one row with the TuNgay and DenNgay captured by F6. ThamSo is one
        /// row holding ThamSoHeThong's date and report-number formats. Errors are shown through
        /// Msg.CommonError.
        /// </summary>
        private void PrintBC()
        {
            try
            {
                DataTable dataTable = new DataTable();
                DataSet dataSet = new DataSet();
                // Copied so that renaming it to dtInfo and adding it to the DataSet leave
                // dtDuLieu's own name and table untouched.
                DataTable dataTable2 = this.dtDuLieu.Copy();
                dataTable2.TableName = "dtInfo";
                DataUtil.AddColumn(dataTable, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dataTable, "DenNgay", Type.GetType("System.DateTime"));
                dataTable.Rows.Add(new object[]
                {
                    this.dTuNgay,
                    this.dDenNgay
                });
                dataTable.TableName = "dtFind";
                DataTable dataTable3 = new DataTable();
                DataUtil.AddColumn(dataTable3, "FormatDate", null);
                DataUtil.AddColumn(dataTable3, "FormatNumReport", null);
                dataTable3.Rows.Add(new object[]
                {
                    ThamSoHeThong.FormatDate,
                    ThamSoHeThong.FormatNumReport
                });
                dataTable3.TableName = "ThamSo";
                dataSet.Tables.Add(dataTable2);
                dataSet.Tables.Add(dataTable);
                dataSet.Tables.Add(dataTable3);
                new POSReport.frmReport(dataSet, "S10F_BCTongHopNhaHang").Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        #region Dispose form
        /// <summary>
        /// Clean resource
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Init Comp
        /// <summary>
        /// Creates the six filter controls, places them on pnlFilter, and wires the F6, F8, F9,
        /// checkbox, load, key and format-save handlers. F2, F3 and F5 are hidden and get no
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(S10F_BCTongHopNhaHang));
            this.cboMaNV = new AdalineComboBox();
            this.cboPhutDen = new ComboBox();
            this.cboGioDen = new ComboBox();
            this.cboPhutTu = new ComboBox();
            this.cboGioTu = new ComboBox();
            this.chkTimKiemTheoGio = new CheckBox();
            this.pnlToolbar.SuspendLayout();
            ((ISupportInitialize)this.g).BeginInit();
            this.pnlFilter.SuspendLayout();
            base.SuspendLayout();
            this.btnF6.Click += new EventHandler(this.btnF6_Click);
            this.btnF9.Click += new EventHandler(this.btnF9_Click);
            this.btnF8.Click += new EventHandler(this.btnF8_Click);
            this.btnF2.Visible = false;
            this.btnF3.Visible = false;
            this.g.Rows.DefaultSize = 20;
            this.btnF5.Visible = false;
            this.dtpDenNgay.aaSeSelectionRange = new SelectionRange(new DateTime(2015, 7, 19, 0, 0, 0, 0), new DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpTuNgay.aaSeSelectionRange = new SelectionRange(new DateTime(2015, 7, 19, 0, 0, 0, 0), new DateTime(2015, 7, 19, 0, 0, 0, 0));

            this.pnlFilter.Controls.Add(this.cboMaNV);
            this.pnlFilter.Controls.Add(this.cboPhutDen);
            this.pnlFilter.Controls.Add(this.cboGioDen);
            this.pnlFilter.Controls.Add(this.cboPhutTu);
            this.pnlFilter.Controls.Add(this.cboGioTu);
            this.pnlFilter.Controls.Add(this.chkTimKiemTheoGio);
            this.pnlFilter.Location = new Point(0, 92);

            this.txtTimKiem.CustomButton.Image = ((Image)componentResourceManager.GetObject("resource.Image"));
            this.txtTimKiem.CustomButton.Location = new Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];

            this.cboMaNV.aaCodeWidth = 100;
            this.cboMaNV.aaLabel = "Nhân viên";
            this.cboMaNV.aaLabelWidth = 100;
            this.cboMaNV.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Location = new Point(395, 68);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new Size(430, 25);
            this.cboMaNV.TabIndex = 136;


            this.cboPhutDen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPhutDen.Font = new Font("Microsoft Sans Serif", 9.75f);
            this.cboPhutDen.FormattingEnabled = true;
            this.cboPhutDen.Location = new Point(321, 72);
            this.cboPhutDen.Name = "cboPhutDen";
            this.cboPhutDen.Size = new Size(59, 24);
            this.cboPhutDen.TabIndex = 134;
            this.cboGioDen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGioDen.Font = new Font("Microsoft Sans Serif", 9.75f);
            this.cboGioDen.FormattingEnabled = true;
            this.cboGioDen.Location = new Point(252, 71);
            this.cboGioDen.Name = "cboGioDen";
            this.cboGioDen.Size = new Size(63, 24);
            this.cboGioDen.TabIndex = 133;
            this.cboPhutTu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPhutTu.Font = new Font("Microsoft Sans Serif", 9.75f);
            this.cboPhutTu.FormattingEnabled = true;
            this.cboPhutTu.Location = new Point(321, 41);
            this.cboPhutTu.Name = "cboPhutTu";
            this.cboPhutTu.Size = new Size(59, 24);
            this.cboPhutTu.TabIndex = 132;
            this.cboGioTu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGioTu.Font = new Font("Microsoft Sans Serif", 9.75f);
            this.cboGioTu.FormattingEnabled = true;
            this.cboGioTu.Location = new Point(252, 41);
            this.cboGioTu.Name = "cboGioTu";
            this.cboGioTu.Size = new Size(63, 24);
            this.cboGioTu.TabIndex = 131;
            this.chkTimKiemTheoGio.AutoSize = true;
            this.chkTimKiemTheoGio.Font = new Font("Arial", 9.75f);
            this.chkTimKiemTheoGio.Location = new Point(252, 16);
            this.chkTimKiemTheoGio.Name = "chkTimKiemTheoGio";
            this.chkTimKiemTheoGio.Size = new Size(132, 20);
            this.chkTimKiemTheoGio.TabIndex = 135;
            this.chkTimKiemTheoGio.Text = "Tìm kiếm theo giờ";
            this.chkTimKiemTheoGio.UseVisualStyleBackColor = true;
            this.chkTimKiemTheoGio.CheckedChanged += new EventHandler(this.chkTimKiemTheoGio_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.ClientSize = new Size(1216, 486);
            this.Location = new Point(0, 0);
            base.Name = "S10F_BCTongHopNhaHang";
            this.Text = "S10F_BCTongHopNhaHang";
            base.aaSaveFormatGrids += new EventHandler(this.S10F_BCTongHopNhaHang_aaSaveFormatGrids);
            this.Load += new EventHandler(this.S10F_BCTongHopNhaHang_Load);
            this.KeyDown += new KeyEventHandler(this.MyFrom_KeyDown);
            base.Controls.SetChildIndex(this.btnF2, 0);
            base.Controls.SetChildIndex(this.btnF3, 0);
            base.Controls.SetChildIndex(this.btnF8, 0);
            base.Controls.SetChildIndex(this.pnlToolbar, 0);
            base.Controls.SetChildIndex(this.btnF9, 0);
            base.Controls.SetChildIndex(this.g, 0);
            base.Controls.SetChildIndex(this.btnESC, 0);
            base.Controls.SetChildIndex(this.pnlFilter, 0);
            base.Controls.SetChildIndex(this.btnF5, 0);
            base.Controls.SetChildIndex(this.btnMoRong, 0);
            base.Controls.SetChildIndex(this.lblLine, 0);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((ISupportInitialize)this.g).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion

        private IContainer components = null;
    }
}
