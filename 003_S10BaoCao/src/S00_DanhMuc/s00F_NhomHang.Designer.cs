#pragma warning disable CS0618
namespace S00_DanhMuc
{
    public partial class S00F_NhomHang
    {
        private System.ComponentModel.IContainer components;
        private PrineVo.AdaGrid g;
        private System.Windows.Forms.ComboBox cboPrinter;
        private System.Windows.Forms.ComboBox cboNhomHangCha;
        private System.Windows.Forms.Label lblMayIn;
        private System.Windows.Forms.ComboBox cboMayIn;
        private System.Windows.Forms.CheckBox chkApplyAll;
        private MetroFramework.Controls.MetroLink btnF5;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_NhomHang));
            this.g = new PrineVo.AdaGrid();
            this.cboPrinter = new System.Windows.Forms.ComboBox();
            this.cboNhomHangCha = new System.Windows.Forms.ComboBox();
            this.lblMayIn = new System.Windows.Forms.Label();
            this.cboMayIn = new System.Windows.Forms.ComboBox();
            this.chkApplyAll = new System.Windows.Forms.CheckBox();
            this.btnF5 = new MetroFramework.Controls.MetroLink();

            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();

            this.btnF4.Location = new System.Drawing.Point(609, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            this.btnESC.Location = new System.Drawing.Point(679, 7);
            this.lblLine.Location = new System.Drawing.Point(0, 46);
            this.lblLine.Size = new System.Drawing.Size(758, 1);

            this.g.aaColNotNull = "MaNhom";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 82);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(750, 390);
            this.g.TabIndex = 43;
            this.g.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_StartEdit);
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);

            this.cboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinter.FormattingEnabled = true;
            this.cboPrinter.Location = new System.Drawing.Point(74, 531);
            this.cboPrinter.Name = "cboPrinter";
            this.cboPrinter.Size = new System.Drawing.Size(175, 21);
            this.cboPrinter.TabIndex = 91;
            this.cboPrinter.Visible = false;

            this.cboNhomHangCha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNhomHangCha.FormattingEnabled = true;
            this.cboNhomHangCha.Location = new System.Drawing.Point(292, 530);
            this.cboNhomHangCha.Name = "cboNhomHangCha";
            this.cboNhomHangCha.Size = new System.Drawing.Size(175, 21);
            this.cboNhomHangCha.TabIndex = 92;
            this.cboNhomHangCha.Visible = false;

            this.lblMayIn.BackColor = System.Drawing.Color.White;
            this.lblMayIn.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblMayIn.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblMayIn.Location = new System.Drawing.Point(0, 53);
            this.lblMayIn.Name = "lblMayIn";
            this.lblMayIn.Size = new System.Drawing.Size(361, 26);
            this.lblMayIn.TabIndex = 93;
            this.lblMayIn.Tag = "s";
            this.lblMayIn.Text = "Chọn máy in order cho từng nhóm";

            this.cboMayIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMayIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMayIn.FormattingEnabled = true;
            this.cboMayIn.Location = new System.Drawing.Point(493, 57);
            this.cboMayIn.Name = "cboMayIn";
            this.cboMayIn.Size = new System.Drawing.Size(250, 21);
            this.cboMayIn.TabIndex = 98;
            this.cboMayIn.SelectedIndexChanged += new System.EventHandler(this.cboMayIn_SelectedIndexChanged);

            this.chkApplyAll.AutoSize = true;
            this.chkApplyAll.BackColor = System.Drawing.Color.White;
            this.chkApplyAll.Location = new System.Drawing.Point(367, 59);
            this.chkApplyAll.Name = "chkApplyAll";
            this.chkApplyAll.Size = new System.Drawing.Size(123, 17);
            this.chkApplyAll.TabIndex = 99;
            this.chkApplyAll.Text = "Đặt máy in mặc định";
            this.chkApplyAll.UseVisualStyleBackColor = false;
            this.chkApplyAll.CheckedChanged += new System.EventHandler(this.chkApplyAll_CheckedChanged);

            this.btnF5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(530, 7);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(64, 35);
            this.btnF5.TabIndex = 114;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(756, 476);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.chkApplyAll);
            this.Controls.Add(this.cboMayIn);
            this.Controls.Add(this.cboNhomHangCha);
            this.Controls.Add(this.cboPrinter);
            this.Controls.Add(this.lblMayIn);
            this.Controls.Add(this.g);
            this.MaximizeBox = false;
            this.Name = "S00F_NhomHang";
            this.Text = "NHÓM HÀNG HÓA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S00F_NhomHang_FormClosing);
            this.Load += new System.EventHandler(this.S00F_NhomHang_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.lblMayIn, 0);
            this.Controls.SetChildIndex(this.cboPrinter, 0);
            this.Controls.SetChildIndex(this.cboNhomHangCha, 0);
            this.Controls.SetChildIndex(this.cboMayIn, 0);
            this.Controls.SetChildIndex(this.chkApplyAll, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
#pragma warning restore CS0618
