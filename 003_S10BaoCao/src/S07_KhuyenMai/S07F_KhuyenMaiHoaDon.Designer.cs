namespace S07_KhuyenMai {
    public partial class S07F_KhuyenMaiHoaDon : PrineVo.AdalineFormEdit {

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S07F_KhuyenMaiHoaDon));
            this.txtID1 = new PrineVo.AdaTextBox();
            this.dtpNgayBatDau = new PrineVo.AdaDateTimePicker();
            this.txtTenKM_V = new PrineVo.AdaTextBox();
            this.dtpNgayKetThuc = new PrineVo.AdaDateTimePicker();
            this.txtID2 = new PrineVo.AdaTextBox();
            this.txtGhiChu = new PrineVo.AdaTextBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.chkKetThuc = new PrineVo.AdaCheckBox();
            this.g = new PrineVo.AdaGrid();
            this.grpRight = new System.Windows.Forms.GroupBox();
            this.grpLeft = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.grpRight.SuspendLayout();
            this.grpLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(746, 6);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(811, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(505, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(594, 6);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(670, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(405, 5);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(885, 1);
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
            this.txtID1.Location = new System.Drawing.Point(164, 64);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = ((double)(0));
            this.txtID1.Size = new System.Drawing.Size(198, 24);
            this.txtID1.TabIndex = 156;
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
            this.dtpNgayBatDau.Location = new System.Drawing.Point(11, 62);
            this.dtpNgayBatDau.Name = "dtpNgayBatDau";
            this.dtpNgayBatDau.Size = new System.Drawing.Size(193, 23);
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
            this.txtTenKM_V.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenKM_V.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenKM_V.BackColor = System.Drawing.Color.White;
            this.txtTenKM_V.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKM_V.IntValue = 0;
            this.txtTenKM_V.Label = "Tên K.Mãi";
            this.txtTenKM_V.Location = new System.Drawing.Point(11, 39);
            this.txtTenKM_V.Name = "txtTenKM_V";
            this.txtTenKM_V.NumValue = ((double)(0));
            this.txtTenKM_V.Size = new System.Drawing.Size(417, 24);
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
            this.dtpNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpNgayKetThuc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayKetThuc.BackColor = System.Drawing.Color.White;
            this.dtpNgayKetThuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayKetThuc.Label = "Hết ngày";
            this.dtpNgayKetThuc.Location = new System.Drawing.Point(244, 62);
            this.dtpNgayKetThuc.Name = "dtpNgayKetThuc";
            this.dtpNgayKetThuc.Size = new System.Drawing.Size(184, 23);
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
            this.txtID2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = System.Drawing.Color.White;
            this.txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã K.Mãi";
            this.txtID2.Location = new System.Drawing.Point(11, 14);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = ((double)(0));
            this.txtID2.Size = new System.Drawing.Size(417, 24);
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
            this.txtGhiChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGhiChu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = System.Drawing.Color.White;
            this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Diễn giải";
            this.txtGhiChu.Location = new System.Drawing.Point(5, 39);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = ((double)(0));
            this.txtGhiChu.Size = new System.Drawing.Size(433, 23);
            this.txtGhiChu.TabIndex = 1;
            this.txtGhiChu.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtGhiChu_aaKeyDown);
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 150;
            this.cboMaNVLap.aaLabel = "NV lập";
            this.cboMaNVLap.aaLabelWidth = 75;
            this.cboMaNVLap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Enabled = false;
            this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Label = "NV lập";
            this.cboMaNVLap.Location = new System.Drawing.Point(4, 16);
            this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(434, 24);
            this.cboMaNVLap.TabIndex = 0;
            // 
            // chkKetThuc
            // 
            this.chkKetThuc.aaLabel = "Kết thúc";
            this.chkKetThuc.AutoSize = true;
            this.chkKetThuc.BackColor = System.Drawing.Color.White;
            this.chkKetThuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKetThuc.Location = new System.Drawing.Point(84, 66);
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
            this.g.aaColNotNull = "TuGiaTri,DenGiaTri";
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticDrag;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 145);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowIfNeeded;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(879, 284);
            this.g.TabIndex = 2;
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            // 
            // grpRight
            // 
            this.grpRight.Controls.Add(this.txtGhiChu);
            this.grpRight.Controls.Add(this.cboMaNVLap);
            this.grpRight.Controls.Add(this.chkKetThuc);
            this.grpRight.Controls.Add(this.txtID1);
            this.grpRight.Location = new System.Drawing.Point(438, 49);
            this.grpRight.Name = "grpRight";
            this.grpRight.Size = new System.Drawing.Size(442, 90);
            this.grpRight.TabIndex = 157;
            this.grpRight.TabStop = false;
            // 
            // grpLeft
            // 
            this.grpLeft.Controls.Add(this.dtpNgayBatDau);
            this.grpLeft.Controls.Add(this.txtTenKM_V);
            this.grpLeft.Controls.Add(this.txtID2);
            this.grpLeft.Controls.Add(this.dtpNgayKetThuc);
            this.grpLeft.Location = new System.Drawing.Point(4, 49);
            this.grpLeft.Name = "grpLeft";
            this.grpLeft.Size = new System.Drawing.Size(432, 90);
            this.grpLeft.TabIndex = 158;
            this.grpLeft.TabStop = false;
            // 
            // S07F_KhuyenMaiHoaDon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(882, 432);
            this.Controls.Add(this.grpLeft);
            this.Controls.Add(this.grpRight);
            this.Controls.Add(this.g);
            this.Name = "S07F_KhuyenMaiHoaDon";
            this.Text = "CHIẾT KHẤU THEO HÓA ĐƠN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S07F_KhuyenMaiHoaDon_FormClosing);
            this.Load += new System.EventHandler(this.S07F_KhuyenMaiHoaDon_Load);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.grpRight, 0);
            this.Controls.SetChildIndex(this.grpLeft, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.grpRight.ResumeLayout(false);
            this.grpRight.PerformLayout();
            this.grpLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private PrineVo.AdaTextBox txtID1;
        private PrineVo.AdaDateTimePicker dtpNgayBatDau;
        private PrineVo.AdaTextBox txtTenKM_V;
        private PrineVo.AdaDateTimePicker dtpNgayKetThuc;
        private PrineVo.AdaTextBox txtID2;
        private PrineVo.AdaTextBox txtGhiChu;
        private PrineVo.AdalineComboBox cboMaNVLap;
        private PrineVo.AdaCheckBox chkKetThuc;
        private PrineVo.AdaGrid g;
        private System.Windows.Forms.GroupBox grpRight;
        private System.Windows.Forms.GroupBox grpLeft;
    }
}
