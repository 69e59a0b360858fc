namespace S04_BanHang
{
    partial class S04F_KetChuyenCaLamViec
    {
        private System.ComponentModel.IContainer components;
        private PrineVo.AdalineComboBox cboCaLamViecHienTai;
        private PrineVo.AdalineComboBox cboCaLamViecTiepTheo;
        public MetroFramework.Controls.MetroLink btnKetChuyen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S04F_KetChuyenCaLamViec));
            this.cboCaLamViecHienTai = new PrineVo.AdalineComboBox();
            this.cboCaLamViecTiepTheo = new PrineVo.AdalineComboBox();
            this.btnKetChuyen = new MetroFramework.Controls.MetroLink();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(350, 7);
            this.btnF4.Visible = false;
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(420, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(499, 1);
            // 
            // cboCaLamViecHienTai
            // 
            this.cboCaLamViecHienTai.aaCodeWidth = 100;
            this.cboCaLamViecHienTai.aaLabel = "Ca làm việc hiện tại";
            this.cboCaLamViecHienTai.aaLabelWidth = 140;
            this.cboCaLamViecHienTai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboCaLamViecHienTai.Enabled = false;
            this.cboCaLamViecHienTai.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.cboCaLamViecHienTai.Label = "Ca làm việc hiện tại";
            this.cboCaLamViecHienTai.Location = new System.Drawing.Point(25, 68);
            this.cboCaLamViecHienTai.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboCaLamViecHienTai.Name = "cboCaLamViecHienTai";
            this.cboCaLamViecHienTai.Size = new System.Drawing.Size(438, 25);
            this.cboCaLamViecHienTai.TabIndex = 105;
            // 
            // cboCaLamViecTiepTheo
            // 
            this.cboCaLamViecTiepTheo.aaCodeWidth = 100;
            this.cboCaLamViecTiepTheo.aaLabel = "Ca làm việc tiếp theo";
            this.cboCaLamViecTiepTheo.aaLabelWidth = 140;
            this.cboCaLamViecTiepTheo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboCaLamViecTiepTheo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.cboCaLamViecTiepTheo.Label = "Ca làm việc tiếp theo";
            this.cboCaLamViecTiepTheo.Location = new System.Drawing.Point(25, 105);
            this.cboCaLamViecTiepTheo.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboCaLamViecTiepTheo.Name = "cboCaLamViecTiepTheo";
            this.cboCaLamViecTiepTheo.Size = new System.Drawing.Size(438, 25);
            this.cboCaLamViecTiepTheo.TabIndex = 107;
            // 
            // btnKetChuyen
            // 
            this.btnKetChuyen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnKetChuyen.Image = (System.Drawing.Image)resources.GetObject("btnKetChuyen.Image");
            this.btnKetChuyen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKetChuyen.ImageSize = 32;
            this.btnKetChuyen.Location = new System.Drawing.Point(166, 136);
            this.btnKetChuyen.Name = "btnKetChuyen";
            this.btnKetChuyen.NoFocusImage = (System.Drawing.Image)resources.GetObject("btnKetChuyen.NoFocusImage");
            this.btnKetChuyen.Size = new System.Drawing.Size(116, 34);
            this.btnKetChuyen.TabIndex = 1503;
            this.btnKetChuyen.Tag = "L,S";
            this.btnKetChuyen.Text = "Kết chuyển";
            this.btnKetChuyen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKetChuyen.UseSelectable = true;
            this.btnKetChuyen.UseStyleColors = true;
            this.btnKetChuyen.Click += new System.EventHandler(this.btnKetChuyenCaLamViec_Click);
            // 
            // S04F_KetChuyenCaLamViec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(497, 176);
            this.Controls.Add(this.btnKetChuyen);
            this.Controls.Add(this.cboCaLamViecTiepTheo);
            this.Controls.Add(this.cboCaLamViecHienTai);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S04F_KetChuyenCaLamViec";
            this.Text = "KẾT CHUYỂN CA LÀM VIỆC";
            this.Load += new System.EventHandler(this.S04F_KetChuyenCaLamViec_Load);
            this.Controls.SetChildIndex(this.cboCaLamViecHienTai, 0);
            this.Controls.SetChildIndex(this.cboCaLamViecTiepTheo, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnKetChuyen, 0);
            this.ResumeLayout(false);
        }
    }
}
