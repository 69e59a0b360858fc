/*
 * A sales report screen: the filter panel collects a date range, customer, staff member, slip
 * number, invoice number and an optional hour and minute window, and GetList sends them all to the
 * stored procedure S10S_BC_NhatKyBanHang. F6 binds the result to grid g, F8 exports it to an xlsx
 * template, and F9 packs it with the date range and format settings into a DataSet for a report
 * form. Each action calls GetList again, so every output reflects the filter values at the moment
 * of that action. Load fills the dropdowns first, and double-clicking an HDBH row opens its
 * invoice detail form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using PrineVo;
using SydaraExport;
using S00_DanhMuc;
using S04_BanHang;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
namespace S10_BaoCao
{
    /// <summary>
    /// Nhật ký bán hàng
    /// </summary>
    public class S10F_BC_NhatKyBanHang : AdalineFormBangKe
    {
        #region "-- INITIALIZE --"
        public S10F_BC_NhatKyBanHang()
        {
            InitializeComponent();
        }

        private void S10F_BC_NhatKyBanHang_Load(object sender, EventArgs e)
        {
            LoadData();

            // Phai de cuoi cung
            PrineVo.UISetting.SetControl(this, null);

            // Grid footer setup: a grand-total row tied to the SoPhieuNhap column, with sums of
            // the five amount columns.
            g.GrandTotal("SoPhieuNhap");
            g.GrantTotalSumOn("TienHang", "Thue", "TienCK", "PhiPhucVu", "TongTien");
        }

        private void S10F_BC_NhatKyBanHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves the grid layout under the same key that FormatGrid reads back, so the two
            // strings must stay identical or saved layouts are never reloaded.
            g.SaveFormatGrid("S10F_BC_NhatKyBanHang.g");
        }

        #endregion

        #region "-- EVENT --"

        /// <summary>
        /// A shortcut runs its handler only when the matching button is both enabled and visible,
        /// so hiding a button also disables its key. The null sender and args are harmless because
        /// none of these handlers reads them.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dt = GetList();
            // An empty result ends the export silently, with no file and no message; exceptions
            // from GetList or the exporter are not caught in this handler.
            if (dt.Rows.Count <= 0) return;

            XlsxExporter.DoExportBaoCao("S10F_BC_NhatKyBanHang.xlsx", dt, this.dtpTuNgay.Value, this.dtpDenNgay.Value, null);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw stays off while the data source is swapped and the saved layout is
                // applied, so the grid repaints once instead of after each change.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;

                g.StartEdittingGrid(1, 1, '\0');
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }
        }

        private void chkTimKiemTheoGio_CheckedChanged(object sender, EventArgs e)
        {
            // These are the same four lines as at the end of LoadData; GetList still reads these
            // combos when they are disabled, and the checkbox value goes to the procedure as
            // @TimKiemTheoGio.
            this.cboGioTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboGioDen.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutDen.Enabled = this.chkTimKiemTheoGio.Checked;
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (g == null) return;

                // Only rows whose LoaiCT equals HDBH, compared case-insensitively, open a detail
                // form, keyed by the ID1 cell. A null LoaiCT cell makes ToString throw, and the
                // catch reports that through CommonError.
                if (g[g.Row, "LoaiCT"].ToString().ToLower() != "HDBH".ToLower()) return;

                PrineVo.Views.Forms.Show(new S04F_ChiTietHoaDonBan(Convert.ToString(g[g.Row, "ID1"])));
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }
        }
        #endregion

        #region "-- FUNCTION --"

        /// <summary>
        /// Load du lieu hien thi ben ngoai
        /// </summary>
        private void LoadData()
        {
            cboMaKH.aaInsertRowNull = true;
            this.cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();
            this.cboNVLapPhieu.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            // The staff combo is editable only when xemBCTheoNVLapPhieu is set; otherwise its
            // current SelectedValue is still sent as @NVLapPhieu.
            this.cboNVLapPhieu.Enabled = PrineVo.GlobalRequest.Request.xemBCTheoNVLapPhieu;

            // Load du lieu gio, phut
            DataTable dtGio = new DataTable();
            PrineVo.DataUtil.AddColumn(dtGio, "Code", null);
            PrineVo.DataUtil.AddColumn(dtGio, "Name", null);

            DataTable dtPhut = new DataTable();
            PrineVo.DataUtil.AddColumn(dtPhut, "Code", null);
            PrineVo.DataUtil.AddColumn(dtPhut, "Name", null);

            // Builds 24 hour rows, 0 through 23, with Code and Name both holding the number as a
            // string.
            int gio = 0;
            do
            {
                DataRow drGio = dtGio.NewRow();
                drGio["Code"] = gio.ToString();
                drGio["Name"] = gio.ToString();
                dtGio.Rows.Add(drGio);

                gio++;
            } while (gio <= 23);

            this.cboGioTu.DataSource = dtGio;
            this.cboGioTu.DisplayMember = "Name";
            this.cboGioTu.ValueMember = "Code";
            // A copy is used so each combo has its own table; two combos bound to the same
            // DataTable share one position through the form's BindingContext, and picking a "from"
            // hour would also move the "to" hour.
            this.cboGioDen.DataSource = dtGio.Copy();
            this.cboGioDen.DisplayMember = "Name";
            this.cboGioDen.ValueMember = "Code";

            // Minutes step by 5, giving the 12 values 0, 5, ..., 55, so the latest end time that
            // can be picked is 23:55.
            int phut = 0;
            do
            {
                DataRow drPhut = dtPhut.NewRow();
                drPhut["Code"] = phut.ToString();
                drPhut["Name"] = phut.ToString();
                dtPhut.Rows.Add(drPhut);

                phut += 5;
            } while (phut <= 55);

            this.cboPhutTu.DataSource = dtPhut;
            this.cboPhutTu.ValueMember = "Code";
            this.cboPhutTu.DisplayMember = "Name";
            this.cboPhutDen.DataSource = dtPhut.Copy();
            this.cboPhutDen.ValueMember = "Code";
            this.cboPhutDen.DisplayMember = "Name";

            // Enabling is set explicitly because assigning false to an unchecked box does not
            // raise CheckedChanged, so the handler alone would not disable the combos on first
            // load.
            this.chkTimKiemTheoGio.Checked = false;
            this.cboGioTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutTu.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboGioDen.Enabled = this.chkTimKiemTheoGio.Checked;
            this.cboPhutDen.Enabled = this.chkTimKiemTheoGio.Checked;
        }

        /// <summary>
        /// Lay danh sach thong tin can tim
        /// </summary>
        /// <returns></returns>
        private DataTable GetList()
        {
            // SelectedValue holds the string Code, for example "15" becomes 15; with nothing
            // selected it is null, and Convert.ToInt32(null) yields 0.
            int gioTu = Convert.ToInt32(this.cboGioTu.SelectedValue);
            int phutTu = Convert.ToInt32(this.cboPhutTu.SelectedValue);
            int gioDen = Convert.ToInt32(this.cboGioDen.SelectedValue);
            int phutDen = Convert.ToInt32(this.cboPhutDen.SelectedValue);
            return Db.ProcReturnTable("S10S_BC_NhatKyBanHang"
                , "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue
                , "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue
                , "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue
                , "@SoPhieu", SqlDbType.NVarChar, txtSoPhieu.Text
                , "@SoHoaDon", SqlDbType.NVarChar, txtSoHoaDon.Text
                , "@lang", SqlDbType.NVarChar, lg
                , "@NVLapPhieu", SqlDbType.NVarChar, this.cboNVLapPhieu.SelectedValue
                , "@TimKiemTheoGio", SqlDbType.BigInt, this.chkTimKiemTheoGio.Checked
                , "@GioTu", SqlDbType.Int, gioTu
                , "@PhutTu", SqlDbType.Int, phutTu
                , "@GioDen", SqlDbType.Int, gioDen
                , "@PhutDen", SqlDbType.Int, phutDen);
        }

        /// <summary>
        /// Format lai luoi
        /// </summary>
        private void FormatGrid()
        {
            g.SetFormatGrid("S10F_BC_NhatKyBanHang.g", 3);
        }

        /// <summary>
        /// In bao cao
        /// </summary>
        private void PrintBC()
        {
            try
            {
                // Unlike the F8 export, printing goes ahead when the result has no rows. The three
                // tables are named dtInfo for the data rows, dtFind for the one-row date range and
                // ThamSo for the one-row date and number formats, and the DataSet is passed to the
                // report form with those names.
                DataTable dt = this.GetList();

                DataTable dtFind = new DataTable();
                DataSet ds = new DataSet();

                dt.TableName = "dtInfo";

                PrineVo.DataUtil.AddColumn(dtFind, "TuNgay", Type.GetType("System.DateTime"));
                PrineVo.DataUtil.AddColumn(dtFind, "DenNgay", Type.GetType("System.DateTime"));

                DataRow dr = dtFind.NewRow();
                dr["TuNgay"] = this.dtpTuNgay.Value;
                dr["DenNgay"] = this.dtpDenNgay.Value;
                dtFind.Rows.Add(dr);
                dtFind.TableName = "dtFind";

                DataTable dtThamSo = new DataTable();
                PrineVo.DataUtil.AddColumn(dtThamSo, "FormatDate", null);
                PrineVo.DataUtil.AddColumn(dtThamSo, "FormatNumReport", null);
                DataRow drThamSo = dtThamSo.NewRow();
                drThamSo["FormatDate"] = PrineVo.ThamSoHeThong.FormatDate;
                drThamSo["FormatNumReport"] = PrineVo.ThamSoHeThong.FormatNumReport;
                dtThamSo.Rows.Add(drThamSo);
                dtThamSo.TableName = "ThamSo";

                ds.Tables.Add(dt);
                ds.Tables.Add(dtFind);
                ds.Tables.Add(dtThamSo);

                new POSReport.frmReport(ds, "S10F_BC_NhatKyBanHang", "", "").Show();
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }
        }

        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, then the base class releases its
            // own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_NhatKyBanHang));
            this.cboPhutDen = new System.Windows.Forms.ComboBox();
            this.cboGioDen = new System.Windows.Forms.ComboBox();
            this.cboPhutTu = new System.Windows.Forms.ComboBox();
            this.cboGioTu = new System.Windows.Forms.ComboBox();
            this.chkTimKiemTheoGio = new System.Windows.Forms.CheckBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboNVLapPhieu = new PrineVo.AdalineComboBox();
            this.txtSoPhieu = new PrineVo.AdaTextBox();
            this.txtSoHoaDon = new PrineVo.AdaTextBox();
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
            // g
            // 
            this.g.Location = new System.Drawing.Point(10, 88);
            this.g.Rows.DefaultSize = 20;
            this.g.Size = new System.Drawing.Size(1196, 363);
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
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
            this.pnlFilter.Controls.Add(this.txtSoPhieu);
            this.pnlFilter.Controls.Add(this.txtSoHoaDon);
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Controls.Add(this.cboNVLapPhieu);
            this.pnlFilter.Controls.Add(this.cboPhutDen);
            this.pnlFilter.Controls.Add(this.cboGioDen);
            this.pnlFilter.Controls.Add(this.cboPhutTu);
            this.pnlFilter.Controls.Add(this.cboGioTu);
            this.pnlFilter.Controls.Add(this.chkTimKiemTheoGio);
            this.pnlFilter.Location = new System.Drawing.Point(0, 94);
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
            this.cboPhutDen.Location = new System.Drawing.Point(264, 98);
            this.cboPhutDen.Name = "cboPhutDen";
            this.cboPhutDen.Size = new System.Drawing.Size(59, 24);
            this.cboPhutDen.TabIndex = 110;
            // 
            // cboGioDen
            // 
            this.cboGioDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioDen.FormattingEnabled = true;
            this.cboGioDen.Location = new System.Drawing.Point(195, 98);
            this.cboGioDen.Name = "cboGioDen";
            this.cboGioDen.Size = new System.Drawing.Size(63, 24);
            this.cboGioDen.TabIndex = 109;
            // 
            // cboPhutTu
            // 
            this.cboPhutTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutTu.FormattingEnabled = true;
            this.cboPhutTu.Location = new System.Drawing.Point(264, 63);
            this.cboPhutTu.Name = "cboPhutTu";
            this.cboPhutTu.Size = new System.Drawing.Size(59, 24);
            this.cboPhutTu.TabIndex = 108;
            // 
            // cboGioTu
            // 
            this.cboGioTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioTu.FormattingEnabled = true;
            this.cboGioTu.Location = new System.Drawing.Point(195, 63);
            this.cboGioTu.Name = "cboGioTu";
            this.cboGioTu.Size = new System.Drawing.Size(63, 24);
            this.cboGioTu.TabIndex = 107;
            // 
            // chkTimKiemTheoGio
            // 
            this.chkTimKiemTheoGio.AutoSize = true;
            this.chkTimKiemTheoGio.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTimKiemTheoGio.Location = new System.Drawing.Point(193, 33);
            this.chkTimKiemTheoGio.Name = "chkTimKiemTheoGio";
            this.chkTimKiemTheoGio.Size = new System.Drawing.Size(123, 19);
            this.chkTimKiemTheoGio.TabIndex = 111;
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
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Location = new System.Drawing.Point(360, 18);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 125;
            // 
            // cboNVLapPhieu
            // 
            this.cboNVLapPhieu.aaCodeWidth = 100;
            this.cboNVLapPhieu.aaLabel = "NV lập phiếu";
            this.cboNVLapPhieu.aaLabelWidth = 100;
            this.cboNVLapPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNVLapPhieu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNVLapPhieu.Location = new System.Drawing.Point(360, 45);
            this.cboNVLapPhieu.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNVLapPhieu.Name = "cboNVLapPhieu";
            this.cboNVLapPhieu.Size = new System.Drawing.Size(451, 25);
            this.cboNVLapPhieu.TabIndex = 124;
            // 
            // txtSoPhieu
            // 
            this.txtSoPhieu.aaAcceptNextControl = true;
            this.txtSoPhieu.aaAllowNull = true;
            this.txtSoPhieu.aaBorderLine = false;
            this.txtSoPhieu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoPhieu.aaCharNotNull = "*";
            this.txtSoPhieu.aaErrorMessage = "Required input";
            this.txtSoPhieu.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoPhieu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoPhieu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoPhieu.aaLabel = "Số phiếu";
            this.txtSoPhieu.aaLabelSize = 10;
            this.txtSoPhieu.aaLabelWidth = 100;
            this.txtSoPhieu.aaMaxLength = 32767;
            this.txtSoPhieu.aaMultiline = false;
            this.txtSoPhieu.aaNegative = true;
            this.txtSoPhieu.aaOnlyNumber = false;
            this.txtSoPhieu.aaReadOnly = false;
            this.txtSoPhieu.aaSelectAllFocus = true;
            this.txtSoPhieu.Text = "";
            this.txtSoPhieu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSoPhieu.aaVisibleText = true;
            this.txtSoPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoPhieu.BackColor = System.Drawing.Color.White;
            this.txtSoPhieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoPhieu.Location = new System.Drawing.Point(361, 97);
            this.txtSoPhieu.Name = "txtSoPhieu";
            this.txtSoPhieu.NumValue = 0D;
            this.txtSoPhieu.Size = new System.Drawing.Size(451, 28);
            this.txtSoPhieu.TabIndex = 127;
            // 
            // txtSoHoaDon
            // 
            this.txtSoHoaDon.aaAcceptNextControl = true;
            this.txtSoHoaDon.aaAllowNull = true;
            this.txtSoHoaDon.aaBorderLine = false;
            this.txtSoHoaDon.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoHoaDon.aaCharNotNull = "*";
            this.txtSoHoaDon.aaErrorMessage = "Required input";
            this.txtSoHoaDon.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoHoaDon.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoHoaDon.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoHoaDon.aaLabel = "Số hóa đơn";
            this.txtSoHoaDon.aaLabelSize = 10;
            this.txtSoHoaDon.aaLabelWidth = 100;
            this.txtSoHoaDon.aaMaxLength = 32767;
            this.txtSoHoaDon.aaMultiline = false;
            this.txtSoHoaDon.aaNegative = true;
            this.txtSoHoaDon.aaOnlyNumber = false;
            this.txtSoHoaDon.aaReadOnly = false;
            this.txtSoHoaDon.aaSelectAllFocus = true;
            this.txtSoHoaDon.Text = "";
            this.txtSoHoaDon.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSoHoaDon.aaVisibleText = true;
            this.txtSoHoaDon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoHoaDon.BackColor = System.Drawing.Color.White;
            this.txtSoHoaDon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoHoaDon.Location = new System.Drawing.Point(361, 70);
            this.txtSoHoaDon.Name = "txtSoHoaDon";
            this.txtSoHoaDon.NumValue = 0D;
            this.txtSoHoaDon.Size = new System.Drawing.Size(451, 28);
            this.txtSoHoaDon.TabIndex = 126;
            // 
            // S10F_BC_NhatKyBanHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_NhatKyBanHang";
            this.Text = "S10F_BC_NhatKyBanHang";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_NhatKyBanHang_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_NhatKyBanHang_Load);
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

        #region "-- DESIGN --"
        private System.Windows.Forms.ComboBox cboPhutDen;
        private System.Windows.Forms.ComboBox cboGioDen;
        private System.Windows.Forms.ComboBox cboPhutTu;
        private System.Windows.Forms.ComboBox cboGioTu;
        private System.Windows.Forms.CheckBox chkTimKiemTheoGio;
        private PrineVo.AdaTextBox txtSoPhieu;
        private PrineVo.AdaTextBox txtSoHoaDon;
        private PrineVo.AdalineComboBox cboMaKH;
        private PrineVo.AdalineComboBox cboNVLapPhieu;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
