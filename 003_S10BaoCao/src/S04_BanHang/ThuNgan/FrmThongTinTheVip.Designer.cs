namespace S04_BanHang.ThuNgan
{
    partial class FrmThongTinTheVip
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
            this.cboMaTheVip = new PrineVo.AdalineComboBox();
            this.txtTenKH = new PrineVo.AdaTextBox();
            this.txtDienThoai = new PrineVo.AdaTextBox();
            this.txtNgayHetHan = new PrineVo.AdaTextBox();
            this.txtDiemTichLuy = new PrineVo.AdaTextBox();
            this.txtMucChietKhau = new PrineVo.AdaTextBox();
            this.lblThongBao = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(268, 6);
            this.btnF4.Size = new System.Drawing.Size(85, 36);
            this.btnF4.Text = "Chọn thẻ";
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(359, 6);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(434, 1);
            // 
            // cboMaTheVip
            // 
            this.cboMaTheVip.aaCodeWidth = 110;
            this.cboMaTheVip.aaLabel = "Thẻ VIP";
            this.cboMaTheVip.aaLabelWidth = 110;
            this.cboMaTheVip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaTheVip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaTheVip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMaTheVip.ForeColor = System.Drawing.Color.Black;
            this.cboMaTheVip.Label = "Thẻ VIP";
            this.cboMaTheVip.Location = new System.Drawing.Point(12, 62);
            this.cboMaTheVip.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaTheVip.Name = "cboMaTheVip";
            this.cboMaTheVip.Size = new System.Drawing.Size(400, 27);
            this.cboMaTheVip.TabIndex = 0;
            this.cboMaTheVip.aaItemChanged += new System.EventHandler(this.cboMaTheVip_aaItemChanged);
            // 
            // txtTenKH
            // 
            this.txtTenKH.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKH.aaLabel = "Khách hàng";
            this.txtTenKH.aaLabelWidth = 110;
            this.txtTenKH.aaOnlyNumber = false;
            this.txtTenKH.aaReadOnly = true;
            this.txtTenKH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenKH.BackColor = System.Drawing.Color.White;
            this.txtTenKH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKH.Label = "Khách hàng";
            this.txtTenKH.Location = new System.Drawing.Point(12, 100);
            this.txtTenKH.Name = "txtTenKH";
            this.txtTenKH.Size = new System.Drawing.Size(400, 27);
            this.txtTenKH.TabIndex = 1;
            this.txtTenKH.TabStop = false;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoai.aaLabel = "Điện thoại";
            this.txtDienThoai.aaLabelWidth = 110;
            this.txtDienThoai.aaOnlyNumber = false;
            this.txtDienThoai.aaReadOnly = true;
            this.txtDienThoai.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDienThoai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDienThoai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDienThoai.BackColor = System.Drawing.Color.White;
            this.txtDienThoai.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoai.Label = "Điện thoại";
            this.txtDienThoai.Location = new System.Drawing.Point(12, 132);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(400, 27);
            this.txtDienThoai.TabIndex = 2;
            this.txtDienThoai.TabStop = false;
            // 
            // txtNgayHetHan
            // 
            this.txtNgayHetHan.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNgayHetHan.aaLabel = "Ngày hết hạn";
            this.txtNgayHetHan.aaLabelWidth = 110;
            this.txtNgayHetHan.aaOnlyNumber = false;
            this.txtNgayHetHan.aaReadOnly = true;
            this.txtNgayHetHan.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNgayHetHan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNgayHetHan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtNgayHetHan.BackColor = System.Drawing.Color.White;
            this.txtNgayHetHan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNgayHetHan.Label = "Ngày hết hạn";
            this.txtNgayHetHan.Location = new System.Drawing.Point(12, 164);
            this.txtNgayHetHan.Name = "txtNgayHetHan";
            this.txtNgayHetHan.Size = new System.Drawing.Size(400, 27);
            this.txtNgayHetHan.TabIndex = 3;
            this.txtNgayHetHan.TabStop = false;
            // 
            // txtDiemTichLuy
            // 
            this.txtDiemTichLuy.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiemTichLuy.aaLabel = "Điểm tích lũy";
            this.txtDiemTichLuy.aaLabelWidth = 110;
            this.txtDiemTichLuy.aaOnlyNumber = true;
            this.txtDiemTichLuy.aaReadOnly = true;
            this.txtDiemTichLuy.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiemTichLuy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiemTichLuy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDiemTichLuy.BackColor = System.Drawing.Color.White;
            this.txtDiemTichLuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiemTichLuy.Label = "Điểm tích lũy";
            this.txtDiemTichLuy.Location = new System.Drawing.Point(12, 196);
            this.txtDiemTichLuy.Name = "txtDiemTichLuy";
            this.txtDiemTichLuy.Size = new System.Drawing.Size(250, 27);
            this.txtDiemTichLuy.TabIndex = 4;
            this.txtDiemTichLuy.TabStop = false;
            // 
            // txtMucChietKhau
            // 
            this.txtMucChietKhau.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMucChietKhau.aaLabel = "Chiết khấu (%)";
            this.txtMucChietKhau.aaLabelWidth = 110;
            this.txtMucChietKhau.aaOnlyNumber = true;
            this.txtMucChietKhau.aaReadOnly = true;
            this.txtMucChietKhau.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMucChietKhau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMucChietKhau.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMucChietKhau.BackColor = System.Drawing.Color.White;
            this.txtMucChietKhau.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMucChietKhau.Label = "Chiết khấu (%)";
            this.txtMucChietKhau.Location = new System.Drawing.Point(12, 228);
            this.txtMucChietKhau.Name = "txtMucChietKhau";
            this.txtMucChietKhau.Size = new System.Drawing.Size(250, 27);
            this.txtMucChietKhau.TabIndex = 5;
            this.txtMucChietKhau.TabStop = false;
            // 
            // lblThongBao
            // 
            this.lblThongBao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblThongBao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThongBao.ForeColor = System.Drawing.Color.Red;
            this.lblThongBao.Location = new System.Drawing.Point(12, 264);
            this.lblThongBao.Name = "lblThongBao";
            this.lblThongBao.Size = new System.Drawing.Size(400, 36);
            this.lblThongBao.TabIndex = 6;
            // 
            // FrmThongTinTheVip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(432, 306);
            this.Controls.Add(this.cboMaTheVip);
            this.Controls.Add(this.txtTenKH);
            this.Controls.Add(this.txtDienThoai);
            this.Controls.Add(this.txtNgayHetHan);
            this.Controls.Add(this.txtDiemTichLuy);
            this.Controls.Add(this.txtMucChietKhau);
            this.Controls.Add(this.lblThongBao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThongTinTheVip";
            this.ShowInTaskbar = false;
            this.Text = "THÔNG TIN THẺ VIP";
            this.Load += new System.EventHandler(this.FrmThongTinTheVip_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmThongTinTheVip_KeyDown);
            this.Controls.SetChildIndex(this.cboMaTheVip, 0);
            this.Controls.SetChildIndex(this.txtTenKH, 0);
            this.Controls.SetChildIndex(this.txtDienThoai, 0);
            this.Controls.SetChildIndex(this.txtNgayHetHan, 0);
            this.Controls.SetChildIndex(this.txtDiemTichLuy, 0);
            this.Controls.SetChildIndex(this.txtMucChietKhau, 0);
            this.Controls.SetChildIndex(this.lblThongBao, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private PrineVo.AdalineComboBox cboMaTheVip;
        private PrineVo.AdaTextBox txtTenKH;
        private PrineVo.AdaTextBox txtDienThoai;
        private PrineVo.AdaTextBox txtNgayHetHan;
        private PrineVo.AdaTextBox txtDiemTichLuy;
        private PrineVo.AdaTextBox txtMucChietKhau;
        private System.Windows.Forms.Label lblThongBao;
    }
}
