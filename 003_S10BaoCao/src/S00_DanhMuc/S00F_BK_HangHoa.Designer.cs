namespace S00_DanhMuc
{
    partial class S00F_BK_HangHoa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_BK_HangHoa));
            this.chkNVL = new PrineVo.AdaCheckBox();
            this.chkHangHoa = new PrineVo.AdaCheckBox();
            this.chkThanhPham = new PrineVo.AdaCheckBox();
            this.chkSuDung = new PrineVo.AdaCheckBox();
            this.txtMaHang = new PrineVo.AdaTextBox();
            this.cboNhomHang = new PrineVo.AdalineComboBox();
            this.txtTenHang = new PrineVo.AdaTextBox();
            this.btnF7 = new MetroFramework.Controls.MetroLink();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Size = new System.Drawing.Size(1186, 38);
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Visible = false;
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
            this.g.Location = new System.Drawing.Point(10, 88);
            this.g.Rows.DefaultSize = 20;
            this.g.Size = new System.Drawing.Size(1186, 416);
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // btnF5
            // 
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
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
            this.pnlFilter.Controls.Add(this.txtMaHang);
            this.pnlFilter.Controls.Add(this.cboNhomHang);
            this.pnlFilter.Controls.Add(this.txtTenHang);
            this.pnlFilter.Controls.Add(this.chkSuDung);
            this.pnlFilter.Controls.Add(this.chkNVL);
            this.pnlFilter.Controls.Add(this.chkHangHoa);
            this.pnlFilter.Controls.Add(this.chkThanhPham);
            this.pnlFilter.Location = new System.Drawing.Point(0, 94);
            this.pnlFilter.Size = new System.Drawing.Size(1167, 183);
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
            this.txtTimKiem.Location = new System.Drawing.Point(116, 3);
            // 
            // chkNVL
            // 
            this.chkNVL.aaLabel = "Nguyên vật liệu";
            this.chkNVL.BackColor = System.Drawing.Color.White;
            this.chkNVL.Checked = true;
            this.chkNVL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNVL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNVL.Location = new System.Drawing.Point(666, 70);
            this.chkNVL.Margin = new System.Windows.Forms.Padding(5);
            this.chkNVL.Name = "chkNVL";
            this.chkNVL.Size = new System.Drawing.Size(141, 28);
            this.chkNVL.TabIndex = 20;
            this.chkNVL.Text = "Nguyên vật liệu";
            this.chkNVL.UseCustomBackColor = false;
            this.chkNVL.UseCustomForeColor = false;
            this.chkNVL.UseSelectable = false;
            this.chkNVL.UseStyleColors = false;
            this.chkNVL.UseVisualStyleBackColor = false;
            // 
            // chkHangHoa
            // 
            this.chkHangHoa.aaLabel = "Hàng hoá";
            this.chkHangHoa.BackColor = System.Drawing.Color.White;
            this.chkHangHoa.Checked = true;
            this.chkHangHoa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHangHoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHangHoa.Location = new System.Drawing.Point(666, 41);
            this.chkHangHoa.Margin = new System.Windows.Forms.Padding(5);
            this.chkHangHoa.Name = "chkHangHoa";
            this.chkHangHoa.Size = new System.Drawing.Size(121, 28);
            this.chkHangHoa.TabIndex = 19;
            this.chkHangHoa.Text = "Hàng hoá";
            this.chkHangHoa.UseCustomBackColor = false;
            this.chkHangHoa.UseCustomForeColor = false;
            this.chkHangHoa.UseSelectable = false;
            this.chkHangHoa.UseStyleColors = false;
            this.chkHangHoa.UseVisualStyleBackColor = false;
            // 
            // chkThanhPham
            // 
            this.chkThanhPham.aaLabel = "Thành phẩm";
            this.chkThanhPham.BackColor = System.Drawing.Color.White;
            this.chkThanhPham.Checked = true;
            this.chkThanhPham.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThanhPham.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkThanhPham.Location = new System.Drawing.Point(666, 12);
            this.chkThanhPham.Margin = new System.Windows.Forms.Padding(5);
            this.chkThanhPham.Name = "chkThanhPham";
            this.chkThanhPham.Size = new System.Drawing.Size(141, 28);
            this.chkThanhPham.TabIndex = 18;
            this.chkThanhPham.Text = "Thành phẩm";
            this.chkThanhPham.UseCustomBackColor = false;
            this.chkThanhPham.UseCustomForeColor = false;
            this.chkThanhPham.UseSelectable = false;
            this.chkThanhPham.UseStyleColors = false;
            this.chkThanhPham.UseVisualStyleBackColor = false;
            // 
            // chkSuDung
            // 
            this.chkSuDung.aaLabel = "Còn sử dụng";
            this.chkSuDung.AutoSize = true;
            this.chkSuDung.BackColor = System.Drawing.Color.White;
            this.chkSuDung.Checked = true;
            this.chkSuDung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSuDung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSuDung.Location = new System.Drawing.Point(666, 99);
            this.chkSuDung.Margin = new System.Windows.Forms.Padding(5);
            this.chkSuDung.Name = "chkSuDung";
            this.chkSuDung.Size = new System.Drawing.Size(101, 20);
            this.chkSuDung.TabIndex = 86;
            this.chkSuDung.Text = "Còn sử dụng";
            this.chkSuDung.ThreeState = true;
            this.chkSuDung.UseCustomBackColor = false;
            this.chkSuDung.UseCustomForeColor = false;
            this.chkSuDung.UseSelectable = false;
            this.chkSuDung.UseStyleColors = false;
            this.chkSuDung.UseVisualStyleBackColor = false;
            this.chkSuDung.CheckStateChanged += new System.EventHandler(this.chkSuDung_CheckStateChanged);
            // 
            // txtMaHang
            // 
            this.txtMaHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaHang.aaErrorMessage = "Required input";
            this.txtMaHang.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaHang.aaLabel = "Mã hàng hoá";
            this.txtMaHang.aaMaxLength = 32767;
            this.txtMaHang.aaMultiline = false;
            this.txtMaHang.aaNegative = true;
            this.txtMaHang.aaOnlyNumber = false;
            this.txtMaHang.aaReadOnly = false;
            this.txtMaHang.aaSelectAllFocus = true;
            this.txtMaHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaHang.aaVisibleText = true;
            this.txtMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaHang.BackColor = System.Drawing.Color.White;
            this.txtMaHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaHang.IntValue = 0;
            this.txtMaHang.Label = "Mã hàng hoá";
            this.txtMaHang.Location = new System.Drawing.Point(158, 24);
            this.txtMaHang.Name = "txtMaHang";
            this.txtMaHang.NumValue = 0D;
            this.txtMaHang.Size = new System.Drawing.Size(447, 28);
            this.txtMaHang.TabIndex = 87;
            // 
            // cboNhomHang
            // 
            this.cboNhomHang.aaCodeWidth = 100;
            this.cboNhomHang.aaLabel = "Nhóm hàng";
            this.cboNhomHang.aaLabelWidth = 100;
            this.cboNhomHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNhomHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomHang.Label = "Nhóm hàng";
            this.cboNhomHang.Location = new System.Drawing.Point(158, 90);
            this.cboNhomHang.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNhomHang.Name = "cboNhomHang";
            this.cboNhomHang.Size = new System.Drawing.Size(446, 25);
            this.cboNhomHang.TabIndex = 89;
            // 
            // txtTenHang
            // 
            this.txtTenHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenHang.aaErrorMessage = "Required input";
            this.txtTenHang.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenHang.aaLabel = "Tên hàng";
            this.txtTenHang.aaMaxLength = 32767;
            this.txtTenHang.aaMultiline = false;
            this.txtTenHang.aaNegative = true;
            this.txtTenHang.aaOnlyNumber = false;
            this.txtTenHang.aaReadOnly = false;
            this.txtTenHang.aaSelectAllFocus = true;
            this.txtTenHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenHang.aaVisibleText = true;
            this.txtTenHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenHang.BackColor = System.Drawing.Color.White;
            this.txtTenHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenHang.IntValue = 0;
            this.txtTenHang.Label = "Tên hàng";
            this.txtTenHang.Location = new System.Drawing.Point(158, 59);
            this.txtTenHang.Name = "txtTenHang";
            this.txtTenHang.NumValue = 0D;
            this.txtTenHang.Size = new System.Drawing.Size(446, 28);
            this.txtTenHang.TabIndex = 88;
            // 
            // btnF7
            // 
            this.btnF7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF7.Image = global::Bill_Modules.Properties.Resources.btnImport;
            this.btnF7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF7.ImageSize = 32;
            this.btnF7.Location = new System.Drawing.Point(422, 7);
            this.btnF7.Name = "btnF7";
            this.btnF7.NoFocusImage = global::Bill_Modules.Properties.Resources.btnImport_NoFocus;
            this.btnF7.Size = new System.Drawing.Size(109, 36);
            this.btnF7.TabIndex = 90;
            this.btnF7.Text = "Nhập dữ liệu";
            this.btnF7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF7.UseSelectable = true;
            this.btnF7.Click += new System.EventHandler(this.btnF7_Click);
            // 
            // S00F_BK_HangHoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 539);
            this.Controls.Add(this.btnF7);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S00F_BK_HangHoa";
            this.Text = "S00F_BK_HangHoa";
            this.aaSaveFormatGrids += new System.EventHandler(this.S00F_BK_HangHoa_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S00F_BK_HangHoa_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PrineVo.AdaCheckBox chkNVL;
        private PrineVo.AdaCheckBox chkHangHoa;
        private PrineVo.AdaCheckBox chkThanhPham;
        private PrineVo.AdaCheckBox chkSuDung;
        private PrineVo.AdaTextBox txtMaHang;
        private PrineVo.AdalineComboBox cboNhomHang;
        private PrineVo.AdaTextBox txtTenHang;
        private MetroFramework.Controls.MetroLink btnF7;
    }
}
