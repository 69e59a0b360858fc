namespace EvnoNor.Bill_MuaHang
{
    partial class S03F_Search_DonDatHang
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S03F_Search_DonDatHang));
            this.dtpDenNgay = new PrineVo.AdaDateTimePicker();
            this.lbltcNgay = new System.Windows.Forms.Label();
            this.btnF6 = new MetroFramework.Controls.MetroLink();
            this.dtpTuNgay = new PrineVo.AdaDateTimePicker();
            this.cbcTime = new MetroFramework.Controls.MetroComboBox();
            this.txtTimKiem = new PrineVo.AdalineSearch();
            this.g = new PrineVo.AdaGrid();
            this.btnChonCT = new MetroFramework.Controls.MetroLink();
            this.btnXemCT = new MetroFramework.Controls.MetroLink();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.gbDieuKienLoc = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnDetail = new System.Windows.Forms.Panel();
            this.gChiTiet = new PrineVo.AdaGrid();
            this.lblTieuDeDetail = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.gbDieuKienLoc.SuspendLayout();
            this.pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gChiTiet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(1099, 7);
            this.btnF4.Visible = false;
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1169, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(1248, 1);
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaErrorMessage = "Required input";
            this.dtpDenNgay.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpDenNgay.aaLabel = "Đến ngày";
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpDenNgay.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDenNgay.aaVisibleText = true;
            this.dtpDenNgay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpDenNgay.BackColor = System.Drawing.Color.White;
            this.dtpDenNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtpDenNgay.Label = "Đến ngày";
            this.dtpDenNgay.Location = new System.Drawing.Point(10, 68);
            this.dtpDenNgay.Name = "dtpDenNgay";
            this.dtpDenNgay.Size = new System.Drawing.Size(279, 24);
            this.dtpDenNgay.TabIndex = 103;
            this.dtpDenNgay.Tag = "L";
            this.dtpDenNgay.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // lbltcNgay
            // 
            this.lbltcNgay.AutoSize = true;
            this.lbltcNgay.BackColor = System.Drawing.Color.Transparent;
            this.lbltcNgay.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbltcNgay.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbltcNgay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbltcNgay.Location = new System.Drawing.Point(12, 21);
            this.lbltcNgay.Name = "lbltcNgay";
            this.lbltcNgay.Size = new System.Drawing.Size(93, 16);
            this.lbltcNgay.TabIndex = 104;
            this.lbltcNgay.Text = "Tùy chọn ngày";
            // 
            // btnF6
            // 
            this.btnF6.Image = ((System.Drawing.Image)(resources.GetObject("btnF6.Image")));
            this.btnF6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF6.ImageSize = 32;
            this.btnF6.Location = new System.Drawing.Point(360, 7);
            this.btnF6.Name = "btnF6";
            this.btnF6.NoFocusImage = ((System.Drawing.Image)(resources.GetObject("btnF6.NoFocusImage")));
            this.btnF6.Size = new System.Drawing.Size(108, 36);
            this.btnF6.TabIndex = 106;
            this.btnF6.Text = "Lọc dữ liệu";
            this.btnF6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF6.UseSelectable = true;
            this.btnF6.UseStyleColors = true;
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaErrorMessage = "Required input";
            this.dtpTuNgay.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpTuNgay.aaLabel = "Từ ngày";
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpTuNgay.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpTuNgay.aaVisibleText = true;
            this.dtpTuNgay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpTuNgay.BackColor = System.Drawing.Color.White;
            this.dtpTuNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtpTuNgay.Label = "Từ ngày";
            this.dtpTuNgay.Location = new System.Drawing.Point(10, 43);
            this.dtpTuNgay.Name = "dtpTuNgay";
            this.dtpTuNgay.Size = new System.Drawing.Size(279, 24);
            this.dtpTuNgay.TabIndex = 102;
            this.dtpTuNgay.Tag = "L";
            this.dtpTuNgay.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // cbcTime
            // 
            this.cbcTime.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbcTime.DisplayFocus = true;
            this.cbcTime.FormattingEnabled = true;
            this.cbcTime.ItemHeight = 23;
            this.cbcTime.Location = new System.Drawing.Point(110, 13);
            this.cbcTime.Name = "cbcTime";
            this.cbcTime.Size = new System.Drawing.Size(179, 29);
            this.cbcTime.Style = MetroFramework.MetroColorStyle.Blue;
            this.cbcTime.TabIndex = 105;
            this.cbcTime.UseSelectable = true;
            this.cbcTime.UseStyleColors = true;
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
            this.txtTimKiem.g = this.g;
            this.txtTimKiem.Label = "Tìm kiếm";
            this.txtTimKiem.Lines = new string[0];
            this.txtTimKiem.Location = new System.Drawing.Point(528, 12);
            this.txtTimKiem.MaximumSize = new System.Drawing.Size(300, 26);
            this.txtTimKiem.MaxLength = 32767;
            this.txtTimKiem.MinimumSize = new System.Drawing.Size(150, 26);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.PasswordChar = '\0';
            this.txtTimKiem.PromptText = "Tìm kiếm";
            this.txtTimKiem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTimKiem.SelectedText = "";
            this.txtTimKiem.SelectionLength = 0;
            this.txtTimKiem.SelectionStart = 0;
            this.txtTimKiem.ShortcutsEnabled = true;
            this.txtTimKiem.ShowButton = true;
            this.txtTimKiem.Size = new System.Drawing.Size(300, 26);
            this.txtTimKiem.TabIndex = 107;
            this.txtTimKiem.UseSelectable = true;
            this.txtTimKiem.WaterMark = "Tìm kiếm";
            this.txtTimKiem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTimKiem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // g
            // 
            this.g.aaColNotNull = "";
            this.g.AllowEditing = false;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(250)))), ((int)(((byte)(238)))));
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Manual;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.g.Location = new System.Drawing.Point(304, 53);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowOwner;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(937, 497);
            this.g.TabIndex = 101;
            this.g.Click += new System.EventHandler(this.g_Click);
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // btnChonCT
            // 
            this.btnChonCT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnChonCT.Image = global::Bill_Modules.Properties.Resources.btnApply;
            this.btnChonCT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChonCT.ImageSize = 32;
            this.btnChonCT.Location = new System.Drawing.Point(854, 7);
            this.btnChonCT.Name = "btnChonCT";
            this.btnChonCT.NoFocusImage = global::Bill_Modules.Properties.Resources.btnApply_NoFocus;
            this.btnChonCT.Size = new System.Drawing.Size(91, 36);
            this.btnChonCT.TabIndex = 111;
            this.btnChonCT.Text = "Chọn CT";
            this.btnChonCT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChonCT.UseSelectable = true;
            this.btnChonCT.UseStyleColors = true;
            this.btnChonCT.Click += new System.EventHandler(this.btnChon_Click);
            // 
            // btnXemCT
            // 
            this.btnXemCT.Image = global::Bill_Modules.Properties.Resources.btnView;
            this.btnXemCT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXemCT.ImageSize = 32;
            this.btnXemCT.Location = new System.Drawing.Point(962, 7);
            this.btnXemCT.Name = "btnXemCT";
            this.btnXemCT.NoFocusImage = global::Bill_Modules.Properties.Resources.btnView_NoFocus;
            this.btnXemCT.Size = new System.Drawing.Size(91, 36);
            this.btnXemCT.TabIndex = 112;
            this.btnXemCT.Text = "Xem CT";
            this.btnXemCT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXemCT.UseSelectable = true;
            this.btnXemCT.UseStyleColors = true;
            this.btnXemCT.Click += new System.EventHandler(this.btnXemCT_Click);
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 80;
            this.cboMaNVLap.aaLabel = "Nhân viên lập phiếu";
            this.cboMaNVLap.aaLabelWidth = 100;
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Label = "Nhân viên lập phiếu";
            this.cboMaNVLap.LabelHorizontal = true;
            this.cboMaNVLap.Location = new System.Drawing.Point(8, 154);
            this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(281, 50);
            this.cboMaNVLap.TabIndex = 114;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 80;
            this.cboMaKH.aaLabel = "Người bán";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Label = "Người bán";
            this.cboMaKH.LabelHorizontal = true;
            this.cboMaKH.Location = new System.Drawing.Point(10, 102);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(279, 50);
            this.cboMaKH.TabIndex = 113;
            // 
            // gbDieuKienLoc
            // 
            this.gbDieuKienLoc.Controls.Add(this.label1);
            this.gbDieuKienLoc.Controls.Add(this.cbcTime);
            this.gbDieuKienLoc.Controls.Add(this.cboMaNVLap);
            this.gbDieuKienLoc.Controls.Add(this.lbltcNgay);
            this.gbDieuKienLoc.Controls.Add(this.cboMaKH);
            this.gbDieuKienLoc.Controls.Add(this.dtpTuNgay);
            this.gbDieuKienLoc.Controls.Add(this.dtpDenNgay);
            this.gbDieuKienLoc.Location = new System.Drawing.Point(3, 51);
            this.gbDieuKienLoc.Name = "gbDieuKienLoc";
            this.gbDieuKienLoc.Size = new System.Drawing.Size(295, 216);
            this.gbDieuKienLoc.TabIndex = 115;
            this.gbDieuKienLoc.TabStop = false;
            this.gbDieuKienLoc.Text = "Điều kiện lọc";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(1, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(292, 2);
            this.label1.TabIndex = 115;
            this.label1.Text = "label1";
            // 
            // pnDetail
            // 
            this.pnDetail.Controls.Add(this.gChiTiet);
            this.pnDetail.Controls.Add(this.lblTieuDeDetail);
            this.pnDetail.Location = new System.Drawing.Point(4, 274);
            this.pnDetail.Name = "pnDetail";
            this.pnDetail.Size = new System.Drawing.Size(1220, 260);
            this.pnDetail.TabIndex = 116;
            this.pnDetail.Visible = false;
            // 
            // gChiTiet
            // 
            this.gChiTiet.aaColNotNull = "";
            this.gChiTiet.AllowEditing = false;
            this.gChiTiet.AutoClipboard = true;
            this.gChiTiet.BackColor = System.Drawing.Color.White;
            this.gChiTiet.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
            this.gChiTiet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gChiTiet.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Manual;
            this.gChiTiet.EditorText = "";
            this.gChiTiet.ExtendLastCol = true;
            this.gChiTiet.Font = new System.Drawing.Font("Arial", 10F);
            this.gChiTiet.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gChiTiet.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.gChiTiet.Location = new System.Drawing.Point(0, 25);
            this.gChiTiet.Name = "gChiTiet";
            this.gChiTiet.Rows.DefaultSize = 20;
            this.gChiTiet.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowOwner;
            this.gChiTiet.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gChiTiet.ShowCellLabels = true;
            this.gChiTiet.Size = new System.Drawing.Size(1220, 235);
            this.gChiTiet.TabIndex = 71;
            // 
            // lblTieuDeDetail
            // 
            this.lblTieuDeDetail.BackColor = System.Drawing.Color.LightBlue;
            this.lblTieuDeDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTieuDeDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDeDetail.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDeDetail.ForeColor = System.Drawing.Color.Red;
            this.lblTieuDeDetail.Location = new System.Drawing.Point(0, 0);
            this.lblTieuDeDetail.Name = "lblTieuDeDetail";
            this.lblTieuDeDetail.Size = new System.Drawing.Size(1220, 25);
            this.lblTieuDeDetail.TabIndex = 0;
            this.lblTieuDeDetail.Text = "Chi tiết đơn đặt hàng";
            // 
            // S03F_Search_DonDatHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 557);
            this.Controls.Add(this.pnDetail);
            this.Controls.Add(this.gbDieuKienLoc);
            this.Controls.Add(this.btnXemCT);
            this.Controls.Add(this.btnChonCT);
            this.Controls.Add(this.btnF6);
            this.Controls.Add(this.txtTimKiem);
            this.Controls.Add(this.g);
            this.Name = "S03F_Search_DonDatHang";
            this.Text = "Tìm đơn đặt hàng";
            this.Load += new System.EventHandler(this.S04F_BK_HoaDonBanSi_Load);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.txtTimKiem, 0);
            this.Controls.SetChildIndex(this.btnF6, 0);
            this.Controls.SetChildIndex(this.btnChonCT, 0);
            this.Controls.SetChildIndex(this.btnXemCT, 0);
            this.Controls.SetChildIndex(this.gbDieuKienLoc, 0);
            this.Controls.SetChildIndex(this.pnDetail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.gbDieuKienLoc.ResumeLayout(false);
            this.gbDieuKienLoc.PerformLayout();
            this.pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gChiTiet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public PrineVo.AdaDateTimePicker dtpDenNgay;
        public System.Windows.Forms.Label lbltcNgay;
        public MetroFramework.Controls.MetroLink btnF6;
        public PrineVo.AdaDateTimePicker dtpTuNgay;
        protected MetroFramework.Controls.MetroComboBox cbcTime;
        public PrineVo.AdalineSearch txtTimKiem;
        public PrineVo.AdaGrid g;
        public MetroFramework.Controls.MetroLink btnChonCT;
        public MetroFramework.Controls.MetroLink btnXemCT;
        private PrineVo.AdalineComboBox cboMaNVLap;
        private PrineVo.AdalineComboBox cboMaKH;
        private System.Windows.Forms.GroupBox gbDieuKienLoc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnDetail;
        private PrineVo.AdaGrid gChiTiet;
        private System.Windows.Forms.Label lblTieuDeDetail;
    }
}
