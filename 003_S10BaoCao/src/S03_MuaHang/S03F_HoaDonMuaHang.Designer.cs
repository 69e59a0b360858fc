namespace S03_MuaHang
{
    partial class S03F_HoaDonMuaHang
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S03F_HoaDonMuaHang));
            this.g = new PrineVo.AdaGrid();
            this.txtSoHoaDon = new PrineVo.AdaTextBox();
            this.txtID2 = new PrineVo.AdaTextBox();
            this.dtpNgayHoaDon = new PrineVo.AdaDateTimePicker();
            this.txtGhiChu = new PrineVo.AdaTextBox();
            this.txtSoSeri = new PrineVo.AdaTextBox();
            this.cboTrangThaiCT = new PrineVo.AdalineComboBox();
            this.cboLoaiCT = new PrineVo.AdalineComboBox();
            this.txtDienThoai = new PrineVo.AdaTextBox();
            this.txtDiaChi = new PrineVo.AdaTextBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.txtID1 = new PrineVo.AdaTextBox();
            this.cboThueSuat = new PrineVo.AdalineComboBox();
            this.btnTimHD = new System.Windows.Forms.Button();
            this.txtDonDatHang2 = new PrineVo.AdaTextBox();
            this.txtDonDatHang = new PrineVo.AdaTextBox();
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.dtpNgayLap = new PrineVo.AdaDateTimePicker();
            this.dtpNgayHT = new PrineVo.AdaDateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTongTien = new PrineVo.AdaTextBox();
            this.txtChiPhi = new PrineVo.AdaTextBox();
            this.txtTienThue = new PrineVo.AdaTextBox();
            this.chkKhoaSo = new PrineVo.AdaCheckBox();
            this.txtTienHang = new PrineVo.AdaTextBox();
            this.grpLeft = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnF9 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpLeft.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(1085, 6);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1166, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(809, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(916, 6);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(1001, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(685, 6);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(1240, 1);
            // 
            // g
            // 
            this.g.aaColNotNull = "MaHang";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(5, 214);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(1226, 313);
            this.g.StyleInfo = resources.GetString("g.StyleInfo");
            this.g.TabIndex = 1;
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            this.g.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.g_KeyDownEdit);
            this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);
            // 
            // txtSoHoaDon
            // 
            this.txtSoHoaDon.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoHoaDon.aaErrorMessage = "Required input";
            this.txtSoHoaDon.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoHoaDon.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoHoaDon.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoHoaDon.aaLabel = "Số hoá đơn";
            this.txtSoHoaDon.aaMaxLength = 32767;
            this.txtSoHoaDon.aaMultiline = false;
            this.txtSoHoaDon.aaNegative = true;
            this.txtSoHoaDon.aaOnlyNumber = false;
            this.txtSoHoaDon.aaReadOnly = false;
            this.txtSoHoaDon.aaSelectAllFocus = true;
            this.txtSoHoaDon.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSoHoaDon.aaVisibleText = true;
            this.txtSoHoaDon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoHoaDon.BackColor = System.Drawing.Color.White;
            this.txtSoHoaDon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoHoaDon.IntValue = 0;
            this.txtSoHoaDon.Label = "Số hoá đơn";
            this.txtSoHoaDon.Location = new System.Drawing.Point(10, 11);
            this.txtSoHoaDon.Name = "txtSoHoaDon";
            this.txtSoHoaDon.NumValue = 0D;
            this.txtSoHoaDon.Size = new System.Drawing.Size(313, 24);
            this.txtSoHoaDon.TabIndex = 0;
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
            this.txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = System.Drawing.Color.White;
            this.txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã phiếu";
            this.txtID2.Location = new System.Drawing.Point(10, 86);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0D;
            this.txtID2.Size = new System.Drawing.Size(313, 24);
            this.txtID2.TabIndex = 0;
            // 
            // dtpNgayHoaDon
            // 
            this.dtpNgayHoaDon.aaErrorMessage = "Required input";
            this.dtpNgayHoaDon.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayHoaDon.aaLabel = "Ngày hoá đơn";
            this.dtpNgayHoaDon.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            this.dtpNgayHoaDon.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHoaDon.aaVisibleText = true;
            this.dtpNgayHoaDon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayHoaDon.BackColor = System.Drawing.Color.White;
            this.dtpNgayHoaDon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayHoaDon.Label = "Ngày hoá đơn";
            this.dtpNgayHoaDon.Location = new System.Drawing.Point(10, 61);
            this.dtpNgayHoaDon.Name = "dtpNgayHoaDon";
            this.dtpNgayHoaDon.ReadOnly = false;
            this.dtpNgayHoaDon.Size = new System.Drawing.Size(222, 24);
            this.dtpNgayHoaDon.TabIndex = 2;
            this.dtpNgayHoaDon.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGhiChu.aaErrorMessage = "Required input";
            this.txtGhiChu.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGhiChu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGhiChu.aaLabel = "Diễn giải";
            this.txtGhiChu.aaMaxLength = 32767;
            this.txtGhiChu.aaMultiline = true;
            this.txtGhiChu.aaNegative = true;
            this.txtGhiChu.aaOnlyNumber = false;
            this.txtGhiChu.aaReadOnly = false;
            this.txtGhiChu.aaSelectAllFocus = true;
            this.txtGhiChu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGhiChu.aaVisibleText = true;
            this.txtGhiChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGhiChu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = System.Drawing.Color.White;
            this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Diễn giải";
            this.txtGhiChu.Location = new System.Drawing.Point(9, 112);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = 0D;
            this.txtGhiChu.Size = new System.Drawing.Size(656, 47);
            this.txtGhiChu.TabIndex = 4;
            this.txtGhiChu.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtGhiChu_aaKeyDown);
            // 
            // txtSoSeri
            // 
            this.txtSoSeri.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoSeri.aaErrorMessage = "Required input";
            this.txtSoSeri.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoSeri.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoSeri.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoSeri.aaLabel = "Số seri";
            this.txtSoSeri.aaMaxLength = 32767;
            this.txtSoSeri.aaMultiline = false;
            this.txtSoSeri.aaNegative = true;
            this.txtSoSeri.aaOnlyNumber = false;
            this.txtSoSeri.aaReadOnly = false;
            this.txtSoSeri.aaSelectAllFocus = true;
            this.txtSoSeri.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSoSeri.aaVisibleText = true;
            this.txtSoSeri.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoSeri.BackColor = System.Drawing.Color.White;
            this.txtSoSeri.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSeri.IntValue = 0;
            this.txtSoSeri.Label = "Số seri";
            this.txtSoSeri.Location = new System.Drawing.Point(10, 36);
            this.txtSoSeri.Name = "txtSoSeri";
            this.txtSoSeri.NumValue = 0D;
            this.txtSoSeri.Size = new System.Drawing.Size(313, 24);
            this.txtSoSeri.TabIndex = 1;
            // 
            // cboTrangThaiCT
            // 
            this.cboTrangThaiCT.aaCodeWidth = 100;
            this.cboTrangThaiCT.aaLabel = "Trạng thái";
            this.cboTrangThaiCT.aaLabelWidth = 100;
            this.cboTrangThaiCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboTrangThaiCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboTrangThaiCT.Label = "Trạng thái";
            this.cboTrangThaiCT.Location = new System.Drawing.Point(323, 85);
            this.cboTrangThaiCT.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboTrangThaiCT.Name = "cboTrangThaiCT";
            this.cboTrangThaiCT.Size = new System.Drawing.Size(222, 25);
            this.cboTrangThaiCT.TabIndex = 28;
            this.cboTrangThaiCT.TabStop = false;
            this.cboTrangThaiCT.Tag = "N";
            this.cboTrangThaiCT.Visible = false;
            // 
            // cboLoaiCT
            // 
            this.cboLoaiCT.aaCodeWidth = 100;
            this.cboLoaiCT.aaLabel = "Loại chứng từ";
            this.cboLoaiCT.aaLabelWidth = 100;
            this.cboLoaiCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboLoaiCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboLoaiCT.Label = "Loại chứng từ";
            this.cboLoaiCT.Location = new System.Drawing.Point(323, 10);
            this.cboLoaiCT.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboLoaiCT.Name = "cboLoaiCT";
            this.cboLoaiCT.Size = new System.Drawing.Size(222, 25);
            this.cboLoaiCT.TabIndex = 29;
            this.cboLoaiCT.TabStop = false;
            this.cboLoaiCT.Tag = "N";
            this.cboLoaiCT.Visible = false;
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
            this.txtDienThoai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDienThoai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDienThoai.BackColor = System.Drawing.Color.White;
            this.txtDienThoai.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoai.IntValue = 0;
            this.txtDienThoai.Label = "Điện thoại";
            this.txtDienThoai.Location = new System.Drawing.Point(9, 65);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.NumValue = 0D;
            this.txtDienThoai.Size = new System.Drawing.Size(302, 24);
            this.txtDienThoai.TabIndex = 5;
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
            this.txtDiaChi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiaChi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDiaChi.BackColor = System.Drawing.Color.White;
            this.txtDiaChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi.IntValue = 0;
            this.txtDiaChi.Label = "Địa chỉ";
            this.txtDiaChi.Location = new System.Drawing.Point(9, 40);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.NumValue = 0D;
            this.txtDiaChi.Size = new System.Drawing.Size(656, 24);
            this.txtDiaChi.TabIndex = 4;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 160;
            this.cboMaKH.aaLabel = "Người bán";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Label = "Người bán";
            this.cboMaKH.Location = new System.Drawing.Point(8, 15);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(657, 25);
            this.cboMaKH.TabIndex = 3;
            this.cboMaKH.aaItemChanged += new System.EventHandler(this.cboMaKH_aaItemChanged);
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 122;
            this.cboMaNVLap.aaLabel = "NV lập phiếu";
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Label = "NV lập phiếu";
            this.cboMaNVLap.Location = new System.Drawing.Point(19, 136);
            this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(346, 25);
            this.cboMaNVLap.TabIndex = 6;
            this.cboMaNVLap.Visible = false;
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
            this.txtID1.BackColor = System.Drawing.Color.White;
            this.txtID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Mã phiếu(ẩn)";
            this.txtID1.Location = new System.Drawing.Point(65, 6);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.Size = new System.Drawing.Size(324, 24);
            this.txtID1.TabIndex = 27;
            this.txtID1.TabStop = false;
            this.txtID1.Visible = false;
            // 
            // cboThueSuat
            // 
            this.cboThueSuat.aaCodeWidth = 100;
            this.cboThueSuat.aaLabel = "Thuế suất";
            this.cboThueSuat.aaLabelWidth = 80;
            this.cboThueSuat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboThueSuat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboThueSuat.Label = "Thuế suất";
            this.cboThueSuat.Location = new System.Drawing.Point(29, 110);
            this.cboThueSuat.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboThueSuat.Name = "cboThueSuat";
            this.cboThueSuat.Size = new System.Drawing.Size(203, 25);
            this.cboThueSuat.TabIndex = 2;
            this.cboThueSuat.aaItemChanged += new System.EventHandler(this.cboThueSuat_aaItemSelected);
            // 
            // btnTimHD
            // 
            this.btnTimHD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTimHD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimHD.Image = global::Bill_Modules.Properties.Resources.btnTimHD_Image;
            this.btnTimHD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTimHD.Location = new System.Drawing.Point(555, 89);
            this.btnTimHD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTimHD.Name = "btnTimHD";
            this.btnTimHD.Size = new System.Drawing.Size(111, 25);
            this.btnTimHD.TabIndex = 146;
            this.btnTimHD.TabStop = false;
            this.btnTimHD.Text = "Tìm hợp đồng";
            this.btnTimHD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTimHD.UseVisualStyleBackColor = true;
            this.btnTimHD.Click += new System.EventHandler(this.btnTimHD_Click);
            // 
            // txtDonDatHang2
            // 
            this.txtDonDatHang2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDonDatHang2.aaErrorMessage = "Required input";
            this.txtDonDatHang2.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDonDatHang2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDonDatHang2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDonDatHang2.aaLabel = "HD đặt hàng";
            this.txtDonDatHang2.aaMaxLength = 32767;
            this.txtDonDatHang2.aaMultiline = false;
            this.txtDonDatHang2.aaNegative = true;
            this.txtDonDatHang2.aaOnlyNumber = false;
            this.txtDonDatHang2.aaReadOnly = true;
            this.txtDonDatHang2.aaSelectAllFocus = true;
            this.txtDonDatHang2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDonDatHang2.aaVisibleText = true;
            this.txtDonDatHang2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDonDatHang2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDonDatHang2.BackColor = System.Drawing.Color.White;
            this.txtDonDatHang2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDonDatHang2.IntValue = 0;
            this.txtDonDatHang2.Label = "HD đặt hàng";
            this.txtDonDatHang2.Location = new System.Drawing.Point(9, 90);
            this.txtDonDatHang2.Name = "txtDonDatHang2";
            this.txtDonDatHang2.NumValue = 0D;
            this.txtDonDatHang2.Size = new System.Drawing.Size(546, 24);
            this.txtDonDatHang2.TabIndex = 3;
            this.txtDonDatHang2.Tag = "";
            // 
            // txtDonDatHang
            // 
            this.txtDonDatHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDonDatHang.aaErrorMessage = "Required input";
            this.txtDonDatHang.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDonDatHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDonDatHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDonDatHang.aaLabel = "HD đặt hàng";
            this.txtDonDatHang.aaMaxLength = 32767;
            this.txtDonDatHang.aaMultiline = false;
            this.txtDonDatHang.aaNegative = true;
            this.txtDonDatHang.aaOnlyNumber = false;
            this.txtDonDatHang.aaReadOnly = false;
            this.txtDonDatHang.aaSelectAllFocus = true;
            this.txtDonDatHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDonDatHang.aaVisibleText = true;
            this.txtDonDatHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDonDatHang.BackColor = System.Drawing.Color.White;
            this.txtDonDatHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDonDatHang.IntValue = 0;
            this.txtDonDatHang.Label = "HD đặt hàng";
            this.txtDonDatHang.Location = new System.Drawing.Point(249, 112);
            this.txtDonDatHang.Name = "txtDonDatHang";
            this.txtDonDatHang.NumValue = 0D;
            this.txtDonDatHang.Size = new System.Drawing.Size(296, 24);
            this.txtDonDatHang.TabIndex = 137;
            this.txtDonDatHang.Tag = "";
            this.txtDonDatHang.Visible = false;
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaLabel = "Kho hàng";
            this.cboMaKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKho.Label = "Kho hàng";
            this.cboMaKho.Location = new System.Drawing.Point(319, 64);
            this.cboMaKho.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(346, 25);
            this.cboMaKho.TabIndex = 6;
            // 
            // dtpNgayLap
            // 
            this.dtpNgayLap.aaErrorMessage = "Required input";
            this.dtpNgayLap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayLap.aaLabel = "Ngày lập";
            this.dtpNgayLap.aaLabelWidth = 70;
            this.dtpNgayLap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 8, 2, 0, 0, 0, 0), new System.DateTime(2012, 8, 2, 0, 0, 0, 0));
            this.dtpNgayLap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLap.aaVisibleText = true;
            this.dtpNgayLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayLap.BackColor = System.Drawing.Color.White;
            this.dtpNgayLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayLap.Label = "Ngày lập";
            this.dtpNgayLap.Location = new System.Drawing.Point(354, 36);
            this.dtpNgayLap.Name = "dtpNgayLap";
            this.dtpNgayLap.ReadOnly = false;
            this.dtpNgayLap.Size = new System.Drawing.Size(191, 24);
            this.dtpNgayLap.TabIndex = 286;
            this.dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpNgayHT
            // 
            this.dtpNgayHT.aaErrorMessage = "Required input";
            this.dtpNgayHT.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayHT.aaLabel = "Ngày HT";
            this.dtpNgayHT.aaLabelWidth = 70;
            this.dtpNgayHT.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 8, 2, 0, 0, 0, 0), new System.DateTime(2012, 8, 2, 0, 0, 0, 0));
            this.dtpNgayHT.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHT.aaVisibleText = true;
            this.dtpNgayHT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayHT.BackColor = System.Drawing.Color.White;
            this.dtpNgayHT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayHT.Label = "Ngày HT";
            this.dtpNgayHT.Location = new System.Drawing.Point(354, 61);
            this.dtpNgayHT.Name = "dtpNgayHT";
            this.dtpNgayHT.ReadOnly = false;
            this.dtpNgayHT.Size = new System.Drawing.Size(191, 24);
            this.dtpNgayHT.TabIndex = 287;
            this.dtpNgayHT.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Bill_Modules.Properties.Resources.Panel35;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.txtTongTien);
            this.panel1.Controls.Add(this.txtChiPhi);
            this.panel1.Controls.Add(this.txtTienThue);
            this.panel1.Controls.Add(this.chkKhoaSo);
            this.panel1.Controls.Add(this.txtTienHang);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 536);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1237, 36);
            this.panel1.TabIndex = 286;
            // 
            // txtTongTien
            // 
            this.txtTongTien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongTien.aaErrorMessage = "Required input";
            this.txtTongTien.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongTien.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTongTien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongTien.aaLabel = "Tổng tiền trả";
            this.txtTongTien.aaLabelWidth = 90;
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
            this.txtTongTien.Label = "Tổng tiền trả";
            this.txtTongTien.Location = new System.Drawing.Point(960, 6);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NumValue = 0D;
            this.txtTongTien.Size = new System.Drawing.Size(274, 24);
            this.txtTongTien.TabIndex = 6;
            // 
            // txtChiPhi
            // 
            this.txtChiPhi.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtChiPhi.aaErrorMessage = "Required input";
            this.txtChiPhi.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtChiPhi.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtChiPhi.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtChiPhi.aaLabel = "Chi phí";
            this.txtChiPhi.aaLabelWidth = 90;
            this.txtChiPhi.aaMaxLength = 20;
            this.txtChiPhi.aaMultiline = false;
            this.txtChiPhi.aaNegative = true;
            this.txtChiPhi.aaOnlyNumber = true;
            this.txtChiPhi.aaReadOnly = false;
            this.txtChiPhi.aaSelectAllFocus = true;
            this.txtChiPhi.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChiPhi.aaVisibleText = true;
            this.txtChiPhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChiPhi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtChiPhi.BackColor = System.Drawing.Color.Transparent;
            this.txtChiPhi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChiPhi.IntValue = 0;
            this.txtChiPhi.Label = "Chi phí";
            this.txtChiPhi.Location = new System.Drawing.Point(713, 6);
            this.txtChiPhi.Name = "txtChiPhi";
            this.txtChiPhi.NumValue = 0D;
            this.txtChiPhi.Size = new System.Drawing.Size(246, 24);
            this.txtChiPhi.TabIndex = 5;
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
            this.txtTienThue.Location = new System.Drawing.Point(490, 6);
            this.txtTienThue.Name = "txtTienThue";
            this.txtTienThue.NumValue = 0D;
            this.txtTienThue.Size = new System.Drawing.Size(217, 24);
            this.txtTienThue.TabIndex = 4;
            // 
            // chkKhoaSo
            // 
            this.chkKhoaSo.aaLabel = "Khóa sổ chứng từ";
            this.chkKhoaSo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKhoaSo.AutoSize = true;
            this.chkKhoaSo.BackColor = System.Drawing.Color.Transparent;
            this.chkKhoaSo.Enabled = false;
            this.chkKhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKhoaSo.Location = new System.Drawing.Point(81, 8);
            this.chkKhoaSo.Margin = new System.Windows.Forms.Padding(4);
            this.chkKhoaSo.Name = "chkKhoaSo";
            this.chkKhoaSo.Size = new System.Drawing.Size(128, 20);
            this.chkKhoaSo.TabIndex = 161;
            this.chkKhoaSo.Text = "Khóa sổ chứng từ";
            this.chkKhoaSo.UseCustomBackColor = false;
            this.chkKhoaSo.UseCustomForeColor = false;
            this.chkKhoaSo.UseSelectable = false;
            this.chkKhoaSo.UseStyleColors = false;
            this.chkKhoaSo.UseVisualStyleBackColor = false;
            // 
            // txtTienHang
            // 
            this.txtTienHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienHang.aaErrorMessage = "Required input";
            this.txtTienHang.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienHang.aaLabel = "Tiền hàng";
            this.txtTienHang.aaLabelWidth = 80;
            this.txtTienHang.aaMaxLength = 20;
            this.txtTienHang.aaMultiline = false;
            this.txtTienHang.aaNegative = true;
            this.txtTienHang.aaOnlyNumber = true;
            this.txtTienHang.aaReadOnly = true;
            this.txtTienHang.aaSelectAllFocus = true;
            this.txtTienHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienHang.aaVisibleText = true;
            this.txtTienHang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienHang.BackColor = System.Drawing.Color.Transparent;
            this.txtTienHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienHang.IntValue = 0;
            this.txtTienHang.Label = "Tiền hàng";
            this.txtTienHang.Location = new System.Drawing.Point(251, 6);
            this.txtTienHang.Name = "txtTienHang";
            this.txtTienHang.NumValue = 0D;
            this.txtTienHang.Size = new System.Drawing.Size(238, 24);
            this.txtTienHang.TabIndex = 3;
            // 
            // grpLeft
            // 
            this.grpLeft.Controls.Add(this.cboMaKho);
            this.grpLeft.Controls.Add(this.cboMaKH);
            this.grpLeft.Controls.Add(this.btnTimHD);
            this.grpLeft.Controls.Add(this.txtDienThoai);
            this.grpLeft.Controls.Add(this.txtDiaChi);
            this.grpLeft.Controls.Add(this.txtDonDatHang2);
            this.grpLeft.Controls.Add(this.txtGhiChu);
            this.grpLeft.Location = new System.Drawing.Point(5, 48);
            this.grpLeft.Name = "grpLeft";
            this.grpLeft.Size = new System.Drawing.Size(671, 164);
            this.grpLeft.TabIndex = 287;
            this.grpLeft.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpNgayLap);
            this.groupBox1.Controls.Add(this.cboThueSuat);
            this.groupBox1.Controls.Add(this.cboMaNVLap);
            this.groupBox1.Controls.Add(this.txtSoHoaDon);
            this.groupBox1.Controls.Add(this.txtDonDatHang);
            this.groupBox1.Controls.Add(this.txtID2);
            this.groupBox1.Controls.Add(this.dtpNgayHT);
            this.groupBox1.Controls.Add(this.dtpNgayHoaDon);
            this.groupBox1.Controls.Add(this.cboTrangThaiCT);
            this.groupBox1.Controls.Add(this.txtSoSeri);
            this.groupBox1.Controls.Add(this.cboLoaiCT);
            this.groupBox1.Location = new System.Drawing.Point(680, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 164);
            this.groupBox1.TabIndex = 288;
            this.groupBox1.TabStop = false;
            // 
            // btnF9
            // 
            this.btnF9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF9.Image = global::Bill_Modules.Properties.Resources.btnF9;
            this.btnF9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF9.ImageSize = 32;
            this.btnF9.Location = new System.Drawing.Point(583, 6);
            this.btnF9.Name = "btnF9";
            this.btnF9.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF9_NoFocus;
            this.btnF9.Size = new System.Drawing.Size(76, 36);
            this.btnF9.TabIndex = 1505;
            this.btnF9.Tag = "L,S";
            this.btnF9.Text = "In ấn";
            this.btnF9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF9.UseSelectable = true;
            this.btnF9.UseStyleColors = true;
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // S03F_HoaDonMuaHang
            // 
            this.ClientSize = new System.Drawing.Size(1237, 572);
            this.Controls.Add(this.btnF9);
            this.Controls.Add(this.txtID1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpLeft);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.g);
            this.Name = "S03F_HoaDonMuaHang";
            this.Text = "HÓA ĐƠN MUA HÀNG";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S03F_HoaDonMuaHang_FormClosing);
            this.Load += new System.EventHandler(this.S03F_HoaDonMuaHang_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.grpLeft, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.txtID1, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpLeft.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PrineVo.AdaGrid g;
        private PrineVo.AdaTextBox txtSoHoaDon;
        private PrineVo.AdaTextBox txtID2;
        private PrineVo.AdaDateTimePicker dtpNgayHoaDon;
        private PrineVo.AdaTextBox txtGhiChu;
        private PrineVo.AdaTextBox txtSoSeri;
        private PrineVo.AdalineComboBox cboTrangThaiCT;
        private PrineVo.AdalineComboBox cboLoaiCT;
        private PrineVo.AdaTextBox txtDienThoai;
        private PrineVo.AdaTextBox txtDiaChi;
        private PrineVo.AdalineComboBox cboMaKH;
        private PrineVo.AdalineComboBox cboMaNVLap;
        private PrineVo.AdaTextBox txtID1;
        private PrineVo.AdalineComboBox cboThueSuat;
        private PrineVo.AdaTextBox txtDonDatHang2;
        private PrineVo.AdaTextBox txtDonDatHang;
        private System.Windows.Forms.Button btnTimHD;
        private PrineVo.AdalineComboBox cboMaKho;
        private PrineVo.AdaDateTimePicker dtpNgayLap;
        private PrineVo.AdaDateTimePicker dtpNgayHT;
        private System.Windows.Forms.Panel panel1;
        private PrineVo.AdaTextBox txtTongTien;
        private PrineVo.AdaTextBox txtChiPhi;
        private PrineVo.AdaTextBox txtTienThue;
        private PrineVo.AdaCheckBox chkKhoaSo;
        private PrineVo.AdaTextBox txtTienHang;
        private System.Windows.Forms.GroupBox grpLeft;
        private System.Windows.Forms.GroupBox groupBox1;
        public MetroFramework.Controls.MetroLink btnF9;
    }
}
