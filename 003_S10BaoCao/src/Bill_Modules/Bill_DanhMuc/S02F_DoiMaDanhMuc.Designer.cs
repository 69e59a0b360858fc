namespace Bill_Modules.Bill_DanhMuc
{
    partial class S02F_DoiMaDanhMuc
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
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.radHangHoa = new System.Windows.Forms.RadioButton();
            this.radKhachHang = new System.Windows.Forms.RadioButton();
            this.radNhomHang = new System.Windows.Forms.RadioButton();
            this.radNhomKH = new System.Windows.Forms.RadioButton();
            this.radKho = new System.Windows.Forms.RadioButton();
            this.radKhuVuc = new System.Windows.Forms.RadioButton();
            this.radBoPhan = new System.Windows.Forms.RadioButton();
            this.radChiPhi = new System.Windows.Forms.RadioButton();
            this.cboMaCu = new PrineVo.AdalineComboBox();
            this.txtMaMoi = new PrineVo.AdaTextBox();
            this.grpOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Text = "Đổi mã";
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.radHangHoa);
            this.grpOption.Controls.Add(this.radKhachHang);
            this.grpOption.Controls.Add(this.radNhomHang);
            this.grpOption.Controls.Add(this.radNhomKH);
            this.grpOption.Controls.Add(this.radKho);
            this.grpOption.Controls.Add(this.radKhuVuc);
            this.grpOption.Controls.Add(this.radBoPhan);
            this.grpOption.Controls.Add(this.radChiPhi);
            this.grpOption.Location = new System.Drawing.Point(6, 56);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(757, 80);
            this.grpOption.TabIndex = 0;
            this.grpOption.TabStop = false;
            this.grpOption.Text = "Danh mục cần đổi mã";
            // 
            // radHangHoa
            // 
            this.radHangHoa.Checked = true;
            this.radHangHoa.AutoSize = true;
            this.radHangHoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radHangHoa.Location = new System.Drawing.Point(10, 22);
            this.radHangHoa.Name = "radHangHoa";
            this.radHangHoa.TabIndex = 0;
            this.radHangHoa.TabStop = true;
            this.radHangHoa.Text = "Hàng hóa";
            this.radHangHoa.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radKhachHang
            // 
            this.radKhachHang.AutoSize = true;
            this.radKhachHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radKhachHang.Location = new System.Drawing.Point(150, 22);
            this.radKhachHang.Name = "radKhachHang";
            this.radKhachHang.TabIndex = 1;
            this.radKhachHang.Text = "Khách hàng / NCC / Nhân viên";
            this.radKhachHang.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radNhomHang
            // 
            this.radNhomHang.AutoSize = true;
            this.radNhomHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radNhomHang.Location = new System.Drawing.Point(390, 22);
            this.radNhomHang.Name = "radNhomHang";
            this.radNhomHang.TabIndex = 2;
            this.radNhomHang.Text = "Nhóm hàng";
            this.radNhomHang.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radNhomKH
            // 
            this.radNhomKH.AutoSize = true;
            this.radNhomKH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radNhomKH.Location = new System.Drawing.Point(540, 22);
            this.radNhomKH.Name = "radNhomKH";
            this.radNhomKH.TabIndex = 3;
            this.radNhomKH.Text = "Nhóm khách hàng";
            this.radNhomKH.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radKho
            // 
            this.radKho.AutoSize = true;
            this.radKho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radKho.Location = new System.Drawing.Point(10, 50);
            this.radKho.Name = "radKho";
            this.radKho.TabIndex = 4;
            this.radKho.Text = "Kho hàng";
            this.radKho.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radKhuVuc
            // 
            this.radKhuVuc.AutoSize = true;
            this.radKhuVuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radKhuVuc.Location = new System.Drawing.Point(150, 50);
            this.radKhuVuc.Name = "radKhuVuc";
            this.radKhuVuc.TabIndex = 5;
            this.radKhuVuc.Text = "Khu vực";
            this.radKhuVuc.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radBoPhan
            // 
            this.radBoPhan.AutoSize = true;
            this.radBoPhan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radBoPhan.Location = new System.Drawing.Point(390, 50);
            this.radBoPhan.Name = "radBoPhan";
            this.radBoPhan.TabIndex = 6;
            this.radBoPhan.Text = "Bộ phận";
            this.radBoPhan.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radChiPhi
            // 
            this.radChiPhi.AutoSize = true;
            this.radChiPhi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radChiPhi.Location = new System.Drawing.Point(540, 50);
            this.radChiPhi.Name = "radChiPhi";
            this.radChiPhi.TabIndex = 7;
            this.radChiPhi.Text = "Chi phí";
            this.radChiPhi.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // cboMaCu
            // 
            this.cboMaCu.aaCodeWidth = 150;
            this.cboMaCu.aaLabel = "Mã cũ";
            this.cboMaCu.aaLabelWidth = 120;
            this.cboMaCu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaCu.Location = new System.Drawing.Point(18, 150);
            this.cboMaCu.Name = "cboMaCu";
            this.cboMaCu.Size = new System.Drawing.Size(717, 25);
            this.cboMaCu.TabIndex = 1;
            // 
            // txtMaMoi
            // 
            this.txtMaMoi.aaAllowNull = false;
            this.txtMaMoi.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaMoi.aaLabel = "Mã mới";
            this.txtMaMoi.aaLabelWidth = 120;
            this.txtMaMoi.aaMaxLength = 50;
            this.txtMaMoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtMaMoi.Location = new System.Drawing.Point(18, 180);
            this.txtMaMoi.Name = "txtMaMoi";
            this.txtMaMoi.Size = new System.Drawing.Size(367, 24);
            this.txtMaMoi.TabIndex = 2;
            // 
            // S02F_DoiMaDanhMuc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(770, 220);
            this.Controls.Add(this.txtMaMoi);
            this.Controls.Add(this.cboMaCu);
            this.Controls.Add(this.grpOption);
            this.MaximizeBox = false;
            this.Name = "S02F_DoiMaDanhMuc";
            this.Text = "ĐỔI MÃ DANH MỤC";
            this.Load += new System.EventHandler(this.S02F_DoiMaDanhMuc_Load);
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.RadioButton radHangHoa;
        private System.Windows.Forms.RadioButton radKhachHang;
        private System.Windows.Forms.RadioButton radNhomHang;
        private System.Windows.Forms.RadioButton radNhomKH;
        private System.Windows.Forms.RadioButton radKho;
        private System.Windows.Forms.RadioButton radKhuVuc;
        private System.Windows.Forms.RadioButton radBoPhan;
        private System.Windows.Forms.RadioButton radChiPhi;
        private PrineVo.AdalineComboBox cboMaCu;
        private PrineVo.AdaTextBox txtMaMoi;
    }
}
