namespace S00_DanhMuc
{
    partial class S00F_HangHoa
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.radThanhPham = new System.Windows.Forms.RadioButton();
            this.radHangHoa = new System.Windows.Forms.RadioButton();
            this.radNVL = new System.Windows.Forms.RadioButton();
            this.chkSuDung = new PrineVo.AdaCheckBox();
            this.chkTinhTonKho = new PrineVo.AdaCheckBox();
            this.txtMaHang = new PrineVo.AdaTextBox();
            this.txtDVT = new PrineVo.AdaTextBox();
            this.txtTenHang_V = new PrineVo.AdaTextBox();
            this.txtTenHang_E = new PrineVo.AdaTextBox();
            this.cboNhomHang = new PrineVo.AdalineComboBox();
            this.cboCachTinhGiaVon = new PrineVo.AdalineComboBox();
            this.lblGiaBan = new System.Windows.Forms.Label();
            this.lnkGoiMonNhanh = new System.Windows.Forms.LinkLabel();
            this.gPrice = new PrineVo.AdaGrid();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(284, 6);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(370, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(442, 6);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(514, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(596, 6);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(668, 6);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(755, 1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.radThanhPham);
            this.panel2.Controls.Add(this.radHangHoa);
            this.panel2.Controls.Add(this.radNVL);
            this.panel2.Controls.Add(this.chkTinhTonKho);
            this.panel2.Controls.Add(this.chkSuDung);
            this.panel2.Location = new System.Drawing.Point(0, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(754, 37);
            this.panel2.TabIndex = 121;
            // 
            // radThanhPham
            // 
            this.radThanhPham.AutoSize = true;
            this.radThanhPham.Checked = true;
            this.radThanhPham.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radThanhPham.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.radThanhPham.Location = new System.Drawing.Point(18, 9);
            this.radThanhPham.Name = "radThanhPham";
            this.radThanhPham.Size = new System.Drawing.Size(104, 20);
            this.radThanhPham.TabIndex = 10;
            this.radThanhPham.TabStop = true;
            this.radThanhPham.Text = "Thành phẩm";
            // 
            // radHangHoa
            // 
            this.radHangHoa.AutoSize = true;
            this.radHangHoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radHangHoa.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.radHangHoa.Location = new System.Drawing.Point(153, 9);
            this.radHangHoa.Name = "radHangHoa";
            this.radHangHoa.Size = new System.Drawing.Size(85, 20);
            this.radHangHoa.TabIndex = 11;
            this.radHangHoa.Text = "Hàng hóa";
            // 
            // radNVL
            // 
            this.radNVL.AutoSize = true;
            this.radNVL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radNVL.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.radNVL.Location = new System.Drawing.Point(281, 9);
            this.radNVL.Name = "radNVL";
            this.radNVL.Size = new System.Drawing.Size(130, 20);
            this.radNVL.TabIndex = 12;
            this.radNVL.Text = "Nguyên vật liệu";
            // 
            // chkTinhTonKho
            // 
            this.chkTinhTonKho.aaLabel = "Tính tồn kho";
            this.chkTinhTonKho.AutoSize = true;
            this.chkTinhTonKho.BackColor = System.Drawing.Color.White;
            this.chkTinhTonKho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkTinhTonKho.Location = new System.Drawing.Point(500, 9);
            this.chkTinhTonKho.Name = "chkTinhTonKho";
            this.chkTinhTonKho.Size = new System.Drawing.Size(104, 20);
            this.chkTinhTonKho.TabIndex = 13;
            this.chkTinhTonKho.Text = "Tính tồn kho";
            // 
            // chkSuDung
            // 
            this.chkSuDung.aaLabel = "Có sử dụng";
            this.chkSuDung.AutoSize = true;
            this.chkSuDung.BackColor = System.Drawing.Color.White;
            this.chkSuDung.Checked = true;
            this.chkSuDung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSuDung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkSuDung.Location = new System.Drawing.Point(641, 9);
            this.chkSuDung.Name = "chkSuDung";
            this.chkSuDung.Size = new System.Drawing.Size(94, 20);
            this.chkSuDung.TabIndex = 14;
            this.chkSuDung.Text = "Có sử dụng";
            // 
            // txtMaHang
            // 
            this.txtMaHang.aaAllowNull = false;
            this.txtMaHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaHang.aaLabel = "Mã hàng";
            this.txtMaHang.aaLabelWidth = 120;
            this.txtMaHang.aaMaxLength = 50;
            this.txtMaHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtMaHang.Location = new System.Drawing.Point(18, 103);
            this.txtMaHang.Name = "txtMaHang";
            this.txtMaHang.Size = new System.Drawing.Size(350, 24);
            this.txtMaHang.TabIndex = 0;
            // 
            // txtDVT
            // 
            this.txtDVT.aaLabel = "Đơn vị tính";
            this.txtDVT.aaLabelWidth = 120;
            this.txtDVT.aaMaxLength = 50;
            this.txtDVT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtDVT.Location = new System.Drawing.Point(385, 103);
            this.txtDVT.Name = "txtDVT";
            this.txtDVT.Size = new System.Drawing.Size(350, 24);
            this.txtDVT.TabIndex = 1;
            // 
            // txtTenHang_V
            // 
            this.txtTenHang_V.aaAllowNull = false;
            this.txtTenHang_V.aaLabel = "Tên hàng";
            this.txtTenHang_V.aaLabelWidth = 120;
            this.txtTenHang_V.aaMaxLength = 255;
            this.txtTenHang_V.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtTenHang_V.Location = new System.Drawing.Point(18, 128);
            this.txtTenHang_V.Name = "txtTenHang_V";
            this.txtTenHang_V.Size = new System.Drawing.Size(717, 24);
            this.txtTenHang_V.TabIndex = 2;
            this.txtTenHang_V.Leave += new System.EventHandler(this.txtTenHang_V_Leave);
            // 
            // txtTenHang_E
            // 
            this.txtTenHang_E.aaLabel = "Tên tiếng anh";
            this.txtTenHang_E.aaLabelWidth = 120;
            this.txtTenHang_E.aaMaxLength = 255;
            this.txtTenHang_E.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtTenHang_E.Location = new System.Drawing.Point(18, 153);
            this.txtTenHang_E.Name = "txtTenHang_E";
            this.txtTenHang_E.Size = new System.Drawing.Size(717, 24);
            this.txtTenHang_E.TabIndex = 3;
            // 
            // cboNhomHang
            // 
            this.cboNhomHang.aaCodeWidth = 100;
            this.cboNhomHang.aaLabel = "Nhóm hàng";
            this.cboNhomHang.aaLabelWidth = 120;
            this.cboNhomHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomHang.Location = new System.Drawing.Point(18, 178);
            this.cboNhomHang.Name = "cboNhomHang";
            this.cboNhomHang.Size = new System.Drawing.Size(350, 25);
            this.cboNhomHang.TabIndex = 4;
            // 
            // cboCachTinhGiaVon
            // 
            this.cboCachTinhGiaVon.aaCodeWidth = 60;
            this.cboCachTinhGiaVon.aaLabel = "Cách tính giá vốn";
            this.cboCachTinhGiaVon.aaLabelWidth = 120;
            this.cboCachTinhGiaVon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboCachTinhGiaVon.Location = new System.Drawing.Point(385, 178);
            this.cboCachTinhGiaVon.Name = "cboCachTinhGiaVon";
            this.cboCachTinhGiaVon.Size = new System.Drawing.Size(350, 25);
            this.cboCachTinhGiaVon.TabIndex = 5;
            // 
            // lblGiaBan
            // 
            this.lblGiaBan.AutoSize = true;
            this.lblGiaBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblGiaBan.Location = new System.Drawing.Point(18, 215);
            this.lblGiaBan.Name = "lblGiaBan";
            this.lblGiaBan.Size = new System.Drawing.Size(60, 16);
            this.lblGiaBan.Text = "Giá bán";
            // 
            // lnkGoiMonNhanh
            // 
            this.lnkGoiMonNhanh.AutoSize = true;
            this.lnkGoiMonNhanh.Location = new System.Drawing.Point(120, 217);
            this.lnkGoiMonNhanh.Name = "lnkGoiMonNhanh";
            this.lnkGoiMonNhanh.Text = "Gọi món nhanh (món kèm theo)";
            this.lnkGoiMonNhanh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGoiMonNhanh_LinkClicked);
            // 
            // gPrice
            // 
            this.gPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPrice.BackColor = System.Drawing.Color.White;
            this.gPrice.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gPrice.ExtendLastCol = true;
            this.gPrice.Font = new System.Drawing.Font("Arial", 10F);
            this.gPrice.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gPrice.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gPrice.Location = new System.Drawing.Point(18, 235);
            this.gPrice.Name = "gPrice";
            this.gPrice.Rows.DefaultSize = 20;
            this.gPrice.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gPrice.Size = new System.Drawing.Size(717, 45);
            this.gPrice.TabIndex = 6;
            // 
            // S00F_HangHoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(753, 305);
            this.Controls.Add(this.gPrice);
            this.Controls.Add(this.lblGiaBan);
            this.Controls.Add(this.lnkGoiMonNhanh);
            this.Controls.Add(this.cboCachTinhGiaVon);
            this.Controls.Add(this.cboNhomHang);
            this.Controls.Add(this.txtTenHang_E);
            this.Controls.Add(this.txtTenHang_V);
            this.Controls.Add(this.txtDVT);
            this.Controls.Add(this.txtMaHang);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.Name = "S00F_HangHoa";
            this.Text = "HÀNG HÓA";
            this.Load += new System.EventHandler(this.S00F_HangHoa_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radThanhPham;
        private System.Windows.Forms.RadioButton radHangHoa;
        private System.Windows.Forms.RadioButton radNVL;
        private PrineVo.AdaCheckBox chkSuDung;
        private PrineVo.AdaCheckBox chkTinhTonKho;
        private PrineVo.AdaTextBox txtMaHang;
        private PrineVo.AdaTextBox txtDVT;
        private PrineVo.AdaTextBox txtTenHang_V;
        private PrineVo.AdaTextBox txtTenHang_E;
        private PrineVo.AdalineComboBox cboNhomHang;
        private PrineVo.AdalineComboBox cboCachTinhGiaVon;
        private System.Windows.Forms.Label lblGiaBan;
        private System.Windows.Forms.LinkLabel lnkGoiMonNhanh;
        private PrineVo.AdaGrid gPrice;
    }
}
