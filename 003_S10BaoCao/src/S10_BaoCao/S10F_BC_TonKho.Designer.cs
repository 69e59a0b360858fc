namespace S10_BaoCao
{
    partial class S10F_BC_TonKho
    {
        private System.ComponentModel.IContainer components = null;
        private PrineVo.AdalineComboBox cboMaKho;
        private PrineVo.AdalineComboBox cboMaHang;
        private System.Windows.Forms.CheckBox chkCheckAll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::S10_BaoCao.S10F_BC_TonKho));
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.chkCheckAll = new global::System.Windows.Forms.CheckBox();
            this.pnlToolbar.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.chkCheckAll);
            // 
            // btnF6
            // 
            this.btnF6.Click += new global::System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Click += new global::System.EventHandler(this.btnF9_Click);
            // 
            // txtTimKiem
            // 
            // 
            // 
            // 
            this.txtTimKiem.CustomButton.Image = ((global::System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new global::System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new global::System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = global::MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = global::MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // 
            // btnF8
            // 
            this.btnF8.Click += new global::System.EventHandler(this.btnF8_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new global::System.Drawing.Point(626, 8);
            this.btnF2.Visible = false;
            // 
            // btnF3
            // 
            this.btnF3.Location = new global::System.Drawing.Point(471, 8);
            this.btnF3.Size = new global::System.Drawing.Size(139, 36);
            this.btnF3.Text = "Nhập kho hao hụt";
            this.btnF3.Click += new global::System.EventHandler(this.btnF3_Click);
            // 
            // g
            // 
            this.g.AllowEditing = true;
            this.g.Rows.DefaultSize = 20;
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            // 
            // btnF5
            // 
            this.btnF5.Location = new global::System.Drawing.Point(700, 8);
            this.btnF5.Size = new global::System.Drawing.Size(134, 36);
            this.btnF5.Text = "Xuất kho hao hụt";
            this.btnF5.Click += new global::System.EventHandler(this.btnF5_Click);
            // 
            // dtpDenNgay
            // 
            // 
            // 
            // 
            this.dtpDenNgay.aaSeSelectionRange = new global::System.Windows.Forms.SelectionRange(new global::System.DateTime(2015, 7, 19, 0, 0, 0, 0), new global::System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // dtpTuNgay
            // 
            // 
            // 
            // 
            this.dtpTuNgay.aaSeSelectionRange = new global::System.Windows.Forms.SelectionRange(new global::System.DateTime(2015, 7, 19, 0, 0, 0, 0), new global::System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.cboMaKho);
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Location = new global::System.Drawing.Point(0, 94);
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Kho hàng";
            this.cboMaKho.aaLabelWidth = 100;
            this.cboMaKho.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Location = new global::System.Drawing.Point(383, 46);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new global::System.Drawing.Size(451, 25);
            this.cboMaKho.TabIndex = 106;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hóa";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Location = new global::System.Drawing.Point(383, 16);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new global::System.Drawing.Size(451, 25);
            this.cboMaHang.TabIndex = 107;
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.chkCheckAll.AutoSize = true;
            this.chkCheckAll.BackColor = global::System.Drawing.Color.Transparent;
            this.chkCheckAll.Font = new global::System.Drawing.Font("Segoe UI", 9F, global::System.Drawing.FontStyle.Bold);
            this.chkCheckAll.Location = new global::System.Drawing.Point(435, 10);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new global::System.Drawing.Size(75, 19);
            this.chkCheckAll.TabIndex = 98;
            this.chkCheckAll.Text = "Check all";
            this.chkCheckAll.UseVisualStyleBackColor = false;
            this.chkCheckAll.CheckedChanged += new global::System.EventHandler(this.chkCheckAll_CheckedChanged);
            // 
            // S10F_BC_TonKho
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new global::System.Drawing.Size(1216, 486);
            this.Location = new global::System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_TonKho";
            this.Text = "S10F_BC_TonKho";
            this.aaSaveFormatGrids += new global::System.EventHandler(this.S10F_BC_TonKho_aaSaveFormatGrids);
            this.Load += new global::System.EventHandler(this.S10F_BC_TonKho_Load);
            this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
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
            ((global::System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
