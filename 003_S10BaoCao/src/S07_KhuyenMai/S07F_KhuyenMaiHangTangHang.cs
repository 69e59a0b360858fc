/*
 * Edits one promotion record: a header row in dtInfo and its detail lines of goods in dtItem,
 * which the grid g displays. The form opens in add-new mode when no ID is passed and in view mode
 * otherwise; F2, F3 and F4 move it between view, edit, new and saved states through the mode
 * methods. Header values pass between controls and drInfo through DataUtil, and detail lines are
 * added only by the quick-pick button. F4 validates, then writes both tables and advances the ID
 * counters in one transaction; F5 marks the record's rows with Huy = 1.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using Views = PrineVo.Views;
using TalriRo;
using static TalriRo.ModCounter;
using TalriRoData;
using PrineVo;
using S00_DanhMuc;
using System;
using System.Data;
using System.Windows.Forms;

namespace S07_KhuyenMai
{
    public class S07F_KhuyenMaiHangTangHang : PrineVo.AdalineFormEdit
    {
        #region Designer
        private PrineVo.AdaTextBox txtID1;
        private PrineVo.AdaDateTimePicker dtpNgayBatDau;
        private PrineVo.AdaTextBox txtTenKM_V;
        private PrineVo.AdaDateTimePicker dtpNgayKetThuc;
        private PrineVo.AdaTextBox txtID2;
        private PrineVo.AdaTextBox txtGhiChu;
        private PrineVo.AdalineComboBox cboMaNVLap;
        private PrineVo.AdaCheckBox chkKetThuc;
        private PrineVo.AdaGrid g;
        private PrineVo.AdaTextBox txtNhomKM;
        private PrineVo.AdalineComboBox cboMaHang;
        private PrineVo.AdaCheckBox chkHangKM;
        private System.Windows.Forms.Button btnChonNhanh;
        private System.Windows.Forms.GroupBox grpLeft;
        private System.Windows.Forms.GroupBox grpRight;
        private System.Windows.Forms.Panel pnTop;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S07F_KhuyenMaiHangTangHang));
            this.txtID1 = new PrineVo.AdaTextBox();
            this.dtpNgayBatDau = new PrineVo.AdaDateTimePicker();
            this.txtTenKM_V = new PrineVo.AdaTextBox();
            this.dtpNgayKetThuc = new PrineVo.AdaDateTimePicker();
            this.txtID2 = new PrineVo.AdaTextBox();
            this.txtGhiChu = new PrineVo.AdaTextBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.chkKetThuc = new PrineVo.AdaCheckBox();
            this.g = new PrineVo.AdaGrid();
            this.txtNhomKM = new PrineVo.AdaTextBox();
            this.chkHangKM = new PrineVo.AdaCheckBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.btnChonNhanh = new System.Windows.Forms.Button();
            this.grpLeft = new System.Windows.Forms.GroupBox();
            this.grpRight = new System.Windows.Forms.GroupBox();
            this.pnTop = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.grpLeft.SuspendLayout();
            this.grpRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(849, 6);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(914, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(645, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(720, 6);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(784, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(557, 6);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(988, 1);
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
            this.txtID1.Location = new System.Drawing.Point(40, 110);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.Size = new System.Drawing.Size(198, 24);
            this.txtID1.TabIndex = 164;
            this.txtID1.TabStop = false;
            this.txtID1.Tag = "l";
            this.txtID1.Visible = false;
            // 
            // dtpNgayBatDau
            // 
            this.dtpNgayBatDau.aaErrorMessage = "Required input";
            this.dtpNgayBatDau.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayBatDau.aaLabel = "Ngày bắt đầu";
            this.dtpNgayBatDau.aaLabelWidth = 90;
            this.dtpNgayBatDau.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpNgayBatDau.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayBatDau.aaVisibleText = true;
            this.dtpNgayBatDau.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayBatDau.BackColor = System.Drawing.Color.White;
            this.dtpNgayBatDau.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayBatDau.Label = "Ngày bắt đầu";
            this.dtpNgayBatDau.Location = new System.Drawing.Point(6, 59);
            this.dtpNgayBatDau.Name = "dtpNgayBatDau";
            this.dtpNgayBatDau.Size = new System.Drawing.Size(193, 24);
            this.dtpNgayBatDau.TabIndex = 2;
            this.dtpNgayBatDau.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtTenKM_V
            // 
            this.txtTenKM_V.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenKM_V.aaErrorMessage = "Required input";
            this.txtTenKM_V.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenKM_V.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenKM_V.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenKM_V.aaLabel = "Tên K.Mãi";
            this.txtTenKM_V.aaLabelWidth = 90;
            this.txtTenKM_V.aaMaxLength = 32767;
            this.txtTenKM_V.aaMultiline = false;
            this.txtTenKM_V.aaNegative = true;
            this.txtTenKM_V.aaOnlyNumber = false;
            this.txtTenKM_V.aaReadOnly = false;
            this.txtTenKM_V.aaSelectAllFocus = true;
            this.txtTenKM_V.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenKM_V.aaVisibleText = true;
            this.txtTenKM_V.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenKM_V.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenKM_V.BackColor = System.Drawing.Color.White;
            this.txtTenKM_V.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKM_V.IntValue = 0;
            this.txtTenKM_V.Label = "Tên K.Mãi";
            this.txtTenKM_V.Location = new System.Drawing.Point(6, 36);
            this.txtTenKM_V.Name = "txtTenKM_V";
            this.txtTenKM_V.NumValue = 0D;
            this.txtTenKM_V.Size = new System.Drawing.Size(567, 24);
            this.txtTenKM_V.TabIndex = 1;
            // 
            // dtpNgayKetThuc
            // 
            this.dtpNgayKetThuc.aaErrorMessage = "Required input";
            this.dtpNgayKetThuc.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayKetThuc.aaLabel = "Hết ngày";
            this.dtpNgayKetThuc.aaLabelWidth = 70;
            this.dtpNgayKetThuc.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpNgayKetThuc.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayKetThuc.aaVisibleText = true;
            this.dtpNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpNgayKetThuc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayKetThuc.BackColor = System.Drawing.Color.White;
            this.dtpNgayKetThuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayKetThuc.Label = "Hết ngày";
            this.dtpNgayKetThuc.Location = new System.Drawing.Point(197, 59);
            this.dtpNgayKetThuc.Name = "dtpNgayKetThuc";
            this.dtpNgayKetThuc.Size = new System.Drawing.Size(193, 24);
            this.dtpNgayKetThuc.TabIndex = 3;
            this.dtpNgayKetThuc.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtID2
            // 
            this.txtID2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID2.aaLabel = "Mã K.Mãi";
            this.txtID2.aaLabelWidth = 90;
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
            this.txtID2.Label = "Mã K.Mãi";
            this.txtID2.Location = new System.Drawing.Point(6, 13);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0D;
            this.txtID2.Size = new System.Drawing.Size(567, 24);
            this.txtID2.TabIndex = 0;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGhiChu.aaErrorMessage = "Required input";
            this.txtGhiChu.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGhiChu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGhiChu.aaLabel = "Diễn giải";
            this.txtGhiChu.aaLabelWidth = 75;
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
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Diễn giải";
            this.txtGhiChu.Location = new System.Drawing.Point(3, 46);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = 0D;
            this.txtGhiChu.Size = new System.Drawing.Size(381, 24);
            this.txtGhiChu.TabIndex = 1;
            this.txtGhiChu.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtGhiChu_aaKeyDown);
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 100;
            this.cboMaNVLap.aaLabel = "NV lập";
            this.cboMaNVLap.aaLabelWidth = 75;
            this.cboMaNVLap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Enabled = false;
            this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Label = "NV lập";
            this.cboMaNVLap.Location = new System.Drawing.Point(2, 23);
            this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(382, 25);
            this.cboMaNVLap.TabIndex = 0;
            // 
            // chkKetThuc
            // 
            this.chkKetThuc.aaLabel = "Kết thúc";
            this.chkKetThuc.AutoSize = true;
            this.chkKetThuc.BackColor = System.Drawing.Color.White;
            this.chkKetThuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKetThuc.Location = new System.Drawing.Point(438, 63);
            this.chkKetThuc.Margin = new System.Windows.Forms.Padding(4);
            this.chkKetThuc.Name = "chkKetThuc";
            this.chkKetThuc.Size = new System.Drawing.Size(73, 20);
            this.chkKetThuc.TabIndex = 2;
            this.chkKetThuc.Text = "Kết thúc";
            this.chkKetThuc.UseCustomBackColor = false;
            this.chkKetThuc.UseCustomForeColor = false;
            this.chkKetThuc.UseSelectable = false;
            this.chkKetThuc.UseStyleColors = false;
            this.chkKetThuc.UseVisualStyleBackColor = false;
            // 
            // g
            // 
            this.g.aaColNotNull = "NhomKM,MaHang";
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = ((C1.Win.C1FlexGrid.DragModeEnum)(2));
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 194);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(10));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(978, 229);
            this.g.TabIndex = 2;
            // 
            // txtNhomKM
            // 
            this.txtNhomKM.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNhomKM.aaErrorMessage = "Required input";
            this.txtNhomKM.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNhomKM.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNhomKM.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtNhomKM.aaLabel = "Thứ tự nhóm Khuyến mãi";
            this.txtNhomKM.aaLabelWidth = 170;
            this.txtNhomKM.aaMaxLength = 20;
            this.txtNhomKM.aaMultiline = false;
            this.txtNhomKM.aaNegative = true;
            this.txtNhomKM.aaOnlyNumber = true;
            this.txtNhomKM.aaReadOnly = false;
            this.txtNhomKM.aaSelectAllFocus = true;
            this.txtNhomKM.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNhomKM.aaVisibleText = true;
            this.txtNhomKM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNhomKM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtNhomKM.BackColor = System.Drawing.Color.White;
            this.txtNhomKM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNhomKM.IntValue = 1;
            this.txtNhomKM.Label = "Thứ tự nhóm Khuyến mãi";
            this.txtNhomKM.Location = new System.Drawing.Point(97, 84);
            this.txtNhomKM.Name = "txtNhomKM";
            this.txtNhomKM.NumValue = 1D;
            this.txtNhomKM.Size = new System.Drawing.Size(293, 24);
            this.txtNhomKM.TabIndex = 0;
            this.txtNhomKM.Tag = "N";
            // 
            // chkHangKM
            // 
            this.chkHangKM.aaLabel = "Hàng khuyến mãi";
            this.chkHangKM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkHangKM.AutoSize = true;
            this.chkHangKM.BackColor = System.Drawing.Color.White;
            this.chkHangKM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHangKM.Location = new System.Drawing.Point(438, 87);
            this.chkHangKM.Margin = new System.Windows.Forms.Padding(4);
            this.chkHangKM.Name = "chkHangKM";
            this.chkHangKM.Size = new System.Drawing.Size(131, 20);
            this.chkHangKM.TabIndex = 1;
            this.chkHangKM.Tag = "N";
            this.chkHangKM.Text = "Hàng khuyến mãi";
            this.chkHangKM.UseCustomBackColor = false;
            this.chkHangKM.UseCustomForeColor = false;
            this.chkHangKM.UseSelectable = false;
            this.chkHangKM.UseStyleColors = false;
            this.chkHangKM.UseVisualStyleBackColor = false;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hóa";
            this.cboMaHang.aaLabelWidth = 75;
            this.cboMaHang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaHang.Label = "Hàng hóa";
            this.cboMaHang.Location = new System.Drawing.Point(20, 110);
            this.cboMaHang.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(553, 25);
            this.cboMaHang.TabIndex = 2;
            this.cboMaHang.Tag = "N";
            // 
            // btnChonNhanh
            // 
            this.btnChonNhanh.Location = new System.Drawing.Point(77, 74);
            this.btnChonNhanh.Name = "btnChonNhanh";
            this.btnChonNhanh.Size = new System.Drawing.Size(85, 25);
            this.btnChonNhanh.TabIndex = 0;
            this.btnChonNhanh.Text = "Chọn nhanh";
            this.btnChonNhanh.UseVisualStyleBackColor = true;
            this.btnChonNhanh.Click += new System.EventHandler(this.btnChonNhanh_Click);
            // 
            // grpLeft
            // 
            this.grpLeft.Controls.Add(this.txtNhomKM);
            this.grpLeft.Controls.Add(this.dtpNgayBatDau);
            this.grpLeft.Controls.Add(this.chkHangKM);
            this.grpLeft.Controls.Add(this.chkKetThuc);
            this.grpLeft.Controls.Add(this.txtTenKM_V);
            this.grpLeft.Controls.Add(this.cboMaHang);
            this.grpLeft.Controls.Add(this.txtID2);
            this.grpLeft.Controls.Add(this.dtpNgayKetThuc);
            this.grpLeft.Location = new System.Drawing.Point(6, 48);
            this.grpLeft.Name = "grpLeft";
            this.grpLeft.Size = new System.Drawing.Size(579, 140);
            this.grpLeft.TabIndex = 280;
            this.grpLeft.TabStop = false;
            // 
            // grpRight
            // 
            this.grpRight.Controls.Add(this.txtGhiChu);
            this.grpRight.Controls.Add(this.btnChonNhanh);
            this.grpRight.Controls.Add(this.cboMaNVLap);
            this.grpRight.Controls.Add(this.txtID1);
            this.grpRight.Location = new System.Drawing.Point(591, 48);
            this.grpRight.Name = "grpRight";
            this.grpRight.Size = new System.Drawing.Size(390, 137);
            this.grpRight.TabIndex = 281;
            this.grpRight.TabStop = false;
            // 
            // pnTop
            // 
            this.pnTop.AutoSize = true;
            this.pnTop.BackgroundImage = global::Bill_Modules.Properties.Resources.ThemW7;
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(10, 50);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(965, 0);
            this.pnTop.TabIndex = 279;
            // 
            // S07F_KhuyenMaiHangTangHang
            // 
            this.ClientSize = new System.Drawing.Size(985, 432);
            this.Controls.Add(this.grpRight);
            this.Controls.Add(this.grpLeft);
            this.Controls.Add(this.pnTop);
            this.Controls.Add(this.g);
            this.Name = "S07F_KhuyenMaiHangTangHang";
            this.Text = "KHUYẾN MÃI HÀNG TẶNG HÀNG";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S07F_KhuyenMaiHangTangHang_FormClosing);
            this.Load += new System.EventHandler(this.S07F_KhuyenMaiHangTangHang_Load);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.pnTop, 0);
            this.Controls.SetChildIndex(this.grpLeft, 0);
            this.Controls.SetChildIndex(this.grpRight, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.grpLeft.ResumeLayout(false);
            this.grpLeft.PerformLayout();
            this.grpRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Variable
        /// <summary>
        /// Header table filled by LoadOneItem; row 0 is the record being edited, and Save writes
        /// its ID1/ID2 there.
        /// </summary>
        private DataTable dtInfo;
        /// <summary>
        /// Detail table passed by ref to the loader and bound as the grid's DataSource on each
        /// load.
        /// </summary>
        private DataTable dtItem;
        private DataRow drInfo;
        /// <summary>
        /// ID used for every reload; set to the saved ID1 after F4 so a later F2 reloads the saved
        /// record.
        /// </summary>
        private string strID1;
        private FormSearch sf;
        /// <summary>
        /// True when NewMode got an empty ID2 suggestion, telling Save to generate ID2 itself
        /// inside the transaction.
        /// </summary>
        private bool sdCT;

        #endregion

        #region  Contructor

        /// <summary>
        /// An empty ID gives Add_New, any other value gives Xem (view); Load picks NewMode or
        /// ReadOnlyMode from this.
        /// </summary>
        public S07F_KhuyenMaiHangTangHang(string ID1 = "")
        {
            InitializeComponent();
            this.strID1 = ID1;
            this.Mode = string.IsNullOrEmpty(ID1) ? Status_Form.Add_New : Status_Form.Xem;
            this.dtInfo = new DataTable();
            this.dtItem = new DataTable();
            this.sf = new FormSearch();
            // Same key that formatgrid passes to SetFormatGrid, so both refer to one saved grid
            // layout.
            this.g.Options.GridName = this.Name + ".g";
        }

        #endregion
        #region Events

        private void S07F_KhuyenMaiHangTangHang_Load(object sender, EventArgs e)
        {
            // Runs before the mode methods so the goods combobox has its data source when values
            // are set into it.
            Setupform(0); //comboBox
            UISetting.aaSet_Control((Control)this);
            if (this.Mode == Status_Form.Add_New)
            {
                NewMode();
            }
            else if (this.Mode == Status_Form.Xem)
            {
                ReadOnlyMode();
            }
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            EditMode(); ;
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // Replaces the current ID with a literal so the reload inside NewMode no longer
            // targets the record on screen; if that load returns no header row, NewMode builds a
            // blank one.
            strID1 = "Nothing";
            NewMode();
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            // Blank grid rows are removed first so they neither satisfy the empty-grid check nor
            // get saved.
            g.aaDeleteRowNull();
            GetDataControl();
            string Error = CheckDataBeforeSave();
            if (Error.Length > 0)
            {
                Views.Msg.Warning(Error);
                return;
            }

            // If Save throws, the exception leaves this handler before SaveMode, so the form keeps
            // its editing mode and buttons.
            Save();
            SaveMode();
            // Captures the ID1 that Save may have generated, so F2 afterwards reloads this record.
            this.strID1 = this.txtID1.Text;
            Views.Msg.SaveOk();

        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                if (Views.Msg.ConfirmDelete(txtID2.Text) == System.Windows.Forms.DialogResult.No)
                    return;
                // F5 is enabled only by ReadOnlyMode and SaveMode, so Mode is Xem or Saved here
                // and the Close below passes FormClosing without a prompt.
                Delete();
                Views.Msg.DeleteOk();
                Close();
            }
            catch (Exception ex)
            {
                Views.Msg.DeleteError(ex);
            }
        }

        private void btnChonNhanh_Click(object sender, EventArgs e)
        {
            try
            {
                // Group and goods code are checked before building the filter, since both are
                // inserted into the Select expression.
                if (this.txtNhomKM.Text.Trim().Length == 0)
                {
                    Views.Msg.Question("Nhóm khuyến mãi không được bỏ trống.", "");
                    this.txtNhomKM.Focus();
                    return;
                }
                if (this.cboMaHang.aaValueCode.ToString().Trim().Length == 0)
                {
                    Views.Msg.Question("Mã hàng không được bỏ trống.", "");
                    this.cboMaHang.Focus();
                    return;
                }

                // Builds a DataTable filter; quotes in the code are doubled for the string
                // literal, the numeric-only group is inserted raw, and Checked gives True/False.
                // Example: code A'B, group 2, checked gives "MaHang = 'A''B' and NhomKM = 2 and
                // Kmai = True"; a match means the line already exists and nothing is added.
                if (this.dtItem.Select("MaHang = '" + this.cboMaHang.aaValueCode.ToString().Replace("'", "''") + "' and NhomKM = " + this.txtNhomKM.Text + " and Kmai = " + this.chkHangKM.Checked.ToString()).Length > 0)
                {
                    return;
                }

                DataRow dr = dtItem.NewRow();

                dr["NhomKM"] = this.txtNhomKM.Text;
                dr["MaHang"] = this.cboMaHang.aaValueCode;
                dr["TenHang"] = this.cboMaHang.aaValueName;
                // New lines always start with quantity 1; the grid allows editing it afterwards.
                dr["SoLuong"] = 1;
                dr["KMai"] = this.chkHangKM.Checked;

                dtItem.Rows.Add(dr);
                // Merging is set again after the add, the same way formatgrid sets it, so equal
                // neighbouring values in a column merge.
                this.g.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
                for (int i = this.g.Cols.Fixed; i <= this.g.Cols.Count - 1; i++)
                {
                    this.g.Cols[i].AllowMerging = true;
                }
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }

        private void txtGhiChu_aaKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter moves focus; it starts editing the first non-fixed cell of the grid.
            if (e.KeyCode != Keys.Return) return;
            g.StartEditing(g.Rows.Fixed, g.Cols.Fixed);
        }

        private void S07F_KhuyenMaiHangTangHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Add_New and Edit ask before closing; Xem and Saved close silently.
            if (this.Mode == Status_Form.Add_New || this.Mode == Status_Form.Edit)
            {
                if (Views.Msg.QuestionClose() == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // Type 1 reloads only the goods list and leaves the dates untouched.
            Setupform(1);
        }

        #endregion

        void Setupform(int Type)
        {
            this.cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa_ThanhPham();
            // Only the first setup (Type 0) goes on to set both dates to today.
            if(Type != 0)
                return;
            DataTable dtThueSuat = new DataTable();
            dtThueSuat = BillDanhMuc.GetCodeName_ThueSuat();
            this.dtpNgayBatDau.Value = DateTime.Now;
            this.dtpNgayKetThuc.Value = DateTime.Now;    
        }

        #region Metohd
        /// <summary>
        /// load một item.
        /// </summary>
        private void LoadOneItem(string ID1, string lang)
        {
            // Refills both tables by ref for the ID and language; Redraw is off while rebinding
            // and formatting so the grid repaints once.
            S07_KhuyenMai.BillKhuyenMai.GetItemKhuyenMaiHangTangHang(ref dtInfo, ref dtItem, ID1, lang);
            g.Redraw = false;
            g.DataSource = dtItem;
            formatgrid();
            g.Redraw = true;
        }

        /// <summary>
        /// Lấy dữ liệu từ control gán vào datarow.
        /// </summary>
        private void GetDataControl()
        {
            //Lấy dữ liệu maintenance Table
            if (dtInfo.Rows.Count > 0)
                drInfo = dtInfo.Rows[0];
            // When dtInfo has rows, row 0 is the target; otherwise the previous drInfo reference
            // is reused.
            DataUtil.GetDataFromControl(ref drInfo, this);
        }

        /// <summary>
        /// lấy dữ liệu từ datarow gán vào control.
        /// </summary>
        private void SetDataControl()
        {
            if (dtInfo.Rows.Count > 0)
                drInfo = dtInfo.Rows[0];
            // Same row choice as GetDataControl, in the opposite direction: row values go into the
            // controls.
            DataUtil.SetDataToControl(drInfo, this);
        }

        /// <summary>
        /// Cho phép gõ vào control
        /// </summary>
        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            this.g.AllowEditing = IsEnable;
            this.g.AllowDelete = IsEnable;
            // Adding rows in the grid stays off in every mode; new lines come only from the
            // quick-pick button.
            this.g.AllowAddNew = false;
        }

        /// <summary>
        /// Reset dữ liệu.
        /// </summary>
        private void RefreshDataControl()
        {
            // Resets only these four fields; the others keep their values until SetDataControl or
            // the ID lookups overwrite them.
            txtTenKM_V.Text = "";
            this.dtpNgayBatDau.Value = DateTime.Now;
            this.dtpNgayKetThuc.Value = DateTime.Now;
            this.txtGhiChu.Text = "";
        }

        /// <summary>
        /// Quản lý các phím chức năng.
        /// </summary>
        /// <param name="Edit">F2</param>
        /// <param name="addNew">F3</param>
        /// <param name="Save">F4</param>
        /// <param name="Del">F5</param>
        /// <param name="Print">F6</param>
        private void EnableButton(bool Edit, bool addNew, bool Save, bool Del, bool Print)
        {
            this.btnF2.Enabled = Edit;
            this.btnF3.Enabled = addNew;
            this.btnF4.Enabled = Save;
            this.btnF5.Enabled = Del;
            UISetting.aaSetPermission((Control)this);
        }

        private void formatgrid()
        {
            try
            {
                // Clears the current row before applying the stored layout named after this form's
                // grid.
                this.g.Row = -1;
                this.g.SetFormatGrid(this.Name + ".g");

                this.g.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
                for (int i = this.g.Cols.Fixed; i <= this.g.Cols.Count - 1; i++)
                {
                    this.g.Cols[i].AllowMerging = true;
                }

            }
            catch (Exception ex)
            {
                Views.Msg.FormatGridError(ex, false);
            }
        }

        #endregion

        #region Action
        /// <summary>
        /// Kiểm tra dữ liệu trước khi lưu.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            // Collects every failure, one per line; an empty result means the data may be saved.
            string text = "";
            const int cte_Focus_txtMaItem = 1;
            const int cte_Focus_txtTenItem = 2;

            // Records only the first failing field; the code box wins over the name box. Example:
            // code and name both empty gives two messages and focus on txtID2.
            int FocusError = 0;
            if ("".Equals(this.txtID2.Text))
            {
                text = text + "Chưa nhập mã khuyến mãi.\r\n";
                if (FocusError == 0)
                    FocusError = cte_Focus_txtMaItem;
            }

            string error = "";
            // The validator fills error, which is appended after the field name.
            if (!this.txtID2.IsValidNhapMa(ref error))
            {
                text = text + "Mã khuyến mãi " + error + "\r\n";
                if (FocusError == 0)
                    FocusError = cte_Focus_txtMaItem;
            }

            if ("".Equals(this.txtTenKM_V.Text))
            {
                text = text + "Chưa nhập tên khuyến mãi.\r\n";
                if (FocusError == 0)
                    FocusError = cte_Focus_txtTenItem;
            }

            // An empty grid adds a message but does not move focus.
            if (dtItem.Rows.Count == 0)
                text = text + "Lưới dữ liệu không có chi tiết.\r\n";

            switch (FocusError)
            {
                case cte_Focus_txtMaItem: txtID2.Focus(); break;
                case cte_Focus_txtTenItem: txtTenKM_V.Focus(); break;
            }
            return text;
        }

        /// <summary>
        /// Lưu một item.
        /// </summary>
        private void GetDataForSave()
        {

            // The header is always stamped as active and as this promotion type before writing.
            dtInfo.Rows[0]["Huy"] = 0;
            dtInfo.Rows[0]["LoaiKMai"] = "KMTangHang";
            foreach (DataRow dr in dtItem.Rows)
            {
                // Deleted rows are skipped because reading or writing their fields throws;
                // detached ones are skipped as well.
                if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                {
                    dr["ID1"] = txtID1.Text;
                    dr["ID2"] = txtID2.Text;
                    dr["Huy"] = 0;
                }
            }
            this.txtGhiChu.Focus();
        }

        #endregion

        #region Xử lý Dữ liệu
        private void Save()
        {
            // ID fetching, both table writes and the counter increments share one transaction; any
            // exception rolls back and is rethrown to the caller.
            Db.ExeNoTran((db) =>
            {
                try
                {
                    db.BeginTransaction();
                    // With sdCT both IDs are generated here; otherwise only ID1 is, and the ID2
                    // typed by the user is kept. In Edit no ID changes.
                    if (Mode == Status_Form.Add_New && sdCT)
                    {
                        txtID1.Text = KMTangHang.GetID1(db);
                        txtID2.Text = KMTangHang.GetID2(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                    }
                    else if (Mode == Status_Form.Add_New && !sdCT)
                    {
                        txtID1.Text = KMTangHang.GetID1(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                    }

                    // Runs after the IDs are set so every detail row receives the final ID1/ID2.
                    GetDataForSave();
                    db.UpdateTable("select * from S07T_KhuyenMai", dtInfo);
                    db.UpdateTable("Select * from S07T_KhuyenMai_TangHang", dtItem);

                    // In Add_New both counters advance whichever branch ran; in Edit neither does.
                    if (Mode == Status_Form.Add_New && sdCT)
                    {
                        KMTangHang.IncreID1(db);
                        KMTangHang.IncreID2(db);
                    }
                    else if (Mode == Status_Form.Add_New && !sdCT)
                    {
                        KMTangHang.IncreID1(db);
                        KMTangHang.IncreID2(db);
                    }

                    db.Commit();
                }
                catch
                {
                    db.Rollback();
                    throw;
                }
            });

        }

        private void Delete()
        {
            Db.ExecTranError((db) =>
            {
                // Detail rows and header are both marked Huy = 1 by ID1, in one transaction,
                // through a parameter rather than string concatenation.
                db.ExecNonQuery("Update S07T_KhuyenMai_TangHang set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S07T_KhuyenMai set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
            });
        }
        #endregion

        #region Chuyen Mode

        private void NewMode()
        {
            // Controls are reset before loading so a missing record leaves blank fields and
            // today's dates.
            RefreshDataControl();
            this.Mode = Status_Form.Add_New;
            dtInfo.Rows.Clear();
            dtItem.Rows.Clear();

            SetEnableControl(true);

            LoadOneItem(this.strID1, this.lg);

            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                // IDs read here come without the transaction; Save reads ID1 again inside it and
                // overwrites this value.
                txtID1.Text = KMTangHang.GetID1();
                txtID2.Text = KMTangHang.GetID2();
                // An empty ID2 suggestion locks the code box and sets sdCT so Save generates the
                // code; otherwise the suggested code stays editable.
                if ("".Equals(this.txtID2.Text))
                {
                    this.txtID2.Enabled = false;
                    this.dtpNgayBatDau.Focus();
                    sdCT = true;
                }
                else
                {
                    this.txtID2.Enabled = true;
                    sdCT = false;
                }
                // The new header row is built from the just-reset control values and added so row
                // 0 exists for Save.
                DataUtil.GetDataFromControl(ref drInfo, this);
                dtInfo.Rows.Add(drInfo);
                EnableButton(false, true, true, false, false);

            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                // A record found under strID1 turns new mode into editing that record.
                this.Mode = Status_Form.Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, true);
                if ("".Equals(this.txtID2.Text))
                {
                    this.txtID2.Enabled = false;
                    this.dtpNgayBatDau.Focus();
                }
                else
                {
                    this.txtID2.Enabled = true;
                    this.txtID2.Focus();
                }
            }
            // Focus always ends on the name box, overriding the earlier Focus calls.
            this.txtTenKM_V.Focus();
            // The creator is set to the current employee in both branches.
            cboMaNVLap.aaValueCode = GlobalRequest.Request.EmpID;
        }

        private void ReadOnlyMode()
        {
            LoadOneItem(strID1, lg);

            // If no header row is found, the controls, buttons and Mode are left unchanged.
            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Xem;
                SetDataControl();
                SetEnableControl(false);
                EnableButton(true, true, false, true, false);
                this.txtID2.Enabled = false;
            }
        }

        private void EditMode()
        {
            this.Mode = Status_Form.Edit;
            // Reloads from the database, discarding any unsaved changes; the code box stays locked
            // while editing.
            LoadOneItem(strID1, lg);
            SetDataControl();
            SetEnableControl(true);
            EnableButton(false, true, true, false, true);
            this.txtID2.Enabled = false;
            this.txtTenKM_V.Focus();
        }

        private void SaveMode()
        {
            this.SetEnableControl(false);
            this.EnableButton(true, true, false, true, true);
            this.txtID2.Enabled = false;
            // Saved locks the controls and lets the form close without a prompt.
            this.Mode = Status_Form.Saved;
        }

        #endregion

    }
}
