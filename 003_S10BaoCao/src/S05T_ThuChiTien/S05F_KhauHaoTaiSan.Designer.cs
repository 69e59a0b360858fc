using System;
using C1.Win.C1FlexGrid;
using MetroFramework.Controls;
using PrineVo;

namespace S05T_ThuChiTien
{
	public partial class S05F_KhauHaoTaiSan : PrineVo.AdalineForm
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S05F_KhauHaoTaiSan));
            this.g = new PrineVo.AdaGrid();
            this.dtpTuNgay = new PrineVo.AdaDateTimePicker();
            this.dtpDenNgay = new PrineVo.AdaDateTimePicker();
            this.txtTenTS = new PrineVo.AdaTextBox();
            this.cboBoPhan = new PrineVo.AdalineComboBox();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            this.btnF6 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(745, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(815, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(894, 1);
            // 
            // g
            // 
            this.g.aaColNotNull = "MaTS";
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
            this.g.Location = new System.Drawing.Point(3, 118);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(886, 355);
            this.g.TabIndex = 43;
            this.g.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterEdit);
            this.g.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.g_KeyDownEdit);
            this.g.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_AfterAddRow);
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaErrorMessage = "Required input";
            this.dtpTuNgay.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpTuNgay.aaLabel = "Từ ngày";
            this.dtpTuNgay.aaLabelWidth = 80;
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new DateTime(2012, 8, 2, 0, 0, 0, 0), new DateTime(2012, 8, 2, 0, 0, 0, 0));
            this.dtpTuNgay.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpTuNgay.aaVisibleText = true;
            this.dtpTuNgay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpTuNgay.BackColor = System.Drawing.Color.White;
            this.dtpTuNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpTuNgay.Label = "Từ ngày";
            this.dtpTuNgay.Location = new System.Drawing.Point(12, 59);
            this.dtpTuNgay.Name = "dtpTuNgay";
            this.dtpTuNgay.Size = new System.Drawing.Size(220, 24);
            this.dtpTuNgay.TabIndex = 92;
            this.dtpTuNgay.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaErrorMessage = "Required input";
            this.dtpDenNgay.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpDenNgay.aaLabel = "Đến ngày";
            this.dtpDenNgay.aaLabelWidth = 80;
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new DateTime(2012, 8, 2, 0, 0, 0, 0), new DateTime(2012, 8, 2, 0, 0, 0, 0));
            this.dtpDenNgay.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDenNgay.aaVisibleText = true;
            this.dtpDenNgay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpDenNgay.BackColor = System.Drawing.Color.White;
            this.dtpDenNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpDenNgay.Label = "Đến ngày";
            this.dtpDenNgay.Location = new System.Drawing.Point(234, 59);
            this.dtpDenNgay.Name = "dtpDenNgay";
            this.dtpDenNgay.Size = new System.Drawing.Size(191, 24);
            this.dtpDenNgay.TabIndex = 94;
            this.dtpDenNgay.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtTenTS
            // 
            this.txtTenTS.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenTS.aaErrorMessage = "Required input";
            this.txtTenTS.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenTS.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenTS.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenTS.aaLabel = "Tên tài sản";
            this.txtTenTS.aaLabelWidth = 80;
            this.txtTenTS.aaMaxLength = 32767;
            this.txtTenTS.aaMultiline = false;
            this.txtTenTS.aaNegative = true;
            this.txtTenTS.aaOnlyNumber = false;
            this.txtTenTS.aaReadOnly = false;
            this.txtTenTS.aaSelectAllFocus = true;
            this.txtTenTS.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenTS.aaVisibleText = true;
            this.txtTenTS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenTS.BackColor = System.Drawing.Color.White;
            this.txtTenTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtTenTS.IntValue = 0;
            this.txtTenTS.Label = "Tên tài sản";
            this.txtTenTS.Location = new System.Drawing.Point(425, 59);
            this.txtTenTS.Name = "txtTenTS";
            this.txtTenTS.NumValue = 0;
            this.txtTenTS.Size = new System.Drawing.Size(454, 24);
            this.txtTenTS.TabIndex = 95;
            // 
            // cboBoPhan
            // 
            this.cboBoPhan.aaCodeWidth = 140;
            this.cboBoPhan.aaLabel = "Bộ phận";
            this.cboBoPhan.aaLabelWidth = 80;
            this.cboBoPhan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboBoPhan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboBoPhan.Label = "Bộ phận";
            this.cboBoPhan.Location = new System.Drawing.Point(11, 85);
            this.cboBoPhan.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboBoPhan.Name = "cboBoPhan";
            this.cboBoPhan.Size = new System.Drawing.Size(414, 25);
            this.cboBoPhan.TabIndex = 97;
            // 
            // btnF5
            // 
            this.btnF5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(663, 7);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(76, 36);
            this.btnF5.TabIndex = 1504;
            this.btnF5.Tag = "L,S";
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnF6
            // 
            this.btnF6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF6.Image = global::Bill_Modules.Properties.Resources.btnF6;
            this.btnF6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF6.ImageSize = 32;
            this.btnF6.Location = new System.Drawing.Point(550, 7);
            this.btnF6.Name = "btnF6";
            this.btnF6.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF6_NoFocus;
            this.btnF6.Size = new System.Drawing.Size(104, 36);
            this.btnF6.TabIndex = 1503;
            this.btnF6.Tag = "L,S";
            this.btnF6.Text = "Lọc dữ liệu";
            this.btnF6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF6.UseSelectable = true;
            this.btnF6.UseStyleColors = true;
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // S05F_KhauHaoTaiSan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(892, 476);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.btnF6);
            this.Controls.Add(this.cboBoPhan);
            this.Controls.Add(this.txtTenTS);
            this.Controls.Add(this.dtpDenNgay);
            this.Controls.Add(this.dtpTuNgay);
            this.Controls.Add(this.g);
            this.Name = "S05F_KhauHaoTaiSan";
            this.Text = "KHẤU HAO TSCD";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S05F_KhauHaoTaiSan_FormClosing);
            this.Load += new System.EventHandler(this.S05F_KhauHaoTaiSan_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.dtpTuNgay, 0);
            this.Controls.SetChildIndex(this.dtpDenNgay, 0);
            this.Controls.SetChildIndex(this.txtTenTS, 0);
            this.Controls.SetChildIndex(this.cboBoPhan, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF6, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);

		}

        private PrineVo.AdaGrid g;
        private PrineVo.AdaDateTimePicker dtpTuNgay;
        private PrineVo.AdaDateTimePicker dtpDenNgay;
        private PrineVo.AdaTextBox txtTenTS;
        private PrineVo.AdalineComboBox cboBoPhan;
        private System.Data.DataTable dtInfo;
        private System.Data.DataTable dtBoPhan;
        public MetroLink btnF5;
        public MetroLink btnF6;
        private PrineVo.FormSearch sfBoPhan;
	}
}
