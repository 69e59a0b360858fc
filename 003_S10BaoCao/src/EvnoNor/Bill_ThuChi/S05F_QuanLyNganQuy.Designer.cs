namespace EvnoNor.Bill_ThuChi
{
    partial class S05F_QuanLyNganQuy
    {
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
            this.txtID2 = new PrineVo.AdaTextBox();
            this.dtpNgayHT = new PrineVo.AdaDateTimePicker();
            this.dtpNgayLap = new PrineVo.AdaDateTimePicker();
            this.txtID1 = new PrineVo.AdaTextBox();
            this.cboChiTuNganQuy = new PrineVo.AdalineComboBox();
            this.cboChiDenNganQuy = new PrineVo.AdalineComboBox();
            this.txtLyDo = new PrineVo.AdaTextBox();
            this.txtTienNganQuy = new PrineVo.AdaTextBox();
            this.txtSoTienChi = new PrineVo.AdaTextBox();
            this.chkKhoaSo = new PrineVo.AdaCheckBox();
            this.cboMaNV = new PrineVo.AdalineComboBox();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(652, 6);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(717, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(389, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(482, 6);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(564, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(275, 6);
            this.btnRefresh.Visible = false;
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(791, 1);
            // 
            // txtID2
            // 
            this.txtID2.aaAllowNull = false;
            this.txtID2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID2.aaLabel = "Mã phiếu";
            this.txtID2.aaLabelWidth = 120;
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
            this.txtID2.Location = new System.Drawing.Point(76, 66);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0D;
            this.txtID2.Size = new System.Drawing.Size(618, 24);
            this.txtID2.TabIndex = 0;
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
            this.dtpNgayHT.Location = new System.Drawing.Point(466, 89);
            this.dtpNgayHT.Name = "dtpNgayHT";
            this.dtpNgayHT.ReadOnly = false;
            this.dtpNgayHT.Size = new System.Drawing.Size(228, 24);
            this.dtpNgayHT.TabIndex = 2;
            this.dtpNgayHT.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHT.aaDateSelected += new PrineVo.AdaDateTimePicker.aaDateSelectedHandler(this.dtpNgayHT_aaDateSelected);
            // 
            // dtpNgayLap
            // 
            this.dtpNgayLap.aaErrorMessage = "Required input";
            this.dtpNgayLap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayLap.aaLabel = "Ngày lập";
            this.dtpNgayLap.aaLabelWidth = 120;
            this.dtpNgayLap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 8, 2, 0, 0, 0, 0), new System.DateTime(2012, 8, 2, 0, 0, 0, 0));
            this.dtpNgayLap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLap.aaVisibleText = true;
            this.dtpNgayLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayLap.BackColor = System.Drawing.Color.White;
            this.dtpNgayLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayLap.Label = "Ngày lập";
            this.dtpNgayLap.Location = new System.Drawing.Point(76, 89);
            this.dtpNgayLap.Name = "dtpNgayLap";
            this.dtpNgayLap.ReadOnly = false;
            this.dtpNgayLap.Size = new System.Drawing.Size(280, 24);
            this.dtpNgayLap.TabIndex = 1;
            this.dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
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
            this.txtID1.Location = new System.Drawing.Point(76, 315);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.Size = new System.Drawing.Size(250, 24);
            this.txtID1.TabIndex = 74;
            this.txtID1.TabStop = false;
            this.txtID1.Visible = false;
            // 
            // cboChiTuNganQuy
            // 
            this.cboChiTuNganQuy.aaCodeWidth = 160;
            this.cboChiTuNganQuy.aaLabel = "Chi từ ngân quỹ";
            this.cboChiTuNganQuy.aaLabelWidth = 120;
            this.cboChiTuNganQuy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboChiTuNganQuy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboChiTuNganQuy.Label = "Chi từ ngân quỹ";
            this.cboChiTuNganQuy.Location = new System.Drawing.Point(75, 135);
            this.cboChiTuNganQuy.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboChiTuNganQuy.Name = "cboChiTuNganQuy";
            this.cboChiTuNganQuy.Size = new System.Drawing.Size(619, 25);
            this.cboChiTuNganQuy.TabIndex = 4;
            this.cboChiTuNganQuy.aaItemChanged += new System.EventHandler(this.cboChiTuNganQuy_aaItemChanged);
            // 
            // cboChiDenNganQuy
            // 
            this.cboChiDenNganQuy.aaCodeWidth = 160;
            this.cboChiDenNganQuy.aaLabel = "Chi đến ngân quỹ";
            this.cboChiDenNganQuy.aaLabelWidth = 120;
            this.cboChiDenNganQuy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboChiDenNganQuy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboChiDenNganQuy.Label = "Chi đến ngân quỹ";
            this.cboChiDenNganQuy.Location = new System.Drawing.Point(75, 181);
            this.cboChiDenNganQuy.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboChiDenNganQuy.Name = "cboChiDenNganQuy";
            this.cboChiDenNganQuy.Size = new System.Drawing.Size(619, 25);
            this.cboChiDenNganQuy.TabIndex = 6;
            // 
            // txtLyDo
            // 
            this.txtLyDo.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLyDo.aaErrorMessage = "Required input";
            this.txtLyDo.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtLyDo.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLyDo.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtLyDo.aaLabel = "Lý do chi";
            this.txtLyDo.aaLabelWidth = 120;
            this.txtLyDo.aaMaxLength = 32767;
            this.txtLyDo.aaMultiline = true;
            this.txtLyDo.aaNegative = true;
            this.txtLyDo.aaOnlyNumber = false;
            this.txtLyDo.aaReadOnly = false;
            this.txtLyDo.aaSelectAllFocus = true;
            this.txtLyDo.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLyDo.aaVisibleText = true;
            this.txtLyDo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtLyDo.BackColor = System.Drawing.Color.White;
            this.txtLyDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLyDo.IntValue = 0;
            this.txtLyDo.Label = "Lý do chi";
            this.txtLyDo.Location = new System.Drawing.Point(76, 227);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.NumValue = 0D;
            this.txtLyDo.Size = new System.Drawing.Size(618, 82);
            this.txtLyDo.TabIndex = 8;
            // 
            // txtTienNganQuy
            // 
            this.txtTienNganQuy.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienNganQuy.aaErrorMessage = "Required input";
            this.txtTienNganQuy.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienNganQuy.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienNganQuy.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienNganQuy.aaLabel = "Tiền ngân quỹ";
            this.txtTienNganQuy.aaLabelWidth = 120;
            this.txtTienNganQuy.aaMaxLength = 20;
            this.txtTienNganQuy.aaMultiline = false;
            this.txtTienNganQuy.aaNegative = true;
            this.txtTienNganQuy.aaOnlyNumber = true;
            this.txtTienNganQuy.aaReadOnly = true;
            this.txtTienNganQuy.aaSelectAllFocus = true;
            this.txtTienNganQuy.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienNganQuy.aaVisibleText = true;
            this.txtTienNganQuy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienNganQuy.BackColor = System.Drawing.Color.White;
            this.txtTienNganQuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienNganQuy.IntValue = 0;
            this.txtTienNganQuy.Label = "Tiền ngân quỹ";
            this.txtTienNganQuy.Location = new System.Drawing.Point(76, 158);
            this.txtTienNganQuy.Name = "txtTienNganQuy";
            this.txtTienNganQuy.NumValue = 0D;
            this.txtTienNganQuy.Size = new System.Drawing.Size(618, 24);
            this.txtTienNganQuy.TabIndex = 5;
            this.txtTienNganQuy.Tag = "";
            // 
            // txtSoTienChi
            // 
            this.txtSoTienChi.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoTienChi.aaErrorMessage = "Required input";
            this.txtSoTienChi.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoTienChi.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoTienChi.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoTienChi.aaLabel = "Số tiền chi";
            this.txtSoTienChi.aaLabelWidth = 120;
            this.txtSoTienChi.aaMaxLength = 20;
            this.txtSoTienChi.aaMultiline = false;
            this.txtSoTienChi.aaNegative = true;
            this.txtSoTienChi.aaOnlyNumber = true;
            this.txtSoTienChi.aaReadOnly = false;
            this.txtSoTienChi.aaSelectAllFocus = true;
            this.txtSoTienChi.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoTienChi.aaVisibleText = true;
            this.txtSoTienChi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoTienChi.BackColor = System.Drawing.Color.White;
            this.txtSoTienChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoTienChi.IntValue = 0;
            this.txtSoTienChi.Label = "Số tiền chi";
            this.txtSoTienChi.Location = new System.Drawing.Point(76, 204);
            this.txtSoTienChi.Name = "txtSoTienChi";
            this.txtSoTienChi.NumValue = 0D;
            this.txtSoTienChi.Size = new System.Drawing.Size(618, 24);
            this.txtSoTienChi.TabIndex = 7;
            this.txtSoTienChi.Tag = "";
            // 
            // chkKhoaSo
            // 
            this.chkKhoaSo.aaLabel = "Khóa sổ chứng từ";
            this.chkKhoaSo.AutoSize = true;
            this.chkKhoaSo.BackColor = System.Drawing.Color.White;
            this.chkKhoaSo.Enabled = false;
            this.chkKhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKhoaSo.Location = new System.Drawing.Point(566, 315);
            this.chkKhoaSo.Margin = new System.Windows.Forms.Padding(4);
            this.chkKhoaSo.Name = "chkKhoaSo";
            this.chkKhoaSo.Size = new System.Drawing.Size(128, 20);
            this.chkKhoaSo.TabIndex = 163;
            this.chkKhoaSo.Text = "Khóa sổ chứng từ";
            this.chkKhoaSo.UseCustomBackColor = false;
            this.chkKhoaSo.UseCustomForeColor = false;
            this.chkKhoaSo.UseSelectable = false;
            this.chkKhoaSo.UseStyleColors = false;
            this.chkKhoaSo.UseVisualStyleBackColor = false;
            this.chkKhoaSo.CheckedChanged += new System.EventHandler(this.chkKhoaSo_CheckedChanged);
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 160;
            this.cboMaNV.aaLabel = "NV lập phiếu";
            this.cboMaNV.aaLabelWidth = 120;
            this.cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNV.Label = "NV lập phiếu";
            this.cboMaNV.Location = new System.Drawing.Point(75, 112);
            this.cboMaNV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(619, 25);
            this.cboMaNV.TabIndex = 3;
            // 
            // S05F_QuanLyNganQuy
            // 
            this.ClientSize = new System.Drawing.Size(788, 346);
            this.Controls.Add(this.cboMaNV);
            this.Controls.Add(this.chkKhoaSo);
            this.Controls.Add(this.txtSoTienChi);
            this.Controls.Add(this.txtTienNganQuy);
            this.Controls.Add(this.txtLyDo);
            this.Controls.Add(this.cboChiDenNganQuy);
            this.Controls.Add(this.cboChiTuNganQuy);
            this.Controls.Add(this.txtID1);
            this.Controls.Add(this.txtID2);
            this.Controls.Add(this.dtpNgayHT);
            this.Controls.Add(this.dtpNgayLap);
            this.MaximizeBox = false;
            this.Name = "S05F_QuanLyNganQuy";
            this.Text = "QUẢN LÝ NGÂN QUỸ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S05F_PhieuThuTien_FormClosing);
            this.Load += new System.EventHandler(this.S05F_PhieuThuTien_Load);
            this.Controls.SetChildIndex(this.dtpNgayLap, 0);
            this.Controls.SetChildIndex(this.dtpNgayHT, 0);
            this.Controls.SetChildIndex(this.txtID2, 0);
            this.Controls.SetChildIndex(this.txtID1, 0);
            this.Controls.SetChildIndex(this.cboChiTuNganQuy, 0);
            this.Controls.SetChildIndex(this.cboChiDenNganQuy, 0);
            this.Controls.SetChildIndex(this.txtLyDo, 0);
            this.Controls.SetChildIndex(this.txtTienNganQuy, 0);
            this.Controls.SetChildIndex(this.txtSoTienChi, 0);
            this.Controls.SetChildIndex(this.chkKhoaSo, 0);
            this.Controls.SetChildIndex(this.cboMaNV, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PrineVo.AdaTextBox txtID2;
        private PrineVo.AdaDateTimePicker dtpNgayHT;
        private PrineVo.AdaDateTimePicker dtpNgayLap;
        private PrineVo.AdaTextBox txtID1;
        private PrineVo.AdalineComboBox cboChiTuNganQuy;
        private PrineVo.AdalineComboBox cboChiDenNganQuy;
        private PrineVo.AdaTextBox txtLyDo;
        private PrineVo.AdaTextBox txtTienNganQuy;
        private PrineVo.AdaTextBox txtSoTienChi;
        private PrineVo.AdaCheckBox chkKhoaSo;
        private PrineVo.AdalineComboBox cboMaNV;
    }
}
