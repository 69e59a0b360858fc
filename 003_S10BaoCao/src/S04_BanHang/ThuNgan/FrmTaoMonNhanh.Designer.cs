namespace S04_BanHang.ThuNgan
{
    partial class FrmTaoMonNhanh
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTaoMonNhanh));
            this.cboNhomHang = new PrineVo.AdalineComboBox();
            this.chkTinhTonKho = new PrineVo.AdaCheckBox();
            this.chkSuDung = new PrineVo.AdaCheckBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.dtpNgayTao = new PrineVo.AdaDateTimePicker();
            this.cboCachTinhGiaVon = new PrineVo.AdalineComboBox();
            this.txtDVT = new PrineVo.AdaTextBox();
            this.txtMaHang2 = new PrineVo.AdaTextBox();
            this.Label34 = new System.Windows.Forms.Label();
            this.txtTenHang_V = new PrineVo.AdaTextBox();
            this.txtTenHang_E = new PrineVo.AdaTextBox();
            this.txtMaHang = new PrineVo.AdaTextBox();
            this.radNVT = new System.Windows.Forms.RadioButton();
            this.radHangHoa = new System.Windows.Forms.RadioButton();
            this.radThanhPham = new System.Windows.Forms.RadioButton();
            this.gPrice = new PrineVo.AdaGrid();
            this.Label25 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(308, 6);
            this.btnF4.Size = new System.Drawing.Size(85, 36);
            this.btnF4.Text = "Tạo món";
            this.btnF4.Click += new System.EventHandler(this.lnkTaoMon_LinkClicked);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(401, 6);
            this.btnESC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            // 
            // lblLine
            // 
            this.lblLine.Location = new System.Drawing.Point(0, 44);
            this.lblLine.Size = new System.Drawing.Size(710, 1);
            // 
            // cboNhomHang
            // 
            this.cboNhomHang.aaCodeWidth = 140;
            this.cboNhomHang.aaLabel = "Nhóm hàng";
            this.cboNhomHang.aaLabelWidth = 120;
            this.cboNhomHang.aaMaxDropDownItems = 6;
            this.cboNhomHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNhomHang.BackColor = System.Drawing.Color.White;
            this.cboNhomHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomHang.Location = new System.Drawing.Point(7, 184);
            this.cboNhomHang.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboNhomHang.Name = "cboNhomHang";
            this.cboNhomHang.Size = new System.Drawing.Size(462, 26);
            this.cboNhomHang.TabIndex = 97;
            this.cboNhomHang.Tag = "N";
            // 
            // chkTinhTonKho
            // 
            this.chkTinhTonKho.Checked = true;
            this.chkTinhTonKho.aaLabel = "Theo dõi tồn kho";
            this.chkTinhTonKho.AutoSize = true;
            this.chkTinhTonKho.BackColor = System.Drawing.Color.White;
            this.chkTinhTonKho.Checked = true;
            this.chkTinhTonKho.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTinhTonKho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTinhTonKho.Location = new System.Drawing.Point(129, 242);
            this.chkTinhTonKho.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkTinhTonKho.Name = "chkTinhTonKho";
            this.chkTinhTonKho.Size = new System.Drawing.Size(127, 20);
            this.chkTinhTonKho.TabIndex = 99;
            this.chkTinhTonKho.Tag = "N";
            this.chkTinhTonKho.Text = "Theo dõi tồn kho";
            this.chkTinhTonKho.UseCustomBackColor = false;
            this.chkTinhTonKho.UseCustomForeColor = false;
            this.chkTinhTonKho.UseSelectable = false;
            this.chkTinhTonKho.UseStyleColors = false;
            this.chkTinhTonKho.UseVisualStyleBackColor = false;
            // 
            // chkSuDung
            // 
            this.chkSuDung.Checked = true;
            this.chkSuDung.aaLabel = "Có sử dụng";
            this.chkSuDung.AutoSize = true;
            this.chkSuDung.BackColor = System.Drawing.Color.White;
            this.chkSuDung.Checked = true;
            this.chkSuDung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSuDung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSuDung.Location = new System.Drawing.Point(269, 242);
            this.chkSuDung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkSuDung.Name = "chkSuDung";
            this.chkSuDung.Size = new System.Drawing.Size(94, 20);
            this.chkSuDung.TabIndex = 100;
            this.chkSuDung.Tag = "N";
            this.chkSuDung.Text = "Có sử dụng";
            this.chkSuDung.UseCustomBackColor = false;
            this.chkSuDung.UseCustomForeColor = false;
            this.chkSuDung.UseSelectable = false;
            this.chkSuDung.UseStyleColors = false;
            this.chkSuDung.UseVisualStyleBackColor = false;
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.ForeColor = System.Drawing.Color.Red;
            this.Label33.Location = new System.Drawing.Point(271, 166);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(11, 13);
            this.Label33.TabIndex = 102;
            this.Label33.Tag = "s,l";
            this.Label33.Text = "*";
            // 
            // dtpNgayTao
            // 
            this.dtpNgayTao.aaAcceptNextControl = true;
            this.dtpNgayTao.aaAllowNull = true;
            this.dtpNgayTao.aaBorderLine = false;
            this.dtpNgayTao.aaCharNotNull = "*";
            this.dtpNgayTao.aaErrorMessage = "Required input";
            this.dtpNgayTao.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayTao.aaLabel = "Ngày tạo";
            this.dtpNgayTao.aaLabelSize = 10;
            this.dtpNgayTao.aaLabelWidth = 120;
            this.dtpNgayTao.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2011, 10, 3, 0, 0, 0, 0), new System.DateTime(2011, 10, 3, 0, 0, 0, 0));
            this.dtpNgayTao.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayTao.aaVisibleText = true;
            this.dtpNgayTao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayTao.BackColor = System.Drawing.Color.White;
            this.dtpNgayTao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayTao.Location = new System.Drawing.Point(155, 386);
            this.dtpNgayTao.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpNgayTao.Name = "dtpNgayTao";
            this.dtpNgayTao.Size = new System.Drawing.Size(160, 21);
            this.dtpNgayTao.TabIndex = 101;
            this.dtpNgayTao.Tag = "N";
            this.dtpNgayTao.Visible = false;
            // 
            // cboCachTinhGiaVon
            // 
            this.cboCachTinhGiaVon.aaCodeWidth = 140;
            this.cboCachTinhGiaVon.aaLabel = "Cách tính giá vốn";
            this.cboCachTinhGiaVon.aaLabelWidth = 120;
            this.cboCachTinhGiaVon.aaMaxDropDownItems = 3;
            this.cboCachTinhGiaVon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboCachTinhGiaVon.BackColor = System.Drawing.Color.White;
            this.cboCachTinhGiaVon.Enabled = false;
            this.cboCachTinhGiaVon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboCachTinhGiaVon.Location = new System.Drawing.Point(7, 209);
            this.cboCachTinhGiaVon.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboCachTinhGiaVon.Name = "cboCachTinhGiaVon";
            this.cboCachTinhGiaVon.Size = new System.Drawing.Size(462, 26);
            this.cboCachTinhGiaVon.TabIndex = 98;
            this.cboCachTinhGiaVon.Tag = "N";
            // 
            // txtDVT
            // 
            this.txtDVT.aaAcceptNextControl = true;
            this.txtDVT.aaAllowNull = true;
            this.txtDVT.aaBorderLine = false;
            this.txtDVT.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDVT.aaCharNotNull = "*";
            this.txtDVT.aaErrorMessage = "Required input";
            this.txtDVT.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDVT.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDVT.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDVT.aaLabel = "Đơn vị tính";
            this.txtDVT.aaLabelSize = 10;
            this.txtDVT.aaLabelWidth = 120;
            this.txtDVT.aaMaxLength = 32767;
            this.txtDVT.aaMultiline = false;
            this.txtDVT.aaNegative = true;
            this.txtDVT.aaOnlyNumber = false;
            this.txtDVT.aaReadOnly = false;
            this.txtDVT.aaSelectAllFocus = true;
            this.txtDVT.Text = "";
            this.txtDVT.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDVT.aaVisibleText = true;
            this.txtDVT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDVT.BackColor = System.Drawing.Color.White;
            this.txtDVT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDVT.Location = new System.Drawing.Point(8, 159);
            this.txtDVT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDVT.Name = "txtDVT";
            this.txtDVT.NumValue = 0D;
            this.txtDVT.Size = new System.Drawing.Size(259, 24);
            this.txtDVT.TabIndex = 96;
            this.txtDVT.Tag = "N";
            // 
            // txtMaHang2
            // 
            this.txtMaHang2.aaAcceptNextControl = true;
            this.txtMaHang2.aaAllowNull = true;
            this.txtMaHang2.aaBorderLine = false;
            this.txtMaHang2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaHang2.aaCharNotNull = "*";
            this.txtMaHang2.aaErrorMessage = "Required input";
            this.txtMaHang2.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaHang2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaHang2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaHang2.aaLabel = "Mã phụ";
            this.txtMaHang2.aaLabelSize = 10;
            this.txtMaHang2.aaLabelWidth = 120;
            this.txtMaHang2.aaMaxLength = 32767;
            this.txtMaHang2.aaMultiline = false;
            this.txtMaHang2.aaNegative = true;
            this.txtMaHang2.aaOnlyNumber = false;
            this.txtMaHang2.aaReadOnly = false;
            this.txtMaHang2.aaSelectAllFocus = true;
            this.txtMaHang2.Text = "";
            this.txtMaHang2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaHang2.aaVisibleText = true;
            this.txtMaHang2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaHang2.BackColor = System.Drawing.Color.White;
            this.txtMaHang2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaHang2.Location = new System.Drawing.Point(43, 385);
            this.txtMaHang2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMaHang2.Name = "txtMaHang2";
            this.txtMaHang2.NumValue = 0D;
            this.txtMaHang2.Size = new System.Drawing.Size(128, 21);
            this.txtMaHang2.TabIndex = 92;
            this.txtMaHang2.Tag = "N";
            this.txtMaHang2.Visible = false;
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.ForeColor = System.Drawing.Color.Red;
            this.Label34.Location = new System.Drawing.Point(273, 92);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(11, 13);
            this.Label34.TabIndex = 103;
            this.Label34.Tag = "s,l";
            this.Label34.Text = "*";
            // 
            // txtTenHang_V
            // 
            this.txtTenHang_V.aaAcceptNextControl = true;
            this.txtTenHang_V.aaAllowNull = true;
            this.txtTenHang_V.aaBorderLine = false;
            this.txtTenHang_V.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenHang_V.aaCharNotNull = "*";
            this.txtTenHang_V.aaErrorMessage = "Required input";
            this.txtTenHang_V.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenHang_V.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenHang_V.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenHang_V.aaLabel = "Tên hàng";
            this.txtTenHang_V.aaLabelSize = 10;
            this.txtTenHang_V.aaLabelWidth = 120;
            this.txtTenHang_V.aaMaxLength = 32767;
            this.txtTenHang_V.aaMultiline = false;
            this.txtTenHang_V.aaNegative = true;
            this.txtTenHang_V.aaOnlyNumber = false;
            this.txtTenHang_V.aaReadOnly = false;
            this.txtTenHang_V.aaSelectAllFocus = true;
            this.txtTenHang_V.Text = "";
            this.txtTenHang_V.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenHang_V.aaVisibleText = true;
            this.txtTenHang_V.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenHang_V.BackColor = System.Drawing.Color.White;
            this.txtTenHang_V.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenHang_V.Location = new System.Drawing.Point(8, 110);
            this.txtTenHang_V.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtTenHang_V.Name = "txtTenHang_V";
            this.txtTenHang_V.NumValue = 0D;
            this.txtTenHang_V.Size = new System.Drawing.Size(461, 24);
            this.txtTenHang_V.TabIndex = 94;
            this.txtTenHang_V.Tag = "N";
            // 
            // txtTenHang_E
            // 
            this.txtTenHang_E.aaAcceptNextControl = true;
            this.txtTenHang_E.aaAllowNull = true;
            this.txtTenHang_E.aaBorderLine = false;
            this.txtTenHang_E.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenHang_E.aaCharNotNull = "*";
            this.txtTenHang_E.aaErrorMessage = "Required input";
            this.txtTenHang_E.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenHang_E.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenHang_E.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenHang_E.aaLabel = "Tên tiếng anh";
            this.txtTenHang_E.aaLabelSize = 10;
            this.txtTenHang_E.aaLabelWidth = 120;
            this.txtTenHang_E.aaMaxLength = 32767;
            this.txtTenHang_E.aaMultiline = false;
            this.txtTenHang_E.aaNegative = true;
            this.txtTenHang_E.aaOnlyNumber = false;
            this.txtTenHang_E.aaReadOnly = false;
            this.txtTenHang_E.aaSelectAllFocus = true;
            this.txtTenHang_E.Text = "";
            this.txtTenHang_E.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenHang_E.aaVisibleText = true;
            this.txtTenHang_E.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenHang_E.BackColor = System.Drawing.Color.White;
            this.txtTenHang_E.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenHang_E.Location = new System.Drawing.Point(8, 135);
            this.txtTenHang_E.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtTenHang_E.Name = "txtTenHang_E";
            this.txtTenHang_E.NumValue = 0D;
            this.txtTenHang_E.Size = new System.Drawing.Size(461, 24);
            this.txtTenHang_E.TabIndex = 95;
            this.txtTenHang_E.Tag = "N";
            // 
            // txtMaHang
            // 
            this.txtMaHang.aaAcceptNextControl = true;
            this.txtMaHang.aaAllowNull = true;
            this.txtMaHang.aaBorderLine = false;
            this.txtMaHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaHang.aaCharNotNull = "*";
            this.txtMaHang.aaErrorMessage = "Required input";
            this.txtMaHang.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaHang.aaLabel = "Mã hàng";
            this.txtMaHang.aaLabelSize = 10;
            this.txtMaHang.aaLabelWidth = 120;
            this.txtMaHang.aaMaxLength = 32767;
            this.txtMaHang.aaMultiline = false;
            this.txtMaHang.aaNegative = true;
            this.txtMaHang.aaOnlyNumber = false;
            this.txtMaHang.aaReadOnly = false;
            this.txtMaHang.aaSelectAllFocus = true;
            this.txtMaHang.Text = "";
            this.txtMaHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaHang.aaVisibleText = true;
            this.txtMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaHang.BackColor = System.Drawing.Color.White;
            this.txtMaHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaHang.Location = new System.Drawing.Point(8, 86);
            this.txtMaHang.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMaHang.Name = "txtMaHang";
            this.txtMaHang.NumValue = 0D;
            this.txtMaHang.Size = new System.Drawing.Size(259, 24);
            this.txtMaHang.TabIndex = 93;
            this.txtMaHang.Tag = "N";
            // 
            // radNVT
            // 
            this.radNVT.AutoSize = true;
            this.radNVT.Location = new System.Drawing.Point(321, 60);
            this.radNVT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radNVT.Name = "radNVT";
            this.radNVT.Size = new System.Drawing.Size(99, 17);
            this.radNVT.TabIndex = 91;
            this.radNVT.Tag = "N";
            this.radNVT.Text = "Nguyên vật liệu";
            this.radNVT.UseVisualStyleBackColor = true;
            this.radNVT.Visible = false;
            // 
            // radHangHoa
            // 
            this.radHangHoa.AutoSize = true;
            this.radHangHoa.Location = new System.Drawing.Point(229, 60);
            this.radHangHoa.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radHangHoa.Name = "radHangHoa";
            this.radHangHoa.Size = new System.Drawing.Size(72, 17);
            this.radHangHoa.TabIndex = 90;
            this.radHangHoa.Tag = "N";
            this.radHangHoa.Text = "Hàng hoá";
            this.radHangHoa.UseVisualStyleBackColor = true;
            // 
            // radThanhPham
            // 
            this.radThanhPham.AutoSize = true;
            this.radThanhPham.Checked = true;
            this.radThanhPham.Location = new System.Drawing.Point(131, 60);
            this.radThanhPham.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radThanhPham.Name = "radThanhPham";
            this.radThanhPham.Size = new System.Drawing.Size(85, 17);
            this.radThanhPham.TabIndex = 89;
            this.radThanhPham.TabStop = true;
            this.radThanhPham.Tag = "N";
            this.radThanhPham.Text = "Thành phẩm";
            this.radThanhPham.UseVisualStyleBackColor = true;
            // 
            // gPrice
            // 
            this.gPrice.AutoClipboard = true;
            this.gPrice.BackColor = System.Drawing.Color.White;
            this.gPrice.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gPrice.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.gPrice.EditorText = ".";
            this.gPrice.ExtendLastCol = true;
            this.gPrice.Font = new System.Drawing.Font("Arial", 10F);
            this.gPrice.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gPrice.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gPrice.Location = new System.Drawing.Point(6, 266);
            this.gPrice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gPrice.Name = "gPrice";
            this.gPrice.Rows.DefaultSize = 20;
            this.gPrice.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.gPrice.ShowCellLabels = true;
            this.gPrice.Size = new System.Drawing.Size(464, 123);
            this.gPrice.TabIndex = 4;
            // 
            // Label25
            // 
            this.Label25.BackColor = System.Drawing.Color.White;
            this.Label25.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Label25.Location = new System.Drawing.Point(5, 8);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(208, 34);
            this.Label25.TabIndex = 87;
            this.Label25.Tag = "S";
            this.Label25.Text = "TẠO MÓN NHANH";
            this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmTaoMonNhanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 410);
            this.Controls.Add(this.cboNhomHang);
            this.Controls.Add(this.chkTinhTonKho);
            this.Controls.Add(this.chkSuDung);
            this.Controls.Add(this.Label33);
            this.Controls.Add(this.dtpNgayTao);
            this.Controls.Add(this.cboCachTinhGiaVon);
            this.Controls.Add(this.txtDVT);
            this.Controls.Add(this.txtMaHang2);
            this.Controls.Add(this.Label34);
            this.Controls.Add(this.Label25);
            this.Controls.Add(this.txtTenHang_V);
            this.Controls.Add(this.gPrice);
            this.Controls.Add(this.txtTenHang_E);
            this.Controls.Add(this.txtMaHang);
            this.Controls.Add(this.radThanhPham);
            this.Controls.Add(this.radNVT);
            this.Controls.Add(this.radHangHoa);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmTaoMonNhanh";
            this.Padding = new System.Windows.Forms.Padding(9, 50, 9, 8);
            this.Text = "FrmTaoMonNhanh";
            this.Load += new System.EventHandler(this.FrmTaoMonNhanh_Load);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.radHangHoa, 0);
            this.Controls.SetChildIndex(this.radNVT, 0);
            this.Controls.SetChildIndex(this.radThanhPham, 0);
            this.Controls.SetChildIndex(this.txtMaHang, 0);
            this.Controls.SetChildIndex(this.txtTenHang_E, 0);
            this.Controls.SetChildIndex(this.gPrice, 0);
            this.Controls.SetChildIndex(this.txtTenHang_V, 0);
            this.Controls.SetChildIndex(this.Label25, 0);
            this.Controls.SetChildIndex(this.Label34, 0);
            this.Controls.SetChildIndex(this.txtMaHang2, 0);
            this.Controls.SetChildIndex(this.txtDVT, 0);
            this.Controls.SetChildIndex(this.cboCachTinhGiaVon, 0);
            this.Controls.SetChildIndex(this.dtpNgayTao, 0);
            this.Controls.SetChildIndex(this.Label33, 0);
            this.Controls.SetChildIndex(this.chkSuDung, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.chkTinhTonKho, 0);
            this.Controls.SetChildIndex(this.cboNhomHang, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PrineVo.AdalineComboBox cboNhomHang;
        private PrineVo.AdaCheckBox chkTinhTonKho;
        private PrineVo.AdaCheckBox chkSuDung;
        private System.Windows.Forms.Label Label33;
        private PrineVo.AdaDateTimePicker dtpNgayTao;
        private PrineVo.AdalineComboBox cboCachTinhGiaVon;
        private PrineVo.AdaTextBox txtDVT;
        private PrineVo.AdaTextBox txtMaHang2;
        private System.Windows.Forms.Label Label34;
        private PrineVo.AdaTextBox txtTenHang_V;
        private PrineVo.AdaTextBox txtTenHang_E;
        private PrineVo.AdaTextBox txtMaHang;
        private System.Windows.Forms.RadioButton radNVT;
        private System.Windows.Forms.RadioButton radHangHoa;
        private System.Windows.Forms.RadioButton radThanhPham;
        private PrineVo.AdaGrid gPrice;
        private System.Windows.Forms.Label Label25;
    }
}
