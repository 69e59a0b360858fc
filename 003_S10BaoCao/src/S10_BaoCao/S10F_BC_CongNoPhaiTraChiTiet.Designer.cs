namespace S10_BaoCao
{
    partial class S10F_BC_CongNoPhaiTraChiTiet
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_CongNoPhaiTraChiTiet));
            this.txtDauKy = new PrineVo.AdaTextBox();
            this.lblTenKhach = new System.Windows.Forms.Label();
            this.lblMaKhach = new System.Windows.Forms.Label();
            this.cboMaNCC = new PrineVo.AdalineComboBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.txtDauKy);
            this.pnlToolbar.Controls.SetChildIndex(this.txtTimKiem, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.cbcTime, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.dtpTuNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.txtDauKy, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.dtpDenNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.btnF6, 0);
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // btnF8
            // 
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // 
            // btnF2
            // 
            this.btnF2.Visible = false;
            // 
            // btnF3
            // 
            this.btnF3.Visible = false;
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // btnF5
            // 
            this.btnF5.Visible = false;
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.lblTenKhach);
            this.pnlFilter.Controls.Add(this.lblMaKhach);
            this.pnlFilter.Controls.Add(this.cboMaNCC);
            this.pnlFilter.Location = new System.Drawing.Point(0, 91);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(236, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // 
            // txtDauKy
            // 
            this.txtDauKy.aaAcceptNextControl = true;
            this.txtDauKy.aaAllowNull = true;
            this.txtDauKy.aaBorderLine = false;
            this.txtDauKy.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDauKy.aaCharNotNull = "*";
            this.txtDauKy.aaErrorMessage = "Required input";
            this.txtDauKy.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDauKy.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDauKy.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDauKy.aaLabel = "Phải trả đầu kỳ";
            this.txtDauKy.aaLabelSize = 10;
            this.txtDauKy.aaLabelWidth = 100;
            this.txtDauKy.aaMaxLength = 20;
            this.txtDauKy.aaMultiline = false;
            this.txtDauKy.aaNegative = true;
            this.txtDauKy.aaOnlyNumber = true;
            this.txtDauKy.aaReadOnly = false;
            this.txtDauKy.aaSelectAllFocus = true;
            this.txtDauKy.Text = "0";
            this.txtDauKy.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDauKy.aaVisibleText = true;
            this.txtDauKy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDauKy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDauKy.BackColor = System.Drawing.Color.White;
            this.txtDauKy.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtDauKy.Location = new System.Drawing.Point(1057, 6);
            this.txtDauKy.Name = "txtDauKy";
            this.txtDauKy.NumValue = 0D;
            this.txtDauKy.Size = new System.Drawing.Size(151, 28);
            this.txtDauKy.TabIndex = 102;
            this.txtDauKy.Visible = false;
            // 
            // lblTenKhach
            // 
            this.lblTenKhach.AutoSize = true;
            this.lblTenKhach.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTenKhach.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblTenKhach.Location = new System.Drawing.Point(440, 62);
            this.lblTenKhach.Name = "lblTenKhach";
            this.lblTenKhach.Size = new System.Drawing.Size(104, 16);
            this.lblTenKhach.TabIndex = 104;
            this.lblTenKhach.Text = "Tên khách hàng:";
            this.lblTenKhach.Visible = false;
            // 
            // lblMaKhach
            // 
            this.lblMaKhach.AutoSize = true;
            this.lblMaKhach.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblMaKhach.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblMaKhach.Location = new System.Drawing.Point(189, 62);
            this.lblMaKhach.Name = "lblMaKhach";
            this.lblMaKhach.Size = new System.Drawing.Size(101, 16);
            this.lblMaKhach.TabIndex = 105;
            this.lblMaKhach.Text = "Mã khách hàng:";
            this.lblMaKhach.Visible = false;
            // 
            // cboMaNCC
            // 
            this.cboMaNCC.aaCodeWidth = 100;
            this.cboMaNCC.aaLabel = "Khách hàng";
            this.cboMaNCC.aaLabelWidth = 100;
            this.cboMaNCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNCC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNCC.Location = new System.Drawing.Point(192, 24);
            this.cboMaNCC.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNCC.Name = "cboMaNCC";
            this.cboMaNCC.Size = new System.Drawing.Size(451, 25);
            this.cboMaNCC.TabIndex = 103;
            // 
            // S10F_BC_CongNoPhaiTraChiTiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_CongNoPhaiTraChiTiet";
            this.Text = "S10F_BC_CongNoPhaiTraChiTiet";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_CongNoPhaiTraChiTiet_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_CongNoPhaiTraChiTiet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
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
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private PrineVo.AdaTextBox txtDauKy;
        private System.Windows.Forms.Label lblTenKhach;
        private System.Windows.Forms.Label lblMaKhach;
        private PrineVo.AdalineComboBox cboMaNCC;
    }
}
