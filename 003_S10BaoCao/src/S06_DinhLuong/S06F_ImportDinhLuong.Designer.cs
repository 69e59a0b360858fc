using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TalriRoData;
using System.Data;
using PrineVo;
using C1.Win.C1FlexGrid.Util;

namespace S06_DinhLuong
{
    partial class S06F_ImportDinhLuong
    {
        #region Windows Form Designer generated code

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S06F_ImportDinhLuong));
            this.btnImportDuLieu = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtDocTuViTri = new PrineVo.AdaTextBox();
            this.txtDuongDan = new PrineVo.AdaTextBox();
            this.g = new PrineVo.AdaGrid();
            this.cboSheet = new PrineVo.AdalineComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(811, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(881, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(960, 1);
            // 
            // btnImportDuLieu
            // 
            this.btnImportDuLieu.Location = new System.Drawing.Point(249, 102);
            this.btnImportDuLieu.Name = "btnImportDuLieu";
            this.btnImportDuLieu.Size = new System.Drawing.Size(97, 27);
            this.btnImportDuLieu.TabIndex = 75;
            this.btnImportDuLieu.Text = "Import dữ liệu";
            this.btnImportDuLieu.UseVisualStyleBackColor = true;
            this.btnImportDuLieu.Click += new System.EventHandler(this.btnImportDuLieu_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(483, 52);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(59, 25);
            this.btnBrowse.TabIndex = 71;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtDocTuViTri
            // 
            this.txtDocTuViTri.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDocTuViTri.aaErrorMessage = "Required input";
            this.txtDocTuViTri.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDocTuViTri.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDocTuViTri.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDocTuViTri.aaLabel = "Đọc từ vị trí";
            this.txtDocTuViTri.aaLabelSize = 9;
            this.txtDocTuViTri.aaLabelWidth = 130;
            this.txtDocTuViTri.aaMaxLength = 32767;
            this.txtDocTuViTri.aaMultiline = false;
            this.txtDocTuViTri.aaNegative = true;
            this.txtDocTuViTri.aaOnlyNumber = false;
            this.txtDocTuViTri.aaReadOnly = false;
            this.txtDocTuViTri.aaSelectAllFocus = true;
            this.txtDocTuViTri.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDocTuViTri.aaVisibleText = true;
            this.txtDocTuViTri.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDocTuViTri.BackColor = System.Drawing.Color.White;
            this.txtDocTuViTri.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDocTuViTri.IntValue = 0;
            this.txtDocTuViTri.Label = "Đọc từ vị trí";
            this.txtDocTuViTri.Location = new System.Drawing.Point(11, 104);
            this.txtDocTuViTri.Name = "txtDocTuViTri";
            this.txtDocTuViTri.NumValue = 0D;
            this.txtDocTuViTri.Size = new System.Drawing.Size(238, 24);
            this.txtDocTuViTri.TabIndex = 73;
            // 
            // txtDuongDan
            // 
            this.txtDuongDan.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDuongDan.aaErrorMessage = "Required input";
            this.txtDuongDan.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDuongDan.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuongDan.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDuongDan.aaLabel = "Đường dẫn file Excel";
            this.txtDuongDan.aaLabelSize = 9;
            this.txtDuongDan.aaLabelWidth = 130;
            this.txtDuongDan.aaMaxLength = 32767;
            this.txtDuongDan.aaMultiline = false;
            this.txtDuongDan.aaNegative = true;
            this.txtDuongDan.aaOnlyNumber = false;
            this.txtDuongDan.aaReadOnly = true;
            this.txtDuongDan.aaSelectAllFocus = true;
            this.txtDuongDan.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDuongDan.aaVisibleText = true;
            this.txtDuongDan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDuongDan.BackColor = System.Drawing.Color.White;
            this.txtDuongDan.Font = new System.Drawing.Font("Arial", 9F);
            this.txtDuongDan.IntValue = 0;
            this.txtDuongDan.Label = "Đường dẫn file Excel";
            this.txtDuongDan.Location = new System.Drawing.Point(11, 53);
            this.txtDuongDan.Name = "txtDuongDan";
            this.txtDuongDan.NumValue = 0D;
            this.txtDuongDan.Size = new System.Drawing.Size(472, 24);
            this.txtDuongDan.TabIndex = 70;
            // 
            // g
            // 
            this.g.aaColNotNull = "MaHang,MaKho";
            this.g.AllowDelete = true;
            this.g.AllowEditing = false;
            this.g.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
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
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(3, 137);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips | C1.Win.C1FlexGrid.ScrollFlags.KeepLastCellVisible)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(951, 346);
            this.g.TabIndex = 76;
            // 
            // cboSheet
            // 
            this.cboSheet.aaLabel = "Chọn Sheet import";
            this.cboSheet.aaLabelWidth = 130;
            this.cboSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboSheet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboSheet.Label = "Chọn Sheet import";
            this.cboSheet.Location = new System.Drawing.Point(10, 78);
            this.cboSheet.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboSheet.Name = "cboSheet";
            this.cboSheet.Size = new System.Drawing.Size(473, 25);
            this.cboSheet.TabIndex = 1501;
            // 
            // S06F_ImportDinhLuong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(958, 485);
            this.Controls.Add(this.cboSheet);
            this.Controls.Add(this.g);
            this.Controls.Add(this.btnImportDuLieu);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtDocTuViTri);
            this.Controls.Add(this.txtDuongDan);
            this.Name = "S06F_ImportDinhLuong";
            this.Text = "IMPORT ĐỊNH LƯỢNG";
            this.Load += new System.EventHandler(this.S06F_ImportDinhLuong_Load);
            this.Controls.SetChildIndex(this.txtDuongDan, 0);
            this.Controls.SetChildIndex(this.txtDocTuViTri, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.btnImportDuLieu, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.cboSheet, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Button btnImportDuLieu;
        private Button btnBrowse;
        private AdaTextBox txtDocTuViTri;
        private AdaTextBox txtDuongDan;
        private AdaGrid g;
        private DataTable dtItem;
        private System.ComponentModel.IContainer components;
        private AdalineComboBox cboSheet;
    }
}
