namespace S10_BaoCao
{
    partial class S10F_BC_BanHangNhomTheoKH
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_BanHangNhomTheoKH));
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.cboNVLapPhieu = new PrineVo.AdalineComboBox();
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.cboPhutDen = new System.Windows.Forms.ComboBox();
            this.cboGioDen = new System.Windows.Forms.ComboBox();
            this.cboPhutTu = new System.Windows.Forms.ComboBox();
            this.cboGioTu = new System.Windows.Forms.ComboBox();
            this.chkTimKiemTheoGio = new System.Windows.Forms.CheckBox();
            this.cboNhomKH = new PrineVo.AdalineComboBox();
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
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // btnF8
            // 
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // 
            // btnF2
            // 
            this.btnF2.Visible = false;
            // 
            // btnF3
            // 
            this.btnF3.Visible = false;
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            // 
            // btnF5
            // 
            this.btnF5.Visible = false;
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
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Controls.Add(this.cboNVLapPhieu);
            this.pnlFilter.Controls.Add(this.cboMaKho);
            this.pnlFilter.Controls.Add(this.cboPhutDen);
            this.pnlFilter.Controls.Add(this.cboGioDen);
            this.pnlFilter.Controls.Add(this.cboPhutTu);
            this.pnlFilter.Controls.Add(this.cboGioTu);
            this.pnlFilter.Controls.Add(this.chkTimKiemTheoGio);
            this.pnlFilter.Location = new System.Drawing.Point(0, 94);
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
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Location = new System.Drawing.Point(369, 36);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 123;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hóa";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaHang.Location = new System.Drawing.Point(369, 108);
            this.cboMaHang.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(451, 25);
            this.cboMaHang.TabIndex = 121;
            // 
            // cboNVLapPhieu
            // 
            this.cboNVLapPhieu.aaCodeWidth = 100;
            this.cboNVLapPhieu.aaLabel = "NV lập phiếu";
            this.cboNVLapPhieu.aaLabelWidth = 100;
            this.cboNVLapPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNVLapPhieu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNVLapPhieu.Location = new System.Drawing.Point(369, 60);
            this.cboNVLapPhieu.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNVLapPhieu.Name = "cboNVLapPhieu";
            this.cboNVLapPhieu.Size = new System.Drawing.Size(451, 25);
            this.cboNVLapPhieu.TabIndex = 122;
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Kho hàng";
            this.cboMaKho.aaLabelWidth = 100;
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKho.Location = new System.Drawing.Point(369, 84);
            this.cboMaKho.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(451, 25);
            this.cboMaKho.TabIndex = 120;
            // 
            // cboPhutDen
            // 
            this.cboPhutDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutDen.FormattingEnabled = true;
            this.cboPhutDen.Location = new System.Drawing.Point(229, 68);
            this.cboPhutDen.Name = "cboPhutDen";
            this.cboPhutDen.Size = new System.Drawing.Size(59, 24);
            this.cboPhutDen.TabIndex = 118;
            // 
            // cboGioDen
            // 
            this.cboGioDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioDen.FormattingEnabled = true;
            this.cboGioDen.Location = new System.Drawing.Point(160, 67);
            this.cboGioDen.Name = "cboGioDen";
            this.cboGioDen.Size = new System.Drawing.Size(63, 24);
            this.cboGioDen.TabIndex = 117;
            // 
            // cboPhutTu
            // 
            this.cboPhutTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutTu.FormattingEnabled = true;
            this.cboPhutTu.Location = new System.Drawing.Point(229, 37);
            this.cboPhutTu.Name = "cboPhutTu";
            this.cboPhutTu.Size = new System.Drawing.Size(59, 24);
            this.cboPhutTu.TabIndex = 116;
            // 
            // cboGioTu
            // 
            this.cboGioTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioTu.FormattingEnabled = true;
            this.cboGioTu.Location = new System.Drawing.Point(160, 37);
            this.cboGioTu.Name = "cboGioTu";
            this.cboGioTu.Size = new System.Drawing.Size(63, 24);
            this.cboGioTu.TabIndex = 115;
            // 
            // chkTimKiemTheoGio
            // 
            this.chkTimKiemTheoGio.AutoSize = true;
            this.chkTimKiemTheoGio.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTimKiemTheoGio.Location = new System.Drawing.Point(160, 12);
            this.chkTimKiemTheoGio.Name = "chkTimKiemTheoGio";
            this.chkTimKiemTheoGio.Size = new System.Drawing.Size(123, 19);
            this.chkTimKiemTheoGio.TabIndex = 119;
            this.chkTimKiemTheoGio.Text = "Tìm kiếm theo giờ";
            this.chkTimKiemTheoGio.UseVisualStyleBackColor = true;
            this.chkTimKiemTheoGio.CheckedChanged += new System.EventHandler(this.chkTimKiemTheoGio_CheckedChanged);
            // 
            // cboNhomKH
            // 
            this.cboNhomKH.aaCodeWidth = 100;
            this.cboNhomKH.aaLabel = "Nhóm KH";
            this.cboNhomKH.aaLabelWidth = 100;
            this.cboNhomKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNhomKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomKH.Location = new System.Drawing.Point(369, 12);
            this.cboNhomKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNhomKH.Name = "cboNhomKH";
            this.cboNhomKH.Size = new System.Drawing.Size(451, 25);
            this.cboNhomKH.TabIndex = 123;
            // 
            // S10F_BC_BanHangNhomTheoKH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_BanHangNhomTheoKH";
            this.Text = "S10F_BC_BanHangNhomTheoKH";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_BanHangNhomTheoKH_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_BanHangNhomTheoKH_Load);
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
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PrineVo.AdalineComboBox cboNhomKH;
        private PrineVo.AdalineComboBox cboMaKH;
        private PrineVo.AdalineComboBox cboMaHang;
        private PrineVo.AdalineComboBox cboNVLapPhieu;
        private PrineVo.AdalineComboBox cboMaKho;
        private System.Windows.Forms.ComboBox cboPhutDen;
        private System.Windows.Forms.ComboBox cboGioDen;
        private System.Windows.Forms.ComboBox cboPhutTu;
        private System.Windows.Forms.ComboBox cboGioTu;
        private System.Windows.Forms.CheckBox chkTimKiemTheoGio;
    }
}
