namespace S00_DanhMuc
{
    partial class S00F_BK_KhachHang : PrineVo.AdalineFormBangKe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_BK_KhachHang));
            this.chkNV = new PrineVo.AdaCheckBox();
            this.chkNCC = new PrineVo.AdaCheckBox();
            this.chkKH = new PrineVo.AdaCheckBox();
            this.chkSuDung = new PrineVo.AdaCheckBox();
            this.cboNhomKH = new PrineVo.AdalineComboBox();
            this.txtTenKH = new PrineVo.AdaTextBox();
            this.txtMaKH = new PrineVo.AdaTextBox();
            this.btnF7 = new MetroFramework.Controls.MetroLink();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Size = new System.Drawing.Size(1178, 38);
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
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
            this.g.Size = new System.Drawing.Size(1178, 416);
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
            this.pnlFilter.Controls.Add(this.cboNhomKH);
            this.pnlFilter.Controls.Add(this.txtTenKH);
            this.pnlFilter.Controls.Add(this.txtMaKH);
            this.pnlFilter.Controls.Add(this.chkNV);
            this.pnlFilter.Controls.Add(this.chkNCC);
            this.pnlFilter.Controls.Add(this.chkKH);
            this.pnlFilter.Controls.Add(this.chkSuDung);
            this.pnlFilter.Location = new System.Drawing.Point(0, 92);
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
            // 
            // chkNV
            // 
            this.chkNV.aaLabel = "Nhân viên nội bộ";
            this.chkNV.AutoSize = true;
            this.chkNV.BackColor = System.Drawing.Color.White;
            this.chkNV.Checked = true;
            this.chkNV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNV.Location = new System.Drawing.Point(700, 104);
            this.chkNV.Margin = new System.Windows.Forms.Padding(5);
            this.chkNV.Name = "chkNV";
            this.chkNV.Size = new System.Drawing.Size(127, 20);
            this.chkNV.TabIndex = 86;
            this.chkNV.Tag = "N";
            this.chkNV.Text = "Nhân viên nội bộ";
            this.chkNV.UseCustomBackColor = false;
            this.chkNV.UseCustomForeColor = false;
            this.chkNV.UseSelectable = false;
            this.chkNV.UseStyleColors = false;
            this.chkNV.UseVisualStyleBackColor = false;
            // 
            // chkNCC
            // 
            this.chkNCC.aaLabel = "Nhà cung cấp";
            this.chkNCC.AutoSize = true;
            this.chkNCC.BackColor = System.Drawing.Color.White;
            this.chkNCC.Checked = true;
            this.chkNCC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNCC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNCC.Location = new System.Drawing.Point(700, 72);
            this.chkNCC.Margin = new System.Windows.Forms.Padding(5);
            this.chkNCC.Name = "chkNCC";
            this.chkNCC.Size = new System.Drawing.Size(110, 20);
            this.chkNCC.TabIndex = 85;
            this.chkNCC.Tag = "N";
            this.chkNCC.Text = "Nhà cung cấp";
            this.chkNCC.UseCustomBackColor = false;
            this.chkNCC.UseCustomForeColor = false;
            this.chkNCC.UseSelectable = false;
            this.chkNCC.UseStyleColors = false;
            this.chkNCC.UseVisualStyleBackColor = false;
            // 
            // chkKH
            // 
            this.chkKH.aaLabel = "Khách hàng";
            this.chkKH.AutoSize = true;
            this.chkKH.BackColor = System.Drawing.Color.White;
            this.chkKH.Checked = true;
            this.chkKH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKH.Location = new System.Drawing.Point(700, 40);
            this.chkKH.Margin = new System.Windows.Forms.Padding(5);
            this.chkKH.Name = "chkKH";
            this.chkKH.Size = new System.Drawing.Size(97, 20);
            this.chkKH.TabIndex = 84;
            this.chkKH.Tag = "N";
            this.chkKH.Text = "Khách hàng";
            this.chkKH.UseCustomBackColor = false;
            this.chkKH.UseCustomForeColor = false;
            this.chkKH.UseSelectable = false;
            this.chkKH.UseStyleColors = false;
            this.chkKH.UseVisualStyleBackColor = false;
            // 
            // chkSuDung
            // 
            this.chkSuDung.aaLabel = "Có sử dụng";
            this.chkSuDung.AutoSize = true;
            this.chkSuDung.BackColor = System.Drawing.Color.White;
            this.chkSuDung.Checked = true;
            this.chkSuDung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSuDung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSuDung.Location = new System.Drawing.Point(700, 11);
            this.chkSuDung.Margin = new System.Windows.Forms.Padding(5);
            this.chkSuDung.Name = "chkSuDung";
            this.chkSuDung.Size = new System.Drawing.Size(94, 20);
            this.chkSuDung.TabIndex = 83;
            this.chkSuDung.Text = "Có sử dụng";
            this.chkSuDung.ThreeState = true;
            this.chkSuDung.UseCustomBackColor = false;
            this.chkSuDung.UseCustomForeColor = false;
            this.chkSuDung.UseSelectable = false;
            this.chkSuDung.UseStyleColors = false;
            this.chkSuDung.UseVisualStyleBackColor = false;
            this.chkSuDung.CheckStateChanged += new System.EventHandler(this.chkSuDung_CheckStateChanged);
            // 
            // cboNhomKH
            // 
            this.cboNhomKH.aaCodeWidth = 100;
            this.cboNhomKH.aaLabel = "Nhóm đối tác";
            this.cboNhomKH.aaLabelWidth = 100;
            this.cboNhomKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNhomKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomKH.Label = "Nhóm đối tác";
            this.cboNhomKH.Location = new System.Drawing.Point(249, 24);
            this.cboNhomKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNhomKH.Name = "cboNhomKH";
            this.cboNhomKH.Size = new System.Drawing.Size(429, 25);
            this.cboNhomKH.TabIndex = 89;
            // 
            // txtTenKH
            // 
            this.txtTenKH.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenKH.aaErrorMessage = "Required input";
            this.txtTenKH.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenKH.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenKH.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenKH.aaLabel = "Tên đối tác";
            this.txtTenKH.aaMaxLength = 32767;
            this.txtTenKH.aaMultiline = false;
            this.txtTenKH.aaNegative = true;
            this.txtTenKH.aaOnlyNumber = false;
            this.txtTenKH.aaReadOnly = false;
            this.txtTenKH.aaSelectAllFocus = true;
            this.txtTenKH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenKH.aaVisibleText = true;
            this.txtTenKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenKH.BackColor = System.Drawing.Color.White;
            this.txtTenKH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKH.IntValue = 0;
            this.txtTenKH.Label = "Tên đối tác";
            this.txtTenKH.Location = new System.Drawing.Point(249, 93);
            this.txtTenKH.Name = "txtTenKH";
            this.txtTenKH.NumValue = 0D;
            this.txtTenKH.Size = new System.Drawing.Size(429, 28);
            this.txtTenKH.TabIndex = 88;
            this.txtTenKH.Validated += new System.EventHandler(this.txtMaBG_Validated);
            // 
            // txtMaKH
            // 
            this.txtMaKH.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaKH.aaErrorMessage = "Required input";
            this.txtMaKH.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaKH.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaKH.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaKH.aaLabel = "Mã đối tác";
            this.txtMaKH.aaMaxLength = 32767;
            this.txtMaKH.aaMultiline = false;
            this.txtMaKH.aaNegative = true;
            this.txtMaKH.aaOnlyNumber = false;
            this.txtMaKH.aaReadOnly = false;
            this.txtMaKH.aaSelectAllFocus = true;
            this.txtMaKH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaKH.aaVisibleText = true;
            this.txtMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaKH.BackColor = System.Drawing.Color.White;
            this.txtMaKH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaKH.IntValue = 0;
            this.txtMaKH.Label = "Mã đối tác";
            this.txtMaKH.Location = new System.Drawing.Point(249, 58);
            this.txtMaKH.Name = "txtMaKH";
            this.txtMaKH.NumValue = 0D;
            this.txtMaKH.Size = new System.Drawing.Size(429, 28);
            this.txtMaKH.TabIndex = 87;
            this.txtMaKH.Validated += new System.EventHandler(this.txtMaBG_Validated);
            // 
            // btnF7
            // 
            this.btnF7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF7.Image = global::Bill_Modules.Properties.Resources.btnImport;
            this.btnF7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF7.ImageSize = 32;
            this.btnF7.Location = new System.Drawing.Point(416, 6);
            this.btnF7.Name = "btnF7";
            this.btnF7.NoFocusImage = global::Bill_Modules.Properties.Resources.btnImport_NoFocus;
            this.btnF7.Size = new System.Drawing.Size(109, 36);
            this.btnF7.TabIndex = 99;
            this.btnF7.Text = "Nhập dữ liệu";
            this.btnF7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF7.UseSelectable = true;
            this.btnF7.Click += new System.EventHandler(this.btnF7_Click);
            // 
            // S00F_BK_KhachHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1198, 539);
            this.Controls.Add(this.btnF7);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S00F_BK_KhachHang";
            this.Text = "S00F_BK_KhachHang";
            this.aaSaveFormatGrids += new System.EventHandler(this.S00F_BK_KhachHang_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S00F_BK_KhachHang_Load);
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

        private PrineVo.AdaCheckBox chkNV;
        private PrineVo.AdaCheckBox chkNCC;
        private PrineVo.AdaCheckBox chkKH;
        private PrineVo.AdaCheckBox chkSuDung;
        private PrineVo.AdalineComboBox cboNhomKH;
        private PrineVo.AdaTextBox txtTenKH;
        private PrineVo.AdaTextBox txtMaKH;
        private MetroFramework.Controls.MetroLink btnF7;
    }
}
