namespace S00_DanhMuc
{
    partial class S00F_DKTonKho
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_DKTonKho));
            this.g = new PrineVo.AdaGrid();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.dtpNgayNhap = new PrineVo.AdaDateTimePicker();
            this.txtSoLuong = new PrineVo.AdaTextBox();
            this.txtThanhTien = new PrineVo.AdaTextBox();
            this.txtMota = new PrineVo.AdaTextBox();
            this.txtID = new PrineVo.AdaTextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtNam = new PrineVo.AdaTextBox();
            this.txtTongTien = new PrineVo.AdaTextBox();
            this.txtTongSoLuong = new PrineVo.AdaTextBox();
            this.txtTimKiem = new PrineVo.AdalineSearch();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            this.btnF2 = new MetroFramework.Controls.MetroLink();
            this.btnF3 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(827, 7);
            this.btnF4.Visible = false;
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(897, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(976, 1);
            // 
            // g
            // 
            this.g.aaColNotNull = "";
            this.g.AllowEditing = false;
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
            this.g.Location = new System.Drawing.Point(3, 191);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(968, 261);
            this.g.TabIndex = 12;
            this.g.TabStop = false;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hoá";
            this.cboMaHang.aaLabelWidth = 80;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaHang.Label = "Hàng hoá";
            this.cboMaHang.Location = new System.Drawing.Point(6, 81);
            this.cboMaHang.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(537, 25);
            this.cboMaHang.TabIndex = 0;
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Kho hàng";
            this.cboMaKho.aaLabelWidth = 80;
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKho.Label = "Kho hàng";
            this.cboMaKho.Location = new System.Drawing.Point(6, 107);
            this.cboMaKho.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(537, 25);
            this.cboMaKho.TabIndex = 1;
            // 
            // dtpNgayNhap
            // 
            this.dtpNgayNhap.aaErrorMessage = "Required input";
            this.dtpNgayNhap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayNhap.aaLabel = "Ngày nhập";
            this.dtpNgayNhap.aaLabelWidth = 80;
            this.dtpNgayNhap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 5, 11, 0, 0, 0, 0), new System.DateTime(2012, 5, 11, 0, 0, 0, 0));
            this.dtpNgayNhap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayNhap.aaVisibleText = true;
            this.dtpNgayNhap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayNhap.BackColor = System.Drawing.Color.White;
            this.dtpNgayNhap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtpNgayNhap.Label = "Ngày nhập";
            this.dtpNgayNhap.Location = new System.Drawing.Point(170, 55);
            this.dtpNgayNhap.Name = "dtpNgayNhap";
            this.dtpNgayNhap.Size = new System.Drawing.Size(228, 24);
            this.dtpNgayNhap.TabIndex = 4;
            this.dtpNgayNhap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtSoLuong
            // 
            this.txtSoLuong.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoLuong.aaErrorMessage = "Required input";
            this.txtSoLuong.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoLuong.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoLuong.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoLuong.aaLabel = "Số lượng";
            this.txtSoLuong.aaLabelWidth = 80;
            this.txtSoLuong.aaMaxLength = 20;
            this.txtSoLuong.aaMultiline = false;
            this.txtSoLuong.aaNegative = true;
            this.txtSoLuong.aaOnlyNumber = true;
            this.txtSoLuong.aaReadOnly = false;
            this.txtSoLuong.aaSelectAllFocus = true;
            this.txtSoLuong.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoLuong.aaVisibleText = true;
            this.txtSoLuong.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoLuong.BackColor = System.Drawing.Color.White;
            this.txtSoLuong.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoLuong.IntValue = 0;
            this.txtSoLuong.Label = "Số lượng";
            this.txtSoLuong.Location = new System.Drawing.Point(7, 133);
            this.txtSoLuong.Name = "txtSoLuong";
            this.txtSoLuong.NumValue = 0D;
            this.txtSoLuong.Size = new System.Drawing.Size(186, 24);
            this.txtSoLuong.TabIndex = 2;
            // 
            // txtThanhTien
            // 
            this.txtThanhTien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtThanhTien.aaErrorMessage = "Required input";
            this.txtThanhTien.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtThanhTien.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtThanhTien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtThanhTien.aaLabel = "Thành tiền";
            this.txtThanhTien.aaLabelWidth = 80;
            this.txtThanhTien.aaMaxLength = 20;
            this.txtThanhTien.aaMultiline = false;
            this.txtThanhTien.aaNegative = true;
            this.txtThanhTien.aaOnlyNumber = true;
            this.txtThanhTien.aaReadOnly = false;
            this.txtThanhTien.aaSelectAllFocus = true;
            this.txtThanhTien.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtThanhTien.aaVisibleText = true;
            this.txtThanhTien.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtThanhTien.BackColor = System.Drawing.Color.White;
            this.txtThanhTien.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtThanhTien.IntValue = 0;
            this.txtThanhTien.Label = "Thành tiền";
            this.txtThanhTien.Location = new System.Drawing.Point(195, 133);
            this.txtThanhTien.Name = "txtThanhTien";
            this.txtThanhTien.NumValue = 0D;
            this.txtThanhTien.Size = new System.Drawing.Size(349, 24);
            this.txtThanhTien.TabIndex = 3;
            // 
            // txtMota
            // 
            this.txtMota.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMota.aaErrorMessage = "Required input";
            this.txtMota.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMota.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMota.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMota.aaLabel = "Mô tả";
            this.txtMota.aaLabelWidth = 80;
            this.txtMota.aaMaxLength = 32767;
            this.txtMota.aaMultiline = false;
            this.txtMota.aaNegative = true;
            this.txtMota.aaOnlyNumber = false;
            this.txtMota.aaReadOnly = false;
            this.txtMota.aaSelectAllFocus = true;
            this.txtMota.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMota.aaVisibleText = true;
            this.txtMota.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMota.BackColor = System.Drawing.Color.White;
            this.txtMota.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMota.IntValue = 0;
            this.txtMota.Label = "Mô tả";
            this.txtMota.Location = new System.Drawing.Point(7, 159);
            this.txtMota.Name = "txtMota";
            this.txtMota.NumValue = 0D;
            this.txtMota.Size = new System.Drawing.Size(537, 26);
            this.txtMota.TabIndex = 5;
            this.txtMota.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtMota_aaKeyDown);
            // 
            // txtID
            // 
            this.txtID.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID.aaErrorMessage = "Required input";
            this.txtID.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID.aaLabel = "ID";
            this.txtID.aaMaxLength = 20;
            this.txtID.aaMultiline = false;
            this.txtID.aaNegative = true;
            this.txtID.aaOnlyNumber = true;
            this.txtID.aaReadOnly = false;
            this.txtID.aaSelectAllFocus = true;
            this.txtID.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtID.aaVisibleText = true;
            this.txtID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID.BackColor = System.Drawing.Color.White;
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID.IntValue = 0;
            this.txtID.Label = "ID";
            this.txtID.Location = new System.Drawing.Point(477, 214);
            this.txtID.Name = "txtID";
            this.txtID.NumValue = 0D;
            this.txtID.Size = new System.Drawing.Size(143, 24);
            this.txtID.TabIndex = 9;
            this.txtID.TabStop = false;
            this.txtID.Tag = "";
            this.txtID.Visible = false;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = System.Drawing.Color.Red;
            this.Label3.Location = new System.Drawing.Point(548, 84);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(23, 13);
            this.Label3.TabIndex = 92;
            this.Label3.Tag = "s,l";
            this.Label3.Text = "( * )";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.ForeColor = System.Drawing.Color.Red;
            this.Label1.Location = new System.Drawing.Point(548, 110);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(23, 13);
            this.Label1.TabIndex = 93;
            this.Label1.Tag = "s,l";
            this.Label1.Text = "( * )";
            // 
            // txtNam
            // 
            this.txtNam.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNam.aaCustomFormat = "";
            this.txtNam.aaErrorMessage = "Required input";
            this.txtNam.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNam.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNam.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtNam.aaLabel = "Năm";
            this.txtNam.aaLabelWidth = 80;
            this.txtNam.aaMaxLength = 20;
            this.txtNam.aaMultiline = false;
            this.txtNam.aaNegative = true;
            this.txtNam.aaOnlyNumber = true;
            this.txtNam.aaReadOnly = true;
            this.txtNam.aaSelectAllFocus = true;
            this.txtNam.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNam.aaVisibleText = true;
            this.txtNam.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtNam.BackColor = System.Drawing.Color.White;
            this.txtNam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNam.IntValue = 0;
            this.txtNam.Label = "Năm";
            this.txtNam.Location = new System.Drawing.Point(7, 55);
            this.txtNam.Name = "txtNam";
            this.txtNam.NumValue = 0D;
            this.txtNam.Size = new System.Drawing.Size(157, 24);
            this.txtNam.TabIndex = 102;
            // 
            // txtTongTien
            // 
            this.txtTongTien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongTien.aaErrorMessage = "Required input";
            this.txtTongTien.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongTien.aaForeColor = System.Drawing.Color.Red;
            this.txtTongTien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongTien.aaLabel = "Tổng tiền";
            this.txtTongTien.aaLabelWidth = 80;
            this.txtTongTien.aaMaxLength = 20;
            this.txtTongTien.aaMultiline = false;
            this.txtTongTien.aaNegative = true;
            this.txtTongTien.aaOnlyNumber = true;
            this.txtTongTien.aaReadOnly = true;
            this.txtTongTien.aaSelectAllFocus = true;
            this.txtTongTien.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTongTien.aaVisibleText = true;
            this.txtTongTien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongTien.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTongTien.BackColor = System.Drawing.Color.White;
            this.txtTongTien.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongTien.IntValue = 0;
            this.txtTongTien.Label = "Tổng tiền";
            this.txtTongTien.Location = new System.Drawing.Point(736, 466);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NumValue = 0D;
            this.txtTongTien.Size = new System.Drawing.Size(233, 24);
            this.txtTongTien.TabIndex = 115;
            this.txtTongTien.Tag = "N";
            // 
            // txtTongSoLuong
            // 
            this.txtTongSoLuong.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongSoLuong.aaErrorMessage = "Required input";
            this.txtTongSoLuong.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongSoLuong.aaForeColor = System.Drawing.Color.Red;
            this.txtTongSoLuong.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongSoLuong.aaLabel = "Tổng số lượng";
            this.txtTongSoLuong.aaMaxLength = 20;
            this.txtTongSoLuong.aaMultiline = false;
            this.txtTongSoLuong.aaNegative = true;
            this.txtTongSoLuong.aaOnlyNumber = true;
            this.txtTongSoLuong.aaReadOnly = true;
            this.txtTongSoLuong.aaSelectAllFocus = true;
            this.txtTongSoLuong.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTongSoLuong.aaVisibleText = true;
            this.txtTongSoLuong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongSoLuong.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTongSoLuong.BackColor = System.Drawing.Color.White;
            this.txtTongSoLuong.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongSoLuong.IntValue = 0;
            this.txtTongSoLuong.Label = "Tổng số lượng";
            this.txtTongSoLuong.Location = new System.Drawing.Point(545, 466);
            this.txtTongSoLuong.Name = "txtTongSoLuong";
            this.txtTongSoLuong.NumValue = 0D;
            this.txtTongSoLuong.Size = new System.Drawing.Size(185, 24);
            this.txtTongSoLuong.TabIndex = 114;
            this.txtTongSoLuong.Tag = "N";
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(324, 1);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.g = this.g;
            this.txtTimKiem.Label = "Tìm kiếm";
            this.txtTimKiem.Lines = new string[0];
            this.txtTimKiem.Location = new System.Drawing.Point(615, 162);
            this.txtTimKiem.MaxLength = 32767;
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.PasswordChar = '\0';
            this.txtTimKiem.PromptText = "Tìm kiếm";
            this.txtTimKiem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTimKiem.SelectedText = "";
            this.txtTimKiem.SelectionLength = 0;
            this.txtTimKiem.SelectionStart = 0;
            this.txtTimKiem.ShortcutsEnabled = true;
            this.txtTimKiem.ShowButton = true;
            this.txtTimKiem.Size = new System.Drawing.Size(346, 23);
            this.txtTimKiem.TabIndex = 116;
            this.txtTimKiem.Tag = "N";
            this.txtTimKiem.UseSelectable = true;
            this.txtTimKiem.WaterMark = "Tìm kiếm";
            this.txtTimKiem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTimKiem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btnF5
            // 
            this.btnF5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(760, 7);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(59, 36);
            this.btnF5.TabIndex = 120;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnF2
            // 
            this.btnF2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF2.Image = global::Bill_Modules.Properties.Resources.btnF2;
            this.btnF2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF2.ImageSize = 32;
            this.btnF2.Location = new System.Drawing.Point(696, 7);
            this.btnF2.Name = "btnF2";
            this.btnF2.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF2_NoFocus;
            this.btnF2.Size = new System.Drawing.Size(58, 36);
            this.btnF2.TabIndex = 119;
            this.btnF2.Text = "Sửa";
            this.btnF2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF2.UseSelectable = true;
            this.btnF2.UseStyleColors = true;
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF3
            // 
            this.btnF3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF3.Image = global::Bill_Modules.Properties.Resources.btnF3;
            this.btnF3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF3.ImageSize = 32;
            this.btnF3.Location = new System.Drawing.Point(621, 7);
            this.btnF3.Name = "btnF3";
            this.btnF3.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF3_NoFocus;
            this.btnF3.Size = new System.Drawing.Size(69, 36);
            this.btnF3.TabIndex = 118;
            this.btnF3.Text = "Thêm";
            this.btnF3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF3.UseSelectable = true;
            this.btnF3.UseStyleColors = true;
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // S00F_DKTonKho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(974, 494);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.btnF2);
            this.Controls.Add(this.btnF3);
            this.Controls.Add(this.txtTimKiem);
            this.Controls.Add(this.txtTongTien);
            this.Controls.Add(this.txtTongSoLuong);
            this.Controls.Add(this.txtNam);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.cboMaKho);
            this.Controls.Add(this.txtMota);
            this.Controls.Add(this.txtThanhTien);
            this.Controls.Add(this.txtSoLuong);
            this.Controls.Add(this.dtpNgayNhap);
            this.Controls.Add(this.cboMaHang);
            this.Controls.Add(this.g);
            this.Name = "S00F_DKTonKho";
            this.Text = "TỒN KHO ĐẦU KỲ";
            this.Load += new System.EventHandler(this.S00F_DKTonKho_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.cboMaHang, 0);
            this.Controls.SetChildIndex(this.dtpNgayNhap, 0);
            this.Controls.SetChildIndex(this.txtSoLuong, 0);
            this.Controls.SetChildIndex(this.txtThanhTien, 0);
            this.Controls.SetChildIndex(this.txtMota, 0);
            this.Controls.SetChildIndex(this.cboMaKho, 0);
            this.Controls.SetChildIndex(this.txtID, 0);
            this.Controls.SetChildIndex(this.Label3, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.txtNam, 0);
            this.Controls.SetChildIndex(this.txtTongSoLuong, 0);
            this.Controls.SetChildIndex(this.txtTongTien, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.txtTimKiem, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PrineVo.AdaGrid g;
        private PrineVo.AdalineComboBox cboMaHang;
        private PrineVo.AdalineComboBox cboMaKho;
        private PrineVo.AdaDateTimePicker dtpNgayNhap;
        private PrineVo.AdaTextBox txtSoLuong;
        private PrineVo.AdaTextBox txtThanhTien;
        private PrineVo.AdaTextBox txtMota;
        private PrineVo.AdaTextBox txtID;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label1;
        private PrineVo.AdaTextBox txtNam;
        private PrineVo.AdaTextBox txtTongTien;
        private PrineVo.AdaTextBox txtTongSoLuong;
        private PrineVo.AdalineSearch txtTimKiem;
        protected MetroFramework.Controls.MetroLink btnF5;
        protected MetroFramework.Controls.MetroLink btnF2;
        protected MetroFramework.Controls.MetroLink btnF3;
    }
}
