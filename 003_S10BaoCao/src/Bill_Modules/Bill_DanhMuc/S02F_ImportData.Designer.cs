namespace Bill_Modules.Bill_DanhMuc
{
    partial class S02F_ImportData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S02F_ImportData));
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.btnImportDuLieu = new MetroFramework.Controls.MetroButton();
            this.btnBrowse = new MetroFramework.Controls.MetroButton();
            this.cboBangGia = new PrineVo.AdalineComboBox();
            this.radBangGia = new System.Windows.Forms.RadioButton();
            this.cboSheet = new PrineVo.AdalineComboBox();
            this.txtDocTuViTri = new PrineVo.AdaTextBox();
            this.txtDuongDan = new PrineVo.AdaTextBox();
            this.radTonKhoDauKy = new System.Windows.Forms.RadioButton();
            this.radKhachHang = new System.Windows.Forms.RadioButton();
            this.radHangHoa = new System.Windows.Forms.RadioButton();
            this.g = new PrineVo.AdaGrid();
            this.btnOpenFileExcel = new MetroFramework.Controls.MetroButton();
            this.lblGhiChu = new System.Windows.Forms.Label();
            this.prbProgress = new MetroFramework.Controls.MetroProgressBar();
            this.grpOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(1094, 9);
            this.btnF4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnF4.Size = new System.Drawing.Size(75, 44);
            this.btnF4.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1176, 9);
            this.btnESC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnESC.Size = new System.Drawing.Size(84, 44);
            // 
            // lblLine
            // 
            this.lblLine.Location = new System.Drawing.Point(0, 58);
            this.lblLine.Size = new System.Drawing.Size(1268, 1);
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.btnImportDuLieu);
            this.grpOption.Controls.Add(this.btnBrowse);
            this.grpOption.Controls.Add(this.cboBangGia);
            this.grpOption.Controls.Add(this.radBangGia);
            this.grpOption.Controls.Add(this.cboSheet);
            this.grpOption.Controls.Add(this.txtDocTuViTri);
            this.grpOption.Controls.Add(this.txtDuongDan);
            this.grpOption.Controls.Add(this.radTonKhoDauKy);
            this.grpOption.Controls.Add(this.radKhachHang);
            this.grpOption.Controls.Add(this.radHangHoa);
            this.grpOption.Location = new System.Drawing.Point(6, 64);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(784, 123);
            this.grpOption.TabIndex = 0;
            this.grpOption.TabStop = false;
            this.grpOption.Text = "Tùy chọn phần Import";
            // 
            // btnImportDuLieu
            // 
            this.btnImportDuLieu.Location = new System.Drawing.Point(687, 59);
            this.btnImportDuLieu.Name = "btnImportDuLieu";
            this.btnImportDuLieu.Size = new System.Drawing.Size(95, 24);
            this.btnImportDuLieu.Style = MetroFramework.MetroColorStyle.Blue;
            this.btnImportDuLieu.TabIndex = 79;
            this.btnImportDuLieu.Text = "Import dữ liệu";
            this.btnImportDuLieu.UseSelectable = true;
            this.btnImportDuLieu.UseStyleColors = true;
            this.btnImportDuLieu.Click += new System.EventHandler(this.btnImportDuLieu_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(715, 15);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(63, 23);
            this.btnBrowse.Style = MetroFramework.MetroColorStyle.Blue;
            this.btnBrowse.TabIndex = 78;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseSelectable = true;
            this.btnBrowse.UseStyleColors = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // cboBangGia
            // 
            this.cboBangGia.aaCodeWidth = 100;
            this.cboBangGia.aaLabel = "Bảng giá";
            this.cboBangGia.aaLabelWidth = 165;
            this.cboBangGia.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboBangGia.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboBangGia.Label = "Bảng giá";
            this.cboBangGia.Location = new System.Drawing.Point(184, 82);
            this.cboBangGia.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboBangGia.Name = "cboBangGia";
            this.cboBangGia.Size = new System.Drawing.Size(528, 25);
            this.cboBangGia.TabIndex = 10;
            // 
            // radBangGia
            // 
            this.radBangGia.AutoSize = true;
            this.radBangGia.Location = new System.Drawing.Point(6, 72);
            this.radBangGia.Name = "radBangGia";
            this.radBangGia.Size = new System.Drawing.Size(77, 20);
            this.radBangGia.TabIndex = 9;
            this.radBangGia.Text = "Bảng giá";
            this.radBangGia.UseVisualStyleBackColor = true;
            this.radBangGia.CheckedChanged += new System.EventHandler(this.radBangGia_CheckedChanged);
            // 
            // cboSheet
            // 
            this.cboSheet.aaCodeWidth = 100;
            this.cboSheet.aaLabel = "Chọn Sheet import";
            this.cboSheet.aaLabelWidth = 170;
            this.cboSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboSheet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboSheet.Label = "Chọn Sheet import";
            this.cboSheet.Location = new System.Drawing.Point(179, 35);
            this.cboSheet.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboSheet.Name = "cboSheet";
            this.cboSheet.Size = new System.Drawing.Size(533, 25);
            this.cboSheet.TabIndex = 5;
            // 
            // txtDocTuViTri
            // 
            this.txtDocTuViTri.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDocTuViTri.aaErrorMessage = "Required input";
            this.txtDocTuViTri.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDocTuViTri.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDocTuViTri.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDocTuViTri.aaLabel = "Đọc từ vị trí";
            this.txtDocTuViTri.aaLabelSize = 9F;
            this.txtDocTuViTri.aaLabelWidth = 170;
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
            this.txtDocTuViTri.Label = "Đọc từ vị trí";
            this.txtDocTuViTri.Location = new System.Drawing.Point(180, 59);
            this.txtDocTuViTri.Name = "txtDocTuViTri";
            this.txtDocTuViTri.NumValue = 0D;
            this.txtDocTuViTri.Size = new System.Drawing.Size(507, 24);
            this.txtDocTuViTri.TabIndex = 6;
            // 
            // txtDuongDan
            // 
            this.txtDuongDan.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDuongDan.aaErrorMessage = "Required input";
            this.txtDuongDan.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDuongDan.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuongDan.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDuongDan.aaLabel = "Chọn file Excel cần import";
            this.txtDuongDan.aaLabelSize = 9F;
            this.txtDuongDan.aaLabelWidth = 170;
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
            this.txtDuongDan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDuongDan.Label = "Chọn file Excel cần import";
            this.txtDuongDan.Location = new System.Drawing.Point(180, 12);
            this.txtDuongDan.Name = "txtDuongDan";
            this.txtDuongDan.NumValue = 0D;
            this.txtDuongDan.Size = new System.Drawing.Size(532, 24);
            this.txtDuongDan.TabIndex = 3;
            // 
            // radTonKhoDauKy
            // 
            this.radTonKhoDauKy.AutoSize = true;
            this.radTonKhoDauKy.Location = new System.Drawing.Point(7, 97);
            this.radTonKhoDauKy.Name = "radTonKhoDauKy";
            this.radTonKhoDauKy.Size = new System.Drawing.Size(115, 20);
            this.radTonKhoDauKy.TabIndex = 2;
            this.radTonKhoDauKy.Text = "Tồn kho đầu kỳ";
            this.radTonKhoDauKy.UseVisualStyleBackColor = true;
            this.radTonKhoDauKy.Visible = false;
            this.radTonKhoDauKy.CheckedChanged += new System.EventHandler(this.radTonKhoDauKy_CheckedChanged);
            // 
            // radKhachHang
            // 
            this.radKhachHang.AutoSize = true;
            this.radKhachHang.Location = new System.Drawing.Point(6, 45);
            this.radKhachHang.Name = "radKhachHang";
            this.radKhachHang.Size = new System.Drawing.Size(156, 20);
            this.radKhachHang.TabIndex = 1;
            this.radKhachHang.Text = "Danh mục khách hàng";
            this.radKhachHang.UseVisualStyleBackColor = true;
            this.radKhachHang.CheckedChanged += new System.EventHandler(this.radKhachHang_CheckedChanged);
            // 
            // radHangHoa
            // 
            this.radHangHoa.AutoSize = true;
            this.radHangHoa.Checked = true;
            this.radHangHoa.Location = new System.Drawing.Point(6, 19);
            this.radHangHoa.Name = "radHangHoa";
            this.radHangHoa.Size = new System.Drawing.Size(142, 20);
            this.radHangHoa.TabIndex = 0;
            this.radHangHoa.TabStop = true;
            this.radHangHoa.Text = "Danh mục hàng hóa";
            this.radHangHoa.UseVisualStyleBackColor = true;
            this.radHangHoa.CheckedChanged += new System.EventHandler(this.radHangHoa_CheckedChanged);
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
            this.g.Location = new System.Drawing.Point(6, 214);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(1255, 366);
            this.g.TabIndex = 2;
            this.g.Click += new System.EventHandler(this.g_Click);
            // 
            // btnOpenFileExcel
            // 
            this.btnOpenFileExcel.Location = new System.Drawing.Point(819, 77);
            this.btnOpenFileExcel.Name = "btnOpenFileExcel";
            this.btnOpenFileExcel.Size = new System.Drawing.Size(350, 23);
            this.btnOpenFileExcel.Style = MetroFramework.MetroColorStyle.Blue;
            this.btnOpenFileExcel.TabIndex = 77;
            this.btnOpenFileExcel.Text = "Xem file excel mẫu";
            this.btnOpenFileExcel.UseSelectable = true;
            this.btnOpenFileExcel.UseStyleColors = true;
            this.btnOpenFileExcel.Click += new System.EventHandler(this.btnOpenFileExcel_Click);
            // 
            // lblGhiChu
            // 
            this.lblGhiChu.ForeColor = System.Drawing.Color.Red;
            this.lblGhiChu.Location = new System.Drawing.Point(805, 103);
            this.lblGhiChu.Name = "lblGhiChu";
            this.lblGhiChu.Size = new System.Drawing.Size(375, 76);
            this.lblGhiChu.TabIndex = 76;
            this.lblGhiChu.Text = "* Mặc định file excel import của chương trình đọc từ vị trí dòng thứ 15. nêu bạn th" +
                "ay đổi mẫu excel import thì phải chọn đúng dòng của file bạn";
            // 
            // prbProgress
            // 
            this.prbProgress.Location = new System.Drawing.Point(304, 189);
            this.prbProgress.Name = "prbProgress";
            this.prbProgress.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prbProgress.Size = new System.Drawing.Size(486, 21);
            this.prbProgress.TabIndex = 78;
            this.prbProgress.Visible = false;
            // 
            // S02F_ImportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(1266, 586);
            this.Controls.Add(this.prbProgress);
            this.Controls.Add(this.btnOpenFileExcel);
            this.Controls.Add(this.lblGhiChu);
            this.Controls.Add(this.g);
            this.Controls.Add(this.grpOption);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "S02F_ImportData";
            this.Padding = new System.Windows.Forms.Padding(12, 62, 12, 12);
            this.Text = "NHẬP DỮ LIỆU";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.S02F_ImportData_Load);
            this.Controls.SetChildIndex(this.grpOption, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.lblGhiChu, 0);
            this.Controls.SetChildIndex(this.btnOpenFileExcel, 0);
            this.Controls.SetChildIndex(this.prbProgress, 0);
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.RadioButton radTonKhoDauKy;
        private System.Windows.Forms.RadioButton radKhachHang;
        private System.Windows.Forms.RadioButton radHangHoa;
        private PrineVo.AdaTextBox txtDuongDan;
        private PrineVo.AdaTextBox txtDocTuViTri;
        private PrineVo.AdaGrid g;
        private PrineVo.AdalineComboBox cboSheet;
        private System.Windows.Forms.RadioButton radBangGia;
        private PrineVo.AdalineComboBox cboBangGia;
        private MetroFramework.Controls.MetroButton btnOpenFileExcel;
        private System.Windows.Forms.Label lblGhiChu;
        private MetroFramework.Controls.MetroButton btnImportDuLieu;
        private MetroFramework.Controls.MetroButton btnBrowse;
        private MetroFramework.Controls.MetroProgressBar prbProgress;
    }
}
