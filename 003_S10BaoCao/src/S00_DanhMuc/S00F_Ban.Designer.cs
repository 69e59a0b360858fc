namespace S00_DanhMuc
{
    partial class S00F_Ban
    {
        private PrineVo.AdaGrid g;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_Ban));
            this.g = new PrineVo.AdaGrid();
            this.Label1 = new System.Windows.Forms.Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnF5 = new System.Windows.Forms.Button();
            this.btnXoaALL = new System.Windows.Forms.Button();
            this.btnThemBan = new System.Windows.Forms.Button();
            this.cboMaKV = new PrineVo.AdalineComboBox();
            this.txtMaBan = new PrineVo.AdaTextBox();
            this.gbTaoTungBan = new System.Windows.Forms.GroupBox();
            this.gbTaoTuDong = new System.Windows.Forms.GroupBox();
            this.btnTaoTuDong = new System.Windows.Forms.Button();
            this.txtDenSo = new PrineVo.AdaTextBox();
            this.txtTuSo = new PrineVo.AdaTextBox();
            this.txtChieuDai = new PrineVo.AdaTextBox();
            this.txtKyHieu = new PrineVo.AdaTextBox();
            this.btnThemKV = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.gbTaoTungBan.SuspendLayout();
            this.gbTaoTuDong.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(623, 7);
            this.btnF4.Visible = false;
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(693, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(772, 1);
            // 
            // g
            // 
            this.g.aaColNotNull = "MaNhom";
            this.g.AllowEditing = false;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Manual;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 166);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.HighSpeed | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(765, 306);
            this.g.TabIndex = 3;
            this.g.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.g_AfterDataRefresh);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.ForeColor = System.Drawing.Color.Maroon;
            this.Label1.Location = new System.Drawing.Point(173, 52);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(126, 13);
            this.Label1.TabIndex = 89;
            this.Label1.Tag = "s";
            this.Label1.Text = "-> Sơ đồ khu vực và bàn";
            // 
            // btnF5
            // 
            this.btnF5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5_Image;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.Location = new System.Drawing.Point(242, 21);
            this.btnF5.Margin = new System.Windows.Forms.Padding(4);
            this.btnF5.Name = "btnF5";
            this.btnF5.Size = new System.Drawing.Size(73, 24);
            this.btnF5.TabIndex = 4;
            this.btnF5.Text = "Xoá bàn";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnF5, "F5");
            this.btnF5.UseVisualStyleBackColor = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnXoaALL
            // 
            this.btnXoaALL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXoaALL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXoaALL.Image = global::Bill_Modules.Properties.Resources.btnXoaALL_Image;
            this.btnXoaALL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXoaALL.Location = new System.Drawing.Point(561, 54);
            this.btnXoaALL.Margin = new System.Windows.Forms.Padding(4);
            this.btnXoaALL.Name = "btnXoaALL";
            this.btnXoaALL.Size = new System.Drawing.Size(177, 25);
            this.btnXoaALL.TabIndex = 91;
            this.btnXoaALL.Text = "Xoá các bàn thuộc khu vực";
            this.btnXoaALL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btnXoaALL, "F5");
            this.btnXoaALL.UseVisualStyleBackColor = true;
            this.btnXoaALL.Click += new System.EventHandler(this.btnXoaALL_Click);
            // 
            // btnThemBan
            // 
            this.btnThemBan.Image = global::Bill_Modules.Properties.Resources.btnThemBan_Image;
            this.btnThemBan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnThemBan.Location = new System.Drawing.Point(137, 21);
            this.btnThemBan.Name = "btnThemBan";
            this.btnThemBan.Size = new System.Drawing.Size(86, 24);
            this.btnThemBan.TabIndex = 1;
            this.btnThemBan.Text = "Thêm bàn";
            this.btnThemBan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnThemBan.UseVisualStyleBackColor = true;
            this.btnThemBan.Click += new System.EventHandler(this.btnThemBan_Click);
            // 
            // cboMaKV
            // 
            this.cboMaKV.aaCodeWidth = 100;
            this.cboMaKV.aaLabel = "Chọn khu vực";
            this.cboMaKV.aaLabelWidth = 100;
            this.cboMaKV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKV.Label = "Chọn khu vực";
            this.cboMaKV.Location = new System.Drawing.Point(4, 54);
            this.cboMaKV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKV.Name = "cboMaKV";
            this.cboMaKV.Size = new System.Drawing.Size(432, 25);
            this.cboMaKV.TabIndex = 0;
            // 
            // txtMaBan
            // 
            this.txtMaBan.aaAcceptNextControl = false;
            this.txtMaBan.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaBan.aaCustomFormat = "##,##0.########";
            this.txtMaBan.aaErrorMessage = "Required input";
            this.txtMaBan.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaBan.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaBan.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaBan.aaLabel = "Bàn";
            this.txtMaBan.aaLabelSize = 9;
            this.txtMaBan.aaLabelWidth = 40;
            this.txtMaBan.aaMaxLength = 32767;
            this.txtMaBan.aaMultiline = false;
            this.txtMaBan.aaNegative = true;
            this.txtMaBan.aaOnlyNumber = false;
            this.txtMaBan.aaReadOnly = false;
            this.txtMaBan.aaSelectAllFocus = true;
            this.txtMaBan.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaBan.aaVisibleText = true;
            this.txtMaBan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaBan.BackColor = System.Drawing.Color.Transparent;
            this.txtMaBan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaBan.Label = "Bàn";
            this.txtMaBan.Location = new System.Drawing.Point(6, 21);
            this.txtMaBan.Name = "txtMaBan";
            this.txtMaBan.NumValue = 0D;
            this.txtMaBan.Size = new System.Drawing.Size(124, 24);
            this.txtMaBan.TabIndex = 0;
            this.txtMaBan.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtMaBan_aaKeyDown);
            // 
            // gbTaoTungBan
            // 
            this.gbTaoTungBan.Controls.Add(this.txtMaBan);
            this.gbTaoTungBan.Controls.Add(this.btnThemBan);
            this.gbTaoTungBan.Controls.Add(this.Label1);
            this.gbTaoTungBan.Controls.Add(this.btnF5);
            this.gbTaoTungBan.Location = new System.Drawing.Point(407, 88);
            this.gbTaoTungBan.Name = "gbTaoTungBan";
            this.gbTaoTungBan.Size = new System.Drawing.Size(330, 72);
            this.gbTaoTungBan.TabIndex = 1;
            this.gbTaoTungBan.TabStop = false;
            this.gbTaoTungBan.Text = "Tạo từng bàn";
            // 
            // gbTaoTuDong
            // 
            this.gbTaoTuDong.Controls.Add(this.btnTaoTuDong);
            this.gbTaoTuDong.Controls.Add(this.txtDenSo);
            this.gbTaoTuDong.Controls.Add(this.txtTuSo);
            this.gbTaoTuDong.Controls.Add(this.txtChieuDai);
            this.gbTaoTuDong.Controls.Add(this.txtKyHieu);
            this.gbTaoTuDong.Location = new System.Drawing.Point(12, 84);
            this.gbTaoTuDong.Name = "gbTaoTuDong";
            this.gbTaoTuDong.Size = new System.Drawing.Size(375, 76);
            this.gbTaoTuDong.TabIndex = 2;
            this.gbTaoTuDong.TabStop = false;
            this.gbTaoTuDong.Text = "Tạo bàn tự động theo khu vực";
            // 
            // btnTaoTuDong
            // 
            this.btnTaoTuDong.Image = global::Bill_Modules.Properties.Resources.btnTaoTuDong_Image;
            this.btnTaoTuDong.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTaoTuDong.Location = new System.Drawing.Point(242, 21);
            this.btnTaoTuDong.Name = "btnTaoTuDong";
            this.btnTaoTuDong.Size = new System.Drawing.Size(127, 48);
            this.btnTaoTuDong.TabIndex = 4;
            this.btnTaoTuDong.Text = "Tạo bàn tự động";
            this.btnTaoTuDong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTaoTuDong.UseVisualStyleBackColor = true;
            this.btnTaoTuDong.Click += new System.EventHandler(this.btnTaoTuDong_Click);
            // 
            // txtDenSo
            // 
            this.txtDenSo.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDenSo.aaCustomFormat = "##,##0.########";
            this.txtDenSo.aaErrorMessage = "Required input";
            this.txtDenSo.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDenSo.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDenSo.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDenSo.aaLabel = "Đến số";
            this.txtDenSo.aaLabelSize = 9;
            this.txtDenSo.aaLabelWidth = 55;
            this.txtDenSo.aaMaxLength = 20;
            this.txtDenSo.aaMultiline = false;
            this.txtDenSo.aaNegative = true;
            this.txtDenSo.aaOnlyNumber = true;
            this.txtDenSo.aaReadOnly = false;
            this.txtDenSo.aaSelectAllFocus = true;
            this.txtDenSo.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDenSo.aaVisibleText = true;
            this.txtDenSo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDenSo.BackColor = System.Drawing.Color.Transparent;
            this.txtDenSo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDenSo.Label = "Đến số";
            this.txtDenSo.Location = new System.Drawing.Point(131, 45);
            this.txtDenSo.Name = "txtDenSo";
            this.txtDenSo.NumValue = 50D;
            this.txtDenSo.Size = new System.Drawing.Size(105, 24);
            this.txtDenSo.TabIndex = 3;
            // 
            // txtTuSo
            // 
            this.txtTuSo.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTuSo.aaCustomFormat = "##,##0.########";
            this.txtTuSo.aaErrorMessage = "Required input";
            this.txtTuSo.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTuSo.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTuSo.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTuSo.aaLabel = "Từ số";
            this.txtTuSo.aaLabelSize = 9;
            this.txtTuSo.aaLabelWidth = 55;
            this.txtTuSo.aaMaxLength = 20;
            this.txtTuSo.aaMultiline = false;
            this.txtTuSo.aaNegative = true;
            this.txtTuSo.aaOnlyNumber = true;
            this.txtTuSo.aaReadOnly = false;
            this.txtTuSo.aaSelectAllFocus = true;
            this.txtTuSo.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTuSo.aaVisibleText = true;
            this.txtTuSo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTuSo.BackColor = System.Drawing.Color.Transparent;
            this.txtTuSo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTuSo.Label = "Từ số";
            this.txtTuSo.Location = new System.Drawing.Point(131, 22);
            this.txtTuSo.Name = "txtTuSo";
            this.txtTuSo.NumValue = 1D;
            this.txtTuSo.Size = new System.Drawing.Size(105, 24);
            this.txtTuSo.TabIndex = 2;
            // 
            // txtChieuDai
            // 
            this.txtChieuDai.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtChieuDai.aaCustomFormat = "##,##0.########";
            this.txtChieuDai.aaErrorMessage = "Required input";
            this.txtChieuDai.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtChieuDai.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtChieuDai.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtChieuDai.aaLabel = "Chiều dài";
            this.txtChieuDai.aaLabelSize = 9;
            this.txtChieuDai.aaLabelWidth = 65;
            this.txtChieuDai.aaMaxLength = 20;
            this.txtChieuDai.aaMultiline = false;
            this.txtChieuDai.aaNegative = true;
            this.txtChieuDai.aaOnlyNumber = true;
            this.txtChieuDai.aaReadOnly = false;
            this.txtChieuDai.aaSelectAllFocus = true;
            this.txtChieuDai.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChieuDai.aaVisibleText = true;
            this.txtChieuDai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtChieuDai.BackColor = System.Drawing.Color.Transparent;
            this.txtChieuDai.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtChieuDai.Label = "Chiều dài";
            this.txtChieuDai.Location = new System.Drawing.Point(6, 45);
            this.txtChieuDai.Name = "txtChieuDai";
            this.txtChieuDai.NumValue = 2D;
            this.txtChieuDai.Size = new System.Drawing.Size(117, 24);
            this.txtChieuDai.TabIndex = 1;
            // 
            // txtKyHieu
            // 
            this.txtKyHieu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtKyHieu.aaCustomFormat = "##,##0.########";
            this.txtKyHieu.aaErrorMessage = "Required input";
            this.txtKyHieu.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtKyHieu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtKyHieu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtKyHieu.aaLabel = "Ký hiệu";
            this.txtKyHieu.aaLabelSize = 9;
            this.txtKyHieu.aaLabelWidth = 65;
            this.txtKyHieu.aaMaxLength = 32767;
            this.txtKyHieu.aaMultiline = false;
            this.txtKyHieu.aaNegative = true;
            this.txtKyHieu.aaOnlyNumber = false;
            this.txtKyHieu.aaReadOnly = false;
            this.txtKyHieu.aaSelectAllFocus = true;
            this.txtKyHieu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKyHieu.aaVisibleText = true;
            this.txtKyHieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtKyHieu.BackColor = System.Drawing.Color.Transparent;
            this.txtKyHieu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtKyHieu.Label = "Ký hiệu";
            this.txtKyHieu.Location = new System.Drawing.Point(6, 23);
            this.txtKyHieu.Name = "txtKyHieu";
            this.txtKyHieu.NumValue = 0D;
            this.txtKyHieu.Size = new System.Drawing.Size(117, 24);
            this.txtKyHieu.TabIndex = 0;
            // 
            // btnThemKV
            // 
            this.btnThemKV.Image = global::Bill_Modules.Properties.Resources.btnThemBan_Image;
            this.btnThemKV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnThemKV.Location = new System.Drawing.Point(442, 53);
            this.btnThemKV.Name = "btnThemKV";
            this.btnThemKV.Size = new System.Drawing.Size(112, 27);
            this.btnThemKV.TabIndex = 95;
            this.btnThemKV.Text = "Thêm khu vực";
            this.btnThemKV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnThemKV.UseVisualStyleBackColor = true;
            this.btnThemKV.Click += new System.EventHandler(this.btnThemKV_Click);
            // 
            // S00F_Ban
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(770, 476);
            this.Controls.Add(this.btnThemKV);
            this.Controls.Add(this.btnXoaALL);
            this.Controls.Add(this.gbTaoTuDong);
            this.Controls.Add(this.gbTaoTungBan);
            this.Controls.Add(this.cboMaKV);
            this.Controls.Add(this.g);
            this.MaximizeBox = false;
            this.Name = "S00F_Ban";
            this.Text = "THIẾT LẬP BÀN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S00F_Ban_FormClosing);
            this.Load += new System.EventHandler(this.S00F_Ban_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.cboMaKV, 0);
            this.Controls.SetChildIndex(this.gbTaoTungBan, 0);
            this.Controls.SetChildIndex(this.gbTaoTuDong, 0);
            this.Controls.SetChildIndex(this.btnXoaALL, 0);
            this.Controls.SetChildIndex(this.btnThemKV, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.gbTaoTungBan.ResumeLayout(false);
            this.gbTaoTungBan.PerformLayout();
            this.gbTaoTuDong.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Button btnF5;
        private PrineVo.AdalineComboBox cboMaKV;
        private PrineVo.AdaTextBox txtMaBan;
        private System.Windows.Forms.Button btnThemBan;
        private System.Windows.Forms.GroupBox gbTaoTungBan;
        private System.Windows.Forms.GroupBox gbTaoTuDong;
        private PrineVo.AdaTextBox txtDenSo;
        private PrineVo.AdaTextBox txtTuSo;
        private PrineVo.AdaTextBox txtChieuDai;
        private PrineVo.AdaTextBox txtKyHieu;
        private System.Windows.Forms.Button btnTaoTuDong;
        private System.Windows.Forms.Button btnXoaALL;
        private System.Windows.Forms.Button btnThemKV;
    }
}
