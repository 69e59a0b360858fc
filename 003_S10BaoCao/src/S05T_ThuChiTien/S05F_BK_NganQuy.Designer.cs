#pragma warning disable 1591

namespace S05T_ThuChiTien
{
    partial class S05F_BK_NganQuy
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
            this.txtMaPhieu = new PrineVo.AdaTextBox();
            this.cboNganQuy = new PrineVo.AdalineComboBox();
            this.cboMaNV = new PrineVo.AdalineComboBox();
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
            this.pnlFilter.Controls.Add(this.cboMaNV);
            this.pnlFilter.Controls.Add(this.cboNganQuy);
            this.pnlFilter.Controls.Add(this.txtMaPhieu);
            this.pnlFilter.Location = new System.Drawing.Point(0, 93);
            // 
            // txtMaPhieu
            // 
            this.txtMaPhieu.aaAllowNull = true;
            this.txtMaPhieu.aaLabel = "Mã phiếu";
            this.txtMaPhieu.aaLabelWidth = 100;
            this.txtMaPhieu.Location = new System.Drawing.Point(252, 5);
            this.txtMaPhieu.Name = "txtMaPhieu";
            this.txtMaPhieu.Size = new System.Drawing.Size(393, 24);
            this.txtMaPhieu.TabIndex = 88;
            // 
            // cboNganQuy
            // 
            this.cboNganQuy.aaCodeWidth = 100;
            this.cboNganQuy.aaLabel = "Ngân quỹ";
            this.cboNganQuy.aaLabelWidth = 100;
            this.cboNganQuy.Location = new System.Drawing.Point(252, 35);
            this.cboNganQuy.Name = "cboNganQuy";
            this.cboNganQuy.Size = new System.Drawing.Size(393, 25);
            this.cboNganQuy.TabIndex = 89;
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 100;
            this.cboMaNV.aaLabel = "NV lập phiếu";
            this.cboMaNV.aaLabelWidth = 100;
            this.cboMaNV.Location = new System.Drawing.Point(252, 65);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(393, 25);
            this.cboMaNV.TabIndex = 90;
            // 
            // S05F_BK_NganQuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S05F_BK_NganQuy";
            this.Text = "Bảng kê ngân quỹ";
            this.aaSaveFormatGrids += new System.EventHandler(this.S05F_BK_NganQuy_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S05F_BK_NganQuy_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PrineVo.AdaTextBox txtMaPhieu;
        private PrineVo.AdalineComboBox cboNganQuy;
        private PrineVo.AdalineComboBox cboMaNV;
    }
}
#pragma warning restore 1591
