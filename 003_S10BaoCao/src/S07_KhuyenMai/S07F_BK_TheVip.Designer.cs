#pragma warning disable 1591

namespace S07_KhuyenMai
{
    partial class S07F_BK_TheVip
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
            this.txtMaThe = new PrineVo.AdaTextBox();
            this.txtTenKH = new PrineVo.AdaTextBox();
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
            this.pnlFilter.Controls.Add(this.txtTenKH);
            this.pnlFilter.Controls.Add(this.txtMaThe);
            this.pnlFilter.Location = new System.Drawing.Point(0, 93);
            // 
            // txtMaThe
            // 
            this.txtMaThe.aaAllowNull = true;
            this.txtMaThe.aaLabel = "Mã thẻ";
            this.txtMaThe.aaLabelWidth = 100;
            this.txtMaThe.Location = new System.Drawing.Point(252, 5);
            this.txtMaThe.Name = "txtMaThe";
            this.txtMaThe.Size = new System.Drawing.Size(393, 24);
            this.txtMaThe.TabIndex = 88;
            // 
            // txtTenKH
            // 
            this.txtTenKH.aaAllowNull = true;
            this.txtTenKH.aaLabel = "Tên khách hàng";
            this.txtTenKH.aaLabelWidth = 100;
            this.txtTenKH.Location = new System.Drawing.Point(252, 35);
            this.txtTenKH.Name = "txtTenKH";
            this.txtTenKH.Size = new System.Drawing.Size(393, 24);
            this.txtTenKH.TabIndex = 89;
            // 
            // S07F_BK_TheVip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S07F_BK_TheVip";
            this.Text = "Bảng kê thẻ VIP";
            this.aaSaveFormatGrids += new System.EventHandler(this.S07F_BK_TheVip_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S07F_BK_TheVip_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PrineVo.AdaTextBox txtMaThe;
        private PrineVo.AdaTextBox txtTenKH;
    }
}
#pragma warning restore 1591
