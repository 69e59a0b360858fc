namespace S05T_ThuChiTien
{
    partial class S05F_PhieuThuTien
    {
        private System.ComponentModel.IContainer components = null;
        private PrineVo.AdalineComboBox cboMaKH;
        private PrineVo.AdaTextBox txtID2;
        private PrineVo.AdaDateTimePicker dtpNgayHT;
        private PrineVo.AdaDateTimePicker dtpNgayLap;
        private PrineVo.AdaTextBox txtDiaChi;
        private PrineVo.AdalineComboBox cboMaNV;
        private PrineVo.AdaTextBox txtDienThoai;
        private PrineVo.AdaTextBox txtNguoiNop;
        private PrineVo.AdaTextBox txtLyDo;
        private PrineVo.AdalineComboBox cboHinhThuc;
        private PrineVo.AdalineComboBox cboLoaiPhieu;
        private PrineVo.AdaTextBox txtID1;
        private PrineVo.AdaGrid gTM;
        private PrineVo.AdaGrid gCN;
        private PrineVo.AdalineComboBox cboThueSuat;
        private PrineVo.AdaGrid gKH;
        private PrineVo.AdaCheckBox chkKhoaSo;
        private System.Windows.Forms.Button btnPhanBoTien;
        private PrineVo.AdaTextBox txtTienPhanBo;
        private System.Windows.Forms.Button btnChonTatCaHoaDon;
        private System.Windows.Forms.Panel panel1;
        private PrineVo.AdaTextBox txtTongThanhToan;
        private PrineVo.AdaTextBox txtTienThue;
        private PrineVo.AdaTextBox txtTongTien;
        private System.Windows.Forms.GroupBox grpLeft;
        private System.Windows.Forms.GroupBox groupBox1;
        public MetroFramework.Controls.MetroLink btnF9;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S05F_PhieuThuTien));
            this.cboThueSuat = new PrineVo.AdalineComboBox();
            this.btnPhanBoTien = new System.Windows.Forms.Button();
            this.txtTienPhanBo = new PrineVo.AdaTextBox();
            this.cboHinhThuc = new PrineVo.AdalineComboBox();
            this.cboLoaiPhieu = new PrineVo.AdalineComboBox();
            this.txtID2 = new PrineVo.AdaTextBox();
            this.dtpNgayHT = new PrineVo.AdaDateTimePicker();
            this.dtpNgayLap = new PrineVo.AdaDateTimePicker();
            this.cboMaNV = new PrineVo.AdalineComboBox();
            this.btnChonTatCaHoaDon = new System.Windows.Forms.Button();
            this.chkKhoaSo = new PrineVo.AdaCheckBox();
            this.txtNguoiNop = new PrineVo.AdaTextBox();
            this.txtLyDo = new PrineVo.AdaTextBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.txtDiaChi = new PrineVo.AdaTextBox();
            this.txtDienThoai = new PrineVo.AdaTextBox();
            this.txtID1 = new PrineVo.AdaTextBox();
            this.gTM = new PrineVo.AdaGrid();
            this.gCN = new PrineVo.AdaGrid();
            this.gKH = new PrineVo.AdaGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTongThanhToan = new PrineVo.AdaTextBox();
            this.txtTienThue = new PrineVo.AdaTextBox();
            this.txtTongTien = new PrineVo.AdaTextBox();
            this.grpLeft = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnF9 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.gTM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gKH)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpLeft.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(1022, 6);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1112, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(734, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(842, 6);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(935, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(614, 6);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(1186, 1);
            // 
            // cboThueSuat
            // 
            this.cboThueSuat.aaCodeWidth = 80;
            this.cboThueSuat.aaLabel = "Thuế suất";
            this.cboThueSuat.aaLabelWidth = 100;
            this.cboThueSuat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboThueSuat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboThueSuat.Label = "Thuế suất";
            this.cboThueSuat.Location = new System.Drawing.Point(289, 40);
            this.cboThueSuat.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboThueSuat.Name = "cboThueSuat";
            this.cboThueSuat.Size = new System.Drawing.Size(313, 25);
            this.cboThueSuat.TabIndex = 0;
            this.cboThueSuat.aaItemChanged += new System.EventHandler(this.cboThueSuat_aaItemChanged);
            // 
            // btnPhanBoTien
            // 
            this.btnPhanBoTien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhanBoTien.Location = new System.Drawing.Point(489, 140);
            this.btnPhanBoTien.Name = "btnPhanBoTien";
            this.btnPhanBoTien.Size = new System.Drawing.Size(114, 25);
            this.btnPhanBoTien.TabIndex = 166;
            this.btnPhanBoTien.Text = "Phân bổ tiền";
            this.btnPhanBoTien.UseVisualStyleBackColor = true;
            this.btnPhanBoTien.Click += new System.EventHandler(this.btnPhanBoTien_Click);
            // 
            // txtTienPhanBo
            // 
            this.txtTienPhanBo.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienPhanBo.aaErrorMessage = "Required input";
            this.txtTienPhanBo.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienPhanBo.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienPhanBo.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienPhanBo.aaLabel = "Tiền phân bổ";
            this.txtTienPhanBo.aaMaxLength = 20;
            this.txtTienPhanBo.aaMultiline = false;
            this.txtTienPhanBo.aaNegative = true;
            this.txtTienPhanBo.aaOnlyNumber = true;
            this.txtTienPhanBo.aaReadOnly = false;
            this.txtTienPhanBo.aaSelectAllFocus = true;
            this.txtTienPhanBo.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienPhanBo.aaVisibleText = true;
            this.txtTienPhanBo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienPhanBo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienPhanBo.BackColor = System.Drawing.Color.White;
            this.txtTienPhanBo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienPhanBo.IntValue = 0;
            this.txtTienPhanBo.Label = "Tiền phân bổ";
            this.txtTienPhanBo.Location = new System.Drawing.Point(6, 140);
            this.txtTienPhanBo.Name = "txtTienPhanBo";
            this.txtTienPhanBo.NumValue = 0D;
            this.txtTienPhanBo.Size = new System.Drawing.Size(482, 24);
            this.txtTienPhanBo.TabIndex = 165;
            this.txtTienPhanBo.Tag = "";
            // 
            // cboHinhThuc
            // 
            this.cboHinhThuc.aaCodeWidth = 100;
            this.cboHinhThuc.aaLabel = "Hình thức";
            this.cboHinhThuc.aaLabelWidth = 100;
            this.cboHinhThuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboHinhThuc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboHinhThuc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboHinhThuc.Label = "Hình thức";
            this.cboHinhThuc.Location = new System.Drawing.Point(5, 90);
            this.cboHinhThuc.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboHinhThuc.Name = "cboHinhThuc";
            this.cboHinhThuc.Size = new System.Drawing.Size(597, 25);
            this.cboHinhThuc.TabIndex = 4;
            // 
            // cboLoaiPhieu
            // 
            this.cboLoaiPhieu.aaCodeWidth = 100;
            this.cboLoaiPhieu.aaLabel = "Loại phiếu";
            this.cboLoaiPhieu.aaLabelWidth = 100;
            this.cboLoaiPhieu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboLoaiPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboLoaiPhieu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboLoaiPhieu.Label = "Loại phiếu";
            this.cboLoaiPhieu.Location = new System.Drawing.Point(5, 15);
            this.cboLoaiPhieu.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboLoaiPhieu.Name = "cboLoaiPhieu";
            this.cboLoaiPhieu.Size = new System.Drawing.Size(597, 25);
            this.cboLoaiPhieu.TabIndex = 0;
            this.cboLoaiPhieu.aaItemChanged += new System.EventHandler(this.cboLoaiPhieu_aaItemChanged);
            // 
            // txtID2
            // 
            this.txtID2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID2.aaLabel = "Mã phiếu";
            this.txtID2.aaMaxLength = 32767;
            this.txtID2.aaMultiline = false;
            this.txtID2.aaNegative = true;
            this.txtID2.aaOnlyNumber = false;
            this.txtID2.aaReadOnly = false;
            this.txtID2.aaSelectAllFocus = true;
            this.txtID2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtID2.aaVisibleText = true;
            this.txtID2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = System.Drawing.Color.White;
            this.txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã phiếu";
            this.txtID2.Location = new System.Drawing.Point(6, 40);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0D;
            this.txtID2.Size = new System.Drawing.Size(282, 24);
            this.txtID2.TabIndex = 1;
            // 
            // dtpNgayHT
            // 
            this.dtpNgayHT.aaErrorMessage = "Required input";
            this.dtpNgayHT.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayHT.aaLabel = "Ngày HT";
            this.dtpNgayHT.aaLabelWidth = 70;
            this.dtpNgayHT.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            this.dtpNgayHT.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHT.aaVisibleText = true;
            this.dtpNgayHT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpNgayHT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayHT.BackColor = System.Drawing.Color.White;
            this.dtpNgayHT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayHT.Label = "Ngày HT";
            this.dtpNgayHT.Location = new System.Drawing.Point(320, 65);
            this.dtpNgayHT.Name = "dtpNgayHT";
            this.dtpNgayHT.ReadOnly = false;
            this.dtpNgayHT.Size = new System.Drawing.Size(282, 24);
            this.dtpNgayHT.TabIndex = 3;
            this.dtpNgayHT.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpNgayLap
            // 
            this.dtpNgayLap.aaErrorMessage = "Required input";
            this.dtpNgayLap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayLap.aaLabel = "Ngày lập";
            this.dtpNgayLap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            this.dtpNgayLap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLap.aaVisibleText = true;
            this.dtpNgayLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayLap.BackColor = System.Drawing.Color.White;
            this.dtpNgayLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayLap.Label = "Ngày lập";
            this.dtpNgayLap.Location = new System.Drawing.Point(6, 65);
            this.dtpNgayLap.Name = "dtpNgayLap";
            this.dtpNgayLap.ReadOnly = false;
            this.dtpNgayLap.Size = new System.Drawing.Size(224, 24);
            this.dtpNgayLap.TabIndex = 2;
            this.dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 100;
            this.cboMaNV.aaLabel = "NV lập phiếu";
            this.cboMaNV.aaLabelWidth = 100;
            this.cboMaNV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNV.Label = "NV lập phiếu";
            this.cboMaNV.Location = new System.Drawing.Point(5, 115);
            this.cboMaNV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(597, 25);
            this.cboMaNV.TabIndex = 5;
            // 
            // btnChonTatCaHoaDon
            // 
            this.btnChonTatCaHoaDon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChonTatCaHoaDon.Location = new System.Drawing.Point(108, 139);
            this.btnChonTatCaHoaDon.Name = "btnChonTatCaHoaDon";
            this.btnChonTatCaHoaDon.Size = new System.Drawing.Size(113, 24);
            this.btnChonTatCaHoaDon.TabIndex = 164;
            this.btnChonTatCaHoaDon.Text = "Lấy tất cả hóa đơn";
            this.btnChonTatCaHoaDon.UseVisualStyleBackColor = true;
            this.btnChonTatCaHoaDon.Click += new System.EventHandler(this.btnChonTatCaHoaDon_Click);
            // 
            // chkKhoaSo
            // 
            this.chkKhoaSo.aaLabel = "Khóa sổ chứng từ";
            this.chkKhoaSo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKhoaSo.AutoSize = true;
            this.chkKhoaSo.BackColor = System.Drawing.Color.White;
            this.chkKhoaSo.Enabled = false;
            this.chkKhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKhoaSo.Location = new System.Drawing.Point(423, 139);
            this.chkKhoaSo.Margin = new System.Windows.Forms.Padding(4);
            this.chkKhoaSo.Name = "chkKhoaSo";
            this.chkKhoaSo.Size = new System.Drawing.Size(128, 20);
            this.chkKhoaSo.TabIndex = 155;
            this.chkKhoaSo.Text = "Khóa sổ chứng từ";
            this.chkKhoaSo.UseCustomBackColor = false;
            this.chkKhoaSo.UseCustomForeColor = false;
            this.chkKhoaSo.UseSelectable = false;
            this.chkKhoaSo.UseStyleColors = false;
            this.chkKhoaSo.UseVisualStyleBackColor = false;
            // 
            // txtNguoiNop
            // 
            this.txtNguoiNop.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNguoiNop.aaErrorMessage = "Required input";
            this.txtNguoiNop.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNguoiNop.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNguoiNop.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtNguoiNop.aaLabel = "Người nộp tiền";
            this.txtNguoiNop.aaMaxLength = 32767;
            this.txtNguoiNop.aaMultiline = false;
            this.txtNguoiNop.aaNegative = true;
            this.txtNguoiNop.aaOnlyNumber = false;
            this.txtNguoiNop.aaReadOnly = false;
            this.txtNguoiNop.aaSelectAllFocus = true;
            this.txtNguoiNop.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNguoiNop.aaVisibleText = true;
            this.txtNguoiNop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNguoiNop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtNguoiNop.BackColor = System.Drawing.Color.White;
            this.txtNguoiNop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguoiNop.IntValue = 0;
            this.txtNguoiNop.Label = "Người nộp tiền";
            this.txtNguoiNop.Location = new System.Drawing.Point(9, 113);
            this.txtNguoiNop.Name = "txtNguoiNop";
            this.txtNguoiNop.NumValue = 0D;
            this.txtNguoiNop.Size = new System.Drawing.Size(544, 24);
            this.txtNguoiNop.TabIndex = 4;
            this.txtNguoiNop.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtNguoiNop_aaKeyDown);
            // 
            // txtLyDo
            // 
            this.txtLyDo.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLyDo.aaErrorMessage = "Required input";
            this.txtLyDo.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtLyDo.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLyDo.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtLyDo.aaLabel = "Lý do nộp";
            this.txtLyDo.aaMaxLength = 32767;
            this.txtLyDo.aaMultiline = false;
            this.txtLyDo.aaNegative = true;
            this.txtLyDo.aaOnlyNumber = false;
            this.txtLyDo.aaReadOnly = false;
            this.txtLyDo.aaSelectAllFocus = true;
            this.txtLyDo.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLyDo.aaVisibleText = true;
            this.txtLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLyDo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtLyDo.BackColor = System.Drawing.Color.White;
            this.txtLyDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLyDo.IntValue = 0;
            this.txtLyDo.Label = "Lý do nộp";
            this.txtLyDo.Location = new System.Drawing.Point(9, 88);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.NumValue = 0D;
            this.txtLyDo.Size = new System.Drawing.Size(544, 24);
            this.txtLyDo.TabIndex = 3;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Mã khách";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Label = "Mã khách";
            this.cboMaKH.Location = new System.Drawing.Point(8, 13);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(545, 25);
            this.cboMaKH.TabIndex = 0;
            this.cboMaKH.aaItemChanged += new System.EventHandler(this.cboMaKH_aaItemChanged);
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDiaChi.aaErrorMessage = "Required input";
            this.txtDiaChi.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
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
            this.txtDiaChi.IntValue = 0;
            this.txtDiaChi.Label = "Địa chỉ";
            this.txtDiaChi.Location = new System.Drawing.Point(9, 38);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.NumValue = 0D;
            this.txtDiaChi.Size = new System.Drawing.Size(544, 24);
            this.txtDiaChi.TabIndex = 1;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDienThoai.aaErrorMessage = "Required input";
            this.txtDienThoai.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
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
            this.txtDienThoai.IntValue = 0;
            this.txtDienThoai.Label = "Điện thoại";
            this.txtDienThoai.Location = new System.Drawing.Point(9, 63);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.NumValue = 0D;
            this.txtDienThoai.Size = new System.Drawing.Size(544, 24);
            this.txtDienThoai.TabIndex = 2;
            // 
            // txtID1
            // 
            this.txtID1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID1.aaErrorMessage = "Required input";
            this.txtID1.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID1.aaLabel = "Mã phiếu(ẩn)";
            this.txtID1.aaLabelWidth = 90;
            this.txtID1.aaMaxLength = 32767;
            this.txtID1.aaMultiline = false;
            this.txtID1.aaNegative = true;
            this.txtID1.aaOnlyNumber = false;
            this.txtID1.aaReadOnly = false;
            this.txtID1.aaSelectAllFocus = true;
            this.txtID1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtID1.aaVisibleText = true;
            this.txtID1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID1.BackColor = System.Drawing.Color.Transparent;
            this.txtID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Mã phiếu(ẩn)";
            this.txtID1.Location = new System.Drawing.Point(92, 6);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.Size = new System.Drawing.Size(255, 24);
            this.txtID1.TabIndex = 72;
            this.txtID1.TabStop = false;
            this.txtID1.Visible = false;
            // 
            // gTM
            // 
            this.gTM.aaColNotNull = "MaPhi";
            this.gTM.AllowAddNew = true;
            this.gTM.AllowDelete = true;
            this.gTM.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gTM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gTM.AutoClipboard = true;
            this.gTM.BackColor = System.Drawing.Color.White;
            this.gTM.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gTM.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.gTM.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.gTM.EditorText = "";
            this.gTM.ExtendLastCol = true;
            this.gTM.Font = new System.Drawing.Font("Arial", 10F);
            this.gTM.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gTM.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gTM.Location = new System.Drawing.Point(4, 216);
            this.gTM.Name = "gTM";
            this.gTM.Rows.DefaultSize = 20;
            this.gTM.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible)));
            this.gTM.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gTM.ShowCellLabels = true;
            this.gTM.Size = new System.Drawing.Size(1175, 288);
            this.gTM.StyleInfo = resources.GetString("gTM.StyleInfo");
            this.gTM.TabIndex = 3;
            this.gTM.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gTM_AfterEdit);
            this.gTM.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.gTM_KeyDownEdit);
            // 
            // gCN
            // 
            this.gCN.aaColNotNull = "MaHD";
            this.gCN.AllowAddNew = true;
            this.gCN.AllowDelete = true;
            this.gCN.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gCN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gCN.AutoClipboard = true;
            this.gCN.BackColor = System.Drawing.Color.White;
            this.gCN.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gCN.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.gCN.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.gCN.EditorText = "";
            this.gCN.ExtendLastCol = true;
            this.gCN.Font = new System.Drawing.Font("Arial", 10F);
            this.gCN.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gCN.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gCN.Location = new System.Drawing.Point(4, 216);
            this.gCN.Name = "gCN";
            this.gCN.Rows.DefaultSize = 20;
            this.gCN.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible)));
            this.gCN.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gCN.ShowCellLabels = true;
            this.gCN.Size = new System.Drawing.Size(1175, 288);
            this.gCN.StyleInfo = resources.GetString("gCN.StyleInfo");
            this.gCN.TabIndex = 2;
            this.gCN.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gCN_AfterEdit);
            this.gCN.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.gCN_KeyDownEdit);
            // 
            // gKH
            // 
            this.gKH.aaColNotNull = "MaKH";
            this.gKH.AllowAddNew = true;
            this.gKH.AllowDelete = true;
            this.gKH.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gKH.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gKH.AutoClipboard = true;
            this.gKH.BackColor = System.Drawing.Color.White;
            this.gKH.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gKH.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.gKH.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.gKH.EditorText = "";
            this.gKH.ExtendLastCol = true;
            this.gKH.Font = new System.Drawing.Font("Arial", 10F);
            this.gKH.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gKH.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gKH.Location = new System.Drawing.Point(4, 216);
            this.gKH.Name = "gKH";
            this.gKH.Rows.DefaultSize = 20;
            this.gKH.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible)));
            this.gKH.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gKH.ShowCellLabels = true;
            this.gKH.Size = new System.Drawing.Size(1175, 288);
            this.gKH.StyleInfo = resources.GetString("gKH.StyleInfo");
            this.gKH.TabIndex = 1;
            this.gKH.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gKH_AfterEdit);
            this.gKH.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.gKH_KeyDownEdit);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Bill_Modules.Properties.Resources.Panel35;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.txtTongThanhToan);
            this.panel1.Controls.Add(this.txtTienThue);
            this.panel1.Controls.Add(this.txtTongTien);
            this.panel1.Controls.Add(this.txtID1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 518);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1183, 36);
            this.panel1.TabIndex = 287;
            // 
            // txtTongThanhToan
            // 
            this.txtTongThanhToan.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongThanhToan.aaErrorMessage = "Required input";
            this.txtTongThanhToan.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongThanhToan.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTongThanhToan.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongThanhToan.aaLabel = "Tổng tiền thu";
            this.txtTongThanhToan.aaLabelWidth = 90;
            this.txtTongThanhToan.aaMaxLength = 20;
            this.txtTongThanhToan.aaMultiline = false;
            this.txtTongThanhToan.aaNegative = true;
            this.txtTongThanhToan.aaOnlyNumber = true;
            this.txtTongThanhToan.aaReadOnly = true;
            this.txtTongThanhToan.aaSelectAllFocus = true;
            this.txtTongThanhToan.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTongThanhToan.aaVisibleText = true;
            this.txtTongThanhToan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongThanhToan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTongThanhToan.BackColor = System.Drawing.Color.Transparent;
            this.txtTongThanhToan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongThanhToan.IntValue = 0;
            this.txtTongThanhToan.Label = "Tổng tiền thu";
            this.txtTongThanhToan.Location = new System.Drawing.Point(906, 6);
            this.txtTongThanhToan.Name = "txtTongThanhToan";
            this.txtTongThanhToan.NumValue = 0D;
            this.txtTongThanhToan.Size = new System.Drawing.Size(274, 24);
            this.txtTongThanhToan.TabIndex = 6;
            // 
            // txtTienThue
            // 
            this.txtTienThue.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienThue.aaErrorMessage = "Required input";
            this.txtTienThue.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienThue.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienThue.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienThue.aaLabel = "Tiền thuế";
            this.txtTienThue.aaLabelWidth = 80;
            this.txtTienThue.aaMaxLength = 20;
            this.txtTienThue.aaMultiline = false;
            this.txtTienThue.aaNegative = true;
            this.txtTienThue.aaOnlyNumber = true;
            this.txtTienThue.aaReadOnly = true;
            this.txtTienThue.aaSelectAllFocus = true;
            this.txtTienThue.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienThue.aaVisibleText = true;
            this.txtTienThue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienThue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienThue.BackColor = System.Drawing.Color.Transparent;
            this.txtTienThue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienThue.IntValue = 0;
            this.txtTienThue.Label = "Tiền thuế";
            this.txtTienThue.Location = new System.Drawing.Point(689, 6);
            this.txtTienThue.Name = "txtTienThue";
            this.txtTienThue.NumValue = 0D;
            this.txtTienThue.Size = new System.Drawing.Size(217, 24);
            this.txtTienThue.TabIndex = 4;
            // 
            // txtTongTien
            // 
            this.txtTongTien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongTien.aaErrorMessage = "Required input";
            this.txtTongTien.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongTien.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTongTien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongTien.aaLabel = "Tiền thu";
            this.txtTongTien.aaLabelWidth = 80;
            this.txtTongTien.aaMaxLength = 20;
            this.txtTongTien.aaMultiline = false;
            this.txtTongTien.aaNegative = true;
            this.txtTongTien.aaOnlyNumber = true;
            this.txtTongTien.aaReadOnly = true;
            this.txtTongTien.aaSelectAllFocus = true;
            this.txtTongTien.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTongTien.aaVisibleText = true;
            this.txtTongTien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongTien.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTongTien.BackColor = System.Drawing.Color.Transparent;
            this.txtTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongTien.IntValue = 0;
            this.txtTongTien.Label = "Tiền thu";
            this.txtTongTien.Location = new System.Drawing.Point(450, 6);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NumValue = 0D;
            this.txtTongTien.Size = new System.Drawing.Size(238, 24);
            this.txtTongTien.TabIndex = 3;
            // 
            // grpLeft
            // 
            this.grpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLeft.Controls.Add(this.cboThueSuat);
            this.grpLeft.Controls.Add(this.cboLoaiPhieu);
            this.grpLeft.Controls.Add(this.btnPhanBoTien);
            this.grpLeft.Controls.Add(this.cboMaNV);
            this.grpLeft.Controls.Add(this.txtTienPhanBo);
            this.grpLeft.Controls.Add(this.dtpNgayLap);
            this.grpLeft.Controls.Add(this.cboHinhThuc);
            this.grpLeft.Controls.Add(this.dtpNgayHT);
            this.grpLeft.Controls.Add(this.txtID2);
            this.grpLeft.Location = new System.Drawing.Point(3, 43);
            this.grpLeft.Name = "grpLeft";
            this.grpLeft.Size = new System.Drawing.Size(607, 166);
            this.grpLeft.TabIndex = 288;
            this.grpLeft.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnChonTatCaHoaDon);
            this.groupBox1.Controls.Add(this.chkKhoaSo);
            this.groupBox1.Controls.Add(this.txtDienThoai);
            this.groupBox1.Controls.Add(this.txtDiaChi);
            this.groupBox1.Controls.Add(this.txtNguoiNop);
            this.groupBox1.Controls.Add(this.cboMaKH);
            this.groupBox1.Controls.Add(this.txtLyDo);
            this.groupBox1.Location = new System.Drawing.Point(613, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(558, 164);
            this.groupBox1.TabIndex = 289;
            this.groupBox1.TabStop = false;
            // 
            // btnF9
            // 
            this.btnF9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF9.Image = global::Bill_Modules.Properties.Resources.btnF9;
            this.btnF9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF9.ImageSize = 32;
            this.btnF9.Location = new System.Drawing.Point(508, 6);
            this.btnF9.Name = "btnF9";
            this.btnF9.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF9_NoFocus;
            this.btnF9.Size = new System.Drawing.Size(76, 36);
            this.btnF9.TabIndex = 1506;
            this.btnF9.Tag = "L,S";
            this.btnF9.Text = "In ấn";
            this.btnF9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF9.UseSelectable = true;
            this.btnF9.UseStyleColors = true;
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // S05F_PhieuThuTien
            // 
            this.ClientSize = new System.Drawing.Size(1183, 554);
            this.Controls.Add(this.btnF9);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpLeft);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gTM);
            this.Controls.Add(this.gCN);
            this.Controls.Add(this.gKH);
            this.Name = "S05F_PhieuThuTien";
            this.Text = "PHIẾU THU TIỀN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S05F_PhieuThuTien_FormClosing);
            this.Load += new System.EventHandler(this.S05F_PhieuThuTien_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.gKH, 0);
            this.Controls.SetChildIndex(this.gCN, 0);
            this.Controls.SetChildIndex(this.gTM, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.grpLeft, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gTM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gKH)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grpLeft.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
