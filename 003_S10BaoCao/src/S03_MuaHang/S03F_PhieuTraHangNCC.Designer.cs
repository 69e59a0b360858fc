using Views = PrineVo.Views;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TalriRoData;
using PrineVo;
using Bill_Modules.Properties;
using TalriRo;
using MetroFramework.Controls;
using Microsoft.VisualBasic;


namespace S03_MuaHang
{
	public class S03F_PhieuTraHangNCC : AdalineFormEdit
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S03F_PhieuTraHangNCC));
			this.g = new PrineVo.AdaGrid();
			this.txtGhiChu = new PrineVo.AdaTextBox();
			this.txtSoHoaDon = new PrineVo.AdaTextBox();
			this.txtID2 = new PrineVo.AdaTextBox();
			this.dtpNgayHoaDon = new PrineVo.AdaDateTimePicker();
			this.txtSoSeri = new PrineVo.AdaTextBox();
			this.cboTrangThaiCT = new PrineVo.AdalineComboBox();
			this.cboLoaiCT = new PrineVo.AdalineComboBox();
			this.txtDienThoai = new PrineVo.AdaTextBox();
			this.txtDiaChi = new PrineVo.AdaTextBox();
			this.cboMaKH = new PrineVo.AdalineComboBox();
			this.dtpNgayHT = new PrineVo.AdaDateTimePicker();
			this.cboMaNVLap = new PrineVo.AdalineComboBox();
			this.dtpNgayLap = new PrineVo.AdaDateTimePicker();
			this.txtID1 = new PrineVo.AdaTextBox();
			this.cboThueSuat = new PrineVo.AdalineComboBox();
			this.cboMaKho = new PrineVo.AdalineComboBox();
			this.chkKhoaSo = new PrineVo.AdaCheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtTongTien = new PrineVo.AdaTextBox();
			this.txtTienThue = new PrineVo.AdaTextBox();
			this.txtTienHang = new PrineVo.AdaTextBox();
			this.lblChonGia = new System.Windows.Forms.Label();
			this.grpLeft = new System.Windows.Forms.GroupBox();
			this.grpRight = new System.Windows.Forms.GroupBox();
			this.btnF9 = new MetroFramework.Controls.MetroLink();
			((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
			this.panel1.SuspendLayout();
			this.grpLeft.SuspendLayout();
			this.grpRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnF4
			// 
			this.btnF4.Location = new System.Drawing.Point(1099, 6);
			this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
			// 
			// btnESC
			// 
			this.btnESC.Location = new System.Drawing.Point(1177, 6);
			// 
			// btnF3
			// 
			this.btnF3.Location = new System.Drawing.Point(810, 6);
			this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
			// 
			// btnF2
			// 
			this.btnF2.Location = new System.Drawing.Point(923, 6);
			this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
			// 
			// btnF5
			// 
			this.btnF5.Location = new System.Drawing.Point(1013, 6);
			this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(701, 6);
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// lblLineHeader
			// 
			this.lblLineHeader.Size = new System.Drawing.Size(1251, 1);
			// 
			// g
			// 
			this.g.aaColNotNull = "MaHang";
			this.g.AllowAddNew = true;
			this.g.AllowDelete = true;
			this.g.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			this.g.Location = new System.Drawing.Point(7, 213);
			this.g.Name = "g";
			this.g.Rows.DefaultSize = 20;
			this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(10));
			this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.g.ShowCellLabels = true;
			this.g.Size = new System.Drawing.Size(1233, 305);
			this.g.StyleInfo = resources.GetString("g.StyleInfo");
			this.g.TabIndex = 1;
			this.g.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_StartEdit);
			this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
			this.g.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.g_KeyDownEdit);
			this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);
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
			this.txtGhiChu.aaMultiline = true;
			this.txtGhiChu.aaNegative = true;
			this.txtGhiChu.aaOnlyNumber = false;
			this.txtGhiChu.aaReadOnly = false;
			this.txtGhiChu.aaSelectAllFocus = true;
			this.txtGhiChu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtGhiChu.aaVisibleText = true;
			this.txtGhiChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtGhiChu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.txtGhiChu.BackColor = System.Drawing.Color.White;
			this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtGhiChu.IntValue = 0;
			this.txtGhiChu.Label = "Diễn giải";
			this.txtGhiChu.Location = new System.Drawing.Point(8, 110);
			this.txtGhiChu.Name = "txtGhiChu";
			this.txtGhiChu.NumValue = 0D;
			this.txtGhiChu.Size = new System.Drawing.Size(699, 46);
			this.txtGhiChu.TabIndex = 4;
			this.txtGhiChu.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtGhiChu_aaKeyDown);
			// 
			// txtSoHoaDon
			// 
			this.txtSoHoaDon.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtSoHoaDon.aaErrorMessage = "Required input";
			this.txtSoHoaDon.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			this.txtSoHoaDon.aaForeColor = System.Drawing.SystemColors.WindowText;
			this.txtSoHoaDon.aaForeColorLabel = System.Drawing.Color.Black;
			this.txtSoHoaDon.aaLabel = "Số hoá đơn";
			this.txtSoHoaDon.aaMaxLength = 32767;
			this.txtSoHoaDon.aaMultiline = false;
			this.txtSoHoaDon.aaNegative = true;
			this.txtSoHoaDon.aaOnlyNumber = false;
			this.txtSoHoaDon.aaReadOnly = false;
			this.txtSoHoaDon.aaSelectAllFocus = true;
			this.txtSoHoaDon.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSoHoaDon.aaVisibleText = true;
			this.txtSoHoaDon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.txtSoHoaDon.BackColor = System.Drawing.Color.White;
			this.txtSoHoaDon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSoHoaDon.IntValue = 0;
			this.txtSoHoaDon.Label = "Số hoá đơn";
			this.txtSoHoaDon.Location = new System.Drawing.Point(7, 61);
			this.txtSoHoaDon.Name = "txtSoHoaDon";
			this.txtSoHoaDon.NumValue = 0D;
			this.txtSoHoaDon.Size = new System.Drawing.Size(307, 24);
			this.txtSoHoaDon.TabIndex = 0;
			// 
			// txtID2
			// 
			this.txtID2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtID2.aaErrorMessage = "Required input";
			this.txtID2.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			this.txtID2.aaForeColor = System.Drawing.SystemColors.WindowText;
			this.txtID2.aaForeColorLabel = System.Drawing.Color.Black;
			this.txtID2.aaLabel = "Mã phiếu";
			this.txtID2.aaMaxLength = 32767;
			this.txtID2.aaMultiline = false;
			this.txtID2.aaNegative = true;
			this.txtID2.aaOnlyNumber = false;
			this.txtID2.aaReadOnly = false;
			this.txtID2.aaSelectAllFocus = true;
			this.txtID2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtID2.aaVisibleText = true;
			this.txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.txtID2.BackColor = System.Drawing.Color.White;
			this.txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtID2.IntValue = 0;
			this.txtID2.Label = "Mã phiếu";
			this.txtID2.Location = new System.Drawing.Point(7, 13);
			this.txtID2.Name = "txtID2";
			this.txtID2.NumValue = 0D;
			this.txtID2.Size = new System.Drawing.Size(307, 24);
			this.txtID2.TabIndex = 0;
			// 
			// dtpNgayHoaDon
			// 
			this.dtpNgayHoaDon.aaErrorMessage = "Required input";
			this.dtpNgayHoaDon.aaForeColorLabel = System.Drawing.Color.Black;
			this.dtpNgayHoaDon.aaLabel = "Ngày hoá đơn";
			this.dtpNgayHoaDon.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
			this.dtpNgayHoaDon.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dtpNgayHoaDon.aaVisibleText = true;
			this.dtpNgayHoaDon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dtpNgayHoaDon.BackColor = System.Drawing.Color.White;
			this.dtpNgayHoaDon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpNgayHoaDon.Label = "Ngày hoá đơn";
			this.dtpNgayHoaDon.Location = new System.Drawing.Point(7, 134);
			this.dtpNgayHoaDon.Name = "dtpNgayHoaDon";
			this.dtpNgayHoaDon.ReadOnly = false;
			this.dtpNgayHoaDon.Size = new System.Drawing.Size(219, 24);
			this.dtpNgayHoaDon.TabIndex = 2;
			this.dtpNgayHoaDon.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// txtSoSeri
			// 
			this.txtSoSeri.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtSoSeri.aaErrorMessage = "Required input";
			this.txtSoSeri.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			this.txtSoSeri.aaForeColor = System.Drawing.SystemColors.WindowText;
			this.txtSoSeri.aaForeColorLabel = System.Drawing.Color.Black;
			this.txtSoSeri.aaLabel = "Số seri";
			this.txtSoSeri.aaMaxLength = 32767;
			this.txtSoSeri.aaMultiline = false;
			this.txtSoSeri.aaNegative = true;
			this.txtSoSeri.aaOnlyNumber = false;
			this.txtSoSeri.aaReadOnly = false;
			this.txtSoSeri.aaSelectAllFocus = true;
			this.txtSoSeri.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSoSeri.aaVisibleText = true;
			this.txtSoSeri.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.txtSoSeri.BackColor = System.Drawing.Color.White;
			this.txtSoSeri.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSoSeri.IntValue = 0;
			this.txtSoSeri.Label = "Số seri";
			this.txtSoSeri.Location = new System.Drawing.Point(7, 86);
			this.txtSoSeri.Name = "txtSoSeri";
			this.txtSoSeri.NumValue = 0D;
			this.txtSoSeri.Size = new System.Drawing.Size(307, 24);
			this.txtSoSeri.TabIndex = 1;
			// 
			// cboTrangThaiCT
			// 
			this.cboTrangThaiCT.aaCodeWidth = 100;
			this.cboTrangThaiCT.aaLabel = "Trạng thái";
			this.cboTrangThaiCT.aaLabelWidth = 100;
			this.cboTrangThaiCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cboTrangThaiCT.Enabled = false;
			this.cboTrangThaiCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.cboTrangThaiCT.Label = "Trạng thái";
			this.cboTrangThaiCT.Location = new System.Drawing.Point(324, 41);
			this.cboTrangThaiCT.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
			this.cboTrangThaiCT.Name = "cboTrangThaiCT";
			this.cboTrangThaiCT.Size = new System.Drawing.Size(195, 25);
			this.cboTrangThaiCT.TabIndex = 86;
			this.cboTrangThaiCT.TabStop = false;
			this.cboTrangThaiCT.Tag = "N";
			// 
			// cboLoaiCT
			// 
			this.cboLoaiCT.aaCodeWidth = 100;
			this.cboLoaiCT.aaLabel = "Loại chứng từ";
			this.cboLoaiCT.aaLabelWidth = 100;
			this.cboLoaiCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cboLoaiCT.Enabled = false;
			this.cboLoaiCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.cboLoaiCT.Label = "Loại chứng từ";
			this.cboLoaiCT.Location = new System.Drawing.Point(324, 17);
			this.cboLoaiCT.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
			this.cboLoaiCT.Name = "cboLoaiCT";
			this.cboLoaiCT.Size = new System.Drawing.Size(195, 25);
			this.cboLoaiCT.TabIndex = 85;
			this.cboLoaiCT.TabStop = false;
			this.cboLoaiCT.Tag = "N";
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
			this.txtDienThoai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDienThoai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.txtDienThoai.BackColor = System.Drawing.Color.White;
			this.txtDienThoai.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDienThoai.IntValue = 0;
			this.txtDienThoai.Label = "Điện thoại";
			this.txtDienThoai.Location = new System.Drawing.Point(8, 62);
			this.txtDienThoai.Name = "txtDienThoai";
			this.txtDienThoai.NumValue = 0D;
			this.txtDienThoai.Size = new System.Drawing.Size(314, 24);
			this.txtDienThoai.TabIndex = 5;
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
			this.txtDiaChi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDiaChi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.txtDiaChi.BackColor = System.Drawing.Color.White;
			this.txtDiaChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDiaChi.IntValue = 0;
			this.txtDiaChi.Label = "Địa chỉ";
			this.txtDiaChi.Location = new System.Drawing.Point(8, 37);
			this.txtDiaChi.Name = "txtDiaChi";
			this.txtDiaChi.NumValue = 0D;
			this.txtDiaChi.Size = new System.Drawing.Size(699, 24);
			this.txtDiaChi.TabIndex = 4;
			// 
			// cboMaKH
			// 
			this.cboMaKH.aaCodeWidth = 170;
			this.cboMaKH.aaLabel = "Người bán";
			this.cboMaKH.aaLabelWidth = 100;
			this.cboMaKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.cboMaKH.Label = "Người bán";
			this.cboMaKH.Location = new System.Drawing.Point(7, 11);
			this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
			this.cboMaKH.Name = "cboMaKH";
			this.cboMaKH.Size = new System.Drawing.Size(700, 25);
			this.cboMaKH.TabIndex = 3;
			this.cboMaKH.aaItemChanged += new System.EventHandler(this.cboMaKH_aaItemChanged);
			// 
			// dtpNgayHT
			// 
			this.dtpNgayHT.aaErrorMessage = "Required input";
			this.dtpNgayHT.aaForeColorLabel = System.Drawing.Color.Black;
			this.dtpNgayHT.aaLabel = "Ngày HT";
			this.dtpNgayHT.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2012, 6, 20, 0, 0, 0, 0), new System.DateTime(2012, 6, 20, 0, 0, 0, 0));
			this.dtpNgayHT.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dtpNgayHT.aaVisibleText = true;
			this.dtpNgayHT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dtpNgayHT.BackColor = System.Drawing.Color.White;
			this.dtpNgayHT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpNgayHT.Label = "Ngày HT";
			this.dtpNgayHT.Location = new System.Drawing.Point(7, 110);
			this.dtpNgayHT.Name = "dtpNgayHT";
			this.dtpNgayHT.ReadOnly = false;
			this.dtpNgayHT.Size = new System.Drawing.Size(219, 24);
			this.dtpNgayHT.TabIndex = 2;
			this.dtpNgayHT.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// cboMaNVLap
			// 
			this.cboMaNVLap.aaCodeWidth = 100;
			this.cboMaNVLap.aaLabel = "NV lập phiếu";
			this.cboMaNVLap.aaLabelWidth = 100;
			this.cboMaNVLap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.cboMaNVLap.Label = "NV lập phiếu";
			this.cboMaNVLap.Location = new System.Drawing.Point(313, 87);
			this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
			this.cboMaNVLap.Name = "cboMaNVLap";
			this.cboMaNVLap.Size = new System.Drawing.Size(394, 25);
			this.cboMaNVLap.TabIndex = 3;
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
			this.dtpNgayLap.Location = new System.Drawing.Point(7, 36);
			this.dtpNgayLap.Name = "dtpNgayLap";
			this.dtpNgayLap.ReadOnly = false;
			this.dtpNgayLap.Size = new System.Drawing.Size(219, 24);
			this.dtpNgayLap.TabIndex = 1;
			this.dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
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
			this.txtID1.Location = new System.Drawing.Point(319, 13);
			this.txtID1.Name = "txtID1";
			this.txtID1.NumValue = 0D;
			this.txtID1.Size = new System.Drawing.Size(285, 24);
			this.txtID1.TabIndex = 103;
			this.txtID1.Visible = false;
			// 
			// cboThueSuat
			// 
			this.cboThueSuat.aaCodeWidth = 80;
			this.cboThueSuat.aaLabel = "Thuế suất";
			this.cboThueSuat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cboThueSuat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.cboThueSuat.Label = "Thuế suất";
			this.cboThueSuat.Location = new System.Drawing.Point(17, 85);
			this.cboThueSuat.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
			this.cboThueSuat.Name = "cboThueSuat";
			this.cboThueSuat.Size = new System.Drawing.Size(284, 25);
			this.cboThueSuat.TabIndex = 2;
			this.cboThueSuat.aaItemChanged += new System.EventHandler(this.cboThueSuat_aaItemSelected);
			// 
			// cboMaKho
			// 
			this.cboMaKho.aaCodeWidth = 100;
			this.cboMaKho.aaLabel = "Kho hàng";
			this.cboMaKho.aaLabelWidth = 100;
			this.cboMaKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cboMaKho.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.cboMaKho.Label = "Kho hàng";
			this.cboMaKho.Location = new System.Drawing.Point(313, 61);
			this.cboMaKho.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
			this.cboMaKho.Name = "cboMaKho";
			this.cboMaKho.Size = new System.Drawing.Size(394, 25);
			this.cboMaKho.TabIndex = 6;
			// 
			// chkKhoaSo
			// 
			this.chkKhoaSo.aaLabel = "Khóa sổ chứng từ";
			this.chkKhoaSo.AutoSize = true;
			this.chkKhoaSo.BackColor = System.Drawing.Color.White;
			this.chkKhoaSo.Enabled = false;
			this.chkKhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkKhoaSo.Location = new System.Drawing.Point(390, 70);
			this.chkKhoaSo.Margin = new System.Windows.Forms.Padding(4);
			this.chkKhoaSo.Name = "chkKhoaSo";
			this.chkKhoaSo.Size = new System.Drawing.Size(128, 20);
			this.chkKhoaSo.TabIndex = 167;
			this.chkKhoaSo.Text = "Khóa sổ chứng từ";
			this.chkKhoaSo.UseCustomBackColor = false;
			this.chkKhoaSo.UseCustomForeColor = false;
			this.chkKhoaSo.UseSelectable = false;
			this.chkKhoaSo.UseStyleColors = false;
			this.chkKhoaSo.UseVisualStyleBackColor = false;
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = global::Bill_Modules.Properties.Resources.Panel35;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.txtTongTien);
			this.panel1.Controls.Add(this.txtTienThue);
			this.panel1.Controls.Add(this.txtTienHang);
			this.panel1.Controls.Add(this.lblChonGia);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 533);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1248, 36);
			this.panel1.TabIndex = 286;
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
			this.txtTongTien.Location = new System.Drawing.Point(971, 6);
			this.txtTongTien.Name = "txtTongTien";
			this.txtTongTien.NumValue = 0D;
			this.txtTongTien.Size = new System.Drawing.Size(274, 24);
			this.txtTongTien.TabIndex = 6;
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
			this.txtTienThue.Location = new System.Drawing.Point(751, 6);
			this.txtTienThue.Name = "txtTienThue";
			this.txtTienThue.NumValue = 0D;
			this.txtTienThue.Size = new System.Drawing.Size(217, 24);
			this.txtTienThue.TabIndex = 4;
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
			this.txtTienHang.Location = new System.Drawing.Point(511, 6);
			this.txtTienHang.Name = "txtTienHang";
			this.txtTienHang.NumValue = 0D;
			this.txtTienHang.Size = new System.Drawing.Size(238, 24);
			this.txtTienHang.TabIndex = 3;
			// 
			// lblChonGia
			// 
			this.lblChonGia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblChonGia.BackColor = System.Drawing.Color.Transparent;
			this.lblChonGia.ForeColor = System.Drawing.Color.DarkRed;
			this.lblChonGia.Location = new System.Drawing.Point(12, 7);
			this.lblChonGia.Name = "lblChonGia";
			this.lblChonGia.Size = new System.Drawing.Size(346, 19);
			this.lblChonGia.TabIndex = 106;
			this.lblChonGia.Tag = "S";
			this.lblChonGia.Text = "* Nhấn F12 để xem giá trong trong hoá đơn mua";
			this.lblChonGia.Visible = false;
			// 
			// grpLeft
			// 
			this.grpLeft.Controls.Add(this.txtGhiChu);
			this.grpLeft.Controls.Add(this.cboMaKho);
			this.grpLeft.Controls.Add(this.cboMaKH);
			this.grpLeft.Controls.Add(this.cboMaNVLap);
			this.grpLeft.Controls.Add(this.txtDienThoai);
			this.grpLeft.Controls.Add(this.txtDiaChi);
			this.grpLeft.Controls.Add(this.cboThueSuat);
			this.grpLeft.Location = new System.Drawing.Point(6, 50);
			this.grpLeft.Name = "grpLeft";
			this.grpLeft.Size = new System.Drawing.Size(711, 158);
			this.grpLeft.TabIndex = 287;
			this.grpLeft.TabStop = false;
			// 
			// grpRight
			// 
			this.grpRight.Controls.Add(this.chkKhoaSo);
			this.grpRight.Controls.Add(this.txtSoHoaDon);
			this.grpRight.Controls.Add(this.dtpNgayHT);
			this.grpRight.Controls.Add(this.dtpNgayLap);
			this.grpRight.Controls.Add(this.txtID2);
			this.grpRight.Controls.Add(this.cboTrangThaiCT);
			this.grpRight.Controls.Add(this.cboLoaiCT);
			this.grpRight.Controls.Add(this.txtSoSeri);
			this.grpRight.Controls.Add(this.dtpNgayHoaDon);
			this.grpRight.Location = new System.Drawing.Point(721, 49);
			this.grpRight.Name = "grpRight";
			this.grpRight.Size = new System.Drawing.Size(525, 159);
			this.grpRight.TabIndex = 288;
			this.grpRight.TabStop = false;
			// 
			// btnF9
			// 
			this.btnF9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnF9.Image = global::Bill_Modules.Properties.Resources.btnF9;
			this.btnF9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnF9.ImageSize = 32;
			this.btnF9.Location = new System.Drawing.Point(594, 6);
			this.btnF9.Name = "btnF9";
			this.btnF9.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF9_NoFocus;
			this.btnF9.Size = new System.Drawing.Size(76, 36);
			this.btnF9.TabIndex = 1504;
			this.btnF9.Tag = "L,S";
			this.btnF9.Text = "In ấn";
			this.btnF9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnF9.UseSelectable = true;
			this.btnF9.UseStyleColors = true;
			this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
			// 
			// S03F_PhieuTraHangNCC
			// 
			this.ClientSize = new System.Drawing.Size(1248, 569);
			this.Controls.Add(this.btnF9);
			this.Controls.Add(this.txtID1);
			this.Controls.Add(this.grpRight);
			this.Controls.Add(this.grpLeft);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.g);
			this.Name = "S03F_PhieuTraHangNCC";
			this.Text = "PHIẾU TRẢ HÀNG MUA";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S03F_PhieuTraHangNCC_FormClosing);
			this.Load += new System.EventHandler(this.S03F_PhieuTraHangNCC_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
			this.Controls.SetChildIndex(this.g, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.grpLeft, 0);
			this.Controls.SetChildIndex(this.grpRight, 0);
			this.Controls.SetChildIndex(this.btnF4, 0);
			this.Controls.SetChildIndex(this.btnESC, 0);
			this.Controls.SetChildIndex(this.btnF3, 0);
			this.Controls.SetChildIndex(this.txtID1, 0);
			this.Controls.SetChildIndex(this.btnF2, 0);
			this.Controls.SetChildIndex(this.btnF5, 0);
			this.Controls.SetChildIndex(this.btnRefresh, 0);
			this.Controls.SetChildIndex(this.lblLineHeader, 0);
			this.Controls.SetChildIndex(this.btnF9, 0);
			((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
			this.panel1.ResumeLayout(false);
			this.grpLeft.ResumeLayout(false);
			this.grpRight.ResumeLayout(false);
			this.grpRight.PerformLayout();
			this.ResumeLayout(false);
		}

		private PrineVo.AdaTextBox txtGhiChu;
		private PrineVo.AdaGrid g;
		private PrineVo.AdaTextBox txtSoHoaDon;
		private PrineVo.AdaTextBox txtID2;
		private PrineVo.AdaDateTimePicker dtpNgayHoaDon;
		private PrineVo.AdaTextBox txtSoSeri;
		private PrineVo.AdalineComboBox cboTrangThaiCT;
		private PrineVo.AdalineComboBox cboLoaiCT;
		private PrineVo.AdaTextBox txtDienThoai;
		private PrineVo.AdaTextBox txtDiaChi;
		private PrineVo.AdalineComboBox cboMaKH;
		private PrineVo.AdaDateTimePicker dtpNgayHT;
		private PrineVo.AdalineComboBox cboMaNVLap;
		private PrineVo.AdaDateTimePicker dtpNgayLap;
		private PrineVo.AdaTextBox txtID1;
		private PrineVo.AdalineComboBox cboThueSuat;
		private PrineVo.AdalineComboBox cboMaKho;
		private string strMaPhieu;
		private DataTable dtInfo;
		private DataTable dtItem;
		private DataRow drInfo;
		private bool sdCT;
		private PrineVo.FormSearch sf;
		private DataTable dtHangHoa;
		private DataTable dtKhoHang;
		private DataTable dtGia;
		private DataTable dtKhoMacDinh;
		private bool isUpdate;
		private PrineVo.FormSearch sfKho;
		private PrineVo.AdaCheckBox chkKhoaSo;
		private System.Windows.Forms.Panel panel1;
		private PrineVo.AdaTextBox txtTongTien;
		private PrineVo.AdaTextBox txtTienThue;
		private PrineVo.AdaTextBox txtTienHang;
		private System.Windows.Forms.Label lblChonGia;
		private System.Windows.Forms.GroupBox grpLeft;
		private System.Windows.Forms.GroupBox grpRight;
		public MetroFramework.Controls.MetroLink btnF9;
		private PrineVo.FormSearch sfGia;

		public S03F_PhieuTraHangNCC(string MaPhieu = "") : base()
		{
			sdCT = false;
			isUpdate = false;
			InitializeComponent();
			strMaPhieu = MaPhieu;
			Mode = (string.IsNullOrEmpty(MaPhieu) ? Status_Form.FormAddNew : Status_Form.FormReadOnly);
			sfKho = new FormSearch();
			sfGia = new FormSearch();
			sf = new FormSearch();
			sf.aaItemSelected += sf_aaItemSelected;
			sf.aaFormClose += sf_aaFormClose;
			sfKho.aaItemSelected += sfKho_aaItemSelected;
			sfKho.aaFormClose += sfKho_aaFormClose;
			sfGia.aaItemSelected += sfGia_aaItemSelected;
            g.Options.GridName = "S03F_PhieuTraHangNCC.g";
		}

		private void S03F_PhieuTraHangNCC_Load(object sender, System.EventArgs e)
		{
			LoadData(0);
			if (Mode == Status_Form.FormAddNew)
			{
				NewMode();
			}
			else if (Mode == Status_Form.FormReadOnly)
			{
				ReadOnlyMode();
			}
			PrineVo.UISetting.aaSet_Control(this, null);
		}

		private void MyFrom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.F9 && this.btnF9.Enabled) && this.btnF9.Visible)
			{
				this.btnF9_Click(null, null);
			}
		}

		private void btnF2_Click(object sender, System.EventArgs e)
		{
			strMaPhieu = this.txtID1.Text;
			ReadOnlyMode();
			EditMode();
		}

		private void btnF3_Click(object sender, System.EventArgs e)
		{
			strMaPhieu = "Nothing";
			NewMode();
		}

		private void btnF4_Click(object sender, System.EventArgs e)
		{
			try
			{
				g.aaDeleteRowNull();
				string CheckData = CheckDataBeforeSave(); //Trả về rỗng nếu thành công
				if (CheckData != "")
				{
					Views.Msg.Warning(CheckData);
				}
				else
				{
					txtGhiChu.Focus();
					TinhTongTien();
					GetDataControl();
					Save();
					SaveMode();
					strMaPhieu = this.txtID1.Text;
					Views.Msg.SaveOk();
					isUpdate = true;
				}
			}
			catch (Exception ex)
			{
				Views.Msg.SaveError(ex);
			}
		}

		private void btnF5_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Views.Msg.ConfirmDelete(this.txtID2.Text) == System.Windows.Forms.DialogResult.Yes)
				{
					Delete();
					Views.Msg.DeleteOk();
					OnReload(true, false, this.txtID1.Text);
					this.Close();
				}
			}
			catch (Exception ex)
			{
				Views.Msg.DeleteError(ex);
			}
		}

		private void btnF9_Click(object sender, System.EventArgs e)
		{
			PrintBC();
		}

		// =============== ACTION

		private void LoadData(int Type)
		{
			cboMaKH.AddStore("S00S_GetCodeNhame_NhaCungCap", true);
			cboMaKH.AddParams("@lang", SqlDbType.NVarChar, lg);

			cboMaKho.AddStore("S00S_GetCodeNhame_KhoHang", true);
			cboMaKho.AddParams("@lang", SqlDbType.NVarChar, lg);

			cboMaNVLap.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
			cboThueSuat.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_ThueSuat();
			dtHangHoa = S00_DanhMuc.BillDanhMuc.GetDataHangHoa("", lg, 2);
			dtKhoHang = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();
			dtKhoMacDinh = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoMacDinh();
			if (Type != 0)
			{
				return;
			}
			dtpNgayLap.Value = DateTime.Now;
			dtpNgayHT.Value = DateTime.Now;
		}

		private void GetData()
		{
			Db.ExeNoTran(db =>
			{
				dtInfo = db.ExecProc_ReturnTable("S03S_GetDataInfo_PhieuTraHangNCC", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
				dtItem = db.ExecProc_ReturnTable("S03S_GetDataItem_PhieuTraHangNCC", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
			});
		}

		private void GetDataControl()
		{
			DataUtil.GetDataFromControl(ref drInfo, this);
		}

		private void SetDataControl()
		{
			DataUtil.SetDataToControl(drInfo, this);
		}

		private void SetEnableControl(bool IsEnable)
		{
			DataUtil.Enable_Control(IsEnable, this);
			g.AllowEditing = IsEnable;
			g.AllowAddNew = IsEnable;
			g.AllowDelete = IsEnable;
			cboMaNVLap.Enabled = false;
		}

		private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
		{
			btnF2.Enabled = Sua;

			btnF3.Enabled = Them;

			btnF4.Enabled = Luu;

			btnF5.Enabled = Xoa;

			btnF9.Enabled = InAn;

			UISetting.aaSetPermission(this);

			chkKhoaSo.Enabled = false;
			if (chkKhoaSo.Checked)
			{
				btnF5.Enabled = false;
				btnF2.Enabled = false;
			}
		}

		private string CheckDataBeforeSave() //Hàm trả về rỗng nếu kiểm tra dữ liệu thành công
		{
			string MessCheck = "";
			int FocusVar = 0;
			string dataCheck = "";

			if (txtID2.Text == "")
			{
				MessCheck = "Chưa nhập mã phiếu.\r\n";
				if (FocusVar == 0)
				{
					FocusVar = 1;
				}
			}
			dataCheck = "";
			if (!txtID2.IsValidNhapMa(ref dataCheck)) //Kiểm tra định dạng khi nhập Mã
			{
				MessCheck += "Mã phiếu " + dataCheck + "\r\n";
				if (FocusVar == 0)
				{
					FocusVar = 1;
				}
			}
			if (string.IsNullOrEmpty(Convert.ToString(cboMaKH.aaValueCode)))
			{
				MessCheck += "Chưa chọn khách hàng.\r\n";
				if (FocusVar == 0)
				{
					FocusVar = 2;
				}
			}
			if (dtpNgayHT.IsEmpty)
			{
				MessCheck += "Ngày HT không được để trống.\r\n";
				if (FocusVar == 0)
				{
					FocusVar = 3;
				}
			}
			if (string.IsNullOrEmpty(Convert.ToString(cboMaKho.aaValueCode)))
			{
				MessCheck += "Chưa nhập kho hàng.\r\n";
				if (FocusVar == 0)
				{
					FocusVar = 4;
				}
			}
			if (this.dtItem.Select("", "", DataViewRowState.CurrentRows).Length == 0)
			{
				MessCheck += "Chưa nhập hàng hoá.\r\n";
			}
			switch (FocusVar)
			{
				case 1:
				{
					txtID2.Focus();
					break;
				}
				case 2:
				{
					cboMaKH.Focus();
					break;
				}
				case 3:
				{
					dtpNgayHT.Focus();
					break;
				}
				case 4:
				{
					cboMaKho.Focus();
					break;
				}
			}

			return MessCheck;
		}

		private void GetDataForSave()
		{
			dtInfo.Rows[0]["Huy"] = 0;
			foreach (DataRow drItem in dtItem.Rows)
			{
				if (!(drItem.RowState == DataRowState.Deleted) && !(drItem.RowState == DataRowState.Detached))
				{
					drItem["ID1"] = txtID1.Text;
					drItem["Huy"] = 0;
					drItem["MaKho"] = cboMaKho.aaValueCode;
				}
			}
		}

		private void Save()
		{
			Db.ExeNoTran(db =>
			{
				try
				{
					db.BeginTransaction();
					if ((Mode == Status_Form.FormAddNew) && (sdCT))
					{
						this.txtID1.Text = ModCounter.PhieuTraHangMua.GetID1(db);
						this.txtID2.Text = ModCounter.PhieuTraHangMua.GetID2(db);
						dtInfo.Rows[0]["ID1"] = txtID1.Text;
						dtInfo.Rows[0]["ID2"] = txtID2.Text;
					}
					else if ((Mode == Status_Form.FormAddNew) && (!sdCT))
					{
						this.txtID1.Text = ModCounter.PhieuTraHangMua.GetID1(db);
						dtInfo.Rows[0]["ID1"] = txtID1.Text;
					}
					GetDataForSave();
					db.UpdateTable("select * from S03T_PhieuTraHangNCC_INFO", dtInfo);
					db.UpdateTable("select * from S03T_PhieuTraHangNCC_ITEM", dtItem);
					if ((Mode == Status_Form.FormAddNew) && (sdCT))
					{
						ModCounter.PhieuTraHangMua.IncreID1(db);
						ModCounter.PhieuTraHangMua.IncreID2(db);
					}
					else if ((Mode == Status_Form.FormAddNew) && (!sdCT))
					{
						ModCounter.PhieuTraHangMua.IncreID1(db);
					}
					db.Commit();
				}
				catch (Exception)
				{
					db.Rollback();
					throw;
				}
			});
		}

		private void Delete()
		{
			Db.ExecTranError(db =>
			{
				db.ExecNonQuery("Update S03T_PhieuTraHangNCC_INFO set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);

				db.ExecNonQuery("Update S03T_PhieuTraHangNCC_ITEM set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);

			});
		}

		private void FormatGrid()
		{
			g.Row = -1;
			g.SetFormatGrid("S03F_PhieuTraHangNCC.g", 5);
		}

		private void TinhTongTien() //Tổng tiền + tổng thuế
		{
			txtTienHang.Text = Convert.ToString(DataUtil.Sum_Col(dtItem, "ThanhTien", ""));
			if (Convert.ToString(cboThueSuat.aaValueCode).Trim().Length > 0)
			{
				txtTienThue.Text = Convert.ToString(Convert.ToDouble(txtTienHang.Text) * Convert.ToDouble(Interaction.IIf(Information.IsDBNull(cboThueSuat.aaValueName), 0, cboThueSuat.aaValueName)) / 100);
			}
			else
			{
				txtTienThue.Text = "0";
			}
			txtTongTien.Text = Convert.ToString(Convert.ToDecimal(txtTienHang.Text) + Convert.ToDecimal(txtTienThue.Text));
		}

		public void RefeshDataControl()
		{
			txtTienHang.Text = "0";
			txtTienThue.Text = "0";
			txtTongTien.Text = "0";
			dtpNgayLap.Value = DateTime.Now;
			dtpNgayHT.Value = DateTime.Now;
		}

		//Hien thi gia ban tu cac phiếu mua hàng đối với Khách hàng
		public DataTable GetDonGiaTuHoaDonMua(string MaKH, string MaHang, string lang)
		{
			return Db.ProcReturnTable("S03S_GetDonGiaFormHoaDonMua", "@MaKH", SqlDbType.NVarChar, MaKH, "@MaHang", SqlDbType.NVarChar, MaHang, "@lang", SqlDbType.NVarChar, lang);
		}

		private void PrintBC()
		{
			DataTable dtThamSo = new DataTable();

			DataSet dataSource = new DataSet();
			DataTable dtInfo1 = dtInfo.Copy();
			dtInfo1.TableName = "dtInfo";
			DataTable dtItem1 = dtItem.Copy();
			dtItem1.TableName = "dtItem";
			DataUtil.AddColumn(dtInfo1, "TenKH", null);
			DataUtil.AddColumn(dtInfo1, "TenNVLap", null);
			DataRow dr = dtInfo1.Rows[0];
			dr["TenKH"] = cboMaKH.aaValueName;
			dr["TenNVLap"] = this.cboMaNVLap.aaValueName;
			DataUtil.AddColumn(dtThamSo, "FormatNum", null);
			DataUtil.AddColumn(dtThamSo, "FormatDate", null);
			DataRow drr = dtThamSo.NewRow();
			drr["FormatNum"] = ThamSoHeThong.FormatNumReport;
			drr["FormatDate"] = ThamSoHeThong.FormatDate;
			dtThamSo.Rows.Add(drr);
			dtThamSo.TableName = "ThamSo";
			dataSource.Tables.Add(dtInfo1);
			dataSource.Tables.Add(dtItem1);
			dataSource.Tables.Add(dtThamSo);
			(new POSReport.frmReport(dataSource, "S03F_PhieuTraHangNCC")).Show();
		}
		// ACTION ============ 

		//' ********************************** Form Mode ***********************************
		private void NewMode()
		{
			RefeshDataControl();
			GetData();
			//'FormatGrid
			g.Redraw = false;
			g.DataSource = dtItem;
			FormatGrid();
			g.Redraw = true;

			//'Setting form mode
			if (dtInfo.Rows.Count == 0)
			{
				drInfo = dtInfo.NewRow();
				this.Mode = Status_Form.FormAddNew;
				dtInfo.Rows.Add(drInfo);
				this.txtID1.Text = ModCounter.PhieuTraHangMua.GetID1();
				this.txtID2.Text = ModCounter.PhieuTraHangMua.GetID2();
				SetEnableControl(true);
				EnableButton(false, true, true, false, false);
				if (this.txtID2.Text != "")
				{
					txtID2.Enabled = false;
					sdCT = true;
					dtpNgayLap.Focus();
				}
				else
				{
					txtID2.Enabled = true;
					this.txtID2.Focus();
					sdCT = false;
				}
			}
			else if (dtInfo.Rows.Count > 0)
			{
				drInfo = dtInfo.Rows[0];
				this.Mode = Status_Form.FormModify;
				SetDataControl();
				SetEnableControl(true);
				EnableButton(false, true, true, false, false);
				if (this.txtID2.Text != "")
				{
					this.txtID2.Enabled = false;
					dtpNgayLap.Focus();
				}
				else
				{
					this.txtID2.Enabled = true;
					this.txtID2.Focus();
				}
			}
			cboMaNVLap.aaValueCode = PrineVo.GlobalRequest.Request.EmpID;
		}

		private void ReadOnlyMode()
		{
			GetData();
			//'FormatGrid
			g.Redraw = false;
			g.DataSource = dtItem;
			FormatGrid();
			g.Redraw = true;

			if (dtInfo.Rows.Count > 0)
			{
				drInfo = dtInfo.Rows[0];
				this.Mode = Status_Form.FormReadOnly;
				SetDataControl();
				SetEnableControl(false);
				EnableButton(true, true, false, true, true);
				txtID2.Enabled = false;
			}
		}

		private void EditMode()
		{
			this.Mode = Status_Form.FormModify;
			SetEnableControl(true);
			txtID2.Enabled = false;
			EnableButton(false, true, true, false, false);
			this.dtpNgayLap.Focus();
		}

		private void SaveMode()
		{
			this.SetEnableControl(false);
			this.EnableButton(true, true, false, true, true);
			this.txtID2.Enabled = false;
			this.Mode = Status_Form.FormAddNew_To_ReadOnly;
		}
		//' ********************************* ./Form Mode ********************************

		// *********************************** GO ****************************************

		private void g_AfterAddRow(object sender, RowColEventArgs e)
		{
			if (this.dtKhoMacDinh.Rows.Count > 0)
			{
				g[e.Row, "MaKho"] = this.dtKhoMacDinh.Rows[0]["Code"];
				g[e.Row, "TenKho"] = this.dtKhoMacDinh.Rows[0]["Name"];
			}

			g[e.Row, "SoLuong"] = 0;
			g[e.Row, "DonGia"] = 0;
			g[e.Row, "ThanhTien"] = 0;
			g[e.Row, "STTien"] = false;
			g[e.Row, "ID1"] = this.txtID1.Text;
		}

		private void g_AfterEdit(object sender, RowColEventArgs e)
		{
			if ((g.Cols[e.Col].Name.ToLower() == "SoLuong".ToLower()) || (g.Cols[e.Col].Name.ToLower() == "DonGia".ToLower()) || (g.Cols[e.Col].Name.ToLower() == "CK".ToLower()))
			{
				if (Convert.ToDouble(g[g.Row, "STTien"]) != 0)
				{
					return;
				}
				g[g.Row, "ThanhTien"] = Fields.ToDouble(Convert.ToDouble(Interaction.IIf(Information.IsDBNull(g[g.Row, "SoLuong"]), 0, g[g.Row, "SoLuong"])) * Convert.ToDouble(Interaction.IIf(Information.IsDBNull(g[g.Row, "DonGia"]), 0, g[g.Row, "DonGia"])));
				TinhTongTien();
				lblChonGia.Visible = false;
			}
			else if ((g.Cols[e.Col].Name.ToLower() == "ThanhTien".ToLower()) && (Convert.ToDouble(g[g.Row, "ThanhTien"]) != (Convert.ToDouble(g[g.Row, "SoLuong"]) * Convert.ToDouble(g[g.Row, "DonGia"]))))
			{
				g[g.Row, "STTien"] = 1;
				TinhTongTien();
			}
		}

		private void g_KeyDownEdit(object sender, KeyEditEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (g.Cols[e.Col].Name.ToLower() == "MaHang".ToLower())
				{
					if (this.dtHangHoa.Rows.Count == 0)
					{
						Views.Msg.Warning("Không có hàng hoá.");
					}
					else
					{
						sf.A_LoadInfo(dtHangHoa, "Mã hàng|Tên hàng|DVT", "150|250|100", "Search Hang Hoa", g.Editor.Text, "Code|Name");
						sf.AddStore("S00S_GetDataHangHoa");
						sf.AddParam("@KhoHang", SqlDbType.NVarChar, string.Empty);
						sf.AddParam("@lang", SqlDbType.NVarChar, lg);
						sf.AddParam("@strFilter", SqlDbType.NVarChar, g.Editor.Text);
						sf.AddParam("@Type", SqlDbType.Int, 2);
						sf.aaFilterSync = true;
						sf.aaParaNameFilter = "@strFilter";
						sf.ShowDialog();
					}
				}
			}
			else if (e.KeyCode == Keys.F12)
			{
				if (g.Cols[e.Col].Name.ToLower() == "DonGia".ToLower())
				{
					dtGia = GetDonGiaTuHoaDonMua(Convert.ToString(cboMaKH.aaValueCode), Convert.ToString(g[e.Row, "MaHang"]), lg);
					if (dtGia.Rows.Count == 0)
					{
						Views.Msg.Warning("Không có Hoá đơn mua.");
					}
					else
					{
						sfGia.A_LoadInfo(dtGia, "Mã hàng|Tên hàng hóa|Đơn giá|Hóa đơn|Mã phiếu|Ngày HT", "100|180|80|0|110|90", "Search Gia Ban", "", "MaHang|TenHang|MaPhieu");
						sfGia.ShowDialog();
					}
				}
			}
		}

		private void g_StartEdit(object sender, RowColEventArgs e)
		{
			if (g.Cols[e.Col].Name.ToLower() == "DonGia".ToLower())
			{
				lblChonGia.Visible = true;
			}
		}

		private void txtGhiChu_aaKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				g.StartEditing(g.Rows.Fixed, g.Cols.Fixed);
			}
		}

		private void cboThueSuat_aaItemSelected(object sender, System.EventArgs e)
		{
			TinhTongTien();
		}
		private void cboMaKH_aaItemChanged(object sender, EventArgs e)
		{
			DataTable dtqqq = S00_DanhMuc.BillDanhMuc.GetDataInfo_KhachHang(Convert.ToString(cboMaKH.aaValueCode));
			if (dtqqq.Rows.Count == 0)
			{
				txtDiaChi.Text = "";
				txtDienThoai.Text = "";
			}
			else
			{
				txtDiaChi.Text = Convert.ToString(Interaction.IIf(Information.IsDBNull(dtqqq.Rows[0]["DiaChi"]), string.Empty, dtqqq.Rows[0]["DiaChi"]));
				txtDienThoai.Text = Convert.ToString(Interaction.IIf(Information.IsDBNull(dtqqq.Rows[0]["DienThoai"]), string.Empty, dtqqq.Rows[0]["DienThoai"]));
			}
		}
		private void sf_aaFormClose()
		{
			if (this.dtHangHoa.Select("Code = '" + g.Editor.Text.Replace("'", "''") + "'").Length == 0)
			{
				g.Editor.Text = "";
				g[g.Row, "TenHang"] = "";
				g[g.Row, "DVT"] = "";
				g.StartEditing(g.Row, (this.g.Cols["MaHang"].Index - 1));
			}
		}
		private void sf_aaItemSelected(DataRow dr, bool Multi)
		{
			g.Editor.Text = Convert.ToString(dr["Code"]);
			g[g.Row, "TenHang"] = dr["Name"];
			g[g.Row, "DVT"] = dr["DVT"];
			g.StartEditing(g.Row, g.Cols["DVT"].Index);
			TinhTongTien();
		}
		private void sfKho_aaFormClose()
		{
			if (this.dtKhoHang.Select("Code = '" + g.Editor.Text.Replace("'", "''") + "'").Length == 0)
			{
				g.Editor.Text = "";
				g[g.Row, "TenKho"] = "";
				g.StartEditing(g.Row, (this.g.Cols["MaKho"].Index - 1));
			}
		}
		private void sfKho_aaItemSelected(DataRow dr, bool Multi)
		{
			g.Editor.Text = Convert.ToString(dr["Code"]);
			g[g.Row, "TenKho"] = dr["Name"];
			g[g.Row, "ID1"] = this.txtID1.Text;
			g.StartEditing(g.Row, g.Cols["TenKho"].Index);
		}
		private void sfGia_aaItemSelected(DataRow dr, bool Multi)
		{
			g.Editor.Text = Convert.ToString(dr["DonGia"]);
			g[g.Row, "MaHDMua"] = dr["MaHoaDon"];
			g[g.Row, "MaHDMua2"] = dr["MaPhieu"];
			if (Convert.ToDouble(g[g.Row, "STTien"]) == 0)
			{
				g[g.Row, "ThanhTien"] = Fields.ToDouble(Convert.ToDouble(Interaction.IIf(Information.IsDBNull(g[g.Row, "SoLuong"]), 0, g[g.Row, "SoLuong"])) * Convert.ToDouble(Interaction.IIf(Information.IsDBNull(dr["DonGia"]), 0, dr["DonGia"])));
			}
			TinhTongTien();
		}

		private void S03F_PhieuTraHangNCC_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (Mode == Status_Form.FormAddNew | Mode == Status_Form.FormModify)
			{
				if (Views.Msg.QuestionClose() == System.Windows.Forms.DialogResult.No)
				{
					e.Cancel = true;
				}
			}
			else if (Mode == Status_Form.FormAddNew_To_ReadOnly)
			{
				OnReload(false, isUpdate, string.Empty);
			}
		}

		private void btnRefresh_Click(System.Object sender, System.EventArgs e)
		{
			LoadData(1);
		}
	}

}
