using PrineVo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace S07_KhuyenMai
{
    partial class S07F_KhuyenMaiMaHang
    {
        private AdaTextBox txtID1;
        private AdaDateTimePicker dtpNgayBatDau;
        private AdaTextBox txtTenKM_V;
        private AdaDateTimePicker dtpNgayKetThuc;
        private AdaTextBox txtID2;
        private AdaTextBox txtGhiChu;
        private AdalineComboBox cboMaNVLap;
        private AdaCheckBox chkKetThuc;
        private AdaGrid g;
        private GroupBox grpLeft;
        private GroupBox grpRight;
        private AdalineComboBox cboNhomHang;
        private AdaTextBox txtCK;
        private AdaTextBox txtTienCK;

        private void InitializeComponent()
        {
            this.txtID1 = new AdaTextBox();
            this.dtpNgayBatDau = new AdaDateTimePicker();
            this.txtTenKM_V = new AdaTextBox();
            this.dtpNgayKetThuc = new AdaDateTimePicker();
            this.txtID2 = new AdaTextBox();
            this.txtGhiChu = new AdaTextBox();
            this.cboMaNVLap = new AdalineComboBox();
            this.chkKetThuc = new AdaCheckBox();
            this.g = new AdaGrid();
            this.cboNhomHang = new AdalineComboBox();
            this.btnChonNhanh = new Button();
            this.txtTienCK = new AdaTextBox();
            this.txtCK = new AdaTextBox();
            this.grpLeft = new GroupBox();
            this.grpRight = new GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.grpLeft.SuspendLayout();
            this.grpRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new Point(798, 6);
            this.btnF4.Click += new EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new Point(863, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new Point(594, 6);
            this.btnF3.Click += new EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new Point(669, 6);
            this.btnF2.Click += new EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new Point(733, 6);
            this.btnF5.Click += new EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(506, 6);
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new Size(937, 1);
            // 
            // txtID1
            // 
            this.txtID1.aaCharacterCasing = CharacterCasing.Normal;
            this.txtID1.aaErrorMessage = "Required input";
            this.txtID1.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtID1.aaForeColor = SystemColors.WindowText;
            this.txtID1.aaForeColorLabel = Color.Black;
            this.txtID1.aaLabel = "Mã phiếu(ẩn)";
            this.txtID1.aaLabelWidth = 90;
            this.txtID1.aaMaxLength = 32767;
            this.txtID1.aaMultiline = false;
            this.txtID1.aaNegative = true;
            this.txtID1.aaOnlyNumber = false;
            this.txtID1.aaReadOnly = false;
            this.txtID1.aaSelectAllFocus = true;
            this.txtID1.aaTextAlign = HorizontalAlignment.Left;
            this.txtID1.aaVisibleText = true;
            this.txtID1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtID1.BackColor = Color.FromArgb(228, 237, 247);
            this.txtID1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Mã phiếu(ẩn)";
            this.txtID1.Location = new Point(529, 306);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.Size = new Size(198, 24);
            this.txtID1.TabIndex = 164;
            this.txtID1.TabStop = false;
            this.txtID1.Tag = "l";
            this.txtID1.Visible = false;
            // 
            // dtpNgayBatDau
            // 
            this.dtpNgayBatDau.aaErrorMessage = "Required input";
            this.dtpNgayBatDau.aaForeColorLabel = Color.Black;
            this.dtpNgayBatDau.aaLabel = "Ngày bắt đầu";
            this.dtpNgayBatDau.aaLabelWidth = 90;
            this.dtpNgayBatDau.aaSeSelectionRange = new SelectionRange(new DateTime(2015, 7, 19, 0, 0, 0, 0), new DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpNgayBatDau.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayBatDau.aaVisibleText = true;
            this.dtpNgayBatDau.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayBatDau.BackColor = Color.White;
            this.dtpNgayBatDau.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayBatDau.Label = "Ngày bắt đầu";
            this.dtpNgayBatDau.Location = new Point(9, 63);
            this.dtpNgayBatDau.Name = "dtpNgayBatDau";
            this.dtpNgayBatDau.Size = new Size(209, 24);
            this.dtpNgayBatDau.TabIndex = 2;
            this.dtpNgayBatDau.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtTenKM_V
            // 
            this.txtTenKM_V.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTenKM_V.aaErrorMessage = "Required input";
            this.txtTenKM_V.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTenKM_V.aaForeColor = SystemColors.WindowText;
            this.txtTenKM_V.aaForeColorLabel = Color.Black;
            this.txtTenKM_V.aaLabel = "Tên K.Mãi";
            this.txtTenKM_V.aaLabelWidth = 90;
            this.txtTenKM_V.aaMaxLength = 32767;
            this.txtTenKM_V.aaMultiline = false;
            this.txtTenKM_V.aaNegative = true;
            this.txtTenKM_V.aaOnlyNumber = false;
            this.txtTenKM_V.aaReadOnly = false;
            this.txtTenKM_V.aaSelectAllFocus = true;
            this.txtTenKM_V.aaTextAlign = HorizontalAlignment.Left;
            this.txtTenKM_V.aaVisibleText = true;
            this.txtTenKM_V.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtTenKM_V.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTenKM_V.BackColor = Color.White;
            this.txtTenKM_V.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKM_V.IntValue = 0;
            this.txtTenKM_V.Label = "Tên K.Mãi";
            this.txtTenKM_V.Location = new Point(9, 40);
            this.txtTenKM_V.Name = "txtTenKM_V";
            this.txtTenKM_V.NumValue = 0D;
            this.txtTenKM_V.Size = new Size(465, 24);
            this.txtTenKM_V.TabIndex = 1;
            // 
            // dtpNgayKetThuc
            // 
            this.dtpNgayKetThuc.aaErrorMessage = "Required input";
            this.dtpNgayKetThuc.aaForeColorLabel = Color.Black;
            this.dtpNgayKetThuc.aaLabel = "Hết ngày";
            this.dtpNgayKetThuc.aaLabelWidth = 70;
            this.dtpNgayKetThuc.aaSeSelectionRange = new SelectionRange(new DateTime(2015, 7, 19, 0, 0, 0, 0), new DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpNgayKetThuc.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayKetThuc.aaVisibleText = true;
            this.dtpNgayKetThuc.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.dtpNgayKetThuc.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayKetThuc.BackColor = Color.White;
            this.dtpNgayKetThuc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayKetThuc.Label = "Hết ngày";
            this.dtpNgayKetThuc.Location = new Point(290, 63);
            this.dtpNgayKetThuc.Name = "dtpNgayKetThuc";
            this.dtpNgayKetThuc.Size = new Size(184, 24);
            this.dtpNgayKetThuc.TabIndex = 3;
            this.dtpNgayKetThuc.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtID2
            // 
            this.txtID2.aaCharacterCasing = CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtID2.aaForeColor = SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = Color.Black;
            this.txtID2.aaLabel = "Mã K.Mãi";
            this.txtID2.aaLabelWidth = 90;
            this.txtID2.aaMaxLength = 32767;
            this.txtID2.aaMultiline = false;
            this.txtID2.aaNegative = true;
            this.txtID2.aaOnlyNumber = false;
            this.txtID2.aaReadOnly = false;
            this.txtID2.aaSelectAllFocus = true;
            this.txtID2.aaTextAlign = HorizontalAlignment.Left;
            this.txtID2.aaVisibleText = true;
            this.txtID2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtID2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = Color.White;
            this.txtID2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã K.Mãi";
            this.txtID2.Location = new Point(9, 17);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0D;
            this.txtID2.Size = new Size(465, 24);
            this.txtID2.TabIndex = 0;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.aaCharacterCasing = CharacterCasing.Normal;
            this.txtGhiChu.aaErrorMessage = "Required input";
            this.txtGhiChu.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.aaForeColor = SystemColors.WindowText;
            this.txtGhiChu.aaForeColorLabel = Color.Black;
            this.txtGhiChu.aaLabel = "Diễn giải";
            this.txtGhiChu.aaLabelWidth = 75;
            this.txtGhiChu.aaMaxLength = 32767;
            this.txtGhiChu.aaMultiline = false;
            this.txtGhiChu.aaNegative = true;
            this.txtGhiChu.aaOnlyNumber = false;
            this.txtGhiChu.aaReadOnly = false;
            this.txtGhiChu.aaSelectAllFocus = true;
            this.txtGhiChu.aaTextAlign = HorizontalAlignment.Left;
            this.txtGhiChu.aaVisibleText = true;
            this.txtGhiChu.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtGhiChu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = Color.White;
            this.txtGhiChu.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Diễn giải";
            this.txtGhiChu.Location = new Point(8, 36);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = 0D;
            this.txtGhiChu.Size = new Size(416, 24);
            this.txtGhiChu.TabIndex = 1;
            this.txtGhiChu.aaKeyDown += new AdaTextBox.aaKeyDownHandler(this.txtGhiChu_aaKeyDown);
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 100;
            this.cboMaNVLap.aaLabel = "NV lập";
            this.cboMaNVLap.aaLabelWidth = 75;
            this.cboMaNVLap.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.cboMaNVLap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Enabled = false;
            this.cboMaNVLap.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Label = "NV lập";
            this.cboMaNVLap.Location = new Point(7, 13);
            this.cboMaNVLap.Margin = new Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new Size(417, 24);
            this.cboMaNVLap.TabIndex = 0;
            // 
            // chkKetThuc
            // 
            this.chkKetThuc.aaLabel = "Kết thúc";
            this.chkKetThuc.AutoSize = true;
            this.chkKetThuc.BackColor = Color.White;
            this.chkKetThuc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkKetThuc.Location = new Point(297, 87);
            this.chkKetThuc.Margin = new Padding(4);
            this.chkKetThuc.Name = "chkKetThuc";
            this.chkKetThuc.Size = new Size(73, 20);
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
            this.g.aaColNotNull = "MaHang";
            this.g.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new Point(6, 174);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new Size(925, 256);
            this.g.TabIndex = 2;
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            this.g.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.g_KeyDownEdit);
            // 
            // cboNhomHang
            // 
            this.cboNhomHang.aaCodeWidth = 120;
            this.cboNhomHang.aaLabel = "Nhóm hàng";
            this.cboNhomHang.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.cboNhomHang.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboNhomHang.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomHang.Label = "Nhóm hàng";
            this.cboNhomHang.Location = new Point(8, 86);
            this.cboNhomHang.Margin = new Padding(5, 5, 7, 5);
            this.cboNhomHang.Name = "cboNhomHang";
            this.cboNhomHang.Size = new Size(466, 24);
            this.cboNhomHang.TabIndex = 167;
            this.cboNhomHang.Tag = "N";
            // 
            // btnChonNhanh
            // 
            this.btnChonNhanh.Location = new Point(83, 86);
            this.btnChonNhanh.Name = "btnChonNhanh";
            this.btnChonNhanh.Size = new Size(88, 25);
            this.btnChonNhanh.TabIndex = 171;
            this.btnChonNhanh.Text = "Chọn nhanh";
            this.btnChonNhanh.UseVisualStyleBackColor = true;
            this.btnChonNhanh.Click += new EventHandler(this.btnChonNhanh_Click);
            // 
            // txtTienCK
            // 
            this.txtTienCK.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTienCK.aaErrorMessage = "Required input";
            this.txtTienCK.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtTienCK.aaForeColor = SystemColors.WindowText;
            this.txtTienCK.aaForeColorLabel = Color.Black;
            this.txtTienCK.aaLabel = "Tiền CK";
            this.txtTienCK.aaLabelWidth = 60;
            this.txtTienCK.aaMaxLength = 20;
            this.txtTienCK.aaMultiline = false;
            this.txtTienCK.aaNegative = true;
            this.txtTienCK.aaOnlyNumber = true;
            this.txtTienCK.aaReadOnly = false;
            this.txtTienCK.aaSelectAllFocus = true;
            this.txtTienCK.aaTextAlign = HorizontalAlignment.Right;
            this.txtTienCK.aaVisibleText = true;
            this.txtTienCK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTienCK.BackColor = Color.White;
            this.txtTienCK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTienCK.IntValue = 0;
            this.txtTienCK.Label = "Tiền CK";
            this.txtTienCK.Location = new Point(233, 60);
            this.txtTienCK.Name = "txtTienCK";
            this.txtTienCK.NumValue = 0D;
            this.txtTienCK.Size = new Size(190, 24);
            this.txtTienCK.TabIndex = 170;
            this.txtTienCK.Tag = "N";
            // 
            // txtCK
            // 
            this.txtCK.aaCharacterCasing = CharacterCasing.Normal;
            this.txtCK.aaErrorMessage = "Required input";
            this.txtCK.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtCK.aaForeColor = SystemColors.WindowText;
            this.txtCK.aaForeColorLabel = Color.Black;
            this.txtCK.aaLabel = "%CK";
            this.txtCK.aaLabelWidth = 40;
            this.txtCK.aaMaxLength = 20;
            this.txtCK.aaMultiline = false;
            this.txtCK.aaNegative = true;
            this.txtCK.aaOnlyNumber = true;
            this.txtCK.aaReadOnly = false;
            this.txtCK.aaSelectAllFocus = true;
            this.txtCK.aaTextAlign = HorizontalAlignment.Right;
            this.txtCK.aaVisibleText = true;
            this.txtCK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtCK.BackColor = Color.White;
            this.txtCK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCK.IntValue = 0;
            this.txtCK.Label = "%CK";
            this.txtCK.Location = new Point(43, 60);
            this.txtCK.Name = "txtCK";
            this.txtCK.NumValue = 0D;
            this.txtCK.Size = new Size(140, 24);
            this.txtCK.TabIndex = 169;
            this.txtCK.Tag = "N";
            // 
            // grpLeft
            // 
            this.grpLeft.Controls.Add(this.cboNhomHang);
            this.grpLeft.Controls.Add(this.dtpNgayBatDau);
            this.grpLeft.Controls.Add(this.txtTenKM_V);
            this.grpLeft.Controls.Add(this.txtID2);
            this.grpLeft.Controls.Add(this.dtpNgayKetThuc);
            this.grpLeft.Location = new Point(4, 50);
            this.grpLeft.Name = "grpLeft";
            this.grpLeft.Size = new Size(480, 118);
            this.grpLeft.TabIndex = 167;
            this.grpLeft.TabStop = false;
            // 
            // grpRight
            // 
            this.grpRight.Controls.Add(this.btnChonNhanh);
            this.grpRight.Controls.Add(this.txtGhiChu);
            this.grpRight.Controls.Add(this.txtTienCK);
            this.grpRight.Controls.Add(this.chkKetThuc);
            this.grpRight.Controls.Add(this.txtCK);
            this.grpRight.Controls.Add(this.cboMaNVLap);
            this.grpRight.Location = new Point(488, 50);
            this.grpRight.Name = "grpRight";
            this.grpRight.Size = new Size(430, 118);
            this.grpRight.TabIndex = 168;
            this.grpRight.TabStop = false;
            // 
            // S07F_KhuyenMaiMaHang
            // 
            this.ClientSize = new Size(934, 432);
            this.Controls.Add(this.txtID1);
            this.Controls.Add(this.grpRight);
            this.Controls.Add(this.grpLeft);
            this.Controls.Add(this.g);
            this.Name = "S07F_KhuyenMaiMaHang";
            this.Text = "KHUYẾN MÃI THEO HÀNG HÓA";
            this.FormClosing += new FormClosingEventHandler(this.S07F_KhuyenMaiMaHang_FormClosing);
            this.Load += new EventHandler(this.S07F_KhuyenMaiMaHang_Load);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.grpLeft, 0);
            this.Controls.SetChildIndex(this.grpRight, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.Controls.SetChildIndex(this.txtID1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.grpLeft.ResumeLayout(false);
            this.grpRight.ResumeLayout(false);
            this.grpRight.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
