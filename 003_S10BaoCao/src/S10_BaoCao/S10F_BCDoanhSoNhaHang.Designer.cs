namespace S10_BaoCao
{
    partial class S10F_BCDoanhSoNhaHang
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BCDoanhSoNhaHang));
            this.cboPhutDen = new System.Windows.Forms.ComboBox();
            this.cboGioDen = new System.Windows.Forms.ComboBox();
            this.cboPhutTu = new System.Windows.Forms.ComboBox();
            this.cboGioTu = new System.Windows.Forms.ComboBox();
            this.chkTimKiemTheoGio = new System.Windows.Forms.CheckBox();
            this.cboNVPhucVu = new PrineVo.AdalineComboBox();
            this.cboMaNV = new PrineVo.AdalineComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radNVLapPhieu = new System.Windows.Forms.RadioButton();
            this.radNVPhucVu = new System.Windows.Forms.RadioButton();
            this.radKhuVuc = new System.Windows.Forms.RadioButton();
            this.radHinhThucTT = new System.Windows.Forms.RadioButton();
            this.radKhachHang = new System.Windows.Forms.RadioButton();
            this.chkKhachLe = new System.Windows.Forms.CheckBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            this.pnlFilter.Controls.Add(this.chkKhachLe);
            this.pnlFilter.Controls.Add(this.groupBox1);
            this.pnlFilter.Controls.Add(this.cboNVPhucVu);
            this.pnlFilter.Controls.Add(this.cboMaNV);
            this.pnlFilter.Controls.Add(this.cboPhutDen);
            this.pnlFilter.Controls.Add(this.cboGioDen);
            this.pnlFilter.Controls.Add(this.cboPhutTu);
            this.pnlFilter.Controls.Add(this.cboGioTu);
            this.pnlFilter.Controls.Add(this.chkTimKiemTheoGio);
            this.pnlFilter.Location = new System.Drawing.Point(0, 93);
            this.pnlFilter.ShowBorderBottom = true;
            this.pnlFilter.ShowBorderLeft = true;
            this.pnlFilter.ShowBorderRight = true;
            this.pnlFilter.ShowBorderTop = true;
            // 
            // txtTimKiem
            // 
            // 
            // 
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
            // cboPhutDen
            // 
            this.cboPhutDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutDen.FormattingEnabled = true;
            this.cboPhutDen.Location = new System.Drawing.Point(85, 89);
            this.cboPhutDen.Name = "cboPhutDen";
            this.cboPhutDen.Size = new System.Drawing.Size(59, 24);
            this.cboPhutDen.TabIndex = 128;
            // 
            // cboGioDen
            // 
            this.cboGioDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioDen.FormattingEnabled = true;
            this.cboGioDen.Location = new System.Drawing.Point(16, 88);
            this.cboGioDen.Name = "cboGioDen";
            this.cboGioDen.Size = new System.Drawing.Size(63, 24);
            this.cboGioDen.TabIndex = 127;
            // 
            // cboPhutTu
            // 
            this.cboPhutTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhutTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboPhutTu.FormattingEnabled = true;
            this.cboPhutTu.Location = new System.Drawing.Point(85, 58);
            this.cboPhutTu.Name = "cboPhutTu";
            this.cboPhutTu.Size = new System.Drawing.Size(59, 24);
            this.cboPhutTu.TabIndex = 126;
            // 
            // cboGioTu
            // 
            this.cboGioTu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGioTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboGioTu.FormattingEnabled = true;
            this.cboGioTu.Location = new System.Drawing.Point(16, 58);
            this.cboGioTu.Name = "cboGioTu";
            this.cboGioTu.Size = new System.Drawing.Size(63, 24);
            this.cboGioTu.TabIndex = 125;
            // 
            // chkTimKiemTheoGio
            // 
            this.chkTimKiemTheoGio.AutoSize = true;
            this.chkTimKiemTheoGio.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkTimKiemTheoGio.Location = new System.Drawing.Point(16, 33);
            this.chkTimKiemTheoGio.Name = "chkTimKiemTheoGio";
            this.chkTimKiemTheoGio.Size = new System.Drawing.Size(132, 20);
            this.chkTimKiemTheoGio.TabIndex = 129;
            this.chkTimKiemTheoGio.Text = "Tìm kiếm theo giờ";
            this.chkTimKiemTheoGio.UseVisualStyleBackColor = true;
            this.chkTimKiemTheoGio.CheckedChanged += new System.EventHandler(this.chkTimKiemTheoGio_CheckedChanged);
            // 
            // cboNVPhucVu
            // 
            this.cboNVPhucVu.aaCodeWidth = 100;
            this.cboNVPhucVu.aaLabel = "NV phục vụ";
            this.cboNVPhucVu.aaLabelWidth = 100;
            this.cboNVPhucVu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNVPhucVu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNVPhucVu.Label = "NV phục vụ";
            this.cboNVPhucVu.Location = new System.Drawing.Point(159, 58);
            this.cboNVPhucVu.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboNVPhucVu.Name = "cboNVPhucVu";
            this.cboNVPhucVu.Size = new System.Drawing.Size(430, 25);
            this.cboNVPhucVu.TabIndex = 133;
            this.cboNVPhucVu.Visible = false;
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 100;
            this.cboMaNV.aaLabel = "NV bán hàng";
            this.cboMaNV.aaLabelWidth = 100;
            this.cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNV.Label = "NV bán hàng";
            this.cboMaNV.Location = new System.Drawing.Point(159, 85);
            this.cboMaNV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(430, 25);
            this.cboMaNV.TabIndex = 130;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radNVLapPhieu);
            this.groupBox1.Controls.Add(this.radNVPhucVu);
            this.groupBox1.Controls.Add(this.radKhuVuc);
            this.groupBox1.Controls.Add(this.radHinhThucTT);
            this.groupBox1.Controls.Add(this.radKhachHang);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox1.Location = new System.Drawing.Point(595, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 123);
            this.groupBox1.TabIndex = 134;
            this.groupBox1.TabStop = false;
            // 
            // radNVLapPhieu
            // 
            this.radNVLapPhieu.AutoSize = true;
            this.radNVLapPhieu.Location = new System.Drawing.Point(6, 101);
            this.radNVLapPhieu.Name = "radNVLapPhieu";
            this.radNVLapPhieu.Size = new System.Drawing.Size(209, 20);
            this.radNVLapPhieu.TabIndex = 0;
            this.radNVLapPhieu.Text = "Nhóm theo nhân viên lập phiếu";
            this.radNVLapPhieu.UseVisualStyleBackColor = true;
            // 
            // radNVPhucVu
            // 
            this.radNVPhucVu.AutoSize = true;
            this.radNVPhucVu.Location = new System.Drawing.Point(6, 78);
            this.radNVPhucVu.Name = "radNVPhucVu";
            this.radNVPhucVu.Size = new System.Drawing.Size(200, 20);
            this.radNVPhucVu.TabIndex = 0;
            this.radNVPhucVu.Text = "Nhóm theo nhân viên phục vụ";
            this.radNVPhucVu.UseVisualStyleBackColor = true;
            // 
            // radKhuVuc
            // 
            this.radKhuVuc.AutoSize = true;
            this.radKhuVuc.Location = new System.Drawing.Point(6, 56);
            this.radKhuVuc.Name = "radKhuVuc";
            this.radKhuVuc.Size = new System.Drawing.Size(139, 20);
            this.radKhuVuc.TabIndex = 0;
            this.radKhuVuc.Text = "Nhóm theo khu vực";
            this.radKhuVuc.UseVisualStyleBackColor = true;
            // 
            // radHinhThucTT
            // 
            this.radHinhThucTT.AutoSize = true;
            this.radHinhThucTT.Location = new System.Drawing.Point(6, 34);
            this.radHinhThucTT.Name = "radHinhThucTT";
            this.radHinhThucTT.Size = new System.Drawing.Size(209, 20);
            this.radHinhThucTT.TabIndex = 0;
            this.radHinhThucTT.Text = "Nhóm theo hình thức thanh toán";
            this.radHinhThucTT.UseVisualStyleBackColor = true;
            // 
            // radKhachHang
            // 
            this.radKhachHang.AutoSize = true;
            this.radKhachHang.Checked = true;
            this.radKhachHang.Location = new System.Drawing.Point(6, 12);
            this.radKhachHang.Name = "radKhachHang";
            this.radKhachHang.Size = new System.Drawing.Size(164, 20);
            this.radKhachHang.TabIndex = 0;
            this.radKhachHang.TabStop = true;
            this.radKhachHang.Text = "Nhóm theo Khách hàng";
            this.radKhachHang.UseVisualStyleBackColor = true;
            // 
            // chkKhachLe
            // 
            this.chkKhachLe.AutoSize = true;
            this.chkKhachLe.Checked = true;
            this.chkKhachLe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKhachLe.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkKhachLe.Location = new System.Drawing.Point(511, 27);
            this.chkKhachLe.Name = "chkKhachLe";
            this.chkKhachLe.Size = new System.Drawing.Size(78, 20);
            this.chkKhachLe.TabIndex = 135;
            this.chkKhachLe.Text = "Khách lẻ";
            this.chkKhachLe.UseVisualStyleBackColor = true;
            // 
            // S10F_BCDoanhSoNhaHang
            // 
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Name = "S10F_BCDoanhSoNhaHang";
            this.Text = "S10F_BCDoanhSoNhaHang";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BCDoanhSoNhaHang_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BCDoanhSoNhaHang_Load);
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
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboPhutDen;
        private System.Windows.Forms.ComboBox cboGioDen;
        private System.Windows.Forms.ComboBox cboPhutTu;
        private System.Windows.Forms.ComboBox cboGioTu;
        private System.Windows.Forms.CheckBox chkTimKiemTheoGio;
        private PrineVo.AdalineComboBox cboNVPhucVu;
        private PrineVo.AdalineComboBox cboMaNV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radKhachHang;
        private System.Windows.Forms.RadioButton radHinhThucTT;
        private System.Windows.Forms.RadioButton radKhuVuc;
        private System.Windows.Forms.RadioButton radNVPhucVu;
        private System.Windows.Forms.RadioButton radNVLapPhieu;
        private System.Windows.Forms.CheckBox chkKhachLe;
    }
}
