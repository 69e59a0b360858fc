namespace S06_DinhLuong
{
    partial class S06F_BK_KBDinhLuong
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S06F_BK_KBDinhLuong));
            this.Label1 = new System.Windows.Forms.Label();
            this.btnF7 = new MetroFramework.Controls.MetroLink();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.btnF7);
            this.pnlToolbar.Controls.SetChildIndex(this.txtTimKiem, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.cbcTime, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.dtpTuNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.dtpDenNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.btnF6, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.btnF7, 0);
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Visible = false;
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
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // btnMoRong
            // 
            this.btnMoRong.Visible = false;
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // txtTimKiem
            // 
            // 
            // txtTimKiem.CustomButton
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
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.White;
            this.Label1.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label1.Location = new System.Drawing.Point(12, 51);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(784, 33);
            this.Label1.TabIndex = 90;
            this.Label1.Tag = "s";
            this.Label1.Text = "Nhấn đôi chuột lên lưới hoặc nhấn phím F2 để chỉnh sửa định lượng cho món";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnF7
            // 
            this.btnF7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF7.Image = global::Bill_Modules.Properties.Resources.btnImport1;
            this.btnF7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF7.ImageSize = 32;
            this.btnF7.Location = new System.Drawing.Point(765, 3);
            this.btnF7.Name = "btnF7";
            this.btnF7.NoFocusImage = global::Bill_Modules.Properties.Resources.btnImport2;
            this.btnF7.Size = new System.Drawing.Size(79, 35);
            this.btnF7.TabIndex = 105;
            this.btnF7.Text = "Import";
            this.btnF7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF7.UseSelectable = true;
            this.btnF7.UseStyleColors = true;
            this.btnF7.Click += new System.EventHandler(this.btnF7_Click);
            // 
            // S06F_BK_KBDinhLuong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Controls.Add(this.Label1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S06F_BK_KBDinhLuong";
            this.Text = "DANH SÁCH ĐỊNH LƯỢNG";
            this.aaSaveFormatGrids += new System.EventHandler(this.S06F_BK_KBDinhLuong_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S06F_BK_KBDinhLuong_Load);
            this.Controls.SetChildIndex(this.Label1, 0);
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLink btnF7;
        private System.Windows.Forms.Label Label1;
    }
}
