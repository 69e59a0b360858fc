namespace S00_DanhMuc
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using PrineVo;
    using TalriRo;
    using MetroFramework.Controls;
    using Bill_Modules;

    partial class S00F_DKTien
    {
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (S00F_DKTien));
            this.txtID = new PrineVo.AdaTextBox();
            this.cboMaHTTToan = new PrineVo.AdalineComboBox();
            this.txtMota = new PrineVo.AdaTextBox();
            this.txtGiaTri = new PrineVo.AdaTextBox();
            this.dtpNgayNhap = new PrineVo.AdaDateTimePicker();
            this.g = new PrineVo.AdaGrid();
            this.txtDKL_Nam = new PrineVo.AdaTextBox();
            this.txtNam = new PrineVo.AdaTextBox();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            this.btnF2 = new MetroFramework.Controls.MetroLink();
            this.btnF3 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize) (this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(691, 7);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(761, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(840, 1);
            // 
            // txtID
            // 
            this.txtID.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID.aaErrorMessage = "Required input";
            this.txtID.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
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
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtID.IntValue = 0;
            this.txtID.Label = "ID";
            this.txtID.Location = new System.Drawing.Point(155, 19);
            this.txtID.Name = "txtID";
            this.txtID.NumValue = 0;
            this.txtID.Size = new System.Drawing.Size(223, 24);
            this.txtID.TabIndex = 9;
            this.txtID.TabStop = false;
            this.txtID.Tag = "";
            this.txtID.Visible = false;
            // 
            // cboMaHTTToan
            // 
            this.cboMaHTTToan.aaCodeWidth = 150;
            this.cboMaHTTToan.aaLabel = "Hình thức";
            this.cboMaHTTToan.aaLabelWidth = 100;
            this.cboMaHTTToan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHTTToan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.cboMaHTTToan.Label = "Hình thức";
            this.cboMaHTTToan.Location = new System.Drawing.Point(13, 113);
            this.cboMaHTTToan.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaHTTToan.Name = "cboMaHTTToan";
            this.cboMaHTTToan.Size = new System.Drawing.Size(537, 25);
            this.cboMaHTTToan.TabIndex = 0;
            // 
            // txtMota
            // 
            this.txtMota.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMota.aaErrorMessage = "Required input";
            this.txtMota.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.txtMota.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMota.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMota.aaLabel = "Mô tả";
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
            this.txtMota.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.txtMota.IntValue = 0;
            this.txtMota.Label = "Mô tả";
            this.txtMota.Location = new System.Drawing.Point(14, 139);
            this.txtMota.Name = "txtMota";
            this.txtMota.NumValue = 0;
            this.txtMota.Size = new System.Drawing.Size(536, 26);
            this.txtMota.TabIndex = 3;
            this.txtMota.aaKeyDown += new PrineVo.AdaTextBox.aaKeyDownHandler(this.txtMota_aaKeyDown);
            // 
            // txtGiaTri
            // 
            this.txtGiaTri.aaAllowNull = false;
            this.txtGiaTri.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGiaTri.aaErrorMessage = "Required input";
            this.txtGiaTri.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.txtGiaTri.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGiaTri.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtGiaTri.aaLabel = "Số tiền";
            this.txtGiaTri.aaMaxLength = 20;
            this.txtGiaTri.aaMultiline = false;
            this.txtGiaTri.aaNegative = true;
            this.txtGiaTri.aaOnlyNumber = true;
            this.txtGiaTri.aaReadOnly = false;
            this.txtGiaTri.aaSelectAllFocus = true;
            this.txtGiaTri.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGiaTri.aaVisibleText = true;
            this.txtGiaTri.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtGiaTri.BackColor = System.Drawing.Color.White;
            this.txtGiaTri.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.txtGiaTri.IntValue = 0;
            this.txtGiaTri.Label = "Số tiền";
            this.txtGiaTri.Location = new System.Drawing.Point(14, 87);
            this.txtGiaTri.Name = "txtGiaTri";
            this.txtGiaTri.NumValue = 0;
            this.txtGiaTri.Size = new System.Drawing.Size(536, 24);
            this.txtGiaTri.TabIndex = 1;
            // 
            // dtpNgayNhap
            // 
            this.dtpNgayNhap.aaErrorMessage = "Required input";
            this.dtpNgayNhap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayNhap.aaLabel = "Ngày nhập";
            this.dtpNgayNhap.aaLabelWidth = 80;
            this.dtpNgayNhap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2018, 4, 6, 0, 0, 0, 0), new System.DateTime(2018, 4, 6, 0, 0, 0, 0));
            this.dtpNgayNhap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayNhap.aaVisibleText = true;
            this.dtpNgayNhap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayNhap.BackColor = System.Drawing.Color.White;
            this.dtpNgayNhap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.dtpNgayNhap.Label = "Ngày nhập";
            this.dtpNgayNhap.Location = new System.Drawing.Point(212, 61);
            this.dtpNgayNhap.Name = "dtpNgayNhap";
            this.dtpNgayNhap.Size = new System.Drawing.Size(193, 24);
            this.dtpNgayNhap.TabIndex = 2;
            this.dtpNgayNhap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // g
            // 
            this.g.aaColNotNull = "";
            this.g.AllowEditing = false;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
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
            this.g.Location = new System.Drawing.Point(3, 171);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips | C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(830, 300);
            this.g.TabIndex = 12;
            this.g.TabStop = false;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // txtDKL_Nam
            // 
            this.txtDKL_Nam.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDKL_Nam.aaErrorMessage = "Required input";
            this.txtDKL_Nam.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.txtDKL_Nam.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDKL_Nam.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtDKL_Nam.aaLabel = "Tìm theo năm";
            this.txtDKL_Nam.aaLabelWidth = 90;
            this.txtDKL_Nam.aaMaxLength = 20;
            this.txtDKL_Nam.aaMultiline = false;
            this.txtDKL_Nam.aaNegative = true;
            this.txtDKL_Nam.aaOnlyNumber = true;
            this.txtDKL_Nam.aaReadOnly = false;
            this.txtDKL_Nam.aaSelectAllFocus = true;
            this.txtDKL_Nam.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDKL_Nam.aaVisibleText = true;
            this.txtDKL_Nam.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDKL_Nam.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDKL_Nam.BackColor = System.Drawing.Color.White;
            this.txtDKL_Nam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.txtDKL_Nam.IntValue = 0;
            this.txtDKL_Nam.Label = "Tìm theo năm";
            this.txtDKL_Nam.Location = new System.Drawing.Point(611, 141);
            this.txtDKL_Nam.Name = "txtDKL_Nam";
            this.txtDKL_Nam.NumValue = 0;
            this.txtDKL_Nam.Size = new System.Drawing.Size(222, 24);
            this.txtDKL_Nam.TabIndex = 54;
            this.txtDKL_Nam.TabStop = false;
            this.txtDKL_Nam.Tag = "N";
            this.txtDKL_Nam.Visible = false;
            this.txtDKL_Nam.Validated += new System.EventHandler(this.txtDKL_Nam_Validated);
            // 
            // txtNam
            // 
            this.txtNam.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNam.aaCustomFormat = "";
            this.txtNam.aaErrorMessage = "Required input";
            this.txtNam.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.txtNam.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNam.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtNam.aaLabel = "Năm";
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
            this.txtNam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (163)));
            this.txtNam.IntValue = 0;
            this.txtNam.Label = "Năm";
            this.txtNam.Location = new System.Drawing.Point(14, 61);
            this.txtNam.Name = "txtNam";
            this.txtNam.NumValue = 0;
            this.txtNam.Size = new System.Drawing.Size(187, 24);
            this.txtNam.TabIndex = 103;
            // 
            // btnF5
            // 
            this.btnF5.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(626, 7);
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
            this.btnF2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF2.Image = global::Bill_Modules.Properties.Resources.btnF2;
            this.btnF2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF2.ImageSize = 32;
            this.btnF2.Location = new System.Drawing.Point(562, 7);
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
            this.btnF3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF3.Image = global::Bill_Modules.Properties.Resources.btnF3;
            this.btnF3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF3.ImageSize = 32;
            this.btnF3.Location = new System.Drawing.Point(487, 7);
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
            // S00F_DKTien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(838, 476);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.btnF2);
            this.Controls.Add(this.btnF3);
            this.Controls.Add(this.txtNam);
            this.Controls.Add(this.txtDKL_Nam);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.cboMaHTTToan);
            this.Controls.Add(this.txtMota);
            this.Controls.Add(this.txtGiaTri);
            this.Controls.Add(this.dtpNgayNhap);
            this.Controls.Add(this.g);
            this.Name = "S00F_DKTien";
            this.Text = "SỐ DƯ TIỀN";
            this.Load += new System.EventHandler(this.S00F_DKTien_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.dtpNgayNhap, 0);
            this.Controls.SetChildIndex(this.txtGiaTri, 0);
            this.Controls.SetChildIndex(this.txtMota, 0);
            this.Controls.SetChildIndex(this.cboMaHTTToan, 0);
            this.Controls.SetChildIndex(this.txtID, 0);
            this.Controls.SetChildIndex(this.txtDKL_Nam, 0);
            this.Controls.SetChildIndex(this.txtNam, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);

            ((System.ComponentModel.ISupportInitialize) (this.g)).EndInit();
            this.ResumeLayout(false);
        }

        private PrineVo.AdalineComboBox cboMaHTTToan;
        private PrineVo.AdaTextBox txtMota;
        private PrineVo.AdaTextBox txtGiaTri;
        private PrineVo.AdaDateTimePicker dtpNgayNhap;
        private PrineVo.AdaGrid g;
        private PrineVo.AdaTextBox txtID;
        private PrineVo.AdaTextBox txtDKL_Nam;
        private PrineVo.AdaTextBox txtNam;
        protected MetroLink btnF5;
        protected MetroLink btnF2;
        protected MetroLink btnF3;
        #endregion
    }
}
