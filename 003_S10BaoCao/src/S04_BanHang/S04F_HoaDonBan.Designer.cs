namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S04F_HoaDonBan));
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lnkLuuThongTin = new System.Windows.Forms.LinkLabel();
            this.LnkInTraMon = new System.Windows.Forms.LinkLabel();
            this.lnkTraMon = new System.Windows.Forms.LinkLabel();
            this.lnkChuyenGopBan = new System.Windows.Forms.LinkLabel();
            this.lnkTaoMonNhanh = new System.Windows.Forms.Button();
            this.btnF9 = new System.Windows.Forms.Button();
            this.btnMoRong = new System.Windows.Forms.Button();
            this.btnF4 = new System.Windows.Forms.Button();
            this.btnInCheBien = new System.Windows.Forms.Button();
            this.btnInTemLy = new System.Windows.Forms.Button();
            this.LinkLabel5 = new System.Windows.Forms.LinkLabel();
            this.lnkThucHienChuyenBan = new System.Windows.Forms.LinkLabel();
            this.btnF8 = new System.Windows.Forms.Button();
            this.LnkRefresh = new System.Windows.Forms.LinkLabel();
            this.btnGomNhom = new System.Windows.Forms.Button();
            this.btnHienThiMon = new System.Windows.Forms.Button();
            this.LnkSuaPhieuTT = new System.Windows.Forms.LinkLabel();
            this.LnkTachBill = new System.Windows.Forms.Button();
            this.btnKMai = new System.Windows.Forms.Button();
            this.btnTheVip = new System.Windows.Forms.Button();
            this.LnkLuuThongTin2 = new System.Windows.Forms.LinkLabel();
            this.txtChonBan = new PrineVo.AdaAutoCompleteTextBox();
            this.txtDishID = new PrineVo.AdaAutoCompleteTextBox();
            this.txtQty = new PrineVo.AdaTextBox();
            this.gTable = new PrineVo.AdaGrid();
            this.gDish = new PrineVo.AdaGrid();
            this.gItem = new PrineVo.AdaGrid();
            this.btnKetCa = new System.Windows.Forms.Button();
            this.LnkSuaPhieuTraMon = new System.Windows.Forms.LinkLabel();
            this.LnkSuaPhieuCheBien = new System.Windows.Forms.LinkLabel();
            this.lnkTachGopBan = new System.Windows.Forms.LinkLabel();
            this.LnkCauHinhReport = new System.Windows.Forms.LinkLabel();
            this.lnkItemAddPlus = new System.Windows.Forms.LinkLabel();
            this.btnESC = new System.Windows.Forms.Button();
            this.pnlMoRong = new System.Windows.Forms.Panel();
            this.txtDienThoaiKH = new PrineVo.AdaTextBox();
            this.txtSoLanInCheBien = new PrineVo.AdaTextBox();
            this.LnkTraMonInCheBien = new System.Windows.Forms.LinkLabel();
            this.txtID1 = new PrineVo.AdaTextBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.dtpNgayHT = new PrineVo.AdaDateTimePicker();
            this.dtpNgayLap = new PrineVo.AdaDateTimePicker();
            this.txtSoKhachHang = new PrineVo.AdaTextBox();
            this.cboNVChonMon = new PrineVo.AdalineComboBox();
            this.cboLoaiThanhToan = new PrineVo.AdalineComboBox();
            this.txtID2 = new PrineVo.AdaTextBox();
            this.chkSTTien = new System.Windows.Forms.CheckBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.LinkLabel2 = new System.Windows.Forms.LinkLabel();
            this.txtGhiChu = new PrineVo.AdaTextBox();
            this.txtTamUng = new PrineVo.AdaTextBox();
            this.txtPhiPhucVu = new PrineVo.AdaTextBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.LnkSuaCKSauKhiInHD = new System.Windows.Forms.LinkLabel();
            this.cboNVPVu = new PrineVo.AdalineComboBox();
            this.txtTienPhiPhucVu = new PrineVo.AdaTextBox();
            this.chkSTTienPVu = new System.Windows.Forms.CheckBox();
            this.txtTrangThai = new PrineVo.AdaTextBox();
            this.pnlTraMon = new System.Windows.Forms.Panel();
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.LnkChoSuaGiaBan = new System.Windows.Forms.LinkLabel();
            this.gReturn = new PrineVo.AdaGrid();
            this.Label7 = new System.Windows.Forms.Label();
            this.pnlLayoutTongCong = new System.Windows.Forms.Panel();
            this.Label36 = new System.Windows.Forms.Label();
            this.txtTienTraLai = new PrineVo.AdaTextBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.txtField4 = new PrineVo.AdaTextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtTongTien = new PrineVo.AdaTextBox();
            this.txtTienHang = new PrineVo.AdaTextBox();
            this.cboThueSuat = new PrineVo.AdalineComboBox();
            this.txtCK = new PrineVo.AdaTextBox();
            this.txtTienCK = new PrineVo.AdaTextBox();
            this.txtTienThue = new PrineVo.AdaTextBox();
            this.Label38 = new System.Windows.Forms.Label();
            this.Label39 = new System.Windows.Forms.Label();
            this.Label40 = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.pnlSoLuongTra = new System.Windows.Forms.Panel();
            this.LinkLabel7 = new System.Windows.Forms.LinkLabel();
            this.btnTraMon = new System.Windows.Forms.Button();
            this.txtSoLuongTra = new PrineVo.AdaTextBox();
            this.btnChoTraMon = new System.Windows.Forms.Button();
            this.grpLayoutGoiMonNhanh = new System.Windows.Forms.GroupBox();
            this.lblCurrentBanKhuVuc = new System.Windows.Forms.Label();
            this.lblTable = new System.Windows.Forms.Label();
            this.Label22 = new System.Windows.Forms.Label();
            this.lblTableSelect = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this.lblTablePrintBill = new System.Windows.Forms.Label();
            this.lblTablePrintCB = new System.Windows.Forms.Label();
            this.Label29 = new System.Windows.Forms.Label();
            this.pnlLayoutBottom = new System.Windows.Forms.Panel();
            this.Label47 = new System.Windows.Forms.Label();
            this.lblGia = new System.Windows.Forms.Label();
            this.pnlLayoutInfoHD = new System.Windows.Forms.Panel();
            this.Label11 = new System.Windows.Forms.Label();
            this.LnkChoInLaiPhieu = new System.Windows.Forms.LinkLabel();
            this.txtMaBan = new PrineVo.AdaTextBox();
            this.chkTinhGio = new System.Windows.Forms.CheckBox();
            this.lnkTinhTienGio = new System.Windows.Forms.LinkLabel();
            this.lblGioVao = new System.Windows.Forms.Label();
            this.LnkChoXoaTienGio = new System.Windows.Forms.LinkLabel();
            this.txtAreaName = new PrineVo.AdaTextBox();
            this.pnlGopBan = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.Label30 = new System.Windows.Forms.Label();
            this.cboKhuVucChuyen = new PrineVo.AdalineComboBox();
            this.lblBanChon = new System.Windows.Forms.Label();
            this.lblKhuVucChon = new System.Windows.Forms.Label();
            this.Label31 = new System.Windows.Forms.Label();
            this.Label32 = new System.Windows.Forms.Label();
            this.cboBanChuyen = new PrineVo.AdalineComboBox();
            this.rabGopBan = new System.Windows.Forms.RadioButton();
            this.radChuyenBan = new System.Windows.Forms.RadioButton();
            this.pnlTienGio = new System.Windows.Forms.Panel();
            this.LinkLabel6 = new System.Windows.Forms.LinkLabel();
            this.LnkInCheBienRoiInThanhToan = new System.Windows.Forms.LinkLabel();
            this.txtPhutVao1 = new PrineVo.AdaTextBox();
            this.txtGioVao1 = new PrineVo.AdaTextBox();
            this.dtpNgayVao1 = new PrineVo.AdaDateTimePicker();
            this.LnkChoSuaNgayVaoTienGio = new System.Windows.Forms.LinkLabel();
            this.txtTienGio = new PrineVo.AdaTextBox();
            this.dtpNgayVao = new PrineVo.AdaDateTimePicker();
            this.txtPhutVao = new PrineVo.AdaTextBox();
            this.txtGioVao = new PrineVo.AdaTextBox();
            this.txtField2 = new PrineVo.AdaTextBox();
            this.txtField1 = new PrineVo.AdaTextBox();
            this.dtpNgayRa = new PrineVo.AdaDateTimePicker();
            this.txtPhutRa = new PrineVo.AdaTextBox();
            this.txtGioRa = new PrineVo.AdaTextBox();
            this.btnLuuTinhTienGio = new System.Windows.Forms.LinkLabel();
            this.Label37 = new System.Windows.Forms.Label();
            this.lblNgayGioVao = new System.Windows.Forms.Label();
            this.txtSoGio = new PrineVo.AdaTextBox();
            this.txtMaKV = new PrineVo.AdaTextBox();
            this.ctmSettingActions = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.tlsThietLapNgonNgu = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsThietLapLuoi = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsLuuDinhDangLuoi = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gDish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gItem)).BeginInit();
            this.pnlMoRong.SuspendLayout();
            this.pnlTraMon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gReturn)).BeginInit();
            this.pnlLayoutTongCong.SuspendLayout();
            this.pnlSoLuongTra.SuspendLayout();
            this.grpLayoutGoiMonNhanh.SuspendLayout();
            this.pnlLayoutBottom.SuspendLayout();
            this.pnlLayoutInfoHD.SuspendLayout();
            this.pnlGopBan.SuspendLayout();
            this.pnlTienGio.SuspendLayout();
            this.ctmSettingActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lnkLuuThongTin
            // 
            this.lnkLuuThongTin.AutoSize = true;
            this.lnkLuuThongTin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkLuuThongTin.Location = new System.Drawing.Point(329, 328);
            this.lnkLuuThongTin.Name = "lnkLuuThongTin";
            this.lnkLuuThongTin.Size = new System.Drawing.Size(93, 16);
            this.lnkLuuThongTin.TabIndex = 80;
            this.lnkLuuThongTin.TabStop = true;
            this.lnkLuuThongTin.Tag = "S";
            this.lnkLuuThongTin.Text = "Lưu thông tin";
            this.ToolTip1.SetToolTip(this.lnkLuuThongTin, "Ctrl + S");
            this.lnkLuuThongTin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLuuThongTin_LinkClicked);
            // 
            // LnkInTraMon
            // 
            this.LnkInTraMon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LnkInTraMon.AutoSize = true;
            this.LnkInTraMon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkInTraMon.Location = new System.Drawing.Point(414, 183);
            this.LnkInTraMon.Name = "LnkInTraMon";
            this.LnkInTraMon.Size = new System.Drawing.Size(73, 16);
            this.LnkInTraMon.TabIndex = 0;
            this.LnkInTraMon.TabStop = true;
            this.LnkInTraMon.Tag = "S,L";
            this.LnkInTraMon.Text = "In trả món";
            this.ToolTip1.SetToolTip(this.LnkInTraMon, "Ctrl + E");
            this.LnkInTraMon.Click += new System.EventHandler(this.LinkLabel3_Click);
            // 
            // lnkTraMon
            // 
            this.lnkTraMon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkTraMon.AutoSize = true;
            this.lnkTraMon.BackColor = System.Drawing.Color.Transparent;
            this.lnkTraMon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkTraMon.Location = new System.Drawing.Point(524, 73);
            this.lnkTraMon.Name = "lnkTraMon";
            this.lnkTraMon.Size = new System.Drawing.Size(127, 16);
            this.lnkTraMon.TabIndex = 190;
            this.lnkTraMon.TabStop = true;
            this.lnkTraMon.Tag = "S";
            this.lnkTraMon.Text = "Danh sách trả món";
            this.ToolTip1.SetToolTip(this.lnkTraMon, "Ctrl + T");
            this.lnkTraMon.Visible = false;
            this.lnkTraMon.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTraMon_LinkClicked);
            // 
            // lnkChuyenGopBan
            // 
            this.lnkChuyenGopBan.AutoSize = true;
            this.lnkChuyenGopBan.BackColor = System.Drawing.Color.Transparent;
            this.lnkChuyenGopBan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkChuyenGopBan.Location = new System.Drawing.Point(10, 91);
            this.lnkChuyenGopBan.Name = "lnkChuyenGopBan";
            this.lnkChuyenGopBan.Size = new System.Drawing.Size(120, 16);
            this.lnkChuyenGopBan.TabIndex = 197;
            this.lnkChuyenGopBan.TabStop = true;
            this.lnkChuyenGopBan.Tag = "S";
            this.lnkChuyenGopBan.Text = "Chuyển - gộp bàn";
            this.ToolTip1.SetToolTip(this.lnkChuyenGopBan, "Ctrl + B");
            this.lnkChuyenGopBan.Click += new System.EventHandler(this.lnkChuyenGopBan_Click);
            // 
            // lnkTaoMonNhanh
            // 
            this.lnkTaoMonNhanh.BackColor = System.Drawing.Color.Transparent;
            this.lnkTaoMonNhanh.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolstripGreen25;
            this.lnkTaoMonNhanh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkTaoMonNhanh.ForeColor = System.Drawing.Color.Red;
            this.lnkTaoMonNhanh.Image = global::Bill_Modules.Properties.Resources.TaoMonNhanh;
            this.lnkTaoMonNhanh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkTaoMonNhanh.Location = new System.Drawing.Point(262, 86);
            this.lnkTaoMonNhanh.Name = "lnkTaoMonNhanh";
            this.lnkTaoMonNhanh.Size = new System.Drawing.Size(134, 27);
            this.lnkTaoMonNhanh.TabIndex = 207;
            this.lnkTaoMonNhanh.Text = "Tạo món nhanh";
            this.lnkTaoMonNhanh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ToolTip1.SetToolTip(this.lnkTaoMonNhanh, "Ctrl + M");
            this.lnkTaoMonNhanh.UseVisualStyleBackColor = false;
            this.lnkTaoMonNhanh.Click += new System.EventHandler(this.lnkTaoMonNhanh_LinkClicked);
            // 
            // btnF9
            // 
            this.btnF9.BackColor = System.Drawing.Color.Transparent;
            this.btnF9.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolStrip;
            this.btnF9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnF9.Image = global::Bill_Modules.Properties.Resources.btnF9_Image;
            this.btnF9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF9.Location = new System.Drawing.Point(9, 59);
            this.btnF9.Margin = new System.Windows.Forms.Padding(4);
            this.btnF9.Name = "btnF9";
            this.btnF9.Size = new System.Drawing.Size(117, 38);
            this.btnF9.TabIndex = 213;
            this.btnF9.Text = "In bill (hóa đơn)";
            this.btnF9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnF9, "F9");
            this.btnF9.UseVisualStyleBackColor = false;
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // btnMoRong
            // 
            this.btnMoRong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoRong.BackColor = System.Drawing.Color.White;
            this.btnMoRong.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolstripGreen25;
            this.btnMoRong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoRong.Image = global::Bill_Modules.Properties.Resources.btnMoRong_Image;
            this.btnMoRong.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMoRong.Location = new System.Drawing.Point(827, 601);
            this.btnMoRong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnMoRong.Name = "btnMoRong";
            this.btnMoRong.Size = new System.Drawing.Size(79, 30);
            this.btnMoRong.TabIndex = 216;
            this.btnMoRong.Tag = "S";
            this.btnMoRong.Text = "Mở rộng";
            this.btnMoRong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnMoRong, "F2");
            this.btnMoRong.UseVisualStyleBackColor = false;
            this.btnMoRong.Click += new System.EventHandler(this.btnMoRong_Click);
            // 
            // btnF4
            // 
            this.btnF4.BackColor = System.Drawing.Color.Transparent;
            this.btnF4.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolStrip;
            this.btnF4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnF4.Image = global::Bill_Modules.Properties.Resources.btnF4_Image;
            this.btnF4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF4.Location = new System.Drawing.Point(9, 107);
            this.btnF4.Margin = new System.Windows.Forms.Padding(4);
            this.btnF4.Name = "btnF4";
            this.btnF4.Size = new System.Drawing.Size(116, 38);
            this.btnF4.TabIndex = 212;
            this.btnF4.Text = "Lưu hóa đơn";
            this.btnF4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnF4, "F4");
            this.btnF4.UseVisualStyleBackColor = false;
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnInCheBien
            // 
            this.btnInCheBien.BackColor = System.Drawing.Color.Transparent;
            this.btnInCheBien.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolStrip;
            this.btnInCheBien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInCheBien.Image = global::Bill_Modules.Properties.Resources.btnInCheBien_Image;
            this.btnInCheBien.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInCheBien.Location = new System.Drawing.Point(9, 12);
            this.btnInCheBien.Margin = new System.Windows.Forms.Padding(4);
            this.btnInCheBien.Name = "btnInCheBien";
            this.btnInCheBien.Size = new System.Drawing.Size(116, 38);
            this.btnInCheBien.TabIndex = 211;
            this.btnInCheBien.Text = "In order (c.biến)";
            this.btnInCheBien.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnInCheBien, "F3");
            this.btnInCheBien.UseVisualStyleBackColor = false;
            this.btnInCheBien.Click += new System.EventHandler(this.btnInCheBien_Click);
            // 
            // btnInTemLy
            // 
            this.btnInTemLy.BackColor = System.Drawing.Color.Transparent;
            this.btnInTemLy.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolStrip;
            this.btnInTemLy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInTemLy.Location = new System.Drawing.Point(9, 155);
            this.btnInTemLy.Margin = new System.Windows.Forms.Padding(4);
            this.btnInTemLy.Name = "btnInTemLy";
            this.btnInTemLy.Size = new System.Drawing.Size(116, 38);
            this.btnInTemLy.TabIndex = 214;
            this.btnInTemLy.Text = "In tem ly";
            this.btnInTemLy.UseVisualStyleBackColor = false;
            this.btnInTemLy.Click += new System.EventHandler(this.btnInTemLy_Click);
            // 
            // LinkLabel5
            // 
            this.LinkLabel5.AutoSize = true;
            this.LinkLabel5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkLabel5.LinkColor = System.Drawing.Color.Red;
            this.LinkLabel5.Location = new System.Drawing.Point(294, 5);
            this.LinkLabel5.Name = "LinkLabel5";
            this.LinkLabel5.Size = new System.Drawing.Size(17, 16);
            this.LinkLabel5.TabIndex = 86;
            this.LinkLabel5.TabStop = true;
            this.LinkLabel5.Tag = "S,L";
            this.LinkLabel5.Text = "X";
            this.ToolTip1.SetToolTip(this.LinkLabel5, "Ctrl + F");
            this.LinkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel5_LinkClicked);
            // 
            // lnkThucHienChuyenBan
            // 
            this.lnkThucHienChuyenBan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkThucHienChuyenBan.AutoSize = true;
            this.lnkThucHienChuyenBan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkThucHienChuyenBan.Location = new System.Drawing.Point(229, 138);
            this.lnkThucHienChuyenBan.Name = "lnkThucHienChuyenBan";
            this.lnkThucHienChuyenBan.Size = new System.Drawing.Size(72, 16);
            this.lnkThucHienChuyenBan.TabIndex = 85;
            this.lnkThucHienChuyenBan.TabStop = true;
            this.lnkThucHienChuyenBan.Tag = "S";
            this.lnkThucHienChuyenBan.Text = "Thực hiên";
            this.ToolTip1.SetToolTip(this.lnkThucHienChuyenBan, "Ctrl + E");
            this.lnkThucHienChuyenBan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkThucHienChuyenBan_LinkClicked);
            // 
            // btnF8
            // 
            this.btnF8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF8.BackColor = System.Drawing.Color.White;
            this.btnF8.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolstripGreen25;
            this.btnF8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnF8.Image = global::Bill_Modules.Properties.Resources.btnF8_Image;
            this.btnF8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF8.Location = new System.Drawing.Point(1094, 601);
            this.btnF8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnF8.Name = "btnF8";
            this.btnF8.Size = new System.Drawing.Size(68, 30);
            this.btnF8.TabIndex = 246;
            this.btnF8.Text = "Export";
            this.btnF8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnF8, "F8");
            this.btnF8.UseVisualStyleBackColor = false;
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // 
            // LnkRefresh
            // 
            this.LnkRefresh.ActiveLinkColor = System.Drawing.Color.Blue;
            this.LnkRefresh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.LnkRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.LnkRefresh.Image = global::Bill_Modules.Properties.Resources.refresh_16;
            this.LnkRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LnkRefresh.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.LnkRefresh.Location = new System.Drawing.Point(10, 69);
            this.LnkRefresh.Name = "LnkRefresh";
            this.LnkRefresh.Size = new System.Drawing.Size(72, 17);
            this.LnkRefresh.TabIndex = 260;
            this.LnkRefresh.TabStop = true;
            this.LnkRefresh.Tag = "S";
            this.LnkRefresh.Text = "Refresh";
            this.LnkRefresh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ToolTip1.SetToolTip(this.LnkRefresh, "F5");
            this.LnkRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkRefresh_LinkClicked);
            // 
            // btnGomNhom
            // 
            this.btnGomNhom.BackgroundImage = global::Bill_Modules.Properties.Resources.btnGomNhom_BackgroundImage;
            this.btnGomNhom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnGomNhom.Location = new System.Drawing.Point(534, 88);
            this.btnGomNhom.Name = "btnGomNhom";
            this.btnGomNhom.Size = new System.Drawing.Size(21, 22);
            this.btnGomNhom.TabIndex = 294;
            this.btnGomNhom.Tag = "L,S";
            this.ToolTip1.SetToolTip(this.btnGomNhom, "Gom nhóm");
            this.btnGomNhom.UseVisualStyleBackColor = true;
            this.btnGomNhom.Click += new System.EventHandler(this.btnGomNhom_Click);
            // 
            // btnHienThiMon
            // 
            this.btnHienThiMon.BackgroundImage = global::Bill_Modules.Properties.Resources.btnHienThiMon_BackgroundImage;
            this.btnHienThiMon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnHienThiMon.Location = new System.Drawing.Point(555, 88);
            this.btnHienThiMon.Name = "btnHienThiMon";
            this.btnHienThiMon.Size = new System.Drawing.Size(21, 22);
            this.btnHienThiMon.TabIndex = 295;
            this.btnHienThiMon.Tag = "L,S";
            this.ToolTip1.SetToolTip(this.btnHienThiMon, "Hiển thị tất cả món");
            this.btnHienThiMon.UseVisualStyleBackColor = true;
            this.btnHienThiMon.Click += new System.EventHandler(this.btnHienThiMon_Click);
            // 
            // LnkSuaPhieuTT
            // 
            this.LnkSuaPhieuTT.AutoSize = true;
            this.LnkSuaPhieuTT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkSuaPhieuTT.Location = new System.Drawing.Point(185, 332);
            this.LnkSuaPhieuTT.Name = "LnkSuaPhieuTT";
            this.LnkSuaPhieuTT.Size = new System.Drawing.Size(120, 16);
            this.LnkSuaPhieuTT.TabIndex = 94;
            this.LnkSuaPhieuTT.TabStop = true;
            this.LnkSuaPhieuTT.Tag = "";
            this.LnkSuaPhieuTT.Text = "Sửa phiếu T.Toán";
            this.ToolTip1.SetToolTip(this.LnkSuaPhieuTT, "Ctrl + S");
            this.LnkSuaPhieuTT.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkSuaPhieuTT_LinkClicked);
            // 
            // LnkTachBill
            // 
            this.LnkTachBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LnkTachBill.AutoSize = true;
            this.LnkTachBill.BackColor = System.Drawing.Color.Transparent;
            this.LnkTachBill.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolstripGreen25;
            this.LnkTachBill.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkTachBill.ForeColor = System.Drawing.Color.Red;
            this.LnkTachBill.Location = new System.Drawing.Point(525, 43);
            this.LnkTachBill.Name = "LnkTachBill";
            this.LnkTachBill.Size = new System.Drawing.Size(74, 28);
            this.LnkTachBill.TabIndex = 362;
            this.LnkTachBill.Tag = "S";
            this.LnkTachBill.Text = "Tách Bill";
            this.ToolTip1.SetToolTip(this.LnkTachBill, "Ctrl + T");
            this.LnkTachBill.UseVisualStyleBackColor = false;
            this.LnkTachBill.Click += new System.EventHandler(this.LnkTachBill_LinkClicked);
            // 
            // btnKMai
            // 
            this.btnKMai.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKMai.BackColor = System.Drawing.Color.White;
            this.btnKMai.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolstripGreen25;
            this.btnKMai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKMai.Image = global::Bill_Modules.Properties.Resources.btnKMai_Image;
            this.btnKMai.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKMai.Location = new System.Drawing.Point(996, 601);
            this.btnKMai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKMai.Name = "btnKMai";
            this.btnKMai.Size = new System.Drawing.Size(92, 30);
            this.btnKMai.TabIndex = 384;
            this.btnKMai.Text = "C.Trình K.Mãi";
            this.btnKMai.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnKMai, "F7");
            this.btnKMai.UseVisualStyleBackColor = false;
            this.btnKMai.Click += new System.EventHandler(this.btnKMai_Click);
            // 
            // btnTheVip
            // 
            this.btnTheVip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTheVip.BackColor = System.Drawing.Color.White;
            this.btnTheVip.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolstripGreen25;
            this.btnTheVip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTheVip.Image = global::Bill_Modules.Properties.Resources.btnTheVip_Image;
            this.btnTheVip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTheVip.Location = new System.Drawing.Point(912, 601);
            this.btnTheVip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTheVip.Name = "btnTheVip";
            this.btnTheVip.Size = new System.Drawing.Size(78, 30);
            this.btnTheVip.TabIndex = 407;
            this.btnTheVip.Text = "Thẻ Vip";
            this.btnTheVip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnTheVip, "F6");
            this.btnTheVip.UseVisualStyleBackColor = false;
            this.btnTheVip.Click += new System.EventHandler(this.btnTheVip_Click);
            // 
            // LnkLuuThongTin2
            // 
            this.LnkLuuThongTin2.AutoSize = true;
            this.LnkLuuThongTin2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkLuuThongTin2.Location = new System.Drawing.Point(20, 175);
            this.LnkLuuThongTin2.Name = "LnkLuuThongTin2";
            this.LnkLuuThongTin2.Size = new System.Drawing.Size(93, 16);
            this.LnkLuuThongTin2.TabIndex = 99;
            this.LnkLuuThongTin2.TabStop = true;
            this.LnkLuuThongTin2.Tag = "S";
            this.LnkLuuThongTin2.Text = "Lưu thông tin";
            this.ToolTip1.SetToolTip(this.LnkLuuThongTin2, "Ctrl + S");
            this.LnkLuuThongTin2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLuuThongTin_LinkClicked);
            // 
            // txtChonBan
            // 
            this.txtChonBan.aaAcceptNextControl = false;
            this.txtChonBan.aaAutoFilter = true;
            this.txtChonBan.aaColWidth = 120;
            this.txtChonBan.aaDisplayValue = "Code-Name";
            this.txtChonBan.aaErrorMessage = "Required input";
            this.txtChonBan.aaFilterSync = false;
            this.txtChonBan.aaFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChonBan.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtChonBan.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtChonBan.aaLabel = "Bàn";
            this.txtChonBan.aaLabelWidth = 40;
            this.txtChonBan.aaListColWidth = "150,120,80,80";
            this.txtChonBan.aaNameWidth = 150;
            this.txtChonBan.aaParaNameFilter = null;
            this.txtChonBan.aaSelectAllFocus = true;
            this.txtChonBan.aaShowField3 = false;
            this.txtChonBan.aaShowField4 = false;
            this.txtChonBan.aaShowField5 = false;
            this.txtChonBan.aaText = "";
            this.txtChonBan.aaTopSelect = 10;
            this.txtChonBan.aaValueCode = "";
            this.txtChonBan.aaValueName = "";
            this.txtChonBan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtChonBan.BackColor = System.Drawing.Color.Transparent;
            this.txtChonBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChonBan.Label = "Bàn";
            this.txtChonBan.Location = new System.Drawing.Point(6, 19);
            this.txtChonBan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtChonBan.Name = "txtChonBan";
            this.txtChonBan.Size = new System.Drawing.Size(296, 27);
            this.txtChonBan.TabIndex = 2;
            this.txtChonBan.Tag = "N";
            this.ToolTip1.SetToolTip(this.txtChonBan, "Nhập mã hoặc tên thực đơn(món) để chọn");
            this.txtChonBan.aaKeyDown += new PrineVo.AdaAutoCompleteTextBox.aaKeyDownHandler(this.txtChonBan_aaKeyDown);
            this.txtChonBan.aaKeyUp += new PrineVo.AdaAutoCompleteTextBox.aaKeyUpHandler(this.txtChonBan_aaKeyUp);
            // 
            // txtDishID
            // 
            this.txtDishID.aaAutoFilter = true;
            this.txtDishID.aaColWidth = 120;
            this.txtDishID.aaDisplayValue = "Code-Name";
            this.txtDishID.aaErrorMessage = "Required input";
            this.txtDishID.aaFilterSync = false;
            this.txtDishID.aaFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDishID.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDishID.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDishID.aaLabel = "Món";
            this.txtDishID.aaLabelWidth = 40;
            this.txtDishID.aaListColWidth = "250,80,80,80";
            this.txtDishID.aaNameWidth = 250;
            this.txtDishID.aaParaNameFilter = null;
            this.txtDishID.aaSelectAllFocus = true;
            this.txtDishID.aaShowField3 = false;
            this.txtDishID.aaShowField4 = false;
            this.txtDishID.aaShowField5 = false;
            this.txtDishID.aaText = "";
            this.txtDishID.aaTopSelect = 10;
            this.txtDishID.aaValueCode = "";
            this.txtDishID.aaValueName = "";
            this.txtDishID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDishID.BackColor = System.Drawing.Color.Transparent;
            this.txtDishID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDishID.Label = "Món";
            this.txtDishID.Location = new System.Drawing.Point(6, 50);
            this.txtDishID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDishID.Name = "txtDishID";
            this.txtDishID.Size = new System.Drawing.Size(222, 27);
            this.txtDishID.TabIndex = 0;
            this.txtDishID.Tag = "N";
            this.ToolTip1.SetToolTip(this.txtDishID, "Nhập mã hoặc tên thực đơn(món) để chọn");
            // 
            // txtQty
            // 
            this.txtQty.aaAcceptNextControl = false;
            this.txtQty.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtQty.aaErrorMessage = "Required input";
            this.txtQty.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtQty.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtQty.aaLabel = "SL";
            this.txtQty.aaLabelWidth = 30;
            this.txtQty.aaMaxLength = 20;
            this.txtQty.aaMultiline = false;
            this.txtQty.aaNegative = true;
            this.txtQty.aaOnlyNumber = true;
            this.txtQty.aaReadOnly = false;
            this.txtQty.aaSelectAllFocus = true;
            this.txtQty.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.aaVisibleText = true;
            this.txtQty.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtQty.BackColor = System.Drawing.Color.Transparent;
            this.txtQty.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.IntValue = 1;
            this.txtQty.Label = "SL";
            this.txtQty.Location = new System.Drawing.Point(230, 50);
            this.txtQty.Name = "txtQty";
            this.txtQty.NumValue = 1D;
            this.txtQty.ReadOnly = false;
            this.txtQty.Size = new System.Drawing.Size(72, 26);
            this.txtQty.TabIndex = 1;
            this.txtQty.Tag = "N";
            this.ToolTip1.SetToolTip(this.txtQty, "Nhập số lượng -> Enter để chọn món");
            this.txtQty.aaKeyUp += new PrineVo.AdaTextBox.aaKeyUpHandler(this.txtQty_aaKeyUp);
            this.txtQty.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtQty_aaKeyDown);
            // 
            // gTable
            // 
            this.gTable.aaColNotNull = "";
            this.gTable.AllowEditing = false;
            this.gTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gTable.AutoClipboard = true;
            this.gTable.BackColor = System.Drawing.Color.White;
            this.gTable.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gTable.ColumnInfo = "10,1,0,0,0,100,Columns:0{Width:20;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.gTable.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Automatic;
            this.gTable.EditorText = "";
            this.gTable.ExtendLastCol = true;
            this.gTable.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gTable.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gTable.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gTable.Location = new System.Drawing.Point(4, 115);
            this.gTable.MinimumSize = new System.Drawing.Size(200, 400);
            this.gTable.Name = "gTable";
            this.gTable.Rows.Count = 1;
            this.gTable.Rows.DefaultSize = 20;
            this.gTable.Rows.Fixed = 0;
            this.gTable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gTable.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gTable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.gTable.ShowCellLabels = true;
            this.gTable.Size = new System.Drawing.Size(259, 487);
            this.gTable.StyleInfo = ((string)(resources.GetObject("gTable.StyleInfo")));
            this.gTable.TabIndex = 172;
            this.ToolTip1.SetToolTip(this.gTable, "Nhấp chuột vào bàn để chọn");
            this.gTable.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gTable_AfterDataRefresh);
            this.gTable.Click += new System.EventHandler(this.gTable_Click);
            this.gTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gTable_MouseClick);
            this.gTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gTable_MouseDown);
            // 
            // gDish
            // 
            this.gDish.aaColNotNull = "";
            this.gDish.AllowEditing = false;
            this.gDish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gDish.AutoClipboard = true;
            this.gDish.BackColor = System.Drawing.Color.White;
            this.gDish.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gDish.ColumnInfo = "10,1,0,0,0,105,Columns:0{Width:30;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.gDish.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Automatic;
            this.gDish.EditorText = "";
            this.gDish.ExtendLastCol = true;
            this.gDish.Font = new System.Drawing.Font("Arial", 9F);
            this.gDish.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gDish.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gDish.Location = new System.Drawing.Point(263, 115);
            this.gDish.MinimumSize = new System.Drawing.Size(200, 400);
            this.gDish.Name = "gDish";
            this.gDish.Rows.DefaultSize = 18;
            this.gDish.Rows.Fixed = 0;
            this.gDish.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gDish.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gDish.ShowCellLabels = true;
            this.gDish.Size = new System.Drawing.Size(316, 468);
            this.gDish.StyleInfo = ((string)(resources.GetObject("gDish.StyleInfo")));
            this.gDish.TabIndex = 174;
            this.ToolTip1.SetToolTip(this.gDish, "Nhấp đôi chuột vào thực đơn(menu) để chọn");
            this.gDish.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gDish_AfterDataRefresh);
            this.gDish.Click += new System.EventHandler(this.gDish_Click);
            this.gDish.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gDish_MouseClick);
            this.gDish.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gDish_MouseDoubleClick);
            this.gDish.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gDish_MouseDown);
            // 
            // gItem
            // 
            this.gItem.aaColNotNull = "";
            this.gItem.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gItem.AutoClipboard = true;
            this.gItem.BackColor = System.Drawing.Color.Transparent;
            this.gItem.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gItem.ColumnInfo = "10,1,0,0,0,110,Columns:0{Width:30;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.gItem.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Automatic;
            this.gItem.EditorText = "";
            this.gItem.ExtendLastCol = true;
            this.gItem.Font = new System.Drawing.Font("Arial", 9.75F);
            this.gItem.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gItem.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gItem.Location = new System.Drawing.Point(578, 92);
            this.gItem.MinimumSize = new System.Drawing.Size(400, 200);
            this.gItem.Name = "gItem";
            this.gItem.Rows.Count = 2;
            this.gItem.Rows.DefaultSize = 19;
            this.gItem.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gItem.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gItem.ShowCellLabels = true;
            this.gItem.Size = new System.Drawing.Size(664, 308);
            this.gItem.StyleInfo = ((string)(resources.GetObject("gItem.StyleInfo")));
            this.gItem.TabIndex = 177;
            this.ToolTip1.SetToolTip(this.gItem, "Nhấp đôi chuột phải vào thực đơn(menu) đã chọn để trả lại món");
            this.gItem.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gItem_StartEdit);
            this.gItem.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gItem_AfterEdit);
            this.gItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gItem_MouseClick);
            this.gItem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gItem_MouseDoubleClick);
            this.gItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gItem_MouseDown);
            // 
            // btnKetCa
            // 
            this.btnKetCa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKetCa.BackColor = System.Drawing.Color.White;
            this.btnKetCa.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolstripGreen25;
            this.btnKetCa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKetCa.Image = global::Bill_Modules.Properties.Resources.btnKetCa_Image;
            this.btnKetCa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKetCa.Location = new System.Drawing.Point(754, 601);
            this.btnKetCa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKetCa.Name = "btnKetCa";
            this.btnKetCa.Size = new System.Drawing.Size(69, 30);
            this.btnKetCa.TabIndex = 446;
            this.btnKetCa.Tag = "S";
            this.btnKetCa.Text = "Kết ca";
            this.btnKetCa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnKetCa, "F2");
            this.btnKetCa.UseVisualStyleBackColor = false;
            this.btnKetCa.Click += new System.EventHandler(this.btnKetCa_Click);
            // 
            // LnkSuaPhieuTraMon
            // 
            this.LnkSuaPhieuTraMon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LnkSuaPhieuTraMon.AutoSize = true;
            this.LnkSuaPhieuTraMon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkSuaPhieuTraMon.Location = new System.Drawing.Point(12, 333);
            this.LnkSuaPhieuTraMon.Name = "LnkSuaPhieuTraMon";
            this.LnkSuaPhieuTraMon.Size = new System.Drawing.Size(127, 16);
            this.LnkSuaPhieuTraMon.TabIndex = 84;
            this.LnkSuaPhieuTraMon.TabStop = true;
            this.LnkSuaPhieuTraMon.Tag = "S,L";
            this.LnkSuaPhieuTraMon.Text = "Sửa phiếu trả món";
            this.ToolTip1.SetToolTip(this.LnkSuaPhieuTraMon, "Ctrl + E");
            this.LnkSuaPhieuTraMon.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkSuaPhieuTraMon_LinkClicked);
            // 
            // LnkSuaPhieuCheBien
            // 
            this.LnkSuaPhieuCheBien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LnkSuaPhieuCheBien.AutoSize = true;
            this.LnkSuaPhieuCheBien.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkSuaPhieuCheBien.Location = new System.Drawing.Point(9, 308);
            this.LnkSuaPhieuCheBien.Name = "LnkSuaPhieuCheBien";
            this.LnkSuaPhieuCheBien.Size = new System.Drawing.Size(133, 16);
            this.LnkSuaPhieuCheBien.TabIndex = 85;
            this.LnkSuaPhieuCheBien.TabStop = true;
            this.LnkSuaPhieuCheBien.Tag = "S,L";
            this.LnkSuaPhieuCheBien.Text = "Sửa phiếu chế biến";
            this.ToolTip1.SetToolTip(this.LnkSuaPhieuCheBien, "Ctrl + E");
            this.LnkSuaPhieuCheBien.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkSuaPhieuCheBien_LinkClicked);
            // 
            // lnkTachGopBan
            // 
            this.lnkTachGopBan.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lnkTachGopBan.BackColor = System.Drawing.Color.Transparent;
            this.lnkTachGopBan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkTachGopBan.Image = global::Bill_Modules.Properties.Resources.gopban;
            this.lnkTachGopBan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkTachGopBan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkTachGopBan.Location = new System.Drawing.Point(88, 68);
            this.lnkTachGopBan.Name = "lnkTachGopBan";
            this.lnkTachGopBan.Size = new System.Drawing.Size(158, 18);
            this.lnkTachGopBan.TabIndex = 465;
            this.lnkTachGopBan.TabStop = true;
            this.lnkTachGopBan.Tag = "S";
            this.lnkTachGopBan.Text = "Tách bàn/Gộp bàn";
            this.lnkTachGopBan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ToolTip1.SetToolTip(this.lnkTachGopBan, "Ctrl + B");
            this.lnkTachGopBan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTachGopBan_LinkClicked);
            // 
            // LnkCauHinhReport
            // 
            this.LnkCauHinhReport.AutoSize = true;
            this.LnkCauHinhReport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkCauHinhReport.Location = new System.Drawing.Point(185, 308);
            this.LnkCauHinhReport.Name = "LnkCauHinhReport";
            this.LnkCauHinhReport.Size = new System.Drawing.Size(113, 16);
            this.LnkCauHinhReport.TabIndex = 387;
            this.LnkCauHinhReport.TabStop = true;
            this.LnkCauHinhReport.Tag = "";
            this.LnkCauHinhReport.Text = "Cấu hình mẫu in";
            this.ToolTip1.SetToolTip(this.LnkCauHinhReport, "Ctrl + S");
            this.LnkCauHinhReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkCauHinhReport_LinkClicked);
            // 
            // lnkItemAddPlus
            // 
            this.lnkItemAddPlus.AutoSize = true;
            this.lnkItemAddPlus.BackColor = System.Drawing.Color.Transparent;
            this.lnkItemAddPlus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkItemAddPlus.ForeColor = System.Drawing.Color.Red;
            this.lnkItemAddPlus.Location = new System.Drawing.Point(400, 91);
            this.lnkItemAddPlus.Name = "lnkItemAddPlus";
            this.lnkItemAddPlus.Size = new System.Drawing.Size(127, 16);
            this.lnkItemAddPlus.TabIndex = 500;
            this.lnkItemAddPlus.TabStop = true;
            this.lnkItemAddPlus.Text = "Chọn món bổ sung";
            this.ToolTip1.SetToolTip(this.lnkItemAddPlus, "Ctrl + M");
            this.lnkItemAddPlus.Visible = false;
            // 
            // btnESC
            // 
            this.btnESC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnESC.BackColor = System.Drawing.Color.White;
            this.btnESC.BackgroundImage = global::Bill_Modules.Properties.Resources.ToolstripGreen25;
            this.btnESC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnESC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnESC.Location = new System.Drawing.Point(1167, 601);
            this.btnESC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnESC.Name = "btnESC";
            this.btnESC.Size = new System.Drawing.Size(68, 30);
            this.btnESC.TabIndex = 503;
            this.btnESC.Text = "Đóng";
            this.ToolTip1.SetToolTip(this.btnESC, "F8");
            this.btnESC.UseVisualStyleBackColor = false;
            this.btnESC.Click += new System.EventHandler(this.BtnESC_Click);
            // 
            // pnlMoRong
            // 
            this.pnlMoRong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMoRong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.pnlMoRong.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMoRong.Controls.Add(this.LnkCauHinhReport);
            this.pnlMoRong.Controls.Add(this.txtDienThoaiKH);
            this.pnlMoRong.Controls.Add(this.txtSoLanInCheBien);
            this.pnlMoRong.Controls.Add(this.LnkSuaPhieuTraMon);
            this.pnlMoRong.Controls.Add(this.LnkSuaPhieuCheBien);
            this.pnlMoRong.Controls.Add(this.LnkTraMonInCheBien);
            this.pnlMoRong.Controls.Add(this.txtID1);
            this.pnlMoRong.Controls.Add(this.cboMaKH);
            this.pnlMoRong.Controls.Add(this.dtpNgayHT);
            this.pnlMoRong.Controls.Add(this.LnkSuaPhieuTT);
            this.pnlMoRong.Controls.Add(this.dtpNgayLap);
            this.pnlMoRong.Controls.Add(this.txtSoKhachHang);
            this.pnlMoRong.Controls.Add(this.cboNVChonMon);
            this.pnlMoRong.Controls.Add(this.cboLoaiThanhToan);
            this.pnlMoRong.Controls.Add(this.txtID2);
            this.pnlMoRong.Controls.Add(this.chkSTTien);
            this.pnlMoRong.Controls.Add(this.Label3);
            this.pnlMoRong.Controls.Add(this.LinkLabel2);
            this.pnlMoRong.Controls.Add(this.lnkLuuThongTin);
            this.pnlMoRong.Controls.Add(this.txtGhiChu);
            this.pnlMoRong.Controls.Add(this.txtTamUng);
            this.pnlMoRong.Controls.Add(this.txtPhiPhucVu);
            this.pnlMoRong.Controls.Add(this.cboMaNVLap);
            this.pnlMoRong.Controls.Add(this.LnkSuaCKSauKhiInHD);
            this.pnlMoRong.Controls.Add(this.cboNVPVu);
            this.pnlMoRong.Controls.Add(this.txtTienPhiPhucVu);
            this.pnlMoRong.Controls.Add(this.chkSTTienPVu);
            this.pnlMoRong.Location = new System.Drawing.Point(719, 45);
            this.pnlMoRong.Name = "pnlMoRong";
            this.pnlMoRong.Size = new System.Drawing.Size(442, 353);
            this.pnlMoRong.TabIndex = 0;
            this.pnlMoRong.Tag = "S,L";
            // 
            // txtDienThoaiKH
            // 
            this.txtDienThoaiKH.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDienThoaiKH.aaErrorMessage = "Required input";
            this.txtDienThoaiKH.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoaiKH.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDienThoaiKH.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDienThoaiKH.aaLabel = "Điện thoại";
            this.txtDienThoaiKH.aaMaxLength = 32767;
            this.txtDienThoaiKH.aaMultiline = false;
            this.txtDienThoaiKH.aaNegative = true;
            this.txtDienThoaiKH.aaOnlyNumber = false;
            this.txtDienThoaiKH.aaReadOnly = true;
            this.txtDienThoaiKH.aaSelectAllFocus = true;
            this.txtDienThoaiKH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDienThoaiKH.aaVisibleText = true;
            this.txtDienThoaiKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDienThoaiKH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtDienThoaiKH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoaiKH.IntValue = 0;
            this.txtDienThoaiKH.Label = "Điện thoại";
            this.txtDienThoaiKH.Location = new System.Drawing.Point(1, 132);
            this.txtDienThoaiKH.Name = "txtDienThoaiKH";
            this.txtDienThoaiKH.NumValue = 0D;
            this.txtDienThoaiKH.ReadOnly = false;
            this.txtDienThoaiKH.Size = new System.Drawing.Size(429, 27);
            this.txtDienThoaiKH.TabIndex = 386;
            // 
            // txtSoLanInCheBien
            // 
            this.txtSoLanInCheBien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoLanInCheBien.aaErrorMessage = "Required input";
            this.txtSoLanInCheBien.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoLanInCheBien.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoLanInCheBien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoLanInCheBien.aaLabel = "S.lần in c.biến";
            this.txtSoLanInCheBien.aaMaxLength = 20;
            this.txtSoLanInCheBien.aaMultiline = false;
            this.txtSoLanInCheBien.aaNegative = true;
            this.txtSoLanInCheBien.aaOnlyNumber = true;
            this.txtSoLanInCheBien.aaReadOnly = false;
            this.txtSoLanInCheBien.aaSelectAllFocus = true;
            this.txtSoLanInCheBien.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoLanInCheBien.aaVisibleText = true;
            this.txtSoLanInCheBien.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoLanInCheBien.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtSoLanInCheBien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoLanInCheBien.IntValue = 1;
            this.txtSoLanInCheBien.Label = "S.lần in c.biến";
            this.txtSoLanInCheBien.Location = new System.Drawing.Point(140, 6);
            this.txtSoLanInCheBien.Name = "txtSoLanInCheBien";
            this.txtSoLanInCheBien.NumValue = 1D;
            this.txtSoLanInCheBien.ReadOnly = false;
            this.txtSoLanInCheBien.Size = new System.Drawing.Size(128, 26);
            this.txtSoLanInCheBien.TabIndex = 385;
            this.txtSoLanInCheBien.Tag = "";
            this.txtSoLanInCheBien.Visible = false;
            // 
            // LnkTraMonInCheBien
            // 
            this.LnkTraMonInCheBien.AutoSize = true;
            this.LnkTraMonInCheBien.Location = new System.Drawing.Point(244, 2);
            this.LnkTraMonInCheBien.Name = "LnkTraMonInCheBien";
            this.LnkTraMonInCheBien.Size = new System.Drawing.Size(168, 17);
            this.LnkTraMonInCheBien.TabIndex = 384;
            this.LnkTraMonInCheBien.TabStop = true;
            this.LnkTraMonInCheBien.Text = "Cho trả món khi in chế biến";
            this.LnkTraMonInCheBien.Visible = false;
            // 
            // txtID1
            // 
            this.txtID1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID1.aaErrorMessage = "Required input";
            this.txtID1.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID1.aaLabel = "Mã phiếu";
            this.txtID1.aaMaxLength = 32767;
            this.txtID1.aaMultiline = false;
            this.txtID1.aaNegative = true;
            this.txtID1.aaOnlyNumber = false;
            this.txtID1.aaReadOnly = true;
            this.txtID1.aaSelectAllFocus = true;
            this.txtID1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtID1.aaVisibleText = true;
            this.txtID1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Mã phiếu";
            this.txtID1.Location = new System.Drawing.Point(1, 34);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.ReadOnly = false;
            this.txtID1.Size = new System.Drawing.Size(429, 26);
            this.txtID1.TabIndex = 0;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.aaVisibleAddNew = true;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Label = "Khách hàng";
            this.cboMaKH.Location = new System.Drawing.Point(0, 107);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(430, 26);
            this.cboMaKH.TabIndex = 4;
            this.cboMaKH.aaItemChanged += new System.EventHandler(this.cboMaKH_aaItemSelected);
            this.cboMaKH.aaClickAddNew += new System.EventHandler(this.cboMaKH_aaClickAddNew);
            // 
            // dtpNgayHT
            // 
            this.dtpNgayHT.aaErrorMessage = "Required input";
            this.dtpNgayHT.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayHT.aaLabel = "Ngày HT";
            this.dtpNgayHT.aaLabelWidth = 80;
            this.dtpNgayHT.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2011, 10, 3, 0, 0, 0, 0), new System.DateTime(2011, 10, 3, 0, 0, 0, 0));
            this.dtpNgayHT.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHT.aaVisibleText = true;
            this.dtpNgayHT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayHT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.dtpNgayHT.Enabled = false;
            this.dtpNgayHT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayHT.Label = "Ngày HT";
            this.dtpNgayHT.Location = new System.Drawing.Point(248, 83);
            this.dtpNgayHT.Name = "dtpNgayHT";
            this.dtpNgayHT.ReadOnly = false;
            this.dtpNgayHT.Size = new System.Drawing.Size(182, 26);
            this.dtpNgayHT.TabIndex = 95;
            this.dtpNgayHT.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpNgayLap
            // 
            this.dtpNgayLap.aaErrorMessage = "Required input";
            this.dtpNgayLap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayLap.aaLabel = "Ngày lập";
            this.dtpNgayLap.aaLabelWidth = 80;
            this.dtpNgayLap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2011, 10, 3, 0, 0, 0, 0), new System.DateTime(2011, 10, 3, 0, 0, 0, 0));
            this.dtpNgayLap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLap.aaVisibleText = true;
            this.dtpNgayLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayLap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.dtpNgayLap.Enabled = false;
            this.dtpNgayLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayLap.Label = "Ngày lập";
            this.dtpNgayLap.Location = new System.Drawing.Point(248, 58);
            this.dtpNgayLap.Name = "dtpNgayLap";
            this.dtpNgayLap.ReadOnly = false;
            this.dtpNgayLap.Size = new System.Drawing.Size(182, 26);
            this.dtpNgayLap.TabIndex = 1;
            this.dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtSoKhachHang
            // 
            this.txtSoKhachHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoKhachHang.aaErrorMessage = "Required input";
            this.txtSoKhachHang.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoKhachHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoKhachHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoKhachHang.aaLabel = "SL K.Hàng";
            this.txtSoKhachHang.aaMaxLength = 20;
            this.txtSoKhachHang.aaMultiline = false;
            this.txtSoKhachHang.aaNegative = true;
            this.txtSoKhachHang.aaOnlyNumber = true;
            this.txtSoKhachHang.aaReadOnly = false;
            this.txtSoKhachHang.aaSelectAllFocus = true;
            this.txtSoKhachHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoKhachHang.aaVisibleText = true;
            this.txtSoKhachHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoKhachHang.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtSoKhachHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoKhachHang.IntValue = 0;
            this.txtSoKhachHang.Label = "SL K.Hàng";
            this.txtSoKhachHang.Location = new System.Drawing.Point(1, 83);
            this.txtSoKhachHang.Name = "txtSoKhachHang";
            this.txtSoKhachHang.NumValue = 0D;
            this.txtSoKhachHang.ReadOnly = false;
            this.txtSoKhachHang.Size = new System.Drawing.Size(246, 26);
            this.txtSoKhachHang.TabIndex = 3;
            // 
            // cboNVChonMon
            // 
            this.cboNVChonMon.aaCodeWidth = 100;
            this.cboNVChonMon.aaLabel = "NV chọn món";
            this.cboNVChonMon.aaLabelWidth = 100;
            this.cboNVChonMon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNVChonMon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNVChonMon.Label = "NV chọn món";
            this.cboNVChonMon.Location = new System.Drawing.Point(0, 206);
            this.cboNVChonMon.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNVChonMon.Name = "cboNVChonMon";
            this.cboNVChonMon.Size = new System.Drawing.Size(430, 25);
            this.cboNVChonMon.TabIndex = 7;
            this.cboNVChonMon.Tag = "";
            // 
            // cboLoaiThanhToan
            // 
            this.cboLoaiThanhToan.aaCodeWidth = 100;
            this.cboLoaiThanhToan.aaLabel = "Loại thanh toán";
            this.cboLoaiThanhToan.aaLabelWidth = 100;
            this.cboLoaiThanhToan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboLoaiThanhToan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboLoaiThanhToan.Label = "Loại thanh toán";
            this.cboLoaiThanhToan.Location = new System.Drawing.Point(0, 255);
            this.cboLoaiThanhToan.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboLoaiThanhToan.Name = "cboLoaiThanhToan";
            this.cboLoaiThanhToan.Size = new System.Drawing.Size(430, 25);
            this.cboLoaiThanhToan.TabIndex = 10;
            this.cboLoaiThanhToan.Tag = "";
            // 
            // txtID2
            // 
            this.txtID2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID2.aaLabel = "Mã hóa đơn";
            this.txtID2.aaMaxLength = 32767;
            this.txtID2.aaMultiline = false;
            this.txtID2.aaNegative = true;
            this.txtID2.aaOnlyNumber = false;
            this.txtID2.aaReadOnly = true;
            this.txtID2.aaSelectAllFocus = true;
            this.txtID2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtID2.aaVisibleText = true;
            this.txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã hóa đơn";
            this.txtID2.Location = new System.Drawing.Point(1, 58);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0D;
            this.txtID2.ReadOnly = false;
            this.txtID2.Size = new System.Drawing.Size(246, 26);
            this.txtID2.TabIndex = 2;
            // 
            // chkSTTien
            // 
            this.chkSTTien.AutoSize = true;
            this.chkSTTien.Location = new System.Drawing.Point(12, 307);
            this.chkSTTien.Name = "chkSTTien";
            this.chkSTTien.Size = new System.Drawing.Size(90, 21);
            this.chkSTTien.TabIndex = 89;
            this.chkSTTien.Text = "Sửa tiên ck";
            this.chkSTTien.UseVisualStyleBackColor = true;
            this.chkSTTien.Visible = false;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.Label3.Location = new System.Drawing.Point(6, 6);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(147, 16);
            this.Label3.TabIndex = 84;
            this.Label3.Tag = "S";
            this.Label3.Text = "THÔNG TIN MỞ RỘNG";
            // 
            // LinkLabel2
            // 
            this.LinkLabel2.AutoSize = true;
            this.LinkLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkLabel2.LinkColor = System.Drawing.Color.Red;
            this.LinkLabel2.Location = new System.Drawing.Point(412, 5);
            this.LinkLabel2.Name = "LinkLabel2";
            this.LinkLabel2.Size = new System.Drawing.Size(17, 16);
            this.LinkLabel2.TabIndex = 83;
            this.LinkLabel2.TabStop = true;
            this.LinkLabel2.Tag = "S,L";
            this.LinkLabel2.Text = "X";
            this.LinkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2_LinkClicked);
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
            this.txtGhiChu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Ghi chú";
            this.txtGhiChu.Location = new System.Drawing.Point(1, 279);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = 0D;
            this.txtGhiChu.ReadOnly = false;
            this.txtGhiChu.Size = new System.Drawing.Size(429, 27);
            this.txtGhiChu.TabIndex = 11;
            // 
            // txtTamUng
            // 
            this.txtTamUng.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTamUng.aaCustomFormat = "##,##0";
            this.txtTamUng.aaErrorMessage = "Required input";
            this.txtTamUng.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTamUng.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTamUng.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTamUng.aaLabel = "Tạm ứng";
            this.txtTamUng.aaMaxLength = 20;
            this.txtTamUng.aaMultiline = false;
            this.txtTamUng.aaNegative = true;
            this.txtTamUng.aaOnlyNumber = true;
            this.txtTamUng.aaReadOnly = false;
            this.txtTamUng.aaSelectAllFocus = true;
            this.txtTamUng.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTamUng.aaVisibleText = true;
            this.txtTamUng.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTamUng.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtTamUng.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTamUng.IntValue = 0;
            this.txtTamUng.Label = "Tạm ứng";
            this.txtTamUng.Location = new System.Drawing.Point(285, 306);
            this.txtTamUng.Name = "txtTamUng";
            this.txtTamUng.NumValue = 0D;
            this.txtTamUng.ReadOnly = false;
            this.txtTamUng.Size = new System.Drawing.Size(152, 26);
            this.txtTamUng.TabIndex = 9;
            this.txtTamUng.Visible = false;
            // 
            // txtPhiPhucVu
            // 
            this.txtPhiPhucVu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhiPhucVu.aaErrorMessage = "Required input";
            this.txtPhiPhucVu.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhiPhucVu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPhiPhucVu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtPhiPhucVu.aaLabel = "Phí phục vụ";
            this.txtPhiPhucVu.aaMaxLength = 20;
            this.txtPhiPhucVu.aaMultiline = false;
            this.txtPhiPhucVu.aaNegative = true;
            this.txtPhiPhucVu.aaOnlyNumber = true;
            this.txtPhiPhucVu.aaReadOnly = false;
            this.txtPhiPhucVu.aaSelectAllFocus = true;
            this.txtPhiPhucVu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhiPhucVu.aaVisibleText = true;
            this.txtPhiPhucVu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtPhiPhucVu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtPhiPhucVu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhiPhucVu.IntValue = 0;
            this.txtPhiPhucVu.Label = "Phí phục vụ";
            this.txtPhiPhucVu.Location = new System.Drawing.Point(1, 231);
            this.txtPhiPhucVu.Name = "txtPhiPhucVu";
            this.txtPhiPhucVu.NumValue = 0D;
            this.txtPhiPhucVu.ReadOnly = false;
            this.txtPhiPhucVu.Size = new System.Drawing.Size(175, 26);
            this.txtPhiPhucVu.TabIndex = 4;
            this.txtPhiPhucVu.Validated += new System.EventHandler(this.txtPhiPhucVu_Leave);
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 100;
            this.cboMaNVLap.aaLabel = "NV lập phiếu";
            this.cboMaNVLap.aaLabelWidth = 100;
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Label = "NV lập phiếu";
            this.cboMaNVLap.Location = new System.Drawing.Point(0, 182);
            this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(430, 25);
            this.cboMaNVLap.TabIndex = 6;
            this.cboMaNVLap.Tag = "";
            // 
            // LnkSuaCKSauKhiInHD
            // 
            this.LnkSuaCKSauKhiInHD.AutoSize = true;
            this.LnkSuaCKSauKhiInHD.Location = new System.Drawing.Point(263, 18);
            this.LnkSuaCKSauKhiInHD.Name = "LnkSuaCKSauKhiInHD";
            this.LnkSuaCKSauKhiInHD.Size = new System.Drawing.Size(149, 17);
            this.LnkSuaCKSauKhiInHD.TabIndex = 383;
            this.LnkSuaCKSauKhiInHD.TabStop = true;
            this.LnkSuaCKSauKhiInHD.Text = "Cho sửa ck sau khi in hd";
            this.LnkSuaCKSauKhiInHD.Visible = false;
            // 
            // cboNVPVu
            // 
            this.cboNVPVu.aaCodeWidth = 100;
            this.cboNVPVu.aaLabel = "NV phục vụ";
            this.cboNVPVu.aaLabelWidth = 100;
            this.cboNVPVu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNVPVu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNVPVu.Label = "NV phục vụ";
            this.cboNVPVu.Location = new System.Drawing.Point(0, 157);
            this.cboNVPVu.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNVPVu.Name = "cboNVPVu";
            this.cboNVPVu.Size = new System.Drawing.Size(430, 25);
            this.cboNVPVu.TabIndex = 5;
            // 
            // txtTienPhiPhucVu
            // 
            this.txtTienPhiPhucVu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienPhiPhucVu.aaCustomFormat = "##,##0";
            this.txtTienPhiPhucVu.aaErrorMessage = "Required input";
            this.txtTienPhiPhucVu.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienPhiPhucVu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienPhiPhucVu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienPhiPhucVu.aaLabel = "%";
            this.txtTienPhiPhucVu.aaLabelWidth = 30;
            this.txtTienPhiPhucVu.aaMaxLength = 20;
            this.txtTienPhiPhucVu.aaMultiline = false;
            this.txtTienPhiPhucVu.aaNegative = true;
            this.txtTienPhiPhucVu.aaOnlyNumber = true;
            this.txtTienPhiPhucVu.aaReadOnly = false;
            this.txtTienPhiPhucVu.aaSelectAllFocus = true;
            this.txtTienPhiPhucVu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienPhiPhucVu.aaVisibleText = true;
            this.txtTienPhiPhucVu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienPhiPhucVu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtTienPhiPhucVu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienPhiPhucVu.IntValue = 0;
            this.txtTienPhiPhucVu.Label = "%";
            this.txtTienPhiPhucVu.Location = new System.Drawing.Point(180, 229);
            this.txtTienPhiPhucVu.Name = "txtTienPhiPhucVu";
            this.txtTienPhiPhucVu.NumValue = 0D;
            this.txtTienPhiPhucVu.ReadOnly = false;
            this.txtTienPhiPhucVu.Size = new System.Drawing.Size(250, 26);
            this.txtTienPhiPhucVu.TabIndex = 8;
            this.txtTienPhiPhucVu.Validated += new System.EventHandler(this.txtTienPhiPhucVu_Leave);
            // 
            // chkSTTienPVu
            // 
            this.chkSTTienPVu.AutoSize = true;
            this.chkSTTienPVu.Location = new System.Drawing.Point(8, 290);
            this.chkSTTienPVu.Name = "chkSTTienPVu";
            this.chkSTTienPVu.Size = new System.Drawing.Size(93, 21);
            this.chkSTTienPVu.TabIndex = 90;
            this.chkSTTienPVu.Text = "Sửa tiên PV";
            this.chkSTTienPVu.UseVisualStyleBackColor = true;
            this.chkSTTienPVu.Visible = false;
            // 
            // txtTrangThai
            // 
            this.txtTrangThai.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTrangThai.aaErrorMessage = "Required input";
            this.txtTrangThai.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrangThai.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTrangThai.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTrangThai.aaLabel = "Label";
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
            this.txtTrangThai.IntValue = 0;
            this.txtTrangThai.Label = "Label";
            this.txtTrangThai.Location = new System.Drawing.Point(7, 120);
            this.txtTrangThai.Name = "txtTrangThai";
            this.txtTrangThai.NumValue = 0D;
            this.txtTrangThai.ReadOnly = false;
            this.txtTrangThai.Size = new System.Drawing.Size(120, 21);
            this.txtTrangThai.TabIndex = 93;
            this.txtTrangThai.Visible = false;
            // 
            // pnlTraMon
            // 
            this.pnlTraMon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.pnlTraMon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTraMon.Controls.Add(this.LinkLabel1);
            this.pnlTraMon.Controls.Add(this.LnkChoSuaGiaBan);
            this.pnlTraMon.Controls.Add(this.LnkInTraMon);
            this.pnlTraMon.Controls.Add(this.gReturn);
            this.pnlTraMon.Controls.Add(this.Label7);
            this.pnlTraMon.Location = new System.Drawing.Point(32, 359);
            this.pnlTraMon.Name = "pnlTraMon";
            this.pnlTraMon.Size = new System.Drawing.Size(493, 209);
            this.pnlTraMon.TabIndex = 173;
            this.pnlTraMon.Tag = "S,L";
            this.pnlTraMon.Visible = false;
            // 
            // LinkLabel1
            // 
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkLabel1.LinkColor = System.Drawing.Color.Red;
            this.LinkLabel1.Location = new System.Drawing.Point(464, 5);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size(17, 16);
            this.LinkLabel1.TabIndex = 83;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Tag = "S,L";
            this.LinkLabel1.Text = "X";
            this.LinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
            // 
            // LnkChoSuaGiaBan
            // 
            this.LnkChoSuaGiaBan.AutoSize = true;
            this.LnkChoSuaGiaBan.Location = new System.Drawing.Point(4, 183);
            this.LnkChoSuaGiaBan.Name = "LnkChoSuaGiaBan";
            this.LnkChoSuaGiaBan.Size = new System.Drawing.Size(104, 17);
            this.LnkChoSuaGiaBan.TabIndex = 453;
            this.LnkChoSuaGiaBan.TabStop = true;
            this.LnkChoSuaGiaBan.Text = "Cho sửa giá bán";
            this.LnkChoSuaGiaBan.Visible = false;
            // 
            // gReturn
            // 
            this.gReturn.aaColNotNull = "";
            this.gReturn.AllowEditing = false;
            this.gReturn.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gReturn.AutoClipboard = true;
            this.gReturn.BackColor = System.Drawing.Color.White;
            this.gReturn.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gReturn.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.gReturn.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Automatic;
            this.gReturn.EditorText = "";
            this.gReturn.ExtendLastCol = true;
            this.gReturn.Font = new System.Drawing.Font("Arial", 10F);
            this.gReturn.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gReturn.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gReturn.Location = new System.Drawing.Point(7, 29);
            this.gReturn.Name = "gReturn";
            this.gReturn.Rows.DefaultSize = 20;
            this.gReturn.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gReturn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gReturn.ShowCellLabels = true;
            this.gReturn.Size = new System.Drawing.Size(477, 141);
            this.gReturn.StyleInfo = ((string)(resources.GetObject("gReturn.StyleInfo")));
            this.gReturn.TabIndex = 11;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.BackColor = System.Drawing.Color.Transparent;
            this.Label7.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.Label7.Location = new System.Drawing.Point(7, 7);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(68, 16);
            this.Label7.TabIndex = 40;
            this.Label7.Tag = "s";
            this.Label7.Text = "TRẢ MÓN";
            // 
            // pnlLayoutTongCong
            // 
            this.pnlLayoutTongCong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayoutTongCong.AutoScroll = true;
            this.pnlLayoutTongCong.BackColor = System.Drawing.Color.Transparent;
            this.pnlLayoutTongCong.Controls.Add(this.Label36);
            this.pnlLayoutTongCong.Controls.Add(this.txtTienTraLai);
            this.pnlLayoutTongCong.Controls.Add(this.Label35);
            this.pnlLayoutTongCong.Controls.Add(this.txtField4);
            this.pnlLayoutTongCong.Controls.Add(this.Label5);
            this.pnlLayoutTongCong.Controls.Add(this.Label4);
            this.pnlLayoutTongCong.Controls.Add(this.Label2);
            this.pnlLayoutTongCong.Controls.Add(this.Label1);
            this.pnlLayoutTongCong.Controls.Add(this.txtTongTien);
            this.pnlLayoutTongCong.Controls.Add(this.txtTienHang);
            this.pnlLayoutTongCong.Controls.Add(this.cboThueSuat);
            this.pnlLayoutTongCong.Controls.Add(this.txtCK);
            this.pnlLayoutTongCong.Controls.Add(this.txtTienCK);
            this.pnlLayoutTongCong.Controls.Add(this.txtTienThue);
            this.pnlLayoutTongCong.Controls.Add(this.btnInCheBien);
            this.pnlLayoutTongCong.Controls.Add(this.btnInTemLy);
            this.pnlLayoutTongCong.Controls.Add(this.Label38);
            this.pnlLayoutTongCong.Controls.Add(this.btnF9);
            this.pnlLayoutTongCong.Controls.Add(this.Label39);
            this.pnlLayoutTongCong.Controls.Add(this.btnF4);
            this.pnlLayoutTongCong.Controls.Add(this.txtTrangThai);
            this.pnlLayoutTongCong.Controls.Add(this.Label40);
            this.pnlLayoutTongCong.Location = new System.Drawing.Point(578, 403);
            this.pnlLayoutTongCong.MinimumSize = new System.Drawing.Size(500, 194);
            this.pnlLayoutTongCong.Name = "pnlLayoutTongCong";
            this.pnlLayoutTongCong.Size = new System.Drawing.Size(660, 194);
            this.pnlLayoutTongCong.TabIndex = 0;
            this.pnlLayoutTongCong.Tag = "S,L";
            // 
            // Label36
            // 
            this.Label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label36.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label36.ForeColor = System.Drawing.Color.Red;
            this.Label36.Location = new System.Drawing.Point(157, 155);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(113, 35);
            this.Label36.TabIndex = 25;
            this.Label36.Tag = "S";
            this.Label36.Text = "Tiền trả lại";
            this.Label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTienTraLai
            // 
            this.txtTienTraLai.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienTraLai.aaErrorMessage = "Required input";
            this.txtTienTraLai.aaFontText = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienTraLai.aaForeColor = System.Drawing.Color.Red;
            this.txtTienTraLai.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienTraLai.aaLabel = "Tổng cộng";
            this.txtTienTraLai.aaLabelWidth = 0;
            this.txtTienTraLai.aaMaxLength = 20;
            this.txtTienTraLai.aaMultiline = false;
            this.txtTienTraLai.aaNegative = true;
            this.txtTienTraLai.aaOnlyNumber = true;
            this.txtTienTraLai.aaReadOnly = true;
            this.txtTienTraLai.aaSelectAllFocus = true;
            this.txtTienTraLai.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienTraLai.aaVisibleText = true;
            this.txtTienTraLai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienTraLai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienTraLai.BackColor = System.Drawing.Color.Transparent;
            this.txtTienTraLai.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienTraLai.ForeColor = System.Drawing.Color.Black;
            this.txtTienTraLai.IntValue = 0;
            this.txtTienTraLai.Label = "Tổng cộng";
            this.txtTienTraLai.Location = new System.Drawing.Point(269, 155);
            this.txtTienTraLai.Name = "txtTienTraLai";
            this.txtTienTraLai.NumValue = 0D;
            this.txtTienTraLai.ReadOnly = false;
            this.txtTienTraLai.Size = new System.Drawing.Size(386, 36);
            this.txtTienTraLai.TabIndex = 7;
            this.txtTienTraLai.Tag = "N";
            // 
            // Label35
            // 
            this.Label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label35.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Label35.ForeColor = System.Drawing.Color.Navy;
            this.Label35.Location = new System.Drawing.Point(157, 123);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(113, 33);
            this.Label35.TabIndex = 23;
            this.Label35.Tag = "S";
            this.Label35.Text = "Khách đưa";
            this.Label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtField4
            // 
            this.txtField4.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtField4.aaErrorMessage = "Required input";
            this.txtField4.aaFontText = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtField4.aaForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtField4.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtField4.aaLabel = "Tổng tiền";
            this.txtField4.aaLabelWidth = 0;
            this.txtField4.aaMaxLength = 20;
            this.txtField4.aaMultiline = false;
            this.txtField4.aaNegative = true;
            this.txtField4.aaOnlyNumber = true;
            this.txtField4.aaReadOnly = false;
            this.txtField4.aaSelectAllFocus = true;
            this.txtField4.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtField4.aaVisibleText = true;
            this.txtField4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtField4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtField4.BackColor = System.Drawing.Color.Transparent;
            this.txtField4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField4.ForeColor = System.Drawing.Color.Black;
            this.txtField4.IntValue = 0;
            this.txtField4.Label = "Tổng tiền";
            this.txtField4.Location = new System.Drawing.Point(269, 123);
            this.txtField4.Name = "txtField4";
            this.txtField4.NumValue = 0D;
            this.txtField4.ReadOnly = false;
            this.txtField4.Size = new System.Drawing.Size(386, 33);
            this.txtField4.TabIndex = 6;
            this.txtField4.Tag = "";
            this.txtField4.Validated += new System.EventHandler(this.txtTienKhachDua_aaTextChanged);
            // 
            // Label5
            // 
            this.Label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label5.ForeColor = System.Drawing.Color.Red;
            this.Label5.Location = new System.Drawing.Point(157, 89);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(113, 35);
            this.Label5.TabIndex = 21;
            this.Label5.Tag = "S";
            this.Label5.Text = "Tổng cộng";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label4
            // 
            this.Label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Label4.ForeColor = System.Drawing.Color.Navy;
            this.Label4.Location = new System.Drawing.Point(157, 61);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(113, 30);
            this.Label4.TabIndex = 20;
            this.Label4.Tag = "S";
            this.Label4.Text = "Thuế suất";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            this.Label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Label2.ForeColor = System.Drawing.Color.Navy;
            this.Label2.Location = new System.Drawing.Point(157, 32);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(113, 30);
            this.Label2.TabIndex = 19;
            this.Label2.Tag = "S";
            this.Label2.Text = "Chiết khấu";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label1
            // 
            this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Label1.ForeColor = System.Drawing.Color.Navy;
            this.Label1.Location = new System.Drawing.Point(157, 3);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(113, 30);
            this.Label1.TabIndex = 18;
            this.Label1.Tag = "S";
            this.Label1.Text = "Tổng tiền";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTongTien
            // 
            this.txtTongTien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongTien.aaErrorMessage = "Required input";
            this.txtTongTien.aaFontText = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongTien.aaForeColor = System.Drawing.Color.Red;
            this.txtTongTien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongTien.aaLabel = "Tổng cộng";
            this.txtTongTien.aaLabelWidth = 0;
            this.txtTongTien.aaMaxLength = 20;
            this.txtTongTien.aaMultiline = false;
            this.txtTongTien.aaNegative = true;
            this.txtTongTien.aaOnlyNumber = true;
            this.txtTongTien.aaReadOnly = true;
            this.txtTongTien.aaSelectAllFocus = true;
            this.txtTongTien.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTongTien.aaVisibleText = true;
            this.txtTongTien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongTien.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTongTien.BackColor = System.Drawing.Color.Transparent;
            this.txtTongTien.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongTien.ForeColor = System.Drawing.Color.Black;
            this.txtTongTien.IntValue = 0;
            this.txtTongTien.Label = "Tổng cộng";
            this.txtTongTien.Location = new System.Drawing.Point(269, 89);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NumValue = 0D;
            this.txtTongTien.ReadOnly = false;
            this.txtTongTien.Size = new System.Drawing.Size(386, 35);
            this.txtTongTien.TabIndex = 5;
            // 
            // txtTienHang
            // 
            this.txtTienHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienHang.aaErrorMessage = "Required input";
            this.txtTienHang.aaFontText = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienHang.aaForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtTienHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienHang.aaLabel = "Tổng tiền";
            this.txtTienHang.aaLabelWidth = 0;
            this.txtTienHang.aaMaxLength = 20;
            this.txtTienHang.aaMultiline = false;
            this.txtTienHang.aaNegative = true;
            this.txtTienHang.aaOnlyNumber = true;
            this.txtTienHang.aaReadOnly = true;
            this.txtTienHang.aaSelectAllFocus = true;
            this.txtTienHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienHang.aaVisibleText = true;
            this.txtTienHang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienHang.BackColor = System.Drawing.Color.Transparent;
            this.txtTienHang.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienHang.ForeColor = System.Drawing.Color.Black;
            this.txtTienHang.IntValue = 0;
            this.txtTienHang.Label = "Tổng tiền";
            this.txtTienHang.Location = new System.Drawing.Point(269, 3);
            this.txtTienHang.Name = "txtTienHang";
            this.txtTienHang.NumValue = 0D;
            this.txtTienHang.ReadOnly = false;
            this.txtTienHang.Size = new System.Drawing.Size(386, 30);
            this.txtTienHang.TabIndex = 0;
            // 
            // cboThueSuat
            // 
            this.cboThueSuat.aaCodeWidth = 75;
            this.cboThueSuat.aaLabel = "VAT";
            this.cboThueSuat.aaMaxDropDownItems = 4;
            this.cboThueSuat.aaParaNameFilter = "";
            this.cboThueSuat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboThueSuat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboThueSuat.ForeColor = System.Drawing.Color.Black;
            this.cboThueSuat.Label = "VAT";
            this.cboThueSuat.Location = new System.Drawing.Point(245, 62);
            this.cboThueSuat.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboThueSuat.Name = "cboThueSuat";
            this.cboThueSuat.ShowLabel = false;
            this.cboThueSuat.Size = new System.Drawing.Size(97, 28);
            this.cboThueSuat.TabIndex = 3;
            this.cboThueSuat.Tag = "";
            this.cboThueSuat.aaItemChanged += new System.EventHandler(this.cboThueSuat_aaItemChanged);
            // 
            // txtCK
            // 
            this.txtCK.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCK.aaErrorMessage = "Required input";
            this.txtCK.aaFontText = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtCK.aaForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtCK.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtCK.aaLabel = "Chiết khấu";
            this.txtCK.aaLabelWidth = 0;
            this.txtCK.aaMaxLength = 20;
            this.txtCK.aaMultiline = false;
            this.txtCK.aaNegative = true;
            this.txtCK.aaOnlyNumber = true;
            this.txtCK.aaReadOnly = false;
            this.txtCK.aaSelectAllFocus = true;
            this.txtCK.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCK.aaVisibleText = true;
            this.txtCK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtCK.BackColor = System.Drawing.Color.Transparent;
            this.txtCK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCK.ForeColor = System.Drawing.Color.Black;
            this.txtCK.IntValue = 0;
            this.txtCK.Label = "Chiết khấu";
            this.txtCK.Location = new System.Drawing.Point(245, 32);
            this.txtCK.Name = "txtCK";
            this.txtCK.NumValue = 0D;
            this.txtCK.ReadOnly = false;
            this.txtCK.Size = new System.Drawing.Size(97, 30);
            this.txtCK.TabIndex = 1;
            this.txtCK.Validated += new System.EventHandler(this.txtCK_Leave);
            // 
            // txtTienCK
            // 
            this.txtTienCK.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienCK.aaErrorMessage = "Required input";
            this.txtTienCK.aaFontText = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienCK.aaForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtTienCK.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienCK.aaLabel = "%";
            this.txtTienCK.aaLabelWidth = 30;
            this.txtTienCK.aaMaxLength = 20;
            this.txtTienCK.aaMultiline = false;
            this.txtTienCK.aaNegative = true;
            this.txtTienCK.aaOnlyNumber = true;
            this.txtTienCK.aaReadOnly = false;
            this.txtTienCK.aaSelectAllFocus = true;
            this.txtTienCK.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienCK.aaVisibleText = true;
            this.txtTienCK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienCK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienCK.BackColor = System.Drawing.Color.Transparent;
            this.txtTienCK.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienCK.ForeColor = System.Drawing.Color.Navy;
            this.txtTienCK.IntValue = 0;
            this.txtTienCK.Label = "%";
            this.txtTienCK.Location = new System.Drawing.Point(345, 32);
            this.txtTienCK.Name = "txtTienCK";
            this.txtTienCK.NumValue = 0D;
            this.txtTienCK.ReadOnly = false;
            this.txtTienCK.Size = new System.Drawing.Size(310, 30);
            this.txtTienCK.TabIndex = 2;
            this.txtTienCK.Validated += new System.EventHandler(this.txtTienCK_Leave);
            // 
            // txtTienThue
            // 
            this.txtTienThue.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienThue.aaErrorMessage = "Required input";
            this.txtTienThue.aaFontText = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienThue.aaForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtTienThue.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienThue.aaLabel = "%";
            this.txtTienThue.aaLabelWidth = 30;
            this.txtTienThue.aaMaxLength = 20;
            this.txtTienThue.aaMultiline = false;
            this.txtTienThue.aaNegative = true;
            this.txtTienThue.aaOnlyNumber = true;
            this.txtTienThue.aaReadOnly = true;
            this.txtTienThue.aaSelectAllFocus = true;
            this.txtTienThue.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienThue.aaVisibleText = true;
            this.txtTienThue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienThue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienThue.BackColor = System.Drawing.Color.Transparent;
            this.txtTienThue.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienThue.ForeColor = System.Drawing.Color.Navy;
            this.txtTienThue.IntValue = 0;
            this.txtTienThue.Label = "%";
            this.txtTienThue.Location = new System.Drawing.Point(345, 61);
            this.txtTienThue.Name = "txtTienThue";
            this.txtTienThue.NumValue = 0D;
            this.txtTienThue.ReadOnly = false;
            this.txtTienThue.Size = new System.Drawing.Size(310, 30);
            this.txtTienThue.TabIndex = 4;
            // 
            // Label38
            // 
            this.Label38.AutoSize = true;
            this.Label38.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.Label38.Location = new System.Drawing.Point(127, 23);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(25, 16);
            this.Label38.TabIndex = 296;
            this.Label38.Tag = "l,s";
            this.Label38.Text = "F3";
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.Label39.Location = new System.Drawing.Point(127, 70);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(25, 16);
            this.Label39.TabIndex = 297;
            this.Label39.Tag = "l,s";
            this.Label39.Text = "F9";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.Label40.Location = new System.Drawing.Point(127, 117);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(25, 16);
            this.Label40.TabIndex = 298;
            this.Label40.Tag = "l,s";
            this.Label40.Text = "F4";
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblUser.Location = new System.Drawing.Point(252, 583);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(312, 20);
            this.lblUser.TabIndex = 36;
            this.lblUser.Tag = "S,L";
            this.lblUser.Text = "admin";
            // 
            // pnlSoLuongTra
            // 
            this.pnlSoLuongTra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSoLuongTra.Controls.Add(this.LinkLabel7);
            this.pnlSoLuongTra.Controls.Add(this.btnTraMon);
            this.pnlSoLuongTra.Controls.Add(this.txtSoLuongTra);
            this.pnlSoLuongTra.Location = new System.Drawing.Point(32, 291);
            this.pnlSoLuongTra.Name = "pnlSoLuongTra";
            this.pnlSoLuongTra.Size = new System.Drawing.Size(259, 57);
            this.pnlSoLuongTra.TabIndex = 350;
            this.pnlSoLuongTra.Tag = "S,L";
            // 
            // LinkLabel7
            // 
            this.LinkLabel7.AutoSize = true;
            this.LinkLabel7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkLabel7.Location = new System.Drawing.Point(214, 2);
            this.LinkLabel7.Name = "LinkLabel7";
            this.LinkLabel7.Size = new System.Drawing.Size(41, 16);
            this.LinkLabel7.TabIndex = 81;
            this.LinkLabel7.TabStop = true;
            this.LinkLabel7.Tag = "N,L";
            this.LinkLabel7.Text = "Đóng";
            // 
            // btnTraMon
            // 
            this.btnTraMon.Location = new System.Drawing.Point(193, 26);
            this.btnTraMon.Name = "btnTraMon";
            this.btnTraMon.Size = new System.Drawing.Size(63, 27);
            this.btnTraMon.TabIndex = 4;
            this.btnTraMon.Tag = "S";
            this.btnTraMon.Text = "Trả món";
            this.btnTraMon.UseVisualStyleBackColor = true;
            // 
            // txtSoLuongTra
            // 
            this.txtSoLuongTra.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoLuongTra.aaErrorMessage = "Required input";
            this.txtSoLuongTra.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoLuongTra.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoLuongTra.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoLuongTra.aaLabel = "Số lượng trả";
            this.txtSoLuongTra.aaMaxLength = 20;
            this.txtSoLuongTra.aaMultiline = false;
            this.txtSoLuongTra.aaNegative = true;
            this.txtSoLuongTra.aaOnlyNumber = true;
            this.txtSoLuongTra.aaReadOnly = false;
            this.txtSoLuongTra.aaSelectAllFocus = true;
            this.txtSoLuongTra.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoLuongTra.aaVisibleText = true;
            this.txtSoLuongTra.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoLuongTra.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtSoLuongTra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoLuongTra.IntValue = 0;
            this.txtSoLuongTra.Label = "Số lượng trả";
            this.txtSoLuongTra.Location = new System.Drawing.Point(3, 26);
            this.txtSoLuongTra.Name = "txtSoLuongTra";
            this.txtSoLuongTra.NumValue = 0D;
            this.txtSoLuongTra.ReadOnly = false;
            this.txtSoLuongTra.Size = new System.Drawing.Size(184, 26);
            this.txtSoLuongTra.TabIndex = 3;
            this.txtSoLuongTra.Tag = "N";
            // 
            // btnChoTraMon
            // 
            this.btnChoTraMon.Location = new System.Drawing.Point(686, 239);
            this.btnChoTraMon.Name = "btnChoTraMon";
            this.btnChoTraMon.Size = new System.Drawing.Size(177, 24);
            this.btnChoTraMon.TabIndex = 180;
            this.btnChoTraMon.Text = "Cho trả món khi in hóa đơn";
            this.btnChoTraMon.UseVisualStyleBackColor = true;
            // 
            // grpLayoutGoiMonNhanh
            // 
            this.grpLayoutGoiMonNhanh.BackColor = System.Drawing.Color.Transparent;
            this.grpLayoutGoiMonNhanh.Controls.Add(this.txtChonBan);
            this.grpLayoutGoiMonNhanh.Controls.Add(this.txtDishID);
            this.grpLayoutGoiMonNhanh.Controls.Add(this.txtQty);
            this.grpLayoutGoiMonNhanh.Location = new System.Drawing.Point(263, 0);
            this.grpLayoutGoiMonNhanh.MinimumSize = new System.Drawing.Size(300, 82);
            this.grpLayoutGoiMonNhanh.Name = "grpLayoutGoiMonNhanh";
            this.grpLayoutGoiMonNhanh.Size = new System.Drawing.Size(313, 82);
            this.grpLayoutGoiMonNhanh.TabIndex = 182;
            this.grpLayoutGoiMonNhanh.TabStop = false;
            this.grpLayoutGoiMonNhanh.Text = "Chọn món nhanh";
            // 
            // lblCurrentBanKhuVuc
            // 
            this.lblCurrentBanKhuVuc.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentBanKhuVuc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentBanKhuVuc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblCurrentBanKhuVuc.Location = new System.Drawing.Point(3, 43);
            this.lblCurrentBanKhuVuc.Name = "lblCurrentBanKhuVuc";
            this.lblCurrentBanKhuVuc.Size = new System.Drawing.Size(206, 23);
            this.lblCurrentBanKhuVuc.TabIndex = 191;
            this.lblCurrentBanKhuVuc.Tag = "S";
            this.lblCurrentBanKhuVuc.Text = "BÀN - KHU VỰC";
            this.lblCurrentBanKhuVuc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTable
            // 
            this.lblTable.BackColor = System.Drawing.Color.White;
            this.lblTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable.Location = new System.Drawing.Point(4, 13);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(20, 21);
            this.lblTable.TabIndex = 203;
            this.lblTable.Tag = "S";
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.BackColor = System.Drawing.Color.Transparent;
            this.Label22.Location = new System.Drawing.Point(29, 14);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(65, 17);
            this.Label22.TabIndex = 204;
            this.Label22.Tag = "S";
            this.Label22.Text = "Bàn trống";
            // 
            // lblTableSelect
            // 
            this.lblTableSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblTableSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTableSelect.ForeColor = System.Drawing.Color.Goldenrod;
            this.lblTableSelect.Location = new System.Drawing.Point(4, 33);
            this.lblTableSelect.Name = "lblTableSelect";
            this.lblTableSelect.Size = new System.Drawing.Size(20, 21);
            this.lblTableSelect.TabIndex = 198;
            this.lblTableSelect.Tag = "S";
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.BackColor = System.Drawing.Color.Transparent;
            this.Label24.Location = new System.Drawing.Point(29, 34);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(86, 17);
            this.Label24.TabIndex = 201;
            this.Label24.Tag = "S";
            this.Label24.Text = "Đã chọn món";
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.BackColor = System.Drawing.Color.Transparent;
            this.Label26.Location = new System.Drawing.Point(154, 34);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(91, 17);
            this.Label26.TabIndex = 202;
            this.Label26.Tag = "S";
            this.Label26.Text = "Đã in hoá đơn";
            // 
            // lblTablePrintBill
            // 
            this.lblTablePrintBill.BackColor = System.Drawing.Color.Blue;
            this.lblTablePrintBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTablePrintBill.Location = new System.Drawing.Point(130, 33);
            this.lblTablePrintBill.Name = "lblTablePrintBill";
            this.lblTablePrintBill.Size = new System.Drawing.Size(20, 21);
            this.lblTablePrintBill.TabIndex = 200;
            this.lblTablePrintBill.Tag = "S";
            // 
            // lblTablePrintCB
            // 
            this.lblTablePrintCB.BackColor = System.Drawing.Color.Red;
            this.lblTablePrintCB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTablePrintCB.Location = new System.Drawing.Point(130, 13);
            this.lblTablePrintCB.Name = "lblTablePrintCB";
            this.lblTablePrintCB.Size = new System.Drawing.Size(20, 21);
            this.lblTablePrintCB.TabIndex = 199;
            this.lblTablePrintCB.Tag = "S";
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.BackColor = System.Drawing.Color.Transparent;
            this.Label29.Location = new System.Drawing.Point(157, 14);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(91, 17);
            this.Label29.TabIndex = 205;
            this.Label29.Tag = "S";
            this.Label29.Text = "Đã in chế biến";
            // 
            // pnlLayoutBottom
            // 
            this.pnlLayoutBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayoutBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.pnlLayoutBottom.Controls.Add(this.Label47);
            this.pnlLayoutBottom.Controls.Add(this.lblGia);
            this.pnlLayoutBottom.Location = new System.Drawing.Point(0, 606);
            this.pnlLayoutBottom.Name = "pnlLayoutBottom";
            this.pnlLayoutBottom.Size = new System.Drawing.Size(748, 26);
            this.pnlLayoutBottom.TabIndex = 208;
            this.pnlLayoutBottom.Tag = "S,L";
            // 
            // Label47
            // 
            this.Label47.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label47.AutoSize = true;
            this.Label47.BackColor = System.Drawing.Color.Transparent;
            this.Label47.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.Label47.Location = new System.Drawing.Point(11, 6);
            this.Label47.Name = "Label47";
            this.Label47.Size = new System.Drawing.Size(180, 16);
            this.Label47.TabIndex = 218;
            this.Label47.Text = "Nhấn F12 để chọn bàn mới.";
            // 
            // lblGia
            // 
            this.lblGia.AutoSize = true;
            this.lblGia.BackColor = System.Drawing.Color.Transparent;
            this.lblGia.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblGia.Location = new System.Drawing.Point(197, 4);
            this.lblGia.Name = "lblGia";
            this.lblGia.Size = new System.Drawing.Size(57, 16);
            this.lblGia.TabIndex = 217;
            this.lblGia.Tag = "S,L";
            this.lblGia.Text = "Đơn giá";
            // 
            // pnlLayoutInfoHD
            // 
            this.pnlLayoutInfoHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayoutInfoHD.BackColor = System.Drawing.Color.Transparent;
            this.pnlLayoutInfoHD.Controls.Add(this.Label11);
            this.pnlLayoutInfoHD.Controls.Add(this.LnkChoInLaiPhieu);
            this.pnlLayoutInfoHD.Controls.Add(this.txtMaBan);
            this.pnlLayoutInfoHD.Controls.Add(this.chkTinhGio);
            this.pnlLayoutInfoHD.Controls.Add(this.lnkTinhTienGio);
            this.pnlLayoutInfoHD.Controls.Add(this.lblGioVao);
            this.pnlLayoutInfoHD.Controls.Add(this.LnkChoXoaTienGio);
            this.pnlLayoutInfoHD.Controls.Add(this.lblCurrentBanKhuVuc);
            this.pnlLayoutInfoHD.Controls.Add(this.LnkTachBill);
            this.pnlLayoutInfoHD.Controls.Add(this.lnkTraMon);
            this.pnlLayoutInfoHD.Controls.Add(this.txtAreaName);
            this.pnlLayoutInfoHD.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.pnlLayoutInfoHD.Location = new System.Drawing.Point(578, -1);
            this.pnlLayoutInfoHD.MinimumSize = new System.Drawing.Size(300, 93);
            this.pnlLayoutInfoHD.Name = "pnlLayoutInfoHD";
            this.pnlLayoutInfoHD.Size = new System.Drawing.Size(662, 93);
            this.pnlLayoutInfoHD.TabIndex = 216;
            this.pnlLayoutInfoHD.Tag = "S,L";
            // 
            // Label11
            // 
            this.Label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label11.BackColor = System.Drawing.Color.Transparent;
            this.Label11.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Label11.Location = new System.Drawing.Point(8, 6);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(648, 23);
            this.Label11.TabIndex = 218;
            this.Label11.Tag = "S";
            this.Label11.Text = "THÔNG TIN HOÁ ĐƠN";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LnkChoInLaiPhieu
            // 
            this.LnkChoInLaiPhieu.AutoSize = true;
            this.LnkChoInLaiPhieu.Location = new System.Drawing.Point(378, 43);
            this.LnkChoInLaiPhieu.Name = "LnkChoInLaiPhieu";
            this.LnkChoInLaiPhieu.Size = new System.Drawing.Size(115, 17);
            this.LnkChoInLaiPhieu.TabIndex = 317;
            this.LnkChoInLaiPhieu.TabStop = true;
            this.LnkChoInLaiPhieu.Tag = "";
            this.LnkChoInLaiPhieu.Text = "Cho in lại hóa đơn";
            this.LnkChoInLaiPhieu.Visible = false;
            // 
            // txtMaBan
            // 
            this.txtMaBan.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaBan.aaErrorMessage = "Required input";
            this.txtMaBan.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaBan.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaBan.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaBan.aaLabel = "Bàn";
            this.txtMaBan.aaLabelWidth = 35;
            this.txtMaBan.aaMaxLength = 32767;
            this.txtMaBan.aaMultiline = false;
            this.txtMaBan.aaNegative = true;
            this.txtMaBan.aaOnlyNumber = false;
            this.txtMaBan.aaReadOnly = true;
            this.txtMaBan.aaSelectAllFocus = true;
            this.txtMaBan.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaBan.aaVisibleText = true;
            this.txtMaBan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaBan.BackColor = System.Drawing.Color.Transparent;
            this.txtMaBan.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaBan.ForeColor = System.Drawing.Color.Black;
            this.txtMaBan.IntValue = 0;
            this.txtMaBan.Label = "Bàn";
            this.txtMaBan.Location = new System.Drawing.Point(569, 6);
            this.txtMaBan.Name = "txtMaBan";
            this.txtMaBan.NumValue = 0D;
            this.txtMaBan.ReadOnly = false;
            this.txtMaBan.Size = new System.Drawing.Size(79, 23);
            this.txtMaBan.TabIndex = 186;
            this.txtMaBan.Visible = false;
            // 
            // chkTinhGio
            // 
            this.chkTinhGio.AutoSize = true;
            this.chkTinhGio.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.chkTinhGio.ForeColor = System.Drawing.Color.Red;
            this.chkTinhGio.Location = new System.Drawing.Point(211, 43);
            this.chkTinhGio.Name = "chkTinhGio";
            this.chkTinhGio.Size = new System.Drawing.Size(114, 23);
            this.chkTinhGio.TabIndex = 277;
            this.chkTinhGio.Text = "Ghi tính giờ";
            this.chkTinhGio.UseVisualStyleBackColor = true;
            this.chkTinhGio.Click += new System.EventHandler(this.chkTinhGio_Click);
            // 
            // lnkTinhTienGio
            // 
            this.lnkTinhTienGio.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkTinhTienGio.Image = global::Bill_Modules.Properties.Resources.TinhGio;
            this.lnkTinhTienGio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkTinhTienGio.Location = new System.Drawing.Point(210, 73);
            this.lnkTinhTienGio.Name = "lnkTinhTienGio";
            this.lnkTinhTienGio.Size = new System.Drawing.Size(110, 17);
            this.lnkTinhTienGio.TabIndex = 278;
            this.lnkTinhTienGio.TabStop = true;
            this.lnkTinhTienGio.Tag = "S,N";
            this.lnkTinhTienGio.Text = "Tính tiền giờ";
            this.lnkTinhTienGio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkTinhTienGio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTienGio_LinkClicked);
            // 
            // lblGioVao
            // 
            this.lblGioVao.AutoSize = true;
            this.lblGioVao.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblGioVao.ForeColor = System.Drawing.Color.Red;
            this.lblGioVao.Location = new System.Drawing.Point(4, 73);
            this.lblGioVao.Name = "lblGioVao";
            this.lblGioVao.Size = new System.Drawing.Size(61, 16);
            this.lblGioVao.TabIndex = 485;
            this.lblGioVao.Tag = "L,S";
            this.lblGioVao.Text = "Giờ vào:";
            // 
            // LnkChoXoaTienGio
            // 
            this.LnkChoXoaTienGio.AutoSize = true;
            this.LnkChoXoaTienGio.Location = new System.Drawing.Point(382, 73);
            this.LnkChoXoaTienGio.Name = "LnkChoXoaTienGio";
            this.LnkChoXoaTienGio.Size = new System.Drawing.Size(104, 17);
            this.LnkChoXoaTienGio.TabIndex = 333;
            this.LnkChoXoaTienGio.TabStop = true;
            this.LnkChoXoaTienGio.Text = "Xóa tính tiền giờ";
            this.LnkChoXoaTienGio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkChoXoaTienGio_LinkClicked);
            // 
            // txtAreaName
            // 
            this.txtAreaName.aaBorderLine = true;
            this.txtAreaName.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAreaName.aaErrorMessage = "Required input";
            this.txtAreaName.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAreaName.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAreaName.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtAreaName.aaLabel = "Khu vực";
            this.txtAreaName.aaLabelWidth = 0;
            this.txtAreaName.aaMaxLength = 32767;
            this.txtAreaName.aaMultiline = false;
            this.txtAreaName.aaNegative = true;
            this.txtAreaName.aaOnlyNumber = false;
            this.txtAreaName.aaReadOnly = true;
            this.txtAreaName.aaSelectAllFocus = true;
            this.txtAreaName.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAreaName.aaVisibleText = true;
            this.txtAreaName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtAreaName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtAreaName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAreaName.IntValue = 0;
            this.txtAreaName.Label = "Khu vực";
            this.txtAreaName.Location = new System.Drawing.Point(113, 6);
            this.txtAreaName.Name = "txtAreaName";
            this.txtAreaName.NumValue = 0D;
            this.txtAreaName.ReadOnly = false;
            this.txtAreaName.Size = new System.Drawing.Size(69, 20);
            this.txtAreaName.TabIndex = 188;
            this.txtAreaName.Tag = "N";
            this.txtAreaName.Visible = false;
            // 
            // pnlGopBan
            // 
            this.pnlGopBan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.pnlGopBan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGopBan.Controls.Add(this.LinkLabel5);
            this.pnlGopBan.Controls.Add(this.label8);
            this.pnlGopBan.Controls.Add(this.Label30);
            this.pnlGopBan.Controls.Add(this.cboKhuVucChuyen);
            this.pnlGopBan.Controls.Add(this.lblBanChon);
            this.pnlGopBan.Controls.Add(this.lblKhuVucChon);
            this.pnlGopBan.Controls.Add(this.Label31);
            this.pnlGopBan.Controls.Add(this.Label32);
            this.pnlGopBan.Controls.Add(this.lnkThucHienChuyenBan);
            this.pnlGopBan.Controls.Add(this.cboBanChuyen);
            this.pnlGopBan.Controls.Add(this.rabGopBan);
            this.pnlGopBan.Controls.Add(this.radChuyenBan);
            this.pnlGopBan.Location = new System.Drawing.Point(24, 129);
            this.pnlGopBan.Name = "pnlGopBan";
            this.pnlGopBan.Size = new System.Drawing.Size(315, 161);
            this.pnlGopBan.TabIndex = 232;
            this.pnlGopBan.Tag = "S,L";
            this.pnlGopBan.Visible = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.LightBlue;
            this.label8.Location = new System.Drawing.Point(0, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(314, 1);
            this.label8.TabIndex = 93;
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new System.Drawing.Point(159, 34);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(13, 17);
            this.Label30.TabIndex = 92;
            this.Label30.Tag = "S";
            this.Label30.Text = "-";
            // 
            // cboKhuVucChuyen
            // 
            this.cboKhuVucChuyen.aaCodeWidth = 100;
            this.cboKhuVucChuyen.aaLabel = "Khu vực";
            this.cboKhuVucChuyen.aaLabelWidth = 70;
            this.cboKhuVucChuyen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboKhuVucChuyen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboKhuVucChuyen.ForeColor = System.Drawing.Color.Black;
            this.cboKhuVucChuyen.Label = "Khu vực";
            this.cboKhuVucChuyen.Location = new System.Drawing.Point(4, 84);
            this.cboKhuVucChuyen.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboKhuVucChuyen.Name = "cboKhuVucChuyen";
            this.cboKhuVucChuyen.Size = new System.Drawing.Size(300, 26);
            this.cboKhuVucChuyen.TabIndex = 16;
            this.cboKhuVucChuyen.Tag = "N";
            this.cboKhuVucChuyen.aaItemChanged += new System.EventHandler(this.cboKhuVucChuyen_aaItemSelected);
            // 
            // lblBanChon
            // 
            this.lblBanChon.AutoSize = true;
            this.lblBanChon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBanChon.Location = new System.Drawing.Point(78, 34);
            this.lblBanChon.Name = "lblBanChon";
            this.lblBanChon.Size = new System.Drawing.Size(82, 16);
            this.lblBanChon.TabIndex = 91;
            this.lblBanChon.Tag = "S";
            this.lblBanChon.Text = "lblBanChon";
            // 
            // lblKhuVucChon
            // 
            this.lblKhuVucChon.AutoSize = true;
            this.lblKhuVucChon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblKhuVucChon.Location = new System.Drawing.Point(177, 34);
            this.lblKhuVucChon.Name = "lblKhuVucChon";
            this.lblKhuVucChon.Size = new System.Drawing.Size(106, 16);
            this.lblKhuVucChon.TabIndex = 90;
            this.lblKhuVucChon.Tag = "S,L";
            this.lblKhuVucChon.Text = "lblKhuVucChon";
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Location = new System.Drawing.Point(5, 34);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(64, 17);
            this.Label31.TabIndex = 89;
            this.Label31.Tag = "S";
            this.Label31.Text = "Bàn chọn:";
            // 
            // Label32
            // 
            this.Label32.BackColor = System.Drawing.Color.White;
            this.Label32.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label32.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Label32.Location = new System.Drawing.Point(0, 0);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(313, 29);
            this.Label32.TabIndex = 87;
            this.Label32.Tag = "S";
            this.Label32.Text = "CHUYỂN BÀN - GỘP BÀN";
            this.Label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBanChuyen
            // 
            this.cboBanChuyen.aaCodeWidth = 100;
            this.cboBanChuyen.aaLabel = "Bàn";
            this.cboBanChuyen.aaLabelWidth = 35;
            this.cboBanChuyen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboBanChuyen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboBanChuyen.ForeColor = System.Drawing.Color.Black;
            this.cboBanChuyen.Label = "Bàn";
            this.cboBanChuyen.Location = new System.Drawing.Point(39, 109);
            this.cboBanChuyen.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboBanChuyen.Name = "cboBanChuyen";
            this.cboBanChuyen.Size = new System.Drawing.Size(265, 25);
            this.cboBanChuyen.TabIndex = 17;
            this.cboBanChuyen.Tag = "N";
            // 
            // rabGopBan
            // 
            this.rabGopBan.AutoSize = true;
            this.rabGopBan.Location = new System.Drawing.Point(175, 56);
            this.rabGopBan.Name = "rabGopBan";
            this.rabGopBan.Size = new System.Drawing.Size(103, 21);
            this.rabGopBan.TabIndex = 1;
            this.rabGopBan.Tag = "S";
            this.rabGopBan.Text = "Gộp bàn đến";
            this.rabGopBan.UseVisualStyleBackColor = true;
            this.rabGopBan.Click += new System.EventHandler(this.radChuyenBan_Click);
            // 
            // radChuyenBan
            // 
            this.radChuyenBan.AutoSize = true;
            this.radChuyenBan.Checked = true;
            this.radChuyenBan.Location = new System.Drawing.Point(34, 56);
            this.radChuyenBan.Name = "radChuyenBan";
            this.radChuyenBan.Size = new System.Drawing.Size(120, 21);
            this.radChuyenBan.TabIndex = 0;
            this.radChuyenBan.TabStop = true;
            this.radChuyenBan.Tag = "S";
            this.radChuyenBan.Text = "Chuyển bàn đến";
            this.radChuyenBan.UseVisualStyleBackColor = true;
            this.radChuyenBan.Click += new System.EventHandler(this.radChuyenBan_Click);
            // 
            // pnlTienGio
            // 
            this.pnlTienGio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.pnlTienGio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTienGio.Controls.Add(this.LinkLabel6);
            this.pnlTienGio.Controls.Add(this.LnkInCheBienRoiInThanhToan);
            this.pnlTienGio.Controls.Add(this.txtPhutVao1);
            this.pnlTienGio.Controls.Add(this.txtGioVao1);
            this.pnlTienGio.Controls.Add(this.dtpNgayVao1);
            this.pnlTienGio.Controls.Add(this.LnkChoSuaNgayVaoTienGio);
            this.pnlTienGio.Controls.Add(this.LnkLuuThongTin2);
            this.pnlTienGio.Controls.Add(this.txtTienGio);
            this.pnlTienGio.Controls.Add(this.dtpNgayVao);
            this.pnlTienGio.Controls.Add(this.txtPhutVao);
            this.pnlTienGio.Controls.Add(this.txtGioVao);
            this.pnlTienGio.Controls.Add(this.txtField2);
            this.pnlTienGio.Controls.Add(this.txtField1);
            this.pnlTienGio.Controls.Add(this.dtpNgayRa);
            this.pnlTienGio.Controls.Add(this.txtPhutRa);
            this.pnlTienGio.Controls.Add(this.txtGioRa);
            this.pnlTienGio.Controls.Add(this.btnLuuTinhTienGio);
            this.pnlTienGio.Controls.Add(this.Label37);
            this.pnlTienGio.Controls.Add(this.lblNgayGioVao);
            this.pnlTienGio.Controls.Add(this.txtSoGio);
            this.pnlTienGio.Location = new System.Drawing.Point(358, 149);
            this.pnlTienGio.Name = "pnlTienGio";
            this.pnlTienGio.Size = new System.Drawing.Size(293, 202);
            this.pnlTienGio.TabIndex = 276;
            this.pnlTienGio.Tag = "S,L";
            this.pnlTienGio.Visible = false;
            // 
            // LinkLabel6
            // 
            this.LinkLabel6.AutoSize = true;
            this.LinkLabel6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.LinkLabel6.LinkColor = System.Drawing.Color.Red;
            this.LinkLabel6.Location = new System.Drawing.Point(265, 2);
            this.LinkLabel6.Name = "LinkLabel6";
            this.LinkLabel6.Size = new System.Drawing.Size(17, 17);
            this.LinkLabel6.TabIndex = 89;
            this.LinkLabel6.TabStop = true;
            this.LinkLabel6.Tag = "S,L";
            this.LinkLabel6.Text = "X";
            this.LinkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel6_LinkClicked);
            // 
            // LnkInCheBienRoiInThanhToan
            // 
            this.LnkInCheBienRoiInThanhToan.AutoSize = true;
            this.LnkInCheBienRoiInThanhToan.Enabled = false;
            this.LnkInCheBienRoiInThanhToan.Location = new System.Drawing.Point(66, 162);
            this.LnkInCheBienRoiInThanhToan.Name = "LnkInCheBienRoiInThanhToan";
            this.LnkInCheBienRoiInThanhToan.Size = new System.Drawing.Size(193, 17);
            this.LnkInCheBienRoiInThanhToan.TabIndex = 456;
            this.LnkInCheBienRoiInThanhToan.TabStop = true;
            this.LnkInCheBienRoiInThanhToan.Tag = "";
            this.LnkInCheBienRoiInThanhToan.Text = "In chế biến trước khi in hóa đơn";
            this.LnkInCheBienRoiInThanhToan.Visible = false;
            // 
            // txtPhutVao1
            // 
            this.txtPhutVao1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhutVao1.aaErrorMessage = "Required input";
            this.txtPhutVao1.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhutVao1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPhutVao1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtPhutVao1.aaLabel = "phút";
            this.txtPhutVao1.aaLabelWidth = 40;
            this.txtPhutVao1.aaMaxLength = 20;
            this.txtPhutVao1.aaMultiline = false;
            this.txtPhutVao1.aaNegative = true;
            this.txtPhutVao1.aaOnlyNumber = true;
            this.txtPhutVao1.aaReadOnly = false;
            this.txtPhutVao1.aaSelectAllFocus = true;
            this.txtPhutVao1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPhutVao1.aaVisibleText = true;
            this.txtPhutVao1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtPhutVao1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtPhutVao1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhutVao1.IntValue = 0;
            this.txtPhutVao1.Label = "phút";
            this.txtPhutVao1.Location = new System.Drawing.Point(177, 180);
            this.txtPhutVao1.Name = "txtPhutVao1";
            this.txtPhutVao1.NumValue = 0D;
            this.txtPhutVao1.ReadOnly = false;
            this.txtPhutVao1.Size = new System.Drawing.Size(39, 26);
            this.txtPhutVao1.TabIndex = 455;
            this.txtPhutVao1.Visible = false;
            // 
            // txtGioVao1
            // 
            this.txtGioVao1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGioVao1.aaErrorMessage = "Required input";
            this.txtGioVao1.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGioVao1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGioVao1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGioVao1.aaLabel = "Giờ vào";
            this.txtGioVao1.aaLabelWidth = 80;
            this.txtGioVao1.aaMaxLength = 20;
            this.txtGioVao1.aaMultiline = false;
            this.txtGioVao1.aaNegative = true;
            this.txtGioVao1.aaOnlyNumber = true;
            this.txtGioVao1.aaReadOnly = false;
            this.txtGioVao1.aaSelectAllFocus = true;
            this.txtGioVao1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGioVao1.aaVisibleText = true;
            this.txtGioVao1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGioVao1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtGioVao1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGioVao1.IntValue = 0;
            this.txtGioVao1.Label = "Giờ vào";
            this.txtGioVao1.Location = new System.Drawing.Point(131, 181);
            this.txtGioVao1.Name = "txtGioVao1";
            this.txtGioVao1.NumValue = 0D;
            this.txtGioVao1.ReadOnly = false;
            this.txtGioVao1.Size = new System.Drawing.Size(41, 26);
            this.txtGioVao1.TabIndex = 454;
            this.txtGioVao1.Visible = false;
            // 
            // dtpNgayVao1
            // 
            this.dtpNgayVao1.aaErrorMessage = "Required input";
            this.dtpNgayVao1.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayVao1.aaLabel = "Ngày vào";
            this.dtpNgayVao1.aaLabelWidth = 80;
            this.dtpNgayVao1.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 5, 8, 0, 0, 0, 0), new System.DateTime(2012, 5, 8, 0, 0, 0, 0));
            this.dtpNgayVao1.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayVao1.aaVisibleText = true;
            this.dtpNgayVao1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayVao1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.dtpNgayVao1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayVao1.Label = "Ngày vào";
            this.dtpNgayVao1.Location = new System.Drawing.Point(87, 183);
            this.dtpNgayVao1.Name = "dtpNgayVao1";
            this.dtpNgayVao1.ReadOnly = false;
            this.dtpNgayVao1.Size = new System.Drawing.Size(42, 26);
            this.dtpNgayVao1.TabIndex = 453;
            this.dtpNgayVao1.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayVao1.Visible = false;
            // 
            // LnkChoSuaNgayVaoTienGio
            // 
            this.LnkChoSuaNgayVaoTienGio.AutoSize = true;
            this.LnkChoSuaNgayVaoTienGio.Location = new System.Drawing.Point(106, 84);
            this.LnkChoSuaNgayVaoTienGio.Name = "LnkChoSuaNgayVaoTienGio";
            this.LnkChoSuaNgayVaoTienGio.Size = new System.Drawing.Size(185, 17);
            this.LnkChoSuaNgayVaoTienGio.TabIndex = 452;
            this.LnkChoSuaNgayVaoTienGio.TabStop = true;
            this.LnkChoSuaNgayVaoTienGio.Text = "Cho sửa giờ vào (tính tiền giờ)";
            this.LnkChoSuaNgayVaoTienGio.Visible = false;
            // 
            // txtTienGio
            // 
            this.txtTienGio.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienGio.aaCustomFormat = "##,##0";
            this.txtTienGio.aaErrorMessage = "Required input";
            this.txtTienGio.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienGio.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienGio.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienGio.aaLabel = "Tiền giờ";
            this.txtTienGio.aaLabelWidth = 70;
            this.txtTienGio.aaMaxLength = 20;
            this.txtTienGio.aaMultiline = false;
            this.txtTienGio.aaNegative = true;
            this.txtTienGio.aaOnlyNumber = true;
            this.txtTienGio.aaReadOnly = true;
            this.txtTienGio.aaSelectAllFocus = true;
            this.txtTienGio.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienGio.aaVisibleText = true;
            this.txtTienGio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienGio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtTienGio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienGio.IntValue = 0;
            this.txtTienGio.Label = "Tiền giờ";
            this.txtTienGio.Location = new System.Drawing.Point(7, 132);
            this.txtTienGio.Name = "txtTienGio";
            this.txtTienGio.NumValue = 0D;
            this.txtTienGio.ReadOnly = false;
            this.txtTienGio.Size = new System.Drawing.Size(275, 28);
            this.txtTienGio.TabIndex = 4;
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
            this.dtpNgayVao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.dtpNgayVao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayVao.Label = "Ngày vào";
            this.dtpNgayVao.Location = new System.Drawing.Point(7, 26);
            this.dtpNgayVao.Name = "dtpNgayVao";
            this.dtpNgayVao.ReadOnly = false;
            this.dtpNgayVao.Size = new System.Drawing.Size(273, 26);
            this.dtpNgayVao.TabIndex = 0;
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
            this.txtPhutVao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtPhutVao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhutVao.IntValue = 0;
            this.txtPhutVao.Label = "Phút vào";
            this.txtPhutVao.Location = new System.Drawing.Point(146, 50);
            this.txtPhutVao.Name = "txtPhutVao";
            this.txtPhutVao.NumValue = 0D;
            this.txtPhutVao.ReadOnly = false;
            this.txtPhutVao.Size = new System.Drawing.Size(134, 28);
            this.txtPhutVao.TabIndex = 98;
            this.txtPhutVao.Validated += new System.EventHandler(this.txtPhutVao_Validated);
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
            this.txtGioVao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtGioVao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGioVao.IntValue = 0;
            this.txtGioVao.Label = "Giờ vào";
            this.txtGioVao.Location = new System.Drawing.Point(7, 50);
            this.txtGioVao.Name = "txtGioVao";
            this.txtGioVao.NumValue = 0D;
            this.txtGioVao.ReadOnly = false;
            this.txtGioVao.Size = new System.Drawing.Size(132, 28);
            this.txtGioVao.TabIndex = 97;
            this.txtGioVao.Validated += new System.EventHandler(this.txtGioVao_Validated);
            // 
            // txtField2
            // 
            this.txtField2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtField2.aaCustomFormat = "##,##0";
            this.txtField2.aaErrorMessage = "Required input";
            this.txtField2.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtField2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtField2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtField2.aaLabel = "Phút thêm";
            this.txtField2.aaLabelSize = 9;
            this.txtField2.aaLabelWidth = 70;
            this.txtField2.aaMaxLength = 20;
            this.txtField2.aaMultiline = false;
            this.txtField2.aaNegative = true;
            this.txtField2.aaOnlyNumber = true;
            this.txtField2.aaReadOnly = false;
            this.txtField2.aaSelectAllFocus = true;
            this.txtField2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtField2.aaVisibleText = true;
            this.txtField2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtField2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtField2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtField2.IntValue = 0;
            this.txtField2.Label = "Phút thêm";
            this.txtField2.Location = new System.Drawing.Point(158, 105);
            this.txtField2.Name = "txtField2";
            this.txtField2.NumValue = 0D;
            this.txtField2.ReadOnly = false;
            this.txtField2.Size = new System.Drawing.Size(124, 28);
            this.txtField2.TabIndex = 96;
            // 
            // txtField1
            // 
            this.txtField1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtField1.aaErrorMessage = "Required input";
            this.txtField1.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtField1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtField1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtField1.aaLabel = "Số lần in";
            this.txtField1.aaLabelSize = 9;
            this.txtField1.aaLabelWidth = 70;
            this.txtField1.aaMaxLength = 32767;
            this.txtField1.aaMultiline = false;
            this.txtField1.aaNegative = true;
            this.txtField1.aaOnlyNumber = false;
            this.txtField1.aaReadOnly = false;
            this.txtField1.aaSelectAllFocus = true;
            this.txtField1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtField1.aaVisibleText = true;
            this.txtField1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtField1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtField1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtField1.IntValue = 0;
            this.txtField1.Label = "Số lần in";
            this.txtField1.Location = new System.Drawing.Point(17, 158);
            this.txtField1.Name = "txtField1";
            this.txtField1.NumValue = 0D;
            this.txtField1.ReadOnly = false;
            this.txtField1.Size = new System.Drawing.Size(94, 26);
            this.txtField1.TabIndex = 94;
            this.txtField1.Visible = false;
            // 
            // dtpNgayRa
            // 
            this.dtpNgayRa.aaErrorMessage = "Required input";
            this.dtpNgayRa.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayRa.aaLabel = "Ngày vào";
            this.dtpNgayRa.aaLabelWidth = 80;
            this.dtpNgayRa.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2011, 10, 3, 0, 0, 0, 0), new System.DateTime(2011, 10, 3, 0, 0, 0, 0));
            this.dtpNgayRa.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayRa.aaVisibleText = true;
            this.dtpNgayRa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayRa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.dtpNgayRa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayRa.Label = "Ngày vào";
            this.dtpNgayRa.Location = new System.Drawing.Point(-1, 82);
            this.dtpNgayRa.Name = "dtpNgayRa";
            this.dtpNgayRa.ReadOnly = false;
            this.dtpNgayRa.Size = new System.Drawing.Size(25, 26);
            this.dtpNgayRa.TabIndex = 91;
            this.dtpNgayRa.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayRa.Visible = false;
            // 
            // txtPhutRa
            // 
            this.txtPhutRa.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhutRa.aaErrorMessage = "Required input";
            this.txtPhutRa.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhutRa.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPhutRa.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtPhutRa.aaLabel = "phút";
            this.txtPhutRa.aaLabelWidth = 40;
            this.txtPhutRa.aaMaxLength = 20;
            this.txtPhutRa.aaMultiline = false;
            this.txtPhutRa.aaNegative = true;
            this.txtPhutRa.aaOnlyNumber = true;
            this.txtPhutRa.aaReadOnly = false;
            this.txtPhutRa.aaSelectAllFocus = true;
            this.txtPhutRa.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPhutRa.aaVisibleText = true;
            this.txtPhutRa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtPhutRa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtPhutRa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhutRa.IntValue = 0;
            this.txtPhutRa.Label = "phút";
            this.txtPhutRa.Location = new System.Drawing.Point(153, 159);
            this.txtPhutRa.Name = "txtPhutRa";
            this.txtPhutRa.NumValue = 0D;
            this.txtPhutRa.ReadOnly = false;
            this.txtPhutRa.Size = new System.Drawing.Size(24, 26);
            this.txtPhutRa.TabIndex = 93;
            this.txtPhutRa.Visible = false;
            // 
            // txtGioRa
            // 
            this.txtGioRa.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGioRa.aaErrorMessage = "Required input";
            this.txtGioRa.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGioRa.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGioRa.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGioRa.aaLabel = "Giờ vào";
            this.txtGioRa.aaLabelWidth = 80;
            this.txtGioRa.aaMaxLength = 20;
            this.txtGioRa.aaMultiline = false;
            this.txtGioRa.aaNegative = true;
            this.txtGioRa.aaOnlyNumber = true;
            this.txtGioRa.aaReadOnly = false;
            this.txtGioRa.aaSelectAllFocus = true;
            this.txtGioRa.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGioRa.aaVisibleText = true;
            this.txtGioRa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGioRa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtGioRa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGioRa.IntValue = 0;
            this.txtGioRa.Label = "Giờ vào";
            this.txtGioRa.Location = new System.Drawing.Point(122, 159);
            this.txtGioRa.Name = "txtGioRa";
            this.txtGioRa.NumValue = 0D;
            this.txtGioRa.ReadOnly = false;
            this.txtGioRa.Size = new System.Drawing.Size(20, 26);
            this.txtGioRa.TabIndex = 92;
            this.txtGioRa.Visible = false;
            // 
            // btnLuuTinhTienGio
            // 
            this.btnLuuTinhTienGio.AutoSize = true;
            this.btnLuuTinhTienGio.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLuuTinhTienGio.Location = new System.Drawing.Point(193, 175);
            this.btnLuuTinhTienGio.Name = "btnLuuTinhTienGio";
            this.btnLuuTinhTienGio.Size = new System.Drawing.Size(89, 16);
            this.btnLuuTinhTienGio.TabIndex = 90;
            this.btnLuuTinhTienGio.TabStop = true;
            this.btnLuuTinhTienGio.Tag = "S";
            this.btnLuuTinhTienGio.Text = "Tính tiền giờ";
            this.btnLuuTinhTienGio.Click += new System.EventHandler(this.LnkTinhGio_Click);
            // 
            // Label37
            // 
            this.Label37.BackColor = System.Drawing.Color.White;
            this.Label37.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label37.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Label37.Location = new System.Drawing.Point(0, 0);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(291, 21);
            this.Label37.TabIndex = 88;
            this.Label37.Tag = "S";
            this.Label37.Text = "THÔNG TIN TIỀN GIỜ";
            this.Label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNgayGioVao
            // 
            this.lblNgayGioVao.AutoSize = true;
            this.lblNgayGioVao.Location = new System.Drawing.Point(23, 82);
            this.lblNgayGioVao.Name = "lblNgayGioVao";
            this.lblNgayGioVao.Size = new System.Drawing.Size(90, 17);
            this.lblNgayGioVao.TabIndex = 5;
            this.lblNgayGioVao.Tag = "L,S";
            this.lblNgayGioVao.Text = "Ngày giờ vào:";
            // 
            // txtSoGio
            // 
            this.txtSoGio.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoGio.aaErrorMessage = "Required input";
            this.txtSoGio.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoGio.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoGio.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoGio.aaLabel = "Số giờ";
            this.txtSoGio.aaLabelWidth = 70;
            this.txtSoGio.aaMaxLength = 20;
            this.txtSoGio.aaMultiline = false;
            this.txtSoGio.aaNegative = true;
            this.txtSoGio.aaOnlyNumber = true;
            this.txtSoGio.aaReadOnly = true;
            this.txtSoGio.aaSelectAllFocus = true;
            this.txtSoGio.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoGio.aaVisibleText = true;
            this.txtSoGio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoGio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.txtSoGio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoGio.IntValue = 0;
            this.txtSoGio.Label = "Số giờ";
            this.txtSoGio.Location = new System.Drawing.Point(7, 105);
            this.txtSoGio.Name = "txtSoGio";
            this.txtSoGio.NumValue = 0D;
            this.txtSoGio.ReadOnly = false;
            this.txtSoGio.Size = new System.Drawing.Size(148, 28);
            this.txtSoGio.TabIndex = 3;
            // 
            // txtMaKV
            // 
            this.txtMaKV.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaKV.aaErrorMessage = "Required input";
            this.txtMaKV.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaKV.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaKV.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaKV.aaLabel = "Khu vực";
            this.txtMaKV.aaLabelWidth = 70;
            this.txtMaKV.aaMaxLength = 32767;
            this.txtMaKV.aaMultiline = false;
            this.txtMaKV.aaNegative = true;
            this.txtMaKV.aaOnlyNumber = false;
            this.txtMaKV.aaReadOnly = true;
            this.txtMaKV.aaSelectAllFocus = true;
            this.txtMaKV.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaKV.aaVisibleText = true;
            this.txtMaKV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaKV.BackColor = System.Drawing.Color.Transparent;
            this.txtMaKV.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaKV.ForeColor = System.Drawing.Color.Black;
            this.txtMaKV.IntValue = 0;
            this.txtMaKV.Label = "Khu vực";
            this.txtMaKV.Location = new System.Drawing.Point(649, 252);
            this.txtMaKV.Name = "txtMaKV";
            this.txtMaKV.NumValue = 0D;
            this.txtMaKV.ReadOnly = false;
            this.txtMaKV.Size = new System.Drawing.Size(70, 32);
            this.txtMaKV.TabIndex = 175;
            this.txtMaKV.Visible = false;
            // 
            // ctmSettingActions
            // 
            this.ctmSettingActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsThietLapNgonNgu,
            this.tlsThietLapLuoi,
            this.tlsLuuDinhDangLuoi});
            this.ctmSettingActions.Name = "ctmSettingActions";
            this.ctmSettingActions.Size = new System.Drawing.Size(176, 70);
            // 
            // tlsThietLapNgonNgu
            // 
            this.tlsThietLapNgonNgu.Name = "tlsThietLapNgonNgu";
            this.tlsThietLapNgonNgu.Size = new System.Drawing.Size(175, 22);
            this.tlsThietLapNgonNgu.Text = "Thiết lập ngôn ngữ";
            this.tlsThietLapNgonNgu.Click += new System.EventHandler(this.TlsThietLapNgonNgu_Click);
            // 
            // tlsThietLapLuoi
            // 
            this.tlsThietLapLuoi.Name = "tlsThietLapLuoi";
            this.tlsThietLapLuoi.Size = new System.Drawing.Size(175, 22);
            this.tlsThietLapLuoi.Text = "Thiết lập lưới";
            this.tlsThietLapLuoi.Click += new System.EventHandler(this.TlsThietLapLuoi_Click);
            // 
            // tlsLuuDinhDangLuoi
            // 
            this.tlsLuuDinhDangLuoi.Name = "tlsLuuDinhDangLuoi";
            this.tlsLuuDinhDangLuoi.Size = new System.Drawing.Size(175, 22);
            this.tlsLuuDinhDangLuoi.Text = "Lưu định dạng lưới";
            this.tlsLuuDinhDangLuoi.Click += new System.EventHandler(this.TlsLuuDinhDangLuoi_Click);
            // 
            // S04F_HoaDonBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Bill_Modules.Properties.Resources.backgoundform;
            this.ClientSize = new System.Drawing.Size(1244, 634);
            this.Controls.Add(this.pnlTienGio);
            this.Controls.Add(this.gTable);
            this.Controls.Add(this.btnESC);
            this.Controls.Add(this.pnlLayoutInfoHD);
            this.Controls.Add(this.gDish);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lnkItemAddPlus);
            this.Controls.Add(this.lnkTachGopBan);
            this.Controls.Add(this.btnKetCa);
            this.Controls.Add(this.btnTheVip);
            this.Controls.Add(this.lnkChuyenGopBan);
            this.Controls.Add(this.btnKMai);
            this.Controls.Add(this.btnHienThiMon);
            this.Controls.Add(this.btnGomNhom);
            this.Controls.Add(this.LnkRefresh);
            this.Controls.Add(this.btnF8);
            this.Controls.Add(this.btnMoRong);
            this.Controls.Add(this.pnlLayoutBottom);
            this.Controls.Add(this.lnkTaoMonNhanh);
            this.Controls.Add(this.Label29);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.Label22);
            this.Controls.Add(this.lblTableSelect);
            this.Controls.Add(this.Label24);
            this.Controls.Add(this.Label26);
            this.Controls.Add(this.lblTablePrintBill);
            this.Controls.Add(this.lblTablePrintCB);
            this.Controls.Add(this.grpLayoutGoiMonNhanh);
            this.Controls.Add(this.pnlLayoutTongCong);
            this.Controls.Add(this.gItem);
            this.Controls.Add(this.btnChoTraMon);
            this.Controls.Add(this.txtMaKV);
            this.Controls.Add(this.pnlMoRong);
            this.Controls.Add(this.pnlGopBan);
            this.Controls.Add(this.pnlSoLuongTra);
            this.Controls.Add(this.pnlTraMon);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "S04F_HoaDonBan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MÀN HÌNH BÁN HÀNG";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S04F_HoaDonBan02_FormClosing);
            this.Load += new System.EventHandler(this.S04F_HoaDonBan02_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.S04F_HoaDonBan02_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gDish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gItem)).EndInit();
            this.pnlMoRong.ResumeLayout(false);
            this.pnlMoRong.PerformLayout();
            this.pnlTraMon.ResumeLayout(false);
            this.pnlTraMon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gReturn)).EndInit();
            this.pnlLayoutTongCong.ResumeLayout(false);
            this.pnlLayoutTongCong.PerformLayout();
            this.pnlSoLuongTra.ResumeLayout(false);
            this.pnlSoLuongTra.PerformLayout();
            this.grpLayoutGoiMonNhanh.ResumeLayout(false);
            this.pnlLayoutBottom.ResumeLayout(false);
            this.pnlLayoutBottom.PerformLayout();
            this.pnlLayoutInfoHD.ResumeLayout(false);
            this.pnlLayoutInfoHD.PerformLayout();
            this.pnlGopBan.ResumeLayout(false);
            this.pnlGopBan.PerformLayout();
            this.pnlTienGio.ResumeLayout(false);
            this.pnlTienGio.PerformLayout();
            this.ctmSettingActions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
