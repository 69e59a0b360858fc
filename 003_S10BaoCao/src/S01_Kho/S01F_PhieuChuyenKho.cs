/*
 * Edits one warehouse transfer voucher: a header row (source and destination warehouse, partner,
 * creating employee, dates, note) and a grid of item lines, loaded by voucher ID through stored
 * procedures and written back in one database transaction. The form moves between Add, Read, Edit
 * and Save modes, and each mode method reloads or reuses the shared tables dtInfo and dtItem and
 * the header row drInfo, then sets which controls and toolbar buttons are enabled. Saving
 * validates input, copies the controls into drInfo, draws new voucher numbers when adding, and
 * writes both tables. A reusable search dialog fills the item code, name and unit into the grid
 * row being edited, and grid edits keep quantity, cost and line total consistent.
 */
namespace S01_Kho
{
using GlobalRequest = PrineVo.GlobalRequest;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    using static TalriRo.ModCounter;
    using TalriRoData;
    using PrineVo;
    using PrineVo.Views;
    using S00_DanhMuc;

    public class S01F_PhieuChuyenKho : AdalineFormEdit
    {
        private System.ComponentModel.IContainer components;
        private AdaTextBox txtID1;
        private AdaGrid g;
        private AdaTextBox txtID2;
        private AdalineComboBox cboTrangThaiCT;
        private AdalineComboBox cboLoaiCT;
        private AdaTextBox txtGhiChu;
        private AdalineComboBox cboMaKH;
        private AdaDateTimePicker dtpNgayHT;
        private AdaDateTimePicker dtpNgayLap;
        private AdalineComboBox cboMaNV;
        private AdalineComboBox cboKhoXuat;
        private AdalineComboBox cboKhoNhap;
        private AdaTextBox txtTongTien;
        private AdaTextBox txtTongSL;
        private AdaCheckBox chkKhoaSo;
        private string strMaPhieu;
        /// <summary>
        /// Header table from the info procedure; only Rows[0] is ever read or written, and its row
        /// is the same object as drInfo.
        /// </summary>
        private System.Data.DataTable dtInfo;
        /// <summary>
        /// Item lines bound directly to grid g, so grid edits change this table and Save writes it
        /// back as it stands.
        /// </summary>
        private System.Data.DataTable dtItem;
        private System.Data.DataRow drInfo;
        /// <summary>
        /// True when the second voucher number was generated automatically in NewMode, so Save must
        /// draw and increment both counters; false means the user typed ID2 and only ID1 is
        /// generated.
        /// </summary>
        private bool sdCT;
        /// <summary>
        /// One search dialog created in the constructor and reused for every item lookup; its two
        /// events are subscribed once there.
        /// </summary>
        private FormSearch sf;
        /// <summary>
        /// Item catalogue loaded by LoadData; the search dialog lists it and sf_aaFormClose checks
        /// typed codes against its Code column.
        /// </summary>
        private System.Data.DataTable dtHangHoa;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpLeft;
        private System.Windows.Forms.GroupBox grpRight;
        public MetroFramework.Controls.MetroLink btnF9;

