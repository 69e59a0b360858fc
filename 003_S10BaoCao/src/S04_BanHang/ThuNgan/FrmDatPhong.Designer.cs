namespace S04_BanHang.ThuNgan
{
    partial class FrmDatPhong
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDatPhong));
            this.Label25 = new System.Windows.Forms.Label();
            this.grbThongTinPhong = new System.Windows.Forms.GroupBox();
            this.cboMaBan = new PrineVo.AdalineComboBox();
            this.cboMaKV = new PrineVo.AdalineComboBox();
            this.dtpNgayRa = new PrineVo.AdaDateTimePicker();
            this.dtpNgayVao = new PrineVo.AdaDateTimePicker();
            this.txtPhutVao = new PrineVo.AdaTextBox();
            this.txtTienCoc = new PrineVo.AdaTextBox();
            this.txtGioVao = new PrineVo.AdaTextBox();
            this.grbThongTinKhach = new System.Windows.Forms.GroupBox();
            this.txtMaKH = new PrineVo.AdaTextBox();
            this.txtKhachHoTen = new PrineVo.AdaTextBox();
            this.txtGhiChu = new PrineVo.AdaTextBox();
            this.txtDiaChi = new PrineVo.AdaTextBox();
            this.txtDienThoai = new PrineVo.AdaTextBox();
            this.cboKhachHang = new PrineVo.AdalineComboBox();
            this.txtSoKhachHang = new PrineVo.AdaTextBox();
            this.txtTrangThai = new PrineVo.AdaTextBox();
            this.btnF5 = new System.Windows.Forms.Button();
            this.gDSDatPhong = new PrineVo.AdaGrid();
            this.lblDSDatPhong = new System.Windows.Forms.Label();
            this.btnF3 = new System.Windows.Forms.Button();
            this.btnChonDatPhong = new System.Windows.Forms.Button();
            this.btnMoPhongKhachMoi = new System.Windows.Forms.Button();
            this.grbThongTinPhong.SuspendLayout();
            this.grbThongTinKhach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gDSDatPhong)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(934, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1004, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(1083, 1);
            // 
            // Label25
            // 
            this.Label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label25.BackColor = System.Drawing.Color.White;
            this.Label25.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.Label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Label25.Location = new System.Drawing.Point(409, 56);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(659, 34);
            this.Label25.TabIndex = 88;
            this.Label25.Tag = "S";
            this.Label25.Text = "THÔNG TIN ĐẶT PHÒNG";
            this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbThongTinPhong
            // 
            this.grbThongTinPhong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grbThongTinPhong.BackColor = System.Drawing.Color.Transparent;
            this.grbThongTinPhong.Controls.Add(this.cboMaBan);
            this.grbThongTinPhong.Controls.Add(this.cboMaKV);
            this.grbThongTinPhong.Controls.Add(this.dtpNgayRa);
            this.grbThongTinPhong.Controls.Add(this.dtpNgayVao);
            this.grbThongTinPhong.Controls.Add(this.txtTienCoc);
            this.grbThongTinPhong.Controls.Add(this.txtGioVao);
            this.grbThongTinPhong.Controls.Add(this.txtPhutVao);
            this.grbThongTinPhong.Location = new System.Drawing.Point(406, 101);
            this.grbThongTinPhong.Name = "grbThongTinPhong";
            this.grbThongTinPhong.Size = new System.Drawing.Size(663, 102);
            this.grbThongTinPhong.TabIndex = 437;
            this.grbThongTinPhong.TabStop = false;
            this.grbThongTinPhong.Text = "Thông tin phòng";
            // 
            // cboMaBan
            // 
            this.cboMaBan.aaCodeWidth = 100;
            this.cboMaBan.aaLabel = "Bàn";
            this.cboMaBan.aaLabelWidth = 105;
            this.cboMaBan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaBan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaBan.ForeColor = System.Drawing.Color.Black;
            this.cboMaBan.Label = "Bàn";
            this.cboMaBan.Location = new System.Drawing.Point(2, 48);
            this.cboMaBan.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaBan.Name = "cboMaBan";
            this.cboMaBan.Size = new System.Drawing.Size(337, 26);
            this.cboMaBan.TabIndex = 103;
            this.cboMaBan.Tag = "N";
            this.cboMaBan.aaItemChanged += new System.EventHandler(this.cboMaBan_aaItemSelected);
            // 
            // cboMaKV
            // 
            this.cboMaKV.aaCodeWidth = 100;
            this.cboMaKV.aaLabel = "Khu vực";
            this.cboMaKV.aaLabelWidth = 105;
            this.cboMaKV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKV.ForeColor = System.Drawing.Color.Black;
            this.cboMaKV.Label = "Khu vực";
            this.cboMaKV.Location = new System.Drawing.Point(2, 21);
            this.cboMaKV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKV.Name = "cboMaKV";
            this.cboMaKV.Size = new System.Drawing.Size(337, 26);
            this.cboMaKV.TabIndex = 102;
            this.cboMaKV.Tag = "N";
            this.cboMaKV.aaItemChanged += new System.EventHandler(this.cboMaKV_aaItemSelected);
            // 
            // dtpNgayRa
            // 
            this.dtpNgayRa.aaErrorMessage = "Required input";
            this.dtpNgayRa.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayRa.aaLabel = "Ngày ra";
            this.dtpNgayRa.aaLabelWidth = 70;
            this.dtpNgayRa.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2011, 10, 3, 0, 0, 0, 0), new System.DateTime(2011, 10, 3, 0, 0, 0, 0));
            this.dtpNgayRa.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayRa.aaVisibleText = true;
            this.dtpNgayRa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayRa.BackColor = System.Drawing.Color.White;
            this.dtpNgayRa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayRa.Label = "Ngày ra";
            this.dtpNgayRa.Location = new System.Drawing.Point(357, 73);
            this.dtpNgayRa.Name = "dtpNgayRa";
            this.dtpNgayRa.Size = new System.Drawing.Size(174, 26);
            this.dtpNgayRa.TabIndex = 99;
            this.dtpNgayRa.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpNgayVao
            // 
            this.dtpNgayVao.aaErrorMessage = "Required input";
            this.dtpNgayVao.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayVao.aaLabel = "Ngày vào";
            this.dtpNgayVao.aaLabelWidth = 70;
            this.dtpNgayVao.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2011, 10, 3, 0, 0, 0, 0), new System.DateTime(2011, 10, 3, 0, 0, 0, 0));
            this.dtpNgayVao.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayVao.aaVisibleText = true;
            this.dtpNgayVao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayVao.BackColor = System.Drawing.Color.White;
            this.dtpNgayVao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayVao.Label = "Ngày vào";
            this.dtpNgayVao.Location = new System.Drawing.Point(357, 21);
            this.dtpNgayVao.Name = "dtpNgayVao";
            this.dtpNgayVao.Size = new System.Drawing.Size(174, 26);
            this.dtpNgayVao.TabIndex = 99;
            this.dtpNgayVao.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtPhutVao
            // 
            this.txtPhutVao.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhutVao.aaErrorMessage = "Required input";
            this.txtPhutVao.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhutVao.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPhutVao.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtPhutVao.aaLabel = "Phút vào";
            this.txtPhutVao.aaLabelWidth = 70;
            this.txtPhutVao.aaMaxLength = 20;
            this.txtPhutVao.aaMultiline = false;
            this.txtPhutVao.aaNegative = true;
            this.txtPhutVao.aaOnlyNumber = true;
            this.txtPhutVao.aaReadOnly = false;
            this.txtPhutVao.aaSelectAllFocus = true;
            this.txtPhutVao.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhutVao.aaVisibleText = true;
            this.txtPhutVao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtPhutVao.BackColor = System.Drawing.Color.White;
            this.txtPhutVao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhutVao.Label = "Phút vào";
            this.txtPhutVao.Location = new System.Drawing.Point(526, 46);
            this.txtPhutVao.Name = "txtPhutVao";
            this.txtPhutVao.NumValue = 0D;
            this.txtPhutVao.Size = new System.Drawing.Size(133, 29);
            this.txtPhutVao.TabIndex = 101;
            // 
            // txtTienCoc
            // 
            this.txtTienCoc.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienCoc.aaErrorMessage = "Required input";
            this.txtTienCoc.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienCoc.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienCoc.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienCoc.aaLabel = "Tiền cọc";
            this.txtTienCoc.aaLabelWidth = 105;
            this.txtTienCoc.aaMaxLength = 20;
            this.txtTienCoc.aaMultiline = false;
            this.txtTienCoc.aaNegative = true;
            this.txtTienCoc.aaOnlyNumber = true;
            this.txtTienCoc.aaReadOnly = false;
            this.txtTienCoc.aaSelectAllFocus = true;
            this.txtTienCoc.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienCoc.aaVisibleText = true;
            this.txtTienCoc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienCoc.BackColor = System.Drawing.Color.White;
            this.txtTienCoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienCoc.Label = "Tiền cọc";
            this.txtTienCoc.Location = new System.Drawing.Point(3, 76);
            this.txtTienCoc.Name = "txtTienCoc";
            this.txtTienCoc.NumValue = 0D;
            this.txtTienCoc.Size = new System.Drawing.Size(336, 26);
            this.txtTienCoc.TabIndex = 100;
            // 
            // txtGioVao
            // 
            this.txtGioVao.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGioVao.aaErrorMessage = "Required input";
            this.txtGioVao.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGioVao.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGioVao.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGioVao.aaLabel = "Giờ vào";
            this.txtGioVao.aaLabelWidth = 70;
            this.txtGioVao.aaMaxLength = 20;
            this.txtGioVao.aaMultiline = false;
            this.txtGioVao.aaNegative = true;
            this.txtGioVao.aaOnlyNumber = true;
            this.txtGioVao.aaReadOnly = false;
            this.txtGioVao.aaSelectAllFocus = true;
            this.txtGioVao.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGioVao.aaVisibleText = true;
            this.txtGioVao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGioVao.BackColor = System.Drawing.Color.White;
            this.txtGioVao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGioVao.Label = "Giờ vào";
            this.txtGioVao.Location = new System.Drawing.Point(357, 48);
            this.txtGioVao.Name = "txtGioVao";
            this.txtGioVao.NumValue = 0D;
            this.txtGioVao.Size = new System.Drawing.Size(174, 26);
            this.txtGioVao.TabIndex = 100;
            // 
            // grbThongTinKhach
            // 
            this.grbThongTinKhach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grbThongTinKhach.BackColor = System.Drawing.Color.Transparent;
            this.grbThongTinKhach.Controls.Add(this.txtMaKH);
            this.grbThongTinKhach.Controls.Add(this.txtKhachHoTen);
            this.grbThongTinKhach.Controls.Add(this.txtGhiChu);
            this.grbThongTinKhach.Controls.Add(this.txtDiaChi);
            this.grbThongTinKhach.Controls.Add(this.txtDienThoai);
            this.grbThongTinKhach.Controls.Add(this.cboKhachHang);
            this.grbThongTinKhach.Controls.Add(this.txtSoKhachHang);
            this.grbThongTinKhach.Location = new System.Drawing.Point(405, 225);
            this.grbThongTinKhach.Name = "grbThongTinKhach";
            this.grbThongTinKhach.Size = new System.Drawing.Size(671, 263);
            this.grbThongTinKhach.TabIndex = 438;
            this.grbThongTinKhach.TabStop = false;
            this.grbThongTinKhach.Text = "Thông tin khách";
            // 
            // txtMaKH
            // 
            this.txtMaKH.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaKH.aaErrorMessage = "Required input";
            this.txtMaKH.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaKH.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaKH.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaKH.aaLabel = "CMND";
            this.txtMaKH.aaLabelWidth = 70;
            this.txtMaKH.aaMaxLength = 32767;
            this.txtMaKH.aaMultiline = false;
            this.txtMaKH.aaNegative = true;
            this.txtMaKH.aaOnlyNumber = false;
            this.txtMaKH.aaReadOnly = false;
            this.txtMaKH.aaSelectAllFocus = true;
            this.txtMaKH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaKH.aaVisibleText = true;
            this.txtMaKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaKH.BackColor = System.Drawing.Color.White;
            this.txtMaKH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaKH.Label = "CMND";
            this.txtMaKH.Location = new System.Drawing.Point(358, 48);
            this.txtMaKH.Name = "txtMaKH";
            this.txtMaKH.NumValue = 0D;
            this.txtMaKH.Size = new System.Drawing.Size(305, 28);
            this.txtMaKH.TabIndex = 390;
            // 
            // txtKhachHoTen
            // 
            this.txtKhachHoTen.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtKhachHoTen.aaErrorMessage = "Required input";
            this.txtKhachHoTen.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKhachHoTen.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtKhachHoTen.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtKhachHoTen.aaLabel = "Họ tên";
            this.txtKhachHoTen.aaMaxLength = 32767;
            this.txtKhachHoTen.aaMultiline = false;
            this.txtKhachHoTen.aaNegative = true;
            this.txtKhachHoTen.aaOnlyNumber = false;
            this.txtKhachHoTen.aaReadOnly = false;
            this.txtKhachHoTen.aaSelectAllFocus = true;
            this.txtKhachHoTen.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKhachHoTen.aaVisibleText = true;
            this.txtKhachHoTen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKhachHoTen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtKhachHoTen.BackColor = System.Drawing.Color.White;
            this.txtKhachHoTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKhachHoTen.Label = "Họ tên";
            this.txtKhachHoTen.Location = new System.Drawing.Point(10, 49);
            this.txtKhachHoTen.Name = "txtKhachHoTen";
            this.txtKhachHoTen.NumValue = 0D;
            this.txtKhachHoTen.Size = new System.Drawing.Size(345, 27);
            this.txtKhachHoTen.TabIndex = 389;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGhiChu.aaErrorMessage = "Required input";
            this.txtGhiChu.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGhiChu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGhiChu.aaLabel = "Ghi chú";
            this.txtGhiChu.aaMaxLength = 32767;
            this.txtGhiChu.aaMultiline = false;
            this.txtGhiChu.aaNegative = true;
            this.txtGhiChu.aaOnlyNumber = false;
            this.txtGhiChu.aaReadOnly = false;
            this.txtGhiChu.aaSelectAllFocus = true;
            this.txtGhiChu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGhiChu.aaVisibleText = true;
            this.txtGhiChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGhiChu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = System.Drawing.Color.White;
            this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.Label = "Ghi chú";
            this.txtGhiChu.Location = new System.Drawing.Point(10, 144);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = 0D;
            this.txtGhiChu.Size = new System.Drawing.Size(654, 113);
            this.txtGhiChu.TabIndex = 388;
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDiaChi.aaErrorMessage = "Required input";
            this.txtDiaChi.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDiaChi.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDiaChi.aaLabel = "Địa chỉ";
            this.txtDiaChi.aaMaxLength = 32767;
            this.txtDiaChi.aaMultiline = false;
            this.txtDiaChi.aaNegative = true;
            this.txtDiaChi.aaOnlyNumber = false;
            this.txtDiaChi.aaReadOnly = false;
            this.txtDiaChi.aaSelectAllFocus = true;
            this.txtDiaChi.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDiaChi.aaVisibleText = true;
            this.txtDiaChi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiaChi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDiaChi.BackColor = System.Drawing.Color.White;
            this.txtDiaChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi.Label = "Địa chỉ";
            this.txtDiaChi.Location = new System.Drawing.Point(10, 104);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.NumValue = 0D;
            this.txtDiaChi.Size = new System.Drawing.Size(654, 38);
            this.txtDiaChi.TabIndex = 388;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDienThoai.aaErrorMessage = "Required input";
            this.txtDienThoai.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoai.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDienThoai.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDienThoai.aaLabel = "Điện thoại";
            this.txtDienThoai.aaMaxLength = 32767;
            this.txtDienThoai.aaMultiline = false;
            this.txtDienThoai.aaNegative = true;
            this.txtDienThoai.aaOnlyNumber = false;
            this.txtDienThoai.aaReadOnly = false;
            this.txtDienThoai.aaSelectAllFocus = true;
            this.txtDienThoai.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDienThoai.aaVisibleText = true;
            this.txtDienThoai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDienThoai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDienThoai.BackColor = System.Drawing.Color.White;
            this.txtDienThoai.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoai.Label = "Điện thoại";
            this.txtDienThoai.Location = new System.Drawing.Point(10, 76);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.NumValue = 0D;
            this.txtDienThoai.Size = new System.Drawing.Size(345, 27);
            this.txtDienThoai.TabIndex = 388;
            // 
            // cboKhachHang
            // 
            this.cboKhachHang.aaCodeWidth = 160;
            this.cboKhachHang.aaLabel = "CMND/K.Hàng";
            this.cboKhachHang.aaLabelWidth = 105;
            this.cboKhachHang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboKhachHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboKhachHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboKhachHang.Label = "CMND/K.Hàng";
            this.cboKhachHang.Location = new System.Drawing.Point(4, 23);
            this.cboKhachHang.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboKhachHang.Name = "cboKhachHang";
            this.cboKhachHang.Size = new System.Drawing.Size(659, 25);
            this.cboKhachHang.TabIndex = 387;
            this.cboKhachHang.aaItemChanged += new System.EventHandler(this.cboMaKH_aaItemSelected);
            // 
            // txtSoKhachHang
            // 
            this.txtSoKhachHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoKhachHang.aaErrorMessage = "Required input";
            this.txtSoKhachHang.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoKhachHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoKhachHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoKhachHang.aaLabel = "Số người";
            this.txtSoKhachHang.aaLabelWidth = 70;
            this.txtSoKhachHang.aaMaxLength = 20;
            this.txtSoKhachHang.aaMultiline = false;
            this.txtSoKhachHang.aaNegative = true;
            this.txtSoKhachHang.aaOnlyNumber = true;
            this.txtSoKhachHang.aaReadOnly = false;
            this.txtSoKhachHang.aaSelectAllFocus = true;
            this.txtSoKhachHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoKhachHang.aaVisibleText = true;
            this.txtSoKhachHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoKhachHang.BackColor = System.Drawing.Color.White;
            this.txtSoKhachHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoKhachHang.Label = "Số người";
            this.txtSoKhachHang.Location = new System.Drawing.Point(358, 77);
            this.txtSoKhachHang.Name = "txtSoKhachHang";
            this.txtSoKhachHang.NumValue = 0D;
            this.txtSoKhachHang.Size = new System.Drawing.Size(305, 28);
            this.txtSoKhachHang.TabIndex = 100;
            // 
            // txtTrangThai
            // 
            this.txtTrangThai.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTrangThai.aaErrorMessage = "Required input";
            this.txtTrangThai.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrangThai.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTrangThai.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTrangThai.aaLabel = "TT";
            this.txtTrangThai.aaLabelWidth = 20;
            this.txtTrangThai.aaMaxLength = 20;
            this.txtTrangThai.aaMultiline = false;
            this.txtTrangThai.aaNegative = true;
            this.txtTrangThai.aaOnlyNumber = true;
            this.txtTrangThai.aaReadOnly = false;
            this.txtTrangThai.aaSelectAllFocus = true;
            this.txtTrangThai.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTrangThai.aaVisibleText = true;
            this.txtTrangThai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTrangThai.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtTrangThai.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrangThai.Label = "TT";
            this.txtTrangThai.Location = new System.Drawing.Point(3, 464);
            this.txtTrangThai.Name = "txtTrangThai";
            this.txtTrangThai.NumValue = 0D;
            this.txtTrangThai.Size = new System.Drawing.Size(134, 21);
            this.txtTrangThai.TabIndex = 445;
            this.txtTrangThai.Visible = false;
            // 
            // btnF5
            // 
            this.btnF5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnF5.BackColor = System.Drawing.Color.Transparent;
            this.btnF5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5_Image;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.Location = new System.Drawing.Point(725, 14);
            this.btnF5.Margin = new System.Windows.Forms.Padding(4);
            this.btnF5.Name = "btnF5";
            this.btnF5.Size = new System.Drawing.Size(104, 29);
            this.btnF5.TabIndex = 444;
            this.btnF5.Text = "Hủy đặt phòng";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseVisualStyleBackColor = false;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // gDSDatPhong
            // 
            this.gDSDatPhong.aaColNotNull = "";
            this.gDSDatPhong.aaOnlyNumber = false;
            this.gDSDatPhong.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gDSDatPhong.AllowEditing = false;
            this.gDSDatPhong.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gDSDatPhong.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gDSDatPhong.AutoClipboard = true;
            this.gDSDatPhong.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
            this.gDSDatPhong.BackColor = System.Drawing.Color.White;
            this.gDSDatPhong.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gDSDatPhong.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.gDSDatPhong.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.gDSDatPhong.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
            this.gDSDatPhong.EditorText = "";
            this.gDSDatPhong.ExtendLastCol = true;
            this.gDSDatPhong.Font = new System.Drawing.Font("Arial", 10F);
            this.gDSDatPhong.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gDSDatPhong.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gDSDatPhong.Location = new System.Drawing.Point(9, 82);
            this.gDSDatPhong.Name = "gDSDatPhong";
            this.gDSDatPhong.Rows.DefaultSize = 20;
            this.gDSDatPhong.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.gDSDatPhong.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gDSDatPhong.ShowCellLabels = true;
            this.gDSDatPhong.Size = new System.Drawing.Size(392, 408);
            this.gDSDatPhong.TabIndex = 450;
            this.gDSDatPhong.Click += new System.EventHandler(this.gDSDatPhong_Click);
            // 
            // lblDSDatPhong
            // 
            this.lblDSDatPhong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDSDatPhong.BackColor = System.Drawing.Color.White;
            this.lblDSDatPhong.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lblDSDatPhong.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDSDatPhong.Location = new System.Drawing.Point(3, 54);
            this.lblDSDatPhong.Name = "lblDSDatPhong";
            this.lblDSDatPhong.Size = new System.Drawing.Size(249, 25);
            this.lblDSDatPhong.TabIndex = 451;
            this.lblDSDatPhong.Tag = "S";
            this.lblDSDatPhong.Text = "Danh sách đặt phòng";
            this.lblDSDatPhong.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnF3
            // 
            this.btnF3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF3.BackColor = System.Drawing.Color.Transparent;
            this.btnF3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnF3.Image = global::Bill_Modules.Properties.Resources.btnF3_Image;
            this.btnF3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF3.Location = new System.Drawing.Point(638, 14);
            this.btnF3.Margin = new System.Windows.Forms.Padding(4);
            this.btnF3.Name = "btnF3";
            this.btnF3.Size = new System.Drawing.Size(79, 29);
            this.btnF3.TabIndex = 452;
            this.btnF3.Text = "Đặt mới";
            this.btnF3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF3.UseVisualStyleBackColor = false;
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnChonDatPhong
            // 
            this.btnChonDatPhong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChonDatPhong.BackColor = System.Drawing.Color.Transparent;
            this.btnChonDatPhong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChonDatPhong.Image = global::Bill_Modules.Properties.Resources.btnNhan_Image;
            this.btnChonDatPhong.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChonDatPhong.Location = new System.Drawing.Point(536, 15);
            this.btnChonDatPhong.Margin = new System.Windows.Forms.Padding(4);
            this.btnChonDatPhong.Name = "btnChonDatPhong";
            this.btnChonDatPhong.Size = new System.Drawing.Size(94, 29);
            this.btnChonDatPhong.TabIndex = 458;
            this.btnChonDatPhong.Text = "Nhận phòng";
            this.btnChonDatPhong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChonDatPhong.UseVisualStyleBackColor = false;
            this.btnChonDatPhong.Click += new System.EventHandler(this.btnChonDatPhong_Click);
            // 
            // btnMoPhongKhachMoi
            // 
            this.btnMoPhongKhachMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoPhongKhachMoi.BackColor = System.Drawing.Color.Transparent;
            this.btnMoPhongKhachMoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoPhongKhachMoi.Image = global::Bill_Modules.Properties.Resources.btnF3_Image;
            this.btnMoPhongKhachMoi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMoPhongKhachMoi.Location = new System.Drawing.Point(248, 50);
            this.btnMoPhongKhachMoi.Margin = new System.Windows.Forms.Padding(4);
            this.btnMoPhongKhachMoi.Name = "btnMoPhongKhachMoi";
            this.btnMoPhongKhachMoi.Size = new System.Drawing.Size(153, 29);
            this.btnMoPhongKhachMoi.TabIndex = 464;
            this.btnMoPhongKhachMoi.Text = "Mở phòng cho khách mới";
            this.btnMoPhongKhachMoi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMoPhongKhachMoi.UseVisualStyleBackColor = false;
            this.btnMoPhongKhachMoi.Click += new System.EventHandler(this.btnMoPhongKhachMoi_Click);
            // 
            // FrmDatPhong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1081, 495);
            this.Controls.Add(this.btnMoPhongKhachMoi);
            this.Controls.Add(this.btnChonDatPhong);
            this.Controls.Add(this.btnF3);
            this.Controls.Add(this.lblDSDatPhong);
            this.Controls.Add(this.txtTrangThai);
            this.Controls.Add(this.gDSDatPhong);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.grbThongTinKhach);
            this.Controls.Add(this.grbThongTinPhong);
            this.Controls.Add(this.Label25);
            this.Name = "FrmDatPhong";
            this.Text = "ĐẶT PHÒNG";
            this.Load += new System.EventHandler(this.FrmDatPhong_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDatPhong_KeyDown);
            this.Controls.SetChildIndex(this.Label25, 0);
            this.Controls.SetChildIndex(this.grbThongTinPhong, 0);
            this.Controls.SetChildIndex(this.grbThongTinKhach, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.gDSDatPhong, 0);
            this.Controls.SetChildIndex(this.txtTrangThai, 0);
            this.Controls.SetChildIndex(this.lblDSDatPhong, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnChonDatPhong, 0);
            this.Controls.SetChildIndex(this.btnMoPhongKhachMoi, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.grbThongTinPhong.ResumeLayout(false);
            this.grbThongTinKhach.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gDSDatPhong)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Label25;
        private System.Windows.Forms.GroupBox grbThongTinPhong;
        private System.Windows.Forms.GroupBox grbThongTinKhach;
        private PrineVo.AdaDateTimePicker dtpNgayVao;
        private PrineVo.AdaTextBox txtPhutVao;
        private PrineVo.AdaTextBox txtGioVao;
        private PrineVo.AdaDateTimePicker dtpNgayRa;
        private PrineVo.AdaTextBox txtTienCoc;
        private PrineVo.AdaTextBox txtDienThoai;
        private PrineVo.AdalineComboBox cboKhachHang;
        private PrineVo.AdaTextBox txtDiaChi;
        private PrineVo.AdaTextBox txtSoKhachHang;
        private PrineVo.AdaTextBox txtGhiChu;
        private PrineVo.AdaTextBox txtTrangThai;
        private System.Windows.Forms.Button btnF5;
        private PrineVo.AdaTextBox txtKhachHoTen;
        private PrineVo.AdaTextBox txtMaKH;
        private PrineVo.AdaGrid gDSDatPhong;
        private System.Windows.Forms.Label lblDSDatPhong;
        private System.Windows.Forms.Button btnF3;
        private PrineVo.AdalineComboBox cboMaKV;
        private PrineVo.AdalineComboBox cboMaBan;
        private System.Windows.Forms.Button btnChonDatPhong;
        private System.Windows.Forms.Button btnMoPhongKhachMoi;
    }
}
