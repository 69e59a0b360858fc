namespace S03_MuaHang
{
    partial class S03F_DonDatHangMua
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S03F_DonDatHangMua));
            this.g = new PrineVo.AdaGrid();
            this.txtDiaChi = new PrineVo.AdaTextBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.txtDienThoai = new PrineVo.AdaTextBox();
            this.txtTenHD = new PrineVo.AdaTextBox();
            this.txtID2 = new PrineVo.AdaTextBox();
            this.txtGhiChu = new PrineVo.AdaTextBox();
            this.dtpNgayLap = new PrineVo.AdaDateTimePicker();
            this.dtpNgayGiao = new PrineVo.AdaDateTimePicker();
            this.cboThueSuat = new PrineVo.AdalineComboBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.txtID1 = new PrineVo.AdaTextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.txtTongTien = new PrineVo.AdaTextBox();
            this.txtTienCoc = new PrineVo.AdaTextBox();
            this.txtTienThue = new PrineVo.AdaTextBox();
            this.chkKhoaSo = new PrineVo.AdaCheckBox();
            this.txtTienHang = new PrineVo.AdaTextBox();
            this.grpLeft = new System.Windows.Forms.GroupBox();
            this.grpRight = new System.Windows.Forms.GroupBox();
            this.btnF9 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.grpLeft.SuspendLayout();
            this.grpRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(1051, 6);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1134, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(764, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(873, 6);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(961, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(645, 6);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(1208, 1);
            // 
            // g
            // 
            this.g.aaColNotNull = "MaHang";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 197);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(1200, 314);
            this.g.StyleInfo = resources.GetString("g.StyleInfo");
            this.g.TabIndex = 1;
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            this.g.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.g_KeyDownEdit);
            this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDiaChi.aaErrorMessage = "Required input";
            this.txtDiaChi.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDiaChi.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDiaChi.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDiaChi.aaLabel = "Địa chỉ";
            this.txtDiaChi.aaMaxLength = 32767;
            this.txtDiaChi.aaMultiline = false;
            this.txtDiaChi.aaNegative = true;
            this.txtDiaChi.aaOnlyNumber = false;
            this.txtDiaChi.aaReadOnly = false;
            this.txtDiaChi.aaSelectAllFocus = true;
            this.txtDiaChi.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDiaChi.aaVisibleText = true;
            this.txtDiaChi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiaChi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDiaChi.BackColor = System.Drawing.Color.White;
            this.txtDiaChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi.IntValue = 0;
            this.txtDiaChi.Label = "Địa chỉ";
            this.txtDiaChi.Location = new System.Drawing.Point(7, 39);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.NumValue = 0D;
            this.txtDiaChi.Size = new System.Drawing.Size(621, 23);
            this.txtDiaChi.TabIndex = 1;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 160;
            this.cboMaKH.aaLabel = "Người bán";
            this.cboMaKH.aaLabelWidth = 99;
            this.cboMaKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Label = "Người bán";
            this.cboMaKH.Location = new System.Drawing.Point(7, 14);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(621, 25);
            this.cboMaKH.TabIndex = 0;
            this.cboMaKH.aaItemChanged += new System.EventHandler(this.cboMaKH_aaItemChanged);
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDienThoai.aaErrorMessage = "Required input";
            this.txtDienThoai.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDienThoai.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDienThoai.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDienThoai.aaLabel = "Điện thoại";
            this.txtDienThoai.aaMaxLength = 32767;
            this.txtDienThoai.aaMultiline = false;
            this.txtDienThoai.aaNegative = true;
            this.txtDienThoai.aaOnlyNumber = false;
            this.txtDienThoai.aaReadOnly = false;
            this.txtDienThoai.aaSelectAllFocus = true;
            this.txtDienThoai.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDienThoai.aaVisibleText = true;
            this.txtDienThoai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDienThoai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDienThoai.BackColor = System.Drawing.Color.White;
            this.txtDienThoai.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoai.IntValue = 0;
            this.txtDienThoai.Label = "Điện thoại";
            this.txtDienThoai.Location = new System.Drawing.Point(7, 63);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.NumValue = 0D;
            this.txtDienThoai.Size = new System.Drawing.Size(621, 24);
            this.txtDienThoai.TabIndex = 2;
            // 
            // txtTenHD
            // 
            this.txtTenHD.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenHD.aaErrorMessage = "Required input";
            this.txtTenHD.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenHD.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenHD.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenHD.aaLabel = "Tên hợp đồng";
            this.txtTenHD.aaMaxLength = 32767;
            this.txtTenHD.aaMultiline = false;
            this.txtTenHD.aaNegative = true;
            this.txtTenHD.aaOnlyNumber = false;
            this.txtTenHD.aaReadOnly = false;
            this.txtTenHD.aaSelectAllFocus = true;
            this.txtTenHD.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenHD.aaVisibleText = true;
            this.txtTenHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenHD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenHD.BackColor = System.Drawing.Color.White;
            this.txtTenHD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenHD.IntValue = 0;
            this.txtTenHD.Label = "Tên hợp đồng";
            this.txtTenHD.Location = new System.Drawing.Point(7, 88);
            this.txtTenHD.Name = "txtTenHD";
            this.txtTenHD.NumValue = 0D;
            this.txtTenHD.Size = new System.Drawing.Size(621, 24);
            this.txtTenHD.TabIndex = 1;
            // 
            // txtID2
            // 
            this.txtID2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID2.aaLabel = "Mã hợp đồng";
            this.txtID2.aaMaxLength = 32767;
            this.txtID2.aaMultiline = false;
            this.txtID2.aaNegative = true;
            this.txtID2.aaOnlyNumber = false;
            this.txtID2.aaReadOnly = false;
            this.txtID2.aaSelectAllFocus = true;
            this.txtID2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtID2.aaVisibleText = true;
            this.txtID2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = System.Drawing.Color.White;
            this.txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã hợp đồng";
            this.txtID2.Location = new System.Drawing.Point(6, 14);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0D;
            this.txtID2.Size = new System.Drawing.Size(345, 24);
            this.txtID2.TabIndex = 0;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGhiChu.aaErrorMessage = "Required input";
            this.txtGhiChu.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGhiChu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGhiChu.aaLabel = "Diễn giải";
            this.txtGhiChu.aaMaxLength = 32767;
            this.txtGhiChu.aaMultiline = false;
            this.txtGhiChu.aaNegative = true;
            this.txtGhiChu.aaOnlyNumber = false;
            this.txtGhiChu.aaReadOnly = false;
            this.txtGhiChu.aaSelectAllFocus = true;
            this.txtGhiChu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGhiChu.aaVisibleText = true;
            this.txtGhiChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGhiChu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = System.Drawing.Color.White;
            this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Diễn giải";
            this.txtGhiChu.Location = new System.Drawing.Point(7, 113);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = 0D;
            this.txtGhiChu.Size = new System.Drawing.Size(621, 25);
            this.txtGhiChu.TabIndex = 3;
            this.txtGhiChu.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtGhiChu_aaKeyDown);
            // 
            // dtpNgayLap
            // 
            this.dtpNgayLap.aaErrorMessage = "Required input";
            this.dtpNgayLap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayLap.aaLabel = "Ngày lập";
            this.dtpNgayLap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            this.dtpNgayLap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLap.aaVisibleText = true;
            this.dtpNgayLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayLap.BackColor = System.Drawing.Color.White;
            this.dtpNgayLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayLap.Label = "Ngày lập";
            this.dtpNgayLap.Location = new System.Drawing.Point(6, 39);
            this.dtpNgayLap.Name = "dtpNgayLap";
            this.dtpNgayLap.ReadOnly = false;
            this.dtpNgayLap.Size = new System.Drawing.Size(219, 24);
            this.dtpNgayLap.TabIndex = 2;
            this.dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpNgayGiao
            // 
            this.dtpNgayGiao.aaErrorMessage = "Required input";
            this.dtpNgayGiao.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayGiao.aaLabel = "Ngày giao";
            this.dtpNgayGiao.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            this.dtpNgayGiao.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayGiao.aaVisibleText = true;
            this.dtpNgayGiao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpNgayGiao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayGiao.BackColor = System.Drawing.Color.White;
            this.dtpNgayGiao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayGiao.Label = "Ngày giao";
            this.dtpNgayGiao.Location = new System.Drawing.Point(6, 62);
            this.dtpNgayGiao.Name = "dtpNgayGiao";
            this.dtpNgayGiao.ReadOnly = false;
            this.dtpNgayGiao.Size = new System.Drawing.Size(219, 24);
            this.dtpNgayGiao.TabIndex = 3;
            this.dtpNgayGiao.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // cboThueSuat
            // 
            this.cboThueSuat.aaCodeWidth = 120;
            this.cboThueSuat.aaLabel = "Thuế suất";
            this.cboThueSuat.aaLabelWidth = 99;
            this.cboThueSuat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboThueSuat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboThueSuat.Label = "Thuế suất";
            this.cboThueSuat.Location = new System.Drawing.Point(6, 112);
            this.cboThueSuat.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboThueSuat.Name = "cboThueSuat";
            this.cboThueSuat.Size = new System.Drawing.Size(345, 24);
            this.cboThueSuat.TabIndex = 2;
            this.cboThueSuat.aaItemChanged += new System.EventHandler(this.cboThueSuat_aaItemSelected);
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 120;
            this.cboMaNVLap.aaLabel = "NV lập phiếu";
            this.cboMaNVLap.aaLabelWidth = 100;
            this.cboMaNVLap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Label = "NV lập phiếu";
            this.cboMaNVLap.Location = new System.Drawing.Point(5, 86);
            this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(508, 25);
            this.cboMaNVLap.TabIndex = 4;
            // 
            // txtID1
            // 
            this.txtID1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID1.aaErrorMessage = "Required input";
            this.txtID1.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID1.aaLabel = "Mã phiếu(ẩn)";
            this.txtID1.aaLabelWidth = 90;
            this.txtID1.aaMaxLength = 32767;
            this.txtID1.aaMultiline = false;
            this.txtID1.aaNegative = true;
            this.txtID1.aaOnlyNumber = false;
            this.txtID1.aaReadOnly = false;
            this.txtID1.aaSelectAllFocus = true;
            this.txtID1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtID1.aaVisibleText = true;
            this.txtID1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID1.BackColor = System.Drawing.Color.White;
            this.txtID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Mã phiếu(ẩn)";
            this.txtID1.Location = new System.Drawing.Point(877, 108);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.Size = new System.Drawing.Size(282, 24);
            this.txtID1.TabIndex = 22;
            this.txtID1.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackgroundImage = global::Bill_Modules.Properties.Resources.Panel35;
            this.pnlBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBottom.Controls.Add(this.txtTongTien);
            this.pnlBottom.Controls.Add(this.txtTienCoc);
            this.pnlBottom.Controls.Add(this.txtTienThue);
            this.pnlBottom.Controls.Add(this.chkKhoaSo);
            this.pnlBottom.Controls.Add(this.txtTienHang);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 523);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1205, 36);
            this.pnlBottom.TabIndex = 285;
            // 
            // txtTongTien
            // 
            this.txtTongTien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongTien.aaErrorMessage = "Required input";
            this.txtTongTien.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTongTien.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTongTien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongTien.aaLabel = "Tổng tiền trả";
            this.txtTongTien.aaLabelWidth = 90;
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
            this.txtTongTien.BackColor = System.Drawing.Color.Transparent;
            this.txtTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongTien.IntValue = 0;
            this.txtTongTien.Label = "Tổng tiền trả";
            this.txtTongTien.Location = new System.Drawing.Point(928, 6);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NumValue = 0D;
            this.txtTongTien.Size = new System.Drawing.Size(274, 24);
            this.txtTongTien.TabIndex = 6;
            // 
            // txtTienCoc
            // 
            this.txtTienCoc.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienCoc.aaErrorMessage = "Required input";
            this.txtTienCoc.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienCoc.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienCoc.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienCoc.aaLabel = "Tiền đặt cọc";
            this.txtTienCoc.aaLabelWidth = 90;
            this.txtTienCoc.aaMaxLength = 20;
            this.txtTienCoc.aaMultiline = false;
            this.txtTienCoc.aaNegative = true;
            this.txtTienCoc.aaOnlyNumber = true;
            this.txtTienCoc.aaReadOnly = false;
            this.txtTienCoc.aaSelectAllFocus = true;
            this.txtTienCoc.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienCoc.aaVisibleText = true;
            this.txtTienCoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienCoc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienCoc.BackColor = System.Drawing.Color.Transparent;
            this.txtTienCoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienCoc.IntValue = 0;
            this.txtTienCoc.Label = "Tiền đặt cọc";
            this.txtTienCoc.Location = new System.Drawing.Point(669, 6);
            this.txtTienCoc.Name = "txtTienCoc";
            this.txtTienCoc.NumValue = 0D;
            this.txtTienCoc.Size = new System.Drawing.Size(253, 24);
            this.txtTienCoc.TabIndex = 5;
            // 
            // txtTienThue
            // 
            this.txtTienThue.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienThue.aaErrorMessage = "Required input";
            this.txtTienThue.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienThue.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienThue.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienThue.aaLabel = "Tiền thuế";
            this.txtTienThue.aaLabelWidth = 80;
            this.txtTienThue.aaMaxLength = 20;
            this.txtTienThue.aaMultiline = false;
            this.txtTienThue.aaNegative = true;
            this.txtTienThue.aaOnlyNumber = true;
            this.txtTienThue.aaReadOnly = true;
            this.txtTienThue.aaSelectAllFocus = true;
            this.txtTienThue.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienThue.aaVisibleText = true;
            this.txtTienThue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienThue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienThue.BackColor = System.Drawing.Color.Transparent;
            this.txtTienThue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienThue.IntValue = 0;
            this.txtTienThue.Label = "Tiền thuế";
            this.txtTienThue.Location = new System.Drawing.Point(428, 4);
            this.txtTienThue.Name = "txtTienThue";
            this.txtTienThue.NumValue = 0D;
            this.txtTienThue.Size = new System.Drawing.Size(217, 24);
            this.txtTienThue.TabIndex = 4;
            // 
            // chkKhoaSo
            // 
            this.chkKhoaSo.aaLabel = "Khóa sổ chứng từ";
            this.chkKhoaSo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKhoaSo.AutoSize = true;
            this.chkKhoaSo.BackColor = System.Drawing.Color.Transparent;
            this.chkKhoaSo.Enabled = false;
            this.chkKhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKhoaSo.Location = new System.Drawing.Point(49, 8);
            this.chkKhoaSo.Margin = new System.Windows.Forms.Padding(4);
            this.chkKhoaSo.Name = "chkKhoaSo";
            this.chkKhoaSo.Size = new System.Drawing.Size(128, 20);
            this.chkKhoaSo.TabIndex = 161;
            this.chkKhoaSo.Text = "Khóa sổ chứng từ";
            this.chkKhoaSo.UseCustomBackColor = false;
            this.chkKhoaSo.UseCustomForeColor = false;
            this.chkKhoaSo.UseSelectable = false;
            this.chkKhoaSo.UseStyleColors = false;
            this.chkKhoaSo.UseVisualStyleBackColor = false;
            // 
            // txtTienHang
            // 
            this.txtTienHang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienHang.aaErrorMessage = "Required input";
            this.txtTienHang.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienHang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienHang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienHang.aaLabel = "Tiền hàng";
            this.txtTienHang.aaLabelWidth = 80;
            this.txtTienHang.aaMaxLength = 20;
            this.txtTienHang.aaMultiline = false;
            this.txtTienHang.aaNegative = true;
            this.txtTienHang.aaOnlyNumber = true;
            this.txtTienHang.aaReadOnly = true;
            this.txtTienHang.aaSelectAllFocus = true;
            this.txtTienHang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienHang.aaVisibleText = true;
            this.txtTienHang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTienHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienHang.BackColor = System.Drawing.Color.Transparent;
            this.txtTienHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienHang.IntValue = 0;
            this.txtTienHang.Label = "Tiền hàng";
            this.txtTienHang.Location = new System.Drawing.Point(184, 6);
            this.txtTienHang.Name = "txtTienHang";
            this.txtTienHang.NumValue = 0D;
            this.txtTienHang.Size = new System.Drawing.Size(238, 24);
            this.txtTienHang.TabIndex = 3;
            // 
            // grpLeft
            // 
            this.grpLeft.Controls.Add(this.cboMaKH);
            this.grpLeft.Controls.Add(this.txtDiaChi);
            this.grpLeft.Controls.Add(this.txtGhiChu);
            this.grpLeft.Controls.Add(this.txtTenHD);
            this.grpLeft.Controls.Add(this.txtDienThoai);
            this.grpLeft.Location = new System.Drawing.Point(4, 48);
            this.grpLeft.Name = "grpLeft";
            this.grpLeft.Size = new System.Drawing.Size(635, 146);
            this.grpLeft.TabIndex = 286;
            this.grpLeft.TabStop = false;
            // 
            // grpRight
            // 
            this.grpRight.Controls.Add(this.txtID2);
            this.grpRight.Controls.Add(this.cboMaNVLap);
            this.grpRight.Controls.Add(this.dtpNgayLap);
            this.grpRight.Controls.Add(this.cboThueSuat);
            this.grpRight.Controls.Add(this.dtpNgayGiao);
            this.grpRight.Location = new System.Drawing.Point(646, 48);
            this.grpRight.Name = "grpRight";
            this.grpRight.Size = new System.Drawing.Size(523, 146);
            this.grpRight.TabIndex = 287;
            this.grpRight.TabStop = false;
            // 
            // btnF9
            // 
            this.btnF9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF9.Image = global::Bill_Modules.Properties.Resources.btnF9;
            this.btnF9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF9.ImageSize = 32;
            this.btnF9.Location = new System.Drawing.Point(543, 6);
            this.btnF9.Name = "btnF9";
            this.btnF9.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF9_NoFocus;
            this.btnF9.Size = new System.Drawing.Size(76, 36);
            this.btnF9.TabIndex = 1505;
            this.btnF9.Tag = "L,S";
            this.btnF9.Text = "In ấn";
            this.btnF9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF9.UseSelectable = true;
            this.btnF9.UseStyleColors = true;
            this.btnF9.Visible = false;
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // S03F_DonDatHangMua
            // 
            this.ClientSize = new System.Drawing.Size(1205, 559);
            this.Controls.Add(this.btnF9);
            this.Controls.Add(this.txtID1);
            this.Controls.Add(this.grpRight);
            this.Controls.Add(this.grpLeft);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.g);
            this.Name = "S03F_DonDatHangMua";
            this.Text = "HỢP ĐỒNG ĐẶT HÀNG MUA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S03F_DonDatHangMua_FormClosing);
            this.Load += new System.EventHandler(this.S03F_DonDatHangMua_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.grpLeft, 0);
            this.Controls.SetChildIndex(this.grpRight, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.Controls.SetChildIndex(this.txtID1, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.grpLeft.ResumeLayout(false);
            this.grpRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PrineVo.AdaTextBox txtID1;
        private PrineVo.AdalineComboBox cboThueSuat;
        private PrineVo.AdaGrid g;
        private PrineVo.AdaTextBox txtID2;
        private PrineVo.AdaTextBox txtGhiChu;
        private PrineVo.AdaTextBox txtDienThoai;
        private PrineVo.AdaTextBox txtDiaChi;
        private PrineVo.AdalineComboBox cboMaKH;
        private PrineVo.AdaDateTimePicker dtpNgayLap;
        private PrineVo.AdalineComboBox cboMaNVLap;
        private PrineVo.AdaTextBox txtTenHD;
        private PrineVo.AdaDateTimePicker dtpNgayGiao;
        private System.Windows.Forms.Panel pnlBottom;
        private PrineVo.AdaTextBox txtTongTien;
        private PrineVo.AdaTextBox txtTienCoc;
        private PrineVo.AdaTextBox txtTienThue;
        private PrineVo.AdaCheckBox chkKhoaSo;
        private PrineVo.AdaTextBox txtTienHang;
        private System.Windows.Forms.GroupBox grpLeft;
        private System.Windows.Forms.GroupBox grpRight;
        public MetroFramework.Controls.MetroLink btnF9;
    }
}
