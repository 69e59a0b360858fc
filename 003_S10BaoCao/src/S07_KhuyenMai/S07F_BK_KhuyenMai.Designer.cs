#pragma warning disable 1591

namespace S07_KhuyenMai
{
    partial class S07F_BK_KhuyenMai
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
            this.cboLoaiKMai = new PrineVo.AdalineComboBox();
            this.txtMaKM = new PrineVo.AdaTextBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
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
            // btnF5
            // 
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnF9
            // 
            this.btnF9.Visible = false;
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.txtMaKM);
            this.pnlFilter.Controls.Add(this.cboLoaiKMai);
            this.pnlFilter.Location = new System.Drawing.Point(0, 93);
            // 
            // cboLoaiKMai
            // 
            this.cboLoaiKMai.aaCodeWidth = 100;
            this.cboLoaiKMai.aaLabel = "Loại khuyến mãi";
            this.cboLoaiKMai.aaLabelWidth = 110;
            this.cboLoaiKMai.Location = new System.Drawing.Point(242, 5);
            this.cboLoaiKMai.Name = "cboLoaiKMai";
            this.cboLoaiKMai.Size = new System.Drawing.Size(403, 25);
            this.cboLoaiKMai.TabIndex = 88;
            // 
            // txtMaKM
            // 
            this.txtMaKM.aaAllowNull = true;
            this.txtMaKM.aaLabel = "Mã khuyến mãi";
            this.txtMaKM.aaLabelWidth = 110;
            this.txtMaKM.Location = new System.Drawing.Point(242, 35);
            this.txtMaKM.Name = "txtMaKM";
            this.txtMaKM.Size = new System.Drawing.Size(403, 24);
            this.txtMaKM.TabIndex = 89;
            // 
            // S07F_BK_KhuyenMai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S07F_BK_KhuyenMai";
            this.Text = "Bảng kê khuyến mãi";
            this.aaSaveFormatGrids += new System.EventHandler(this.S07F_BK_KhuyenMai_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S07F_BK_KhuyenMai_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PrineVo.AdalineComboBox cboLoaiKMai;
        private PrineVo.AdaTextBox txtMaKM;
    }
}
#pragma warning restore 1591
