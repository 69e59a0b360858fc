namespace S00_DanhMuc
{
    partial class S00F_KhuVuc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_KhuVuc));
            this.g = new PrineVo.AdaGrid();
            this.lblMayIn = new System.Windows.Forms.Label();
            this.cboPrinter = new System.Windows.Forms.ComboBox();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(570, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(640, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(719, 1);
            // 
            // g
            // 
            this.g.aaColNotNull = "MaKV";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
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
            this.g.Location = new System.Drawing.Point(3, 84);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(707, 386);
            this.g.TabIndex = 43;
            this.g.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_StartEdit);
            this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);
            // 
            // lblMayIn
            // 
            this.lblMayIn.BackColor = System.Drawing.Color.White;
            this.lblMayIn.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblMayIn.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblMayIn.Location = new System.Drawing.Point(4, 51);
            this.lblMayIn.Name = "lblMayIn";
            this.lblMayIn.Size = new System.Drawing.Size(555, 33);
            this.lblMayIn.TabIndex = 89;
            this.lblMayIn.Tag = "s";
            this.lblMayIn.Text = "Nhập thông tin khu vực vào lưới (Chọn máy in bill cho khu vực)";
            // 
            // cboPrinter
            // 
            this.cboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinter.FormattingEnabled = true;
            this.cboPrinter.Location = new System.Drawing.Point(84, 529);
            this.cboPrinter.Name = "cboPrinter";
            this.cboPrinter.Size = new System.Drawing.Size(271, 21);
            this.cboPrinter.TabIndex = 91;
            this.cboPrinter.Visible = false;
            // 
            // btnF5
            // 
            this.btnF5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(495, 8);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(64, 35);
            this.btnF5.TabIndex = 113;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // S00F_KhuVuc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(717, 476);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.cboPrinter);
            this.Controls.Add(this.lblMayIn);
            this.Controls.Add(this.g);
            this.MaximizeBox = false;
            this.Name = "S00F_KhuVuc";
            this.Text = "KHU VỰC";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S00F_KhuVuc_FormClosing);
            this.Load += new System.EventHandler(this.S00F_KhuVuc_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.lblMayIn, 0);
            this.Controls.SetChildIndex(this.cboPrinter, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PrineVo.AdaGrid g;
        private System.Windows.Forms.Label lblMayIn;
        private System.Windows.Forms.ComboBox cboPrinter;
        private MetroFramework.Controls.MetroLink btnF5;
    }
}