        /// <summary>
        /// Set after a successful save and passed to OnReload when the form closes in Save mode.
        /// </summary>
        private bool isUpdate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region //InitializeComponent
        /// <summary>
        /// Designer layout. The grid's aaColNotNull names ID1 and MaHang, and its AfterEdit,
        /// KeyDownEdit and AfterAddRow events are wired here to the handlers further down.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S01F_PhieuChuyenKho));
            g = new AdaGrid();
            cboKhoNhap = new AdalineComboBox();
            cboKhoXuat = new AdalineComboBox();
            cboMaNV = new AdalineComboBox();
            cboMaKH = new AdalineComboBox();
            chkKhoaSo = new AdaCheckBox();
            txtID2 = new AdaTextBox();
            txtGhiChu = new AdaTextBox();
            dtpNgayLap = new AdaDateTimePicker();
            dtpNgayHT = new AdaDateTimePicker();
            txtTongTien = new AdaTextBox();
            txtID1 = new AdaTextBox();
            cboTrangThaiCT = new AdalineComboBox();
            cboLoaiCT = new AdalineComboBox();
            txtTongSL = new AdaTextBox();
            panel1 = new System.Windows.Forms.Panel();
            grpLeft = new System.Windows.Forms.GroupBox();
            grpRight = new System.Windows.Forms.GroupBox();
            this.btnF9 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            panel1.SuspendLayout();
            grpLeft.SuspendLayout();
            grpRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(1035, 6);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1128, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(756, 6);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(863, 6);
            this.btnF2.Click += new System.EventHandler(btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(952, 6);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(634, 6);
            this.btnRefresh.Click += new System.EventHandler(btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(1202, 1);
            // 
            // g
            // 
            g.aaColNotNull = "ID1,MaHang";
            g.AllowAddNew = true;
            g.AllowDelete = true;
            g.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            g.AutoClipboard = true;
            g.BackColor = System.Drawing.Color.White;
            g.BorderStyle = ((C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum)(3));
            g.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            g.DragMode = ((C1.Win.C1FlexGrid.DragModeEnum)(2));
            g.EditorText = "";
            g.ExtendLastCol = true;
            g.Font = new System.Drawing.Font("Arial", 10F);
            g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            g.Location = new System.Drawing.Point(10, 169);
            g.Name = "g";
            g.Rows.DefaultSize = 20;
            g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(10));
            g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            g.ShowCellLabels = true;
            g.Size = new System.Drawing.Size(1179, 323);
            g.StyleInfo = resources.GetString("g.StyleInfo");
            g.TabIndex = 1;
            g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            g.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.g_KeyDownEdit);
            g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);
            // 
            // cboKhoNhap
            // 
            cboKhoNhap.aaCodeWidth = 160;
            cboKhoNhap.aaLabel = "Kho nhập";
            cboKhoNhap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            cboKhoNhap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cboKhoNhap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cboKhoNhap.Label = "Kho nhập";
            cboKhoNhap.Location = new System.Drawing.Point(5, 87);
            cboKhoNhap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            cboKhoNhap.Name = "cboKhoNhap";
            cboKhoNhap.Size = new System.Drawing.Size(532, 25);
            cboKhoNhap.TabIndex = 4;
            // 
            // cboKhoXuat
            // 
            cboKhoXuat.aaCodeWidth = 160;
            cboKhoXuat.aaLabel = "Kho xuất";
            cboKhoXuat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            cboKhoXuat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cboKhoXuat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cboKhoXuat.Label = "Kho xuất";
            cboKhoXuat.Location = new System.Drawing.Point(5, 62);
            cboKhoXuat.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            cboKhoXuat.Name = "cboKhoXuat";
            cboKhoXuat.Size = new System.Drawing.Size(532, 25);
            cboKhoXuat.TabIndex = 3;
            // 
            // cboMaNV
            // 
            cboMaNV.aaCodeWidth = 160;
            cboMaNV.aaLabel = "NV lập phiếu";
            cboMaNV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cboMaNV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cboMaNV.Label = "NV lập phiếu";
            cboMaNV.Location = new System.Drawing.Point(5, 37);
            cboMaNV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            cboMaNV.Name = "cboMaNV";
            cboMaNV.Size = new System.Drawing.Size(532, 25);
            cboMaNV.TabIndex = 1;
            // 
            // cboMaKH
            // 
            cboMaKH.aaCodeWidth = 160;
            cboMaKH.aaLabel = "Đối tác";
            cboMaKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cboMaKH.Label = "Đối tác";
            cboMaKH.Location = new System.Drawing.Point(5, 12);
            cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            cboMaKH.Name = "cboMaKH";
            cboMaKH.Size = new System.Drawing.Size(532, 25);
            cboMaKH.TabIndex = 0;
            // 
            // chkKhoaSo
            // 
            chkKhoaSo.aaLabel = "Khóa sổ chứng từ";
            chkKhoaSo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            chkKhoaSo.AutoSize = true;
            chkKhoaSo.BackColor = System.Drawing.Color.White;
            chkKhoaSo.Enabled = false;
            chkKhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkKhoaSo.Location = new System.Drawing.Point(395, 25);
            chkKhoaSo.Margin = new System.Windows.Forms.Padding(4);
            chkKhoaSo.Name = "chkKhoaSo";
            chkKhoaSo.Size = new System.Drawing.Size(128, 20);
            chkKhoaSo.TabIndex = 153;
            chkKhoaSo.Text = "Khóa sổ chứng từ";
            chkKhoaSo.UseCustomBackColor = false;
            chkKhoaSo.UseCustomForeColor = false;
            chkKhoaSo.UseSelectable = false;
            chkKhoaSo.UseStyleColors = false;
            chkKhoaSo.UseVisualStyleBackColor = false;
            // 
            // txtID2
            // 
            txtID2.aaCharacterCasing = CharacterCasing.Normal;
            txtID2.aaErrorMessage = "Required input";
            txtID2.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            txtID2.aaForeColor = System.Drawing.Color.Black;
            txtID2.aaForeColorLabel = System.Drawing.Color.Black;
            txtID2.aaLabel = "Mã phiếu";
            txtID2.aaLabelWidth = 90;
            txtID2.aaMaxLength = 32767;
            txtID2.aaMultiline = false;
            txtID2.aaNegative = true;
            txtID2.aaOnlyNumber = false;
            txtID2.aaReadOnly = false;
            txtID2.aaSelectAllFocus = true;
            txtID2.aaTextAlign = HorizontalAlignment.Left;
            txtID2.aaVisibleText = true;
            txtID2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            txtID2.BackColor = System.Drawing.Color.White;
            txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtID2.IntValue = 0;
            txtID2.Label = "Mã phiếu";
            txtID2.Location = new System.Drawing.Point(6, 21);
            txtID2.Name = "txtID2";
            txtID2.NumValue = 0D;
            txtID2.Size = new System.Drawing.Size(382, 24);
            txtID2.TabIndex = 0;
            // 
            // txtGhiChu
            // 
            txtGhiChu.aaCharacterCasing = CharacterCasing.Normal;
            txtGhiChu.aaErrorMessage = "Required input";
            txtGhiChu.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGhiChu.aaForeColor = System.Drawing.Color.Black;
            txtGhiChu.aaForeColorLabel = System.Drawing.Color.Black;
            txtGhiChu.aaLabel = "Diễn giải";
            txtGhiChu.aaLabelWidth = 90;
            txtGhiChu.aaMaxLength = 32767;
            txtGhiChu.aaMultiline = true;
            txtGhiChu.aaNegative = true;
            txtGhiChu.aaOnlyNumber = false;
            txtGhiChu.aaReadOnly = false;
            txtGhiChu.aaSelectAllFocus = true;
            txtGhiChu.aaTextAlign = HorizontalAlignment.Left;
            txtGhiChu.aaVisibleText = true;
            txtGhiChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            txtGhiChu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            txtGhiChu.BackColor = System.Drawing.Color.White;
            txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGhiChu.IntValue = 0;
            txtGhiChu.Label = "Diễn giải";
            txtGhiChu.Location = new System.Drawing.Point(6, 71);
            txtGhiChu.Name = "txtGhiChu";
            txtGhiChu.NumValue = 0D;
            txtGhiChu.Size = new System.Drawing.Size(613, 40);
            txtGhiChu.TabIndex = 2;
            txtGhiChu.aaKeyDown += new AdaTextBox.aaKeyDownHandler(this.txtGhiChu_aaKeyDown);
            // 
            // dtpNgayLap
            // 
            dtpNgayLap.aaErrorMessage = "Required input";
            dtpNgayLap.aaForeColorLabel = System.Drawing.Color.Black;
            dtpNgayLap.aaLabel = "Ngày lập";
            dtpNgayLap.aaLabelWidth = 90;
            dtpNgayLap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            dtpNgayLap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            dtpNgayLap.aaVisibleText = true;
            dtpNgayLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            dtpNgayLap.BackColor = System.Drawing.Color.White;
            dtpNgayLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpNgayLap.Label = "Ngày lập";
            dtpNgayLap.Location = new System.Drawing.Point(6, 46);
            dtpNgayLap.Name = "dtpNgayLap";
            dtpNgayLap.ReadOnly = false;
            dtpNgayLap.Size = new System.Drawing.Size(207, 24);
            dtpNgayLap.TabIndex = 1;
            dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpNgayHT
            // 
            dtpNgayHT.aaErrorMessage = "Required input";
            dtpNgayHT.aaForeColorLabel = System.Drawing.Color.Black;
            dtpNgayHT.aaLabel = "Ngày HT";
            dtpNgayHT.aaLabelWidth = 65;
            dtpNgayHT.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
            dtpNgayHT.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            dtpNgayHT.aaVisibleText = true;
            dtpNgayHT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            dtpNgayHT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            dtpNgayHT.BackColor = System.Drawing.Color.White;
            dtpNgayHT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpNgayHT.Label = "Ngày HT";
            dtpNgayHT.Location = new System.Drawing.Point(216, 46);
            dtpNgayHT.Name = "dtpNgayHT";
            dtpNgayHT.ReadOnly = false;
            dtpNgayHT.Size = new System.Drawing.Size(172, 24);
            dtpNgayHT.TabIndex = 2;
            dtpNgayHT.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtTongTien
            // 
            txtTongTien.aaCharacterCasing = CharacterCasing.Normal;
            txtTongTien.aaErrorMessage = "Required input";
            txtTongTien.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            txtTongTien.aaForeColor = System.Drawing.Color.Gray;
            txtTongTien.aaForeColorLabel = System.Drawing.Color.Black;
            txtTongTien.aaLabel = "Tổng tiền";
            txtTongTien.aaLabelWidth = 80;
            txtTongTien.aaMaxLength = 20;
            txtTongTien.aaMultiline = false;
            txtTongTien.aaNegative = true;
            txtTongTien.aaOnlyNumber = true;
            txtTongTien.aaReadOnly = true;
            txtTongTien.aaSelectAllFocus = true;
            txtTongTien.aaTextAlign = HorizontalAlignment.Right;
            txtTongTien.aaVisibleText = true;
            txtTongTien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            txtTongTien.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            txtTongTien.BackColor = System.Drawing.Color.Transparent;
            txtTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTongTien.IntValue = 0;
            txtTongTien.Label = "Tổng tiền";
            txtTongTien.Location = new System.Drawing.Point(248, 6);
            txtTongTien.Name = "txtTongTien";
            txtTongTien.NumValue = 0D;
            txtTongTien.Size = new System.Drawing.Size(238, 24);
            txtTongTien.TabIndex = 31;
            // 
            // txtID1
            // 
            txtID1.aaCharacterCasing = CharacterCasing.Normal;
            txtID1.aaErrorMessage = "Required input";
            txtID1.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            txtID1.aaForeColor = System.Drawing.Color.Black;
            txtID1.aaForeColorLabel = System.Drawing.Color.Black;
            txtID1.aaLabel = "Mã phiếu(ẩn)";
            txtID1.aaLabelWidth = 90;
            txtID1.aaMaxLength = 32767;
            txtID1.aaMultiline = false;
            txtID1.aaNegative = true;
            txtID1.aaOnlyNumber = false;
            txtID1.aaReadOnly = false;
            txtID1.aaSelectAllFocus = true;
            txtID1.aaTextAlign = HorizontalAlignment.Left;
            txtID1.aaVisibleText = true;
            txtID1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            txtID1.BackColor = System.Drawing.Color.Transparent;
            txtID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtID1.IntValue = 0;
            txtID1.Label = "Mã phiếu(ẩn)";
            txtID1.Location = new System.Drawing.Point(888, 6);
            txtID1.Name = "txtID1";
            txtID1.NumValue = 0D;
            txtID1.Size = new System.Drawing.Size(280, 24);
            txtID1.TabIndex = 15;
            txtID1.TabStop = false;
            txtID1.Visible = false;
            // 
            // cboTrangThaiCT
            // 
            cboTrangThaiCT.aaCodeWidth = 100;
            cboTrangThaiCT.aaLabel = "Trạng thái";
            cboTrangThaiCT.aaLabelWidth = 100;
            cboTrangThaiCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cboTrangThaiCT.BackColor = System.Drawing.Color.Transparent;
            cboTrangThaiCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cboTrangThaiCT.Label = "Trạng thái";
            cboTrangThaiCT.Location = new System.Drawing.Point(582, 5);
            cboTrangThaiCT.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            cboTrangThaiCT.Name = "cboTrangThaiCT";
            cboTrangThaiCT.Size = new System.Drawing.Size(296, 25);
            cboTrangThaiCT.TabIndex = 17;
            cboTrangThaiCT.TabStop = false;
            cboTrangThaiCT.Tag = "N";
            cboTrangThaiCT.Visible = false;
            // 
            // cboLoaiCT
            // 
            cboLoaiCT.aaCodeWidth = 100;
            cboLoaiCT.aaLabel = "Loại chứng từ";
            cboLoaiCT.aaLabelWidth = 100;
            cboLoaiCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cboLoaiCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            cboLoaiCT.Label = "Loại chứng từ";
            cboLoaiCT.Location = new System.Drawing.Point(21, 405);
            cboLoaiCT.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            cboLoaiCT.Name = "cboLoaiCT";
            cboLoaiCT.Size = new System.Drawing.Size(135, 25);
            cboLoaiCT.TabIndex = 16;
            cboLoaiCT.TabStop = false;
            cboLoaiCT.Tag = "N";
            cboLoaiCT.Visible = false;
            // 
            // txtTongSL
            // 
            txtTongSL.aaCharacterCasing = CharacterCasing.Normal;
            txtTongSL.aaErrorMessage = "Required input";
            txtTongSL.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            txtTongSL.aaForeColor = System.Drawing.Color.Gray;
            txtTongSL.aaForeColorLabel = System.Drawing.Color.Black;
            txtTongSL.aaLabel = "Tổng số lượng";
            txtTongSL.aaMaxLength = 20;
            txtTongSL.aaMultiline = false;
            txtTongSL.aaNegative = true;
            txtTongSL.aaOnlyNumber = true;
            txtTongSL.aaReadOnly = true;
            txtTongSL.aaSelectAllFocus = true;
            txtTongSL.aaTextAlign = HorizontalAlignment.Right;
            txtTongSL.aaVisibleText = true;
            txtTongSL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            txtTongSL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            txtTongSL.BackColor = System.Drawing.Color.Transparent;
            txtTongSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTongSL.IntValue = 0;
            txtTongSL.Label = "Tổng số lượng";
            txtTongSL.Location = new System.Drawing.Point(9, 6);
            txtTongSL.Name = "txtTongSL";
            txtTongSL.NumValue = 0D;
            txtTongSL.Size = new System.Drawing.Size(233, 24);
            txtTongSL.TabIndex = 34;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            panel1.BackgroundImage = Bill_Modules.Properties.Resources.Panel35;
            panel1.Controls.Add(txtTongSL);
            panel1.Controls.Add(txtTongTien);
            panel1.Controls.Add(cboTrangThaiCT);
            panel1.Controls.Add(txtID1);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 506);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1199, 36);
            panel1.TabIndex = 120;
            // 
            // grpLeft
            // 
            grpLeft.Controls.Add(cboKhoNhap);
            grpLeft.Controls.Add(cboMaKH);
            grpLeft.Controls.Add(cboKhoXuat);
            grpLeft.Controls.Add(cboMaNV);
            grpLeft.Location = new System.Drawing.Point(12, 49);
            grpLeft.Name = "grpLeft";
            grpLeft.Size = new System.Drawing.Size(545, 116);
            grpLeft.TabIndex = 278;
            grpLeft.TabStop = false;
            // 
            // grpRight
            // 
            grpRight.Controls.Add(txtID2);
            grpRight.Controls.Add(chkKhoaSo);
            grpRight.Controls.Add(dtpNgayHT);
            grpRight.Controls.Add(dtpNgayLap);
            grpRight.Controls.Add(txtGhiChu);
            grpRight.Location = new System.Drawing.Point(559, 49);
            grpRight.Name = "grpRight";
            grpRight.Size = new System.Drawing.Size(625, 116);
            grpRight.TabIndex = 279;
            grpRight.TabStop = false;
            // 
            // btnF9
            // 
            this.btnF9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF9.Image = Bill_Modules.Properties.Resources.btnF9;
            this.btnF9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF9.ImageSize = 32;
            this.btnF9.Location = new System.Drawing.Point(540, 5);
            this.btnF9.Name = "btnF9";
            this.btnF9.NoFocusImage = Bill_Modules.Properties.Resources.btnF9_NoFocus;
            this.btnF9.Size = new System.Drawing.Size(76, 36);
            this.btnF9.TabIndex = 1503;
            this.btnF9.Tag = "L,S";
            this.btnF9.Text = "In ấn";
            this.btnF9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF9.UseSelectable = true;
            this.btnF9.UseStyleColors = true;
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // S01F_PhieuChuyenKho
            // 
            this.ClientSize = new System.Drawing.Size(1199, 542);
            this.Controls.Add(this.btnF9);
            this.Controls.Add(grpRight);
            this.Controls.Add(grpLeft);
            this.Controls.Add(panel1);
            this.Controls.Add(cboLoaiCT);
            this.Controls.Add(g);
            this.Name = "S01F_PhieuChuyenKho";
            this.Text = "PHIẾU CHUYỂN KHO";
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(cboLoaiCT, 0);
            this.Controls.SetChildIndex(panel1, 0);
            this.Controls.SetChildIndex(grpLeft, 0);
            this.Controls.SetChildIndex(grpRight, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            panel1.ResumeLayout(false);
            grpLeft.ResumeLayout(false);
            grpRight.ResumeLayout(false);
            grpRight.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// An empty voucher ID opens the form in Add mode; any other value opens that voucher
        /// read-only. Load then acts on the Mode chosen here.
        /// </summary>
        public S01F_PhieuChuyenKho(string MaPhieu = "")
        {
            InitializeComponent();
            Load += S01F_PhieuChuyenKho_Load;
            FormClosing += S01F_PhieuChuyenKho_FormClosing;
            sdCT = false;
            isUpdate = false;
            strMaPhieu = MaPhieu;
            Mode = string.IsNullOrEmpty(MaPhieu) ? Status_Form.Add : Status_Form.Read;
            // The dialog's two events are subscribed once here, so reusing the same instance does
            // not add handlers twice.
            sf = new FormSearch();
            sf.aaItemSelected += sf_aaItemSelected;
            sf.aaFormClose += sf_aaFormClose;
            g.Options.GridName = "S01F_PhieuChuyenKho.g";
        }

        private void S01F_PhieuChuyenKho_Load(object sender, System.EventArgs e)
        {
            // Lookups must be bound before NewMode or ReadOnlyMode call SetDataControl, or the
            // combo boxes would have no list to show the loaded codes in.
            LoadData(0);
            if (Mode == Status_Form.Add)
                NewMode();
            else if (Mode == Status_Form.Read) ReadOnlyMode();
            UISetting.aaSet_Control(this);
        }

        private void btnF2_Click(object sender, System.EventArgs e)
        {
            // Reloading through ReadOnlyMode first drops any unsaved grid changes and re-reads the
            // voucher from the database before editing is turned on.
            strMaPhieu = txtID1.Text;
            ReadOnlyMode();
            EditMode();
        }


        private void btnF3_Click(object sender, System.EventArgs e)
        {
            // This literal is passed as @ID1 to the info query; when no voucher has that ID the
            // header table comes back empty and NewMode takes its add branch.
            strMaPhieu = "Nothing";
            NewMode();
        }

        private void btnF4_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Blank grid rows are removed first so they neither fail the item check nor get
                // written to the item table.
                g.aaDeleteRowNull();
                string s = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(s))
                {
                    Msg.Warning(s);
                    return;
                }
                // Focus leaves the grid before totals are recomputed and the controls are copied
                // into drInfo.
                txtGhiChu.Focus();
                TinhTongTien();
                GetDataControl();
                // Save throws on any database error after rolling back, so SaveMode, the success
                // message and isUpdate are reached only when the commit succeeded.
                Save();
                SaveMode();
                strMaPhieu = txtID1.Text;
                Msg.SaveOk();
                isUpdate = true;
            }
            catch (System.Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        private void btnF5_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Deletion only flags the header and its lines as cancelled (Huy = 1); rows stay
                // in the tables, and the form closes after the reload notice is sent.
                if (Msg.ConfirmDelete(txtID2.Text) == System.Windows.Forms.DialogResult.Yes)
                {
                    Delete();
                    Msg.DeleteOk();
                    OnReload(true, false, txtID1.Text);
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            try
            {
                // The report receives three tables named Info, Item and ThamSo; the item table is
                // a copy of the grid's current rows rather than a fresh query.
                DataTable dtReportInfo = BillKho.GetReport_PhieuChuyenKho(txtID1.Text, 0);
                dtReportInfo.TableName = "Info";
                DataTable dtReportItem = dtItem.Copy();
                dtReportItem.TableName = "Item";
                DataTable dtParameter = new DataTable();
                PrineVo.DataUtil.AddColumn(dtParameter, "FormatDate");
                PrineVo.DataUtil.AddColumn(dtParameter, "FormatNumReport");
                DataRow drPara = dtParameter.NewRow();
                drPara["FormatDate"] = ThamSoHeThong.FormatDate;
                drPara["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtParameter.Rows.Add(drPara);
                dtParameter.TableName = "ThamSo";
                DataSet dsReport = new DataSet
                {
                    Tables = { dtReportInfo, dtReportItem, dtParameter }
                };
                POSReport.frmReport frm = new POSReport.frmReport(dsReport, Name, "", "");
                frm.Meta.TableCompany = "Company";
                frm.Show();

            }
            catch (System.Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Binds every lookup list. Type 0 also resets both dates to now and is used on first load;
        /// refresh passes 1 so dates already entered stay unchanged.
        /// </summary>
        private void LoadData(int Type)
        {
            //Đối tác
            cboMaKH.AddStore("S00S_GetCodeNhame_DoiTuong", true);
            cboMaKH.AddParams("@lang", System.Data.SqlDbType.NVarChar, lg);

            //Nguoi lap phieu
            cboMaNV.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();

            //Kho Nhap
            cboKhoNhap.AddStore("S00S_GetCodeNhame_KhoHang", true);
            cboKhoNhap.AddParams("@lang", System.Data.SqlDbType.NVarChar, lg);

            //Kho Xuat
            cboKhoXuat.AddStore("S00S_GetCodeNhame_KhoHang", true);
            cboKhoXuat.AddParams("@lang", System.Data.SqlDbType.NVarChar, lg);

            //Hang hoa
            dtHangHoa = BillDanhMuc.GetDataHangHoa("", lg, 2, string.Empty);
            if (Type == 0)
            {
                dtpNgayLap.Value = System.DateTime.Now;
                dtpNgayHT.Value = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Runs both voucher queries with the current strMaPhieu and language, replacing dtInfo and
        /// dtItem; any reference held to the previous tables is no longer the grid's source.
        /// </summary>
        private void GetData()
        {
            Db.ExeNoTran(delegate(DbExecutor db)
            {
                //Nhap
                dtInfo = db.ExecProc_ReturnTable("S01S_GetDataInfo_PhieuChuyenKho",
                    "@ID1", System.Data.SqlDbType.NVarChar, strMaPhieu,
                    "@lang", System.Data.SqlDbType.NVarChar, lg
                    );
                dtItem = db.ExecProc_ReturnTable("S01S_GetDataItem_PhieuChuyenKho",
                    "@ID1", System.Data.SqlDbType.NVarChar, strMaPhieu,
                    "@lang", System.Data.SqlDbType.NVarChar, lg);
            });
        }

        private void GetDataControl()
        {
            // Copies control values into drInfo by reference; drInfo must already point to
            // dtInfo's row, which NewMode and ReadOnlyMode ensure.
            DataUtil.GetDataFromControl(ref drInfo, this);
        }

        private void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this);
        }

        /// <summary>
        /// The employee combo stays disabled in every mode; NewMode fills it with the logged-in
        /// employee instead.
        /// </summary>
        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            g.AllowEditing = IsEnable;
            g.AllowDelete = IsEnable;
            g.AllowAddNew = IsEnable;
            cboMaNV.Enabled = false;
        }

        /// <summary>
        /// Arguments map to edit (F2), add (F3), save (F4), delete (F5) and print (F9). Permissions
        /// are applied afterwards, and a locked voucher then disables edit and delete whatever was
        /// passed.
        /// </summary>
        private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;
            btnF9.Enabled = InAn;
            UISetting.aaSetPermission(this);
            chkKhoaSo.Enabled = false;
            if (chkKhoaSo.Checked == true)
            {
                btnF5.Enabled = false;
                btnF2.Enabled = false;
            }
        }

        #region //CheckDataBeforeSave
        /// <summary>
        /// Collects every problem into one message, one per line, and moves focus to the first
        /// failing field in check order; an empty return means the voucher may be saved.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            string strMessage = "";
            int iFocus = 0;
            if (txtID2.Text == "")
            {
                strMessage = "Chưa nhập mã phiếu.\r\n";
                if (iFocus == 0)
                    iFocus = 1;
            }
            string strMessage2 = "";
            if (!txtID2.IsValidNhapMa(ref strMessage2))
            {
                strMessage += "Mã phiếu " + strMessage2 + "\r\n";
                if (iFocus == 0)
                    iFocus = 1;
            }
            if (cboKhoNhap.aaValueCode == "")
            {
                strMessage += "Chưa chọn kho nhập.\r\n";
                if (iFocus == 0)
                    iFocus = 2;
            }
            if (cboKhoXuat.aaValueCode == "")
            {
                strMessage += "Chưa chọn kho xuất.\r\n";
                if (iFocus == 0)
                    iFocus = 3;
            }
            // When both warehouses are empty their codes match, so this message appears alongside
            // the two missing-warehouse messages.
            if (cboKhoNhap.aaValueCode == cboKhoXuat.aaValueCode)
            {
                strMessage += "Kho nhập và kho xuất không được trùng nhau.\r\n";
                if (iFocus == 0)
                    iFocus = 2;
            }
            if (dtpNgayHT.IsEmpty)
            {
                strMessage += "Ngày HT không được để trống.\r\n";
                if (iFocus == 0)
                    iFocus = 4;
            }
            // Only current rows count, so lines deleted in the grid do not satisfy the check; this
            // message sets no focus.
            if (dtItem.Select("", "", DataViewRowState.CurrentRows).Length == 0)
                strMessage += "Chưa nhập hàng hoá.\r\n";
            switch (iFocus)
            {
                case 1:
                    txtID2.Focus();
                    break;
                case 2:
                    cboKhoNhap.Focus();
                    break;
                case 3:
                    cboKhoXuat.Focus();
                    break;
                case 4:
                    dtpNgayHT.Focus();
                    break;
            }
            return strMessage;
        }
        #endregion

        #region //GetDataForSave
        /// <summary>
        /// Stamps every live item line with the header's ID1 and the same LoaiNX value 2 that
        /// Delete filters on, so the rows written here are the ones Delete later flags. Must run
        /// after ID1 is known, which is why Save calls it after drawing numbers.
        /// </summary>
        private void GetDataForSave()
        {
            drInfo["LoaiNX"] = 2;
            drInfo["Huy"] = 0;
            foreach (DataRow dr in dtItem.Rows)
            {
                if (dr.RowState != DataRowState.Deleted & dr.RowState != DataRowState.Detached)
                {
                    dr["ID1"] = txtID1.Text;
                    dr["LoaiNX"] = 2;
                    dr["Huy"] = 0;
                    // A 14-character year-to-second timestamp string written to every line on each
                    // save.
                    dr["Field5"] = DateTime.Now.ToString("yyyyMMddHHmmss");
                }
            }
        }
        #endregion

        #region //Save
        /// <summary>
        /// Numbers are drawn inside the transaction and the counters are increased only after both
        /// tables are written, so a failure rolls back the rows and the counter together. In Edit
        /// mode neither branch runs and the existing IDs are kept.
        /// </summary>
        private void Save()
        {
            Db.ExeNoTran(delegate(DbExecutor db)
            {
                try
                {
                    db.BeginTransaction();
                    if (Mode == Status_Form.Add && sdCT)
                    {
                        // The numbers shown in NewMode were only a preview; these are drawn again
                        // here and overwrite the text boxes and the header row.
                        txtID1.Text = PhieuChuyenKho.GetID1(db);
                        txtID2.Text = PhieuChuyenKho.GetID2(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                    }
                    else if (Mode == Status_Form.Add & !sdCT)
                    {
                        txtID1.Text = PhieuChuyenKho.GetID1(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                    }
                    GetDataForSave();
                    db.UpdateTable("select * from S01T_PhieuNXCKho_INFO", dtInfo);
                    db.UpdateTable("select * from S01T_PhieuNXCKho_ITEM", dtItem);
                    if (Mode == Status_Form.Add && sdCT)
                    {
                        PhieuChuyenKho.IncreID1(db);
                        PhieuChuyenKho.IncreID2(db);
                    }
                    else if (Mode == Status_Form.Add & !sdCT)
                    {
                        PhieuChuyenKho.IncreID1(db);
                    }
                    db.Commit();
                }
                catch (System.Exception)
                {
                    // Rolled back and rethrown so btnF4_Click reports the error and the form stays
                    // in its editing mode.
                    db.Rollback();
                    throw;
                }
            });
        }
        #endregion

        #region //Delete
        private void Delete()
        {
            Db.ExecTranError(delegate(DbExecutor db)
            {
                db.ExecNonQuery("update S01T_PhieuNXCKho_INFO set Huy=1 where ID1=@ID1 and LoaiNX=2",
                    "@ID1", System.Data.SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S01T_PhieuNXCKho_ITEM set Huy = 1 where ID1=@ID1 and LoaiNX=2",
                    "@ID1", System.Data.SqlDbType.NVarChar, txtID1.Text);
            });
        }
        #endregion

        #region //Format
        private void FormatGrid()
        {
            // Clears the current row before the saved grid layout is applied.
            g.Row = -1;
            g.SetFormatGrid("S01F_PhieuChuyenKho.g", 5);
        }
        #endregion

        #region //TinhTongTien
        private void TinhTongTien()
        {
            // Sums over all rows of dtItem, not only the visible selection; both totals are
            // written as text into the read-only boxes.
            txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtItem, "ThanhTien", ""));
            txtTongSL.Text = Convert.ToString(DataUtil.Sum_Col(dtItem, "SoLuong", ""));
        }
        #endregion

        #region //RefeshControlData
        public void RefeshControlData()
        {
            // Only the money total is reset here; the quantity total keeps its last value until
            // TinhTongTien runs.
            txtTongTien.Text = "0";
            dtpNgayLap.Value = System.DateTime.Now;
            dtpNgayHT.Value = System.DateTime.Now;
        }
        #endregion

        #region NewMode
        /// <summary>
        /// With no header row for strMaPhieu a new row is added and preview numbers are fetched;
        /// with an existing row the form loads it and switches to Edit.
        /// </summary>
        private void NewMode()
        {
            RefeshControlData();
            GetData();
            //Nhap Grid
            g.Redraw = false;
            g.DataSource = dtItem;
            FormatGrid();
            g.Redraw = true;
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.Add;
                dtInfo.Rows.Add(drInfo);
                txtID1.Text = PhieuChuyenKho.GetID1(null);
                txtID2.Text = PhieuChuyenKho.GetID2(null);
                SetEnableControl(true);
                EnableButton(false, false, true, false, false);
                // A non-empty generated ID2 means the numbering is automatic, so the box is locked
                // and sdCT tells Save to draw it again; an empty one makes the user type it.
                if (txtID2.Text != "")
                {
                    txtID2.Enabled = false;
                    sdCT = true;
                    dtpNgayLap.Focus();
                }
                else
                {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                    sdCT = false;
                }
            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, false);
                if (this.txtID2.Text != "")
                {
                    txtID2.Enabled = false;
                    dtpNgayLap.Focus();
                }
                else
                {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                }

            }
            cboMaNV.aaValueCode = GlobalRequest.Request.EmpID;
        }
        #endregion NewMode

        #region //ReadOnlyMode
        /// <summary>
        /// Loads the voucher and locks editing. When no header row comes back, neither the
        /// controls, the buttons nor Mode are changed.
        /// </summary>
        private void ReadOnlyMode()
        {
            GetData();

            //Nhap
            g.Redraw = false;
            g.DataSource = dtItem;
            FormatGrid();
            g.Redraw = true;

            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Read;
                SetDataControl();
                SetEnableControl(false);
                EnableButton(true, true, false, true, true);
                txtID2.Enabled = false;
            }
        }
        #endregion

        #region //EditMode
        private void EditMode()
        {
            Mode = Status_Form.Edit;
            SetEnableControl(true);
            txtID2.Enabled = false;
            EnableButton(false, true, true, true, false);
            cboKhoNhap.Focus();
        }
        #endregion

        #region //SaveMode
        /// <summary>
        /// Mode Save is what FormClosing checks to send the reload notice instead of asking to
        /// discard changes.
        /// </summary>
        private void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            Mode = Status_Form.Save;
        }
        #endregion

        #region //g_AfterAddRow
        /// <summary>
        /// Seeds each new line with zero quantity, cost and total, a cleared manual-total flag and
        /// the current voucher ID; any exception, such as a missing column, is ignored.
        /// </summary>
        private void g_AfterAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                g[e.Row, "SoLuong"] = 0;
                g[e.Row, "GiaVon"] = 0;
                g[e.Row, "ThanhTien"] = 0;
                g[e.Row, "STTien"] = false;
                g[e.Row, "LoaiNX"] = 2;
                g[e.Row, "ID1"] = txtID1.Text;
            }
            catch (System.Exception)
            { }
        }
        #endregion

        #region //g_AfterEdit
        /// <summary>
        /// Keeps ThanhTien equal to SoLuong times GiaVon until the user types a different total;
        /// STTien then marks the total as manual so later quantity or cost edits no longer
        /// overwrite it.
        /// </summary>
        private void g_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (g.Cols[e.Col].Name.ToLower() == "SoLuong".ToLower()
                    | g.Cols[e.Col].Name.ToLower() == "GiaVon".ToLower())
                {
                    //Nếu thành tiền không sửa mới thay đổi theo số lượng*giá bán
                    if (Operators.ConditionalCompareObjectEqual(g[g.Row, "STTien"], false, false))
                    {
                        // Empty cells count as 0. Example: SoLuong 4 and GiaVon 2500 give
                        // ThanhTien 10000, and the totals are refreshed.
                        g[g.Row, "ThanhTien"] = Operators.MultiplyObject(Information.IsDBNull(g[g.Row, "SoLuong"]) ? (object)0 : g[g.Row, "SoLuong"],
                                                Information.IsDBNull(g[g.Row, "GiaVon"]) ? (object)0 : g[g.Row, "GiaVon"]);
                        TinhTongTien();
                    }
                }
                else if (g.Cols[e.Col].Name.ToLower() == "ThanhTien".ToLower())
                {
                    //Người dùng thay đổi thành tiền cũng phải tính toán lại giá bán
                    if (Operators.ConditionalCompareObjectNotEqual(g[g.Row, "ThanhTien"], Operators.MultiplyObject(g[g.Row, "SoLuong"], g[g.Row, "GiaVon"]), false))
                    {
                        if (Operators.ConditionalCompareObjectNotEqual(g[g.Row, "SoLuong"], 0, false))
                        {
                            g[g.Row, "GiaVon"] = Operators.DivideObject(g[g.Row, "ThanhTien"], g[g.Row, "SoLuong"]);
                        }
                        g[g.Row, "STTien"] = true;
                        TinhTongTien();
                    }
                    else
                        g[g.Row, "STTien"] = false;
                }
            }
            catch (System.Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        #region //g_KeyDownEdit
        /// <summary>
        /// Enter in the MaHang column opens the modal search with the text typed so far as filter;
        /// the result arrives through sf_aaItemSelected or sf_aaFormClose.
        /// </summary>
        private void g_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (g.Cols[e.Col].Name.ToLower() == "MaHang".ToLower())
                    {
                        //Nếu dt hang hoa =0 thì không được search
                        if (dtHangHoa.Rows.Count == 0)
                        {
                            Msg.Warning("Không có hàng hoá.");
                            return;
                        }
                        //Datatable chứa dữ liệu , Tiêu đề cột trong form , Độ rộng cột trong form , Text form
                        sf.A_LoadInfo(dtHangHoa, "Mã hàng|Tên hàng|DVT", "150|250|100", "Search Hang Hoa", g.Editor.Text, "Code|Name");
                        //Stored chạy khi tìm mã hàng hoá
                        sf.AddStore("S00S_GetDataHangHoa");
                        sf.AddParam("@KhoHang", System.Data.SqlDbType.NVarChar, string.Empty);
                        sf.AddParam("@lang", System.Data.SqlDbType.NVarChar, lg);
                        sf.AddParam("@strFilter", System.Data.SqlDbType.NVarChar, g.Editor.Text);
                        //Loại thủ tục = 0 là nhập
                        //Loại thủ tục = 1 là xuất
                        //Loại thủ tục = 2 là lấy mọi loại
                        sf.AddParam("@Type", System.Data.SqlDbType.Int, 2);
                        sf.aaFilterSync = true;
                        sf.aaParaNameFilter = "@strFilter";
                        sf.ShowDialog();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        #region //txtGhiChu_aaKeyDown
        private void txtGhiChu_aaKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the note field moves straight into editing the grid's first data cell.
                g.StartEditing(g.Rows.Fixed, g.Cols.Fixed, '\0');
            }
        }
        #endregion

        #region //sf_aaFormClose
        /// <summary>
        /// After the search closes, a typed code that is not in the catalogue is cleared together
        /// with the name and unit, and editing is reopened near MaHang so a valid code must be
        /// chosen.
        /// </summary>
        private void sf_aaFormClose()
        {
            try
            {
                //g.Editor là lưới g đang được focus sf tương tac 
                if (dtHangHoa.Select("Code='" + g.Editor.Text.Replace("'", "''") + "'").Length == 0)
                {
                    g.Editor.Text = "";
                    g[g.Row, "TenHang"] = "";
                    g[g.Row, "DVT"] = "";
                    g.StartEditing(g.Row, g.Cols["MaHang"].Index - 1);
                }
            }
            catch (System.Exception)
            { }
        }
        #endregion

        #region //sf_aaItemSelected
        /// <summary>
        /// Writes the chosen code into the open editor, fills name, unit and voucher ID on the
        /// current row, then continues editing towards the quantity column.
        /// </summary>
        private void sf_aaItemSelected(System.Data.DataRow dr, bool Multi)
        {
            try
            {
                g.Editor.Text = System.Convert.ToString(dr["Code"]);
                g[g.Row, "ID1"] = txtID1.Text;
                g[g.Row, "TenHang"] = dr["Name"];
                g[g.Row, "DVT"] = dr["DVT"];
                g.StartEditing(g.Row, g.Cols["SoLuong"].Index - 1);
            }
            catch (System.Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        #region S01F_PhieuChuyenKho_FormClosing
        /// <summary>
        /// Closing while adding or editing asks for confirmation and cancels on No; after a save
        /// the caller is told to reload, and a read-only form closes without either.
        /// </summary>
        private void S01F_PhieuChuyenKho_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (Mode == Status_Form.Add | Mode == Status_Form.Edit)
            {
                if (Msg.QuestionClose() == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (Mode == Status_Form.Save)
            {
                OnReload(false, isUpdate, string.Empty);
            }
        }
        #endregion

        #region //lblRefesh_LinkClicked
        /// <summary>
        /// Reloads the lookup lists with type 1, leaving the dates already entered unchanged.
        /// </summary>
        private void lblRefesh_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LoadData(1);
        }
        #endregion

        /// <summary>
        /// Same reload as the link handler: lists are re-bound, dates kept.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData(1);
        }
    }
}
