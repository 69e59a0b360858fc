namespace S04_BanHang
{
    partial class S04F_HoaDonBanKS_ChuyenGopPhong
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTieuDe = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.Label30 = new System.Windows.Forms.Label();
            this.cboKhuVucChuyen = new PrineVo.AdalineComboBox();
            this.lblBanChon = new System.Windows.Forms.Label();
            this.lblKhuVucChon = new System.Windows.Forms.Label();
            this.Label31 = new System.Windows.Forms.Label();
            this.Label32 = new System.Windows.Forms.Label();
            this.lnkThucHienChuyenBan = new System.Windows.Forms.LinkLabel();
            this.cboBanChuyen = new PrineVo.AdalineComboBox();
            this.rabGopBan = new System.Windows.Forms.RadioButton();
            this.radChuyenBan = new System.Windows.Forms.RadioButton();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTieuDe.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTieuDe
            // 
            this.pnlTieuDe.BackColor = System.Drawing.Color.White;
            this.pnlTieuDe.Controls.Add(this.btnClose);
            this.pnlTieuDe.Controls.Add(this.Label32);
            this.pnlTieuDe.Location = new System.Drawing.Point(0, 0);
            this.pnlTieuDe.Name = "pnlTieuDe";
            this.pnlTieuDe.Size = new System.Drawing.Size(315, 29);
            this.pnlTieuDe.TabIndex = 88;
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.LinkColor = System.Drawing.Color.Red;
            this.btnClose.Location = new System.Drawing.Point(294, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(17, 16);
            this.btnClose.TabIndex = 86;
            this.btnClose.TabStop = true;
            this.btnClose.Tag = "S,L";
            this.btnClose.Text = "X";
            this.ToolTip1.SetToolTip(this.btnClose, "Esc");
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.LightBlue;
            this.label8.Location = new System.Drawing.Point(0, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(315, 1);
            this.label8.TabIndex = 93;
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new System.Drawing.Point(159, 36);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(13, 17);
            this.Label30.TabIndex = 92;
            this.Label30.Tag = "S";
            this.Label30.Text = "-";
            // 
            // cboKhuVucChuyen
            // 
            this.cboKhuVucChuyen.aaCodeWidth = 100;
            this.cboKhuVucChuyen.aaLabel = "Khu vực";
            this.cboKhuVucChuyen.aaLabelWidth = 70;
            this.cboKhuVucChuyen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboKhuVucChuyen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboKhuVucChuyen.ForeColor = System.Drawing.Color.Black;
            this.cboKhuVucChuyen.Label = "Khu vực";
            this.cboKhuVucChuyen.Location = new System.Drawing.Point(4, 84);
            this.cboKhuVucChuyen.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboKhuVucChuyen.Name = "cboKhuVucChuyen";
            this.cboKhuVucChuyen.Size = new System.Drawing.Size(300, 26);
            this.cboKhuVucChuyen.TabIndex = 2;
            this.cboKhuVucChuyen.Tag = "N";
            // 
            // lblBanChon
            // 
            this.lblBanChon.AutoSize = true;
            this.lblBanChon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBanChon.Location = new System.Drawing.Point(90, 36);
            this.lblBanChon.Name = "lblBanChon";
            this.lblBanChon.Size = new System.Drawing.Size(60, 16);
            this.lblBanChon.TabIndex = 91;
            this.lblBanChon.Tag = "S";
            // 
            // lblKhuVucChon
            // 
            this.lblKhuVucChon.AutoSize = true;
            this.lblKhuVucChon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblKhuVucChon.Location = new System.Drawing.Point(177, 36);
            this.lblKhuVucChon.Name = "lblKhuVucChon";
            this.lblKhuVucChon.Size = new System.Drawing.Size(60, 16);
            this.lblKhuVucChon.TabIndex = 90;
            this.lblKhuVucChon.Tag = "S,L";
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Location = new System.Drawing.Point(5, 36);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(80, 17);
            this.Label31.TabIndex = 89;
            this.Label31.Tag = "S";
            this.Label31.Text = "Phòng chọn:";
            // 
            // Label32
            // 
            this.Label32.BackColor = System.Drawing.Color.White;
            this.Label32.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Label32.Location = new System.Drawing.Point(0, 0);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(288, 29);
            this.Label32.TabIndex = 87;
            this.Label32.Tag = "S";
            this.Label32.Text = "CHUYỂN - GỘP PHÒNG";
            this.Label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnkThucHienChuyenBan
            // 
            this.lnkThucHienChuyenBan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkThucHienChuyenBan.AutoSize = true;
            this.lnkThucHienChuyenBan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkThucHienChuyenBan.Location = new System.Drawing.Point(229, 138);
            this.lnkThucHienChuyenBan.Name = "lnkThucHienChuyenBan";
            this.lnkThucHienChuyenBan.Size = new System.Drawing.Size(72, 16);
            this.lnkThucHienChuyenBan.TabIndex = 4;
            this.lnkThucHienChuyenBan.TabStop = true;
            this.lnkThucHienChuyenBan.Tag = "S";
            this.lnkThucHienChuyenBan.Text = "Thực hiện";
            // 
            // cboBanChuyen
            // 
            this.cboBanChuyen.aaCodeWidth = 100;
            this.cboBanChuyen.aaLabel = "Phòng";
            this.cboBanChuyen.aaLabelWidth = 70;
            this.cboBanChuyen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboBanChuyen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboBanChuyen.ForeColor = System.Drawing.Color.Black;
            this.cboBanChuyen.Label = "Phòng";
            this.cboBanChuyen.Location = new System.Drawing.Point(4, 109);
            this.cboBanChuyen.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboBanChuyen.Name = "cboBanChuyen";
            this.cboBanChuyen.Size = new System.Drawing.Size(300, 25);
            this.cboBanChuyen.TabIndex = 3;
            this.cboBanChuyen.Tag = "N";
            // 
            // rabGopBan
            // 
            this.rabGopBan.AutoSize = true;
            this.rabGopBan.Location = new System.Drawing.Point(165, 58);
            this.rabGopBan.Name = "rabGopBan";
            this.rabGopBan.Size = new System.Drawing.Size(120, 21);
            this.rabGopBan.TabIndex = 1;
            this.rabGopBan.Tag = "S";
            this.rabGopBan.Text = "Gộp phòng đến";
            this.rabGopBan.UseVisualStyleBackColor = true;
            // 
            // radChuyenBan
            // 
            this.radChuyenBan.AutoSize = true;
            this.radChuyenBan.Checked = true;
            this.radChuyenBan.Location = new System.Drawing.Point(20, 58);
            this.radChuyenBan.Name = "radChuyenBan";
            this.radChuyenBan.Size = new System.Drawing.Size(135, 21);
            this.radChuyenBan.TabIndex = 0;
            this.radChuyenBan.TabStop = true;
            this.radChuyenBan.Tag = "S";
            this.radChuyenBan.Text = "Chuyển phòng đến";
            this.radChuyenBan.UseVisualStyleBackColor = true;
            // 
            // S04F_HoaDonBanKS_ChuyenGopPhong
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.Controls.Add(this.pnlTieuDe);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Label30);
            this.Controls.Add(this.cboKhuVucChuyen);
            this.Controls.Add(this.lblBanChon);
            this.Controls.Add(this.lblKhuVucChon);
            this.Controls.Add(this.Label31);
            this.Controls.Add(this.lnkThucHienChuyenBan);
            this.Controls.Add(this.cboBanChuyen);
            this.Controls.Add(this.rabGopBan);
            this.Controls.Add(this.radChuyenBan);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Name = "S04F_HoaDonBanKS_ChuyenGopPhong";
            this.Size = new System.Drawing.Size(315, 161);
            this.Tag = "S,L";
            this.pnlTieuDe.ResumeLayout(false);
            this.pnlTieuDe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlTieuDe;
        public System.Windows.Forms.LinkLabel btnClose;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label Label30;
        public PrineVo.AdalineComboBox cboKhuVucChuyen;
        public System.Windows.Forms.Label lblBanChon;
        public System.Windows.Forms.Label lblKhuVucChon;
        private System.Windows.Forms.Label Label31;
        private System.Windows.Forms.Label Label32;
        public System.Windows.Forms.LinkLabel lnkThucHienChuyenBan;
        public PrineVo.AdalineComboBox cboBanChuyen;
        public System.Windows.Forms.RadioButton rabGopBan;
        public System.Windows.Forms.RadioButton radChuyenBan;
        private System.Windows.Forms.ToolTip ToolTip1;
    }
}
