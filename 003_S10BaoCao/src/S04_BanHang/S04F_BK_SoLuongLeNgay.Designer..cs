/*
 * Builds the filter panel for the invoice list form and wires the toolbar buttons, grid
 * double-click, load, key-down and grid-format-save events to handlers in the form's other
 * partial. The hour and minute combo boxes are created here without data, and the load handler
 * fills them.
 */
namespace S04_BanHang
{
	partial class S04F_BK_HoaDonBanLe
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the container only on an explicit Dispose call, not from a finalizer, and
			// only if it was ever created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S04F_BK_HoaDonBanLe));
            this.cboPhutDen = new System.Windows.Forms.ComboBox();
            this.cboGioDen = new System.Windows.Forms.ComboBox();
            this.cboPhutTu = new System.Windows.Forms.ComboBox();
            this.cboGioTu = new System.Windows.Forms.ComboBox();
            this.chkTimKiemTheoGio = new System.Windows.Forms.CheckBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.txtSoPhieu = new PrineVo.AdaTextBox();
            this.txtSoHoaDon = new PrineVo.AdaTextBox();
            this.txtSoSerial = new PrineVo.AdaTextBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.txtTenKH = new PrineVo.AdaTextBox();
            this.txtDienThoai = new PrineVo.AdaTextBox();
            this.cboKhoHang = new PrineVo.AdalineComboBox();
            this.txtMaHang = new PrineVo.AdaTextBox();
            this.cboMaNVKD = new PrineVo.AdalineComboBox();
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
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF3
            // 
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // btnF5
            // 
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpDenNgay.Value = new System.DateTime(2018, 8, 27, 0, 0, 0, 0);
            this.dtpDenNgay.Value = new System.DateTime(2018, 8, 27, 0, 0, 0, 0);
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpTuNgay.Value = new System.DateTime(2018, 8, 1, 0, 0, 0, 0);
            this.dtpTuNgay.Value = new System.DateTime(2018, 8, 1, 0, 0, 0, 0);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.txtTenKH);
            this.pnlFilter.Controls.Add(this.txtDienThoai);
            this.pnlFilter.Controls.Add(this.cboKhoHang);
            this.pnlFilter.Controls.Add(this.txtMaHang);
            this.pnlFilter.Controls.Add(this.cboMaNVKD);
            this.pnlFilter.Controls.Add(this.cboMaNVLap);
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Controls.Add(this.txtSoPhieu);
            this.pnlFilter.Controls.Add(this.txtSoHoaDon);
            this.pnlFilter.Controls.Add(this.txtSoSerial);
            this.pnlFilter.Controls.Add(this.cboPhutDen);
            this.pnlFilter.Controls.Add(this.cboGioDen);
            this.pnlFilter.Controls.Add(this.cboPhutTu);
            this.pnlFilter.Controls.Add(this.cboGioTu);
            this.pnlFilter.Controls.Add(this.chkTimKiemTheoGio);
            this.pnlFilter.Location = new System.Drawing.Point(0, 93);
            this.pnlFilter.Size = new System.Drawing.Size(1167, 246);
            // 
            // txtTimKiem
            // 
            // 
            // 
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(236, 2);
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
            this.cboPhutDen.Location = new System.Drawing.Point(219, 213);
            this.cboPhutDen.Name = "cboPhutDen";
            this.cboPhutDen.Size = new System.Drawing.Size(59, 24);
            this.cboPhutDen.TabIndex = 86;
            // 
            // cboGioDen
            // 
            this.cboGioDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioDen.FormattingEnabled = true;
            this.cboGioDen.Location = new System.Drawing.Point(150, 213);
            this.cboGioDen.Name = "cboGioDen";
            this.cboGioDen.Size = new System.Drawing.Size(63, 24);
            this.cboGioDen.TabIndex = 85;
            // 
            // cboPhutTu
            // 
            this.cboPhutTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutTu.FormattingEnabled = true;
            this.cboPhutTu.Location = new System.Drawing.Point(219, 178);
            this.cboPhutTu.Name = "cboPhutTu";
            this.cboPhutTu.Size = new System.Drawing.Size(59, 24);
            this.cboPhutTu.TabIndex = 84;
            // 
            // cboGioTu
            // 
            this.cboGioTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioTu.FormattingEnabled = true;
            this.cboGioTu.Location = new System.Drawing.Point(150, 178);
            this.cboGioTu.Name = "cboGioTu";
            this.cboGioTu.Size = new System.Drawing.Size(63, 24);
            this.cboGioTu.TabIndex = 83;
            // 
            // chkTimKiemTheoGio
            // 
            this.chkTimKiemTheoGio.AutoSize = true;
            this.chkTimKiemTheoGio.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkTimKiemTheoGio.Location = new System.Drawing.Point(147, 148);
            this.chkTimKiemTheoGio.Name = "chkTimKiemTheoGio";
            this.chkTimKiemTheoGio.Size = new System.Drawing.Size(132, 20);
            this.chkTimKiemTheoGio.TabIndex = 87;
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
            this.cboMaKH.Location = new System.Drawing.Point(9, 91);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(401, 25);
            this.cboMaKH.TabIndex = 91;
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
            this.txtSoPhieu.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSoPhieu.Location = new System.Drawing.Point(10, 64);
            this.txtSoPhieu.Name = "txtSoPhieu";
            this.txtSoPhieu.NumValue = 0D;
            this.txtSoPhieu.Size = new System.Drawing.Size(400, 28);
            this.txtSoPhieu.TabIndex = 90;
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
            this.txtSoHoaDon.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSoHoaDon.Location = new System.Drawing.Point(10, 37);
            this.txtSoHoaDon.Name = "txtSoHoaDon";
            this.txtSoHoaDon.NumValue = 0D;
            this.txtSoHoaDon.Size = new System.Drawing.Size(400, 28);
            this.txtSoHoaDon.TabIndex = 89;
            // 
            // txtSoSerial
            // 
            this.txtSoSerial.aaAcceptNextControl = true;
            this.txtSoSerial.aaAllowNull = true;
            this.txtSoSerial.aaBorderLine = false;
            this.txtSoSerial.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoSerial.aaCharNotNull = "*";
            this.txtSoSerial.aaErrorMessage = "Required input";
            this.txtSoSerial.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoSerial.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoSerial.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoSerial.aaLabel = "Số serial";
            this.txtSoSerial.aaLabelSize = 10;
            this.txtSoSerial.aaLabelWidth = 100;
            this.txtSoSerial.aaMaxLength = 32767;
            this.txtSoSerial.aaMultiline = false;
            this.txtSoSerial.aaNegative = true;
            this.txtSoSerial.aaOnlyNumber = false;
            this.txtSoSerial.aaReadOnly = false;
            this.txtSoSerial.aaSelectAllFocus = true;
            this.txtSoSerial.Text = "";
            this.txtSoSerial.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSoSerial.aaVisibleText = true;
            this.txtSoSerial.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoSerial.BackColor = System.Drawing.Color.White;
            this.txtSoSerial.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSoSerial.Location = new System.Drawing.Point(10, 11);
            this.txtSoSerial.Name = "txtSoSerial";
            this.txtSoSerial.NumValue = 0D;
            this.txtSoSerial.Size = new System.Drawing.Size(400, 28);
            this.txtSoSerial.TabIndex = 88;
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 100;
            this.cboMaNVLap.aaLabel = "NV lập phiếu";
            this.cboMaNVLap.aaLabelWidth = 100;
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Location = new System.Drawing.Point(9, 117);
            this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(401, 25);
            this.cboMaNVLap.TabIndex = 92;
            // 
            // txtTenKH
            // 
            this.txtTenKH.aaAcceptNextControl = true;
            this.txtTenKH.aaAllowNull = true;
            this.txtTenKH.aaBorderLine = false;
            this.txtTenKH.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenKH.aaCharNotNull = "*";
            this.txtTenKH.aaErrorMessage = "Required input";
            this.txtTenKH.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenKH.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenKH.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenKH.aaLabel = "Tên KH";
            this.txtTenKH.aaLabelSize = 10;
            this.txtTenKH.aaLabelWidth = 100;
            this.txtTenKH.aaMaxLength = 32767;
            this.txtTenKH.aaMultiline = false;
            this.txtTenKH.aaNegative = true;
            this.txtTenKH.aaOnlyNumber = false;
            this.txtTenKH.aaReadOnly = false;
            this.txtTenKH.aaSelectAllFocus = true;
            this.txtTenKH.Text = "";
            this.txtTenKH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenKH.aaVisibleText = true;
            this.txtTenKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenKH.BackColor = System.Drawing.Color.White;
            this.txtTenKH.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtTenKH.Location = new System.Drawing.Point(418, 116);
            this.txtTenKH.Name = "txtTenKH";
            this.txtTenKH.NumValue = 0D;
            this.txtTenKH.Size = new System.Drawing.Size(451, 28);
            this.txtTenKH.TabIndex = 97;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.aaAcceptNextControl = true;
            this.txtDienThoai.aaAllowNull = true;
            this.txtDienThoai.aaBorderLine = false;
            this.txtDienThoai.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDienThoai.aaCharNotNull = "*";
            this.txtDienThoai.aaErrorMessage = "Required input";
            this.txtDienThoai.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDienThoai.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDienThoai.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDienThoai.aaLabel = "Điện thoại";
            this.txtDienThoai.aaLabelSize = 10;
            this.txtDienThoai.aaLabelWidth = 100;
            this.txtDienThoai.aaMaxLength = 32767;
            this.txtDienThoai.aaMultiline = false;
            this.txtDienThoai.aaNegative = true;
            this.txtDienThoai.aaOnlyNumber = false;
            this.txtDienThoai.aaReadOnly = false;
            this.txtDienThoai.aaSelectAllFocus = true;
            this.txtDienThoai.Text = "";
            this.txtDienThoai.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDienThoai.aaVisibleText = true;
            this.txtDienThoai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDienThoai.BackColor = System.Drawing.Color.White;
            this.txtDienThoai.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtDienThoai.Location = new System.Drawing.Point(418, 90);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.NumValue = 0D;
            this.txtDienThoai.Size = new System.Drawing.Size(451, 28);
            this.txtDienThoai.TabIndex = 96;
            // 
            // cboKhoHang
            // 
            this.cboKhoHang.aaCodeWidth = 100;
            this.cboKhoHang.aaLabel = "Kho hàng";
            this.cboKhoHang.aaLabelWidth = 100;
            this.cboKhoHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboKhoHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboKhoHang.Location = new System.Drawing.Point(417, 37);
            this.cboKhoHang.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboKhoHang.Name = "cboKhoHang";
            this.cboKhoHang.Size = new System.Drawing.Size(451, 25);
            this.cboKhoHang.TabIndex = 94;
            // 
            // txtMaHang
            // 
            this.txtMaHang.aaAcceptNextControl = true;
            this.txtMaHang.aaAllowNull = true;
            this.txtMaHang.aaBorderLine = false;
            this.txtMaHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaHang.aaCharNotNull = "*";
            this.txtMaHang.aaErrorMessage = "Required input";
            this.txtMaHang.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaHang.aaLabel = "Mã hàng";
            this.txtMaHang.aaLabelSize = 10;
            this.txtMaHang.aaLabelWidth = 100;
            this.txtMaHang.aaMaxLength = 32767;
            this.txtMaHang.aaMultiline = false;
            this.txtMaHang.aaNegative = true;
            this.txtMaHang.aaOnlyNumber = false;
            this.txtMaHang.aaReadOnly = false;
            this.txtMaHang.aaSelectAllFocus = true;
            this.txtMaHang.Text = "";
            this.txtMaHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaHang.aaVisibleText = true;
            this.txtMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaHang.BackColor = System.Drawing.Color.White;
            this.txtMaHang.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMaHang.Location = new System.Drawing.Point(418, 63);
            this.txtMaHang.Name = "txtMaHang";
            this.txtMaHang.NumValue = 0D;
            this.txtMaHang.Size = new System.Drawing.Size(451, 28);
            this.txtMaHang.TabIndex = 95;
            // 
            // cboMaNVKD
            // 
            this.cboMaNVKD.aaCodeWidth = 100;
            this.cboMaNVKD.aaLabel = "NV kinh doanh";
            this.cboMaNVKD.aaLabelWidth = 100;
            this.cboMaNVKD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVKD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVKD.Location = new System.Drawing.Point(417, 11);
            this.cboMaNVKD.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVKD.Name = "cboMaNVKD";
            this.cboMaNVKD.Size = new System.Drawing.Size(451, 25);
            this.cboMaNVKD.TabIndex = 93;
            // 
            // S04F_BK_HoaDonBanLe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S04F_BK_HoaDonBanLe";
            this.Text = "S04F_BK_HoaDonBanLe";
            this.aaSaveFormatGrids += new System.EventHandler(this.S04F_BK_HoaDonBanLe_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S04F_BK_HoaDonBanLe_Load);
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
		/// <summary>
		/// These time-of-day filters stay disabled until the checkbox is ticked, but their selected
		/// values are sent to the query either way.
		/// </summary>
		private System.Windows.Forms.ComboBox cboPhutDen;
        private System.Windows.Forms.ComboBox cboGioDen;
        private System.Windows.Forms.ComboBox cboPhutTu;
        private System.Windows.Forms.ComboBox cboGioTu;
        private System.Windows.Forms.CheckBox chkTimKiemTheoGio;
        /// <summary>
        /// The load handler enables this one only when the global request flag allows it.
        /// </summary>
        private PrineVo.AdalineComboBox cboMaNVLap;
        private PrineVo.AdalineComboBox cboMaKH;
        private PrineVo.AdaTextBox txtSoPhieu;
        private PrineVo.AdaTextBox txtSoHoaDon;
        private PrineVo.AdaTextBox txtSoSerial;
        private PrineVo.AdaTextBox txtTenKH;
        private PrineVo.AdaTextBox txtDienThoai;
        private PrineVo.AdalineComboBox cboKhoHang;
        private PrineVo.AdaTextBox txtMaHang;
        private PrineVo.AdalineComboBox cboMaNVKD;
	}
}
