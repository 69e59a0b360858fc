namespace S01_Kho
{
    partial class S01F_BK_PhieuXuatKho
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S01F_BK_PhieuXuatKho));
            this.cboNhomHang = new PrineVo.AdalineComboBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.cboMaNV = new PrineVo.AdalineComboBox();
            this.txtMaPhieu = new PrineVo.AdaTextBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Size = new System.Drawing.Size(1196, 38);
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
            this.g.Size = new System.Drawing.Size(1196, 363);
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
            this.pnlFilter.Controls.Add(this.cboNhomHang);
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Controls.Add(this.cboMaKho);
            this.pnlFilter.Controls.Add(this.cboMaNV);
            this.pnlFilter.Controls.Add(this.txtMaPhieu);
            this.pnlFilter.Location = new System.Drawing.Point(0, 89);
            // 
            // txtTimKiem
            // 
            // 
            // txtTimKiem.CustomButton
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
            // cboNhomHang
            // 
            this.cboNhomHang.aaCodeWidth = 100;
            this.cboNhomHang.aaLabel = "Nhóm hàng";
            this.cboNhomHang.aaLabelWidth = 100;
            this.cboNhomHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNhomHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomHang.Location = new System.Drawing.Point(213, 92);
            this.cboNhomHang.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNhomHang.Name = "cboNhomHang";
            this.cboNhomHang.Size = new System.Drawing.Size(472, 25);
            this.cboNhomHang.TabIndex = 91;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hoá";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaHang.Location = new System.Drawing.Point(213, 118);
            this.cboMaHang.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(472, 25);
            this.cboMaHang.TabIndex = 92;
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Kho nhập";
            this.cboMaKho.aaLabelWidth = 100;
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKho.Location = new System.Drawing.Point(213, 63);
            this.cboMaKho.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(472, 25);
            this.cboMaKho.TabIndex = 90;
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 100;
            this.cboMaNV.aaLabel = "NV lập phiếu";
            this.cboMaNV.aaLabelWidth = 100;
            this.cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNV.Location = new System.Drawing.Point(213, 36);
            this.cboMaNV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(472, 25);
            this.cboMaNV.TabIndex = 89;
            // 
            // txtMaPhieu
            // 
            this.txtMaPhieu.aaAcceptNextControl = true;
            this.txtMaPhieu.aaAllowNull = true;
            this.txtMaPhieu.aaBorderLine = false;
            this.txtMaPhieu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaPhieu.aaCharNotNull = "*";
            this.txtMaPhieu.aaErrorMessage = "Required input";
            this.txtMaPhieu.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaPhieu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaPhieu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaPhieu.aaLabel = "Mã phiếu";
            this.txtMaPhieu.aaLabelSize = 10;
            this.txtMaPhieu.aaLabelWidth = 100;
            this.txtMaPhieu.aaMaxLength = 32767;
            this.txtMaPhieu.aaMultiline = false;
            this.txtMaPhieu.aaNegative = true;
            this.txtMaPhieu.aaOnlyNumber = false;
            this.txtMaPhieu.aaReadOnly = false;
            this.txtMaPhieu.aaSelectAllFocus = true;
            this.txtMaPhieu.Text = "";
            this.txtMaPhieu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaPhieu.aaVisibleText = true;
            this.txtMaPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaPhieu.BackColor = System.Drawing.Color.White;
            this.txtMaPhieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaPhieu.Location = new System.Drawing.Point(214, 10);
            this.txtMaPhieu.Name = "txtMaPhieu";
            this.txtMaPhieu.NumValue = 0D;
            this.txtMaPhieu.Size = new System.Drawing.Size(471, 28);
            this.txtMaPhieu.TabIndex = 88;
            // 
            // S01F_BK_PhieuXuatKho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S01F_BK_PhieuXuatKho";
            this.Text = "S01F_BK_PhieuXuatKho";
            this.aaSaveFormatGrids += new System.EventHandler(this.S01F_BK_PhieuXuatKho_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S04F_BK_HoaDonBanSi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF8, 0);
            this.Controls.SetChildIndex(this.pnlToolbar, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnMoRong, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private PrineVo.AdalineComboBox cboNhomHang;
        private PrineVo.AdalineComboBox cboMaHang;
        private PrineVo.AdalineComboBox cboMaKho;
        private PrineVo.AdalineComboBox cboMaNV;
        private PrineVo.AdaTextBox txtMaPhieu;
    }
}
