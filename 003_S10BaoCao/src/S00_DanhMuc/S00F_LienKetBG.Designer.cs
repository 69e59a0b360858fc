namespace S00_DanhMuc
{
    partial class S00F_LienKetBG
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_LienKetBG));
            this.g = new PrineVo.AdaGrid();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cboBangGia = new System.Windows.Forms.ComboBox();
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
            // g
            // 
            this.g.aaColNotNull = "";
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 51);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(774, 423);
            this.g.TabIndex = 3;
            this.g.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_StartEdit);
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            this.g.Click += new System.EventHandler(this.g_Click);
            // 
            // cboBangGia
            // 
            this.cboBangGia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBangGia.FormattingEnabled = true;
            this.cboBangGia.Location = new System.Drawing.Point(223, 178);
            this.cboBangGia.Name = "cboBangGia";
            this.cboBangGia.Size = new System.Drawing.Size(121, 21);
            this.cboBangGia.TabIndex = 4;
            this.cboBangGia.Visible = false;
            // 
            // S00F_LienKetBG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(779, 476);
            this.Controls.Add(this.cboBangGia);
            this.Controls.Add(this.g);
            this.MaximizeBox = false;
            this.Name = "S00F_LienKetBG";
            this.Text = "LIÊN KẾT BẢNG GIÁ - THỜI ĐIỂM - KHU VỰC";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S00F_LienKetBG_FormClosing);
            this.Load += new System.EventHandler(this.S00F_LienKetBG_Load);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.cboBangGia, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PrineVo.AdaGrid g;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.ComboBox cboBangGia;
    }
}
