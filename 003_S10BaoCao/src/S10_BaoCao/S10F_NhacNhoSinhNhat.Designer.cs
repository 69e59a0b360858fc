namespace S10_BaoCao
{
    partial class S10F_NhacNhoSinhNhat
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_NhacNhoSinhNhat));
            this.g = new PrineVo.AdaGrid();
            this.dtpTuNgay = new PrineVo.AdaDateTimePicker();
            this.dtpDenNgay = new PrineVo.AdaDateTimePicker();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.txtDoanhSoTuKhoang = new PrineVo.AdaTextBox();
            this.gDoanhSo = new PrineVo.AdaGrid();
            this.btnF6 = new MetroFramework.Controls.MetroLink();
            this.btnSearchDoanhSo = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gDoanhSo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(635, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(705, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(784, 1);
            // 
            // g
            // 
            this.g.aaColNotNull = "";
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.g.Cursor = System.Windows.Forms.Cursors.Default;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(4, 38);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(758, 322);
            this.g.TabIndex = 69;
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaErrorMessage = "Required input";
            this.dtpTuNgay.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpTuNgay.aaLabel = "Từ ngày";
            this.dtpTuNgay.aaLabelWidth = 70;
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2016, 8, 6, 0, 0, 0, 0), new System.DateTime(2016, 8, 6, 0, 0, 0, 0));
            this.dtpTuNgay.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpTuNgay.aaVisibleText = true;
            this.dtpTuNgay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpTuNgay.BackColor = System.Drawing.Color.White;
            this.dtpTuNgay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtpTuNgay.Label = "Từ ngày";
            this.dtpTuNgay.Location = new System.Drawing.Point(12, 5);
            this.dtpTuNgay.Name = "dtpTuNgay";
            this.dtpTuNgay.Size = new System.Drawing.Size(169, 24);
            this.dtpTuNgay.TabIndex = 70;
            this.dtpTuNgay.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaErrorMessage = "Required input";
            this.dtpDenNgay.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpDenNgay.aaLabel = "Đến ngày";
            this.dtpDenNgay.aaLabelWidth = 70;
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2016, 8, 6, 0, 0, 0, 0), new System.DateTime(2016, 8, 6, 0, 0, 0, 0));
            this.dtpDenNgay.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDenNgay.aaVisibleText = true;
            this.dtpDenNgay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpDenNgay.BackColor = System.Drawing.Color.White;
            this.dtpDenNgay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtpDenNgay.Label = "Đến ngày";
            this.dtpDenNgay.Location = new System.Drawing.Point(187, 5);
            this.dtpDenNgay.Name = "dtpDenNgay";
            this.dtpDenNgay.Size = new System.Drawing.Size(169, 24);
            this.dtpDenNgay.TabIndex = 73;
            this.dtpDenNgay.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // TabControl1
            // 
            this.TabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Location = new System.Drawing.Point(5, 53);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(777, 390);
            this.TabControl1.TabIndex = 79;
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.btnF6);
            this.TabPage1.Controls.Add(this.g);
            this.TabPage1.Controls.Add(this.dtpDenNgay);
            this.TabPage1.Controls.Add(this.dtpTuNgay);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(769, 364);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Nhắc nhở sinh nhật";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.btnSearchDoanhSo);
            this.TabPage2.Controls.Add(this.txtDoanhSoTuKhoang);
            this.TabPage2.Controls.Add(this.gDoanhSo);
            this.TabPage2.Location = new System.Drawing.Point(4, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage2.Size = new System.Drawing.Size(769, 364);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Nhắc nhở doanh số";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // txtDoanhSoTuKhoang
            // 
            this.txtDoanhSoTuKhoang.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDoanhSoTuKhoang.aaCustomFormat = "##,##0.########";
            this.txtDoanhSoTuKhoang.aaErrorMessage = "Required input";
            this.txtDoanhSoTuKhoang.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDoanhSoTuKhoang.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDoanhSoTuKhoang.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDoanhSoTuKhoang.aaLabel = "Doanh số từ khoảng";
            this.txtDoanhSoTuKhoang.aaLabelWidth = 150;
            this.txtDoanhSoTuKhoang.aaMaxLength = 20;
            this.txtDoanhSoTuKhoang.aaMultiline = false;
            this.txtDoanhSoTuKhoang.aaNegative = true;
            this.txtDoanhSoTuKhoang.aaOnlyNumber = true;
            this.txtDoanhSoTuKhoang.aaReadOnly = false;
            this.txtDoanhSoTuKhoang.aaSelectAllFocus = true;
            this.txtDoanhSoTuKhoang.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDoanhSoTuKhoang.aaVisibleText = true;
            this.txtDoanhSoTuKhoang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDoanhSoTuKhoang.BackColor = System.Drawing.Color.White;
            this.txtDoanhSoTuKhoang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDoanhSoTuKhoang.IntValue = 0;
            this.txtDoanhSoTuKhoang.Label = "Doanh số từ khoảng";
            this.txtDoanhSoTuKhoang.Location = new System.Drawing.Point(12, 13);
            this.txtDoanhSoTuKhoang.Name = "txtDoanhSoTuKhoang";
            this.txtDoanhSoTuKhoang.NumValue = 0D;
            this.txtDoanhSoTuKhoang.Size = new System.Drawing.Size(291, 24);
            this.txtDoanhSoTuKhoang.TabIndex = 79;
            // 
            // gDoanhSo
            // 
            this.gDoanhSo.aaColNotNull = "";
            this.gDoanhSo.AutoClipboard = true;
            this.gDoanhSo.BackColor = System.Drawing.Color.White;
            this.gDoanhSo.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gDoanhSo.ColumnInfo = "10,1,0,0,0,115,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.gDoanhSo.Cursor = System.Windows.Forms.Cursors.Default;
            this.gDoanhSo.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.gDoanhSo.EditorText = "";
            this.gDoanhSo.ExtendLastCol = true;
            this.gDoanhSo.Font = new System.Drawing.Font("Arial", 10F);
            this.gDoanhSo.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gDoanhSo.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gDoanhSo.Location = new System.Drawing.Point(6, 45);
            this.gDoanhSo.Name = "gDoanhSo";
            this.gDoanhSo.Rows.DefaultSize = 20;
            this.gDoanhSo.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.gDoanhSo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.gDoanhSo.ShowCellLabels = true;
            this.gDoanhSo.Size = new System.Drawing.Size(756, 313);
            this.gDoanhSo.TabIndex = 77;
            // 
            // btnF6
            // 
            this.btnF6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF6.AutoSize = true;
            this.btnF6.Image = global::Bill_Modules.Properties.Resources.btnF6;
            this.btnF6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF6.ImageSize = 32;
            this.btnF6.Location = new System.Drawing.Point(363, 3);
            this.btnF6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnF6.Name = "btnF6";
            this.btnF6.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF6_NoFocus;
            this.btnF6.Size = new System.Drawing.Size(103, 32);
            this.btnF6.TabIndex = 1502;
            this.btnF6.Text = "Lọc dữ liệu";
            this.btnF6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF6.UseSelectable = true;
            this.btnF6.UseStyleColors = true;
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnSearchDoanhSo
            // 
            this.btnSearchDoanhSo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchDoanhSo.AutoSize = true;
            this.btnSearchDoanhSo.Image = global::Bill_Modules.Properties.Resources.btnF6;
            this.btnSearchDoanhSo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchDoanhSo.ImageSize = 32;
            this.btnSearchDoanhSo.Location = new System.Drawing.Point(308, 4);
            this.btnSearchDoanhSo.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnSearchDoanhSo.Name = "btnSearchDoanhSo";
            this.btnSearchDoanhSo.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF6_NoFocus;
            this.btnSearchDoanhSo.Size = new System.Drawing.Size(115, 34);
            this.btnSearchDoanhSo.TabIndex = 1503;
            this.btnSearchDoanhSo.Text = "Tìm doanh số";
            this.btnSearchDoanhSo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchDoanhSo.UseSelectable = true;
            this.btnSearchDoanhSo.UseStyleColors = true;
            this.btnSearchDoanhSo.Click += new System.EventHandler(this.btnSearchDoanhSo_Click);
            // 
            // S10F_NhacNhoSinhNhat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(782, 447);
            this.Controls.Add(this.TabControl1);
            this.Name = "S10F_NhacNhoSinhNhat";
            this.Text = "NHẮC NHỞ SINH NHẬT";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_NhacNhoSinhNhat_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_NhacNhoSinhNhat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.S10F_NhacNhoSinhNhat_KeyDown);
            this.Controls.SetChildIndex(this.TabControl1, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gDoanhSo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PrineVo.AdaGrid g;
        private PrineVo.AdaDateTimePicker dtpTuNgay;
        private PrineVo.AdaDateTimePicker dtpDenNgay;
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.TabPage TabPage1;
        private System.Windows.Forms.TabPage TabPage2;
        private PrineVo.AdaGrid gDoanhSo;
        private PrineVo.AdaTextBox txtDoanhSoTuKhoang;
        public MetroFramework.Controls.MetroLink btnF6;
        public MetroFramework.Controls.MetroLink btnSearchDoanhSo;
    }
}
