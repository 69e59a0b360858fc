namespace S04_BanHang.ThuNgan
{
    partial class FrmGiaoCa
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
            this.cboCaLamViecHienTai = new PrineVo.AdalineComboBox();
            this.cboCaLamViecTiepTheo = new PrineVo.AdalineComboBox();
            this.btnGiaoCa = new MetroFramework.Controls.MetroLink();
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
            this.cboCaLamViecHienTai.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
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
            this.cboCaLamViecTiepTheo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboCaLamViecTiepTheo.Label = "Ca làm việc tiếp theo";
            this.cboCaLamViecTiepTheo.Location = new System.Drawing.Point(25, 105);
            this.cboCaLamViecTiepTheo.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboCaLamViecTiepTheo.Name = "cboCaLamViecTiepTheo";
            this.cboCaLamViecTiepTheo.Size = new System.Drawing.Size(438, 25);
            this.cboCaLamViecTiepTheo.TabIndex = 107;
            // 
            // btnGiaoCa
            // 
            this.btnGiaoCa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGiaoCa.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnGiaoCa.Location = new System.Drawing.Point(191, 138);
            this.btnGiaoCa.Name = "btnGiaoCa";
            this.btnGiaoCa.Size = new System.Drawing.Size(116, 34);
            this.btnGiaoCa.TabIndex = 1503;
            this.btnGiaoCa.Tag = "L,S";
            this.btnGiaoCa.Text = "Giao ca";
            this.btnGiaoCa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGiaoCa.UseSelectable = true;
            this.btnGiaoCa.UseStyleColors = true;
            this.btnGiaoCa.Click += new System.EventHandler(this.btnGiaoCa_Click);
            // 
            // FrmGiaoCa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(497, 180);
            this.Controls.Add(this.btnGiaoCa);
            this.Controls.Add(this.cboCaLamViecTiepTheo);
            this.Controls.Add(this.cboCaLamViecHienTai);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGiaoCa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GIAO CA";
            this.Load += new System.EventHandler(this.FrmGiaoCa_Load);
            this.Controls.SetChildIndex(this.cboCaLamViecHienTai, 0);
            this.Controls.SetChildIndex(this.cboCaLamViecTiepTheo, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnGiaoCa, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private PrineVo.AdalineComboBox cboCaLamViecHienTai;
        private PrineVo.AdalineComboBox cboCaLamViecTiepTheo;
        private MetroFramework.Controls.MetroLink btnGiaoCa;
    }
}
