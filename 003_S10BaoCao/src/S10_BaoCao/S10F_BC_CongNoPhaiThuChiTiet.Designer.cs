using PrineVo;
using System.Windows.Forms;
using System.Drawing;
using MetroFramework.Controls;

namespace S10_BaoCao
{
    partial class S10F_BC_CongNoPhaiThuChiTiet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_CongNoPhaiThuChiTiet));
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.lblTenKhach = new System.Windows.Forms.Label();
            this.lblMaKhach = new System.Windows.Forms.Label();
            this.txtDauKy = new PrineVo.AdaTextBox();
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
            this.pnlToolbar.Controls.SetChildIndex(this.dtpDenNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.btnF6, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.txtDauKy, 0);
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
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Location = new System.Drawing.Point(0, 102);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Location = new System.Drawing.Point(100, 25);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 98;
            // 
            // lblTenKhach
            // 
            this.lblTenKhach.AutoSize = true;
            this.lblTenKhach.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTenKhach.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblTenKhach.Location = new System.Drawing.Point(359, 66);
            this.lblTenKhach.Name = "lblTenKhach";
            this.lblTenKhach.Size = new System.Drawing.Size(104, 16);
            this.lblTenKhach.TabIndex = 99;
            this.lblTenKhach.Text = "Tên khách hàng:";
            this.lblTenKhach.Visible = false;
            // 
            // lblMaKhach
            // 
            this.lblMaKhach.AutoSize = true;
            this.lblMaKhach.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblMaKhach.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblMaKhach.Location = new System.Drawing.Point(108, 66);
            this.lblMaKhach.Name = "lblMaKhach";
            this.lblMaKhach.Size = new System.Drawing.Size(101, 16);
            this.lblMaKhach.TabIndex = 100;
            this.lblMaKhach.Text = "Mã khách hàng:";
            this.lblMaKhach.Visible = false;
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
            this.txtDauKy.aaLabel = "Phải thu đầu kỳ";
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
            this.txtDauKy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDauKy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDauKy.BackColor = System.Drawing.Color.White;
            this.txtDauKy.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtDauKy.Location = new System.Drawing.Point(1053, 7);
            this.txtDauKy.Name = "txtDauKy";
            this.txtDauKy.NumValue = 0;
            this.txtDauKy.Size = new System.Drawing.Size(152, 28);
            this.txtDauKy.TabIndex = 101;
            this.txtDauKy.Visible = false;
            // 
            // S10F_BC_CongNoPhaiThuChiTiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_CongNoPhaiThuChiTiet";
            this.Text = "S10F_BC_CongNoPhaiThuChiTiet";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_CongNoPhaiThuChiTiet_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_CongNoPhaiThuChiTiet_Load);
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

        #endregion

        private AdalineComboBox cboMaKH;
        private Label lblTenKhach;
        private Label lblMaKhach;
        private AdaTextBox txtDauKy;
    }
}
