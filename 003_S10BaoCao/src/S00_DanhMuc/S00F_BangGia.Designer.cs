namespace S00_DanhMuc
{
    partial class S00F_BangGia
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblDMBangGia = new System.Windows.Forms.Label();
            this.gDMBangGia = new PrineVo.AdaGrid();
            this.lblBangGia = new System.Windows.Forms.Label();
            this.g = new PrineVo.AdaGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gDMBangGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(632, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(702, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(781, 1);
            // 
            // lblDMBangGia
            // 
            this.lblDMBangGia.AutoSize = true;
            this.lblDMBangGia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDMBangGia.Location = new System.Drawing.Point(2, 54);
            this.lblDMBangGia.Name = "lblDMBangGia";
            this.lblDMBangGia.Size = new System.Drawing.Size(140, 16);
            this.lblDMBangGia.Text = "Danh sách bảng giá";
            // 
            // gDMBangGia
            // 
            this.gDMBangGia.aaColNotNull = "MaBG";
            this.gDMBangGia.AllowAddNew = true;
            this.gDMBangGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gDMBangGia.BackColor = System.Drawing.Color.White;
            this.gDMBangGia.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gDMBangGia.ExtendLastCol = true;
            this.gDMBangGia.Font = new System.Drawing.Font("Arial", 10F);
            this.gDMBangGia.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gDMBangGia.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gDMBangGia.Location = new System.Drawing.Point(2, 74);
            this.gDMBangGia.Name = "gDMBangGia";
            this.gDMBangGia.Rows.DefaultSize = 20;
            this.gDMBangGia.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gDMBangGia.Size = new System.Drawing.Size(774, 130);
            this.gDMBangGia.TabIndex = 1;
            this.gDMBangGia.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gDMBangGia_StartEdit);
            // 
            // lblBangGia
            // 
            this.lblBangGia.AutoSize = true;
            this.lblBangGia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBangGia.Location = new System.Drawing.Point(2, 212);
            this.lblBangGia.Name = "lblBangGia";
            this.lblBangGia.Size = new System.Drawing.Size(170, 16);
            this.lblBangGia.Text = "Giá bán theo bảng giá";
            // 
            // g
            // 
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 232);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.Size = new System.Drawing.Size(774, 300);
            this.g.TabIndex = 2;
            // 
            // S00F_BangGia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(779, 536);
            this.Controls.Add(this.g);
            this.Controls.Add(this.lblBangGia);
            this.Controls.Add(this.gDMBangGia);
            this.Controls.Add(this.lblDMBangGia);
            this.Name = "S00F_BangGia";
            this.Text = "BẢNG GIÁ BÁN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S00F_BangGia_FormClosing);
            this.Load += new System.EventHandler(this.S00F_BangGia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gDMBangGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDMBangGia;
        private PrineVo.AdaGrid gDMBangGia;
        private System.Windows.Forms.Label lblBangGia;
        private PrineVo.AdaGrid g;
    }
}
